/*
 * Holds the program's user settings and the file locations derived from two base paths, and writes
 * them to or reads them from an XML file. ResetToDefaults sets every default through the setters.
 * SaveToFile fills a built-in XML template from ResourceStrings.pk node by node and saves it.
 * LoadFromFile resets, restores the two base paths, loads the file (or the template when no file
 * exists) and reads each node back, with a fallback per field. Only SetApplicationPath and
 * SetUserAppDataPath do more than assign a field: they derive the help, config, dock layout, log,
 * templates, icons and textures locations, and SetUserAppDataPath also creates missing folders.
 */
using System;
using System.Linq;
using System.IO;
using System.Xml;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Windows.Forms;
using System.Drawing;

namespace Button_Shop
{
	/// <summary>
	/// The Serializable attribute lets runtime serialization include the fields of this class.
	/// Every persisted value is also mirrored in three places that must agree: the field
	/// initializer, the matching call in ResetToDefaults, and the fallback in the catch block of
	/// LoadFromFile. For example, the JPEG compression default is 90 in all three.
	/// </summary>
	[Serializable()]
	public sealed class Config
	{
		// Program File information	-----------------------------------------
		private string 		sApplicationFilename 	= string.Empty;
		/// <summary>
		/// Holds the directory of the executable plus a suffix from ResourceStrings.pk. Only
		/// SetApplicationPath writes it, and the help file name is built from it at the same time.
		/// </summary>
		private string 		sApplicationPath 		= string.Empty;
		/// <summary>
		/// This and the textures and icons paths below are derived in SetUserAppDataPath by
		/// appending a fixed suffix to sUserAppDataPath; they have no setter of their own.
		/// </summary>
		private string 		sTemplatesPath 		    = string.Empty;
        private string      sTexturesPath           = string.Empty;
        private string      sIconsPath              = string.Empty;
        /// <summary>
        /// Unlike the derived paths above, these two custom paths change only through their
        /// setters. ResetToDefaults does not touch them, and neither the save nor the load method
        /// writes or reads them.
        /// </summary>
        private string      sCustomTexturesPath     = string.Empty;
        private string      sCustomIconPath         = string.Empty;
		/// <summary>
		/// Base folder for the config, dock layout and log files and for the templates, icons and
		/// textures folders. Changing it through SetUserAppDataPath recomputes all six locations.
		/// </summary>
		private string 		sUserAppDataPath 		= string.Empty;		
		private string 		sConfigFilename         = string.Empty;
        private string      sDockLayoutFilename     = string.Empty;
		private string 		sHelpFilename 			= string.Empty;
        private string      sLogFilename            = string.Empty;
        private string      sLastUsedImagePath      = string.Empty;
        private string      sLastUsedTemplatePath   = string.Empty;
        /// <summary>
        /// Format selections are stored as plain integer indexes (defaults 3, 5 and 2). The same
        /// numbers appear again in ResetToDefaults and as the parse-failure fallbacks in
        /// LoadFromFile.
        /// </summary>
        private int         iLastUsedImageFormat    = 3;
        private int         iLastUsedPulsingImageFormat = 5;
        private int         iLastUsedSaveButtonsImageFormat = 2;
        private string      sLastUsedSaveButtonFolder= string.Empty;
        private bool        bLastUsedSaveButtonOverwrite = false;
        private int         iLastUsedSaveButtonStyle = 0;

        // Configuration -----------------------------------------------------
        private bool bFirstRun                      = true;
        private bool bFirstButtonImageClick         = true;
        private bool bCustomConfigurationFolder     = false;
        private bool bHasExpired                    = false;
        private string sConfigurationFolder         = string.Empty;
        private string sRegistrationName			= string.Empty;
		private string sRegistrationKey				= string.Empty;
		/// <summary>
		/// Starts from Globals.bzc. The same value is restored by ResetToDefaults and used when the
		/// stored text cannot be turned back into an integer on load.
		/// </summary>
		private int iRegistrationDemoValue			= Globals.bzc;
        /// <summary>
        /// -1 is the starting value for all four window geometry fields. It is also what each field
        /// receives when its stored text fails to parse.
        /// </summary>
        private int	iWindowWidth                    = -1;
		private int	iWindowHeight                   = -1;
		private int iWindowPositionX                = -1;
		private int iWindowPositionY                = -1;
        private bool bWindowFullscreen              = false;
        /// <summary>
        /// The default skin name comes from ResourceStrings.pk. ResetToDefaults uses the same
        /// identifier, so both starting points agree.
        /// </summary>
        private string sGuiSkinName                 = ResourceStrings.pk(-1027728006);
        private bool bLoadTemplateSingleClick       = false;
        private int iJPEGCompression                = 90;
        private bool bCreateUseMouseOverImage       = false;
        private bool bCreateUseMouseDownImage       = false;
        private bool bCreateUseLink                 = false;
        private Color cBackgroundColor              = Color.Gray;
		private Color cPreviewBackgroundColor       = Color.White;
        private bool    bSaveTransparentColor       = true;
        private Color   cSaveBackgroundColor        = Color.White;
        private int     iPulsingAnimationFrames     = 14;
        private bool    bCustomAskKeepSettings      = true;
        private bool    bCustomKeepSettings         = true;
        private bool    bLoadProjectAskLoad         = true;
        private bool    bLoadProjectLoad            = true;
        private string sCreateButtonImage           = string.Empty;
        private string sCreateMouseOverImage        = string.Empty;
        private string sCreateMouseDownImage        = string.Empty;
        private string sCreateLinkUrl               = string.Empty;
        private Globals.HTML_CODE eCreateHtmlCode   = Globals.HTML_CODE.ONLY_HTML;
        /// <summary>
        /// Has no initializer, so it starts at the zero value of Globals.HTML_PATH. It changes only
        /// through SetCreateHtmlPath and is not part of the saved XML.
        /// </summary>
        private Globals.HTML_PATH eCreateHtmlPath;
        /// <summary>
        /// The three filename suffixes default to strings from ResourceStrings.pk. ResetToDefaults
        /// repeats the same identifiers, and the file can override them on load.
        /// </summary>
        private string sFilenameSuffixOver          = ResourceStrings.pk(-1027713987);
        private string sFilenameSuffixDown          = ResourceStrings.pk(-1027713999);
        private string sFilenameSuffixDisabled      = ResourceStrings.pk(-1027713979);


		// Constructor
		public Config()
		{
			// Field initializers run first, then ResetToDefaults sets the same values again
			// through the setters. The two path setters also run with empty input, so the config,
			// log, templates and other derived locations start out as their bare suffixes.
			ResetToDefaults();
		}


		// Initialize all configfile entries
		public void ResetToDefaults()
		{
            // SetApplicationPath("") and SetUserAppDataPath("") clear both base paths and
            // re-derive the help file, config, dock layout, log, templates, icons and textures
            // locations from empty bases. Any caller that resets must set the real base paths
            // again afterwards, as LoadFromFile does.
            SetApplicationPath( string.Empty );
            SetUserAppDataPath( string.Empty );
            SetLastUsedImagePath( string.Empty );
            SetLastUsedTemplatePath( string.Empty );
            SetLastUsedImageFormat( 3 );
            SetLastUsedPulsingImageFormat( 5 );
            SetLastUsedSaveButtonsImageFormat( 2 );
            SetLastUsedSaveButtonFolder( string.Empty );
            SetLastUsedSaveButtonOverwrite( false );
            SetLastUsedSaveButtonStyle( 0 );
            SetCustomConfigurationFolder( false );
            SetConfigurationFolder( string.Empty );
            // The registration fields and the expired flag are reset along with the UI
            // preferences. A reset leaves the registration name and key empty and the demo value
            // at Globals.bzc.
            SetRegistrationDemoValue( Globals.bzc );
            SetRegistrationName( string.Empty );
            SetRegistrationKey( string.Empty );
            SetHasExpired( false );
            SetFirstRun( true );
            SetFirstButtonImageClick( true );
            SetWindowFullscreen( false );
            // -1 in width, height and both positions is the shared starting value. Window code
            // that reads these gets -1 until a loaded or explicitly set value replaces it.
            SetWindowWidth( -1 );
            SetWindowHeight( -1 );
            SetWindowPositionX( -1 );
            SetWindowPositionY( -1 );
            SetGuiSkinName( ResourceStrings.pk(-1027728006) );
            SetJpegCompression( 90 );
            SetBackgroundColor( Color.Gray );
            SetPreviewBackgroundColor( Color.White );
            SetSaveTransparentColor( true );
            SetSaveBackgroundColor( Color.White );
            SetPulsingAnimationFrames( 14 );
            SetCustomAskKeepSettings( true );
            SetCustomKeepSettings( true );
            SetLoadProjectAskLoad( true );
            SetLoadProjectLoad( true );
            SetLoadTemplateSingleClick( false );
            SetCreateButtonImage( string.Empty );
            SetCreateMouseOverImage( string.Empty );
            SetCreateMouseDownImage( string.Empty );
            SetCreateLinkUrl( string.Empty );
            SetCreateUseMouseOverImage( false );
            SetCreateUseMouseDownImage( false );
            SetCreateUseLink( false );
            // This is the last reset of an enum setting. The create HTML path is not reset here
            // and keeps whatever value it held.
            SetCreateHtmlCode( Globals.HTML_CODE.ONLY_HTML );
            SetFilenameSuffixOver( ResourceStrings.pk(-1027713987) );
            SetFilenameSuffixDown( ResourceStrings.pk(-1027713999) );
            SetFilenameSuffixDisabled( ResourceStrings.pk(-1027713979) );
		}


		// Write the complete configuration to a given filename
		public bool SaveToFile( string sFileName )
		{
			// The XML is always built from the template string in ResourceStrings.pk rather than
			// from an existing file. The saved file therefore holds exactly the template's nodes,
			// filled with the current values.
			XmlDocument doc = new XmlDocument();
			XmlNode Root, XN;
			bool bResult = false;

			try
			{
				// Create all nodes for the Config file
				doc.LoadXml( ResourceStrings.pk(-1027713963) );

				// Write the configuration to the Config nodes
				Root = doc.DocumentElement;
				// Values are written only when the template has a root with at least one child
				// node. Otherwise nothing is filled in, but the template is still saved and the
				// method returns true.
				if( ( Root != null ) && ( Root.FirstChild != null ) && ( Root.ChildNodes.Count > 0 ) )
				{
                    // Registration demo value
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027707815) );
					// Each node is looked up by an XPath string from ResourceStrings.pk, and a
					// node missing from the template is skipped silently. The demo value is turned
					// into text and passed through Globals.bzh before writing. LoadFromFile
					// reverses this with Globals.bzi and int.Parse, so both sides must use the
					// same identifier and the same pair of calls.
					if( XN != null )
						XN.InnerText = Globals.bzh( GetRegistrationDemoValue().ToString() );

                    // Registration name
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027707795) );
                    // The registration name and key go through Globals.bzh just like the demo
                    // value, and LoadFromFile reads them back through Globals.bzi.
                    if( XN != null )
                        XN.InnerText = Globals.bzh( GetRegistrationName() );

                    // Registration key
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027707790) );
                    if( XN != null )
                        XN.InnerText = Globals.bzh( GetRegistrationKey() );

                    // HasExpired
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027707750) );
                    // The expired flag is written as its bool text ("True" or "False") passed
                    // through Globals.bzh. On load, any text that fails bool.Parse after
                    // Globals.bzi resets the flag to false.
                    if( XN != null )
                        XN.InnerText = Globals.bzh( GetHasExpired().ToString() );

					// First run
					XN = Root.SelectSingleNode( ResourceStrings.pk(-1027707735) );
					// Plain flags are written with bool.ToString, which gives "True" or "False".
					// bool.Parse in LoadFromFile reads those back regardless of case.
					if( XN != null )
						XN.InnerText = GetFirstRun().ToString();

                    // FirstButtonImageClick
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027707722) );
                    if( XN != null )
                        XN.InnerText = GetFirstButtonImageClick().ToString();

                    // CustomConfigurationFolder
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027707688) );
                    if( XN != null )
                        XN.InnerText = GetCustomConfigurationFolder().ToString();

                    // ConfigurationFolder
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027707658) );
                    // The configuration folder is written as raw text without Globals.bzh.
                    // LoadFromFile trims it on the way back in.
                    if( XN != null )
                        XN.InnerText = GetConfigurationFolder();

                    // WindowFullscreen
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027710182) );
                    if( XN != null )
                        XN.InnerText = GetWindowFullscreen().ToString();

                    // WindowWidth
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027710173) );
					if( XN != null )
						XN.InnerText = GetWindowWidth().ToString();

					// WindowHeight
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027710129) );
					if( XN != null )
						XN.InnerText = GetWindowHeight().ToString();

					// WindowPositionX
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027710120) );
					if( XN != null )
						XN.InnerText = GetWindowPositionX().ToString();

					// WindowPositionY
					XN = Root.SelectSingleNode( ResourceStrings.pk(-1027710112) );
					if( XN != null )
						XN.InnerText = GetWindowPositionY().ToString();

                    // Last used image path
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027710072) );
                    if( XN != null )
                        XN.InnerText = GetLastUsedImagePath();

                    // Last used template path
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027710034) );
                    if( XN != null )
                        XN.InnerText = GetLastUsedTemplatePath();

                    // Last used image format
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027710029) );
                    if( XN != null )
                        XN.InnerText = GetLastUsedImageFormat().ToString();

                    // Last used pulsing image format
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027709993) );
                    if( XN != null )
                        XN.InnerText = GetLastUsedPulsingImageFormat().ToString();

                    // Last used save button folder
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027709966) );
                    if( XN != null )
                        XN.InnerText = GetLastUsedSaveButtonFolder();

                    // Last used save buttons image format
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027710445) );
                    if( XN != null )
                        XN.InnerText = GetLastUsedSaveButtonsImageFormat().ToString();

                    // Last used save button overwrite state
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027710390) );
                    if( XN != null )
                        XN.InnerText = GetLastUsedSaveButtonOverwrite().ToString();

                    // Last used save button style
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027710362) );
                    if( XN != null )
                        XN.InnerText = GetLastUsedSaveButtonStyle().ToString();

                    // GuiSkin
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027710330) );
                    if( XN != null )
                        XN.InnerText = GetGuiSkinName();

                    // JPEGCompression
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027710318) );
                    if( XN != null )
                        XN.InnerText = GetJpegCompression().ToString();

                    // BackgroundColor
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027710278) );
                    // Colours are written with Globals.FormatColor and read back with Globals.ParseColor, so the
                    // two must keep the same text format.
                    if( XN != null )
                        XN.InnerText = Globals.FormatColor( GetBackgroundColor() );

                    // PreviewBackgroundColor
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027710270) );
                    if( XN != null )
                        XN.InnerText = Globals.FormatColor( GetPreviewBackgroundColor() );

                    // SaveTransparentColor
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027710235) );
                    if( XN != null )
                        XN.InnerText = GetSaveTransparentColor().ToString();

                    // SaveBackgroundColor
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027710714) );
					if( XN != null )
						XN.InnerText = Globals.FormatColor( GetSaveBackgroundColor() );

                    // PulsingAnimationFrames
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027710678) );
                    if( XN != null )
                        XN.InnerText = GetPulsingAnimationFrames().ToString();

                    // CustomAskKeepSettings
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027710643) );
                    if( XN != null )
                        XN.InnerText = GetCustomAskKeepSettings().ToString();

                    // CustomKeepSettings
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027710609) );
                    if( XN != null )
                        XN.InnerText = GetCustomKeepSettings().ToString();

                    // LoadProjectAskLoad
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027710606) );
                    if( XN != null )
                        XN.InnerText = GetLoadProjectAskLoad().ToString();

                    // LoadProjectLoad
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027710567) );
                    if( XN != null )
                        XN.InnerText = GetLoadProjectLoad().ToString();

                    // LoadTemplateSingleClick
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027710559) );
                    if( XN != null )
                        XN.InnerText = GetLoadTemplateSingleClick().ToString();

                    // CreateButtonImage
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027710527) );
                    if( XN != null )
                        XN.InnerText = GetCreateButtonImage();

                    // CreateMouseOverImage
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027710489) );
                    if( XN != null )
                        XN.InnerText = GetCreateMouseOverImage();

                    // CreateMouseDownImage
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027710968) );
                    if( XN != null )
                        XN.InnerText = GetCreateMouseDownImage();

                    // CreateLinkUrl
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027710931) );
                    if( XN != null )
                        XN.InnerText = GetCreateLinkUrl();

                    // CreateUseMouseOverImage
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027710921) );
                    if( XN != null )
                        XN.InnerText = GetCreateUseMouseOverImage().ToString();

                    // CreateUseMouseDownImage
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027710889) );
                    if( XN != null )
                        XN.InnerText = GetCreateUseMouseDownImage().ToString();

                    // CreateUseLink
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027710857) );
                    if( XN != null )
                        XN.InnerText = GetCreateUseLink().ToString();

                    // CreateHtmlCode
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027710847) );
                    if( XN != null )
                        XN.InnerText = ( (int)GetCreateHtmlCode() ).ToString();

                    // FilenameSuffixOver
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027710808) );
                    if( XN != null )
                        XN.InnerText = GetFilenameSuffixOver();

                    // FilenameSuffixDown
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027710769) );
                    if( XN != null )
                        XN.InnerText = GetFilenameSuffixDown();

                    // FilenameSuffixDisabled
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027710766) );
                    if( XN != null )
                        XN.InnerText = GetFilenameSuffixDisabled();
                }
				// Save the config file in XML format
				doc.Save( sFileName );

				// Reached only when loading the template, every node lookup and doc.Save have all
				// finished without an exception.
				bResult = true;
			}
			catch( Exception )
            {
				// Any exception lands here: template parsing, an XPath error, or an I/O failure in
				// doc.Save. The caller gets false with no detail about which step failed.
				bResult = false;
            }
            return bResult;
		}


        // Read all config keys from the config file - if config file doesn't exists we use our initial config file content
        public bool LoadFromFile( string sFileName )
		{
			// Settings are applied to this object as they are read. If a step throws, the fields
			// already set keep their new values and the rest stay at their defaults.
			XmlDocument doc = new XmlDocument();
			string sTmp;
			XmlNode Root, XN;
			bool bResult = false;

			try
			{
				// Initialize config class variables. The application and data paths were set by
				// the caller and every derived path rests on them, so they are kept.
				string sAppFilename = GetApplicationFilename();
				string sDataPath = GetUserAppDataPath();
				// ResetToDefaults calls SetApplicationPath("") and SetUserAppDataPath(""), which
				// clears both bases. The two values saved just above are put back right after.
				// Fields whose node is absent from the file keep these defaults.
				ResetToDefaults();
				// The full executable name is passed back in. SetApplicationPath stores it as the
				// filename and re-derives both the directory and the help file name from it.
				SetApplicationPath( sAppFilename );
				// Restoring the data path recomputes the config, dock layout, log, templates,
				// icons and textures locations. It also creates the templates and textures folders
				// again if they are missing.
				SetUserAppDataPath( sDataPath );

				// Do not resolve external entities or DTDs
				doc.XmlResolver = null;

				// If config file doesn't exists yet, we use the default config content
				if( !File.Exists( sFileName ) )
				{
					// With no file on disk, the built-in template supplies the values and the
					// method still returns true. Nothing is written to disk here; that happens
					// only through SaveToFile.
					doc.LoadXml( ResourceStrings.pk(-1027713963) );
				}
				// Load the config from given filename
				else
				{
					// Malformed XML or an I/O error throws to the outer catch, so the method
					// returns false. The object is then left with defaults and its restored base
					// paths.
					doc.Load( sFileName );
				}
			
				// Go to the XML Configuration Root Node
				Root = doc.DocumentElement;
				// A root with no child nodes skips every read, so all settings stay at their
				// defaults and the result is still true.
				if( ( Root != null ) && ( Root.FirstChild != null ) && ( Root.ChildNodes.Count > 0 ) )
				{
                    // Registration demo value
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027707815) );
					if( XN != null )
					{
						try
						{
							// The stored text is passed through Globals.bzi first and then
							// trimmed. Errors from Globals.bzi and from int.Parse land in the same
							// inner catch.
							sTmp = Globals.bzi( XN.InnerText ).Trim();
							SetRegistrationDemoValue( int.Parse( sTmp ) );
						}
						catch( Exception )
						{
							// Each value has its own inner try, so one bad node falls back to its
							// own default without stopping the remaining reads.
							SetRegistrationDemoValue( Globals.bzc );
						}				
					}

                    // Registration name
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027707795) );
                    if( XN != null )
                    {
                        // The registration name and key have no inner try. An exception from
                        // Globals.bzi here reaches the outer catch, skips every later node, and
                        // makes the method return false.
                        sTmp = Globals.bzi( XN.InnerText );
                        SetRegistrationName( sTmp );
                    }

                    // Registration key
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027707790) );
                    if( XN != null )
                    {
                        sTmp = Globals.bzi( XN.InnerText );
                        SetRegistrationKey( sTmp );
                    }

                    // HasExpired
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027707750) );
                    if( XN != null )
                    {
                        try
                        {
                            // Same order as the demo value: Globals.bzi, then Trim, then
                            // bool.Parse. Any failure sets the flag to false.
                            sTmp = Globals.bzi( XN.InnerText ).Trim();
                            SetHasExpired( bool.Parse( sTmp ) );
                        }
                        catch( Exception )
                        {
                            SetHasExpired( false );
                        }				
                    }

					// First Run
					XN = Root.SelectSingleNode( ResourceStrings.pk(-1027707735) );
					if( XN != null )
					{
						// For example, text "yes" makes bool.Parse throw a FormatException, so
						// first-run falls back to true. Text "FALSE" parses to false.
						sTmp = XN.InnerText.Trim();
						try
						{
							SetFirstRun( bool.Parse( sTmp ) );
						}
						catch( Exception )
						{
							SetFirstRun( true );
						}				
					}

                    // FirstButtonImageClick
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027707722) );
                    if( XN != null )
                    {
                        sTmp = XN.InnerText.Trim();
                        try
                        {
                            SetFirstButtonImageClick( bool.Parse( sTmp ) );
                        }
                        catch( Exception )
                        {
                            SetFirstButtonImageClick( true );
                        }				
                    }

                    // CustomConfigurationFolder
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027707688) );
                    if( XN != null )
                    {
                        sTmp = XN.InnerText.Trim();
                        try
                        {
                            // If this flag fails to parse it falls back to false, even when the
                            // folder node below holds a non-empty path.
                            SetCustomConfigurationFolder( bool.Parse( sTmp ) );
                        }
                        catch( Exception )
                        {
                            SetCustomConfigurationFolder( false );
                        }				
                    }

                    // ConfigurationFolder
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027707658) );
                    if( XN != null )
                    {
                        sTmp = XN.InnerText;
                        sTmp = sTmp.Trim();
                        // The folder is stored trimmed. An empty node gives an empty string, the
                        // same as the default.
                        SetConfigurationFolder( sTmp );
                    }

                    // WindowFullscreen
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027710182) );
                    if( XN != null )
                    {
                        sTmp = XN.InnerText.Trim();
                        try
                        {
                            SetWindowFullscreen( bool.Parse( sTmp ) );
                        }
                        catch( Exception )
                        {
                            SetWindowFullscreen( false );
                        }				
                    }

                    // WindowWidth
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027710173) );
					if( XN != null )
					{
						// int.Parse with its default style accepts surrounding white space, so no
						// Trim is needed. "abc" or "" throws a FormatException and "99999999999"
						// throws an OverflowException; both fall back to -1.
						sTmp = XN.InnerText;
						try
						{
							SetWindowWidth( int.Parse( sTmp ) );
						}
						catch( Exception )
						{
							SetWindowWidth( -1 );
						}				
					}

					// WindowHeight
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027710129) );
					if( XN != null )
					{
						sTmp = XN.InnerText;
						try
						{
							SetWindowHeight( int.Parse( sTmp ) );
						}
						catch( Exception )
						{
							SetWindowHeight( -1 );
						}				
					}

					// WindowPositionX
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027710120) );
					if( XN != null )
					{
						sTmp = XN.InnerText;
						try
						{
							SetWindowPositionX( int.Parse( sTmp ) );
						}
						catch( Exception )
						{
							SetWindowPositionX( -1 );
						}				
					}

					// WindowPositionY
					XN = Root.SelectSingleNode( ResourceStrings.pk(-1027710112) );
					if( XN != null )
					{
						sTmp = XN.InnerText;
						try
						{
							SetWindowPositionY( int.Parse( sTmp ) );
						}
						catch( Exception )
						{
							SetWindowPositionY( -1 );
						}				
					}

                    // Last used image path
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027710072) );
                    if( XN != null )
                        SetLastUsedImagePath( XN.InnerText.Trim() );

                    // Last used template path
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027710034) );
                    if( XN != null )
                        SetLastUsedTemplatePath( XN.InnerText.Trim() );

                    // Last used image format
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027710029) );
                    if( XN != null )
                    {
                        sTmp = XN.InnerText.Trim();
                        try
                        {
                            // If parsing fails, each format index takes the same default as in
                            // ResetToDefaults.
                            SetLastUsedImageFormat( int.Parse( sTmp ) );
                        }
                        catch( Exception )
                        {
                            SetLastUsedImageFormat( 3 );
                        }
                    }

                    // Last used pulsing image format
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027709993) );
                    if( XN != null )
                    {
                        sTmp = XN.InnerText.Trim();
                        try
                        {
                            SetLastUsedPulsingImageFormat( int.Parse( sTmp ) );
                        }
                        catch( Exception )
                        {
                            SetLastUsedPulsingImageFormat( 5 );
                        }
                    }

                    // Last used save button folder
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027709966) );
                    if( XN != null )
                        SetLastUsedSaveButtonFolder( XN.InnerText.Trim() );

                    // Last used save buttons image format
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027710445) );
                    if( XN != null )
                    {
                        sTmp = XN.InnerText.Trim();
                        try
                        {
                            SetLastUsedSaveButtonsImageFormat( int.Parse( sTmp ) );
                        }
                        catch( Exception )
                        {
                            SetLastUsedSaveButtonsImageFormat( 2 );
                        }
                    }

                    // Last used save button overwrite state
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027710390) );
                    if( XN != null )
                    {
                        sTmp = XN.InnerText;
                        try
                        {
                            // This value is not trimmed before bool.Parse. The catch covers any
                            // text that does not parse and sets the flag to false.
                            SetLastUsedSaveButtonOverwrite( bool.Parse( sTmp ) );
                        }
                        catch( Exception )
                        {
                            SetLastUsedSaveButtonOverwrite( false );
                        }
                    }

                    // Last used save button style
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027710362) );
                    if( XN != null )
                    {
                        sTmp = XN.InnerText;
                        try
                        {
                            SetLastUsedSaveButtonStyle( int.Parse( sTmp ) );
                        }
                        catch( Exception )
                        {
                            SetLastUsedSaveButtonStyle( 0 );
                        }
                    }

                    // GuiSkin
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027710330) );
                    if( XN != null )
                    {
                        sTmp = XN.InnerText;
                        // The skin name is taken exactly as stored. An empty node replaces the
                        // ResourceStrings.pk default with an empty string.
                        SetGuiSkinName( sTmp );
                    }

                    // JPEGCompression
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027710318) );
                    if( XN != null )
                    {
                        sTmp = XN.InnerText;
                        try
                        {
                            // A stored "75" becomes 75. Text such as "75%" throws, and compression
                            // goes back to 90.
                            SetJpegCompression( int.Parse ( sTmp ) );
                        }
                        catch( Exception )
                        {
                            SetJpegCompression( 90 );
                        }				
                    }

                    // BackgroundColor
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027710278) );
                    if( XN != null )
                    {
                        sTmp = XN.InnerText;
                        try
                        {
                            // If Globals.ParseColor throws on text it cannot read, the colour falls back
                            // to its default.
                            SetBackgroundColor( Globals.ParseColor( sTmp ) );
                        }
                        catch( Exception )
                        {
                            SetBackgroundColor( Color.Gray );
                        }				
                    }

                    // PreviewBackgroundColor
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027710270) );
                    if( XN != null )
                    {
                        sTmp = XN.InnerText;
                        try
                        {
                            // Each colour has its own fallback: Gray for the background and White
                            // for both the preview and the save background.
                            SetPreviewBackgroundColor( Globals.ParseColor( sTmp ) );
                        }
                        catch( Exception )
                        {
                            SetPreviewBackgroundColor( Color.White );
                        }				
                    }

                    // SaveTransparentColor
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027710235) );
                    if( XN != null )
                    {
                        sTmp = XN.InnerText;
                        try
                        {
                            // If parsing fails, the transparent-colour flag goes back to true,
                            // which matches its default.
                            SetSaveTransparentColor( bool.Parse( sTmp ) );
                        }
                        catch( Exception )
                        {
                            SetSaveTransparentColor( true );
                        }				
                    }

                    // SaveBackgroundColor
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027710714) );
					if( XN != null )
					{
						sTmp = XN.InnerText;
						try
						{
							SetSaveBackgroundColor( Globals.ParseColor( sTmp ) );
						}
						catch( Exception )
						{
							SetSaveBackgroundColor( Color.White );
						}				
					}

                    // PulsingAnimationFrames
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027710678) );
                    if( XN != null )
                    {
                        sTmp = XN.InnerText;
                        try
                        {
                            // A stored "20" gives 20 frames. Anything that does not parse as an
                            // integer gives 14.
                            SetPulsingAnimationFrames( int.Parse( sTmp ) );
                        }
                        catch( Exception )
                        {
                            SetPulsingAnimationFrames( 14 );
                        }				
                    }

                    // CustomAskKeepSettings
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027710643) );
                    if( XN != null )
                    {
                        sTmp = XN.InnerText.Trim();
                        try
                        {
                            // These four prompt flags are trimmed before parsing and fall back to
                            // true, which matches their defaults.
                            SetCustomAskKeepSettings( bool.Parse( sTmp ) );
                        }
                        catch( Exception )
                        {
                            SetCustomAskKeepSettings( true );
                        }					
                    }

                    // CustomKeepSettings
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027710609) );
                    if( XN != null )
                    {
                        sTmp = XN.InnerText.Trim();
                        try
                        {
                            SetCustomKeepSettings( bool.Parse( sTmp ) );
                        }
                        catch( Exception )
                        {
                            SetCustomKeepSettings( true );
                        }					
                    }

                    // LoadProjectAskLoad
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027710606) );
                    if( XN != null )
                    {
                        sTmp = XN.InnerText.Trim();
                        try
                        {
                            SetLoadProjectAskLoad( bool.Parse( sTmp ) );
                        }
                        catch( Exception )
                        {
                            SetLoadProjectAskLoad( true );
                        }					
                    }

                    // LoadProjectLoad
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027710567) );
                    if( XN != null )
                    {
                        sTmp = XN.InnerText.Trim();
                        try
                        {
                            SetLoadProjectLoad( bool.Parse( sTmp ) );
                        }
                        catch( Exception )
                        {
                            SetLoadProjectLoad( true );
                        }					
                    }

                    // LoadTemplateSingleClick
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027710559) );
                    if( XN != null )
                    {
                        sTmp = XN.InnerText.Trim();
                        try
                        {
                            // If this flag fails to parse it falls back to false, which matches
                            // its default.
                            SetLoadTemplateSingleClick( bool.Parse( sTmp ) );
                        }
                        catch( Exception )
                        {
                            SetLoadTemplateSingleClick( false );
                        }				
                    }

                    // CreateButtonImage
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027710527) );
                    if( XN != null )
                        SetCreateButtonImage( XN.InnerText.Trim() );

                    // CreateMouseOverImage
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027710489) );
                    if( XN != null )
                        SetCreateMouseOverImage( XN.InnerText.Trim() );

                    // CreateMouseDownImage
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027710968) );
                    if( XN != null )
                        SetCreateMouseDownImage( XN.InnerText.Trim() );

                    // CreateLinkUrl
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027710931) );
                    if( XN != null )
                        SetCreateLinkUrl( XN.InnerText.Trim() );

                    // CreateUseMouseOverImage
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027710921) );
                    if( XN != null )
                    {
                        sTmp = XN.InnerText.Trim();
                        try
                        {
                            // The three create flags fall back to false, which matches their
                            // defaults.
                            SetCreateUseMouseOverImage( bool.Parse( sTmp ) );
                        }
                        catch( Exception )
                        {
                            SetCreateUseMouseOverImage( false );
                        }					
                    }

                    // CreateUseMouseDownImage
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027710889) );
                    if( XN != null )
                    {
                        sTmp = XN.InnerText.Trim();
                        try
                        {
                            SetCreateUseMouseDownImage( bool.Parse( sTmp ) );
                        }
                        catch( Exception )
                        {
                            SetCreateUseMouseDownImage( false );
                        }					
                    }

                    // CreateUseLink
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027710857) );
                    if( XN != null )
                    {
                        sTmp = XN.InnerText.Trim();
                        try
                        {
                            SetCreateUseLink( bool.Parse( sTmp ) );
                        }
                        catch( Exception )
                        {
                            SetCreateUseLink( false );
                        }					
                    }

                    // CreateHtmlCode
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027710847) );
                    if( XN != null )
                    {
                        sTmp = XN.InnerText;
                        try
                        {
                            // The stored integer is cast straight back to Globals.HTML_CODE. Text
                            // that is not an integer falls back to ONLY_HTML.
                            SetCreateHtmlCode( (Globals.HTML_CODE)int.Parse( sTmp ) );
                        }
                        catch( Exception )
                        {
                            SetCreateHtmlCode( Globals.HTML_CODE.ONLY_HTML );
                        }					
                    }

                    // FilenameSuffixOver
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027710808) );
                    if( XN != null )
                        SetFilenameSuffixOver( XN.InnerText.Trim() );

                    // FilenameSuffixDown
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027710769) );
                    if( XN != null )
                        SetFilenameSuffixDown( XN.InnerText.Trim() );

                    // FilenameSuffixDisabled
                    XN = Root.SelectSingleNode( ResourceStrings.pk(-1027710766) );
                    if( XN != null )
                        SetFilenameSuffixDisabled( XN.InnerText.Trim() );
                }
                // Returned when the document loaded, whether or not its root had child nodes. A
                // failed value inside an inner try still counts as success, because it only
                // received its default.
                bResult = true;
			}
			catch( Exception )
            {
				// Reached when loading the document or any read without an inner try throws.
				// Settings read before the failure keep their values.
				bResult = false;
            }
            return bResult;
		}


		// Get log filename path
		public string GetLogFilename()
		{
			// Set only as a side effect of SetUserAppDataPath, as the data path plus a fixed
			// suffix. With an empty data path it is just that suffix.
			return sLogFilename;
		}


		// Get help filename path
		public string GetHelpFilename()
		{
			// Built in SetApplicationPath from the application directory plus a fixed suffix. It
			// changes only when the application path changes.
			return sHelpFilename;
		}


		// Get the configfilename (including path)
        public string GetConfigFilename()
		{
			// Derived in SetUserAppDataPath. Callers use it as the sFileName argument to
			// SaveToFile and LoadFromFile; this class never passes it itself.
			return sConfigFilename;
		}


        // Get the docklayout filename path
        public string GetDockLayoutFilename()
        {
            // Derived in SetUserAppDataPath like the config and log file names. This class only
            // computes the name and never reads or writes the file.
            return sDockLayoutFilename;
        }


        // Get the status of the first run of this program (Set = First Run, Reset = not first Run)
        public bool GetFirstRun()
		{
			return bFirstRun;
		}


		// Set the status of the first run of this program (Set = First Run, Reset = not first Run)
        public void SetFirstRun( bool bValue )
		{
            // Stored as given. SaveToFile writes it and LoadFromFile falls back to true when the
            // stored text does not parse.
            bFirstRun = bValue;
		}


        // Get the status of the complete first button image click during this run
        public bool GetFirstButtonImageClick()
        {
            return bFirstButtonImageClick;
        }


        // Set the status of the complete first button image click during this run
        public void SetFirstButtonImageClick( bool bValue )
        {
            // Persisted like first-run, with the same fallback of true when the stored text does
            // not parse.
            bFirstButtonImageClick = bValue;
        }


        // Get the status that a custom configuration folder has been setup
        public bool GetCustomConfigurationFolder()
        {
            return bCustomConfigurationFolder;
        }


        // Set the status that a custom configuration folder has been setup
        public void SetCustomConfigurationFolder( bool bValue )
        {
            // This flag and the folder string below are independent fields. Neither setter checks
            // or changes the other.
            bCustomConfigurationFolder = bValue;
        }


        // Get the configuration folder
        public string GetConfigurationFolder()
		{
			return sConfigurationFolder;
		}


		// Set the configuration folder
        public void SetConfigurationFolder( string sValue )
		{
			// Stored exactly as passed. Only LoadFromFile trims the value before calling this.
			sConfigurationFolder = sValue;
		}


        // Get the application path
        public string GetApplicationPath()
        {
            // The directory part plus the ResourceStrings.pk suffix. If directory extraction
            // failed, this holds the full value passed to SetApplicationPath.
            return sApplicationPath;
        }


        // Set the application path (full path with file name)
        public void SetApplicationPath( string sValue )
        {	
            // Store the application file name
            SetApplicationFilename( sValue );

            // Store the application Path
            sApplicationPath = sValue;
            // Path.GetDirectoryName("C:\\App\\Shop.exe") gives "C:\\App", which then gets the
            // suffix appended. For a root such as "C:\\" it returns null, and concatenating null
            // with a string yields just the suffix.
            try
            {
                // If Path.GetDirectoryName throws, the empty catch leaves sApplicationPath as the
                // full value passed in, and the help file name is still built from it below.
                sApplicationPath = Path.GetDirectoryName( sApplicationPath ) + ResourceStrings.pk(-1027701739);
            }
            catch( Exception )
            {
            }

            // Rebuilt on every call, so the help file name follows any change of application path.
            sHelpFilename = sApplicationPath + ResourceStrings.pk(-1027710731);
        }


        // Get the templates path
        public string GetTemplatesPath()
        {
            // Computed in SetUserAppDataPath and, when not empty and not just its bare suffix,
            // created there if missing. Creation errors are ignored, so the folder may still be
            // absent.
            return sTemplatesPath;
        }


        // Get the icons path
        public string GetIconsPath()
        {
            // Only derived in SetUserAppDataPath, never created there. Unlike templates and
            // textures, the icons folder may not exist.
            return sIconsPath;
        }


        // Get the textures path
        public string GetTexturesPath()
        {
            return sTexturesPath;
        }


        // Get the custom textures path
        public string GetCustomTexturesPath()
        {
            // Not derived from the data path: it holds whatever SetCustomTexturesPath last stored,
            // and is empty from construction.
            return sCustomTexturesPath;
        }


        // Set the custom textures path
        public void SetCustomTexturesPath( string sValue )
        {
            sCustomTexturesPath = sValue;
        }


        // Get the custom icon path
        public string GetCustomIconPath()
        {
            // Like the custom textures path, this is set only by its setter and is left untouched
            // by resets and file loads.
            return sCustomIconPath;
        }


        // Set the custom icon path
        public void SetCustomIconPath( string sValue )
        {
            sCustomIconPath = sValue;
        }


        // Get the last used image path
        public string GetLastUsedImagePath()
        {
            return sLastUsedImagePath;
        }


        // Set the last used image path
        public void SetLastUsedImagePath( string sValue )
        {
            // Remembered between runs through the config file and reset to empty by
            // ResetToDefaults.
            sLastUsedImagePath = sValue;
        }


        // Get the last used template path
        public string GetLastUsedTemplatePath()
        {
            return sLastUsedTemplatePath;
        }


        // Set the last used template path
        public void SetLastUsedTemplatePath( string sValue )
        {
            sLastUsedTemplatePath = sValue;
        }


        // Get the last used image file format
        public int GetLastUsedImageFormat()
        {
            return iLastUsedImageFormat;
        }


        // Set the last used image file format
        public void SetLastUsedImageFormat( int iValue )
        {
            // Stored without a range check. Any integer is kept and saved.
            iLastUsedImageFormat = iValue;
        }


        // Get the last used pulsing image file format
        public int GetLastUsedPulsingImageFormat()
        {
            return iLastUsedPulsingImageFormat;
        }


        // Set the last used pulsing image file format
        public void SetLastUsedPulsingImageFormat( int iValue )
        {
            iLastUsedPulsingImageFormat = iValue;
        }


        // Get the last used save button images file format
        public int GetLastUsedSaveButtonsImageFormat()
        {
            return iLastUsedSaveButtonsImageFormat;
        }


        // Set the last used save button images file format
        public void SetLastUsedSaveButtonsImageFormat( int iValue )
        {
            iLastUsedSaveButtonsImageFormat = iValue;
        }

    
        // Get the last used save button folder
        public string GetLastUsedSaveButtonFolder()
        {
            return sLastUsedSaveButtonFolder;
        }


        // Set the last used save button folder
        public void SetLastUsedSaveButtonFolder( string sValue )
        {
            // Persisted as text, and trimmed when loaded.
            sLastUsedSaveButtonFolder = sValue;
        }


        // Get the last used save button auto overwrite state
        public bool GetLastUsedSaveButtonOverwrite()
        {
            return bLastUsedSaveButtonOverwrite;
        }


        // Set the last used save button auto overwrite state
        public void SetLastUsedSaveButtonOverwrite( bool bValue )
        {
            bLastUsedSaveButtonOverwrite = bValue;
        }


        // Get the last used save button style
        public int GetLastUsedSaveButtonStyle()
        {
            return iLastUsedSaveButtonStyle;
        }


        // Set the last used save button style
        public void SetLastUsedSaveButtonStyle( int iValue )
        {
            // Persisted as an integer, with 0 as both the default and the load fallback.
            iLastUsedSaveButtonStyle = iValue;
        }


        // Get the application executeable path with executeable file name
        public string GetApplicationFilename()
		{
			// Returns the value exactly as passed to SetApplicationPath or SetApplicationFilename.
			// LoadFromFile depends on this to restore the path after its reset.
			return sApplicationFilename;
		}


		// Set the application executeable path with executeable file name
        public void SetApplicationFilename( string sValue )
		{
			// Stores the name only. Calling this alone does not update the application path or the
			// help file name; SetApplicationPath does all three.
			sApplicationFilename = sValue;
		}


		// Get the user application data path
		public string GetUserAppDataPath()
		{	
			return sUserAppDataPath;
		}


		// Set the user application data path
        public void SetUserAppDataPath( string sValue )
		{
            string sFolder;

			sUserAppDataPath = sValue;
            // All six locations are plain string concatenations with no separator added. Any
            // separator between the base and the name must come either from sValue or from the
            // suffix.
            sConfigFilename = sUserAppDataPath + ResourceStrings.pk(-1027709184);
            sDockLayoutFilename = sUserAppDataPath + ResourceStrings.pk(-1027709138);
            sLogFilename = sUserAppDataPath + ResourceStrings.pk(-1027709128);
            sTemplatesPath = sUserAppDataPath + ResourceStrings.pk(-1027709113);
            sIconsPath = sUserAppDataPath + ResourceStrings.pk(-1027709099);
            sTexturesPath = sUserAppDataPath + ResourceStrings.pk(-1027709081);

            // Create the path as we need it later!
            sFolder = this.GetTemplatesPath();
            // Skips creation when the derived path is empty or equals the bare suffix. That is the
            // case for an empty base, for example after ResetToDefaults: "" + suffix equals
            // suffix, so CompareTo returns 0 and no folder is made.
            if( ( ( sFolder.Length != 0 ) && ( sFolder.CompareTo( ResourceStrings.pk(-1027709113) ) != 0 ) ) &&
                ( !Directory.Exists( sFolder ) ) )
            {
                try
                {
                    // Creation failures are swallowed. Callers cannot tell from this method
                    // whether the folder exists.
                    Directory.CreateDirectory( sFolder );
                }
                catch( Exception )
                {
                }
            }
            sFolder = this.GetTexturesPath();
            // Same guard as for templates: a textures path made only from its suffix, as with an
            // empty base, is not created.
            if( ( ( sFolder.Length != 0 ) && ( sFolder.CompareTo( ResourceStrings.pk(-1027709081) ) != 0 ) ) &&
                ( !Directory.Exists( sFolder ) ) )
            {
                try
                {
                    Directory.CreateDirectory( sFolder );
                }
                catch( Exception )
                {
                }
            }
		}


        // Get the registration version
        public int GetRegistrationDemoValue()
		{
			return iRegistrationDemoValue;
		}


		// Set the registration version
        public void SetRegistrationDemoValue( int iTmp )
		{
			// Stored as given. SaveToFile passes its text form through Globals.bzh, and
			// LoadFromFile reads it back through Globals.bzi.
			iRegistrationDemoValue = iTmp;
		}


		// Get the set registered name
		public string GetRegistrationName()
		{
			return sRegistrationName;
		}


		// Set the registered name
        public void SetRegistrationName( string sTmp )
		{
			// Stored as given. SaveToFile passes it through Globals.bzh before writing it to the
			// file.
			sRegistrationName = sTmp;
		}


		// Get the set registered key
		public string GetRegistrationKey()
		{
            return sRegistrationKey;
		}


		// Set the registered key
        public void SetRegistrationKey( string sTmp )
		{
            // Stored as given. Persisted through the same Globals.bzh and Globals.bzi pair as the
            // registration name.
            sRegistrationKey = sTmp;
		}


        // Get the has expired state
        public bool GetHasExpired()
        {
            return bHasExpired;
        }


        // Set the has expired state
        public void SetHasExpired( bool bTmp )
        {
            // Stored as given. On load, text that does not parse sets this to false.
            bHasExpired = bTmp;
        }


        // Get the window width
        public int GetWindowWidth()
		{
			return iWindowWidth;
		}


		// Set the window width
        public void SetWindowWidth( int iValue )
		{
			// Stored without a check. -1 is the default and the load fallback for all four window
			// values.
			iWindowWidth = iValue;
		}


        // Get the window height
        public int GetWindowHeight()
        {
            return iWindowHeight;
        }


        // Set the window height
        public void SetWindowHeight( int iValue )
        {
            iWindowHeight = iValue;
        }


		// Get the window position x
        public int GetWindowPositionX()
		{
			return iWindowPositionX;
		}


		// Set the window position x
        public void SetWindowPositionX( int iValue )
		{
			iWindowPositionX = iValue;
		}


		// Get the window position y
        public int GetWindowPositionY()
		{
			return iWindowPositionY;
		}


		// Set the window position y
        public void SetWindowPositionY( int iValue )
		{
			iWindowPositionY = iValue;
		}


        // Get the window fullscreen
        public bool GetWindowFullscreen()
        {
            return bWindowFullscreen;
        }


        // Set the window fullscreen
        public void SetWindowFullscreen( bool bValue )
        {
            // Stored as given, with false as the default and the load fallback.
            bWindowFullscreen = bValue;
        }


        // Get the Gui Skin
        public string GetGuiSkinName()
        {
            return sGuiSkinName;
        }


        // Set the Gui Skin
        public void SetGuiSkinName( string sValue )
        {
            // Any string is accepted, including an empty one. LoadFromFile passes the stored text
            // unchanged.
            sGuiSkinName = sValue;
        }


        // Get the Load Template Single Click
        public bool GetLoadTemplateSingleClick()
        {
            return bLoadTemplateSingleClick;
        }


        // Set the Load Template Single Click
        public void SetLoadTemplateSingleClick( bool bValue )
        {
            bLoadTemplateSingleClick = bValue;
        }


        // Get the JPEG compression setting
        public int GetJpegCompression()
        {
            return iJPEGCompression;
        }


        // Set the JPEG compression setting
        public void SetJpegCompression( int iValue )
        {
            // Stored without clamping. The default and the load fallback are both 90.
            iJPEGCompression = iValue;
        }


        // Get the Background Color
        public Color GetBackgroundColor()
        {
            return cBackgroundColor;
        }


        // Set the Background Color
        public void SetBackgroundColor( Color cValue )
        {
            // Persisted through Globals.FormatColor and Globals.ParseColor. Gray is the default
            // and the load fallback.
            cBackgroundColor = cValue;
        }


        // Get the Preview Background Color
        public Color GetPreviewBackgroundColor()
        {
            return cPreviewBackgroundColor;
        }


        // Set the Preview Background Color
        public void SetPreviewBackgroundColor( Color cValue )
        {
            cPreviewBackgroundColor = cValue;
        }


        // Get the Save Transparent Color State
        public bool GetSaveTransparentColor()
        {
            return bSaveTransparentColor;
        }


        // Set the Save Transparent Color State
        public void SetSaveTransparentColor( bool bValue )
        {
            bSaveTransparentColor = bValue;
        }


        // Get the Save Background Color
        public Color GetSaveBackgroundColor()
        {
            return cSaveBackgroundColor;
        }


        // Set the Save Background Color
        public void SetSaveBackgroundColor( Color cValue )
        {
            // White is the default and the load fallback for the save background colour.
            cSaveBackgroundColor = cValue;
        }


        // Get the number of Pulsing Animation Frames
        public int GetPulsingAnimationFrames()
        {
            return iPulsingAnimationFrames;
        }


        // Set the number of Pulsing Animation Frames
        public void SetPulsingAnimationFrames( int iValue )
        {
            // Stored as given, with 14 as the default and the load fallback.
            iPulsingAnimationFrames = iValue;
        }


        // Get the Ask Keep State Checkbox State (asking is skipped if checkbox has been set)
        public bool GetCustomAskKeepSettings()
        {
            return bCustomAskKeepSettings;
        }


        // Set the Ask Keep State Checkbox State (asking is skipped if checkbox has been set)
        public void SetCustomAskKeepSettings( bool bValue )
        {
            bCustomAskKeepSettings = bValue;
        }


        // Get the Keep Settings at Program Start State
        public bool GetCustomKeepSettings()
        {
            return bCustomKeepSettings;
        }


        // Set the Keep Settings at Program Start State
        public void SetCustomKeepSettings( bool bValue )
        {
            bCustomKeepSettings = bValue;
        }


        // Get the Ask to Load Project/Settings from last time State
        public bool GetLoadProjectAskLoad()
        {
            return bLoadProjectAskLoad;
        }


        // Set the Ask to Load Project/Settings from last time State
        public void SetLoadProjectAskLoad( bool bValue )
        {
            bLoadProjectAskLoad = bValue;
        }


        // Get the Load Project/Settings from last time State
        public bool GetLoadProjectLoad()
        {
            return bLoadProjectLoad;
        }


        // Set the Load Project/Settings from last time State
        public void SetLoadProjectLoad( bool bValue )
        {
            bLoadProjectLoad = bValue;
        }


        // Get the CreateButtonImage
        public string GetCreateButtonImage()
        {
            return sCreateButtonImage;
        }


        // Set the CreateButtonImage
        public void SetCreateButtonImage( string sValue )
        {
            // The create-image strings and link URL are stored as given and trimmed only when read
            // from the config file.
            sCreateButtonImage = sValue;
        }


        // Get the CreateLinkUrl
        public string GetCreateLinkUrl()
        {
            return sCreateLinkUrl;
        }


        // Set the CreateLinkUrl
        public void SetCreateLinkUrl( string sValue )
        {
            sCreateLinkUrl = sValue;
        }


        // Get the CreateMouseOverImage
        public string GetCreateMouseOverImage()
        {
            return sCreateMouseOverImage;
        }


        // Set the CreateMouseOverImage
        public void SetCreateMouseOverImage( string sValue )
        {
            sCreateMouseOverImage = sValue;
        }


        // Get the CreateMouseDownImage
        public string GetCreateMouseDownImage()
        {
            return sCreateMouseDownImage;
        }


        // Set the CreateMouseDownImage
        public void SetCreateMouseDownImage( string sValue )
        {
            sCreateMouseDownImage = sValue;
        }


        // Get the CreateUseLink State
        public bool GetCreateUseLink()
        {
            return bCreateUseLink;
        }


        // Set the CreateUseLink State
        public void SetCreateUseLink( bool bValue )
        {
            // The three create flags default to false and fall back to false on load.
            bCreateUseLink = bValue;
        }


        // Get the CreateUseMouseOverImage State
        public bool GetCreateUseMouseOverImage()
        {
            return bCreateUseMouseOverImage;
        }


        // Set the CreateUseMouseOverImage State
        public void SetCreateUseMouseOverImage( bool bValue )
        {
            bCreateUseMouseOverImage = bValue;
        }


        // Get the CreateUseMouseDownImage State
        public bool GetCreateUseMouseDownImage()
        {
            return bCreateUseMouseDownImage;
        }


        // Set the CreateUseMouseDownImage State
        public void SetCreateUseMouseDownImage( bool bValue )
        {
            bCreateUseMouseDownImage = bValue;
        }


        // Get the CreateHtmlCode State
        public Globals.HTML_CODE GetCreateHtmlCode()
        {
            return eCreateHtmlCode;
        }


        // Set the CreateHtmlCode State
        public void SetCreateHtmlCode( Globals.HTML_CODE eValue )
        {
            // Persisted as the enum's integer value. ONLY_HTML is the default and the load
            // fallback.
            eCreateHtmlCode = eValue;
        }


        // Get the CreateHtmlPath State
        public Globals.HTML_PATH GetCreateHtmlPath()
        {
            return eCreateHtmlPath;
        }


        // Set the CreateHtmlPath State
        public void SetCreateHtmlPath( Globals.HTML_PATH eValue )
        {
            // The only way this value changes. Resets and file loads leave it alone.
            eCreateHtmlPath = eValue;
        }


        // Get the mouse over filename suffix
        public string GetFilenameSuffixOver()
        {
            return sFilenameSuffixOver;
        }


        // Set the mouse over filename suffix
        public void SetFilenameSuffixOver( string sValue )
        {
            // Persisted as text and trimmed on load. ResetToDefaults restores the
            // ResourceStrings.pk default.
            sFilenameSuffixOver = sValue;
        }


        // Get the mouse down filename suffix
        public string GetFilenameSuffixDown()
        {
            return sFilenameSuffixDown;
        }


        // Set the mouse down filename suffix
        public void SetFilenameSuffixDown( string sValue )
        {
            sFilenameSuffixDown = sValue;
        }


        // Get the disabled filename suffix
        public string GetFilenameSuffixDisabled()
        {
            return sFilenameSuffixDisabled;
        }


        // Set the disabled filename suffix
        public void SetFilenameSuffixDisabled( string sValue )
        {
            // Last of the three suffixes. Like the others, it is reset from ResourceStrings.pk and
            // trimmed when read from the file.
            sFilenameSuffixDisabled = sValue;
        }
    }
}
