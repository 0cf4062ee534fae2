/*
 * A modal dialog that copies the model's configuration into DevExpress editors on Load, lets the
 * user change them, and writes them back only when OK passes validation. Picking a skin applies it
 * to the whole application at once as a preview; Cancel puts back the skin stored in the config,
 * and OK stores the new one. Some check boxes enable or disable a dependent editor. The glyph
 * button on each color editor opens the model's color picker. When the data folder setting
 * changes, OK moves the data folder and saves the workspace before it writes the other settings
 * and saves the config file.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Skins;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;

/// <summary>
/// Dialog for editing the program's options.
/// </summary>
public sealed class SettingsForm : System.Windows.Forms.Form
{
    /// <summary>
    /// Holds the tooltip controller, which is created with this container, so disposing the
    /// container releases it too.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.PictureBox logoPictureBox;
    private System.Windows.Forms.Label titleLabel;
    private System.Windows.Forms.Label descriptionLabel;
    private System.Windows.Forms.Label headerLabel;
    private DevExpress.XtraEditors.GroupControl jpegCompressionGroup;
    private DevExpress.XtraEditors.SpinEdit jpegCompressionSpinEdit;
    private DevExpress.XtraEditors.LabelControl jpegCompressionLabel;
    private DevExpress.XtraEditors.GroupControl appearanceGroup;
    private DevExpress.XtraEditors.ColorEdit backgroundColorEdit;
    private DevExpress.XtraEditors.LabelControl backgroundColorLabel;
    private DevExpress.XtraEditors.GroupControl animationFramesGroup;
    private DevExpress.XtraEditors.SpinEdit animationFramesSpinEdit;
    private DevExpress.XtraEditors.LabelControl animationFramesLabel;
    private DevExpress.XtraEditors.GroupControl saveColorGroup;
    private DevExpress.XtraEditors.ColorEdit saveBackgroundColorEdit;
    private DevExpress.XtraEditors.LabelControl saveBackgroundColorLabel;
    private DevExpress.XtraEditors.CheckEdit saveTransparentCheckEdit;
    private DevExpress.XtraEditors.SimpleButton okButton;
    private DevExpress.XtraEditors.SimpleButton cancelButton;
    private DevExpress.XtraEditors.SimpleButton linkButton;
    private DevExpress.XtraEditors.ComboBoxEdit skinComboBox;
    private DevExpress.XtraEditors.LabelControl skinLabel;
    private DevExpress.Utils.ToolTipController toolTipController;
    private DevExpress.XtraEditors.CheckEdit askKeepSettingsCheckEdit;
    private DevExpress.XtraEditors.GroupControl keepSettingsGroup;
    private DevExpress.XtraEditors.CheckEdit keepSettingsCheckEdit;
    private DevExpress.XtraTab.XtraTabControl tabControl;
    private DevExpress.XtraTab.XtraTabPage displayTabPage;
    private DevExpress.XtraTab.XtraTabPage generalTabPage;
    private DevExpress.XtraEditors.GroupControl templateClickGroup;
    private DevExpress.XtraEditors.LabelControl templateClickLabel;
    private DevExpress.XtraEditors.RadioGroup templateClickRadioGroup;
    private DevExpress.XtraEditors.GroupControl folderGroup;
    private DevExpress.XtraEditors.LabelControl folderLabel;
    private DevExpress.XtraEditors.ButtonEdit folderButtonEdit;
    private DevExpress.XtraEditors.CheckEdit useFolderCheckEdit;
    private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
    private DevExpress.XtraTab.XtraTabPage appearanceTabPage;
    private DevExpress.XtraEditors.GroupControl helpGroup;
    private DevExpress.XtraEditors.SimpleButton showHelpButton;
    private DevExpress.XtraEditors.GroupControl loadProjectGroup;
    private DevExpress.XtraEditors.CheckEdit loadProjectCheckEdit;
    private DevExpress.XtraEditors.CheckEdit askLoadProjectCheckEdit;
    private DevExpress.XtraEditors.GroupControl suffixGroup;
    private DevExpress.XtraEditors.TextEdit disabledSuffixEdit;
    private DevExpress.XtraEditors.LabelControl disabledSuffixLabel;
    private DevExpress.XtraEditors.TextEdit downSuffixEdit;
    private DevExpress.XtraEditors.LabelControl downSuffixLabel;
    private DevExpress.XtraEditors.LabelControl overSuffixLabel;
    private DevExpress.XtraEditors.TextEdit overSuffixEdit;
    private DevExpress.XtraEditors.ColorEdit previewBackgroundColorEdit;
    private DevExpress.XtraEditors.LabelControl previewBackgroundColorLabel;
    /// <summary>
    /// Set once in the constructor. Every handler dereferences it without a null check, so a null
    /// model fails as soon as Load runs.
    /// </summary>
    DocumentModel model;
    /// <summary>
    /// Starts false and becomes true only in OnShowHelpClick. This form never resets it.
    /// </summary>
    public bool HelpShown;


    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="model">The document model whose settings are edited.</param>
    public SettingsForm(DocumentModel model)
    {
        //
        // Required for Windows Form Designer support
        //
        InitializeComponent();
        // No handler reads the model before Load fires, so assigning it after InitializeComponent
        // is early enough.
        this.model = model;
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
        // Managed components are released only on an explicit Dispose, not on the finalizer path.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose ( disposing );
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify the contents of this method with the code editor.
    /// </summary>

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
                    System.ComponentModel.ComponentResourceManager resources =
        new System.ComponentModel.ComponentResourceManager(typeof(SettingsForm));
        this.titleLabel = new System.Windows.Forms.Label();
        this.descriptionLabel = new System.Windows.Forms.Label();
        this.headerLabel = new System.Windows.Forms.Label();
        this.logoPictureBox = new System.Windows.Forms.PictureBox();
        this.jpegCompressionGroup = new DevExpress.XtraEditors.GroupControl();
        this.jpegCompressionSpinEdit = new DevExpress.XtraEditors.SpinEdit();
        this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
        this.appearanceGroup = new DevExpress.XtraEditors.GroupControl();
        this.previewBackgroundColorEdit = new DevExpress.XtraEditors.ColorEdit();
        this.previewBackgroundColorLabel = new DevExpress.XtraEditors.LabelControl();
        this.skinComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
        this.skinLabel = new DevExpress.XtraEditors.LabelControl();
        this.backgroundColorEdit = new DevExpress.XtraEditors.ColorEdit();
        this.backgroundColorLabel = new DevExpress.XtraEditors.LabelControl();
        this.animationFramesGroup = new DevExpress.XtraEditors.GroupControl();
        this.animationFramesSpinEdit = new DevExpress.XtraEditors.SpinEdit();
        this.animationFramesLabel = new DevExpress.XtraEditors.LabelControl();
        this.saveColorGroup = new DevExpress.XtraEditors.GroupControl();
        this.saveBackgroundColorEdit = new DevExpress.XtraEditors.ColorEdit();
        this.saveBackgroundColorLabel = new DevExpress.XtraEditors.LabelControl();
        this.saveTransparentCheckEdit = new DevExpress.XtraEditors.CheckEdit();
        this.keepSettingsGroup = new DevExpress.XtraEditors.GroupControl();
        this.keepSettingsCheckEdit = new DevExpress.XtraEditors.CheckEdit();
        this.askKeepSettingsCheckEdit = new DevExpress.XtraEditors.CheckEdit();
        this.templateClickGroup = new DevExpress.XtraEditors.GroupControl();
        this.templateClickLabel = new DevExpress.XtraEditors.LabelControl();
        this.templateClickRadioGroup = new DevExpress.XtraEditors.RadioGroup();
        this.folderGroup = new DevExpress.XtraEditors.GroupControl();
        this.folderLabel = new DevExpress.XtraEditors.LabelControl();
        this.folderButtonEdit = new DevExpress.XtraEditors.ButtonEdit();
        this.useFolderCheckEdit = new DevExpress.XtraEditors.CheckEdit();
        this.helpGroup = new DevExpress.XtraEditors.GroupControl();
        this.showHelpButton = new DevExpress.XtraEditors.SimpleButton();
        this.loadProjectGroup = new DevExpress.XtraEditors.GroupControl();
        this.loadProjectCheckEdit = new DevExpress.XtraEditors.CheckEdit();
        this.askLoadProjectCheckEdit = new DevExpress.XtraEditors.CheckEdit();
        this.suffixGroup = new DevExpress.XtraEditors.GroupControl();
        this.disabledSuffixEdit = new DevExpress.XtraEditors.TextEdit();
        this.disabledSuffixLabel = new DevExpress.XtraEditors.LabelControl();
        this.downSuffixEdit = new DevExpress.XtraEditors.TextEdit();
        this.downSuffixLabel = new DevExpress.XtraEditors.LabelControl();
        this.overSuffixLabel = new DevExpress.XtraEditors.LabelControl();
        this.overSuffixEdit = new DevExpress.XtraEditors.TextEdit();
        this.jpegCompressionLabel = new DevExpress.XtraEditors.LabelControl();
        this.okButton = new DevExpress.XtraEditors.SimpleButton();
        this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
        this.linkButton = new DevExpress.XtraEditors.SimpleButton();
        this.tabControl = new DevExpress.XtraTab.XtraTabControl();
        this.generalTabPage = new DevExpress.XtraTab.XtraTabPage();
        this.displayTabPage = new DevExpress.XtraTab.XtraTabPage();
        this.appearanceTabPage = new DevExpress.XtraTab.XtraTabPage();
        this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
        ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.jpegCompressionGroup)).BeginInit();
        this.jpegCompressionGroup.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.jpegCompressionSpinEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.appearanceGroup)).BeginInit();
        this.appearanceGroup.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.previewBackgroundColorEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.skinComboBox.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.backgroundColorEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.animationFramesGroup)).BeginInit();
        this.animationFramesGroup.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.animationFramesSpinEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.saveColorGroup)).BeginInit();
        this.saveColorGroup.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.saveBackgroundColorEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.saveTransparentCheckEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.keepSettingsGroup)).BeginInit();
        this.keepSettingsGroup.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.keepSettingsCheckEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.askKeepSettingsCheckEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.templateClickGroup)).BeginInit();
        this.templateClickGroup.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.templateClickRadioGroup.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.folderGroup)).BeginInit();
        this.folderGroup.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.folderButtonEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.useFolderCheckEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.helpGroup)).BeginInit();
        this.helpGroup.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.loadProjectGroup)).BeginInit();
        this.loadProjectGroup.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.loadProjectCheckEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.askLoadProjectCheckEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.suffixGroup)).BeginInit();
        this.suffixGroup.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.disabledSuffixEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.downSuffixEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.overSuffixEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
        this.tabControl.SuspendLayout();
        this.generalTabPage.SuspendLayout();
        this.displayTabPage.SuspendLayout();
        this.appearanceTabPage.SuspendLayout();
        this.SuspendLayout();
        //
        // titleLabel
        //
        this.titleLabel.BackColor = System.Drawing.Color.White;
        this.titleLabel.Font =
            new System.Drawing.Font(ResourceStrings.pk(-1027699846), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
        this.titleLabel.ForeColor = System.Drawing.Color.Blue;
        this.titleLabel.Location = new System.Drawing.Point(72, 16);
        this.titleLabel.Name = ResourceStrings.pk(-1027691441);
        this.titleLabel.Size = new System.Drawing.Size(276, 23);
        this.toolTipController.SetSuperTip(this.titleLabel, null);
        this.titleLabel.TabIndex = 59;
        this.titleLabel.Text = ResourceStrings.pk(-1027688689);
        //
        // descriptionLabel
        //
        this.descriptionLabel.BackColor = System.Drawing.Color.White;
        this.descriptionLabel.Location = new System.Drawing.Point(72, 39);
        this.descriptionLabel.Name = ResourceStrings.pk(-1027699796);
        this.descriptionLabel.Size = new System.Drawing.Size(276, 28);
        this.toolTipController.SetSuperTip(this.descriptionLabel, null);
        this.descriptionLabel.TabIndex = 58;
        this.descriptionLabel.Text = ResourceStrings.pk(-1027688703);
        //
        // headerLabel
        //
        this.headerLabel.BackColor = System.Drawing.Color.White;
        this.headerLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.headerLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.headerLabel.Location = new System.Drawing.Point(-8, 0);
        this.headerLabel.Name = ResourceStrings.pk(-1027699719);
        this.headerLabel.Size = new System.Drawing.Size(374, 72);
        this.toolTipController.SetSuperTip(this.headerLabel, null);
        this.headerLabel.TabIndex = 57;
        //
        // logoPictureBox
        //
        this.logoPictureBox.BackColor = System.Drawing.Color.White;
        this.logoPictureBox.Image = ImageResources.GetBitmap74();
        this.logoPictureBox.Location = new System.Drawing.Point(16, 16);
        this.logoPictureBox.Name = ResourceStrings.pk(-1027691331);
        this.logoPictureBox.Size = new System.Drawing.Size(48, 48);
        this.toolTipController.SetSuperTip(this.logoPictureBox, null);
        this.logoPictureBox.TabIndex = 60;
        this.logoPictureBox.TabStop = false;
        //
        // jpegCompressionGroup
        //
        this.jpegCompressionGroup.Controls.Add(this.jpegCompressionSpinEdit);
        this.jpegCompressionGroup.Controls.Add(this.jpegCompressionLabel);
        this.jpegCompressionGroup.Location = new System.Drawing.Point(3, 3);
        this.jpegCompressionGroup.Name = ResourceStrings.pk(-1027688598);
        this.jpegCompressionGroup.Size = new System.Drawing.Size(326, 48);
        this.toolTipController.SetSuperTip(this.jpegCompressionGroup, null);
        this.jpegCompressionGroup.TabIndex = 0;
        this.jpegCompressionGroup.Text = ResourceStrings.pk(-1027688587);
        //
        // jpegCompressionSpinEdit
        //
        this.jpegCompressionSpinEdit.EditValue = new decimal(new int[] { 0, 0, 0, 0});
        this.jpegCompressionSpinEdit.Location = new System.Drawing.Point(236, 23);
        this.jpegCompressionSpinEdit.Name = ResourceStrings.pk(-1027688538);
        this.jpegCompressionSpinEdit.Properties.Buttons.AddRange(
            new DevExpress.XtraEditors.Controls.EditorButton[]
            {
                new DevExpress.XtraEditors.Controls.EditorButton()
            });
        this.jpegCompressionSpinEdit.Properties.IsFloatValue = false;
        this.jpegCompressionSpinEdit.Properties.Mask.EditMask = ResourceStrings.pk(-1027688528);
        this.jpegCompressionSpinEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
        this.jpegCompressionSpinEdit.Properties.MaxValue = new decimal(new int[] { 100, 0, 0, 0});
        this.jpegCompressionSpinEdit.Size = new System.Drawing.Size(85, 20);
        this.jpegCompressionSpinEdit.TabIndex = 1;
        this.jpegCompressionSpinEdit.ToolTip = ResourceStrings.pk(-1027688503);
        this.jpegCompressionSpinEdit.ToolTipController = this.toolTipController;
        this.jpegCompressionSpinEdit.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
        this.jpegCompressionSpinEdit.ToolTipTitle = ResourceStrings.pk(-1027688899);
        //
        // toolTipController
        //
        this.toolTipController.IconSize = DevExpress.Utils.ToolTipIconSize.Small;
        this.toolTipController.Rounded = true;
        this.toolTipController.ShowBeak = true;
        //
        // appearanceGroup
        //
        this.appearanceGroup.Controls.Add(this.previewBackgroundColorEdit);
        this.appearanceGroup.Controls.Add(this.previewBackgroundColorLabel);
        this.appearanceGroup.Controls.Add(this.skinComboBox);
        this.appearanceGroup.Controls.Add(this.skinLabel);
        this.appearanceGroup.Controls.Add(this.backgroundColorEdit);
        this.appearanceGroup.Controls.Add(this.backgroundColorLabel);
        this.appearanceGroup.Location = new System.Drawing.Point(3, 3);
        this.appearanceGroup.Name = ResourceStrings.pk(-1027688888);
        this.appearanceGroup.Size = new System.Drawing.Size(326, 100);
        this.toolTipController.SetSuperTip(this.appearanceGroup, null);
        this.appearanceGroup.TabIndex = 2;
        this.appearanceGroup.Text = ResourceStrings.pk(-1027688873);
        //
        // previewBackgroundColorEdit
        //
        this.previewBackgroundColorEdit.EditValue = System.Drawing.Color.Empty;
        this.previewBackgroundColorEdit.Location = new System.Drawing.Point(221, 49);
        this.previewBackgroundColorEdit.Name = ResourceStrings.pk(-1027688855);
        this.previewBackgroundColorEdit.Properties.Buttons.AddRange(
            new DevExpress.XtraEditors.Controls.EditorButton[]
            {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
                new DevExpress.XtraEditors.Controls.EditorButton(
                    DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, ImageResources.GetCustomer_16x16(), null)
            });
        this.previewBackgroundColorEdit.Size = new System.Drawing.Size(100, 20);
        this.previewBackgroundColorEdit.TabIndex = 6;
        this.previewBackgroundColorEdit.ToolTip = ResourceStrings.pk(-1027688822);
        this.previewBackgroundColorEdit.ToolTipController = this.toolTipController;
        this.previewBackgroundColorEdit.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
        this.previewBackgroundColorEdit.ToolTipTitle = ResourceStrings.pk(-1027688756);
        this.previewBackgroundColorEdit.ButtonClick +=
            new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnPreviewBackgroundColorButtonClick);
        //
        // previewBackgroundColorLabel
        //
        this.previewBackgroundColorLabel.Location = new System.Drawing.Point(5, 52);
        this.previewBackgroundColorLabel.Name = ResourceStrings.pk(-1027688722);
        this.previewBackgroundColorLabel.Size = new System.Drawing.Size(152, 13);
        this.previewBackgroundColorLabel.TabIndex = 5;
        this.previewBackgroundColorLabel.Text = ResourceStrings.pk(-1027688710);
        //
        // skinComboBox
        //
        this.skinComboBox.Location = new System.Drawing.Point(167, 75);
        this.skinComboBox.Name = ResourceStrings.pk(-1027689193);
        this.skinComboBox.Properties.Buttons.AddRange(
            new DevExpress.XtraEditors.Controls.EditorButton[]
            {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
            });
        this.skinComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.skinComboBox.Size = new System.Drawing.Size(154, 20);
        this.skinComboBox.TabIndex = 4;
        this.skinComboBox.ToolTip = ResourceStrings.pk(-1027689179);
        this.skinComboBox.ToolTipController = this.toolTipController;
        this.skinComboBox.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
        this.skinComboBox.ToolTipTitle = ResourceStrings.pk(-1027689123);
        this.skinComboBox.SelectedIndexChanged +=
            new System.EventHandler(this.OnSkinChanged);
        //
        // skinLabel
        //
        this.skinLabel.Location = new System.Drawing.Point(5, 78);
        this.skinLabel.Name = ResourceStrings.pk(-1027689114);
        this.skinLabel.Size = new System.Drawing.Size(147, 13);
        this.skinLabel.TabIndex = 3;
        this.skinLabel.Text = ResourceStrings.pk(-1027689097);
        //
        // backgroundColorEdit
        //
        this.backgroundColorEdit.EditValue = System.Drawing.Color.Empty;
        this.backgroundColorEdit.Location = new System.Drawing.Point(221, 23);
        this.backgroundColorEdit.Name = ResourceStrings.pk(-1027702007);
        this.backgroundColorEdit.Properties.Buttons.AddRange(
            new DevExpress.XtraEditors.Controls.EditorButton[]
            {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
                new DevExpress.XtraEditors.Controls.EditorButton(
                    DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, ImageResources.GetCustomer_16x16(), null)
            });
        this.backgroundColorEdit.Size = new System.Drawing.Size(100, 20);
        this.backgroundColorEdit.TabIndex = 3;
        this.backgroundColorEdit.ToolTip = ResourceStrings.pk(-1027688822);
        this.backgroundColorEdit.ToolTipController = this.toolTipController;
        this.backgroundColorEdit.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
        this.backgroundColorEdit.ToolTipTitle = ResourceStrings.pk(-1027688756);
        this.backgroundColorEdit.ButtonClick +=
            new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnBackgroundColorButtonClick);
        //
        // backgroundColorLabel
        //
        this.backgroundColorLabel.Location = new System.Drawing.Point(5, 26);
        this.backgroundColorLabel.Name = ResourceStrings.pk(-1027694541);
        this.backgroundColorLabel.Size = new System.Drawing.Size(153, 13);
        this.backgroundColorLabel.TabIndex = 0;
        this.backgroundColorLabel.Text = ResourceStrings.pk(-1027689069);
        //
        // animationFramesGroup
        //
        this.animationFramesGroup.Controls.Add(this.animationFramesSpinEdit);
        this.animationFramesGroup.Controls.Add(this.animationFramesLabel);
        this.animationFramesGroup.Location = new System.Drawing.Point(3, 57);
        this.animationFramesGroup.Name = ResourceStrings.pk(-1027689012);
        this.animationFramesGroup.Size = new System.Drawing.Size(326, 48);
        this.toolTipController.SetSuperTip(this.animationFramesGroup, null);
        this.animationFramesGroup.TabIndex = 7;
        this.animationFramesGroup.Text = ResourceStrings.pk(-1027688997);
        //
        // animationFramesSpinEdit
        //
        this.animationFramesSpinEdit.EditValue = new decimal(new int[] { 6, 0, 0, 0});
        this.animationFramesSpinEdit.Location = new System.Drawing.Point(236, 23);
        this.animationFramesSpinEdit.Name = ResourceStrings.pk(-1027688989);
        this.animationFramesSpinEdit.Properties.Buttons.AddRange(
            new DevExpress.XtraEditors.Controls.EditorButton[]
            {
                new DevExpress.XtraEditors.Controls.EditorButton()
            });
        this.animationFramesSpinEdit.Properties.Increment = new decimal(new int[] { 2, 0, 0, 0});
        this.animationFramesSpinEdit.Properties.IsFloatValue = false;
        this.animationFramesSpinEdit.Properties.Mask.EditMask = ResourceStrings.pk(-1027698827);
        this.animationFramesSpinEdit.Properties.MaxValue = new decimal(new int[] { 28, 0, 0, 0});
        this.animationFramesSpinEdit.Properties.MinValue = new decimal(new int[] { 6, 0, 0, 0});
        this.animationFramesSpinEdit.Size = new System.Drawing.Size(85, 20);
        this.animationFramesSpinEdit.TabIndex = 8;
        this.animationFramesSpinEdit.ToolTip = ResourceStrings.pk(-1027689463);
        this.animationFramesSpinEdit.ToolTipController = this.toolTipController;
        this.animationFramesSpinEdit.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
        this.animationFramesSpinEdit.ToolTipTitle = ResourceStrings.pk(-1027689395);
        //
        // animationFramesLabel
        //
        this.animationFramesLabel.Location = new System.Drawing.Point(5, 26);
        this.animationFramesLabel.Name = ResourceStrings.pk(-1027687619);
        this.animationFramesLabel.Size = new System.Drawing.Size(150, 13);
        this.animationFramesLabel.TabIndex = 0;
        this.animationFramesLabel.Text = ResourceStrings.pk(-1027689364);
        //
        // saveColorGroup
        //
        this.saveColorGroup.Controls.Add(this.saveBackgroundColorEdit);
        this.saveColorGroup.Controls.Add(this.saveBackgroundColorLabel);
        this.saveColorGroup.Controls.Add(this.saveTransparentCheckEdit);
        this.saveColorGroup.Location = new System.Drawing.Point(3, 111);
        this.saveColorGroup.Name = ResourceStrings.pk(-1027689335);
        this.saveColorGroup.Size = new System.Drawing.Size(326, 72);
        this.toolTipController.SetSuperTip(this.saveColorGroup, null);
        this.saveColorGroup.TabIndex = 9;
        this.saveColorGroup.Text = ResourceStrings.pk(-1027689327);
        //
        // saveBackgroundColorEdit
        //
        this.saveBackgroundColorEdit.EditValue = System.Drawing.Color.Empty;
        this.saveBackgroundColorEdit.Location = new System.Drawing.Point(236, 47);
        this.saveBackgroundColorEdit.Name = ResourceStrings.pk(-1027689283);
        this.saveBackgroundColorEdit.Properties.Buttons.AddRange(
            new DevExpress.XtraEditors.Controls.EditorButton[]
            {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
                new DevExpress.XtraEditors.Controls.EditorButton(
                    DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, ImageResources.GetCustomer_16x16(), null)
            });
        this.saveBackgroundColorEdit.Size = new System.Drawing.Size(85, 20);
        this.saveBackgroundColorEdit.TabIndex = 11;
        this.saveBackgroundColorEdit.ToolTip = ResourceStrings.pk(-1027701997);
        this.saveBackgroundColorEdit.ToolTipController = this.toolTipController;
        this.saveBackgroundColorEdit.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
        this.saveBackgroundColorEdit.ToolTipTitle = ResourceStrings.pk(-1027701923);
        this.saveBackgroundColorEdit.ButtonClick +=
            new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnSaveBackgroundColorButtonClick);
        //
        // saveBackgroundColorLabel
        //
        this.saveBackgroundColorLabel.Location = new System.Drawing.Point(5, 50);
        this.saveBackgroundColorLabel.Name = ResourceStrings.pk(-1027687958);
        this.saveBackgroundColorLabel.Size = new System.Drawing.Size(194, 13);
        this.saveBackgroundColorLabel.TabIndex = 1;
        this.saveBackgroundColorLabel.Text = ResourceStrings.pk(-1027689254);
        //
        // saveTransparentCheckEdit
        //
        this.saveTransparentCheckEdit.Location = new System.Drawing.Point(5, 23);
        this.saveTransparentCheckEdit.Name = ResourceStrings.pk(-1027683569);
        this.saveTransparentCheckEdit.Properties.Caption = ResourceStrings.pk(-1027683561);
        this.saveTransparentCheckEdit.Size = new System.Drawing.Size(311, 18);
        this.saveTransparentCheckEdit.TabIndex = 10;
        this.saveTransparentCheckEdit.ToolTip = ResourceStrings.pk(-1027683498);
        this.saveTransparentCheckEdit.ToolTipController = this.toolTipController;
        this.saveTransparentCheckEdit.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
        this.saveTransparentCheckEdit.ToolTipTitle = ResourceStrings.pk(-1027683422);
        //
        // keepSettingsGroup
        //
        this.keepSettingsGroup.Controls.Add(this.keepSettingsCheckEdit);
        this.keepSettingsGroup.Controls.Add(this.askKeepSettingsCheckEdit);
        this.keepSettingsGroup.Location = new System.Drawing.Point(3, 3);
        this.keepSettingsGroup.Name = ResourceStrings.pk(-1027683389);
        this.keepSettingsGroup.Size = new System.Drawing.Size(326, 73);
        this.toolTipController.SetSuperTip(this.keepSettingsGroup, null);
        this.keepSettingsGroup.TabIndex = 61;
        this.keepSettingsGroup.Text = ResourceStrings.pk(-1027683354);
        //
        // keepSettingsCheckEdit
        //
        this.keepSettingsCheckEdit.Location = new System.Drawing.Point(5, 47);
        this.keepSettingsCheckEdit.Name = ResourceStrings.pk(-1027683832);
        this.keepSettingsCheckEdit.Properties.Caption = ResourceStrings.pk(-1027683796);
        this.keepSettingsCheckEdit.Size = new System.Drawing.Size(294, 18);
        this.keepSettingsCheckEdit.TabIndex = 6;
        this.keepSettingsCheckEdit.ToolTip = ResourceStrings.pk(-1027683757);
        this.keepSettingsCheckEdit.ToolTipController = this.toolTipController;
        this.keepSettingsCheckEdit.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
        this.keepSettingsCheckEdit.ToolTipTitle = ResourceStrings.pk(-1027683651);
        //
        // askKeepSettingsCheckEdit
        //
        this.askKeepSettingsCheckEdit.Location = new System.Drawing.Point(5, 23);
        this.askKeepSettingsCheckEdit.Name = ResourceStrings.pk(-1027683621);
        this.askKeepSettingsCheckEdit.Properties.Caption = ResourceStrings.pk(-1027683590);
        this.askKeepSettingsCheckEdit.Size = new System.Drawing.Size(316, 18);
        this.askKeepSettingsCheckEdit.TabIndex = 5;
        this.askKeepSettingsCheckEdit.ToolTip = ResourceStrings.pk(-1027684040);
        this.askKeepSettingsCheckEdit.ToolTipController = this.toolTipController;
        this.askKeepSettingsCheckEdit.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
        this.askKeepSettingsCheckEdit.ToolTipTitle = ResourceStrings.pk(-1027683892);
        this.askKeepSettingsCheckEdit.CheckedChanged +=
            new System.EventHandler(this.OnAskKeepSettingsChanged);
        //
        // templateClickGroup
        //
        this.templateClickGroup.Controls.Add(this.templateClickLabel);
        this.templateClickGroup.Controls.Add(this.templateClickRadioGroup);
        this.templateClickGroup.Location = new System.Drawing.Point(3, 82);
        this.templateClickGroup.Name = ResourceStrings.pk(-1027683862);
        this.templateClickGroup.Size = new System.Drawing.Size(326, 53);
        this.toolTipController.SetSuperTip(this.templateClickGroup, null);
        this.templateClickGroup.TabIndex = 62;
        this.templateClickGroup.Text = ResourceStrings.pk(-1027683850);
        //
        // templateClickLabel
        //
        this.templateClickLabel.Location = new System.Drawing.Point(5, 28);
        this.templateClickLabel.Name = ResourceStrings.pk(-1027684350);
        this.templateClickLabel.Size = new System.Drawing.Size(87, 13);
        this.templateClickLabel.TabIndex = 1;
        this.templateClickLabel.Text = ResourceStrings.pk(-1027684311);
        //
        // templateClickRadioGroup
        //
        this.templateClickRadioGroup.Location = new System.Drawing.Point(98, 23);
        this.templateClickRadioGroup.Name = ResourceStrings.pk(-1027684303);
        this.templateClickRadioGroup.Properties.Items.AddRange(
            new DevExpress.XtraEditors.Controls.RadioGroupItem[]
            {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(null, ResourceStrings.pk(-1027684270)),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(null, ResourceStrings.pk(-1027684255))
            });
        this.templateClickRadioGroup.Size = new System.Drawing.Size(223, 25);
        this.templateClickRadioGroup.TabIndex = 0;
        //
        // folderGroup
        //
        this.folderGroup.Controls.Add(this.folderLabel);
        this.folderGroup.Controls.Add(this.folderButtonEdit);
        this.folderGroup.Controls.Add(this.useFolderCheckEdit);
        this.folderGroup.Location = new System.Drawing.Point(3, 141);
        this.folderGroup.Name = ResourceStrings.pk(-1027684212);
        this.folderGroup.Size = new System.Drawing.Size(326, 72);
        this.toolTipController.SetSuperTip(this.folderGroup, null);
        this.folderGroup.TabIndex = 63;
        this.folderGroup.Text = ResourceStrings.pk(-1027684203);
        //
        // folderLabel
        //
        this.folderLabel.Location = new System.Drawing.Point(5, 50);
        this.folderLabel.Name = ResourceStrings.pk(-1027684168);
        this.folderLabel.Size = new System.Drawing.Size(34, 13);
        this.folderLabel.TabIndex = 2;
        this.folderLabel.Text = ResourceStrings.pk(-1027699401);
        //
        // folderButtonEdit
        //
        this.folderButtonEdit.Location = new System.Drawing.Point(45, 47);
        this.folderButtonEdit.Name = ResourceStrings.pk(-1027684156);
        this.folderButtonEdit.Properties.Buttons.AddRange(
            new DevExpress.XtraEditors.Controls.EditorButton[]
            {
                new DevExpress.XtraEditors.Controls.EditorButton()
            });
        this.folderButtonEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.folderButtonEdit.Size = new System.Drawing.Size(276, 20);
        this.folderButtonEdit.TabIndex = 1;
        this.folderButtonEdit.ButtonClick +=
            new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnFolderButtonClick);
        //
        // useFolderCheckEdit
        //
        this.useFolderCheckEdit.Location = new System.Drawing.Point(5, 23);
        this.useFolderCheckEdit.Name = ResourceStrings.pk(-1027684114);
        this.useFolderCheckEdit.Properties.Caption = ResourceStrings.pk(-1027684104);
        this.useFolderCheckEdit.Size = new System.Drawing.Size(304, 18);
        this.useFolderCheckEdit.TabIndex = 0;
        this.useFolderCheckEdit.CheckedChanged += new System.EventHandler(this.OnUseFolderChanged);
        //
        // helpGroup
        //
        this.helpGroup.Controls.Add(this.showHelpButton);
        this.helpGroup.Location = new System.Drawing.Point(3, 109);
        this.helpGroup.Name = ResourceStrings.pk(-1027682503);
        this.helpGroup.Size = new System.Drawing.Size(326, 54);
        this.toolTipController.SetSuperTip(this.helpGroup, null);
        this.helpGroup.TabIndex = 3;
        this.helpGroup.Text = ResourceStrings.pk(-1027682489);
        //
        // showHelpButton
        //
        this.showHelpButton.Location = new System.Drawing.Point(113, 23);
        this.showHelpButton.Name = ResourceStrings.pk(-1027682472);
        this.showHelpButton.Size = new System.Drawing.Size(101, 23);
        this.showHelpButton.TabIndex = 0;
        this.showHelpButton.Text = ResourceStrings.pk(-1027682459);
        this.showHelpButton.Click +=
            new System.EventHandler(this.OnShowHelpClick);
        //
        // loadProjectGroup
        //
        this.loadProjectGroup.Controls.Add(this.loadProjectCheckEdit);
        this.loadProjectGroup.Controls.Add(this.askLoadProjectCheckEdit);
        this.loadProjectGroup.Location = new System.Drawing.Point(3, 169);
        this.loadProjectGroup.Name = ResourceStrings.pk(-1027682448);
        this.loadProjectGroup.Size = new System.Drawing.Size(326, 73);
        this.toolTipController.SetSuperTip(this.loadProjectGroup, null);
        this.loadProjectGroup.TabIndex = 62;
        this.loadProjectGroup.Text = ResourceStrings.pk(-1027682405);
        //
        // loadProjectCheckEdit
        //
        this.loadProjectCheckEdit.Location = new System.Drawing.Point(5, 47);
        this.loadProjectCheckEdit.Name = ResourceStrings.pk(-1027682384);
        this.loadProjectCheckEdit.Properties.Caption = ResourceStrings.pk(-1027682343);
        this.loadProjectCheckEdit.Size = new System.Drawing.Size(294, 18);
        this.loadProjectCheckEdit.TabIndex = 6;
        this.loadProjectCheckEdit.ToolTipController = this.toolTipController;
        //
        // askLoadProjectCheckEdit
        //
        this.askLoadProjectCheckEdit.Location = new System.Drawing.Point(5, 23);
        this.askLoadProjectCheckEdit.Name = ResourceStrings.pk(-1027682807);
        this.askLoadProjectCheckEdit.Properties.Caption = ResourceStrings.pk(-1027682771);
        this.askLoadProjectCheckEdit.Size = new System.Drawing.Size(316, 18);
        this.askLoadProjectCheckEdit.TabIndex = 5;
        this.askLoadProjectCheckEdit.ToolTipController = this.toolTipController;
        this.askLoadProjectCheckEdit.CheckedChanged += new System.EventHandler(this.OnAskLoadProjectChanged);
        //
        // suffixGroup
        //
        this.suffixGroup.Controls.Add(this.disabledSuffixEdit);
        this.suffixGroup.Controls.Add(this.disabledSuffixLabel);
        this.suffixGroup.Controls.Add(this.downSuffixEdit);
        this.suffixGroup.Controls.Add(this.downSuffixLabel);
        this.suffixGroup.Controls.Add(this.overSuffixLabel);
        this.suffixGroup.Controls.Add(this.overSuffixEdit);
        this.suffixGroup.Location = new System.Drawing.Point(3, 189);
        this.suffixGroup.Name = ResourceStrings.pk(-1027682732);
        this.suffixGroup.Size = new System.Drawing.Size(326, 52);
        this.toolTipController.SetSuperTip(this.suffixGroup, null);
        this.suffixGroup.TabIndex = 12;
        this.suffixGroup.Text = ResourceStrings.pk(-1027682720);
        //
        // disabledSuffixEdit
        //
        this.disabledSuffixEdit.Location = new System.Drawing.Point(259, 23);
        this.disabledSuffixEdit.Name = ResourceStrings.pk(-1027682678);
        this.disabledSuffixEdit.Size = new System.Drawing.Size(62, 20);
        this.disabledSuffixEdit.TabIndex = 15;
        //
        // disabledSuffixLabel
        //
        this.disabledSuffixLabel.Location = new System.Drawing.Point(209, 26);
        this.disabledSuffixLabel.Name = ResourceStrings.pk(-1027682646);
        this.disabledSuffixLabel.Size = new System.Drawing.Size(44, 13);
        this.disabledSuffixLabel.TabIndex = 4;
        this.disabledSuffixLabel.Text = ResourceStrings.pk(-1027687946);
        //
        // downSuffixEdit
        //
        this.downSuffixEdit.Location = new System.Drawing.Point(140, 23);
        this.downSuffixEdit.Name = ResourceStrings.pk(-1027682634);
        this.downSuffixEdit.Size = new System.Drawing.Size(63, 20);
        this.downSuffixEdit.TabIndex = 14;
        //
        // downSuffixLabel
        //
        this.downSuffixLabel.Location = new System.Drawing.Point(103, 26);
        this.downSuffixLabel.Name = ResourceStrings.pk(-1027682598);
        this.downSuffixLabel.Size = new System.Drawing.Size(31, 13);
        this.downSuffixLabel.TabIndex = 2;
        this.downSuffixLabel.Text = ResourceStrings.pk(-1027682586);
        //
        // overSuffixLabel
        //
        this.overSuffixLabel.Location = new System.Drawing.Point(0, 26);
        this.overSuffixLabel.Name = ResourceStrings.pk(-1027682566);
        this.overSuffixLabel.Size = new System.Drawing.Size(28, 13);
        this.overSuffixLabel.TabIndex = 1;
        this.overSuffixLabel.Text = ResourceStrings.pk(-1027683066);
        //
        // overSuffixEdit
        //
        this.overSuffixEdit.Location = new System.Drawing.Point(34, 23);
        this.overSuffixEdit.Name = ResourceStrings.pk(-1027683046);
        this.overSuffixEdit.Size = new System.Drawing.Size(63, 20);
        this.overSuffixEdit.TabIndex = 13;
        //
        // jpegCompressionLabel
        //
        this.jpegCompressionLabel.Location = new System.Drawing.Point(5, 26);
        this.jpegCompressionLabel.Name = ResourceStrings.pk(-1027692768);
        this.jpegCompressionLabel.Size = new System.Drawing.Size(63, 13);
        this.jpegCompressionLabel.TabIndex = 0;
        this.jpegCompressionLabel.Text = ResourceStrings.pk(-1027683010);
        //
        // okButton
        //
        this.okButton.Anchor =
            (System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
        this.okButton.Location = new System.Drawing.Point(116, 374);
        this.okButton.Name = ResourceStrings.pk(-1027693411);
        this.okButton.Size = new System.Drawing.Size(75, 23);
        this.okButton.TabIndex = 16;
        this.okButton.Text = ResourceStrings.pk(-1027687747);
        this.okButton.ToolTip = ResourceStrings.pk(-1027682998);
        this.okButton.ToolTipController = this.toolTipController;
        this.okButton.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
        this.okButton.ToolTipTitle = ResourceStrings.pk(-1027687747);
        this.okButton.Click +=
            new System.EventHandler(this.OnOkClick);
        //
        // cancelButton
        //
        this.cancelButton.Anchor =
            (System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
        this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.cancelButton.Location = new System.Drawing.Point(197, 374);
        this.cancelButton.Name = ResourceStrings.pk(-1027693383);
        this.cancelButton.Size = new System.Drawing.Size(75, 23);
        this.cancelButton.TabIndex = 17;
        this.cancelButton.Text = ResourceStrings.pk(-1027687758);
        this.cancelButton.ToolTip = ResourceStrings.pk(-1027682991);
        this.cancelButton.ToolTipController = this.toolTipController;
        this.cancelButton.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
        this.cancelButton.ToolTipTitle = ResourceStrings.pk(-1027687758);
        this.cancelButton.Click +=
            new System.EventHandler(this.OnCancelClick);
        //
        // linkButton
        //
        this.linkButton.Anchor =
            (System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
        this.linkButton.Location = new System.Drawing.Point(278, 374);
        this.linkButton.Name = ResourceStrings.pk(-1027692702);
        this.linkButton.Size = new System.Drawing.Size(75, 23);
        this.linkButton.TabIndex = 18;
        this.linkButton.Text = ResourceStrings.pk(-1027692684);
        this.linkButton.ToolTip = ResourceStrings.pk(-1027692661);
        this.linkButton.ToolTipController = this.toolTipController;
        this.linkButton.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
        this.linkButton.ToolTipTitle = ResourceStrings.pk(-1027692684);
        this.linkButton.Click +=
            new System.EventHandler(this.OnLinkClick);
        //
        // tabControl
        //
        this.tabControl.Anchor =
            (System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
        this.tabControl.Location = new System.Drawing.Point(12, 84);
        this.tabControl.Name = ResourceStrings.pk(-1027682951);
        this.tabControl.SelectedTabPage = this.generalTabPage;
        this.tabControl.Size = new System.Drawing.Size(341, 284);
        this.tabControl.TabIndex = 62;
        this.tabControl.TabPages.AddRange(
            new DevExpress.XtraTab.XtraTabPage[]
            {
                this.generalTabPage,
                this.displayTabPage,
                this.appearanceTabPage
            });
        this.tabControl.Text = ResourceStrings.pk(-1027688689);
        //
        // generalTabPage
        //
        this.generalTabPage.Controls.Add(this.folderGroup);
        this.generalTabPage.Controls.Add(this.templateClickGroup);
        this.generalTabPage.Controls.Add(this.keepSettingsGroup);
        this.generalTabPage.Name = ResourceStrings.pk(-1027699250);
        this.generalTabPage.Size = new System.Drawing.Size(332, 254);
        this.generalTabPage.Text = ResourceStrings.pk(-1027699237);
        //
        // displayTabPage
        //
        this.displayTabPage.Controls.Add(this.suffixGroup);
        this.displayTabPage.Controls.Add(this.jpegCompressionGroup);
        this.displayTabPage.Controls.Add(this.animationFramesGroup);
        this.displayTabPage.Controls.Add(this.saveColorGroup);
        this.displayTabPage.Name = ResourceStrings.pk(-1027682938);
        this.displayTabPage.Size = new System.Drawing.Size(332, 254);
        this.displayTabPage.Text = ResourceStrings.pk(-1027689327);
        //
        // appearanceTabPage
        //
        this.appearanceTabPage.Controls.Add(this.loadProjectGroup);
        this.appearanceTabPage.Controls.Add(this.helpGroup);
        this.appearanceTabPage.Controls.Add(this.appearanceGroup);
        this.appearanceTabPage.Name = ResourceStrings.pk(-1027682926);
        this.appearanceTabPage.Size = new System.Drawing.Size(332, 254);
        this.appearanceTabPage.Text = ResourceStrings.pk(-1027682883);
        //
        // SettingsForm
        //
        this.AcceptButton = this.okButton;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.cancelButton;
        this.ClientSize = new System.Drawing.Size(365, 409);
        this.Controls.Add(this.tabControl);
        this.Controls.Add(this.linkButton);
        this.Controls.Add(this.cancelButton);
        this.Controls.Add(this.okButton);
        this.Controls.Add(this.logoPictureBox);
        this.Controls.Add(this.titleLabel);
        this.Controls.Add(this.descriptionLabel);
        this.Controls.Add(this.headerLabel);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.Icon = ((System.Drawing.Icon) (resources.GetObject(ResourceStrings.pk(-1027700886))));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = ResourceStrings.pk(-1027682867);
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.toolTipController.SetSuperTip(this, null);
        this.Text = ResourceStrings.pk(-1027688689);
        this.Load +=
            new System.EventHandler(this.OnFormLoad);
        ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.jpegCompressionGroup)).EndInit();
        this.jpegCompressionGroup.ResumeLayout(false);
        this.jpegCompressionGroup.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.jpegCompressionSpinEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.appearanceGroup)).EndInit();
        this.appearanceGroup.ResumeLayout(false);
        this.appearanceGroup.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.previewBackgroundColorEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.skinComboBox.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.backgroundColorEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.animationFramesGroup)).EndInit();
        this.animationFramesGroup.ResumeLayout(false);
        this.animationFramesGroup.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.animationFramesSpinEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.saveColorGroup)).EndInit();
        this.saveColorGroup.ResumeLayout(false);
        this.saveColorGroup.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.saveBackgroundColorEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.saveTransparentCheckEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.keepSettingsGroup)).EndInit();
        this.keepSettingsGroup.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.keepSettingsCheckEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.askKeepSettingsCheckEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.templateClickGroup)).EndInit();
        this.templateClickGroup.ResumeLayout(false);
        this.templateClickGroup.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.templateClickRadioGroup.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.folderGroup)).EndInit();
        this.folderGroup.ResumeLayout(false);
        this.folderGroup.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.folderButtonEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.useFolderCheckEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.helpGroup)).EndInit();
        this.helpGroup.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.loadProjectGroup)).EndInit();
        this.loadProjectGroup.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.loadProjectCheckEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.askLoadProjectCheckEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.suffixGroup)).EndInit();
        this.suffixGroup.ResumeLayout(false);
        this.suffixGroup.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.disabledSuffixEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.downSuffixEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.overSuffixEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
        this.tabControl.ResumeLayout(false);
        this.generalTabPage.ResumeLayout(false);
        this.displayTabPage.ResumeLayout(false);
        this.appearanceTabPage.ResumeLayout(false);
        this.ResumeLayout(false);
    }
    #endregion

    /// <summary>
    /// Copies each stored setting into its editor. The handlers wired in InitializeComponent may
    /// already fire here, because assigning Checked or SelectedItem can raise change events.
    /// </summary>
    private void OnFormLoad(
        object sender,
        System.EventArgs e)
    {
        // Clearing first keeps each skin name listed once if this handler runs again.
        this.skinComboBox.Properties.Items.Clear();
        foreach (SkinContainer skin in
            SkinManager.Default.Skins)
        {
            this.skinComboBox.Properties.Items.Add(skin.SkinName);
        }

        // If this changes the selection, OnSkinChanged runs and applies the stored skin, which is
        // already the active one.
        this.skinComboBox.SelectedItem = this.model.GetConfig()
            .GetGuiSkinName();
        // The compression editor allows 0 to 100 whole numbers. If reading or assigning the stored
        // value throws, the editor falls back to 90.
        try
        {
            this.jpegCompressionSpinEdit.Value = this.model.GetConfig().GetJpegCompression();
        }
        catch (Exception)
        {
            this.jpegCompressionSpinEdit.Value = new decimal(90);
        }
        // OnOkClick unboxes these EditValues as Color, so each must hold a Color when OK is
        // pressed.
        this.backgroundColorEdit.EditValue = this.model.GetConfig().GetBackgroundColor();
        this.previewBackgroundColorEdit.EditValue = this.model.GetConfig().GetPreviewBackgroundColor();
        this.saveBackgroundColorEdit.EditValue = this.model.GetConfig().GetSaveBackgroundColor();
        this.saveTransparentCheckEdit.Checked = this.model.GetConfig().GetSaveTransparentColor();
        // If this turns the box on, OnAskKeepSettingsChanged disables keepSettingsCheckEdit. If
        // the box stays off, no event fires and the editor keeps its default enabled state, which
        // already matches.
        this.askKeepSettingsCheckEdit.Checked = this.model.GetConfig().GetCustomAskKeepSettings();
        this.keepSettingsCheckEdit.Checked = this.model.GetConfig().GetCustomKeepSettings();
        this.askLoadProjectCheckEdit.Checked = this.model.GetConfig().GetLoadProjectAskLoad();
        this.loadProjectCheckEdit.Checked = this.model.GetConfig().GetLoadProjectLoad();
        this.useFolderCheckEdit.Checked = this.model.GetConfig().GetCustomConfigurationFolder();
        this.folderButtonEdit.Text = this.model.GetConfig().GetConfigurationFolder();
        this.overSuffixEdit.Text = this.model.GetConfig().GetFilenameSuffixOver();
        this.downSuffixEdit.Text = this.model.GetConfig().GetFilenameSuffixDown();
        this.disabledSuffixEdit.Text = this.model.GetConfig().GetFilenameSuffixDisabled();
        // Setting Checked above raises CheckedChanged only when the value changes. If the stored
        // value is false, the box stays unchecked, so this explicit branch is what disables the
        // folder editor.
        if (this.model.GetConfig().GetCustomConfigurationFolder())
        {
            this.folderButtonEdit.Enabled = true;
        }
        else
        {
            this.folderButtonEdit.Enabled = false;
        }

        // True maps to index 0 and false to index 1. OnOkClick writes back SelectedIndex == 0, so
        // the value round-trips.
        if (this.model.GetConfig().GetLoadTemplateSingleClick())
        {
            this.templateClickRadioGroup.SelectedIndex = 0;
        }
        else
        {
            this.templateClickRadioGroup.SelectedIndex = 1;
        }

        // The frames editor allows 6 to 28 in steps of 2, for example 6, 8, 10 and so on. A failure
        // here falls back to 14.
        try
        {
            this.animationFramesSpinEdit.Value = this.model.GetConfig().GetPulsingAnimationFrames();
        }
        catch (Exception)
        {
            this.animationFramesSpinEdit.Value = new decimal(14);
        }
    }

    /// <summary>
    /// If the custom folder is on but no folder is chosen, an error is shown and the dialog stays
    /// open with nothing written.
    /// </summary>
    private void OnOkClick(
        object sender,
        System.EventArgs e)
    {
        if (
            this.useFolderCheckEdit.Checked &&
            this.folderButtonEdit.Text.Length == 0)
        {
            XtraMessageBox.Show(
                ResourceStrings.pk(-1027682854),
                Button_Shop.Globals.FormText,
                MessageBoxButtons.OK,
                MessageBoxIcon.Hand);
        }
        else
        {
            // && binds tighter than ||, so the folder is moved when the on/off state differs from
            // the config, or when it stays on and the path text differs. For example, stored true
            // with the same path skips the move, while stored false with the box now on always
            // moves it.
            if (
                this.model.GetConfig().GetCustomConfigurationFolder() !=
                this.useFolderCheckEdit.Checked ||
                this.useFolderCheckEdit.Checked &&
                this.model.GetConfig().GetConfigurationFolder()
                .CompareTo(this.folderButtonEdit.Text) !=
                0)
            {
                // The workspace gets the user data path as read from the config after
                // SetDataFolder, and is then saved to model.WorkspaceFile.
                this.model.SetDataFolder(
                    this.useFolderCheckEdit.Checked,
                    this.folderButtonEdit.Text);
                this.model.GetWorkspace()
                    .SetValue(
                    this.model.GetConfig()
                        .GetUserAppDataPath());
                this.model.GetWorkspace()
                    .TrySave(this.model.WorkspaceFile);
            }

            // A null SelectedItem casts to a null string without throwing.
            this.model.GetConfig()
                .SetGuiSkinName(
                (string)
                this.skinComboBox.SelectedItem);
            // IsFloatValue is false, so the editor holds whole numbers in the 0 to 100 range. The
            // cast to int takes that value.
            this.model.GetConfig()
                .SetJpegCompression((int) this.jpegCompressionSpinEdit.Value);
            this.model.GetConfig()
                .SetBackgroundColor(
                (Color)
                this.backgroundColorEdit.EditValue);
            this.model.GetConfig()
                .SetPreviewBackgroundColor(
                (Color)
                this.previewBackgroundColorEdit.EditValue);
            this.model.GetConfig()
                .SetSaveBackgroundColor(
                (Color)
                this.saveBackgroundColorEdit.EditValue);
            this.model.GetConfig()
                .SetSaveTransparentColor(this.saveTransparentCheckEdit.Checked);
            this.model.GetConfig()
                .SetPulsingAnimationFrames((int) this.animationFramesSpinEdit.Value);
            this.model.GetConfig()
                .SetCustomAskKeepSettings(this.askKeepSettingsCheckEdit.Checked);
            this.model.GetConfig()
                .SetCustomKeepSettings(this.keepSettingsCheckEdit.Checked);
            this.model.GetConfig()
                .SetLoadProjectAskLoad(this.askLoadProjectCheckEdit.Checked);
            this.model.GetConfig()
                .SetLoadProjectLoad(this.loadProjectCheckEdit.Checked);
            this.model.GetConfig()
                .SetLoadTemplateSingleClick(this.templateClickRadioGroup.SelectedIndex == 0);
            // Both folder settings are written whether or not the move above happened.
            this.model.GetConfig()
                .SetCustomConfigurationFolder(this.useFolderCheckEdit.Checked);
            this.model.GetConfig()
                .SetConfigurationFolder(this.folderButtonEdit.Text);
            this.model.GetConfig()
                .SetFilenameSuffixOver(this.overSuffixEdit.Text);
            this.model.GetConfig()
                .SetFilenameSuffixDown(this.downSuffixEdit.Text);
            this.model.GetConfig()
                .SetFilenameSuffixDisabled(this.disabledSuffixEdit.Text);
            // The config file is written once, after all setters have run. DialogResult is set to
            // OK only after that save.
            this.model.SaveConfigFile(
                this.model.GetConfig().GetConfigFilename());
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }

    /// <summary>
    /// The skin may have been changed live by OnSkinChanged, so it is reset from the config. No
    /// other edit has reached the config, so nothing else needs undoing. Pressing Escape also runs
    /// this handler, through the CancelButton property.
    /// </summary>
    private void OnCancelClick(
        object sender,
        System.EventArgs e)
    {
        DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle(this.model.GetConfig().GetGuiSkinName());
        this.DialogResult = DialogResult.Cancel;
        this.Close();
    }

    /// <summary>
    /// Opens the configured help file through the shell. Any exception, such as a missing file, is
    /// swallowed, so the click then does nothing.
    /// </summary>
    private void OnLinkClick(
        object sender,
        System.EventArgs e)
    {
        try
        {
            Process.Start(
                this.model.GetConfig()
                    .GetHelpFilename());
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Applies the selected skin application-wide right away, before OK or Cancel is chosen.
    /// </summary>
    private void OnSkinChanged(
        object sender,
        System.EventArgs e)
    {
        UserLookAndFeel.Default.SetSkinStyle((string) this.skinComboBox.SelectedItem);
    }

    /// <summary>
    /// Index 1 is the glyph button. Index 0 is the built-in color dropdown, which the editor
    /// handles itself. A Transparent result from PickColor counts as no choice and leaves the
    /// current color unchanged.
    /// </summary>
    private void OnSaveBackgroundColorButtonClick(
        object sender,
        ButtonPressedEventArgs e)
    {
        if (e.Button.Index == 1)
        {
            Color color = this.model.PickColor(
                (Color)
                this.saveBackgroundColorEdit.EditValue);
            if (color != Color.Transparent)
            {
                this.saveBackgroundColorEdit.EditValue =
                    color;
            }
        }
    }

    /// <summary>
    /// Works the same way as the save color handler, but for the background color editor.
    /// </summary>
    private void OnBackgroundColorButtonClick(
        object sender,
        ButtonPressedEventArgs e)
    {
        if (e.Button.Index == 1)
        {
            Color color = this.model.PickColor(
                (Color)
                this.backgroundColorEdit.EditValue);
            if (color != Color.Transparent)
            {
                this.backgroundColorEdit.EditValue =
                    color;
            }
        }
    }

    /// <summary>
    /// The keep-settings choice can be edited only while the ask option is off, since asking
    /// overrides a fixed choice.
    /// </summary>
    private void OnAskKeepSettingsChanged(
        object sender,
        System.EventArgs e)
    {
        if (!this.askKeepSettingsCheckEdit.Checked)
        {
            this.keepSettingsCheckEdit.Enabled = true;
        }
        else
        {
            this.keepSettingsCheckEdit.Enabled = false;
        }
    }

    /// <summary>
    /// The folder editor can be edited only while a custom folder is chosen. OnOkClick separately
    /// rejects an empty folder when this box is on.
    /// </summary>
    private void OnUseFolderChanged(
        object sender,
        System.EventArgs e)
    {
        if (this.useFolderCheckEdit.Checked)
        {
            this.folderButtonEdit.Enabled = true;
        }
        else
        {
            this.folderButtonEdit.Enabled = false;
        }
    }

    /// <summary>
    /// The text editor is disabled, so this single button is the only way to set the path.
    /// Cancelling the folder browser leaves the previous text unchanged.
    /// </summary>
    private void OnFolderButtonClick(
        object sender,
        ButtonPressedEventArgs e)
    {
        if (e.Button.Index == 0)
        {
            this.folderBrowserDialog.Description = ResourceStrings.pk(-1027683314);
            if (
                this.folderBrowserDialog.ShowDialog() ==
                DialogResult.OK)
            {
                this.folderButtonEdit.Text = this.folderBrowserDialog.SelectedPath;
            }
        }
    }

    /// <summary>
    /// Shows the help message and records that it was shown in HelpShown.
    /// </summary>
    private void OnShowHelpClick(
        object sender,
        System.EventArgs e)
    {
        XtraMessageBox.Show(
            ResourceStrings.pk(-1027683291),
            Button_Shop.Globals.FormText,
            MessageBoxButtons.OK,
            MessageBoxIcon.Asterisk);
        this.HelpShown = true;
    }

    /// <summary>
    /// Works the same way as OnAskKeepSettingsChanged: the load choice can be edited only while the
    /// ask option is off.
    /// </summary>
    private void OnAskLoadProjectChanged(
        object sender,
        System.EventArgs e)
    {
        if (!this.askLoadProjectCheckEdit.Checked)
        {
            this.loadProjectCheckEdit.Enabled = true;
        }
        else
        {
            this.loadProjectCheckEdit.Enabled = false;
        }
    }

    /// <summary>
    /// Works the same way as the other color handlers, but for the preview background editor.
    /// </summary>
    private void OnPreviewBackgroundColorButtonClick(
        object sender,
        ButtonPressedEventArgs e)
    {
        if (e.Button.Index == 1)
        {
            Color color = this.model.PickColor(
                (Color)
                this.previewBackgroundColorEdit.EditValue);
            if (color != Color.Transparent)
            {
                this.previewBackgroundColorEdit.EditValue =
                    color;
            }
        }
    }
}
