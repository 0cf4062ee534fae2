/*
 * Opens the program's small dialogs on a model from TestSupport.NewModel and drives them by
 * setting their private editors and clicking their private buttons, which Get reaches by
 * reflection. A click that raises a message box is met by WhenOpen: a Windows Forms timer polls
 * Application.OpenForms while the click runs, and CloseMessageBox reads the box's text and closes
 * it so the click can return. Each test then checks the dialog's DialogResult and what reached the
 * model: the chosen file name, the item identifiers, the template folders on disk, or the license
 * state.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Xunit;

// The small dialogs opened on the real document, driven through their own buttons.
public class DialogTests
{
    /// <summary>
    /// Reads a private instance field of the runtime type by name. A wrong name makes GetField
    /// return null, so the test throws a NullReferenceException instead of failing an assertion.
    /// Private fields declared only on a base class are not found this way.
    /// </summary>
    static T Get<T>(object owner, string name)
    {
        return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
    }

    /// <summary>Runs the action; the first form of the named type that it opens is handed to answer from a timer.</summary>
    static string WhenOpen(string typeName, Func<Form, string> answer, Action action)
    {
        // Stays null when no form of the named type opens while the action runs, and
        // CloseMessageBox passes that null on.
        string result = null;
        // A Windows Forms timer ticks on the UI thread through the message loop. It can fire only
        // while the action pumps messages, as a modal form's loop does, and an action that opens
        // nothing modal returns before any tick.
        using (var timer = new Timer { Interval = 50 })
        {
            timer.Tick += delegate
            {
                // The answer may close the form and so change OpenForms, which is why the handler
                // returns straight after it instead of enumerating further.
                foreach (Form open in Application.OpenForms)
                {
                    if (open.GetType().Name != typeName) continue;
                    // Stopped before answering, so a tick during the answer's own message pumping
                    // cannot answer a second form.
                    timer.Stop();
                    result = answer(open);
                    return;
                }
            };
            timer.Start();
            // Runs synchronously; if it opens a modal form, that form's loop is what drives the
            // ticks above.
            action();
        }
        return result;
    }

    /// <summary>Runs the action; a message box it opens is read and closed. Answers the box's text, or null.</summary>
    static string CloseMessageBox(Action action)
    {
        // The text is read from msgbox_text before Close, and closing ends the box's modal loop so
        // the clicked action can return.
        return WhenOpen("MessageBoxForm", box => { string text = Get<string>(box, "msgbox_text"); box.Close(); return text; }, action);
    }

    [Fact]
    public void FileNameDialogAnswersTheTypedNameOnOkRefusesAnEmptyOneAndKeepsTheOldOnCancel()
    {
        DocumentModel model = TestSupport.NewModel();
        // The second argument is shown as the box's starting text and stays FileName until OK
        // accepts a new name.
        using (var dialog = new FileNameDialog(model, "old", string.Empty))
        {
            // Show rather than ShowDialog, so the test keeps running while the form's controls
            // exist.
            dialog.Show();
            TextEdit name = Get<TextEdit>(dialog, "txtLayoutName");
            Assert.Equal("old", name.Text);
            name.Text = string.Empty;
            Assert.Equal("A layout name can not have blank for its name.", CloseMessageBox(Get<SimpleButton>(dialog, "btnOK").PerformClick));
            // None means the refused click left the dialog open and did not touch FileName.
            Assert.Equal(DialogResult.None, dialog.DialogResult);
            Assert.Equal("old", dialog.FileName);
            name.Text = "New name";
            Get<SimpleButton>(dialog, "btnOK").PerformClick();
            Assert.Equal(DialogResult.OK, dialog.DialogResult);
            Assert.Equal("New name", dialog.FileName);
        }
        // A second dialog, so Cancel is tested on a form that has not already answered OK.
        using (var dialog = new FileNameDialog(model, "old", string.Empty))
        {
            dialog.Show();
            Get<TextEdit>(dialog, "txtLayoutName").Text = "other";
            Get<SimpleButton>(dialog, "btnCancel").PerformClick();
            Assert.Equal(DialogResult.Cancel, dialog.DialogResult);
            Assert.Equal("old", dialog.FileName);
        }
    }

    static bool Changed(Identifier identifier)
    {
        // Reads the identifier's private changed flag, so the tests can tell whether the form
        // marked an identifier as written and not just whether its value matches.
        return Get<bool>(identifier, "changed");
    }

    /// <summary>
    /// Gives the session's four identifiers known values, so the form's text boxes can be compared
    /// against them and writes back can be seen.
    /// </summary>
    static ItemIdentifiers Identifiers(DocumentModel model)
    {
        ItemIdentifiers ids = model.GetSession().GetIdentifiers();
        ids.GetAlternativeCode().SetValue("ALT-1");
        ids.GetBarcode().SetValue("4006381333931");
        ids.GetInternalNumber().SetValue("REF7");
        ids.GetSerialNumber().SetValue("SN9");
        return ids;
    }

    [Fact]
    public void ProfileEditFormShowsTheIdentifiersAndCancelLeavesThemUntouched()
    {
        DocumentModel model = TestSupport.NewModel();
        ItemIdentifiers ids = Identifiers(model);
        using (var form = new ProfileEditForm(model))
        {
            form.Show();
            Assert.Equal("ALT-1", Get<TextEdit>(form, "txt_KodAlternatywny").Text);
            Assert.Equal("4006381333931", Get<TextEdit>(form, "txt_EAN").Text);
            Assert.Equal("REF7", Get<TextEdit>(form, "txt_NrWewnetrzny").Text);
            Assert.Equal("SN9", Get<TextEdit>(form, "txt_NumerSeryjny").Text);
            // An edit followed by Cancel must reach neither the value nor the changed flag.
            Get<TextEdit>(form, "txt_NumerSeryjny").Text = "SN10";
            Get<SimpleButton>(form, "btn_Anuluj").PerformClick();
            Assert.Equal(DialogResult.Cancel, form.DialogResult);
        }
        // Checked after the using block, when the form has been disposed.
        Assert.Equal("SN9", ids.GetSerialNumber().GetValue());
        Assert.False(Changed(ids.GetSerialNumber()));
    }

    [Fact]
    public void ProfileEditFormRefusesEmptyInvalidAndFilteredInputAndWritesValidCodesBack()
    {
        DocumentModel model = TestSupport.NewModel();
        ItemIdentifiers ids = Identifiers(model);
        using (var form = new ProfileEditForm(model))
        {
            form.Show();
            TextEdit alternative = Get<TextEdit>(form, "txt_KodAlternatywny");
            TextEdit barcode = Get<TextEdit>(form, "txt_EAN");
            TextEdit internalNumber = Get<TextEdit>(form, "txt_NrWewnetrzny");
            // The OK click is kept as an Action so each attempt below can be passed to
            // CloseMessageBox.
            Action ok = Get<SimpleButton>(form, "btn_OK").PerformClick;

            // A character FilterInput drops is taken back; a kept one goes in.
            alternative.Text = "ALT 2";
            Assert.Equal("ALT-1", alternative.Text);
            alternative.Text = "ALT-2";
            Assert.Equal("ALT-2", alternative.Text);

            // Refusing the blank internal number writes nothing: the alternative code stays ALT-1
            // even though its box already holds ALT-2.
            internalNumber.Text = string.Empty;
            Assert.Equal("Pole Numer wewnętrzny nie może być puste", CloseMessageBox(ok));
            Assert.Equal(DialogResult.None, form.DialogResult);
            Assert.Equal("REF7", ids.GetInternalNumber().GetValue());
            Assert.Equal("ALT-1", ids.GetAlternativeCode().GetValue());

            internalNumber.Text = "REF8";
            // 4006381333931 satisfies the EAN-13 check digit (weighted sum 89 of its first twelve
            // digits gives 1); this value breaks only that last digit.
            barcode.Text = "4006381333932";
            Assert.StartsWith("Wprowadzony kod '4006381333932' jest niepoprawny.", CloseMessageBox(ok));
            Assert.Equal(DialogResult.None, form.DialogResult);
            Assert.Equal("4006381333931", ids.GetBarcode().GetValue());
            Assert.Equal("ALT-1", ids.GetAlternativeCode().GetValue());
            // A refused barcode is neither stored nor marked changed.
            Assert.False(Changed(ids.GetBarcode()));

            // An eight-digit code whose check digit fits: the weighted sum of 9638507 is 86,
            // giving 4.
            barcode.Text = "96385074";
            // Null means no message box opened: the click accepted every field and closed the
            // dialog with OK.
            Assert.Null(CloseMessageBox(ok));
            Assert.Equal(DialogResult.OK, form.DialogResult);
        }
        // After OK every identifier is written back and marked changed, including the serial
        // number whose value is still SN9.
        Assert.Equal("ALT-2", ids.GetAlternativeCode().GetValue());
        Assert.Equal("96385074", ids.GetBarcode().GetValue());
        Assert.Equal("REF8", ids.GetInternalNumber().GetValue());
        Assert.Equal("SN9", ids.GetSerialNumber().GetValue());
        Assert.True(Changed(ids.GetAlternativeCode()) && Changed(ids.GetBarcode()) && Changed(ids.GetInternalNumber()) && Changed(ids.GetSerialNumber()));
    }

    [Fact]
    public void ItemManagerFormCreatesRenamesAndDeletesTemplateFolders()
    {
        DocumentModel model = TestSupport.NewModel();
        // The folder is built by plain concatenation below, so this path ends with its separator.
        string templates = model.GetConfig().GetTemplatesPath();
        using (var form = new ItemManagerForm(model))
        {
            form.Show();
            ListView list = Get<ItemListView>(form, "itemListView");
            // Answers the FileNameDialog that the click opens by typing the name and pressing OK;
            // it returns null because that dialog has no text to read.
            Func<string, Action, string> typeName = (name, click) => WhenOpen("FileNameDialog", dialog =>
            {
                Get<TextEdit>(dialog, "txtLayoutName").Text = name;
                Get<SimpleButton>(dialog, "btnOK").PerformClick();
                return null;
            }, click);
            typeName("Folder A", Get<SimpleButton>(form, "addButton").PerformClick);
            Assert.True(System.IO.Directory.Exists(templates + "Folder A"));
            // The folder listing's pattern is a hidden string, which matches no folder under the
            // stand-in, so the row the listing would show is put in as the user would see it.
            list.Items.Add("Folder A").Selected = true;
            // Edit renames the selected row's folder to the typed name, so the old folder must be
            // gone and the new one present.
            typeName("Folder B", Get<SimpleButton>(form, "editButton").PerformClick);
            Assert.False(System.IO.Directory.Exists(templates + "Folder A"));
            Assert.True(System.IO.Directory.Exists(templates + "Folder B"));
            list.Items.Add("Folder B").Selected = true;
            // Delete shows a message box; the test only requires that one opened, then checks the
            // folder was removed.
            Assert.NotNull(CloseMessageBox(Get<SimpleButton>(form, "deleteButton").PerformClick));
            Assert.False(System.IO.Directory.Exists(templates + "Folder B"));
        }
    }

    [Fact]
    public void LicenseActivationFormRefusesAnInvalidKeyAndStaysUnlicensed()
    {
        DocumentModel model = TestSupport.NewModel();
        using (var form = new LicenseActivationForm(model))
        {
            form.Show();
            Get<TextEdit>(form, "nameEdit").Text = "Tester";
            // A key made up so that activation fails.
            Get<TextEdit>(form, "keyEdit").Text = "not-a-valid-key1";
            // The expected message is looked up through the same resource id the form uses, not
            // written out.
            Assert.Equal(ResourceStrings.GetString(-1027692164), CloseMessageBox(Get<SimpleButton>(form, "activateButton").PerformClick));
            Assert.Equal(DialogResult.None, form.DialogResult);
        }
        // Checked after the form is disposed: the model still reports no license and no
        // registration key was stored.
        Assert.False(model.CheckLicense());
        Assert.Equal(string.Empty, model.GetConfig().GetRegistrationKey());
    }
}
