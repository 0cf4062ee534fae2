/*
 * A WinForms dialog that edits the item tree and the style-sheet settings held by a
 * DocumentModel's session, then exports the page or previews it. On load it fills the choice boxes
 * and builds the tree from the style sheet's items with RefreshTreeView. It then copies each
 * style-sheet value into its editor, and transferForm copies them back on Finish, on preview and
 * on any close whose DialogResult is not Cancel. Tree nodes are tied to items and entries by
 * position: FindNode turns a node's index path into the item, entry and list holding it. Every
 * list change must therefore be mirrored in the tree or followed by a rebuild. The updating flag
 * stops the detail boxes' change handlers from writing back while they are being filled from a
 * selection.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Button_Shop;


//-----------------------------------------------------------------------
/// <summary>
/// Page settings form class.
/// Edits the items of the page and the output options used when exporting it.
/// </summary>
//-----------------------------------------------------------------------
public sealed class SettingsForm2 : System.Windows.Forms.Form
{
    //-------------------------------------------------------------------
    /// <summary>
    /// The class constructor.
    /// </summary>
    /// <param name="model">A reference to the document model object.</param>
    //-------------------------------------------------------------------
    public SettingsForm2( DocumentModel model )
    {
        // Required designer variable.
        InitializeComponent();

        // The reference is stored after InitializeComponent. It is first used in
        // SettingsForm2_Load, which runs later.
        this.model = model;
    }

    //-------------------------------------------------------------------
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">If true, disposes managed resources.</param>
    //-------------------------------------------------------------------
    protected override void Dispose( bool disposing )
    {
        // Release the components if 'Dispose' has been called.
        if ( disposing )
        {
            // InitializeComponent creates components in its first statement, so this check only
            // matters for a form whose InitializeComponent never ran.
            if (components != null) 
            {
                // Disposing the container also disposes the components registered with it, such as
                // imageListTree, which was created with this.components.
                components.Dispose();
            }
        }

        // Perform the 'Dispose' method of the base class.
        base.Dispose( disposing );
    }

    #region Private Member Declarations

    /// <summary>
    /// Container passed to components that register with it; imageListTree is the one created with
    /// it here, and Dispose releases it through this field.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.PictureBox pictureHeader;
    private System.Windows.Forms.Label labelHeaderTitle;
    private System.Windows.Forms.Label labelHeaderText;
    private System.Windows.Forms.Label labelHeaderBack;
    private DevExpress.XtraEditors.SimpleButton btnCancel;
    /// <summary>
    /// Roots hold page items in their Tag, and deeper nodes stand for entries. A node's Index under
    /// its parent must equal the entry's position in the parent's children list, since FindNode
    /// maps nodes back to entries by those positions alone.
    /// </summary>
    private System.Windows.Forms.TreeView treeViewItems;
    private DevExpress.XtraEditors.GroupControl groupItems;
    private DevExpress.XtraEditors.TextEdit textCaption;
    private DevExpress.XtraEditors.TextEdit textDescription;
    private DevExpress.XtraEditors.LabelControl labelDescription;
    private DevExpress.XtraEditors.LabelControl labelCaption;
    private DevExpress.XtraEditors.LabelControl labelSource;
    private DevExpress.XtraEditors.ComboBoxEdit comboSource;
    private DevExpress.XtraEditors.TextEdit textTarget;
    private DevExpress.XtraEditors.LabelControl labelTarget;
    private DevExpress.XtraEditors.GroupControl groupPreview;
    private DevExpress.XtraEditors.GroupControl groupOptions;
    private DevExpress.XtraEditors.GroupControl groupOutput;
    /// <summary>
    /// Accepts whole numbers up to 100. Load fills it from GetPrimaryBorderWidth and transferForm
    /// writes it with SetPrimaryBorderWidth, so it round-trips that property.
    /// </summary>
    private DevExpress.XtraEditors.SpinEdit spinImageQuality;
    private DevExpress.XtraEditors.LabelControl labelQuality;
    private DevExpress.XtraEditors.ComboBoxEdit comboPlacement;
    private DevExpress.XtraEditors.LabelControl labelPlacement;
    private DevExpress.XtraEditors.GroupControl groupAppearance;
    private DevExpress.XtraEditors.LabelControl labelRadius;
    private DevExpress.XtraEditors.LabelControl labelTitleHeight;
    private DevExpress.XtraEditors.LabelControl labelBorder;
    private DevExpress.XtraEditors.LabelControl labelTitleBackground;
    private DevExpress.XtraEditors.LabelControl labelTitleColor;
    private DevExpress.XtraEditors.LabelControl labelTitleFontSize;
    private DevExpress.XtraEditors.LabelControl labelImageType;
    private DevExpress.XtraEditors.LabelControl labelFolder;
    private DevExpress.XtraEditors.LabelControl labelShadow;
    private DevExpress.XtraEditors.LabelControl labelBackground;
    private DevExpress.XtraEditors.ColorEdit colorTitleBackground;
    private DevExpress.XtraEditors.ColorEdit colorTitle;
    private DevExpress.XtraEditors.ColorEdit colorShadow;
    private DevExpress.XtraEditors.ColorEdit colorBackground;
    /// <summary>
    /// Its position, not its text, is stored in the style sheet as the image type index, and
    /// toImageEnum turns the position into an ImageKind at export.
    /// </summary>
    private DevExpress.XtraEditors.ComboBoxEdit comboImageType;
    /// <summary>
    /// Typing is disabled, so the folder comes only from the style sheet on load or from the browse
    /// button, which opens choosefolderdialog.
    /// </summary>
    private DevExpress.XtraEditors.ButtonEdit textDestinationFolder;
    private DevExpress.XtraEditors.SimpleButton btnFinish;
    private DevExpress.XtraEditors.SpinEdit spinRadius;
    private DevExpress.XtraEditors.SpinEdit spinBorder;
    private DevExpress.XtraEditors.SpinEdit spinTitleFontSize;
    private DevExpress.XtraEditors.SpinEdit spinTitleHeight;
    private DevExpress.XtraTab.XtraTabControl tabControl;
    private DevExpress.XtraTab.XtraTabPage tabPageTitle;
    private DevExpress.XtraTab.XtraTabPage tabPageFont;
    private DevExpress.XtraEditors.SpinEdit spinFontSize;
    private DevExpress.XtraEditors.LabelControl labelFontSize;
    private DevExpress.XtraEditors.ComboBoxEdit comboFont;
    private DevExpress.XtraEditors.LabelControl labelFont;
    private DevExpress.XtraTab.XtraTabPage tabPageText;
    private DevExpress.XtraEditors.LabelControl labelStyle;
    private DevExpress.XtraEditors.ColorEdit colorFont;
    private DevExpress.XtraEditors.LabelControl labelFontColor;
    private DevExpress.XtraEditors.CheckButton checkUnderline;
    private DevExpress.XtraEditors.CheckButton checkItalic;
    private DevExpress.XtraEditors.CheckButton checkBold;
    private DevExpress.XtraEditors.CheckButton checkTextUnderline;
    private DevExpress.XtraEditors.CheckButton checkTextItalic;
    private DevExpress.XtraEditors.CheckButton checkTextBold;
    private DevExpress.XtraEditors.LabelControl labelTextStyle;
    private DevExpress.XtraEditors.ColorEdit colorText;
    private DevExpress.XtraEditors.LabelControl labelTextColor;
    private DevExpress.XtraEditors.SpinEdit spinTextFontSize;
    private DevExpress.XtraEditors.LabelControl labelTextFontSize;
    private DevExpress.XtraEditors.ComboBoxEdit comboTextFont;
    private DevExpress.XtraEditors.LabelControl labelTextFont;
    private DevExpress.XtraEditors.ColorEdit colorTextShadow;
    private DevExpress.XtraEditors.ColorEdit colorTextBackground;
    private DevExpress.XtraEditors.LabelControl labelTextShadow;
    private DevExpress.XtraEditors.LabelControl labelTextBackground;
    private DevExpress.XtraEditors.LabelControl labelSeparatorFile;
    /// <summary>
    /// The three file boxes below have typing disabled. Button 0 browses with selectFileDialog, and
    /// button 1 puts back a fixed default file name.
    /// </summary>
    private DevExpress.XtraEditors.ButtonEdit textShadowFile;
    private DevExpress.XtraEditors.ButtonEdit textArrowFile;
    private DevExpress.XtraEditors.ButtonEdit textSeparatorFile;
    private DevExpress.XtraEditors.CheckEdit checkShadows;
    private DevExpress.XtraEditors.CheckEdit checkArrows;
    /// <summary>
    /// Shows the file that btnTestCode_Click exports into a temporary folder.
    /// </summary>
    private System.Windows.Forms.WebBrowser webBrowser1;
    private DevExpress.XtraEditors.SimpleButton btnDelete;
    private DevExpress.XtraEditors.SimpleButton btnAdd;
    private System.Windows.Forms.ImageList imageListTree;
    private System.Windows.Forms.FolderBrowserDialog choosefolderdialog;
    /// <summary>
    /// One dialog shared by the three file boxes, so each of their handlers resets the filter,
    /// default extension and file name before showing it.
    /// </summary>
    private System.Windows.Forms.OpenFileDialog selectFileDialog;
    private DevExpress.XtraEditors.SimpleButton btnMoveDown;
    private DevExpress.XtraEditors.SimpleButton btnMoveUp;
    private DevExpress.XtraEditors.SimpleButton btnAddSeparator;
    private DevExpress.XtraEditors.SimpleButton btnTestCode;
    /// <summary>
    /// Forced to checked on every load and never stored in the style sheet; only the Finish export
    /// reads it.
    /// </summary>
    private DevExpress.XtraEditors.CheckEdit checkOverwrite;

    // A reference to the document model object.
    private DocumentModel model;
    // 'true' while the controls are being filled from the selected item.
    private bool updating;
    // A reference to the currently selected tree node.
    private TreeNode currentNode;

    #endregion
    #region Designer Generated Code

    //-------------------------------------------------------------------
    /// <summary>
    /// Creates and lays out the controls of the form.
    /// </summary>
    //-------------------------------------------------------------------
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsForm2));
        DevExpress.Utils.SuperToolTip superToolTipMoveDown = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleMoveDown = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipItem toolTipItemMoveDown = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.SuperToolTip superToolTipMoveUp = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleMoveUp = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipItem toolTipItemMoveUp = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.SuperToolTip superToolTipAddSeparator = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleAddSeparator = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipItem toolTipItemAddSeparator = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.SuperToolTip superToolTipDelete = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleDelete = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipItem toolTipItemDelete = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.SuperToolTip superToolTipAdd = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleAdd = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipItem toolTipItemAdd = new DevExpress.Utils.ToolTipItem();
        this.pictureHeader = new System.Windows.Forms.PictureBox();
        this.labelHeaderTitle = new System.Windows.Forms.Label();
        this.labelHeaderText = new System.Windows.Forms.Label();
        this.labelHeaderBack = new System.Windows.Forms.Label();
        this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
        this.treeViewItems = new System.Windows.Forms.TreeView();
        this.imageListTree = new System.Windows.Forms.ImageList(this.components);
        this.groupItems = new DevExpress.XtraEditors.GroupControl();
        this.btnMoveDown = new DevExpress.XtraEditors.SimpleButton();
        this.btnMoveUp = new DevExpress.XtraEditors.SimpleButton();
        this.btnAddSeparator = new DevExpress.XtraEditors.SimpleButton();
        this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
        this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
        this.comboSource = new DevExpress.XtraEditors.ComboBoxEdit();
        this.textTarget = new DevExpress.XtraEditors.TextEdit();
        this.labelTarget = new DevExpress.XtraEditors.LabelControl();
        this.labelSource = new DevExpress.XtraEditors.LabelControl();
        this.textCaption = new DevExpress.XtraEditors.TextEdit();
        this.textDescription = new DevExpress.XtraEditors.TextEdit();
        this.labelDescription = new DevExpress.XtraEditors.LabelControl();
        this.labelCaption = new DevExpress.XtraEditors.LabelControl();
        this.groupPreview = new DevExpress.XtraEditors.GroupControl();
        this.webBrowser1 = new System.Windows.Forms.WebBrowser();
        this.groupOptions = new DevExpress.XtraEditors.GroupControl();
        this.labelSeparatorFile = new DevExpress.XtraEditors.LabelControl();
        this.textShadowFile = new DevExpress.XtraEditors.ButtonEdit();
        this.spinImageQuality = new DevExpress.XtraEditors.SpinEdit();
        this.textArrowFile = new DevExpress.XtraEditors.ButtonEdit();
        this.labelQuality = new DevExpress.XtraEditors.LabelControl();
        this.textSeparatorFile = new DevExpress.XtraEditors.ButtonEdit();
        this.checkShadows = new DevExpress.XtraEditors.CheckEdit();
        this.comboPlacement = new DevExpress.XtraEditors.ComboBoxEdit();
        this.checkArrows = new DevExpress.XtraEditors.CheckEdit();
        this.labelPlacement = new DevExpress.XtraEditors.LabelControl();
        this.groupOutput = new DevExpress.XtraEditors.GroupControl();
        this.checkOverwrite = new DevExpress.XtraEditors.CheckEdit();
        this.comboImageType = new DevExpress.XtraEditors.ComboBoxEdit();
        this.textDestinationFolder = new DevExpress.XtraEditors.ButtonEdit();
        this.labelImageType = new DevExpress.XtraEditors.LabelControl();
        this.labelFolder = new DevExpress.XtraEditors.LabelControl();
        this.btnFinish = new DevExpress.XtraEditors.SimpleButton();
        this.groupAppearance = new DevExpress.XtraEditors.GroupControl();
        this.tabControl = new DevExpress.XtraTab.XtraTabControl();
        this.tabPageTitle = new DevExpress.XtraTab.XtraTabPage();
        this.spinBorder = new DevExpress.XtraEditors.SpinEdit();
        this.spinRadius = new DevExpress.XtraEditors.SpinEdit();
        this.labelBorder = new DevExpress.XtraEditors.LabelControl();
        this.labelTitleHeight = new DevExpress.XtraEditors.LabelControl();
        this.spinTitleFontSize = new DevExpress.XtraEditors.SpinEdit();
        this.labelRadius = new DevExpress.XtraEditors.LabelControl();
        this.labelTitleFontSize = new DevExpress.XtraEditors.LabelControl();
        this.colorTitleBackground = new DevExpress.XtraEditors.ColorEdit();
        this.labelTitleColor = new DevExpress.XtraEditors.LabelControl();
        this.colorTitle = new DevExpress.XtraEditors.ColorEdit();
        this.spinTitleHeight = new DevExpress.XtraEditors.SpinEdit();
        this.labelTitleBackground = new DevExpress.XtraEditors.LabelControl();
        this.tabPageFont = new DevExpress.XtraTab.XtraTabPage();
        this.checkUnderline = new DevExpress.XtraEditors.CheckButton();
        this.checkItalic = new DevExpress.XtraEditors.CheckButton();
        this.checkBold = new DevExpress.XtraEditors.CheckButton();
        this.labelStyle = new DevExpress.XtraEditors.LabelControl();
        this.colorFont = new DevExpress.XtraEditors.ColorEdit();
        this.labelFontColor = new DevExpress.XtraEditors.LabelControl();
        this.spinFontSize = new DevExpress.XtraEditors.SpinEdit();
        this.labelFontSize = new DevExpress.XtraEditors.LabelControl();
        this.comboFont = new DevExpress.XtraEditors.ComboBoxEdit();
        this.labelFont = new DevExpress.XtraEditors.LabelControl();
        this.colorShadow = new DevExpress.XtraEditors.ColorEdit();
        this.colorBackground = new DevExpress.XtraEditors.ColorEdit();
        this.labelShadow = new DevExpress.XtraEditors.LabelControl();
        this.labelBackground = new DevExpress.XtraEditors.LabelControl();
        this.tabPageText = new DevExpress.XtraTab.XtraTabPage();
        this.checkTextUnderline = new DevExpress.XtraEditors.CheckButton();
        this.checkTextItalic = new DevExpress.XtraEditors.CheckButton();
        this.checkTextBold = new DevExpress.XtraEditors.CheckButton();
        this.labelTextStyle = new DevExpress.XtraEditors.LabelControl();
        this.colorText = new DevExpress.XtraEditors.ColorEdit();
        this.labelTextColor = new DevExpress.XtraEditors.LabelControl();
        this.spinTextFontSize = new DevExpress.XtraEditors.SpinEdit();
        this.labelTextFontSize = new DevExpress.XtraEditors.LabelControl();
        this.comboTextFont = new DevExpress.XtraEditors.ComboBoxEdit();
        this.labelTextFont = new DevExpress.XtraEditors.LabelControl();
        this.colorTextShadow = new DevExpress.XtraEditors.ColorEdit();
        this.colorTextBackground = new DevExpress.XtraEditors.ColorEdit();
        this.labelTextShadow = new DevExpress.XtraEditors.LabelControl();
        this.labelTextBackground = new DevExpress.XtraEditors.LabelControl();
        this.choosefolderdialog = new System.Windows.Forms.FolderBrowserDialog();
        this.selectFileDialog = new System.Windows.Forms.OpenFileDialog();
        this.btnTestCode = new DevExpress.XtraEditors.SimpleButton();
        ((System.ComponentModel.ISupportInitialize)(this.pictureHeader)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.groupItems)).BeginInit();
        this.groupItems.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.comboSource.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.textTarget.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.textCaption.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.textDescription.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.groupPreview)).BeginInit();
        this.groupPreview.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.groupOptions)).BeginInit();
        this.groupOptions.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.textShadowFile.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.spinImageQuality.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.textArrowFile.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.textSeparatorFile.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.checkShadows.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboPlacement.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.checkArrows.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.groupOutput)).BeginInit();
        this.groupOutput.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.checkOverwrite.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboImageType.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.textDestinationFolder.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.groupAppearance)).BeginInit();
        this.groupAppearance.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
        this.tabControl.SuspendLayout();
        this.tabPageTitle.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.spinBorder.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.spinRadius.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.spinTitleFontSize.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.colorTitleBackground.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.colorTitle.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.spinTitleHeight.Properties)).BeginInit();
        this.tabPageFont.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.colorFont.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.spinFontSize.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboFont.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.colorShadow.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.colorBackground.Properties)).BeginInit();
        this.tabPageText.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.colorText.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.spinTextFontSize.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboTextFont.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.colorTextShadow.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.colorTextBackground.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // pictureHeader
        // 
        this.pictureHeader.BackColor = System.Drawing.Color.White;
        this.pictureHeader.Image = ImageResources.GetPkg_16x16();
        this.pictureHeader.Location = new System.Drawing.Point(16, 15);
        this.pictureHeader.Name = ResourceStrings.Get(-1027699860);
        this.pictureHeader.Size = new System.Drawing.Size(48, 48);
        this.pictureHeader.TabIndex = 64;
        this.pictureHeader.TabStop = false;
        // 
        // labelHeaderTitle
        // 
        this.labelHeaderTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
        this.labelHeaderTitle.BackColor = System.Drawing.Color.White;
        this.labelHeaderTitle.Font = new System.Drawing.Font(ResourceStrings.Get(-1027699846), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.labelHeaderTitle.ForeColor = System.Drawing.Color.Blue;
        this.labelHeaderTitle.Location = new System.Drawing.Point(72, 15);
        this.labelHeaderTitle.Name = ResourceStrings.Get(-1027699828);
        this.labelHeaderTitle.Size = new System.Drawing.Size(750, 23);
        this.labelHeaderTitle.TabIndex = 63;
        this.labelHeaderTitle.Text = ResourceStrings.Get(-1027699809);
        // 
        // labelHeaderText
        // 
        this.labelHeaderText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
        this.labelHeaderText.BackColor = System.Drawing.Color.White;
        this.labelHeaderText.Location = new System.Drawing.Point(72, 38);
        this.labelHeaderText.Name = ResourceStrings.Get(-1027699796);
        this.labelHeaderText.Size = new System.Drawing.Size(750, 28);
        this.labelHeaderText.TabIndex = 62;
        this.labelHeaderText.Text = ResourceStrings.Get(-1027699779);
        // 
        // labelHeaderBack
        // 
        this.labelHeaderBack.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
        this.labelHeaderBack.BackColor = System.Drawing.Color.White;
        this.labelHeaderBack.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.labelHeaderBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.labelHeaderBack.Location = new System.Drawing.Point(-8, -1);
        this.labelHeaderBack.Name = ResourceStrings.Get(-1027699719);
        this.labelHeaderBack.Size = new System.Drawing.Size(848, 72);
        this.labelHeaderBack.TabIndex = 61;
        // 
        // btnCancel
        // 
        this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btnCancel.Location = new System.Drawing.Point(744, 527);
        this.btnCancel.Name = ResourceStrings.Get(-1027700213);
        this.btnCancel.Size = new System.Drawing.Size(78, 23);
        this.btnCancel.TabIndex = 65;
        this.btnCancel.Text = ResourceStrings.Get(-1027700198);
        this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
        // 
        // treeViewItems
        // 
        this.treeViewItems.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
        this.treeViewItems.HideSelection = false;
        this.treeViewItems.ImageIndex = 0;
        this.treeViewItems.ImageList = this.imageListTree;
        this.treeViewItems.LabelEdit = true;
        this.treeViewItems.Location = new System.Drawing.Point(5, 23);
        this.treeViewItems.Name = ResourceStrings.Get(-1027700178);
        this.treeViewItems.SelectedImageIndex = 0;
        this.treeViewItems.Size = new System.Drawing.Size(386, 162);
        this.treeViewItems.TabIndex = 66;
        this.treeViewItems.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeView_AfterLabelEdit);
        this.treeViewItems.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
        this.treeViewItems.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeView_BeforeLabelEdit);
        // 
        // imageListTree
        // 
        this.imageListTree.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(ResourceStrings.Get(-1027700191))));
        this.imageListTree.TransparentColor = System.Drawing.Color.Transparent;
        this.imageListTree.Images.SetKeyName(0, ResourceStrings.Get(-1027700155));
        // 
        // groupItems
        // 
        this.groupItems.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
        this.groupItems.Controls.Add(this.btnMoveDown);
        this.groupItems.Controls.Add(this.btnMoveUp);
        this.groupItems.Controls.Add(this.btnAddSeparator);
        this.groupItems.Controls.Add(this.btnDelete);
        this.groupItems.Controls.Add(this.btnAdd);
        this.groupItems.Controls.Add(this.comboSource);
        this.groupItems.Controls.Add(this.textTarget);
        this.groupItems.Controls.Add(this.labelTarget);
        this.groupItems.Controls.Add(this.labelSource);
        this.groupItems.Controls.Add(this.textCaption);
        this.groupItems.Controls.Add(this.textDescription);
        this.groupItems.Controls.Add(this.labelDescription);
        this.groupItems.Controls.Add(this.labelCaption);
        this.groupItems.Controls.Add(this.treeViewItems);
        this.groupItems.Location = new System.Drawing.Point(12, 83);
        this.groupItems.Name = ResourceStrings.Get(-1027700114);
        this.groupItems.Size = new System.Drawing.Size(427, 242);
        this.groupItems.TabIndex = 67;
        this.groupItems.Text = ResourceStrings.Get(-1027700101);
        // 
        // btnMoveDown
        // 
        this.btnMoveDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.btnMoveDown.Image = ImageResources.GetArrowBlueUp_16x16();
        this.btnMoveDown.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.btnMoveDown.Location = new System.Drawing.Point(397, 147);
        this.btnMoveDown.Name = ResourceStrings.Get(-1027700088);
        this.btnMoveDown.Size = new System.Drawing.Size(25, 25);
        toolTipTitleMoveDown.Text = ResourceStrings.Get(-1027700074);
        toolTipItemMoveDown.LeftIndent = 6;
        toolTipItemMoveDown.Text = ResourceStrings.Get(-1027700058);
        superToolTipMoveDown.Items.Add(toolTipTitleMoveDown);
        superToolTipMoveDown.Items.Add(toolTipItemMoveDown);
        this.btnMoveDown.SuperTip = superToolTipMoveDown;
        this.btnMoveDown.TabIndex = 82;
        this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
        // 
        // btnMoveUp
        // 
        this.btnMoveUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.btnMoveUp.Image = ImageResources.GetBarchart_16x16();
        this.btnMoveUp.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.btnMoveUp.Location = new System.Drawing.Point(397, 116);
        this.btnMoveUp.Name = ResourceStrings.Get(-1027700003);
        this.btnMoveUp.Size = new System.Drawing.Size(25, 25);
        toolTipTitleMoveUp.Text = ResourceStrings.Get(-1027699987);
        toolTipItemMoveUp.LeftIndent = 6;
        toolTipItemMoveUp.Text = ResourceStrings.Get(-1027699969);
        superToolTipMoveUp.Items.Add(toolTipTitleMoveUp);
        superToolTipMoveUp.Items.Add(toolTipItemMoveUp);
        this.btnMoveUp.SuperTip = superToolTipMoveUp;
        this.btnMoveUp.TabIndex = 81;
        this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
        // 
        // btnAddSeparator
        // 
        this.btnAddSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.btnAddSeparator.Image = ImageResources.GetClearfilter_16x16();
        this.btnAddSeparator.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.btnAddSeparator.Location = new System.Drawing.Point(397, 85);
        this.btnAddSeparator.Name = ResourceStrings.Get(-1027700460);
        this.btnAddSeparator.Size = new System.Drawing.Size(25, 25);
        toolTipTitleAddSeparator.Text = ResourceStrings.Get(-1027700418);
        toolTipItemAddSeparator.LeftIndent = 6;
        toolTipItemAddSeparator.Text = ResourceStrings.Get(-1027700406);
        superToolTipAddSeparator.Items.Add(toolTipTitleAddSeparator);
        superToolTipAddSeparator.Items.Add(toolTipItemAddSeparator);
        this.btnAddSeparator.SuperTip = superToolTipAddSeparator;
        this.btnAddSeparator.TabIndex = 80;
        this.btnAddSeparator.Click += new System.EventHandler(this.btnAddSeparator_Click);
        // 
        // btnDelete
        // 
        this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.btnDelete.Image = ImageResources.GetBitmap70();
        this.btnDelete.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.btnDelete.Location = new System.Drawing.Point(397, 54);
        this.btnDelete.Name = ResourceStrings.Get(-1027700369);
        this.btnDelete.Size = new System.Drawing.Size(25, 25);
        toolTipTitleDelete.Text = ResourceStrings.Get(-1027700357);
        toolTipItemDelete.LeftIndent = 6;
        toolTipItemDelete.Text = ResourceStrings.Get(-1027700350);
        superToolTipDelete.Items.Add(toolTipTitleDelete);
        superToolTipDelete.Items.Add(toolTipItemDelete);
        this.btnDelete.SuperTip = superToolTipDelete;
        this.btnDelete.TabIndex = 79;
        this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
        // 
        // btnAdd
        // 
        this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.btnAdd.Image = ImageResources.GetAccept_16x16();
        this.btnAdd.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.btnAdd.Location = new System.Drawing.Point(397, 23);
        this.btnAdd.Name = ResourceStrings.Get(-1027700292);
        this.btnAdd.Size = new System.Drawing.Size(25, 25);
        toolTipTitleAdd.Text = ResourceStrings.Get(-1027700275);
        toolTipItemAdd.LeftIndent = 6;
        toolTipItemAdd.Text = ResourceStrings.Get(-1027700263);
        superToolTipAdd.Items.Add(toolTipTitleAdd);
        superToolTipAdd.Items.Add(toolTipItemAdd);
        this.btnAdd.SuperTip = superToolTipAdd;
        this.btnAdd.TabIndex = 78;
        this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
        // 
        // comboSource
        // 
        this.comboSource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
        this.comboSource.Location = new System.Drawing.Point(278, 217);
        this.comboSource.Name = ResourceStrings.Get(-1027700235);
        this.comboSource.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.comboSource.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.comboSource.Size = new System.Drawing.Size(144, 20);
        this.comboSource.TabIndex = 76;
        this.comboSource.SelectedIndexChanged += new System.EventHandler(this.comboSource_SelectedIndexChanged);
        // 
        // textTarget
        // 
        this.textTarget.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
        this.textTarget.Location = new System.Drawing.Point(278, 191);
        this.textTarget.Name = ResourceStrings.Get(-1027700735);
        this.textTarget.Size = new System.Drawing.Size(144, 20);
        this.textTarget.TabIndex = 75;
        this.textTarget.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.textTarget_EditValueChanging);
        // 
        // labelTarget
        // 
        this.labelTarget.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
        this.labelTarget.Location = new System.Drawing.Point(236, 194);
        this.labelTarget.Name = ResourceStrings.Get(-1027700689);
        this.labelTarget.Size = new System.Drawing.Size(23, 13);
        this.labelTarget.TabIndex = 73;
        this.labelTarget.Text = ResourceStrings.Get(-1027700675);
        // 
        // labelSource
        // 
        this.labelSource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
        this.labelSource.Location = new System.Drawing.Point(236, 220);
        this.labelSource.Name = ResourceStrings.Get(-1027700687);
        this.labelSource.Size = new System.Drawing.Size(36, 13);
        this.labelSource.TabIndex = 72;
        this.labelSource.Text = ResourceStrings.Get(-1027700643);
        // 
        // textCaption
        // 
        this.textCaption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
        this.textCaption.Location = new System.Drawing.Point(36, 191);
        this.textCaption.Name = ResourceStrings.Get(-1027700625);
        this.textCaption.Size = new System.Drawing.Size(194, 20);
        this.textCaption.TabIndex = 70;
        this.textCaption.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.textCaption_EditValueChanging);
        // 
        // textDescription
        // 
        this.textDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
        this.textDescription.Location = new System.Drawing.Point(36, 217);
        this.textDescription.Name = ResourceStrings.Get(-1027700614);
        this.textDescription.Size = new System.Drawing.Size(194, 20);
        this.textDescription.TabIndex = 69;
        this.textDescription.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.textDescription_EditValueChanging);
        // 
        // labelDescription
        // 
        this.labelDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
        this.labelDescription.Location = new System.Drawing.Point(5, 220);
        this.labelDescription.Name = ResourceStrings.Get(-1027700600);
        this.labelDescription.Size = new System.Drawing.Size(22, 13);
        this.labelDescription.TabIndex = 68;
        this.labelDescription.Text = ResourceStrings.Get(-1027700586);
        // 
        // labelCaption
        // 
        this.labelCaption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
        this.labelCaption.Location = new System.Drawing.Point(5, 194);
        this.labelCaption.Name = ResourceStrings.Get(-1027700566);
        this.labelCaption.Size = new System.Drawing.Size(24, 13);
        this.labelCaption.TabIndex = 67;
        this.labelCaption.Text = ResourceStrings.Get(-1027700551);
        // 
        // groupPreview
        // 
        this.groupPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
        this.groupPreview.Controls.Add(this.webBrowser1);
        this.groupPreview.Location = new System.Drawing.Point(445, 83);
        this.groupPreview.Name = ResourceStrings.Get(-1027700534);
        this.groupPreview.Size = new System.Drawing.Size(377, 242);
        this.groupPreview.TabIndex = 68;
        this.groupPreview.Text = ResourceStrings.Get(-1027700519);
        // 
        // webBrowser1
        // 
        this.webBrowser1.AllowWebBrowserDrop = false;
        this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.webBrowser1.Location = new System.Drawing.Point(2, 20);
        this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
        this.webBrowser1.Name = ResourceStrings.Get(-1027700501);
        this.webBrowser1.Size = new System.Drawing.Size(373, 220);
        this.webBrowser1.TabIndex = 0;
        // 
        // groupOptions
        // 
        this.groupOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
        this.groupOptions.Controls.Add(this.labelSeparatorFile);
        this.groupOptions.Controls.Add(this.textShadowFile);
        this.groupOptions.Controls.Add(this.spinImageQuality);
        this.groupOptions.Controls.Add(this.textArrowFile);
        this.groupOptions.Controls.Add(this.labelQuality);
        this.groupOptions.Controls.Add(this.textSeparatorFile);
        this.groupOptions.Controls.Add(this.checkShadows);
        this.groupOptions.Controls.Add(this.comboPlacement);
        this.groupOptions.Controls.Add(this.checkArrows);
        this.groupOptions.Controls.Add(this.labelPlacement);
        this.groupOptions.Location = new System.Drawing.Point(12, 331);
        this.groupOptions.Name = ResourceStrings.Get(-1027700488);
        this.groupOptions.Size = new System.Drawing.Size(377, 136);
        this.groupOptions.TabIndex = 69;
        this.groupOptions.Text = ResourceStrings.Get(-1027698941);
        // 
        // labelSeparatorFile
        // 
        this.labelSeparatorFile.Location = new System.Drawing.Point(5, 52);
        this.labelSeparatorFile.Name = ResourceStrings.Get(-1027698898);
        this.labelSeparatorFile.Size = new System.Drawing.Size(85, 13);
        this.labelSeparatorFile.TabIndex = 6;
        this.labelSeparatorFile.Text = ResourceStrings.Get(-1027698890);
        // 
        // textShadowFile
        // 
        this.textShadowFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
        this.textShadowFile.Location = new System.Drawing.Point(149, 101);
        this.textShadowFile.Name = ResourceStrings.Get(-1027698879);
        this.textShadowFile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Right)});
        this.textShadowFile.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.textShadowFile.Size = new System.Drawing.Size(223, 20);
        this.textShadowFile.TabIndex = 5;
        this.textShadowFile.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.textShadowFile_ButtonClick);
        // 
        // spinImageQuality
        // 
        this.spinImageQuality.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.spinImageQuality.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        this.spinImageQuality.Location = new System.Drawing.Point(309, 23);
        this.spinImageQuality.Name = ResourceStrings.Get(-1027698844);
        this.spinImageQuality.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
        this.spinImageQuality.Properties.IsFloatValue = false;
        this.spinImageQuality.Properties.Mask.EditMask = ResourceStrings.Get(-1027698827);
        this.spinImageQuality.Properties.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
        this.spinImageQuality.Size = new System.Drawing.Size(63, 20);
        this.spinImageQuality.TabIndex = 3;
        // 
        // textArrowFile
        // 
        this.textArrowFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
        this.textArrowFile.Location = new System.Drawing.Point(149, 75);
        this.textArrowFile.Name = ResourceStrings.Get(-1027698805);
        this.textArrowFile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Right)});
        this.textArrowFile.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.textArrowFile.Size = new System.Drawing.Size(223, 20);
        this.textArrowFile.TabIndex = 4;
        this.textArrowFile.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.textArrowFile_ButtonClick);
        // 
        // labelQuality
        // 
        this.labelQuality.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.labelQuality.Location = new System.Drawing.Point(267, 26);
        this.labelQuality.Name = ResourceStrings.Get(-1027698799);
        this.labelQuality.Size = new System.Drawing.Size(36, 13);
        this.labelQuality.TabIndex = 2;
        this.labelQuality.Text = ResourceStrings.Get(-1027698783);
        // 
        // textSeparatorFile
        // 
        this.textSeparatorFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
        this.textSeparatorFile.Location = new System.Drawing.Point(149, 49);
        this.textSeparatorFile.Name = ResourceStrings.Get(-1027698765);
        this.textSeparatorFile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Right)});
        this.textSeparatorFile.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.textSeparatorFile.Size = new System.Drawing.Size(223, 20);
        this.textSeparatorFile.TabIndex = 3;
        this.textSeparatorFile.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.textSeparatorFile_ButtonClick);
        // 
        // checkShadows
        // 
        this.checkShadows.Location = new System.Drawing.Point(5, 101);
        this.checkShadows.Name = ResourceStrings.Get(-1027698725);
        this.checkShadows.Properties.Caption = ResourceStrings.Get(-1027698690);
        this.checkShadows.Size = new System.Drawing.Size(138, 19);
        this.checkShadows.TabIndex = 2;
        this.checkShadows.CheckedChanged += new System.EventHandler(this.checkShadows_CheckedChanged);
        // 
        // comboPlacement
        // 
        this.comboPlacement.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
        this.comboPlacement.Location = new System.Drawing.Point(149, 23);
        this.comboPlacement.Name = ResourceStrings.Get(-1027699198);
        this.comboPlacement.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.comboPlacement.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.comboPlacement.Size = new System.Drawing.Size(112, 20);
        this.comboPlacement.TabIndex = 1;
        // 
        // checkArrows
        // 
        this.checkArrows.Location = new System.Drawing.Point(5, 75);
        this.checkArrows.Name = ResourceStrings.Get(-1027699183);
        this.checkArrows.Properties.Caption = ResourceStrings.Get(-1027699145);
        this.checkArrows.Size = new System.Drawing.Size(124, 19);
        this.checkArrows.TabIndex = 1;
        this.checkArrows.CheckedChanged += new System.EventHandler(this.checkArrows_CheckedChanged);
        // 
        // labelPlacement
        // 
        this.labelPlacement.Location = new System.Drawing.Point(5, 26);
        this.labelPlacement.Name = ResourceStrings.Get(-1027699107);
        this.labelPlacement.Size = new System.Drawing.Size(51, 13);
        this.labelPlacement.TabIndex = 0;
        this.labelPlacement.Text = ResourceStrings.Get(-1027699096);
        // 
        // groupOutput
        // 
        this.groupOutput.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
        this.groupOutput.Controls.Add(this.checkOverwrite);
        this.groupOutput.Controls.Add(this.comboImageType);
        this.groupOutput.Controls.Add(this.textDestinationFolder);
        this.groupOutput.Controls.Add(this.labelImageType);
        this.groupOutput.Controls.Add(this.labelFolder);
        this.groupOutput.Location = new System.Drawing.Point(12, 473);
        this.groupOutput.Name = ResourceStrings.Get(-1027699079);
        this.groupOutput.Size = new System.Drawing.Size(810, 48);
        this.groupOutput.TabIndex = 70;
        this.groupOutput.Text = ResourceStrings.Get(-1027699065);
        // 
        // checkOverwrite
        // 
        this.checkOverwrite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.checkOverwrite.Location = new System.Drawing.Point(653, 23);
        this.checkOverwrite.Name = ResourceStrings.Get(-1027699048);
        this.checkOverwrite.Properties.Caption = ResourceStrings.Get(-1027699039);
        this.checkOverwrite.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.checkOverwrite.Size = new System.Drawing.Size(152, 19);
        this.checkOverwrite.TabIndex = 8;
        // 
        // comboImageType
        // 
        this.comboImageType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.comboImageType.Location = new System.Drawing.Point(550, 23);
        this.comboImageType.Name = ResourceStrings.Get(-1027698978);
        this.comboImageType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.comboImageType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.comboImageType.Size = new System.Drawing.Size(97, 20);
        this.comboImageType.TabIndex = 4;
        // 
        // textDestinationFolder
        // 
        this.textDestinationFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
        this.textDestinationFolder.Location = new System.Drawing.Point(45, 23);
        this.textDestinationFolder.Name = ResourceStrings.Get(-1027698966);
        this.textDestinationFolder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
        this.textDestinationFolder.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.textDestinationFolder.Size = new System.Drawing.Size(395, 20);
        this.textDestinationFolder.TabIndex = 3;
        this.textDestinationFolder.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.textDestinationFolder_ButtonClick);
        // 
        // labelImageType
        // 
        this.labelImageType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.labelImageType.Location = new System.Drawing.Point(446, 26);
        this.labelImageType.Name = ResourceStrings.Get(-1027698954);
        this.labelImageType.Size = new System.Drawing.Size(98, 13);
        this.labelImageType.TabIndex = 1;
        this.labelImageType.Text = ResourceStrings.Get(-1027699454);
        // 
        // labelFolder
        // 
        this.labelFolder.Location = new System.Drawing.Point(5, 26);
        this.labelFolder.Name = ResourceStrings.Get(-1027699413);
        this.labelFolder.Size = new System.Drawing.Size(34, 13);
        this.labelFolder.TabIndex = 0;
        this.labelFolder.Text = ResourceStrings.Get(-1027699401);
        // 
        // btnFinish
        // 
        this.btnFinish.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnFinish.Location = new System.Drawing.Point(660, 527);
        this.btnFinish.Name = ResourceStrings.Get(-1027699383);
        this.btnFinish.Size = new System.Drawing.Size(78, 23);
        this.btnFinish.TabIndex = 2;
        this.btnFinish.Text = ResourceStrings.Get(-1027699365);
        this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
        // 
        // groupAppearance
        // 
        this.groupAppearance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.groupAppearance.Controls.Add(this.tabControl);
        this.groupAppearance.Location = new System.Drawing.Point(395, 331);
        this.groupAppearance.Name = ResourceStrings.Get(-1027699346);
        this.groupAppearance.Size = new System.Drawing.Size(427, 136);
        this.groupAppearance.TabIndex = 71;
        this.groupAppearance.Text = ResourceStrings.Get(-1027699340);
        // 
        // tabControl
        // 
        this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
        this.tabControl.Location = new System.Drawing.Point(5, 23);
        this.tabControl.Name = ResourceStrings.Get(-1027699297);
        this.tabControl.SelectedTabPage = this.tabPageTitle;
        this.tabControl.Size = new System.Drawing.Size(417, 108);
        this.tabControl.TabIndex = 18;
        this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPageTitle,
            this.tabPageFont,
            this.tabPageText});
        this.tabControl.Text = ResourceStrings.Get(-1027699289);
        // 
        // tabPageTitle
        // 
        this.tabPageTitle.Controls.Add(this.spinBorder);
        this.tabPageTitle.Controls.Add(this.spinRadius);
        this.tabPageTitle.Controls.Add(this.labelBorder);
        this.tabPageTitle.Controls.Add(this.labelTitleHeight);
        this.tabPageTitle.Controls.Add(this.spinTitleFontSize);
        this.tabPageTitle.Controls.Add(this.labelRadius);
        this.tabPageTitle.Controls.Add(this.labelTitleFontSize);
        this.tabPageTitle.Controls.Add(this.colorTitleBackground);
        this.tabPageTitle.Controls.Add(this.labelTitleColor);
        this.tabPageTitle.Controls.Add(this.colorTitle);
        this.tabPageTitle.Controls.Add(this.spinTitleHeight);
        this.tabPageTitle.Controls.Add(this.labelTitleBackground);
        this.tabPageTitle.Name = ResourceStrings.Get(-1027699250);
        this.tabPageTitle.Size = new System.Drawing.Size(408, 77);
        this.tabPageTitle.Text = ResourceStrings.Get(-1027699237);
        // 
        // spinBorder
        // 
        this.spinBorder.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        this.spinBorder.Location = new System.Drawing.Point(80, 3);
        this.spinBorder.Name = ResourceStrings.Get(-1027699219);
        this.spinBorder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
        this.spinBorder.Properties.IsFloatValue = false;
        this.spinBorder.Properties.Mask.EditMask = ResourceStrings.Get(-1027698827);
        this.spinBorder.Properties.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
        this.spinBorder.Size = new System.Drawing.Size(100, 20);
        this.spinBorder.TabIndex = 16;
        // 
        // spinRadius
        // 
        this.spinRadius.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        this.spinRadius.Location = new System.Drawing.Point(80, 29);
        this.spinRadius.Name = ResourceStrings.Get(-1027699698);
        this.spinRadius.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
        this.spinRadius.Properties.IsFloatValue = false;
        this.spinRadius.Properties.Mask.EditMask = ResourceStrings.Get(-1027698827);
        this.spinRadius.Properties.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
        this.spinRadius.Size = new System.Drawing.Size(100, 20);
        this.spinRadius.TabIndex = 17;
        // 
        // labelBorder
        // 
        this.labelBorder.Location = new System.Drawing.Point(3, 6);
        this.labelBorder.Name = ResourceStrings.Get(-1027699693);
        this.labelBorder.Size = new System.Drawing.Size(71, 13);
        this.labelBorder.TabIndex = 0;
        this.labelBorder.Text = ResourceStrings.Get(-1027699657);
        // 
        // labelTitleHeight
        // 
        this.labelTitleHeight.Location = new System.Drawing.Point(186, 32);
        this.labelTitleHeight.Name = ResourceStrings.Get(-1027699645);
        this.labelTitleHeight.Size = new System.Drawing.Size(67, 13);
        this.labelTitleHeight.TabIndex = 1;
        this.labelTitleHeight.Text = ResourceStrings.Get(-1027699609);
        // 
        // spinTitleFontSize
        // 
        this.spinTitleFontSize.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        this.spinTitleFontSize.Location = new System.Drawing.Point(284, 55);
        this.spinTitleFontSize.Name = ResourceStrings.Get(-1027699597);
        this.spinTitleFontSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
        this.spinTitleFontSize.Properties.IsFloatValue = false;
        this.spinTitleFontSize.Properties.Mask.EditMask = ResourceStrings.Get(-1027698827);
        this.spinTitleFontSize.Properties.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
        this.spinTitleFontSize.Size = new System.Drawing.Size(96, 20);
        this.spinTitleFontSize.TabIndex = 15;
        // 
        // labelRadius
        // 
        this.labelRadius.Location = new System.Drawing.Point(3, 32);
        this.labelRadius.Name = ResourceStrings.Get(-1027699568);
        this.labelRadius.Size = new System.Drawing.Size(67, 13);
        this.labelRadius.TabIndex = 2;
        this.labelRadius.Text = ResourceStrings.Get(-1027699532);
        // 
        // labelTitleFontSize
        // 
        this.labelTitleFontSize.Location = new System.Drawing.Point(186, 58);
        this.labelTitleFontSize.Name = ResourceStrings.Get(-1027699520);
        this.labelTitleFontSize.Size = new System.Drawing.Size(92, 13);
        this.labelTitleFontSize.TabIndex = 3;
        this.labelTitleFontSize.Text = ResourceStrings.Get(-1027699488);
        // 
        // colorTitleBackground
        // 
        this.colorTitleBackground.EditValue = System.Drawing.Color.Empty;
        this.colorTitleBackground.Location = new System.Drawing.Point(284, 3);
        this.colorTitleBackground.Name = ResourceStrings.Get(-1027702007);
        this.colorTitleBackground.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, ImageResources.GetCustomer_16x16(), (DevExpress.Utils.SuperToolTip)null)});
        this.colorTitleBackground.Size = new System.Drawing.Size(96, 20);
        this.colorTitleBackground.TabIndex = 13;
        this.colorTitleBackground.ToolTip = ResourceStrings.Get(-1027701997);
        this.colorTitleBackground.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
        this.colorTitleBackground.ToolTipTitle = ResourceStrings.Get(-1027701923);
        this.colorTitleBackground.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.colorTitleBackground_ButtonClick);
        // 
        // labelTitleColor
        // 
        this.labelTitleColor.Location = new System.Drawing.Point(3, 59);
        this.labelTitleColor.Name = ResourceStrings.Get(-1027701890);
        this.labelTitleColor.Size = new System.Drawing.Size(64, 13);
        this.labelTitleColor.TabIndex = 4;
        this.labelTitleColor.Text = ResourceStrings.Get(-1027701886);
        // 
        // colorTitle
        // 
        this.colorTitle.EditValue = System.Drawing.Color.Empty;
        this.colorTitle.Location = new System.Drawing.Point(80, 55);
        this.colorTitle.Name = ResourceStrings.Get(-1027701842);
        this.colorTitle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, ImageResources.GetCustomer_16x16(), (DevExpress.Utils.SuperToolTip)null)});
        this.colorTitle.Size = new System.Drawing.Size(100, 20);
        this.colorTitle.TabIndex = 12;
        this.colorTitle.ToolTip = ResourceStrings.Get(-1027701997);
        this.colorTitle.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
        this.colorTitle.ToolTipTitle = ResourceStrings.Get(-1027701923);
        this.colorTitle.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.colorTitle_ButtonClick);
        // 
        // spinTitleHeight
        // 
        this.spinTitleHeight.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        this.spinTitleHeight.Location = new System.Drawing.Point(284, 29);
        this.spinTitleHeight.Name = ResourceStrings.Get(-1027701828);
        this.spinTitleHeight.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
        this.spinTitleHeight.Properties.IsFloatValue = false;
        this.spinTitleHeight.Properties.Mask.EditMask = ResourceStrings.Get(-1027698827);
        this.spinTitleHeight.Properties.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
        this.spinTitleHeight.Size = new System.Drawing.Size(96, 20);
        this.spinTitleHeight.TabIndex = 14;
        // 
        // labelTitleBackground
        // 
        this.labelTitleBackground.Location = new System.Drawing.Point(186, 6);
        this.labelTitleBackground.Name = ResourceStrings.Get(-1027701823);
        this.labelTitleBackground.Size = new System.Drawing.Size(88, 13);
        this.labelTitleBackground.TabIndex = 5;
        this.labelTitleBackground.Text = ResourceStrings.Get(-1027701791);
        // 
        // tabPageFont
        // 
        this.tabPageFont.Controls.Add(this.checkUnderline);
        this.tabPageFont.Controls.Add(this.checkItalic);
        this.tabPageFont.Controls.Add(this.checkBold);
        this.tabPageFont.Controls.Add(this.labelStyle);
        this.tabPageFont.Controls.Add(this.colorFont);
        this.tabPageFont.Controls.Add(this.labelFontColor);
        this.tabPageFont.Controls.Add(this.spinFontSize);
        this.tabPageFont.Controls.Add(this.labelFontSize);
        this.tabPageFont.Controls.Add(this.comboFont);
        this.tabPageFont.Controls.Add(this.labelFont);
        this.tabPageFont.Controls.Add(this.colorShadow);
        this.tabPageFont.Controls.Add(this.colorBackground);
        this.tabPageFont.Controls.Add(this.labelShadow);
        this.tabPageFont.Controls.Add(this.labelBackground);
        this.tabPageFont.Name = ResourceStrings.Get(-1027702263);
        this.tabPageFont.Size = new System.Drawing.Size(383, 77);
        this.tabPageFont.Text = ResourceStrings.Get(-1027702226);
        // 
        // checkUnderline
        // 
        this.checkUnderline.Image = ImageResources.GetHufftree3();
        this.checkUnderline.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.checkUnderline.Location = new System.Drawing.Point(131, 29);
        this.checkUnderline.Name = ResourceStrings.Get(-1027702211);
        this.checkUnderline.Size = new System.Drawing.Size(23, 23);
        this.checkUnderline.TabIndex = 23;
        // 
        // checkItalic
        // 
        this.checkItalic.Image = ImageResources.GetHufftree2();
        this.checkItalic.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.checkItalic.Location = new System.Drawing.Point(102, 29);
        this.checkItalic.Name = ResourceStrings.Get(-1027702206);
        this.checkItalic.Size = new System.Drawing.Size(23, 23);
        this.checkItalic.TabIndex = 22;
        // 
        // checkBold
        // 
        this.checkBold.Image = ImageResources.GetFolder_16x16();
        this.checkBold.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.checkBold.Location = new System.Drawing.Point(73, 29);
        this.checkBold.Name = ResourceStrings.Get(-1027702164);
        this.checkBold.Size = new System.Drawing.Size(23, 23);
        this.checkBold.TabIndex = 21;
        // 
        // labelStyle
        // 
        this.labelStyle.Location = new System.Drawing.Point(3, 32);
        this.labelStyle.Name = ResourceStrings.Get(-1027702152);
        this.labelStyle.Size = new System.Drawing.Size(28, 13);
        this.labelStyle.TabIndex = 20;
        this.labelStyle.Text = ResourceStrings.Get(-1027702139);
        // 
        // colorFont
        // 
        this.colorFont.EditValue = System.Drawing.Color.Empty;
        this.colorFont.Location = new System.Drawing.Point(309, 29);
        this.colorFont.Name = ResourceStrings.Get(-1027702122);
        this.colorFont.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, ImageResources.GetCustomer_16x16(), (DevExpress.Utils.SuperToolTip)null)});
        this.colorFont.Size = new System.Drawing.Size(71, 20);
        this.colorFont.TabIndex = 19;
        this.colorFont.ToolTip = ResourceStrings.Get(-1027701997);
        this.colorFont.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
        this.colorFont.ToolTipTitle = ResourceStrings.Get(-1027701923);
        this.colorFont.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.colorFont_ButtonClick);
        // 
        // labelFontColor
        // 
        this.labelFontColor.Location = new System.Drawing.Point(215, 32);
        this.labelFontColor.Name = ResourceStrings.Get(-1027702112);
        this.labelFontColor.Size = new System.Drawing.Size(54, 13);
        this.labelFontColor.TabIndex = 18;
        this.labelFontColor.Text = ResourceStrings.Get(-1027702071);
        // 
        // spinFontSize
        // 
        this.spinFontSize.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        this.spinFontSize.Location = new System.Drawing.Point(309, 3);
        this.spinFontSize.Name = ResourceStrings.Get(-1027702057);
        this.spinFontSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
        this.spinFontSize.Properties.IsFloatValue = false;
        this.spinFontSize.Properties.Mask.EditMask = ResourceStrings.Get(-1027698827);
        this.spinFontSize.Properties.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
        this.spinFontSize.Size = new System.Drawing.Size(71, 20);
        this.spinFontSize.TabIndex = 17;
        // 
        // labelFontSize
        // 
        this.labelFontSize.Location = new System.Drawing.Point(215, 6);
        this.labelFontSize.Name = ResourceStrings.Get(-1027702048);
        this.labelFontSize.Size = new System.Drawing.Size(23, 13);
        this.labelFontSize.TabIndex = 16;
        this.labelFontSize.Text = ResourceStrings.Get(-1027702516);
        // 
        // comboFont
        // 
        this.comboFont.Location = new System.Drawing.Point(73, 3);
        this.comboFont.Name = ResourceStrings.Get(-1027702528);
        this.comboFont.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.comboFont.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.comboFont.Size = new System.Drawing.Size(136, 20);
        this.comboFont.TabIndex = 15;
        // 
        // labelFont
        // 
        this.labelFont.Location = new System.Drawing.Point(3, 6);
        this.labelFont.Name = ResourceStrings.Get(-1027702484);
        this.labelFont.Size = new System.Drawing.Size(26, 13);
        this.labelFont.TabIndex = 14;
        this.labelFont.Text = ResourceStrings.Get(-1027702472);
        // 
        // colorShadow
        // 
        this.colorShadow.EditValue = System.Drawing.Color.Empty;
        this.colorShadow.Location = new System.Drawing.Point(309, 58);
        this.colorShadow.Name = ResourceStrings.Get(-1027702452);
        this.colorShadow.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, ImageResources.GetCustomer_16x16(), (DevExpress.Utils.SuperToolTip)null)});
        this.colorShadow.Size = new System.Drawing.Size(71, 20);
        this.colorShadow.TabIndex = 13;
        this.colorShadow.ToolTip = ResourceStrings.Get(-1027701997);
        this.colorShadow.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
        this.colorShadow.ToolTipTitle = ResourceStrings.Get(-1027701923);
        this.colorShadow.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.colorShadow_ButtonClick);
        // 
        // colorBackground
        // 
        this.colorBackground.EditValue = System.Drawing.Color.Empty;
        this.colorBackground.Location = new System.Drawing.Point(73, 58);
        this.colorBackground.Name = ResourceStrings.Get(-1027702448);
        this.colorBackground.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, ImageResources.GetCustomer_16x16(), (DevExpress.Utils.SuperToolTip)null)});
        this.colorBackground.Size = new System.Drawing.Size(136, 20);
        this.colorBackground.TabIndex = 12;
        this.colorBackground.ToolTip = ResourceStrings.Get(-1027701997);
        this.colorBackground.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
        this.colorBackground.ToolTipTitle = ResourceStrings.Get(-1027701923);
        this.colorBackground.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.colorBackground_ButtonClick);
        // 
        // labelShadow
        // 
        this.labelShadow.Location = new System.Drawing.Point(215, 61);
        this.labelShadow.Name = ResourceStrings.Get(-1027702408);
        this.labelShadow.Size = new System.Drawing.Size(88, 13);
        this.labelShadow.TabIndex = 2;
        this.labelShadow.Text = ResourceStrings.Get(-1027701791);
        // 
        // labelBackground
        // 
        this.labelBackground.Location = new System.Drawing.Point(3, 61);
        this.labelBackground.Name = ResourceStrings.Get(-1027702373);
        this.labelBackground.Size = new System.Drawing.Size(64, 13);
        this.labelBackground.TabIndex = 1;
        this.labelBackground.Text = ResourceStrings.Get(-1027701886);
        // 
        // tabPageText
        // 
        this.tabPageText.Controls.Add(this.checkTextUnderline);
        this.tabPageText.Controls.Add(this.checkTextItalic);
        this.tabPageText.Controls.Add(this.checkTextBold);
        this.tabPageText.Controls.Add(this.labelTextStyle);
        this.tabPageText.Controls.Add(this.colorText);
        this.tabPageText.Controls.Add(this.labelTextColor);
        this.tabPageText.Controls.Add(this.spinTextFontSize);
        this.tabPageText.Controls.Add(this.labelTextFontSize);
        this.tabPageText.Controls.Add(this.comboTextFont);
        this.tabPageText.Controls.Add(this.labelTextFont);
        this.tabPageText.Controls.Add(this.colorTextShadow);
        this.tabPageText.Controls.Add(this.colorTextBackground);
        this.tabPageText.Controls.Add(this.labelTextShadow);
        this.tabPageText.Controls.Add(this.labelTextBackground);
        this.tabPageText.Name = ResourceStrings.Get(-1027702338);
        this.tabPageText.Size = new System.Drawing.Size(383, 77);
        this.tabPageText.Text = ResourceStrings.Get(-1027702334);
        // 
        // checkTextUnderline
        // 
        this.checkTextUnderline.Image = ImageResources.GetHufftree3();
        this.checkTextUnderline.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.checkTextUnderline.Location = new System.Drawing.Point(131, 29);
        this.checkTextUnderline.Name = ResourceStrings.Get(-1027702291);
        this.checkTextUnderline.Size = new System.Drawing.Size(23, 23);
        this.checkTextUnderline.TabIndex = 37;
        // 
        // checkTextItalic
        // 
        this.checkTextItalic.Image = ImageResources.GetHufftree2();
        this.checkTextItalic.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.checkTextItalic.Location = new System.Drawing.Point(102, 29);
        this.checkTextItalic.Name = ResourceStrings.Get(-1027702287);
        this.checkTextItalic.Size = new System.Drawing.Size(23, 23);
        this.checkTextItalic.TabIndex = 36;
        // 
        // checkTextBold
        // 
        this.checkTextBold.Image = ImageResources.GetFolder_16x16();
        this.checkTextBold.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.checkTextBold.Location = new System.Drawing.Point(73, 29);
        this.checkTextBold.Name = ResourceStrings.Get(-1027702762);
        this.checkTextBold.Size = new System.Drawing.Size(23, 23);
        this.checkTextBold.TabIndex = 35;
        // 
        // labelTextStyle
        // 
        this.labelTextStyle.Location = new System.Drawing.Point(3, 32);
        this.labelTextStyle.Name = ResourceStrings.Get(-1027702751);
        this.labelTextStyle.Size = new System.Drawing.Size(28, 13);
        this.labelTextStyle.TabIndex = 34;
        this.labelTextStyle.Text = ResourceStrings.Get(-1027702139);
        // 
        // colorText
        // 
        this.colorText.EditValue = System.Drawing.Color.Empty;
        this.colorText.Location = new System.Drawing.Point(309, 29);
        this.colorText.Name = ResourceStrings.Get(-1027702711);
        this.colorText.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, ImageResources.GetCustomer_16x16(), (DevExpress.Utils.SuperToolTip)null)});
        this.colorText.Size = new System.Drawing.Size(71, 20);
        this.colorText.TabIndex = 33;
        this.colorText.ToolTip = ResourceStrings.Get(-1027701997);
        this.colorText.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
        this.colorText.ToolTipTitle = ResourceStrings.Get(-1027701923);
        this.colorText.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.colorText_ButtonClick);
        // 
        // labelTextColor
        // 
        this.labelTextColor.Location = new System.Drawing.Point(215, 32);
        this.labelTextColor.Name = ResourceStrings.Get(-1027702674);
        this.labelTextColor.Size = new System.Drawing.Size(54, 13);
        this.labelTextColor.TabIndex = 32;
        this.labelTextColor.Text = ResourceStrings.Get(-1027702071);
        // 
        // spinTextFontSize
        // 
        this.spinTextFontSize.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        this.spinTextFontSize.Location = new System.Drawing.Point(309, 3);
        this.spinTextFontSize.Name = ResourceStrings.Get(-1027702670);
        this.spinTextFontSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
        this.spinTextFontSize.Properties.IsFloatValue = false;
        this.spinTextFontSize.Properties.Mask.EditMask = ResourceStrings.Get(-1027698827);
        this.spinTextFontSize.Properties.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
        this.spinTextFontSize.Size = new System.Drawing.Size(71, 20);
        this.spinTextFontSize.TabIndex = 31;
        // 
        // labelTextFontSize
        // 
        this.labelTextFontSize.Location = new System.Drawing.Point(215, 6);
        this.labelTextFontSize.Name = ResourceStrings.Get(-1027702630);
        this.labelTextFontSize.Size = new System.Drawing.Size(23, 13);
        this.labelTextFontSize.TabIndex = 30;
        this.labelTextFontSize.Text = ResourceStrings.Get(-1027702516);
        // 
        // comboTextFont
        // 
        this.comboTextFont.Location = new System.Drawing.Point(73, 3);
        this.comboTextFont.Name = ResourceStrings.Get(-1027702619);
        this.comboTextFont.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.comboTextFont.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.comboTextFont.Size = new System.Drawing.Size(136, 20);
        this.comboTextFont.TabIndex = 29;
        // 
        // labelTextFont
        // 
        this.labelTextFont.Location = new System.Drawing.Point(3, 6);
        this.labelTextFont.Name = ResourceStrings.Get(-1027702580);
        this.labelTextFont.Size = new System.Drawing.Size(26, 13);
        this.labelTextFont.TabIndex = 28;
        this.labelTextFont.Text = ResourceStrings.Get(-1027702472);
        // 
        // colorTextShadow
        // 
        this.colorTextShadow.EditValue = System.Drawing.Color.Empty;
        this.colorTextShadow.Location = new System.Drawing.Point(309, 58);
        this.colorTextShadow.Name = ResourceStrings.Get(-1027702569);
        this.colorTextShadow.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, ImageResources.GetCustomer_16x16(), (DevExpress.Utils.SuperToolTip)null)});
        this.colorTextShadow.Size = new System.Drawing.Size(71, 20);
        this.colorTextShadow.TabIndex = 27;
        this.colorTextShadow.ToolTip = ResourceStrings.Get(-1027701997);
        this.colorTextShadow.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
        this.colorTextShadow.ToolTipTitle = ResourceStrings.Get(-1027701923);
        this.colorTextShadow.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.colorTextShadow_ButtonClick);
        // 
        // colorTextBackground
        // 
        this.colorTextBackground.EditValue = System.Drawing.Color.Empty;
        this.colorTextBackground.Location = new System.Drawing.Point(73, 58);
        this.colorTextBackground.Name = ResourceStrings.Get(-1027702538);
        this.colorTextBackground.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, ImageResources.GetCustomer_16x16(), (DevExpress.Utils.SuperToolTip)null)});
        this.colorTextBackground.Size = new System.Drawing.Size(136, 20);
        this.colorTextBackground.TabIndex = 26;
        this.colorTextBackground.ToolTip = ResourceStrings.Get(-1027701997);
        this.colorTextBackground.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
        this.colorTextBackground.ToolTipTitle = ResourceStrings.Get(-1027701923);
        this.colorTextBackground.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.colorTextBackground_ButtonClick);
        // 
        // labelTextShadow
        // 
        this.labelTextShadow.Location = new System.Drawing.Point(215, 61);
        this.labelTextShadow.Name = ResourceStrings.Get(-1027700963);
        this.labelTextShadow.Size = new System.Drawing.Size(88, 13);
        this.labelTextShadow.TabIndex = 25;
        this.labelTextShadow.Text = ResourceStrings.Get(-1027701791);
        // 
        // labelTextBackground
        // 
        this.labelTextBackground.Location = new System.Drawing.Point(3, 61);
        this.labelTextBackground.Name = ResourceStrings.Get(-1027700933);
        this.labelTextBackground.Size = new System.Drawing.Size(64, 13);
        this.labelTextBackground.TabIndex = 24;
        this.labelTextBackground.Text = ResourceStrings.Get(-1027701886);
        // 
        // btnTestCode
        // 
        this.btnTestCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnTestCode.Location = new System.Drawing.Point(552, 527);
        this.btnTestCode.Name = ResourceStrings.Get(-1027700899);
        this.btnTestCode.Size = new System.Drawing.Size(78, 23);
        this.btnTestCode.TabIndex = 72;
        this.btnTestCode.Text = ResourceStrings.Get(-1027700519);
        this.btnTestCode.Click += new System.EventHandler(this.btnTestCode_Click);
        // 
        // SettingsForm2
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.btnCancel;
        this.ClientSize = new System.Drawing.Size(834, 562);
        this.Controls.Add(this.btnTestCode);
        this.Controls.Add(this.groupAppearance);
        this.Controls.Add(this.btnFinish);
        this.Controls.Add(this.groupOutput);
        this.Controls.Add(this.groupOptions);
        this.Controls.Add(this.groupPreview);
        this.Controls.Add(this.groupItems);
        this.Controls.Add(this.btnCancel);
        this.Controls.Add(this.pictureHeader);
        this.Controls.Add(this.labelHeaderTitle);
        this.Controls.Add(this.labelHeaderText);
        this.Controls.Add(this.labelHeaderBack);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(ResourceStrings.Get(-1027700886))));
        this.MinimumSize = new System.Drawing.Size(770, 600);
        this.Name = ResourceStrings.Get(-1027700869);
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = ResourceStrings.Get(-1027699809);
        this.Load += new System.EventHandler(this.SettingsForm2_Load);
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
        ((System.ComponentModel.ISupportInitialize)(this.pictureHeader)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.groupItems)).EndInit();
        this.groupItems.ResumeLayout(false);
        this.groupItems.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.comboSource.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.textTarget.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.textCaption.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.textDescription.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.groupPreview)).EndInit();
        this.groupPreview.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.groupOptions)).EndInit();
        this.groupOptions.ResumeLayout(false);
        this.groupOptions.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.textShadowFile.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.spinImageQuality.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.textArrowFile.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.textSeparatorFile.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.checkShadows.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboPlacement.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.checkArrows.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.groupOutput)).EndInit();
        this.groupOutput.ResumeLayout(false);
        this.groupOutput.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.checkOverwrite.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboImageType.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.textDestinationFolder.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.groupAppearance)).EndInit();
        this.groupAppearance.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
        this.tabControl.ResumeLayout(false);
        this.tabPageTitle.ResumeLayout(false);
        this.tabPageTitle.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.spinBorder.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.spinRadius.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.spinTitleFontSize.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.colorTitleBackground.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.colorTitle.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.spinTitleHeight.Properties)).EndInit();
        this.tabPageFont.ResumeLayout(false);
        this.tabPageFont.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.colorFont.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.spinFontSize.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboFont.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.colorShadow.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.colorBackground.Properties)).EndInit();
        this.tabPageText.ResumeLayout(false);
        this.tabPageText.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.colorText.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.spinTextFontSize.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboTextFont.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.colorTextShadow.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.colorTextBackground.Properties)).EndInit();
        this.ResumeLayout(false);
    }

    #endregion
    #region Private Methods
    #region Form Initialization And Exiting Methods

    //-------------------------------------------------------------------
    /// <summary>
    /// Creates and initializes the form.
    /// Form_Load event handler.
    /// </summary>
    /// <returns>N/A</returns>
    //-------------------------------------------------------------------
    private void SettingsForm2_Load( object sender, EventArgs e ) 
    {
        // Font choices are the names of the installed font families. The style sheet's family
        // names are later selected from this list by name, so a stored name must match an
        // installed family to be shown.
        this.comboFont.Properties.Items.Clear();
        foreach (FontFamily fontFamily in FontFamily.Families)
        {
            this.comboFont.Properties.Items.Add(fontFamily.Name);
        }
        this.comboTextFont.Properties.Items.Clear();
        // The text font box gets a copy of the same entries, so both font boxes offer identical
        // choices.
        this.comboTextFont.Properties.Items.AddRange(this.comboFont.Properties.Items);
        this.comboSource.Properties.Items.Clear();
        // The first source choice is an empty string. Entries created with an empty source, as
        // btnAdd_Click does, match it when selected.
        this.comboSource.Properties.Items.Add(String.Empty);
        // The named sources follow the empty first choice. comboSource_SelectedIndexChanged stores
        // the selected string itself, not its position, in the entry or item.
        this.comboSource.Properties.Items.Add(ResourceStrings.Get(-1027700858));
        this.comboSource.Properties.Items.Add(ResourceStrings.Get(-1027700837));
        this.comboSource.Properties.Items.Add(ResourceStrings.Get(-1027700819));
        this.comboSource.Properties.Items.Add(ResourceStrings.Get(-1027700831));
        // No tree node exists yet, because RefreshTreeView has not run, so the source handler
        // raised by this selection finds no selected node and writes nothing.
        this.comboSource.SelectedIndex = 0;
        // Placement has two choices. The second is the one matched to Vertical here and in
        // transferForm, and anything else counts as Horizontal.
        this.comboPlacement.Properties.Items.Clear();
        this.comboPlacement.Properties.Items.Add(ResourceStrings.Get(-1027700812));
        this.comboPlacement.Properties.Items.Add(ResourceStrings.Get(-1027700795));
        this.comboPlacement.SelectedIndex = 0;
        // Positions 0 to 3 are turned into Bmp, Gif, Jpeg and Png by toImageEnum, so the order of
        // these four additions must stay in step with that switch.
        this.comboImageType.Properties.Items.Clear();
        this.comboImageType.Properties.Items.Add(ResourceStrings.Get(-1027700780));
        this.comboImageType.Properties.Items.Add(ResourceStrings.Get(-1027700758));
        this.comboImageType.Properties.Items.Add(ResourceStrings.Get(-1027700768));
        this.comboImageType.Properties.Items.Add(ResourceStrings.Get(-1027700745));
        // Position 1, which toImageEnum treats as Gif, is only a starting choice; the stored index
        // replaces it a few lines below.
        this.comboImageType.SelectedIndex = 1;
        // Builds the tree before any node is selected. Selecting the first root then runs
        // treeView_AfterSelect, which sets currentNode and fills the detail boxes from that item's
        // normal part.
        this.RefreshTreeView();
        // When no item has a normal part the tree stays empty, currentNode stays null and the
        // detail boxes keep their designer state.
        if (this.treeViewItems.Nodes.Count >= 1)
        {
            this.treeViewItems.SelectedNode = this.treeViewItems.Nodes[0];
        }

        // Only Vertical selects the second choice. Every other placement value shows the first,
        // and saving it again stores Horizontal.
        switch (this.model.GetSession().GetStyleSheet().GetAlignment())
        {
            case Button_Shop.Globals.Placement.Vertical:
                this.comboPlacement.SelectedItem = ResourceStrings.Get(-1027700795);
                break;

            default:
                this.comboPlacement.SelectedItem = ResourceStrings.Get(-1027700812);
                break;
        }

        // Style-sheet values go into the editors one to one. transferForm writes the same
        // properties back in the same pairs, so a setting added here needs its matching setter
        // there or its edits are lost.
        this.textDestinationFolder.Text = this.model.GetSession().GetStyleSheet().GetOutputFolder();
        // The stored index is applied as a position and replaces the starting choice of 1 set
        // above.
        this.comboImageType.SelectedIndex = this.model.GetSession().GetStyleSheet().GetImageTypeIndex();
        this.spinImageQuality.EditValue = this.model.GetSession().GetStyleSheet().GetPrimaryBorderWidth();
        this.textSeparatorFile.Text = this.model.GetSession().GetStyleSheet().GetSeparatorImageFile();
        this.textArrowFile.Text = this.model.GetSession().GetStyleSheet().GetArrowImageFile();
        this.textShadowFile.Text = this.model.GetSession().GetStyleSheet().GetShadowImageFile();
        this.checkArrows.Checked = this.model.GetSession().GetStyleSheet().GetShowArrows();
        this.checkShadows.Checked = this.model.GetSession().GetStyleSheet().GetShowShadows();
        // Enabling follows the check boxes just set, the same rule the two CheckedChanged handlers
        // keep while the form is open.
        this.textArrowFile.Enabled = this.checkArrows.Checked;
        this.textShadowFile.Enabled = this.checkShadows.Checked;
        this.spinBorder.EditValue = this.model.GetSession().GetStyleSheet().GetTitleBorderWidth();
        this.colorTitleBackground.EditValue = this.model.GetSession().GetStyleSheet().GetTitleBackColor();
        this.spinRadius.EditValue = this.model.GetSession().GetStyleSheet().GetTitleCornerRadius();
        this.colorTitle.EditValue = this.model.GetSession().GetStyleSheet().GetTitleColor();
        this.spinTitleHeight.EditValue = this.model.GetSession().GetStyleSheet().GetTertiaryMargin();
        this.spinTitleFontSize.EditValue = this.model.GetSession().GetStyleSheet().GetTitleFontSize();
        // The family is matched against the installed family names loaded at the top of this
        // method.
        this.comboFont.SelectedItem = this.model.GetSession().GetStyleSheet().GetFontFamily();
        this.spinFontSize.EditValue = this.model.GetSession().GetStyleSheet().GetFontSize();
        this.checkBold.Checked = this.model.GetSession().GetStyleSheet().GetBold();
        this.checkItalic.Checked = this.model.GetSession().GetStyleSheet().GetItalic();
        this.checkUnderline.Checked = this.model.GetSession().GetStyleSheet().GetUnderline();
        this.colorFont.EditValue = this.model.GetSession().GetStyleSheet().GetFontColor();
        this.colorBackground.EditValue = this.model.GetSession().GetStyleSheet().GetBackColor();
        this.colorShadow.EditValue = this.model.GetSession().GetStyleSheet().GetShadowColor();
        this.comboTextFont.SelectedItem = this.model.GetSession().GetStyleSheet().GetTextFontFamily();
        this.spinTextFontSize.EditValue = this.model.GetSession().GetStyleSheet().GetTextFontSize();
        this.checkTextBold.Checked = this.model.GetSession().GetStyleSheet().GetTextBold();
        this.checkTextItalic.Checked = this.model.GetSession().GetStyleSheet().GetTextItalic();
        this.checkTextUnderline.Checked = this.model.GetSession().GetStyleSheet().GetTextUnderline();
        this.colorText.EditValue = this.model.GetSession().GetStyleSheet().GetTextColor();
        this.colorTextBackground.EditValue = this.model.GetSession().GetStyleSheet().GetTextBackColor();
        this.colorTextShadow.EditValue = this.model.GetSession().GetStyleSheet().GetTextShadowColor();
        // Overwrite starts checked on each opening whatever the last export used, because
        // transferForm does not store it.
        this.checkOverwrite.Checked = true;
    }

    //-------------------------------------------------------------------
    /// <summary>
    /// Stores the form values in the page when the form is closing, unless it was cancelled.
    /// </summary>
    /// <returns></returns>
    //-------------------------------------------------------------------
    private void OnFormClosing( object sender, FormClosingEventArgs e )
    {
        // Cancel, Escape and the window's close box leave the page as it was. Tree edits are
        // already applied directly as they happen.
        if (this.DialogResult != DialogResult.Cancel)
            this.transferForm();
    }

    //-------------------------------------------------------------------
    /// <summary>
    /// Adds the entries of an item to the tree by recursing.
    /// </summary>
    /// <param name="parentNode">The tree node at the level above this one.</param>
    /// <param name="children">The children items at this level.</param>
    /// <returns>N/A</returns>
    //-------------------------------------------------------------------
    private void AddEntriesToTree( TreeNode parentNode, ArrayList children )
    {
        // Builds one node per entry in list order, so each new node's Index equals its entry's
        // position in children, the rule FindNode depends on. Nodes built here carry no Tag; only
        // roots hold their item.
        TreeNode newNode = null;

        // The foreach cast throws if the list holds anything other than EntryNode objects.
        foreach (EntryNode child in children)
        {
            newNode = new TreeNode();
            newNode.Text = child.GetName();
            newNode.SelectedImageIndex = 0;
            newNode.ImageIndex = 0;
            parentNode.Nodes.Add(newNode);

            // Only entries that have children recurse; a leaf entry gets no child nodes.
            if (child.GetChildren().Count != 0)
            {
                // The last node in parentNode.Nodes is the one just added, so the recursion attaches
                // grandchildren under the right parent.
                this.AddEntriesToTree(parentNode.Nodes[parentNode.Nodes.Count - 1], child.GetChildren());
            }
        }
    }
    //-------------------------------------------------------------------
    /// <summary>
    /// Stores the edited label as the name of the entry.
    /// treeView_AfterLabelEdit event handler.
    /// </summary>
    /// <returns>N/A</returns>
    //-------------------------------------------------------------------
    private void treeView_AfterLabelEdit( object sender, NodeLabelEditEventArgs e )
    {
        // Writes a rename made directly in the tree back into the entry. It also keeps the caption
        // box in step when the renamed node is the selected one.
        StyledItem item = null;
        ArrayList children = null;
        ArrayList container = null;
        EntryNode entry = null;

        // Skipped while the detail boxes are being filled from a selection.
        if (e.Node == null || this.updating)
        {
            return;
        }

        this.FindNode( e.Node, ref item, ref children, ref entry, ref container );

        // A root node has no entry. Its new label stays only in the tree, and the caption of the
        // item's normal part is not changed, so a rebuild shows the old caption again.
        if (entry == null)
        {
            return;
        }

        // e.Label is null when the edit is cancelled or the text is left unchanged, and the entry
        // keeps its name then.
        if (e.Label == null)
        {
            return;
        }
        entry.SetName(e.Label);

        // Keeps the stored name from ending up null, falling back to an empty name.
        if (entry.GetName() == null)
        {
            entry.SetName(String.Empty);
        }

        // This assignment is not wrapped in updating, so textCaption_EditValueChanging also runs.
        // It stores the same name in the entry again and sets currentNode's text, which here is
        // the renamed node.
        if (e.Node == this.treeViewItems.SelectedNode)
        {
            this.textCaption.Text = entry.GetName();
        }
    }
    //-------------------------------------------------------------------
    /// <summary>
    /// This method finds the entry the event originated from and shows its values.
    /// treeView_AfterSelect event handler.
    /// </summary>
    /// <returns>N/A</returns>
    //-------------------------------------------------------------------
    private void treeView_AfterSelect( object sender, TreeViewEventArgs e )
    {
        // Copies the selected node's values into the four detail boxes and sets which of them may
        // be edited.
        StyledItem item = null;
        ArrayList children = null;
        ArrayList container = null;
        EntryNode entry = null;

        // A cleared selection drops currentNode, so caption edits then rename no tree node.
        if (this.treeViewItems.SelectedNode == null)
        {
            this.currentNode = null;
            return;
        }

        this.currentNode = this.treeViewItems.SelectedNode;

        this.FindNode( this.treeViewItems.SelectedNode, ref item, ref children, ref entry, ref container );

        // A root node edits its item's normal part. The caption is blanked and disabled, while
        // description, target and source show and edit the link values of GetNormal(), where the
        // three change handlers write them back.
        if (entry == null)
        {
            // updating is raised around the assignments so the change handlers they trigger return
            // before writing back the values they are being loaded with.
            this.updating = true;
            this.textCaption.Text = String.Empty;
            this.textDescription.Text = item.GetNormal().LinkDescription();
            this.textTarget.Text = item.GetNormal().LinkTarget();
            // SelectedItem is matched by value. An empty link source selects the empty first
            // choice added in SettingsForm2_Load.
            this.comboSource.SelectedItem = item.GetNormal().LinkSource();
            this.updating = false;
            this.textCaption.Enabled = false;
            this.textDescription.Enabled = true;
            this.textTarget.Enabled = true;
            this.comboSource.Enabled = true;
            return;
        }

        // The same guard applies while an entry's values are loaded.
        this.updating = true;
        this.textCaption.Text = entry.GetName();
        this.textDescription.Text = entry.GetDescription();
        this.textTarget.Text = entry.GetTarget();
        this.comboSource.SelectedItem = entry.GetSource();
        this.updating = false;

        // Separator entries are shown read-only. Every detail box is disabled, matching the rename
        // block in treeView_BeforeLabelEdit.
        if (entry.IsSeparator() == true)
        {
            this.textCaption.Enabled = false;
            this.textDescription.Enabled = false;
            this.textTarget.Enabled = false;
            this.comboSource.Enabled = false;
            return;
        }

        // An ordinary entry can edit all four boxes, including the caption, whose handler renames
        // both the entry and its node.
        this.textCaption.Enabled = true;
        this.textDescription.Enabled = true;
        this.textTarget.Enabled = true;
        this.comboSource.Enabled = true;
    }
    //-------------------------------------------------------------------
    /// <summary>
    /// Prevents separator entries from being renamed.
    /// treeView_BeforeLabelEdit event handler.
    /// </summary>
    /// <returns>N/A</returns>
    //-------------------------------------------------------------------
    private void treeView_BeforeLabelEdit( object sender, NodeLabelEditEventArgs e )
    {
        // Runs before the tree enters label edit, which LabelEdit allows on every node. This
        // includes the edit btnAdd_Click starts with BeginEdit.
        StyledItem item = null;
        ArrayList children = null;
        ArrayList container = null;
        EntryNode entry = null;

        // Renames are not checked while the detail boxes are being filled.
        if (e.Node == null || this.updating)
        {
            return;
        }

        this.FindNode( e.Node, ref item, ref children, ref entry, ref container );

        // Renaming is refused only for separator entries. Top-level nodes and ordinary entries may
        // enter label edit.
        if (entry != null && entry.IsSeparator() == true)
        {
            e.CancelEdit = true;
        }
    }
    //-------------------------------------------------------------------
    /// <summary>
    /// Finds the item and entry that belong to a tree node.
    /// </summary>
    /// <param name="treeNode">The current treeview node selected.</param>
    /// <param name="item">The item that will be returned.</param>
    /// <param name="children">The children of the found entry or item.</param>
    /// <param name="entry">The entry found, or null for a top level item.</param>
    /// <param name="container">The list that holds the found entry.</param>
    /// <returns>N/A</returns>
    //-------------------------------------------------------------------
    private void FindNode( TreeNode treeNode, ref StyledItem item, ref ArrayList children, ref EntryNode entry, ref ArrayList container )
    {
        // Collects the node's own Index and then each ancestor's Index up to the root, so the list
        // starts at the node and ends at the top level.
        TreeNode baseNode = null;
        ArrayList path = new ArrayList();
        path.Add(treeNode.Index);

        baseNode = treeNode;
        while (baseNode.Parent != null)
        {
            baseNode = baseNode.Parent;
            path.Add(baseNode.Index);
        }
        // After the reverse, element 0 is the root's position in the tree and the last element is
        // the node's own position among its siblings.
        path.Reverse();

        // The top-level node holds its page item, as RefreshTreeView put it there, since items
        // without a primary entry have no node and the indexes need not match.
        item = (StyledItem)baseNode.Tag;

        // A path of length 1 is a top-level item. There is no entry and no holding list, so
        // entry and container come back null and children holds the item's children.
        if (path.Count == 0 || path.Count == 1)
        {
            children = item.GetChildren();
            container = null;
            entry = null;
            return;
        }

        // The walk starts from the item's children and skips path[0], the root's place in the
        // tree, because the item already came from the root's Tag.
        children = item.GetChildren();
        // Descends one level per path entry. For path [2, 0, 3] the loop ends with entry set to
        // items[2].children[0].children[3], container set to items[2].children[0].children, and
        // children set to that entry's own children.
        for (int index = 1; index < path.Count; index++)
        {
            // Precondition: each node's Index must be a valid position in its parent's children
            // list. A tree that has drifted from the lists makes this index go out of range or
            // pick the wrong entry.
            entry = (EntryNode)children[(int)path[index]];
            container = children;
            children = ((EntryNode)children[(int)path[index]]).GetChildren();
        }
    }

    #endregion
    #region Events

    //-------------------------------------------------------------------
    /// <summary>
    /// Sets the location of the output folder.
    /// </summary>
    /// <returns></returns>
    //-------------------------------------------------------------------
    private void textDestinationFolder_ButtonClick( object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e )
    {
        // Only button 0, the single browse button given to this box, is handled.
        if (e.Button.Index == 0)
        {
            this.choosefolderdialog.Description = ResourceStrings.Get(-1027701235);
            this.choosefolderdialog.ShowNewFolderButton = true;

            // Cancelling the folder dialog keeps the current folder.
            if (this.choosefolderdialog.ShowDialog() == DialogResult.OK)
            {
                this.textDestinationFolder.Text = this.choosefolderdialog.SelectedPath;
            }
        }
    }
    //-------------------------------------------------------------------
    /// <summary>
    /// Validates the form and exports the page.
    /// </summary>
    /// <returns></returns>
    //-------------------------------------------------------------------
    private void btnFinish_Click( object sender, EventArgs e )
    {
        // Gif is only a starting value; toImageEnum replaces it before the export.
        Button_Shop.Globals.ImageKind imageKind = Button_Shop.Globals.ImageKind.Gif;

        // An empty folder stops with a message before anything is written to the style sheet or
        // exported.
        if (this.textDestinationFolder.Text.Length == 0)
        {
            XtraMessageBox.Show(ResourceStrings.Get(-1027701194), Button_Shop.Globals.FormText, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return;
        }

        // transferForm runs first so the style sheet passed to ExportPage holds the current editor
        // values.
        this.transferForm();
        imageKind = this.toImageEnum(this.comboImageType.SelectedIndex);
        // Exports into the chosen folder and honours the overwrite check box. btnFinish has no
        // DialogResult, so the form stays open afterwards; closing it later with anything but
        // Cancel stores the values again.
        this.model.ExportPage(this.model.GetSession().GetStyleSheet(), this.textDestinationFolder.Text, imageKind, this.checkOverwrite.Checked);

        // The success message shows whenever ExportPage returns without throwing.
        XtraMessageBox.Show(ResourceStrings.Get(-1027701127), Button_Shop.Globals.FormText, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
    }

    //-------------------------------------------------------------------
    /// <summary>
    /// Exports the page to a temporary folder and shows it in the preview.
    /// </summary>
    /// <returns></returns>
    //-------------------------------------------------------------------
    private void btnTestCode_Click( object sender, System.EventArgs e )
    {
        // Previews the page in three steps. It saves the editors into the style sheet, exports
        // into a fresh folder under the temp path, and then points the browser at a file inside
        // that folder.
        string tempPath = String.Empty;
        Button_Shop.Globals.ImageKind imageKind = Button_Shop.Globals.ImageKind.Gif;

        // The style sheet is updated even for a preview, so a later Cancel does not undo values
        // already written here.
        this.transferForm();
        // The browser is stopped before the old preview folder is deleted and written again.
        this.webBrowser1.Stop();

        tempPath = System.IO.Path.GetTempPath();
        // The suffix string is appended only when the temp path does not already end with it, so
        // it is never added twice.
        if (!tempPath.EndsWith(ResourceStrings.Get(-1027701739)))
        {
            tempPath = tempPath + ResourceStrings.Get(-1027701739);
        }
        // The preview folder is named from the temp path, the form text and a fixed suffix string,
        // so each preview reuses the same folder.
        tempPath = tempPath + Button_Shop.Globals.FormText + ResourceStrings.Get(-1027701715);

        try
        {
            // An earlier preview folder is removed with its contents. A failure is ignored, and
            // the export then goes into the folder as it stands.
            if (Directory.Exists(tempPath))
            {
                Directory.Delete(tempPath, true);
            }
        }
        catch (Exception) { }

        try
        {
            // CreateDirectory does nothing when the folder already exists; any error is ignored
            // here as well, and ExportPage still runs.
            Directory.CreateDirectory(tempPath);
        }
        catch (Exception) { }

        // Uses the same box-position mapping as the Finish export.
        imageKind = this.toImageEnum(this.comboImageType.SelectedIndex);
        // The preview export always passes false for the overwrite flag, whatever the check box says.
        this.model.ExportPage(this.model.GetSession().GetStyleSheet(), tempPath, imageKind, false);

        // The browser opens a fixed file name inside the preview folder. GetTempPath returns an
        // absolute path, which the Uri constructor requires.
        this.webBrowser1.Url = new Uri(tempPath + ResourceStrings.Get(-1027701698));
    }

    //-------------------------------------------------------------------
    /// <summary>
    /// Text change event handler.
    /// </summary>
    /// <returns></returns>
    //-------------------------------------------------------------------
    private void textCaption_EditValueChanging( object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e )
    {
        // Runs on every change of the caption box, so the entry's name and the node's text follow
        // each keystroke.
        StyledItem item = null;
        ArrayList children = null;
        ArrayList container = null;
        EntryNode entry = null;

        // Skipped while treeView_AfterSelect fills the box, so loading a selection does not rename
        // it.
        if (this.treeViewItems.SelectedNode == null || this.updating)
        {
            return;
        }

        this.FindNode(this.treeViewItems.SelectedNode, ref item, ref children, ref entry, ref container);

        // Root nodes are skipped; treeView_AfterSelect keeps their caption box disabled.
        if (entry == null)
        {
            return;
        }

        // e.NewValue is the value about to be set. The cast assumes the box holds a string or
        // null.
        entry.SetName((String)e.NewValue);

        // currentNode is the node recorded by treeView_AfterSelect, the same node as SelectedNode
        // after any selection.
        if (this.currentNode != null)
        {
            this.currentNode.Text = (String)e.NewValue;
        }
    }
    //-------------------------------------------------------------------
    /// <summary>
    /// Text change event handler.
    /// </summary>
    /// <returns></returns>
    //-------------------------------------------------------------------
    private void textDescription_EditValueChanging( object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e )
    {
        // Sends the description to the entry, or for a root node to the link description of the
        // item's normal part. That is where treeView_AfterSelect read it from.
        StyledItem item = null;
        ArrayList children = null;
        ArrayList container = null;
        EntryNode entry = null;

        if (this.treeViewItems.SelectedNode == null || this.updating)
        {
            return;
        }

        this.FindNode(this.treeViewItems.SelectedNode, ref item, ref children, ref entry, ref container);

        if (entry == null)
        {
            item.GetNormal().LinkDescription((String)e.NewValue);
            return;
        }

        entry.SetDescription((String)e.NewValue);
    }
    //-------------------------------------------------------------------
    /// <summary>
    /// Text change event handler.
    /// </summary>
    /// <returns></returns>
    //-------------------------------------------------------------------
    private void textTarget_EditValueChanging( object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e )
    {
        // Routes the target the same way as the description: root nodes write the normal part's
        // link target, entries their own target.
        StyledItem item = null;
        ArrayList children = null;
        ArrayList container = null;
        EntryNode entry = null;

        if (this.treeViewItems.SelectedNode == null || this.updating)
        {
            return;
        }

        this.FindNode(this.treeViewItems.SelectedNode, ref item, ref children, ref entry, ref container);

        if (entry == null)
        {
            item.GetNormal().LinkTarget((String)e.NewValue);
            return;
        }

        entry.SetTarget((String)e.NewValue);
    }
    //-------------------------------------------------------------------
    /// <summary>
    /// Selection change event handler.
    /// </summary>
    /// <returns></returns>
    //-------------------------------------------------------------------
    private void comboSource_SelectedIndexChanged( object sender, System.EventArgs e )
    {
        // Stores the selected source string rather than its position. Root nodes write the normal
        // part's link source, and entries write their own source.
        StyledItem item = null;
        ArrayList children = null;
        ArrayList container = null;
        EntryNode entry = null;

        if (this.treeViewItems.SelectedNode == null || this.updating)
        {
            return;
        }

        this.FindNode(this.treeViewItems.SelectedNode, ref item, ref children, ref entry, ref container);

        if (entry == null)
        {
            // The cast needs SelectedItem to be a string or null. Every item added in
            // SettingsForm2_Load is a string.
            item.GetNormal().LinkSource((String)this.comboSource.SelectedItem);
            return;
        }

        entry.SetSource((String)this.comboSource.SelectedItem);
    }


    //-------------------------------------------------------------------
    /// <summary>
    /// Rebuilds the tree of items and their entries.
    /// </summary>
    /// <returns>N/A</returns>
    //-------------------------------------------------------------------
    private void RefreshTreeView()
    {
        // Rebuilds every node from the style sheet. Nodes.Clear drops the current selection, and
        // the expansion is restored below.
        ArrayList children = null;
        TreeNode newNode = null;

        this.treeViewItems.Nodes.Clear();
        // Leaves updating false whatever its state before the rebuild.
        this.updating = false;

        foreach (StyledItem item in this.model.GetSession().GetStyleSheet().GetItems())
        {
            // Only items with a normal part are shown, with that part's caption as the node text.
            if (item.GetNormal() != null)
            {
                newNode = new TreeNode();
                newNode.Text = item.GetNormal().Caption();
                newNode.SelectedImageIndex = 0;
                newNode.ImageIndex = 0;
                // FindNode reads this Tag to get the item back from any node below it.
                newNode.Tag = item;
                this.treeViewItems.Nodes.Add(newNode);

                children = item.GetChildren();
                this.AddEntriesToTree(this.treeViewItems.Nodes[this.treeViewItems.Nodes.Count - 1], children);
            }
        }

        // Every level is expanded after each rebuild.
        this.treeViewItems.ExpandAll();
    }

    //-------------------------------------------------------------------
    /// <summary>
    ///  Adds an unnamed entry to the selected node and starts editing its label.
    /// </summary>
    /// <returns></returns>
    //-------------------------------------------------------------------
    private void btnAdd_Click( object sender, System.EventArgs e )
    {
        // Appends a blank entry under the selected node, root or entry, and opens the new node for
        // renaming. treeView_AfterLabelEdit then stores the typed name.
        TreeNode selectedNode = this.treeViewItems.SelectedNode;
        TreeNode newNode = new TreeNode();
        StyledItem item = null;
        EntryNode entry = null;
        EntryNode newEntry = new EntryNode();
        ArrayList children = null;
        ArrayList container = null;

        // This text is replaced by an empty string before the node is added.
        newNode.Text = this.textCaption.Text;
        newNode.SelectedImageIndex = 0;
        newNode.ImageIndex = 0;

        // With no selection nothing is added, and the new node and entry are discarded.
        if (selectedNode != null )
        {
            this.FindNode( selectedNode, ref item, ref children, ref entry, ref container );

            newEntry.SetName(String.Empty);
            newEntry.SetTarget(String.Empty);
            newEntry.SetDescription(String.Empty);
            newEntry.SetSource(String.Empty);
            newEntry.SetComment(String.Empty);
            newEntry.SetIsSeparator(false);

            // children holds the entries of the selected node, so the new entry becomes its last
            // child. This matches the tree node appended below, which keeps positions aligned for
            // FindNode.
            children.Add( newEntry );
            newNode.Text = String.Empty;

            selectedNode.Nodes.Add(newNode);
            selectedNode.ExpandAll();
            // BeginEdit raises BeforeLabelEdit, which allows it because the entry is not a
            // separator. If the label edit is cancelled or left empty, AfterLabelEdit gets a null
            // label and the name stays empty.
            selectedNode.Nodes[selectedNode.Nodes.Count - 1].BeginEdit();
        }
    }
    //-------------------------------------------------------------------
    /// <summary>
    ///  Adds a separator entry to the selected node.
    /// </summary>
    /// <returns></returns>
    //-------------------------------------------------------------------
    private void btnAddSeparator_Click( object sender, System.EventArgs e )
    {
        // Works like btnAdd_Click, but the entry and node both take a fixed separator name and no
        // label edit is started.
        TreeNode selectedNode = this.treeViewItems.SelectedNode;
        TreeNode newNode = new TreeNode();
        StyledItem item = null;
        EntryNode entry = null;
        EntryNode newEntry = new EntryNode();
        ArrayList children = null;
        ArrayList container = null;

        newNode.Text = this.textCaption.Text;
        newNode.SelectedImageIndex = 0;
        newNode.ImageIndex = 0;

        if (selectedNode != null )
        {
            this.FindNode( selectedNode, ref item, ref children, ref entry, ref container );

            newEntry.SetName(ResourceStrings.Get(-1027701296));
            newEntry.SetTarget(String.Empty);
            newEntry.SetDescription(String.Empty);
            newEntry.SetSource(String.Empty);
            newEntry.SetComment(String.Empty);
            // Marking the entry as a separator makes it read-only and blocks renaming in the tree.
            newEntry.SetIsSeparator(true);

            children.Add( newEntry );
            // Node text and entry name use the same string, so the tree and the entry agree until
            // a rebuild.
            newNode.Text = ResourceStrings.Get(-1027701296);

            selectedNode.Nodes.Add(newNode);
            selectedNode.ExpandAll();
        }
    }
    //-------------------------------------------------------------------
    /// <summary>
    /// Deletes the selected entry, along with the ones in its hierarchy.
    /// </summary>
    /// <returns></returns>
    //-------------------------------------------------------------------
    private void btnDelete_Click( object sender, System.EventArgs e )
    {
        // Deletes the selected root item after a Yes/No question, or the selected entry at once.
        // In both cases the node and everything under it leave the tree.
        StyledItem item = null;
        ArrayList children = null;
        ArrayList container = null;
        EntryNode entry = null;

        if (this.treeViewItems.SelectedNode == null || this.updating)
        {
            return;
        }

        this.FindNode(this.treeViewItems.SelectedNode, ref item, ref children, ref entry, ref container);

        if (entry == null)
        {
            if (XtraMessageBox.Show(ResourceStrings.Get(-1027701274), Button_Shop.Globals.FormText, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            // Removing the item from the page list and the root node from the tree together keeps
            // the tree and the page in step.
            this.model.GetSession().GetStyleSheet().GetItems().Remove(item);
            // The item's parts are reset only after it has left the style sheet's item list.
            item.ResetParts();
            item = null;
            this.treeViewItems.Nodes.Remove(this.treeViewItems.SelectedNode);
            return;
        }

        // container is non-null for every entry, since FindNode sets it whenever it returns one.
        if (container != null)
        {
            container.Remove(entry);
            // The entry's children are reached only through the entry, so removing it from
            // container drops its whole subtree from the page.
            entry.Reset();
            entry = null;
            this.treeViewItems.Nodes.Remove(this.treeViewItems.SelectedNode);
        }
    }
    //-------------------------------------------------------------------
    /// <summary>
    /// Moves the selected item or entry up in the list.
    /// </summary>
    /// <returns></returns>
    //-------------------------------------------------------------------
    private void btnMoveUp_Click( object sender, System.EventArgs e )
    {
        // Moves the selected item or entry one place earlier in its own list and rebuilds the tree
        // from the lists.
        StyledItem item = null;
        ArrayList children = null;
        ArrayList container = null;
        EntryNode entry = null;
        int index = 0;

        if (this.treeViewItems.SelectedNode == null)
        {
            return;
        }

        this.FindNode(this.treeViewItems.SelectedNode, ref item, ref children, ref entry, ref container);

        // A root node moves its item within the style sheet's item list, where position 0 cannot
        // move up.
        if (entry == null && item != null)
        {
            index = this.model.GetSession().GetStyleSheet().GetItems().IndexOf(item);
            // For example, an item at position 2 is removed and inserted at 1, trading places with
            // the item that was at 1.
            if (index != -1 && index != 0)
            {
                this.model.GetSession().GetStyleSheet().GetItems().Remove(item);
                this.model.GetSession().GetStyleSheet().GetItems().Insert(index - 1, item);
                // The rebuild leaves no node selected, so the moved node must be selected again
                // before it can move further.
                this.RefreshTreeView();
            }
            return;
        }

        // container is non-null here because entry is non-null, so the selection is an entry.
        index = container.IndexOf(entry);
        // Entries move only among their siblings. Position 0 stays put; otherwise Remove then
        // Insert at index - 1 trades places with the previous sibling.
        if (index != -1 && index != 0)
        {
            container.Remove(entry);
            container.Insert(index - 1, entry);
            this.RefreshTreeView();
        }
    }
    //-------------------------------------------------------------------
    /// <summary>
    /// Moves the selected item or entry down in the list.
    /// </summary>
    /// <returns></returns>
    //-------------------------------------------------------------------
    private void btnMoveDown_Click( object sender, System.EventArgs e )
    {
        // Mirror of btnMoveUp_Click that moves the selection one place toward the end of its list.
        StyledItem item = null;
        ArrayList children = null;
        ArrayList container = null;
        EntryNode entry = null;
        int index = 0;

        if (this.treeViewItems.SelectedNode == null)
        {
            return;
        }

        this.FindNode(this.treeViewItems.SelectedNode, ref item, ref children, ref entry, ref container);

        if (entry == null && item != null)
        {
            index = this.model.GetSession().GetStyleSheet().GetItems().IndexOf(item);
            // The last position cannot move down. In a list of 4, an item at 3 stays put and one
            // at 1 goes to 2.
            if (index != -1 && index != this.model.GetSession().GetStyleSheet().GetItems().Count - 1)
            {
                this.model.GetSession().GetStyleSheet().GetItems().Remove(item);
                // After Remove the list is one shorter. For [A, B, C, D], moving B removes it to
                // give [A, C, D], and Insert at 2 gives [A, C, B, D].
                this.model.GetSession().GetStyleSheet().GetItems().Insert(index + 1, item);
                this.RefreshTreeView();
            }
            return;
        }

        index = container.IndexOf(entry);
        // The same last-position rule and Remove/Insert step apply to an entry within its sibling
        // list.
        if (index != -1 && index != container.Count - 1)
        {
            container.Remove(entry);
            container.Insert(index + 1, entry);
            this.RefreshTreeView();
        }
    }

    //-------------------------------------------------------------------
    /// <summary>
    /// Selects an image file or restores the default one.
    /// </summary>
    /// <returns></returns>
    //-------------------------------------------------------------------
    private void textArrowFile_ButtonClick( object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e )
    {
        // Button 0 browses for a file. Filter, default extension and file name are reset each time
        // because the dialog is shared with the separator and shadow boxes.
        if (e.Button.Index == 0)
        {
            this.selectFileDialog.Filter = ResourceStrings.Get(-1027701096);
            this.selectFileDialog.DefaultExt = ResourceStrings.Get(-1027700758);
            this.selectFileDialog.FileName = String.Empty;
            // Cancelling the file dialog keeps the current path.
            if (this.selectFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.textArrowFile.Text = this.selectFileDialog.FileName;
            }
        }

        // Button 1 restores a fixed default file name string, the same one the separator and
        // shadow boxes use.
        if (e.Button.Index == 1)
        {
            this.textArrowFile.Text = ResourceStrings.Get(-1027701309);
        }
    }
    //-------------------------------------------------------------------
    /// <summary>
    /// Selects an image file or restores the default one.
    /// </summary>
    /// <returns></returns>
    //-------------------------------------------------------------------
    private void textSeparatorFile_ButtonClick( object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e )
    {
        // Same browse and restore buttons as the arrow box, for the separator file.
        if (e.Button.Index == 0)
        {
            this.selectFileDialog.Filter = ResourceStrings.Get(-1027701096);
            this.selectFileDialog.DefaultExt = ResourceStrings.Get(-1027700758);
            this.selectFileDialog.FileName = String.Empty;
            if (this.selectFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.textSeparatorFile.Text = this.selectFileDialog.FileName;
            }
        }

        if (e.Button.Index == 1)
        {
            this.textSeparatorFile.Text = ResourceStrings.Get(-1027701309);
        }
    }
    //-------------------------------------------------------------------
    /// <summary>
    /// Selects an image file or restores the default one.
    /// </summary>
    /// <returns></returns>
    //-------------------------------------------------------------------
    private void textShadowFile_ButtonClick( object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e )
    {
        // Same browse and restore buttons as the arrow box, for the shadow file.
        if (e.Button.Index == 0)
        {
            this.selectFileDialog.Filter = ResourceStrings.Get(-1027701096);
            this.selectFileDialog.DefaultExt = ResourceStrings.Get(-1027700758);
            this.selectFileDialog.FileName = String.Empty;
            if (this.selectFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.textShadowFile.Text = this.selectFileDialog.FileName;
            }
        }

        if (e.Button.Index == 1)
        {
            this.textShadowFile.Text = ResourceStrings.Get(-1027701309);
        }
    }

    //-------------------------------------------------------------------
    /// <summary>
    /// Enable/disable the file specification text box.
    /// </summary>
    /// <returns></returns>
    //-------------------------------------------------------------------
    private void checkArrows_CheckedChanged( object sender, EventArgs e )
    {
        // The event fires only when Checked actually changes, so the load sets the box's state
        // itself.
        this.textArrowFile.Enabled = this.checkArrows.Checked;
    }
    //-------------------------------------------------------------------
    /// <summary>
    /// Enable/disable the file specification text box.
    /// </summary>
    /// <returns></returns>
    //-------------------------------------------------------------------
    private void checkShadows_CheckedChanged( object sender, EventArgs e )
    {
        // Same rule as the arrow box: the shadow file box can be used only while its check box is
        // checked.
        this.textShadowFile.Enabled = this.checkShadows.Checked;
    }

    //-------------------------------------------------------------------
    /// <summary>
    /// Cancel button event handler.
    /// </summary>
    /// <returns></returns>
    //-------------------------------------------------------------------
    private void btnCancel_Click( object sender, EventArgs e ) 
    {
        // Closing here still raises FormClosing, which leaves the page unchanged for Cancel.
        this.DialogResult = DialogResult.Cancel;
        this.Close();
    }

    /// <summary>
    /// Button 1 is the glyph button added beside the drop-down; it opens the model's color picker,
    /// seeded with the current color. A Transparent result is taken as no choice and leaves the
    /// editor unchanged.
    /// </summary>
    private void colorTitle_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
    {
        if (e.Button.Index == 1)
        {
            // The cast needs EditValue to hold a Color. The designer starts each color editor at
            // Color.Empty, and load sets the style sheet's color.
            Color color = this.model.PickColor((Color)this.colorTitle.EditValue);
            if (color != Color.Transparent)
            {
                this.colorTitle.EditValue = color;
            }
        }
    }

    /// <summary>
    /// Same picker flow as colorTitle_ButtonClick, for the title background color.
    /// </summary>
    private void colorTitleBackground_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
    {
        if (e.Button.Index == 1)
        {
            Color color = this.model.PickColor((Color)this.colorTitleBackground.EditValue);
            if (color != Color.Transparent)
            {
                this.colorTitleBackground.EditValue = color;
            }
        }
    }

    /// <summary>
    /// Same picker flow as colorTitle_ButtonClick, for the background color.
    /// </summary>
    private void colorBackground_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
    {
        if (e.Button.Index == 1)
        {
            Color color = this.model.PickColor((Color)this.colorBackground.EditValue);
            if (color != Color.Transparent)
            {
                this.colorBackground.EditValue = color;
            }
        }
    }

    /// <summary>
    /// Same picker flow as colorTitle_ButtonClick, for the font color.
    /// </summary>
    private void colorFont_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
    {
        if (e.Button.Index == 1)
        {
            Color color = this.model.PickColor((Color)this.colorFont.EditValue);
            if (color != Color.Transparent)
            {
                this.colorFont.EditValue = color;
            }
        }
    }

    /// <summary>
    /// Same picker flow as colorTitle_ButtonClick, for the shadow color.
    /// </summary>
    private void colorShadow_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
    {
        if (e.Button.Index == 1)
        {
            Color color = this.model.PickColor((Color)this.colorShadow.EditValue);
            if (color != Color.Transparent)
            {
                this.colorShadow.EditValue = color;
            }
        }
    }

    /// <summary>
    /// Same picker flow as colorTitle_ButtonClick, for the text background color.
    /// </summary>
    private void colorTextBackground_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
    {
        if (e.Button.Index == 1)
        {
            Color color = this.model.PickColor((Color)this.colorTextBackground.EditValue);
            if (color != Color.Transparent)
            {
                this.colorTextBackground.EditValue = color;
            }
        }
    }

    /// <summary>
    /// Same picker flow as colorTitle_ButtonClick, for the text color.
    /// </summary>
    private void colorText_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
    {
        if (e.Button.Index == 1)
        {
            Color color = this.model.PickColor((Color)this.colorText.EditValue);
            if (color != Color.Transparent)
            {
                this.colorText.EditValue = color;
            }
        }
    }

    /// <summary>
    /// Same picker flow as colorTitle_ButtonClick, for the text shadow color.
    /// </summary>
    private void colorTextShadow_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
    {
        if (e.Button.Index == 1)
        {
            Color color = this.model.PickColor((Color)this.colorTextShadow.EditValue);
            if (color != Color.Transparent)
            {
                this.colorTextShadow.EditValue = color;
            }
        }
    }
    #endregion


    //-------------------------------------------------------------------
    /// <summary>
    /// Copies the values of the form into the page.
    /// </summary>
    //-------------------------------------------------------------------
    private void transferForm()
    {
        // Writes every editor back into the style sheet, in the same pairs the load reads,
        // overwriting each property whether or not it was edited.
        String placement = (String)this.comboPlacement.SelectedItem;

        // Only the second placement choice stores Vertical; a null selection or any other choice
        // stores Horizontal.
        if (placement == ResourceStrings.Get(-1027700795))
        {
            this.model.GetSession().GetStyleSheet().SetAlignment(Button_Shop.Globals.Placement.Vertical);
        }
        else
        {
            this.model.GetSession().GetStyleSheet().SetAlignment(Button_Shop.Globals.Placement.Horizontal);
        }

        this.model.GetSession().GetStyleSheet().SetOutputFolder(this.textDestinationFolder.Text);
        // The raw box position is stored, not an image kind; toImageEnum converts it at export
        // time.
        this.model.GetSession().GetStyleSheet().SetImageTypeIndex(this.comboImageType.SelectedIndex);
        // Each spin box's EditValue is unboxed as decimal and then converted to int. The boxes
        // accept whole numbers up to 100, so the value fits.
        this.model.GetSession().GetStyleSheet().SetPrimaryBorderWidth((int)(decimal)this.spinImageQuality.EditValue);
        this.model.GetSession().GetStyleSheet().SetSeparatorImageFile(this.textSeparatorFile.Text);
        this.model.GetSession().GetStyleSheet().SetArrowImageFile(this.textArrowFile.Text);
        this.model.GetSession().GetStyleSheet().SetShadowImageFile(this.textShadowFile.Text);
        this.model.GetSession().GetStyleSheet().SetShowArrows(this.checkArrows.Checked);
        this.model.GetSession().GetStyleSheet().SetShowShadows(this.checkShadows.Checked);
        this.model.GetSession().GetStyleSheet().SetTitleBorderWidth((int)(decimal)this.spinBorder.EditValue);
        // Color editors are unboxed as Color, so each must hold a Color value here.
        this.model.GetSession().GetStyleSheet().SetTitleBackColor((Color)this.colorTitleBackground.EditValue);
        this.model.GetSession().GetStyleSheet().SetTitleCornerRadius((int)(decimal)this.spinRadius.EditValue);
        this.model.GetSession().GetStyleSheet().SetTitleColor((Color)this.colorTitle.EditValue);
        this.model.GetSession().GetStyleSheet().SetTertiaryMargin((int)(decimal)this.spinTitleHeight.EditValue);
        this.model.GetSession().GetStyleSheet().SetTitleFontSize((int)(decimal)this.spinTitleFontSize.EditValue);
        // The family is stored as the selected name string. With nothing selected the cast yields
        // null.
        this.model.GetSession().GetStyleSheet().SetFontFamily((String)this.comboFont.SelectedItem);
        this.model.GetSession().GetStyleSheet().SetFontSize((int)(decimal)this.spinFontSize.EditValue);
        this.model.GetSession().GetStyleSheet().SetBold(this.checkBold.Checked);
        this.model.GetSession().GetStyleSheet().SetItalic(this.checkItalic.Checked);
        this.model.GetSession().GetStyleSheet().SetUnderline(this.checkUnderline.Checked);
        this.model.GetSession().GetStyleSheet().SetFontColor((Color)this.colorFont.EditValue);
        this.model.GetSession().GetStyleSheet().SetBackColor((Color)this.colorBackground.EditValue);
        this.model.GetSession().GetStyleSheet().SetShadowColor((Color)this.colorShadow.EditValue);
        this.model.GetSession().GetStyleSheet().SetTextFontFamily((String)this.comboTextFont.SelectedItem);
        this.model.GetSession().GetStyleSheet().SetTextFontSize((int)(decimal)this.spinTextFontSize.EditValue);
        this.model.GetSession().GetStyleSheet().SetTextBold(this.checkTextBold.Checked);
        this.model.GetSession().GetStyleSheet().SetTextItalic(this.checkTextItalic.Checked);
        this.model.GetSession().GetStyleSheet().SetTextUnderline(this.checkTextUnderline.Checked);
        this.model.GetSession().GetStyleSheet().SetTextColor((Color)this.colorText.EditValue);
        this.model.GetSession().GetStyleSheet().SetTextBackColor((Color)this.colorTextBackground.EditValue);
        this.model.GetSession().GetStyleSheet().SetTextShadowColor((Color)this.colorTextShadow.EditValue);
    }


    #endregion
    #region Helper Methods

    //-------------------------------------------------------------------
    /// <summary>
    /// Converts the index of the image type box to an image kind.
    /// </summary>
    //-------------------------------------------------------------------
    private Button_Shop.Globals.ImageKind toImageEnum( int index )
    {
        // Maps the image type box position to an ImageKind. Position 0 gives Bmp, 2 Jpeg and 3
        // Png; 1 and every other value, including -1 for no selection, give Gif.
        Button_Shop.Globals.ImageKind kind = Button_Shop.Globals.ImageKind.Gif;

        switch (index)
        {
            case 0:
                kind = Button_Shop.Globals.ImageKind.Bmp;
                break;

            // The default label sits between the cases, but it only runs for values with no case
            // of their own; the order of case labels does not matter.
            default:
                kind = Button_Shop.Globals.ImageKind.Gif;
                break;

            case 2:
                kind = Button_Shop.Globals.ImageKind.Jpeg;
                break;

            case 3:
                kind = Button_Shop.Globals.ImageKind.Png;
                break;
        }

        return( kind );
    }

    #endregion
}
