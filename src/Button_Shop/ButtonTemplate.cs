/*
 * Holds every setting that describes one button design as private fields: the skin, the text and
 * its font, colour, alignment, outline and shadow, the size and gradient, the effect layers (aqua,
 * shadow, glow, stroke, inner stroke, glossy, vista glossy, light effect), pulsing and grayscale,
 * and an optional icon with its own shadow. The constructor sets every field to a complete default
 * design, so a new instance is usable before any setter is called. Each field has exactly one
 * Get/Set pair, and the setters store whatever they are given, with no range, null or consistency
 * checks. Clone gives a shallow copy, and the Serializable attribute lets runtime serialization
 * write out the whole field set.
 */
using System;
using System.Drawing;

namespace Button_Shop
{
    /// <summary>
    /// Runtime serialization writes every instance field here, because none is marked
    /// NonSerialized, and it records them by name. Renaming, removing or retyping a field can
    /// therefore stop previously serialized templates from loading, and a new field whose type
    /// cannot be serialized makes serialization throw.
    /// </summary>
    [Serializable()]
    public sealed class ButtonTemplate
    {
        /// <summary>
        /// The text group comes first: skin, caption, font, colour, alignment, offsets, outline and
        /// shadow. Each shadow or outline has a bool switch with its settings kept beside it, and
        /// the settings keep their values while the switch is off.
        /// </summary>
        Globals.BUTTON_SKIN bButtonSkin;
        string sButtonText;
        Font fButtonFont;
        Color cButtonTextColor;
        Globals.TEXT_ALIGN eTextPositionAlign;
        Globals.TEXT_VALIGN eTextPositionVAlign;
        /// <summary>
        /// These offsets are kept apart from the two alignment enums, so changing the alignment
        /// leaves them as they are.
        /// </summary>
        int iTextOffsetX;
        int iTextOffsetY;
        bool bTextOutline;
        int iTextOutlineSize;
        bool bUseTextShadow;
        int iTextShadowPosX;
        int iTextShadowPosY;
        Color cTextShadowColor;
        int iTextShadowAlphaBlending;

        /// <summary>
        /// The button body group. The auto-size flag and the explicit height and width are stored
        /// independently, and setting one does not change the others.
        /// </summary>
        bool bButtonAutoSize;
        int iButtonHeight;
        int iButtonWidth;
        int iRoundedCornerRadius;
        /// <summary>
        /// The gradient runs between the start and end colours. Both colours are stored even when a
        /// skin or effect might not use them.
        /// </summary>
        Globals.GRADIENT_DIRECTION eButtonGradientDirection;
        Color cButtonStartColor;
        Color cButtonEndColor;
        bool bUseButtonAqua;
        Color cButtonAquaColor;
        int iButtonAquaAlphaBlending;
        bool bUseButtonShadow;
        int iButtonShadowPosX;
        int iButtonShadowPosY;
        Color cButtonShadowColor;
        int iButtonShadowAlphaBlending;
        /// <summary>
        /// Glow, stroke, pulsing and grayscale start switched off in the constructor, unlike aqua
        /// and shadow, which start on.
        /// </summary>
        bool bUseButtonGlow;
        Color cButtonGlowColor;
        int iButtonGlowSize;
        bool bUseButtonStroke;
        Color cButtonStrokeColor;
        int iButtonStrokeSize;
        bool bUsePulsing;
        bool bUseGrayscale;

        /// <summary>
        /// The icon filename and the icon bitmap are separate fields with separate setters. Setting
        /// the filename never loads or clears the bitmap, and setting the bitmap never updates the
        /// filename, so callers must keep the two in step themselves.
        /// </summary>
        string sIconFilename;
        /// <summary>
        /// This holds a reference to a GDI+ bitmap. The template neither copies nor disposes it.
        /// </summary>
        Bitmap bIconPicture;
        Globals.ICON_ALIGN eIconPositionAlign;
        int iIconAlphaBlending;
        int iIconOffsetX;
        int iIconOffsetY;

        /// <summary>
        /// The icon shadow has its own offset, colour and alpha fields, separate from the button
        /// and text shadows, so each of the three shadows can be tuned on its own.
        /// </summary>
        bool bUseIconShadow;
        int iIconShadowPosX;
        int iIconShadowPosY;
        Color cIconShadowColor;
        int iIconShadowAlphaBlending;

        /// <summary>
        /// Each of the four effect groups from here down has the same shape: an on/off flag, a
        /// colour and one numeric setting, which is an alpha value for the two glossy layers and
        /// the light effect and a size for the inner stroke.
        /// </summary>
        bool bUseButtonGlossy;
        Color cButtonGlossyColor;
        int iButtonGlossyAlphaBlending;

        bool bUseButtonInnerStroke;
        Color cButtonInnerStrokeColor;
        int iButtonInnerStrokeSize;

        bool bUseButtonVistaGlossy;
        Color cButtonVistaGlossyColor;
        int iButtonVistaGlossyAlphaBlending;

        bool bUseButtonLightEffect;
        Color cButtonLightEffectColor;
        int iButtonLightEffectAlphaBlending;

        /// <summary>
        /// Fills every field explicitly, so a new template is a complete default design: white bold
        /// text with a drop shadow on a vertical gradient, with the aqua, button shadow, vista
        /// glossy and light effect layers on. Changing a default here changes every template
        /// created from now on, but not ones already built or deserialized, because deserialization
        /// does not run this constructor.
        /// </summary>
        public ButtonTemplate()
        {
            bButtonSkin = Globals.BUTTON_SKIN.AQUA;
            sButtonText = "Your text here";
            // Each new template builds its own Font object. If the named family is not installed,
            // GDI+ falls back to another family instead of failing here.
            fButtonFont = new Font("Verdana", 36, FontStyle.Bold);
            cButtonTextColor = Color.White;
            eTextPositionAlign = Globals.TEXT_ALIGN.CENTER;
            eTextPositionVAlign = Globals.TEXT_VALIGN.CENTER;
            iTextOffsetX = 0;
            iTextOffsetY = 0;
            bTextOutline = false;
            // The outline size is stored as 1 even though the outline starts switched off, so
            // switching it on later gives a visible width without a separate size step.
            iTextOutlineSize = 1;
            bUseTextShadow = true;
            iTextShadowPosX = 1;
            iTextShadowPosY = 1;
            cTextShadowColor = Color.Black;
            iTextShadowAlphaBlending = 100;

            bButtonAutoSize = true;
            // The starting height and width come from shared constants in Globals, so every new
            // template starts with the same size. Auto-size is on at the same time.
            iButtonHeight = Globals.DefaultButtonHeight;
            iButtonWidth = Globals.DefaultButtonWidth;
            iRoundedCornerRadius = 100;
            eButtonGradientDirection = Globals.GRADIENT_DIRECTION.VERTICAL;
            // The three-argument Color.FromArgb gives fully opaque colours, with alpha 255. Any
            // transparency for a layer comes from that layer's own alpha-blending field, not from
            // these colours.
            cButtonStartColor = Color.FromArgb(0, 0, 128);
            cButtonEndColor = Color.FromArgb(0, 204, 255);
            bUseButtonAqua = true;
            cButtonAquaColor = Color.White;
            iButtonAquaAlphaBlending = 100;
            bUseButtonShadow = true;
            iButtonShadowPosX = 4;
            iButtonShadowPosY = 4;
            cButtonShadowColor = Color.Black;
            iButtonShadowAlphaBlending = 50;
            bUseButtonGlow = false;
            cButtonGlowColor = Color.Yellow;
            iButtonGlowSize = 10;
            bUseButtonStroke = false;
            cButtonStrokeColor = Color.Orange;
            iButtonStrokeSize = 2;
            bUsePulsing = false;
            bUseGrayscale = false;

            // A new template starts with an empty filename and a null bitmap, so code that reads
            // GetIconPicture must handle null before drawing.
            sIconFilename = string.Empty;
            bIconPicture = null;
            eIconPositionAlign = Globals.ICON_ALIGN.LEFT;
            iIconAlphaBlending = 100;
            iIconOffsetX = 0;
            iIconOffsetY = 0;

            // The icon shadow starts on while no icon is set, so it only has something to draw
            // once a bitmap is assigned.
            bUseIconShadow = true;
            iIconShadowPosX = 1;
            iIconShadowPosY = 1;
            cIconShadowColor = Color.Black;
            iIconShadowAlphaBlending = 50;

            bUseButtonGlossy = false;
            cButtonGlossyColor = Color.White;
            iButtonGlossyAlphaBlending = 40;

            bUseButtonInnerStroke = false;
            cButtonInnerStrokeColor = Color.Gold;
            iButtonInnerStrokeSize = 2;

            // The vista glossy layer starts on, while the plain glossy layer above starts off. The
            // two are independent flags, and both can be on at once.
            bUseButtonVistaGlossy = true;
            cButtonVistaGlossyColor = Color.White;
            iButtonVistaGlossyAlphaBlending = 67;

            bUseButtonLightEffect = true;
            cButtonLightEffectColor = Color.Orange;
            iButtonLightEffectAlphaBlending = 100;
        }

        /// <summary>
        /// MemberwiseClone copies each field as it stands. Value fields such as colours, enums,
        /// ints and bools become independent, but the clone shares the same Font and Bitmap objects
        /// with the original. Disposing the font or drawing onto the bitmap through one template
        /// therefore affects the other, and a caller needing full independence must assign new
        /// objects through the setters after cloning. Strings are shared too, but they are
        /// immutable, so replacing the text in one template does not change the other.
        /// </summary>
        public ButtonTemplate Clone()
        {
            return (ButtonTemplate)this.MemberwiseClone();
        }

        public Globals.BUTTON_SKIN GetButtonSkin()
        {
            return bButtonSkin;
        }

        public void SetButtonSkin(Globals.BUTTON_SKIN value)
        {
            bButtonSkin = value;
        }

        public string GetButtonText()
        {
            return sButtonText;
        }

        /// <summary>
        /// Stores the reference as given, so null or an empty string is accepted here and later
        /// returned unchanged by GetButtonText.
        /// </summary>
        public void SetButtonText(string value)
        {
            sButtonText = value;
        }

        /// <summary>
        /// Returns the stored Font itself, not a copy, so the same object may also be held by
        /// clones of this template.
        /// </summary>
        public Font GetButtonFont()
        {
            return fButtonFont;
        }

        /// <summary>
        /// Only the reference is replaced. The previous Font is neither disposed nor copied, and a
        /// null font is accepted.
        /// </summary>
        public void SetButtonFont(Font value)
        {
            fButtonFont = value;
        }

        public Color GetButtonTextColor()
        {
            return cButtonTextColor;
        }

        public void SetButtonTextColor(Color value)
        {
            cButtonTextColor = value;
        }

        public Globals.TEXT_ALIGN GetTextPositionAlign()
        {
            return eTextPositionAlign;
        }

        public void SetTextPositionAlign(Globals.TEXT_ALIGN value)
        {
            eTextPositionAlign = value;
        }

        public Globals.TEXT_VALIGN GetTextPositionVAlign()
        {
            return eTextPositionVAlign;
        }

        public void SetTextPositionVAlign(Globals.TEXT_VALIGN value)
        {
            eTextPositionVAlign = value;
        }

        public int GetTextOffsetX()
        {
            return iTextOffsetX;
        }

        public void SetTextOffsetX(int value)
        {
            iTextOffsetX = value;
        }

        public int GetTextOffsetY()
        {
            return iTextOffsetY;
        }

        public void SetTextOffsetY(int value)
        {
            iTextOffsetY = value;
        }

        public bool GetTextOutline()
        {
            return bTextOutline;
        }

        /// <summary>
        /// The flag and the outline size are set separately. Turning the outline off keeps the last
        /// size, so turning it back on restores the previous width.
        /// </summary>
        public void SetTextOutline(bool value)
        {
            bTextOutline = value;
        }

        public int GetTextOutlineSize()
        {
            return iTextOutlineSize;
        }

        public void SetTextOutlineSize(int value)
        {
            iTextOutlineSize = value;
        }

        public bool GetUseTextShadow()
        {
            return bUseTextShadow;
        }

        public void SetUseTextShadow(bool value)
        {
            bUseTextShadow = value;
        }

        public int GetTextShadowPosX()
        {
            return iTextShadowPosX;
        }

        public void SetTextShadowPosX(int value)
        {
            iTextShadowPosX = value;
        }

        public int GetTextShadowPosY()
        {
            return iTextShadowPosY;
        }

        public void SetTextShadowPosY(int value)
        {
            iTextShadowPosY = value;
        }

        public Color GetTextShadowColor()
        {
            return cTextShadowColor;
        }

        public void SetTextShadowColor(Color value)
        {
            cTextShadowColor = value;
        }

        public int GetTextShadowAlphaBlending()
        {
            return iTextShadowAlphaBlending;
        }

        /// <summary>
        /// The value is stored as given with no clamping. Any conversion to an alpha value happens
        /// in the code that reads it.
        /// </summary>
        public void SetTextShadowAlphaBlending(int value)
        {
            iTextShadowAlphaBlending = value;
        }

        public bool GetButtonAutoSize()
        {
            return bButtonAutoSize;
        }

        /// <summary>
        /// Stored independently of the height and width. Turning auto-size off does not recompute
        /// or reset the explicit dimensions.
        /// </summary>
        public void SetButtonAutoSize(bool value)
        {
            bButtonAutoSize = value;
        }

        public int GetButtonHeight()
        {
            return iButtonHeight;
        }

        public void SetButtonHeight(int value)
        {
            iButtonHeight = value;
        }

        public int GetButtonWidth()
        {
            return iButtonWidth;
        }

        /// <summary>
        /// Accepts any int, zero or negative included. Nothing here keeps the width consistent with
        /// the height or the corner radius.
        /// </summary>
        public void SetButtonWidth(int value)
        {
            iButtonWidth = value;
        }

        public Color GetButtonStartColor()
        {
            return cButtonStartColor;
        }

        public void SetButtonStartColor(Color value)
        {
            cButtonStartColor = value;
        }

        public Color GetButtonEndColor()
        {
            return cButtonEndColor;
        }

        public void SetButtonEndColor(Color value)
        {
            cButtonEndColor = value;
        }

        public Globals.GRADIENT_DIRECTION GetButtonGradientDirection()
        {
            return eButtonGradientDirection;
        }

        /// <summary>
        /// Only the direction enum changes. The start and end colours keep their values, whatever
        /// the direction.
        /// </summary>
        public void SetButtonGradientDirection(Globals.GRADIENT_DIRECTION value)
        {
            eButtonGradientDirection = value;
        }

        public bool GetUseButtonAqua()
        {
            return bUseButtonAqua;
        }

        public void SetUseButtonAqua(bool value)
        {
            bUseButtonAqua = value;
        }

        public Color GetButtonAquaColor()
        {
            return cButtonAquaColor;
        }

        public void SetButtonAquaColor(Color value)
        {
            cButtonAquaColor = value;
        }

        public int GetButtonAquaAlphaBlending()
        {
            return iButtonAquaAlphaBlending;
        }

        public void SetButtonAquaAlphaBlending(int value)
        {
            iButtonAquaAlphaBlending = value;
        }

        public bool GetUseButtonShadow()
        {
            return bUseButtonShadow;
        }

        public void SetUseButtonShadow(bool value)
        {
            bUseButtonShadow = value;
        }

        public int GetButtonShadowPosX()
        {
            return iButtonShadowPosX;
        }

        public void SetButtonShadowPosX(int value)
        {
            iButtonShadowPosX = value;
        }

        public int GetButtonShadowPosY()
        {
            return iButtonShadowPosY;
        }

        public void SetButtonShadowPosY(int value)
        {
            iButtonShadowPosY = value;
        }

        public Color GetButtonShadowColor()
        {
            return cButtonShadowColor;
        }

        public void SetButtonShadowColor(Color value)
        {
            cButtonShadowColor = value;
        }

        public int GetButtonShadowAlphaBlending()
        {
            return iButtonShadowAlphaBlending;
        }

        /// <summary>
        /// Same unchecked storage as the other alpha-blending setters. The constructor's default
        /// here is 50, against 100 for the text shadow.
        /// </summary>
        public void SetButtonShadowAlphaBlending(int value)
        {
            iButtonShadowAlphaBlending = value;
        }

        public bool GetUseButtonGlow()
        {
            return bUseButtonGlow;
        }

        public void SetUseButtonGlow(bool value)
        {
            bUseButtonGlow = value;
        }

        public Color GetButtonGlowColor()
        {
            return cButtonGlowColor;
        }

        public void SetButtonGlowColor(Color value)
        {
            cButtonGlowColor = value;
        }

        public int GetButtonGlowSize()
        {
            return iButtonGlowSize;
        }

        /// <summary>
        /// The glow size is kept even while glow is off. The constructor's default is 10, against 2
        /// for the stroke below.
        /// </summary>
        public void SetButtonGlowSize(int value)
        {
            iButtonGlowSize = value;
        }

        public bool GetUseButtonStroke()
        {
            return bUseButtonStroke;
        }

        public void SetUseButtonStroke(bool value)
        {
            bUseButtonStroke = value;
        }

        public Color GetButtonStrokeColor()
        {
            return cButtonStrokeColor;
        }

        public void SetButtonStrokeColor(Color value)
        {
            cButtonStrokeColor = value;
        }

        public int GetButtonStrokeSize()
        {
            return iButtonStrokeSize;
        }

        public void SetButtonStrokeSize(int value)
        {
            iButtonStrokeSize = value;
        }

        public bool GetUsePulsing()
        {
            return bUsePulsing;
        }

        public void SetUsePulsing(bool value)
        {
            bUsePulsing = value;
        }

        public bool GetUseGrayscale()
        {
            return bUseGrayscale;
        }

        public void SetUseGrayscale(bool value)
        {
            bUseGrayscale = value;
        }

        public int GetRoundedCornerRadius()
        {
            return iRoundedCornerRadius;
        }

        /// <summary>
        /// The radius is stored with no check against the width or height. The constructor's
        /// default is 100.
        /// </summary>
        public void SetRoundedCornerRadius(int value)
        {
            iRoundedCornerRadius = value;
        }

        public string GetIconFilename()
        {
            return sIconFilename;
        }

        /// <summary>
        /// Changing the filename does not reload GetIconPicture. The bitmap stays whatever
        /// SetIconPicture last stored.
        /// </summary>
        public void SetIconFilename(string value)
        {
            sIconFilename = value;
        }

        /// <summary>
        /// Returns the shared Bitmap reference, or null when no icon has been assigned, which is
        /// the constructor's default.
        /// </summary>
        public Bitmap GetIconPicture()
        {
            return bIconPicture;
        }

        /// <summary>
        /// Replaces the reference without disposing the previous bitmap. Passing null removes the
        /// icon picture but leaves the filename as it is.
        /// </summary>
        public void SetIconPicture(Bitmap value)
        {
            bIconPicture = value;
        }

        public Globals.ICON_ALIGN GetIconPositionAlign()
        {
            return eIconPositionAlign;
        }

        public void SetIconPositionAlign(Globals.ICON_ALIGN value)
        {
            eIconPositionAlign = value;
        }

        public int GetIconAlphaBlending()
        {
            return iIconAlphaBlending;
        }

        /// <summary>
        /// The icon's own alpha is separate from the icon shadow's alpha, which is set through
        /// SetIconShadowAlphaBlending below.
        /// </summary>
        public void SetIconAlphaBlending(int value)
        {
            iIconAlphaBlending = value;
        }

        public int GetIconOffsetX()
        {
            return iIconOffsetX;
        }

        public void SetIconOffsetX(int value)
        {
            iIconOffsetX = value;
        }

        public int GetIconOffsetY()
        {
            return iIconOffsetY;
        }

        public void SetIconOffsetY(int value)
        {
            iIconOffsetY = value;
        }

        public bool GetUseIconShadow()
        {
            return bUseIconShadow;
        }

        public void SetUseIconShadow(bool value)
        {
            bUseIconShadow = value;
        }

        public int GetIconShadowPosX()
        {
            return iIconShadowPosX;
        }

        public void SetIconShadowPosX(int value)
        {
            iIconShadowPosX = value;
        }

        public int GetIconShadowPosY()
        {
            return iIconShadowPosY;
        }

        public void SetIconShadowPosY(int value)
        {
            iIconShadowPosY = value;
        }

        public Color GetIconShadowColor()
        {
            return cIconShadowColor;
        }

        public void SetIconShadowColor(Color value)
        {
            cIconShadowColor = value;
        }

        public int GetIconShadowAlphaBlending()
        {
            return iIconShadowAlphaBlending;
        }

        public void SetIconShadowAlphaBlending(int value)
        {
            iIconShadowAlphaBlending = value;
        }

        public bool GetUseButtonGlossy()
        {
            return bUseButtonGlossy;
        }

        public void SetUseButtonGlossy(bool value)
        {
            bUseButtonGlossy = value;
        }

        public Color GetButtonGlossyColor()
        {
            return cButtonGlossyColor;
        }

        public void SetButtonGlossyColor(Color value)
        {
            cButtonGlossyColor = value;
        }

        public int GetButtonGlossyAlphaBlending()
        {
            return iButtonGlossyAlphaBlending;
        }

        public void SetButtonGlossyAlphaBlending(int value)
        {
            iButtonGlossyAlphaBlending = value;
        }

        public bool GetUseButtonInnerStroke()
        {
            return bUseButtonInnerStroke;
        }

        public void SetUseButtonInnerStroke(bool value)
        {
            bUseButtonInnerStroke = value;
        }

        public Color GetButtonInnerStrokeColor()
        {
            return cButtonInnerStrokeColor;
        }

        public void SetButtonInnerStrokeColor(Color value)
        {
            cButtonInnerStrokeColor = value;
        }

        public int GetButtonInnerStrokeSize()
        {
            return iButtonInnerStrokeSize;
        }

        /// <summary>
        /// The inner stroke size is separate from the outer stroke size set through
        /// SetButtonStrokeSize. Both default to 2.
        /// </summary>
        public void SetButtonInnerStrokeSize(int value)
        {
            iButtonInnerStrokeSize = value;
        }

        public bool GetUseButtonVistaGlossy()
        {
            return bUseButtonVistaGlossy;
        }

        public void SetUseButtonVistaGlossy(bool value)
        {
            bUseButtonVistaGlossy = value;
        }

        public Color GetButtonVistaGlossyColor()
        {
            return cButtonVistaGlossyColor;
        }

        public void SetButtonVistaGlossyColor(Color value)
        {
            cButtonVistaGlossyColor = value;
        }

        public int GetButtonVistaGlossyAlphaBlending()
        {
            return iButtonVistaGlossyAlphaBlending;
        }

        /// <summary>
        /// The vista glossy alpha is separate from the plain glossy alpha. Their defaults are 67
        /// and 40.
        /// </summary>
        public void SetButtonVistaGlossyAlphaBlending(int value)
        {
            iButtonVistaGlossyAlphaBlending = value;
        }

        public bool GetUseButtonLightEffect()
        {
            return bUseButtonLightEffect;
        }

        public void SetUseButtonLightEffect(bool value)
        {
            bUseButtonLightEffect = value;
        }

        public Color GetButtonLightEffectColor()
        {
            return cButtonLightEffectColor;
        }

        public void SetButtonLightEffectColor(Color value)
        {
            cButtonLightEffectColor = value;
        }

        public int GetButtonLightEffectAlphaBlending()
        {
            return iButtonLightEffectAlphaBlending;
        }

        /// <summary>
        /// The last setter. Like every setter in the class, it stores the value unchecked, and the
        /// value keeps no link to the flag or colour of the same effect.
        /// </summary>
        public void SetButtonLightEffectAlphaBlending(int value)
        {
            iButtonLightEffectAlphaBlending = value;
        }

    }//end public sealed class
}//end namespace
