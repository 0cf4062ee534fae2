/*
 * Exports buttons through the model and through the export forms, then reads the written files
 * back to check format, size, transparency, frame count and the count left on the model.
 * TwoButtons supplies two default items, Export calls ExportItemImages directly, and Read opens
 * each image through a stream. The second half shows ExportForm2 non-modally, sets its controls by
 * reflection in OpenForm, and ClickExport answers any modal box from a timer while pumping
 * messages until the form's BackgroundWorker finishes. The last tests cover ExportForm's HTML code
 * and the page export with its images, page HTML and index.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Button_Shop;
using Xunit;

public class ExportTests
{
    /// <summary>A page of two buttons as AddNamedCopies makes them; both keep the default name.</summary>
    static StyleSheet TwoButtons()
    {
        StyleSheet page = new StyleSheet();
        page.AddNamedCopies(new ArrayList { "One", "Two" }, new StyledItem());
        return page;
    }

    /// <summary>Exports the items as ExportForm2's worker does, into a new folder.</summary>
    internal static ArrayList Export(DocumentModel model, ArrayList items, string folder, Globals.ImageKind kind, Globals.OutputFormat format)
    {
        ArrayList exported = new ArrayList();
        // exported is filled by ref with one FormatOptions per button written, which the tests
        // read for file paths and sizes; true means the call succeeded.
        Assert.True(model.ExportItemImages(items, folder, format, kind, ref exported, null, null, false, false, true));
        return exported;
    }

    /// <summary>Reads an image through a stream (GDI+ sees no path mapping) and hands it to check.</summary>
    static void Read(string path, Action<Bitmap> check)
    {
        // A Bitmap built from a stream needs that stream open for its whole life, so both stay
        // inside the using until check returns.
        using (FileStream stream = File.OpenRead(path))
        using (Bitmap image = new Bitmap(stream))
        {
            check(image);
        }
    }

    static string[] Files(string folder, string pattern)
    {
        // Directory.GetFiles gives no fixed order, so the names are sorted before tests index into
        // them.
        string[] files = Directory.GetFiles(folder, pattern);
        Array.Sort(files);
        return files;
    }

    [Fact]
    public void PngJpegAndBmpExportOneFilePerButtonAtTheRenderedSize()
    {
        var kinds = new Dictionary<Globals.ImageKind, ImageFormat> {
            { Globals.ImageKind.Png, ImageFormat.Png }, { Globals.ImageKind.Jpeg, ImageFormat.Jpeg }, { Globals.ImageKind.Bmp, ImageFormat.Bmp } };
        foreach (var kind in kinds)
        {
            // A fresh model and folder for each kind, so file counts and the remaining count do
            // not add up across kinds.
            DocumentModel model = TestSupport.NewModel();
            string folder = TestSupport.NewFolder();
            ArrayList exported = Export(model, TwoButtons().GetItems(), folder, kind.Key, Globals.OutputFormat.Static);

            Assert.Equal(2, exported.Count);
            Assert.Equal(2, Files(folder, "*" + Globals.GetFileExtension(kind.Key)).Length);
            foreach (FormatOptions file in exported)
                Read(file.NormalImageFile, image =>
                {
                    Assert.Equal(kind.Value.Guid, image.RawFormat.Guid);
                    // The file's size must match the NormalSize recorded in its FormatOptions.
                    Assert.Equal(file.NormalSize, image.Size);
                    // Only PNG keeps the transparent background; JPEG and BMP get the save colour.
                    Assert.Equal(kind.Key == Globals.ImageKind.Png ? 0 : 255, image.GetPixel(0, 0).A);
                });
            // Each exported button counts against an unlicensed copy's limit.
            Assert.Equal(Globals.bzc - 2, model.GetRemainingCount());
        }
    }

    [Fact]
    public void GifExportIsIndexedWithTheBackgroundInTheTransparentSlot()
    {
        DocumentModel model = TestSupport.NewModel();
        string folder = TestSupport.NewFolder();
        ArrayList exported = Export(model, TwoButtons().GetItems(), folder, Globals.ImageKind.Gif, Globals.OutputFormat.Static);

        Assert.Equal(2, Files(folder, "*.gif").Length);
        foreach (FormatOptions file in exported)
            Read(file.NormalImageFile, image =>
            {
                Assert.Equal(ImageFormat.Gif.Guid, image.RawFormat.Guid);
                Assert.Equal(file.NormalSize, image.Size);
                // An 8-bit indexed image with a full palette of 256 entries.
                Assert.Equal(PixelFormat.Format8bppIndexed, image.PixelFormat);
                Assert.Equal(256, image.Palette.Entries.Length);
                // The background pixel uses slot 255, which PaletteReducer fills with (0, 0, 0, 0).
                // Mono's GIF encoder drops palette alpha, so only the slot and its colour are checked.
                BitmapData data = image.LockBits(new Rectangle(0, 0, 1, 1), ImageLockMode.ReadOnly, PixelFormat.Format8bppIndexed);
                // The first byte at Scan0 is the palette index of the top-left pixel, which is
                // background.
                byte corner = System.Runtime.InteropServices.Marshal.ReadByte(data.Scan0);
                image.UnlockBits(data);
                Assert.Equal(255, corner);
                // The mask keeps only the RGB bits, so the slot's colour must be black whatever
                // its alpha reads back as.
                Assert.Equal(0, image.Palette.Entries[255].ToArgb() & 0xFFFFFF);
            });
    }

    [Fact]
    public void IconExportIsA32PixelIcon()
    {
        DocumentModel model = TestSupport.NewModel();
        string folder = TestSupport.NewFolder();
        ArrayList exported = Export(model, TwoButtons().GetItems(), folder, Globals.ImageKind.Icon, Globals.OutputFormat.Static);

        Assert.Equal(2, Files(folder, "*.ico").Length);
        foreach (FormatOptions file in exported)
        {
            // Icons come out at 32 by 32 pixels, both as recorded in FormatOptions and in the
            // file.
            Assert.Equal(new Size(32, 32), file.NormalSize);
            using (Icon icon = new Icon(file.NormalImageFile))
                Assert.Equal(new Size(32, 32), icon.Size);
            Read(file.NormalImageFile, image => Assert.Equal(ImageFormat.Icon.Guid, image.RawFormat.Guid));
        }
    }

    [Fact]
    public void EachButtonIsExportedWithItsOwnIconFile()
    {
        DocumentModel model = TestSupport.NewModel();
        string folder = TestSupport.NewFolder();
        ArrayList items = TwoButtons().GetItems();
        ((StyledItem)items[0]).GetNormal().IconFile(MainWindowTests.NewImage(MainWindowTests.NewFile("icon.png"), Color.Red));
        ArrayList exported = Export(model, items, folder, Globals.ImageKind.Png, Globals.OutputFormat.Static);

        Func<FormatOptions, bool> hasIcon = file =>
        {
            bool found = false;
            // Scans pixels in row order: with width 10, i = 23 is pixel (3, 2).
            Read(file.NormalImageFile, image => found = Enumerable.Range(0, image.Width * image.Height).Any(i => image.GetPixel(i % image.Width, i / image.Width).ToArgb() == Color.Red.ToArgb()));
            return found;
        };
        Assert.True(hasIcon((FormatOptions)exported[0]));
        Assert.False(hasIcon((FormatOptions)exported[1]));
        // The session's own settings have no icon image after the export.
        Assert.Null(model.GetSession().GetSettings().IconImage());
    }

    // ---- ExportForm2 driven as the user does ----

    static T Field<T>(object form, string name)
    {
        // The same reflection read as in the other form tests; a wrong name throws instead of
        // failing an assertion.
        return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    /// <summary>Shows the dialog and sets its image kind, format and folder.</summary>
    static ExportForm2 OpenForm(DocumentModel model, ArrayList items, int imageKind, int format, string folder)
    {
        // The form keeps the caller's list, which the demo-limit test shows it can shorten.
        ExportForm2 form = new ExportForm2(model, items);
        form.Show();
        // In these tests kind index 5 writes GIFs and index 2 writes PNGs.
        Field<DevExpress.XtraEditors.ComboBoxEdit>(form, "imageKindCombo").SelectedIndex = imageKind;
        // Format index 1 gives files with several frames below; index 0 gives one image per
        // button.
        Field<DevExpress.XtraEditors.RadioGroup>(form, "formatRadioGroup").SelectedIndex = format;
        Field<DevExpress.XtraEditors.ButtonEdit>(form, "folderEdit").Text = folder;
        return form;
    }

    /// <summary>Clicks Export, gives answer to the message box it shows, runs whileRunning, and waits for the worker.</summary>
    static void ClickExport(ExportForm2 form, DialogResult answer, Action whileRunning = null)
    {
        // Every 100 ms the timer answers any modal form other than the export form; setting
        // DialogResult ends that form's modal loop.
        using (Timer timer = new Timer { Interval = 100 })
        {
            timer.Tick += (s, e) =>
            {
                // OpenForms is copied first, since answering a form closes it and changes the
                // collection.
                foreach (Form open in new ArrayList(Application.OpenForms))
                    if (open != form && open.Modal) open.DialogResult = answer;
            };
            timer.Start();
            // The click returns once its handler does; any confirming box is answered by the timer
            // inside its modal loop, and the export goes on in the worker.
            Field<DevExpress.XtraEditors.SimpleButton>(form, "exportButton").PerformClick();
            if (whileRunning != null) whileRunning();
            var worker = Field<System.ComponentModel.BackgroundWorker>(form, "exportWorker");
            // The wait is capped at 60 seconds; DoEvents lets the worker's completion run on this
            // thread.
            DateTime end = DateTime.Now.AddSeconds(60);
            while (worker.IsBusy && DateTime.Now < end)
                Application.DoEvents();
            // One more pass handles messages still queued once IsBusy has dropped.
            Application.DoEvents();
        }
    }

    [Fact]
    public void ExportFormWritesAnimatedGifsWithSeveralFrames()
    {
        DocumentModel model = TestSupport.NewModel();
        // The folder is given without a trailing backslash and is later expected back exactly as
        // typed.
        string folder = TestSupport.NewFolder().TrimEnd('\\');
        ExportForm2 form = OpenForm(model, TwoButtons().GetItems(), 5, 1, folder);
        // What the user picks while the export runs is for the next one.
        ClickExport(form, DialogResult.OK, () =>
        {
            Field<DevExpress.XtraEditors.ComboBoxEdit>(form, "imageKindCombo").SelectedIndex = 2;
            Field<DevExpress.XtraEditors.ButtonEdit>(form, "folderEdit").Text = TestSupport.NewFolder();
        });

        // The done label appears only when the export succeeded.
        Assert.True(Field<DevExpress.XtraEditors.LabelControl>(form, "doneLabel").Visible);
        string[] files = Files(folder, "*.gif");
        Assert.Equal(2, files.Length);
        foreach (string path in files)
            Read(path, image =>
            {
                Assert.Equal(ImageFormat.Gif.Guid, image.RawFormat.Guid);
                Assert.True(image.GetFrameCount(FrameDimension.Time) > 1);
                // FrameWriter marks slot 255 transparent itself, so here the background reads back clear.
                Assert.Equal(0, image.GetPixel(0, 0).A);
            });
        Assert.Equal(Globals.bzc - 2, model.GetRemainingCount());
        // Config keeps the kind and folder used when Export was clicked, not the ones changed
        // during the run.
        Assert.Equal(5, model.GetConfig().GetLastUsedSaveButtonsImageFormat());
        Assert.Equal(folder, model.GetConfig().GetLastUsedSaveButtonFolder());
        // Disposed explicitly, since the form is not in a using block.
        form.Dispose();
    }

    [Fact]
    public void AFailedExportIsReportedAndTheButtonsComeBack()
    {
        DocumentModel model = TestSupport.NewModel();
        string folder = TestSupport.NewFolder().TrimEnd('\\');
        ArrayList items = TwoButtons().GetItems();
        // A folder under the first image's name: saving that image fails.
        Directory.CreateDirectory(Globals.BuildOutputFilename(folder, ((StyledItem)items[0]).GetNormal().Name(), Globals.ImageKind.Png, false));
        // PNG kind with the single-image format.
        ExportForm2 form = OpenForm(model, items, 2, 0, folder);
        ClickExport(form, DialogResult.OK);

        // On failure the done label stays hidden and the Export and Cancel buttons are enabled
        // again.
        Assert.False(Field<DevExpress.XtraEditors.LabelControl>(form, "doneLabel").Visible);
        Assert.True(Field<DevExpress.XtraEditors.SimpleButton>(form, "exportButton").Enabled);
        Assert.True(Field<DevExpress.XtraEditors.SimpleButton>(form, "cancelButton").Enabled);
        form.Dispose();
    }

    [Fact]
    public void DemoLimitCutsTheListWhenTheUserAgrees()
    {
        DocumentModel model = TestSupport.NewModel();
        // One remaining export against two buttons, so clicking Export asks about the limit.
        model.SetRemainingCount(1);
        string folder = TestSupport.NewFolder().TrimEnd('\\');
        ArrayList items = TwoButtons().GetItems();
        ExportForm2 form = OpenForm(model, items, 2, 0, folder);

        // Declining the limit exports nothing and leaves the list whole.
        ClickExport(form, DialogResult.No);
        Assert.Equal(2, items.Count);
        // A declined limit writes no file at all.
        Assert.Empty(Directory.GetFiles(folder));

        // Agreeing cuts the caller's list to the limit, exports that many and uses the limit up.
        ClickExport(form, DialogResult.Yes);
        Assert.Equal(1, items.Count);
        Assert.Single(Files(folder, "*.png"));
        Assert.Equal(0, model.GetRemainingCount());
        // Using up the remaining count also marks the config as expired.
        Assert.True(model.GetConfig().GetHasExpired());
        form.Dispose();
    }

    [Fact]
    public void HtmlCodeShowsTheRolloverImageAsTheMouseOverImageAndCancelCloses()
    {
        // A white image used as the rollover file.
        string image = MainWindowTests.NewImage(MainWindowTests.NewFile("up.png"), Color.White);
        ExportForm form = new ExportForm(TestSupport.NewModel());
        form.Show();
        Control rows = Field<Control>(form, "groupControl1");
        // The check box is found by its caption, and the path box by sitting on the same row, its
        // top within 5 pixels.
        var rollover = rows.Controls.OfType<DevExpress.XtraEditors.CheckEdit>().Single(c => c.Properties.Caption == "Rollover Image");
        rollover.Checked = true;
        rows.Controls.OfType<DevExpress.XtraEditors.ButtonEdit>().Single(field => Math.Abs(field.Top - rollover.Top) < 5).Text = image;
        Field<Control>(form, "textEditUp").Text = image;
        Field<DevExpress.XtraEditors.SimpleButton>(form, "buttonHtml").PerformClick();
        // The HTML must hold a resource-string prefix followed by the image's web path.
        Assert.Contains(ResourceStrings.GetString(-1027692277) + Globals.ToWebPath(image, true), Field<Control>(form, "memoEditHtml").Text);

        // Cancel is found by its text; a non-modal form closed this way is disposed.
        form.Controls.OfType<DevExpress.XtraEditors.SimpleButton>().Single(button => button.Text == "Cancel").PerformClick();
        Assert.True(form.IsDisposed);
    }

    [Fact]
    public void ExportPageWritesImagesPageAndIndex()
    {
        DocumentModel model = TestSupport.NewModel();
        string folder = TestSupport.NewFolder();
        StyleSheet page = TwoButtons();
        // A page image of its own, which ExportPage converts into the export folder.
        string pageImage = TestSupport.NewFolder().TrimEnd('\\') + "/page.png";
        using (Bitmap bitmap = new Bitmap(12, 7)) bitmap.Save(pageImage, ImageFormat.Png);
        page.SetSeparatorImageFile(pageImage);
        // GIF kind for the page export, with the same false flag as the settings test.
        Assert.True(model.ExportPage(page, folder, Globals.ImageKind.Gif, false));

        // Names are hidden strings, joined here as ExportPage joins them: images in the export
        // folder, the page HTML and the glass image under its name, the index in the folder.
        string exportFolder = folder + ResourceStrings.GetString(-1027695623);
        // Only the two buttons are picked up here; the shadow and separator images are read by
        // name below.
        string[] images = Directory.GetFiles(exportFolder, "*.gif");
        Assert.Equal(2, images.Length);
        foreach (string path in images)
            Read(path, image => Assert.Equal(ImageFormat.Gif.Guid, image.RawFormat.Guid));
        // The page HTML names the first exported image file.
        Assert.Contains(Path.GetFileName(images[0]), File.ReadAllText(exportFolder + ResourceStrings.GetString(-1027696055)));
        // The index file written into the folder itself must not be empty.
        Assert.NotEqual(string.Empty, File.ReadAllText(folder + ResourceStrings.GetString(-1027701698)));
        Read(exportFolder + page.ShadowImageName, image => Assert.Equal(ImageFormat.Gif.Guid, image.RawFormat.Guid));
        Read(exportFolder + page.SeparatorImageName, image => Assert.Equal(ImageFormat.Gif.Guid, image.RawFormat.Guid));
        // The separator's size is taken from the 12 by 7 bitmap written above.
        Assert.Equal(new Size(12, 7), new Size(page.SeparatorWidth, page.SeparatorHeight));
        // A page export is not counted against the limit.
        Assert.Equal(Globals.bzc, model.GetRemainingCount());
    }
}
