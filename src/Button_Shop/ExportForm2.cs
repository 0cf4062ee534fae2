/*
 * Shows a modal dialog that writes the images of a given item list into a folder, as a chosen
 * image kind in a static or animated form. Load fills the image-kind list and restores the last
 * choices from the model's config. The export button checks the inputs and the licence state, may
 * shorten the list, and then starts a background worker with a snapshot of the choices. The worker
 * passes the list, the choices and itself to the model's export, and its progress events move the
 * bar. After an export the worker saves the kind and folder, while cancel saves the style and the
 * overwrite flag.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Button_Shop {
  public sealed class ExportForm2 : Form {
    private delegate void SetEnabledHandler(bool enabled);
    private delegate void ShowMessageHandler(string message);
    private DocumentModel model;
    /// <summary>
    /// This is the caller's list, held by reference: when too few uses are left, the export click
    /// removes entries from it in place, so the caller sees the shorter list too.
    /// </summary>
    private ArrayList items;
    private System.ComponentModel.IContainer components;
    private SimpleButton exportButton;
    private SimpleButton cancelButton;
    private FolderBrowserDialog folderBrowserDialog;
    private GroupControl settingsGroup;
    private ComboBoxEdit imageKindCombo;
    private LabelControl imageKindLabel;
    private LabelControl folderLabel;
    private ButtonEdit folderEdit;
    private LabelControl formatLabel;
    private RadioGroup formatRadioGroup;
    private PictureBox headerPicture;
    private Label headerTitleLabel;
    private Label headerTextLabel;
    private Label headerBackgroundLabel;
    private GroupControl progressGroup;
    private ProgressBarControl progressBar;
    private BackgroundWorker exportWorker;
    private CheckEdit overwriteCheckEdit;
    private LabelControl doneLabel;

    /// <summary>
    /// Stores the model and the list for later use; Load calls model.GetConfig(), so the model must
    /// be set before the form is shown.
    /// </summary>
    public ExportForm2(DocumentModel model, ArrayList items) {
      InitializeComponent();

      this.model = model;
      this.items = items;
    }

    /// <summary>
    /// The eleven entries are added in a fixed order because GetImageKind maps their positions, and
    /// the saved index restored below points into this same order.
    /// </summary>
    private void ExportForm2_Load(object sender, EventArgs e) {
      imageKindCombo.Properties.Items.Clear();

      imageKindCombo.Properties.Items.Add(ResourceStrings.pk(-1027700780));
      imageKindCombo.Properties.Items.Add(ResourceStrings.pk(-1027700768));
      imageKindCombo.Properties.Items.Add(ResourceStrings.pk(-1027700745));
      imageKindCombo.Properties.Items.Add(ResourceStrings.pk(-1027700758));
      imageKindCombo.Properties.Items.Add(ResourceStrings.pk(-1027692982));
      imageKindCombo.Properties.Items.Add(ResourceStrings.pk(-1027692970));
      imageKindCombo.Properties.Items.Add(ResourceStrings.pk(-1027692947));
      imageKindCombo.Properties.Items.Add(ResourceStrings.pk(-1027692957));
      imageKindCombo.Properties.Items.Add(ResourceStrings.pk(-1027692938));
      imageKindCombo.Properties.Items.Add(ResourceStrings.pk(-1027692915));
      imageKindCombo.Properties.Items.Add(ResourceStrings.pk(-1027692906));

      imageKindCombo.SelectedIndex = model.GetConfig().GetLastUsedSaveButtonsImageFormat();
      formatRadioGroup.SelectedIndex = model.GetConfig().GetLastUsedSaveButtonStyle();
      progressBar.Position = 0;
      folderEdit.Text = model.GetConfig().GetLastUsedSaveButtonFolder();
      overwriteCheckEdit.Checked = model.GetConfig().GetLastUsedSaveButtonOverwrite();
      doneLabel.Visible = false;
    }

    private void ExportButton_Click(object sender, EventArgs e) {
      doneLabel.Visible = false;

      if (items.Count == 0) {
        XtraMessageBox.Show(ResourceStrings.pk(-1027692884), Globals.FormText, MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }
      // folderEdit has its text editor disabled, so in this form its text comes only from the
      // saved config in Load or from the browse button; an empty saved folder is caught here.
      if (folderEdit.Text.Length == 0) {
        XtraMessageBox.Show(ResourceStrings.pk(-1027692831), Globals.FormText, MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }
      if (!Directory.Exists(folderEdit.Text)) {
        XtraMessageBox.Show(ResourceStrings.pk(-1027693249), Globals.FormText, MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }

      // With no licence and no uses left, the config is marked expired and saved before the
      // activation dialog opens. Cancelling that dialog ends the whole process; otherwise the
      // checks below run with the counts as they stand after it.
      if (!model.CheckLicense() && model.GetRemainingCount() == 0) {
        model.GetConfig().SetHasExpired(true);
        model.SaveConfigFile(model.GetConfig().GetConfigFilename());

        LicenseActivationForm dToolUtility = new LicenseActivationForm(model);
        if (dToolUtility.ShowDialog() == DialogResult.Cancel) {
          Environment.Exit(0);
        }
        dToolUtility.Dispose();

      }
      if (!model.CheckLicense() && model.GetRemainingCount() < items.Count) {
        if (XtraMessageBox.Show(ResourceStrings.pk(-1027693207) + model.GetRemainingCount().ToString() + ResourceStrings.pk(-1027693066), Globals.FormText, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.No) {
          return;
        }
        // Keeps only the first remaining-count items: with 3 uses left and 5 items, RemoveRange(3,
        // 2) drops the last two.
        items.RemoveRange(model.GetRemainingCount(), items.Count - model.GetRemainingCount());
      }
      else if (!model.CheckLicense()) {
        // Licensed runs skip this. An unlicensed run with enough uses left gets a notice showing
        // one less than the remaining count, so 4 left is shown as 3.
        XtraMessageBox.Show(ResourceStrings.pk(-1027693539) + Globals.FormText + ResourceStrings.pk(-1027693511) + (model.GetRemainingCount() - 1).ToString() + ResourceStrings.pk(-1027693500), Globals.FormText, MessageBoxButtons.OK, MessageBoxIcon.Information);
      }

      // The worker gets the choices as they are now, since it may not read the controls.
      exportWorker.RunWorkerAsync(new object[] { imageKindCombo.SelectedIndex, folderEdit.Text, formatRadioGroup.SelectedIndex, overwriteCheckEdit.Checked });
    }

    /// <summary>
    /// Saves only the style and overwrite choices, since the worker saves the kind and folder after
    /// an export. Escape also lands here because this button is the form's CancelButton, but
    /// closing through the title bar does not.
    /// </summary>
    private void CancelButton_Click(object sender, EventArgs e) {
      model.GetConfig().SetLastUsedSaveButtonOverwrite(overwriteCheckEdit.Checked);
      model.GetConfig().SetLastUsedSaveButtonStyle(formatRadioGroup.SelectedIndex);
      DialogResult = DialogResult.Cancel;
      Close();
    }

    /// <summary>
    /// Turns a combo index into an image kind. Index 2 has no case, so it falls to the
    /// Png default, as do -1 and any index above 10.
    /// </summary>
    private Globals.ImageKind GetImageKind(int index) {
      Globals.ImageKind kind = Globals.ImageKind.Png;

      switch (index) {
        case 0: kind = Globals.ImageKind.Bmp;
          break;
        case 1: kind = Globals.ImageKind.Jpeg;
          break;
        case 3: kind = Globals.ImageKind.Gif;
          break;
        case 4: kind = Globals.ImageKind.Tiff;
          break;
        case 5: kind = Globals.ImageKind.AnimatedGif;
          break;
        case 6: kind = Globals.ImageKind.AnimatedTiff;
          break;
        case 7: kind = Globals.ImageKind.Icon;
          break;
        case 8: kind = Globals.ImageKind.Emf;
          break;
        case 9: kind = Globals.ImageKind.Wmf;
          break;
        case 10: kind = Globals.ImageKind.Exif;
          break;
      }

      return kind;
    }

    private void FolderEdit_ButtonClick(object sender, ButtonPressedEventArgs e) {
      if (e.Button.Index == 0) {
        folderBrowserDialog.Description = ResourceStrings.pk(-1027693485);
        if (folderBrowserDialog.ShowDialog() == DialogResult.OK) {
          folderEdit.Text = folderBrowserDialog.SelectedPath;
        }
      }
    }

    /// <summary>
    /// Runs on a pool thread and reads only the snapshot array, in the order ExportButton_Click
    /// packed it: kind index, folder, format index, overwrite flag.
    /// </summary>
    private void ExportWorker_DoWork(object sender, DoWorkEventArgs e) {
      Globals.ImageKind kind = Globals.ImageKind.Png;
      ArrayList exported = new ArrayList();
      object[] choices = (object[])e.Argument;
      // DoWork runs off the UI thread, so the buttons are toggled through SetEnabled, which
      // marshals to the UI thread. RunWorkerCompleted enables them again, also after a failure.
      SetEnabled(false);

      kind = GetImageKind((int)choices[0]);

      // Format index 0 gives Static. Any other index gives Animated.
      model.ExportItemImages(items, (string)choices[1], (int)choices[2] == 0 ? Globals.OutputFormat.Static : Globals.OutputFormat.Animated, kind, ref exported, null, exportWorker, (bool)choices[3], false, true);

      // Reached only if the export did not throw, so a failed run leaves the saved kind and folder
      // unchanged.
      model.GetConfig().SetLastUsedSaveButtonsImageFormat((int)choices[0]);
      model.GetConfig().SetLastUsedSaveButtonFolder((string)choices[1]);
    }

    /// <summary>
    /// Raised on the UI thread, so the bar can be set directly.
    /// </summary>
    private void ExportWorker_ProgressChanged(object sender, ProgressChangedEventArgs e) {
      progressBar.Position = e.ProgressPercentage;
    }

    /// <summary>
    /// When called from another thread, it calls itself back through Invoke so the button changes
    /// happen on the UI thread; Invoke blocks the worker until they are done.
    /// </summary>
    private void SetEnabled(bool enabled) {
      if (InvokeRequired) {
        SetEnabledHandler handler = new SetEnabledHandler(SetEnabled);
        Invoke(handler, new object[] { enabled });
        return;
      }

      exportButton.Enabled = enabled;
      cancelButton.Enabled = enabled;
    }

    private void ShowMessage(string message) {
      if (InvokeRequired) {
        ShowMessageHandler handler = new ShowMessageHandler(ShowMessage);
        Invoke(handler, new object[] { message });
        return;
      }

      XtraMessageBox.Show(message, Globals.FormText, MessageBoxButtons.OK, MessageBoxIcon.Information);
    }

    /// <summary>
    /// Runs on the UI thread once DoWork ends, whether it finished or threw; an exception from
    /// DoWork arrives here in e.Error.
    /// </summary>
    private void ExportWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
      SetEnabled(true);
      if (e.Error != null) {
        XtraMessageBox.Show(e.Error.Message, Globals.FormText, MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }
      // The done label appears only after a run without error, and the next export click hides it
      // again.
      doneLabel.Visible = true;
    }

    /// <summary>
    /// Disposes the designer's component container when managed resources are being released, then
    /// lets the base Form dispose its controls.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing && components != null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Each DevExpress editor's Properties and the group controls get BeginInit, and layout is
    /// suspended while their values are set; EndInit and ResumeLayout run at the end so the changes
    /// apply together. It also wires the worker events, makes the export button the AcceptButton so
    /// Enter starts an export, and gives the bar a starting value that Load resets to zero.
    /// </summary>
    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportForm2));

      exportButton = new DevExpress.XtraEditors.SimpleButton();
      cancelButton = new DevExpress.XtraEditors.SimpleButton();
      folderBrowserDialog = new FolderBrowserDialog();
      settingsGroup = new DevExpress.XtraEditors.GroupControl();
      overwriteCheckEdit = new DevExpress.XtraEditors.CheckEdit();
      formatLabel = new DevExpress.XtraEditors.LabelControl();
      formatRadioGroup = new DevExpress.XtraEditors.RadioGroup();
      imageKindCombo = new DevExpress.XtraEditors.ComboBoxEdit();
      imageKindLabel = new DevExpress.XtraEditors.LabelControl();
      folderLabel = new DevExpress.XtraEditors.LabelControl();
      folderEdit = new DevExpress.XtraEditors.ButtonEdit();
      headerPicture = new System.Windows.Forms.PictureBox();
      headerTitleLabel = new System.Windows.Forms.Label();
      headerTextLabel = new System.Windows.Forms.Label();
      headerBackgroundLabel = new System.Windows.Forms.Label();
      progressGroup = new DevExpress.XtraEditors.GroupControl();
      progressBar = new DevExpress.XtraEditors.ProgressBarControl();
      exportWorker = new System.ComponentModel.BackgroundWorker();
      doneLabel = new DevExpress.XtraEditors.LabelControl();
      ((System.ComponentModel.ISupportInitialize)(settingsGroup)).BeginInit();
      settingsGroup.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(overwriteCheckEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(formatRadioGroup.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(imageKindCombo.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(folderEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(headerPicture)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(progressGroup)).BeginInit();
      progressGroup.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(progressBar.Properties)).BeginInit();
      SuspendLayout();
      // 
      // exportButton
      // 
      exportButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      exportButton.Location = new System.Drawing.Point(409, 230);
      exportButton.Name = ResourceStrings.pk(-1027693411);
      exportButton.Size = new System.Drawing.Size(78, 23);
      exportButton.TabIndex = 69;
      exportButton.Text = ResourceStrings.pk(-1027693423);
      exportButton.ToolTip = ResourceStrings.pk(-1027693403);
      exportButton.Click += new System.EventHandler(ExportButton_Click);
      // 
      // cancelButton
      // 
      cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      cancelButton.Location = new System.Drawing.Point(493, 230);
      cancelButton.Name = ResourceStrings.pk(-1027693383);
      cancelButton.Size = new System.Drawing.Size(78, 23);
      cancelButton.TabIndex = 70;
      cancelButton.Text = ResourceStrings.pk(-1027693367);
      cancelButton.ToolTip = ResourceStrings.pk(-1027693350);
      cancelButton.Click += new System.EventHandler(CancelButton_Click);
      // 
      // settingsGroup
      // 
      settingsGroup.Controls.Add(overwriteCheckEdit);
      settingsGroup.Controls.Add(formatLabel);
      settingsGroup.Controls.Add(formatRadioGroup);
      settingsGroup.Controls.Add(imageKindCombo);
      settingsGroup.Controls.Add(imageKindLabel);
      settingsGroup.Controls.Add(folderLabel);
      settingsGroup.Controls.Add(folderEdit);
      settingsGroup.Location = new System.Drawing.Point(12, 83);
      settingsGroup.Name = ResourceStrings.pk(-1027693330);
      settingsGroup.Size = new System.Drawing.Size(559, 80);
      settingsGroup.TabIndex = 71;
      settingsGroup.Text = ResourceStrings.pk(-1027693314);
      // 
      // overwriteCheckEdit
      // 
      overwriteCheckEdit.Location = new System.Drawing.Point(371, 52);
      overwriteCheckEdit.Name = ResourceStrings.pk(-1027699048);
      overwriteCheckEdit.Properties.Caption = ResourceStrings.pk(-1027687669);
      overwriteCheckEdit.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
      overwriteCheckEdit.Size = new System.Drawing.Size(152, 19);
      overwriteCheckEdit.TabIndex = 7;
      overwriteCheckEdit.ToolTip = ResourceStrings.pk(-1027687639);
      // 
      // formatLabel
      // 
      formatLabel.Location = new System.Drawing.Point(5, 55);
      formatLabel.Name = ResourceStrings.pk(-1027687619);
      formatLabel.Size = new System.Drawing.Size(28, 13);
      formatLabel.TabIndex = 6;
      formatLabel.Text = ResourceStrings.pk(-1027702139);
      // 
      // formatRadioGroup
      // 
      formatRadioGroup.Location = new System.Drawing.Point(81, 49);
      formatRadioGroup.Name = ResourceStrings.pk(-1027687607);
      formatRadioGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, ResourceStrings.pk(-1027687594)),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, ResourceStrings.pk(-1027687573))});
      formatRadioGroup.Size = new System.Drawing.Size(132, 26);
      formatRadioGroup.TabIndex = 5;
      // 
      // imageKindCombo
      // 
      imageKindCombo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))));
      imageKindCombo.Location = new System.Drawing.Point(449, 23);
      imageKindCombo.Name = ResourceStrings.pk(-1027687555);
      imageKindCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      imageKindCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      imageKindCombo.Size = new System.Drawing.Size(105, 20);
      imageKindCombo.TabIndex = 3;
      // 
      // imageKindLabel
      // 
      imageKindLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))));
      imageKindLabel.Location = new System.Drawing.Point(372, 26);
      imageKindLabel.Name = ResourceStrings.pk(-1027694541);
      imageKindLabel.Size = new System.Drawing.Size(71, 13);
      imageKindLabel.TabIndex = 2;
      imageKindLabel.Text = ResourceStrings.pk(-1027687546);
      // 
      // folderLabel
      // 
      folderLabel.Location = new System.Drawing.Point(5, 26);
      folderLabel.Name = ResourceStrings.pk(-1027692768);
      folderLabel.Size = new System.Drawing.Size(72, 13);
      folderLabel.TabIndex = 1;
      folderLabel.Text = ResourceStrings.pk(-1027687534);
      // 
      // folderEdit
      // 
      folderEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      folderEdit.Location = new System.Drawing.Point(81, 23);
      folderEdit.Name = ResourceStrings.pk(-1027687492);
      folderEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      folderEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      folderEdit.Size = new System.Drawing.Size(285, 20);
      folderEdit.TabIndex = 0;
      folderEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(FolderEdit_ButtonClick);
      // 
      // headerPicture
      // 
      headerPicture.BackColor = System.Drawing.Color.White;
      headerPicture.Image = ImageResources.GetWatermark_16x16();
      headerPicture.Location = new System.Drawing.Point(16, 15);
      headerPicture.Name = ResourceStrings.pk(-1027699860);
      headerPicture.Size = new System.Drawing.Size(48, 48);
      headerPicture.TabIndex = 75;
      headerPicture.TabStop = false;
      // 
      // headerTitleLabel
      // 
      headerTitleLabel.BackColor = System.Drawing.Color.White;
      headerTitleLabel.Font = new System.Drawing.Font(ResourceStrings.pk(-1027699846), 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      headerTitleLabel.ForeColor = System.Drawing.Color.Blue;
      headerTitleLabel.Location = new System.Drawing.Point(72, 15);
      headerTitleLabel.Name = ResourceStrings.pk(-1027699828);
      headerTitleLabel.Size = new System.Drawing.Size(344, 23);
      headerTitleLabel.TabIndex = 74;
      headerTitleLabel.Text = ResourceStrings.pk(-1027687476);
      // 
      // headerTextLabel
      // 
      headerTextLabel.BackColor = System.Drawing.Color.White;
      headerTextLabel.Location = new System.Drawing.Point(72, 38);
      headerTextLabel.Name = ResourceStrings.pk(-1027699796);
      headerTextLabel.Size = new System.Drawing.Size(499, 28);
      headerTextLabel.TabIndex = 73;
      headerTextLabel.Text = ResourceStrings.pk(-1027687441);
      // 
      // headerBackgroundLabel
      // 
      headerBackgroundLabel.BackColor = System.Drawing.Color.White;
      headerBackgroundLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      headerBackgroundLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      headerBackgroundLabel.Location = new System.Drawing.Point(-8, -1);
      headerBackgroundLabel.Name = ResourceStrings.pk(-1027699719);
      headerBackgroundLabel.Size = new System.Drawing.Size(596, 72);
      headerBackgroundLabel.TabIndex = 72;
      // 
      // progressGroup
      // 
      progressGroup.Controls.Add(progressBar);
      progressGroup.Location = new System.Drawing.Point(12, 169);
      progressGroup.Name = ResourceStrings.pk(-1027687878);
      progressGroup.Size = new System.Drawing.Size(559, 55);
      progressGroup.TabIndex = 76;
      progressGroup.Text = ResourceStrings.pk(-1027687866);
      // 
      // progressBar
      // 
      progressBar.Dock = System.Windows.Forms.DockStyle.Fill;
      progressBar.EditValue = 50;
      progressBar.Location = new System.Drawing.Point(2, 20);
      progressBar.Name = ResourceStrings.pk(-1027687847);
      progressBar.Properties.ShowTitle = true;
      progressBar.Size = new System.Drawing.Size(555, 33);
      progressBar.TabIndex = 1;
      // 
      // exportWorker
      // 
      exportWorker.WorkerReportsProgress = true;
      exportWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(ExportWorker_DoWork);
      exportWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(ExportWorker_RunWorkerCompleted);
      exportWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(ExportWorker_ProgressChanged);
      // 
      // doneLabel
      // 
      doneLabel.Location = new System.Drawing.Point(225, 236);
      doneLabel.Name = ResourceStrings.pk(-1027687836);
      doneLabel.Size = new System.Drawing.Size(133, 13);
      doneLabel.TabIndex = 77;
      doneLabel.Text = ResourceStrings.pk(-1027687822);
      // 
      // ExportForm2
      // 
      AcceptButton = exportButton;
      AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      CancelButton = cancelButton;
      ClientSize = new System.Drawing.Size(583, 265);
      Controls.Add(doneLabel);
      Controls.Add(progressGroup);
      Controls.Add(headerPicture);
      Controls.Add(headerTitleLabel);
      Controls.Add(headerTextLabel);
      Controls.Add(headerBackgroundLabel);
      Controls.Add(settingsGroup);
      Controls.Add(exportButton);
      Controls.Add(cancelButton);
      FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      Icon = ((System.Drawing.Icon)(resources.GetObject(ResourceStrings.pk(-1027700886))));
      KeyPreview = true;
      MaximizeBox = false;
      MinimizeBox = false;
      Name = ResourceStrings.pk(-1027687792);
      StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      Text = ResourceStrings.pk(-1027693314);
      Load += new System.EventHandler(ExportForm2_Load);
      ((System.ComponentModel.ISupportInitialize)(settingsGroup)).EndInit();
      settingsGroup.ResumeLayout(false);
      settingsGroup.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(overwriteCheckEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(formatRadioGroup.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(imageKindCombo.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(folderEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(headerPicture)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(progressGroup)).EndInit();
      progressGroup.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(progressBar.Properties)).EndInit();
      ResumeLayout(false);
      PerformLayout();

    }
  }
}
