/*
 * Holds one button's design settings in private fields behind paired getter and setter methods,
 * and moves them to and from XML through XmlSettingsStore, using keys fetched with
 * ResourceStrings.pk. The constructor and Deserialize both start from ResetToDefaults, which
 * assigns every field of the class. Saving runs SaveToFile, which asks Serialize for the XML body,
 * wraps it in a root element and hands it to a second store that writes the file. Loading runs
 * LoadFile, which reads the whole file as text and passes it with its path to Deserialize.
 * DeclareLayout declares 99 keys, Serialize writes 99 values and Deserialize reads 99, so a new
 * saved property needs an entry in all three, and Clone gives a shallow copy.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;

/// <summary>
/// Complete design state for one button. Each property is a getter/setter method pair over a
/// private field. Only the ImageFile and ButtonImageFile setters change what they are given; every other
/// setter stores its value with no range check, so negative sizes or alpha values outside 0 to 255
/// are kept as they are. DeclareLayout declares the stored layout, Serialize writes it and Deserialize
/// reads it back.
/// </summary>
public sealed class Appearance
{
    //=======================
    // PRIVATE MEMBERS
    //=======================

    private bool isDirty;
    /// <summary>
    /// Fields declared without an initializer start at the C# defaults (false, 0 or null, and for
    /// an enum field its member with value 0) until the constructor's ResetToDefaults call gives
    /// each one its working value.
    /// </summary>
    private bool isEnabled;
    private bool isTextOutlined;
    /// <summary>
    /// shapeKind, primaryMode and the other enum fields are saved as ints and cast back to their
    /// enum on load, so the numeric value of each member is part of the stored format.
    /// </summary>
    private Button_Shop.Globals.ShapeType shapeKind;
    private Button_Shop.Globals.BackgroundKind primaryMode;
    private Button_Shop.Globals.GRADIENT_DIRECTION gradientDirection;
    /// <summary>
    /// primaryWrapMode is a GDI+ WrapMode from System.Drawing.Drawing2D and, like the project
    /// enums, goes into the XML as an int.
    /// </summary>
    private WrapMode primaryWrapMode;
    private Bitmap backgroundImage;
    /// <summary>
    /// adjustedBackgroundImage, scaledIconImage, imageOverlay, adjustedButtonImage and
    /// adjustedSecondaryImage are set to null by ResetToDefaults and never read by Deserialize, so
    /// after every load they hold null until something sets them again.
    /// </summary>
    private Bitmap adjustedBackgroundImage;
    private Bitmap croppedBackgroundImage;
    private bool hasRandomBackgroundOffset;
    /// <summary>
    /// The brightness fields take any int, with 0 as the value from both ResetToDefaults and
    /// Deserialize's fallbacks.
    /// </summary>
    private int backgroundImageBrightness;
    private bool hasGlow;
    private bool isPulsing;
    private bool isGrayscale;
    private Bitmap iconImage;
    private Bitmap scaledIconImage;
    /// <summary>
    /// iconAlignment and overlayAlignment share the ICON_ALIGN type, but only iconAlignment is
    /// saved and loaded.
    /// </summary>
    private Button_Shop.Globals.ICON_ALIGN iconAlignment;
    private int iconOffsetX;
    private int iconOffsetY;
    private Bitmap imageOverlay;
    private Button_Shop.Globals.ICON_ALIGN overlayAlignment;
    private int overlayOffsetX;
    private int overlayOffsetY;
    private bool hasIconShadow;
    private bool hasBorder;
    private bool isTextRotated;
    private bool hasReflection;
    /// <summary>
    /// reflectionGap has no initializer; ResetToDefaults and Deserialize's fallback both give it 0.
    /// </summary>
    private int reflectionGap;
    private bool resizeIcon;
    private bool hasCustomEffectSize;
    private bool isEffectInverted;
    private bool isImageButton;
    private Bitmap buttonImage;
    private Bitmap adjustedButtonImage;
    private int buttonImageBrightness;
    /// <summary>
    /// secondaryGradientDirection and secondaryWrapMode have no initializer; ResetToDefaults sets
    /// them to VERTICAL and Tile, the same values it gives their primary counterparts.
    /// </summary>
    private Button_Shop.Globals.GRADIENT_DIRECTION secondaryGradientDirection;
    private WrapMode secondaryWrapMode;
    private Bitmap secondaryImage;
    private Bitmap adjustedSecondaryImage;
    private int secondaryImageBrightness;

    /// <summary>
    /// These initializers run before the constructor body, and ResetToDefaults then assigns every
    /// field again, so where the two differ the ResetToDefaults value wins. name, for one, starts
    /// as an empty string here but leaves the constructor holding ResourceStrings.pk(-1027693738).
    /// A default therefore has to be changed in ResetToDefaults and in Deserialize's matching
    /// fallback; changing it here alone has no effect on a constructed object.
    /// </summary>
    private string name = "";
    /// <summary>
    /// filePath is the base for the relative names ImageFile and ButtonImageFile resolve.
    /// Deserialize sets it to the loaded file's path, and Serialize never writes it.
    /// </summary>
    private string filePath = "";
    private bool isVisible = true;
    /// <summary>
    /// caption and Name both take resource id -1027693738 in ResetToDefaults, while the Font
    /// object is built from a different id, -1027674275.
    /// </summary>
    private string caption = ResourceStrings.pk(-1027693738);
    /// <summary>
    /// The Font built here is replaced when the constructor's ResetToDefaults assigns a fresh one
    /// from the same id, size 18 and bold style, so the object in use after construction is the one
    /// ResetToDefaults made.
    /// </summary>
    private Font font = new Font(ResourceStrings.pk(-1027674275), 18, FontStyle.Bold);
    private Color foreColor = Color.White;
    private Button_Shop.Globals.TEXT_ALIGN textAlignment = Button_Shop.Globals.TEXT_ALIGN.CENTER;
    private Button_Shop.Globals.TEXT_VALIGN textVerticalAlignment = Button_Shop.Globals.TEXT_VALIGN.CENTER;
    private int textOffsetX = 1;
    private int textOffsetY = 1;
    private int textOutlineWidth = 1;
    private bool hasTextShadow = true;
    private int textShadowOffsetX = 1;
    private int textShadowOffsetY = 1;
    private Color textShadowColor = Color.Black;
    private int textShadowOpacity = 100;
    private bool sizeToText = true;
    /// <summary>
    /// DefaultButtonHeight and DefaultButtonWidth from Button_Shop.Globals serve here, in
    /// ResetToDefaults and as Deserialize's fallbacks, so one change there moves all three.
    /// </summary>
    private int buttonHeight = Button_Shop.Globals.DefaultButtonHeight;
    private int buttonWidth = Button_Shop.Globals.DefaultButtonWidth;
    private int cornerSize = 20;
    private Color gradientStartColor = Color.Black;
    private Color gradientEndColor = Color.Black;
    /// <summary>
    /// imageFile is assigned only through the ImageFile setter, so it holds an empty string, a
    /// rooted path that existed when set, or FilePath's directory joined to a relative name that
    /// existed when set.
    /// </summary>
    private string imageFile = "";
    private int backgroundImageScaleX = 100;
    private int backgroundImageScaleY = 100;
    private Button_Shop.Globals.FillEffect fillEffect = Button_Shop.Globals.FillEffect.SOLID;
    private Color effectColor = Color.White;
    private int effectOpacity = 67;
    private bool hasDropShadow = true;
    private int dropShadowOffsetX = 2;
    private int dropShadowOffsetY = 2;
    private Color dropShadowColor = Color.Black;
    private int dropShadowOpacity = 50;
    private Color glowColor = Color.Yellow;
    private int glowSize = 10;
    private bool hasOutline = true;
    /// <summary>
    /// Color.FromArgb with three arguments gives an opaque color, alpha 255.
    /// </summary>
    private Color outlineColor = Color.FromArgb(77, 79, 81);
    private int outlineWidth = 1;
    private string iconFile = "";
    private int iconOpacity = 100;
    private int overlayOpacity = 100;
    private int iconShadowOffsetX = 1;
    private int iconShadowOffsetY = 1;
    private Color iconShadowColor = Color.Black;
    private int iconShadowOpacity = 50;
    private Color borderColor = Color.Gold;
    private int borderWidth = 2;
    private bool hasGloss = true;
    private Color glossColor = Color.Blue;
    private int glossOpacity = 100;
    private int glossCenterX = 50;
    private int glossCenterY = 100;
    /// <summary>
    /// textAngle keeps its 45 even while isTextRotated is false, so the angle is stored and
    /// survives rotation being switched off and on.
    /// </summary>
    private int textAngle = 45;
    private int reflectionOpacity = 40;
    private int iconWidth = 32;
    private int iconHeight = 32;
    private int effectInset = 2;
    private int effectLevel = 50;
    private string buttonImageFile = "";
    private string linkDescription = "";
    private string linkSource = "";
    private string linkTarget = "";
    /// <summary>
    /// secondaryMode starts at SOLID, while primaryMode is reset to NONE.
    /// </summary>
    private Button_Shop.Globals.BackgroundKind secondaryMode = Button_Shop.Globals.BackgroundKind.SOLID;
    private Color secondaryGradientStartColor = Color.White;
    private Color secondaryGradientEndColor = Color.White;
    private string secondaryImageFile = "";
    private int secondaryImageScaleX = 100;
    private int secondaryImageScaleY = 100;

    //=======================
    // PUBLIC METHODS
    //=======================

    // Constructor
    public Appearance()
    {
        // Every field is assigned again here, so a new object carries the ResetToDefaults values
        // rather than the field initializers wherever the two differ.
        ResetToDefaults();
    }

    // Restores all default values
    public void ResetToDefaults()
    {
        // Bold is used for the default font below; Deserialize repeats the same local for its
        // fallback font.
        FontStyle style = FontStyle.Bold;

        // Name gets a resource string, not the empty initializer, and Caption further down uses
        // the same resource id.
        Name(ResourceStrings.pk(-1027693738));
        // A reset object is neither dirty nor enabled; Deserialize then overrides both from the
        // stored values or their false fallbacks.
        IsDirty(false);
        IsEnabled(false);
        // FilePath is cleared here. ImageFile and ButtonImageFile are reset to empty further down, and
        // an empty value skips the path lookup, so their order in this method has no effect. Order
        // does matter in Deserialize.
        FilePath("");
        IsVisible(true);
        Caption(ResourceStrings.pk(-1027693738));
        // A new Font is created on every call, and the one it replaces is not disposed here.
        // Deserialize disposes the Font made here once the loaded Font is a different object.
        Font(new Font(ResourceStrings.pk(-1027674275), 18, style));
        ForeColor(Color.White);
        TextAlignment(Button_Shop.Globals.TEXT_ALIGN.CENTER);
        TextVerticalAlignment(Button_Shop.Globals.TEXT_VALIGN.CENTER);
        TextOffsetX(1);
        TextOffsetY(1);
        IsTextOutlined(false);
        TextOutlineWidth(1);
        HasTextShadow(true);
        TextShadowOffsetX(1);
        TextShadowOffsetY(1);
        TextShadowColor(Color.Black);
        TextShadowOpacity(100);
        SizeToText(true);
        ButtonHeight(Button_Shop.Globals.DefaultButtonHeight);
        ButtonWidth(Button_Shop.Globals.DefaultButtonWidth);
        CornerSize(20);
        // ShapeKind is set to NONE here, while Deserialize's fallback for a missing key is the
        // enum member with value 0.
        ShapeKind(Button_Shop.Globals.ShapeType.NONE);
        PrimaryMode(Button_Shop.Globals.BackgroundKind.NONE);
        GradientStartColor(Color.Black);
        GradientEndColor(Color.Black);
        GradientDirection(Button_Shop.Globals.GRADIENT_DIRECTION.VERTICAL);
        PrimaryWrapMode(WrapMode.Tile);
        ImageFile("");
        // The Bitmap fields are set to null rather than disposed, so an object made by Clone that
        // still refers to the same Bitmap can go on using it.
        BackgroundImage(null);
        AdjustedBackgroundImage(null);
        CroppedBackgroundImage(null);
        HasRandomBackgroundOffset(false);
        BackgroundImageScaleX(100);
        BackgroundImageScaleY(100);
        BackgroundImageBrightness(0);
        FillEffect(Button_Shop.Globals.FillEffect.SOLID);
        EffectColor(Color.White);
        EffectOpacity(67);
        HasDropShadow(true);
        DropShadowOffsetX(2);
        DropShadowOffsetY(2);
        DropShadowColor(Color.Black);
        DropShadowOpacity(50);
        HasGlow(false);
        GlowColor(Color.Yellow);
        GlowSize(10);
        HasOutline(true);
        OutlineColor(Color.FromArgb(77, 79, 81));
        OutlineWidth(1);
        IsPulsing(false);
        IsGrayscale(false);
        IconFile("");
        // IconImage and ScaledIconImage both start null, and only IconImage is read back from a
        // file.
        IconImage(null);
        ScaledIconImage(null);
        IconAlignment(Button_Shop.Globals.ICON_ALIGN.LEFT);
        IconOpacity(100);
        IconOffsetX(0);
        IconOffsetY(0);
        // The overlay fields are not saved, so the values set here for ImageOverlay,
        // OverlayAlignment, OverlayOpacity and the two offsets are the ones every loaded object
        // ends up with.
        ImageOverlay(null);
        OverlayAlignment(Button_Shop.Globals.ICON_ALIGN.LEFT);
        OverlayOpacity(100);
        OverlayOffsetX(0);
        OverlayOffsetY(0);
        HasIconShadow(false);
        IconShadowOffsetX(1);
        IconShadowOffsetY(1);
        IconShadowColor(Color.Black);
        IconShadowOpacity(50);
        HasBorder(false);
        BorderColor(Color.Gold);
        BorderWidth(2);
        HasGloss(true);
        GlossColor(Color.Blue);
        GlossOpacity(100);
        GlossCenterX(50);
        GlossCenterY(100);
        IsTextRotated(false);
        TextAngle(45);
        HasReflection(false);
        ReflectionOpacity(40);
        ReflectionGap(0);
        ResizeIcon(false);
        IconWidth(32);
        IconHeight(32);
        HasCustomEffectSize(false);
        EffectInset(2);
        EffectLevel(50);
        IsEffectInverted(false);
        IsImageButton(false);
        ButtonImageFile("");
        ButtonImage(null);
        AdjustedButtonImage(null);
        ButtonImageBrightness(0);
        LinkDescription("");
        LinkSource("");
        LinkTarget("");
        SecondaryMode(Button_Shop.Globals.BackgroundKind.SOLID);
        SecondaryGradientStartColor(Color.White);
        SecondaryGradientEndColor(Color.White);
        SecondaryGradientDirection(Button_Shop.Globals.GRADIENT_DIRECTION.VERTICAL);
        SecondaryWrapMode(WrapMode.Tile);
        SecondaryImageFile("");
        SecondaryImage(null);
        AdjustedSecondaryImage(null);
        SecondaryImageScaleX(100);
        SecondaryImageScaleY(100);
        // SecondaryImageBrightness is the last assignment, and by this point every field of the
        // class has been set.
        SecondaryImageBrightness(0);
    }

    // Declares the layout of the settings store
    public void DeclareLayout(XmlSettingsStore store)
    {
        // Declares the store's layout and reads no property. It must run on a store before
        // LoadFromPendingXml or TryLoad, which is how Serialize and Deserialize use it. The list
        // opens with BeginSection on key -1027720556, and EndSection on the same key closes it.
        store.BeginSection(ResourceStrings.pk(-1027720556));
        // Each AddElement names one saved property, 99 in all, matching the 99 WriteValue calls in
        // Serialize and the 99 ReadValue calls in Deserialize. -1027720543 here is the key Name is
        // written and read under.
        store.AddElement(ResourceStrings.pk(-1027720543));
        store.AddElement(ResourceStrings.pk(-1027720500));
        store.AddElement(ResourceStrings.pk(-1027720491));
        store.AddElement(ResourceStrings.pk(-1027720478));
        store.AddElement(ResourceStrings.pk(-1027684523));
        store.AddElement(ResourceStrings.pk(-1027685955));
        store.AddElement(ResourceStrings.pk(-1027720945));
        store.AddElement(ResourceStrings.pk(-1027720929));
        store.AddElement(ResourceStrings.pk(-1027720921));
        store.AddElement(ResourceStrings.pk(-1027720884));
        store.AddElement(ResourceStrings.pk(-1027720870));
        store.AddElement(ResourceStrings.pk(-1027720856));
        store.AddElement(ResourceStrings.pk(-1027720842));
        store.AddElement(ResourceStrings.pk(-1027720832));
        store.AddElement(ResourceStrings.pk(-1027722867));
        store.AddElement(ResourceStrings.pk(-1027722858));
        store.AddElement(ResourceStrings.pk(-1027720766));
        store.AddElement(ResourceStrings.pk(-1027720724));
        store.AddElement(ResourceStrings.pk(-1027722845));
        store.AddElement(ResourceStrings.pk(-1027721189));
        store.AddElement(ResourceStrings.pk(-1027721178));
        store.AddElement(ResourceStrings.pk(-1027721164));
        store.AddElement(ResourceStrings.pk(-1027721126));
        store.AddElement(ResourceStrings.pk(-1027721109));
        store.AddElement(ResourceStrings.pk(-1027721093));
        store.AddElement(ResourceStrings.pk(-1027721086));
        store.AddElement(ResourceStrings.pk(-1027721041));
        store.AddElement(ResourceStrings.pk(-1027721039));
        store.AddElement(ResourceStrings.pk(-1027720997));
        store.AddElement(ResourceStrings.pk(-1027720986));
        store.AddElement(ResourceStrings.pk(-1027719413));
        store.AddElement(ResourceStrings.pk(-1027719382));
        store.AddElement(ResourceStrings.pk(-1027719371));
        store.AddElement(ResourceStrings.pk(-1027719360));
        store.AddElement(ResourceStrings.pk(-1027719316));
        store.AddElement(ResourceStrings.pk(-1027719299));
        store.AddElement(ResourceStrings.pk(-1027719286));
        store.AddElement(ResourceStrings.pk(-1027719278));
        store.AddElement(ResourceStrings.pk(-1027719246));
        store.AddElement(ResourceStrings.pk(-1027719204));
        store.AddElement(ResourceStrings.pk(-1027719193));
        store.AddElement(ResourceStrings.pk(-1027719666));
        store.AddElement(ResourceStrings.pk(-1027719658));
        store.AddElement(ResourceStrings.pk(-1027719626));
        store.AddElement(ResourceStrings.pk(-1027719614));
        store.AddElement(ResourceStrings.pk(-1027719572));
        store.AddElement(ResourceStrings.pk(-1027719559));
        store.AddElement(ResourceStrings.pk(-1027719549));
        store.AddElement(ResourceStrings.pk(-1027719509));
        store.AddElement(ResourceStrings.pk(-1027719502));
        store.AddElement(ResourceStrings.pk(-1027719485));
        store.AddElement(ResourceStrings.pk(-1027719442));
        store.AddElement(ResourceStrings.pk(-1027719427));
        store.AddElement(ResourceStrings.pk(-1027719933));
        store.AddElement(ResourceStrings.pk(-1027719893));
        store.AddElement(ResourceStrings.pk(-1027719885));
        store.AddElement(ResourceStrings.pk(-1027719871));
        store.AddElement(ResourceStrings.pk(-1027719825));
        store.AddElement(ResourceStrings.pk(-1027719813));
        store.AddElement(ResourceStrings.pk(-1027719804));
        store.AddElement(ResourceStrings.pk(-1027719791));
        store.AddElement(ResourceStrings.pk(-1027719749));
        store.AddElement(ResourceStrings.pk(-1027719715));
        store.AddElement(ResourceStrings.pk(-1027719712));
        store.AddElement(ResourceStrings.pk(-1027722804));
        store.AddElement(ResourceStrings.pk(-1027720151));
        store.AddElement(ResourceStrings.pk(-1027720116));
        store.AddElement(ResourceStrings.pk(-1027720111));
        // Serialize writes these keys in a different order: GlossCenterX (-1027720003) and
        // GlossCenterY (-1027719973) go before IsTextRotated (-1027720054) and TextAngle
        // (-1027720044), while this list declares the rotation keys first.
        store.AddElement(ResourceStrings.pk(-1027720054));
        store.AddElement(ResourceStrings.pk(-1027720044));
        store.AddElement(ResourceStrings.pk(-1027720003));
        store.AddElement(ResourceStrings.pk(-1027719973));
        store.AddElement(ResourceStrings.pk(-1027719941));
        store.AddElement(ResourceStrings.pk(-1027722491));
        store.AddElement(ResourceStrings.pk(-1027722454));
        store.AddElement(ResourceStrings.pk(-1027722447));
        store.AddElement(ResourceStrings.pk(-1027722402));
        store.AddElement(ResourceStrings.pk(-1027722392));
        store.AddElement(ResourceStrings.pk(-1027722381));
        store.AddElement(ResourceStrings.pk(-1027722367));
        store.AddElement(ResourceStrings.pk(-1027722324));
        store.AddElement(ResourceStrings.pk(-1027722310));
        store.AddElement(ResourceStrings.pk(-1027722296));
        store.AddElement(ResourceStrings.pk(-1027722283));
        store.AddElement(ResourceStrings.pk(-1027722245));
        store.AddElement(ResourceStrings.pk(-1027722728));
        store.AddElement(ResourceStrings.pk(-1027722715));
        store.AddElement(ResourceStrings.pk(-1027722700));
        store.AddElement(ResourceStrings.pk(-1027722687));
        store.AddElement(ResourceStrings.pk(-1027722672));
        store.AddElement(ResourceStrings.pk(-1027722627));
        store.AddElement(ResourceStrings.pk(-1027722624));
        store.AddElement(ResourceStrings.pk(-1027722583));
        store.AddElement(ResourceStrings.pk(-1027722553));
        store.AddElement(ResourceStrings.pk(-1027722521));
        store.AddElement(ResourceStrings.pk(-1027723000));
        store.AddElement(ResourceStrings.pk(-1027722973));
        store.AddElement(ResourceStrings.pk(-1027722940));
        // The last element, -1027722906, belongs to SecondaryImageBrightness, the last value
        // Serialize writes and Deserialize reads.
        store.AddElement(ResourceStrings.pk(-1027722906));
        // SaveToFile uses this same key, lowercased, as the name of the root element it wraps
        // around the serialized body.
        store.EndSection(ResourceStrings.pk(-1027720556));
    }

    /// <summary>
    /// Serializes this object, then hands the XML text and the target path, file, to a second
    /// store, which writes it. The visible argument is saved in place of IsVisible().
    /// </summary>
    public bool SaveToFile(string file, bool visible)
    {
        // Serialize runs on its own store before this one is built and returns only the body, so the
        // body goes back under the root element DeclareLayout opens, the layout LoadFile reads.
        XmlSettingsStore fileStore = new XmlSettingsStore(file, "<" + ResourceStrings.pk(-1027720556).ToLower() + ">" + Serialize(file, visible) + "</" + ResourceStrings.pk(-1027720556).ToLower() + ">");
        // TryLoad parses the wrapped text into fileStore before the save. Its bool is not looked
        // at, and only the save result reaches the caller.
        fileStore.TryLoad();
        // The returned value is the only success signal the caller gets, true or false as TrySave
        // reports it for the path given in file.
        return fileStore.TrySave();
    }

    /// <summary>
    /// Produces the settings as XML text. The visible argument stands in for IsVisible(). FilePath,
    /// AdjustedBackgroundImage, ScaledIconImage, ImageOverlay, OverlayOpacity, AdjustedButtonImage,
    /// AdjustedSecondaryImage, OverlayAlignment, OverlayOffsetX and OverlayOffsetY are never written, so
    /// after Deserialize they hold their ResetToDefaults values.
    /// </summary>
    public string Serialize(string file, bool visible)
    {
        // This store gets only the path and no text; the values it ends up holding are the ones
        // set by the WriteValue calls below.
        XmlSettingsStore store = new XmlSettingsStore(file);

        // Setting properties
        DeclareLayout(store);
        // DeclareLayout must come first so the declared layout exists when the pending XML is loaded and
        // the values below are added.
        store.LoadFromPendingXml();
        // Every key here must match the key Deserialize reads for the same property. For example,
        // TextShadowOffsetX uses -1027722867 in both methods. Name, Caption and LinkSource pass
        // through EscapeText here and through UnescapeText when read back, so change either side only together
        // with the other.
        store.WriteValue(ResourceStrings.pk(-1027720543), Button_Shop.Globals.EscapeText(Name()), string.Empty);
        // IsDirty is written as it stands, so a file saved while dirty reloads with IsDirty true,
        // and a missing key reloads as false.
        store.WriteValue(ResourceStrings.pk(-1027720500), IsDirty(), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027720491), IsEnabled(), string.Empty);
        // Because visible replaces IsVisible() on the way out, saving with visible false gives a
        // reloaded object with IsVisible false, whatever this object held.
        store.WriteValue(ResourceStrings.pk(-1027720478), visible, string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027684523), Button_Shop.Globals.EscapeText(Caption()), string.Empty);
        // The Font object itself is passed to the store, and Deserialize casts what ReadValue
        // returns for this key straight back to Font.
        store.WriteValue(ResourceStrings.pk(-1027685955), Font(), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027720945), ForeColor(), string.Empty);
        // Enums go out as ints, so reordering or renumbering TEXT_ALIGN, or any other enum saved
        // below, changes what files that were already saved load as.
        store.WriteValue(ResourceStrings.pk(-1027720929), (int)TextAlignment(), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027720921), (int)TextVerticalAlignment(), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027720884), TextOffsetX(), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027720870), TextOffsetY(), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027720856), IsTextOutlined(), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027720842), TextOutlineWidth(), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027720832), HasTextShadow(), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027722867), TextShadowOffsetX(), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027722858), TextShadowOffsetY(), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027720766), TextShadowColor(), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027720724), TextShadowOpacity(), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027722845), SizeToText(), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027721189), ButtonHeight(), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027721178), ButtonWidth(), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027721164), CornerSize(), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027721126), (int)ShapeKind(), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027721109), (int)PrimaryMode(), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027721093), GradientStartColor(), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027721086), GradientEndColor(), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027721041), (int)GradientDirection(), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027721039), (int)PrimaryWrapMode(), string.Empty);
        // ImageFile already holds the resolved path, which is rooted whenever FilePath's directory
        // was rooted. On reload, the setter's rooted branch then checks that exact path, and a
        // file moved since the save reloads as empty.
        store.WriteValue(ResourceStrings.pk(-1027720997), ImageFile(), string.Empty);
        // Bitmaps go through EncodeBitmap when saved and DecodeBitmap when loaded, and the two calls must stay a
        // matched pair. Only BackgroundImage, CroppedBackgroundImage, IconImage, ButtonImage and
        // SecondaryImage are written.
        store.WriteValue(ResourceStrings.pk(-1027720986), Button_Shop.Globals.EncodeBitmap(BackgroundImage()), string.Empty);
        // CroppedBackgroundImage is saved next to BackgroundImage, so both bitmaps come back from
        // the file as they were encoded.
        store.WriteValue(ResourceStrings.pk(-1027719413), Button_Shop.Globals.EncodeBitmap(CroppedBackgroundImage()), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027719382), HasRandomBackgroundOffset(), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027719371), BackgroundImageScaleX(), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027719360), BackgroundImageScaleY(), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027719316), BackgroundImageBrightness(), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027719299), (int)FillEffect(), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027719286), EffectColor(), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027719278), EffectOpacity(), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027719246), HasDropShadow(), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027719204), DropShadowOffsetX(), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027719193), DropShadowOffsetY(), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027719666), DropShadowColor(), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027719658), DropShadowOpacity(), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027719626), HasGlow(), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027719614), GlowColor(), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027719572), GlowSize(), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027719559), HasOutline(), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027719549), OutlineColor(), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027719509), OutlineWidth(), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027719502), IsPulsing(), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027719485), IsGrayscale(), string.Empty);
        // IconFile is written as stored, and because its setter does no resolving, a relative name
        // is still relative after a reload.
        store.WriteValue(ResourceStrings.pk(-1027719442), IconFile(), string.Empty);
        // IconImage is saved but ScaledIconImage is not, so the scaled icon is null after
        // Deserialize.
        store.WriteValue(ResourceStrings.pk(-1027719427), Button_Shop.Globals.EncodeBitmap(IconImage()), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027719933), (int)IconAlignment(), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027719893), IconOpacity(), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027719885), IconOffsetX(), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027719871), IconOffsetY(), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027719825), HasIconShadow(), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027719813), IconShadowOffsetX(), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027719804), IconShadowOffsetY(), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027719791), IconShadowColor(), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027719749), IconShadowOpacity(), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027719715), HasBorder(), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027719712), BorderColor(), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027722804), BorderWidth(), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027720151), HasGloss(), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027720116), GlossColor(), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027720111), GlossOpacity(), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027720003), GlossCenterX(), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027719973), GlossCenterY(), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027720054), IsTextRotated(), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027720044), TextAngle(), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027719941), HasReflection(), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027722491), ReflectionOpacity(), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027722454), ReflectionGap(), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027722447), ResizeIcon(), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027722402), IconWidth(), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027722392), IconHeight(), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027722381), HasCustomEffectSize(), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027722367), EffectInset(), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027722324), EffectLevel(), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027722310), IsEffectInverted(), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027722296), IsImageButton(), string.Empty);
        // ButtonImageFile is written in resolved form, like ImageFile above, and is checked
        // against the disk again when read back.
        store.WriteValue(ResourceStrings.pk(-1027722283), ButtonImageFile(), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027722245), Button_Shop.Globals.EncodeBitmap(ButtonImage()), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027722728), ButtonImageBrightness(), string.Empty);
        // Of the three link strings only LinkSource goes through EscapeText. LinkDescription here
        // and LinkTarget below are written as they are and read back without UnescapeText.
        store.WriteValue(ResourceStrings.pk(-1027722715), LinkDescription(), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027722700), Button_Shop.Globals.EscapeText(LinkSource()), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027722687), LinkTarget(), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027722672), (int)SecondaryMode(), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027722627), SecondaryGradientStartColor(), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027722624), SecondaryGradientEndColor(), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027722583), (int)SecondaryGradientDirection(), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027722553), (int)SecondaryWrapMode(), string.Empty);
        // SecondaryImageFile is written verbatim, as IconFile is, since its setter never resolves
        // or clears it.
        store.WriteValue(ResourceStrings.pk(-1027722521), SecondaryImageFile(), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027723000), Button_Shop.Globals.EncodeBitmap(SecondaryImage()), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027722973), SecondaryImageScaleX(), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027722940), SecondaryImageScaleY(), string.Empty);
        store.WriteValue(ResourceStrings.pk(-1027722906), SecondaryImageBrightness(), string.Empty);

        return store.GetBodyXml();
    }

    // Read file and apply data to object
    public bool LoadFile(string file)
    {
        string fileText = "";

        // The StreamReader constructor throws for a missing or unreadable path, so a bad path ends
        // in an exception rather than a false return.
        using (StreamReader streamReader = new StreamReader(file))
        {
            // ReadToEnd takes the whole file at once, and the using block closes the reader before
            // Deserialize runs, even when reading throws.
            fileText = streamReader.ReadToEnd();
        }

        // Gets fileText to object
        return Deserialize(fileText, file);
    }

    // Read string and apply data to object
    public bool Deserialize(string fileText, string file)
    {
        FontStyle style = FontStyle.Bold;

        // Return value
        bool returnval = false;

        // The store is built from text already in memory. file is passed along as well and is also
        // what FilePath receives, the base for relative image names.
        XmlSettingsStore store = new XmlSettingsStore(file, fileText);

        // Init Values
        ResetToDefaults();

        // Set file location and data
        FilePath(file);
        // ResetToDefaults above clears FilePath, so FilePath(file) must follow it. Both must come
        // before ImageFile and ButtonImageFile further down, which resolve relative names against
        // FilePath's directory. DeclareLayout must run before TryLoad so the layout exists when the text
        // is parsed.
        DeclareLayout(store);

        // Read data. Text that cannot be parsed leaves every property at its fallback value, and
        // the result is false.
        returnval = store.TryLoad();

        // Read settings
        Name(Button_Shop.Globals.UnescapeText((string)store.ReadValue(ResourceStrings.pk(-1027720543), ResourceStrings.pk(-1027722800))));
        // Each (bool), (int), (Color), (string) or enum cast below converts the object ReadValue
        // returns, so a value of another type under a key throws InvalidCastException instead of
        // falling back. Here the dirty flag comes back as it was saved, or false when the key is
        // missing.
        IsDirty((bool)store.ReadValue(ResourceStrings.pk(-1027720500), false));
        IsEnabled((bool)store.ReadValue(ResourceStrings.pk(-1027720491), false));
        // IsVisible falls back to true, matching ResetToDefaults; the value under this key is
        // whatever visible argument Serialize was given.
        IsVisible((bool)store.ReadValue(ResourceStrings.pk(-1027720478), true));
        // Caption falls back to -1027693738, the same id ResetToDefaults uses, whereas Name just
        // above falls back to a different id, -1027722800.
        Caption(Button_Shop.Globals.UnescapeText((string)store.ReadValue(ResourceStrings.pk(-1027684523), ResourceStrings.pk(-1027693738))));
        // The reset font and the fallback are released when the stored font replaces them.
        Font resetFont = Font();
        // A second bold size-18 font is built only to serve as ReadValue's fallback for the Font
        // key.
        Font fallbackFont = new Font(ResourceStrings.pk(-1027674275), 18, style);
        // If ReadValue hands back fallbackFont itself, that object becomes the current Font and
        // the check below leaves it undisposed.
        Font((Font)store.ReadValue(ResourceStrings.pk(-1027685955), fallbackFont));
        // Font defines no equality operator, so != compares references, and fallbackFont is
        // disposed only when a different Font came back.
        if (Font() != fallbackFont) fallbackFont.Dispose();
        // resetFont is the one ResetToDefaults created at the top of this method. It is disposed
        // unless ReadValue returned that same object, which it was never given.
        if (Font() != resetFont) resetFont.Dispose();
        ForeColor((Color)store.ReadValue(ResourceStrings.pk(-1027720945), Color.White));
        // Casting a boxed int such as the fallback 1 to an enum succeeds only when int is the
        // enum's underlying type, so that fallback and the saved ints depend on TEXT_ALIGN staying
        // int-based.
        TextAlignment((Button_Shop.Globals.TEXT_ALIGN)store.ReadValue(ResourceStrings.pk(-1027720929), 1));
        TextVerticalAlignment((Button_Shop.Globals.TEXT_VALIGN)store.ReadValue(ResourceStrings.pk(-1027720921), 1));
        TextOffsetX((int)store.ReadValue(ResourceStrings.pk(-1027720884), 1));
        TextOffsetY((int)store.ReadValue(ResourceStrings.pk(-1027720870), 1));
        IsTextOutlined((bool)store.ReadValue(ResourceStrings.pk(-1027720856), false));
        TextOutlineWidth((int)store.ReadValue(ResourceStrings.pk(-1027720842), 1));
        HasTextShadow((bool)store.ReadValue(ResourceStrings.pk(-1027720832), true));
        TextShadowOffsetX((int)store.ReadValue(ResourceStrings.pk(-1027722867), 1));
        TextShadowOffsetY((int)store.ReadValue(ResourceStrings.pk(-1027722858), 1));
        TextShadowColor((Color)store.ReadValue(ResourceStrings.pk(-1027720766), Color.Black));
        TextShadowOpacity((int)store.ReadValue(ResourceStrings.pk(-1027720724), 100));
        SizeToText((bool)store.ReadValue(ResourceStrings.pk(-1027722845), true));
        // Missing size keys fall back to the Globals defaults, the same values ResetToDefaults
        // uses.
        ButtonHeight((int)store.ReadValue(ResourceStrings.pk(-1027721189), Button_Shop.Globals.DefaultButtonHeight));
        ButtonWidth((int)store.ReadValue(ResourceStrings.pk(-1027721178), Button_Shop.Globals.DefaultButtonWidth));
        CornerSize((int)store.ReadValue(ResourceStrings.pk(-1027721164), 20));
        // A missing key yields the member with value 0, which equals ResetToDefaults' NONE only if
        // NONE is 0; PrimaryMode below works the same way.
        ShapeKind((Button_Shop.Globals.ShapeType)store.ReadValue(ResourceStrings.pk(-1027721126), 0));
        PrimaryMode((Button_Shop.Globals.BackgroundKind)store.ReadValue(ResourceStrings.pk(-1027721109), 0));
        GradientStartColor((Color)store.ReadValue(ResourceStrings.pk(-1027721093), Color.Black));
        GradientEndColor((Color)store.ReadValue(ResourceStrings.pk(-1027721086), Color.Black));
        GradientDirection((Button_Shop.Globals.GRADIENT_DIRECTION)store.ReadValue(ResourceStrings.pk(-1027721041), 0));
        // WrapMode.Tile is member 0, so the fallback 0 here gives Tile, the same value
        // ResetToDefaults sets.
        PrimaryWrapMode((WrapMode)store.ReadValue(ResourceStrings.pk(-1027721039), 0));
        // A missing key gives an empty name, which the setter keeps as empty without touching the
        // disk.
        ImageFile((string)store.ReadValue(ResourceStrings.pk(-1027720997), ""));
        // BackgroundImage is decoded from the XML and not loaded from ImageFile, so it still loads
        // when the image file on disk is gone and ImageFile has just been cleared.
        BackgroundImage(Button_Shop.Globals.DecodeBitmap((string)store.ReadValue(ResourceStrings.pk(-1027720986), "")));
        CroppedBackgroundImage(Button_Shop.Globals.DecodeBitmap((string)store.ReadValue(ResourceStrings.pk(-1027719413), "")));
        HasRandomBackgroundOffset((bool)store.ReadValue(ResourceStrings.pk(-1027719382), false));
        BackgroundImageScaleX((int)store.ReadValue(ResourceStrings.pk(-1027719371), 100));
        BackgroundImageScaleY((int)store.ReadValue(ResourceStrings.pk(-1027719360), 100));
        BackgroundImageBrightness((int)store.ReadValue(ResourceStrings.pk(-1027719316), 0));
        // FillEffect and, further down, SecondaryMode fall back to the int 2 here, while
        // ResetToDefaults assigns SOLID. A file missing either key gets the fallback value.
        FillEffect((Button_Shop.Globals.FillEffect)store.ReadValue(ResourceStrings.pk(-1027719299), 2));
        EffectColor((Color)store.ReadValue(ResourceStrings.pk(-1027719286), Color.White));
        EffectOpacity((int)store.ReadValue(ResourceStrings.pk(-1027719278), 67));
        HasDropShadow((bool)store.ReadValue(ResourceStrings.pk(-1027719246), true));
        DropShadowOffsetX((int)store.ReadValue(ResourceStrings.pk(-1027719204), 2));
        DropShadowOffsetY((int)store.ReadValue(ResourceStrings.pk(-1027719193), 2));
        DropShadowColor((Color)store.ReadValue(ResourceStrings.pk(-1027719666), Color.Black));
        DropShadowOpacity((int)store.ReadValue(ResourceStrings.pk(-1027719658), 50));
        HasGlow((bool)store.ReadValue(ResourceStrings.pk(-1027719626), false));
        GlowColor((Color)store.ReadValue(ResourceStrings.pk(-1027719614), Color.Yellow));
        GlowSize((int)store.ReadValue(ResourceStrings.pk(-1027719572), 10));
        HasOutline((bool)store.ReadValue(ResourceStrings.pk(-1027719559), true));
        OutlineColor((Color)store.ReadValue(ResourceStrings.pk(-1027719549), Color.FromArgb(77, 79, 81)));
        OutlineWidth((int)store.ReadValue(ResourceStrings.pk(-1027719509), 1));
        IsPulsing((bool)store.ReadValue(ResourceStrings.pk(-1027719502), false));
        IsGrayscale((bool)store.ReadValue(ResourceStrings.pk(-1027719485), false));
        // IconFile comes back verbatim, and no existence check runs for it.
        IconFile((string)store.ReadValue(ResourceStrings.pk(-1027719442), ""));
        // IconImage is decoded from the XML, while ScaledIconImage keeps the null ResetToDefaults
        // gave it.
        IconImage(Button_Shop.Globals.DecodeBitmap((string)store.ReadValue(ResourceStrings.pk(-1027719427), "")));
        IconAlignment((Button_Shop.Globals.ICON_ALIGN)store.ReadValue(ResourceStrings.pk(-1027719933), 0));
        IconOpacity((int)store.ReadValue(ResourceStrings.pk(-1027719893), 100));
        IconOffsetX((int)store.ReadValue(ResourceStrings.pk(-1027719885), 0));
        IconOffsetY((int)store.ReadValue(ResourceStrings.pk(-1027719871), 0));
        HasIconShadow((bool)store.ReadValue(ResourceStrings.pk(-1027719825), false));
        IconShadowOffsetX((int)store.ReadValue(ResourceStrings.pk(-1027719813), 1));
        IconShadowOffsetY((int)store.ReadValue(ResourceStrings.pk(-1027719804), 1));
        IconShadowColor((Color)store.ReadValue(ResourceStrings.pk(-1027719791), Color.Black));
        IconShadowOpacity((int)store.ReadValue(ResourceStrings.pk(-1027719749), 50));
        HasBorder((bool)store.ReadValue(ResourceStrings.pk(-1027719715), false));
        BorderColor((Color)store.ReadValue(ResourceStrings.pk(-1027719712), Color.Gold));
        BorderWidth((int)store.ReadValue(ResourceStrings.pk(-1027722804), 2));
        HasGloss((bool)store.ReadValue(ResourceStrings.pk(-1027720151), true));
        GlossColor((Color)store.ReadValue(ResourceStrings.pk(-1027720116), Color.Blue));
        GlossOpacity((int)store.ReadValue(ResourceStrings.pk(-1027720111), 100));
        // GlossCenterX and GlossCenterY fall back to 50 and 100, the ResetToDefaults values, if
        // their keys are missing.
        GlossCenterX((int)store.ReadValue(ResourceStrings.pk(-1027720003), 50));
        GlossCenterY((int)store.ReadValue(ResourceStrings.pk(-1027719973), 100));
        IsTextRotated((bool)store.ReadValue(ResourceStrings.pk(-1027720054), false));
        TextAngle((int)store.ReadValue(ResourceStrings.pk(-1027720044), 45));
        HasReflection((bool)store.ReadValue(ResourceStrings.pk(-1027719941), false));
        ReflectionOpacity((int)store.ReadValue(ResourceStrings.pk(-1027722491), 40));
        ReflectionGap((int)store.ReadValue(ResourceStrings.pk(-1027722454), 0));
        ResizeIcon((bool)store.ReadValue(ResourceStrings.pk(-1027722447), false));
        IconWidth((int)store.ReadValue(ResourceStrings.pk(-1027722402), 32));
        IconHeight((int)store.ReadValue(ResourceStrings.pk(-1027722392), 32));
        HasCustomEffectSize((bool)store.ReadValue(ResourceStrings.pk(-1027722381), false));
        EffectInset((int)store.ReadValue(ResourceStrings.pk(-1027722367), 2));
        EffectLevel((int)store.ReadValue(ResourceStrings.pk(-1027722324), 50));
        IsEffectInverted((bool)store.ReadValue(ResourceStrings.pk(-1027722310), false));
        IsImageButton((bool)store.ReadValue(ResourceStrings.pk(-1027722296), false));
        // A stored rooted path is checked in place and cleared when the file is gone, and a
        // relative name is first joined to FilePath's directory.
        ButtonImageFile((string)store.ReadValue(ResourceStrings.pk(-1027722283), ""));
        // ButtonImage comes from the XML, while AdjustedButtonImage stays null after the load.
        ButtonImage(Button_Shop.Globals.DecodeBitmap((string)store.ReadValue(ResourceStrings.pk(-1027722245), "")));
        ButtonImageBrightness((int)store.ReadValue(ResourceStrings.pk(-1027722728), 0));
        // LinkDescription is read without UnescapeText, matching Serialize, which wrote it without
        // EscapeText; LinkTarget below is handled the same way.
        LinkDescription((string)store.ReadValue(ResourceStrings.pk(-1027722715), ""));
        LinkSource(Button_Shop.Globals.UnescapeText((string)store.ReadValue(ResourceStrings.pk(-1027722700), "")));
        LinkTarget((string)store.ReadValue(ResourceStrings.pk(-1027722687), ""));
        SecondaryMode((Button_Shop.Globals.BackgroundKind)store.ReadValue(ResourceStrings.pk(-1027722672), 2));
        SecondaryGradientStartColor((Color)store.ReadValue(ResourceStrings.pk(-1027722627), Color.White));
        SecondaryGradientEndColor((Color)store.ReadValue(ResourceStrings.pk(-1027722624), Color.White));
        // Both secondary enum fallbacks are 0; for WrapMode that is Tile, matching
        // ResetToDefaults.
        SecondaryGradientDirection((Button_Shop.Globals.GRADIENT_DIRECTION)store.ReadValue(ResourceStrings.pk(-1027722583), 0));
        SecondaryWrapMode((WrapMode)store.ReadValue(ResourceStrings.pk(-1027722553), 0));
        // SecondaryImageFile comes back verbatim, as IconFile does.
        SecondaryImageFile((string)store.ReadValue(ResourceStrings.pk(-1027722521), ""));
        // SecondaryImage is the only secondary bitmap read, so AdjustedSecondaryImage keeps the
        // null from ResetToDefaults.
        SecondaryImage(Button_Shop.Globals.DecodeBitmap((string)store.ReadValue(ResourceStrings.pk(-1027723000), "")));
        SecondaryImageScaleX((int)store.ReadValue(ResourceStrings.pk(-1027722973), 100));
        SecondaryImageScaleY((int)store.ReadValue(ResourceStrings.pk(-1027722940), 100));
        // Every read above runs whatever TryLoad returned, so the object is fully set either way
        // and the returned flag reports only the parse.
        SecondaryImageBrightness((int)store.ReadValue(ResourceStrings.pk(-1027722906), 0));
        // End Settings
        return returnval;
    }

    // Returns a copy that is not marked as changed
    public Appearance Clone()
    {
        // MemberwiseClone copies every field value. Colors, numbers and enums become independent,
        // strings are shared but immutable, and Font and every Bitmap field refer to the same
        // objects in both copies.
        Appearance copy = (Appearance)MemberwiseClone();
        // Only the copy's dirty flag is cleared; the original keeps its own.
        copy.IsDirty(false);
        return copy;
    }

    //==========================
    // PROPERTY IMPLEMENTATIONS
    //==========================

    public string Name()
    {
        return name;
    }
    public void Name(string value)
    {
        name = value;
    }

    public bool IsDirty()
    {
        return isDirty;
    }
    public void IsDirty(bool value)
    {
        isDirty = value;
    }

    public bool IsEnabled()
    {
        return isEnabled;
    }
    public void IsEnabled(bool value)
    {
        isEnabled = value;
    }

    public string FilePath()
    {
        return filePath;
    }
    /// <summary>
    /// Setting FilePath does not resolve ImageFile or ButtonImageFile again; each was resolved
    /// against whatever FilePath held when it was set.
    /// </summary>
    public void FilePath(string value)
    {
        filePath = value;
    }

    public bool IsVisible()
    {
        return isVisible;
    }
    public void IsVisible(bool value)
    {
        isVisible = value;
    }

    public string Caption()
    {
        return caption;
    }
    public void Caption(string value)
    {
        caption = value;
    }

    public Font Font()
    {
        return font;
    }
    /// <summary>
    /// The setter stores the reference as given and neither copies nor disposes anything;
    /// Deserialize disposes replaced fonts itself around its call.
    /// </summary>
    public void Font(Font value)
    {
        font = value;
    }

    public Color ForeColor()
    {
        return foreColor;
    }
    public void ForeColor(Color value)
    {
        foreColor = value;
    }

    public Button_Shop.Globals.TEXT_ALIGN TextAlignment()
    {
        return textAlignment;
    }
    public void TextAlignment(Button_Shop.Globals.TEXT_ALIGN value)
    {
        textAlignment = value;
    }

    public Button_Shop.Globals.TEXT_VALIGN TextVerticalAlignment()
    {
        return textVerticalAlignment;
    }
    public void TextVerticalAlignment(Button_Shop.Globals.TEXT_VALIGN value)
    {
        textVerticalAlignment = value;
    }

    public int TextOffsetX()
    {
        return textOffsetX;
    }
    public void TextOffsetX(int value)
    {
        textOffsetX = value;
    }

    public int TextOffsetY()
    {
        return textOffsetY;
    }
    public void TextOffsetY(int value)
    {
        textOffsetY = value;
    }

    public bool IsTextOutlined()
    {
        return isTextOutlined;
    }
    public void IsTextOutlined(bool value)
    {
        isTextOutlined = value;
    }

    public int TextOutlineWidth()
    {
        return textOutlineWidth;
    }
    public void TextOutlineWidth(int value)
    {
        textOutlineWidth = value;
    }

    public bool HasTextShadow()
    {
        return hasTextShadow;
    }
    public void HasTextShadow(bool value)
    {
        hasTextShadow = value;
    }

    public int TextShadowOffsetX()
    {
        return textShadowOffsetX;
    }
    public void TextShadowOffsetX(int value)
    {
        textShadowOffsetX = value;
    }

    public int TextShadowOffsetY()
    {
        return textShadowOffsetY;
    }
    public void TextShadowOffsetY(int value)
    {
        textShadowOffsetY = value;
    }

    public Color TextShadowColor()
    {
        return textShadowColor;
    }
    public void TextShadowColor(Color value)
    {
        textShadowColor = value;
    }

    public int TextShadowOpacity()
    {
        return textShadowOpacity;
    }
    public void TextShadowOpacity(int value)
    {
        textShadowOpacity = value;
    }

    public bool SizeToText()
    {
        return sizeToText;
    }
    public void SizeToText(bool value)
    {
        sizeToText = value;
    }

    public int ButtonHeight()
    {
        return buttonHeight;
    }
    public void ButtonHeight(int value)
    {
        buttonHeight = value;
    }

    public int ButtonWidth()
    {
        return buttonWidth;
    }
    public void ButtonWidth(int value)
    {
        buttonWidth = value;
    }

    public Button_Shop.Globals.ShapeType ShapeKind()
    {
        return shapeKind;
    }
    public void ShapeKind(Button_Shop.Globals.ShapeType value)
    {
        shapeKind = value;
    }

    public Button_Shop.Globals.BackgroundKind PrimaryMode()
    {
        return primaryMode;
    }
    public void PrimaryMode(Button_Shop.Globals.BackgroundKind value)
    {
        primaryMode = value;
    }

    public Color GradientStartColor()
    {
        return gradientStartColor;
    }
    public void GradientStartColor(Color value)
    {
        gradientStartColor = value;
    }

    public Color GradientEndColor()
    {
        return gradientEndColor;
    }
    public void GradientEndColor(Color value)
    {
        gradientEndColor = value;
    }

    public Button_Shop.Globals.GRADIENT_DIRECTION GradientDirection()
    {
        return gradientDirection;
    }
    public void GradientDirection(Button_Shop.Globals.GRADIENT_DIRECTION value)
    {
        gradientDirection = value;
    }

    public WrapMode PrimaryWrapMode()
    {
        return primaryWrapMode;
    }
    public void PrimaryWrapMode(WrapMode value)
    {
        primaryWrapMode = value;
    }

    public string ImageFile()
    {
        return imageFile;
    }
    public void ImageFile(string value)
    {
        imageFile = value;

        // Sets imageFile to proper full filename.
        // If it's an absolute path and it exists it's untouched.
        // If is a relative path, but file exists it's set to full path.
        // If it doesn't exist at all it's set to empty.

        if (imageFile != string.Empty)
        {
            // Absolute path.
            if (Path.IsPathRooted(imageFile) == true)
            {
                // A rooted path is kept exactly as given when File.Exists finds it. File.Exists
                // also returns false for a path it cannot check, so an inaccessible file is
                // cleared like a missing one.
                if (File.Exists(imageFile) == false)
                {
                    imageFile = string.Empty;
                }
            }
            // Relative path.
            else
            {
                if (imageFile.Length > 0)
                {
                    // The candidate is Path.GetDirectoryName(FilePath()), then the string from key
                    // -1027701739, then the name. With FilePath C:\jobs\set.xml and the name
                    // bg.png, the directory part is C:\jobs, and the check runs on C:\jobs, then
                    // that string, then bg.png.
                    if (File.Exists(Path.GetDirectoryName(FilePath()) + ResourceStrings.pk(-1027701739) + imageFile) == false)
                    {
                        imageFile = string.Empty;
                    }
                    else
                    {
                        // On success the field holds the joined path rather than the name that was
                        // passed in, so a later Serialize writes this longer form.
                        imageFile = Path.GetDirectoryName(FilePath()) + ResourceStrings.pk(-1027701739) + imageFile;
                    }
                }
                else
                {
                    imageFile = string.Empty;
                }
            }
        }
    }

    public Bitmap BackgroundImage()
    {
        return backgroundImage;
    }
    /// <summary>
    /// The setter takes the reference, and the previous Bitmap is not disposed here.
    /// </summary>
    public void BackgroundImage(Bitmap value)
    {
        backgroundImage = value;
    }

    public Bitmap AdjustedBackgroundImage()
    {
        return adjustedBackgroundImage;
    }
    public void AdjustedBackgroundImage(Bitmap value)
    {
        adjustedBackgroundImage = value;
    }

    public Bitmap CroppedBackgroundImage()
    {
        return croppedBackgroundImage;
    }
    public void CroppedBackgroundImage(Bitmap value)
    {
        croppedBackgroundImage = value;
    }

    public bool HasRandomBackgroundOffset()
    {
        return hasRandomBackgroundOffset;
    }
    public void HasRandomBackgroundOffset(bool value)
    {
        hasRandomBackgroundOffset = value;
    }

    public int BackgroundImageScaleX()
    {
        return backgroundImageScaleX;
    }
    public void BackgroundImageScaleX(int value)
    {
        backgroundImageScaleX = value;
    }

    public int BackgroundImageScaleY()
    {
        return backgroundImageScaleY;
    }
    public void BackgroundImageScaleY(int value)
    {
        backgroundImageScaleY = value;
    }

    public int BackgroundImageBrightness()
    {
        return backgroundImageBrightness;
    }
    public void BackgroundImageBrightness(int value)
    {
        backgroundImageBrightness = value;
    }

    public bool HasDropShadow()
    {
        return hasDropShadow;
    }
    public void HasDropShadow(bool value)
    {
        hasDropShadow = value;
    }

    public int DropShadowOffsetX()
    {
        return dropShadowOffsetX;
    }
    public void DropShadowOffsetX(int value)
    {
        dropShadowOffsetX = value;
    }

    public int DropShadowOffsetY()
    {
        return dropShadowOffsetY;
    }
    public void DropShadowOffsetY(int value)
    {
        dropShadowOffsetY = value;
    }

    public Color DropShadowColor()
    {
        return dropShadowColor;
    }
    public void DropShadowColor(Color value)
    {
        dropShadowColor = value;
    }

    public int DropShadowOpacity()
    {
        return dropShadowOpacity;
    }
    public void DropShadowOpacity(int value)
    {
        dropShadowOpacity = value;
    }

    public bool HasGlow()
    {
        return hasGlow;
    }
    public void HasGlow(bool value)
    {
        hasGlow = value;
    }

    public Color GlowColor()
    {
        return glowColor;
    }
    public void GlowColor(Color value)
    {
        glowColor = value;
    }

    public int GlowSize()
    {
        return glowSize;
    }
    public void GlowSize(int value)
    {
        glowSize = value;
    }

    public bool HasOutline()
    {
        return hasOutline;
    }
    public void HasOutline(bool value)
    {
        hasOutline = value;
    }

    public Color OutlineColor()
    {
        return outlineColor;
    }
    public void OutlineColor(Color value)
    {
        outlineColor = value;
    }

    public int OutlineWidth()
    {
        return outlineWidth;
    }
    public void OutlineWidth(int value)
    {
        outlineWidth = value;
    }

    public bool IsPulsing()
    {
        return isPulsing;
    }
    public void IsPulsing(bool value)
    {
        isPulsing = value;
    }

    public bool IsGrayscale()
    {
        return isGrayscale;
    }
    public void IsGrayscale(bool value)
    {
        isGrayscale = value;
    }

    public int CornerSize()
    {
        return cornerSize;
    }
    public void CornerSize(int value)
    {
        cornerSize = value;
    }

    public string IconFile()
    {
        return iconFile;
    }
    public void IconFile(string value)
    {
        iconFile = value;
    }

    public Bitmap IconImage()
    {
        return iconImage;
    }
    public void IconImage(Bitmap value)
    {
        iconImage = value;
    }

    public Bitmap ScaledIconImage()
    {
        return scaledIconImage;
    }
    /// <summary>
    /// ScaledIconImage is never serialized, and Deserialize leaves it null.
    /// </summary>
    public void ScaledIconImage(Bitmap value)
    {
        scaledIconImage = value;
    }

    public Button_Shop.Globals.ICON_ALIGN IconAlignment()
    {
        return iconAlignment;
    }
    public void IconAlignment(Button_Shop.Globals.ICON_ALIGN value)
    {
        iconAlignment = value;
    }

    public int IconOpacity()
    {
        return iconOpacity;
    }
    public void IconOpacity(int value)
    {
        iconOpacity = value;
    }

    public int IconOffsetX()
    {
        return iconOffsetX;
    }
    public void IconOffsetX(int value)
    {
        iconOffsetX = value;
    }

    public int IconOffsetY()
    {
        return iconOffsetY;
    }
    public void IconOffsetY(int value)
    {
        iconOffsetY = value;
    }

    public Bitmap ImageOverlay()
    {
        return imageOverlay;
    }
    public void ImageOverlay(Bitmap value)
    {
        imageOverlay = value;
    }

    public Button_Shop.Globals.ICON_ALIGN OverlayAlignment()
    {
        return overlayAlignment;
    }
    public void OverlayAlignment(Button_Shop.Globals.ICON_ALIGN value)
    {
        overlayAlignment = value;
    }

    public int OverlayOpacity()
    {
        return overlayOpacity;
    }
    public void OverlayOpacity(int value)
    {
        overlayOpacity = value;
    }

    public int OverlayOffsetX()
    {
        return overlayOffsetX;
    }
    public void OverlayOffsetX(int value)
    {
        overlayOffsetX = value;
    }

    public int OverlayOffsetY()
    {
        return overlayOffsetY;
    }
    public void OverlayOffsetY(int value)
    {
        overlayOffsetY = value;
    }

    public bool HasIconShadow()
    {
        return hasIconShadow;
    }
    public void HasIconShadow(bool value)
    {
        hasIconShadow = value;
    }

    public int IconShadowOffsetX()
    {
        return iconShadowOffsetX;
    }
    public void IconShadowOffsetX(int value)
    {
        iconShadowOffsetX = value;
    }

    public int IconShadowOffsetY()
    {
        return iconShadowOffsetY;
    }
    public void IconShadowOffsetY(int value)
    {
        iconShadowOffsetY = value;
    }

    public Color IconShadowColor()
    {
        return iconShadowColor;
    }
    public void IconShadowColor(Color value)
    {
        iconShadowColor = value;
    }

    public int IconShadowOpacity()
    {
        return iconShadowOpacity;
    }
    public void IconShadowOpacity(int value)
    {
        iconShadowOpacity = value;
    }

    public Button_Shop.Globals.FillEffect FillEffect()
    {
        return fillEffect;
    }
    public void FillEffect(Button_Shop.Globals.FillEffect value)
    {
        fillEffect = value;
    }

    public Color EffectColor()
    {
        return effectColor;
    }
    public void EffectColor(Color value)
    {
        effectColor = value;
    }

    public int EffectOpacity()
    {
        return effectOpacity;
    }
    public void EffectOpacity(int value)
    {
        effectOpacity = value;
    }

    public bool HasBorder()
    {
        return hasBorder;
    }
    public void HasBorder(bool value)
    {
        hasBorder = value;
    }

    public Color BorderColor()
    {
        return borderColor;
    }
    public void BorderColor(Color value)
    {
        borderColor = value;
    }

    public int BorderWidth()
    {
        return borderWidth;
    }
    public void BorderWidth(int value)
    {
        borderWidth = value;
    }

    public bool HasGloss()
    {
        return hasGloss;
    }
    public void HasGloss(bool value)
    {
        hasGloss = value;
    }

    public Color GlossColor()
    {
        return glossColor;
    }
    public void GlossColor(Color value)
    {
        glossColor = value;
    }

    public int GlossOpacity()
    {
        return glossOpacity;
    }
    public void GlossOpacity(int value)
    {
        glossOpacity = value;
    }

    public int GlossCenterX()
    {
        return glossCenterX;
    }
    public void GlossCenterX(int value)
    {
        glossCenterX = value;
    }

    public int GlossCenterY()
    {
        return glossCenterY;
    }
    public void GlossCenterY(int value)
    {
        glossCenterY = value;
    }

    public bool IsTextRotated()
    {
        return isTextRotated;
    }
    public void IsTextRotated(bool value)
    {
        isTextRotated = value;
    }

    public int TextAngle()
    {
        return textAngle;
    }
    public void TextAngle(int value)
    {
        textAngle = value;
    }

    public bool HasReflection()
    {
        return hasReflection;
    }
    public void HasReflection(bool value)
    {
        hasReflection = value;
    }

    public int ReflectionOpacity()
    {
        return reflectionOpacity;
    }
    public void ReflectionOpacity(int value)
    {
        reflectionOpacity = value;
    }

    public int ReflectionGap()
    {
        return reflectionGap;
    }
    public void ReflectionGap(int value)
    {
        reflectionGap = value;
    }

    public bool ResizeIcon()
    {
        return resizeIcon;
    }
    public void ResizeIcon(bool value)
    {
        resizeIcon = value;
    }

    public int IconWidth()
    {
        return iconWidth;
    }
    public void IconWidth(int value)
    {
        iconWidth = value;
    }

    public int IconHeight()
    {
        return iconHeight;
    }
    public void IconHeight(int value)
    {
        iconHeight = value;
    }

    public bool HasCustomEffectSize()
    {
        return hasCustomEffectSize;
    }
    public void HasCustomEffectSize(bool value)
    {
        hasCustomEffectSize = value;
    }

    public int EffectInset()
    {
        return effectInset;
    }
    public void EffectInset(int value)
    {
        effectInset = value;
    }

    public int EffectLevel()
    {
        return effectLevel;
    }
    public void EffectLevel(int value)
    {
        effectLevel = value;
    }

    public bool IsEffectInverted()
    {
        return isEffectInverted;
    }
    public void IsEffectInverted(bool value)
    {
        isEffectInverted = value;
    }

    public bool IsImageButton()
    {
        return isImageButton;
    }
    public void IsImageButton(bool value)
    {
        isImageButton = value;
    }

    public string ButtonImageFile()
    {
        return buttonImageFile;
    }
    public void ButtonImageFile(string value)
    {
        buttonImageFile = value;

        // Sets buttonImageFile to proper full filename.
        // If it's an absolute path and it exists it's untouched.
        // If is a relative path, but file exists it's set to full path.
        // If it doesn't exist at all it's set to empty.

        if (buttonImageFile != string.Empty)
        {
            // Absolute path.
            if (Path.IsPathRooted(buttonImageFile) == true)
            {
                if (File.Exists(buttonImageFile) == false)
                {
                    buttonImageFile = string.Empty;
                }
            }
            // Relative path.
            else
            {
                if (buttonImageFile.Length > 0)
                {
                    // This uses the same joining key, -1027701739, as ImageFile, so the two
                    // settings resolve relative names the same way only while both calls keep that
                    // key.
                    if (File.Exists(Path.GetDirectoryName(FilePath()) + ResourceStrings.pk(-1027701739) + buttonImageFile) == false)
                    {
                        buttonImageFile = string.Empty;
                    }
                    else
                    {
                        buttonImageFile = Path.GetDirectoryName(FilePath()) + ResourceStrings.pk(-1027701739) + buttonImageFile;
                    }
                }
                else
                {
                    buttonImageFile = string.Empty;
                }
            }
        }
    }

    public Bitmap ButtonImage()
    {
        return buttonImage;
    }
    public void ButtonImage(Bitmap value)
    {
        buttonImage = value;
    }

    public Bitmap AdjustedButtonImage()
    {
        return adjustedButtonImage;
    }
    public void AdjustedButtonImage(Bitmap value)
    {
        adjustedButtonImage = value;
    }

    public int ButtonImageBrightness()
    {
        return buttonImageBrightness;
    }
    public void ButtonImageBrightness(int value)
    {
        buttonImageBrightness = value;
    }

    public string LinkDescription()
    {
        return linkDescription;
    }
    public void LinkDescription(string value)
    {
        linkDescription = value;
    }

    public string LinkSource()
    {
        return linkSource;
    }
    public void LinkSource(string value)
    {
        linkSource = value;
    }

    public string LinkTarget()
    {
        return linkTarget;
    }
    public void LinkTarget(string value)
    {
        linkTarget = value;
    }

    public Button_Shop.Globals.BackgroundKind SecondaryMode()
    {
        return secondaryMode;
    }
    public void SecondaryMode(Button_Shop.Globals.BackgroundKind value)
    {
        secondaryMode = value;
    }

    public Button_Shop.Globals.GRADIENT_DIRECTION SecondaryGradientDirection()
    {
        return secondaryGradientDirection;
    }
    public void SecondaryGradientDirection(Button_Shop.Globals.GRADIENT_DIRECTION value)
    {
        secondaryGradientDirection = value;
    }

    public Color SecondaryGradientStartColor()
    {
        return secondaryGradientStartColor;
    }
    public void SecondaryGradientStartColor(Color value)
    {
        secondaryGradientStartColor = value;
    }

    public Color SecondaryGradientEndColor()
    {
        return secondaryGradientEndColor;
    }
    public void SecondaryGradientEndColor(Color value)
    {
        secondaryGradientEndColor = value;
    }

    public string SecondaryImageFile()
    {
        return secondaryImageFile;
    }
    public void SecondaryImageFile(string value)
    {
        secondaryImageFile = value;
    }

    public WrapMode SecondaryWrapMode()
    {
        return secondaryWrapMode;
    }
    public void SecondaryWrapMode(WrapMode value)
    {
        secondaryWrapMode = value;
    }

    public Bitmap SecondaryImage()
    {
        return secondaryImage;
    }
    public void SecondaryImage(Bitmap value)
    {
        secondaryImage = value;
    }

    public Bitmap AdjustedSecondaryImage()
    {
        return adjustedSecondaryImage;
    }
    public void AdjustedSecondaryImage(Bitmap value)
    {
        adjustedSecondaryImage = value;
    }

    public int SecondaryImageScaleX()
    {
        return secondaryImageScaleX;
    }
    public void SecondaryImageScaleX(int value)
    {
        secondaryImageScaleX = value;
    }

    public int SecondaryImageScaleY()
    {
        return secondaryImageScaleY;
    }
    public void SecondaryImageScaleY(int value)
    {
        secondaryImageScaleY = value;
    }

    public int SecondaryImageBrightness()
    {
        return secondaryImageBrightness;
    }
    public void SecondaryImageBrightness(int value)
    {
        secondaryImageBrightness = value;
    }
}
