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
        this.GetItems().Sort(new ItemComparer(true, order));
    }

    /// <summary>
    /// Copies the chosen groups of appearance settings from source onto every item whose position
    /// in the item list is given in indices. Nothing happens when indices is null or empty, or when
    /// source is null. An index outside the list throws ArgumentOutOfRangeException. Each of the
    /// four parts is copied only when both source and target have it, and a part missing on either
    /// side is skipped without notice.
    /// </summary>
    public void ApplyAttributes(ArrayList indices, StyledItem source, bool copySection1, bool copySection2, bool copySection3, bool copySection4, bool copySection5, bool copySection6, bool copySection7, bool copySection8, bool copySection9, bool copySection10, bool copySection11, bool copySection12, bool copySection13, bool copySection14, bool copySection15, bool copyFontFamily, bool copyFontStyle, bool copySection18, bool copyFontSize, bool copySection20, bool copySection21)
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
                    if (((source.GetPrimary() != null) && (target.GetPrimary() != null)))
                    {
                        target.GetPrimary().TextOffsetX(source.GetPrimary().TextOffsetX());
                        target.GetPrimary().TextOffsetY(source.GetPrimary().TextOffsetY());
                        target.GetPrimary().TextAlignment(source.GetPrimary().TextAlignment());
                        target.GetPrimary().TextVerticalAlignment(source.GetPrimary().TextVerticalAlignment());
                    }
                    if (((source.GetSecondary() != null) && (target.GetSecondary() != null)))
                    {
                        target.GetSecondary().TextOffsetX(source.GetSecondary().TextOffsetX());
                        target.GetSecondary().TextOffsetY(source.GetSecondary().TextOffsetY());
                        target.GetSecondary().TextAlignment(source.GetSecondary().TextAlignment());
                        target.GetSecondary().TextVerticalAlignment(source.GetSecondary().TextVerticalAlignment());
                    }
                    if (((source.GetTertiary() != null) && (target.GetTertiary() != null)))
                    {
                        target.GetTertiary().TextOffsetX(source.GetTertiary().TextOffsetX());
                        target.GetTertiary().TextOffsetY(source.GetTertiary().TextOffsetY());
                        target.GetTertiary().TextAlignment(source.GetTertiary().TextAlignment());
                        target.GetTertiary().TextVerticalAlignment(source.GetTertiary().TextVerticalAlignment());
                    }
                    if (((source.GetQuaternary() != null) && (target.GetQuaternary() != null)))
                    {
                        target.GetQuaternary().TextOffsetX(source.GetQuaternary().TextOffsetX());
                        target.GetQuaternary().TextOffsetY(source.GetQuaternary().TextOffsetY());
                        target.GetQuaternary().TextAlignment(source.GetQuaternary().TextAlignment());
                        target.GetQuaternary().TextVerticalAlignment(source.GetQuaternary().TextVerticalAlignment());
                    }
                }
                if (copySection15)
                {
                    if (((source.GetPrimary() != null) && (target.GetPrimary() != null)))
                    {
                        target.GetPrimary().ForeColor(source.GetPrimary().ForeColor());
                    }
                    if (((source.GetSecondary() != null) && (target.GetSecondary() != null)))
                    {
                        target.GetSecondary().ForeColor(source.GetSecondary().ForeColor());
                    }
                    if (((source.GetTertiary() != null) && (target.GetTertiary() != null)))
                    {
                        target.GetTertiary().ForeColor(source.GetTertiary().ForeColor());
                    }
                    if (((source.GetQuaternary() != null) && (target.GetQuaternary() != null)))
                    {
                        target.GetQuaternary().ForeColor(source.GetQuaternary().ForeColor());
                    }
                }
                // The font is rebuilt from the source's family and the target's own size and
                // style. Because the style and size steps below also start from the target's
                // current font, setting all three flags ends with the source's family, style and
                // size combined.
                if (copyFontFamily)
                {
                    if (((source.GetPrimary() != null) && (target.GetPrimary() != null)))
                    {
                        target.GetPrimary().Font(new Font(source.GetPrimary().Font().FontFamily, target.GetPrimary().Font().Size, target.GetPrimary().Font().Style));
                    }
                    if (((source.GetSecondary() != null) && (target.GetSecondary() != null)))
                    {
                        target.GetSecondary().Font(new Font(source.GetSecondary().Font().FontFamily, target.GetSecondary().Font().Size, target.GetSecondary().Font().Style));
                    }
                    if (((source.GetTertiary() != null) && (target.GetTertiary() != null)))
                    {
                        target.GetTertiary().Font(new Font(source.GetTertiary().Font().FontFamily, target.GetTertiary().Font().Size, target.GetTertiary().Font().Style));
                    }
                    if (((source.GetQuaternary() != null) && (target.GetQuaternary() != null)))
                    {
                        target.GetQuaternary().Font(new Font(source.GetQuaternary().Font().FontFamily, target.GetQuaternary().Font().Size, target.GetQuaternary().Font().Style));
                    }
                }
                if (copyFontStyle)
                {
                    if (((source.GetPrimary() != null) && (target.GetPrimary() != null)))
                    {
                        // Style is rebuilt from the bold, italic and underline flags only, so any
                        // other style bit the source font has is not carried over.
                        style = FontStyle.Regular;
                        if (source.GetPrimary().Font().Bold)
                        {
                            style |= FontStyle.Bold;
                        }
                        if (source.GetPrimary().Font().Italic)
                        {
                            style |= FontStyle.Italic;
                        }
                        if (source.GetPrimary().Font().Underline)
                        {
                            style |= FontStyle.Underline;
                        }
                        target.GetPrimary().Font(new Font(target.GetPrimary().Font().FontFamily, target.GetPrimary().Font().Size, style));
                        target.GetPrimary().IsTextOutlined(source.GetPrimary().IsTextOutlined());
                        target.GetPrimary().TextOutlineWidth(source.GetPrimary().TextOutlineWidth());
                        target.GetPrimary().IsTextRotated(source.GetPrimary().IsTextRotated());
                        target.GetPrimary().TextAngle(source.GetPrimary().TextAngle());
                    }
                    if (((source.GetSecondary() != null) && (target.GetSecondary() != null)))
                    {
                        style = FontStyle.Regular;
                        if (source.GetSecondary().Font().Bold)
                        {
                            style |= FontStyle.Bold;
                        }
                        if (source.GetSecondary().Font().Italic)
                        {
                            style |= FontStyle.Italic;
                        }
                        if (source.GetSecondary().Font().Underline)
                        {
                            style |= FontStyle.Underline;
                        }
                        target.GetSecondary().Font(new Font(target.GetSecondary().Font().FontFamily, target.GetSecondary().Font().Size, style));
                        target.GetSecondary().IsTextOutlined(source.GetSecondary().IsTextOutlined());
                        target.GetSecondary().TextOutlineWidth(source.GetSecondary().TextOutlineWidth());
                        target.GetSecondary().IsTextRotated(source.GetSecondary().IsTextRotated());
                        target.GetSecondary().TextAngle(source.GetSecondary().TextAngle());
                    }
                    if (((source.GetTertiary() != null) && (target.GetTertiary() != null)))
                    {
                        style = FontStyle.Regular;
                        if (source.GetTertiary().Font().Bold)
                        {
                            style |= FontStyle.Bold;
                        }
                        if (source.GetTertiary().Font().Italic)
                        {
                            style |= FontStyle.Italic;
                        }
                        if (source.GetTertiary().Font().Underline)
                        {
                            style |= FontStyle.Underline;
                        }
                        target.GetTertiary().Font(new Font(target.GetTertiary().Font().FontFamily, target.GetTertiary().Font().Size, style));
                        target.GetTertiary().IsTextOutlined(source.GetTertiary().IsTextOutlined());
                        target.GetTertiary().TextOutlineWidth(source.GetTertiary().TextOutlineWidth());
                        target.GetTertiary().IsTextRotated(source.GetTertiary().IsTextRotated());
                        target.GetTertiary().TextAngle(source.GetTertiary().TextAngle());
                    }
                    if (((source.GetQuaternary() != null) && (target.GetQuaternary() != null)))
                    {
                        style = FontStyle.Regular;
                        if (source.GetQuaternary().Font().Bold)
                        {
                            style |= FontStyle.Bold;
                        }
                        if (source.GetQuaternary().Font().Italic)
                        {
                            style |= FontStyle.Italic;
                        }
                        if (source.GetQuaternary().Font().Underline)
                        {
                            style |= FontStyle.Underline;
                        }
                        target.GetQuaternary().Font(new Font(target.GetQuaternary().Font().FontFamily, target.GetQuaternary().Font().Size, style));
                        target.GetQuaternary().IsTextOutlined(source.GetQuaternary().IsTextOutlined());
                        target.GetQuaternary().TextOutlineWidth(source.GetQuaternary().TextOutlineWidth());
                        target.GetQuaternary().IsTextRotated(source.GetQuaternary().IsTextRotated());
                        target.GetQuaternary().TextAngle(source.GetQuaternary().TextAngle());
                    }
                }
                if (copySection18)
                {
                    if (((source.GetPrimary() != null) && (target.GetPrimary() != null)))
                    {
                        target.GetPrimary().HasTextShadow(source.GetPrimary().HasTextShadow());
                        target.GetPrimary().TextShadowOpacity(source.GetPrimary().TextShadowOpacity());
                        target.GetPrimary().TextShadowColor(source.GetPrimary().TextShadowColor());
                        target.GetPrimary().TextShadowOffsetX(source.GetPrimary().TextShadowOffsetX());
                        target.GetPrimary().TextShadowOffsetY(source.GetPrimary().TextShadowOffsetY());
                    }
                    if (((source.GetSecondary() != null) && (target.GetSecondary() != null)))
                    {
                        target.GetSecondary().HasTextShadow(source.GetSecondary().HasTextShadow());
                        target.GetSecondary().TextShadowOpacity(source.GetSecondary().TextShadowOpacity());
                        target.GetSecondary().TextShadowColor(source.GetSecondary().TextShadowColor());
                        target.GetSecondary().TextShadowOffsetX(source.GetSecondary().TextShadowOffsetX());
                        target.GetSecondary().TextShadowOffsetY(source.GetSecondary().TextShadowOffsetY());
                    }
                    if (((source.GetTertiary() != null) && (target.GetTertiary() != null)))
                    {
                        target.GetTertiary().HasTextShadow(source.GetTertiary().HasTextShadow());
                        target.GetTertiary().TextShadowOpacity(source.GetTertiary().TextShadowOpacity());
                        target.GetTertiary().TextShadowColor(source.GetTertiary().TextShadowColor());
                        target.GetTertiary().TextShadowOffsetX(source.GetTertiary().TextShadowOffsetX());
                        target.GetTertiary().TextShadowOffsetY(source.GetTertiary().TextShadowOffsetY());
                    }
                    if (((source.GetQuaternary() != null) && (target.GetQuaternary() != null)))
                    {
                        target.GetQuaternary().HasTextShadow(source.GetQuaternary().HasTextShadow());
                        target.GetQuaternary().TextShadowOpacity(source.GetQuaternary().TextShadowOpacity());
                        target.GetQuaternary().TextShadowColor(source.GetQuaternary().TextShadowColor());
                        target.GetQuaternary().TextShadowOffsetX(source.GetQuaternary().TextShadowOffsetX());
                        target.GetQuaternary().TextShadowOffsetY(source.GetQuaternary().TextShadowOffsetY());
                    }
                }
                if (copyFontSize)
                {
                    if (((source.GetPrimary() != null) && (target.GetPrimary() != null)))
                    {
                        target.GetPrimary().Font(new Font(target.GetPrimary().Font().FontFamily, source.GetPrimary().Font().Size, target.GetPrimary().Font().Style));
                    }
                    if (((source.GetSecondary() != null) && (target.GetSecondary() != null)))
                    {
                        target.GetSecondary().Font(new Font(target.GetSecondary().Font().FontFamily, source.GetSecondary().Font().Size, target.GetSecondary().Font().Style));
                    }
                    if (((source.GetTertiary() != null) && (target.GetTertiary() != null)))
                    {
                        target.GetTertiary().Font(new Font(target.GetTertiary().Font().FontFamily, source.GetTertiary().Font().Size, target.GetTertiary().Font().Style));
                    }
                    if (((source.GetQuaternary() != null) && (target.GetQuaternary() != null)))
                    {
                        target.GetQuaternary().Font(new Font(target.GetQuaternary().Font().FontFamily, source.GetQuaternary().Font().Size, target.GetQuaternary().Font().Style));
                    }
                }
                if (copySection1)
                {
                    if (((source.GetPrimary() != null) && (target.GetPrimary() != null)))
                    {
                        target.GetPrimary().SizeToText(source.GetPrimary().SizeToText());
                        target.GetPrimary().ButtonWidth(source.GetPrimary().ButtonWidth());
                        target.GetPrimary().ButtonHeight(source.GetPrimary().ButtonHeight());
                        target.GetPrimary().CornerSize(source.GetPrimary().CornerSize());
                        target.GetPrimary().ShapeKind(source.GetPrimary().ShapeKind());
                    }
                    if (((source.GetSecondary() != null) && (target.GetSecondary() != null)))
                    {
                        target.GetSecondary().SizeToText(source.GetSecondary().SizeToText());
                        target.GetSecondary().ButtonWidth(source.GetSecondary().ButtonWidth());
                        target.GetSecondary().ButtonHeight(source.GetSecondary().ButtonHeight());
                        target.GetSecondary().CornerSize(source.GetSecondary().CornerSize());
                        target.GetSecondary().ShapeKind(source.GetSecondary().ShapeKind());
                    }
                    if (((source.GetTertiary() != null) && (target.GetTertiary() != null)))
                    {
                        target.GetTertiary().SizeToText(source.GetTertiary().SizeToText());
                        target.GetTertiary().ButtonWidth(source.GetTertiary().ButtonWidth());
                        target.GetTertiary().ButtonHeight(source.GetTertiary().ButtonHeight());
                        target.GetTertiary().CornerSize(source.GetTertiary().CornerSize());
                        target.GetTertiary().ShapeKind(source.GetTertiary().ShapeKind());
                    }
                    if (((source.GetQuaternary() != null) && (target.GetQuaternary() != null)))
                    {
                        target.GetQuaternary().SizeToText(source.GetQuaternary().SizeToText());
                        target.GetQuaternary().ButtonWidth(source.GetQuaternary().ButtonWidth());
                        target.GetQuaternary().ButtonHeight(source.GetQuaternary().ButtonHeight());
                        target.GetQuaternary().CornerSize(source.GetQuaternary().CornerSize());
                        target.GetQuaternary().ShapeKind(source.GetQuaternary().ShapeKind());
                    }
                }
                if (copySection2)
                {
                    if (((source.GetPrimary() != null) && (target.GetPrimary() != null)))
                    {
                        target.GetPrimary().Caption(source.GetPrimary().Caption());
                    }
                    if (((source.GetSecondary() != null) && (target.GetSecondary() != null)))
                    {
                        target.GetSecondary().Caption(source.GetSecondary().Caption());
                    }
                    if (((source.GetTertiary() != null) && (target.GetTertiary() != null)))
                    {
                        target.GetTertiary().Caption(source.GetTertiary().Caption());
                    }
                    if (((source.GetQuaternary() != null) && (target.GetQuaternary() != null)))
                    {
                        target.GetQuaternary().Caption(source.GetQuaternary().Caption());
                    }
                }
                if (copySection3)
                {
                    if (((source.GetPrimary() != null) && (target.GetPrimary() != null)))
                    {
                        target.GetPrimary().IsSelected(source.GetPrimary().IsSelected());
                        target.GetPrimary().ImagePath(source.GetPrimary().ImagePath());
                        target.GetPrimary().GlowRadius(source.GetPrimary().GlowRadius());
                        // Bitmaps are cloned so the target never holds the same image object as
                        // the source, and disposing one cannot break the other. A null source
                        // image copies as null.
                        target.GetPrimary().ThumbnailImage((source.GetPrimary().ThumbnailImage() == null) ? null : ((Bitmap) source.GetPrimary().ThumbnailImage().Clone()));
                        target.GetPrimary().ShadowImage((source.GetPrimary().ShadowImage() == null) ? null : ((Bitmap) source.GetPrimary().ShadowImage().Clone()));
                    }
                    if (((source.GetSecondary() != null) && (target.GetSecondary() != null)))
                    {
                        target.GetSecondary().IsSelected(source.GetSecondary().IsSelected());
                        target.GetSecondary().ImagePath(source.GetSecondary().ImagePath());
                        target.GetSecondary().GlowRadius(source.GetSecondary().GlowRadius());
                        target.GetSecondary().ThumbnailImage((source.GetSecondary().ThumbnailImage() == null) ? null : ((Bitmap) source.GetSecondary().ThumbnailImage().Clone()));
                        target.GetSecondary().ShadowImage((source.GetSecondary().ShadowImage() == null) ? null : ((Bitmap) source.GetSecondary().ShadowImage().Clone()));
                    }
                    if (((source.GetTertiary() != null) && (target.GetTertiary() != null)))
                    {
                        target.GetTertiary().IsSelected(source.GetTertiary().IsSelected());
                        target.GetTertiary().ImagePath(source.GetTertiary().ImagePath());
                        target.GetTertiary().GlowRadius(source.GetTertiary().GlowRadius());
                        target.GetTertiary().ThumbnailImage((source.GetTertiary().ThumbnailImage() == null) ? null : ((Bitmap) source.GetTertiary().ThumbnailImage().Clone()));
                        target.GetTertiary().ShadowImage((source.GetTertiary().ShadowImage() == null) ? null : ((Bitmap) source.GetTertiary().ShadowImage().Clone()));
                    }
                    if (((source.GetQuaternary() != null) && (target.GetQuaternary() != null)))
                    {
                        target.GetQuaternary().IsSelected(source.GetQuaternary().IsSelected());
                        target.GetQuaternary().ImagePath(source.GetQuaternary().ImagePath());
                        target.GetQuaternary().GlowRadius(source.GetQuaternary().GlowRadius());
                        target.GetQuaternary().ThumbnailImage((source.GetQuaternary().ThumbnailImage() == null) ? null : ((Bitmap) source.GetQuaternary().ThumbnailImage().Clone()));
                        target.GetQuaternary().ShadowImage((source.GetQuaternary().ShadowImage() == null) ? null : ((Bitmap) source.GetQuaternary().ShadowImage().Clone()));
                    }
                }
                if (copySection4)
                {
                    if (((source.GetPrimary() != null) && (target.GetPrimary() != null)))
                    {
                        target.GetPrimary().PrimaryMode(source.GetPrimary().PrimaryMode());
                        target.GetPrimary().GradientStartColor(source.GetPrimary().GradientStartColor());
                        target.GetPrimary().GradientEndColor(source.GetPrimary().GradientEndColor());
                        target.GetPrimary().GradientDirection(source.GetPrimary().GradientDirection());
                        target.GetPrimary().ImageFile(source.GetPrimary().ImageFile());
                        target.GetPrimary().GradientWrapMode(source.GetPrimary().GradientWrapMode());
                        target.GetPrimary().BackgroundImage((source.GetPrimary().BackgroundImage() == null) ? null : ((Bitmap) source.GetPrimary().BackgroundImage().Clone()));
                        target.GetPrimary().HoverImage((source.GetPrimary().HoverImage() == null) ? null : ((Bitmap) source.GetPrimary().HoverImage().Clone()));
                        target.GetPrimary().PressedImage((source.GetPrimary().PressedImage() == null) ? null : ((Bitmap) source.GetPrimary().PressedImage().Clone()));
                        target.GetPrimary().UseCustomImage(source.GetPrimary().UseCustomImage());
                        target.GetPrimary().MinWidth(source.GetPrimary().MinWidth());
                        target.GetPrimary().MinHeight(source.GetPrimary().MinHeight());
                        target.GetPrimary().ShadowOffset(source.GetPrimary().ShadowOffset());
                    }
                    if (((source.GetSecondary() != null) && (target.GetSecondary() != null)))
                    {
                        target.GetSecondary().PrimaryMode(source.GetSecondary().PrimaryMode());
                        target.GetSecondary().GradientStartColor(source.GetSecondary().GradientStartColor());
                        target.GetSecondary().GradientEndColor(source.GetSecondary().GradientEndColor());
                        target.GetSecondary().GradientDirection(source.GetSecondary().GradientDirection());
                        target.GetSecondary().ImageFile(source.GetSecondary().ImageFile());
                        target.GetSecondary().GradientWrapMode(source.GetSecondary().GradientWrapMode());
                        target.GetSecondary().BackgroundImage((source.GetSecondary().BackgroundImage() == null) ? null : ((Bitmap) source.GetSecondary().BackgroundImage().Clone()));
                        target.GetSecondary().HoverImage((source.GetSecondary().HoverImage() == null) ? null : ((Bitmap) source.GetSecondary().HoverImage().Clone()));
                        target.GetSecondary().PressedImage((source.GetSecondary().PressedImage() == null) ? null : ((Bitmap) source.GetSecondary().PressedImage().Clone()));
                        target.GetSecondary().UseCustomImage(source.GetSecondary().UseCustomImage());
                        target.GetSecondary().MinWidth(source.GetSecondary().MinWidth());
                        target.GetSecondary().MinHeight(source.GetSecondary().MinHeight());
                        target.GetSecondary().ShadowOffset(source.GetSecondary().ShadowOffset());
                    }
                    if (((source.GetTertiary() != null) && (target.GetTertiary() != null)))
                    {
                        target.GetTertiary().PrimaryMode(source.GetTertiary().PrimaryMode());
                        target.GetTertiary().GradientStartColor(source.GetTertiary().GradientStartColor());
                        target.GetTertiary().GradientEndColor(source.GetTertiary().GradientEndColor());
                        target.GetTertiary().GradientDirection(source.GetTertiary().GradientDirection());
                        target.GetTertiary().ImageFile(source.GetTertiary().ImageFile());
                        target.GetTertiary().GradientWrapMode(source.GetTertiary().GradientWrapMode());
                        target.GetTertiary().BackgroundImage((source.GetTertiary().BackgroundImage() == null) ? null : ((Bitmap) source.GetTertiary().BackgroundImage().Clone()));
                        target.GetTertiary().HoverImage((source.GetTertiary().HoverImage() == null) ? null : ((Bitmap) source.GetTertiary().HoverImage().Clone()));
                        target.GetTertiary().PressedImage((source.GetTertiary().PressedImage() == null) ? null : ((Bitmap) source.GetTertiary().PressedImage().Clone()));
                        target.GetTertiary().UseCustomImage(source.GetTertiary().UseCustomImage());
                        target.GetTertiary().MinWidth(source.GetTertiary().MinWidth());
                        target.GetTertiary().MinHeight(source.GetTertiary().MinHeight());
                        target.GetTertiary().ShadowOffset(source.GetTertiary().ShadowOffset());
                    }
                    if (((source.GetQuaternary() != null) && (target.GetQuaternary() != null)))
                    {
                        target.GetQuaternary().PrimaryMode(source.GetQuaternary().PrimaryMode());
                        target.GetQuaternary().GradientStartColor(source.GetQuaternary().GradientStartColor());
                        target.GetQuaternary().GradientEndColor(source.GetQuaternary().GradientEndColor());
                        target.GetQuaternary().GradientDirection(source.GetQuaternary().GradientDirection());
                        target.GetQuaternary().ImageFile(source.GetQuaternary().ImageFile());
                        target.GetQuaternary().GradientWrapMode(source.GetQuaternary().GradientWrapMode());
                        target.GetQuaternary().BackgroundImage((source.GetQuaternary().BackgroundImage() == null) ? null : ((Bitmap) source.GetQuaternary().BackgroundImage().Clone()));
                        target.GetQuaternary().HoverImage((source.GetQuaternary().HoverImage() == null) ? null : ((Bitmap) source.GetQuaternary().HoverImage().Clone()));
                        target.GetQuaternary().PressedImage((source.GetQuaternary().PressedImage() == null) ? null : ((Bitmap) source.GetQuaternary().PressedImage().Clone()));
                        target.GetQuaternary().UseCustomImage(source.GetQuaternary().UseCustomImage());
                        target.GetQuaternary().MinWidth(source.GetQuaternary().MinWidth());
                        target.GetQuaternary().MinHeight(source.GetQuaternary().MinHeight());
                        target.GetQuaternary().ShadowOffset(source.GetQuaternary().ShadowOffset());
                    }
                }
                if (copySection5)
                {
                    if (((source.GetPrimary() != null) && (target.GetPrimary() != null)))
                    {
                        target.GetPrimary().IconFile(source.GetPrimary().IconFile());
                        target.GetPrimary().IconImage((source.GetPrimary().IconImage() == null) ? null : ((Bitmap) source.GetPrimary().IconImage().Clone()));
                        target.GetPrimary().IconHoverImage((source.GetPrimary().IconHoverImage() == null) ? null : ((Bitmap) source.GetPrimary().IconHoverImage().Clone()));
                        target.GetPrimary().IconAlignment(source.GetPrimary().IconAlignment());
                        target.GetPrimary().IconOpacity(source.GetPrimary().IconOpacity());
                        target.GetPrimary().IconOffsetX(source.GetPrimary().IconOffsetX());
                        target.GetPrimary().IconOffsetY(source.GetPrimary().IconOffsetY());
                        target.GetPrimary().HasIconShadow(source.GetPrimary().HasIconShadow());
                        target.GetPrimary().IconShadowOpacity(source.GetPrimary().IconShadowOpacity());
                        target.GetPrimary().IconShadowColor(source.GetPrimary().IconShadowColor());
                        target.GetPrimary().IconShadowOffsetX(source.GetPrimary().IconShadowOffsetX());
                        target.GetPrimary().IconShadowOffsetY(source.GetPrimary().IconShadowOffsetY());
                        target.GetPrimary().ShowShadow(source.GetPrimary().ShowShadow());
                        target.GetPrimary().ImageWidth(source.GetPrimary().ImageWidth());
                        target.GetPrimary().ImageHeight(source.GetPrimary().ImageHeight());
                    }
                    if (((source.GetSecondary() != null) && (target.GetSecondary() != null)))
                    {
                        target.GetSecondary().IconFile(source.GetSecondary().IconFile());
                        target.GetSecondary().IconImage((source.GetSecondary().IconImage() == null) ? null : ((Bitmap) source.GetSecondary().IconImage().Clone()));
                        target.GetSecondary().IconHoverImage((source.GetSecondary().IconHoverImage() == null) ? null : ((Bitmap) source.GetSecondary().IconHoverImage().Clone()));
                        target.GetSecondary().IconAlignment(source.GetSecondary().IconAlignment());
                        target.GetSecondary().IconOpacity(source.GetSecondary().IconOpacity());
                        target.GetSecondary().IconOffsetX(source.GetSecondary().IconOffsetX());
                        target.GetSecondary().IconOffsetY(source.GetSecondary().IconOffsetY());
                        target.GetSecondary().HasIconShadow(source.GetSecondary().HasIconShadow());
                        target.GetSecondary().IconShadowOpacity(source.GetSecondary().IconShadowOpacity());
                        target.GetSecondary().IconShadowColor(source.GetSecondary().IconShadowColor());
                        target.GetSecondary().IconShadowOffsetX(source.GetSecondary().IconShadowOffsetX());
                        target.GetSecondary().IconShadowOffsetY(source.GetSecondary().IconShadowOffsetY());
                        target.GetSecondary().ShowShadow(source.GetSecondary().ShowShadow());
                        target.GetSecondary().ImageWidth(source.GetSecondary().ImageWidth());
                        target.GetSecondary().ImageHeight(source.GetSecondary().ImageHeight());
                    }
                    if (((source.GetTertiary() != null) && (target.GetTertiary() != null)))
                    {
                        target.GetTertiary().IconFile(source.GetTertiary().IconFile());
                        target.GetTertiary().IconImage((source.GetTertiary().IconImage() == null) ? null : ((Bitmap) source.GetTertiary().IconImage().Clone()));
                        target.GetTertiary().IconHoverImage((source.GetTertiary().IconHoverImage() == null) ? null : ((Bitmap) source.GetTertiary().IconHoverImage().Clone()));
                        target.GetTertiary().IconAlignment(source.GetTertiary().IconAlignment());
                        target.GetTertiary().IconOpacity(source.GetTertiary().IconOpacity());
                        target.GetTertiary().IconOffsetX(source.GetTertiary().IconOffsetX());
                        target.GetTertiary().IconOffsetY(source.GetTertiary().IconOffsetY());
                        target.GetTertiary().HasIconShadow(source.GetTertiary().HasIconShadow());
                        target.GetTertiary().IconShadowOpacity(source.GetTertiary().IconShadowOpacity());
                        target.GetTertiary().IconShadowColor(source.GetTertiary().IconShadowColor());
                        target.GetTertiary().IconShadowOffsetX(source.GetTertiary().IconShadowOffsetX());
                        target.GetTertiary().IconShadowOffsetY(source.GetTertiary().IconShadowOffsetY());
                        target.GetTertiary().ShowShadow(source.GetTertiary().ShowShadow());
                        target.GetTertiary().ImageWidth(source.GetTertiary().ImageWidth());
                        target.GetTertiary().ImageHeight(source.GetTertiary().ImageHeight());
                    }
                    if (((source.GetQuaternary() != null) && (target.GetQuaternary() != null)))
                    {
                        target.GetQuaternary().IconFile(source.GetQuaternary().IconFile());
                        target.GetQuaternary().IconImage((source.GetQuaternary().IconImage() == null) ? null : ((Bitmap) source.GetQuaternary().IconImage().Clone()));
                        target.GetQuaternary().IconHoverImage((source.GetQuaternary().IconHoverImage() == null) ? null : ((Bitmap) source.GetQuaternary().IconHoverImage().Clone()));
                        target.GetQuaternary().IconAlignment(source.GetQuaternary().IconAlignment());
                        target.GetQuaternary().IconOpacity(source.GetQuaternary().IconOpacity());
                        target.GetQuaternary().IconOffsetX(source.GetQuaternary().IconOffsetX());
                        target.GetQuaternary().IconOffsetY(source.GetQuaternary().IconOffsetY());
                        target.GetQuaternary().HasIconShadow(source.GetQuaternary().HasIconShadow());
                        target.GetQuaternary().IconShadowOpacity(source.GetQuaternary().IconShadowOpacity());
                        target.GetQuaternary().IconShadowColor(source.GetQuaternary().IconShadowColor());
                        target.GetQuaternary().IconShadowOffsetX(source.GetQuaternary().IconShadowOffsetX());
                        target.GetQuaternary().IconShadowOffsetY(source.GetQuaternary().IconShadowOffsetY());
                        target.GetQuaternary().ShowShadow(source.GetQuaternary().ShowShadow());
                        target.GetQuaternary().ImageWidth(source.GetQuaternary().ImageWidth());
                        target.GetQuaternary().ImageHeight(source.GetQuaternary().ImageHeight());
                    }
                }
                if (copySection6)
                {
                    if (((source.GetPrimary() != null) && (target.GetPrimary() != null)))
                    {
                        target.GetPrimary().HasDropShadow(source.GetPrimary().HasDropShadow());
                        target.GetPrimary().DropShadowOpacity(source.GetPrimary().DropShadowOpacity());
                        target.GetPrimary().DropShadowColor(source.GetPrimary().DropShadowColor());
                        target.GetPrimary().DropShadowOffsetX(source.GetPrimary().DropShadowOffsetX());
                        target.GetPrimary().DropShadowOffsetY(source.GetPrimary().DropShadowOffsetY());
                    }
                    if (((source.GetSecondary() != null) && (target.GetSecondary() != null)))
                    {
                        target.GetSecondary().HasDropShadow(source.GetSecondary().HasDropShadow());
                        target.GetSecondary().DropShadowOpacity(source.GetSecondary().DropShadowOpacity());
                        target.GetSecondary().DropShadowColor(source.GetSecondary().DropShadowColor());
                        target.GetSecondary().DropShadowOffsetX(source.GetSecondary().DropShadowOffsetX());
                        target.GetSecondary().DropShadowOffsetY(source.GetSecondary().DropShadowOffsetY());
                    }
                    if (((source.GetTertiary() != null) && (target.GetTertiary() != null)))
                    {
                        target.GetTertiary().HasDropShadow(source.GetTertiary().HasDropShadow());
                        target.GetTertiary().DropShadowOpacity(source.GetTertiary().DropShadowOpacity());
                        target.GetTertiary().DropShadowColor(source.GetTertiary().DropShadowColor());
                        target.GetTertiary().DropShadowOffsetX(source.GetTertiary().DropShadowOffsetX());
                        target.GetTertiary().DropShadowOffsetY(source.GetTertiary().DropShadowOffsetY());
                    }
                    if (((source.GetQuaternary() != null) && (target.GetQuaternary() != null)))
                    {
                        target.GetQuaternary().HasDropShadow(source.GetQuaternary().HasDropShadow());
                        target.GetQuaternary().DropShadowOpacity(source.GetQuaternary().DropShadowOpacity());
                        target.GetQuaternary().DropShadowColor(source.GetQuaternary().DropShadowColor());
                        target.GetQuaternary().DropShadowOffsetX(source.GetQuaternary().DropShadowOffsetX());
                        target.GetQuaternary().DropShadowOffsetY(source.GetQuaternary().DropShadowOffsetY());
                    }
                }
                if (copySection9)
                {
                    if (((source.GetPrimary() != null) && (target.GetPrimary() != null)))
                    {
                        target.GetPrimary().IsChecked(source.GetPrimary().IsChecked());
                    }
                    if (((source.GetSecondary() != null) && (target.GetSecondary() != null)))
                    {
                        target.GetSecondary().IsChecked(source.GetSecondary().IsChecked());
                    }
                    if (((source.GetTertiary() != null) && (target.GetTertiary() != null)))
                    {
                        target.GetTertiary().IsChecked(source.GetTertiary().IsChecked());
                    }
                    if (((source.GetQuaternary() != null) && (target.GetQuaternary() != null)))
                    {
                        target.GetQuaternary().IsChecked(source.GetQuaternary().IsChecked());
                    }
                }
                // The pulsing flag sits beside grayscale, as in ButtonTemplate, and is copied on its own.
                if (copySection21)
                {
                    if (((source.GetPrimary() != null) && (target.GetPrimary() != null)))
                    {
                        target.GetPrimary().IsFocused(source.GetPrimary().IsFocused());
                    }
                    if (((source.GetSecondary() != null) && (target.GetSecondary() != null)))
                    {
                        target.GetSecondary().IsFocused(source.GetSecondary().IsFocused());
                    }
                    if (((source.GetTertiary() != null) && (target.GetTertiary() != null)))
                    {
                        target.GetTertiary().IsFocused(source.GetTertiary().IsFocused());
                    }
                    if (((source.GetQuaternary() != null) && (target.GetQuaternary() != null)))
                    {
                        target.GetQuaternary().IsFocused(source.GetQuaternary().IsFocused());
                    }
                }
                if (copySection7)
                {
                    if (((source.GetPrimary() != null) && (target.GetPrimary() != null)))
                    {
                        target.GetPrimary().FillEffect(source.GetPrimary().FillEffect());
                        target.GetPrimary().EffectColor(source.GetPrimary().EffectColor());
                        target.GetPrimary().EffectOpacity(source.GetPrimary().EffectOpacity());
                        target.GetPrimary().IsToggle(source.GetPrimary().IsToggle());
                        target.GetPrimary().EffectInset(source.GetPrimary().EffectInset());
                        target.GetPrimary().EffectLevel(source.GetPrimary().EffectLevel());
                        target.GetPrimary().IsEffectInverted(source.GetPrimary().IsEffectInverted());
                    }
                    if (((source.GetSecondary() != null) && (target.GetSecondary() != null)))
                    {
                        target.GetSecondary().FillEffect(source.GetSecondary().FillEffect());
                        target.GetSecondary().EffectColor(source.GetSecondary().EffectColor());
                        target.GetSecondary().EffectOpacity(source.GetSecondary().EffectOpacity());
                        target.GetSecondary().IsToggle(source.GetSecondary().IsToggle());
                        target.GetSecondary().EffectInset(source.GetSecondary().EffectInset());
                        target.GetSecondary().EffectLevel(source.GetSecondary().EffectLevel());
                        target.GetSecondary().IsEffectInverted(source.GetSecondary().IsEffectInverted());
                    }
                    if (((source.GetTertiary() != null) && (target.GetTertiary() != null)))
                    {
                        target.GetTertiary().FillEffect(source.GetTertiary().FillEffect());
                        target.GetTertiary().EffectColor(source.GetTertiary().EffectColor());
                        target.GetTertiary().EffectOpacity(source.GetTertiary().EffectOpacity());
                        target.GetTertiary().IsToggle(source.GetTertiary().IsToggle());
                        target.GetTertiary().EffectInset(source.GetTertiary().EffectInset());
                        target.GetTertiary().EffectLevel(source.GetTertiary().EffectLevel());
                        target.GetTertiary().IsEffectInverted(source.GetTertiary().IsEffectInverted());
                    }
                    if (((source.GetQuaternary() != null) && (target.GetQuaternary() != null)))
                    {
                        target.GetQuaternary().FillEffect(source.GetQuaternary().FillEffect());
                        target.GetQuaternary().EffectColor(source.GetQuaternary().EffectColor());
                        target.GetQuaternary().EffectOpacity(source.GetQuaternary().EffectOpacity());
                        target.GetQuaternary().IsToggle(source.GetQuaternary().IsToggle());
                        target.GetQuaternary().EffectInset(source.GetQuaternary().EffectInset());
                        target.GetQuaternary().EffectLevel(source.GetQuaternary().EffectLevel());
                        target.GetQuaternary().IsEffectInverted(source.GetQuaternary().IsEffectInverted());
                    }
                }
                if (copySection8)
                {
                    if (((source.GetPrimary() != null) && (target.GetPrimary() != null)))
                    {
                        target.GetPrimary().HasGlow(source.GetPrimary().HasGlow());
                        target.GetPrimary().GlowColor(source.GetPrimary().GlowColor());
                        target.GetPrimary().GlowSize(source.GetPrimary().GlowSize());
                    }
                    if (((source.GetSecondary() != null) && (target.GetSecondary() != null)))
                    {
                        target.GetSecondary().HasGlow(source.GetSecondary().HasGlow());
                        target.GetSecondary().GlowColor(source.GetSecondary().GlowColor());
                        target.GetSecondary().GlowSize(source.GetSecondary().GlowSize());
                    }
                    if (((source.GetTertiary() != null) && (target.GetTertiary() != null)))
                    {
                        target.GetTertiary().HasGlow(source.GetTertiary().HasGlow());
                        target.GetTertiary().GlowColor(source.GetTertiary().GlowColor());
                        target.GetTertiary().GlowSize(source.GetTertiary().GlowSize());
                    }
                    if (((source.GetQuaternary() != null) && (target.GetQuaternary() != null)))
                    {
                        target.GetQuaternary().HasGlow(source.GetQuaternary().HasGlow());
                        target.GetQuaternary().GlowColor(source.GetQuaternary().GlowColor());
                        target.GetQuaternary().GlowSize(source.GetQuaternary().GlowSize());
                    }
                }
                if (copySection10)
                {
                    if (((source.GetPrimary() != null) && (target.GetPrimary() != null)))
                    {
                        target.GetPrimary().HasBorder(source.GetPrimary().HasBorder());
                        target.GetPrimary().BorderColor(source.GetPrimary().BorderColor());
                        target.GetPrimary().BorderWidth(source.GetPrimary().BorderWidth());
                    }
                    if (((source.GetSecondary() != null) && (target.GetSecondary() != null)))
                    {
                        target.GetSecondary().HasBorder(source.GetSecondary().HasBorder());
                        target.GetSecondary().BorderColor(source.GetSecondary().BorderColor());
                        target.GetSecondary().BorderWidth(source.GetSecondary().BorderWidth());
                    }
                    if (((source.GetTertiary() != null) && (target.GetTertiary() != null)))
                    {
                        target.GetTertiary().HasBorder(source.GetTertiary().HasBorder());
                        target.GetTertiary().BorderColor(source.GetTertiary().BorderColor());
                        target.GetTertiary().BorderWidth(source.GetTertiary().BorderWidth());
                    }
                    if (((source.GetQuaternary() != null) && (target.GetQuaternary() != null)))
                    {
                        target.GetQuaternary().HasBorder(source.GetQuaternary().HasBorder());
                        target.GetQuaternary().BorderColor(source.GetQuaternary().BorderColor());
                        target.GetQuaternary().BorderWidth(source.GetQuaternary().BorderWidth());
                    }
                }
                if (copySection11)
                {
                    if (((source.GetPrimary() != null) && (target.GetPrimary() != null)))
                    {
                        target.GetPrimary().HasGloss(source.GetPrimary().HasGloss());
                        target.GetPrimary().GlossColor(source.GetPrimary().GlossColor());
                        target.GetPrimary().GlossOpacity(source.GetPrimary().GlossOpacity());
                        target.GetPrimary().GlossCenterY(source.GetPrimary().GlossCenterY());
                        target.GetPrimary().GlossCenterX(source.GetPrimary().GlossCenterX());
                    }
                    if (((source.GetSecondary() != null) && (target.GetSecondary() != null)))
                    {
                        target.GetSecondary().HasGloss(source.GetSecondary().HasGloss());
                        target.GetSecondary().GlossColor(source.GetSecondary().GlossColor());
                        target.GetSecondary().GlossOpacity(source.GetSecondary().GlossOpacity());
                        target.GetSecondary().GlossCenterY(source.GetSecondary().GlossCenterY());
                        target.GetSecondary().GlossCenterX(source.GetSecondary().GlossCenterX());
                    }
                    if (((source.GetTertiary() != null) && (target.GetTertiary() != null)))
                    {
                        target.GetTertiary().HasGloss(source.GetTertiary().HasGloss());
                        target.GetTertiary().GlossColor(source.GetTertiary().GlossColor());
                        target.GetTertiary().GlossOpacity(source.GetTertiary().GlossOpacity());
                        target.GetTertiary().GlossCenterY(source.GetTertiary().GlossCenterY());
                        target.GetTertiary().GlossCenterX(source.GetTertiary().GlossCenterX());
                    }
                    if (((source.GetQuaternary() != null) && (target.GetQuaternary() != null)))
                    {
                        target.GetQuaternary().HasGloss(source.GetQuaternary().HasGloss());
                        target.GetQuaternary().GlossColor(source.GetQuaternary().GlossColor());
                        target.GetQuaternary().GlossOpacity(source.GetQuaternary().GlossOpacity());
                        target.GetQuaternary().GlossCenterY(source.GetQuaternary().GlossCenterY());
                        target.GetQuaternary().GlossCenterX(source.GetQuaternary().GlossCenterX());
                    }
                }
                if (copySection12)
                {
                    if (((source.GetPrimary() != null) && (target.GetPrimary() != null)))
                    {
                        target.GetPrimary().IsRounded(source.GetPrimary().IsRounded());
                        target.GetPrimary().GradientEnd(source.GetPrimary().GradientEnd());
                        target.GetPrimary().RoundingRadius(source.GetPrimary().RoundingRadius());
                    }
                    if (((source.GetSecondary() != null) && (target.GetSecondary() != null)))
                    {
                        target.GetSecondary().IsRounded(source.GetSecondary().IsRounded());
                        target.GetSecondary().GradientEnd(source.GetSecondary().GradientEnd());
                        target.GetSecondary().RoundingRadius(source.GetSecondary().RoundingRadius());
                    }
                    if (((source.GetTertiary() != null) && (target.GetTertiary() != null)))
                    {
                        target.GetTertiary().IsRounded(source.GetTertiary().IsRounded());
                        target.GetTertiary().GradientEnd(source.GetTertiary().GradientEnd());
                        target.GetTertiary().RoundingRadius(source.GetTertiary().RoundingRadius());
                    }
                    if (((source.GetQuaternary() != null) && (target.GetQuaternary() != null)))
                    {
                        target.GetQuaternary().IsRounded(source.GetQuaternary().IsRounded());
                        target.GetQuaternary().GradientEnd(source.GetQuaternary().GradientEnd());
                        target.GetQuaternary().RoundingRadius(source.GetQuaternary().RoundingRadius());
                    }
                }
                if (copySection13)
                {
                    if (((source.GetPrimary() != null) && (target.GetPrimary() != null)))
                    {
                        target.GetPrimary().HasOutline(source.GetPrimary().HasOutline());
                        target.GetPrimary().OutlineColor(source.GetPrimary().OutlineColor());
                        target.GetPrimary().OutlineWidth(source.GetPrimary().OutlineWidth());
                    }
                    if (((source.GetSecondary() != null) && (target.GetSecondary() != null)))
                    {
                        target.GetSecondary().HasOutline(source.GetSecondary().HasOutline());
                        target.GetSecondary().OutlineColor(source.GetSecondary().OutlineColor());
                        target.GetSecondary().OutlineWidth(source.GetSecondary().OutlineWidth());
                    }
                    if (((source.GetTertiary() != null) && (target.GetTertiary() != null)))
                    {
                        target.GetTertiary().HasOutline(source.GetTertiary().HasOutline());
                        target.GetTertiary().OutlineColor(source.GetTertiary().OutlineColor());
                        target.GetTertiary().OutlineWidth(source.GetTertiary().OutlineWidth());
                    }
                    if (((source.GetQuaternary() != null) && (target.GetQuaternary() != null)))
                    {
                        target.GetQuaternary().HasOutline(source.GetQuaternary().HasOutline());
                        target.GetQuaternary().OutlineColor(source.GetQuaternary().OutlineColor());
                        target.GetQuaternary().OutlineWidth(source.GetQuaternary().OutlineWidth());
                    }
                }
                if (copySection20)
                {
                    if (((source.GetPrimary() != null) && (target.GetPrimary() != null)))
                    {
                        target.GetPrimary().SecondaryMode(source.GetPrimary().SecondaryMode());
                        target.GetPrimary().SecondaryGradientStartColor(source.GetPrimary().SecondaryGradientStartColor());
                        target.GetPrimary().SecondaryGradientEndColor(source.GetPrimary().SecondaryGradientEndColor());
                        target.GetPrimary().SecondaryGradientDirection(source.GetPrimary().SecondaryGradientDirection());
                        target.GetPrimary().SecondaryImageFile(source.GetPrimary().SecondaryImageFile());
                        target.GetPrimary().SecondaryWrapMode(source.GetPrimary().SecondaryWrapMode());
                        target.GetPrimary().HighlightImage((source.GetPrimary().HighlightImage() == null) ? null : ((Bitmap) source.GetPrimary().HighlightImage().Clone()));
                        target.GetPrimary().DisabledImage((source.GetPrimary().DisabledImage() == null) ? null : ((Bitmap) source.GetPrimary().DisabledImage().Clone()));
                        target.GetPrimary().Width(source.GetPrimary().Width());
                        target.GetPrimary().Height(source.GetPrimary().Height());
                        target.GetPrimary().OverlayAlpha(source.GetPrimary().OverlayAlpha());
                    }
                    if (((source.GetSecondary() != null) && (target.GetSecondary() != null)))
                    {
                        target.GetSecondary().SecondaryMode(source.GetSecondary().SecondaryMode());
                        target.GetSecondary().SecondaryGradientStartColor(source.GetSecondary().SecondaryGradientStartColor());
                        target.GetSecondary().SecondaryGradientEndColor(source.GetSecondary().SecondaryGradientEndColor());
                        target.GetSecondary().SecondaryGradientDirection(source.GetSecondary().SecondaryGradientDirection());
                        target.GetSecondary().SecondaryImageFile(source.GetSecondary().SecondaryImageFile());
                        target.GetSecondary().SecondaryWrapMode(source.GetSecondary().SecondaryWrapMode());
                        target.GetSecondary().HighlightImage((source.GetSecondary().HighlightImage() == null) ? null : ((Bitmap) source.GetSecondary().HighlightImage().Clone()));
                        target.GetSecondary().DisabledImage((source.GetSecondary().DisabledImage() == null) ? null : ((Bitmap) source.GetSecondary().DisabledImage().Clone()));
                        target.GetSecondary().Width(source.GetSecondary().Width());
                        target.GetSecondary().Height(source.GetSecondary().Height());
                        target.GetSecondary().OverlayAlpha(source.GetSecondary().OverlayAlpha());
                    }
                    if (((source.GetTertiary() != null) && (target.GetTertiary() != null)))
                    {
                        target.GetTertiary().SecondaryMode(source.GetTertiary().SecondaryMode());
                        target.GetTertiary().SecondaryGradientStartColor(source.GetTertiary().SecondaryGradientStartColor());
                        target.GetTertiary().SecondaryGradientEndColor(source.GetTertiary().SecondaryGradientEndColor());
                        target.GetTertiary().SecondaryGradientDirection(source.GetTertiary().SecondaryGradientDirection());
                        target.GetTertiary().SecondaryImageFile(source.GetTertiary().SecondaryImageFile());
                        target.GetTertiary().SecondaryWrapMode(source.GetTertiary().SecondaryWrapMode());
                        target.GetTertiary().HighlightImage((source.GetTertiary().HighlightImage() == null) ? null : ((Bitmap) source.GetTertiary().HighlightImage().Clone()));
                        target.GetTertiary().DisabledImage((source.GetTertiary().DisabledImage() == null) ? null : ((Bitmap) source.GetTertiary().DisabledImage().Clone()));
                        target.GetTertiary().Width(source.GetTertiary().Width());
                        target.GetTertiary().Height(source.GetTertiary().Height());
                        target.GetTertiary().OverlayAlpha(source.GetTertiary().OverlayAlpha());
                    }
                    if (((source.GetQuaternary() != null) && (target.GetQuaternary() != null)))
                    {
                        target.GetQuaternary().SecondaryMode(source.GetQuaternary().SecondaryMode());
                        target.GetQuaternary().SecondaryGradientStartColor(source.GetQuaternary().SecondaryGradientStartColor());
                        target.GetQuaternary().SecondaryGradientEndColor(source.GetQuaternary().SecondaryGradientEndColor());
                        target.GetQuaternary().SecondaryGradientDirection(source.GetQuaternary().SecondaryGradientDirection());
                        target.GetQuaternary().SecondaryImageFile(source.GetQuaternary().SecondaryImageFile());
                        target.GetQuaternary().SecondaryWrapMode(source.GetQuaternary().SecondaryWrapMode());
                        target.GetQuaternary().HighlightImage((source.GetQuaternary().HighlightImage() == null) ? null : ((Bitmap) source.GetQuaternary().HighlightImage().Clone()));
                        target.GetQuaternary().DisabledImage((source.GetQuaternary().DisabledImage() == null) ? null : ((Bitmap) source.GetQuaternary().DisabledImage().Clone()));
                        target.GetQuaternary().Width(source.GetQuaternary().Width());
                        target.GetQuaternary().Height(source.GetQuaternary().Height());
                        target.GetQuaternary().OverlayAlpha(source.GetQuaternary().OverlayAlpha());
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
            if ((item.GetPrimary() != null) && (item.GetPrimary().Name().CompareTo(name) == 0))
            {
                return false;
            }
            if ((item.GetSecondary() != null) && (item.GetSecondary().Name().CompareTo(name) == 0))
            {
                return false;
            }
            if ((item.GetTertiary() != null) && (item.GetTertiary().Name().CompareTo(name) == 0))
            {
                return false;
            }
            if ((item.GetQuaternary() != null) && (item.GetQuaternary().Name().CompareTo(name) == 0))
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
            length = this.GetMaxNameLength(item.GetChildren());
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
            length = entry.GetName().Length;
            if (length > maxLength)
            {
                maxLength = length;
            }
            if (entry.GetChildren().Count > 0)
            {
                length = this.GetMaxNameLength(entry.GetChildren());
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
                StyledItem copy = template.Duplicate();
                if (copy.GetPrimary() != null)
                {
                    copy.GetPrimary().Caption(name);
                }
                if (copy.GetSecondary() != null)
                {
                    copy.GetSecondary().Caption(name);
                }
                if (copy.GetTertiary() != null)
                {
                    copy.GetTertiary().Caption(name);
                }
                if (copy.GetQuaternary() != null)
                {
                    copy.GetQuaternary().Caption(name);
                }
                // Each state keeps what its name adds to the template's name (a suffix).
                string baseName = template.GetPrimary() != null ? template.GetPrimary().Name() : string.Empty;
                foreach (Appearance part in new Appearance[] { copy.GetPrimary(), copy.GetSecondary(), copy.GetTertiary(), copy.GetQuaternary() })
                {
                    if (part != null)
                    {
                        part.Name(name + (part.Name().StartsWith(baseName) ? part.Name().Substring(baseName.Length) : string.Empty));
                    }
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
            // including what Serialize and Write return, therefore has to be well-formed XML, or the
            // assignment throws.
            itemsXml = itemsXml + ResourceStrings.pk(-1027711813);
            if (item.GetPrimary() != null)
            {
                itemsXml = itemsXml + ResourceStrings.pk(-1027711798) + item.GetPrimary().Serialize(path, saveOption) + ResourceStrings.pk(-1027711787);
            }
            if (item.GetSecondary() != null)
            {
                itemsXml = itemsXml + ResourceStrings.pk(-1027711747) + item.GetSecondary().Serialize(path, saveOption) + ResourceStrings.pk(-1027714301);
            }
            if (item.GetTertiary() != null)
            {
                itemsXml = itemsXml + ResourceStrings.pk(-1027714266) + item.GetTertiary().Serialize(path, saveOption) + ResourceStrings.pk(-1027714228);
            }
            if (item.GetQuaternary() != null)
            {
                itemsXml = itemsXml + ResourceStrings.pk(-1027714221) + item.GetQuaternary().Serialize(path, saveOption) + ResourceStrings.pk(-1027714184);
            }
            if (item.GetChildren().Count != 0)
            {
                // Restarted for every item so entries never carry over from the item before.
                entriesXml = ResourceStrings.pk(-1027714146);
                foreach (EntryNode entry in item.GetChildren())
                {
                    entriesXml = entriesXml + ResourceStrings.pk(-1027717422) + entry.Write(path) + ResourceStrings.pk(-1027717405);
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
                            appearance.Deserialize(ResourceStrings.pk(-1027714071) + node.InnerXml + ResourceStrings.pk(-1027711787), path);
                            item.SetPrimary(appearance);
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
                            appearance.Deserialize(ResourceStrings.pk(-1027714071) + node.InnerXml + ResourceStrings.pk(-1027711787), path);
                            item.SetSecondary(appearance);
                        }
                        catch (Exception)
                        {
                            item.SetSecondary(null);
                        }
                    }
                    else
                    {
                        item.SetSecondary(null);
                    }
                    node = itemNode.SelectSingleNode(ResourceStrings.pk(-1027714486));
                    if (node != null)
                    {
                        try
                        {
                            appearance = new Appearance();
                            appearance.Deserialize(ResourceStrings.pk(-1027714071) + node.InnerXml + ResourceStrings.pk(-1027711787), path);
                            item.SetTertiary(appearance);
                        }
                        catch (Exception)
                        {
                            item.SetTertiary(null);
                        }
                    }
                    else
                    {
                        item.SetTertiary(null);
                    }
                    node = itemNode.SelectSingleNode(ResourceStrings.pk(-1027714451));
                    if (node != null)
                    {
                        try
                        {
                            appearance = new Appearance();
                            appearance.Deserialize(ResourceStrings.pk(-1027714071) + node.InnerXml + ResourceStrings.pk(-1027711787), path);
                            item.SetQuaternary(appearance);
                        }
                        catch (Exception)
                        {
                            item.SetQuaternary(null);
                        }
                    }
                    else
                    {
                        item.SetQuaternary(null);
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
                                this.ReadNodes(entriesNode.ChildNodes, item.GetChildren(), path);
                            }
                        }
                        catch (Exception)
                        {
                            item.GetChildren().Clear();
                        }
                    }
                    else
                    {
                        item.GetChildren().Clear();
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
            entry.Load(ResourceStrings.pk(-1027714403) + node.InnerXml + ResourceStrings.pk(-1027717405), path);
            childNode = node.SelectSingleNode(ResourceStrings.pk(-1027714363));
            if ((childNode != null) && (childNode.FirstChild != null) && (childNode.ChildNodes.Count > 0))
            {
                this.ReadNodes(childNode.ChildNodes, entry.GetChildren(), path);
            }
            target.Add(entry);
        }
    }

    /// <summary>
    /// MemberwiseClone shares every reference field with the original. Only the item list is
    /// replaced, with copies of each item made through Duplicate(), so later edits to the items of one
    /// sheet do not show up in the other. Strings and Colors need no copy because strings are
    /// immutable and Color is a value type.
    /// </summary>
    public StyleSheet Clone2()
    {
        StyleSheet copy = (StyleSheet) this.MemberwiseClone();
        copy.SetItems(new ArrayList());
        foreach (StyledItem item in this.GetItems())
        {
            copy.GetItems().Add(item.Duplicate());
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
