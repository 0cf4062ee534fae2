/*
 * Drives the settings forms, the image picker and ListingState on a fresh model and checks each
 * value where the program later reads it: Config getters and a second SettingsForm, the session's
 * StyleSheet and the HTML that ExportPage writes, the items' appearances, and the restored
 * session. Forms are shown non-modally and their private controls reached through Get by
 * reflection. Every test builds its own model, so no state carries between them.
 */
using System.Collections;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Button_Shop;
using DevExpress.XtraEditors;
using Xunit;

// Each editing job, run as the program runs it, shows its value arriving where it is read.
public class EditingTests
{
    static T Get<T>(object form, string name)
    {
        // Reads a private instance field by name; a misspelt name gives a NullReferenceException
        // rather than a failed assertion.
        return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
    }

    [Fact]
    public void SettingsOkIsReadBackByTheNextSettingsForm()
    {
        DocumentModel model = TestSupport.NewModel();
        Color color = Color.FromArgb(10, 20, 30);
        using (var form = new SettingsForm(model))
        {
            form.Show();
            // EditValue is set directly, as the editor stores a picked colour.
            Get<ColorEdit>(form, "backgroundColorEdit").EditValue = color;
            Get<SpinEdit>(form, "jpegCompressionSpinEdit").Value = 55;
            Get<SpinEdit>(form, "animationFramesSpinEdit").Value = 20;
            Get<CheckEdit>(form, "saveTransparentCheckEdit").Checked = false;
            Get<CheckEdit>(form, "askLoadProjectCheckEdit").Checked = false;
            // Index 0 is expected to read back as single-click template loading in Config.
            Get<RadioGroup>(form, "templateClickRadioGroup").SelectedIndex = 0;
            // Only OK copies the controls into Config; the values are read after the form is
            // disposed.
            Get<SimpleButton>(form, "okButton").PerformClick();
            Assert.Equal(DialogResult.OK, form.DialogResult);
        }
        Config config = model.GetConfig();
        Assert.Equal(color.ToArgb(), config.GetBackgroundColor().ToArgb());
        Assert.Equal(55, config.GetJpegCompression());
        Assert.Equal(20, config.GetPulsingAnimationFrames());
        Assert.False(config.GetSaveTransparentColor());
        Assert.False(config.GetLoadProjectAskLoad());
        Assert.True(config.GetLoadTemplateSingleClick());

        // A new form loads its controls from Config, so every value must come back; SpinEdit.Value
        // is decimal, hence 55m and 20m.
        using (var form = new SettingsForm(model))
        {
            form.Show();
            Assert.Equal(color.ToArgb(), ((Color)Get<ColorEdit>(form, "backgroundColorEdit").EditValue).ToArgb());
            Assert.Equal(55m, Get<SpinEdit>(form, "jpegCompressionSpinEdit").Value);
            Assert.Equal(20m, Get<SpinEdit>(form, "animationFramesSpinEdit").Value);
            Assert.False(Get<CheckEdit>(form, "saveTransparentCheckEdit").Checked);
            Assert.False(Get<CheckEdit>(form, "askLoadProjectCheckEdit").Checked);
            Assert.Equal(0, Get<RadioGroup>(form, "templateClickRadioGroup").SelectedIndex);
        }
    }

    [Fact]
    public void PageValuesFromSettingsForm2ReachTheStyleSheetAndTheExportedPage()
    {
        DocumentModel model = TestSupport.NewModel();
        StyleSheet page = model.GetSession().GetStyleSheet();
        Color color = Color.FromArgb(1, 2, 3);
        using (var form = new SettingsForm2(model))
        {
            form.Show();
            // The placement combo holds resource strings; this entry is expected to give
            // Globals.Placement.Vertical.
            Get<ComboBoxEdit>(form, "comboPlacement").SelectedItem = ResourceStrings.Get(-1027700795);
            Get<ColorEdit>(form, "colorTitle").EditValue = color;
            Get<SpinEdit>(form, "spinTitleHeight").EditValue = 7;
            Get<CheckEdit>(form, "checkShadows").Checked = false;
            // Closed without any OK: the checks below show SettingsForm2 applies each value to the
            // page as it changes.
            form.Close();
        }
        // page was fetched before the form opened, so the form edits that same StyleSheet object.
        Assert.Equal(Globals.Placement.Vertical, page.GetAlignment());
        Assert.Equal(color.ToArgb(), page.GetTitleColor().ToArgb());
        Assert.Equal(7, page.GetTertiaryMargin());
        Assert.False(page.GetShowShadows());

        string folder = TestSupport.NewFolder();
        Assert.True(model.ExportPage(page, folder, Globals.ImageKind.Gif, false));
        // The HTML path joins two resource strings onto the folder, as ExportPage builds it.
        string html = File.ReadAllText(folder + ResourceStrings.GetString(-1027695623) + ResourceStrings.GetString(-1027696055));
        // Without shadows the glass style stays empty; the first item's margin is the full one less the tertiary margin.
        Assert.Contains(".glass { ; height:0px; }", html);
        // For example, a scaled maximum width of 120 would give margin-left:113px.
        Assert.Contains(".item { margin-left:" + (page.GetScaledMaxWidth() - 7) + "px;", html);
    }

    [Fact]
    public void SettingsForm2CancelKeepsThePageAndItsTreeEditsTheItemsItShows()
    {
        DocumentModel model = TestSupport.NewModel();
        StyleSheet page = model.GetSession().GetStyleSheet();
        ArrayList items = page.GetItems();
        // An item without a primary entry has no tree node, so the tree's first node is items[1].
        StyledItem hidden = new StyledItem();
        // A null normal appearance leaves this item without a primary entry.
        hidden.SetNormal(null);
        items.Insert(0, hidden);
        // last is appended, so moving first down swaps it with last while hidden keeps index 0.
        StyledItem first = (StyledItem)items[1], last = new StyledItem();
        items.Add(last);
        // A child entry gives the first node a child node for the label edit below.
        EntryNode entry = new EntryNode();
        entry.SetName("Tools");
        first.GetChildren().Add(entry);
        // Remembered so the Cancel check can compare against the page's value before the dialog.
        bool asp = page.GetShowShadows();
        using (var form = new SettingsForm2(model))
        {
            form.Show();
            TreeView tree = Get<TreeView>(form, "treeViewItems");
            // A label edit cancelled or left unchanged (Windows then gives no label) keeps the name.
            typeof(TreeView).GetMethod("OnAfterLabelEdit", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(tree, new object[] { new NodeLabelEditEventArgs(tree.Nodes[0].Nodes[0]) });
            Assert.Equal("Tools", entry.GetName());
            // The first tree node belongs to first, which sits at items[1].
            tree.SelectedNode = tree.Nodes[0];
            Get<SimpleButton>(form, "btnMoveDown").PerformClick();
            // Move Down acted on the StyleSheet's own item list, swapping first with the item
            // after it.
            Assert.Equal(new object[] { hidden, last, first }, items.ToArray());

            Get<CheckEdit>(form, "checkShadows").Checked = !asp;
            Get<SimpleButton>(form, "btnCancel").PerformClick();
        }
        // Cancel restores the shadow flag that the dialog had already applied to the page.
        Assert.Equal(asp, page.GetShowShadows());
    }

    [Fact]
    public void ImagePickerCopiesTheChosenGroupToTheSelectedItemsOnly()
    {
        DocumentModel model = TestSupport.NewModel();
        ArrayList items = model.GetSession().GetStyleSheet().GetItems();
        // The session's current item's normal appearance is the copy source.
        Appearance source = model.GetSession().GetItem().GetNormal();
        // The picker lists four rows below, so the sheet held one item before these three.
        for (int i = 0; i < 3; i++) items.Add(new StyledItem());
        // A group-20 value and a value outside it that differs, so a wrong-index copy would show.
        source.SecondaryGradientDirection(Globals.GRADIENT_DIRECTION.DIAGONALLEFT);
        source.GradientDirection(Globals.GRADIENT_DIRECTION.HORIZONTAL);
        source.SecondaryGradientStartColor(Color.Red);
        // Rebuilt so the picker has a thumbnail for every item, including the three just added.
        model.RebuildItemThumbnails();
        // Only the twentieth flag is true, choosing the group that the values set above belong to.
        using (var form = new ImagePickerForm(model, false, false, false, false, false, false, false, false, false, false,
            false, false, false, false, false, false, false, false, false, true, false))
        {
            form.Show();
            // The ImageListBoxControl's inner ListBox is reached through Controls[0] to select
            // several rows at once.
            var list = (ListBox)Get<ImageListBoxControl>(form, "lstImages").Controls[0];
            Assert.Equal(4, list.Items.Count);
            // Rows 1 and 3 are selected; row 2 is left out to show that unselected items are not
            // touched.
            list.SetSelected(1, true);
            list.SetSelected(3, true);
            Get<SimpleButton>(form, "btnDuplicate").PerformClick();
            Assert.Equal(DialogResult.OK, form.DialogResult);
        }
        // The targets get the group's secondary direction and colour but keep their own VERTICAL
        // GradientDirection, since HORIZONTAL lies outside the group.
        foreach (int i in new[] { 1, 3 })
        {
            Appearance target = ((StyledItem)items[i]).GetNormal();
            Assert.Equal(Globals.GRADIENT_DIRECTION.DIAGONALLEFT, target.SecondaryGradientDirection());
            Assert.Equal(Color.Red, target.SecondaryGradientStartColor());
            Assert.Equal(Globals.GRADIENT_DIRECTION.VERTICAL, target.GradientDirection());
        }
        // Item 2 keeps its default direction and its own colour.
        Appearance untouched = ((StyledItem)items[2]).GetNormal();
        Assert.Equal(Globals.GRADIENT_DIRECTION.VERTICAL, untouched.SecondaryGradientDirection());
        Assert.NotEqual(Color.Red, untouched.SecondaryGradientStartColor());
    }

    [Fact]
    public void ListingStateRestoresTheSnapshotOfTheSession()
    {
        DocumentModel model = TestSupport.NewModel();
        ButtonRenderer session = model.GetSession();
        var item = new StyledItem();
        // A hover appearance of its own, so GetSettings can be checked against it after the
        // restore.
        item.SetHover(new Appearance());
        item.GetHover().SecondaryGradientStartColor(Color.Blue);
        session.GetStyleSheet().GetItems().Add(item);
        session.GetStyleSheet().GetItems().Add(new StyledItem());
        // Hover style makes the session's settings the current item's hover appearance.
        session.SetStyle(Globals.ButtonStyle.Hover);

        var state = new ListingState();
        // Snapshot with the item at index 1 selected; the sheet then holds the original item plus
        // the two added.
        state.LoadFrom(model, 1);
        // Later edits to the session must not reach the snapshot.
        item.GetHover().SecondaryGradientStartColor(Color.Green);
        session.SetStyle(Globals.ButtonStyle.Default);
        // The session gets an empty sheet, so only the snapshot can bring the items back.
        session.SetStyleSheet(new StyleSheet());

        int selected = -1;
        // RestoreTo hands back the snapshot's selected index through ref.
        state.RestoreTo(model, ref selected);
        Assert.Equal(1, selected);
        Assert.Equal(Globals.ButtonStyle.Hover, session.GetStyle());
        // Three items: the original one and the two added before the snapshot.
        Assert.Equal(3, session.GetStyleSheet().GetItems().Count);
        // The session gets a copy of the snapshot's page, not the snapshot's own object.
        Assert.NotSame(state.GetPage(), session.GetStyleSheet());
        // The current item and the hover settings point into the restored copy; blue shows the
        // hover colour was copied before it turned green.
        Assert.Same(session.GetStyleSheet().GetItems()[1], session.GetItem());
        Assert.Same(session.GetItem().GetHover(), session.GetSettings());
        Assert.Equal(Color.Blue, session.GetSettings().SecondaryGradientStartColor());
    }
}
