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
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.PictureBox logoPictureBox;
    private System.Windows.Forms.Label titleLabel;
    private System.Windows.Forms.Label descriptionLabel;
    private System.Windows.Forms.Label headerLabel;
    private DevExpress.XtraEditors.GroupControl percentGroup;
    private DevExpress.XtraEditors.SpinEdit percentSpinEdit;
    private DevExpress.XtraEditors.LabelControl percentLabel;
    private DevExpress.XtraEditors.GroupControl appearanceGroup;
    private DevExpress.XtraEditors.ColorEdit primaryColorEdit;
    private DevExpress.XtraEditors.LabelControl primaryColorLabel;
    private DevExpress.XtraEditors.GroupControl sizeGroup;
    private DevExpress.XtraEditors.SpinEdit sizeSpinEdit;
    private DevExpress.XtraEditors.LabelControl sizeLabel;
    private DevExpress.XtraEditors.GroupControl displayGroup;
    private DevExpress.XtraEditors.ColorEdit displayColorEdit;
    private DevExpress.XtraEditors.LabelControl displayColorLabel;
    private DevExpress.XtraEditors.CheckEdit displayCheckEdit;
    private DevExpress.XtraEditors.SimpleButton okButton;
    private DevExpress.XtraEditors.SimpleButton cancelButton;
    private DevExpress.XtraEditors.SimpleButton linkButton;
    private DevExpress.XtraEditors.ComboBoxEdit skinComboBox;
    private DevExpress.XtraEditors.LabelControl skinLabel;
    private DevExpress.Utils.ToolTipController toolTipController;
    private DevExpress.XtraEditors.CheckEdit optionCheckEdit;
    private DevExpress.XtraEditors.GroupControl optionsGroup;
    private DevExpress.XtraEditors.CheckEdit dependentOptionCheckEdit;
    private DevExpress.XtraTab.XtraTabControl tabControl;
    private DevExpress.XtraTab.XtraTabPage displayTabPage;
    private DevExpress.XtraTab.XtraTabPage generalTabPage;
    private DevExpress.XtraEditors.GroupControl modeGroup;
    private DevExpress.XtraEditors.LabelControl modeLabel;
    private DevExpress.XtraEditors.RadioGroup modeRadioGroup;
    private DevExpress.XtraEditors.GroupControl folderGroup;
    private DevExpress.XtraEditors.LabelControl folderLabel;
    private DevExpress.XtraEditors.ButtonEdit folderButtonEdit;
    private DevExpress.XtraEditors.CheckEdit useFolderCheckEdit;
    private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
    private DevExpress.XtraTab.XtraTabPage appearanceTabPage;
    private DevExpress.XtraEditors.GroupControl helpGroup;
    private DevExpress.XtraEditors.SimpleButton showHelpButton;
    private DevExpress.XtraEditors.GroupControl extraOptionsGroup;
    private DevExpress.XtraEditors.CheckEdit dependentExtraOptionCheckEdit;
    private DevExpress.XtraEditors.CheckEdit extraOptionCheckEdit;
    private DevExpress.XtraEditors.GroupControl valuesGroup;
    private DevExpress.XtraEditors.TextEdit thirdValueEdit;
    private DevExpress.XtraEditors.LabelControl thirdValueLabel;
    private DevExpress.XtraEditors.TextEdit secondValueEdit;
    private DevExpress.XtraEditors.LabelControl secondValueLabel;
    private DevExpress.XtraEditors.LabelControl firstValueLabel;
    private DevExpress.XtraEditors.TextEdit firstValueEdit;
    private DevExpress.XtraEditors.ColorEdit secondaryColorEdit;
    private DevExpress.XtraEditors.LabelControl secondaryColorLabel;
    DocumentModel model;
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
        this.model = model;
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
        // The components container owns the tooltip controller created with it, so disposing the
        // container releases it as well.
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
        this.percentGroup = new DevExpress.XtraEditors.GroupControl();
        this.percentSpinEdit = new DevExpress.XtraEditors.SpinEdit();
        this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
        this.appearanceGroup = new DevExpress.XtraEditors.GroupControl();
        this.secondaryColorEdit = new DevExpress.XtraEditors.ColorEdit();
        this.secondaryColorLabel = new DevExpress.XtraEditors.LabelControl();
        this.skinComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
        this.skinLabel = new DevExpress.XtraEditors.LabelControl();
        this.primaryColorEdit = new DevExpress.XtraEditors.ColorEdit();
        this.primaryColorLabel = new DevExpress.XtraEditors.LabelControl();
        this.sizeGroup = new DevExpress.XtraEditors.GroupControl();
        this.sizeSpinEdit = new DevExpress.XtraEditors.SpinEdit();
        this.sizeLabel = new DevExpress.XtraEditors.LabelControl();
        this.displayGroup = new DevExpress.XtraEditors.GroupControl();
        this.displayColorEdit = new DevExpress.XtraEditors.ColorEdit();
        this.displayColorLabel = new DevExpress.XtraEditors.LabelControl();
        this.displayCheckEdit = new DevExpress.XtraEditors.CheckEdit();
        this.optionsGroup = new DevExpress.XtraEditors.GroupControl();
        this.dependentOptionCheckEdit = new DevExpress.XtraEditors.CheckEdit();
        this.optionCheckEdit = new DevExpress.XtraEditors.CheckEdit();
        this.modeGroup = new DevExpress.XtraEditors.GroupControl();
        this.modeLabel = new DevExpress.XtraEditors.LabelControl();
        this.modeRadioGroup = new DevExpress.XtraEditors.RadioGroup();
        this.folderGroup = new DevExpress.XtraEditors.GroupControl();
        this.folderLabel = new DevExpress.XtraEditors.LabelControl();
        this.folderButtonEdit = new DevExpress.XtraEditors.ButtonEdit();
        this.useFolderCheckEdit = new DevExpress.XtraEditors.CheckEdit();
        this.helpGroup = new DevExpress.XtraEditors.GroupControl();
        this.showHelpButton = new DevExpress.XtraEditors.SimpleButton();
        this.extraOptionsGroup = new DevExpress.XtraEditors.GroupControl();
        this.dependentExtraOptionCheckEdit = new DevExpress.XtraEditors.CheckEdit();
        this.extraOptionCheckEdit = new DevExpress.XtraEditors.CheckEdit();
        this.valuesGroup = new DevExpress.XtraEditors.GroupControl();
        this.thirdValueEdit = new DevExpress.XtraEditors.TextEdit();
        this.thirdValueLabel = new DevExpress.XtraEditors.LabelControl();
        this.secondValueEdit = new DevExpress.XtraEditors.TextEdit();
        this.secondValueLabel = new DevExpress.XtraEditors.LabelControl();
        this.firstValueLabel = new DevExpress.XtraEditors.LabelControl();
        this.firstValueEdit = new DevExpress.XtraEditors.TextEdit();
        this.percentLabel = new DevExpress.XtraEditors.LabelControl();
        this.okButton = new DevExpress.XtraEditors.SimpleButton();
        this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
        this.linkButton = new DevExpress.XtraEditors.SimpleButton();
        this.tabControl = new DevExpress.XtraTab.XtraTabControl();
        this.generalTabPage = new DevExpress.XtraTab.XtraTabPage();
        this.displayTabPage = new DevExpress.XtraTab.XtraTabPage();
        this.appearanceTabPage = new DevExpress.XtraTab.XtraTabPage();
        this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
        ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.percentGroup)).BeginInit();
        this.percentGroup.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.percentSpinEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.appearanceGroup)).BeginInit();
        this.appearanceGroup.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.secondaryColorEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.skinComboBox.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.primaryColorEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.sizeGroup)).BeginInit();
        this.sizeGroup.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.sizeSpinEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.displayGroup)).BeginInit();
        this.displayGroup.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.displayColorEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.displayCheckEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.optionsGroup)).BeginInit();
        this.optionsGroup.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.dependentOptionCheckEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.optionCheckEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.modeGroup)).BeginInit();
        this.modeGroup.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.modeRadioGroup.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.folderGroup)).BeginInit();
        this.folderGroup.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.folderButtonEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.useFolderCheckEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.helpGroup)).BeginInit();
        this.helpGroup.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.extraOptionsGroup)).BeginInit();
        this.extraOptionsGroup.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.dependentExtraOptionCheckEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.extraOptionCheckEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.valuesGroup)).BeginInit();
        this.valuesGroup.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.thirdValueEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.secondValueEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.firstValueEdit.Properties)).BeginInit();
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
        this.logoPictureBox.Image = ((System.Drawing.Image)(ImageResources.GetBitmap74()));
        this.logoPictureBox.Location = new System.Drawing.Point(16, 16);
        this.logoPictureBox.Name = ResourceStrings.pk(-1027691331);
        this.logoPictureBox.Size = new System.Drawing.Size(48, 48);
        this.toolTipController.SetSuperTip(this.logoPictureBox, null);
        this.logoPictureBox.TabIndex = 60;
        this.logoPictureBox.TabStop = false;
        //
        // percentGroup
        //
        this.percentGroup.Controls.Add(this.percentSpinEdit);
        this.percentGroup.Controls.Add(this.percentLabel);
        this.percentGroup.Location = new System.Drawing.Point(3, 3);
        this.percentGroup.Name = ResourceStrings.pk(-1027688598);
        this.percentGroup.Size = new System.Drawing.Size(326, 48);
        this.toolTipController.SetSuperTip(this.percentGroup, null);
        this.percentGroup.TabIndex = 0;
        this.percentGroup.Text = ResourceStrings.pk(-1027688587);
        //
        // percentSpinEdit
        //
        this.percentSpinEdit.EditValue = new decimal(new int[] { 0, 0, 0, 0});
        this.percentSpinEdit.Location = new System.Drawing.Point(236, 23);
        this.percentSpinEdit.Name = ResourceStrings.pk(-1027688538);
        this.percentSpinEdit.Properties.Buttons.AddRange(
            new DevExpress.XtraEditors.Controls.EditorButton[]
            {
                new DevExpress.XtraEditors.Controls.EditorButton()
            });
        this.percentSpinEdit.Properties.IsFloatValue = false;
        this.percentSpinEdit.Properties.Mask.EditMask = ResourceStrings.pk(-1027688528);
        this.percentSpinEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
        this.percentSpinEdit.Properties.MaxValue = new decimal(new int[] { 100, 0, 0, 0});
        this.percentSpinEdit.Size = new System.Drawing.Size(85, 20);
        this.percentSpinEdit.TabIndex = 1;
        this.percentSpinEdit.ToolTip = ResourceStrings.pk(-1027688503);
        this.percentSpinEdit.ToolTipController = this.toolTipController;
        this.percentSpinEdit.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
        this.percentSpinEdit.ToolTipTitle = ResourceStrings.pk(-1027688899);
        //
        // toolTipController
        //
        this.toolTipController.IconSize = DevExpress.Utils.ToolTipIconSize.Small;
        this.toolTipController.Rounded = true;
        this.toolTipController.ShowBeak = true;
        //
        // appearanceGroup
        //
        this.appearanceGroup.Controls.Add(this.secondaryColorEdit);
        this.appearanceGroup.Controls.Add(this.secondaryColorLabel);
        this.appearanceGroup.Controls.Add(this.skinComboBox);
        this.appearanceGroup.Controls.Add(this.skinLabel);
        this.appearanceGroup.Controls.Add(this.primaryColorEdit);
        this.appearanceGroup.Controls.Add(this.primaryColorLabel);
        this.appearanceGroup.Location = new System.Drawing.Point(3, 3);
        this.appearanceGroup.Name = ResourceStrings.pk(-1027688888);
        this.appearanceGroup.Size = new System.Drawing.Size(326, 100);
        this.toolTipController.SetSuperTip(this.appearanceGroup, null);
        this.appearanceGroup.TabIndex = 2;
        this.appearanceGroup.Text = ResourceStrings.pk(-1027688873);
        //
        // secondaryColorEdit
        //
        this.secondaryColorEdit.EditValue = System.Drawing.Color.Empty;
        this.secondaryColorEdit.Location = new System.Drawing.Point(221, 49);
        this.secondaryColorEdit.Name = ResourceStrings.pk(-1027688855);
        this.secondaryColorEdit.Properties.Buttons.AddRange(
            new DevExpress.XtraEditors.Controls.EditorButton[]
            {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
                new DevExpress.XtraEditors.Controls.EditorButton(
                    DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, ((System.Drawing.Image)(ImageResources.GetBitmap24())), null)
            });
        this.secondaryColorEdit.Size = new System.Drawing.Size(100, 20);
        this.secondaryColorEdit.TabIndex = 6;
        this.secondaryColorEdit.ToolTip = ResourceStrings.pk(-1027688822);
        this.secondaryColorEdit.ToolTipController = this.toolTipController;
        this.secondaryColorEdit.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
        this.secondaryColorEdit.ToolTipTitle = ResourceStrings.pk(-1027688756);
        this.secondaryColorEdit.ButtonClick +=
            new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnSecondaryColorButtonClick);
        //
        // secondaryColorLabel
        //
        this.secondaryColorLabel.Location = new System.Drawing.Point(5, 52);
        this.secondaryColorLabel.Name = ResourceStrings.pk(-1027688722);
        this.secondaryColorLabel.Size = new System.Drawing.Size(152, 13);
        this.secondaryColorLabel.TabIndex = 5;
        this.secondaryColorLabel.Text = ResourceStrings.pk(-1027688710);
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
        // primaryColorEdit
        //
        this.primaryColorEdit.EditValue = System.Drawing.Color.Empty;
        this.primaryColorEdit.Location = new System.Drawing.Point(221, 23);
        this.primaryColorEdit.Name = ResourceStrings.pk(-1027702007);
        this.primaryColorEdit.Properties.Buttons.AddRange(
            new DevExpress.XtraEditors.Controls.EditorButton[]
            {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
                new DevExpress.XtraEditors.Controls.EditorButton(
                    DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, ((System.Drawing.Image)(ImageResources.GetBitmap24())), null)
            });
        this.primaryColorEdit.Size = new System.Drawing.Size(100, 20);
        this.primaryColorEdit.TabIndex = 3;
        this.primaryColorEdit.ToolTip = ResourceStrings.pk(-1027688822);
        this.primaryColorEdit.ToolTipController = this.toolTipController;
        this.primaryColorEdit.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
        this.primaryColorEdit.ToolTipTitle = ResourceStrings.pk(-1027688756);
        this.primaryColorEdit.ButtonClick +=
            new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnPrimaryColorButtonClick);
        //
        // primaryColorLabel
        //
        this.primaryColorLabel.Location = new System.Drawing.Point(5, 26);
        this.primaryColorLabel.Name = ResourceStrings.pk(-1027694541);
        this.primaryColorLabel.Size = new System.Drawing.Size(153, 13);
        this.primaryColorLabel.TabIndex = 0;
        this.primaryColorLabel.Text = ResourceStrings.pk(-1027689069);
        //
        // sizeGroup
        //
        this.sizeGroup.Controls.Add(this.sizeSpinEdit);
        this.sizeGroup.Controls.Add(this.sizeLabel);
        this.sizeGroup.Location = new System.Drawing.Point(3, 57);
        this.sizeGroup.Name = ResourceStrings.pk(-1027689012);
        this.sizeGroup.Size = new System.Drawing.Size(326, 48);
        this.toolTipController.SetSuperTip(this.sizeGroup, null);
        this.sizeGroup.TabIndex = 7;
        this.sizeGroup.Text = ResourceStrings.pk(-1027688997);
        //
        // sizeSpinEdit
        //
        this.sizeSpinEdit.EditValue = new decimal(new int[] { 6, 0, 0, 0});
        this.sizeSpinEdit.Location = new System.Drawing.Point(236, 23);
        this.sizeSpinEdit.Name = ResourceStrings.pk(-1027688989);
        this.sizeSpinEdit.Properties.Buttons.AddRange(
            new DevExpress.XtraEditors.Controls.EditorButton[]
            {
                new DevExpress.XtraEditors.Controls.EditorButton()
            });
        this.sizeSpinEdit.Properties.Increment = new decimal(new int[] { 2, 0, 0, 0});
        this.sizeSpinEdit.Properties.IsFloatValue = false;
        this.sizeSpinEdit.Properties.Mask.EditMask = ResourceStrings.pk(-1027698827);
        this.sizeSpinEdit.Properties.MaxValue = new decimal(new int[] { 28, 0, 0, 0});
        this.sizeSpinEdit.Properties.MinValue = new decimal(new int[] { 6, 0, 0, 0});
        this.sizeSpinEdit.Size = new System.Drawing.Size(85, 20);
        this.sizeSpinEdit.TabIndex = 8;
        this.sizeSpinEdit.ToolTip = ResourceStrings.pk(-1027689463);
        this.sizeSpinEdit.ToolTipController = this.toolTipController;
        this.sizeSpinEdit.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
        this.sizeSpinEdit.ToolTipTitle = ResourceStrings.pk(-1027689395);
        //
        // sizeLabel
        //
        this.sizeLabel.Location = new System.Drawing.Point(5, 26);
        this.sizeLabel.Name = ResourceStrings.pk(-1027687619);
        this.sizeLabel.Size = new System.Drawing.Size(150, 13);
        this.sizeLabel.TabIndex = 0;
        this.sizeLabel.Text = ResourceStrings.pk(-1027689364);
        //
        // displayGroup
        //
        this.displayGroup.Controls.Add(this.displayColorEdit);
        this.displayGroup.Controls.Add(this.displayColorLabel);
        this.displayGroup.Controls.Add(this.displayCheckEdit);
        this.displayGroup.Location = new System.Drawing.Point(3, 111);
        this.displayGroup.Name = ResourceStrings.pk(-1027689335);
        this.displayGroup.Size = new System.Drawing.Size(326, 72);
        this.toolTipController.SetSuperTip(this.displayGroup, null);
        this.displayGroup.TabIndex = 9;
        this.displayGroup.Text = ResourceStrings.pk(-1027689327);
        //
        // displayColorEdit
        //
        this.displayColorEdit.EditValue = System.Drawing.Color.Empty;
        this.displayColorEdit.Location = new System.Drawing.Point(236, 47);
        this.displayColorEdit.Name = ResourceStrings.pk(-1027689283);
        this.displayColorEdit.Properties.Buttons.AddRange(
            new DevExpress.XtraEditors.Controls.EditorButton[]
            {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
                new DevExpress.XtraEditors.Controls.EditorButton(
                    DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, ((System.Drawing.Image)(ImageResources.GetBitmap24())), null)
            });
        this.displayColorEdit.Size = new System.Drawing.Size(85, 20);
        this.displayColorEdit.TabIndex = 11;
        this.displayColorEdit.ToolTip = ResourceStrings.pk(-1027701997);
        this.displayColorEdit.ToolTipController = this.toolTipController;
        this.displayColorEdit.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
        this.displayColorEdit.ToolTipTitle = ResourceStrings.pk(-1027701923);
        this.displayColorEdit.ButtonClick +=
            new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnDisplayColorButtonClick);
        //
        // displayColorLabel
        //
        this.displayColorLabel.Location = new System.Drawing.Point(5, 50);
        this.displayColorLabel.Name = ResourceStrings.pk(-1027687958);
        this.displayColorLabel.Size = new System.Drawing.Size(194, 13);
        this.displayColorLabel.TabIndex = 1;
        this.displayColorLabel.Text = ResourceStrings.pk(-1027689254);
        //
        // displayCheckEdit
        //
        this.displayCheckEdit.Location = new System.Drawing.Point(5, 23);
        this.displayCheckEdit.Name = ResourceStrings.pk(-1027683569);
        this.displayCheckEdit.Properties.Caption = ResourceStrings.pk(-1027683561);
        this.displayCheckEdit.Size = new System.Drawing.Size(311, 18);
        this.displayCheckEdit.TabIndex = 10;
        this.displayCheckEdit.ToolTip = ResourceStrings.pk(-1027683498);
        this.displayCheckEdit.ToolTipController = this.toolTipController;
        this.displayCheckEdit.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
        this.displayCheckEdit.ToolTipTitle = ResourceStrings.pk(-1027683422);
        //
        // optionsGroup
        //
        this.optionsGroup.Controls.Add(this.dependentOptionCheckEdit);
        this.optionsGroup.Controls.Add(this.optionCheckEdit);
        this.optionsGroup.Location = new System.Drawing.Point(3, 3);
        this.optionsGroup.Name = ResourceStrings.pk(-1027683389);
        this.optionsGroup.Size = new System.Drawing.Size(326, 73);
        this.toolTipController.SetSuperTip(this.optionsGroup, null);
        this.optionsGroup.TabIndex = 61;
        this.optionsGroup.Text = ResourceStrings.pk(-1027683354);
        //
        // dependentOptionCheckEdit
        //
        this.dependentOptionCheckEdit.Location = new System.Drawing.Point(5, 47);
        this.dependentOptionCheckEdit.Name = ResourceStrings.pk(-1027683832);
        this.dependentOptionCheckEdit.Properties.Caption = ResourceStrings.pk(-1027683796);
        this.dependentOptionCheckEdit.Size = new System.Drawing.Size(294, 18);
        this.dependentOptionCheckEdit.TabIndex = 6;
        this.dependentOptionCheckEdit.ToolTip = ResourceStrings.pk(-1027683757);
        this.dependentOptionCheckEdit.ToolTipController = this.toolTipController;
        this.dependentOptionCheckEdit.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
        this.dependentOptionCheckEdit.ToolTipTitle = ResourceStrings.pk(-1027683651);
        //
        // optionCheckEdit
        //
        this.optionCheckEdit.Location = new System.Drawing.Point(5, 23);
        this.optionCheckEdit.Name = ResourceStrings.pk(-1027683621);
        this.optionCheckEdit.Properties.Caption = ResourceStrings.pk(-1027683590);
        this.optionCheckEdit.Size = new System.Drawing.Size(316, 18);
        this.optionCheckEdit.TabIndex = 5;
        this.optionCheckEdit.ToolTip = ResourceStrings.pk(-1027684040);
        this.optionCheckEdit.ToolTipController = this.toolTipController;
        this.optionCheckEdit.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
        this.optionCheckEdit.ToolTipTitle = ResourceStrings.pk(-1027683892);
        this.optionCheckEdit.CheckedChanged +=
            new System.EventHandler(this.OnOptionChanged);
        //
        // modeGroup
        //
        this.modeGroup.Controls.Add(this.modeLabel);
        this.modeGroup.Controls.Add(this.modeRadioGroup);
        this.modeGroup.Location = new System.Drawing.Point(3, 82);
        this.modeGroup.Name = ResourceStrings.pk(-1027683862);
        this.modeGroup.Size = new System.Drawing.Size(326, 53);
        this.toolTipController.SetSuperTip(this.modeGroup, null);
        this.modeGroup.TabIndex = 62;
        this.modeGroup.Text = ResourceStrings.pk(-1027683850);
        //
        // modeLabel
        //
        this.modeLabel.Location = new System.Drawing.Point(5, 28);
        this.modeLabel.Name = ResourceStrings.pk(-1027684350);
        this.modeLabel.Size = new System.Drawing.Size(87, 13);
        this.modeLabel.TabIndex = 1;
        this.modeLabel.Text = ResourceStrings.pk(-1027684311);
        //
        // modeRadioGroup
        //
        this.modeRadioGroup.Location = new System.Drawing.Point(98, 23);
        this.modeRadioGroup.Name = ResourceStrings.pk(-1027684303);
        this.modeRadioGroup.Properties.Items.AddRange(
            new DevExpress.XtraEditors.Controls.RadioGroupItem[]
            {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(null, ResourceStrings.pk(-1027684270)),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(null, ResourceStrings.pk(-1027684255))
            });
        this.modeRadioGroup.Size = new System.Drawing.Size(223, 25);
        this.modeRadioGroup.TabIndex = 0;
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
        // extraOptionsGroup
        //
        this.extraOptionsGroup.Controls.Add(this.dependentExtraOptionCheckEdit);
        this.extraOptionsGroup.Controls.Add(this.extraOptionCheckEdit);
        this.extraOptionsGroup.Location = new System.Drawing.Point(3, 169);
        this.extraOptionsGroup.Name = ResourceStrings.pk(-1027682448);
        this.extraOptionsGroup.Size = new System.Drawing.Size(326, 73);
        this.toolTipController.SetSuperTip(this.extraOptionsGroup, null);
        this.extraOptionsGroup.TabIndex = 62;
        this.extraOptionsGroup.Text = ResourceStrings.pk(-1027682405);
        //
        // dependentExtraOptionCheckEdit
        //
        this.dependentExtraOptionCheckEdit.Location = new System.Drawing.Point(5, 47);
        this.dependentExtraOptionCheckEdit.Name = ResourceStrings.pk(-1027682384);
        this.dependentExtraOptionCheckEdit.Properties.Caption = ResourceStrings.pk(-1027682343);
        this.dependentExtraOptionCheckEdit.Size = new System.Drawing.Size(294, 18);
        this.dependentExtraOptionCheckEdit.TabIndex = 6;
        this.dependentExtraOptionCheckEdit.ToolTipController = this.toolTipController;
        //
        // extraOptionCheckEdit
        //
        this.extraOptionCheckEdit.Location = new System.Drawing.Point(5, 23);
        this.extraOptionCheckEdit.Name = ResourceStrings.pk(-1027682807);
        this.extraOptionCheckEdit.Properties.Caption = ResourceStrings.pk(-1027682771);
        this.extraOptionCheckEdit.Size = new System.Drawing.Size(316, 18);
        this.extraOptionCheckEdit.TabIndex = 5;
        this.extraOptionCheckEdit.ToolTipController = this.toolTipController;
        this.extraOptionCheckEdit.CheckedChanged += new System.EventHandler(this.OnExtraOptionChanged);
        //
        // valuesGroup
        //
        this.valuesGroup.Controls.Add(this.thirdValueEdit);
        this.valuesGroup.Controls.Add(this.thirdValueLabel);
        this.valuesGroup.Controls.Add(this.secondValueEdit);
        this.valuesGroup.Controls.Add(this.secondValueLabel);
        this.valuesGroup.Controls.Add(this.firstValueLabel);
        this.valuesGroup.Controls.Add(this.firstValueEdit);
        this.valuesGroup.Location = new System.Drawing.Point(3, 189);
        this.valuesGroup.Name = ResourceStrings.pk(-1027682732);
        this.valuesGroup.Size = new System.Drawing.Size(326, 52);
        this.toolTipController.SetSuperTip(this.valuesGroup, null);
        this.valuesGroup.TabIndex = 12;
        this.valuesGroup.Text = ResourceStrings.pk(-1027682720);
        //
        // thirdValueEdit
        //
        this.thirdValueEdit.Location = new System.Drawing.Point(259, 23);
        this.thirdValueEdit.Name = ResourceStrings.pk(-1027682678);
        this.thirdValueEdit.Size = new System.Drawing.Size(62, 20);
        this.thirdValueEdit.TabIndex = 15;
        //
        // thirdValueLabel
        //
        this.thirdValueLabel.Location = new System.Drawing.Point(209, 26);
        this.thirdValueLabel.Name = ResourceStrings.pk(-1027682646);
        this.thirdValueLabel.Size = new System.Drawing.Size(44, 13);
        this.thirdValueLabel.TabIndex = 4;
        this.thirdValueLabel.Text = ResourceStrings.pk(-1027687946);
        //
        // secondValueEdit
        //
        this.secondValueEdit.Location = new System.Drawing.Point(140, 23);
        this.secondValueEdit.Name = ResourceStrings.pk(-1027682634);
        this.secondValueEdit.Size = new System.Drawing.Size(63, 20);
        this.secondValueEdit.TabIndex = 14;
        //
        // secondValueLabel
        //
        this.secondValueLabel.Location = new System.Drawing.Point(103, 26);
        this.secondValueLabel.Name = ResourceStrings.pk(-1027682598);
        this.secondValueLabel.Size = new System.Drawing.Size(31, 13);
        this.secondValueLabel.TabIndex = 2;
        this.secondValueLabel.Text = ResourceStrings.pk(-1027682586);
        //
        // firstValueLabel
        //
        this.firstValueLabel.Location = new System.Drawing.Point(0, 26);
        this.firstValueLabel.Name = ResourceStrings.pk(-1027682566);
        this.firstValueLabel.Size = new System.Drawing.Size(28, 13);
        this.firstValueLabel.TabIndex = 1;
        this.firstValueLabel.Text = ResourceStrings.pk(-1027683066);
        //
        // firstValueEdit
        //
        this.firstValueEdit.Location = new System.Drawing.Point(34, 23);
        this.firstValueEdit.Name = ResourceStrings.pk(-1027683046);
        this.firstValueEdit.Size = new System.Drawing.Size(63, 20);
        this.firstValueEdit.TabIndex = 13;
        //
        // percentLabel
        //
        this.percentLabel.Location = new System.Drawing.Point(5, 26);
        this.percentLabel.Name = ResourceStrings.pk(-1027692768);
        this.percentLabel.Size = new System.Drawing.Size(63, 13);
        this.percentLabel.TabIndex = 0;
        this.percentLabel.Text = ResourceStrings.pk(-1027683010);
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
        this.generalTabPage.Controls.Add(this.modeGroup);
        this.generalTabPage.Controls.Add(this.optionsGroup);
        this.generalTabPage.Name = ResourceStrings.pk(-1027699250);
        this.generalTabPage.Size = new System.Drawing.Size(332, 254);
        this.generalTabPage.Text = ResourceStrings.pk(-1027699237);
        //
        // displayTabPage
        //
        this.displayTabPage.Controls.Add(this.valuesGroup);
        this.displayTabPage.Controls.Add(this.percentGroup);
        this.displayTabPage.Controls.Add(this.sizeGroup);
        this.displayTabPage.Controls.Add(this.displayGroup);
        this.displayTabPage.Name = ResourceStrings.pk(-1027682938);
        this.displayTabPage.Size = new System.Drawing.Size(332, 254);
        this.displayTabPage.Text = ResourceStrings.pk(-1027689327);
        //
        // appearanceTabPage
        //
        this.appearanceTabPage.Controls.Add(this.extraOptionsGroup);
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
        ((System.ComponentModel.ISupportInitialize)(this.percentGroup)).EndInit();
        this.percentGroup.ResumeLayout(false);
        this.percentGroup.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.percentSpinEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.appearanceGroup)).EndInit();
        this.appearanceGroup.ResumeLayout(false);
        this.appearanceGroup.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.secondaryColorEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.skinComboBox.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.primaryColorEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.sizeGroup)).EndInit();
        this.sizeGroup.ResumeLayout(false);
        this.sizeGroup.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.sizeSpinEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.displayGroup)).EndInit();
        this.displayGroup.ResumeLayout(false);
        this.displayGroup.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.displayColorEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.displayCheckEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.optionsGroup)).EndInit();
        this.optionsGroup.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.dependentOptionCheckEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.optionCheckEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.modeGroup)).EndInit();
        this.modeGroup.ResumeLayout(false);
        this.modeGroup.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.modeRadioGroup.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.folderGroup)).EndInit();
        this.folderGroup.ResumeLayout(false);
        this.folderGroup.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.folderButtonEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.useFolderCheckEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.helpGroup)).EndInit();
        this.helpGroup.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.extraOptionsGroup)).EndInit();
        this.extraOptionsGroup.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.dependentExtraOptionCheckEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.extraOptionCheckEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.valuesGroup)).EndInit();
        this.valuesGroup.ResumeLayout(false);
        this.valuesGroup.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.thirdValueEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.secondValueEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.firstValueEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
        this.tabControl.ResumeLayout(false);
        this.generalTabPage.ResumeLayout(false);
        this.displayTabPage.ResumeLayout(false);
        this.appearanceTabPage.ResumeLayout(false);
        this.ResumeLayout(false);
    }
    #endregion

    private void OnFormLoad(
        object sender,
        System.EventArgs e)
    {
        // Clearing first keeps the skin list from holding duplicates if Load runs more than once.
        this.skinComboBox.Properties.Items.Clear();
        foreach (SkinContainer skin in
            SkinManager.Default.Skins)
        {
            this.skinComboBox.Properties.Items.Add(skin.SkinName);
        }

        // The items must already be filled in, or the stored name matches no item. Setting the
        // selection also raises SelectedIndexChanged, so the stored skin is applied during load.
        this.skinComboBox.SelectedItem = this.model.GetConfig()
            .GetGuiSkinName();
        // The percent editor allows 0 to 100 whole numbers. If reading or assigning the stored
        // value throws, the editor falls back to 90.
        try
        {
            this.percentSpinEdit.Value = (decimal) this.model.GetConfig().GetJpegCompression();
        }
        catch (Exception)
        {
            this.percentSpinEdit.Value = new decimal(90);
        }
        this.primaryColorEdit.EditValue = this.model.GetConfig().GetBackgroundColor();
        this.secondaryColorEdit.EditValue = this.model.GetConfig().GetPreviewBackgroundColor();
        this.displayColorEdit.EditValue = this.model.GetConfig().GetSaveBackgroundColor();
        this.displayCheckEdit.Checked = this.model.GetConfig().GetSaveTransparentColor();
        this.optionCheckEdit.Checked = this.model.GetConfig().GetCustomAskKeepSettings();
        this.dependentOptionCheckEdit.Checked = this.model.GetConfig().GetCustomKeepSettings();
        this.extraOptionCheckEdit.Checked = this.model.GetConfig().GetLoadProjectAskLoad();
        this.dependentExtraOptionCheckEdit.Checked = this.model.GetConfig().GetLoadProjectLoad();
        // Setting Checked raises OnUseFolderChanged. The block below sets the folder editor's
        // enabled state again from the stored flag.
        this.useFolderCheckEdit.Checked = this.model.GetConfig().GetCustomConfigurationFolder();
        this.folderButtonEdit.Text = this.model.GetConfig().GetConfigurationFolder();
        this.firstValueEdit.Text = this.model.GetConfig().GetFilenameSuffixOver();
        this.secondValueEdit.Text = this.model.GetConfig().GetFilenameSuffixDown();
        this.thirdValueEdit.Text = this.model.GetConfig().GetFilenameSuffixDisabled();
        if (this.model.GetConfig().GetCustomConfigurationFolder())
        {
            this.folderButtonEdit.Enabled = true;
        }
        else
        {
            this.folderButtonEdit.Enabled = false;
        }

        // Radio index 0 stands for a true stored flag and index 1 for false. OnOkClick writes it
        // back with the same mapping.
        if (this.model.GetConfig().GetLoadTemplateSingleClick())
        {
            this.modeRadioGroup.SelectedIndex = 0;
        }
        else
        {
            this.modeRadioGroup.SelectedIndex = 1;
        }

        // The size editor allows 6 to 28 in steps of 2, for example 6, 8, 10 and so on. A failure
        // here falls back to 14.
        try
        {
            this.sizeSpinEdit.Value = (decimal) this.model.GetConfig().GetPulsingAnimationFrames();
        }
        catch (Exception)
        {
            this.sizeSpinEdit.Value = new decimal(14);
        }
    }

    private void OnOkClick(
        object sender,
        System.EventArgs e)
    {
        // An empty folder is refused only while the folder option is on. The message box leaves
        // the dialog open, and nothing is saved.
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
            // The folder is applied to the document only when the flag changed, or when it is on
            // and the path text differs. CompareTo returns 0 for equal strings. While the option
            // is off, a changed path alone does not trigger this.
            if (
                this.model.GetConfig().GetCustomConfigurationFolder() !=
                this.useFolderCheckEdit.Checked ||
                this.useFolderCheckEdit.Checked &&
                this.model.GetConfig().GetConfigurationFolder()
                .CompareTo(this.folderButtonEdit.Text) !=
                0)
            {
                // The new flag and path go to the model first, because the two calls below read
                // values back from the model.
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

            // The SelectedItem cast gives null if no skin is selected.
            this.model.GetConfig()
                .SetGuiSkinName(
                (string)
                this.skinComboBox.SelectedItem);
            this.model.GetConfig()
                .SetJpegCompression((int) this.percentSpinEdit.Value);
            // These casts expect each color editor's EditValue to hold a Color. Any other value
            // type throws here.
            this.model.GetConfig()
                .SetBackgroundColor(
                (Color)
                this.primaryColorEdit.EditValue);
            this.model.GetConfig()
                .SetPreviewBackgroundColor(
                (Color)
                this.secondaryColorEdit.EditValue);
            this.model.GetConfig()
                .SetSaveBackgroundColor(
                (Color)
                this.displayColorEdit.EditValue);
            this.model.GetConfig()
                .SetSaveTransparentColor(this.displayCheckEdit.Checked);
            this.model.GetConfig()
                .SetPulsingAnimationFrames((int) this.sizeSpinEdit.Value);
            this.model.GetConfig()
                .SetCustomAskKeepSettings(this.optionCheckEdit.Checked);
            this.model.GetConfig()
                .SetCustomKeepSettings(this.dependentOptionCheckEdit.Checked);
            this.model.GetConfig()
                .SetLoadProjectAskLoad(this.extraOptionCheckEdit.Checked);
            this.model.GetConfig()
                .SetLoadProjectLoad(this.dependentExtraOptionCheckEdit.Checked);
            this.model.GetConfig()
                .SetLoadTemplateSingleClick(this.modeRadioGroup.SelectedIndex == 0);
            this.model.GetConfig()
                .SetCustomConfigurationFolder(this.useFolderCheckEdit.Checked);
            this.model.GetConfig()
                .SetConfigurationFolder(this.folderButtonEdit.Text);
            this.model.GetConfig()
                .SetFilenameSuffixOver(this.firstValueEdit.Text);
            this.model.GetConfig()
                .SetFilenameSuffixDown(this.secondValueEdit.Text);
            this.model.GetConfig()
                .SetFilenameSuffixDisabled(this.thirdValueEdit.Text);
            // This runs after every setting has been written, so it sees the new values.
            this.model.SaveConfigFile(
                this.model.GetConfig().GetConfigFilename());
            // DialogResult is set before Close so the caller of ShowDialog receives OK.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }

    private void OnCancelClick(
        object sender,
        System.EventArgs e)
    {
        // The skin combo applies each choice to the whole application at once, so cancelling must
        // put back the stored skin. Without this, a previewed skin would stay after Cancel.
        DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle(this.model.GetConfig().GetGuiSkinName());
        this.DialogResult = DialogResult.Cancel;
        this.Close();
    }

    private void OnLinkClick(
        object sender,
        System.EventArgs e)
    {
        try
        {
            // Any exception from starting the process is swallowed, so a failed launch does
            // nothing visible.
            Process.Start(
                this.model.GetConfig()
                    .GetHelpFilename());
        }
        catch (Exception)
        {
        }
    }

    private void OnSkinChanged(
        object sender,
        System.EventArgs e)
    {
        // This sets the default look-and-feel as soon as the selection changes, giving a live
        // preview. OK saves it; Cancel reverts it.
        UserLookAndFeel.Default.SetSkinStyle((string) this.skinComboBox.SelectedItem);
    }

    private void OnDisplayColorButtonClick(
        object sender,
        ButtonPressedEventArgs e)
    {
        // Index 1 is the glyph button added second in the designer. Index 0 is the drop-down,
        // which the editor handles itself.
        if (e.Button.Index == 1)
        {
            Color color = this.model.PickColor(
                (Color)
                this.displayColorEdit.EditValue);
            // A Transparent result is taken as "no colour chosen", and the current value is kept.
            if (color != Color.Transparent)
            {
                this.displayColorEdit.EditValue =
                    color;
            }
        }
    }

    private void OnPrimaryColorButtonClick(
        object sender,
        ButtonPressedEventArgs e)
    {
        // Index 1 is the glyph button. Transparent from the picker leaves the value unchanged.
        if (e.Button.Index == 1)
        {
            Color color = this.model.PickColor(
                (Color)
                this.primaryColorEdit.EditValue);
            if (color != Color.Transparent)
            {
                this.primaryColorEdit.EditValue =
                    color;
            }
        }
    }

    private void OnOptionChanged(
        object sender,
        System.EventArgs e)
    {
        // The dependent option can be changed only while the main option is unchecked. Its checked
        // state is kept when it is disabled.
        if (!this.optionCheckEdit.Checked)
        {
            this.dependentOptionCheckEdit.Enabled = true;
        }
        else
        {
            this.dependentOptionCheckEdit.Enabled = false;
        }
    }

    private void OnUseFolderChanged(
        object sender,
        System.EventArgs e)
    {
        // The folder path can be picked only while the folder option is on.
        if (this.useFolderCheckEdit.Checked)
        {
            this.folderButtonEdit.Enabled = true;
        }
        else
        {
            this.folderButtonEdit.Enabled = false;
        }
    }

    private void OnFolderButtonClick(
        object sender,
        ButtonPressedEventArgs e)
    {
        // Index 0 is the only button on the folder editor. Its text box is read-only, so this
        // dialog is the only way to set the path.
        if (e.Button.Index == 0)
        {
            this.folderBrowserDialog.Description = ResourceStrings.pk(-1027683314);
            if (
                this.folderBrowserDialog.ShowDialog() ==
                DialogResult.OK)
            {
                // The path changes only when the user confirms. Cancelling the browser keeps the
                // old text.
                this.folderButtonEdit.Text = this.folderBrowserDialog.SelectedPath;
            }
        }
    }

    private void OnShowHelpClick(
        object sender,
        System.EventArgs e)
    {
        XtraMessageBox.Show(
            ResourceStrings.pk(-1027683291),
            Button_Shop.Globals.FormText,
            MessageBoxButtons.OK,
            MessageBoxIcon.Asterisk);
        // This public flag records that the help message was shown during this dialog.
        this.HelpShown = true;
    }

    private void OnExtraOptionChanged(
        object sender,
        System.EventArgs e)
    {
        // The dependent extra option is enabled only while the extra option is unchecked. Its
        // checked state is not cleared.
        if (!this.extraOptionCheckEdit.Checked)
        {
            this.dependentExtraOptionCheckEdit.Enabled = true;
        }
        else
        {
            this.dependentExtraOptionCheckEdit.Enabled = false;
        }
    }

    private void OnSecondaryColorButtonClick(
        object sender,
        ButtonPressedEventArgs e)
    {
        // Index 1 is the glyph button. Transparent from the picker leaves the value unchanged.
        if (e.Button.Index == 1)
        {
            Color color = this.model.PickColor(
                (Color)
                this.secondaryColorEdit.EditValue);
            if (color != Color.Transparent)
            {
                this.secondaryColorEdit.EditValue =
                    color;
            }
        }
    }
}
