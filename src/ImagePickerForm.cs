/*
 * Lets the user pick one or more images from the document model's item image list and copies
 * attributes of the session's current item to them through the style sheet. The 21 booleans given
 * to the constructor choose which attributes are copied and are passed on, in the same order, to
 * ApplyAttributes. On load the list is filled from GetItemImages and GetItemLabels and the
 * configured skin is applied. Duplicate hands the selected indices to the style sheet, and Cancel
 * closes with Cancel.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
public sealed class ImagePickerForm : System.Windows.Forms.Form{private DocumentModel model;private bool copyShape;
private bool copyCaption;private bool copyButtonImage;private bool copyFill;private bool copyIcon;private bool copyDropShadow;private bool copyFillEffect;
private bool copyGlow;private bool copyGrayscale;private bool copyBorder;private bool copyGloss;private bool copyReflection;private bool copyOutline;
private bool copyTextPosition;private bool copyTextColor;private bool copyFontFamily;private bool copyFontStyle;private bool copyTextShadow;private bool copyFontSize;
private bool copySecondaryFill;private bool copyPulsing;private System.ComponentModel.IContainer components;
private DevExpress.XtraEditors.SimpleButton btnDuplicate;private DevExpress.XtraEditors.SimpleButton btnCancel;
private System.Windows.Forms.PictureBox pnlIcon;
private System.Windows.Forms.Label lblDetailHeadText1;
private System.Windows.Forms.Label lblDetailHeadText2;
private System.Windows.Forms.Label pnlDetailsHead;
private DevExpress.XtraEditors.GroupControl groupControl1;
private DevExpress.XtraEditors.ImageListBoxControl lstImages;
/// <summary>
/// The flags are stored one to one, value1 to copyShape through value21 to copyPulsing, and
/// btnDuplicate_Click forwards them in that same order, so reordering the parameters changes which
/// attribute each caller's argument controls.
/// </summary>
public ImagePickerForm(DocumentModel documentModel,bool value1,bool value2,bool value3,bool value4,bool value5,bool value6,bool value7,bool value8,bool value9,bool value10,
bool value11,bool value12,bool value13,bool value14,bool value15,bool value16,bool value17,bool value18,bool value19,bool value20,bool value21)
{InitializeComponent();model=documentModel;copyShape=value1;copyCaption=value2;copyButtonImage=value3;copyFill=value4;copyIcon=value5;copyDropShadow=value6;copyFillEffect=value7;copyGlow=value8;copyGrayscale=value9;copyBorder=value10;copyGloss=value11;
copyReflection=value12;copyOutline=value13;copyTextPosition=value14;copyTextColor=value15;copyFontFamily=value16;copyFontStyle=value17;copyTextShadow=value18;copyFontSize=value19;copySecondaryFill=value20;copyPulsing=value21;}
private void Form_Load(object sender,EventArgs args){LoadImages();this.lstImages.LookAndFeel.SetSkinStyle(string.Empty);this.lstImages.LookAndFeel.SetSkinStyle(model.GetConfig().GetGuiSkinName());}
/// <summary>
/// A null selection means a warning was already shown, so the dialog stays open. OK is set and the
/// form closed only after ApplyAttributes returns.
/// </summary>
private void btnDuplicate_Click(object sender,EventArgs args){System.Collections.ArrayList selection=GetSelectedIndices();if(selection!=null){model.GetSession().GetStyleSheet().ApplyAttributes(selection,model.GetSession().GetItem(),copyShape,copyCaption,copyButtonImage,copyFill,copyIcon,copyDropShadow,copyFillEffect,copyGlow,copyGrayscale,copyBorder,copyGloss,copyReflection,copyOutline,copyTextPosition,copyTextColor,copyFontFamily,copyFontStyle,copyTextShadow,copyFontSize,copySecondaryFill,copyPulsing);DialogResult=System.Windows.Forms.DialogResult.OK;Close();}}
private void btnCancel_Click(object sender,EventArgs args){DialogResult=System.Windows.Forms.DialogResult.Cancel;Close();}
/// <summary>
/// Old entries are cleared first so a reload doesn't duplicate them. The label at index i is paired
/// with image index i, so GetItemLabels must hold at least as many entries as the image list has
/// images.
/// </summary>
private void LoadImages(){this.lstImages.Items.Clear();lstImages.ImageList=model.GetItemImages();
for(int i=0;i<model.GetItemImages().Images.Count;i++){lstImages.Items.Add(model.GetItemLabels()[i],i);}}
/// <summary>
/// Returns null, after a warning box, when nothing is selected; otherwise an ArrayList of every
/// selected index as boxed ints, e.g. selecting images 0, 3 and 4 yields a list holding 0, 3 and 4.
/// </summary>
private ArrayList GetSelectedIndices(){ArrayList result=new ArrayList();if(this.lstImages.SelectedItem==null)
{DevExpress.XtraEditors.XtraMessageBox.Show("Bitte wählen Sie ein Icon aus!ванное iconsselectione!",Button_Shop.Globals.FormText,System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Hand);return null;}
foreach(int i in lstImages.SelectedIndices){result.Add(i);}return result;}
/// <summary>
/// Ctrl+A selects every image; requiring Shift and Alt to be up keeps other Ctrl combinations from
/// triggering it.
/// </summary>
private void lstImages_KeyUp(object sender,System.Windows.Forms.KeyEventArgs args){if(args.KeyCode==System.Windows.Forms.Keys.A&&args.Control&&!args.Shift&&!args.Alt){lstImages.SelectAll();}}
protected override void Dispose(bool disposing){if(disposing&&components!=null){components.Dispose();}base.Dispose(disposing);}
/// <summary>
/// The list uses MultiExtended selection so Shift and Ctrl clicks pick several images, Enter maps
/// to Duplicate and Escape to Cancel through AcceptButton and CancelButton, and the buttons and
/// list are anchored so they follow window resizing.
/// </summary>
private void InitializeComponent(){System.ComponentModel.ComponentResourceManager resources=new System.ComponentModel.ComponentResourceManager(typeof(ImagePickerForm));
this.btnDuplicate=new DevExpress.XtraEditors.SimpleButton();this.btnCancel=new DevExpress.XtraEditors.SimpleButton();this.pnlIcon=new System.Windows.Forms.PictureBox();this.lblDetailHeadText1=new System.Windows.Forms.Label();
this.lblDetailHeadText2=new System.Windows.Forms.Label();this.pnlDetailsHead=new System.Windows.Forms.Label();this.groupControl1=new DevExpress.XtraEditors.GroupControl();this.lstImages=new DevExpress.XtraEditors.ImageListBoxControl();
((ISupportInitialize)this.pnlIcon).BeginInit();((ISupportInitialize)groupControl1).BeginInit();this.groupControl1.SuspendLayout();((ISupportInitialize)lstImages).BeginInit();SuspendLayout();
btnDuplicate.Anchor=(AnchorStyles.Bottom|AnchorStyles.Right);btnDuplicate.Location=new System.Drawing.Point(243,418);btnDuplicate.Name="btnDuplicate";btnDuplicate.Size=new System.Drawing.Size(78,23);
btnDuplicate.TabIndex=75;btnDuplicate.Text="Duplizieren";btnDuplicate.Click+=new EventHandler(btnDuplicate_Click);
btnCancel.Anchor=(AnchorStyles.Bottom|AnchorStyles.Right);btnCancel.DialogResult=System.Windows.Forms.DialogResult.Cancel;btnCancel.Location=new System.Drawing.Point(327,418);
btnCancel.Name="btnCancel";btnCancel.Size=new System.Drawing.Size(78,23);btnCancel.TabIndex=76;btnCancel.Text="Abbrechen";btnCancel.Click+=new EventHandler(btnCancel_Click);
pnlIcon.BackColor=System.Drawing.Color.White;pnlIcon.Image=ImageResources.GetBitmap81();pnlIcon.Location=new System.Drawing.Point(16,15);pnlIcon.Name="pnlIcon";pnlIcon.Size=new System.Drawing.Size(48,48);
pnlIcon.TabIndex=74;pnlIcon.TabStop=false;
lblDetailHeadText1.Anchor=(((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Left)|System.Windows.Forms.AnchorStyles.Right));lblDetailHeadText1.BackColor=System.Drawing.Color.White;lblDetailHeadText1.Font
=new System.Drawing.Font("Verdana",8.25F,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(0)));lblDetailHeadText1.ForeColor=Color.Blue;lblDetailHeadText1.Location
=new System.Drawing.Point(72,15);lblDetailHeadText1.Name="lblDetailHeadText1";lblDetailHeadText1.Size=new System.Drawing.Size(333,23);lblDetailHeadText1.TabIndex=73;lblDetailHeadText1.Text="Icons wählen";
lblDetailHeadText2.Anchor=(((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Left)|System.Windows.Forms.AnchorStyles.Right));lblDetailHeadText2.BackColor=Color.White;
lblDetailHeadText2.Location=new System.Drawing.Point(72,38);lblDetailHeadText2.Name="lblDetailHeadText2";lblDetailHeadText2.Size=new System.Drawing.Size(333,28);lblDetailHeadText2.TabIndex=72;lblDetailHeadText2.Text="Optimieren Sie Ihre Produktpakete durch eigene Icons";
pnlDetailsHead.Anchor=(((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Left)|System.Windows.Forms.AnchorStyles.Right));pnlDetailsHead.BackColor=System.Drawing.Color.White;
pnlDetailsHead.BorderStyle=System.Windows.Forms.BorderStyle.FixedSingle;pnlDetailsHead.FlatStyle=System.Windows.Forms.FlatStyle.Flat;pnlDetailsHead.Location=new System.Drawing.Point(-8,-1);pnlDetailsHead.Name="pnlDetailsHead";pnlDetailsHead.Size=new System.Drawing.Size(433,72);
pnlDetailsHead.TabIndex=71;groupControl1.Anchor=((((System.Windows.Forms.AnchorStyles.Top|AnchorStyles.Bottom)|System.Windows.Forms.AnchorStyles.Left)|System.Windows.Forms.AnchorStyles.Right));
groupControl1.Controls.Add(this.lstImages);groupControl1.Location=new System.Drawing.Point(16,83);groupControl1.Name="groupControl1";groupControl1.Size=new System.Drawing.Size(389,329);
groupControl1.TabIndex=78;groupControl1.Text="Icons wählen";
lstImages.Anchor=((((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Bottom)|System.Windows.Forms.AnchorStyles.Left)|System.Windows.Forms.AnchorStyles.Right));lstImages.Location
=new System.Drawing.Point(5,23);lstImages.MultiColumn=true;lstImages.Name="lstBildernnn";lstImages.SelectionMode=System.Windows.Forms.SelectionMode.MultiExtended;lstImages.Size=new System.Drawing.Size(379,301);lstImages.TabIndex=0;
lstImages.KeyUp+=new System.Windows.Forms.KeyEventHandler(lstImages_KeyUp);
AcceptButton=btnDuplicate;AutoScaleDimensions=new System.Drawing.SizeF(6F,13F);AutoScaleMode=System.Windows.Forms.AutoScaleMode.Font;CancelButton=btnCancel;
ClientSize=new System.Drawing.Size(417,453);Controls.Add(this.groupControl1);Controls.Add(this.btnDuplicate);Controls.Add(this.btnCancel);Controls.Add(this.pnlIcon);Controls.Add(this.lblDetailHeadText1);Controls.Add(this.lblDetailHeadText2);Controls.Add(this.pnlDetailsHead);
Icon=((System.Drawing.Icon)(resources.GetObject("$this.Icon")));Name="frmManageIcons";StartPosition=System.Windows.Forms.FormStartPosition.CenterScreen;Text="Icons wählen";
Load+=new EventHandler(Form_Load);((ISupportInitialize)this.pnlIcon).EndInit();((ISupportInitialize)groupControl1).EndInit();
this.groupControl1.ResumeLayout(false);((ISupportInitialize)lstImages).EndInit();ResumeLayout(false);}}
