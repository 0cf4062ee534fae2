/*
 * Holds the editor's shared state and does most of its file, image and export work. The
 * constructor moves an older data folder if one exists and applies a saved data folder override.
 * It then loads the config, fills in default folders, builds the renderer and converts loose
 * button files into style sheets. Rendering methods swap the renderer's current Appearance for the
 * one they draw and restore it afterwards, because helpers such as ComposeItemImages and
 * LoadIconImage act only on that current object. Export runs in a fixed order: ExportPage sets the
 * page's image names and sizes and collects one FormatOptions per item, and then BuildPageHtml and
 * BuildIndexHtml read those results. Config persistence, archive extraction, thumbnail lists and
 * license and demo counting sit beside these on the same Config object.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Text;
using System.Diagnostics;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Helpers;
using DevExpress.XtraEditors;
using ICSharpCode.SharpZipLib.Zip;
using System.Security.Cryptography;
using Button_Shop;
using System.Drawing.IconLib;

/// <summary>
/// One instance serves the whole editor. Its config, renderer, page list and image lists are fields
/// that the UI reaches through Get/Set pairs. Most methods read paths and options from GetConfig(),
/// so they need the constructor to have run first.
/// </summary>
public sealed class DocumentModel
{
    /// <summary>
    /// Replaced, not changed in place, by LoadConfigFile and ReadEncryptedConfig whenever loading
    /// fails or an older file is read. Callers should always go through GetConfig() and never keep
    /// their own reference.
    /// </summary>
    private Button_Shop.Config m_Config;
    /// <summary>
    /// Store read from WorkspaceFile at start. Its value, when it names an existing folder,
    /// replaces the data folder passed to the constructor.
    /// </summary>
    private SettingsStore m_Workspace;
    /// <summary>
    /// Renderer that draws buttons. Its current Appearance (GetSettings) is shared working state
    /// that many methods here swap out and restore.
    /// </summary>
    private ButtonRenderer m_Session;
    private string m_Status = string.Empty;
    /// <summary>
    /// StyleSheet objects of the open template folder, filled by LoadPagesFrom. Only sheets that
    /// loaded successfully are added.
    /// </summary>
    private System.Collections.ArrayList m_Pages;
    /// <summary>
    /// Thumbnails built from GetPages by RebuildPageThumbnails, at the page thumbnail size set in
    /// the constructor.
    /// </summary>
    private System.Windows.Forms.ImageList m_PageImages;
    private System.Windows.Forms.ImageList m_ItemImages;
    /// <summary>
    /// Labels built in step with m_ItemImages by RebuildItemThumbnails, one per item that has a
    /// normal appearance.
    /// </summary>
    private System.Collections.ArrayList m_ItemLabels;
    private System.Windows.Forms.ImageList m_ThumbnailImages;
    /// <summary>
    /// Full file names of the icon images listed by LoadThumbnailsFrom, in the order their
    /// thumbnails were added.
    /// </summary>
    private System.Collections.ArrayList m_FilePaths;
    /// <summary>
    /// Last composed button image. RenderItem stores it for pulsing items, and RenderAnimatedItem
    /// uses it as the source that every gamma frame is drawn from.
    /// </summary>
    private System.Drawing.Bitmap m_CurrentFrame;
    /// <summary>
    /// Starts as an empty list, so GetPendingItems never returns null until someone calls
    /// SetPendingItems with null.
    /// </summary>
    private System.Collections.ArrayList m_PendingItems = new System.Collections.ArrayList();
    /// <summary>
    /// Starts at -1 and changes only through SetSelectedIndex.
    /// </summary>
    private int m_SelectedIndex = -1;

    /// <summary>
    /// Path under the user application-data folder that the workspace store loads in the
    /// constructor.
    /// </summary>
    public string WorkspaceFile = System.Windows.Forms.Application.UserAppDataPath + "\\Error.log";

    /// <summary>
    /// Order matters here: the data folder must be settled before the config paths are set, and the
    /// config must exist before the renderer is built and files are imported.
    /// </summary>
    public DocumentModel(string applicationPath, string userDataPath)
    {
        //copy all files from old directory (before vista) to new dir (after Vista) if old dir exists
        string oldDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\Button Shop\\";
        // Starts as the caller's folder and may be replaced below by the folder saved in the
        // workspace store.
        string dataPath = userDataPath;
        // The old folder lives under the user's Personal folder. When it exists, its contents are
        // merged into userDataPath before anything else reads from there.
        if (System.IO.Directory.Exists(oldDirectory))
        {
            try
            {
                // The old folder goes only once every file is copied; else the next start tries again.
                if (CopyDirectory(oldDirectory, userDataPath, true))
                {
                    System.IO.Directory.Delete(oldDirectory, true);
                }
            }
            catch (System.Exception xcp)
            {
                // Migration failures go only to the log, so start-up carries on with whatever was
                // copied.
                WriteLog(xcp.ToString());
            }
        }
        // The workspace store is created before the config, so a saved folder choice can redirect
        // where the config file is looked for.
        SetWorkspace(new SettingsStore());


        //check for user appdata folder
        GetWorkspace().TryLoad(WorkspaceFile);
        // The override applies only when the stored value is non-null, non-empty and names a
        // folder that exists now. A deleted custom folder therefore falls back to the default.
        if (GetWorkspace().GetValue() != null && GetWorkspace().GetValue().Length != 0
            && System.IO.Directory.Exists(GetWorkspace().GetValue()))
        {
            dataPath = GetWorkspace().GetValue();
        }
        //setup our config
        SetConfig(new Button_Shop.Config());
        //load the config
        GetConfig().SetApplicationPath(applicationPath);

        // Both paths must be set before LoadConfigFile, because GetConfigFilename is resolved from
        // this Config object.
        GetConfig().SetUserAppDataPath(dataPath);



        // LoadConfigFile may put a fresh or deserialized Config in place of the one created above,
        // and that object does not carry the paths just set.
        LoadConfigFile(GetConfig().GetConfigFilename());

        // So the paths are set again on whatever Config is current after loading.
        GetConfig().SetApplicationPath(applicationPath);
        GetConfig().SetUserAppDataPath(dataPath);


        //add and export need a directory.
        if (GetConfig().GetCustomIconPath() == null || GetConfig().GetCustomIconPath().Length == 0)
        {
            // An empty icon path defaults to the user's Personal folder, so add and export dialogs
            // always have a folder to start in.
            GetConfig().SetCustomIconPath(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal));
        }
        if (GetConfig().GetCustomTexturesPath() == null || GetConfig().GetCustomTexturesPath().Length == 0)
        {
            // An empty custom texture path falls back to the config's built-in textures folder.
            GetConfig().SetCustomTexturesPath(GetConfig().GetTexturesPath());
        }



        // The renderer gets this model, so it can be built only after the config exists.
        SetSession(new ButtonRenderer(this));

        //Imagegrid
        SetPages(new System.Collections.ArrayList());

        // The page thumbnail list is 32-bit, so rendered transparency survives. Its fixed size
        // decides how PadBitmap frames each page thumbnail.
        SetPageImages(new System.Windows.Forms.ImageList());
        GetPageImages().ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
        GetPageImages().ImageSize = new System.Drawing.Size(Globals.PageThumbnailWidth, Globals.PageThumbnailHeight);

        // Runs last because it needs the templates path from the loaded config and a live
        // renderer.
        ImportButtonFiles();
    }
    ~DocumentModel()
    { }
    /// <summary>
    /// Chooses the target folder, points the config at it and merges the old folder's contents into
    /// it. The config is repointed before the copy, so the new path is used even when some files
    /// fail to copy.
    /// </summary>
    public bool SetDataFolder(bool useCustomFolder, string customFolder)
    {
        string oldFolder = string.Empty;
        string newFolder = string.Empty;
        bool result = true;
        if (!useCustomFolder)
        {
            // With no custom folder, the target is a subfolder of Personal named after
            // Globals.FormText.
            newFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\" + Globals.FormText;
        }
        else
        {
            newFolder = customFolder;
        }
        // Read before the setter below replaces it, because it is the source of the copy.
        oldFolder = GetConfig().GetUserAppDataPath();
        GetConfig().SetUserAppDataPath(newFolder);
        CopyDirectory(oldFolder, newFolder, true);

        return result;
    }//end function

    /// <summary>
    /// Recursively merges fromDirectory into toDirectory. It returns false if any single file copy
    /// failed, yet it still tries every remaining file and subfolder.
    /// </summary>
    public bool CopyDirectory(string fromDirectory, string toDirectory, bool equalLevel)
    {
        bool copied = true;
        DirectoryInfo sourceDir = new DirectoryInfo(fromDirectory);
        DirectoryInfo targetDir;
        // The target is created only when missing. Existing files in it that are not in the source
        // are left alone.
        if (!Directory.Exists(toDirectory))
        {
            targetDir = new DirectoryInfo(toDirectory);
            targetDir.Create();
        }

        FileInfo[] files = sourceDir.GetFiles();
        string targetPath;

        foreach (FileInfo file in files)
        {
            targetPath = Path.Combine(toDirectory, file.Name);

            // On a name clash, the source wins only when its UTC write time is later. An older or
            // equal source file is skipped, and that skip counts as success.
            if (File.Exists(targetPath))
            {
                if (file.LastWriteTimeUtc > new FileInfo(targetPath).LastWriteTimeUtc)
                {
                    try
                    {
                        // A failed overwrite, for example of a locked file, marks the whole merge
                        // failed but does not stop it.
                        file.CopyTo(targetPath, true);
                    }
                    catch (Exception xcp)
                    {
                        copied = false;
                    }
                }

            }
            else
            {
                try
                {
                    // New files are always copied. The overwrite flag only matters if the file
                    // appears between the check and the copy.
                    file.CopyTo(targetPath, true);
                }
                catch (Exception xcp)
                {
                    copied = false;
                }
            }

        }


        DirectoryInfo[] dirs = sourceDir.GetDirectories();
        foreach (DirectoryInfo dir in dirs)
        {
            // The &= makes one failure anywhere in the tree turn the overall result false.
            // Subfolder names are kept, so the layout mirrors the source.
            copied &= CopyDirectory(dir.FullName, Path.Combine(toDirectory, dir.Name), equalLevel);
        }
        return copied;

    }




    //Write Errors to Project-log file
    public void WriteLog(string message)
    {
        try
        {
            // Opens the log in append mode on every call, so each message stays on disk even if
            // the process ends right after.
            using (StreamWriter writer = new StreamWriter(GetConfig().GetLogFilename(), true))
            {
                // A resource string is appended after the message, so entries stay separated in
                // the log.
                writer.WriteLine(message + ResourceStrings.GetString(-1027701637));
            }
        }
        catch (Exception xcp)
        {

        }
    }//end function




    /// <summary>
    /// Falls back to a file whose name is built by swapping one resource substring for another.
    /// That file is read with ReadEncryptedConfig and written back under the current name, so later
    /// starts find it directly.
    /// </summary>
    public bool LoadConfigFile(string filename)
    {
        if (File.Exists(filename) == false)
        {
            //load old config
            string oldConfigPath = filename.Replace(ResourceStrings.GetString(-1027701648), ResourceStrings.GetString(-1027701625));
            if (File.Exists(oldConfigPath))
            {
                // ReadEncryptedConfig replaces the Config object itself, fresh on failure. The
                // save below then runs even if decryption failed.
                ReadEncryptedConfig(oldConfigPath);
                SaveConfigFile(filename);
                return true;
            }
            else
            {
                // With neither file present, a default Config is installed and false returned,
                // which callers can treat as a first run.
                SetConfig(new Config());
                return false;
            }
        }
        // The normal path loads into the existing Config object rather than replacing it.
        return GetConfig().LoadFromFile(filename);
    }//end function







    /// <summary>
    /// Decrypts a file that WriteEncryptedConfig produced and puts the deserialized Config in
    /// place. On every failure path a new default Config is installed and false returned, so
    /// GetConfig() never stays null after this call.
    /// </summary>
    public bool ReadEncryptedConfig(string filename)
    {
        bool result = false;
        FileStream fileStream = null;
        CryptoStream cryptoStream = null;
        try
        {
            // File does not exist?
            if (!File.Exists(filename))
            {
                // A missing file is not an error here, only a default config and false.
                result = false;
                SetConfig(new Config());
                return result;
            }

            //create crypto key and initial vector
            byte[] key = ASCIIEncoding.ASCII.GetBytes(ResourceStrings.GetString(-1027701606));
            // SHA-256 turns the resource key text into 32 bytes, a 256-bit Rijndael key.
            // WriteEncryptedConfig derives the key the same way, which is why the two files must
            // match.
            SHA256Managed sha = new SHA256Managed();
            byte[] cryptoKey = sha.ComputeHash(key);
            MD5CryptoServiceProvider mdp = new MD5CryptoServiceProvider();
            // MD5 of the same bytes gives 16 bytes, which is exactly the IV length for Rijndael's
            // default 128-bit block.
            byte[] initVector = mdp.ComputeHash(key);

            // Open the file
            fileStream = File.Open(filename, FileMode.Open, FileAccess.Read, FileShare.Read);
            //from ionics crypto
            Rijndael rijndael = Rijndael.Create();
            // Zero padding must match the writer. The formatter reads only what it needs, so
            // trailing zero bytes in the last block are never seen.
            rijndael.Padding = PaddingMode.Zeros;

            // Wrap the stream with a decryption stream
            cryptoStream = new CryptoStream(fileStream, rijndael.CreateDecryptor(cryptoKey, initVector), CryptoStreamMode.Read);

            // Deserialize the config 
            BinaryFormatter formatter = new BinaryFormatter();
            try
            {
                // The cast requires the stream to hold a serialized Config. Any other type throws
                // and falls into the handlers below.
                SetConfig((Config)formatter.Deserialize(cryptoStream));
                result = true;
            }
            catch (SerializationException xcp)
            {
                // Bad data is logged and a default config installed.
                WriteLog(xcp.ToString());
                result = false;
                SetConfig(new Config());
                // Both streams are closed before the delete, because the file cannot be deleted
                // while it is still open.
                if (cryptoStream != null)
                    cryptoStream.Close();
                if (fileStream != null)
                    fileStream.Close();
                // The unreadable file is removed, so the next start does not hit the same error.
                File.Delete(filename);

            }
            catch (Exception xcp)
            {
                // Same handling as a serialization failure: log, reset to defaults, close streams
                // and delete the file.
                WriteLog(xcp.ToString());
                result = false;
                SetConfig(new Config());
                if (cryptoStream != null)
                    cryptoStream.Close();
                if (fileStream != null)
                    fileStream.Close();
                File.Delete(filename);
            }
        }
        catch (FileNotFoundException xcp)
        {
            // Covers the file disappearing between the existence check and File.Open.
            WriteLog(xcp.ToString());
            result = false;
            SetConfig(new Config());

        }
        catch (CryptographicException xcp)
        {
            // A wrong key or corrupt cipher text ends here. Unlike the inner handlers, it leaves
            // the file on disk.
            WriteLog(xcp.ToString());
            Console.WriteLine("Something went wrong during the decryption of the config: {0}", xcp.Message);
            SetConfig(new Config());
            result = false;
        }
        catch (UnauthorizedAccessException xcp)
        {
            // Lack of read permission resets to defaults but leaves the file on disk.
            WriteLog(xcp.ToString());
            Console.WriteLine("You don't have enough privileges to read the file: {0}", xcp.Message);
            SetConfig(new Config());
            result = false;
        }
        catch (IOException xcp)
        {
            WriteLog(xcp.ToString());
            // An IOException on open is treated as the file being held by another running
            // instance, and the user is told with a dialog.
            MessageBox.Show("The file is already in use it is probable that another instance of the application is running.", Globals.FormText, MessageBoxButtons.OK, MessageBoxIcon.Error);
            Console.WriteLine("You don't have enough privileges to read the file: {0}", xcp.Message);
            SetConfig(new Config());
            result = false;
        }
        catch (Exception xcp)
        {
            // Any other failure also resets to defaults, so the method's contract holds.
            WriteLog(xcp.ToString());
            Console.WriteLine("You don't have enough privileges to read the file: {0}", xcp.Message);
            SetConfig(new Config());
            result = false;

        }
        finally
        {
            // Runs on every path. Streams already closed in an inner handler are closed again
            // here, which is harmless for streams.
            if (cryptoStream != null)
                cryptoStream.Close();
            if (fileStream != null)
                fileStream.Close();
        }

        return result;
    }//end function

    /// <summary>
    /// Delegates entirely to Config.SaveToFile. Callers use it after any change that must persist,
    /// such as demo counts.
    /// </summary>
    public bool SaveConfigFile(string filename)
    {
        return GetConfig().SaveToFile(filename);
    }

    /// <summary>
    /// Counterpart of ReadEncryptedConfig, with the same key, IV and zero padding. It returns true
    /// only when the whole Config was serialized without throwing.
    /// </summary>
    public bool WriteEncryptedConfig(string filename)
    {
        bool result = false;
        FileStream fileStream = null;
        CryptoStream cryptoStream = null;
        try
        {
            //create crypto key and initial vector
            byte[] key = ASCIIEncoding.ASCII.GetBytes(ResourceStrings.GetString(-1027701606));
            SHA256Managed sha = new SHA256Managed();
            byte[] cryptoKey = sha.ComputeHash(key);
            MD5CryptoServiceProvider mdp = new MD5CryptoServiceProvider();
            byte[] initVector = mdp.ComputeHash(key);

            // Open the file for writing
            fileStream = File.Open(filename, FileMode.Create, FileAccess.Write, FileShare.Read);

            //from ionics crypto
            Rijndael rijndael = Rijndael.Create();
            // Must match the reader's padding, or the final block would not decrypt the same way.
            rijndael.Padding = PaddingMode.Zeros;


            // Wrap the stream with an encryption stream
            cryptoStream = new CryptoStream(fileStream, rijndael.CreateEncryptor(cryptoKey, initVector), CryptoStreamMode.Write);

            // Serialize the config into the stream
            BinaryFormatter formatter = new BinaryFormatter();
            try
            {
                // The Config must be serializable by BinaryFormatter. A non-serializable member
                // throws and sets the result to false.
                formatter.Serialize(cryptoStream, GetConfig());
                result = true;
            }
            catch (FileNotFoundException xcp)
            {
                WriteLog(xcp.ToString());
                result = false;

            }
            catch (Exception xcp)
            {
                WriteLog(xcp.ToString());
                result = false;
            }

        }
        catch (CryptographicException xcp)
        {
            WriteLog(xcp.ToString());
            // Any cryptographic failure while building the encryptor or writing is logged and
            // reported as false.
            Console.WriteLine("Something went wrong during the decryption of the config: {0}", xcp.Message);
            result = false;
        }
        catch (UnauthorizedAccessException xcp)
        {
            // Missing write permission for the target path ends here.
            WriteLog(xcp.ToString());
            Console.WriteLine("You don't have enough privileges to read the file: {0}", xcp.Message);
            result = false;
        }
        catch (IOException xcp)
        {
            // Other I/O failures, such as a locked file, are logged and reported as false.
            WriteLog(xcp.ToString());
            Console.WriteLine("You don't have enough privileges to read the file: {0}", xcp.Message);
            result = false;

        }
        catch (Exception xcp)
        {
            // Any remaining exception is logged, so the caller only sees false.
            WriteLog(xcp.ToString());
            result = false;
        }
        finally
        { // Cleanup
            // The CryptoStream is closed first, because closing it writes the final padded block
            // into the file stream. Closing the file first would lose that block.
            if (cryptoStream != null)
                cryptoStream.Close();
            if (fileStream != null)
                fileStream.Close();
        }

        return result;
    }


    /// <summary>
    /// Converts every loose button file under the templates folder into a one-item style sheet
    /// saved next to it, then renames the source so it is not converted again. If anything was
    /// converted, the renderer is rebuilt, so its state from the conversions does not leak into the
    /// editor.
    /// </summary>
    public void ImportButtonFiles()
    {
        bool imported = false;
        try
        {
            // Searches all subfolders with the pattern from the resource table, so templates
            // nested at any depth are converted.
            foreach (string file in Directory.GetFiles(GetConfig().GetTemplatesPath(),
                ResourceStrings.GetString(-1027695747), SearchOption.AllDirectories))
            {
                // If a style sheet with the same base name already exists, the file was converted
                // before. The source is only renamed and skipped.
                if (File.Exists(Path.GetDirectoryName(file) + "\\" + Path.GetFileNameWithoutExtension(file)
                    + ResourceStrings.GetString(-1027695759)) == true)
                {
                    //for the case the extension has changed
                    try
                    {
                        // A failed rename, for example when the renamed target already exists, is
                        // ignored. The file stays and is checked again on the next start.
                        File.Move(file, Path.GetDirectoryName(file) + "\\" + Path.GetFileNameWithoutExtension(file)
                    + ResourceStrings.GetString(-1027695740));
                    }
                    catch (Exception xcp)
                    {
                    }

                    continue;
                }

                try
                {

                    // Set before the conversion runs, so even a conversion that later fails
                    // triggers the renderer rebuild after the loop.
                    imported = true;
                    // The conversion uses the shared renderer as scratch space: fresh Appearance,
                    // item and sheet each time, so files do not affect each other.
                    GetSession().SetSettings(new Appearance());
                    GetSession().GetSettings().LoadFile(file);
                    GetSession().SetItem(new StyledItem(GetSession().GetSettings(), null, null, null));
                    GetSession().SetStyleSheet(new StyleSheet());
                    GetSession().GetStyleSheet().GetItems().Add(GetSession().GetItem());
                    // The sheet is saved under the style-sheet extension with the Appearance's
                    // visibility flag. This must succeed before the source is renamed, or the file
                    // is retried on the next start.
                    GetSession().GetStyleSheet().SaveToFile(Path.GetDirectoryName(file) + "\\" + Path.GetFileNameWithoutExtension(file)
                    + ResourceStrings.GetString(-1027695759), GetSession().GetSettings().IsVisible());
                    File.Move(file, Path.GetDirectoryName(file) + "\\" + Path.GetFileNameWithoutExtension(file)
                    + ResourceStrings.GetString(-1027695740));

                }
                catch (Exception xcp)
                {

                }

            }//end foreach
        }
        catch (Exception xcp)
        {
        }
        // A new renderer drops the scratch Appearance, item and sheet left by the last conversion.
        if (imported)
        {
            SetSession(new ButtonRenderer(this));
        }
    }

    /// <summary>
    /// Turns editor values into int. Strings are parsed, so non-numeric text throws. Decimals are
    /// cast, which truncates toward zero: 3.9m gives 3 and -3.9m gives -3. Every other type gives
    /// 0, and a null value throws at GetType.
    /// </summary>
    public int ToInt(object value)
    {

        int result = 0;
        if (value.GetType() == typeof(string))
        {
            result = int.Parse((string)value);
        }
        if (value.GetType() == typeof(decimal))
        {
            result = (int)((decimal)value);
        }
        return result;
    }

    /// <summary>
    /// Shows the color picker modally, starting at the given color. It returns Color.Transparent
    /// when the dialog is closed without OK, so callers can tell a cancel from a real choice.
    /// </summary>
    public System.Drawing.Color PickColor(System.Drawing.Color color)
    {
        System.Drawing.Color result = System.Drawing.Color.Transparent;
        ColorPickerDialog dialog = new ColorPickerDialog(color);
        dialog.SetMode(ColorPickerDialog.ColorPickerMode.SELECT_COLOR);
        dialog.ShowDialog();
        if (dialog.DialogResult == DialogResult.OK)
        {
            result = dialog.GetSelectedColor();
        }
        // The dialog is disposed here, after its color has been read.
        dialog.Dispose();

        return result;
    }





    /// <summary>
    /// Resolves an archive entry under the user data folder and returns null when the resolved path
    /// lands outside it. Example: with data folder C:\Data, the entry ..\x.txt resolves to
    /// C:\x.txt, which does not start with C:\Data\, so it is refused.
    /// </summary>
    private string GetExtractionPath(string entryName)
    {
        // The trailing separator in the base stops a sibling such as C:\DataOther from passing the
        // prefix test against C:\Data.
        string baseFolder = Path.GetFullPath(GetConfig().GetUserAppDataPath() + "\\");
        string target = Path.GetFullPath(GetConfig().GetUserAppDataPath() + "\\" + entryName);
        // The comparison ignores case, matching how Windows treats paths.
        if (!target.StartsWith(baseFolder, StringComparison.OrdinalIgnoreCase))
        {
            return null;
        }
        return target;
    }

    /// <summary>
    /// Unpacks every entry of a zip into the user data folder and keeps the entry's folder
    /// structure. Entries that would resolve outside that folder are skipped. It returns true
    /// whenever it finishes, and an unreadable archive throws to the caller.
    /// </summary>
    public bool ExtractArchive(string filename)
    {
        //from sampleCode SharpZip
        using (ZipInputStream zipStream = new ZipInputStream(File.OpenRead(filename)))
        {
            ZipEntry entry;
            while ((entry = zipStream.GetNextEntry()) != null)
            {
                string directoryName = Path.GetDirectoryName(entry.Name);
                string fileName = Path.GetFileName(entry.Name);
                // The folder is created first, so File.Create below can open the file. A failure
                // to create it is ignored, and writing the file may then throw.
                if (directoryName.Length > 0)
                {
                    try
                    {
                        string directoryPath = GetExtractionPath(directoryName);
                        if (directoryPath != null)
                        {
                            Directory.CreateDirectory(directoryPath);
                        }
                    }
                    catch (Exception xcp)
                    {

                    }
                }

                // 2010.03.08 It Might be a directory , not a file
                if (fileName != String.Empty)
                {
                    // Checked again for the full entry name, because the file name part itself
                    // could climb out of the folder.
                    string targetPath = GetExtractionPath(entry.Name);
                    if (targetPath == null)
                    {
                        continue;
                    }
                    // File.Create overwrites an existing file of the same name.
                    using (FileStream writer = File.Create(targetPath))
                    {
                        int size = 2048;
                        byte[] data = new byte[2048];
                        while (true)
                        {
                            // ZipInputStream.Read returns 0 at the end of the current entry, which
                            // ends the 2048-byte copy loop for this file only.
                            size = zipStream.Read(data, 0, data.Length);
                            if (size > 0)
                                writer.Write(data, 0, size);
                            else
                                break;
                        }
                    }
                }
            }
        }//end using readstream streamreader


        return true;

    }//end function


    /// <summary>
    /// Scans the archive entry by entry and stops at the first entry whose file name, ignoring
    /// folders and case, equals the searched name. No data is extracted.
    /// </summary>
    public bool ArchiveHasFaceButtonPreview(string filename)
    {
        bool found = false;
        string searchedName = "preview_facebutton.bmp";

        using (ZipInputStream zipStream = new ZipInputStream(File.OpenRead(filename)))
        {
            ZipEntry entry;
            while ((entry = zipStream.GetNextEntry()) != null)
            {
                string directoryName = Path.GetDirectoryName(entry.Name);
                string fileName = Path.GetFileName(entry.Name);
                // Both sides are lower-cased, so PREVIEW_FaceButton.BMP in any subfolder also
                // matches.
                if (fileName.ToLower().CompareTo(searchedName.ToLower()) == 0)
                {
                    found = true;
                    break;
                }

            }
        }//end using readstream streamreader

        return found;
    }

    /// <summary>
    /// Same scan as ArchiveHasFaceButtonPreview, looking for a different file name.
    /// </summary>
    public bool ArchiveHasButtonPreview(string filename)
    {
        bool found = false;
        string searchedName = "preview_button.txt";

        using (ZipInputStream zipStream = new ZipInputStream(File.OpenRead(filename)))
        {
            ZipEntry entry;
            while ((entry = zipStream.GetNextEntry()) != null)
            {
                string directoryName = Path.GetDirectoryName(entry.Name);
                string fileName = Path.GetFileName(entry.Name);
                // Matches by file name only, so the first such file in any folder of the archive
                // counts.
                if (fileName.ToLower().CompareTo(searchedName.ToLower()) == 0)
                {
                    found = true;
                    break;
                }

            }
        }//end using readstream streamreader

        return found;
    }





    /// <summary>
    /// Extracts a zip into the user data folder with the same steps and the same outside-folder
    /// guard as ExtractArchive, and returns true when it finishes.
    /// </summary>
    public bool ExtractArchiveAlt(string filename)
    {

        //from sampleCode SharpZip
        using (ZipInputStream zipStream = new ZipInputStream(File.OpenRead(filename)))
        {
            ZipEntry entry;
            while ((entry = zipStream.GetNextEntry()) != null)
            {
                string directoryName = Path.GetDirectoryName(entry.Name);
                string fileName = Path.GetFileName(entry.Name);
                // Entries inside folders get their folder created under the data folder first.
                if (directoryName.Length > 0)
                {
                    try
                    {
                        string directoryPath = GetExtractionPath(directoryName);
                        if (directoryPath != null)
                        {
                            Directory.CreateDirectory(directoryPath);
                        }
                    }
                    catch (Exception xcp)
                    {

                    }
                }

                if (fileName != String.Empty)
                {
                    // Null means the entry would land outside the data folder, so it is skipped.
                    string targetPath = GetExtractionPath(entry.Name);
                    if (targetPath == null)
                    {
                        continue;
                    }
                    using (FileStream writer = File.Create(targetPath))
                    {
                        int size = 2048;
                        byte[] data = new byte[2048];
                        while (true)
                        {
                            // Copies in 2048-byte chunks until the entry is exhausted.
                            size = zipStream.Read(data, 0, data.Length);
                            if (size > 0)
                                writer.Write(data, 0, size);
                            else
                                break;
                        }
                    }
                }
            }
        }//end using readstream streamreader


        return true;
    }

    //read bitmap from file, icon or image
    public System.Drawing.Bitmap LoadBitmap(string filename)
    {
        System.Drawing.Bitmap result = null;
        try
        {
            if (File.Exists(filename))
            {
                string extension = string.Empty;
                extension = Path.GetExtension(filename);
                // Extensions matching either of two resource strings are opened as Icon, and
                // everything else through the image decoder.
                if (extension.ToLower().CompareTo(ResourceStrings.GetString(-1027695679)) == 0 || extension.ToLower().CompareTo(ResourceStrings.GetString(-1027695660)) == 0)
                {
                    // The Icon is converted and disposed at once, so the result owns no handle to
                    // it.
                    using (Icon icon = new Icon(filename)) result = icon.ToBitmap();
                }
                else
                {
                    // Backslashes are changed to the platform separator, so stored Windows paths
                    // still open on other systems.
                    using (Bitmap image = (Bitmap)Bitmap.FromFile(filename.Replace('\\', Path.DirectorySeparatorChar)))
                    {
                        // Copying into a new Bitmap lets the using block dispose the loaded image.
                        // An image loaded from a file keeps that file locked until it is disposed,
                        // so the source file stays free.
                        result = new Bitmap(image);
                    }
                }//end else
            }
        }


        catch (Exception xcp)
        {

            result = null;
        }
        return result;
    }//end function

    //read image from file and export to other file
    public void SaveImageAs(string sourceFile, string targetFile, Globals.ImageKind imageKind, ref int width, ref int height)
    {
        // GDI+ saves to the path as given, so it takes the platform's separator.
        targetFile = targetFile.Replace('\\', Path.DirectorySeparatorChar);
        Bitmap image = LoadBitmap(sourceFile);
        if (image != null)
        {

            //get export size
            width = image.Width;
            height = image.Height;
            ImageFormat imageFormat = Globals.GetImageFormat(imageKind);

            // Extensions are compared case-insensitively. Only a different extension causes a
            // re-encode; the same extension means a byte copy that keeps the original file
            // exactly.
            if (Path.GetExtension(sourceFile.ToLower()) != Path.GetExtension(targetFile.ToLower()))//reload
            {
                // JPEG is the one format saved with an explicit encoder, so the config's
                // compression value can be passed as quality.
                if (imageKind == Globals.ImageKind.Jpeg)
                {
                    ImageCodecInfo jpegCodec = null;

                    ImageCodecInfo[] codecs = ImageCodecInfo.GetImageEncoders();
                    EncoderParameters encoderParameters = new EncoderParameters();

                    // The loop runs to the end, so the last encoder with the JPEG MIME type is the
                    // one used.
                    foreach (ImageCodecInfo codec in codecs)
                    {
                        if (codec.MimeType == "image/jpeg")
                        {
                            jpegCodec = codec;
                        }
                    }
                    encoderParameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)GetConfig().GetJpegCompression());
                    image.Save(targetFile, jpegCodec, encoderParameters);
                }
                else
                {
                    // Other formats use the ImageFormat chosen from the kind by
                    // Globals.GetImageFormat.
                    image.Save(targetFile, imageFormat);
                }

            }
            else
            {
                try
                {
                    // Same format means a plain copy that overwrites the target. Copy errors are
                    // ignored, and the sizes were already filled in above.
                    File.Copy(sourceFile, targetFile, true);
                }
                catch (Exception xcp)
                { }

            }
            image.Dispose();
            image = null;
        }
    }//end function

    /// <summary>
    /// Exports one page: image folder, separator and shadow images, one image set per item, then a
    /// page file in the image folder and an index file in the base folder. It returns false when
    /// the image folder cannot be created or either file fails to write.
    /// </summary>
    public bool ExportPage(StyleSheet page, string folderName, Globals.ImageKind imageKind,
           bool overwrite)
    {
        string baseFolder = folderName;

        string exportFolder = string.Empty;

        string content = string.Empty;

        //fill arrays
        ArrayList exportedFiles = new ArrayList();

        bool created = false;

        // A trailing backslash is added, so resource folder and file names can be appended by
        // plain concatenation.
        if (!baseFolder.EndsWith("\\"))
        {
            baseFolder += "\\";
        }
        //export folders
        exportFolder = baseFolder + ResourceStrings.GetString(-1027695623);


        if (Directory.Exists(exportFolder) == false)
        {
            // Up to three attempts to create the folder, to ride out brief failures. Success on
            // any attempt stops the loop.
            for (int attempt = 0; attempt < 3; attempt++)
            {
                try
                {
                    Directory.CreateDirectory(exportFolder);
                    created = true;
                    break;
                }
                catch (Exception xcp)
                {
                }
            }
            if (created == false)
            {
                // The folder shown in the message is the one the caller chose, not the computed
                // subfolder.
                XtraMessageBox.Show(ResourceStrings.GetString(-1027696121) + folderName, Globals.FormText, System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }


        // A separator image is exported only when one is set and it is not the resource value that
        // stands for none. Its exported name and size are stored on the page for BuildSubItemHtml.
        if (page.GetSeparatorImageFile().Length != 0 && page.GetSeparatorImageFile().ToLower().CompareTo(ResourceStrings.GetString(-1027701309)) != 0)
        {
            page.SeparatorImageName = Path.GetFileNameWithoutExtension(page.GetSeparatorImageFile()) + ResourceStrings.GetString(-1027696092) + Globals.GetFileExtension(imageKind);
            // SaveImageAs writes the separator's pixel size straight into the page fields through
            // ref.
            SaveImageAs(page.GetSeparatorImageFile(), exportFolder + page.SeparatorImageName, imageKind, ref page.SeparatorWidth, ref page.SeparatorHeight);
        }
        else
        {
            // Cleared values tell the HTML builders that there is no separator image.
            page.SeparatorImageName = string.Empty;
            page.SeparatorWidth = 0;
            page.SeparatorHeight = 0;
        }

        if (page.GetShowShadows())
        {
            // A custom shadow image is exported like the separator. Without one, a built-in image
            // is saved under a resource name instead.
            if (page.GetShadowImageFile().Length != 0 && page.GetShadowImageFile().ToLower().CompareTo(ResourceStrings.GetString(-1027701309)) != 0)
            {
                page.ShadowImageName = Path.GetFileNameWithoutExtension(page.GetShadowImageFile()) + ResourceStrings.GetString(-1027696092) + Globals.GetFileExtension(imageKind);
                SaveImageAs(page.GetShadowImageFile(), exportFolder + page.ShadowImageName, imageKind, ref page.ShadowWidth, ref page.ShadowHeight);
            }
            else
            {
                page.ShadowImageName = ResourceStrings.GetString(-1027696068);
                // The built-in shadow is 2 pixels wider than the resource image and 7 high. A
                // 16-pixel-wide image gives ShadowWidth 18.
                page.ShadowWidth = ImageResources.GetCancel2_16x16().Width + 2;
                page.ShadowHeight = 7;


                try
                {
                    // GDI+ saves to the path as given, so it takes the platform's separator.
                    ImageResources.GetCancel2_16x16().Save((exportFolder + page.ShadowImageName).Replace('\\', Path.DirectorySeparatorChar), ImageFormat.Gif);
                }
                catch (Exception xcp)
                { }
            }
        }
        else
        {
            // Zero shadow width also removes the shadow's share of the margin sums in
            // BuildPageHtml.
            page.ShadowImageName = string.Empty;
            page.ShadowWidth = 0;
            page.ShadowHeight = 0;
        }



        // Static images only, with the watermark turned on when no valid license is stored. Demo
        // counting is off here. exportedFiles ends up with one entry per item, in item order,
        // which the builders below rely on.
        ExportItemImages(page.GetItems(), exportFolder, Globals.OutputFormat.Static, imageKind, ref exportedFiles, page, null, overwrite, !CheckLicense(), false);




        // The page is built after the images, because it reads the names and sizes set above.
        content = BuildPageHtml(page, baseFolder, exportedFiles);
        bool written = true;

        //write the files
        try
        {
            // The page file goes in the image subfolder. A write failure is recorded but does not
            // stop the index file.
            using (StreamWriter writer = new StreamWriter(exportFolder + ResourceStrings.GetString(-1027696055), false))
            {
                writer.Write(content);
            }
        }
        catch (Exception xcp)
        {
            written = false;
        }


        // The index file goes in the base folder and links items to the ids in exportedFiles.
        content = BuildIndexHtml(page, baseFolder, exportedFiles);

        try
        {
            using (StreamWriter writer = new StreamWriter(baseFolder + ResourceStrings.GetString(-1027701698), false))
            {
                writer.Write(content);
            }
        }
        catch (Exception xcp)
        {
            written = false;
        }

        // False if either file failed, even though all images may already be on disk.
        return written;
    }//end function


    /// <summary>
    /// Fills the HTML template by replacing placeholder tokens with page settings and per-item
    /// image lists. folderName is not read. Sizes come from the first exported item, so the page
    /// assumes every item matches it.
    /// </summary>
    public string BuildPageHtml(StyleSheet page, string folderName,
               System.Collections.ArrayList exportedFiles)
    {
        string content = ImageResources.GetTemplate();
        string hoverImages = string.Empty;
        string pressedImages = string.Empty;
        string normalImages = string.Empty;
        string stopImages = string.Empty;

        int width = 0;
        int height = 0;
        int lineHeight = 0;

        // With shadows on, the two glass tokens point at the exported shadow image one folder up.
        // Otherwise they get resource values, or nothing at all when shadows are off.
        if (page.GetShowShadows())
        {
            if (page.GetShadowImageFile().Length != 0
                && page.GetShadowImageFile().ToLower().CompareTo(ResourceStrings.GetString(-1027701309)) != 0)
            {
                content = content.Replace("#STYLE_GLASS_DEFAULT",
                    @"background:url(../"
                    + Globals.ToWebPath(page.ShadowImageName, false, false) + ResourceStrings.GetString(-1027695961));
                content = content.Replace("#STYLE_GLASS_BRIGHTNESS",
                    @"	background-image:url(../"
                    + Globals.ToWebPath(page.ShadowImageName, false, false) + ResourceStrings.GetString(-1027695961));
            }
            else
            {
                content = content.Replace("#STYLE_GLASS_DEFAULT", ResourceStrings.GetString(-1027696331));
                content = content.Replace("#STYLE_GLASS_BRIGHTNESS", ResourceStrings.GetString(-1027696223));
            }
        }
        else
        {
            content = content.Replace("#STYLE_GLASS_DEFAULT", string.Empty);
            content = content.Replace("#STYLE_GLASS_BRIGHTNESS", string.Empty);

        }



        //calculate x pos
        width = (page.GetScaledMaxWidth()
            + page.ShadowWidth);

        // Full left margin is the widest scaled item plus the shadow. Example: 120 + 18 = 138.
        content = content.Replace("#MARGIN_X_LEFT_FULL",
               width.ToString());

        // The first-item margin subtracts the tertiary margin: 138 − 10 = 128. The right margin
        // then drops the shadow again: 128 − 18 = 110.
        width -= page.GetTertiaryMargin();
        content = content.Replace("#MARGIN_X_LEFT_FIRST", width.ToString());
        content = content.Replace("#MARGIN_X_RIGHT", (width
               - page.ShadowWidth).ToString());
        content = content.Replace("#HEIGHT_GLASS_DEFAULT", page.ShadowHeight.ToString());



        // Vertical pages and all other alignments put the primary border width into different
        // resource templates.
        switch (page.GetAlignment())
        {
            case Globals.Placement.Vertical:
                content = content.Replace(ResourceStrings.GetString(-1027696525),
                    ResourceStrings.GetString(-1027696449) + page.GetPrimaryBorderWidth().ToString() + ResourceStrings.GetString(-1027696471));
                break;

            default:
                content = content.Replace(ResourceStrings.GetString(-1027696525),
                    ResourceStrings.GetString(-1027696482) + page.GetPrimaryBorderWidth().ToString() + ResourceStrings.GetString(-1027696471));
                break;
        }

        // Width, height and line height stay 0 when no item was exported, so the size tokens then
        // get 0.
        if (exportedFiles.Count >= 1)
        {
            width = ((FormatOptions)exportedFiles[0]).NormalSize.Width;
            height = ((FormatOptions)exportedFiles[0]).NormalSize.Height;
            lineHeight = height;
        }

        // Vertical layout uses the width for item and container sizes and clears nothing. Other
        // layouts use the height for the line and blank the vertical-only token.
        switch (page.GetAlignment())
        {
            case Globals.Placement.Vertical:
                content = content.Replace(ResourceStrings.GetString(-1027696441),
                    ResourceStrings.GetString(-1027694772) + width.ToString() + ResourceStrings.GetString(-1027694784));
                content = content.Replace(ResourceStrings.GetString(-1027696390),
                    ResourceStrings.GetString(-1027694843) + width.ToString() + ResourceStrings.GetString(-1027694826)
                    + height.ToString() + ResourceStrings.GetString(-1027696471));
                content = content.Replace(ResourceStrings.GetString(-1027694812),
                    ResourceStrings.GetString(-1027694737) + width.ToString() + ResourceStrings.GetString(-1027696471));
                break;

            default:
                content = content.Replace(ResourceStrings.GetString(-1027696441),
                    ResourceStrings.GetString(-1027696431) + height.ToString() + ResourceStrings.GetString(-1027696471));
                content = content.Replace(ResourceStrings.GetString(-1027696390),
                    ResourceStrings.GetString(-1027694843) + width.ToString() + ResourceStrings.GetString(-1027694826)
                    + height.ToString() + ResourceStrings.GetString(-1027696471));
                content = content.Replace(ResourceStrings.GetString(-1027694812), string.Empty);
                break;
        }

        // After this point each token is swapped once for a page value: numbers as text, colors
        // through Globals.ToHtmlColor, and flags as one of two resource strings.
        content = content.Replace(ResourceStrings.GetString(-1027696525), page.GetPrimaryBorderWidth().ToString());
        content = content.Replace(ResourceStrings.GetString(-1027694751), page.GetTitleBorderWidth().ToString());
        content = content.Replace(ResourceStrings.GetString(-1027694707), Globals.ToHtmlColor(page.GetTitleBackColor()));
        content = content.Replace(ResourceStrings.GetString(-1027694703), page.GetTitleCornerRadius().ToString());
        content = content.Replace(ResourceStrings.GetString(-1027694663), Globals.ToHtmlColor(page.GetTitleColor()));
        content = content.Replace(ResourceStrings.GetString(-1027694655), page.GetTertiaryMargin().ToString());
        content = content.Replace(ResourceStrings.GetString(-1027694615), page.GetTitleFontSize().ToString());
        content = content.Replace(ResourceStrings.GetString(-1027695091), page.GetFontFamily());
        content = content.Replace(ResourceStrings.GetString(-1027695084), page.GetFontSize().ToString());
        content = content.Replace(ResourceStrings.GetString(-1027695041), page.GetBold() ? ResourceStrings.GetString(-1027694998) : ResourceStrings.GetString(-1027695034));
        content = content.Replace(ResourceStrings.GetString(-1027694992), page.GetItalic() ? ResourceStrings.GetString(-1027694916) : ResourceStrings.GetString(-1027694951));
        content = content.Replace(ResourceStrings.GetString(-1027694909), page.GetUnderline() ? ResourceStrings.GetString(-1027695351) : ResourceStrings.GetString(-1027694873));
        content = content.Replace(ResourceStrings.GetString(-1027695324), Globals.ToHtmlColor(page.GetFontColor()));
        content = content.Replace(ResourceStrings.GetString(-1027695288), Globals.ToHtmlColor(page.GetBackColor()));
        content = content.Replace(ResourceStrings.GetString(-1027695254), Globals.ToHtmlColor(page.GetShadowColor()));
        content = content.Replace(ResourceStrings.GetString(-1027695224), page.GetTextFontFamily());
        content = content.Replace(ResourceStrings.GetString(-1027695186), page.GetTextFontSize().ToString());
        content = content.Replace(ResourceStrings.GetString(-1027695180), page.GetTextBold() ? ResourceStrings.GetString(-1027694998) : ResourceStrings.GetString(-1027695034));
        content = content.Replace(ResourceStrings.GetString(-1027695142), page.GetTextItalic() ? ResourceStrings.GetString(-1027694916) : ResourceStrings.GetString(-1027694951));
        content = content.Replace(ResourceStrings.GetString(-1027695106), page.GetTextUnderline() ? ResourceStrings.GetString(-1027695351) : ResourceStrings.GetString(-1027694873));
        content = content.Replace(ResourceStrings.GetString(-1027695615), Globals.ToHtmlColor(page.GetTextColor()));
        content = content.Replace(ResourceStrings.GetString(-1027695584), Globals.ToHtmlColor(page.GetTextBackColor()));
        content = content.Replace(ResourceStrings.GetString(-1027695551), Globals.ToHtmlColor(page.GetTextShadowColor()));


        foreach (FormatOptions file in exportedFiles)
        {
            // The hover list falls back to the normal image when an item has no hover image. Items
            // with neither are left out.
            if (file.HoverImageFile.Length != 0)
            {
                hoverImages = hoverImages + ResourceStrings.GetString(-1027695494) + file.Id
                    + ResourceStrings.GetString(-1027695480) + file.Id
                    + ResourceStrings.GetString(-1027695472) + file.HoverSize.Width
                    + ResourceStrings.GetString(-1027695427) + Globals.ToWebPath(Path.GetFileName(file.HoverImageFile), false, true)
                    + ResourceStrings.GetString(-1027695424) + lineHeight.ToString()
                    + ResourceStrings.GetString(-1027697909) + Environment.NewLine;
            }
            else if (file.NormalImageFile.Length != 0)
            {
                hoverImages = hoverImages + ResourceStrings.GetString(-1027695494) + file.Id
                    + ResourceStrings.GetString(-1027695480) + file.Id
                    + ResourceStrings.GetString(-1027695472) + file.NormalSize.Width
                    + ResourceStrings.GetString(-1027695427) + Globals.ToWebPath(Path.GetFileName(file.NormalImageFile), false, true)
                    + ResourceStrings.GetString(-1027695424) + lineHeight.ToString()
                    + ResourceStrings.GetString(-1027697909) + Environment.NewLine;
            }

            // The pressed list uses the same fallback to the normal image.
            if (file.PressedImageFile.Length != 0)
            {
                pressedImages = pressedImages + ResourceStrings.GetString(-1027695494) + file.Id
                    + ResourceStrings.GetString(-1027697890) + file.PressedSize.Width
                    + ResourceStrings.GetString(-1027695427) + Globals.ToWebPath(Path.GetFileName(file.PressedImageFile), false, true)
                    + ResourceStrings.GetString(-1027695424) + lineHeight.ToString()
                    + ResourceStrings.GetString(-1027697909) + Environment.NewLine;
            }
            else if (file.NormalImageFile.Length != 0)
            {
                pressedImages = pressedImages + ResourceStrings.GetString(-1027695494) + file.Id
                    + ResourceStrings.GetString(-1027697890) + file.NormalSize.Width
                    + ResourceStrings.GetString(-1027695427) + Globals.ToWebPath(Path.GetFileName(file.NormalImageFile), false, true)
                    + ResourceStrings.GetString(-1027695424) + lineHeight.ToString()
                    + ResourceStrings.GetString(-1027697909) + Environment.NewLine;
            }

            // The normal and stop lists include only items that have a normal image. Every entry
            // uses the shared line height, not the item's own height.
            if (file.NormalImageFile.Length != 0)
            {
                normalImages = normalImages + ResourceStrings.GetString(-1027695494) + file.Id
                    + ResourceStrings.GetString(-1027697880) + file.NormalSize.Width
                    + ResourceStrings.GetString(-1027695427) + Globals.ToWebPath(Path.GetFileName(file.NormalImageFile), false, true)
                    + ResourceStrings.GetString(-1027695424) + lineHeight.ToString()
                    + ResourceStrings.GetString(-1027697909) + Environment.NewLine;
                stopImages = stopImages + ResourceStrings.GetString(-1027695494) + file.Id
                    + ResourceStrings.GetString(-1027697861) + file.Id
                    + ResourceStrings.GetString(-1027697829) + Environment.NewLine;
            }
        }//end foreach

        // Every entry ends with a separator and newline, so trimming these characters from the end
        // leaves the last entry without a trailing separator.
        hoverImages = hoverImages.TrimEnd(new char[] { ',', '\r', '\n' });
        content = content.Replace("#HOVER_OPEN_IMAGE_FILE", hoverImages);
        pressedImages = pressedImages.TrimEnd(new char[] { ',', '\r', '\n' });
        content = content.Replace("#WRAP_OPEN_IMAGE_FILE", pressedImages);
        normalImages = normalImages.TrimEnd(new char[] { ',', '\r', '\n' });
        content = content.Replace("#DISABLED_OPEN_IMAGE_FILE", normalImages);
        stopImages = stopImages.TrimEnd(new char[] { ',', '\r', '\n' });

        // The guard line is added only when there is at least one stop entry, so an empty page
        // gets no dangling statement.
        if (stopImages.Length != 0)
        {
            stopImages = stopImages + Environment.NewLine + "if (this.Picturebox != undefined)";
        }

        content = content.Replace("#JAVASCRIPT_STOP_IMAGE_FILE", stopImages);

        return content;
    }

    /// <summary>
    /// Builds the index page from a fixed header, a nested item list and a fixed footer. Items and
    /// exportedFiles are matched by position, so the list must hold one entry per item in the same
    /// order. ExportItemImages fills it that way.
    /// </summary>
    public string BuildIndexHtml(StyleSheet page, string folderName,
               System.Collections.ArrayList exportedFiles)
    {
        string header = ResourceStrings.GetString(-1027697682) + Environment.NewLine
            + ResourceStrings.GetString(-1027698109) + Environment.NewLine
            + ResourceStrings.GetString(-1027698092) + Environment.NewLine
            + ResourceStrings.GetString(-1027698071) + Environment.NewLine
            + ResourceStrings.GetString(-1027697985) + Environment.NewLine
            + ResourceStrings.GetString(-1027697959) + Environment.NewLine
            + ResourceStrings.GetString(-1027697941) + Environment.NewLine
            + Environment.NewLine
            + ResourceStrings.GetString(-1027697924) + Environment.NewLine;
        string footer = Environment.NewLine
            + ResourceStrings.GetString(-1027698381) + Environment.NewLine
            + Environment.NewLine
            + ResourceStrings.GetString(-1027698296) + Environment.NewLine
            + ResourceStrings.GetString(-1027698278);
        string body = string.Empty;
        int index = 0;
        FormatOptions file = null;

        body = Environment.NewLine + ResourceStrings.GetString(-1027698260) + Environment.NewLine;
        body = body + ResourceStrings.GetString(-1027698212) + Environment.NewLine + Environment.NewLine;
        body = body + ResourceStrings.GetString(-1027698670) + Environment.NewLine;
        body = body + ResourceStrings.GetString(-1027698633) + Environment.NewLine;

        foreach (StyledItem item in page.GetItems())
        {
            // An index past the end of exportedFiles throws, so this must only be called after a
            // full ExportItemImages run.
            file = (FormatOptions)exportedFiles[index];
            // The link target and caption are HTML-encoded. The source and description are
            // inserted as stored, and a resource default is used when the description is empty.
            string entry = ResourceStrings.GetString(-1027698624)
                + Globals.HtmlEncode(item.GetNormal().LinkTarget())
                + ResourceStrings.GetString(-1027698577) + file.Id
                + ResourceStrings.GetString(-1027698565)
                + (item.GetNormal().LinkSource().Length != 0 ? ResourceStrings.GetString(-1027698545) + item.GetNormal().LinkSource() + ResourceStrings.GetString(-1027698530) : string.Empty)
                + ResourceStrings.GetString(-1027698537)
                + (item.GetNormal().LinkDescription().Length != 0 ? item.GetNormal().LinkDescription() : ResourceStrings.GetString(-1027698520))
                + ResourceStrings.GetString(-1027698528) + file.Id
                + ResourceStrings.GetString(-1027698507)
                + Globals.HtmlEncode(item.GetNormal().Caption());

            // Childless items close their entry at once. Items with children open a nested block
            // that BuildSubItemHtml fills.
            if (item.GetChildren().Count == 0)
            {
                body = body + entry + ResourceStrings.GetString(-1027698492) + Environment.NewLine;
            }
            else
            {
                body = body + entry + ResourceStrings.GetString(-1027698449) + Environment.NewLine;
                body = body + ResourceStrings.GetString(-1027696872) + Environment.NewLine;
                body = body + ResourceStrings.GetString(-1027696830) + Environment.NewLine;
                foreach (EntryNode child in item.GetChildren())
                {
                    // Children start at a fixed resource indent, which BuildSubItemHtml deepens
                    // for each further level.
                    body += BuildSubItemHtml(child, ResourceStrings.GetString(-1027696789), page);
                }
                body = body + ResourceStrings.GetString(-1027696799) + Environment.NewLine;
                body = body + ResourceStrings.GetString(-1027696781) + Environment.NewLine;
                body = body + ResourceStrings.GetString(-1027696716) + Environment.NewLine;
            }
            index++;
        }

        body = body + ResourceStrings.GetString(-1027696695) + Environment.NewLine;
        body += ResourceStrings.GetString(-1027696675);
        return header + body + footer;
    }

    /// <summary>
    /// Renders one menu node and, recursively, its children, each level adding the resource indent
    /// to the one passed in. Separator names and heights come from fields that ExportPage sets, so
    /// it must run after ExportPage's image step.
    /// </summary>
    public string BuildSubItemHtml(EntryNode node, string indent, StyleSheet page)
    {
        string html = string.Empty;
        if (node.IsSeparator())
        {
            // With no separator image, or the resource value for none, a plain separator is
            // written. Otherwise an image separator uses the exported name and height.
            if (page.GetSeparatorImageFile().ToLower().CompareTo(ResourceStrings.GetString(-1027701309)) == 0 || page.GetSeparatorImageFile().Length == 0)
            {
                html = html + indent + ResourceStrings.GetString(-1027696658) + Environment.NewLine;
            }
            else
            {
                html = html + indent + ResourceStrings.GetString(-1027697056) + page.SeparatorImageName
                    + ResourceStrings.GetString(-1027696961) + page.SeparatorHeight.ToString()
                    + ResourceStrings.GetString(-1027696947) + Environment.NewLine;
            }
        }
        else
        {
            // Same link pattern as the top-level entries: target encoded, source and description
            // inserted as stored.
            string entry = indent + ResourceStrings.GetString(-1027696927)
                + Globals.HtmlEncode(node.GetTarget())
                + ResourceStrings.GetString(-1027698530)
                + (node.GetSource().Length != 0 ? ResourceStrings.GetString(-1027698545) + node.GetSource() + ResourceStrings.GetString(-1027698530) : string.Empty)
                + ResourceStrings.GetString(-1027698537)
                + (node.GetDescription().Length != 0 ? node.GetDescription() : ResourceStrings.GetString(-1027698520));

            // Leaf nodes end the entry directly. Nodes with children open a nested block and
            // recurse with a deeper indent.
            if (node.GetChildren().Count == 0)
            {
                html = html + entry + ResourceStrings.GetString(-1027697398)
                    + Globals.HtmlEncode(node.GetName()) + ResourceStrings.GetString(-1027697405) + Environment.NewLine;
            }
            else
            {
                html = html + entry + ResourceStrings.GetString(-1027697389)
                    + Globals.HtmlEncode(node.GetName()) + ResourceStrings.GetString(-1027697348) + Environment.NewLine;
                html = html + indent + ResourceStrings.GetString(-1027697298) + Environment.NewLine;
                html = html + indent + ResourceStrings.GetString(-1027697253) + Environment.NewLine;
                foreach (EntryNode child in node.GetChildren())
                {
                    html += BuildSubItemHtml(child, indent + ResourceStrings.GetString(-1027697233), page);
                }
                html = html + indent + ResourceStrings.GetString(-1027697244) + Environment.NewLine;
                html = html + indent + ResourceStrings.GetString(-1027697223) + Environment.NewLine;
                html = html + indent + ResourceStrings.GetString(-1027697155) + Environment.NewLine;
            }
        }
        return html;
    }

    /// <summary>
    /// Renders every appearance of every item to image files in folderName and appends one
    /// FormatOptions per item to exportedFiles, in item order. Items with children get a temporary
    /// arrow overlay and caption suffix, which are undone after rendering. Returns false only for a
    /// null or empty list or an empty folder name.
    /// </summary>
    public bool ExportItemImages(System.Collections.ArrayList items, string folderName, Globals.OutputFormat outputFormat, Globals.ImageKind imageKind,
        ref System.Collections.ArrayList exportedFiles, StyleSheet page, BackgroundWorker worker, bool overwrite, bool watermark, bool countExport)
    {
        FormatOptions file = new FormatOptions();
        Bitmap arrowImage = null;
        int counter = 1;
        bool normalMarked = false;
        bool hoverMarked = false;
        bool pressedMarked = false;
        bool disabledMarked = false;

        // Guard: a null or empty item list, or an empty folder name, returns false before any file
        // is written or exportedFiles is touched.
        if (items == null || (items != null && items.Count == 0 || folderName.Length == 0))
        {
            return false;
        }

        if (page != null && page.GetShowArrows())
        {
            // A custom arrow file is used unless it is empty or the resource value for none.
            // Otherwise a built-in image is chosen by page alignment.
            if (page.GetArrowImageFile().Length != 0 && page.GetArrowImageFile().ToLower().CompareTo(ResourceStrings.GetString(-1027701309)) != 0)
            {
                arrowImage = LoadBitmap(page.GetArrowImageFile());
            }
            else
            {
                switch (page.GetAlignment())
                {
                    case Globals.Placement.Vertical:
                        arrowImage = ImageResources.GetCamera_16x16();
                        break;
                    default:
                        arrowImage = ImageResources.GetCancel_16x16();
                        break;
                }
            }
        }

        foreach (StyledItem item in items)
        {
            if (worker != null)
            {
                // Progress is sent before the item is rendered and is based on the 1-based
                // counter. With 4 items it reports 25, 50, 75 and 100.
                worker.ReportProgress((int)((double)counter / (double)items.Count * 100d));
            }
            file = new FormatOptions();
            normalMarked = false;
            hoverMarked = false;
            pressedMarked = false;
            disabledMarked = false;
            // Ids are a resource prefix plus the 1-based position. The HTML builders use them to
            // tie items to images.
            file.Id = ResourceStrings.GetString(-1027697167) + counter.ToString();
            counter++;

            // Only items with children are marked. The flags record which states got the caption
            // suffix, so only those are trimmed later.
            if (page != null && page.GetShowArrows() && item.GetChildren().Count > 0)
            {
                if (item.GetNormal() != null)
                {
                    item.GetNormal().ImageOverlay(arrowImage);
                    item.GetNormal().OverlayAlignment(Globals.ICON_ALIGN.RIGHT);
                    // The suffix is added to the stored caption itself, so the rendered image
                    // shows it. The restore below removes exactly one character.
                    item.GetNormal().Caption(item.GetNormal().Caption() + ResourceStrings.GetString(-1027697655));
                    normalMarked = true;
                }
                if (item.GetHover() != null)
                {
                    item.GetHover().ImageOverlay(arrowImage);
                    item.GetHover().OverlayAlignment(Globals.ICON_ALIGN.RIGHT);
                    item.GetHover().Caption(item.GetHover().Caption() + ResourceStrings.GetString(-1027697655));
                    hoverMarked = true;
                }
                if (item.GetPressed() != null)
                {
                    item.GetPressed().ImageOverlay(arrowImage);
                    item.GetPressed().OverlayAlignment(Globals.ICON_ALIGN.RIGHT);
                    item.GetPressed().Caption(item.GetPressed().Caption() + ResourceStrings.GetString(-1027697655));
                    pressedMarked = true;
                }
                if (item.GetDisabled() != null)
                {
                    item.GetDisabled().ImageOverlay(arrowImage);
                    item.GetDisabled().OverlayAlignment(Globals.ICON_ALIGN.RIGHT);
                    item.GetDisabled().Caption(item.GetDisabled().Caption() + ResourceStrings.GetString(-1027697655));
                    disabledMarked = true;
                }
            }
            else
            {
                // Items without children get any leftover overlay cleared, so an arrow never
                // carries over from earlier work.
                if (item.GetNormal() != null)
                {
                    item.GetNormal().ImageOverlay(null);
                }
                if (item.GetHover() != null)
                {
                    item.GetHover().ImageOverlay(null);
                }
                if (item.GetPressed() != null)
                {
                    item.GetPressed().ImageOverlay(null);
                }
                if (item.GetDisabled() != null)
                {
                    item.GetDisabled().ImageOverlay(null);
                }
            }

            // Animated output renders each state as a gamma-pulse sequence. Everything else
            // renders one still image per state.
            switch (outputFormat)
            {
                case Globals.OutputFormat.Animated:
                    if (item.GetNormal() != null)
                    {
                        // Globals.BuildOutputFilename gets the overwrite flag, so it decides
                        // whether an existing file name is reused.
                        file.NormalImageFile = Globals.BuildOutputFilename(folderName, item.GetNormal().Name(), imageKind, overwrite);
                        RenderAnimatedItem(item.GetNormal(), file.NormalImageFile, imageKind, ref file.NormalSize, watermark);
                    }
                    if (item.GetHover() != null)
                    {
                        file.HoverImageFile = Globals.BuildOutputFilename(folderName, item.GetHover().Name(), imageKind, overwrite);
                        RenderAnimatedItem(item.GetHover(), file.HoverImageFile, imageKind, ref file.HoverSize, watermark);
                    }
                    if (item.GetPressed() != null)
                    {
                        file.PressedImageFile = Globals.BuildOutputFilename(folderName, item.GetPressed().Name(), imageKind, overwrite);
                        RenderAnimatedItem(item.GetPressed(), file.PressedImageFile, imageKind, ref file.PressedSize, watermark);
                    }
                    if (item.GetDisabled() != null)
                    {
                        file.DisabledImageFile = Globals.BuildOutputFilename(folderName, item.GetDisabled().Name(), imageKind, overwrite);
                        RenderAnimatedItem(item.GetDisabled(), file.DisabledImageFile, imageKind, ref file.DisabledSize, watermark);
                    }
                    break;

                default:
                    if (item.GetNormal() != null)
                    {
                        file.NormalImageFile = Globals.BuildOutputFilename(folderName, item.GetNormal().Name(), imageKind, overwrite);
                        RenderItemImage(item.GetNormal(), file.NormalImageFile, imageKind, ref file.NormalSize, watermark);
                    }
                    if (item.GetHover() != null)
                    {
                        file.HoverImageFile = Globals.BuildOutputFilename(folderName, item.GetHover().Name(), imageKind, overwrite);
                        RenderItemImage(item.GetHover(), file.HoverImageFile, imageKind, ref file.HoverSize, watermark);
                    }
                    if (item.GetPressed() != null)
                    {
                        file.PressedImageFile = Globals.BuildOutputFilename(folderName, item.GetPressed().Name(), imageKind, overwrite);
                        RenderItemImage(item.GetPressed(), file.PressedImageFile, imageKind, ref file.PressedSize, watermark);
                    }
                    if (item.GetDisabled() != null)
                    {
                        file.DisabledImageFile = Globals.BuildOutputFilename(folderName, item.GetDisabled().Name(), imageKind, overwrite);
                        RenderItemImage(item.GetDisabled(), file.DisabledImageFile, imageKind, ref file.DisabledSize, watermark);
                    }
                    break;
            }

            // Added for every item, even one with no appearances. The list therefore stays aligned
            // with items, and empty file names mark the states that are missing.
            exportedFiles.Add(file);

            if (item.GetNormal() != null)
            {
                item.GetNormal().ImageOverlay(null);
                if (normalMarked)
                {
                    // Removing the last character undoes the suffix only if the suffix is one
                    // character long. The marked flag keeps unmarked captions from being cut.
                    item.GetNormal().Caption(item.GetNormal().Caption().Remove(item.GetNormal().Caption().Length - 1, 1));
                }
            }
            if (item.GetHover() != null)
            {
                item.GetHover().ImageOverlay(null);
                if (hoverMarked)
                {
                    item.GetHover().Caption(item.GetHover().Caption().Remove(item.GetHover().Caption().Length - 1, 1));
                }
            }
            if (item.GetPressed() != null)
            {
                item.GetPressed().ImageOverlay(null);
                if (pressedMarked)
                {
                    item.GetPressed().Caption(item.GetPressed().Caption().Remove(item.GetPressed().Caption().Length - 1, 1));
                }
            }
            if (item.GetDisabled() != null)
            {
                item.GetDisabled().ImageOverlay(null);
                if (disabledMarked)
                {
                    item.GetDisabled().Caption(item.GetDisabled().Caption().Remove(item.GetDisabled().Caption().Length - 1, 1));
                }
            }

            // Demo counting applies only when the caller asks for it and no valid license is
            // stored. Each exported item uses one unit, and the config is saved each time.
            if (countExport && !CheckLicense())
            {
                SetRemainingCount(GetRemainingCount() - 1);
                // At exactly zero the config is marked expired and saved, so GetRemainingCount
                // keeps returning 0 from then on.
                if (GetRemainingCount() == 0)
                {
                    GetConfig().SetHasExpired(true);
                    SaveConfigFile(GetConfig().GetConfigFilename());
                }
            }
        }
        return true;
    }

    /// <summary>
    /// Renders one appearance to a single file: draw on transparent, fill the background, then save
    /// in the requested format. It returns the saved pixel size through imageSize, and icons are
    /// always reported as 32×32.
    /// </summary>
    public bool RenderItemImage(Appearance settings, string filename, Globals.ImageKind imageKind, ref Size imageSize, bool watermark)
    {
        ImageFormat imageFormat;
        Bitmap rendered = null;
        Bitmap image = null;
        bool useTransparency = false;
        ImageCodecInfo jpegCodec = null;
        EncoderParameters encoderParameters = new EncoderParameters();

        // Transparency needs both the config switch and a format that supports it.
        useTransparency = GetConfig().GetSaveTransparentColor();
        useTransparency = useTransparency && Globals.SupportsTransparency(imageKind);
        imageFormat = Globals.GetImageFormat(imageKind);

        Color backgroundColor;
        if (useTransparency)
        {
            // GIF and icon formats get the configured background color even when transparent,
            // because that color is keyed out later. Other transparent formats get a truly
            // transparent background.
            if (imageKind == Globals.ImageKind.Gif || imageKind == Globals.ImageKind.AnimatedGif || imageKind == Globals.ImageKind.Icon)
            {
                backgroundColor = GetConfig().GetSaveBackgroundColor();
            }
            else
            {
                backgroundColor = Color.Transparent;
            }
        }
        else
        {
            backgroundColor = GetConfig().GetSaveBackgroundColor();
        }

        if (settings.IconFile().Length != 0)
        {
            // When the icon file is gone, a copy of the last scaled icon is kept as the icon, and
            // the cached shadow is dropped so it is drawn again from that image.
            if (!File.Exists(settings.IconFile()))
            {
                if (settings.IconImage() == null && settings.ScaledIconImage() != null)
                {
                    settings.IconImage(new Bitmap(settings.ScaledIconImage()));
                }
                if (GetSession().CachedShadow != null)
                {
                    GetSession().CachedShadow.Dispose();
                }
                GetSession().CachedShadow = null;
            }
            else
            {
                // LoadIconImage writes to the renderer's current Appearance, so settings is made
                // current for the load and the previous one is restored after.
                Appearance previousSettings = GetSession().GetSettings();
                GetSession().SetSettings(settings);
                LoadIconImage(settings.IconFile());
                GetSession().SetSettings(previousSettings);
            }
        }

        // Drawn on transparent first, so FillBackground can lay the chosen color under antialiased
        // edges in one step.
        rendered = RenderItem(settings, null, Color.Transparent, watermark);
        image = FillBackground(rendered, backgroundColor);
        // The transparent render is no longer needed once the filled copy exists.
        rendered.Dispose();
        imageSize = image.Size;

        if (image != null)
        {
            if (imageKind != Globals.ImageKind.Icon)
            {
                if (imageKind == Globals.ImageKind.Gif || imageKind == Globals.ImageKind.AnimatedGif)
                {
                    // GIF needs an indexed image. The background color is keyed out first, so it
                    // becomes the transparent palette entry, and the 32-bit image is disposed
                    // after conversion.
                    PaletteReducer reducer = new PaletteReducer(255, 8);
                    image.MakeTransparent(backgroundColor);
                    using (Bitmap filled = image) image = reducer.ConvertToIndexed(filled);
                }
                if (imageKind == Globals.ImageKind.Jpeg)
                {
                    // The last JPEG encoder found is used, with quality taken from the config.
                    ImageCodecInfo[] codecs = ImageCodecInfo.GetImageEncoders();
                    foreach (ImageCodecInfo codec in codecs)
                    {
                        if (codec.MimeType == "image/jpeg")
                        {
                            jpegCodec = codec;
                        }
                    }
                    encoderParameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)GetConfig().GetJpegCompression());
                }
                if (imageKind != Globals.ImageKind.Jpeg)
                {
                    image.Save(filename, imageFormat);
                }
                else
                {
                    image.Save(filename, jpegCodec, encoderParameters);
                }
            }
            else
            {
                // Icons are shrunk to 32×32 and saved as a single image in a MultiIcon, and the
                // reported size is changed to match.
                imageSize = new Size(32, 32);
                using (Bitmap filled = image) image = (Bitmap)filled.GetThumbnailImage(32, 32, null, IntPtr.Zero);
                MultiIcon icon = new MultiIcon();
                icon.AddIcon(ResourceStrings.GetString(-1027697663)).AddImage(image);
                icon.SetSelectedIndex(0);
                icon.Save(filename, SaveOption.Icon);
            }
            image.Dispose();
        }
        return true;
    }

    /// <summary>
    /// Renders one appearance as a gamma pulse: frames whose gamma climbs from 1 to past 2.2 and
    /// back below 1. Animated GIF and TIFF hold every frame in one file. Other kinds save each
    /// frame to its own numbered file. The pixel size of the composed image is returned through
    /// imageSize.
    /// </summary>
    public bool RenderAnimatedItem(Appearance settings, string filename, Globals.ImageKind imageKind, ref Size imageSize, bool watermark)
    {
        bool multiFrame = false;
        ImageFormat imageFormat;
        bool useTransparency = false;
        Bitmap image = null;
        Bitmap rendered = null;
        Color backgroundColor;
        ImageAttributes attributes = new ImageAttributes();
        float gamma, minGamma, maxGamma, gammaStep;
        FrameWriter frameWriter = null;
        PaletteReducer reducer = null;

        useTransparency = GetConfig().GetSaveTransparentColor();
        useTransparency = useTransparency && Globals.SupportsTransparency(imageKind);
        imageFormat = Globals.GetImageFormat(imageKind);

        // Only these two kinds collect frames into one file. Every other kind goes through the
        // per-frame file branch.
        if (imageKind == Globals.ImageKind.AnimatedGif || imageKind == Globals.ImageKind.AnimatedTiff)
        {
            multiFrame = true;
        }

        if (useTransparency)
        {
            // Same background rule as RenderItemImage: GIF and icon kinds get the config color so
            // it can be keyed out, other transparent kinds get Color.Transparent.
            if (imageKind == Globals.ImageKind.Gif || imageKind == Globals.ImageKind.AnimatedGif || imageKind == Globals.ImageKind.Icon)
            {
                backgroundColor = GetConfig().GetSaveBackgroundColor();
            }
            else
            {
                backgroundColor = Color.Transparent;
            }
        }
        else
        {
            backgroundColor = GetConfig().GetSaveBackgroundColor();
        }

        if (settings.IconFile().Length != 0)
        {
            // A missing icon file falls back to the last scaled icon, and the cached shadow is
            // cleared so it is redrawn.
            if (!File.Exists(settings.IconFile()))
            {
                if (settings.IconImage() == null && settings.ScaledIconImage() != null)
                {
                    settings.IconImage(new Bitmap(settings.ScaledIconImage()));
                }
                if (GetSession().CachedShadow != null)
                {
                    GetSession().CachedShadow.Dispose();
                }
                GetSession().CachedShadow = null;
            }
            else
            {
                // The icon is loaded into this appearance by making it current for the call, then
                // the previous one is restored.
                Appearance previousSettings = GetSession().GetSettings();
                GetSession().SetSettings(settings);
                LoadIconImage(settings.IconFile());
                GetSession().SetSettings(previousSettings);
            }
        }

        rendered = RenderItem(settings, null, Color.Transparent, watermark);
        image = FillBackground(rendered, backgroundColor);
        rendered.Dispose();
        imageSize = image.Size;

        if (image != null)
        {
            bool finished = false;
            string baseName = string.Empty;
            string extension = string.Empty;
            string frameFilename = string.Empty;
            int frame = 1;

            // Every frame is drawn from this stored image with a different gamma, so it must stay
            // intact for the whole loop.
            SetCurrentFrame(image);
            // Per-frame files are named from the target's folder, base name and extension through
            // a format string, which adds the frame number.
            baseName = Path.GetDirectoryName(filename) + "\\" + Path.GetFileNameWithoutExtension(filename);
            extension = Path.GetExtension(filename);

            minGamma = 1f;
            maxGamma = 2.2f;
            // The step depends on the configured frame count. Starting one step below 1 makes the
            // first frame land at gamma 1.
            gammaStep = GetGammaFactor();
            gamma = 1f - gammaStep;

            Bitmap frameImage = null;
            Bitmap multiFrameImage = null;
            Graphics graphics = null;
            System.Drawing.Imaging.Encoder saveFlag = System.Drawing.Imaging.Encoder.SaveFlag;
            ImageCodecInfo codec = null;
            EncoderParameters encoderParameters = new EncoderParameters(1);

            if (multiFrame)
            {
                if (imageKind == Globals.ImageKind.AnimatedGif)
                {
                    // Animated GIF frames go through FrameWriter. Repeat 0 and delay 0 are passed
                    // before any frame is added.
                    frameWriter = new FrameWriter();
                    frameWriter.Start(filename);
                    if (useTransparency)
                    {
                        frameWriter.SetTransparent(backgroundColor);
                    }
                    frameWriter.SetRepeat(0);
                    frameWriter.SetDelay(0);
                }
                else if (imageKind == Globals.ImageKind.AnimatedTiff)
                {
                    // The TIFF encoder is found by a MIME string from the resources. The first
                    // frame is saved with the MultiFrame flag so later frames can be appended.
                    foreach (ImageCodecInfo encoder in ImageCodecInfo.GetImageEncoders())
                    {
                        if (encoder.MimeType == ResourceStrings.GetString(-1027697646))
                        {
                            codec = encoder;
                        }
                    }
                    encoderParameters.Param[0] = new EncoderParameter(saveFlag, (long)EncoderValue.MultiFrame);
                }
            }

            while (!finished)
            {
                // Trace with 8 frames (step 0.5): gamma is 1.0, 1.5, 2.0 and 2.5. The last passes
                // 2.2, so the step turns negative and gives 2.0, 1.5 and 1.0. The next value, 0.5,
                // is below 1 and ends the loop after it is drawn. That makes 8 frames.
                gamma += gammaStep;
                if (gamma > maxGamma)
                {
                    // The frame that passes the top is still drawn. Flipping the step makes the
                    // next frames fall.
                    gammaStep = -gammaStep;
                }
                if (gamma < minGamma)
                {
                    // The step is made positive again and the loop marked done. This frame, below
                    // 1, is still drawn and saved.
                    gammaStep = Math.Abs(gammaStep);
                    finished = true;
                }

                attributes.SetGamma(gamma);
                // A fresh frame each time, drawn from the stored image with the current gamma. It
                // is disposed at the end of the iteration.
                frameImage = new Bitmap(GetCurrentFrame().Width, GetCurrentFrame().Height);
                graphics = Graphics.FromImage(frameImage);
                graphics.DrawImage(GetCurrentFrame(), new Rectangle(0, 0, GetCurrentFrame().Width, GetCurrentFrame().Height),
                    0, 0, GetCurrentFrame().Width, GetCurrentFrame().Height, GraphicsUnit.Pixel, attributes);

                if (!multiFrame)
                {
                    // Single-frame kinds write each frame to its own numbered file, built from the
                    // base name, frame number and extension.
                    frameFilename = string.Format(ResourceStrings.GetString(-1027697629), baseName, frame, extension);
                    if (imageKind != Globals.ImageKind.Icon)
                    {
                        if (imageKind == Globals.ImageKind.Gif)
                        {
                            // Same GIF rule as for still images: key out the background, then
                            // reduce to an 8-bit palette.
                            reducer = new PaletteReducer(255, 8);
                            frameImage.MakeTransparent(backgroundColor);
                            using (Bitmap filled = frameImage) frameImage = reducer.ConvertToIndexed(filled);
                        }
                        if (imageKind == Globals.ImageKind.Jpeg)
                        {
                            ImageCodecInfo[] codecs = ImageCodecInfo.GetImageEncoders();
                            foreach (ImageCodecInfo encoder in codecs)
                            {
                                if (encoder.MimeType == "image/jpeg")
                                {
                                    codec = encoder;
                                }
                            }
                            encoderParameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)GetConfig().GetJpegCompression());
                        }
                        if (imageKind != Globals.ImageKind.Jpeg)
                        {
                            frameImage.Save(frameFilename, imageFormat);
                        }
                        else
                        {
                            frameImage.Save(frameFilename, codec, encoderParameters);
                        }
                    }
                    else
                    {
                        // Icon frames are shrunk to 32×32 and saved one per file, and the reported
                        // size becomes 32×32.
                        imageSize = new Size(32, 32);
                        using (Bitmap filled = frameImage) frameImage = (Bitmap)filled.GetThumbnailImage(32, 32, null, IntPtr.Zero);
                        MultiIcon icon = new MultiIcon();
                        icon.AddIcon(ResourceStrings.GetString(-1027697663)).AddImage(frameImage);
                        icon.SetSelectedIndex(0);
                        icon.Save(frameFilename, SaveOption.Icon);
                    }
                }
                else if (imageKind == Globals.ImageKind.AnimatedGif)
                {
                    frameWriter.AddFrame(frameImage);
                }
                else if (imageKind == Globals.ImageKind.AnimatedTiff)
                {
                    // The first frame starts the TIFF file. After that the flag switches to
                    // FrameDimensionPage, so each later SaveAdd appends a page.
                    if (frame == 1)
                    {
                        multiFrameImage = (Bitmap)frameImage.Clone();
                        multiFrameImage.Save(filename, codec, encoderParameters);
                        encoderParameters.Param[0] = new EncoderParameter(saveFlag, (long)EncoderValue.FrameDimensionPage);
                    }
                    else
                    {
                        multiFrameImage.SaveAdd(frameImage, encoderParameters);
                    }
                }

                if (graphics != null)
                {
                    graphics.Dispose();
                }
                if (frameImage != null)
                {
                    frameImage.Dispose();
                }
                frame++;
            }

            // Multi-frame outputs must be closed: FrameWriter.Finish for GIF, and a Flush SaveAdd
            // for TIFF, which completes the file before the image is disposed.
            if (multiFrame)
            {
                if (imageKind == Globals.ImageKind.AnimatedGif)
                {
                    frameWriter.Finish();
                }
                else if (imageKind == Globals.ImageKind.AnimatedTiff)
                {
                    encoderParameters.Param[0] = new EncoderParameter(saveFlag, (long)EncoderValue.Flush);
                    multiFrameImage.SaveAdd(encoderParameters);
                    if (multiFrameImage != null)
                    {
                        multiFrameImage.Dispose();
                    }
                }
            }
        }
        return true;
    }

    /// <summary>
    /// Lists the icon set folders directly under the icons path, filtered by a resource pattern. A
    /// missing icons path gives an empty list rather than an error.
    /// </summary>
    public System.Collections.ArrayList GetIconDirectories()
    {
        System.Collections.ArrayList directories = new System.Collections.ArrayList();
        if (Directory.Exists(GetConfig().GetIconsPath()))
        {
            foreach (string directory in Directory.GetDirectories(GetConfig().GetIconsPath(), ResourceStrings.GetString(-1027697585), SearchOption.TopDirectoryOnly))
            {
                directories.Add(directory);
            }
        }
        return directories;
    }

    /// <summary>
    /// Lists subfolders one level below the named icon set. The name is appended to the icons path
    /// directly, and a missing folder throws.
    /// </summary>
    public System.Collections.ArrayList GetSubDirectories(string name)
    {
        System.Collections.ArrayList directories = new System.Collections.ArrayList();
        foreach (string directory in Directory.GetDirectories(GetConfig().GetIconsPath() + name, ResourceStrings.GetString(-1027697585), SearchOption.TopDirectoryOnly))
        {
            directories.Add(directory);
        }
        return directories;
    }

    /// <summary>
    /// Collects image files in one folder, running each resource extension pattern in turn. Files
    /// are grouped by pattern in this order, not sorted by name.
    /// </summary>
    public System.Collections.ArrayList GetImageFilesOf(string folder)
    {
        System.Collections.ArrayList patterns = new System.Collections.ArrayList();
        patterns.Add(ResourceStrings.GetString(-1027697595));
        patterns.Add(ResourceStrings.GetString(-1027697575));
        patterns.Add(ResourceStrings.GetString(-1027697555));
        patterns.Add(ResourceStrings.GetString(-1027697538));
        patterns.Add(ResourceStrings.GetString(-1027697550));
        patterns.Add(ResourceStrings.GetString(-1027697530));
        patterns.Add(ResourceStrings.GetString(-1027697510));
        patterns.Add(ResourceStrings.GetString(-1027697489));
        patterns.Add(ResourceStrings.GetString(-1027697501));
        patterns.Add(ResourceStrings.GetString(-1027697484));
        patterns.Add(ResourceStrings.GetString(-1027697464));
        patterns.Add(ResourceStrings.GetString(-1027697443));
        return GetFilesByPatterns(folder, patterns);
    }

    /// <summary>
    /// Runs one top-level search per pattern and concatenates the results. A file that matches two
    /// patterns is listed twice, and a missing folder throws.
    /// </summary>
    public System.Collections.ArrayList GetFilesByPatterns(string folder, System.Collections.ArrayList patterns)
    {
        System.Collections.ArrayList files = new System.Collections.ArrayList();
        foreach (string pattern in patterns)
        {
            files.AddRange(Directory.GetFiles(folder, pattern, SearchOption.TopDirectoryOnly));
        }
        return files;
    }

    /// <summary>
    /// Lists the template folders directly under the templates path. Their names are what
    /// GetTemplateFolder and the folder methods below take.
    /// </summary>
    public System.Collections.ArrayList GetProjectDirectories()
    {
        System.Collections.ArrayList directories = new System.Collections.ArrayList();
        foreach (string directory in Directory.GetDirectories(GetConfig().GetTemplatesPath(), ResourceStrings.GetString(-1027697585), SearchOption.TopDirectoryOnly))
        {
            directories.Add(directory);
        }
        return directories;
    }

    /// <summary>
    /// The icons path and name are joined by plain concatenation, so the icons path is expected to
    /// end with a separator.
    /// </summary>
    public string GetIconFolder(string name)
    {
        return GetConfig().GetIconsPath() + name + "\\";
    }

    /// <summary>
    /// Page files of both resource patterns in one folder, no subfolders. The first pattern's files
    /// come first.
    /// </summary>
    public System.Collections.ArrayList GetPageFiles(string folder)
    {
        System.Collections.ArrayList files = new System.Collections.ArrayList();
        foreach (string file in Directory.GetFiles(folder, ResourceStrings.GetString(-1027695747), SearchOption.TopDirectoryOnly))
        {
            files.Add(file);
        }
        foreach (string file in Directory.GetFiles(folder, ResourceStrings.GetString(-1027697455), SearchOption.TopDirectoryOnly))
        {
            files.Add(file);
        }
        return files;
    }

    /// <summary>
    /// Prefers the first style-sheet extension, then the second. If neither exists, it returns the
    /// first name anyway, so the caller can create the file there.
    /// </summary>
    public string FindPageFile(string folder, string name)
    {
        string filename = string.Empty;
        filename = GetTemplateFolder(folder) + name + ResourceStrings.GetString(-1027695759);
        if (File.Exists(filename))
        {
            return filename;
        }
        filename = GetTemplateFolder(folder) + name + ResourceStrings.GetString(-1027701648);
        if (File.Exists(filename))
        {
            return filename;
        }
        return GetTemplateFolder(folder) + name + ResourceStrings.GetString(-1027695759);
    }

    /// <summary>
    /// The result always ends with a backslash, so file names can be appended directly.
    /// </summary>
    public string GetTemplateFolder(string folder)
    {
        return GetConfig().GetTemplatesPath() + folder + "\\";
    }

    /// <summary>
    /// Loads the folder's pages and rebuilds their thumbnails. An empty or null name leaves the
    /// current pages and thumbnails as they are.
    /// </summary>
    public void OpenTemplateFolder(string folder)
    {
        if (folder == null || folder.Length == 0)
        {
            return;
        }
        LoadPagesFrom(folder);
        RebuildPageThumbnails();
    }

    /// <summary>
    /// The page list is cleared first, and files that fail to load are skipped without notice.
    /// </summary>
    public void LoadPagesFrom(string folder)
    {
        StyleSheet sheet = null;
        GetPages().Clear();
        foreach (string file in GetPageFiles(GetTemplateFolder(folder)))
        {
            sheet = new StyleSheet();
            if (sheet.LoadFromFile(file))
            {
                GetPages().Add(sheet);
            }
        }
    }

    /// <summary>
    /// Refuses empty names, identical names and a missing source, and returns false on any move
    /// error. Names are compared case-sensitively, so a rename that only changes case is attempted.
    /// </summary>
    public bool RenameTemplateFolder(string oldName, string newName)
    {
        if (oldName.Length == 0 || newName.Length == 0 || oldName.CompareTo(newName) == 0 || !Directory.Exists(GetTemplateFolder(oldName)))
        {
            return false;
        }
        try
        {
            Directory.Move(GetTemplateFolder(oldName), GetTemplateFolder(newName));
            return true;
        }
        catch (Exception xcp)
        {
            return false;
        }
    }

    /// <summary>
    /// Creating a folder that already exists succeeds and returns true. Only an empty name or an
    /// I/O error returns false.
    /// </summary>
    public bool CreateTemplateFolder(string name)
    {
        if (name.Length == 0)
        {
            return false;
        }
        try
        {
            Directory.CreateDirectory(GetTemplateFolder(name));
            return true;
        }
        catch (Exception xcp)
        {
            return false;
        }
    }

    /// <summary>
    /// Deletes the template folder and everything in it. A missing folder or any error returns
    /// false.
    /// </summary>
    public bool DeleteTemplateFolder(string name)
    {
        if (name.Length == 0 || !Directory.Exists(GetTemplateFolder(name)))
        {
            return false;
        }
        try
        {
            Directory.Delete(GetTemplateFolder(name), true);
            return true;
        }
        catch (Exception xcp)
        {
            return false;
        }
    }

    /// <summary>
    /// Moves one file into another template folder under the same file name. A missing source file
    /// still returns true, and an existing target makes File.Move throw, which returns false.
    /// </summary>
    public bool MoveFileToFolder(string fromFolder, string toFolder, string file)
    {
        if (fromFolder.Length == 0 || toFolder.Length == 0 || file.Length == 0 || fromFolder.CompareTo(toFolder) == 0)
        {
            return false;
        }
        try
        {
            string target = string.Empty;
            target = GetTemplateFolder(toFolder) + Path.GetFileName(file);
            if (File.Exists(file))
            {
                File.Move(file, target);
            }
            return true;
        }
        catch (Exception xcp)
        {
            return false;
        }
    }

    /// <summary>
    /// Deletes the file by its full path; folder is only checked for being non-empty. Missing files
    /// return false without trying.
    /// </summary>
    public bool DeleteFileAt(string folder, string file)
    {
        if (folder.Length == 0 || file.Length == 0 || !File.Exists(file))
        {
            return false;
        }
        try
        {
            File.Delete(file);
            return true;
        }
        catch (Exception xcp)
        {
            return false;
        }
    }

    /// <summary>
    /// Loads the current appearance's background image and drops the cached cropped copy, so the
    /// next RenderItem crops the new image afresh. An empty name, a missing file or a read error
    /// leave the image null.
    /// </summary>
    public void LoadBackgroundImage(string filename)
    {
        string extension = string.Empty;
        if (filename.Length == 0)
        {
            GetSession().GetSettings().BackgroundImage(null);
            return;
        }
        try
        {
            if (File.Exists(filename))
            {
                extension = Path.GetExtension(filename);
                if (extension.ToLower().CompareTo(ResourceStrings.GetString(-1027695679)) == 0 || extension.ToLower().CompareTo(ResourceStrings.GetString(-1027695660)) == 0)
                {
                    // Icon extensions come from the same resource pair as LoadBitmap. The Icon is
                    // disposed once it has been converted.
                    using (Icon icon = new Icon(filename)) GetSession().GetSettings().BackgroundImage(icon.ToBitmap());
                }
                else
                {
                    // Copied into a new Bitmap, so the source file is unlocked when the using
                    // block ends.
                    using (Bitmap image = (Bitmap)Image.FromFile(filename.Replace('\\', Path.DirectorySeparatorChar)))
                    {
                        GetSession().GetSettings().BackgroundImage(new Bitmap(image));
                    }
                }
                // The cropped copy belongs to the old background. Keeping it would make RenderItem
                // reuse a crop of the wrong image.
                if (GetSession().GetSettings().CroppedBackgroundImage() != null)
                {
                    GetSession().GetSettings().CroppedBackgroundImage().Dispose();
                    GetSession().GetSettings().CroppedBackgroundImage(null);
                }
            }
            else
            {
                GetSession().GetSettings().BackgroundImage(null);
            }
        }
        catch (Exception xcp)
        {
            GetSession().GetSettings().BackgroundImage(null);
        }
    }

    /// <summary>
    /// Same loading rules as LoadBackgroundImage, for the secondary fill image of the current
    /// appearance. Failures and missing files leave it null.
    /// </summary>
    public void LoadSecondaryImage(string filename)
    {
        string extension = string.Empty;
        if (filename.Length == 0)
        {
            GetSession().GetSettings().SecondaryImage(null);
            return;
        }
        try
        {
            if (File.Exists(filename))
            {
                extension = Path.GetExtension(filename);
                if (extension.ToLower().CompareTo(ResourceStrings.GetString(-1027695679)) == 0 || extension.ToLower().CompareTo(ResourceStrings.GetString(-1027695660)) == 0)
                {
                    // Icon files become bitmaps. The Icon itself is disposed at once.
                    using (Icon icon = new Icon(filename)) GetSession().GetSettings().SecondaryImage(icon.ToBitmap());
                }
                else
                {
                    using (Bitmap image = (Bitmap)Image.FromFile(filename.Replace('\\', Path.DirectorySeparatorChar)))
                    {
                        GetSession().GetSettings().SecondaryImage(new Bitmap(image));
                    }
                }
            }
            else
            {
                GetSession().GetSettings().SecondaryImage(null);
            }
        }
        catch (Exception xcp)
        {
            GetSession().GetSettings().SecondaryImage(null);
        }
    }

    /// <summary>
    /// Loads the current appearance's icon and always drops the renderer's cached shadow, so the
    /// shadow is drawn again from the new icon.
    /// </summary>
    public void LoadIconImage(string filename)
    {
        string extension = string.Empty;
        if (filename.Length == 0)
        {
            // An empty name clears the icon and the cached shadow, then returns early.
            GetSession().GetSettings().IconImage(null);
            if (GetSession().CachedShadow != null)
            {
                GetSession().CachedShadow.Dispose();
            }
            GetSession().CachedShadow = null;
            return;
        }
        try
        {
            if (File.Exists(filename))
            {
                extension = Path.GetExtension(filename);
                if (extension.ToLower().CompareTo(ResourceStrings.GetString(-1027695679)) == 0 || extension.ToLower().CompareTo(ResourceStrings.GetString(-1027695660)) == 0)
                {
                    // Icon files are converted and disposed. Other images are copied, so the file
                    // is not held open.
                    using (Icon icon = new Icon(filename)) GetSession().GetSettings().IconImage(icon.ToBitmap());
                }
                else
                {
                    using (Bitmap image = (Bitmap)Image.FromFile(filename.Replace('\\', Path.DirectorySeparatorChar)))
                    {
                        GetSession().GetSettings().IconImage(new Bitmap(image));
                    }
                }
            }
            else
            {
                GetSession().GetSettings().IconImage(null);
            }
        }
        catch (Exception xcp)
        {
            GetSession().GetSettings().IconImage(null);
        }
        // The shadow cache is cleared on every path, including failures, because the icon may have
        // changed or been removed.
        if (GetSession().CachedShadow != null)
        {
            GetSession().CachedShadow.Dispose();
        }
        GetSession().CachedShadow = null;
    }

    /// <summary>
    /// Loads the image used for image-style buttons into the current appearance. It does not touch
    /// derived images, which ComposeItemImages rebuilds later.
    /// </summary>
    public void LoadButtonImage(string filename)
    {
        string extension = string.Empty;
        if (filename.Length == 0)
        {
            // An empty name clears the button image, and no file access is tried.
            GetSession().GetSettings().ButtonImage(null);
            return;
        }
        try
        {
            if (File.Exists(filename))
            {
                extension = Path.GetExtension(filename);
                if (extension.ToLower().CompareTo(ResourceStrings.GetString(-1027695679)) == 0 || extension.ToLower().CompareTo(ResourceStrings.GetString(-1027695660)) == 0)
                {
                    using (Icon icon = new Icon(filename)) GetSession().GetSettings().ButtonImage(icon.ToBitmap());
                }
                else
                {
                    using (Bitmap image = (Bitmap)Image.FromFile(filename.Replace('\\', Path.DirectorySeparatorChar)))
                    {
                        GetSession().GetSettings().ButtonImage(new Bitmap(image));
                    }
                }
            }
            else
            {
                GetSession().GetSettings().ButtonImage(null);
            }
        }
        catch (Exception xcp)
        {
            GetSession().GetSettings().ButtonImage(null);
        }
    }

    /// <summary>
    /// Rebuilds every derived image of the current appearance from its source: scaled icon,
    /// adjusted background, adjusted secondary and adjusted button image. Each old derived image is
    /// disposed first, so calling this before every render does not pile up copies.
    /// </summary>
    public void ComposeItemImages()
    {
        if (GetSession().GetSettings().ScaledIconImage() != null)
        {
            GetSession().GetSettings().ScaledIconImage().Dispose();
            GetSession().GetSettings().ScaledIconImage(null);
        }
        if (GetSession().GetSettings().IconImage() != null)
        {
            // With resizing on, the icon is stretched to the configured width and height.
            // Otherwise a full-size copy is used.
            if (GetSession().GetSettings().ResizeIcon())
            {
                GetSession().GetSettings().ScaledIconImage(ResizeBitmap(GetSession().GetSettings().IconImage(),
                    new Size(GetSession().GetSettings().IconWidth(), GetSession().GetSettings().IconHeight())));
            }
            else
            {
                GetSession().GetSettings().ScaledIconImage(new Bitmap(GetSession().GetSettings().IconImage()));
            }
        }

        if (GetSession().GetSettings().AdjustedBackgroundImage() != null)
        {
            GetSession().GetSettings().AdjustedBackgroundImage().Dispose();
            GetSession().GetSettings().AdjustedBackgroundImage(null);
        }
        if (GetSession().GetSettings().BackgroundImage() != null)
        {
            // Scales are percentages, and 100 on both axes means an unchanged copy. Example: 200
            // by 50 on a 40×40 image asks for 80×20 through Globals.PercentOf.
            if (GetSession().GetSettings().BackgroundImageScaleX() != 100 || GetSession().GetSettings().BackgroundImageScaleY() != 100)
            {
                GetSession().GetSettings().AdjustedBackgroundImage(ResizeBitmap(GetSession().GetSettings().BackgroundImage(),
                    new Size(Globals.PercentOf(GetSession().GetSettings().BackgroundImage().Width, GetSession().GetSettings().BackgroundImageScaleX()),
                             Globals.PercentOf(GetSession().GetSettings().BackgroundImage().Height, GetSession().GetSettings().BackgroundImageScaleY()))));
            }
            else
            {
                GetSession().GetSettings().AdjustedBackgroundImage(new Bitmap(GetSession().GetSettings().BackgroundImage()));
            }
            // Brightness runs after scaling, on the adjusted copy, and 0 skips it.
            // AdjustBrightness returns a new bitmap, which replaces the adjusted one.
            if (GetSession().GetSettings().BackgroundImageBrightness() != 0)
            {
                GetSession().GetSettings().AdjustedBackgroundImage(AdjustBrightness(GetSession().GetSettings().AdjustedBackgroundImage(), GetSession().GetSettings().BackgroundImageBrightness()));
            }
        }

        if (GetSession().GetSettings().AdjustedSecondaryImage() != null)
        {
            GetSession().GetSettings().AdjustedSecondaryImage().Dispose();
            GetSession().GetSettings().AdjustedSecondaryImage(null);
        }
        // Same scale-then-brighten order as the background, for the secondary fill image.
        if (GetSession().GetSettings().SecondaryImage() != null)
        {
            if (GetSession().GetSettings().SecondaryImageScaleX() != 100 || GetSession().GetSettings().SecondaryImageScaleY() != 100)
            {
                GetSession().GetSettings().AdjustedSecondaryImage(ResizeBitmap(GetSession().GetSettings().SecondaryImage(),
                    new Size(Globals.PercentOf(GetSession().GetSettings().SecondaryImage().Width, GetSession().GetSettings().SecondaryImageScaleX()),
                             Globals.PercentOf(GetSession().GetSettings().SecondaryImage().Height, GetSession().GetSettings().SecondaryImageScaleY()))));
            }
            else
            {
                GetSession().GetSettings().AdjustedSecondaryImage(new Bitmap(GetSession().GetSettings().SecondaryImage()));
            }
            if (GetSession().GetSettings().SecondaryImageBrightness() != 0)
            {
                GetSession().GetSettings().AdjustedSecondaryImage(AdjustBrightness(GetSession().GetSettings().AdjustedSecondaryImage(), GetSession().GetSettings().SecondaryImageBrightness()));
            }
        }

        if (GetSession().GetSettings().AdjustedButtonImage() != null)
        {
            GetSession().GetSettings().AdjustedButtonImage().Dispose();
            GetSession().GetSettings().AdjustedButtonImage(null);
        }
        // The button image is never scaled, only brightened. With brightness 0 it is copied
        // unchanged.
        if (GetSession().GetSettings().ButtonImage() != null)
        {
            if (GetSession().GetSettings().ButtonImageBrightness() != 0)
            {
                GetSession().GetSettings().AdjustedButtonImage(AdjustBrightness(GetSession().GetSettings().ButtonImage(), GetSession().GetSettings().ButtonImageBrightness()));
            }
            else
            {
                GetSession().GetSettings().AdjustedButtonImage(new Bitmap(GetSession().GetSettings().ButtonImage()));
            }
        }
    }

    /// <summary>
    /// Renders one thumbnail per page from the normal appearance of the page's first item. The item
    /// is forced to a fixed size and an 18-point font, and its own values are restored after. Pages
    /// with no items, or whose first item has no normal appearance, add no image, so positions in
    /// the list match GetPages only when every page has one.
    /// </summary>
    public void RebuildPageThumbnails()
    {
        bool sizeToText = false;
        int height = 0;
        int width = 0;
        Font font = null;
        Bitmap thumbnail = null;
        Appearance normal;
        // The renderer's current appearance is saved here and restored after the loop, because
        // each page's appearance is made current in turn.
        Appearance previousSettings = GetSession().GetSettings();
        GetPageImages().Images.Clear();
        foreach (StyleSheet page in GetPages())
        {
            if (page.GetItems().Count != 0)
            {
                normal = ((StyledItem)page.GetItems()[0]).GetNormal();
                if (normal != null)
                {
                    GetSession().SetSettings(normal);
                    // The item's own sizing and font are kept so they can be put back. The
                    // overrides below change the page's real appearance object.
                    sizeToText = GetSession().GetSettings().SizeToText();
                    width = GetSession().GetSettings().ButtonWidth();
                    height = GetSession().GetSettings().ButtonHeight();
                    font = GetSession().GetSettings().Font();
                    GetSession().GetSettings().SizeToText(false);
                    GetSession().GetSettings().ButtonWidth(Globals.PageThumbnailItemWidth);
                    GetSession().GetSettings().ButtonHeight(Globals.PageThumbnailItemHeight);
                    GetSession().GetSettings().Font(new Font(GetSession().GetSettings().Font().Name, 18f, GetSession().GetSettings().Font().Style));
                    // Source images are loaded only when a file is set and nothing is loaded yet,
                    // so images already in memory are reused.
                    if (GetSession().GetSettings().ImageFile().Length != 0 && GetSession().GetSettings().BackgroundImage() == null)
                    {
                        LoadBackgroundImage(GetSession().GetSettings().ImageFile());
                    }
                    if (GetSession().GetSettings().SecondaryImageFile().Length != 0 && GetSession().GetSettings().SecondaryImage() == null)
                    {
                        LoadSecondaryImage(GetSession().GetSettings().SecondaryImageFile());
                    }
                    if (GetSession().GetSettings().IconFile().Length != 0 && GetSession().GetSettings().IconImage() == null)
                    {
                        LoadIconImage(GetSession().GetSettings().IconFile());
                    }
                    if (GetSession().GetSettings().ButtonImageFile().Length != 0 && GetSession().GetSettings().ButtonImage() == null)
                    {
                        LoadButtonImage(GetSession().GetSettings().ButtonImageFile());
                    }
                    thumbnail = RenderItem(GetSession().GetSettings(), null, Color.Transparent, false);
                    // Rendered thumbnails vary in size. Padding centers each one on the list's
                    // fixed size.
                    thumbnail = PadBitmap(thumbnail, new Size(Globals.PageThumbnailWidth, Globals.PageThumbnailHeight));
                    // The saved values are restored before moving on, so the page keeps its real
                    // size and font.
                    GetSession().GetSettings().SizeToText(sizeToText);
                    GetSession().GetSettings().ButtonWidth(width);
                    GetSession().GetSettings().ButtonHeight(height);
                    GetSession().GetSettings().Font(font);
                    GetPageImages().Images.Add(thumbnail);
                }
            }
        }
        GetSession().SetSettings(previousSettings);
    }

    /// <summary>
    /// Rebuilds item thumbnails and labels for the style sheet the renderer holds. Each item's
    /// normal appearance is rendered once at its real size, which is recorded on the item and in
    /// its label. Large results are shrunk to fit the preview box and padded to the thumbnail size.
    /// </summary>
    public void RebuildItemThumbnails()
    {
        bool sizeToText = false;
        int height = 0;
        int width = 0;
        int renderedHeight = 0;
        int renderedWidth = 0;
        Font font = null;
        Bitmap thumbnail = null;
        string label = string.Empty;
        string states = string.Empty;
        Appearance previousSettings = GetSession().GetSettings();
        // The old label list is cleared and replaced, not reused. A caller still holding it sees
        // it empty.
        if (GetItemLabels() != null)
        {
            GetItemLabels().Clear();
            SetItemLabels(null);
        }
        SetItemLabels(new System.Collections.ArrayList());
        if (GetItemImages() == null)
        {
            SetItemImages(new System.Windows.Forms.ImageList());
        }
        else
        {
            GetItemImages().Images.Clear();
        }
        // 32-bit colour keeps transparency. The fixed image size decides how PadBitmap frames each
        // thumbnail.
        GetItemImages().ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
        GetItemImages().ImageSize = new Size(Globals.ItemThumbnailWidth, Globals.ItemThumbnailHeight);
        foreach (StyledItem item in GetSession().GetStyleSheet().GetItems())
        {
            if (item.GetNormal() != null)
            {
                GetSession().SetSettings(item.GetNormal());
                // Rendered at the item's real settings, so the recorded width and height are the
                // true button size.
                thumbnail = RenderItem(GetSession().GetSettings(), null, Color.Transparent, false);
                renderedWidth = thumbnail.Width;
                renderedHeight = thumbnail.Height;
                sizeToText = GetSession().GetSettings().SizeToText();
                width = GetSession().GetSettings().ButtonWidth();
                height = GetSession().GetSettings().ButtonHeight();
                font = GetSession().GetSettings().Font();
                // The preview size and 16-point font are set on the item, then restored further
                // down.
                GetSession().GetSettings().SizeToText(false);
                GetSession().GetSettings().ButtonHeight(Globals.ItemPreviewMaxHeight);
                GetSession().GetSettings().ButtonWidth(Globals.ItemPreviewMaxWidth);
                GetSession().GetSettings().Font(new Font(GetSession().GetSettings().Font().Name, 16f, GetSession().GetSettings().Font().Style));
                if (GetSession().GetSettings().ImageFile().Length != 0 && GetSession().GetSettings().BackgroundImage() == null)
                {
                    LoadBackgroundImage(GetSession().GetSettings().ImageFile());
                }
                if (GetSession().GetSettings().SecondaryImageFile().Length != 0 && GetSession().GetSettings().SecondaryImage() == null)
                {
                    LoadSecondaryImage(GetSession().GetSettings().SecondaryImageFile());
                }
                // The icon is reloaded whenever a file is set, even if one is already loaded,
                // which also resets the cached shadow.
                if (GetSession().GetSettings().IconFile().Length != 0)
                {
                    LoadIconImage(GetSession().GetSettings().IconFile());
                }
                if (GetSession().GetSettings().ButtonImageFile().Length != 0 && GetSession().GetSettings().ButtonImage() == null)
                {
                    LoadButtonImage(GetSession().GetSettings().ButtonImageFile());
                }
                // Only images larger than the preview box in either direction are shrunk.
                // Globals.FitSize works out the target size. Smaller images keep their size and
                // are padded.
                if (thumbnail.Width > Globals.ItemPreviewMaxWidth || thumbnail.Height > Globals.ItemPreviewMaxHeight)
                {
                    thumbnail = ResizeBitmap(thumbnail, Globals.FitSize(new Size(thumbnail.Width, thumbnail.Height),
                        new Size(Globals.ItemPreviewMaxWidth, Globals.ItemPreviewMaxHeight)));
                }
                thumbnail = PadBitmap(thumbnail, new Size(Globals.ItemThumbnailWidth, Globals.ItemThumbnailHeight));
                GetSession().GetSettings().SizeToText(sizeToText);
                GetSession().GetSettings().ButtonHeight(height);
                GetSession().GetSettings().ButtonWidth(width);
                GetSession().GetSettings().Font(font);
                GetItemImages().Images.Add(thumbnail);
                // The label is formatted from a resource pattern with the name and the rendered
                // width and height. Suffixes for each extra state follow.
                label = string.Format(ResourceStrings.GetString(-1027697435), GetSession().GetSettings().Name(), renderedWidth, renderedHeight);
                states = string.Empty;
                if (item.GetHover() != null)
                {
                    states += ResourceStrings.GetString(-1027697424);
                }
                if (item.GetPressed() != null)
                {
                    states += ResourceStrings.GetString(-1027691770);
                }
                if (item.GetDisabled() != null)
                {
                    states += ResourceStrings.GetString(-1027691748);
                }
                label += states;
                GetItemLabels().Add(label.Trim());
                // The item records the rendered size and state list, so other views can show them
                // without rendering again.
                item.name = GetSession().GetSettings().Name();
                item.width = renderedWidth;
                item.height = renderedHeight;
                item.states = states;
                item.caption = GetSession().GetSettings().Caption();
            }
        }
        GetSession().SetSettings(previousSettings);
    }

    /// <summary>
    /// Fills the thumbnail list with every image of the named icon set. The list size is taken from
    /// the first image, so later images of other sizes are scaled to it by the ImageList.
    /// </summary>
    public void LoadThumbnailsFrom(string name)
    {
        bool first = true;
        if (GetFilePaths() != null)
        {
            GetFilePaths().Clear();
            SetFilePaths(null);
        }
        // The path list is rebuilt from scratch, and its order matches the thumbnails added below.
        SetFilePaths(GetImageFilesOf(GetIconFolder(name)));
        if (GetThumbnailImages() == null)
        {
            SetThumbnailImages(new System.Windows.Forms.ImageList());
        }
        else
        {
            GetThumbnailImages().Images.Clear();
        }
        GetThumbnailImages().ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
        Bitmap image;
        foreach (string file in GetFilePaths())
        {
            // Each file is opened, copied into the list and disposed, so no file stays locked. An
            // unreadable file throws and ends the load there.
            image = new Bitmap(file.Replace('\\', Path.DirectorySeparatorChar));
            if (first)
            {
                // Only the first image sets the size, because changing ImageSize later would clear
                // the images already added.
                GetThumbnailImages().ImageSize = image.Size;
                first = false;
            }
            GetThumbnailImages().Images.Add(new Bitmap(image));
            image.Dispose();
            image = null;
        }
    }

    /// <summary>
    /// Adjusts the hover, pressed or disabled appearance of the current item so it differs visibly
    /// from normal. Hover brightens and pressed darkens, and both step back the other way at the
    /// ±180 brightness limit. Disabled is set to grayscale. For any other style settings stays null
    /// and the second switch does nothing.
    /// </summary>
    public void NudgeItemProperty(Globals.ButtonStyle style)
    {
        Appearance settings = null;
        Color previousColor;
        switch (style)
        {
            case Globals.ButtonStyle.Hover:
                settings = GetSession().GetItem().GetHover();
                break;
            case Globals.ButtonStyle.Pressed:
                settings = GetSession().GetItem().GetPressed();
                break;
            case Globals.ButtonStyle.Active:
                settings = GetSession().GetItem().GetDisabled();
                break;
        }
        switch (style)
        {
            case Globals.ButtonStyle.Hover:
                // Image buttons change the button image brightness. Texture backgrounds change the
                // background brightness. Everything else shifts both gradient colors.
                if (settings.IsImageButton())
                {
                    // Brightness is kept within the ±180 range that AdjustBrightness uses. With a
                    // step of 20, a value of 170 would pass 180, so it becomes 150 instead of 190.
                    if (settings.ButtonImageBrightness() + Globals.ButtonImageBrightnessStep > 180)
                    {
                        settings.ButtonImageBrightness(settings.ButtonImageBrightness() - Globals.ButtonImageBrightnessStep);
                    }
                    else
                    {
                        settings.ButtonImageBrightness(settings.ButtonImageBrightness() + Globals.ButtonImageBrightnessStep);
                    }
                }
                else if (settings.PrimaryMode() == Globals.BackgroundKind.Texture)
                {
                    if (settings.BackgroundImageBrightness() + Globals.BackgroundImageBrightnessStep > 180)
                    {
                        settings.BackgroundImageBrightness(settings.BackgroundImageBrightness() - Globals.BackgroundImageBrightnessStep);
                    }
                    else
                    {
                        settings.BackgroundImageBrightness(settings.BackgroundImageBrightness() + Globals.BackgroundImageBrightnessStep);
                    }
                }
                else
                {
                    // Each gradient color is darkened by a factor above 1. A color that does not
                    // change, for example one already at the limit, is lightened instead so that
                    // hover always differs.
                    previousColor = settings.GradientStartColor();
                    settings.GradientStartColor(ColorMath.Darken(settings.GradientStartColor(), 1d + Globals.ColorStepFactor));
                    if (previousColor == settings.GradientStartColor())
                    {
                        settings.GradientStartColor(ColorMath.Lighten(settings.GradientStartColor(), 1d + Globals.ColorStepFactor));
                    }
                    previousColor = settings.GradientEndColor();
                    settings.GradientEndColor(ColorMath.Darken(settings.GradientEndColor(), 1d + Globals.ColorStepFactor));
                    if (previousColor == settings.GradientEndColor())
                    {
                        settings.GradientEndColor(ColorMath.Lighten(settings.GradientEndColor(), 1d + Globals.ColorStepFactor));
                    }
                }
                break;
            case Globals.ButtonStyle.Pressed:
                if (settings.IsImageButton())
                {
                    // Pressed steps down one step. Near either limit it moves two steps the other
                    // way. With a step of 20, a value of -170 becomes -130 rather than -190.
                    if (settings.ButtonImageBrightness() - Globals.ButtonImageBrightnessStep < -180)
                    {
                        settings.ButtonImageBrightness(settings.ButtonImageBrightness() + Globals.ButtonImageBrightnessStep * 2);
                    }
                    else if (settings.ButtonImageBrightness() + Globals.ButtonImageBrightnessStep > 180)
                    {
                        settings.ButtonImageBrightness(settings.ButtonImageBrightness() - Globals.ButtonImageBrightnessStep * 2);
                    }
                    else
                    {
                        settings.ButtonImageBrightness(settings.ButtonImageBrightness() - Globals.ButtonImageBrightnessStep);
                    }
                }
                else if (settings.PrimaryMode() == Globals.BackgroundKind.Texture)
                {
                    if (settings.BackgroundImageBrightness() - Globals.BackgroundImageBrightnessStep < -180)
                    {
                        settings.BackgroundImageBrightness(settings.BackgroundImageBrightness() + Globals.BackgroundImageBrightnessStep * 2);
                    }
                    else if (settings.BackgroundImageBrightness() + Globals.BackgroundImageBrightnessStep > 180)
                    {
                        settings.BackgroundImageBrightness(settings.BackgroundImageBrightness() - Globals.BackgroundImageBrightnessStep * 2);
                    }
                    else
                    {
                        settings.BackgroundImageBrightness(settings.BackgroundImageBrightness() - Globals.BackgroundImageBrightnessStep);
                    }
                }
                else
                {
                    // Pressed uses a factor below 1 with the same fallback to lightening when
                    // darkening does nothing.
                    previousColor = settings.GradientStartColor();
                    settings.GradientStartColor(ColorMath.Darken(settings.GradientStartColor(), 1d - Globals.ColorStepFactor));
                    if (previousColor == settings.GradientStartColor())
                    {
                        settings.GradientStartColor(ColorMath.Lighten(settings.GradientStartColor(), 1d - Globals.ColorStepFactor));
                    }
                    previousColor = settings.GradientEndColor();
                    settings.GradientEndColor(ColorMath.Darken(settings.GradientEndColor(), 1d - Globals.ColorStepFactor));
                    if (previousColor == settings.GradientEndColor())
                    {
                        settings.GradientEndColor(ColorMath.Lighten(settings.GradientEndColor(), 1d - Globals.ColorStepFactor));
                    }
                }
                break;
            case Globals.ButtonStyle.Active:
                // Disabled only sets the grayscale flag. RenderItem applies it as a color matrix.
                settings.IsGrayscale(true);
                break;
        }
    }

    /// <summary>
    /// Returns the gamma step that gives the configured frame count in RenderAnimatedItem's 1 to
    /// 2.2 and back pulse. 8 frames means step 0.5. Counts not in the table use 0.24.
    /// </summary>
    public float GetGammaFactor()
    {
        float factor = 0f;
        switch (GetConfig().GetPulsingAnimationFrames())
        {
            case 6:
                factor = 0.61f;
                break;
            case 8:
                factor = 0.5f;
                break;
            case 10:
                factor = 0.4f;
                break;
            case 12:
                factor = 0.275f;
                break;
            case 16:
                factor = 0.19f;
                break;
            case 18:
                factor = 0.1714f;
                break;
            case 20:
                factor = 0.15f;
                break;
            case 22:
                factor = 0.1333f;
                break;
            case 24:
                factor = 0.1175f;
                break;
            case 26:
                factor = 0.109f;
                break;
            case 28:
                factor = 0.1f;
                break;
            default:
                factor = 0.24f;
                break;
        }
        return factor;
    }

    /// <summary>
    /// Stretches the whole image to the given size and ignores its aspect ratio. A zero width or
    /// height returns a full-size clone. The caller owns the result either way.
    /// </summary>
    public Bitmap ResizeBitmap(Bitmap image, Size size)
    {
        if (size.Width == 0 || size.Height == 0)
        {
            return (Bitmap)image.Clone();
        }
        Bitmap result = new Bitmap(size.Width, size.Height);
        Graphics graphics = Graphics.FromImage(result);
        graphics.DrawImage(image, new Rectangle(0, 0, size.Width, size.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel);
        graphics.Dispose();
        return result;
    }

    /// <summary>
    /// Copies the given rectangle into a new bitmap of that size. A zero-sized rectangle returns a
    /// clone of the whole image, which is what TrimTransparentBorder gets for an image that is
    /// entirely border color.
    /// </summary>
    public Bitmap CropBitmap(Bitmap image, Rectangle area)
    {
        if (area.Width == 0 || area.Height == 0)
        {
            return (Bitmap)image.Clone();
        }
        Bitmap result = new Bitmap(area.Width, area.Height);
        Graphics graphics = Graphics.FromImage(result);
        graphics.DrawImage(image, new Rectangle(0, 0, result.Width, result.Height), area.X, area.Y, result.Width, result.Height, GraphicsUnit.Pixel);
        graphics.Dispose();
        return result;
    }

    /// <summary>
    /// Draws the image centered on a blank canvas of the given size, using offsets from
    /// Globals.PercentOf with 50 on both sizes. A larger image is clipped on all sides, not scaled.
    /// A zero size returns a clone.
    /// </summary>
    public Bitmap PadBitmap(Bitmap image, Size size)
    {
        if (size.Width == 0 || size.Height == 0)
        {
            return (Bitmap)image.Clone();
        }
        Bitmap result = new Bitmap(size.Width, size.Height);
        Graphics graphics = Graphics.FromImage(result);
        graphics.DrawImage(image, new Point(Globals.PercentOf(size.Width, 50d) - Globals.PercentOf(image.Width, 50d),
            Globals.PercentOf(size.Height, 50d) - Globals.PercentOf(image.Height, 50d)));
        graphics.Dispose();
        return result;
    }

    /// <summary>
    /// Finds the smallest rectangle holding every pixel of reference that differs from its top-left
    /// pixel, and crops image to it. Example: on a 100-pixel-wide image with content in columns 10
    /// to 89, X is 10 and Width is 89 − 10 + 1 = 80.
    /// </summary>
    public Bitmap TrimTransparentBorder(Bitmap image, Bitmap reference)
    {
        FastBitmap fastBitmap = new FastBitmap(reference);
        fastBitmap.Lock();
        // The corner pixel is the border color. An image whose corner is content trims less than
        // expected.
        Color borderColor = fastBitmap.GetPixel(0, 0);
        Bitmap result;
        Rectangle bounds = new Rectangle();
        bool found = false;

        found = false;
        // Scans columns from the left. The first column holding any non-border pixel sets X, and
        // the outer condition stops the scan there.
        for (int x = 0; x < fastBitmap.GetWidth() && !found; x++)
        {
            for (int y = 0; y < fastBitmap.GetHeight() && !found; y++)
            {
                if (fastBitmap.GetPixel(x, y) != borderColor)
                {
                    bounds.X = x;
                    found = true;
                }
            }
        }
        found = false;
        // Scanning from the right finds the last content column, and the width counts both end
        // columns.
        for (int x = fastBitmap.GetWidth() - 1; x >= 0 && !found; x--)
        {
            for (int y = 0; y < fastBitmap.GetHeight() && !found; y++)
            {
                if (fastBitmap.GetPixel(x, y) != borderColor)
                {
                    bounds.Width = x - bounds.X + 1;
                    found = true;
                }
            }
        }
        found = false;
        // Top and bottom are found the same way, row by row.
        for (int y = 0; y < fastBitmap.GetHeight() && !found; y++)
        {
            for (int x = 0; x < fastBitmap.GetWidth() && !found; x++)
            {
                if (fastBitmap.GetPixel(x, y) != borderColor)
                {
                    bounds.Y = y;
                    found = true;
                }
            }
        }
        found = false;
        for (int y = fastBitmap.GetHeight() - 1; y >= 0 && !found; y--)
        {
            for (int x = 0; x < fastBitmap.GetWidth() && !found; x++)
            {
                if (fastBitmap.GetPixel(x, y) != borderColor)
                {
                    bounds.Height = y - bounds.Y + 1;
                    found = true;
                }
            }
        }
        // If nothing differed, every bound stays 0 and CropBitmap returns a clone of the whole
        // image.
        result = CropBitmap(image, bounds);
        fastBitmap.Unlock();
        fastBitmap.Dispose();
        return result;
    }

    /// <summary>
    /// Maps brightness -180…180 to a lightening factor of 0…2 and applies it to every pixel through
    /// ColorMath.Lighten. -180 gives 0, 0 gives 1 and 90 gives 1.5. Alpha is kept as in the source.
    /// The result is a new bitmap, and the input is not disposed.
    /// </summary>
    public Bitmap AdjustBrightness(Bitmap image, int brightness)
    {
        double factor = brightness + 180;
        factor = factor / 360d;
        factor *= 2d;
        FastBitmap fastBitmap = new FastBitmap(image);
        Bitmap result = null;
        fastBitmap.Lock();

        Color sourceColor;
        Color targetColor;
        for (int x = 0; x < fastBitmap.GetWidth(); x++)
        {
            for (int y = 0; y < fastBitmap.GetHeight(); y++)
            {
                sourceColor = fastBitmap.GetPixel(x, y);
                targetColor = ColorMath.Lighten(sourceColor, factor);
                // Only color channels come from the lightened value, so transparency stays the
                // same.
                targetColor = Color.FromArgb(sourceColor.A, targetColor.R, targetColor.G, targetColor.B);
                fastBitmap.SetPixel(x, y, targetColor);
            }
        }
        // The pixels are written through the FastBitmap, and a clone of them is returned.
        result = (Bitmap)fastBitmap.Bitmap.Clone();
        fastBitmap.Unlock();
        fastBitmap.Dispose();
        return result;
    }

    /// <summary>
    /// Renders one appearance to a new bitmap. A first pass on a 1×1 canvas lets the renderer
    /// measure DirtyBounds, and a second pass draws at that size. Then come grayscale, reflection,
    /// trimming and secondary fill. The renderer's previous appearance is restored before
    /// returning, and a null appearance returns null.
    /// </summary>
    public Bitmap RenderItem(Appearance settings, System.Windows.Forms.Timer animationTimer, Color backgroundColor, bool watermark)
    {
        if (settings == null)
        {
            return null;
        }
        Appearance previousSettings = GetSession().GetSettings();
        Bitmap image = null;
        GetSession().SetSettings(settings);
        // Derived images are rebuilt from their sources first, so changes to scale, brightness or
        // images since the last render are picked up.
        ComposeItemImages();
        // A running pulse timer is stopped while the frame is rebuilt, so the timer never draws a
        // half-finished image.
        if (GetSession().GetSettings().IsPulsing() && animationTimer != null)
        {
            animationTimer.Stop();
            animationTimer.Enabled = false;
        }

        image = new Bitmap(1, 1);
        Graphics graphics = Graphics.FromImage(image);
        // This pass only measures. DirtyBounds holds the size the button needs afterwards.
        GetSession().DrawButton(1, 1, graphics, backgroundColor, false, watermark);
        // Sizes above 5100 in either direction are cut down to 5000, which bounds the bitmap
        // created below.
        if (GetSession().DirtyBounds.Width > 5100)
        {
            GetSession().DirtyBounds.Width = 5000;
        }
        if (GetSession().DirtyBounds.Height > 5100)
        {
            GetSession().DirtyBounds.Height = 5000;
        }
        graphics.Dispose();
        graphics = null;
        image.Dispose();

        image = new Bitmap(GetSession().DirtyBounds.Width, GetSession().DirtyBounds.Height);
        graphics = Graphics.FromImage(image);

        // Random offsets apply only to non-image buttons with a texture background.
        if (!GetSession().GetSettings().IsImageButton() && GetSession().GetSettings().PrimaryMode() == Globals.BackgroundKind.Texture && GetSession().GetSettings().HasRandomBackgroundOffset())
        {
            // An existing crop is reused, so repeated renders keep the same offset until
            // LoadBackgroundImage clears it.
            if (GetSession().GetSettings().CroppedBackgroundImage() != null)
            {
                try
                {
                    GetSession().GetSettings().AdjustedBackgroundImage((Bitmap)GetSession().GetSettings().CroppedBackgroundImage().Clone());
                }
                catch (Exception xcp)
                {
                }
            }
            else if (GetSession().GetSettings().AdjustedBackgroundImage() != null)
            {
                int rangeX = 0;
                int rangeY = 0;
                int offsetX = 0;
                int offsetY = 0;
                Random random = new Random();
                // Offsets are possible only along axes where the texture is larger than the
                // button. An axis with no slack keeps range 0, and Random.Next(0) returns 0.
                if (GetSession().DirtyBounds.Width < GetSession().GetSettings().AdjustedBackgroundImage().Width)
                {
                    rangeX = GetSession().GetSettings().AdjustedBackgroundImage().Width - GetSession().DirtyBounds.Width;
                }
                if (GetSession().DirtyBounds.Height < GetSession().GetSettings().AdjustedBackgroundImage().Height)
                {
                    rangeY = GetSession().GetSettings().AdjustedBackgroundImage().Height - GetSession().DirtyBounds.Height;
                }
                if (rangeX != 0 || rangeY != 0)
                {
                    offsetX = random.Next(rangeX);
                    offsetY = random.Next(rangeY);
                    // The crop runs from the random offset to the texture's far edge and is kept
                    // in CroppedBackgroundImage for later renders.
                    GetSession().GetSettings().CroppedBackgroundImage(CropBitmap(GetSession().GetSettings().AdjustedBackgroundImage(),
                        new Rectangle(offsetX, offsetY, GetSession().GetSettings().AdjustedBackgroundImage().Width - offsetX, GetSession().GetSettings().AdjustedBackgroundImage().Height - offsetY)));
                    GetSession().GetSettings().AdjustedBackgroundImage((Bitmap)GetSession().GetSettings().CroppedBackgroundImage().Clone());
                }
            }
        }

        // The real pass draws at the measured size onto the canvas created above.
        GetSession().DrawButton(GetSession().DirtyBounds.Width, GetSession().DirtyBounds.Height, graphics, backgroundColor, true, watermark);
        graphics.Dispose();

        if (GetSession().GetSettings().IsGrayscale())
        {
            // Each output color channel gets 0.3 R + 0.59 G + 0.11 B of the source, and alpha
            // passes through, so the drawn copy is a gray image.
            float[][] grayMatrix = new float[][]
            {
                new float[] { 0.3f, 0.3f, 0.3f, 0f, 0f },
                new float[] { 0.59f, 0.59f, 0.59f, 0f, 0f },
                new float[] { 0.11f, 0.11f, 0.11f, 0f, 0f },
                new float[] { 0f, 0f, 0f, 1f, 0f, 0f },
                new float[] { 0f, 0f, 0f, 0f, 1f, 0f },
                new float[] { 0f, 0f, 0f, 0f, 0f, 1f }
            };
            ColorMatrix colorMatrix = new ColorMatrix(grayMatrix);
            Bitmap source = (Bitmap)image.Clone();
            ImageAttributes attributes = new ImageAttributes();
            attributes.SetColorMatrix(colorMatrix);
            graphics = Graphics.FromImage(image);
            // The image is cleared before redrawing, so the matrix result replaces the color
            // pixels and does not blend with them.
            graphics.Clear(Color.Transparent);
            graphics.DrawImage(source, new Rectangle(0, 0, image.Width, image.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
            attributes.Dispose();
            source.Dispose();
            graphics.Dispose();
        }

        if (GetSession().GetSettings().HasReflection())
        {
            // Trimmed first, so the reflection starts right at the button's lower edge rather than
            // below blank rows.
            image = TrimTransparentBorder(image, image);
            // Opacity is a percentage turned into an alpha offset. At 40% it is 255 − 40·255/100 =
            // 255 − 102 = 153.
            int fadeOffset = 255 - GetSession().GetSettings().ReflectionOpacity() * 255 / 100;
            Bitmap original = (Bitmap)image.Clone();
            Bitmap reflection = ApplyFadeMask(image, fadeOffset);
            int totalWidth = original.Width;
            // The canvas height holds the button, the gap and the mirrored copy.
            int totalHeight = original.Height + reflection.Height + GetSession().GetSettings().ReflectionGap();
            image.Dispose();
            image = new Bitmap(totalWidth, totalHeight);
            graphics = Graphics.FromImage(image);
            // The reflection is drawn first and the original on top, so the original wins wherever
            // the two overlap.
            graphics.DrawImage(reflection, new Point(0, original.Height + GetSession().GetSettings().ReflectionGap()));
            graphics.DrawImage(original, new Point(0, 0));
            graphics.Dispose();
            original.Dispose();
            reflection.Dispose();
        }

        // Trimmed again, so the gradient or texture below covers only the final visible area.
        image = TrimTransparentBorder(image, image);
        if (GetSession().GetSettings().SecondaryMode() != Globals.BackgroundKind.None)
        {
            image = ApplyGradientFill(image);
        }

        // Pulsing items keep a copy of the finished image as the animation source, and the timer
        // stopped above is restarted.
        if (GetSession().GetSettings().IsPulsing())
        {
            SetCurrentFrame((Bitmap)image.Clone());
            if (animationTimer != null)
            {
                animationTimer.Enabled = true;
                animationTimer.Start();
            }
        }
        GetSession().SetSettings(previousSettings);
        return image;
    }

    /// <summary>
    /// Draws the image over a gradient or texture fill of the same size, taken from the current
    /// appearance's secondary settings. The fill sits behind, and only shows where the image is
    /// transparent.
    /// </summary>
    public Bitmap ApplyGradientFill(Bitmap image)
    {
        Rectangle area = new Rectangle(0, 0, image.Width, image.Height);
        Rectangle brushArea = new Rectangle();
        Bitmap result = null;
        LinearGradientBrush gradientBrush = null;
        TextureBrush textureBrush = null;
        Blend blend = null;

        if (GetSession().GetSettings().SecondaryMode() == Globals.BackgroundKind.Gradient)
        {
            switch (GetSession().GetSettings().SecondaryGradientDirection())
            {
                case Globals.GRADIENT_DIRECTION.HORIZONTAL:
                    // The brush rectangle is one pixel larger at both ends of the gradient axis.
                    // Without this, GDI+ gradient brushes can wrap the opposite color onto the
                    // edge pixels.
                    brushArea = area;
                    brushArea.X -= 1;
                    brushArea.Width += 2;
                    gradientBrush = new LinearGradientBrush(brushArea, GetSession().GetSettings().SecondaryGradientStartColor(), GetSession().GetSettings().SecondaryGradientEndColor(), LinearGradientMode.Horizontal);
                    break;

                case Globals.GRADIENT_DIRECTION.VERTICALCENTER:
                    brushArea = area;
                    brushArea.Y -= 1;
                    brushArea.Height += 2;
                    gradientBrush = new LinearGradientBrush(brushArea, GetSession().GetSettings().SecondaryGradientStartColor(), GetSession().GetSettings().SecondaryGradientEndColor(), LinearGradientMode.Vertical);
                    // Center blends rise to full end color at the midpoint and fall back to the
                    // start color at both edges. At 0.375 the factor is 0.85.
                    blend = new Blend(9);
                    blend.Positions = new float[] { 0f, 0.125f, 0.25f, 0.375f, 0.5f, 0.625f, 0.75f, 0.875f, 1f };
                    blend.Factors = new float[] { 0f, 0.25f, 0.5f, 0.85f, 1f, 0.85f, 0.5f, 0.25f, 0f };
                    gradientBrush.Blend = blend;
                    break;

                case Globals.GRADIENT_DIRECTION.HORIZONTALCENTER:
                    brushArea = area;
                    brushArea.X -= 1;
                    brushArea.Width += 2;
                    gradientBrush = new LinearGradientBrush(brushArea, GetSession().GetSettings().SecondaryGradientStartColor(), GetSession().GetSettings().SecondaryGradientEndColor(), LinearGradientMode.Horizontal);
                    blend = new Blend(9);
                    blend.Positions = new float[] { 0f, 0.125f, 0.25f, 0.375f, 0.5f, 0.625f, 0.75f, 0.875f, 1f };
                    blend.Factors = new float[] { 0f, 0.25f, 0.5f, 0.85f, 1f, 0.85f, 0.5f, 0.25f, 0f };
                    gradientBrush.Blend = blend;
                    break;

                // Diagonal brushes grow on both axes, because the gradient runs across both.
                case Globals.GRADIENT_DIRECTION.DIAGONALLEFT:
                    brushArea = area;
                    brushArea.X -= 1;
                    brushArea.Y -= 1;
                    brushArea.Width += 2;
                    brushArea.Height += 2;
                    gradientBrush = new LinearGradientBrush(brushArea, GetSession().GetSettings().SecondaryGradientStartColor(), GetSession().GetSettings().SecondaryGradientEndColor(), LinearGradientMode.BackwardDiagonal);
                    break;

                case Globals.GRADIENT_DIRECTION.DIAGONALRIGHT:
                    brushArea = area;
                    brushArea.X -= 1;
                    brushArea.Y -= 1;
                    brushArea.Width += 2;
                    brushArea.Height += 2;
                    gradientBrush = new LinearGradientBrush(brushArea, GetSession().GetSettings().SecondaryGradientStartColor(), GetSession().GetSettings().SecondaryGradientEndColor(), LinearGradientMode.ForwardDiagonal);
                    break;

                default:
                    // Any other direction falls back to a plain vertical gradient.
                    brushArea = area;
                    brushArea.Y -= 1;
                    brushArea.Height += 2;
                    gradientBrush = new LinearGradientBrush(brushArea, GetSession().GetSettings().SecondaryGradientStartColor(), GetSession().GetSettings().SecondaryGradientEndColor(), LinearGradientMode.Vertical);
                    break;
            }
        }
        else if (GetSession().GetSettings().SecondaryMode() == Globals.BackgroundKind.Texture && GetSession().GetSettings().AdjustedSecondaryImage() != null)
        {
            // A texture fill needs the adjusted secondary image from ComposeItemImages. Without
            // it, no brush is made and nothing is filled.
            textureBrush = new TextureBrush(GetSession().GetSettings().AdjustedSecondaryImage(), GetSession().GetSettings().SecondaryWrapMode());
        }

        result = new Bitmap(image.Width, image.Height);
        Graphics graphics = Graphics.FromImage(result);
        if (GetSession().GetSettings().SecondaryMode() == Globals.BackgroundKind.Gradient)
        {
            graphics.FillRectangle(gradientBrush, area);
        }
        else if (GetSession().GetSettings().SecondaryMode() == Globals.BackgroundKind.Texture && GetSession().GetSettings().SecondaryImageFile().Length != 0 && textureBrush != null)
        {
            graphics.FillRectangle(textureBrush, area);
        }
        graphics.DrawImage(image, new Point(0, 0));
        graphics.Dispose();
        return result;
    }

    /// <summary>
    /// Flattens the image onto a solid color of the same size. The source is not disposed, so the
    /// caller must dispose it.
    /// </summary>
    public Bitmap FillBackground(Bitmap image, Color color)
    {
        Bitmap result = null;
        result = new Bitmap(image.Width, image.Height);
        Graphics graphics = Graphics.FromImage(result);
        graphics.Clear(color);
        graphics.DrawImage(image, new Point(0, 0));
        graphics.Dispose();
        return result;
    }

    /// <summary>
    /// Builds a reflection: the image flipped upside down, with alpha fading row by row toward the
    /// far edge and reduced by fadeOffset. It returns null if anything throws.
    /// </summary>
    public Bitmap ApplyFadeMask(Bitmap image, int fadeOffset)
    {
        Bitmap result = null;
        try
        {
            result = null;
            FastBitmap source = new FastBitmap(image);
            // Rotate180FlipX leaves a vertical flip, which turns the image upside down for the
            // reflection.
            source.Bitmap.RotateFlip(RotateFlipType.Rotate180FlipX);
            FastBitmap target = new FastBitmap(source.GetWidth(), source.GetHeight(), PixelFormat.Format32bppArgb);
            source.Lock();
            target.Lock();
            for (int y = 0; y < source.GetHeight(); y++)
            {
                // Row alpha falls from 255 at the top toward 0 and is then shifted by fadeOffset.
                // With height 100 and offset 153, row 0 gets 255 − 153 = 102 and row 50 gets 128 −
                // 153, which is clamped to 0.
                int alpha = (int)Math.Round(255d / source.GetHeight() * (source.GetHeight() - y)) - fadeOffset;
                if (alpha < 0)
                {
                    alpha = 0;
                }
                if (alpha > 255)
                {
                    alpha = 255;
                }
                for (int x = 0; x < source.GetWidth(); x++)
                {
                    Color pixel = source.GetPixel(x, y);
                    // Fully transparent pixels are skipped. The others keep their color and get
                    // alpha in proportion to both values: pixel alpha 200 at row alpha 102 becomes
                    // round(102 / 255 × 200) = 80.
                    if (pixel.A != 0)
                    {
                        int newAlpha = (int)Math.Round(alpha / 255d * pixel.A);
                        target.SetPixel(x, y, Color.FromArgb(newAlpha, pixel.R, pixel.G, pixel.B));
                    }
                }
            }
            source.Unlock();
            target.Unlock();
            result = (Bitmap)target.Bitmap.Clone();
            source.Dispose();
            target.Dispose();
        }
        catch (Exception xcp)
        {
            result = null;
        }
        return result;
    }

    /// <summary>
    /// Builds a preload script fragment from resource pieces, adding hover and pressed names only
    /// when they are non-empty. Every code other than JAVASCRIPT_PRELOAD returns an empty string.
    /// link is not used.
    /// </summary>
    public string BuildScriptTag(string name, string hoverName, string pressedName, string link, Globals.HTML_CODE code)
    {
        StringBuilder script = new StringBuilder();
        if (code == Globals.HTML_CODE.JAVASCRIPT_PRELOAD)
        {
            script.Append(ResourceStrings.GetString(-1027691755));
            script.Append(ResourceStrings.GetString(-1027691688));
            script.Append(ResourceStrings.GetString(-1027691640));
            script.Append(ResourceStrings.GetString(-1027691608) + name + ResourceStrings.GetString(-1027691544));
            if (hoverName.Length != 0)
            {
                script.Append(ResourceStrings.GetString(-1027691551) + hoverName + ResourceStrings.GetString(-1027691544));
            }
            if (pressedName.Length != 0)
            {
                script.Append(ResourceStrings.GetString(-1027691999) + pressedName + ResourceStrings.GetString(-1027691544));
            }
            script.Append(ResourceStrings.GetString(-1027691935));
            script.Append(ResourceStrings.GetString(-1027691913));
        }
        return script.ToString();
    }

    /// <summary>
    /// Builds an image tag for the normal state with hover and pressed attributes when present. It
    /// is wrapped in a link only when link is non-empty. code is not read.
    /// </summary>
    public string BuildHtmlHead(string name, string hoverName, string pressedName, string link, Globals.HTML_CODE code)
    {
        StringBuilder html = new StringBuilder();
        if (link.Length != 0)
        {
            html.Append(ResourceStrings.GetString(-1027691882) + link + ResourceStrings.GetString(-1027697398));
        }
        html.Append(ResourceStrings.GetString(-1027691866) + name + ResourceStrings.GetString(-1027691819) + name + ResourceStrings.GetString(-1027691787));
        if (hoverName.Length != 0)
        {
            html.Append(ResourceStrings.GetString(-1027692277) + hoverName + ResourceStrings.GetString(-1027691787));
        }
        if (pressedName.Length != 0)
        {
            html.Append(ResourceStrings.GetString(-1027692245) + pressedName + ResourceStrings.GetString(-1027691787));
        }
        html.Append(ResourceStrings.GetString(-1027692213));
        if (link.Length != 0)
        {
            html.Append(ResourceStrings.GetString(-1027692223));
        }
        return html.ToString();
    }


    /// <summary>
    /// True only when the stored name and key pass ValidateLicenseKey. No messages are shown, so
    /// export code can call it quietly.
    /// </summary>
    public bool CheckLicense()
    {
        return ValidateLicenseKey(GetConfig().GetRegistrationName(), GetConfig().GetRegistrationKey(), false);
    }
    /// <summary>
    /// Returns the sixth character of the stored key as a digit. It returns -1 when the key is
    /// null, too short or that character is not a digit.
    /// </summary>
    public int GetLicenseDigit()
    {
        int digit;
        try
        {
            digit = int.Parse(GetConfig().GetRegistrationKey()[5].ToString());
        }
        catch (Exception xcp)
        {
            return -1;
        }
        return digit;
    }
    /// <summary>
    /// Checks a 16-character key: a fixed five-character prefix, digit positions parsed as numbers
    /// and a two-digit CRC check. On success it stores name and key in the config. Any exception,
    /// including int.Parse of a non-digit or dividing by zero, ends in the generic failure path.
    /// </summary>
    public bool ValidateLicenseKey(string name, string key, bool showMessages)
    {
        int first = 0;
        int second = 0;
        int keyValue = 0;
        string prefix = string.Empty;
        string digits = string.Empty;
        string checksum = string.Empty;
        Crc32 crc = new Crc32();

        try
        {
            if (key == null)
            {
                return false;
            }
            // The required prefix is built piece by piece and compared once the length check has
            // passed.
            prefix += "6";
            prefix += "5";
            prefix += "g";
            // Any length other than 16 fails at once, with an error dialog if messages are on.
            if (key.Length != 16)//check length
            {
                if (showMessages) DevExpress.XtraEditors.XtraMessageBox.Show(ResourceStrings.GetString(-1027692164), Globals.FormText, System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            prefix += @"3";
            prefix += @"g";

            if (key.StartsWith(prefix) == false)
            {
                if (showMessages) DevExpress.XtraEditors.XtraMessageBox.Show(ResourceStrings.GetString(-1027692164), Globals.FormText, System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // Characters 3 and 4 are parsed as single digits. A non-digit there throws and falls
            // through to the failure at the end.
            char firstChar = key[3];
            first = int.Parse(firstChar.ToString());
            char secondChar = key[4];
            second = int.Parse(secondChar.ToString());

            digits = string.Empty;
            digits += key[10].ToString();
            digits += key[11].ToString();

            // Characters 10 and 11 form a two-digit number, which is divided by the sum of the two
            // digits above using integer division.
            keyValue = int.Parse(digits, System.Globalization.NumberStyles.Integer);
            keyValue /= (first + second);

            digits = string.Empty;
            digits += key[14].ToString();
            digits += key[15].ToString();

            // The CRC32 of the first 14 characters is formatted with at least two digits, and its
            // first two characters must equal characters 14 and 15.
            checksum = string.Format("{0:D2}", crc.ComputeChecksum(key.Substring(0, 14))).Substring(0, 2);


            if (digits.CompareTo(checksum) == 0)
            {

                // A matching checksum is not enough. The value must also reach
                // Globals.LicenseThreshold, or the key is refused with its own message.
                if (keyValue >= Globals.LicenseThreshold)
                {
                    GetConfig().SetRegistrationName(name);
                    GetConfig().SetRegistrationKey(key);
                    if (showMessages) DevExpress.XtraEditors.XtraMessageBox.Show(ResourceStrings.GetString(-1027692440),
                        Globals.FormText, System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return true;
                }
                else
                {
                    if (showMessages)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(ResourceStrings.GetString(-1027692318), Globals.FormText, System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                        try
                        {
                            // Only when messages are shown, a web page is opened. A failure to
                            // open it is ignored.
                            Process.Start("http://www.vendor.example/24.htm?sw=3.2");
                        }
                        catch (Exception xcp) { }
                    }
                    return false;
                }
            }


        }
        catch (Exception xcp)
        {

        }

        // All other failures, including exceptions, end here with the generic error message.
        if (showMessages) DevExpress.XtraEditors.XtraMessageBox.Show(ResourceStrings.GetString(-1027692164), Globals.FormText, System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
        return false;
    }
    /// <summary>
    /// Checks an 11-character key: the same five-character prefix, a sixth character that is not 0
    /// to 3, and a check digit. On success it stores name and key without showing any message.
    /// </summary>
    public bool ValidateLicenseFormat(string name, string key)
    {
        int sum = 0;

        string prefix = string.Empty;


        if (key == null)
        {
            return false;
        }

        prefix += "6";
        prefix += "5";
        prefix += "g";
        if (key.Length != 11)
        {
            return false;
        }
        prefix += @"3";
        prefix += @"g";
        if (key.StartsWith(prefix) == false)
        {
            return false;
        }

        // The sixth character must not be 0, 1, 2 or 3. Any other character passes this step.
        if (key[5].ToString() == "0") return false;
        if (key[5].ToString() == "1") return false;
        if (key[5].ToString() == "3") return false;
        if (key[5].ToString() == "2") return false;

        // Digits 6 to 9 are added and reduced mod 10. Example: 4 + 7 + 2 + 9 = 22 gives 2, so the
        // last character must be 2. A non-digit at any of these positions throws to the caller.
        sum += int.Parse(key[6].ToString());
        sum += int.Parse(key[7].ToString());
        sum += int.Parse(key[8].ToString());
        sum += int.Parse(key[9].ToString());
        sum %= 10;

        if (sum == int.Parse(key[10].ToString()))//license is correct
        {

            GetConfig().SetRegistrationName(name);
            GetConfig().SetRegistrationKey(key);
            return true;
        }

        return false;
    }//end function



    /// <summary>
    /// Demo exports left, never below 0, and always 0 once the config is marked expired.
    /// </summary>
    public int GetRemainingCount()
    {
        int count = -1;
        count = GetConfig().GetRegistrationDemoValue();
        if (count < 0)
        {
            count = 0;
        }
        if (GetConfig().GetHasExpired() == true)
        {
            count = 0;
        }
        return count;
    }
    /// <summary>
    /// Stores the count and saves the config at once, so a crash cannot give back used exports.
    /// </summary>
    public void SetRemainingCount(int count)
    {
        GetConfig().SetRegistrationDemoValue(count);
        SaveConfigFile(GetConfig().GetConfigFilename());

    }



    /// <summary>
    /// Always returns whichever Config was installed last, so do not keep references across loads.
    /// </summary>
    public Config GetConfig()
    {
        return m_Config;
    }//end function
    public void SetConfig(Config config)
    {
        m_Config = config;
    }//end function

    public SettingsStore GetWorkspace()
    {
        return m_Workspace;
    }//end function
    public void SetWorkspace(SettingsStore workspace)
    {
        m_Workspace = workspace;
    }//end function

    /// <summary>
    /// The same renderer is shared by every method here. Its current appearance is changed and
    /// restored by many of them.
    /// </summary>
    public ButtonRenderer GetSession()
    {
        return m_Session;
    }//end function
    /// <summary>
    /// Replacing the renderer drops its cached shadow and its current item and sheet, as
    /// ImportButtonFiles does after converting files.
    /// </summary>
    public void SetSession(ButtonRenderer session)
    {
        m_Session = session;
    }//end function


    public string GetStatus()
    {
        return m_Status;
    }//end function
    public void SetStatus(string status)
    {
        m_Status = status;
    }//end function

    public System.Collections.ArrayList GetPages()
    {
        return m_Pages;
    }//end function
    public void SetPages(System.Collections.ArrayList pages)
    {
        m_Pages = pages;
    }//end function

    /// <summary>
    /// Built in the constructor at the page thumbnail size and refilled by RebuildPageThumbnails.
    /// </summary>
    public System.Windows.Forms.ImageList GetPageImages()
    {
        return m_PageImages;
    }//end function
    public void SetPageImages(System.Windows.Forms.ImageList images)
    {
        m_PageImages = images;
    }//end function

    /// <summary>
    /// Null until RebuildItemThumbnails first runs. After that it is reused and cleared, not
    /// replaced.
    /// </summary>
    public System.Windows.Forms.ImageList GetItemImages()
    {
        return m_ItemImages;
    }//end function
    public void SetItemImages(System.Windows.Forms.ImageList images)
    {
        m_ItemImages = images;
    }//end function

    /// <summary>
    /// Null until RebuildItemThumbnails first runs. Each rebuild installs a new list.
    /// </summary>
    public System.Collections.ArrayList GetItemLabels()
    {
        return m_ItemLabels;
    }//end function
    public void SetItemLabels(System.Collections.ArrayList labels)
    {
        m_ItemLabels = labels;
    }//end function

    /// <summary>
    /// Null until LoadThumbnailsFrom first runs. Its image size follows the first image of the last
    /// loaded set.
    /// </summary>
    public System.Windows.Forms.ImageList GetThumbnailImages()
    {
        return m_ThumbnailImages;
    }//end function
    public void SetThumbnailImages(System.Windows.Forms.ImageList images)
    {
        m_ThumbnailImages = images;
    }//end function

    //Full Qualified FilesNames
    public System.Collections.ArrayList GetFilePaths()
    {
        // Null until LoadThumbnailsFrom runs. It matches the thumbnail list position for position.
        return m_FilePaths;
    }//end function
    public void SetFilePaths(System.Collections.ArrayList paths)
    {
        m_FilePaths = paths;
    }//end function

    /// <summary>
    /// Null until a pulsing render or animated export stores a frame.
    /// </summary>
    public System.Drawing.Bitmap GetCurrentFrame()
    {
        return m_CurrentFrame;
    }//end function
    public void SetCurrentFrame(System.Drawing.Bitmap frame)
    {
        m_CurrentFrame = frame;
    }//end function

    public System.Collections.ArrayList GetPendingItems()
    {
        return m_PendingItems;
    }//end function
    public void SetPendingItems(System.Collections.ArrayList items)
    {
        m_PendingItems = items;
    }//end function

    /// <summary>
    /// -1 until a selection is set.
    /// </summary>
    public int GetSelectedIndex()
    {
        return m_SelectedIndex;
    }//end function
    public void SetSelectedIndex(int index)
    {
        m_SelectedIndex = index;
    }//end function
}
