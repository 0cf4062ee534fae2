/*
 * Tests drive the main editor window on a real document model, reaching its private fields by
 * reflection and running each command by clicking its ribbon menu entry by caption. Helpers find
 * entries and editors, answer the modal dialogs a click opens from a timer that polls the open
 * forms while the click blocks, build image, folder and page files, and compare bitmaps pixel by
 * pixel. Each test opens the window with Open, acts, then checks the session, the preview and
 * thumbnail images and the files written, and closes the form. The window must be shown before any
 * click.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Button_Shop;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

// The main window on the real document, each command run from its menu entry.
public class MainWindowTests
{
    /// <summary>
    /// Reads a private instance field by name. A wrong name makes GetField return null, so GetValue
    /// throws NullReferenceException. A field of another type makes the cast throw
    /// InvalidCastException.
    /// </summary>
    static T Get<T>(object owner, string name)
    {
        return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
    }

    /// <summary>
    /// Passes an empty file name. The save test instead passes a page file and checks that it
    /// became the style sheet's path.
    /// </summary>
    static ImageEditorForm Open(DocumentModel model)
    {
        ImageEditorForm form = new ImageEditorForm(model, string.Empty);
        form.Show();
        return form;
    }

    /// <summary>Clicks the menu entry that the ribbon shows for the item or caption.</summary>
    static void Click(ImageEditorForm form, string itemOrCaption)
    {
        // If the argument names a private field of the window, that BarItem's caption is searched
        // for; otherwise the argument is the caption itself, as with "Part 2" in the dialog test.
        FieldInfo field = typeof(ImageEditorForm).GetField(itemOrCaption, BindingFlags.Instance | BindingFlags.NonPublic);
        string caption = field == null ? itemOrCaption : ((BarItem)field.GetValue(form)).Caption;
        // Walks pages, then groups, then entries, and clicks the first entry whose text equals the
        // caption. With duplicate captions only the earliest one in that order is clicked.
        foreach (ToolStripMenuItem page in Get<RibbonControl>(form, "ribbonControl1").Items)
            foreach (ToolStripMenuItem group in page.DropDownItems)
                foreach (ToolStripItem entry in group.DropDownItems)
                    if (entry.Text == caption) { entry.PerformClick(); return; }
        // No entry carries the caption, so the test fails with the caption as the message.
        throw new ArgumentException(caption);
    }

    /// <summary>Runs the action; the open forms that match are handed to answer from a timer. Answers the last one, or null.</summary>
    static Form WhenOpen(Func<Form, bool> match, Action<Form> answer, Action action, int delay = 50)
    {
        // Written from the Tick handler, which runs on the UI thread inside whatever message loop
        // action enters.
        Form opened = null;
        // A Windows Forms timer ticks only while a message loop runs, so its handler fires during
        // the modal loop of a dialog that action opens. The using block disposes the timer once
        // action returns, so if nothing matched, opened stays null.
        using (Timer timer = new Timer { Interval = delay })
        {
            timer.Tick += delegate
            {
                // Snapshots OpenForms because answer may close a form, which would change the live
                // collection while it is being enumerated. Stop is called on the first match, but
                // the rest of the snapshot is still checked, so every match in that tick is
                // answered and opened holds the last.
                foreach (Form open in new ArrayList(Application.OpenForms))
                    if (match(open)) { timer.Stop(); opened = open; answer(open); }
            };
            // Started before action so it is already running when action blocks in a modal loop.
            timer.Start();
            action();
        }
        return opened;
    }

    /// <summary>Clicks the entry; answers the modal form it opens (closed from a timer with answer), or null.</summary>
    static Form ClickModal(ImageEditorForm form, string item, Action<Form> answer, int delay = 50)
    {
        // Any modal form other than the window matches. answer must close it, by Close or by
        // setting DialogResult, or the click never returns.
        return WhenOpen(open => open != form && open.Modal, answer, () => Click(form, item), delay);
    }

    /// <summary>Clicks an entry that asks for a file with openFileDialog1, and opens filename (once the dialog has read its folder).</summary>
    static void ClickWithFile(ImageEditorForm form, string item, string filename)
    {
        // Preset so the file dialog opens on this name. Pressing its Open button then accepts it.
        Get<OpenFileDialog>(form, "openFileDialog1").FileName = filename;
        // The 300 ms delay gives the dialog time to read its folder before Open is pressed. Single
        // throws if the dialog has no button captioned "Open", or more than one.
        ClickModal(form, item, dialog => dialog.Controls.OfType<Button>().Single(b => b.Text == "Open").PerformClick(), 300);
    }

    /// <summary>A file name in a new folder, with the separators the file dialog takes apart.</summary>
    internal static string NewFile(string name)
    {
        // Trailing backslashes are trimmed, and Path.Combine then adds exactly one separator, so
        // the name sits directly inside the new folder.
        return Path.Combine(TestSupport.NewFolder().TrimEnd('\\'), name);
    }

    // The only folder name that the folder search pattern (a hidden string) lists.
    static readonly string Listed = ResourceStrings.GetString(-1027697585);

    /// <summary>
    /// Answers the live item list of the session's current style sheet. The tests add to it and
    /// sort it in place.
    /// </summary>
    static ArrayList Items(DocumentModel model)
    {
        return model.GetSession().GetStyleSheet().GetItems();
    }

    /// <summary>
    /// A 16 by 12 PNG in one colour. The tests later check that size and read the colour at pixel
    /// (1, 1).
    /// </summary>
    internal static string NewImage(string filename, Color color)
    {
        using (Bitmap image = new Bitmap(16, 12))
        {
            // The Graphics is disposed before Save, so all drawing has finished when the file is
            // written.
            using (Graphics graphics = Graphics.FromImage(image)) graphics.Clear(color);
            image.Save(filename, ImageFormat.Png);
        }
        return filename;
    }

    /// <summary>
    /// A folder as the window lists it (under root) and as the document opens it (root + name, as the
    /// hidden folder suffixes end in no separator here). Answers the latter.
    /// </summary>
    static string NewFolder(string root, string name)
    {
        // Creates two folders: root, a backslash and name; and root and name with no separator.
        // For root "D:\icons" and name "N" these are "D:\icons\N" and "D:\iconsN\".
        Directory.CreateDirectory(root + "\\" + name);
        // Returns the full path of the second folder, ending in a separator, so a file name can be
        // appended directly.
        return Directory.CreateDirectory(root + name + "\\").FullName;
    }

    /// <summary>A page file of the given number of buttons, under the name the page search pattern (a hidden string) finds.</summary>
    static string NewPage(DocumentModel model, string folder, int pattern, int buttons)
    {
        // The folder goes under the templates path in both forms, so the window can list it and
        // the document can open it.
        NewFolder(model.GetConfig().GetTemplatesPath(), folder);
        // The file name comes from a resource string picked by pattern, appended to the document's
        // template folder path.
        string file = model.GetTemplateFolder(folder) + ResourceStrings.GetString(pattern);
        // Writes a page root holding an element with the folder's name and an element with one
        // empty item per button. For 3 buttons it holds three "<item/>"; for 0 it is empty. Tag
        // names come from ResourceStrings.pk.
        File.WriteAllText(file, "<page><" + ResourceStrings.pk(-1027711143) + ">" + folder + "</" + ResourceStrings.pk(-1027711143) + "><"
            + ResourceStrings.pk(-1027714123) + ">" + string.Concat(Enumerable.Repeat("<item/>", buttons)) + "</" + ResourceStrings.pk(-1027714123) + "></page>");
        return file;
    }

    [Fact]
    public void TheListShowsThePageButtonsAndTheChosenOneIsPreviewedAndPulses()
    {
        // The new model already holds one button, so adding the pulsing one makes two labels.
        DocumentModel model = TestSupport.NewModel();
        StyledItem pulsing = new StyledItem();
        pulsing.GetNormal().IsPulsing(true);
        Items(model).Add(pulsing);
        ImageEditorForm form = Open(model);
        ImageListBoxControl list = Get<ImageListBoxControl>(form, "imageListBoxControl3");
        PictureBox preview = Get<PictureBox>(form, "pictureBox2");
        Assert.Equal(2, model.GetItemLabels().Count);
        Assert.Same(model.GetItemImages(), list.ImageList);
        Assert.Equal(0, list.SelectedIndex);
        // The first button is selected and does not pulse, so the pulse timer is off.
        Assert.False(Get<Timer>(form, "timer1").Enabled);

        // Selecting the row makes the pulsing button current in its normal state, and that starts
        // timer1.
        list.SelectedIndex = 1;
        Assert.Same(pulsing, model.GetSession().GetItem());
        Assert.Same(pulsing.GetNormal(), model.GetSession().GetSettings());
        Assert.Equal(Globals.ButtonStyle.Default, model.GetSession().GetStyle());
        Assert.True(Get<Timer>(form, "timer1").Enabled);
        Image shown = preview.Image;
        Assert.Equal(model.GetCurrentFrame().Size, shown.Size);
        // Runs the tick handler directly rather than waiting for the timer. The preview must then
        // hold a new image.
        typeof(ImageEditorForm).GetMethod("timer1_Tick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
        Assert.NotSame(shown, preview.Image);
        form.Close();
    }

    [Fact]
    public void NewNamesBecomeCopiesOfTheCurrentButtonAndSortPutsThemInOrder()
    {
        DocumentModel model = TestSupport.NewModel();
        ImageEditorForm form = Open(model);
        StyledItem current = model.GetSession().GetItem();
        // The offset set here must carry over to every copy made below.
        current.GetNormal().TextOffsetY(7);
        // Adds the hover state (see the states test), so every copy also gets one.
        Click(form, "barButtonItem8");
        string taken = current.GetNormal().Name();
        // Of these lines, the empty one, the repeated "Zeta" and the current button's own name add
        // nothing. Only Zeta and Alpha become new buttons, in that order.
        Get<MemoEdit>(form, "memoEdit1").Text = "Zeta\r\n\r\nAlpha\r\nZeta\r\n" + taken;
        Click(form, "barButtonItem1");

        // A text that a button's name, or an earlier line, already holds adds nothing. Each copy's
        // face shows its name, and its hover state keeps the hover suffix.
        Assert.Equal(new[] { taken, "Zeta", "Alpha" }, Items(model).Cast<StyledItem>().Select(i => i.GetNormal().Name()));
        Assert.Equal(new[] { "Zeta", "Alpha" }, Items(model).Cast<StyledItem>().Skip(1).Select(i => i.GetNormal().Caption()));
        string over = model.GetConfig().GetFilenameSuffixOver();
        Assert.Equal(new[] { taken + over, "Zeta" + over, "Alpha" + over }, Items(model).Cast<StyledItem>().Select(i => i.GetHover().Name()));
        string folder = TestSupport.NewFolder();
        // A static PNG export writes one file per state: normal and hover for three buttons gives
        // six files, compared in ordinal order.
        ExportTests.Export(model, Items(model), folder, Globals.ImageKind.Png, Globals.OutputFormat.Static);
        Assert.Equal(new[] { "Alpha", "Alpha" + over, taken, taken + over, "Zeta", "Zeta" + over }.OrderBy(n => n, StringComparer.Ordinal),
            Directory.GetFiles(folder.TrimEnd('\\')).Select(Path.GetFileNameWithoutExtension).OrderBy(n => n, StringComparer.Ordinal));
        Assert.All(Items(model).Cast<StyledItem>(), i => Assert.Equal(7, i.GetNormal().TextOffsetY()));
        Assert.Equal(3, Get<ImageListBoxControl>(form, "imageListBoxControl3").ImageList.Images.Count);
        // The names box is emptied once the copies are made.
        Assert.Equal(string.Empty, Get<MemoEdit>(form, "memoEdit1").Text);

        // Sorts ascending by name in the current culture. The current button stays current, and
        // the list selection follows it to its new row.
        Click(form, "barButtonItem2");
        string[] texts = Items(model).Cast<StyledItem>().Select(i => i.GetNormal().Name()).ToArray();
        Assert.Equal(texts.OrderBy(t => t, StringComparer.CurrentCulture), texts);
        Assert.Same(current, model.GetSession().GetItem());
        Assert.Equal(Items(model).IndexOf(current), Get<ImageListBoxControl>(form, "imageListBoxControl3").SelectedIndex);
        // A descending name comparer yields the reverse of the ascending order here because all
        // three names differ.
        Items(model).Sort(new ItemComparer(false, Globals.SortOrder.Name));
        Assert.Equal(Enumerable.Reverse(texts), Items(model).Cast<StyledItem>().Select(i => i.GetNormal().Name()));
        form.Close();
    }

    /// <summary>The editor that the ribbon shows beside the caption (an edit item's menu entry).</summary>
    static BaseEdit Editor(ImageEditorForm form, string caption)
    {
        // Each edit entry hosts a control whose first child is the caption label and whose second
        // is the editor. The editor beside the first label with matching text is returned.
        foreach (ToolStripMenuItem page in Get<RibbonControl>(form, "ribbonControl1").Items)
            foreach (ToolStripMenuItem group in page.DropDownItems)
                foreach (ToolStripControlHost entry in group.DropDownItems.OfType<ToolStripControlHost>())
                    if (entry.Control.Controls[0].Text == caption) return (BaseEdit)entry.Control.Controls[1];
        throw new ArgumentException(caption);
    }

    /// <summary>A copy of what the preview shows now.</summary>
    static Bitmap Shown(ImageEditorForm form)
    {
        // A copy, so later changes to the picture box leave it unchanged.
        return new Bitmap(Get<PictureBox>(form, "pictureBox2").Image);
    }

    /// <summary>
    /// True on a size difference or on the first differing pixel. Otherwise every pixel is compared
    /// with GetPixel.
    /// </summary>
    static bool Differ(Bitmap a, Bitmap b)
    {
        if (a.Size != b.Size) return true;
        for (int y = 0; y < a.Height; y++)
            for (int x = 0; x < a.Width; x++)
                if (a.GetPixel(x, y) != b.GetPixel(x, y)) return true;
        return false;
    }

    [Fact]
    public void TheEditorsChangeTheCurrentStateAndEachChangeIsShownAndUndone()
    {
        DocumentModel model = TestSupport.NewModel();
        ImageEditorForm form = Open(model);
        StyledItem button = model.GetSession().GetItem();
        Appearance settings = model.GetSession().GetSettings();
        ImageList thumbnails = Get<ImageListBoxControl>(form, "imageListBoxControl3").ImageList;
        // A typed caption counts once, on Return, so Undo brings the whole old one back.
        string caption = settings.Caption();
        BaseEdit box = Editor(form, "Caption");
        Assert.Equal(caption, box.EditValue);
        Bitmap before = Shown(form);
        // Each keystroke changes only the editor. The caption stays as it was until Return.
        foreach (string typed in new[] { "H", "Ho", "Hom", "Home" }) box.EditValue = typed;
        Assert.Equal(caption, settings.Caption());
        // Raises Return on the editor's inner control through the protected OnKeyDown, which
        // commits the whole typed text as one change.
        typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box.Controls[0], new object[] { new KeyEventArgs(Keys.Return) });
        Assert.Equal("Home", settings.Caption());
        Assert.True(Differ(before, Shown(form)));
        Click(form, "barButtonItem3");
        // Read again after Undo, because the session then holds a different Appearance object.
        settings = model.GetSession().GetSettings();
        Assert.Equal(caption, settings.Caption());
        Assert.Equal(caption, box.EditValue);

        // Takes copies of the preview and the first thumbnail, sets the named editor, and asserts
        // that both images changed. The editor name is the failure message.
        Action<string, object> change = (name, value) =>
        {
            Bitmap preview = Shown(form), thumbnail = new Bitmap(thumbnails.Images[0]);
            Editor(form, name).EditValue = value;
            Assert.True(Differ(preview, Shown(form)), name);
            Assert.True(Differ(thumbnail, new Bitmap(thumbnails.Images[0])), name);
        };
        change("Font", new Font(FontFamily.GenericSansSerif, 30f));
        change("Text colour", Color.Yellow);
        // The fill mode editor takes the kind's name as a string. The stored value is checked
        // below as the enum.
        change("Fill mode", Globals.BackgroundKind.Gradient.ToString());
        change("Colour 1", Color.Green);
        change("Colour 2", Color.Blue);
        change("Width", 150);
        change("Corner radius", 50);
        change("Border", true);
        change("Border width", 4);
        change("Border colour", Color.Red);
        // All ten values are read from the one settings object that the editors changed.
        Assert.Equal(new object[] { 30f, Color.Yellow, Globals.BackgroundKind.Gradient, Color.Green, Color.Blue, 150, 50, true, 4, Color.Red },
            new object[] { settings.Font().Size, settings.ForeColor(), settings.PrimaryMode(), settings.GradientStartColor(), settings.GradientEndColor(), settings.ButtonWidth(), settings.CornerSize(), settings.HasBorder(), settings.BorderWidth(), settings.BorderColor() });
        Bitmap shown = Shown(form);
        // Setting a red border puts at least one fully red pixel into the preview.
        Assert.Contains(Color.Red.ToArgb(), Enumerable.Range(0, shown.Width * shown.Height).Select(i => shown.GetPixel(i % shown.Width, i / shown.Width).ToArgb()));

        // Undo takes the last change back, and the editor shows the value again.
        Click(form, "barButtonItem3");
        Appearance restored = model.GetSession().GetSettings();
        // Only the border colour change is undone; the earlier border width of 4 remains.
        Assert.NotEqual(Color.Red, restored.BorderColor());
        Assert.Equal(4, restored.BorderWidth());
        Assert.Equal(restored.BorderColor(), Editor(form, "Border colour").EditValue);

        // Hover starts from such a default state and looks different; its editors show it.
        Click(form, "barButtonItem8");
        StyledItem current = model.GetSession().GetItem();
        // Both states are rendered on white and must differ in at least one pixel.
        Assert.True(Differ(model.RenderItem(current.GetNormal(), null, Color.White, false), model.RenderItem(current.GetHover(), null, Color.White, false)));
        Assert.Equal(current.GetHover().GradientEndColor(), Editor(form, "Colour 2").EditValue);

        // After the hover entry the hover state is current, so the pulsing editor sets it there,
        // and the pulse timer starts.
        Editor(form, "Pulsing").EditValue = true;
        Assert.True(current.GetHover().IsPulsing());
        Assert.True(Get<Timer>(form, "timer1").Enabled);
        form.Close();
    }

    [Fact]
    public void EachImageEntryLoadsTheChosenFileIntoTheCurrentButton()
    {
        DocumentModel model = TestSupport.NewModel();
        ImageEditorForm form = Open(model);
        string file = NewImage(NewFile("face.png"), Color.Red);
        Appearance settings = model.GetSession().GetSettings();
        // Each image shows at once in the list, and but for the overlay (a background) in the preview:
        // the fill image sets the fill mode, the overlay the texture mode, the button image its switch.
        ImageList thumbnails = Get<ImageListBoxControl>(form, "imageListBoxControl3").ImageList;
        // The four image entries each load the same file into the current state.
        foreach (string item in new[] { "barButtonItem4", "barButtonItem5", "barButtonItem6", "barButtonItem7" })
        {
            Bitmap before = new Bitmap(thumbnails.Images[0]), preview = Shown(form);
            ClickWithFile(form, item, file);
            Assert.True(Differ(before, new Bitmap(thumbnails.Images[0])), item);
            // The overlay entry is exempt from the preview check, as the comment above explains.
            Assert.True(Differ(preview, Shown(form)) || item == "barButtonItem5", item);
        }
        Assert.Equal(Globals.BackgroundKind.Image, settings.PrimaryMode());
        Assert.Equal(Globals.BackgroundKind.Texture, settings.SecondaryMode());
        Assert.True(settings.IsImageButton());
        // All four image paths hold the chosen file, and each loaded image keeps the 16 by 12
        // size.
        Assert.Equal(new[] { file, file, file, file }, new[] { settings.ImageFile(), settings.SecondaryImageFile(), settings.IconFile(), settings.ButtonImageFile() });
        Assert.Equal(new Size(16, 12), settings.BackgroundImage().Size);
        Assert.Equal(new Size(16, 12), settings.SecondaryImage().Size);
        Assert.Equal(new Size(16, 12), settings.IconImage().Size);
        Assert.Equal(new Size(16, 12), settings.ButtonImage().Size);
        form.Close();
    }

    [Fact]
    public void StatesAreDerivedFromTheDefaultOneAndUndoTakesBackTheLastChange()
    {
        DocumentModel model = TestSupport.NewModel();
        ImageEditorForm form = Open(model);
        StyledItem button = model.GetSession().GetItem();
        // Makes the hover state from the normal one, named with the hover suffix and with a
        // different gradient end colour.
        Click(form, "barButtonItem8");
        Appearance hover = button.GetHover();
        Assert.Equal(button.GetNormal().Name() + model.GetConfig().GetFilenameSuffixOver(), hover.Name());
        Assert.NotEqual(button.GetNormal().GradientEndColor(), hover.GradientEndColor());
        Assert.Same(hover, model.GetSession().GetSettings());
        Assert.Equal(Globals.ButtonStyle.Hover, model.GetSession().GetStyle());
        Color once = hover.GradientEndColor();
        // A second click derives hover again, giving another end colour.
        Click(form, "barButtonItem8");
        Assert.NotEqual(once, button.GetHover().GradientEndColor());

        // Adds a disabled state that is greyscale and named with the disabled suffix.
        Click(form, "barButtonItem10");
        Assert.True(button.GetDisabled().IsGrayscale());
        Assert.EndsWith(model.GetConfig().GetFilenameSuffixDisabled(), button.GetDisabled().Name());

        // Undo removes only the disabled state. The restored button keeps its hover state and is
        // still the first item.
        Click(form, "barButtonItem3");
        StyledItem restored = model.GetSession().GetItem();
        Assert.Null(restored.GetDisabled());
        Assert.NotNull(restored.GetHover());
        Assert.Same(restored, Items(model)[0]);
        form.Close();
    }

    [Fact]
    public void PagesOfATemplateFolderAreOpenedMovedAndDeleted()
    {
        DocumentModel model = TestSupport.NewModel();
        // Two pages in the listed folder, one with three buttons and one with none.
        string first = NewPage(model, Listed, -1027695747, 3);
        string second = NewPage(model, Listed, -1027697455, 0);
        // This folder exists but the folder pattern does not list it, so only Listed appears in
        // the box.
        Directory.CreateDirectory(model.GetTemplateFolder("Other"));
        ImageEditorForm form = Open(model);
        ComboBoxEdit folders = Get<ComboBoxEdit>(form, "comboBoxEdit1");
        ImageListBoxControl pages = Get<ImageListBoxControl>(form, "imageListBoxControl1");
        Assert.Equal(new[] { Listed }, folders.Properties.Items.Cast<string>());
        folders.SelectedItem = Listed;
        Assert.Equal(2, model.GetPages().Count);
        Assert.Single(model.GetPageImages().Images.Cast<Image>());

        // The document lists the files as the folder search gives them (ending "\\/" and the name).
        pages.SelectedIndex = model.GetPages().Cast<StyleSheet>().ToList().FindIndex(p => p.GetItems().Count == 3);
        Assert.Same(model.GetPages()[pages.SelectedIndex], model.GetSession().GetStyleSheet());
        Assert.Same(Items(model)[0], model.GetSession().GetItem());
        Assert.Equal(3, model.GetItemLabels().Count);

        // The move menu lists the same folders; its entry for another folder moves the page there.
        Assert.Equal(new[] { Listed }, Get<RibbonPageGroup>(form, "ribbonPageGroup5").DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
        // The menu lists only Listed, so the handler is called directly with an entry captioned
        // "Other". The page file then exists only in that folder, and one page remains.
        typeof(ImageEditorForm).GetMethod("MovePage_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { new ToolStripMenuItem("Other"), EventArgs.Empty });
        Assert.True(File.Exists(model.GetTemplateFolder("Other") + ResourceStrings.GetString(-1027695747)));
        Assert.False(File.Exists(first));
        Assert.Single(model.GetPages().Cast<StyleSheet>());

        pages.SelectedIndex = 0;
        // Deletes the page still selected; both its file and its list entry go.
        Click(form, "barButtonItem12");
        Assert.False(File.Exists(second));
        Assert.Empty(model.GetPages());
        form.Close();
    }

    [Fact]
    public void SaveWritesTheCurrentPageThroughItsStyleSheet()
    {
        DocumentModel model = TestSupport.NewModel();
        string file = NewPage(model, Listed, -1027695747, 1);
        // Opening with a file makes that file the current style sheet's path.
        ImageEditorForm form = new ImageEditorForm(model, file);
        form.Show();
        Assert.Equal(file, model.GetSession().GetStyleSheet().GetFilePath());
        // The page template is a hidden string, so the stand-in's token cannot be parsed: the
        // save reports the error, logs it and leaves the file as it was.
        string before = File.ReadAllText(file);
        // The error box is closed from the timer as soon as it appears.
        Form box = ClickModal(form, "barButtonItem11", open => open.Close());
        Assert.Equal("MessageBoxForm", box.GetType().Name);
        // The log must contain the full name of XmlException.
        Assert.Contains(typeof(XmlException).FullName, File.ReadAllText(model.GetConfig().GetLogFilename()));
        Assert.Equal(before, File.ReadAllText(file));

        // A new page under an existing page's name: the name dialog asks before overwriting, and No keeps it open.
        File.WriteAllText(model.FindPageFile(Listed, "Home"), before);
        Get<ComboBoxEdit>(form, "comboBoxEdit1").SelectedItem = Listed;
        // With no path the save asks for a name, through the name dialog.
        model.GetSession().GetStyleSheet().SetFilePath(string.Empty);
        string question = null;
        // Inside the name dialog a second WhenOpen presses OK and answers the overwrite box No.
        // The name dialog must still be visible, and Cancel then closes it.
        ClickModal(form, "barButtonItem11", dialog =>
        {
            Get<TextEdit>(dialog, "txtLayoutName").Text = "Home";
            WhenOpen(open => open.GetType().Name == "MessageBoxForm", box =>
            {
                question = Get<string>(box, "msgbox_text");
                box.Controls.OfType<Button>().Single(b => b.Text == "No").PerformClick();
            }, Get<SimpleButton>(dialog, "btnOK").PerformClick);
            Assert.True(dialog.Visible);
            Get<SimpleButton>(dialog, "btnCancel").PerformClick();
        });
        // The question text recorded from the box mentions overwriting.
        Assert.Contains("overwrite", question);
        // Cancelling leaves the style sheet without a path.
        Assert.Equal(string.Empty, model.GetSession().GetStyleSheet().GetFilePath());
        form.Close();
    }

    [Fact]
    public void TemplatePackIsExtractedAndItsFolderListed()
    {
        DocumentModel model = TestSupport.NewModel();
        string pack = NewFile("pack.zip");
        // Entries go below the data folder: the templates folder, with the pack's folder in it as
        // it is listed and as it is opened (see NewFolder).
        string templates = ResourceStrings.pk(-1027709113);
        using (ZipOutputStream zip = new ZipOutputStream(File.Create(pack)))
        {
            // Three entries: the folder as listed, the page file under templates and Listed with
            // no separator (the opened form, as in NewFolder), and a loose text file.
            foreach (string name in new[] { templates + "/" + Listed + "/", templates + Listed + "/" + ResourceStrings.GetString(-1027695747), "preview_button.txt" })
            {
                zip.PutNextEntry(new ZipEntry(name));
                // Every entry gets the same four bytes.
                zip.Write(new byte[] { 60, 112, 47, 62 }, 0, 4);
            }
        }
        ImageEditorForm form = Open(model);
        // The pack entry asks for the zip through the file dialog and extracts it.
        ClickWithFile(form, "barButtonItem13", pack);
        Assert.True(File.Exists(model.GetTemplateFolder(Listed) + ResourceStrings.GetString(-1027695747)));
        Assert.Equal(new[] { Listed }, Get<ComboBoxEdit>(form, "comboBoxEdit1").Properties.Items.Cast<string>());
        form.Close();
    }

    [Fact]
    public void IconFoldersAreBrowsedAndTheChosenIconPutOnTheButton()
    {
        DocumentModel model = TestSupport.NewModel();
        // Answers the opened form of the folder, so the icon files go where the document looks for
        // them.
        string dir = NewFolder(model.GetConfig().GetIconsPath(), Listed);
        NewImage(dir + ResourceStrings.GetString(-1027697595), Color.Red);
        NewImage(dir + ResourceStrings.GetString(-1027697575), Color.Blue);
        ImageEditorForm form = Open(model);
        ComboBoxEdit folders = Get<ComboBoxEdit>(form, "comboBoxEdit2");
        ImageListBoxControl icons = Get<ImageListBoxControl>(form, "imageListBoxControl2");
        Assert.Equal(new[] { Listed }, folders.Properties.Items.Cast<string>());
        folders.SelectedIndex = 0;
        Assert.Equal(2, icons.ImageList.Images.Count);
        // Picks the blue icon's row by its place in the document's file path list.
        icons.SelectedIndex = model.GetFilePaths().Cast<string>().ToList().FindIndex(p => p.EndsWith(ResourceStrings.GetString(-1027697575)));
        // The stored icon path ends with a forward slash and the file name, and its image is blue
        // at pixel (1, 1).
        Assert.EndsWith("/" + ResourceStrings.GetString(-1027697575), model.GetSession().GetSettings().IconFile());
        Assert.Equal(Color.Blue.ToArgb(), model.GetSession().GetSettings().IconImage().GetPixel(1, 1).ToArgb());
        form.Close();
    }

    [Fact]
    public void EachDialogOpensOnTheDocumentWithWhatItsConstructorAsks()
    {
        DocumentModel model = TestSupport.NewModel();
        ImageEditorForm form = Open(model);
        var dialogs = new[] { Tuple.Create("barButtonItem14", typeof(SettingsForm)), Tuple.Create("barButtonItem15", typeof(SettingsForm2)),
            Tuple.Create("barButtonItem16", typeof(ExportForm)), Tuple.Create("barButtonItem17", typeof(ExportForm2)),
            Tuple.Create("barButtonItem18", typeof(ItemManagerForm)), Tuple.Create("barButtonItem19", typeof(ImagePickerForm)),
            Tuple.Create("barButtonItem20", typeof(LicenseActivationForm)), Tuple.Create("barButtonItem21", typeof(ProfileEditForm)) };
        // No field bears this name, so the text is clicked as a caption.
        Click(form, "Part 2");
        foreach (var expected in dialogs)
        {
            // Setting DialogResult ends a modal dialog's loop, so each click returns.
            Form dialog = ClickModal(form, expected.Item1, open => open.DialogResult = DialogResult.Cancel);
            Assert.IsType(expected.Item2, dialog);
            // Each dialog must hold exactly one private DocumentModel field, the same model.
            // Single throws on none or several.
            Assert.Same(model, dialog.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                .Single(f => f.FieldType == typeof(DocumentModel)).GetValue(dialog));
        }
        Form picker = ClickModal(form, "barButtonItem19", open => open.DialogResult = DialogResult.Cancel);
        // The picker opens with shape and pulsing copied but not the caption.
        Assert.Equal(new[] { true, false, true }, new[] { "copyShape", "copyCaption", "copyPulsing" }.Select(o => Get<bool>(picker, o)));
        Form export = ClickModal(form, "barButtonItem17", open => open.DialogResult = DialogResult.Cancel);
        // The export dialog gets the same items in order, but in a list object of its own.
        Assert.Equal(Items(model).Cast<object>(), Get<ArrayList>(export, "items").Cast<object>());
        Assert.NotSame(Items(model), Get<ArrayList>(export, "items"));
        form.Close();
    }
}
