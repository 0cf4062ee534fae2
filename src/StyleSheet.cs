using Button_Shop;
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Xml;

/// <summary>
/// Holds one style sheet: sheet-wide fonts, colours, borders and margins plus a list of styled
/// items. The same default values appear in the field initialisers, in ResetDefaults and in the
/// fallbacks of LoadFromFile, so a change to one default has to be made in all three places.
/// </summary>
public sealed class StyleSheet
{
    private ArrayList items;
    private Globals.Placement alignment;
    private string title = ResourceStrings.pk(-1027689767);
    private string filePath = string.Empty;
    private int primaryBorderWidth = 2;
    private string headerText = string.Empty;
    private int secondaryBorderWidth = 1;
    private string primaryFontName = ResourceStrings.pk(-1027701309);
    private string secondaryFontName = ResourceStrings.pk(-1027701309);
    private string tertiaryFontName = ResourceStrings.pk(-1027701309);
    private bool showBorders = true;
    private bool showShadows = true;
    private int primaryMargin = 2;
    private Color primaryBackColor = Color.White;
    private int secondaryMargin = 1;
    private Color primaryBorderColor = Color.Gray;
    private int tertiaryMargin = 2;
    private int quaternaryMargin = 1;
    private string primaryFormat = ResourceStrings.pk(-1027674275);
    private int primaryFontSize = 11;
    private bool boldPrimary;
    private bool italicPrimary;
    private bool underlinePrimary;
    private Color primaryTextColor = Color.Black;
    private Color hoverBackColor = Color.White;
    private Color pressedBackColor = Color.White;
    private string secondaryFormat = ResourceStrings.pk(-1027674275);
    private int secondaryFontSize = 11;
    private bool boldSecondary;
    private bool italicSecondary;
    private bool underlineSecondary;
    private Color secondaryTextColor = Color.Black;
    private Color secondaryBackColor = Color.FromArgb(190, 210, 214);
    private Color secondaryBorderColor = Color.FromArgb(214, 238, 244);
    public int LeftOffset;
    public int TopOffset;
    public int RightOffset;
    public int BottomOffset;
    public string Remarks = string.Empty;
    public string Footer = string.Empty;

    public StyleSheet()
    {
        this.ResetDefaults();
    }

    /// <summary>
    /// Restores every setting to its built-in default and starts a new, empty item list.
    /// </summary>
    public void ResetDefaults()
    {
        this.SetTitle(ResourceStrings.pk(-1027689767));
        this.SetFilePath(string.Empty);
        // The list is null on the first call from the constructor. Clearing the old list also
        // empties it for any other code still holding that list.
        if (this.GetItems() != null)
        {
            this.GetItems().Clear();
        }
        this.SetItems(new ArrayList());
        this.SetAlignment(default(Globals.Placement));
        this.SetPrimaryBorderWidth(2);
        this.SetHeaderText(string.Empty);
        this.SetSecondaryBorderWidth(1);
        this.SetPrimaryFontName(ResourceStrings.pk(-1027701309));
        this.SetSecondaryFontName(ResourceStrings.pk(-1027701309));
        this.SetTertiaryFontName(ResourceStrings.pk(-1027701309));
        this.SetShowBorders(true);
        this.SetShowShadows(true);
        this.SetPrimaryMargin(2);
        this.SetPrimaryBackColor(Color.White);
        this.SetSecondaryMargin(1);
        this.SetPrimaryBorderColor(Color.Gray);
        this.SetTertiaryMargin(2);
        this.SetQuaternaryMargin(1);
        this.SetPrimaryFormat(ResourceStrings.pk(-1027674275));
        this.SetPrimaryFontSize(11);
        this.SetBoldPrimary(false);
        this.SetItalicPrimary(false);
        this.SetUnderlinePrimary(false);
        this.SetPrimaryTextColor(Color.Black);
        this.SetHoverBackColor(Color.White);
        this.SetPressedBackColor(Color.White);
        this.SetSecondaryFormat(ResourceStrings.pk(-1027674275));
        this.SetSecondaryFontSize(11);
        this.SetBoldSecondary(false);
        this.SetItalicSecondary(false);
        this.SetUnderlineSecondary(false);
        this.SetSecondaryTextColor(Color.Black);
        this.SetSecondaryBackColor(Color.FromArgb(190, 210, 214));
        this.SetSecondaryBorderColor(Color.FromArgb(214, 238, 244));
    }

    /// <summary>
    /// Sorts the items in place, so any positions held elsewhere, such as the indices for
    /// ApplyAttributes, point to different items afterwards.
    /// </summary>
    public void SortItems(Globals.SortOrder order)
    {
        this.GetItems().Sort(new ItemComparer(false, order));
    }

    /// <summary>
    /// Copies the chosen groups of appearance settings from source onto every item whose position
    /// in the item list is given in indices. Nothing happens when indices is null or empty, or when
    /// source is null. An index outside the list throws ArgumentOutOfRangeException. Each of the
    /// four parts is copied only when both source and target have it, and a part missing on either
    /// side is skipped without notice.
    /// </summary>
    public void ApplyAttributes(ArrayList indices, StyledItem source, bool copySection1, bool copySection2, bool copySection3, bool copySection4, bool copySection5, bool copySection6, bool copySection7, bool copySection8, bool copySection9, bool copySection10, bool copySection11, bool copySection12, bool copySection13, bool copySection14, bool copySection15, bool copyFontFamily, bool copyFontStyle, bool copySection18, bool copyFontSize, bool copySection20)
    {
        FontStyle style = FontStyle.Regular;
        if ((((indices != null) && (indices.Count != 0)) && (source != null)))
        {
            foreach (int index in indices)
            {
                // The entries in indices are positions in the current list, so a sort done between
                // choosing the items and calling this method changes which items are hit.
                StyledItem target = (StyledItem) this.GetItems()[index];
                if (copySection14)
                {
                    if (((source.cil() != null) && (target.cil() != null)))
                    {
                        target.cil().bbw(source.cil().cke());
                        target.cil().bbx(source.cil().ckp());
                        target.cil().bbw(source.cil().ckc());
                        target.cil().bbw(source.cil().ckd());
                    }
                    if (((source.ti() != null) && (target.ti() != null)))
                    {
                        target.ti().bbw(source.ti().cke());
                        target.ti().bbx(source.ti().ckp());
                        target.ti().bbw(source.ti().ckc());
                        target.ti().bbw(source.ti().ckd());
                    }
                    if (((source.tj() != null) && (target.tj() != null)))
                    {
                        target.tj().bbw(source.tj().cke());
                        target.tj().bbx(source.tj().ckp());
                        target.tj().bbw(source.tj().ckc());
                        target.tj().bbw(source.tj().ckd());
                    }
                    if (((source.tk() != null) && (target.tk() != null)))
                    {
                        target.tk().bbw(source.tk().cke());
                        target.tk().bbx(source.tk().ckp());
                        target.tk().bbw(source.tk().ckc());
                        target.tk().bbw(source.tk().ckd());
                    }
                }
                if (copySection15)
                {
                    if (((source.cil() != null) && (target.cil() != null)))
                    {
                        target.cil().bbw(source.cil().ckb());
                    }
                    if (((source.ti() != null) && (target.ti() != null)))
                    {
                        target.ti().bbw(source.ti().ckb());
                    }
                    if (((source.tj() != null) && (target.tj() != null)))
                    {
                        target.tj().bbw(source.tj().ckb());
                    }
                    if (((source.tk() != null) && (target.tk() != null)))
                    {
                        target.tk().bbw(source.tk().ckb());
                    }
                }
                // The font is rebuilt from the source's family and the target's own size and
                // style. Because the style and size steps below also start from the target's
                // current font, setting all three flags ends with the source's family, style and
                // size combined.
                if (copyFontFamily)
                {
                    if (((source.cil() != null) && (target.cil() != null)))
                    {
                        target.cil().bbw(new Font(source.cil().cka().FontFamily, target.cil().cka().Size, target.cil().cka().Style));
                    }
                    if (((source.ti() != null) && (target.ti() != null)))
                    {
                        target.ti().bbw(new Font(source.ti().cka().FontFamily, target.ti().cka().Size, target.ti().cka().Style));
                    }
                    if (((source.tj() != null) && (target.tj() != null)))
                    {
                        target.tj().bbw(new Font(source.tj().cka().FontFamily, target.tj().cka().Size, target.tj().cka().Style));
                    }
                    if (((source.tk() != null) && (target.tk() != null)))
                    {
                        target.tk().bbw(new Font(source.tk().cka().FontFamily, target.tk().cka().Size, target.tk().cka().Style));
                    }
                }
                if (copyFontStyle)
                {
                    if (((source.cil() != null) && (target.cil() != null)))
                    {
                        // Style is rebuilt from the bold, italic and underline flags only, so any
                        // other style bit the source font has is not carried over.
                        style = FontStyle.Regular;
                        if (source.cil().cka().Bold)
                        {
                            style |= FontStyle.Bold;
                        }
                        if (source.cil().cka().Italic)
                        {
                            style |= FontStyle.Italic;
                        }
                        if (source.cil().cka().Underline)
                        {
                            style |= FontStyle.Underline;
                        }
                        target.cil().bbw(new Font(target.cil().cka().FontFamily, target.cil().cka().Size, style));
                        target.cil().bbz(source.cil().bbz());
                        target.cil().bby(source.cil().ckx());
                        target.cil().bcl(source.cil().cmk());
                        target.cil().bdb(source.cil().bdb());
                    }
                    if (((source.ti() != null) && (target.ti() != null)))
                    {
                        style = FontStyle.Regular;
                        if (source.ti().cka().Bold)
                        {
                            style |= FontStyle.Bold;
                        }
                        if (source.ti().cka().Italic)
                        {
                            style |= FontStyle.Italic;
                        }
                        if (source.ti().cka().Underline)
                        {
                            style |= FontStyle.Underline;
                        }
                        target.ti().bbw(new Font(target.ti().cka().FontFamily, target.ti().cka().Size, style));
                        target.ti().bbz(source.ti().bbz());
                        target.ti().bby(source.ti().ckx());
                        target.ti().bcl(source.ti().cmk());
                        target.ti().bdb(source.ti().bdb());
                    }
                    if (((source.tj() != null) && (target.tj() != null)))
                    {
                        style = FontStyle.Regular;
                        if (source.tj().cka().Bold)
                        {
                            style |= FontStyle.Bold;
                        }
                        if (source.tj().cka().Italic)
                        {
                            style |= FontStyle.Italic;
                        }
                        if (source.tj().cka().Underline)
                        {
                            style |= FontStyle.Underline;
                        }
                        target.tj().bbw(new Font(target.tj().cka().FontFamily, target.tj().cka().Size, style));
                        target.tj().bbz(source.tj().bbz());
                        target.tj().bby(source.tj().ckx());
                        target.tj().bcl(source.tj().cmk());
                        target.tj().bdb(source.tj().bdb());
                    }
                    if (((source.tk() != null) && (target.tk() != null)))
                    {
                        style = FontStyle.Regular;
                        if (source.tk().cka().Bold)
                        {
                            style |= FontStyle.Bold;
                        }
                        if (source.tk().cka().Italic)
                        {
                            style |= FontStyle.Italic;
                        }
                        if (source.tk().cka().Underline)
                        {
                            style |= FontStyle.Underline;
                        }
                        target.tk().bbw(new Font(target.tk().cka().FontFamily, target.tk().cka().Size, style));
                        target.tk().bbz(source.tk().bbz());
                        target.tk().bby(source.tk().ckx());
                        target.tk().bcl(source.tk().cmk());
                        target.tk().bdb(source.tk().bdb());
                    }
                }
                if (copySection18)
                {
                    if (((source.cil() != null) && (target.cil() != null)))
                    {
                        target.cil().bca(source.cil().bca());
                        target.cil().bcb(source.cil().bcb());
                        target.cil().bbx(source.cil().ckq());
                        target.cil().bbz(source.cil().cla());
                        target.cil().bca(source.cil().cle());
                    }
                    if (((source.ti() != null) && (target.ti() != null)))
                    {
                        target.ti().bca(source.ti().bca());
                        target.ti().bcb(source.ti().bcb());
                        target.ti().bbx(source.ti().ckq());
                        target.ti().bbz(source.ti().cla());
                        target.ti().bca(source.ti().cle());
                    }
                    if (((source.tj() != null) && (target.tj() != null)))
                    {
                        target.tj().bca(source.tj().bca());
                        target.tj().bcb(source.tj().bcb());
                        target.tj().bbx(source.tj().ckq());
                        target.tj().bbz(source.tj().cla());
                        target.tj().bca(source.tj().cle());
                    }
                    if (((source.tk() != null) && (target.tk() != null)))
                    {
                        target.tk().bca(source.tk().bca());
                        target.tk().bcb(source.tk().bcb());
                        target.tk().bbx(source.tk().ckq());
                        target.tk().bbz(source.tk().cla());
                        target.tk().bca(source.tk().cle());
                    }
                }
                if (copyFontSize)
                {
                    if (((source.cil() != null) && (target.cil() != null)))
                    {
                        target.cil().bbw(new Font(target.cil().cka().FontFamily, source.cil().cka().Size, target.cil().cka().Style));
                    }
                    if (((source.ti() != null) && (target.ti() != null)))
                    {
                        target.ti().bbw(new Font(target.ti().cka().FontFamily, source.ti().cka().Size, target.ti().cka().Style));
                    }
                    if (((source.tj() != null) && (target.tj() != null)))
                    {
                        target.tj().bbw(new Font(target.tj().cka().FontFamily, source.tj().cka().Size, target.tj().cka().Style));
                    }
                    if (((source.tk() != null) && (target.tk() != null)))
                    {
                        target.tk().bbw(new Font(target.tk().cka().FontFamily, source.tk().cka().Size, target.tk().cka().Style));
                    }
                }
                if (copySection1)
                {
                    if (((source.cil() != null) && (target.cil() != null)))
                    {
                        target.cil().bcb(source.cil().cli());
                        target.cil().bcd(source.cil().bcd());
                        target.cil().bcc(source.cil().bcc());
                        target.cil().bcm(source.cil().bcm());
                        target.cil().bbw(source.cil().ckf());
                    }
                    if (((source.ti() != null) && (target.ti() != null)))
                    {
                        target.ti().bcb(source.ti().cli());
                        target.ti().bcd(source.ti().bcd());
                        target.ti().bcc(source.ti().bcc());
                        target.ti().bcm(source.ti().bcm());
                        target.ti().bbw(source.ti().ckf());
                    }
                    if (((source.tj() != null) && (target.tj() != null)))
                    {
                        target.tj().bcb(source.tj().cli());
                        target.tj().bcd(source.tj().bcd());
                        target.tj().bcc(source.tj().bcc());
                        target.tj().bcm(source.tj().bcm());
                        target.tj().bbw(source.tj().ckf());
                    }
                    if (((source.tk() != null) && (target.tk() != null)))
                    {
                        target.tk().bcb(source.tk().cli());
                        target.tk().bcd(source.tk().bcd());
                        target.tk().bcc(source.tk().bcc());
                        target.tk().bcm(source.tk().bcm());
                        target.tk().bbw(source.tk().ckf());
                    }
                }
                if (copySection2)
                {
                    if (((source.cil() != null) && (target.cil() != null)))
                    {
                        target.cil().bby(source.cil().ckw());
                    }
                    if (((source.ti() != null) && (target.ti() != null)))
                    {
                        target.ti().bby(source.ti().ckw());
                    }
                    if (((source.tj() != null) && (target.tj() != null)))
                    {
                        target.tj().bby(source.tj().ckw());
                    }
                    if (((source.tk() != null) && (target.tk() != null)))
                    {
                        target.tk().bby(source.tk().ckw());
                    }
                }
                if (copySection3)
                {
                    if (((source.cil() != null) && (target.cil() != null)))
                    {
                        target.cil().bcq(source.cil().cmp());
                        target.cil().bcb(source.cil().cll());
                        target.cil().bdi(source.cil().bdi());
                        // Bitmaps are cloned so the target never holds the same image object as
                        // the source, and disposing one cannot break the other. A null source
                        // image copies as null.
                        target.cil().bcc((source.cil().clo() == null) ? null : ((Bitmap) source.cil().clo().Clone()));
                        target.cil().bcd((source.cil().cls() == null) ? null : ((Bitmap) source.cil().cls().Clone()));
                    }
                    if (((source.ti() != null) && (target.ti() != null)))
                    {
                        target.ti().bcq(source.ti().cmp());
                        target.ti().bcb(source.ti().cll());
                        target.ti().bdi(source.ti().bdi());
                        target.ti().bcc((source.ti().clo() == null) ? null : ((Bitmap) source.ti().clo().Clone()));
                        target.ti().bcd((source.ti().cls() == null) ? null : ((Bitmap) source.ti().cls().Clone()));
                    }
                    if (((source.tj() != null) && (target.tj() != null)))
                    {
                        target.tj().bcq(source.tj().cmp());
                        target.tj().bcb(source.tj().cll());
                        target.tj().bdi(source.tj().bdi());
                        target.tj().bcc((source.tj().clo() == null) ? null : ((Bitmap) source.tj().clo().Clone()));
                        target.tj().bcd((source.tj().cls() == null) ? null : ((Bitmap) source.tj().cls().Clone()));
                    }
                    if (((source.tk() != null) && (target.tk() != null)))
                    {
                        target.tk().bcq(source.tk().cmp());
                        target.tk().bcb(source.tk().cll());
                        target.tk().bdi(source.tk().bdi());
                        target.tk().bcc((source.tk().clo() == null) ? null : ((Bitmap) source.tk().clo().Clone()));
                        target.tk().bcd((source.tk().cls() == null) ? null : ((Bitmap) source.tk().cls().Clone()));
                    }
                }
                if (copySection4)
                {
                    if (((source.cil() != null) && (target.cil() != null)))
                    {
                        target.cil().bbw(source.cil().ckg());
                        target.cil().bby(source.cil().cky());
                        target.cil().bbz(source.cil().clb());
                        target.cil().bbw(source.cil().ckh());
                        target.cil().bbz(source.cil().clc());
                        target.cil().bbw(source.cil().cki());
                        target.cil().bbw((source.cil().ckj() == null) ? null : ((Bitmap) source.cil().ckj().Clone()));
                        target.cil().bbx((source.cil().ckr() == null) ? null : ((Bitmap) source.cil().ckr().Clone()));
                        target.cil().bby((source.cil().ckz() == null) ? null : ((Bitmap) source.cil().ckz().Clone()));
                        target.cil().bcc(source.cil().clm());
                        target.cil().bce(source.cil().bce());
                        target.cil().bcf(source.cil().bcf());
                        target.cil().bcg(source.cil().bcg());
                    }
                    if (((source.ti() != null) && (target.ti() != null)))
                    {
                        target.ti().bbw(source.ti().ckg());
                        target.ti().bby(source.ti().cky());
                        target.ti().bbz(source.ti().clb());
                        target.ti().bbw(source.ti().ckh());
                        target.ti().bbz(source.ti().clc());
                        target.ti().bbw(source.ti().cki());
                        target.ti().bbw((source.ti().ckj() == null) ? null : ((Bitmap) source.ti().ckj().Clone()));
                        target.ti().bbx((source.ti().ckr() == null) ? null : ((Bitmap) source.ti().ckr().Clone()));
                        target.ti().bby((source.ti().ckz() == null) ? null : ((Bitmap) source.ti().ckz().Clone()));
                        target.ti().bcc(source.ti().clm());
                        target.ti().bce(source.ti().bce());
                        target.ti().bcf(source.ti().bcf());
                        target.ti().bcg(source.ti().bcg());
                    }
                    if (((source.tj() != null) && (target.tj() != null)))
                    {
                        target.tj().bbw(source.tj().ckg());
                        target.tj().bby(source.tj().cky());
                        target.tj().bbz(source.tj().clb());
                        target.tj().bbw(source.tj().ckh());
                        target.tj().bbz(source.tj().clc());
                        target.tj().bbw(source.tj().cki());
                        target.tj().bbw((source.tj().ckj() == null) ? null : ((Bitmap) source.tj().ckj().Clone()));
                        target.tj().bbx((source.tj().ckr() == null) ? null : ((Bitmap) source.tj().ckr().Clone()));
                        target.tj().bby((source.tj().ckz() == null) ? null : ((Bitmap) source.tj().ckz().Clone()));
                        target.tj().bcc(source.tj().clm());
                        target.tj().bce(source.tj().bce());
                        target.tj().bcf(source.tj().bcf());
                        target.tj().bcg(source.tj().bcg());
                    }
                    if (((source.tk() != null) && (target.tk() != null)))
                    {
                        target.tk().bbw(source.tk().ckg());
                        target.tk().bby(source.tk().cky());
                        target.tk().bbz(source.tk().clb());
                        target.tk().bbw(source.tk().ckh());
                        target.tk().bbz(source.tk().clc());
                        target.tk().bbw(source.tk().cki());
                        target.tk().bbw((source.tk().ckj() == null) ? null : ((Bitmap) source.tk().ckj().Clone()));
                        target.tk().bbx((source.tk().ckr() == null) ? null : ((Bitmap) source.tk().ckr().Clone()));
                        target.tk().bby((source.tk().ckz() == null) ? null : ((Bitmap) source.tk().ckz().Clone()));
                        target.tk().bcc(source.tk().clm());
                        target.tk().bce(source.tk().bce());
                        target.tk().bcf(source.tk().bcf());
                        target.tk().bcg(source.tk().bcg());
                    }
                }
                if (copySection5)
                {
                    if (((source.cil() != null) && (target.cil() != null)))
                    {
                        target.cil().bca(source.cil().clg());
                        target.cil().bbz((source.cil().cld() == null) ? null : ((Bitmap) source.cil().cld().Clone()));
                        target.cil().bca((source.cil().clh() == null) ? null : ((Bitmap) source.cil().clh().Clone()));
                        target.cil().bbw(source.cil().ckk());
                        target.cil().bcn(source.cil().bcn());
                        target.cil().bco(source.cil().bco());
                        target.cil().bcp(source.cil().bcp());
                        target.cil().bci(source.cil().cmg());
                        target.cil().bcv(source.cil().bcv());
                        target.cil().bcd(source.cil().clr());
                        target.cil().bct(source.cil().bct());
                        target.cil().bcu(source.cil().bcu());
                        target.cil().bcn(source.cil().cmm());
                        target.cil().bde(source.cil().bde());
                        target.cil().bdf(source.cil().bdf());
                    }
                    if (((source.ti() != null) && (target.ti() != null)))
                    {
                        target.ti().bca(source.ti().clg());
                        target.ti().bbz((source.ti().cld() == null) ? null : ((Bitmap) source.ti().cld().Clone()));
                        target.ti().bca((source.ti().clh() == null) ? null : ((Bitmap) source.ti().clh().Clone()));
                        target.ti().bbw(source.ti().ckk());
                        target.ti().bcn(source.ti().bcn());
                        target.ti().bco(source.ti().bco());
                        target.ti().bcp(source.ti().bcp());
                        target.ti().bci(source.ti().cmg());
                        target.ti().bcv(source.ti().bcv());
                        target.ti().bcd(source.ti().clr());
                        target.ti().bct(source.ti().bct());
                        target.ti().bcu(source.ti().bcu());
                        target.ti().bcn(source.ti().cmm());
                        target.ti().bde(source.ti().bde());
                        target.ti().bdf(source.ti().bdf());
                    }
                    if (((source.tj() != null) && (target.tj() != null)))
                    {
                        target.tj().bca(source.tj().clg());
                        target.tj().bbz((source.tj().cld() == null) ? null : ((Bitmap) source.tj().cld().Clone()));
                        target.tj().bca((source.tj().clh() == null) ? null : ((Bitmap) source.tj().clh().Clone()));
                        target.tj().bbw(source.tj().ckk());
                        target.tj().bcn(source.tj().bcn());
                        target.tj().bco(source.tj().bco());
                        target.tj().bcp(source.tj().bcp());
                        target.tj().bci(source.tj().cmg());
                        target.tj().bcv(source.tj().bcv());
                        target.tj().bcd(source.tj().clr());
                        target.tj().bct(source.tj().bct());
                        target.tj().bcu(source.tj().bcu());
                        target.tj().bcn(source.tj().cmm());
                        target.tj().bde(source.tj().bde());
                        target.tj().bdf(source.tj().bdf());
                    }
                    if (((source.tk() != null) && (target.tk() != null)))
                    {
                        target.tk().bca(source.tk().clg());
                        target.tk().bbz((source.tk().cld() == null) ? null : ((Bitmap) source.tk().cld().Clone()));
                        target.tk().bca((source.tk().clh() == null) ? null : ((Bitmap) source.tk().clh().Clone()));
                        target.tk().bbw(source.tk().ckk());
                        target.tk().bcn(source.tk().bcn());
                        target.tk().bco(source.tk().bco());
                        target.tk().bcp(source.tk().bcp());
                        target.tk().bci(source.tk().cmg());
                        target.tk().bcv(source.tk().bcv());
                        target.tk().bcd(source.tk().clr());
                        target.tk().bct(source.tk().bct());
                        target.tk().bcu(source.tk().bcu());
                        target.tk().bcn(source.tk().cmm());
                        target.tk().bde(source.tk().bde());
                        target.tk().bdf(source.tk().bdf());
                    }
                }
                if (copySection6)
                {
                    if (((source.cil() != null) && (target.cil() != null)))
                    {
                        target.cil().bcd(source.cil().clq());
                        target.cil().bcj(source.cil().bcj());
                        target.cil().bca(source.cil().clf());
                        target.cil().bch(source.cil().bch());
                        target.cil().bci(source.cil().bci());
                    }
                    if (((source.ti() != null) && (target.ti() != null)))
                    {
                        target.ti().bcd(source.ti().clq());
                        target.ti().bcj(source.ti().bcj());
                        target.ti().bca(source.ti().clf());
                        target.ti().bch(source.ti().bch());
                        target.ti().bci(source.ti().bci());
                    }
                    if (((source.tj() != null) && (target.tj() != null)))
                    {
                        target.tj().bcd(source.tj().clq());
                        target.tj().bcj(source.tj().bcj());
                        target.tj().bca(source.tj().clf());
                        target.tj().bch(source.tj().bch());
                        target.tj().bci(source.tj().bci());
                    }
                    if (((source.tk() != null) && (target.tk() != null)))
                    {
                        target.tk().bcd(source.tk().clq());
                        target.tk().bcj(source.tk().bcj());
                        target.tk().bca(source.tk().clf());
                        target.tk().bch(source.tk().bch());
                        target.tk().bci(source.tk().bci());
                    }
                }
                if (copySection9)
                {
                    if (((source.cil() != null) && (target.cil() != null)))
                    {
                        target.cil().bch(source.cil().cme());
                    }
                    if (((source.ti() != null) && (target.ti() != null)))
                    {
                        target.ti().bch(source.ti().cme());
                    }
                    if (((source.tj() != null) && (target.tj() != null)))
                    {
                        target.tj().bch(source.tj().cme());
                    }
                    if (((source.tk() != null) && (target.tk() != null)))
                    {
                        target.tk().bch(source.tk().cme());
                    }
                }
                if (copySection7)
                {
                    if (((source.cil() != null) && (target.cil() != null)))
                    {
                        target.cil().bbw(source.cil().ckl());
                        target.cil().bce(source.cil().clv());
                        target.cil().bcw(source.cil().bcw());
                        target.cil().bco(source.cil().cmn());
                        target.cil().bdg(source.cil().bdg());
                        target.cil().bdh(source.cil().bdh());
                        target.cil().bcp(source.cil().cmo());
                    }
                    if (((source.ti() != null) && (target.ti() != null)))
                    {
                        target.ti().bbw(source.ti().ckl());
                        target.ti().bce(source.ti().clv());
                        target.ti().bcw(source.ti().bcw());
                        target.ti().bco(source.ti().cmn());
                        target.ti().bdg(source.ti().bdg());
                        target.ti().bdh(source.ti().bdh());
                        target.ti().bcp(source.ti().cmo());
                    }
                    if (((source.tj() != null) && (target.tj() != null)))
                    {
                        target.tj().bbw(source.tj().ckl());
                        target.tj().bce(source.tj().clv());
                        target.tj().bcw(source.tj().bcw());
                        target.tj().bco(source.tj().cmn());
                        target.tj().bdg(source.tj().bdg());
                        target.tj().bdh(source.tj().bdh());
                        target.tj().bcp(source.tj().cmo());
                    }
                    if (((source.tk() != null) && (target.tk() != null)))
                    {
                        target.tk().bbw(source.tk().ckl());
                        target.tk().bce(source.tk().clv());
                        target.tk().bcw(source.tk().bcw());
                        target.tk().bco(source.tk().cmn());
                        target.tk().bdg(source.tk().bdg());
                        target.tk().bdh(source.tk().bdh());
                        target.tk().bcp(source.tk().cmo());
                    }
                }
                if (copySection8)
                {
                    if (((source.cil() != null) && (target.cil() != null)))
                    {
                        target.cil().bce(source.cil().clu());
                        target.cil().bcb(source.cil().clj());
                        target.cil().bck(source.cil().bck());
                    }
                    if (((source.ti() != null) && (target.ti() != null)))
                    {
                        target.ti().bce(source.ti().clu());
                        target.ti().bcb(source.ti().clj());
                        target.ti().bck(source.ti().bck());
                    }
                    if (((source.tj() != null) && (target.tj() != null)))
                    {
                        target.tj().bce(source.tj().clu());
                        target.tj().bcb(source.tj().clj());
                        target.tj().bck(source.tj().bck());
                    }
                    if (((source.tk() != null) && (target.tk() != null)))
                    {
                        target.tk().bce(source.tk().clu());
                        target.tk().bcb(source.tk().clj());
                        target.tk().bck(source.tk().bck());
                    }
                }
                if (copySection10)
                {
                    if (((source.cil() != null) && (target.cil() != null)))
                    {
                        target.cil().bcj(source.cil().cmi());
                        target.cil().bcf(source.cil().clz());
                        target.cil().bcx(source.cil().bcx());
                    }
                    if (((source.ti() != null) && (target.ti() != null)))
                    {
                        target.ti().bcj(source.ti().cmi());
                        target.ti().bcf(source.ti().clz());
                        target.ti().bcx(source.ti().bcx());
                    }
                    if (((source.tj() != null) && (target.tj() != null)))
                    {
                        target.tj().bcj(source.tj().cmi());
                        target.tj().bcf(source.tj().clz());
                        target.tj().bcx(source.tj().bcx());
                    }
                    if (((source.tk() != null) && (target.tk() != null)))
                    {
                        target.tk().bcj(source.tk().cmi());
                        target.tk().bcf(source.tk().clz());
                        target.tk().bcx(source.tk().bcx());
                    }
                }
                if (copySection11)
                {
                    if (((source.cil() != null) && (target.cil() != null)))
                    {
                        target.cil().bck(source.cil().cmj());
                        target.cil().bcg(source.cil().cmd());
                        target.cil().bcy(source.cil().bcy());
                        target.cil().bda(source.cil().bda());
                        target.cil().bcz(source.cil().bcz());
                    }
                    if (((source.ti() != null) && (target.ti() != null)))
                    {
                        target.ti().bck(source.ti().cmj());
                        target.ti().bcg(source.ti().cmd());
                        target.ti().bcy(source.ti().bcy());
                        target.ti().bda(source.ti().bda());
                        target.ti().bcz(source.ti().bcz());
                    }
                    if (((source.tj() != null) && (target.tj() != null)))
                    {
                        target.tj().bck(source.tj().cmj());
                        target.tj().bcg(source.tj().cmd());
                        target.tj().bcy(source.tj().bcy());
                        target.tj().bda(source.tj().bda());
                        target.tj().bcz(source.tj().bcz());
                    }
                    if (((source.tk() != null) && (target.tk() != null)))
                    {
                        target.tk().bck(source.tk().cmj());
                        target.tk().bcg(source.tk().cmd());
                        target.tk().bcy(source.tk().bcy());
                        target.tk().bda(source.tk().bda());
                        target.tk().bcz(source.tk().bcz());
                    }
                }
                if (copySection12)
                {
                    if (((source.cil() != null) && (target.cil() != null)))
                    {
                        target.cil().bcm(source.cil().cml());
                        target.cil().bdc(source.cil().bdc());
                        target.cil().bdd(source.cil().bdd());
                    }
                    if (((source.ti() != null) && (target.ti() != null)))
                    {
                        target.ti().bcm(source.ti().cml());
                        target.ti().bdc(source.ti().bdc());
                        target.ti().bdd(source.ti().bdd());
                    }
                    if (((source.tj() != null) && (target.tj() != null)))
                    {
                        target.tj().bcm(source.tj().cml());
                        target.tj().bdc(source.tj().bdc());
                        target.tj().bdd(source.tj().bdd());
                    }
                    if (((source.tk() != null) && (target.tk() != null)))
                    {
                        target.tk().bcm(source.tk().cml());
                        target.tk().bdc(source.tk().bdc());
                        target.tk().bdd(source.tk().bdd());
                    }
                }
                if (copySection13)
                {
                    if (((source.cil() != null) && (target.cil() != null)))
                    {
                        target.cil().bcf(source.cil().cly());
                        target.cil().bcc(source.cil().cln());
                        target.cil().bcl(source.cil().bcl());
                    }
                    if (((source.ti() != null) && (target.ti() != null)))
                    {
                        target.ti().bcf(source.ti().cly());
                        target.ti().bcc(source.ti().cln());
                        target.ti().bcl(source.ti().bcl());
                    }
                    if (((source.tj() != null) && (target.tj() != null)))
                    {
                        target.tj().bcf(source.tj().cly());
                        target.tj().bcc(source.tj().cln());
                        target.tj().bcl(source.tj().bcl());
                    }
                    if (((source.tk() != null) && (target.tk() != null)))
                    {
                        target.tk().bcf(source.tk().cly());
                        target.tk().bcc(source.tk().cln());
                        target.tk().bcl(source.tk().bcl());
                    }
                }
                if (copySection20)
                {
                    if (((source.cil() != null) && (target.cil() != null)))
                    {
                        target.cil().bbx(source.cil().ckt());
                        target.cil().bch(source.cil().cmf());
                        target.cil().bci(source.cil().cmh());
                        target.cil().bbx(source.cil().ckh());
                        target.cil().bcf(source.cil().cma());
                        target.cil().bbx(source.cil().ckv());
                        target.cil().bce((source.cil().clx() == null) ? null : ((Bitmap) source.cil().clx().Clone()));
                        target.cil().bcf((source.cil().cmb() == null) ? null : ((Bitmap) source.cil().cmb().Clone()));
                        target.cil().bdj(source.cil().bdj());
                        target.cil().bdk(source.cil().bdk());
                        target.cil().bdl(source.cil().bdl());
                    }
                    if (((source.ti() != null) && (target.ti() != null)))
                    {
                        target.ti().bbx(source.ti().ckt());
                        target.ti().bch(source.ti().cmf());
                        target.ti().bci(source.ti().cmh());
                        target.ti().bbx(source.ti().cku());
                        target.ti().bcf(source.ti().cma());
                        target.ti().bbx(source.ti().ckv());
                        target.ti().bce((source.ti().clx() == null) ? null : ((Bitmap) source.ti().clx().Clone()));
                        target.ti().bcf((source.ti().cmb() == null) ? null : ((Bitmap) source.ti().cmb().Clone()));
                        target.ti().bdj(source.ti().bdj());
                        target.ti().bdk(source.ti().bdk());
                        target.ti().bdl(source.ti().bdl());
                    }
                    if (((source.tj() != null) && (target.tj() != null)))
                    {
                        target.tj().bbx(source.tj().ckt());
                        target.tj().bch(source.tj().cmf());
                        target.tj().bci(source.tj().cmh());
                        target.tj().bbx(source.tj().cku());
                        target.tj().bcf(source.tj().cma());
                        target.tj().bbx(source.tj().ckv());
                        target.tj().bce((source.tj().clx() == null) ? null : ((Bitmap) source.tj().clx().Clone()));
                        target.tj().bcf((source.tj().cmb() == null) ? null : ((Bitmap) source.tj().cmb().Clone()));
                        target.tj().bdj(source.tj().bdj());
                        target.tj().bdk(source.tj().bdk());
                        target.tj().bdl(source.tj().bdl());
                    }
                    if (((source.tk() != null) && (target.tk() != null)))
                    {
                        target.tk().bbx(source.tk().ckt());
                        target.tk().bch(source.tk().cmf());
                        target.tk().bci(source.tk().cmh());
                        target.tk().bbx(source.tk().cku());
                        target.tk().bcf(source.tk().cma());
                        target.tk().bbx(source.tk().ckv());
                        target.tk().bce((source.tk().clx() == null) ? null : ((Bitmap) source.tk().clx().Clone()));
                        target.tk().bcf((source.tk().cmb() == null) ? null : ((Bitmap) source.tk().cmb().Clone()));
                        target.tk().bdj(source.tk().bdj());
                        target.tk().bdk(source.tk().bdk());
                        target.tk().bdl(source.tk().bdl());
                    }
                }
            }
        }
    }

    /// <summary>
    /// Returns false when any of the four parts of any item already has this name. String.CompareTo
    /// compares using the current culture, so equality follows that culture's rules and is not a
    /// plain ordinal match. An empty list always returns true.
    /// </summary>
    public bool IsNameAvailable(string name)
    {
        IEnumerator enumerator = this.GetItems().GetEnumerator();
        while (enumerator.MoveNext())
        {
            StyledItem item = (StyledItem) enumerator.Current;
            if ((item.cil() != null) && (item.cil().cjy().CompareTo(name) == 0))
            {
                return false;
            }
            if ((item.ti() != null) && (item.ti().cjy().CompareTo(name) == 0))
            {
                return false;
            }
            if ((item.tj() != null) && (item.tj().cjy().CompareTo(name) == 0))
            {
                return false;
            }
            if ((item.tk() != null) && (item.tk().cjy().CompareTo(name) == 0))
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// The longest entry name, counted in characters, times the larger of the two font sizes.
    /// Example: a longest name of 12 characters with sizes 11 and 14 gives 12 × 14 = 168. With no
    /// items or no entries the result is 0.
    /// </summary>
    public int GetScaledMaxWidth()
    {
        int maxLength = 0;
        int length = 0;
        foreach (StyledItem item in this.GetItems())
        {
            length = this.GetMaxNameLength(item.cim());
            if (length > maxLength)
            {
                maxLength = length;
            }
        }
        if (this.GetPrimaryFontSize() >= this.GetSecondaryFontSize())
        {
            maxLength *= this.GetPrimaryFontSize();
        }
        else
        {
            maxLength *= this.GetSecondaryFontSize();
        }
        return maxLength;
    }

    /// <summary>
    /// Walks the entry tree depth first and returns the longest name length at any level. An empty
    /// list returns 0.
    /// </summary>
    public int GetMaxNameLength(ArrayList entries)
    {
        int maxLength = 0;
        int length = 0;
        foreach (EntryNode entry in entries)
        {
            length = entry.cnr().Length;
            if (length > maxLength)
            {
                maxLength = length;
            }
            if (entry.cnt().Count > 0)
            {
                length = this.GetMaxNameLength(entry.cnt());
                if (length > maxLength)
                {
                    maxLength = length;
                }
            }
        }
        return maxLength;
    }

    /// <summary>
    /// Adds one copy of template for each name, and gives every part of that copy the new name.
    /// Nothing happens when names is null or empty, or when template is null. Names are not checked
    /// against existing ones, so IsNameAvailable has to be called beforehand when duplicates
    /// matter.
    /// </summary>
    public void AddNamedCopies(ArrayList names, StyledItem template)
    {
        if ((((names != null) && (names.Count != 0)) && (template != null)))
        {
            foreach (string name in names)
            {
                StyledItem copy = template.cik();
                if (copy.cil() != null)
                {
                    copy.cil().bby(name);
                }
                if (copy.ti() != null)
                {
                    copy.ti().bby(name);
                }
                if (copy.tj() != null)
                {
                    copy.tj().bby(name);
                }
                if (copy.tk() != null)
                {
                    copy.tk().bby(name);
                }
                this.GetItems().Add(copy);
            }
        }
    }

    /// <summary>
    /// The document starts from a built-in XML template. A setting is written only when the
    /// template holds its node, and a setting without a node is silently left out. Errors from
    /// saving the file are raised, not returned, so the result is true whenever the method returns.
    /// </summary>
    public bool SaveToFile(string path, bool saveOption)
    {
        XmlDocument document = new XmlDocument();
        XmlNode root = null;
        XmlNode node = null;
        string itemsXml = string.Empty;
        string entriesXml = string.Empty;
        document.LoadXml(ResourceStrings.pk(-1027717655));
        root = document.DocumentElement;
        if (((root != null) && (root.FirstChild != null)) && (root.ChildNodes.Count > 0))
        {
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711143));
            if (node != null)
            {
                node.InnerText = this.GetTitle();
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711131));
            if (node != null)
            {
                // Alignment is stored as its integer value, which is what LoadFromFile parses
                // back.
                node.InnerText = ((int) this.GetAlignment()).ToString();
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711093));
            if (node != null)
            {
                node.InnerText = this.GetPrimaryBorderWidth().ToString();
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711082));
            if (node != null)
            {
                node.InnerText = this.GetHeaderText();
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711071));
            if (node != null)
            {
                node.InnerText = this.GetSecondaryBorderWidth().ToString();
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711032));
            if (node != null)
            {
                node.InnerText = this.GetPrimaryFontName();
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027710993));
            if (node != null)
            {
                node.InnerText = this.GetSecondaryFontName();
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027710992));
            if (node != null)
            {
                node.InnerText = this.GetTertiaryFontName();
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711470));
            if (node != null)
            {
                // bool.ToString writes "True" or "False", and bool.Parse on load accepts either
                // case.
                node.InnerText = this.GetShowBorders().ToString();
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711438));
            if (node != null)
            {
                node.InnerText = this.GetShowShadows().ToString();
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711405));
            if (node != null)
            {
                node.InnerText = this.GetPrimaryMargin().ToString();
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711361));
            if (node != null)
            {
                node.InnerText = Globals.bze(this.GetPrimaryBackColor());
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711357));
            if (node != null)
            {
                node.InnerText = this.GetSecondaryMargin().ToString();
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711317));
            if (node != null)
            {
                node.InnerText = Globals.bze(this.GetPrimaryBorderColor());
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711309));
            if (node != null)
            {
                node.InnerText = this.GetTertiaryMargin().ToString();
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711269));
            if (node != null)
            {
                node.InnerText = this.GetQuaternaryMargin().ToString();
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711233));
            if (node != null)
            {
                node.InnerText = this.GetPrimaryFormat();
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711738));
            if (node != null)
            {
                node.InnerText = this.GetPrimaryFontSize().ToString();
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711727));
            if (node != null)
            {
                node.InnerText = this.GetBoldPrimary().ToString();
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711688));
            if (node != null)
            {
                node.InnerText = this.GetItalicPrimary().ToString();
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711679));
            if (node != null)
            {
                node.InnerText = this.GetUnderlinePrimary().ToString();
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711643));
            if (node != null)
            {
                node.InnerText = Globals.bze(this.GetPrimaryTextColor());
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711607));
            if (node != null)
            {
                node.InnerText = Globals.bze(this.GetHoverBackColor());
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711573));
            if (node != null)
            {
                node.InnerText = Globals.bze(this.GetPressedBackColor());
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711543));
            if (node != null)
            {
                node.InnerText = this.GetSecondaryFormat();
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711505));
            if (node != null)
            {
                node.InnerText = this.GetSecondaryFontSize().ToString();
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711499));
            if (node != null)
            {
                node.InnerText = this.GetBoldSecondary().ToString();
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711973));
            if (node != null)
            {
                node.InnerText = this.GetItalicSecondary().ToString();
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711937));
            if (node != null)
            {
                node.InnerText = this.GetUnderlineSecondary().ToString();
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711906));
            if (node != null)
            {
                node.InnerText = Globals.bze(this.GetSecondaryTextColor());
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711903));
            if (node != null)
            {
                node.InnerText = Globals.bze(this.GetSecondaryBackColor());
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711842));
            if (node != null)
            {
                node.InnerText = Globals.bze(this.GetSecondaryBorderColor());
            }
        }
        IEnumerator enumerator = this.GetItems().GetEnumerator();
        while (enumerator.MoveNext())
        {
            StyledItem item = (StyledItem) enumerator.Current;
            // The item XML is built as raw text and assigned as InnerXml below. Every fragment,
            // including what ckm and bpm return, therefore has to be well-formed XML, or the
            // assignment throws.
            itemsXml = itemsXml + ResourceStrings.pk(-1027711813);
            if (item.cil() != null)
            {
                itemsXml = itemsXml + ResourceStrings.pk(-1027711798) + item.cil().ckm(path, saveOption) + ResourceStrings.pk(-1027711787);
            }
            if (item.ti() != null)
            {
                itemsXml = itemsXml + ResourceStrings.pk(-1027711747) + item.ti().ckm(path, saveOption) + ResourceStrings.pk(-1027714301);
            }
            if (item.tj() != null)
            {
                itemsXml = itemsXml + ResourceStrings.pk(-1027714266) + item.tj().ckm(path, saveOption) + ResourceStrings.pk(-1027714228);
            }
            if (item.tk() != null)
            {
                itemsXml = itemsXml + ResourceStrings.pk(-1027714221) + item.tk().ckm(path, saveOption) + ResourceStrings.pk(-1027714184);
            }
            if (item.cim().Count != 0)
            {
                // Restarted for every item so entries never carry over from the item before.
                entriesXml = ResourceStrings.pk(-1027714146);
                foreach (EntryNode entry in item.cim())
                {
                    entriesXml = entriesXml + ResourceStrings.pk(-1027717422) + entry.bpm(path) + ResourceStrings.pk(-1027717405);
                }
                entriesXml = entriesXml + ResourceStrings.pk(-1027714157);
                itemsXml = itemsXml + entriesXml;
            }
            itemsXml = itemsXml + ResourceStrings.pk(-1027714139);
        }
        node = root.SelectSingleNode(ResourceStrings.pk(-1027714123));
        if (node != null)
        {
            node.InnerXml = itemsXml;
        }
        document.Save(path);
        return true;
    }

    /// <summary>
    /// Returns false only when the root has no children. A file that cannot be read or parsed
    /// throws from Load instead. The path is recorded even when the method later returns false.
    /// </summary>
    public bool LoadFromFile(string path)
    {
        XmlDocument document = new XmlDocument();
        XmlNode root = null;
        XmlNode entriesNode = null;
        XmlNode node = null;
        // With no resolver, loading never fetches external DTDs or entities that a file refers to.
        // Only the file's own content is parsed.
        document.XmlResolver = null;
        document.Load(path);
        this.SetFilePath(path);
        root = document.DocumentElement;
        if (((root != null) && (root.FirstChild != null)) && (root.ChildNodes.Count > 0))
        {
            // A setting whose node is missing keeps its current value. A value that cannot be
            // parsed falls back to the built-in default.
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711143));
            if (node != null)
            {
                this.SetTitle(node.InnerText.Trim());
                // An empty title falls back to the file name without its extension. For example,
                // "menu.xml" gives "menu".
                if (this.GetTitle().Length == 0)
                {
                    this.SetTitle(Path.GetFileNameWithoutExtension(path));
                }
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711131));
            if (node != null)
            {
                try
                {
                    // int.Parse accepts surrounding whitespace by default, so this untrimmed read
                    // behaves like the trimmed ones.
                    this.SetAlignment((Globals.Placement) int.Parse(node.InnerText));
                }
                catch (Exception)
                {
                    this.SetAlignment(default(Globals.Placement));
                }
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711093));
            if (node != null)
            {
                try
                {
                    this.SetPrimaryBorderWidth(int.Parse(node.InnerText.Trim()));
                }
                catch (Exception)
                {
                    this.SetPrimaryBorderWidth(2);
                }
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711082));
            if (node != null)
            {
                this.SetHeaderText(node.InnerText.Trim());
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711071));
            if (node != null)
            {
                try
                {
                    this.SetSecondaryBorderWidth(int.Parse(node.InnerText.Trim()));
                }
                catch (Exception)
                {
                    this.SetSecondaryBorderWidth(1);
                }
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711032));
            if (node != null)
            {
                this.SetPrimaryFontName(node.InnerText.Trim());
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027710993));
            if (node != null)
            {
                this.SetSecondaryFontName(node.InnerText.Trim());
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027710992));
            if (node != null)
            {
                this.SetTertiaryFontName(node.InnerText.Trim());
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711470));
            if (node != null)
            {
                try
                {
                    this.SetShowBorders(bool.Parse(node.InnerText.Trim()));
                }
                catch (Exception)
                {
                    this.SetShowBorders(true);
                }
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711438));
            if (node != null)
            {
                try
                {
                    this.SetShowShadows(bool.Parse(node.InnerText.Trim()));
                }
                catch (Exception)
                {
                    this.SetShowShadows(true);
                }
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711405));
            if (node != null)
            {
                try
                {
                    this.SetPrimaryMargin(int.Parse(node.InnerText.Trim()));
                }
                catch (Exception)
                {
                    this.SetPrimaryMargin(2);
                }
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711361));
            if (node != null)
            {
                try
                {
                    this.SetPrimaryBackColor(Globals.csb(node.InnerText));
                }
                catch (Exception)
                {
                    this.SetPrimaryBackColor(Color.White);
                }
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711357));
            if (node != null)
            {
                try
                {
                    this.SetSecondaryMargin(int.Parse(node.InnerText.Trim()));
                }
                catch (Exception)
                {
                    this.SetSecondaryMargin(1);
                }
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711317));
            if (node != null)
            {
                try
                {
                    this.SetPrimaryBorderColor(Globals.csb(node.InnerText));
                }
                catch (Exception)
                {
                    this.SetPrimaryBorderColor(Color.Gray);
                }
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711309));
            if (node != null)
            {
                try
                {
                    this.SetTertiaryMargin(int.Parse(node.InnerText.Trim()));
                }
                catch (Exception)
                {
                    this.SetTertiaryMargin(2);
                }
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711269));
            if (node != null)
            {
                try
                {
                    this.SetQuaternaryMargin(int.Parse(node.InnerText.Trim()));
                }
                catch (Exception)
                {
                    this.SetQuaternaryMargin(1);
                }
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711233));
            if (node != null)
            {
                this.SetPrimaryFormat(node.InnerText.Trim());
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711738));
            if (node != null)
            {
                try
                {
                    this.SetPrimaryFontSize(int.Parse(node.InnerText.Trim()));
                }
                catch (Exception)
                {
                    this.SetPrimaryFontSize(11);
                }
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711727));
            if (node != null)
            {
                try
                {
                    this.SetBoldPrimary(bool.Parse(node.InnerText.Trim()));
                }
                catch (Exception)
                {
                    this.SetBoldPrimary(false);
                }
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711688));
            if (node != null)
            {
                try
                {
                    this.SetItalicPrimary(bool.Parse(node.InnerText.Trim()));
                }
                catch (Exception)
                {
                    this.SetItalicPrimary(false);
                }
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711679));
            if (node != null)
            {
                try
                {
                    this.SetUnderlinePrimary(bool.Parse(node.InnerText.Trim()));
                }
                catch (Exception)
                {
                    this.SetUnderlinePrimary(false);
                }
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711643));
            if (node != null)
            {
                try
                {
                    this.SetPrimaryTextColor(Globals.csb(node.InnerText));
                }
                catch (Exception)
                {
                    this.SetPrimaryTextColor(Color.Black);
                }
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711607));
            if (node != null)
            {
                try
                {
                    this.SetHoverBackColor(Globals.csb(node.InnerText));
                }
                catch (Exception)
                {
                    this.SetHoverBackColor(Color.White);
                }
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711573));
            if (node != null)
            {
                try
                {
                    this.SetPressedBackColor(Globals.csb(node.InnerText));
                }
                catch (Exception)
                {
                    this.SetPressedBackColor(Color.White);
                }
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711543));
            if (node != null)
            {
                this.SetSecondaryFormat(node.InnerText.Trim());
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711505));
            if (node != null)
            {
                try
                {
                    this.SetSecondaryFontSize(int.Parse(node.InnerText.Trim()));
                }
                catch (Exception)
                {
                    this.SetSecondaryFontSize(11);
                }
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711499));
            if (node != null)
            {
                try
                {
                    this.SetBoldSecondary(bool.Parse(node.InnerText.Trim()));
                }
                catch (Exception)
                {
                    this.SetBoldSecondary(false);
                }
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711973));
            if (node != null)
            {
                try
                {
                    this.SetItalicSecondary(bool.Parse(node.InnerText.Trim()));
                }
                catch (Exception)
                {
                    this.SetItalicSecondary(false);
                }
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711937));
            if (node != null)
            {
                try
                {
                    this.SetUnderlineSecondary(bool.Parse(node.InnerText.Trim()));
                }
                catch (Exception)
                {
                    this.SetUnderlineSecondary(false);
                }
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711906));
            if (node != null)
            {
                try
                {
                    this.SetSecondaryTextColor(Globals.csb(node.InnerText));
                }
                catch (Exception)
                {
                    this.SetSecondaryTextColor(Color.Black);
                }
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711903));
            if (node != null)
            {
                try
                {
                    this.SetSecondaryBackColor(Globals.csb(node.InnerText));
                }
                catch (Exception)
                {
                    this.SetSecondaryBackColor(Color.FromArgb(190, 210, 214));
                }
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711842));
            if (node != null)
            {
                try
                {
                    this.SetSecondaryBorderColor(Globals.csb(node.InnerText));
                }
                catch (Exception)
                {
                    this.SetSecondaryBorderColor(Color.FromArgb(214, 238, 244));
                }
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027714123));
            if (node != null)
            {
                // From here on root points at the items node, not the document element. Nothing
                // after this loop reads the sheet-level settings again.
                root = node;
                // Items read from the file are appended to whatever the list already holds.
                // Nothing in this method clears it first, so a sheet that is reused needs
                // ResetDefaults before loading.
                foreach (XmlNode itemNode in root.ChildNodes)
                {
                    StyledItem item = new StyledItem();
                    Appearance appearance = null;
                    node = itemNode.SelectSingleNode(ResourceStrings.pk(-1027714107));
                    if (node != null)
                    {
                        try
                        {
                            appearance = new Appearance();
                            // Each part's inner XML is wrapped in a fixed opening and closing tag
                            // to make one element again before it is parsed. The closing tag is
                            // the same one SaveToFile writes after the first part.
                            appearance.bbw(ResourceStrings.pk(-1027714071) + node.InnerXml + ResourceStrings.pk(-1027711787), path);
                            item.th(appearance);
                        }
                        catch (Exception)
                        {
                        }
                    }
                    node = itemNode.SelectSingleNode(ResourceStrings.pk(-1027714517));
                    if (node != null)
                    {
                        try
                        {
                            appearance = new Appearance();
                            appearance.bbw(ResourceStrings.pk(-1027714071) + node.InnerXml + ResourceStrings.pk(-1027711787), path);
                            item.ti(appearance);
                        }
                        catch (Exception)
                        {
                            item.ti(null);
                        }
                    }
                    else
                    {
                        item.ti(null);
                    }
                    node = itemNode.SelectSingleNode(ResourceStrings.pk(-1027714486));
                    if (node != null)
                    {
                        try
                        {
                            appearance = new Appearance();
                            appearance.bbw(ResourceStrings.pk(-1027714071) + node.InnerXml + ResourceStrings.pk(-1027711787), path);
                            item.tj(appearance);
                        }
                        catch (Exception)
                        {
                            item.tj(null);
                        }
                    }
                    else
                    {
                        item.tj(null);
                    }
                    node = itemNode.SelectSingleNode(ResourceStrings.pk(-1027714451));
                    if (node != null)
                    {
                        try
                        {
                            appearance = new Appearance();
                            appearance.bbw(ResourceStrings.pk(-1027714071) + node.InnerXml + ResourceStrings.pk(-1027711787), path);
                            item.tk(appearance);
                        }
                        catch (Exception)
                        {
                            item.tk(null);
                        }
                    }
                    else
                    {
                        item.tk(null);
                    }
                    node = itemNode.SelectSingleNode(ResourceStrings.pk(-1027714417));
                    // A missing or empty entries node leaves the item with no entries. A partly
                    // read list is also cleared in the catch, so an item never keeps only some of
                    // its entries.
                    if ((((node != null) && (node.FirstChild != null)) && (node.ChildNodes.Count > 0)))
                    {
                        try
                        {
                            entriesNode = node;
                            if (entriesNode.ChildNodes.Count != 0)
                            {
                                this.ReadNodes(entriesNode.ChildNodes, item.cim(), path);
                            }
                        }
                        catch (Exception)
                        {
                            item.cim().Clear();
                        }
                    }
                    else
                    {
                        item.cim().Clear();
                    }
                    this.GetItems().Add(item);
                }
            }
        }
        else
        {
            return false;
        }
        return true;
    }

    public void ReadNodes(XmlNodeList nodes, ArrayList target, string path)
    {
        XmlNode childNode = null;
        foreach (XmlNode node in nodes)
        {
            EntryNode entry = new EntryNode();
            // Each entry is wrapped again in the same tag that SaveToFile writes around it. Child
            // entries are read recursively into the entry's own child list, and the depth follows
            // the file's nesting with no limit.
            entry.bpl(ResourceStrings.pk(-1027714403) + node.InnerXml + ResourceStrings.pk(-1027717405), path);
            childNode = node.SelectSingleNode(ResourceStrings.pk(-1027714363));
            if ((childNode != null) && (childNode.FirstChild != null) && (childNode.ChildNodes.Count > 0))
            {
                this.ReadNodes(childNode.ChildNodes, entry.cnt(), path);
            }
            target.Add(entry);
        }
    }

    /// <summary>
    /// MemberwiseClone shares every reference field with the original. Only the item list is
    /// replaced, with copies of each item made through cik(), so later edits to the items of one
    /// sheet do not show up in the other. Strings and Colors need no copy because strings are
    /// immutable and Color is a value type.
    /// </summary>
    public StyleSheet Clone2()
    {
        StyleSheet copy = (StyleSheet) this.MemberwiseClone();
        copy.SetItems(new ArrayList());
        foreach (StyledItem item in this.GetItems())
        {
            copy.GetItems().Add(item.cik());
        }
        return copy;
    }

    public string GetTitle()
    {
        return this.title;
    }

    public void SetTitle(string value)
    {
        this.title = value;
    }

    public string GetFilePath()
    {
        return this.filePath;
    }

    public void SetFilePath(string value)
    {
        this.filePath = value;
    }

    public ArrayList GetItems()
    {
        return this.items;
    }

    public void SetItems(ArrayList value)
    {
        this.items = value;
    }

    public Globals.Placement GetAlignment()
    {
        return this.alignment;
    }

    public void SetAlignment(Globals.Placement value)
    {
        this.alignment = value;
    }

    public int GetPrimaryBorderWidth()
    {
        return this.primaryBorderWidth;
    }

    public void SetPrimaryBorderWidth(int value)
    {
        this.primaryBorderWidth = value;
    }

    public string GetHeaderText()
    {
        return this.headerText;
    }

    public void SetHeaderText(string value)
    {
        this.headerText = value;
    }

    public int GetSecondaryBorderWidth()
    {
        return this.secondaryBorderWidth;
    }

    public void SetSecondaryBorderWidth(int value)
    {
        this.secondaryBorderWidth = value;
    }

    public string GetPrimaryFontName()
    {
        return this.primaryFontName;
    }

    public void SetPrimaryFontName(string value)
    {
        this.primaryFontName = value;
    }

    public string GetSecondaryFontName()
    {
        return this.secondaryFontName;
    }

    public void SetSecondaryFontName(string value)
    {
        this.secondaryFontName = value;
    }

    public string GetTertiaryFontName()
    {
        return this.tertiaryFontName;
    }

    public void SetTertiaryFontName(string value)
    {
        this.tertiaryFontName = value;
    }

    public bool GetShowBorders()
    {
        return this.showBorders;
    }

    public void SetShowBorders(bool value)
    {
        this.showBorders = value;
    }

    public bool GetShowShadows()
    {
        return this.showShadows;
    }

    public void SetShowShadows(bool value)
    {
        this.showShadows = value;
    }

    public int GetPrimaryMargin()
    {
        return this.primaryMargin;
    }

    public void SetPrimaryMargin(int value)
    {
        this.primaryMargin = value;
    }

    public Color GetPrimaryBackColor()
    {
        return this.primaryBackColor;
    }

    public void SetPrimaryBackColor(Color value)
    {
        this.primaryBackColor = value;
    }

    public int GetSecondaryMargin()
    {
        return this.secondaryMargin;
    }

    public void SetSecondaryMargin(int value)
    {
        this.secondaryMargin = value;
    }

    public Color GetPrimaryBorderColor()
    {
        return this.primaryBorderColor;
    }

    public void SetPrimaryBorderColor(Color value)
    {
        this.primaryBorderColor = value;
    }

    public int GetTertiaryMargin()
    {
        return this.tertiaryMargin;
    }

    public void SetTertiaryMargin(int value)
    {
        this.tertiaryMargin = value;
    }

    public int GetQuaternaryMargin()
    {
        return this.quaternaryMargin;
    }

    public void SetQuaternaryMargin(int value)
    {
        this.quaternaryMargin = value;
    }

    public string GetPrimaryFormat()
    {
        return this.primaryFormat;
    }

    public void SetPrimaryFormat(string value)
    {
        this.primaryFormat = value;
    }

    public int GetPrimaryFontSize()
    {
        return this.primaryFontSize;
    }

    public void SetPrimaryFontSize(int value)
    {
        this.primaryFontSize = value;
    }

    public bool GetBoldPrimary()
    {
        return this.boldPrimary;
    }

    public void SetBoldPrimary(bool value)
    {
        this.boldPrimary = value;
    }

    public bool GetItalicPrimary()
    {
        return this.italicPrimary;
    }

    public void SetItalicPrimary(bool value)
    {
        this.italicPrimary = value;
    }

    public bool GetUnderlinePrimary()
    {
        return this.underlinePrimary;
    }

    public void SetUnderlinePrimary(bool value)
    {
        this.underlinePrimary = value;
    }

    public Color GetPrimaryTextColor()
    {
        return this.primaryTextColor;
    }

    public void SetPrimaryTextColor(Color value)
    {
        this.primaryTextColor = value;
    }

    public Color GetHoverBackColor()
    {
        return this.hoverBackColor;
    }

    public void SetHoverBackColor(Color value)
    {
        this.hoverBackColor = value;
    }

    public Color GetPressedBackColor()
    {
        return this.pressedBackColor;
    }

    public void SetPressedBackColor(Color value)
    {
        this.pressedBackColor = value;
    }

    public string GetSecondaryFormat()
    {
        return this.secondaryFormat;
    }

    public void SetSecondaryFormat(string value)
    {
        this.secondaryFormat = value;
    }

    public int GetSecondaryFontSize()
    {
        return this.secondaryFontSize;
    }

    public void SetSecondaryFontSize(int value)
    {
        this.secondaryFontSize = value;
    }

    public bool GetBoldSecondary()
    {
        return this.boldSecondary;
    }

    public void SetBoldSecondary(bool value)
    {
        this.boldSecondary = value;
    }

    public bool GetItalicSecondary()
    {
        return this.italicSecondary;
    }

    public void SetItalicSecondary(bool value)
    {
        this.italicSecondary = value;
    }

    public bool GetUnderlineSecondary()
    {
        return this.underlineSecondary;
    }

    public void SetUnderlineSecondary(bool value)
    {
        this.underlineSecondary = value;
    }

    public Color GetSecondaryTextColor()
    {
        return this.secondaryTextColor;
    }

    public void SetSecondaryTextColor(Color value)
    {
        this.secondaryTextColor = value;
    }

    public Color GetSecondaryBackColor()
    {
        return this.secondaryBackColor;
    }

    public void SetSecondaryBackColor(Color value)
    {
        this.secondaryBackColor = value;
    }

    public Color GetSecondaryBorderColor()
    {
        return this.secondaryBorderColor;
    }

    public void SetSecondaryBorderColor(Color value)
    {
        this.secondaryBorderColor = value;
    }
}
