/*
 * Shows the document's project directories as a one-column list in a fixed dialog and lets the
 * user add, rename or delete them. Each button handler calls a DocumentModel method and then
 * RefreshItems, which rebuilds the whole list from the document, so the view shows only what the
 * document reports back. Double-clicking a row takes the same path as the edit button. The close
 * button and Escape both end the dialog with Cancel.
 */
using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

public sealed class ItemManagerForm : Form {
    private System.ComponentModel.IContainer components;
    private GroupControl itemsGroup;
    private SimpleButton deleteButton;
    private SimpleButton editButton;
    private SimpleButton addButton;
    private ItemListView itemListView;
    private SimpleButton closeButton;
    private PictureBox headerPicture;
    private Label titleLabel;
    private Label descriptionLabel;
    private Label headerBackground;
    private ColumnHeader nameColumn;
    private SimpleButton helpButton;
    private ToolTipController toolTipController;
    /// <summary>
    /// Set by the constructor after InitializeComponent and read by every handler. The list is
    /// filled on Load, which runs after this field is assigned.
    /// </summary>
    private DocumentModel document;

    public ItemManagerForm(DocumentModel document) {
        InitializeComponent();
        this.document = document;
    }

    /// <summary>
    /// The components container owns the tooltip controller, so disposing the container here also
    /// disposes that controller.
    /// </summary>
    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    private void InitializeComponent() {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItemManagerForm));
        itemsGroup = new GroupControl();
        toolTipController = new DevExpress.Utils.ToolTipController(components);
        itemListView = new ItemListView();
        nameColumn = new ColumnHeader();
        headerPicture = new PictureBox();
        titleLabel = new Label();
        descriptionLabel = new Label();
        headerBackground = new Label();
        deleteButton = new SimpleButton();
        editButton = new SimpleButton();
        addButton = new SimpleButton();
        closeButton = new SimpleButton();
        helpButton = new SimpleButton();
        ((System.ComponentModel.ISupportInitialize)(itemsGroup)).BeginInit();
        itemsGroup.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(headerPicture)).BeginInit();
        SuspendLayout();
        itemsGroup.Controls.Add(deleteButton);
        itemsGroup.Controls.Add(editButton);
        itemsGroup.Controls.Add(addButton);
        itemsGroup.Controls.Add(itemListView);
        itemsGroup.Location = new System.Drawing.Point(12, 83);
        itemsGroup.Name = ResourceStrings.pk((-1027683862));
        itemsGroup.Size = new System.Drawing.Size(389, 191);
        toolTipController.SetSuperTip(itemsGroup, null);
        itemsGroup.TabIndex = 0;
        itemsGroup.Text = ResourceStrings.pk((-1027716540));
        toolTipController.IconSize = DevExpress.Utils.ToolTipIconSize.Small;
        toolTipController.Rounded = true;
        toolTipController.ShowBeak = true;
        itemListView.Columns.AddRange(new ColumnHeader[] { nameColumn});
        itemListView.FullRowSelect = true;
        itemListView.HideSelection = false;
        itemListView.Location = new System.Drawing.Point(5, 23);
        itemListView.MultiSelect = false;
        itemListView.Name = ResourceStrings.pk((-1027676553));
        itemListView.ShowItemToolTips = true;
        itemListView.Size = new System.Drawing.Size(298, 163);
        toolTipController.SetSuperTip(itemListView, null);
        itemListView.TabIndex = 1;
        itemListView.UseCompatibleStateImageBehavior = false;
        itemListView.View = System.Windows.Forms.View.Details;
        itemListView.DoubleClick += new System.EventHandler(OnItemListDoubleClick);
        nameColumn.Text = ResourceStrings.pk((-1027733626));
        nameColumn.Width = 250;
        headerPicture.BackColor = System.Drawing.Color.White;
        headerPicture.Image = ImageResources.GetSetup_16x16();
        headerPicture.Location = new System.Drawing.Point(16, 15);
        headerPicture.Name = ResourceStrings.pk((-1027699860));
        headerPicture.Size = new System.Drawing.Size(48, 48);
        toolTipController.SetSuperTip(headerPicture, null);
        headerPicture.TabIndex = 52;
        headerPicture.TabStop = false;
        titleLabel.BackColor = System.Drawing.Color.White;
        titleLabel.Font = new System.Drawing.Font(ResourceStrings.pk((-1027699846)), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        titleLabel.ForeColor = System.Drawing.Color.Blue;
        titleLabel.Location = new System.Drawing.Point(72, 15);
        titleLabel.Name = ResourceStrings.pk((-1027691441));
        titleLabel.Size = new System.Drawing.Size(325, 23);
        toolTipController.SetSuperTip(titleLabel, null);
        titleLabel.TabIndex = 51;
        titleLabel.Text = ResourceStrings.pk((-1027716497));
        descriptionLabel.BackColor = System.Drawing.Color.White;
        descriptionLabel.Location = new System.Drawing.Point(72, 38);
        descriptionLabel.Name = ResourceStrings.pk((-1027699796));
        descriptionLabel.Size = new System.Drawing.Size(336, 28);
        toolTipController.SetSuperTip(descriptionLabel, null);
        descriptionLabel.TabIndex = 50;
        descriptionLabel.Text = ResourceStrings.pk((-1027716496));
        headerBackground.BackColor = System.Drawing.Color.White;
        headerBackground.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        headerBackground.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        headerBackground.Location = new System.Drawing.Point(-8, -1);
        headerBackground.Name = ResourceStrings.pk((-1027699719));
        headerBackground.Size = new System.Drawing.Size(425, 72);
        toolTipController.SetSuperTip(headerBackground, null);
        headerBackground.TabIndex = 49;
        deleteButton.Location = new System.Drawing.Point(309, 81);
        deleteButton.Name = ResourceStrings.pk((-1027716443));
        deleteButton.Size = new System.Drawing.Size(75, 23);
        deleteButton.TabIndex = 4;
        deleteButton.Text = ResourceStrings.pk((-1027716427));
        deleteButton.ToolTip = ResourceStrings.pk((-1027716410));
        deleteButton.ToolTipController = toolTipController;
        deleteButton.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
        deleteButton.ToolTipTitle = ResourceStrings.pk((-1027716427));
        deleteButton.Click += new System.EventHandler(OnDeleteClick);
        editButton.Location = new System.Drawing.Point(309, 52);
        editButton.Name = ResourceStrings.pk((-1027716382));
        editButton.Size = new System.Drawing.Size(75, 23);
        editButton.TabIndex = 3;
        editButton.Text = ResourceStrings.pk((-1027716364));
        editButton.ToolTip = ResourceStrings.pk((-1027716853));
        editButton.ToolTipController = toolTipController;
        editButton.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
        editButton.ToolTipTitle = ResourceStrings.pk((-1027716364));
        editButton.Click += new System.EventHandler(OnEditClick);
        addButton.Location = new System.Drawing.Point(309, 23);
        addButton.Name = ResourceStrings.pk((-1027716823));
        addButton.Size = new System.Drawing.Size(75, 23);
        addButton.TabIndex = 2;
        addButton.Text = ResourceStrings.pk((-1027679421));
        addButton.ToolTip = ResourceStrings.pk((-1027716806));
        addButton.ToolTipController = toolTipController;
        addButton.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
        addButton.ToolTipTitle = ResourceStrings.pk((-1027679421));
        addButton.Click += new System.EventHandler(OnAddClick);
        closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        closeButton.Location = new System.Drawing.Point(245, 280);
        closeButton.Name = ResourceStrings.pk((-1027700213));
        closeButton.Size = new System.Drawing.Size(75, 23);
        closeButton.TabIndex = 6;
        closeButton.Text = ResourceStrings.pk((-1027700198));
        closeButton.ToolTip = ResourceStrings.pk((-1027716769));
        closeButton.ToolTipController = toolTipController;
        closeButton.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
        closeButton.ToolTipTitle = ResourceStrings.pk((-1027687758));
        closeButton.Click += new System.EventHandler(OnCloseClick);
        helpButton.Location = new System.Drawing.Point(326, 280);
        helpButton.Name = ResourceStrings.pk((-1027692702));
        helpButton.Size = new System.Drawing.Size(75, 23);
        helpButton.TabIndex = 7;
        helpButton.Text = ResourceStrings.pk((-1027692684));
        helpButton.ToolTip = ResourceStrings.pk((-1027692661));
        helpButton.ToolTipController = toolTipController;
        helpButton.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
        helpButton.ToolTipTitle = ResourceStrings.pk((-1027692684));
        helpButton.Click += new System.EventHandler(OnHelpClick);
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        CancelButton = closeButton;
        ClientSize = new System.Drawing.Size(413, 315);
        Controls.Add(helpButton);
        Controls.Add(itemsGroup);
        Controls.Add(closeButton);
        Controls.Add(headerPicture);
        Controls.Add(titleLabel);
        Controls.Add(descriptionLabel);
        Controls.Add(headerBackground);
        FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        Icon = ((System.Drawing.Icon)(resources.GetObject(ResourceStrings.pk((-1027700886)))));
        MaximizeBox = false;
        MinimizeBox = false;
        Name = ResourceStrings.pk((-1027716763));
        StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        toolTipController.SetSuperTip(this, null);
        Text = ResourceStrings.pk((-1027716497));
        Load += new System.EventHandler(OnFormLoad);
        ((System.ComponentModel.ISupportInitialize)(itemsGroup)).EndInit();
        itemsGroup.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(headerPicture)).EndInit();
        ResumeLayout(false);
    }

    private void OnFormLoad(object sender, System.EventArgs e) {
        RefreshItems();
    }

    /// <summary>
    /// Clears and rebuilds from document.GetProjectDirectories() each time, so the list never keeps
    /// stale rows after an add, edit or delete. Every entry must be a string, or the foreach cast
    /// throws.
    /// </summary>
    private void RefreshItems() {
        itemListView.Items.Clear();
        System.Collections.ArrayList items = document.GetProjectDirectories();
        foreach(string item in items) {
            itemListView.Items.Add(Button_Shop.Globals.FolderName(item));
        }
    }

    private void OnHelpClick(object sender, System.EventArgs e) {
        try {
            System.Diagnostics.Process.Start(document.GetConfig().GetHelpFilename());
        } catch(Exception) {
        }
    }

    private void OnCloseClick(object sender, System.EventArgs e) {
        DialogResult = System.Windows.Forms.DialogResult.Cancel;
        Close();
    }

    private void OnDeleteClick(object sender, System.EventArgs e) {
        // MultiSelect is off, so at most one row is selected, and no selection gives an empty
        // name, which makes the handler return. The name is the row's displayed text, the result
        // of FolderName, and that text is what the document is asked to delete.
        string selectedName = itemListView.SelectedItems.Count == 0 ? string.Empty : itemListView.SelectedItems[0].Text;
        if (selectedName.Length == 0) {
            return;
        }

        // Answering No leaves the document untouched; only Yes reaches the delete and the refresh.
        if (DevExpress.XtraEditors.XtraMessageBox.Show(ResourceStrings.pk((-1027716752)) + selectedName + ResourceStrings.pk((-1027716690)), Button_Shop.Globals.FormText, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No) {
            return;
        }

        document.DeleteTemplateFolder(selectedName);
        RefreshItems();
    }

    private void OnAddClick(object sender, System.EventArgs e) {
        // Starts the dialog with an empty name. The list is rebuilt only on OK, and the dialog is
        // disposed after either answer.
        FileNameDialog editForm = new FileNameDialog(document, string.Empty, string.Empty);
        if (editForm.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
            document.CreateTemplateFolder(editForm.FileName);
            RefreshItems();
        }

        editForm.Dispose();
    }

    private void OnEditClick(object sender, System.EventArgs e) {
        string selectedName = itemListView.SelectedItems.Count == 0 ? string.Empty : itemListView.SelectedItems[0].Text;
        if (selectedName.Length == 0) {
            return;
        }

        // Prefills the dialog with the current name, so RenameTemplateFolder receives both the old
        // name and the new one.
        FileNameDialog editForm = new FileNameDialog(document, selectedName, string.Empty);
        if (editForm.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
            document.RenameTemplateFolder(selectedName, editForm.FileName);
            RefreshItems();
        }

        editForm.Dispose();
    }

    private void OnItemListDoubleClick(object sender, System.EventArgs e) {
        // Routes through the edit button, so a double-click and Edit share one code path,
        // including the empty-selection check.
        editButton.PerformClick();
    }
}

/// <summary>
/// AllowMultiple lets one class, struct, enum or interface carry several of these attributes.
/// </summary>
[System.AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Interface, AllowMultiple=true)]
[Author("Doe, Jane")]
internal sealed class AuthorAttribute : Attribute {
    public AuthorAttribute(string name) {
    }
}

[Author("Doe, Jane")]
public sealed class ShopException : Exception {
    public ShopException() : base(ResourceStrings.pk(-1027716644)) { }
}
