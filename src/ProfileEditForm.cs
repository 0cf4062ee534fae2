/*
 * A modal dialog for editing up to four item identifiers (alternative code, barcode, internal
 * number, serial number) held in the model's session. On load, each text box is filled and enabled
 * only if its identifier exists, and disabled if not. OK runs every non-empty check and then every
 * validator check, stopping at the first failure with a message. It writes the text boxes back to
 * the identifiers only after all checks pass. Four edit handlers refuse any keystroke whose
 * resulting text the global input filter would change.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

/// <summary>
/// Its result is read through DialogResult: OK after a successful write-back, Cancel otherwise.
/// </summary>
public sealed class ProfileEditForm : Form
{
	private System.ComponentModel.IContainer components;
	private DevExpress.XtraEditors.SimpleButton btn_OK;
	private DevExpress.XtraEditors.SimpleButton btn_Anuluj;
	private System.Windows.Forms.PictureBox pictureBox1;
	private Label label3;
	private Label label2;
	private Label label1;
	private GroupControl groupControl1;
	private TextEdit txt_NumerSeryjny;
	private TextEdit txt_NrWewnetrzny;
	private TextEdit txt_EAN;
	private TextEdit txt_KodAlternatywny;
	private LabelControl labelControl4;
	private LabelControl labelControl3;
	private LabelControl labelControl2;
	private LabelControl labelControl1;

	/// <summary>
	/// Set once in the constructor. Each handler reads the identifiers fresh through
	/// GetSession().GetIdentifiers(), and a null identifier means that field is absent for this
	/// item.
	/// </summary>
	private DocumentModel _model;

	public ProfileEditForm(DocumentModel model)
	{
		InitializeComponent();
		_model = model;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}

		base.Dispose(disposing);
	}

	/// <summary>
	/// Controls added to the form earlier sit higher in the z-order, so label1, added last, is the
	/// white bordered band behind the icon and the two header labels. Enter triggers btn_OK through
	/// AcceptButton, and Esc triggers btn_Anuluj through CancelButton. Inside the group, tab order
	/// runs alternative code, barcode, internal number, serial number.
	/// </summary>
	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProfileEditForm));
		btn_OK = new DevExpress.XtraEditors.SimpleButton();
		btn_Anuluj = new DevExpress.XtraEditors.SimpleButton();
		pictureBox1 = new PictureBox();
		label3 = new Label();
		label2 = new Label();
		label1 = new Label();
		groupControl1 = new DevExpress.XtraEditors.GroupControl();
		txt_NumerSeryjny = new DevExpress.XtraEditors.TextEdit();
		txt_NrWewnetrzny = new DevExpress.XtraEditors.TextEdit();
		txt_EAN = new DevExpress.XtraEditors.TextEdit();
		txt_KodAlternatywny = new DevExpress.XtraEditors.TextEdit();
		labelControl4 = new DevExpress.XtraEditors.LabelControl();
		labelControl3 = new DevExpress.XtraEditors.LabelControl();
		labelControl2 = new DevExpress.XtraEditors.LabelControl();
		labelControl1 = new DevExpress.XtraEditors.LabelControl();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
		this.groupControl1.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.txt_NumerSeryjny.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.txt_NrWewnetrzny.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.txt_EAN.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.txt_KodAlternatywny.Properties)).BeginInit();
		this.SuspendLayout();
		// 
		// btn_OK
		// 
		this.btn_OK.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Right));
		this.btn_OK.Location = new System.Drawing.Point(222, 215);
		this.btn_OK.Name = "btn_OK";
		this.btn_OK.Size = new System.Drawing.Size(78, 23);
		this.btn_OK.TabIndex = 69;
		this.btn_OK.Text = "OK";
		this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
		// 
		// btn_Anuluj
		// 
		this.btn_Anuluj.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Right));
		this.btn_Anuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.btn_Anuluj.Location = new System.Drawing.Point(306, 215);
		this.btn_Anuluj.Name = "btn_Anuluj";
		this.btn_Anuluj.Size = new System.Drawing.Size(78, 23);
		this.btn_Anuluj.TabIndex = 70;
		this.btn_Anuluj.Text = "Anuluj";
		this.btn_Anuluj.Click += new System.EventHandler(this.btn_Anuluj_Click);
		// 
		// pictureBox1
		// 
		this.pictureBox1.BackColor = System.Drawing.Color.White;
		this.pictureBox1.Image = ImageResources.GetShowProps2_16x16();
		this.pictureBox1.Location = new System.Drawing.Point(16, 15);
		this.pictureBox1.Name = "pictureBox1";
		this.pictureBox1.Size = new System.Drawing.Size(48, 48);
		this.pictureBox1.TabIndex = 68;
		this.pictureBox1.TabStop = false;
		// 
		// label3
		// 
		this.label3.BackColor = System.Drawing.Color.White;
		this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, ((FontStyle.Bold)), ((GraphicsUnit.Point)), ((byte)(0)));
		this.label3.ForeColor = System.Drawing.Color.Blue;
		this.label3.Location = new System.Drawing.Point(72, 15);
		this.label3.Name = "label3";
		this.label3.Size = new System.Drawing.Size(312, 23);
		this.label3.TabIndex = 67;
		this.label3.Text = "Szczegóły identyfikacji towaru";
		// 
		// label2
		// 
		this.label2.BackColor = System.Drawing.Color.White;
		this.label2.Location = new System.Drawing.Point(72, 38);
		this.label2.Name = "label2";
		this.label2.Size = new System.Drawing.Size(313, 28);
		this.label2.TabIndex = 66;
		this.label2.Text = "Wprowadź dane wyszukiwania towaru.\nUżyj przycisku TAB do przemieszczania się pomię" +
			"dzy polami.";
		// 
		// label1
		// 
		this.label1.BackColor = System.Drawing.Color.White;
		this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.label1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.label1.Location = new System.Drawing.Point(-8, -1);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(433, 72);
		this.label1.TabIndex = 65;
		// 
		// groupControl1
		// 
		this.groupControl1.Controls.Add(this.txt_NumerSeryjny);
		this.groupControl1.Controls.Add(this.txt_NrWewnetrzny);
		this.groupControl1.Controls.Add(this.txt_EAN);
		this.groupControl1.Controls.Add(this.txt_KodAlternatywny);
		this.groupControl1.Controls.Add(this.labelControl4);
		this.groupControl1.Controls.Add(this.labelControl3);
		this.groupControl1.Controls.Add(this.labelControl2);
		this.groupControl1.Controls.Add(this.labelControl1);
		this.groupControl1.Location = new System.Drawing.Point(12, 83);
		this.groupControl1.Name = "groupControl1";
		this.groupControl1.Size = new System.Drawing.Size(372, 126);
		this.groupControl1.TabIndex = 71;
		this.groupControl1.Text = "Szczegóły identyfikacji towaru";
		// 
		// txt_NumerSeryjny
		// 
		this.txt_NumerSeryjny.Anchor = ((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
		this.txt_NumerSeryjny.Location = new System.Drawing.Point(76, 101);
		this.txt_NumerSeryjny.Name = "txt_NumerSeryjny";
		this.txt_NumerSeryjny.Size = new System.Drawing.Size(291, 20);
		this.txt_NumerSeryjny.TabIndex = 7;
		this.txt_NumerSeryjny.EditValueChanging += new ChangingEventHandler(this.txt_NumerSeryjny_EditValueChanging);
		// 
		// txt_NrWewnetrzny
		// 
		this.txt_NrWewnetrzny.Anchor = ((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
		this.txt_NrWewnetrzny.Location = new System.Drawing.Point(76, 75);
		this.txt_NrWewnetrzny.Name = "txt_NrWewnetrzny";
		this.txt_NrWewnetrzny.Size = new System.Drawing.Size(291, 20);
		this.txt_NrWewnetrzny.TabIndex = 6;
		this.txt_NrWewnetrzny.EditValueChanging += new ChangingEventHandler(this.txt_NrWewnetrzny_EditValueChanging);
		// 
		// txt_EAN
		// 
		this.txt_EAN.Anchor = ((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
		this.txt_EAN.Location = new System.Drawing.Point(76, 49);
		this.txt_EAN.Name = "txt_EAN";
		this.txt_EAN.Size = new System.Drawing.Size(291, 20);
		this.txt_EAN.TabIndex = 5;
		this.txt_EAN.EditValueChanging += new ChangingEventHandler(this.txt_EAN_EditValueChanging);
		// 
		// txt_KodAlternatywny
		// 
		this.txt_KodAlternatywny.Anchor = ((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
		this.txt_KodAlternatywny.Location = new System.Drawing.Point(76, 23);
		this.txt_KodAlternatywny.Name = "txt_KodAlternatywny";
		this.txt_KodAlternatywny.Size = new System.Drawing.Size(291, 20);
		this.txt_KodAlternatywny.TabIndex = 4;
		this.txt_KodAlternatywny.EditValueChanging += new ChangingEventHandler(this.txt_KodAlternatywny_EditValueChanging);
		// 
		// labelControl4
		// 
		this.labelControl4.Location = new System.Drawing.Point(5, 104);
		this.labelControl4.Name = "labelControl4";
		this.labelControl4.Size = new System.Drawing.Size(44, 13);
		this.labelControl4.TabIndex = 3;
		this.labelControl4.Text = "Numer SA";
		// 
		// labelControl3
		// 
		this.labelControl3.Location = new System.Drawing.Point(5, 78);
		this.labelControl3.Name = "labelControl3";
		this.labelControl3.Size = new System.Drawing.Size(65, 13);
		this.labelControl3.TabIndex = 2;
		this.labelControl3.Text = "Nr wewnętrzny";
		// 
		// labelControl2
		// 
		this.labelControl2.Location = new System.Drawing.Point(5, 52);
		this.labelControl2.Name = "labelControl2";
		this.labelControl2.Size = new System.Drawing.Size(62, 13);
		this.labelControl2.TabIndex = 1;
		this.labelControl2.Text = "Kod kreskowy";
		// 
		// labelControl1
		// 
		this.labelControl1.Location = new System.Drawing.Point(5, 26);
		this.labelControl1.Name = "labelControl1";
		this.labelControl1.Size = new System.Drawing.Size(37, 13);
		this.labelControl1.TabIndex = 0;
		this.labelControl1.Text = "Indeks";
		// 
		// frm_IdentyfikujTowarInnySzczegoly
		// 
		this.AcceptButton = this.btn_OK;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.CancelButton = this.btn_Anuluj;
		this.ClientSize = new System.Drawing.Size(396, 250);
		this.Controls.Add(this.groupControl1);
		this.Controls.Add(this.btn_OK);
		this.Controls.Add(this.btn_Anuluj);
		this.Controls.Add(this.pictureBox1);
		this.Controls.Add(this.label3);
		this.Controls.Add(this.label2);
		this.Controls.Add(this.label1);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "frm_IdentyfikujTowarInnySzczegoly";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "Szczegóły identyfikacji towaru";
		this.Load += new System.EventHandler(this.frm_IdentyfikujTowarInnySzczegoly_Load);
		((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
		this.groupControl1.ResumeLayout(false);
		this.groupControl1.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.txt_NumerSeryjny.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.txt_NrWewnetrzny.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.txt_EAN.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.txt_KodAlternatywny.Properties)).EndInit();
		this.ResumeLayout(false);
	}

	/// <summary>
	/// Repeats one pattern per identifier, so a disabled box keeps its designer-empty text and is
	/// skipped by both checks in btn_OK_Click.
	/// </summary>
	private void frm_IdentyfikujTowarInnySzczegoly_Load(Object sender, EventArgs e)
	{
		if (_model.GetSession().GetIdentifiers().GetAlternativeCode() != null)
		{
			txt_KodAlternatywny.Enabled = true;
			txt_KodAlternatywny.Text = _model.GetSession().GetIdentifiers().GetAlternativeCode().GetValue();
		}
		else
		{
			txt_KodAlternatywny.Enabled = false;
		}

		if (_model.GetSession().GetIdentifiers().GetBarcode() != null)
		{
			txt_EAN.Enabled = true;
			txt_EAN.Text = _model.GetSession().GetIdentifiers().GetBarcode().GetValue();
		}
		else
		{
			txt_EAN.Enabled = false;
		}

		if (_model.GetSession().GetIdentifiers().GetInternalNumber() != null)
		{
			txt_NrWewnetrzny.Enabled = true;
			txt_NrWewnetrzny.Text = _model.GetSession().GetIdentifiers().GetInternalNumber().GetValue();
		}
		else
		{
			txt_NrWewnetrzny.Enabled = false;
		}

		if (_model.GetSession().GetIdentifiers().GetSerialNumber() != null)
		{
			txt_NumerSeryjny.Enabled = true;
			txt_NumerSeryjny.Text = _model.GetSession().GetIdentifiers().GetSerialNumber().GetValue();
		}
		else
		{
			txt_NumerSeryjny.Enabled = false;
		}

		// Puts the caret in the first box so typing can start at once.
		txt_KodAlternatywny.Focus();
		txt_KodAlternatywny.Select();
	}

	/// <summary>
	/// Works in three stages: empty checks, validator checks, then write-back. Each check returns
	/// early with the dialog still open, so the user can correct the field and press OK again.
	/// </summary>
	private void btn_OK_Click(Object sender, EventArgs e)
	{
		// These stay empty unless their identifier exists, and each restore below runs only inside
		// a branch where that identifier was found non-null.
		string orgKodAlter = String.Empty;
		string orgEAN = String.Empty;
		string orgRef = String.Empty;
		string orgSn = String.Empty;

		// The stored value is kept in orgKodAlter and put back when a check fails, so a refused
		// OK leaves every identifier as it was.
		if (_model.GetSession().GetIdentifiers().GetAlternativeCode() != null)
		{
			orgKodAlter = _model.GetSession().GetIdentifiers().GetAlternativeCode().GetValue();

			// Only zero length counts as empty, so a single space passes here and goes on to the
			// validator.
			if (txt_KodAlternatywny.Text.Length == 0)
			{
				_model.GetSession().GetIdentifiers().GetAlternativeCode().SetValue(orgKodAlter);
				XtraMessageBox.Show("Pole Kod Alternatywny nie może być puste", Button_Shop.Globals.FormText, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
		}

		if (_model.GetSession().GetIdentifiers().GetBarcode() != null)
		{
			orgEAN = _model.GetSession().GetIdentifiers().GetBarcode().GetValue();
			if (txt_EAN.Text.Length == 0)
			{
				_model.GetSession().GetIdentifiers().GetBarcode().SetValue(orgEAN);
				XtraMessageBox.Show("Pole Kod Kreskowy (EAN) nie może być puste", Button_Shop.Globals.FormText, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
		}
		if (_model.GetSession().GetIdentifiers().GetInternalNumber() != null)
		{
			orgRef = _model.GetSession().GetIdentifiers().GetInternalNumber().GetValue();
			if (txt_NrWewnetrzny.Text.Length == 0)
			{
				_model.GetSession().GetIdentifiers().GetInternalNumber().SetValue(orgRef);
				XtraMessageBox.Show("Pole Numer wewnętrzny nie może być puste", Button_Shop.Globals.FormText, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
		}

		if (_model.GetSession().GetIdentifiers().GetSerialNumber() != null)
		{
			orgSn = _model.GetSession().GetIdentifiers().GetSerialNumber().GetValue();
			if (txt_NumerSeryjny.Text.Length == 0)
			{
				_model.GetSession().GetIdentifiers().GetSerialNumber().SetValue(orgSn);
				XtraMessageBox.Show("Pole Numer Seryjny nie może być puste", Button_Shop.Globals.FormText, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
		}

		// Validation starts only after all four empty checks pass. For example, if the alternative
		// code is invalid and the barcode box is empty, the user sees the empty-barcode message
		// first.
		if (_model.GetSession().GetIdentifiers().GetAlternativeCode() != null && !_model.GetSession().GetCodeValidator().IsValid(txt_KodAlternatywny.Text))
		{
			_model.GetSession().GetIdentifiers().GetAlternativeCode().SetValue(orgKodAlter);
			XtraMessageBox.Show("Wprowadzony kod '" + txt_KodAlternatywny.Text + "' jest niepoprawny.\n" + "Jeśli pomimo walidacji chcesz użyć takiego kodu wyłącz tę opcję za pomocą pinezki.", Button_Shop.Globals.FormText, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}

		if (_model.GetSession().GetIdentifiers().GetBarcode() != null && !_model.GetSession().GetCodeValidator().IsValid(txt_EAN.Text))
		{
			_model.GetSession().GetIdentifiers().GetBarcode().SetValue(orgEAN);
			XtraMessageBox.Show("Wprowadzony kod '" + txt_EAN.Text + "' jest niepoprawny.\n" + "Jeśli pomimo walidacji chcesz użyć takiego kodu wyłącz tę opcję za pomocą pinezki.", Button_Shop.Globals.FormText, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}

		if (_model.GetSession().GetIdentifiers().GetInternalNumber() != null && !_model.GetSession().GetCodeValidator().IsValid(txt_NrWewnetrzny.Text))
		{
			_model.GetSession().GetIdentifiers().GetInternalNumber().SetValue(orgRef);
			XtraMessageBox.Show("Wprowadzony kod '" + txt_NrWewnetrzny.Text + "' jest niepoprawny.\n" + "Jeśli pomimo walidacji chcesz użyć takiego kodu wyłącz tę opcję za pomocą pinezki.", Button_Shop.Globals.FormText, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}

		if (_model.GetSession().GetIdentifiers().GetSerialNumber() != null && !_model.GetSession().GetCodeValidator().IsValid(txt_NumerSeryjny.Text))
		{
			_model.GetSession().GetIdentifiers().GetSerialNumber().SetValue(orgSn);
			XtraMessageBox.Show("Wprowadzony kod '" + txt_NumerSeryjny.Text + "' jest niepoprawny.\n" + "Jeśli pomimo walidacji chcesz użyć takiego kodu wyłącz tę opcję za pomocą pinezki.", Button_Shop.Globals.FormText, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}

		// Reached only when every present identifier passed both checks, so no identifier is
		// updated unless all of them are. Each one is also flagged as changed, even if its text
		// was left as loaded.
		if (_model.GetSession().GetIdentifiers().GetAlternativeCode() != null)
		{
			_model.GetSession().GetIdentifiers().GetAlternativeCode().SetValue(txt_KodAlternatywny.Text);
			_model.GetSession().GetIdentifiers().GetAlternativeCode().SetChanged(true);
		}

		if (_model.GetSession().GetIdentifiers().GetBarcode() != null)
		{
			_model.GetSession().GetIdentifiers().GetBarcode().SetValue(txt_EAN.Text);
			_model.GetSession().GetIdentifiers().GetBarcode().SetChanged(true);
		}

		if (_model.GetSession().GetIdentifiers().GetInternalNumber() != null)
		{
			_model.GetSession().GetIdentifiers().GetInternalNumber().SetValue(txt_NrWewnetrzny.Text);
			_model.GetSession().GetIdentifiers().GetInternalNumber().SetChanged(true);
		}

		if (_model.GetSession().GetIdentifiers().GetSerialNumber() != null)
		{
			_model.GetSession().GetIdentifiers().GetSerialNumber().SetValue(txt_NumerSeryjny.Text);
			_model.GetSession().GetIdentifiers().GetSerialNumber().SetChanged(true);
		}

		// Setting DialogResult before Close makes the caller's ShowDialog return OK.
		this.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.Close();
	}

	/// <summary>
	/// The button's designer DialogResult is already Cancel, and this handler sets it again before
	/// closing.
	/// </summary>
	private void btn_Anuluj_Click(Object sender, EventArgs e)
	{
		this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.Close();
	}

	/// <summary>
	/// Cancelling a ChangingEventArgs rejects the whole proposed edit, so the box keeps its
	/// previous text instead of a filtered copy.
	/// </summary>
	private void txt_KodAlternatywny_EditValueChanging(Object sender, ChangingEventArgs e)
	{
		string filtered = Button_Shop.Globals.FilterInput((string)e.NewValue);
		// Any difference between FilterInput's result and the proposed value, even in a single
		// character, makes CompareTo nonzero and blocks the edit.
		if (filtered.CompareTo(e.NewValue) != 0)
		{
			e.Cancel = true;
		}
	}

	/// <summary>
	/// Same filter rule as the alternative-code box, applied to the serial number.
	/// </summary>
	private void txt_NumerSeryjny_EditValueChanging(Object sender, ChangingEventArgs e)
	{
		string filtered = Button_Shop.Globals.FilterInput((string)e.NewValue);
		if (filtered.CompareTo(e.NewValue) != 0)
		{
			e.Cancel = true;
		}
	}

	/// <summary>
	/// Same filter rule, applied to the internal number.
	/// </summary>
	private void txt_NrWewnetrzny_EditValueChanging(Object sender, ChangingEventArgs e)
	{
		string filtered = Button_Shop.Globals.FilterInput((string)e.NewValue);
		if (filtered.CompareTo(e.NewValue) != 0)
		{
			e.Cancel = true;
		}
	}

	/// <summary>
	/// Same filter rule, applied to the barcode.
	/// </summary>
	private void txt_EAN_EditValueChanging(Object sender, ChangingEventArgs e)
	{
		string filtered = Button_Shop.Globals.FilterInput((string)e.NewValue);
		if (filtered.CompareTo(e.NewValue) != 0)
		{
			e.Cancel = true;
		}
	}

}
