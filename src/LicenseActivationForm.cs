/*
 * Collects a user name and a license key in a fixed dialog and passes them to the document for
 * checking. OnActivateClick rejects empty fields, trims both values and strips a resource-defined
 * substring. It then asks the document to check the format and the key, and only a passing key
 * check saves the config file and closes the dialog with OK. Enter triggers activation and Escape
 * cancels.
 */
using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

public sealed class LicenseActivationForm : Form {
    private System.Windows.Forms.Label nameLabel;
    private System.Windows.Forms.Label keyLabel;
    private System.Windows.Forms.Label instructionsLabel;
    private System.ComponentModel.IContainer components;
    private PictureBox headerPicture;
    private System.Windows.Forms.Label titleLabel;
    private System.Windows.Forms.Label descriptionLabel;
    private System.Windows.Forms.Label headerBackground;
    private SimpleButton websiteButton;
    private SimpleButton cancelButton;
    private SimpleButton activateButton;
    private TextEdit nameEdit;
    private TextEdit keyEdit;
    private ToolTipController toolTipController;
    private GroupControl registrationGroup;
    /// <summary>
    /// Set by the constructor after InitializeComponent; only the activate handler uses it.
    /// </summary>
    private DocumentModel document;

    public LicenseActivationForm(DocumentModel document) {
        InitializeComponent();
        this.document = document;
    }

    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    private void InitializeComponent() {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LicenseActivationForm));
        nameLabel = new System.Windows.Forms.Label();
        keyLabel = new System.Windows.Forms.Label();
        instructionsLabel = new System.Windows.Forms.Label();
        titleLabel = new System.Windows.Forms.Label();
        descriptionLabel = new System.Windows.Forms.Label();
        headerBackground = new System.Windows.Forms.Label();
        headerPicture = new PictureBox();
        websiteButton = new SimpleButton();
        toolTipController = new DevExpress.Utils.ToolTipController(components);
        registrationGroup = new GroupControl();
        keyEdit = new TextEdit();
        nameEdit = new TextEdit();
        cancelButton = new SimpleButton();
        activateButton = new SimpleButton();
        ((System.ComponentModel.ISupportInitialize)(headerPicture)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(registrationGroup)).BeginInit();
        registrationGroup.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(keyEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(nameEdit.Properties)).BeginInit();
        SuspendLayout();
        nameLabel.Location = new System.Drawing.Point(5, 26);
        nameLabel.Name = ResourceStrings.pk((-1027692655));
        nameLabel.Size = new System.Drawing.Size(46, 16);
        toolTipController.SetSuperTip(nameLabel, null);
        nameLabel.TabIndex = 34;
        nameLabel.Text = ResourceStrings.pk((-1027716609));
        keyLabel.Location = new System.Drawing.Point(5, 52);
        keyLabel.Name = ResourceStrings.pk((-1027686970));
        keyLabel.Size = new System.Drawing.Size(46, 16);
        toolTipController.SetSuperTip(keyLabel, null);
        keyLabel.TabIndex = 35;
        keyLabel.Text = ResourceStrings.pk((-1027716621));
        instructionsLabel.Location = new System.Drawing.Point(12, 80);
        instructionsLabel.Name = ResourceStrings.pk((-1027687049));
        instructionsLabel.Size = new System.Drawing.Size(272, 64);
        toolTipController.SetSuperTip(instructionsLabel, null);
        instructionsLabel.TabIndex = 36;
        instructionsLabel.Text = resources.GetString(ResourceStrings.pk((-1027717114)));
        titleLabel.BackColor = System.Drawing.Color.White;
        titleLabel.Font = new System.Drawing.Font(ResourceStrings.pk((-1027699846)), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        titleLabel.ForeColor = System.Drawing.Color.Blue;
        titleLabel.Location = new System.Drawing.Point(72, 16);
        titleLabel.Name = ResourceStrings.pk((-1027691441));
        titleLabel.Size = new System.Drawing.Size(200, 23);
        toolTipController.SetSuperTip(titleLabel, null);
        titleLabel.TabIndex = 39;
        titleLabel.Text = ResourceStrings.pk((-1027717100));
        descriptionLabel.BackColor = System.Drawing.Color.White;
        descriptionLabel.Location = new System.Drawing.Point(72, 39);
        descriptionLabel.Name = ResourceStrings.pk((-1027699796));
        descriptionLabel.Size = new System.Drawing.Size(227, 28);
        toolTipController.SetSuperTip(descriptionLabel, null);
        descriptionLabel.TabIndex = 38;
        descriptionLabel.Text = ResourceStrings.pk((-1027717070));
        headerBackground.BackColor = System.Drawing.Color.White;
        headerBackground.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        headerBackground.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        headerBackground.Location = new System.Drawing.Point(-8, 0);
        headerBackground.Name = ResourceStrings.pk((-1027699719));
        headerBackground.Size = new System.Drawing.Size(307, 72);
        toolTipController.SetSuperTip(headerBackground, null);
        headerBackground.TabIndex = 37;
        headerPicture.BackColor = System.Drawing.Color.White;
        headerPicture.Image = ImageResources.GetBitmap72();
        headerPicture.Location = new System.Drawing.Point(16, 16);
        headerPicture.Name = ResourceStrings.pk((-1027699860));
        headerPicture.Size = new System.Drawing.Size(48, 48);
        toolTipController.SetSuperTip(headerPicture, null);
        headerPicture.TabIndex = 40;
        headerPicture.TabStop = false;
        websiteButton.Location = new System.Drawing.Point(209, 227);
        websiteButton.Name = ResourceStrings.pk((-1027716972));
        websiteButton.Size = new System.Drawing.Size(75, 23);
        websiteButton.TabIndex = 4;
        websiteButton.Text = ResourceStrings.pk((-1027716951));
        websiteButton.ToolTip = ResourceStrings.pk((-1027716936));
        websiteButton.ToolTipController = toolTipController;
        websiteButton.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
        websiteButton.ToolTipTitle = ResourceStrings.pk((-1027716951));
        websiteButton.Click += new System.EventHandler(OnWebsiteClick);
        toolTipController.IconSize = DevExpress.Utils.ToolTipIconSize.Small;
        toolTipController.Rounded = true;
        toolTipController.ShowBeak = true;
        registrationGroup.Controls.Add(nameLabel);
        registrationGroup.Controls.Add(keyEdit);
        registrationGroup.Controls.Add(keyLabel);
        registrationGroup.Controls.Add(nameEdit);
        registrationGroup.Location = new System.Drawing.Point(12, 147);
        registrationGroup.Name = ResourceStrings.pk((-1027716899));
        registrationGroup.Size = new System.Drawing.Size(272, 74);
        toolTipController.SetSuperTip(registrationGroup, null);
        registrationGroup.TabIndex = 41;
        registrationGroup.Text = ResourceStrings.pk((-1027716891));
        keyEdit.Location = new System.Drawing.Point(57, 49);
        keyEdit.Name = ResourceStrings.pk((-1027715320));
        keyEdit.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
        keyEdit.Size = new System.Drawing.Size(210, 20);
        keyEdit.TabIndex = 1;
        keyEdit.ToolTip = ResourceStrings.pk((-1027715300));
        keyEdit.ToolTipController = toolTipController;
        keyEdit.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
        keyEdit.ToolTipTitle = ResourceStrings.pk((-1027715253));
        nameEdit.Location = new System.Drawing.Point(57, 23);
        nameEdit.Name = ResourceStrings.pk((-1027715246));
        nameEdit.Size = new System.Drawing.Size(210, 20);
        nameEdit.TabIndex = 0;
        nameEdit.ToolTip = ResourceStrings.pk((-1027715225));
        nameEdit.ToolTipController = toolTipController;
        nameEdit.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
        nameEdit.ToolTipTitle = ResourceStrings.pk((-1027715197));
        cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        cancelButton.Location = new System.Drawing.Point(128, 227);
        cancelButton.Name = ResourceStrings.pk((-1027693383));
        cancelButton.Size = new System.Drawing.Size(75, 23);
        cancelButton.TabIndex = 3;
        cancelButton.Text = ResourceStrings.pk((-1027687758));
        cancelButton.ToolTip = ResourceStrings.pk((-1027716769));
        cancelButton.ToolTipController = toolTipController;
        cancelButton.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
        cancelButton.ToolTipTitle = ResourceStrings.pk((-1027687758));
        cancelButton.Click += new System.EventHandler(OnCancelClick);
        activateButton.Location = new System.Drawing.Point(47, 227);
        activateButton.Name = ResourceStrings.pk((-1027693411));
        activateButton.Size = new System.Drawing.Size(75, 23);
        activateButton.TabIndex = 2;
        activateButton.Text = ResourceStrings.pk((-1027687747));
        activateButton.ToolTip = ResourceStrings.pk((-1027715157));
        activateButton.ToolTipController = toolTipController;
        activateButton.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
        activateButton.ToolTipTitle = ResourceStrings.pk((-1027715108));
        activateButton.Click += new System.EventHandler(OnActivateClick);
        AcceptButton = activateButton;
        AutoScaleBaseSize = new System.Drawing.Size(5, 13);
        CancelButton = cancelButton;
        ClientSize = new System.Drawing.Size(296, 262);
        Controls.Add(registrationGroup);
        Controls.Add(activateButton);
        Controls.Add(cancelButton);
        Controls.Add(websiteButton);
        Controls.Add(headerPicture);
        Controls.Add(titleLabel);
        Controls.Add(descriptionLabel);
        Controls.Add(headerBackground);
        Controls.Add(instructionsLabel);
        FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        Icon = ((System.Drawing.Icon)(resources.GetObject(ResourceStrings.pk((-1027700886)))));
        MaximizeBox = false;
        MinimizeBox = false;
        Name = ResourceStrings.pk((-1027715099));
        StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        toolTipController.SetSuperTip(this, null);
        Text = ResourceStrings.pk((-1027682043));
        Load += new System.EventHandler(OnFormLoad);
        ((System.ComponentModel.ISupportInitialize)(headerPicture)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(registrationGroup)).EndInit();
        registrationGroup.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(keyEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(nameEdit.Properties)).EndInit();
        ResumeLayout(false);
    }

    private void OnActivateClick(object sender, System.EventArgs e) {
        string userName = string.Empty;
        string key = string.Empty;
        string replaced = string.Empty;
        // Both fields are checked before trimming, so this message appears only when a box is
        // fully empty.
        if (nameEdit.Text.Length == 0 || keyEdit.Text.Length == 0) {
            System.Windows.Forms.MessageBox.Show(ResourceStrings.pk((-1027715085)), Button_Shop.Globals.FormText, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            return;
        }

        userName = nameEdit.Text.Trim();
        key = keyEdit.Text.Trim();
        replaced = userName;
        // Replace runs again until a pass changes nothing, so occurrences formed by an earlier
        // replacement are also removed. The key below goes through the same loop.
        do {
            userName = replaced;
            replaced = userName.Replace(ResourceStrings.pk((-1027715526)), ResourceStrings.pk((-1027697655)));
        } while (replaced.CompareTo(userName) != 0);

        userName = replaced;
        replaced = key;
        do {
            key = replaced;
            replaced = key.Replace(ResourceStrings.pk((-1027715526)), ResourceStrings.pk((-1027697655)));
        } while (replaced.CompareTo(key) != 0);

        key = replaced;
        // A true result from the format check shows an error message and tries to start a process.
        // The key check runs only when the format check returns false.
        if (document.ValidateLicenseFormat(userName, key)) {
            DevExpress.XtraEditors.XtraMessageBox.Show(ResourceStrings.pk((-1027715533)), Button_Shop.Globals.FormText, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            try {
                System.Diagnostics.Process.Start(ResourceStrings.pk((-1027715374)));
            } catch(Exception) {
            }
        } else if (document.ValidateLicenseKey(userName, key, true)) {
            // Reached only when ValidateLicenseKey returns true. If it returns false, this handler
            // shows nothing more and the dialog stays open.
            document.SaveConfigFile(document.GetConfig().GetConfigFilename());
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }
    }

    private void OnCancelClick(object sender, System.EventArgs e) {
        DialogResult = System.Windows.Forms.DialogResult.Cancel;
        Close();
    }

    private void OnWebsiteClick(object sender, System.EventArgs e) {
        try {
            System.Diagnostics.Process.Start(ResourceStrings.pk((-1027715797)));
        } catch(Exception) {
        }
    }

    private void OnFormLoad(object sender, System.EventArgs e) {
        // Puts focus in the name box, the first field in the tab order, when the dialog opens.
        nameEdit.Select();
    }
}
