/*
 * A modal form that asks for a layout name. On load the starting name goes into the text box. OK
 * either keeps the form open or stores the typed name in FileName and closes with DialogResult.OK,
 * and Cancel closes with DialogResult.Cancel. An empty name is refused. A name whose file, as
 * located by the document's FindPageFile in folderPath, already exists needs a Yes before it is
 * accepted.
 */
#region Using
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraEditors.Drawing;
#endregion //Using

public sealed class FileNameDialog : Form
{
	#region Instance Declarations (13)
	private System.ComponentModel.IContainer components = null;
	private DevExpress.XtraEditors.SimpleButton btnCancel;
	private DevExpress.XtraEditors.SimpleButton btnOK;
	private System.Windows.Forms.PictureBox pictureBox1;
	private System.Windows.Forms.Label label1;
	private System.Windows.Forms.Label lblDescriptions2;
	private System.Windows.Forms.Label lblDescriptions1;
	private DevExpress.XtraEditors.GroupControl groupControl1;
	private DevExpress.XtraEditors.TextEdit txtLayoutName;
	private DevExpress.Utils.ToolTipController toolTipController1;
	private DocumentModel document;
	/// <summary>
	/// Holds the starting name until OK succeeds, then the typed name; after Cancel it still holds
	/// the starting name.
	/// </summary>
	public string FileName;
	public string folderPath;
	#endregion //Instance Declarations

	#region Constructor (1)

	/// <summary>
	/// strCurrentName fills the text box when the form loads. strLayoutDir is the folder checked
	/// for an existing file with the typed name.
	/// </summary>
	public FileNameDialog(DocumentModel document, string strCurrentName, string strLayoutDir)
	{
		//
		// Required for Windows Form Designer support
		//
		InitializeComponent();

		this.document = document;
		this.FileName = strCurrentName;
		this.folderPath = strLayoutDir;
	} //FileNameDialog

	#endregion //Constructor

	#region Overrides (1)
	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		if( disposing && components != null )
		{
			components.Dispose();
		}
		base.Dispose( disposing );
	} //Dispose
	#endregion //Overrides

	#region Methods (4)


	// Private Methods (4) 

	#region InitializeComponent ()
	private void InitializeComponent()
	{
		components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileNameDialog));
		this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
		this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
		this.pictureBox1 = new System.Windows.Forms.PictureBox();
		this.label1 = new System.Windows.Forms.Label();
		this.lblDescriptions2 = new System.Windows.Forms.Label();
		this.lblDescriptions1 = new System.Windows.Forms.Label();
		this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
		this.txtLayoutName = new DevExpress.XtraEditors.TextEdit();
		this.btnOK = new DevExpress.XtraEditors.SimpleButton();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
		this.groupControl1.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.txtLayoutName.Properties)).BeginInit();
		this.SuspendLayout();
		// 
		// btnCancel
		// 
		this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.btnCancel.Location = new System.Drawing.Point(161, 138);
		this.btnCancel.Name = "btnCancel";
		this.btnCancel.Size = new System.Drawing.Size(78, 23);
		this.btnCancel.TabIndex = 3;
		this.btnCancel.Text = "Cancel";
		this.btnCancel.ToolTip = "Rename the selected layout...";
		this.btnCancel.ToolTipController = this.toolTipController1;
		this.btnCancel.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
		this.btnCancel.ToolTipTitle = "Cancel";
		this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
		// 
		// toolTipController1
		// 
		this.toolTipController1.IconSize = DevExpress.Utils.ToolTipIconSize.Large;
		this.toolTipController1.Rounded = true;
		this.toolTipController1.ShowBeak = true;
		// 
		// pictureBox1
		// 
		this.pictureBox1.BackColor = System.Drawing.Color.White;
		this.pictureBox1.Image = ImageResources.GetSetup_16x16();
		this.pictureBox1.Location = new System.Drawing.Point(16, 15);
		this.pictureBox1.Name = "pictureBox1";
		this.pictureBox1.Size = new System.Drawing.Size(48, 48);
		this.toolTipController1.SetSuperTip(this.pictureBox1, null);
		this.pictureBox1.TabIndex = 56;
		this.pictureBox1.TabStop = false;
		// 
		// label1
		// 
		this.label1.BackColor = System.Drawing.Color.White;
		this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		this.label1.ForeColor = System.Drawing.Color.Blue;
		this.label1.Location = new System.Drawing.Point(72, 15);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(186, 23);
		this.toolTipController1.SetSuperTip(this.label1, null);
		this.label1.TabIndex = 55;
		this.label1.Text = "Rename";
		// 
		// lblDescriptions2
		// 
		this.lblDescriptions2.BackColor = System.Drawing.Color.White;
		this.lblDescriptions2.Location = new System.Drawing.Point(72, 38);
		this.lblDescriptions2.Name = "lblDescriptions2";
		this.lblDescriptions2.Size = new System.Drawing.Size(153, 28);
		this.toolTipController1.SetSuperTip(this.lblDescriptions2, null);
		this.lblDescriptions2.TabIndex = 54;
		this.lblDescriptions2.Text = "Please enter a new name for the selected layout...";
		// 
		// lblDescriptions1
		// 
		this.lblDescriptions1.BackColor = System.Drawing.Color.White;
		this.lblDescriptions1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.lblDescriptions1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.lblDescriptions1.Location = new System.Drawing.Point(-8, -1);
		this.lblDescriptions1.Name = "lblDescriptions1";
		this.lblDescriptions1.Size = new System.Drawing.Size(266, 72);
		this.toolTipController1.SetSuperTip(this.lblDescriptions1, null);
		this.lblDescriptions1.TabIndex = 53;
		// 
		// groupControl1
		// 
		this.groupControl1.Controls.Add(this.txtLayoutName);
		this.groupControl1.Location = new System.Drawing.Point(12, 84);
		this.groupControl1.Name = "groupControl1";
		this.groupControl1.Size = new System.Drawing.Size(227, 48);
		this.toolTipController1.SetSuperTip(this.groupControl1, null);
		this.groupControl1.TabIndex = 0;
		this.groupControl1.Text = "Rename";
		// 
		// txtLayoutName
		// 
		this.txtLayoutName.Location = new System.Drawing.Point(5, 23);
		this.txtLayoutName.Name = "txtLayoutName";
		this.txtLayoutName.Size = new System.Drawing.Size(217, 20);
		this.txtLayoutName.TabIndex = 1;
		this.txtLayoutName.ToolTip = "Type the new layout name here...";
		this.txtLayoutName.ToolTipController = this.toolTipController1;
		this.txtLayoutName.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
		this.txtLayoutName.ToolTipTitle = "Type the new name...";
		// 
		// btnOK
		// 
		this.btnOK.Location = new System.Drawing.Point(77, 138);
		this.btnOK.Name = "btnOK";
		this.btnOK.Size = new System.Drawing.Size(78, 23);
		this.btnOK.TabIndex = 2;
		this.btnOK.Text = "OK";
		this.btnOK.ToolTip = "Rename the selected layout...";
		this.btnOK.ToolTipController = this.toolTipController1;
		this.btnOK.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
		this.btnOK.ToolTipTitle = "Rename";
		this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
		// 
		// FileNameDialog
		// 
		this.AcceptButton = this.btnOK;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.CancelButton = this.btnCancel;
		this.ClientSize = new System.Drawing.Size(251, 173);
		this.Controls.Add(this.groupControl1);
		this.Controls.Add(this.pictureBox1);
		this.Controls.Add(this.label1);
		this.Controls.Add(this.lblDescriptions2);
		this.Controls.Add(this.lblDescriptions1);
		this.Controls.Add(this.btnOK);
		this.Controls.Add(this.btnCancel);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "Button_Shop_Dialog_RenameLayout";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.toolTipController1.SetSuperTip(this, null);
		this.Text = "Rename";
		this.Load += new System.EventHandler(this.Button_Shop_Dialog_RenameLayout_Load);
		((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
		this.groupControl1.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.txtLayoutName.Properties)).EndInit();
		this.ResumeLayout(false);

	} //InitializeComponent
	#endregion

	private void btnOK_Click(object sender, System.EventArgs e)
	{
		// Only a zero-length name is refused; a name made of spaces passes this check.
		if (txtLayoutName.Text.Length == 0)
		{
			System.Windows.Forms.MessageBox.Show("A layout name can not have blank for its name.", Button_Shop.Globals.FormText, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
			return;
		}

		// The existence check uses the path FindPageFile builds from the folder and the typed
		// name. Answering No returns with the form still open and FileName unchanged.
		if (System.IO.File.Exists(this.document.FindPageFile(this.folderPath, txtLayoutName.Text)))
		{
			if (System.Windows.Forms.MessageBox.Show("A layout file already exists with the current name. Do you want to overwrite it?", Button_Shop.Globals.FormText, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.No)
			{
				return;
			}
		}

		this.FileName = txtLayoutName.Text;
		// Setting DialogResult ends ShowDialog with OK. btnOK has no DialogResult of its own,
		// unlike btnCancel, which is why the early returns above keep the form open.
		DialogResult = DialogResult.OK;
		Close();
	} //btnOK_Click

	private void btnCancel_Click(object sender, System.EventArgs e)
	{
		DialogResult = DialogResult.Cancel;
		Close();
	} //btnCancel_Click

	private void Button_Shop_Dialog_RenameLayout_Load(object sender, System.EventArgs e)
	{
		// Copies the starting name into the box and moves focus there so the user can edit it at
		// once.
		txtLayoutName.Text = FileName;
		this.BringToFront();
		this.Select();
		this.Focus();
		txtLayoutName.Focus();
		txtLayoutName.Select();
	} //Button_Shop_Dialog_RenameLayout_Load
	#endregion //Methods

} //FileNameDialog
