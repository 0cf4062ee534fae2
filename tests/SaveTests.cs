using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using Button_Shop;
using DevExpress.XtraEditors;
using Xunit;

// Each save the hidden strings leave possible, written and read back by the program's own classes.
public class SaveTests
{
    // Serialize leaves these out (see its summary; OverlayOpacity sits among them in ResetToDefaults
    // and has no key either); IsVisible is written from the caller's argument instead.
    static readonly string[] Unsaved = { "FilePath", "AdjustedBackgroundImage", "ScaledIconImage", "ImageOverlay", "AdjustedButtonImage",
        "AdjustedSecondaryImage", "OverlayAlignment", "OverlayOffsetX", "OverlayOffsetY", "OverlayOpacity", "IsVisible" };

    static MethodInfo[] Getters()
    {
        return typeof(Appearance).GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
            .Where(m => m.GetParameters().Length == 0 && m.ReturnType != typeof(void)
                && typeof(Appearance).GetMethod(m.Name, new[] { m.ReturnType }) != null).ToArray();
    }

    static string Show(object value)
    {
        if (value is Bitmap) return ((Bitmap)value).Size.ToString();
        if (value is Font) return ((Font)value).Name + "," + ((Font)value).Size + "," + ((Font)value).Style;
        if (value is Color) return ((Color)value).ToArgb().ToString();
        return Convert.ToString(value);
    }

    // Gives every property a value other than its default.
    static Appearance Distinct()
    {
        Appearance appearance = new Appearance();
        int i = 0;
        foreach (MethodInfo getter in Getters())
        {
            Type type = getter.ReturnType;
            i++;
            object value =
                type == typeof(int) ? (object)(300 + i) :
                type == typeof(bool) ? !(bool)getter.Invoke(appearance, null) :
                type == typeof(string) ? "Text " + i + " ä" :
                type == typeof(Color) ? Color.FromArgb(200, i, 3, 4) :
                type == typeof(Font) ? new Font(FontFamily.GenericSansSerif, 11, FontStyle.Italic) :
                type == typeof(Bitmap) ? new Bitmap(2 + i % 7, 3) :
                Enum.GetValues(type).Cast<object>().Last();
            typeof(Appearance).GetMethod(getter.Name, new[] { type }).Invoke(appearance, new[] { value });
        }
        return appearance;
    }

    static void AssertSame(Appearance expected, Appearance actual)
    {
        foreach (MethodInfo getter in Getters().Where(g => !Unsaved.Contains(g.Name)))
        {
            Assert.True(Show(getter.Invoke(expected, null)) == Show(getter.Invoke(actual, null)),
                getter.Name + ": " + Show(getter.Invoke(expected, null)) + " read back as " + Show(getter.Invoke(actual, null)));
        }
    }

    [Fact]
    public void ButtonStatesReadBackEveryValueSerializeWrites()
    {
        // A page stores each state of a button as Serialize's body inside its own element.
        string path = TestSupport.NewFolder() + "page.xml";
        StyledItem button = new StyledItem(Distinct(), new Appearance(), null, null);
        button.GetPart(Globals.ButtonStyle.Hover).Name("Hover state");
        foreach (Globals.ButtonStyle state in new[] { Globals.ButtonStyle.Default, Globals.ButtonStyle.Hover })
        {
            Appearance read = new Appearance();
            Assert.True(read.Deserialize("<state>" + button.GetPart(state).Serialize(path, false) + "</state>", path));
            AssertSame(button.GetPart(state), read);
            Assert.False(read.IsVisible());
            Assert.Equal(path, read.FilePath());
        }
    }

    [Fact]
    public void ButtonFileIsReadBackAndTheStartLeavesAnUnconvertedOneInPlace()
    {
        DocumentModel model = TestSupport.NewModel();
        string image = TestSupport.NewFolder() + "face.png";
        File.WriteAllText(image, "");
        Appearance button = Distinct();
        button.ImageFile(image);
        // The start takes in old button files from the templates folder under the name its search
        // pattern (a hidden string) gives.
        string templates = model.GetConfig().GetTemplatesPath();
        string file = templates + "\\" + ResourceStrings.GetString(-1027695747);
        Assert.True(button.SaveToFile(file, true));

        Appearance read = new Appearance();
        Assert.True(read.LoadFile(file));
        AssertSame(button, read);
        Assert.Equal(image, read.ImageFile());
        Assert.True(read.IsVisible());

        // The start loads it, then the page it converts it to cannot be written (StyleSheet's
        // template is a hidden string); a file is moved away only after its page was saved.
        DocumentModel started = new DocumentModel(TestSupport.NewFolder(), model.GetConfig().GetUserAppDataPath());
        Assert.True(File.Exists(file));
        Assert.Single(Directory.GetFiles(templates, "*", SearchOption.AllDirectories));
        Assert.NotNull(started.GetSession().GetSettings());

        // A file that is no button is reported as not loaded.
        File.WriteAllText(file, "no button");
        Assert.False(new Appearance().LoadFile(file));
    }

    [Fact]
    public void EntryWithSubmenuIsReadBack()
    {
        string path = TestSupport.NewFolder() + "page.xml";
        EntryNode entry = new EntryNode();
        entry.SetName("Products");
        entry.SetDescription("All products");
        entry.SetSource("p.png");
        entry.SetTarget("products.html");
        entry.SetComment("_blank");
        entry.SetIsSeparator(true);
        EntryNode child = new EntryNode();
        child.SetName("Tools");
        child.SetTarget("tools.html");
        entry.GetChildren().Add(child);

        string body = entry.Write(path);
        EntryNode read = new EntryNode();
        Assert.True(read.Load("<entry>" + body + "</entry>", path));
        Assert.Equal(new[] { "Products", "All products", "p.png", "products.html", "_blank" },
            new[] { read.GetName(), read.GetDescription(), read.GetSource(), read.GetTarget(), read.GetComment() });
        Assert.True(read.IsSeparator());

        // The submenu is written as entry elements inside the sections element, each one the
        // child's own Write body, which Load reads the same way.
        System.Xml.XmlDocument document = new System.Xml.XmlDocument();
        document.LoadXml("<entry>" + body + "</entry>");
        System.Xml.XmlNodeList children = document.SelectNodes("entry/cat/sections/entry");
        Assert.Equal(1, children.Count);
        EntryNode readChild = new EntryNode();
        readChild.Load("<entry>" + children[0].InnerXml + "</entry>", path);
        Assert.Equal("Tools", readChild.GetName());
        Assert.Equal("tools.html", readChild.GetTarget());
        Assert.False(readChild.IsSeparator());
        Assert.False(new EntryNode().Load("<entry><cat>", path));
    }

    [Fact]
    public void ListsAndFlagsOfTheStoreAreReadBackItemByItem()
    {
        string path = TestSupport.NewFolder() + "lists.xml";
        XmlSettingsStore store = new XmlSettingsStore(path);
        store.BeginSection("root");
        store.AddElement("names");
        store.AddElement("flags");
        store.EndSection("root");
        store.LoadFromPendingXml();
        store.WriteValue("names", new System.Collections.ArrayList { "Home", "Tools & more", "<b>" }, "item");
        store.WriteValue("flags", new[] { true, false, true }, "flag");
        Assert.True(store.TrySave());

        XmlSettingsStore read = new XmlSettingsStore(path);
        Assert.True(read.TryLoad());
        Assert.Equal(new[] { "Home", "Tools & more", "<b>" }, ((System.Collections.ArrayList)read.ReadValue("names", new System.Collections.ArrayList())).ToArray());
        Assert.Equal(new[] { true, false, true }, (bool[])read.ReadValue("flags", new bool[3]));
    }

    [Fact]
    public void DataFolderChosenInSettingsIsUsedAtTheNextStart()
    {
        DocumentModel model = TestSupport.NewModel();
        File.WriteAllText(model.GetConfig().GetUserAppDataPath() + "kept.txt", "x");
        string folder = TestSupport.NewFolder();
        string pointer = model.WorkspaceFile;
        string before = File.Exists(pointer) ? File.ReadAllText(pointer) : null;
        try
        {
            using (SettingsForm form = new SettingsForm(model))
            {
                form.Show();
                FieldInfo[] fields = typeof(SettingsForm).GetFields(BindingFlags.Instance | BindingFlags.NonPublic);
                ((CheckEdit)fields.First(f => f.Name == "useFolderCheckEdit").GetValue(form)).Checked = true;
                ((ButtonEdit)fields.First(f => f.Name == "folderButtonEdit").GetValue(form)).Text = folder;
                ((SimpleButton)fields.First(f => f.Name == "okButton").GetValue(form)).PerformClick();
            }
            Assert.True(File.Exists(folder + "kept.txt"));

            DocumentModel next = TestSupport.NewModel();
            Assert.Equal(folder, next.GetWorkspace().GetValue());
            Assert.Equal(folder, next.GetConfig().GetUserAppDataPath());
            Assert.StartsWith(folder, next.GetConfig().GetTemplatesPath());

            // A pointer to a folder that no longer exists is ignored.
            Directory.Delete(folder, true);
            Assert.NotEqual(folder, TestSupport.NewModel().GetConfig().GetUserAppDataPath());
        }
        finally
        {
            if (before == null) File.Delete(pointer); else File.WriteAllText(pointer, before);
        }
    }

    [Fact]
    public void OldEncryptedConfigIsReadBackAndTheStartFallsBackOnIt()
    {
        DocumentModel model = TestSupport.NewModel();
        Config config = model.GetConfig();
        config.SetJpegCompression(55);
        config.SetGuiSkinName("Caramel");
        config.SetBackgroundColor(Color.FromArgb(1, 2, 3));
        config.SetLoadTemplateSingleClick(true);
        config.SetFilenameSuffixOver("_hover");
        string file = config.GetConfigFilename();
        Assert.True(model.WriteEncryptedConfig(file));

        DocumentModel reader = TestSupport.NewModel();
        Assert.True(reader.ReadEncryptedConfig(file));
        Config read = reader.GetConfig();
        Assert.Equal(55, read.GetJpegCompression());
        Assert.Equal("Caramel", read.GetGuiSkinName());
        Assert.Equal(Color.FromArgb(1, 2, 3).ToArgb(), read.GetBackgroundColor().ToArgb());
        Assert.True(read.GetLoadTemplateSingleClick());
        Assert.Equal("_hover", read.GetFilenameSuffixOver());

        // LoadConfigFile's old-name Replace works on hidden strings and changes nothing, so the old
        // file is looked for under the config file's own name, where it is parsed as XML, fails,
        // and the start goes on with defaults on the same data folder, keeping the file.
        DocumentModel started = new DocumentModel(TestSupport.NewFolder(), config.GetUserAppDataPath());
        Assert.Equal(90, started.GetConfig().GetJpegCompression());
        Assert.Equal(config.GetUserAppDataPath(), started.GetConfig().GetUserAppDataPath());
        Assert.True(File.Exists(file));

        // A settings file read later keeps the paths the start set.
        File.WriteAllText(file, "<config/>");
        Assert.True(started.LoadConfigFile(file));
        Assert.Equal(config.GetUserAppDataPath(), started.GetConfig().GetUserAppDataPath());
        Assert.StartsWith(config.GetUserAppDataPath(), started.GetConfig().GetTemplatesPath());
    }
}
