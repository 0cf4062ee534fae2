/*
 * A dialog that collects a default button image, optional rollover and click images and an
 * optional link, builds HTML and script text from them through the DocumentModel, and shows,
 * previews, copies or saves that text. On load the controls are filled from the document's config,
 * and on closing their values are written back and the config file is saved. The Deploy, Apply
 * Html and Export buttons each call ApplyHtml twice: a full-path preview pass, then a pass with
 * the path type chosen in radioGroupPath. ApplyHtml stores the two generated parts in _Script and
 * _Html. The memo's change handler and the export wrap those parts in the same template strings,
 * and _IsPreview tells the handler whether to repaint the browser.
 */
using System.IO;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Button_Shop;
using HTML_PATH = Button_Shop.Globals.HTML_PATH;
using HTML_CODE = Button_Shop.Globals.HTML_CODE;

/// <summary>
/// [UI] ExportForm
/// </summary>
public sealed class ExportForm : System.Windows.Forms.Form
{
	#region Class Members

	/// <summary>
	/// 指向文件模型的實體
	/// </summary>
	private DocumentModel _Document;

	/// <summary>
	/// 目前產生的HTML
	/// </summary>
	private string _Html = string.Empty;

	/// <summary>
	/// 目前產生的JavaScript
	/// </summary>
	private string _Script = string.Empty;

	/// <summary>
	/// Whether a change of the code memo repaints the preview
	/// </summary>
	private bool _IsPreview;

	/// <summary>
	/// Holds the tooltip controller created in InitializeComponent, and Dispose releases it.
	/// </summary>
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.PictureBox pictureEditSmall;
	private System.Windows.Forms.Label labelControlTitle1;
	private System.Windows.Forms.Label labelControlTitle2;
	private System.Windows.Forms.Label labelBanner1;
	private System.Windows.Forms.OpenFileDialog openFileDialogHtml;
	private System.Windows.Forms.SaveFileDialog saveFileDialogHtml;
	private System.Windows.Forms.WebBrowser webBrowserPreview;
	private DevExpress.XtraEditors.GroupControl groupControl4;
	private DevExpress.XtraEditors.GroupControl groupControl3;
	private DevExpress.XtraEditors.LabelControl labelControl2;
	private DevExpress.XtraEditors.SimpleButton buttonExport;
	private DevExpress.XtraEditors.SimpleButton buttonDeploy;
	private DevExpress.XtraEditors.SimpleButton buttonHtml;
	private DevExpress.XtraEditors.MemoEdit memoEditHtml;
	private DevExpress.XtraEditors.GroupControl groupControl1;
	private DevExpress.XtraEditors.ButtonEdit textEditUp;
	private DevExpress.XtraEditors.LabelControl labelControl1;
	private DevExpress.XtraEditors.ButtonEdit textEditLink;
	private DevExpress.XtraEditors.ButtonEdit textEditDown;
	private DevExpress.XtraEditors.ButtonEdit textEditOver;
	private DevExpress.XtraEditors.CheckEdit checkEditLink;
	private DevExpress.XtraEditors.CheckEdit checkEditDown;
	private DevExpress.XtraEditors.CheckEdit checkEditOver;
	private DevExpress.XtraEditors.SimpleButton buttonOK;
	private DevExpress.XtraEditors.SimpleButton buttonCancel;
	private DevExpress.Utils.ToolTipController toolTipController1;
	private System.Windows.Forms.Label label6;
	private DevExpress.XtraEditors.RadioGroup radioGroupPath;
	private DevExpress.XtraEditors.RadioGroup radioGroupCoding;

	/// <summary>
	/// Class Constructor
	/// </summary>
	public ExportForm(DocumentModel document)
	{
		//
		// Windows Form 設計工具需要此項呼叫。
		//
		this.InitializeComponent();

		// The document must not be null, because the Load handler reads its config right away and
		// every later handler goes through it.
		_Document = document;
	}

	#endregion

	#region UI Event Handler

	/// <summary>
	/// 開啟設定所指定之位址事件處理常式
	/// </summary>
	private void OpenHelp_Click(object sender, System.EventArgs e)
	{
		// Any failure to start the help file is ignored, so the user sees nothing when it cannot
		// be opened.
		try
		{
			System.Diagnostics.Process.Start(_Document.GetConfig().GetHelpFilename());
		}
		catch (System.Exception) { }
	}

	/// <summary>
	/// 一鍵部署套用HTML按鈕click event
	/// </summary>
	private void buttonDeploy_Click(object sender, System.EventArgs e)
	{
		// Index 0 maps to FULL_PATH and 1 to NO_PATH; any other index, such as -1 with no item
		// chosen, keeps the FULL_PATH default.
		HTML_PATH curPath = HTML_PATH.FULL_PATH;

		if (radioGroupPath.SelectedIndex == 0)
		{
			curPath = HTML_PATH.FULL_PATH;
		}
		if (radioGroupPath.SelectedIndex == 1)
		{
			curPath = HTML_PATH.NO_PATH;
		}

		// The first pass builds with full paths and isPreview set, so the memo change repaints the
		// browser preview from local files. The second pass rebuilds with the chosen path type and
		// leaves that preview as it is. The memo, _Html and _Script keep the second result.
		if (!this.ApplyHtml(HTML_PATH.FULL_PATH, true)) return;
		if (!this.ApplyHtml(curPath, false)) return;
		// The text is copied only when both passes succeed. Passing true keeps the data on the
		// clipboard after the application exits.
		System.Windows.Forms.Clipboard.SetDataObject(memoEditHtml.Text, true);
	}

	/// <summary>
	/// HtmlWeb套用HTML按鈕click event
	/// </summary>
	private void buttonHtml_Click(object sender, System.EventArgs e)
	{
		HTML_PATH curPath = HTML_PATH.FULL_PATH;

		if (radioGroupPath.SelectedIndex == 0)
		{
			curPath = HTML_PATH.FULL_PATH;
		}
		if (radioGroupPath.SelectedIndex == 1)
		{
			curPath = HTML_PATH.NO_PATH;
		}

		// The return values are not checked here. When a file check fails, both passes run and
		// each shows its error message.
		this.ApplyHtml(HTML_PATH.FULL_PATH, true);
		this.ApplyHtml(curPath, false);
	}

	/// <summary>
	/// HtmlForm載入事件處理常式
	/// </summary>
	private void HtmlForm_Load(object sender, System.EventArgs e)
	{
		// 載入資料
		textEditUp.Text = _Document.GetConfig().GetCreateButtonImage();
		textEditDown.Text = _Document.GetConfig().GetCreateMouseDownImage();
		textEditOver.Text = _Document.GetConfig().GetCreateMouseOverImage();
		textEditLink.Text = _Document.GetConfig().GetCreateLinkUrl();

		// checkbox state
		checkEditOver.Checked = _Document.GetConfig().GetCreateUseMouseOverImage();
		checkEditDown.Checked = _Document.GetConfig().GetCreateUseMouseDownImage();
		checkEditLink.Checked = _Document.GetConfig().GetCreateUseLink();

		// radio group state
		if (_Document.GetConfig().GetCreateHtmlCode() == HTML_CODE.JAVASCRIPT_PRELOAD)
		{
			// A stored JAVASCRIPT_PRELOAD selects the second coding item; every other stored value
			// selects the first.
			radioGroupCoding.SelectedIndex = 1;
		}
		else
		{
			radioGroupCoding.SelectedIndex = 0;
		}

		// radio group
		if (_Document.GetConfig().GetCreateHtmlPath() == HTML_PATH.NO_PATH)
		{
			// A stored NO_PATH selects the second path item; every other stored value selects the
			// first.
			radioGroupPath.SelectedIndex = 1;
		}
		else
		{
			radioGroupPath.SelectedIndex = 0;
		}

		// activate
		if (checkEditDown.Checked) textEditDown.Enabled = true;
		else textEditDown.Enabled = false;

		// Setting Checked raises CheckedChanged only when the value changes, so the enabled state
		// is set here for every box, including those left at their default.
		if (checkEditOver.Checked) textEditOver.Enabled = true;
		else textEditOver.Enabled = false;

		if (checkEditLink.Checked) textEditLink.Enabled = true;
		else textEditLink.Enabled = false;
	}

	/// <summary>
	/// 輸出HTML按鈕事件處理常式
	/// </summary>
	private void buttonExport_Click(object sender, System.EventArgs e)
	{
		// The two templates go before and after _Html. They are the same pair the memo handler
		// uses for the preview.
		string htmlTemplate1 = ResourceStrings.STR_112;
		string htmlTemplate2 = ResourceStrings.STR_043;
		string htmlCompleted = string.Empty;

		HTML_PATH curPath = HTML_PATH.FULL_PATH;

		if (radioGroupPath.SelectedIndex == 0)
		{
			curPath = HTML_PATH.FULL_PATH;
		}
		if (radioGroupPath.SelectedIndex == 1)
		{
			curPath = HTML_PATH.NO_PATH;
		}

		// Nothing is saved unless both passes pass the file checks.
		if (!this.ApplyHtml(HTML_PATH.FULL_PATH, true)) return;
		if (!this.ApplyHtml(curPath, false)) return;

		saveFileDialogHtml.Filter = ResourceStrings.OFD_FILTER_HTML;
		saveFileDialogHtml.DefaultExt = ResourceStrings.OFD_DEFAULTEXT_HTML;
		saveFileDialogHtml.FilterIndex = 1;
		// Cleared so the dialog does not offer the previously chosen name.
		saveFileDialogHtml.FileName = string.Empty;

		// When the dialog is cancelled nothing is written, but the memo already holds the
		// second-pass result.
		if (saveFileDialogHtml.ShowDialog() == System.Windows.Forms.DialogResult.OK)
		{
			// 組合純HTML
			htmlCompleted = htmlTemplate1 + _Html + htmlTemplate2;

			// 額外處理JS預載模式
			if (radioGroupCoding.SelectedIndex == 1) htmlCompleted = htmlCompleted.Replace(ResourceStrings.STR_095, ResourceStrings.STR_096 + _Script); 
			else htmlCompleted = htmlCompleted.Replace(ResourceStrings.STR_095, string.Empty);
			
			// Before writing, STR_095 in the wrapped text is replaced by STR_096 plus _Script in
			// preload mode, or removed otherwise. The writer creates or overwrites the chosen
			// file, and disposing it flushes the text.
			using (StreamWriter writer = new StreamWriter(saveFileDialogHtml.FileName))
			{
				writer.Write(htmlCompleted);
			}
		}
	}

	/// <summary>
	/// Apply HTML
	/// </summary>
	/// <returns>檔案存在回傳true, 否則回傳false</returns>
	private bool ApplyHtml(HTML_PATH htmlPath, bool isPreview)
	{
		// A path for an unticked option stays empty, so the builders get empty strings for unused
		// images and for an unused link.
		string _rPathUpImage = string.Empty, _rPathOverImage = string.Empty, _rPathDownImage = string.Empty, _rPathLink = string.Empty;
		HTML_CODE _rHtmlCode = HTML_CODE.ONLY_HTML;

		// Check file existence
		if (textEditUp.Text.Length == 0 || !File.Exists(textEditUp.Text))
		{
			// The default image is required: an empty box or a path that does not exist fails
			// here.
			System.Windows.Forms.MessageBox.Show(ResourceStrings.STR_134, Globals.FormText, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			// Returns at the first failed check and shows only one message. _Html and _Script
			// keep their previous values.
			return false;
		}

		// Check enable
		if (checkEditOver.Checked && !File.Exists(textEditOver.Text))
		{
			// Only ticked options are checked, and an empty path fails because File.Exists returns
			// false for it.
			System.Windows.Forms.MessageBox.Show(ResourceStrings.STR_135, Globals.FormText, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			return false;
		}

		// Check enable
		if (checkEditDown.Checked && !File.Exists(textEditDown.Text))
		{
			System.Windows.Forms.MessageBox.Show(ResourceStrings.STR_136, Globals.FormText, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			return false;
		}

		// Path
		if (htmlPath == HTML_PATH.FULL_PATH)
		{
			// Full-path mode passes the whole trimmed local path, which lets the preview load the
			// images from disk.
			_rPathUpImage = Globals.ToWebPath(textEditUp.Text.Trim(), true);

			if (checkEditOver.Checked) _rPathOverImage = Globals.ToWebPath(textEditOver.Text.Trim(), true);
			if (checkEditDown.Checked) _rPathDownImage = Globals.ToWebPath(textEditDown.Text.Trim(), true);
		}
		else
		{
			_rPathUpImage = Globals.ToWebPath(System.IO.Path.GetFileName(textEditUp.Text.Trim()), true, false);

			if (checkEditOver.Checked) _rPathOverImage = Globals.ToWebPath(System.IO.Path.GetFileName(textEditOver.Text.Trim()), true, false);
			if (checkEditDown.Checked) _rPathDownImage = Globals.ToWebPath(System.IO.Path.GetFileName(textEditDown.Text.Trim()), true, false);				
		}

		// Enable
		if (checkEditLink.Checked)
		{
			// The link text is only trimmed and is not checked.
			_rPathLink = textEditLink.Text.Trim();
		}

		// Index 0 selects ONLY_HTML and 1 selects JAVASCRIPT_PRELOAD; any other index keeps the
		// ONLY_HTML default.
		if (radioGroupCoding.SelectedIndex == 0)
		{
			_rHtmlCode = HTML_CODE.ONLY_HTML;
		}
		if (radioGroupCoding.SelectedIndex == 1)
		{
			_rHtmlCode = HTML_CODE.JAVASCRIPT_PRELOAD;
		}

		// HTML panel code text
		_Script = _Document.BuildScriptTag(_rPathUpImage, _rPathOverImage, _rPathDownImage, _rPathLink, _rHtmlCode);
		// Both parts take the same inputs. The memo shows _Script before _Html.
		_Html = _Document.BuildHtmlHead(_rPathUpImage, _rPathOverImage, _rPathDownImage, _rPathLink, _rHtmlCode);

		// set flag
		_IsPreview = isPreview;

		// Show preview, complete HTML panel text
		memoEditHtml.Text = _Script + _Html;

		// Cleared right after the memo assignment, so the flag is raised only while that
		// assignment's change handler runs.
		_IsPreview = false;
		// True means all file checks passed and the memo, _Html and _Script were replaced.
		return true;
	}

	/// <summary>
	/// 按鈕啟用群組CheckEdit勾選事件
	/// </summary>
	private void CheckOver_CheckedChanged(object sender, System.EventArgs e)
	{
		// A disabled editor keeps its text, and UpdateBtnInfo still saves it.
		if (checkEditOver.Checked) textEditOver.Enabled = true;
		else textEditOver.Enabled = false;
	}

	/// <summary>
	/// 按鈕啟用群組CheckEdit勾選事件
	/// </summary>
	private void CheckDown_CheckedChanged(object sender, System.EventArgs e)
	{
		if (checkEditDown.Checked) textEditDown.Enabled = true;
		else textEditDown.Enabled = false;
	}

	/// <summary>
	/// 網址連結啟用群組CheckEdit勾選事件
	/// </summary>
	private void CheckLink_CheckedChanged(object sender, System.EventArgs e)
	{
		if (checkEditLink.Checked) textEditLink.Enabled = true;
		else textEditLink.Enabled = false;
	}

	/// <summary>
	/// 瀏覽檔案事件處理常式
	/// </summary>
	private void ButtonEditUp_ButtonClick(object sender, ButtonPressedEventArgs e)
	{
		// The three browse handlers share one dialog, so each one resets the filter, default
		// extension and file name before showing it.
		openFileDialogHtml.Filter = ResourceStrings.OFD_FILTER;
		openFileDialogHtml.DefaultExt = ResourceStrings.OFD_DEFAULTEXT_IMG;
		openFileDialogHtml.FileName = string.Empty;

		if (openFileDialogHtml.ShowDialog() == System.Windows.Forms.DialogResult.OK)
		{
			// Only OK replaces the path; cancelling leaves the previous text.
			textEditUp.Text = openFileDialogHtml.FileName;
		}
	}

	/// <summary>
	/// 瀏覽檔案事件處理常式
	/// </summary>
	private void ButtonEditOver_ButtonClick(object sender, ButtonPressedEventArgs e)
	{
		openFileDialogHtml.Filter = ResourceStrings.OFD_FILTER;
		openFileDialogHtml.DefaultExt = ResourceStrings.OFD_DEFAULTEXT_IMG;
		openFileDialogHtml.FileName = string.Empty;

		if (openFileDialogHtml.ShowDialog() == System.Windows.Forms.DialogResult.OK)
		{
			textEditOver.Text = openFileDialogHtml.FileName;
		}
	}

	/// <summary>
	/// 瀏覽檔案事件處理常式
	/// </summary>
	private void ButtonEditDown_ButtonClick(object sender, ButtonPressedEventArgs e)
	{
		openFileDialogHtml.Filter = ResourceStrings.OFD_FILTER;
		openFileDialogHtml.DefaultExt = ResourceStrings.OFD_DEFAULTEXT_IMG;
		openFileDialogHtml.FileName = string.Empty;

		if (openFileDialogHtml.ShowDialog() == System.Windows.Forms.DialogResult.OK)
		{
			textEditDown.Text = openFileDialogHtml.FileName;
		}
	}

	/// <summary>
	/// 網址連結按鈕事件處理常式
	/// </summary>
	private void ButtonEditLink_ButtonClick(object sender, ButtonPressedEventArgs e)
	{
		try
		{
			// The link text is passed to the shell as it stands. Errors, such as an empty or
			// invalid address, are ignored.
			System.Diagnostics.Process.Start(textEditLink.Text);
		}
		catch (System.Exception) { }
	}

	/// <summary>
	/// 按鈕浮出取消事件處理常式
	/// </summary>
	private void ButtonCancel_Click(object sender, System.EventArgs e)
	{
		// This handler is wired to the OK and Cancel buttons. Closing raises FormClosing, which
		// saves the settings whichever button closes the form.
		this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.Close();
	}

	/// <summary>
	/// HTML控制項即時更新事件處理常式
	/// </summary>
	private void MemoEditHtml_EditValueChanged(object sender, System.EventArgs e)
	{
		// The page is rebuilt from _Html and _Script, not from the memo text, so it matches the
		// last ApplyHtml pass.
		string htmlTemplate1 = ResourceStrings.STR_112;
		string htmlTemplate2 = ResourceStrings.STR_043;
		string completeHtml = string.Empty;
		
		//	Complete HTML
		completeHtml = htmlTemplate1 + _Html + htmlTemplate2;
		// This extra replacement applies only to the preview page; the export does not make it.
		completeHtml = completeHtml.Replace(ResourceStrings.GetString(-1027691493), ResourceStrings.GetString(-1027691475));

		//	啟用JavaScript預載模式
		if (radioGroupCoding.SelectedIndex == 1)
		{
			// Same preload substitution as the export, so the preview shows the script section
			// that would be saved.
			completeHtml = completeHtml.Replace(ResourceStrings.STR_095, ResourceStrings.STR_096 + _Script); 
		}
		else
		{
			completeHtml = completeHtml.Replace(ResourceStrings.STR_095, string.Empty);
		}

		// The browser is only repainted while ApplyHtml has _IsPreview raised, which happens only
		// in a preview pass.
		if (_IsPreview) webBrowserPreview.DocumentText = completeHtml;
	}

	/// <summary>
	/// 表單[Html]即將關閉事件
	/// </summary>
	private void HtmlForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
	{
		// 儲存HTML頁籤資訊
		this.UpdateBtnInfo();
	}

	#endregion

	#region Other Methods

	/// <summary>
	/// 更新HTML標籤資料結構
	/// </summary>
	private void UpdateBtnInfo()
	{
		// The texts are saved even when their editors are disabled, so the paths survive unticking
		// an option.
		_Document.GetConfig().SetCreateButtonImage(textEditUp.Text);
		_Document.GetConfig().SetCreateMouseDownImage(textEditDown.Text);
		_Document.GetConfig().SetCreateMouseOverImage(textEditOver.Text);
		_Document.GetConfig().SetCreateLinkUrl(textEditLink.Text);
	
		_Document.GetConfig().SetCreateUseMouseOverImage(checkEditOver.Checked);
		_Document.GetConfig().SetCreateUseMouseDownImage(checkEditDown.Checked);
		_Document.GetConfig().SetCreateUseLink(checkEditLink.Checked);

		// A coding or path index other than 0 or 1 leaves the stored setting unchanged.
		if (radioGroupCoding.SelectedIndex == 0) _Document.GetConfig().SetCreateHtmlCode(HTML_CODE.ONLY_HTML);
		if (radioGroupCoding.SelectedIndex == 1) _Document.GetConfig().SetCreateHtmlCode(HTML_CODE.JAVASCRIPT_PRELOAD);
		if (radioGroupPath.SelectedIndex == 0) _Document.GetConfig().SetCreateHtmlPath(HTML_PATH.FULL_PATH);
		if (radioGroupPath.SelectedIndex == 1) _Document.GetConfig().SetCreateHtmlPath(HTML_PATH.NO_PATH);
		
		// Runs on every close, whichever button or action closes the form, and writes to the file
		// name the config reports.
		_Document.SaveConfigFile(_Document.GetConfig().GetConfigFilename());
	}

	/// <summary>
	/// 清除任何使用中的資源。
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		// Releases the container's components, including the tooltip controller, before the base
		// form disposes its controls.
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	#endregion

	#region Component Designer generated code
	/// <summary>
	/// 設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
	/// 這個方法的內容。
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportForm));
		this.labelControlTitle1 = new System.Windows.Forms.Label();
		this.labelControlTitle2 = new System.Windows.Forms.Label();
		this.labelBanner1 = new System.Windows.Forms.Label();
		this.pictureEditSmall = new System.Windows.Forms.PictureBox();
		this.webBrowserPreview = new System.Windows.Forms.WebBrowser();
		this.openFileDialogHtml = new System.Windows.Forms.OpenFileDialog();
		this.saveFileDialogHtml = new System.Windows.Forms.SaveFileDialog();
		this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
		this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
		this.buttonExport = new DevExpress.XtraEditors.SimpleButton();
		this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
		this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
		this.textEditLink = new DevExpress.XtraEditors.ButtonEdit();
		this.textEditDown = new DevExpress.XtraEditors.ButtonEdit();
		this.textEditOver = new DevExpress.XtraEditors.ButtonEdit();
		this.checkEditLink = new DevExpress.XtraEditors.CheckEdit();
		this.checkEditDown = new DevExpress.XtraEditors.CheckEdit();
		this.checkEditOver = new DevExpress.XtraEditors.CheckEdit();
		this.textEditUp = new DevExpress.XtraEditors.ButtonEdit();
		this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
		this.buttonDeploy = new DevExpress.XtraEditors.SimpleButton();
		this.buttonHtml = new DevExpress.XtraEditors.SimpleButton();
		this.memoEditHtml = new DevExpress.XtraEditors.MemoEdit();
		this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
		this.buttonOK = new DevExpress.XtraEditors.SimpleButton();
		this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
		this.label6 = new System.Windows.Forms.Label();
		this.radioGroupPath = new DevExpress.XtraEditors.RadioGroup();
		this.radioGroupCoding = new DevExpress.XtraEditors.RadioGroup();
		((System.ComponentModel.ISupportInitialize)(this.pictureEditSmall)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
		this.groupControl4.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
		this.groupControl3.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
		this.groupControl1.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.textEditLink.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.textEditDown.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.textEditOver.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.checkEditLink.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.checkEditDown.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.checkEditOver.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.textEditUp.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.memoEditHtml.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.radioGroupPath.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.radioGroupCoding.Properties)).BeginInit();
		this.SuspendLayout();
		// 
		// labelControlTitle1
		// 
		this.labelControlTitle1.BackColor = System.Drawing.Color.White;
		this.labelControlTitle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		this.labelControlTitle1.ForeColor = System.Drawing.Color.Blue;
		this.labelControlTitle1.Location = new System.Drawing.Point(72, 16);
		this.labelControlTitle1.Name = "labelControlTitle1";
		this.labelControlTitle1.Size = new System.Drawing.Size(276, 23);
		this.toolTipController1.SetSuperTip(this.labelControlTitle1, null);
		this.labelControlTitle1.TabIndex = 59;
		this.labelControlTitle1.Text = "Create HTML/JavaScript Code";
		// 
		// labelControlTitle2
		// 
		this.labelControlTitle2.BackColor = System.Drawing.Color.White;
		this.labelControlTitle2.Location = new System.Drawing.Point(72, 39);
		this.labelControlTitle2.Name = "labelControlTitle2";
		this.labelControlTitle2.Size = new System.Drawing.Size(257, 28);
		this.toolTipController1.SetSuperTip(this.labelControlTitle2, null);
		this.labelControlTitle2.TabIndex = 58;
		this.labelControlTitle2.Text = "You can export your Layer panel to HTML/JavaScript source code or drag & drop it " +
			"to any web editor.";
		// 
		// labelBanner1
		// 
		this.labelBanner1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		this.labelBanner1.BackColor = System.Drawing.Color.White;
		this.labelBanner1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.labelBanner1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.labelBanner1.Location = new System.Drawing.Point(-8, 0);
		this.labelBanner1.Name = "labelBanner1";
		this.labelBanner1.Size = new System.Drawing.Size(518, 72);
		this.toolTipController1.SetSuperTip(this.labelBanner1, null);
		this.labelBanner1.TabIndex = 57;
		// 
		// pictureEditSmall
		// 
		this.pictureEditSmall.BackColor = System.Drawing.Color.White;
		this.pictureEditSmall.Image = ImageResources.GetHufftree9();
		this.pictureEditSmall.Location = new System.Drawing.Point(16, 16);
		this.pictureEditSmall.Name = "pictureEditSmall";
		this.pictureEditSmall.Size = new System.Drawing.Size(48, 48);
		this.toolTipController1.SetSuperTip(this.pictureEditSmall, null);
		this.pictureEditSmall.TabIndex = 60;
		this.pictureEditSmall.TabStop = false;
		// 
		// webBrowserPreview
		// 
		this.webBrowserPreview.Dock = System.Windows.Forms.DockStyle.Fill;
		this.webBrowserPreview.Location = new System.Drawing.Point(2, 20);
		this.webBrowserPreview.MinimumSize = new System.Drawing.Size(20, 20);
		this.webBrowserPreview.Name = "webBrowserPreview";
		this.webBrowserPreview.Size = new System.Drawing.Size(477, 124);
		this.toolTipController1.SetSuperTip(this.webBrowserPreview, null);
		this.webBrowserPreview.TabIndex = 16;
		// 
		// groupControl4
		// 
		this.groupControl4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		this.groupControl4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.groupControl4.Controls.Add(this.webBrowserPreview);
		this.groupControl4.Location = new System.Drawing.Point(12, 393);
		this.groupControl4.Name = "groupControl4";
		this.groupControl4.Size = new System.Drawing.Size(481, 146);
		this.toolTipController1.SetSuperTip(this.groupControl4, null);
		this.groupControl4.TabIndex = 15;
		this.groupControl4.Text = "Preview";
		// 
		// groupControl3
		// 
		this.groupControl3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		this.groupControl3.Controls.Add(this.radioGroupCoding);
		this.groupControl3.Controls.Add(this.radioGroupPath);
		this.groupControl3.Controls.Add(this.label6);
		this.groupControl3.Controls.Add(this.buttonExport);
		this.groupControl3.Controls.Add(this.buttonDeploy);
		this.groupControl3.Controls.Add(this.buttonHtml);
		this.groupControl3.Controls.Add(this.memoEditHtml);
		this.groupControl3.Controls.Add(this.labelControl2);
		this.groupControl3.Location = new System.Drawing.Point(12, 218);
		this.groupControl3.Name = "groupControl3";
		this.groupControl3.Size = new System.Drawing.Size(481, 169);
		this.toolTipController1.SetSuperTip(this.groupControl3, null);
		this.groupControl3.TabIndex = 8;
		this.groupControl3.Text = "HTML / JavaScript Code";
		// 
		// buttonExport
		// 
		this.buttonExport.Location = new System.Drawing.Point(5, 141);
		this.buttonExport.Name = "buttonExport";
		this.buttonExport.Size = new System.Drawing.Size(75, 23);
		this.buttonExport.TabIndex = 13;
		this.buttonExport.Text = "Export Html";
		this.buttonExport.ToolTip = "Save *.Html source code.";
		this.buttonExport.ToolTipController = this.toolTipController1;
		this.buttonExport.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
		this.buttonExport.ToolTipTitle = "Export Html";
		this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
		// 
		// toolTipController1
		// 
		this.toolTipController1.IconSize = DevExpress.Utils.ToolTipIconSize.Large;
		this.toolTipController1.Rounded = true;
		this.toolTipController1.ShowBeak = true;
		// 
		// groupControl1
		// 
		this.groupControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		this.groupControl1.Controls.Add(this.textEditLink);
		this.groupControl1.Controls.Add(this.textEditDown);
		this.groupControl1.Controls.Add(this.textEditOver);
		this.groupControl1.Controls.Add(this.checkEditLink);
		this.groupControl1.Controls.Add(this.checkEditDown);
		this.groupControl1.Controls.Add(this.checkEditOver);
		this.groupControl1.Controls.Add(this.textEditUp);
		this.groupControl1.Controls.Add(this.labelControl1);
		this.groupControl1.Location = new System.Drawing.Point(12, 84);
		this.groupControl1.Name = "groupControl1";
		this.groupControl1.Size = new System.Drawing.Size(481, 128);
		this.toolTipController1.SetSuperTip(this.groupControl1, null);
		this.groupControl1.TabIndex = 0;
		this.groupControl1.Text = "Path";
		// 
		// textEditLink
		// 
		this.textEditLink.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		this.textEditLink.Location = new System.Drawing.Point(136, 101);
		this.textEditLink.Name = "buttonEditOut";
		this.textEditLink.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																											  new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, ImageResources.GetHufftree4(), ((DevExpress.Utils.SuperToolTip)(null)))});
		this.textEditLink.Size = new System.Drawing.Size(340, 22);
		this.textEditLink.TabIndex = 7;
		this.textEditLink.ToolTip = "You can type the website address which this button links to, and open it with th" +
			"e button beside it.";
		this.textEditLink.ToolTipController = this.toolTipController1;
		this.textEditLink.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
		this.textEditLink.ToolTipTitle = "Link";
		this.textEditLink.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonEditLink_ButtonClick);
		// 
		// textEditDown
		// 
		this.textEditDown.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		this.textEditDown.Location = new System.Drawing.Point(136, 75);
		this.textEditDown.Name = "buttonEditOver";
		this.textEditDown.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																											   new DevExpress.XtraEditors.Controls.EditorButton()});
		this.textEditDown.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
		this.textEditDown.Size = new System.Drawing.Size(340, 20);
		this.textEditDown.TabIndex = 5;
		this.textEditDown.ToolTip = "You can browse the location of image file which the format is *.GIF, *.JPG or *.B" +
			"MP to display while user clicks this button.";
		this.textEditDown.ToolTipController = this.toolTipController1;
		this.textEditDown.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
		this.textEditDown.ToolTipTitle = "Click Event";
		this.textEditDown.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonEditDown_ButtonClick);
		// 
		// textEditOver
		// 
		this.textEditOver.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		this.textEditOver.Location = new System.Drawing.Point(136, 49);
		this.textEditOver.Name = "buttonEditUp";
		this.textEditOver.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																											 new DevExpress.XtraEditors.Controls.EditorButton()});
		this.textEditOver.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
		this.textEditOver.Size = new System.Drawing.Size(340, 20);
		this.textEditOver.TabIndex = 3;
		this.textEditOver.ToolTip = "You can browse the location of image file which the format is *.GIF, *.JPG or *.B" +
			"MP to display while mouse slide over this button.";
		this.textEditOver.ToolTipController = this.toolTipController1;
		this.textEditOver.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
		this.textEditOver.ToolTipTitle = "Rollover Event";
		this.textEditOver.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonEditOver_ButtonClick);
		// 
		// checkEditLink
		// 
		this.checkEditLink.Location = new System.Drawing.Point(5, 102);
		this.checkEditLink.Name = "checkEditOut";
		this.checkEditLink.Properties.Caption = "Link";
		this.checkEditLink.Size = new System.Drawing.Size(70, 19);
		this.checkEditLink.TabIndex = 6;
		this.checkEditLink.ToolTip = "You can set Button in your webpage to display a hyper link website address while" +
			" it slides under hyper zone.";
		this.checkEditLink.ToolTipController = this.toolTipController1;
		this.checkEditLink.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
		this.checkEditLink.ToolTipTitle = "Link";
		this.checkEditLink.CheckedChanged += new System.EventHandler(this.CheckLink_CheckedChanged);
		// 
		// checkEditDown
		// 
		this.checkEditDown.Location = new System.Drawing.Point(5, 75);
		this.checkEditDown.Name = "checkEditOver";
		this.checkEditDown.Properties.Caption = "Click Image";
		this.checkEditDown.Size = new System.Drawing.Size(125, 19);
		this.checkEditDown.TabIndex = 4;
		this.checkEditDown.ToolTip = "You can set Button in your webpage to display an extra image from your original " +
			"image while user clicks it.";
		this.checkEditDown.ToolTipController = this.toolTipController1;
		this.checkEditDown.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
		this.checkEditDown.ToolTipTitle = "Click Event";
		this.checkEditDown.CheckedChanged += new System.EventHandler(this.CheckDown_CheckedChanged);
		// 
		// checkEditOver
		// 
		this.checkEditOver.Location = new System.Drawing.Point(5, 49);
		this.checkEditOver.Name = "checkEditLink";
		this.checkEditOver.Properties.Caption = "Rollover Image";
		this.checkEditOver.Size = new System.Drawing.Size(124, 19);
		this.checkEditOver.TabIndex = 2;
		this.checkEditOver.ToolTip = "You can set Button in your webpage to display an extra image from your original " +
			"image while user slide mouse over it.";
		this.checkEditOver.ToolTipController = this.toolTipController1;
		this.checkEditOver.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
		this.checkEditOver.ToolTipTitle = "Rollover Event";
		this.checkEditOver.CheckedChanged += new System.EventHandler(this.CheckOver_CheckedChanged);
		// 
		// textEditUp
		// 
		this.textEditUp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		this.textEditUp.Location = new System.Drawing.Point(136, 23);
		this.textEditUp.Name = "textEditUp";
		this.textEditUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																										  new DevExpress.XtraEditors.Controls.EditorButton()});
		this.textEditUp.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
		this.textEditUp.Size = new System.Drawing.Size(340, 20);
		this.textEditUp.TabIndex = 1;
		this.textEditUp.ToolTip = "You can browse the location of image file which the format is *.GIF, *.JPG or *.B" +
			"MP to display default.";
		this.textEditUp.ToolTipController = this.toolTipController1;
		this.textEditUp.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
		this.textEditUp.ToolTipTitle = "Default";
		this.textEditUp.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonEditUp_ButtonClick);
		// 
		// labelControl1
		// 
		this.labelControl1.Location = new System.Drawing.Point(6, 26);
		this.labelControl1.Name = "labelControl1";
		this.labelControl1.Size = new System.Drawing.Size(69, 13);
		this.labelControl1.TabIndex = 0;
		this.labelControl1.Text = "Image Default:";
		// 
		// buttonDeploy
		// 
		this.buttonDeploy.Location = new System.Drawing.Point(5, 112);
		this.buttonDeploy.Name = "buttonDeploy";
		this.buttonDeploy.Size = new System.Drawing.Size(75, 23);
		this.buttonDeploy.TabIndex = 12;
		this.buttonDeploy.Text = "Deploy";
		this.buttonDeploy.ToolTip = "The button is used for deploying your layer to HTML. This is similar with Apply H" +
			"tml button.";
		this.buttonDeploy.ToolTipController = this.toolTipController1;
		this.buttonDeploy.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
		this.buttonDeploy.ToolTipTitle = "Deploy";
		this.buttonDeploy.Click += new System.EventHandler(this.buttonDeploy_Click);
		// 
		// buttonHtml
		// 
		this.buttonHtml.Location = new System.Drawing.Point(5, 83);
		this.buttonHtml.Name = "buttonHtml";
		this.buttonHtml.Size = new System.Drawing.Size(75, 23);
		this.buttonHtml.TabIndex = 11;
		this.buttonHtml.Text = "Apply Html";
		this.buttonHtml.ToolTip = "The button is used for clipping your layer to HTML text cell, global clipboard in" +
			" Windows OS.";
		this.buttonHtml.ToolTipController = this.toolTipController1;
		this.buttonHtml.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
		this.buttonHtml.ToolTipTitle = "Apply Html";
		this.buttonHtml.Click += new System.EventHandler(this.buttonHtml_Click);
		// 
		// memoEditHtml
		// 
		this.memoEditHtml.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		this.memoEditHtml.Location = new System.Drawing.Point(86, 83);
		this.memoEditHtml.Name = "memoExdEditHtml";
		this.memoEditHtml.Properties.ReadOnly = true;
		this.memoEditHtml.Properties.ScrollBars = System.Windows.Forms.ScrollBars.Both;
		this.memoEditHtml.Size = new System.Drawing.Size(390, 81);
		this.memoEditHtml.TabIndex = 14;
		this.memoEditHtml.ToolTip = "The control is used for displaying the code of your layer. In addition, you can c" +
			"opy text to your clipboard or save code to notepad.";
		this.memoEditHtml.ToolTipController = this.toolTipController1;
		this.memoEditHtml.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
		this.memoEditHtml.ToolTipTitle = "HTML / JavaScript Code";
		this.memoEditHtml.EditValueChanged += new System.EventHandler(this.MemoEditHtml_EditValueChanged);
		// 
		// labelControl2
		// 
		this.labelControl2.Location = new System.Drawing.Point(5, 28);
		this.labelControl2.Name = "labelControl2";
		this.labelControl2.Size = new System.Drawing.Size(56, 13);
		this.labelControl2.TabIndex = 0;
		this.labelControl2.Text = "Code Output";
		// 
		// buttonOK
		// 
		this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.buttonOK.Location = new System.Drawing.Point(337, 545);
		this.buttonOK.Name = "buttonOK";
		this.buttonOK.Size = new System.Drawing.Size(75, 23);
		this.buttonOK.TabIndex = 17;
		this.buttonOK.Text = "OK";
		this.buttonOK.ToolTip = "Accept and close current dialog box..";
		this.buttonOK.ToolTipController = this.toolTipController1;
		this.buttonOK.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
		this.buttonOK.ToolTipTitle = "OK";
		this.buttonOK.Click += new System.EventHandler(this.ButtonCancel_Click);
		// 
		// buttonCancel
		// 
		this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.buttonCancel.Location = new System.Drawing.Point(418, 545);
		this.buttonCancel.Name = "buttonCancel";
		this.buttonCancel.Size = new System.Drawing.Size(75, 23);
		this.buttonCancel.TabIndex = 18;
		this.buttonCancel.Text = "Cancel";
		this.buttonCancel.ToolTip = "Close current dialog box.";
		this.buttonCancel.ToolTipController = this.toolTipController1;
		this.buttonCancel.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
		this.buttonCancel.ToolTipTitle = "Cancel";
		this.buttonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
		// 
		// label6
		// 
		this.label6.AutoSize = true;
		this.label6.Location = new System.Drawing.Point(1, 58);
		this.label6.Name = "label6";
		this.label6.Size = new System.Drawing.Size(69, 13);
		this.toolTipController1.SetSuperTip(this.label6, null);
		this.label6.TabIndex = 15;
		this.label6.Text = "Path Type";
		// 
		// radioGroupPath
		// 
		this.radioGroupPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		this.radioGroupPath.Location = new System.Drawing.Point(86, 53);
		this.radioGroupPath.Name = "radioGroupPath";
		this.radioGroupPath.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
																											   new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Ignore to display your web while it loads files (*.Gif or *.Jpeg)."),
																											   new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Display your web normally while it loads files (*.Gif or *.Jpeg).")});
		this.radioGroupPath.Size = new System.Drawing.Size(390, 24);
		this.radioGroupPath.TabIndex = 18;
		// 
		// radioGroupCoding
		// 
		this.radioGroupCoding.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		this.radioGroupCoding.Location = new System.Drawing.Point(86, 23);
		this.radioGroupCoding.Name = "radioGroupCoding";
		this.radioGroupCoding.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
																												 new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Use only HTML to deploy your web."),
																												 new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Use HTML and JavaScript Preload to deploy your web.")});
		this.radioGroupCoding.Size = new System.Drawing.Size(390, 24);
		this.radioGroupCoding.TabIndex = 19;
		// 
		// ExportForm
		// 
		this.AcceptButton = this.buttonOK;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.CancelButton = this.buttonOK;
		this.ClientSize = new System.Drawing.Size(505, 580);
		this.Controls.Add(this.buttonCancel);
		this.Controls.Add(this.buttonOK);
		this.Controls.Add(this.groupControl1);
		this.Controls.Add(this.groupControl3);
		this.Controls.Add(this.groupControl4);
		this.Controls.Add(this.pictureEditSmall);
		this.Controls.Add(this.labelControlTitle1);
		this.Controls.Add(this.labelControlTitle2);
		this.Controls.Add(this.labelBanner1);
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.MinimumSize = new System.Drawing.Size(368, 507);
		this.Name = "HtmlForm";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.toolTipController1.SetSuperTip(this, null);
		this.Text = "Create HTML/JavaScript Code";
		this.Load += new System.EventHandler(this.HtmlForm_Load);
		this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.HtmlForm_FormClosing);
		((System.ComponentModel.ISupportInitialize)(this.pictureEditSmall)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
		this.groupControl4.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
		this.groupControl3.ResumeLayout(false);
		this.groupControl3.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
		this.groupControl1.ResumeLayout(false);
		this.groupControl1.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.textEditLink.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.textEditDown.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.textEditOver.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.checkEditLink.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.checkEditDown.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.checkEditOver.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.textEditUp.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.memoEditHtml.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.radioGroupPath.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.radioGroupCoding.Properties)).EndInit();
		this.ResumeLayout(false);

	}
	#endregion
}
