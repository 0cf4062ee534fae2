/*
 * Holds an ordered list of StyledItem objects, each with up to four Appearance states (Normal,
 * Hover, Pressed, Disabled) and a tree of EntryNode children, plus sheet-wide settings for title,
 * fonts, colors, borders and helper image files. The settings live in private fields behind
 * Get/Set pairs, and ResetDefaults, which the constructor runs, restores them and installs a fresh
 * item list. SaveToFile writes the settings into nodes of an XML document and builds the item XML
 * from Appearance.Serialize and EntryNode.Write. LoadFromFile reads the same node paths back,
 * falls back to defaults on parse errors, and rebuilds items through Appearance.Deserialize and
 * the recursive ReadNodes. ApplyAttributes copies chosen property groups between items,
 * AddNamedCopies and Clone create items through StyledItem.Duplicate, and GetScaledMaxWidth turns
 * the longest entry name into a width. Every method reaches the shared item list through GetItems,
 * so that list must not be null when they run.
 */
using Button_Shop;
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Xml;

public sealed class StyleSheet
{
    /// <summary>
    /// Items of the sheet, in display and save order. Because ArrayList is untyped, every loop in
    /// this class casts its elements to StyledItem. The field has no initializer, so it stays null
    /// until ResetDefaults runs, which the constructor does before anything else.
    /// </summary>
    private ArrayList items;
    /// <summary>
    /// Saved as its integer value and restored by casting a parsed integer back to the enum, so any
    /// integer can end up here, whether or not it names a member. default(Placement), the zero
    /// value, is used on reset and as the fallback after a parse failure.
    /// </summary>
    private Globals.Placement alignment;
    /// <summary>
    /// Most initial values in this field list are repeated in ResetDefaults and again as the
    /// parse-failure fallbacks in LoadFromFile. A change to one default needs the same change in
    /// all three places, or a new sheet, a reset sheet and a sheet loaded from a damaged file will
    /// disagree.
    /// </summary>
    private string title = ResourceStrings.pk(-1027689767);
    /// <summary>
    /// Path of the file last parsed by LoadFromFile. ResetDefaults clears it, and SaveToFile takes
    /// its own path argument without updating it, so after a save-as this still names the file that
    /// was loaded.
    /// </summary>
    private string filePath = string.Empty;
    /// <summary>
    /// Integer settings such as this one are written with ToString and read back with int.Parse on
    /// trimmed text. No range check is made on either side, so zero or negative values are stored,
    /// saved and reloaded unchanged.
    /// </summary>
    private int primaryBorderWidth = 2;
    private string outputFolder = string.Empty;
    private int imageTypeIndex = 1;
    /// <summary>
    /// The three image-file settings start from the same ResourceStrings.pk argument. They are
    /// saved as plain text and loaded trimmed, with no check that the named file exists.
    /// </summary>
    private string separatorImageFile = ResourceStrings.pk(-1027701309);
    private string arrowImageFile = ResourceStrings.pk(-1027701309);
    private string shadowImageFile = ResourceStrings.pk(-1027701309);
    /// <summary>
    /// Boolean settings are written with bool.ToString, which gives True or False, and read with
    /// bool.Parse, which accepts that text in any letter case, so they round-trip through the file.
    /// </summary>
    private bool showArrows = true;
    private bool showShadows = true;
    private int titleBorderWidth = 2;
    /// <summary>
    /// Color settings are written through Globals.FormatColor and read through Globals.ParseColor.
    /// Any exception while parsing puts back the default shown in these initializers.
    /// </summary>
    private Color titleBackColor = Color.White;
    private int titleCornerRadius = 1;
    private Color titleColor = Color.Gray;
    private int tertiaryMargin = 2;
    private int titleFontSize = 1;
    /// <summary>
    /// fontFamily and fontSize, and textFontFamily and textFontSize, form two parallel font setups
    /// with separate style flags and colors. GetScaledMaxWidth multiplies by whichever of the two
    /// sizes is larger.
    /// </summary>
    private string fontFamily = ResourceStrings.pk(-1027674275);
    private int fontSize = 11;
    private bool bold;
    private bool italic;
    private bool underline;
    private Color fontColor = Color.Black;
    private Color backColor = Color.White;
    private Color shadowColor = Color.White;
    private string textFontFamily = ResourceStrings.pk(-1027674275);
    private int textFontSize = 11;
    private bool textBold;
    private bool textItalic;
    private bool textUnderline;
    private Color textColor = Color.Black;
    /// <summary>
    /// Color.FromArgb with three arguments gives a fully opaque color, with alpha 255. The same two
    /// RGB triples reappear in ResetDefaults and in the LoadFromFile fallbacks.
    /// </summary>
    private Color textBackColor = Color.FromArgb(190, 210, 214);
    private Color textShadowColor = Color.FromArgb(214, 238, 244);
    /// <summary>
    /// These six public fields have no accessors. SaveToFile does not write them, LoadFromFile does
    /// not read them, and ResetDefaults leaves them untouched, so they keep whatever callers
    /// assign. Clone copies them through MemberwiseClone.
    /// </summary>
    public int SeparatorWidth;
    public int SeparatorHeight;
    public int ShadowWidth;
    public int ShadowHeight;
    public string SeparatorImageName = string.Empty;
    public string ShadowImageName = string.Empty;

    /// <summary>
    /// Gives a new sheet its default settings and an empty, non-null item list.
    /// </summary>
    public StyleSheet()
    {
        // The field initializers already set the same settings. This call matters mainly for the
        // item list, which has no initializer and would otherwise stay null, so GetItems-based
        // methods such as SortItems or IsNameAvailable would throw.
        this.ResetDefaults();
    }

    /// <summary>
    /// Returns every private setting to its starting value, clears FilePath and gives the sheet a
    /// fresh, empty item list. The six public size and name fields are not touched.
    /// </summary>
    public void ResetDefaults()
    {
        this.SetTitle(ResourceStrings.pk(-1027689767));
        this.SetFilePath(string.Empty);
        // The old list is emptied before it is replaced. Any other code still holding that
        // ArrayList, such as an earlier GetItems result or a list passed to SetItems, therefore
        // sees it empty too.
        if (this.GetItems() != null)
        {
            this.GetItems().Clear();
        }
        // A new list instance is installed even when the old one existed, so after a reset the
        // sheet shares no list with any reference captured before it.
        this.SetItems(new ArrayList());
        // default(Placement) is the enum's zero value, the same value LoadFromFile uses when the
        // saved alignment fails to parse.
        this.SetAlignment(default(Globals.Placement));
        this.SetPrimaryBorderWidth(2);
        this.SetOutputFolder(string.Empty);
        this.SetImageTypeIndex(1);
        this.SetSeparatorImageFile(ResourceStrings.pk(-1027701309));
        this.SetArrowImageFile(ResourceStrings.pk(-1027701309));
        this.SetShadowImageFile(ResourceStrings.pk(-1027701309));
        this.SetShowArrows(true);
        this.SetShowShadows(true);
        this.SetTitleBorderWidth(2);
        this.SetTitleBackColor(Color.White);
        this.SetTitleCornerRadius(1);
        this.SetTitleColor(Color.Gray);
        this.SetTertiaryMargin(2);
        this.SetTitleFontSize(1);
        this.SetFontFamily(ResourceStrings.pk(-1027674275));
        this.SetFontSize(11);
        this.SetBold(false);
        this.SetItalic(false);
        this.SetUnderline(false);
        this.SetFontColor(Color.Black);
        this.SetBackColor(Color.White);
        this.SetShadowColor(Color.White);
        this.SetTextFontFamily(ResourceStrings.pk(-1027674275));
        this.SetTextFontSize(11);
        this.SetTextBold(false);
        this.SetTextItalic(false);
        this.SetTextUnderline(false);
        this.SetTextColor(Color.Black);
        this.SetTextBackColor(Color.FromArgb(190, 210, 214));
        this.SetTextShadowColor(Color.FromArgb(214, 238, 244));
    }

    /// <summary>
    /// Sorts the live item list in place with ItemComparer. ArrayList.Sort is not a stable sort, so
    /// items that compare equal may change their relative order. Index lists kept elsewhere, such
    /// as the ones ApplyAttributes takes, point at different items after a sort.
    /// </summary>
    public void SortItems(Globals.SortOrder order)
    {
        this.GetItems().Sort(new ItemComparer(true, order));
    }

    /// <summary>
    /// Copies selected groups of Appearance properties from source into every item whose list index
    /// appears in indices, with one flag per group. Within a group, a state is copied only when
    /// both source and target have it, so a target without Hover gains none, and a source without
    /// Hover leaves the target's Hover as it was. The groups run in a fixed order: text position,
    /// text color, font family, font style, text shadow, font size, shape, caption, button image,
    /// fill, icon, drop shadow, grayscale, pulsing, fill effect, glow, border, gloss, reflection,
    /// outline, secondary fill. This order differs from the parameter order.
    /// </summary>
    public void ApplyAttributes(ArrayList indices, StyledItem source, bool copyShape, bool copyCaption, bool copyButtonImage, bool copyFill, bool copyIcon, bool copyDropShadow, bool copyFillEffect, bool copyGlow, bool copyGrayscale, bool copyBorder, bool copyGloss, bool copyReflection, bool copyOutline, bool copyTextPosition, bool copyTextColor, bool copyFontFamily, bool copyFontStyle, bool copyTextShadow, bool copyFontSize, bool copySecondaryFill, bool copyPulsing)
    {
        // Scratch value for the font-style group. Each state resets it to Regular before adding
        // flags, so no bits carry over from one state or one target to the next.
        FontStyle style = FontStyle.Regular;
        // When indices is null or empty, or source is null, the call does nothing.
        if ((((indices != null) && (indices.Count != 0)) && (source != null)))
        {
            // The foreach unboxes each element as int, so an element of any other type throws
            // InvalidCastException. An index outside the list throws from the ArrayList indexer.
            // In both cases the targets already processed keep their changes.
            foreach (int index in indices)
            {
                // target is the live object held by the list, so every change below applies in
                // place and nothing in the list is replaced.
                StyledItem target = (StyledItem) this.GetItems()[index];
                // Both text offsets and both text alignments travel together, state by state.
                if (copyTextPosition)
                {
                    if (((source.GetNormal() != null) && (target.GetNormal() != null)))
                    {
                        target.GetNormal().TextOffsetX(source.GetNormal().TextOffsetX());
                        target.GetNormal().TextOffsetY(source.GetNormal().TextOffsetY());
                        target.GetNormal().TextAlignment(source.GetNormal().TextAlignment());
                        target.GetNormal().TextVerticalAlignment(source.GetNormal().TextVerticalAlignment());
                    }
                    if (((source.GetHover() != null) && (target.GetHover() != null)))
                    {
                        target.GetHover().TextOffsetX(source.GetHover().TextOffsetX());
                        target.GetHover().TextOffsetY(source.GetHover().TextOffsetY());
                        target.GetHover().TextAlignment(source.GetHover().TextAlignment());
                        target.GetHover().TextVerticalAlignment(source.GetHover().TextVerticalAlignment());
                    }
                    if (((source.GetPressed() != null) && (target.GetPressed() != null)))
                    {
                        target.GetPressed().TextOffsetX(source.GetPressed().TextOffsetX());
                        target.GetPressed().TextOffsetY(source.GetPressed().TextOffsetY());
                        target.GetPressed().TextAlignment(source.GetPressed().TextAlignment());
                        target.GetPressed().TextVerticalAlignment(source.GetPressed().TextVerticalAlignment());
                    }
                    if (((source.GetDisabled() != null) && (target.GetDisabled() != null)))
                    {
                        target.GetDisabled().TextOffsetX(source.GetDisabled().TextOffsetX());
                        target.GetDisabled().TextOffsetY(source.GetDisabled().TextOffsetY());
                        target.GetDisabled().TextAlignment(source.GetDisabled().TextAlignment());
                        target.GetDisabled().TextVerticalAlignment(source.GetDisabled().TextVerticalAlignment());
                    }
                }
                // Only the text foreground color is copied here. Fonts are handled by the three
                // separate font groups: family, style and size.
                if (copyTextColor)
                {
                    if (((source.GetNormal() != null) && (target.GetNormal() != null)))
                    {
                        target.GetNormal().ForeColor(source.GetNormal().ForeColor());
                    }
                    if (((source.GetHover() != null) && (target.GetHover() != null)))
                    {
                        target.GetHover().ForeColor(source.GetHover().ForeColor());
                    }
                    if (((source.GetPressed() != null) && (target.GetPressed() != null)))
                    {
                        target.GetPressed().ForeColor(source.GetPressed().ForeColor());
                    }
                    if (((source.GetDisabled() != null) && (target.GetDisabled() != null)))
                    {
                        target.GetDisabled().ForeColor(source.GetDisabled().ForeColor());
                    }
                }
                // Font family: each state gets a new Font built from the source's family and the
                // target's own size and style. Example: source family A at 10 bold, target family
                // B at 14 regular; the target becomes family A at 14 regular.
                if (copyFontFamily)
                {
                    if (((source.GetNormal() != null) && (target.GetNormal() != null)))
                    {
                        // Font properties are read-only, so changing one of them means building a
                        // new Font from the other two.
                        target.GetNormal().Font(new Font(source.GetNormal().Font().FontFamily, target.GetNormal().Font().Size, target.GetNormal().Font().Style));
                    }
                    if (((source.GetHover() != null) && (target.GetHover() != null)))
                    {
                        target.GetHover().Font(new Font(source.GetHover().Font().FontFamily, target.GetHover().Font().Size, target.GetHover().Font().Style));
                    }
                    if (((source.GetPressed() != null) && (target.GetPressed() != null)))
                    {
                        target.GetPressed().Font(new Font(source.GetPressed().Font().FontFamily, target.GetPressed().Font().Size, target.GetPressed().Font().Style));
                    }
                    if (((source.GetDisabled() != null) && (target.GetDisabled() != null)))
                    {
                        target.GetDisabled().Font(new Font(source.GetDisabled().Font().FontFamily, target.GetDisabled().Font().Size, target.GetDisabled().Font().Style));
                    }
                }
                // Font style is rebuilt from scratch out of the source's Bold, Italic and
                // Underline flags, then applied with the target's own family and size. Strikeout
                // is not among the checked flags, so the resulting style leaves it out. Example:
                // source Bold+Italic, target Underline; the target becomes Bold|Italic. This group
                // also carries the text outline flag and width and the rotation flag and angle.
                if (copyFontStyle)
                {
                    if (((source.GetNormal() != null) && (target.GetNormal() != null)))
                    {
                        // Starting from Regular drops the target's previous style bits, so only
                        // the source's three flags survive.
                        style = FontStyle.Regular;
                        if (source.GetNormal().Font().Bold)
                        {
                            style |= FontStyle.Bold;
                        }
                        if (source.GetNormal().Font().Italic)
                        {
                            style |= FontStyle.Italic;
                        }
                        if (source.GetNormal().Font().Underline)
                        {
                            style |= FontStyle.Underline;
                        }
                        // The target's Font is read again at this point, so when the font family
                        // group ran above, the new family is kept.
                        target.GetNormal().Font(new Font(target.GetNormal().Font().FontFamily, target.GetNormal().Font().Size, style));
                        target.GetNormal().IsTextOutlined(source.GetNormal().IsTextOutlined());
                        target.GetNormal().TextOutlineWidth(source.GetNormal().TextOutlineWidth());
                        target.GetNormal().IsTextRotated(source.GetNormal().IsTextRotated());
                        target.GetNormal().TextAngle(source.GetNormal().TextAngle());
                    }
                    if (((source.GetHover() != null) && (target.GetHover() != null)))
                    {
                        style = FontStyle.Regular;
                        if (source.GetHover().Font().Bold)
                        {
                            style |= FontStyle.Bold;
                        }
                        if (source.GetHover().Font().Italic)
                        {
                            style |= FontStyle.Italic;
                        }
                        if (source.GetHover().Font().Underline)
                        {
                            style |= FontStyle.Underline;
                        }
                        target.GetHover().Font(new Font(target.GetHover().Font().FontFamily, target.GetHover().Font().Size, style));
                        target.GetHover().IsTextOutlined(source.GetHover().IsTextOutlined());
                        target.GetHover().TextOutlineWidth(source.GetHover().TextOutlineWidth());
                        target.GetHover().IsTextRotated(source.GetHover().IsTextRotated());
                        target.GetHover().TextAngle(source.GetHover().TextAngle());
                    }
                    if (((source.GetPressed() != null) && (target.GetPressed() != null)))
                    {
                        style = FontStyle.Regular;
                        if (source.GetPressed().Font().Bold)
                        {
                            style |= FontStyle.Bold;
                        }
                        if (source.GetPressed().Font().Italic)
                        {
                            style |= FontStyle.Italic;
                        }
                        if (source.GetPressed().Font().Underline)
                        {
                            style |= FontStyle.Underline;
                        }
                        target.GetPressed().Font(new Font(target.GetPressed().Font().FontFamily, target.GetPressed().Font().Size, style));
                        target.GetPressed().IsTextOutlined(source.GetPressed().IsTextOutlined());
                        target.GetPressed().TextOutlineWidth(source.GetPressed().TextOutlineWidth());
                        target.GetPressed().IsTextRotated(source.GetPressed().IsTextRotated());
                        target.GetPressed().TextAngle(source.GetPressed().TextAngle());
                    }
                    if (((source.GetDisabled() != null) && (target.GetDisabled() != null)))
                    {
                        style = FontStyle.Regular;
                        if (source.GetDisabled().Font().Bold)
                        {
                            style |= FontStyle.Bold;
                        }
                        if (source.GetDisabled().Font().Italic)
                        {
                            style |= FontStyle.Italic;
                        }
                        if (source.GetDisabled().Font().Underline)
                        {
                            style |= FontStyle.Underline;
                        }
                        target.GetDisabled().Font(new Font(target.GetDisabled().Font().FontFamily, target.GetDisabled().Font().Size, style));
                        target.GetDisabled().IsTextOutlined(source.GetDisabled().IsTextOutlined());
                        target.GetDisabled().TextOutlineWidth(source.GetDisabled().TextOutlineWidth());
                        target.GetDisabled().IsTextRotated(source.GetDisabled().IsTextRotated());
                        target.GetDisabled().TextAngle(source.GetDisabled().TextAngle());
                    }
                }
                // All five text-shadow settings move together, including the on/off flag, so a
                // source with its shadow off also turns the target's shadow off.
                if (copyTextShadow)
                {
                    if (((source.GetNormal() != null) && (target.GetNormal() != null)))
                    {
                        target.GetNormal().HasTextShadow(source.GetNormal().HasTextShadow());
                        target.GetNormal().TextShadowOpacity(source.GetNormal().TextShadowOpacity());
                        target.GetNormal().TextShadowColor(source.GetNormal().TextShadowColor());
                        target.GetNormal().TextShadowOffsetX(source.GetNormal().TextShadowOffsetX());
                        target.GetNormal().TextShadowOffsetY(source.GetNormal().TextShadowOffsetY());
                    }
                    if (((source.GetHover() != null) && (target.GetHover() != null)))
                    {
                        target.GetHover().HasTextShadow(source.GetHover().HasTextShadow());
                        target.GetHover().TextShadowOpacity(source.GetHover().TextShadowOpacity());
                        target.GetHover().TextShadowColor(source.GetHover().TextShadowColor());
                        target.GetHover().TextShadowOffsetX(source.GetHover().TextShadowOffsetX());
                        target.GetHover().TextShadowOffsetY(source.GetHover().TextShadowOffsetY());
                    }
                    if (((source.GetPressed() != null) && (target.GetPressed() != null)))
                    {
                        target.GetPressed().HasTextShadow(source.GetPressed().HasTextShadow());
                        target.GetPressed().TextShadowOpacity(source.GetPressed().TextShadowOpacity());
                        target.GetPressed().TextShadowColor(source.GetPressed().TextShadowColor());
                        target.GetPressed().TextShadowOffsetX(source.GetPressed().TextShadowOffsetX());
                        target.GetPressed().TextShadowOffsetY(source.GetPressed().TextShadowOffsetY());
                    }
                    if (((source.GetDisabled() != null) && (target.GetDisabled() != null)))
                    {
                        target.GetDisabled().HasTextShadow(source.GetDisabled().HasTextShadow());
                        target.GetDisabled().TextShadowOpacity(source.GetDisabled().TextShadowOpacity());
                        target.GetDisabled().TextShadowColor(source.GetDisabled().TextShadowColor());
                        target.GetDisabled().TextShadowOffsetX(source.GetDisabled().TextShadowOffsetX());
                        target.GetDisabled().TextShadowOffsetY(source.GetDisabled().TextShadowOffsetY());
                    }
                }
                // Font size: each state gets a new Font with the source's size and the target's
                // family and style. The three font groups each read the target's current Font, so
                // enabling family, style and size together produces the source's family, style
                // flags and size through three successive rebuilds.
                if (copyFontSize)
                {
                    if (((source.GetNormal() != null) && (target.GetNormal() != null)))
                    {
                        target.GetNormal().Font(new Font(target.GetNormal().Font().FontFamily, source.GetNormal().Font().Size, target.GetNormal().Font().Style));
                    }
                    if (((source.GetHover() != null) && (target.GetHover() != null)))
                    {
                        target.GetHover().Font(new Font(target.GetHover().Font().FontFamily, source.GetHover().Font().Size, target.GetHover().Font().Style));
                    }
                    if (((source.GetPressed() != null) && (target.GetPressed() != null)))
                    {
                        target.GetPressed().Font(new Font(target.GetPressed().Font().FontFamily, source.GetPressed().Font().Size, target.GetPressed().Font().Style));
                    }
                    if (((source.GetDisabled() != null) && (target.GetDisabled() != null)))
                    {
                        target.GetDisabled().Font(new Font(target.GetDisabled().Font().FontFamily, source.GetDisabled().Font().Size, target.GetDisabled().Font().Style));
                    }
                }
                // Shape copies the size-to-text flag together with width, height, corner size and
                // shape kind, as one block per state.
                if (copyShape)
                {
                    if (((source.GetNormal() != null) && (target.GetNormal() != null)))
                    {
                        target.GetNormal().SizeToText(source.GetNormal().SizeToText());
                        target.GetNormal().ButtonWidth(source.GetNormal().ButtonWidth());
                        target.GetNormal().ButtonHeight(source.GetNormal().ButtonHeight());
                        target.GetNormal().CornerSize(source.GetNormal().CornerSize());
                        target.GetNormal().ShapeKind(source.GetNormal().ShapeKind());
                    }
                    if (((source.GetHover() != null) && (target.GetHover() != null)))
                    {
                        target.GetHover().SizeToText(source.GetHover().SizeToText());
                        target.GetHover().ButtonWidth(source.GetHover().ButtonWidth());
                        target.GetHover().ButtonHeight(source.GetHover().ButtonHeight());
                        target.GetHover().CornerSize(source.GetHover().CornerSize());
                        target.GetHover().ShapeKind(source.GetHover().ShapeKind());
                    }
                    if (((source.GetPressed() != null) && (target.GetPressed() != null)))
                    {
                        target.GetPressed().SizeToText(source.GetPressed().SizeToText());
                        target.GetPressed().ButtonWidth(source.GetPressed().ButtonWidth());
                        target.GetPressed().ButtonHeight(source.GetPressed().ButtonHeight());
                        target.GetPressed().CornerSize(source.GetPressed().CornerSize());
                        target.GetPressed().ShapeKind(source.GetPressed().ShapeKind());
                    }
                    if (((source.GetDisabled() != null) && (target.GetDisabled() != null)))
                    {
                        target.GetDisabled().SizeToText(source.GetDisabled().SizeToText());
                        target.GetDisabled().ButtonWidth(source.GetDisabled().ButtonWidth());
                        target.GetDisabled().ButtonHeight(source.GetDisabled().ButtonHeight());
                        target.GetDisabled().CornerSize(source.GetDisabled().CornerSize());
                        target.GetDisabled().ShapeKind(source.GetDisabled().ShapeKind());
                    }
                }
                // Caption copies each state's display text. The states' Name values are left
                // alone, so what IsNameAvailable reports does not change.
                if (copyCaption)
                {
                    if (((source.GetNormal() != null) && (target.GetNormal() != null)))
                    {
                        target.GetNormal().Caption(source.GetNormal().Caption());
                    }
                    if (((source.GetHover() != null) && (target.GetHover() != null)))
                    {
                        target.GetHover().Caption(source.GetHover().Caption());
                    }
                    if (((source.GetPressed() != null) && (target.GetPressed() != null)))
                    {
                        target.GetPressed().Caption(source.GetPressed().Caption());
                    }
                    if (((source.GetDisabled() != null) && (target.GetDisabled() != null)))
                    {
                        target.GetDisabled().Caption(source.GetDisabled().Caption());
                    }
                }
                // Button image copies the flag, file name, brightness and both bitmaps. Each
                // non-null bitmap is cloned, so source and target end up with separate Bitmap
                // objects and disposing one leaves the other usable. A null source bitmap sets the
                // target's bitmap to null.
                if (copyButtonImage)
                {
                    if (((source.GetNormal() != null) && (target.GetNormal() != null)))
                    {
                        target.GetNormal().IsImageButton(source.GetNormal().IsImageButton());
                        target.GetNormal().ButtonImageFile(source.GetNormal().ButtonImageFile());
                        target.GetNormal().ButtonImageBrightness(source.GetNormal().ButtonImageBrightness());
                        // Image.Clone returns object, hence the cast back to Bitmap.
                        target.GetNormal().ButtonImage((source.GetNormal().ButtonImage() == null) ? null : ((Bitmap) source.GetNormal().ButtonImage().Clone()));
                        target.GetNormal().AdjustedButtonImage((source.GetNormal().AdjustedButtonImage() == null) ? null : ((Bitmap) source.GetNormal().AdjustedButtonImage().Clone()));
                    }
                    if (((source.GetHover() != null) && (target.GetHover() != null)))
                    {
                        target.GetHover().IsImageButton(source.GetHover().IsImageButton());
                        target.GetHover().ButtonImageFile(source.GetHover().ButtonImageFile());
                        target.GetHover().ButtonImageBrightness(source.GetHover().ButtonImageBrightness());
                        target.GetHover().ButtonImage((source.GetHover().ButtonImage() == null) ? null : ((Bitmap) source.GetHover().ButtonImage().Clone()));
                        target.GetHover().AdjustedButtonImage((source.GetHover().AdjustedButtonImage() == null) ? null : ((Bitmap) source.GetHover().AdjustedButtonImage().Clone()));
                    }
                    if (((source.GetPressed() != null) && (target.GetPressed() != null)))
                    {
                        target.GetPressed().IsImageButton(source.GetPressed().IsImageButton());
                        target.GetPressed().ButtonImageFile(source.GetPressed().ButtonImageFile());
                        target.GetPressed().ButtonImageBrightness(source.GetPressed().ButtonImageBrightness());
                        target.GetPressed().ButtonImage((source.GetPressed().ButtonImage() == null) ? null : ((Bitmap) source.GetPressed().ButtonImage().Clone()));
                        target.GetPressed().AdjustedButtonImage((source.GetPressed().AdjustedButtonImage() == null) ? null : ((Bitmap) source.GetPressed().AdjustedButtonImage().Clone()));
                    }
                    if (((source.GetDisabled() != null) && (target.GetDisabled() != null)))
                    {
                        target.GetDisabled().IsImageButton(source.GetDisabled().IsImageButton());
                        target.GetDisabled().ButtonImageFile(source.GetDisabled().ButtonImageFile());
                        target.GetDisabled().ButtonImageBrightness(source.GetDisabled().ButtonImageBrightness());
                        target.GetDisabled().ButtonImage((source.GetDisabled().ButtonImage() == null) ? null : ((Bitmap) source.GetDisabled().ButtonImage().Clone()));
                        target.GetDisabled().AdjustedButtonImage((source.GetDisabled().AdjustedButtonImage() == null) ? null : ((Bitmap) source.GetDisabled().AdjustedButtonImage().Clone()));
                    }
                }
                // Primary fill: mode, gradient colors and direction, image file, wrap mode, the
                // three background bitmaps (each cloned), the random-offset flag, both scales and
                // brightness, copied as one block per state.
                if (copyFill)
                {
                    if (((source.GetNormal() != null) && (target.GetNormal() != null)))
                    {
                        target.GetNormal().PrimaryMode(source.GetNormal().PrimaryMode());
                        target.GetNormal().GradientStartColor(source.GetNormal().GradientStartColor());
                        target.GetNormal().GradientEndColor(source.GetNormal().GradientEndColor());
                        target.GetNormal().GradientDirection(source.GetNormal().GradientDirection());
                        target.GetNormal().ImageFile(source.GetNormal().ImageFile());
                        target.GetNormal().PrimaryWrapMode(source.GetNormal().PrimaryWrapMode());
                        target.GetNormal().BackgroundImage((source.GetNormal().BackgroundImage() == null) ? null : ((Bitmap) source.GetNormal().BackgroundImage().Clone()));
                        target.GetNormal().AdjustedBackgroundImage((source.GetNormal().AdjustedBackgroundImage() == null) ? null : ((Bitmap) source.GetNormal().AdjustedBackgroundImage().Clone()));
                        target.GetNormal().CroppedBackgroundImage((source.GetNormal().CroppedBackgroundImage() == null) ? null : ((Bitmap) source.GetNormal().CroppedBackgroundImage().Clone()));
                        target.GetNormal().HasRandomBackgroundOffset(source.GetNormal().HasRandomBackgroundOffset());
                        target.GetNormal().BackgroundImageScaleX(source.GetNormal().BackgroundImageScaleX());
                        target.GetNormal().BackgroundImageScaleY(source.GetNormal().BackgroundImageScaleY());
                        target.GetNormal().BackgroundImageBrightness(source.GetNormal().BackgroundImageBrightness());
                    }
                    if (((source.GetHover() != null) && (target.GetHover() != null)))
                    {
                        target.GetHover().PrimaryMode(source.GetHover().PrimaryMode());
                        target.GetHover().GradientStartColor(source.GetHover().GradientStartColor());
                        target.GetHover().GradientEndColor(source.GetHover().GradientEndColor());
                        target.GetHover().GradientDirection(source.GetHover().GradientDirection());
                        target.GetHover().ImageFile(source.GetHover().ImageFile());
                        target.GetHover().PrimaryWrapMode(source.GetHover().PrimaryWrapMode());
                        target.GetHover().BackgroundImage((source.GetHover().BackgroundImage() == null) ? null : ((Bitmap) source.GetHover().BackgroundImage().Clone()));
                        target.GetHover().AdjustedBackgroundImage((source.GetHover().AdjustedBackgroundImage() == null) ? null : ((Bitmap) source.GetHover().AdjustedBackgroundImage().Clone()));
                        target.GetHover().CroppedBackgroundImage((source.GetHover().CroppedBackgroundImage() == null) ? null : ((Bitmap) source.GetHover().CroppedBackgroundImage().Clone()));
                        target.GetHover().HasRandomBackgroundOffset(source.GetHover().HasRandomBackgroundOffset());
                        target.GetHover().BackgroundImageScaleX(source.GetHover().BackgroundImageScaleX());
                        target.GetHover().BackgroundImageScaleY(source.GetHover().BackgroundImageScaleY());
                        target.GetHover().BackgroundImageBrightness(source.GetHover().BackgroundImageBrightness());
                    }
                    if (((source.GetPressed() != null) && (target.GetPressed() != null)))
                    {
                        target.GetPressed().PrimaryMode(source.GetPressed().PrimaryMode());
                        target.GetPressed().GradientStartColor(source.GetPressed().GradientStartColor());
                        target.GetPressed().GradientEndColor(source.GetPressed().GradientEndColor());
                        target.GetPressed().GradientDirection(source.GetPressed().GradientDirection());
                        target.GetPressed().ImageFile(source.GetPressed().ImageFile());
                        target.GetPressed().PrimaryWrapMode(source.GetPressed().PrimaryWrapMode());
                        target.GetPressed().BackgroundImage((source.GetPressed().BackgroundImage() == null) ? null : ((Bitmap) source.GetPressed().BackgroundImage().Clone()));
                        target.GetPressed().AdjustedBackgroundImage((source.GetPressed().AdjustedBackgroundImage() == null) ? null : ((Bitmap) source.GetPressed().AdjustedBackgroundImage().Clone()));
                        target.GetPressed().CroppedBackgroundImage((source.GetPressed().CroppedBackgroundImage() == null) ? null : ((Bitmap) source.GetPressed().CroppedBackgroundImage().Clone()));
                        target.GetPressed().HasRandomBackgroundOffset(source.GetPressed().HasRandomBackgroundOffset());
                        target.GetPressed().BackgroundImageScaleX(source.GetPressed().BackgroundImageScaleX());
                        target.GetPressed().BackgroundImageScaleY(source.GetPressed().BackgroundImageScaleY());
                        target.GetPressed().BackgroundImageBrightness(source.GetPressed().BackgroundImageBrightness());
                    }
                    if (((source.GetDisabled() != null) && (target.GetDisabled() != null)))
                    {
                        target.GetDisabled().PrimaryMode(source.GetDisabled().PrimaryMode());
                        target.GetDisabled().GradientStartColor(source.GetDisabled().GradientStartColor());
                        target.GetDisabled().GradientEndColor(source.GetDisabled().GradientEndColor());
                        target.GetDisabled().GradientDirection(source.GetDisabled().GradientDirection());
                        target.GetDisabled().ImageFile(source.GetDisabled().ImageFile());
                        target.GetDisabled().PrimaryWrapMode(source.GetDisabled().PrimaryWrapMode());
                        target.GetDisabled().BackgroundImage((source.GetDisabled().BackgroundImage() == null) ? null : ((Bitmap) source.GetDisabled().BackgroundImage().Clone()));
                        target.GetDisabled().AdjustedBackgroundImage((source.GetDisabled().AdjustedBackgroundImage() == null) ? null : ((Bitmap) source.GetDisabled().AdjustedBackgroundImage().Clone()));
                        target.GetDisabled().CroppedBackgroundImage((source.GetDisabled().CroppedBackgroundImage() == null) ? null : ((Bitmap) source.GetDisabled().CroppedBackgroundImage().Clone()));
                        target.GetDisabled().HasRandomBackgroundOffset(source.GetDisabled().HasRandomBackgroundOffset());
                        target.GetDisabled().BackgroundImageScaleX(source.GetDisabled().BackgroundImageScaleX());
                        target.GetDisabled().BackgroundImageScaleY(source.GetDisabled().BackgroundImageScaleY());
                        target.GetDisabled().BackgroundImageBrightness(source.GetDisabled().BackgroundImageBrightness());
                    }
                }
                // Icon copies the file name, the original and scaled bitmaps (both cloned),
                // alignment, opacity, offsets, the icon shadow settings and the resize flag with
                // its width and height.
                if (copyIcon)
                {
                    if (((source.GetNormal() != null) && (target.GetNormal() != null)))
                    {
                        target.GetNormal().IconFile(source.GetNormal().IconFile());
                        target.GetNormal().IconImage((source.GetNormal().IconImage() == null) ? null : ((Bitmap) source.GetNormal().IconImage().Clone()));
                        target.GetNormal().ScaledIconImage((source.GetNormal().ScaledIconImage() == null) ? null : ((Bitmap) source.GetNormal().ScaledIconImage().Clone()));
                        target.GetNormal().IconAlignment(source.GetNormal().IconAlignment());
                        target.GetNormal().IconOpacity(source.GetNormal().IconOpacity());
                        target.GetNormal().IconOffsetX(source.GetNormal().IconOffsetX());
                        target.GetNormal().IconOffsetY(source.GetNormal().IconOffsetY());
                        target.GetNormal().HasIconShadow(source.GetNormal().HasIconShadow());
                        target.GetNormal().IconShadowOpacity(source.GetNormal().IconShadowOpacity());
                        target.GetNormal().IconShadowColor(source.GetNormal().IconShadowColor());
                        target.GetNormal().IconShadowOffsetX(source.GetNormal().IconShadowOffsetX());
                        target.GetNormal().IconShadowOffsetY(source.GetNormal().IconShadowOffsetY());
                        target.GetNormal().ResizeIcon(source.GetNormal().ResizeIcon());
                        target.GetNormal().IconWidth(source.GetNormal().IconWidth());
                        target.GetNormal().IconHeight(source.GetNormal().IconHeight());
                    }
                    if (((source.GetHover() != null) && (target.GetHover() != null)))
                    {
                        target.GetHover().IconFile(source.GetHover().IconFile());
                        target.GetHover().IconImage((source.GetHover().IconImage() == null) ? null : ((Bitmap) source.GetHover().IconImage().Clone()));
                        target.GetHover().ScaledIconImage((source.GetHover().ScaledIconImage() == null) ? null : ((Bitmap) source.GetHover().ScaledIconImage().Clone()));
                        target.GetHover().IconAlignment(source.GetHover().IconAlignment());
                        target.GetHover().IconOpacity(source.GetHover().IconOpacity());
                        target.GetHover().IconOffsetX(source.GetHover().IconOffsetX());
                        target.GetHover().IconOffsetY(source.GetHover().IconOffsetY());
                        target.GetHover().HasIconShadow(source.GetHover().HasIconShadow());
                        target.GetHover().IconShadowOpacity(source.GetHover().IconShadowOpacity());
                        target.GetHover().IconShadowColor(source.GetHover().IconShadowColor());
                        target.GetHover().IconShadowOffsetX(source.GetHover().IconShadowOffsetX());
                        target.GetHover().IconShadowOffsetY(source.GetHover().IconShadowOffsetY());
                        target.GetHover().ResizeIcon(source.GetHover().ResizeIcon());
                        target.GetHover().IconWidth(source.GetHover().IconWidth());
                        target.GetHover().IconHeight(source.GetHover().IconHeight());
                    }
                    if (((source.GetPressed() != null) && (target.GetPressed() != null)))
                    {
                        target.GetPressed().IconFile(source.GetPressed().IconFile());
                        target.GetPressed().IconImage((source.GetPressed().IconImage() == null) ? null : ((Bitmap) source.GetPressed().IconImage().Clone()));
                        target.GetPressed().ScaledIconImage((source.GetPressed().ScaledIconImage() == null) ? null : ((Bitmap) source.GetPressed().ScaledIconImage().Clone()));
                        target.GetPressed().IconAlignment(source.GetPressed().IconAlignment());
                        target.GetPressed().IconOpacity(source.GetPressed().IconOpacity());
                        target.GetPressed().IconOffsetX(source.GetPressed().IconOffsetX());
                        target.GetPressed().IconOffsetY(source.GetPressed().IconOffsetY());
                        target.GetPressed().HasIconShadow(source.GetPressed().HasIconShadow());
                        target.GetPressed().IconShadowOpacity(source.GetPressed().IconShadowOpacity());
                        target.GetPressed().IconShadowColor(source.GetPressed().IconShadowColor());
                        target.GetPressed().IconShadowOffsetX(source.GetPressed().IconShadowOffsetX());
                        target.GetPressed().IconShadowOffsetY(source.GetPressed().IconShadowOffsetY());
                        target.GetPressed().ResizeIcon(source.GetPressed().ResizeIcon());
                        target.GetPressed().IconWidth(source.GetPressed().IconWidth());
                        target.GetPressed().IconHeight(source.GetPressed().IconHeight());
                    }
                    if (((source.GetDisabled() != null) && (target.GetDisabled() != null)))
                    {
                        target.GetDisabled().IconFile(source.GetDisabled().IconFile());
                        target.GetDisabled().IconImage((source.GetDisabled().IconImage() == null) ? null : ((Bitmap) source.GetDisabled().IconImage().Clone()));
                        target.GetDisabled().ScaledIconImage((source.GetDisabled().ScaledIconImage() == null) ? null : ((Bitmap) source.GetDisabled().ScaledIconImage().Clone()));
                        target.GetDisabled().IconAlignment(source.GetDisabled().IconAlignment());
                        target.GetDisabled().IconOpacity(source.GetDisabled().IconOpacity());
                        target.GetDisabled().IconOffsetX(source.GetDisabled().IconOffsetX());
                        target.GetDisabled().IconOffsetY(source.GetDisabled().IconOffsetY());
                        target.GetDisabled().HasIconShadow(source.GetDisabled().HasIconShadow());
                        target.GetDisabled().IconShadowOpacity(source.GetDisabled().IconShadowOpacity());
                        target.GetDisabled().IconShadowColor(source.GetDisabled().IconShadowColor());
                        target.GetDisabled().IconShadowOffsetX(source.GetDisabled().IconShadowOffsetX());
                        target.GetDisabled().IconShadowOffsetY(source.GetDisabled().IconShadowOffsetY());
                        target.GetDisabled().ResizeIcon(source.GetDisabled().ResizeIcon());
                        target.GetDisabled().IconWidth(source.GetDisabled().IconWidth());
                        target.GetDisabled().IconHeight(source.GetDisabled().IconHeight());
                    }
                }
                // Drop shadow copies the on/off flag, opacity, color and both offsets, so turning
                // the shadow off on the source also turns it off on the target.
                if (copyDropShadow)
                {
                    if (((source.GetNormal() != null) && (target.GetNormal() != null)))
                    {
                        target.GetNormal().HasDropShadow(source.GetNormal().HasDropShadow());
                        target.GetNormal().DropShadowOpacity(source.GetNormal().DropShadowOpacity());
                        target.GetNormal().DropShadowColor(source.GetNormal().DropShadowColor());
                        target.GetNormal().DropShadowOffsetX(source.GetNormal().DropShadowOffsetX());
                        target.GetNormal().DropShadowOffsetY(source.GetNormal().DropShadowOffsetY());
                    }
                    if (((source.GetHover() != null) && (target.GetHover() != null)))
                    {
                        target.GetHover().HasDropShadow(source.GetHover().HasDropShadow());
                        target.GetHover().DropShadowOpacity(source.GetHover().DropShadowOpacity());
                        target.GetHover().DropShadowColor(source.GetHover().DropShadowColor());
                        target.GetHover().DropShadowOffsetX(source.GetHover().DropShadowOffsetX());
                        target.GetHover().DropShadowOffsetY(source.GetHover().DropShadowOffsetY());
                    }
                    if (((source.GetPressed() != null) && (target.GetPressed() != null)))
                    {
                        target.GetPressed().HasDropShadow(source.GetPressed().HasDropShadow());
                        target.GetPressed().DropShadowOpacity(source.GetPressed().DropShadowOpacity());
                        target.GetPressed().DropShadowColor(source.GetPressed().DropShadowColor());
                        target.GetPressed().DropShadowOffsetX(source.GetPressed().DropShadowOffsetX());
                        target.GetPressed().DropShadowOffsetY(source.GetPressed().DropShadowOffsetY());
                    }
                    if (((source.GetDisabled() != null) && (target.GetDisabled() != null)))
                    {
                        target.GetDisabled().HasDropShadow(source.GetDisabled().HasDropShadow());
                        target.GetDisabled().DropShadowOpacity(source.GetDisabled().DropShadowOpacity());
                        target.GetDisabled().DropShadowColor(source.GetDisabled().DropShadowColor());
                        target.GetDisabled().DropShadowOffsetX(source.GetDisabled().DropShadowOffsetX());
                        target.GetDisabled().DropShadowOffsetY(source.GetDisabled().DropShadowOffsetY());
                    }
                }
                // Grayscale is a single flag per state.
                if (copyGrayscale)
                {
                    if (((source.GetNormal() != null) && (target.GetNormal() != null)))
                    {
                        target.GetNormal().IsGrayscale(source.GetNormal().IsGrayscale());
                    }
                    if (((source.GetHover() != null) && (target.GetHover() != null)))
                    {
                        target.GetHover().IsGrayscale(source.GetHover().IsGrayscale());
                    }
                    if (((source.GetPressed() != null) && (target.GetPressed() != null)))
                    {
                        target.GetPressed().IsGrayscale(source.GetPressed().IsGrayscale());
                    }
                    if (((source.GetDisabled() != null) && (target.GetDisabled() != null)))
                    {
                        target.GetDisabled().IsGrayscale(source.GetDisabled().IsGrayscale());
                    }
                }
                // The pulsing flag sits beside grayscale, as in ButtonTemplate, and is copied on its own.
                if (copyPulsing)
                {
                    if (((source.GetNormal() != null) && (target.GetNormal() != null)))
                    {
                        target.GetNormal().IsPulsing(source.GetNormal().IsPulsing());
                    }
                    if (((source.GetHover() != null) && (target.GetHover() != null)))
                    {
                        target.GetHover().IsPulsing(source.GetHover().IsPulsing());
                    }
                    if (((source.GetPressed() != null) && (target.GetPressed() != null)))
                    {
                        target.GetPressed().IsPulsing(source.GetPressed().IsPulsing());
                    }
                    if (((source.GetDisabled() != null) && (target.GetDisabled() != null)))
                    {
                        target.GetDisabled().IsPulsing(source.GetDisabled().IsPulsing());
                    }
                }
                // Fill effect copies the effect kind, color, opacity, the custom-size flag, inset,
                // level and the inverted flag.
                if (copyFillEffect)
                {
                    if (((source.GetNormal() != null) && (target.GetNormal() != null)))
                    {
                        target.GetNormal().FillEffect(source.GetNormal().FillEffect());
                        target.GetNormal().EffectColor(source.GetNormal().EffectColor());
                        target.GetNormal().EffectOpacity(source.GetNormal().EffectOpacity());
                        target.GetNormal().HasCustomEffectSize(source.GetNormal().HasCustomEffectSize());
                        target.GetNormal().EffectInset(source.GetNormal().EffectInset());
                        target.GetNormal().EffectLevel(source.GetNormal().EffectLevel());
                        target.GetNormal().IsEffectInverted(source.GetNormal().IsEffectInverted());
                    }
                    if (((source.GetHover() != null) && (target.GetHover() != null)))
                    {
                        target.GetHover().FillEffect(source.GetHover().FillEffect());
                        target.GetHover().EffectColor(source.GetHover().EffectColor());
                        target.GetHover().EffectOpacity(source.GetHover().EffectOpacity());
                        target.GetHover().HasCustomEffectSize(source.GetHover().HasCustomEffectSize());
                        target.GetHover().EffectInset(source.GetHover().EffectInset());
                        target.GetHover().EffectLevel(source.GetHover().EffectLevel());
                        target.GetHover().IsEffectInverted(source.GetHover().IsEffectInverted());
                    }
                    if (((source.GetPressed() != null) && (target.GetPressed() != null)))
                    {
                        target.GetPressed().FillEffect(source.GetPressed().FillEffect());
                        target.GetPressed().EffectColor(source.GetPressed().EffectColor());
                        target.GetPressed().EffectOpacity(source.GetPressed().EffectOpacity());
                        target.GetPressed().HasCustomEffectSize(source.GetPressed().HasCustomEffectSize());
                        target.GetPressed().EffectInset(source.GetPressed().EffectInset());
                        target.GetPressed().EffectLevel(source.GetPressed().EffectLevel());
                        target.GetPressed().IsEffectInverted(source.GetPressed().IsEffectInverted());
                    }
                    if (((source.GetDisabled() != null) && (target.GetDisabled() != null)))
                    {
                        target.GetDisabled().FillEffect(source.GetDisabled().FillEffect());
                        target.GetDisabled().EffectColor(source.GetDisabled().EffectColor());
                        target.GetDisabled().EffectOpacity(source.GetDisabled().EffectOpacity());
                        target.GetDisabled().HasCustomEffectSize(source.GetDisabled().HasCustomEffectSize());
                        target.GetDisabled().EffectInset(source.GetDisabled().EffectInset());
                        target.GetDisabled().EffectLevel(source.GetDisabled().EffectLevel());
                        target.GetDisabled().IsEffectInverted(source.GetDisabled().IsEffectInverted());
                    }
                }
                // Glow copies the on/off flag, color and size.
                if (copyGlow)
                {
                    if (((source.GetNormal() != null) && (target.GetNormal() != null)))
                    {
                        target.GetNormal().HasGlow(source.GetNormal().HasGlow());
                        target.GetNormal().GlowColor(source.GetNormal().GlowColor());
                        target.GetNormal().GlowSize(source.GetNormal().GlowSize());
                    }
                    if (((source.GetHover() != null) && (target.GetHover() != null)))
                    {
                        target.GetHover().HasGlow(source.GetHover().HasGlow());
                        target.GetHover().GlowColor(source.GetHover().GlowColor());
                        target.GetHover().GlowSize(source.GetHover().GlowSize());
                    }
                    if (((source.GetPressed() != null) && (target.GetPressed() != null)))
                    {
                        target.GetPressed().HasGlow(source.GetPressed().HasGlow());
                        target.GetPressed().GlowColor(source.GetPressed().GlowColor());
                        target.GetPressed().GlowSize(source.GetPressed().GlowSize());
                    }
                    if (((source.GetDisabled() != null) && (target.GetDisabled() != null)))
                    {
                        target.GetDisabled().HasGlow(source.GetDisabled().HasGlow());
                        target.GetDisabled().GlowColor(source.GetDisabled().GlowColor());
                        target.GetDisabled().GlowSize(source.GetDisabled().GlowSize());
                    }
                }
                // Border copies the on/off flag, color and width.
                if (copyBorder)
                {
                    if (((source.GetNormal() != null) && (target.GetNormal() != null)))
                    {
                        target.GetNormal().HasBorder(source.GetNormal().HasBorder());
                        target.GetNormal().BorderColor(source.GetNormal().BorderColor());
                        target.GetNormal().BorderWidth(source.GetNormal().BorderWidth());
                    }
                    if (((source.GetHover() != null) && (target.GetHover() != null)))
                    {
                        target.GetHover().HasBorder(source.GetHover().HasBorder());
                        target.GetHover().BorderColor(source.GetHover().BorderColor());
                        target.GetHover().BorderWidth(source.GetHover().BorderWidth());
                    }
                    if (((source.GetPressed() != null) && (target.GetPressed() != null)))
                    {
                        target.GetPressed().HasBorder(source.GetPressed().HasBorder());
                        target.GetPressed().BorderColor(source.GetPressed().BorderColor());
                        target.GetPressed().BorderWidth(source.GetPressed().BorderWidth());
                    }
                    if (((source.GetDisabled() != null) && (target.GetDisabled() != null)))
                    {
                        target.GetDisabled().HasBorder(source.GetDisabled().HasBorder());
                        target.GetDisabled().BorderColor(source.GetDisabled().BorderColor());
                        target.GetDisabled().BorderWidth(source.GetDisabled().BorderWidth());
                    }
                }
                // Gloss copies the on/off flag, color, opacity and both center coordinates.
                if (copyGloss)
                {
                    if (((source.GetNormal() != null) && (target.GetNormal() != null)))
                    {
                        target.GetNormal().HasGloss(source.GetNormal().HasGloss());
                        target.GetNormal().GlossColor(source.GetNormal().GlossColor());
                        target.GetNormal().GlossOpacity(source.GetNormal().GlossOpacity());
                        target.GetNormal().GlossCenterY(source.GetNormal().GlossCenterY());
                        target.GetNormal().GlossCenterX(source.GetNormal().GlossCenterX());
                    }
                    if (((source.GetHover() != null) && (target.GetHover() != null)))
                    {
                        target.GetHover().HasGloss(source.GetHover().HasGloss());
                        target.GetHover().GlossColor(source.GetHover().GlossColor());
                        target.GetHover().GlossOpacity(source.GetHover().GlossOpacity());
                        target.GetHover().GlossCenterY(source.GetHover().GlossCenterY());
                        target.GetHover().GlossCenterX(source.GetHover().GlossCenterX());
                    }
                    if (((source.GetPressed() != null) && (target.GetPressed() != null)))
                    {
                        target.GetPressed().HasGloss(source.GetPressed().HasGloss());
                        target.GetPressed().GlossColor(source.GetPressed().GlossColor());
                        target.GetPressed().GlossOpacity(source.GetPressed().GlossOpacity());
                        target.GetPressed().GlossCenterY(source.GetPressed().GlossCenterY());
                        target.GetPressed().GlossCenterX(source.GetPressed().GlossCenterX());
                    }
                    if (((source.GetDisabled() != null) && (target.GetDisabled() != null)))
                    {
                        target.GetDisabled().HasGloss(source.GetDisabled().HasGloss());
                        target.GetDisabled().GlossColor(source.GetDisabled().GlossColor());
                        target.GetDisabled().GlossOpacity(source.GetDisabled().GlossOpacity());
                        target.GetDisabled().GlossCenterY(source.GetDisabled().GlossCenterY());
                        target.GetDisabled().GlossCenterX(source.GetDisabled().GlossCenterX());
                    }
                }
                // Reflection copies the on/off flag, opacity and gap.
                if (copyReflection)
                {
                    if (((source.GetNormal() != null) && (target.GetNormal() != null)))
                    {
                        target.GetNormal().HasReflection(source.GetNormal().HasReflection());
                        target.GetNormal().ReflectionOpacity(source.GetNormal().ReflectionOpacity());
                        target.GetNormal().ReflectionGap(source.GetNormal().ReflectionGap());
                    }
                    if (((source.GetHover() != null) && (target.GetHover() != null)))
                    {
                        target.GetHover().HasReflection(source.GetHover().HasReflection());
                        target.GetHover().ReflectionOpacity(source.GetHover().ReflectionOpacity());
                        target.GetHover().ReflectionGap(source.GetHover().ReflectionGap());
                    }
                    if (((source.GetPressed() != null) && (target.GetPressed() != null)))
                    {
                        target.GetPressed().HasReflection(source.GetPressed().HasReflection());
                        target.GetPressed().ReflectionOpacity(source.GetPressed().ReflectionOpacity());
                        target.GetPressed().ReflectionGap(source.GetPressed().ReflectionGap());
                    }
                    if (((source.GetDisabled() != null) && (target.GetDisabled() != null)))
                    {
                        target.GetDisabled().HasReflection(source.GetDisabled().HasReflection());
                        target.GetDisabled().ReflectionOpacity(source.GetDisabled().ReflectionOpacity());
                        target.GetDisabled().ReflectionGap(source.GetDisabled().ReflectionGap());
                    }
                }
                // Outline copies the on/off flag, color and width.
                if (copyOutline)
                {
                    if (((source.GetNormal() != null) && (target.GetNormal() != null)))
                    {
                        target.GetNormal().HasOutline(source.GetNormal().HasOutline());
                        target.GetNormal().OutlineColor(source.GetNormal().OutlineColor());
                        target.GetNormal().OutlineWidth(source.GetNormal().OutlineWidth());
                    }
                    if (((source.GetHover() != null) && (target.GetHover() != null)))
                    {
                        target.GetHover().HasOutline(source.GetHover().HasOutline());
                        target.GetHover().OutlineColor(source.GetHover().OutlineColor());
                        target.GetHover().OutlineWidth(source.GetHover().OutlineWidth());
                    }
                    if (((source.GetPressed() != null) && (target.GetPressed() != null)))
                    {
                        target.GetPressed().HasOutline(source.GetPressed().HasOutline());
                        target.GetPressed().OutlineColor(source.GetPressed().OutlineColor());
                        target.GetPressed().OutlineWidth(source.GetPressed().OutlineWidth());
                    }
                    if (((source.GetDisabled() != null) && (target.GetDisabled() != null)))
                    {
                        target.GetDisabled().HasOutline(source.GetDisabled().HasOutline());
                        target.GetDisabled().OutlineColor(source.GetDisabled().OutlineColor());
                        target.GetDisabled().OutlineWidth(source.GetDisabled().OutlineWidth());
                    }
                }
                // Secondary fill follows the pattern of the primary fill for the second layer,
                // with two bitmaps instead of three and no random-offset flag. Its bitmaps are
                // cloned in the same way.
                if (copySecondaryFill)
                {
                    if (((source.GetNormal() != null) && (target.GetNormal() != null)))
                    {
                        target.GetNormal().SecondaryMode(source.GetNormal().SecondaryMode());
                        target.GetNormal().SecondaryGradientStartColor(source.GetNormal().SecondaryGradientStartColor());
                        target.GetNormal().SecondaryGradientEndColor(source.GetNormal().SecondaryGradientEndColor());
                        target.GetNormal().SecondaryGradientDirection(source.GetNormal().SecondaryGradientDirection());
                        target.GetNormal().SecondaryImageFile(source.GetNormal().SecondaryImageFile());
                        target.GetNormal().SecondaryWrapMode(source.GetNormal().SecondaryWrapMode());
                        target.GetNormal().SecondaryImage((source.GetNormal().SecondaryImage() == null) ? null : ((Bitmap) source.GetNormal().SecondaryImage().Clone()));
                        target.GetNormal().AdjustedSecondaryImage((source.GetNormal().AdjustedSecondaryImage() == null) ? null : ((Bitmap) source.GetNormal().AdjustedSecondaryImage().Clone()));
                        target.GetNormal().SecondaryImageScaleX(source.GetNormal().SecondaryImageScaleX());
                        target.GetNormal().SecondaryImageScaleY(source.GetNormal().SecondaryImageScaleY());
                        target.GetNormal().SecondaryImageBrightness(source.GetNormal().SecondaryImageBrightness());
                    }
                    if (((source.GetHover() != null) && (target.GetHover() != null)))
                    {
                        target.GetHover().SecondaryMode(source.GetHover().SecondaryMode());
                        target.GetHover().SecondaryGradientStartColor(source.GetHover().SecondaryGradientStartColor());
                        target.GetHover().SecondaryGradientEndColor(source.GetHover().SecondaryGradientEndColor());
                        target.GetHover().SecondaryGradientDirection(source.GetHover().SecondaryGradientDirection());
                        target.GetHover().SecondaryImageFile(source.GetHover().SecondaryImageFile());
                        target.GetHover().SecondaryWrapMode(source.GetHover().SecondaryWrapMode());
                        target.GetHover().SecondaryImage((source.GetHover().SecondaryImage() == null) ? null : ((Bitmap) source.GetHover().SecondaryImage().Clone()));
                        target.GetHover().AdjustedSecondaryImage((source.GetHover().AdjustedSecondaryImage() == null) ? null : ((Bitmap) source.GetHover().AdjustedSecondaryImage().Clone()));
                        target.GetHover().SecondaryImageScaleX(source.GetHover().SecondaryImageScaleX());
                        target.GetHover().SecondaryImageScaleY(source.GetHover().SecondaryImageScaleY());
                        target.GetHover().SecondaryImageBrightness(source.GetHover().SecondaryImageBrightness());
                    }
                    if (((source.GetPressed() != null) && (target.GetPressed() != null)))
                    {
                        target.GetPressed().SecondaryMode(source.GetPressed().SecondaryMode());
                        target.GetPressed().SecondaryGradientStartColor(source.GetPressed().SecondaryGradientStartColor());
                        target.GetPressed().SecondaryGradientEndColor(source.GetPressed().SecondaryGradientEndColor());
                        target.GetPressed().SecondaryGradientDirection(source.GetPressed().SecondaryGradientDirection());
                        target.GetPressed().SecondaryImageFile(source.GetPressed().SecondaryImageFile());
                        target.GetPressed().SecondaryWrapMode(source.GetPressed().SecondaryWrapMode());
                        target.GetPressed().SecondaryImage((source.GetPressed().SecondaryImage() == null) ? null : ((Bitmap) source.GetPressed().SecondaryImage().Clone()));
                        target.GetPressed().AdjustedSecondaryImage((source.GetPressed().AdjustedSecondaryImage() == null) ? null : ((Bitmap) source.GetPressed().AdjustedSecondaryImage().Clone()));
                        target.GetPressed().SecondaryImageScaleX(source.GetPressed().SecondaryImageScaleX());
                        target.GetPressed().SecondaryImageScaleY(source.GetPressed().SecondaryImageScaleY());
                        target.GetPressed().SecondaryImageBrightness(source.GetPressed().SecondaryImageBrightness());
                    }
                    if (((source.GetDisabled() != null) && (target.GetDisabled() != null)))
                    {
                        target.GetDisabled().SecondaryMode(source.GetDisabled().SecondaryMode());
                        target.GetDisabled().SecondaryGradientStartColor(source.GetDisabled().SecondaryGradientStartColor());
                        target.GetDisabled().SecondaryGradientEndColor(source.GetDisabled().SecondaryGradientEndColor());
                        target.GetDisabled().SecondaryGradientDirection(source.GetDisabled().SecondaryGradientDirection());
                        target.GetDisabled().SecondaryImageFile(source.GetDisabled().SecondaryImageFile());
                        target.GetDisabled().SecondaryWrapMode(source.GetDisabled().SecondaryWrapMode());
                        target.GetDisabled().SecondaryImage((source.GetDisabled().SecondaryImage() == null) ? null : ((Bitmap) source.GetDisabled().SecondaryImage().Clone()));
                        target.GetDisabled().AdjustedSecondaryImage((source.GetDisabled().AdjustedSecondaryImage() == null) ? null : ((Bitmap) source.GetDisabled().AdjustedSecondaryImage().Clone()));
                        target.GetDisabled().SecondaryImageScaleX(source.GetDisabled().SecondaryImageScaleX());
                        target.GetDisabled().SecondaryImageScaleY(source.GetDisabled().SecondaryImageScaleY());
                        target.GetDisabled().SecondaryImageBrightness(source.GetDisabled().SecondaryImageBrightness());
                    }
                }
            }
        }
    }

    /// <summary>
    /// Returns false as soon as any state of any item already has this name, checking Normal,
    /// Hover, Pressed and Disabled in turn. Null states are skipped, and an empty item list gives
    /// true.
    /// </summary>
    public bool IsNameAvailable(string name)
    {
        IEnumerator enumerator = this.GetItems().GetEnumerator();
        while (enumerator.MoveNext())
        {
            StyledItem item = (StyledItem) enumerator.Current;
            // string.CompareTo is a culture-aware, case-sensitive comparison, so "Home" and "home"
            // count as different names. A null name compares greater-than-zero against every
            // string and is therefore reported as available.
            if ((item.GetNormal() != null) && (item.GetNormal().Name().CompareTo(name) == 0))
            {
                return false;
            }
            if ((item.GetHover() != null) && (item.GetHover().Name().CompareTo(name) == 0))
            {
                return false;
            }
            if ((item.GetPressed() != null) && (item.GetPressed().Name().CompareTo(name) == 0))
            {
                return false;
            }
            if ((item.GetDisabled() != null) && (item.GetDisabled().Name().CompareTo(name) == 0))
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Finds the longest entry name in any item's child tree and multiplies its character count by
    /// the larger of FontSize and TextFontSize. The items' own state names are not measured, only
    /// their children. Example: longest child name 12 characters, FontSize 11, TextFontSize 14;
    /// result 12 × 14 = 168.
    /// </summary>
    public int GetScaledMaxWidth()
    {
        int maxLength = 0;
        int length = 0;
        // An empty item list, or items with no children, leave maxLength at 0, so the result is 0
        // whatever the font sizes.
        foreach (StyledItem item in this.GetItems())
        {
            length = this.GetMaxNameLength(item.GetChildren());
            if (length > maxLength)
            {
                maxLength = length;
            }
        }
        // On a tie FontSize is used, which gives the same number. With both sizes at their default
        // of 11, a longest name of 8 gives 88.
        if (this.GetFontSize() >= this.GetTextFontSize())
        {
            maxLength *= this.GetFontSize();
        }
        else
        {
            maxLength *= this.GetTextFontSize();
        }
        return maxLength;
    }

    /// <summary>
    /// Depth-first walk over an entry tree. Each entry's name length is compared, then its subtree
    /// is searched recursively, so the result is the longest name at any depth. Example: "File" (4)
    /// with child "Open recent" (11), then "Edit" (4); result 11. Recursion depth equals the
    /// nesting depth of the tree.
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
            // Only non-empty child lists are searched. An empty list would return 0 and could not
            // raise the maximum anyway.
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
    /// Appends one copy of template for each name, in the order of names, at the end of the item
    /// list. In each copy every present state gets the name as its caption and a Name rebuilt from
    /// it. Nothing is added when names is null or empty or template is null.
    /// </summary>
    public void AddNamedCopies(ArrayList names, StyledItem template)
    {
        if ((((names != null) && (names.Count != 0)) && (template != null)))
        {
            foreach (string name in names)
            {
                StyledItem copy = template.Duplicate();
                if (copy.GetNormal() != null)
                {
                    // Captions are set only for the states the copy actually has.
                    copy.GetNormal().Caption(name);
                }
                if (copy.GetHover() != null)
                {
                    copy.GetHover().Caption(name);
                }
                if (copy.GetPressed() != null)
                {
                    copy.GetPressed().Caption(name);
                }
                if (copy.GetDisabled() != null)
                {
                    copy.GetDisabled().Caption(name);
                }
                // Each state keeps what its name adds to the template's name (a suffix).
                string baseName = template.GetNormal() != null ? template.GetNormal().Name() : string.Empty;
                // Example: template Normal named "Btn", and the copy's Hover named "Btn_over". For
                // name "Save", Normal becomes "Save" and Hover becomes "Save_over". A state whose
                // name does not start with the template's Normal name gets the bare name. Null
                // entries in the array are skipped by the check below.
                foreach (Appearance part in new Appearance[] { copy.GetNormal(), copy.GetHover(), copy.GetPressed(), copy.GetDisabled() })
                {
                    if (part != null)
                    {
                        part.Name(name + (part.Name().StartsWith(baseName) ? part.Name().Substring(baseName.Length) : string.Empty));
                    }
                }
                // The copy is added only after all of its captions and names are set.
                this.GetItems().Add(copy);
            }
        }
    }

    /// <summary>
    /// Writes the sheet to path as XML. Settings go into the matching nodes of the document parsed
    /// at the start, and the items are assembled as one XML string. path is also passed to every
    /// Appearance.Serialize and EntryNode.Write call, and visible only to Serialize. The only
    /// return value is true, so any failure shows up as an exception, such as a malformed item
    /// fragment or a failed write.
    /// </summary>
    public bool SaveToFile(string path, bool visible)
    {
        XmlDocument document = new XmlDocument();
        XmlNode root = null;
        XmlNode node = null;
        string itemsXml = string.Empty;
        string entriesXml = string.Empty;
        // The document parsed here provides the node structure. The settings below only fill in
        // the text of nodes that already exist in it.
        document.LoadXml(ResourceStrings.pk(-1027717655));
        root = document.DocumentElement;
        // Settings are written only when the root exists and has children. The items part further
        // down runs either way.
        if (((root != null) && (root.FirstChild != null)) && (root.ChildNodes.Count > 0))
        {
            // Each setting goes into the node found by its own XPath, and a path with no match is
            // skipped without error. LoadFromFile uses the same ResourceStrings.pk arguments for
            // the same settings, which is what lets a saved file load back.
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711143));
            if (node != null)
            {
                // InnerText escapes markup characters, so a title containing < or & is stored as
                // text and does not change the document's structure.
                node.InnerText = this.GetTitle();
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711131));
            if (node != null)
            {
                // Stored as the enum's integer. For example, a Placement with value 2 is written
                // as "2", and LoadFromFile casts it back.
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
                node.InnerText = this.GetOutputFolder();
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711071));
            if (node != null)
            {
                node.InnerText = this.GetImageTypeIndex().ToString();
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711032));
            if (node != null)
            {
                node.InnerText = this.GetSeparatorImageFile();
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027710993));
            if (node != null)
            {
                node.InnerText = this.GetArrowImageFile();
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027710992));
            if (node != null)
            {
                node.InnerText = this.GetShadowImageFile();
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711470));
            if (node != null)
            {
                // bool.ToString writes True or False, which bool.Parse reads back in LoadFromFile.
                node.InnerText = this.GetShowArrows().ToString();
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711438));
            if (node != null)
            {
                node.InnerText = this.GetShowShadows().ToString();
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711405));
            if (node != null)
            {
                node.InnerText = this.GetTitleBorderWidth().ToString();
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711361));
            if (node != null)
            {
                // FormatColor's text is what LoadFromFile later hands to Globals.ParseColor, so
                // the two need to stay compatible.
                node.InnerText = Globals.FormatColor(this.GetTitleBackColor());
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711357));
            if (node != null)
            {
                node.InnerText = this.GetTitleCornerRadius().ToString();
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711317));
            if (node != null)
            {
                node.InnerText = Globals.FormatColor(this.GetTitleColor());
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711309));
            if (node != null)
            {
                node.InnerText = this.GetTertiaryMargin().ToString();
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711269));
            if (node != null)
            {
                node.InnerText = this.GetTitleFontSize().ToString();
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711233));
            if (node != null)
            {
                node.InnerText = this.GetFontFamily();
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711738));
            if (node != null)
            {
                node.InnerText = this.GetFontSize().ToString();
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711727));
            if (node != null)
            {
                node.InnerText = this.GetBold().ToString();
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711688));
            if (node != null)
            {
                node.InnerText = this.GetItalic().ToString();
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711679));
            if (node != null)
            {
                node.InnerText = this.GetUnderline().ToString();
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711643));
            if (node != null)
            {
                node.InnerText = Globals.FormatColor(this.GetFontColor());
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711607));
            if (node != null)
            {
                node.InnerText = Globals.FormatColor(this.GetBackColor());
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711573));
            if (node != null)
            {
                node.InnerText = Globals.FormatColor(this.GetShadowColor());
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711543));
            if (node != null)
            {
                node.InnerText = this.GetTextFontFamily();
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711505));
            if (node != null)
            {
                node.InnerText = this.GetTextFontSize().ToString();
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711499));
            if (node != null)
            {
                node.InnerText = this.GetTextBold().ToString();
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711973));
            if (node != null)
            {
                node.InnerText = this.GetTextItalic().ToString();
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711937));
            if (node != null)
            {
                node.InnerText = this.GetTextUnderline().ToString();
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711906));
            if (node != null)
            {
                node.InnerText = Globals.FormatColor(this.GetTextColor());
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711903));
            if (node != null)
            {
                node.InnerText = Globals.FormatColor(this.GetTextBackColor());
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711842));
            if (node != null)
            {
                node.InnerText = Globals.FormatColor(this.GetTextShadowColor());
            }
        }
        // Items are written in list order, so the saved order is the order the list has now,
        // including any earlier SortItems.
        IEnumerator enumerator = this.GetItems().GetEnumerator();
        while (enumerator.MoveNext())
        {
            StyledItem item = (StyledItem) enumerator.Current;
            // The item XML is built as raw text and assigned as InnerXml below. Every fragment,
            // including what Serialize and Write return, therefore has to be well-formed XML, or the
            // assignment throws.
            itemsXml = itemsXml + ResourceStrings.pk(-1027711813);
            if (item.GetNormal() != null)
            {
                // Each present state is wrapped in its own pair of strings. A missing state writes
                // nothing, which LoadFromFile reads back as a null Hover, Pressed or Disabled.
                itemsXml = itemsXml + ResourceStrings.pk(-1027711798) + item.GetNormal().Serialize(path, visible) + ResourceStrings.pk(-1027711787);
            }
            if (item.GetHover() != null)
            {
                itemsXml = itemsXml + ResourceStrings.pk(-1027711747) + item.GetHover().Serialize(path, visible) + ResourceStrings.pk(-1027714301);
            }
            if (item.GetPressed() != null)
            {
                itemsXml = itemsXml + ResourceStrings.pk(-1027714266) + item.GetPressed().Serialize(path, visible) + ResourceStrings.pk(-1027714228);
            }
            if (item.GetDisabled() != null)
            {
                itemsXml = itemsXml + ResourceStrings.pk(-1027714221) + item.GetDisabled().Serialize(path, visible) + ResourceStrings.pk(-1027714184);
            }
            // Children are wrapped in a container only when the item has any. For a childless item
            // no container is written, and LoadFromFile then clears that item's child list.
            if (item.GetChildren().Count != 0)
            {
                // entriesXml is restarted for every item that has children, so one item's entries
                // do not carry over into the next.
                entriesXml = ResourceStrings.pk(-1027714146);
                foreach (EntryNode entry in item.GetChildren())
                {
                    // Each top-level entry is wrapped with a fixed pair of strings around its
                    // Write output. On load, ReadNodes wraps each node's inner XML with the same
                    // closing string.
                    entriesXml = entriesXml + ResourceStrings.pk(-1027717422) + entry.Write(path) + ResourceStrings.pk(-1027717405);
                }
                entriesXml = entriesXml + ResourceStrings.pk(-1027714157);
                itemsXml = itemsXml + entriesXml;
            }
            itemsXml = itemsXml + ResourceStrings.pk(-1027714139);
        }
        // The assembled string replaces the whole content of the items node through InnerXml. If
        // the document has no such node, the items are left out, but the file is still written.
        node = root.SelectSingleNode(ResourceStrings.pk(-1027714123));
        if (node != null)
        {
            node.InnerXml = itemsXml;
        }
        // XmlDocument.Save overwrites any existing file at path.
        document.Save(path);
        return true;
    }

    /// <summary>
    /// Reads a file in the layout SaveToFile writes. Settings come from the same node paths, and
    /// each child of the items node becomes a StyledItem appended after the items already in the
    /// list. A setting whose node is missing keeps its current value, and one whose text fails to
    /// parse takes its default, so calling ResetDefaults first gives a clean load. Returns false
    /// when the root is missing or empty, and exceptions from opening or parsing the file
    /// propagate.
    /// </summary>
    public bool LoadFromFile(string path)
    {
        XmlDocument document = new XmlDocument();
        XmlNode root = null;
        XmlNode node = null;
        // With a null XmlResolver, Load does not fetch external DTDs or entities referenced by the
        // file.
        document.XmlResolver = null;
        // Load throws on a missing file or malformed XML before FilePath is touched, so a failed
        // load leaves FilePath as it was.
        document.Load(path);
        // FilePath is set as soon as the XML parses, even when the method then returns false
        // because the root is empty.
        this.SetFilePath(path);
        root = document.DocumentElement;
        if (((root != null) && (root.FirstChild != null)) && (root.ChildNodes.Count > 0))
        {
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711143));
            if (node != null)
            {
                // The title is trimmed, and a blank one falls back to the file name. For example,
                // path "menus/main.xml" gives "main".
                this.SetTitle(node.InnerText.Trim());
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
                    // int.Parse accepts surrounding whitespace by default, and the cast to
                    // Placement accepts any integer, so an out-of-range number loads as an
                    // undefined Placement value. Only non-numeric or overflowing text reaches the
                    // catch.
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
                    // Every integer setting follows the same pattern: trimmed text goes through
                    // int.Parse, and any exception, including overflow, puts back the
                    // ResetDefaults value, here 2.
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
                // Plain text settings are only trimmed. An empty node gives an empty string and no
                // fallback applies.
                this.SetOutputFolder(node.InnerText.Trim());
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711071));
            if (node != null)
            {
                try
                {
                    this.SetImageTypeIndex(int.Parse(node.InnerText.Trim()));
                }
                catch (Exception)
                {
                    this.SetImageTypeIndex(1);
                }
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711032));
            if (node != null)
            {
                this.SetSeparatorImageFile(node.InnerText.Trim());
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027710993));
            if (node != null)
            {
                this.SetArrowImageFile(node.InnerText.Trim());
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027710992));
            if (node != null)
            {
                this.SetShadowImageFile(node.InnerText.Trim());
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711470));
            if (node != null)
            {
                try
                {
                    // bool.Parse accepts True or False in any case. Other text, such as 1 or yes,
                    // throws and falls back to true here.
                    this.SetShowArrows(bool.Parse(node.InnerText.Trim()));
                }
                catch (Exception)
                {
                    this.SetShowArrows(true);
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
                    this.SetTitleBorderWidth(int.Parse(node.InnerText.Trim()));
                }
                catch (Exception)
                {
                    this.SetTitleBorderWidth(2);
                }
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711361));
            if (node != null)
            {
                try
                {
                    // ParseColor receives the untrimmed text. Anything it throws is caught, and
                    // White is used instead.
                    this.SetTitleBackColor(Globals.ParseColor(node.InnerText));
                }
                catch (Exception)
                {
                    this.SetTitleBackColor(Color.White);
                }
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711357));
            if (node != null)
            {
                try
                {
                    this.SetTitleCornerRadius(int.Parse(node.InnerText.Trim()));
                }
                catch (Exception)
                {
                    this.SetTitleCornerRadius(1);
                }
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711317));
            if (node != null)
            {
                try
                {
                    this.SetTitleColor(Globals.ParseColor(node.InnerText));
                }
                catch (Exception)
                {
                    this.SetTitleColor(Color.Gray);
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
                    this.SetTitleFontSize(int.Parse(node.InnerText.Trim()));
                }
                catch (Exception)
                {
                    this.SetTitleFontSize(1);
                }
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711233));
            if (node != null)
            {
                this.SetFontFamily(node.InnerText.Trim());
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711738));
            if (node != null)
            {
                try
                {
                    this.SetFontSize(int.Parse(node.InnerText.Trim()));
                }
                catch (Exception)
                {
                    this.SetFontSize(11);
                }
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711727));
            if (node != null)
            {
                try
                {
                    this.SetBold(bool.Parse(node.InnerText.Trim()));
                }
                catch (Exception)
                {
                    this.SetBold(false);
                }
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711688));
            if (node != null)
            {
                try
                {
                    this.SetItalic(bool.Parse(node.InnerText.Trim()));
                }
                catch (Exception)
                {
                    this.SetItalic(false);
                }
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711679));
            if (node != null)
            {
                try
                {
                    this.SetUnderline(bool.Parse(node.InnerText.Trim()));
                }
                catch (Exception)
                {
                    this.SetUnderline(false);
                }
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711643));
            if (node != null)
            {
                try
                {
                    this.SetFontColor(Globals.ParseColor(node.InnerText));
                }
                catch (Exception)
                {
                    this.SetFontColor(Color.Black);
                }
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711607));
            if (node != null)
            {
                try
                {
                    this.SetBackColor(Globals.ParseColor(node.InnerText));
                }
                catch (Exception)
                {
                    this.SetBackColor(Color.White);
                }
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711573));
            if (node != null)
            {
                try
                {
                    this.SetShadowColor(Globals.ParseColor(node.InnerText));
                }
                catch (Exception)
                {
                    this.SetShadowColor(Color.White);
                }
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711543));
            if (node != null)
            {
                this.SetTextFontFamily(node.InnerText.Trim());
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711505));
            if (node != null)
            {
                try
                {
                    this.SetTextFontSize(int.Parse(node.InnerText.Trim()));
                }
                catch (Exception)
                {
                    this.SetTextFontSize(11);
                }
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711499));
            if (node != null)
            {
                try
                {
                    this.SetTextBold(bool.Parse(node.InnerText.Trim()));
                }
                catch (Exception)
                {
                    this.SetTextBold(false);
                }
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711973));
            if (node != null)
            {
                try
                {
                    this.SetTextItalic(bool.Parse(node.InnerText.Trim()));
                }
                catch (Exception)
                {
                    this.SetTextItalic(false);
                }
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711937));
            if (node != null)
            {
                try
                {
                    this.SetTextUnderline(bool.Parse(node.InnerText.Trim()));
                }
                catch (Exception)
                {
                    this.SetTextUnderline(false);
                }
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711906));
            if (node != null)
            {
                try
                {
                    this.SetTextColor(Globals.ParseColor(node.InnerText));
                }
                catch (Exception)
                {
                    this.SetTextColor(Color.Black);
                }
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711903));
            if (node != null)
            {
                try
                {
                    this.SetTextBackColor(Globals.ParseColor(node.InnerText));
                }
                catch (Exception)
                {
                    this.SetTextBackColor(Color.FromArgb(190, 210, 214));
                }
            }
            node = root.SelectSingleNode(ResourceStrings.pk(-1027711842));
            if (node != null)
            {
                try
                {
                    this.SetTextShadowColor(Globals.ParseColor(node.InnerText));
                }
                catch (Exception)
                {
                    this.SetTextShadowColor(Color.FromArgb(214, 238, 244));
                }
            }
            // From here on root is reassigned to the items node, so it no longer refers to the
            // document element.
            node = root.SelectSingleNode(ResourceStrings.pk(-1027714123));
            if (node != null)
            {
                root = node;
                // Each child node becomes one item, in document order, appended after any items
                // the list already holds.
                foreach (XmlNode itemNode in root.ChildNodes)
                {
                    StyledItem item = new StyledItem();
                    Appearance appearance = null;
                    node = itemNode.SelectSingleNode(ResourceStrings.pk(-1027714107));
                    if (node != null)
                    {
                        try
                        {
                            // A fresh Appearance is built for each state and attached only after
                            // Deserialize succeeds, so a failed parse never leaves a half-filled
                            // state on the item.
                            appearance = new Appearance();
                            // Each state's inner XML is rewrapped with one opening string shared
                            // by all four states and the same closing string SaveToFile writes
                            // after a Normal state.
                            appearance.Deserialize(ResourceStrings.pk(-1027714071) + node.InnerXml + ResourceStrings.pk(-1027711787), path);
                            // Normal is set only on success. On failure, or when the node is
                            // missing, the item keeps whatever Normal the new StyledItem started
                            // with, whereas Hover, Pressed and Disabled are set to null in those
                            // cases.
                            item.SetNormal(appearance);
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
                            item.SetHover(appearance);
                        }
                        catch (Exception)
                        {
                            item.SetHover(null);
                        }
                    }
                    else
                    {
                        // A missing Hover node means the item has no Hover state, matching
                        // SaveToFile, which writes nothing for a null state.
                        item.SetHover(null);
                    }
                    node = itemNode.SelectSingleNode(ResourceStrings.pk(-1027714486));
                    if (node != null)
                    {
                        try
                        {
                            appearance = new Appearance();
                            appearance.Deserialize(ResourceStrings.pk(-1027714071) + node.InnerXml + ResourceStrings.pk(-1027711787), path);
                            item.SetPressed(appearance);
                        }
                        catch (Exception)
                        {
                            item.SetPressed(null);
                        }
                    }
                    else
                    {
                        item.SetPressed(null);
                    }
                    node = itemNode.SelectSingleNode(ResourceStrings.pk(-1027714451));
                    if (node != null)
                    {
                        try
                        {
                            appearance = new Appearance();
                            appearance.Deserialize(ResourceStrings.pk(-1027714071) + node.InnerXml + ResourceStrings.pk(-1027711787), path);
                            item.SetDisabled(appearance);
                        }
                        catch (Exception)
                        {
                            item.SetDisabled(null);
                        }
                    }
                    else
                    {
                        item.SetDisabled(null);
                    }
                    node = itemNode.SelectSingleNode(ResourceStrings.pk(-1027714417));
                    // The tree is read only when the container node exists and has child nodes.
                    // Otherwise the item's child list is cleared below.
                    if ((((node != null) && (node.FirstChild != null)) && (node.ChildNodes.Count > 0)))
                    {
                        try
                        {
                            if (node.ChildNodes.Count != 0)
                            {
                                // ReadNodes fills the item's own child list in place.
                                this.ReadNodes(node.ChildNodes, item.GetChildren(), path);
                            }
                        }
                        catch (Exception)
                        {
                            // Any exception while reading the tree discards all of this item's
                            // children, including the ones read before the failure, but the item
                            // itself is still added.
                            item.GetChildren().Clear();
                        }
                    }
                    else
                    {
                        item.GetChildren().Clear();
                    }
                    // Items are appended, so loading twice without a reset leaves both sets in the
                    // list.
                    this.GetItems().Add(item);
                }
            }
        }
        else
        {
            // Reached when the root is missing or has no children. Settings and items stay
            // unchanged, but FilePath has already been set.
            return false;
        }
        return true;
    }

    /// <summary>
    /// Recursively turns each XML node into an EntryNode appended to target. The entry's own data
    /// is loaded from the node's wrapped inner XML, and then its child container is read. An entry
    /// is added only after its whole subtree is read, and any exception propagates to the caller
    /// with the earlier siblings already in target.
    /// </summary>
    public void ReadNodes(XmlNodeList nodes, ArrayList target, string path)
    {
        XmlNode childNode = null;
        foreach (XmlNode node in nodes)
        {
            EntryNode entry = new EntryNode();
            // The inner XML is wrapped with a fixed opening string and the same closing string
            // SaveToFile puts after each entry.
            entry.Load(ResourceStrings.pk(-1027714403) + node.InnerXml + ResourceStrings.pk(-1027717405), path);
            childNode = node.SelectSingleNode(ResourceStrings.pk(-1027714363));
            // An absent or empty child container ends the recursion for this branch, so recursion
            // depth equals the nesting depth of the saved tree.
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
    public StyleSheet Clone()
    {
        // Copies every field, including FilePath and the six public fields, before the item list
        // is replaced.
        StyleSheet copy = (StyleSheet) this.MemberwiseClone();
        // Without a new list, the copy and the original would share one ArrayList, and an add or
        // remove on either would show in both.
        copy.SetItems(new ArrayList());
        foreach (StyledItem item in this.GetItems())
        {
            // The copied items keep the original's order.
            copy.GetItems().Add(item.Duplicate());
        }
        return copy;
    }

    /// <summary>
    /// Title as SaveToFile writes it. LoadFromFile trims it and replaces a blank value with the
    /// file name.
    /// </summary>
    public string GetTitle()
    {
        return this.title;
    }

    public void SetTitle(string value)
    {
        this.title = value;
    }

    /// <summary>
    /// Set by LoadFromFile and cleared by ResetDefaults. SaveToFile leaves it alone.
    /// </summary>
    public string GetFilePath()
    {
        return this.filePath;
    }

    public void SetFilePath(string value)
    {
        this.filePath = value;
    }

    /// <summary>
    /// Returns the live list, not a copy. Adding, removing or reordering through it changes the
    /// sheet directly, and every method here expects it to be non-null.
    /// </summary>
    public ArrayList GetItems()
    {
        return this.items;
    }

    /// <summary>
    /// Stores the reference without copying, so the sheet and the caller then share the passed
    /// ArrayList. It has to hold only StyledItem objects, because every loop here casts its
    /// elements.
    /// </summary>
    public void SetItems(ArrayList value)
    {
        this.items = value;
    }

    public Globals.Placement GetAlignment()
    {
        return this.alignment;
    }

    /// <summary>
    /// The value is not checked against the defined Placement members.
    /// </summary>
    public void SetAlignment(Globals.Placement value)
    {
        this.alignment = value;
    }

    public int GetPrimaryBorderWidth()
    {
        return this.primaryBorderWidth;
    }

    /// <summary>
    /// Like the other setters here, this stores the value as given with no range check, so zero or
    /// negative widths pass through to SaveToFile unchanged.
    /// </summary>
    public void SetPrimaryBorderWidth(int value)
    {
        this.primaryBorderWidth = value;
    }

    public string GetOutputFolder()
    {
        return this.outputFolder;
    }

    public void SetOutputFolder(string value)
    {
        this.outputFolder = value;
    }

    public int GetImageTypeIndex()
    {
        return this.imageTypeIndex;
    }

    /// <summary>
    /// Saved as an integer with no bound check. The default and the load fallback are both 1.
    /// </summary>
    public void SetImageTypeIndex(int value)
    {
        this.imageTypeIndex = value;
    }

    public string GetSeparatorImageFile()
    {
        return this.separatorImageFile;
    }

    /// <summary>
    /// Stored untrimmed when set directly. Only LoadFromFile trims the text.
    /// </summary>
    public void SetSeparatorImageFile(string value)
    {
        this.separatorImageFile = value;
    }

    public string GetArrowImageFile()
    {
        return this.arrowImageFile;
    }

    public void SetArrowImageFile(string value)
    {
        this.arrowImageFile = value;
    }

    public string GetShadowImageFile()
    {
        return this.shadowImageFile;
    }

    public void SetShadowImageFile(string value)
    {
        this.shadowImageFile = value;
    }

    public bool GetShowArrows()
    {
        return this.showArrows;
    }

    /// <summary>
    /// The default is true, and true is also used when the saved text fails bool.Parse.
    /// </summary>
    public void SetShowArrows(bool value)
    {
        this.showArrows = value;
    }

    public bool GetShowShadows()
    {
        return this.showShadows;
    }

    public void SetShowShadows(bool value)
    {
        this.showShadows = value;
    }

    public int GetTitleBorderWidth()
    {
        return this.titleBorderWidth;
    }

    /// <summary>
    /// Default and load fallback 2.
    /// </summary>
    public void SetTitleBorderWidth(int value)
    {
        this.titleBorderWidth = value;
    }

    public Color GetTitleBackColor()
    {
        return this.titleBackColor;
    }

    /// <summary>
    /// Default and load fallback White.
    /// </summary>
    public void SetTitleBackColor(Color value)
    {
        this.titleBackColor = value;
    }

    public int GetTitleCornerRadius()
    {
        return this.titleCornerRadius;
    }

    /// <summary>
    /// Default and load fallback 1.
    /// </summary>
    public void SetTitleCornerRadius(int value)
    {
        this.titleCornerRadius = value;
    }

    public Color GetTitleColor()
    {
        return this.titleColor;
    }

    /// <summary>
    /// Default and load fallback Gray.
    /// </summary>
    public void SetTitleColor(Color value)
    {
        this.titleColor = value;
    }

    public int GetTertiaryMargin()
    {
        return this.tertiaryMargin;
    }

    /// <summary>
    /// Default and load fallback 2.
    /// </summary>
    public void SetTertiaryMargin(int value)
    {
        this.tertiaryMargin = value;
    }

    public int GetTitleFontSize()
    {
        return this.titleFontSize;
    }

    /// <summary>
    /// Default and load fallback 1.
    /// </summary>
    public void SetTitleFontSize(int value)
    {
        this.titleFontSize = value;
    }

    public string GetFontFamily()
    {
        return this.fontFamily;
    }

    /// <summary>
    /// Only the family name is stored. No Font is created from it here, so this does not check that
    /// the font is available.
    /// </summary>
    public void SetFontFamily(string value)
    {
        this.fontFamily = value;
    }

    public int GetFontSize()
    {
        return this.fontSize;
    }

    /// <summary>
    /// Used by GetScaledMaxWidth when it is not smaller than TextFontSize. A value of 0 then makes
    /// that width 0.
    /// </summary>
    public void SetFontSize(int value)
    {
        this.fontSize = value;
    }

    public bool GetBold()
    {
        return this.bold;
    }

    /// <summary>
    /// Bold, Italic and Underline are kept as three independent flags, each saved as its own node,
    /// not combined into a FontStyle.
    /// </summary>
    public void SetBold(bool value)
    {
        this.bold = value;
    }

    public bool GetItalic()
    {
        return this.italic;
    }

    public void SetItalic(bool value)
    {
        this.italic = value;
    }

    public bool GetUnderline()
    {
        return this.underline;
    }

    public void SetUnderline(bool value)
    {
        this.underline = value;
    }

    public Color GetFontColor()
    {
        return this.fontColor;
    }

    /// <summary>
    /// Default and load fallback Black.
    /// </summary>
    public void SetFontColor(Color value)
    {
        this.fontColor = value;
    }

    public Color GetBackColor()
    {
        return this.backColor;
    }

    /// <summary>
    /// Default and load fallback White.
    /// </summary>
    public void SetBackColor(Color value)
    {
        this.backColor = value;
    }

    public Color GetShadowColor()
    {
        return this.shadowColor;
    }

    /// <summary>
    /// Default and load fallback White.
    /// </summary>
    public void SetShadowColor(Color value)
    {
        this.shadowColor = value;
    }

    public string GetTextFontFamily()
    {
        return this.textFontFamily;
    }

    /// <summary>
    /// Starts from the same ResourceStrings.pk argument as FontFamily.
    /// </summary>
    public void SetTextFontFamily(string value)
    {
        this.textFontFamily = value;
    }

    public int GetTextFontSize()
    {
        return this.textFontSize;
    }

    /// <summary>
    /// Used by GetScaledMaxWidth only when it is larger than FontSize.
    /// </summary>
    public void SetTextFontSize(int value)
    {
        this.textFontSize = value;
    }

    public bool GetTextBold()
    {
        return this.textBold;
    }

    /// <summary>
    /// The text style flags mirror Bold, Italic and Underline and are saved as separate nodes, each
    /// falling back to false.
    /// </summary>
    public void SetTextBold(bool value)
    {
        this.textBold = value;
    }

    public bool GetTextItalic()
    {
        return this.textItalic;
    }

    public void SetTextItalic(bool value)
    {
        this.textItalic = value;
    }

    public bool GetTextUnderline()
    {
        return this.textUnderline;
    }

    public void SetTextUnderline(bool value)
    {
        this.textUnderline = value;
    }

    public Color GetTextColor()
    {
        return this.textColor;
    }

    /// <summary>
    /// Default and load fallback Black.
    /// </summary>
    public void SetTextColor(Color value)
    {
        this.textColor = value;
    }

    public Color GetTextBackColor()
    {
        return this.textBackColor;
    }

    /// <summary>
    /// Default and load fallback are RGB 190, 210, 214, fully opaque.
    /// </summary>
    public void SetTextBackColor(Color value)
    {
        this.textBackColor = value;
    }

    public Color GetTextShadowColor()
    {
        return this.textShadowColor;
    }

    /// <summary>
    /// Default and load fallback are RGB 214, 238, 244, fully opaque.
    /// </summary>
    public void SetTextShadowColor(Color value)
    {
        this.textShadowColor = value;
    }
}
