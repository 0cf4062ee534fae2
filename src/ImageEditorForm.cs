/*
 * Edits the buttons of one page of button styles in a ribbon window. A template folder and one of
 * its pages are chosen, the page's buttons are listed, and the current button's settings are shown
 * in ribbon editors. Every edit goes through a setter on the session's current Appearance.
 * RefreshView then rebuilds the thumbnails, redraws the preview and reloads the editors. The
 * handlers share the document's session (page, button, state, settings), the suppressEvents guard
 * and a one-step undo snapshot. Each change calls SaveUndo before it mutates anything and
 * RefreshView after, and a timer animates the preview of a pulsing button by cycling gamma.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using DevExpress.Data;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTab;
using Button_Shop;

public sealed partial class ImageEditorForm : RibbonForm {
    /// <summary>
    /// timer1 is created with this container, so disposing the container in Dispose also disposes
    /// the timer.
    /// </summary>
    private IContainer components;
    private RibbonControl ribbonControl1;
    private RibbonPage ribbonPage1;
    private PanelControl panelControl1;
    private DefaultLookAndFeel defaultLookAndFeel1;
    private BarButtonItem barButtonItem1;
    private BarButtonItem barButtonItem2;
    private BarButtonItem barButtonItem3;
    private BarButtonItem barButtonItem4;
    private BarButtonItem barButtonItem5;
    private BarButtonItem barButtonItem6;
    private RibbonPage ribbonPage2;
    private RibbonPage ribbonPage3;
    private RibbonPageGroup ribbonPageGroup1;
    private RibbonPageGroup ribbonPageGroup2;
    private RibbonPageGroup ribbonPageGroup3;
    private RibbonPageGroup ribbonPageGroup4;
    private RibbonPageGroup ribbonPageGroup5;
    private BarButtonItem barButtonItem7;
    private ApplicationMenu applicationMenu1;
    private BarButtonItem barButtonItem8;
    private BarButtonItem barButtonItem9;
    private BarButtonItem barButtonItem10;
    private BarButtonItem barButtonItem11;
    private BarButtonItem barButtonItem12;
    private BarButtonItem barButtonItem13;
    private BarSubItem barSubItem1;
    private BarSubItem barSubItem2;
    private BarButtonItem barButtonItem14;
    private RibbonPageGroup ribbonPageGroup6;
    private RibbonPageGroup ribbonPageGroup7;
    private RibbonPageGroup ribbonPageGroup8;
    private RibbonPageGroup ribbonPageGroup9;
    private RibbonPageGroup ribbonPageGroup10;
    private RibbonPageGroup ribbonPageGroup11;
    private RibbonPageGroup ribbonPageGroup12;
    private RibbonPageGroup ribbonPageGroup13;
    private RibbonPageGroup ribbonPageGroup14;
    private RibbonPageGroup ribbonPageGroup15;
    private RepositoryItemTextEdit repositoryItemTextEdit1;
    private BarEditItem barEditItem1;
    private RepositoryItemColorEdit repositoryItemColorEdit1;
    private BarEditItem barEditItem2;
    private RepositoryItemSpinEdit repositoryItemSpinEdit1;
    private BarButtonItem barButtonItem15;
    private BarButtonItem barButtonItem16;
    private BarButtonItem barButtonItem17;
    private BarEditItem barEditItem3;
    private RepositoryItemSpinEdit repositoryItemSpinEdit2;
    private BarEditItem barEditItem4;
    private RepositoryItemSpinEdit repositoryItemSpinEdit3;
    private BarEditItem barEditItem5;
    private RepositoryItemSpinEdit repositoryItemSpinEdit4;
    private BarEditItem barEditItem6;
    private RepositoryItemCheckEdit repositoryItemCheckEdit1;
    private BarEditItem barEditItem7;
    private RepositoryItemComboBox repositoryItemComboBox1;
    private BarStaticItem barStaticItem1;
    private BarEditItem barEditItem8;
    private RepositoryItemComboBox repositoryItemComboBox2;
    private BarEditItem barEditItem9;
    private RepositoryItemColorEdit repositoryItemColorEdit2;
    private BarEditItem barEditItem10;
    private RepositoryItemColorEdit repositoryItemColorEdit3;
    private BarEditItem barEditItem11;
    private RepositoryItemComboBox repositoryItemComboBox3;
    private BarEditItem barEditItem12;
    private RepositoryItemComboBox repositoryItemComboBox4;
    private BarEditItem barEditItem13;
    private RepositoryItemButtonEdit repositoryItemButtonEdit1;
    private BarEditItem barEditItem14;
    private RepositoryItemComboBox repositoryItemComboBox5;
    private BarEditItem barEditItem15;
    private RepositoryItemColorEdit repositoryItemColorEdit4;
    private BarEditItem barEditItem16;
    private RepositoryItemSpinEdit repositoryItemSpinEdit5;
    private BarEditItem barEditItem17;
    private RepositoryItemCheckEdit repositoryItemCheckEdit2;
    private BarEditItem barEditItem18;
    private RepositoryItemColorEdit repositoryItemColorEdit5;
    private RepositoryItemSpinEdit repositoryItemSpinEdit6;
    private BarEditItem barEditItem19;
    private RepositoryItemButtonEdit repositoryItemButtonEdit2;
    private BarEditItem barEditItem20;
    private RepositoryItemSpinEdit repositoryItemSpinEdit7;
    private BarButtonItem barButtonItem18;
    private BarCheckItem barCheckItem1;
    private BarButtonItem barButtonItem19;
    private BarEditItem barEditItem21;
    private RepositoryItemCheckEdit repositoryItemCheckEdit3;
    private BarEditItem barEditItem22;
    private RepositoryItemCheckEdit repositoryItemCheckEdit4;
    private BarEditItem barEditItem23;
    private RepositoryItemColorEdit repositoryItemColorEdit6;
    private BarEditItem barEditItem24;
    private RepositoryItemSpinEdit repositoryItemSpinEdit8;
    private BarEditItem barEditItem25;
    private RepositoryItemCheckEdit repositoryItemCheckEdit5;
    private BarEditItem barEditItem26;
    private RepositoryItemColorEdit repositoryItemColorEdit7;
    private BarEditItem barEditItem27;
    private RepositoryItemSpinEdit repositoryItemSpinEdit9;
    private BarEditItem barEditItem28;
    private RepositoryItemCheckEdit repositoryItemCheckEdit6;
    private BarEditItem barEditItem29;
    private RepositoryItemColorEdit repositoryItemColorEdit8;
    private BarEditItem barEditItem30;
    private RepositoryItemSpinEdit repositoryItemSpinEdit10;
    private LabelControl labelControl1;
    private ImageListBoxControl imageListBoxControl1;
    private ComboBoxEdit comboBoxEdit1;
    private LabelControl labelControl2;
    private PictureBox pictureBox1;
    private Timer timer1;
    private RepositoryItemMemoExEdit repositoryItemMemoExEdit1;
    private RibbonPageGroup ribbonPageGroup16;
    private SaveFileDialog saveFileDialog1;
    private OpenFileDialog openFileDialog1;
    private CheckEdit checkEdit1;
    private CheckEdit checkEdit2;
    private CheckEdit checkEdit3;
    private BarButtonItem barButtonItem20;
    private GroupControl groupControl1;
    private SpinEdit spinEdit1;
    private CheckEdit checkEdit4;
    private LabelControl labelControl3;
    private GroupControl groupControl2;
    private SpinEdit spinEdit2;
    private LabelControl labelControl4;
    private CheckEdit checkEdit5;
    private GroupControl groupControl3;
    private RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit1;
    private PopupControlContainer popupControlContainer1;
    private PopupControlContainer popupControlContainer2;
    private PopupControlContainer popupControlContainer3;
    private GroupControl groupControl4;
    private SpinEdit spinEdit3;
    private SpinEdit spinEdit4;
    private LabelControl labelControl5;
    private LabelControl labelControl6;
    private LabelControl labelControl7;
    private LabelControl labelControl8;
    private GroupControl groupControl5;
    private LabelControl labelControl9;
    private LabelControl labelControl10;
    private SpinEdit spinEdit5;
    private SpinEdit spinEdit6;
    private LabelControl labelControl11;
    private LabelControl labelControl12;
    private GalleryDropDown galleryDropDown1;
    private RibbonGalleryBarItem ribbonGalleryBarItem1;
    private ToolTipController toolTipController1;
    private RepositoryItemFontEdit repositoryItemFontEdit1;
    private RepositoryItemTextEdit repositoryItemTextEdit2;
    private BarEditItem barEditItem31;
    private RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit2;
    private PopupContainerControl popupContainerControl1;
    private MemoEdit memoEdit1;
    private BarStaticItem barStaticItem2;
    private RibbonStatusBar ribbonStatusBar1;
    private BarStaticItem barStaticItem3;
    private ColorDialog colorDialog1;
    private BackgroundWorker backgroundWorker1;
    private BarEditItem barEditItem32;
    private RepositoryItemProgressBar repositoryItemProgressBar1;
    private ContextMenuStrip contextMenuStrip1;
    private ToolStripMenuItem toolStripMenuItem1;
    private CheckButton checkButton1;
    private CheckButton checkButton2;
    private CheckButton checkButton3;
    private CheckButton checkButton4;
    private CheckButton checkButton5;
    private CheckButton checkButton6;
    private CheckButton checkButton7;
    private CheckButton checkButton8;
    private CheckButton checkButton9;
    private CheckButton checkButton10;
    private CheckButton checkButton11;
    private CheckButton checkButton12;
    private CheckButton checkButton13;
    private BarSubItem barSubItem3;
    private BarButtonItem barButtonItem21;
    private ToolStripSeparator toolStripSeparator1;
    private ToolStripMenuItem toolStripMenuItem2;
    private ToolStripMenuItem toolStripMenuItem3;
    private ToolStripSeparator toolStripSeparator2;
    private GroupControl groupControl6;
    private SimpleButton simpleButton1;
    private CheckButton checkButton14;
    private CheckButton checkButton15;
    private CheckButton checkButton16;
    private CheckButton checkButton17;
    private CheckButton checkButton18;
    private PopupControlContainer popupControlContainer4;
    private GroupControl groupControl7;
    private SpinEdit spinEdit7;
    private LabelControl labelControl13;
    private BarButtonItem barButtonItem22;
    private SpinEdit spinEdit8;
    private LabelControl labelControl14;
    private SpinEdit spinEdit9;
    private LabelControl labelControl15;
    private RibbonPageGroup ribbonPageGroup17;
    private BarEditItem barEditItem33;
    private RepositoryItemCheckEdit repositoryItemCheckEdit7;
    private BarEditItem barEditItem34;
    private RepositoryItemSpinEdit repositoryItemSpinEdit11;
    private BarEditItem barEditItem35;
    private RepositoryItemSpinEdit repositoryItemSpinEdit12;
    private RepositoryItemColorEdit repositoryItemColorEdit9;
    private PopupMenu popupMenu1;
    private BarEditItem barEditItem36;
    private RepositoryItemColorEdit repositoryItemColorEdit10;
    private RepositoryItemTextEdit repositoryItemTextEdit3;
    private BarAndDockingController barAndDockingController1;
    private DockManager dockManager1;
    private DockPanel dockPanel1;
    private ControlContainer controlContainer1;
    private DockPanel dockPanel2;
    private ControlContainer controlContainer2;
    private BarEditItem barEditItem37;
    private RepositoryItemCheckEdit repositoryItemCheckEdit8;
    private RepositoryItemTextEdit repositoryItemTextEdit4;
    private RepositoryItemTextEdit repositoryItemTextEdit5;
    private RepositoryItemTextEdit repositoryItemTextEdit6;
    private RepositoryItemTextEdit repositoryItemTextEdit7;
    private RepositoryItemSpinEdit repositoryItemSpinEdit13;
    private RepositoryItemSpinEdit repositoryItemSpinEdit14;
    private BarEditItem barEditItem38;
    private RepositoryItemSpinEdit repositoryItemSpinEdit15;
    private BarEditItem barEditItem39;
    private RepositoryItemSpinEdit repositoryItemSpinEdit16;
    private RepositoryItemCheckEdit repositoryItemCheckEdit9;
    private BarEditItem barEditItem40;
    private RepositoryItemButtonEdit repositoryItemButtonEdit3;
    private RepositoryItemCheckEdit repositoryItemCheckEdit10;
    private BarEditItem barEditItem41;
    private RepositoryItemSpinEdit repositoryItemSpinEdit17;
    private RepositoryItemTrackBar repositoryItemTrackBar1;
    private BarEditItem barEditItem42;
    private RepositoryItemCheckEdit repositoryItemCheckEdit11;
    private BarEditItem barEditItem43;
    private RepositoryItemCheckEdit repositoryItemCheckEdit12;
    private RibbonPageGroup ribbonPageGroup18;
    private RepositoryItemSpinEdit repositoryItemSpinEdit18;
    private RepositoryItemSpinEdit repositoryItemSpinEdit19;
    private DockPanel dockPanel3;
    private DockPanel dockPanel4;
    private ControlContainer controlContainer3;
    private LabelControl labelControl16;
    private ComboBoxEdit comboBoxEdit2;
    private LabelControl labelControl17;
    private ImageListBoxControl imageListBoxControl2;
    private ComboBoxEdit comboBoxEdit3;
    private LabelControl labelControl18;
    private ContextMenuStrip contextMenuStrip2;
    private ToolStripMenuItem toolStripMenuItem4;
    private ToolStripSeparator toolStripSeparator3;
    private ToolStripMenuItem toolStripMenuItem5;
    private XtraTabControl xtraTabControl1;
    private XtraTabPage xtraTabPage1;
    private XtraTabPage xtraTabPage2;
    private XtraTabPage xtraTabPage3;
    private XtraTabPage xtraTabPage4;
    private XtraTabPage xtraTabPage5;
    private XtraTabPage xtraTabPage6;
    private ContextMenuStrip contextMenuStrip3;
    private ToolStripMenuItem toolStripMenuItem6;
    private BarButtonItem barButtonItem23;
    private BarEditItem barEditItem44;
    private RepositoryItemSpinEdit repositoryItemSpinEdit20;
    private PopupControlContainer popupControlContainer5;
    private GroupControl groupControl8;
    private SpinEdit spinEdit10;
    private LabelControl labelControl19;
    private SpinEdit spinEdit11;
    private LabelControl labelControl20;
    private LabelControl labelControl21;
    private ImageListBoxControl imageListBoxControl3;
    private ToolStripMenuItem toolStripMenuItem7;
    private ToolStripMenuItem toolStripMenuItem8;
    private ToolStripSeparator toolStripSeparator4;
    private ToolStripMenuItem toolStripMenuItem9;
    private ToolStripMenuItem toolStripMenuItem10;
    private ToolStripMenuItem toolStripMenuItem11;
    private ToolStripMenuItem toolStripMenuItem12;
    private ToolStripMenuItem toolStripMenuItem13;
    private ToolStripMenuItem toolStripMenuItem14;
    private ColorPalette colorPalette1;
    private StandaloneBarDockControl standaloneBarDockControl1;
    private BarDockControl barDockControl1;
    private BarDockControl barDockControl2;
    private BarDockControl barDockControl3;
    private BarDockControl barDockControl4;
    private BarManager barManager1;
    private Bar bar1;
    private BarButtonItem barButtonItem24;
    private BarSubItem barSubItem4;
    private BarSubItem barSubItem5;
    private BarButtonItem barButtonItem25;
    private BarButtonItem barButtonItem26;
    private BarButtonItem barButtonItem27;
    private BarSubItem barSubItem6;
    private BarButtonItem barButtonItem28;
    private BarButtonItem barButtonItem29;
    private BarButtonItem barButtonItem30;
    private BarSubItem barSubItem7;
    private BarButtonItem barButtonItem31;
    private BarButtonItem barButtonItem32;
    private BarButtonItem barButtonItem33;
    private BarSubItem barSubItem8;
    private BarButtonItem barButtonItem34;
    private BarButtonItem barButtonItem35;
    private BarButtonItem barButtonItem36;
    private BarButtonItem barButtonItem37;
    private BarButtonItem barButtonItem38;
    private BarButtonItem barButtonItem39;
    private BarButtonItem barButtonItem40;
    private BarButtonItem barButtonItem41;
    private BarButtonItem barButtonItem42;
    private BarButtonItem barButtonItem43;
    private BarButtonItem barButtonItem44;
    private BarSubItem barSubItem9;
    private BarButtonItem barButtonItem45;
    private BarButtonItem barButtonItem46;
    private RepositoryItemRichTextEdit repositoryItemRichTextEdit1;
    private PopupControlContainer popupControlContainer6;
    private GroupControl groupControl9;
    private SpinEdit spinEdit12;
    private LabelControl labelControl22;
    private SpinEdit spinEdit13;
    private LabelControl labelControl23;
    private BarEditItem barEditItem45;
    private RepositoryItemCheckEdit repositoryItemCheckEdit13;
    private RepositoryItemCheckEdit repositoryItemCheckEdit14;
    private BarButtonItem barButtonItem47;
    private CheckEdit checkEdit6;
    private BarButtonItem barButtonItem48;
    private LabelControl labelControl24;
    private LabelControl labelControl25;
    private BarButtonItem barButtonItem49;
    private BarStaticItem barStaticItem4;
    private BarStaticItem barStaticItem5;
    private BarButtonItem barButtonItem50;
    private BarSubItem barSubItem10;
    private BarButtonItem barButtonItem51;
    private BarButtonItem barButtonItem52;
    private BarButtonItem barButtonItem53;
    private BarButtonItem barButtonItem54;
    private PopupMenu popupMenu2;
    private ToolStripSeparator toolStripSeparator5;
    private ToolStripMenuItem toolStripMenuItem15;
    private BarButtonItem barButtonItem55;
    private BarButtonItem barButtonItem56;
    private BarSubItem barSubItem11;
    private BarButtonItem barButtonItem57;
    private BarButtonItem barButtonItem58;
    private BarSubItem barSubItem12;
    private BarButtonItem barButtonItem59;
    private BarButtonItem barButtonItem60;
    private BarButtonItem barButtonItem61;
    private BarButtonItem barButtonItem62;
    private BarButtonItem barButtonItem63;
    private BarButtonItem barButtonItem64;
    private BarButtonItem barButtonItem65;
    private BarButtonItem barButtonItem66;
    private BarButtonItem barButtonItem67;
    private BarButtonItem barButtonItem68;
    private RibbonPage ribbonPage4;
    private BarEditItem barEditItem46;
    private RepositoryItemComboBox repositoryItemComboBox6;
    private BarEditItem barEditItem47;
    private RepositoryItemColorEdit repositoryItemColorEdit11;
    private BarEditItem barEditItem48;
    private RepositoryItemColorEdit repositoryItemColorEdit12;
    private RibbonPageGroup ribbonPageGroup19;
    private BarEditItem barEditItem49;
    private RepositoryItemComboBox repositoryItemComboBox7;
    private BarEditItem barEditItem50;
    private RepositoryItemButtonEdit repositoryItemButtonEdit4;
    private BarEditItem barEditItem51;
    private RepositoryItemComboBox repositoryItemComboBox8;
    private BarEditItem barEditItem52;
    private RepositoryItemSpinEdit repositoryItemSpinEdit21;
    private BarEditItem barEditItem53;
    private RepositoryItemSpinEdit repositoryItemSpinEdit22;
    private BarEditItem barEditItem54;
    private RepositoryItemSpinEdit repositoryItemSpinEdit23;
    private BarButtonItem barButtonItem69;
    private BarSubItem barSubItem13;
    private BarButtonItem barButtonItem70;
    private BarButtonItem barButtonItem71;
    private BarButtonItem barButtonItem72;
    private BarButtonItem barButtonItem73;
    private PictureBox pictureBox2;
    /// <summary>
    /// Every action goes through this model. Its session holds the current page, button, button
    /// state and the Appearance the editors write into.
    /// </summary>
    private DocumentModel document;
    /// <summary>
    /// Read once in ImageEditorForm_Load. A file that exists there becomes the current page, and
    /// any other value is ignored.
    /// </summary>
    private string documentPath = string.Empty;
    public bool ShowTips = true;
    public bool EnableAutoSave = true;
    public bool IsLoaded;
    private BarEditItem barEditItem55;
    private string lastPath = string.Empty;
    /// <summary>
    /// True while the code itself assigns editor values or the button list's selection. The change
    /// handlers return early then, so filling the controls is not taken as a user edit.
    /// </summary>
    private bool suppressEvents;
    private MemoryStream imageStream;
    private int currentIndex;
    private bool isDragging;
    /// <summary>
    /// Position of the current button in the page's list, set by RefreshView. It is -1 when the
    /// current button is a fresh StyledItem that is not on the page, and SaveUndo clamps that to 0.
    /// </summary>
    private int selectedIndex = -1;
    private string statusText = string.Empty;
    private Bitmap sourceBitmap;
    /// <summary>
    /// The bitmap the preview box shows. The form owns it, and SetPreview disposes it when a newer
    /// one replaces it.
    /// </summary>
    private Bitmap previewBitmap;
    private string defaultText = ResourceStrings.pk(-1027674275);
    private Bitmap workingBitmap;
    private GalleryItem selectedGalleryItem;
    private int imageCount;
    private bool firstRun = true;
    private bool isResizing;
    private bool isMoving;
    /// <summary>
    /// Reused on every timer tick; only its gamma is changed before each draw.
    /// </summary>
    private ImageAttributes imageAttributes = new ImageAttributes();
    private float offsetX;
    private float offsetY;
    private float scaleX;
    private float scaleY;
    /// <summary>
    /// Holds a single snapshot. Each SaveUndo overwrites it, so only the latest change can be
    /// undone.
    /// </summary>
    private ListingState undoState = new ListingState();
    /// <summary>
    /// One check item per part, captioned Part 1 to Part 21. Their checked states are passed by
    /// position to ImagePickerForm, so the order of this array is the order of that constructor's
    /// flags.
    /// </summary>
    private BarCheckItem[] copyOptions = new BarCheckItem[21];
    /// <summary>
    /// Current gamma of the pulsing preview, starting at 1, which draws the frame unchanged.
    /// </summary>
    private float gamma = 1f;
    /// <summary>
    /// Stays 0 until the first tick fetches the factor. After that its sign flips each time gamma
    /// leaves the range from 1 to 2.2.
    /// </summary>
    private float gammaStep;
    public ImageEditorForm(DocumentModel document, string documentPath) {
        InitializeComponent();
        // The document is kept as given; the form does not create or dispose it.
        this.document = document;
        this.documentPath = documentPath;
    }
    protected override void Dispose(bool disposing) {
        // The container holds timer1, so disposing it frees the timer; child controls are disposed
        // by base.Dispose.
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    // The main window in its plainest form: the ribbon with one entry a command, the template
    // folder with its pages, the page's buttons with the names for new ones, the preview of the
    // current button and the icon folders.
    private void InitializeComponent() {
        components = new Container();
        ribbonControl1 = new RibbonControl();
        ribbonPage1 = new RibbonPage();
        ribbonPage2 = new RibbonPage();
        ribbonPage3 = new RibbonPage();
        ribbonPage4 = new RibbonPage();
        ribbonPage1.Text = "Button";
        ribbonPage2.Text = "Page";
        ribbonPage3.Text = "Copy style";
        ribbonPage4.Text = "Extras";
        ribbonControl1.Pages.AddRange(new ToolStripItem[] { ribbonPage1, ribbonPage2, ribbonPage3, ribbonPage4 });
        ribbonPageGroup1 = AddGroup(ribbonPage1, "Buttons");
        barButtonItem1 = AddItem(ribbonPageGroup1, "Add buttons with the names below", barButtonItem1_ItemClick);
        barButtonItem2 = AddItem(ribbonPageGroup1, "Sort buttons by name", barButtonItem2_ItemClick);
        barButtonItem3 = AddItem(ribbonPageGroup1, "Undo", barButtonItem3_ItemClick);
        ribbonPageGroup2 = AddGroup(ribbonPage1, "Image");
        barButtonItem4 = AddItem(ribbonPageGroup2, "Fill image...", LoadImage_ItemClick);
        barButtonItem5 = AddItem(ribbonPageGroup2, "Overlay image...", LoadImage_ItemClick);
        barButtonItem6 = AddItem(ribbonPageGroup2, "Icon...", LoadImage_ItemClick);
        barButtonItem7 = AddItem(ribbonPageGroup2, "Button image...", LoadImage_ItemClick);
        ribbonPageGroup3 = AddGroup(ribbonPage1, "States");
        barButtonItem8 = AddItem(ribbonPageGroup3, "Hover", DeriveState_ItemClick);
        barButtonItem9 = AddItem(ribbonPageGroup3, "Pressed", DeriveState_ItemClick);
        barButtonItem10 = AddItem(ribbonPageGroup3, "Active", DeriveState_ItemClick);
        ribbonPageGroup9 = AddGroup(ribbonPage1, "Text");
        barEditItem1 = AddEditor(ribbonPageGroup9, "Caption", repositoryItemTextEdit1 = new RepositoryItemTextEdit());
        barEditItem13 = AddEditor(ribbonPageGroup9, "Font", repositoryItemFontEdit1 = new RepositoryItemFontEdit());
        barEditItem2 = AddEditor(ribbonPageGroup9, "Text colour", repositoryItemColorEdit1 = new RepositoryItemColorEdit());
        ribbonPageGroup10 = AddGroup(ribbonPage1, "Fill");
        barEditItem7 = AddEditor(ribbonPageGroup10, "Fill mode", repositoryItemComboBox1 = EnumNames(typeof(Globals.BackgroundKind)));
        barEditItem9 = AddEditor(ribbonPageGroup10, "Colour 1", repositoryItemColorEdit2 = new RepositoryItemColorEdit());
        barEditItem10 = AddEditor(ribbonPageGroup10, "Colour 2", repositoryItemColorEdit3 = new RepositoryItemColorEdit());
        barEditItem11 = AddEditor(ribbonPageGroup10, "Direction", repositoryItemComboBox3 = EnumNames(typeof(Globals.GRADIENT_DIRECTION)));
        ribbonPageGroup11 = AddGroup(ribbonPage1, "Shape");
        barEditItem8 = AddEditor(ribbonPageGroup11, "Shape", repositoryItemComboBox2 = EnumNames(typeof(Globals.ShapeType)));
        barEditItem3 = AddEditor(ribbonPageGroup11, "Width", repositoryItemSpinEdit2 = Whole(1));
        barEditItem4 = AddEditor(ribbonPageGroup11, "Height", repositoryItemSpinEdit3 = Whole(1));
        barEditItem5 = AddEditor(ribbonPageGroup11, "Corner radius", repositoryItemSpinEdit4 = Whole(0));
        barEditItem17 = AddEditor(ribbonPageGroup11, "Border", repositoryItemCheckEdit2 = new RepositoryItemCheckEdit());
        barEditItem16 = AddEditor(ribbonPageGroup11, "Border width", repositoryItemSpinEdit5 = Whole(0));
        barEditItem15 = AddEditor(ribbonPageGroup11, "Border colour", repositoryItemColorEdit4 = new RepositoryItemColorEdit());
        ribbonPageGroup12 = AddGroup(ribbonPage1, "Icon and pulsing");
        barEditItem12 = AddEditor(ribbonPageGroup12, "Icon alignment", repositoryItemComboBox4 = EnumNames(typeof(Globals.ICON_ALIGN)));
        barEditItem6 = AddEditor(ribbonPageGroup12, "Pulsing", repositoryItemCheckEdit1 = new RepositoryItemCheckEdit());
        ribbonPageGroup4 = AddGroup(ribbonPage2, "Page");
        barButtonItem11 = AddItem(ribbonPageGroup4, "Save page", barButtonItem11_ItemClick);
        barButtonItem12 = AddItem(ribbonPageGroup4, "Delete page", barButtonItem12_ItemClick);
        barButtonItem13 = AddItem(ribbonPageGroup4, "Import template pack...", barButtonItem13_ItemClick);
        barButtonItem15 = AddItem(ribbonPageGroup4, "Page and web export...", barButtonItem15_ItemClick);
        ribbonPageGroup5 = AddGroup(ribbonPage2, "Move page to");
        ribbonPageGroup6 = AddGroup(ribbonPage3, "Parts to copy");
        for (int i = 0; i < copyOptions.Length; i++) {
            copyOptions[i] = new BarCheckItem();
            copyOptions[i].Caption = "Part " + (i + 1);
            ribbonPageGroup6.ItemLinks.Add(copyOptions[i]);
            copyOptions[i].Checked = true;
        }
        ribbonPageGroup7 = AddGroup(ribbonPage3, "Copy");
        barButtonItem19 = AddItem(ribbonPageGroup7, "Copy style to buttons...", barButtonItem19_ItemClick);
        ribbonPageGroup8 = AddGroup(ribbonPage4, "Extras");
        barButtonItem14 = AddItem(ribbonPageGroup8, "Settings...", barButtonItem14_ItemClick);
        barButtonItem16 = AddItem(ribbonPageGroup8, "HTML code...", barButtonItem16_ItemClick);
        barButtonItem17 = AddItem(ribbonPageGroup8, "Export images...", barButtonItem17_ItemClick);
        barButtonItem18 = AddItem(ribbonPageGroup8, "Template folders...", barButtonItem18_ItemClick);
        barButtonItem20 = AddItem(ribbonPageGroup8, "Register...", barButtonItem20_ItemClick);
        barButtonItem21 = AddItem(ribbonPageGroup8, "Identifiers...", barButtonItem21_ItemClick);
        labelControl1 = new LabelControl();
        labelControl2 = new LabelControl();
        labelControl3 = new LabelControl();
        labelControl16 = new LabelControl();
        labelControl1.Text = "Template folder";
        labelControl2.Text = "Buttons of the page";
        labelControl3.Text = "Names of new buttons, one a line";
        labelControl16.Text = "Icon folder";
        comboBoxEdit1 = new ComboBoxEdit();
        comboBoxEdit2 = new ComboBoxEdit();
        comboBoxEdit1.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        comboBoxEdit2.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        imageListBoxControl1 = new ImageListBoxControl();
        imageListBoxControl2 = new ImageListBoxControl();
        imageListBoxControl3 = new ImageListBoxControl();
        memoEdit1 = new MemoEdit();
        pictureBox2 = new PictureBox();
        pictureBox2.SizeMode = PictureBoxSizeMode.CenterImage;
        pictureBox2.BorderStyle = BorderStyle.FixedSingle;
        timer1 = new Timer(components);
        timer1.Interval = 100;
        openFileDialog1 = new OpenFileDialog();
        SuspendLayout();
        Place(labelControl1, 8, 32, 300, 18, AnchorStyles.Top | AnchorStyles.Left);
        Place(comboBoxEdit1, 8, 50, 300, 22, AnchorStyles.Top | AnchorStyles.Left);
        Place(imageListBoxControl1, 8, 78, 300, 514, AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left);
        Place(labelControl2, 316, 32, 300, 18, AnchorStyles.Top | AnchorStyles.Left);
        Place(imageListBoxControl3, 316, 50, 300, 420, AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left);
        Place(labelControl3, 316, 476, 300, 18, AnchorStyles.Bottom | AnchorStyles.Left);
        Place(memoEdit1, 316, 494, 300, 98, AnchorStyles.Bottom | AnchorStyles.Left);
        Place(pictureBox2, 624, 50, 328, 180, AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
        Place(labelControl16, 624, 238, 328, 18, AnchorStyles.Top | AnchorStyles.Left);
        Place(comboBoxEdit2, 624, 256, 328, 22, AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
        Place(imageListBoxControl2, 624, 284, 328, 308, AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
        Controls.Add(ribbonControl1);
        MainMenuStrip = ribbonControl1;
        ClientSize = new Size(960, 600);
        StartPosition = FormStartPosition.CenterScreen;
        Text = Globals.FormText;
        comboBoxEdit1.SelectedIndexChanged += comboBoxEdit1_SelectedIndexChanged;
        comboBoxEdit2.SelectedIndexChanged += comboBoxEdit2_SelectedIndexChanged;
        imageListBoxControl1.SelectedIndexChanged += imageListBoxControl1_SelectedIndexChanged;
        imageListBoxControl2.SelectedIndexChanged += imageListBoxControl2_SelectedIndexChanged;
        imageListBoxControl3.SelectedIndexChanged += imageListBoxControl3_SelectedIndexChanged;
        timer1.Tick += timer1_Tick;
        Load += ImageEditorForm_Load;
        ResumeLayout(false);
    }

    private static RibbonPageGroup AddGroup(RibbonPage page, string caption) {
        // The group is attached to its page here, and its caller keeps the returned group in a
        // field for later lookups.
        RibbonPageGroup group = new RibbonPageGroup();
        group.Text = caption;
        page.Groups.Add(group);
        return group;
    }

    private static BarButtonItem AddItem(RibbonPageGroup group, string caption, ItemClickEventHandler handler) {
        // Every ribbon command is built here. Several items share one handler, such as the four
        // image buttons, and that handler tells them apart by e.Item.
        BarButtonItem item = new BarButtonItem();
        item.Caption = caption;
        item.ItemClick += handler;
        group.ItemLinks.Add(item);
        return item;
    }

    // An editor of the current settings; a colour is picked with the program's own picker.
    private BarEditItem AddEditor(RibbonPageGroup group, string caption, RepositoryItem edit) {
        // All editors share Editor_EditValueChanged, which finds the target setting by comparing
        // the sender with each editor field.
        BarEditItem item = new BarEditItem();
        item.Caption = caption;
        item.Edit = edit;
        item.EditValueChanged += Editor_EditValueChanged;
        // Only colour editors get the extra ellipsis button.
        RepositoryItemColorEdit colorEdit = edit as RepositoryItemColorEdit;
        if (colorEdit != null) {
            colorEdit.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Ellipsis) });
            colorEdit.ButtonClick += delegate {
                // The picker starts from the editor's current colour. A Transparent result is
                // treated as no choice and leaves the value alone. Any other colour is assigned to
                // EditValue, which raises Editor_EditValueChanged and so is saved for undo and
                // applied like a typed value.
                Color color = document.PickColor((Color)item.EditValue);
                if (color != Color.Transparent) {
                    item.EditValue = color;
                }
            };
        }
        // The editor is linked only after its handlers are attached.
        group.ItemLinks.Add(item);
        return item;
    }

    // The enum's names, each value once.
    private static RepositoryItemComboBox EnumNames(Type type) {
        // Names are stored as strings. Editor_EditValueChanged turns the chosen name back into the
        // enum with Enum.Parse.
        RepositoryItemComboBox combo = new RepositoryItemComboBox();
        ArrayList names = new ArrayList();
        // Enum.GetValues yields a value once for each member. When two members share a value, both
        // ToString to the same name, and the check keeps that name once; with members A=1 and B=1
        // the list gets a single entry.
        foreach (object value in Enum.GetValues(type)) {
            if (!names.Contains(value.ToString())) {
                names.Add(value.ToString());
            }
        }
        // With the text editor disabled, only listed names can be chosen, so Enum.Parse always
        // receives a name the enum defines.
        combo.TextEditStyle = TextEditStyles.DisableTextEditor;
        combo.Items.AddRange(names);
        return combo;
    }

    private static RepositoryItemSpinEdit Whole(int minValue) {
        // Width and height use a minimum of 1, while corner radius and border width use 0. All are
        // capped at 1000.
        RepositoryItemSpinEdit spin = new RepositoryItemSpinEdit();
        // Whole numbers only, which Editor_EditValueChanged reads with Convert.ToInt32.
        spin.IsFloatValue = false;
        spin.MinValue = minValue;
        spin.MaxValue = 1000;
        return spin;
    }

    private void Place(Control control, int x, int y, int width, int height, AnchorStyles anchor) {
        // Bounds are in client coordinates of the 960 by 600 form. The anchor then keeps the
        // chosen edges at fixed distances when the window is resized, so bottom-anchored lists
        // grow taller.
        control.SetBounds(x, y, width, height);
        control.Anchor = anchor;
        Controls.Add(control);
    }

    // A page file given at the start becomes the current page.
    private void ImageEditorForm_Load(object sender, EventArgs e) {
        // With no existing file at documentPath, the session keeps whatever page it already had.
        if (File.Exists(documentPath)) {
            StyleSheet page = new StyleSheet();
            page.LoadFromFile(documentPath);
            document.GetSession().SetStyleSheet(page);
        }
        // The folder lists are only filled here, not selected, so no page list is shown until a
        // folder is chosen.
        LoadFolders();
        // IndexOf gives -1 when the session's button is not on its page, and Math.Max turns that
        // into the first button. On an empty page SelectItem then falls back to a new StyledItem.
        SelectItem(Math.Max(0, document.GetSession().GetStyleSheet().GetItems().IndexOf(document.GetSession().GetItem())));
    }

    private void LoadFolders() {
        // Both lists are cleared first because LoadFolders runs again after an import and after
        // the template folders dialog; without this every folder would appear twice.
        comboBoxEdit1.Properties.Items.Clear();
        ribbonPageGroup5.DropDownItems.Clear();
        foreach (string folder in document.GetProjectDirectories()) {
            // Only the last part of each path is listed. CurrentFolder returns this name, so the
            // document's folder methods receive names, not full paths.
            comboBoxEdit1.Properties.Items.Add(Path.GetFileName(folder));
            // One move target per template folder. Its text is the folder name that MovePage_Click
            // hands to MoveFileToFolder.
            ribbonPageGroup5.DropDownItems.Add(Path.GetFileName(folder), null, MovePage_Click);
        }
        // The icon folders are loaded here the same way as the template folders.
        comboBoxEdit2.Properties.Items.Clear();
        foreach (string folder in document.GetIconDirectories()) {
            comboBoxEdit2.Properties.Items.Add(Path.GetFileName(folder));
        }
    }

    private string CurrentFolder() {
        // Convert.ToString turns a missing selection into an empty string rather than null.
        return Convert.ToString(comboBoxEdit1.SelectedItem);
    }

    private string SelectedPageFile() {
        // Relies on the list rows being in the order of GetPages, which ShowPages keeps by adding
        // them in that order. With no selection the result is an empty string.
        return imageListBoxControl1.SelectedIndex < 0 ? string.Empty : ((StyleSheet)document.GetPages()[imageListBoxControl1.SelectedIndex]).GetFilePath();
    }

    // The pages of the template folder; a page without buttons has no thumbnail.
    private void ShowPages() {
        // Counts only pages that have buttons, because the page image list holds a thumbnail just
        // for those.
        int imageIndex = 0;
        // The folder's pages must be loaded before the list is rebuilt from GetPages.
        document.OpenTemplateFolder(CurrentFolder());
        imageListBoxControl1.Items.Clear();
        imageListBoxControl1.ImageList = document.GetPageImages();
        foreach (StyleSheet page in document.GetPages()) {
            // Example: pages A with 3 buttons, B with none and C with 2 get image indexes 0, -1
            // and 1, so C shows the second thumbnail, not the third.
            imageListBoxControl1.Items.Add(Path.GetFileNameWithoutExtension(page.GetFilePath()), page.GetItems().Count != 0 ? imageIndex++ : -1);
        }
    }

    // As ListingState.RestoreTo selects a button: its default state becomes the current settings.
    private void SelectItem(int index) {
        ButtonRenderer session = document.GetSession();
        // An index past the end, such as 0 on an empty page, yields a new StyledItem that is not
        // added to the page. RefreshView then finds it at position -1.
        session.SetItem(index < session.GetStyleSheet().GetItems().Count ? (StyledItem)session.GetStyleSheet().GetItems()[index] : new StyledItem());
        // Choosing a button always returns to its default state, whichever state was being edited
        // before.
        session.SetStyle(Globals.ButtonStyle.Default);
        // The editors write directly into this Appearance object, so changes land in the button's
        // default part.
        session.SetSettings(session.GetItem().GetPart(session.GetStyle()));
        RefreshView();
    }

    // The editors show the current settings; suppressEvents keeps that from counting as a change.
    private void ShowSettings() {
        Appearance settings = document.GetSession().GetSettings();
        // Each EditValue assignment below raises EditValueChanged. Without the guard, every one
        // would save an undo snapshot and write the value back.
        suppressEvents = true;
        barEditItem1.EditValue = settings.Caption();
        barEditItem13.EditValue = settings.Font();
        barEditItem2.EditValue = settings.ForeColor();
        // Enum values are shown by name to match the combo items that EnumNames built.
        barEditItem7.EditValue = settings.PrimaryMode().ToString();
        barEditItem9.EditValue = settings.GradientStartColor();
        barEditItem10.EditValue = settings.GradientEndColor();
        barEditItem11.EditValue = settings.GradientDirection().ToString();
        barEditItem8.EditValue = settings.ShapeKind().ToString();
        // While SizeToText is on, these show whatever sizes the settings report; typing a size is
        // what switches it off.
        barEditItem3.EditValue = settings.ButtonWidth();
        barEditItem4.EditValue = settings.ButtonHeight();
        barEditItem5.EditValue = settings.CornerSize();
        barEditItem17.EditValue = settings.HasBorder();
        barEditItem16.EditValue = settings.BorderWidth();
        barEditItem15.EditValue = settings.BorderColor();
        barEditItem12.EditValue = settings.IconAlignment().ToString();
        barEditItem6.EditValue = settings.IsPulsing();
        // Cleared only after the last assignment, so the whole refill counts as one silent update.
        suppressEvents = false;
    }

    // A value changed in an editor goes to the current settings through its setter, as one undo step.
    // DrawButton draws ButtonWidth across and ButtonHeight down, and measures both from the text
    // while SizeToText is on: a size typed turns that off.
    private void Editor_EditValueChanged(object sender, EventArgs e) {
        Appearance settings = document.GetSession().GetSettings();
        // The sender identifies which setting the value belongs to.
        object value = ((BarEditItem)sender).EditValue;
        // Skips the code's own refills and cleared editors; a null value would fail the casts
        // below.
        if (suppressEvents || value == null) {
            return;
        }
        // The snapshot is taken before the setter runs, so undo restores the value from before
        // this edit.
        SaveUndo();
        if (sender == barEditItem1) {
            settings.Caption((string)value);
        } else if (sender == barEditItem13) {
            settings.Font((Font)value);
        } else if (sender == barEditItem2) {
            settings.ForeColor((Color)value);
        } else if (sender == barEditItem7) {
            // The editor holds a name string, parsed back into the enum the setter takes.
            settings.PrimaryMode((Globals.BackgroundKind)Enum.Parse(typeof(Globals.BackgroundKind), (string)value));
        } else if (sender == barEditItem9) {
            settings.GradientStartColor((Color)value);
        } else if (sender == barEditItem10) {
            settings.GradientEndColor((Color)value);
        } else if (sender == barEditItem11) {
            settings.GradientDirection((Globals.GRADIENT_DIRECTION)Enum.Parse(typeof(Globals.GRADIENT_DIRECTION), (string)value));
        } else if (sender == barEditItem8) {
            settings.ShapeKind((Globals.ShapeType)Enum.Parse(typeof(Globals.ShapeType), (string)value));
        } else if (sender == barEditItem3) {
            // Turned off before the width is stored, so the typed value is not replaced by one
            // measured from the text.
            settings.SizeToText(false);
            settings.ButtonWidth(Convert.ToInt32(value));
        } else if (sender == barEditItem4) {
            // Same as for the width: a typed height also turns off sizing to the text.
            settings.SizeToText(false);
            settings.ButtonHeight(Convert.ToInt32(value));
        } else if (sender == barEditItem5) {
            settings.CornerSize(Convert.ToInt32(value));
        } else if (sender == barEditItem17) {
            settings.HasBorder((bool)value);
        } else if (sender == barEditItem16) {
            settings.BorderWidth(Convert.ToInt32(value));
        } else if (sender == barEditItem15) {
            settings.BorderColor((Color)value);
        } else if (sender == barEditItem12) {
            settings.IconAlignment((Globals.ICON_ALIGN)Enum.Parse(typeof(Globals.ICON_ALIGN), (string)value));
        } else {
            settings.IsPulsing((bool)value);
        }
        // Redraws the preview with the new settings and reloads the editors under suppression.
        RefreshView();
    }

    // The page's buttons listed, then the current one shown.
    private void RefreshView() {
        // Thumbnails and labels are rebuilt first, so the list below reflects the latest settings.
        document.RebuildItemThumbnails();
        // Gives -1 when the current button is not on the page.
        selectedIndex = document.GetSession().GetStyleSheet().GetItems().IndexOf(document.GetSession().GetItem());
        // Setting SelectedIndex below would otherwise call SelectItem. That would reset the state
        // to Default and call RefreshView again.
        suppressEvents = true;
        imageListBoxControl3.Items.Clear();
        imageListBoxControl3.ImageList = document.GetItemImages();
        // Row i takes label i and image i from the document, so both lists must keep the same
        // order.
        for (int i = 0; i < document.GetItemLabels().Count; i++) {
            imageListBoxControl3.Items.Add(document.GetItemLabels()[i], i);
        }
        // A value of -1 leaves no row selected.
        imageListBoxControl3.SelectedIndex = selectedIndex;
        suppressEvents = false;
        // Stopped before the new render so the previous button's pulsing does not go on.
        // RenderItem receives the timer along with the settings, the preview background colour and
        // the negated licence check.
        timer1.Stop();
        pictureBox2.BackColor = document.GetConfig().GetPreviewBackgroundColor();
        SetPreview(document.RenderItem(document.GetSession().GetSettings(), timer1, pictureBox2.BackColor, !document.CheckLicense()));
        // Runs last so the editors show the settings as they stand after rendering.
        ShowSettings();
    }

    private void SetPreview(Bitmap image) {
        // The new image is shown before the old one is disposed, so the picture box never holds a
        // disposed bitmap.
        Bitmap previous = previewBitmap;
        previewBitmap = image;
        pictureBox2.Image = image;
        // The first call has no previous image to free.
        if (previous != null) {
            previous.Dispose();
        }
    }

    // A pulsing button: the frame RenderItem kept, drawn brighter and darker in turn.
    private void timer1_Tick(object sender, EventArgs e) {
        // Each tick draws a new bitmap from the document's current frame. The frame itself is not
        // disposed here, and the bitmap from the tick before is freed by SetPreview.
        Bitmap frame = document.GetCurrentFrame();
        Bitmap image = new Bitmap(frame.Width, frame.Height);
        // A step of 0 marks the first tick. The factor is fetched then and kept for later ticks.
        if (gammaStep == 0f) {
            gammaStep = document.GetGammaFactor();
        }
        // Example with a step of 0.5: gamma goes 1.5, 2.0, 2.5, where it passes 2.2 and the step
        // turns to -0.5, then 2.0, 1.5, 1.0, 0.5, where it falls below 1 and turns again. Each
        // reversal happens one step beyond the range.
        gamma += gammaStep;
        if (gamma > 2.2f || gamma < 1f) {
            gammaStep = -gammaStep;
        }
        // The same ImageAttributes is reused; only its gamma changes before the draw.
        imageAttributes.SetGamma(gamma);
        // DrawImage with these attributes copies the frame pixel for pixel at the new gamma; the
        // Graphics is released before the image is handed on.
        using (Graphics graphics = Graphics.FromImage(image)) {
            graphics.DrawImage(frame, new Rectangle(0, 0, frame.Width, frame.Height), 0, 0, frame.Width, frame.Height, GraphicsUnit.Pixel, imageAttributes);
        }
        SetPreview(image);
    }

    private void SaveUndo() {
        // The clamp gives a fresh button, with selectedIndex -1, position 0 in the snapshot.
        undoState.LoadFrom(document, Math.Max(0, selectedIndex));
    }

    private void comboBoxEdit1_SelectedIndexChanged(object sender, EventArgs e) {
        // The session's page stays as it was until a page is picked from the refilled list.
        ShowPages();
    }

    private void imageListBoxControl1_SelectedIndexChanged(object sender, EventArgs e) {
        // Clearing or refilling the list gives index -1, which is ignored here.
        if (imageListBoxControl1.SelectedIndex >= 0) {
            document.GetSession().SetStyleSheet((StyleSheet)document.GetPages()[imageListBoxControl1.SelectedIndex]);
            // The snapshot belonged to the previous page, so it is dropped before switching.
            undoState.Reset();
            // A new page always starts at its first button, or a fresh one if the page is empty.
            SelectItem(0);
        }
    }

    private void imageListBoxControl3_SelectedIndexChanged(object sender, EventArgs e) {
        // The suppressEvents check keeps RefreshView's own SelectedIndex assignment from selecting
        // the button again.
        if (!suppressEvents && imageListBoxControl3.SelectedIndex >= 0) {
            SelectItem(imageListBoxControl3.SelectedIndex);
        }
    }

    private void comboBoxEdit2_SelectedIndexChanged(object sender, EventArgs e) {
        // Loads the chosen icon folder's files and thumbnails into the document before the list
        // reads them.
        document.LoadThumbnailsFrom(Convert.ToString(comboBoxEdit2.SelectedItem));
        imageListBoxControl2.Items.Clear();
        imageListBoxControl2.ImageList = document.GetThumbnailImages();
        // Row i uses image i, so the rows follow the order of GetFilePaths.
        for (int i = 0; i < document.GetFilePaths().Count; i++) {
            imageListBoxControl2.Items.Add(Path.GetFileName((string)document.GetFilePaths()[i]), i);
        }
    }

    // A chosen icon becomes the current button's icon (its path read as LoadBitmap reads one).
    private void imageListBoxControl2_SelectedIndexChanged(object sender, EventArgs e) {
        if (imageListBoxControl2.SelectedIndex >= 0) {
            // Backslashes are turned into the platform's separator. Passing barButtonItem6 sends
            // the file down LoadImage's icon branch.
            LoadImage(barButtonItem6, ((string)document.GetFilePaths()[imageListBoxControl2.SelectedIndex]).Replace('\\', Path.DirectorySeparatorChar));
        }
    }

    // Copies of the current button, one for each new text that no button's name, nor an earlier line, holds yet.
    private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e) {
        ArrayList names = new ArrayList();
        // Splitting on both \r and \n leaves empty entries between the two characters of a Windows
        // line break, and the length check drops them.
        foreach (string line in memoEdit1.Text.Split('\r', '\n')) {
            // Example: lines "Home", "Home" and "News" on a page that already has a button named
            // Home give only News. The second Home is caught by the name check, and a repeated new
            // line would be caught by Contains.
            if (line.Trim().Length != 0 && document.GetSession().GetStyleSheet().IsNameAvailable(line.Trim()) && !names.Contains(line.Trim())) {
                names.Add(line.Trim());
            }
        }
        // The snapshot is taken even when no name survived the checks.
        SaveUndo();
        // Each new button is a copy of the current button, named with one of the collected lines.
        document.GetSession().GetStyleSheet().AddNamedCopies(names, document.GetSession().GetItem());
        // The memo is emptied so the same names are not submitted twice.
        memoEdit1.Text = string.Empty;
        RefreshView();
    }

    // RefreshView has set each button's sort keys; Name sorts by the button's name.
    private void barButtonItem2_ItemClick(object sender, ItemClickEventArgs e) {
        // Sorting reorders the page, so the snapshot is taken first.
        SaveUndo();
        document.GetSession().GetStyleSheet().SortItems(Globals.SortOrder.Name);
        RefreshView();
    }

    private void barButtonItem3_ItemClick(object sender, ItemClickEventArgs e) {
        // A null page means no snapshot is held, either before the first change or right after an
        // undo.
        if (undoState.GetPage() != null) {
            // RestoreTo puts the saved state back and updates selectedIndex through the ref
            // argument.
            undoState.RestoreTo(document, ref selectedIndex);
            // Dropping the snapshot limits undo to one step; the next click does nothing until
            // another change.
            undoState.Reset();
            RefreshView();
        }
    }

    private void LoadImage_ItemClick(object sender, ItemClickEventArgs e) {
        // The filter is set on every use because the template pack import reuses the same dialog
        // with a zip filter.
        openFileDialog1.Filter = ResourceStrings.OFD_FILTER;
        if (openFileDialog1.ShowDialog(this) == DialogResult.OK) {
            // The clicked item is passed on so LoadImage can tell which image slot to fill.
            LoadImage(e.Item, openFileDialog1.FileName);
        }
    }

    // Each image's file goes to the setting from which RebuildItemThumbnails loads it again.
    private void LoadImage(BarItem item, string filename) {
        Appearance settings = document.GetSession().GetSettings();
        // Saved before any branch mutates the settings.
        SaveUndo();
        // Each branch switches on the matching mode, stores the file name in the settings and
        // loads the image into the document.
        if (item == barButtonItem4) {
            settings.PrimaryMode(Globals.BackgroundKind.Image);
            settings.ImageFile(filename);
            document.LoadBackgroundImage(filename);
        } else if (item == barButtonItem5) {
            settings.SecondaryMode(Globals.BackgroundKind.Texture);
            settings.SecondaryImageFile(filename);
            document.LoadSecondaryImage(filename);
        } else if (item == barButtonItem6) {
            settings.IconFile(filename);
            document.LoadIconImage(filename);
        } else {
            settings.IsImageButton(true);
            settings.ButtonImageFile(filename);
            document.LoadButtonImage(filename);
        }
        // RefreshView redraws the preview with the new image.
        RefreshView();
    }

    // A missing state starts as a copy of the default one, named with the suffix the settings
    // keep for it; each click then nudges it further, and it becomes the current settings.
    private void DeriveState_ItemClick(object sender, ItemClickEventArgs e) {
        StyledItem button = document.GetSession().GetItem();
        // Hover for barButtonItem8 and Pressed for barButtonItem9; any other item, which here is
        // barButtonItem10, gives Active.
        Globals.ButtonStyle style = e.Item == barButtonItem8 ? Globals.ButtonStyle.Hover : e.Item == barButtonItem9 ? Globals.ButtonStyle.Pressed : Globals.ButtonStyle.Active;
        SaveUndo();
        // A state that already exists is kept and only nudged again, so repeated clicks build on
        // the earlier result.
        if (button.GetPart(style) == null) {
            // The clone leaves the default part untouched while the new state diverges from it.
            Appearance part = button.GetNormal().Clone();
            if (style == Globals.ButtonStyle.Hover) {
                part.Name(part.Name() + document.GetConfig().GetFilenameSuffixOver());
                button.SetHover(part);
            } else if (style == Globals.ButtonStyle.Pressed) {
                part.Name(part.Name() + document.GetConfig().GetFilenameSuffixDown());
                button.SetPressed(part);
            } else {
                part.Name(part.Name() + document.GetConfig().GetFilenameSuffixDisabled());
                button.SetDisabled(part);
            }
        }
        // Runs on every click, including the one that just created the state.
        document.NudgeItemProperty(style);
        document.GetSession().SetStyle(style);
        // The editors now write into this state's part instead of the default one.
        document.GetSession().SetSettings(button.GetPart(style));
        RefreshView();
    }

    // A page not saved yet gets a name in the current template folder.
    private void barButtonItem11_ItemClick(object sender, ItemClickEventArgs e) {
        StyleSheet page = document.GetSession().GetStyleSheet();
        string filename = page.GetFilePath();
        // An empty path marks a page that has never been saved.
        if (filename.Length == 0) {
            // The dialog starts from the page title and the current template folder; cancelling
            // leaves the page unsaved.
            using (FileNameDialog dialog = new FileNameDialog(document, page.GetTitle(), CurrentFolder())) {
                if (dialog.ShowDialog(this) != DialogResult.OK) {
                    return;
                }
                // The entered name is turned into a file path inside the current template folder.
                filename = document.FindPageFile(CurrentFolder(), dialog.FileName);
            }
        }
        try {
            // The current settings' IsVisible value is passed to SaveToFile.
            page.SaveToFile(filename, document.GetSession().GetSettings().IsVisible());
            // The path is stored only after a successful save, so after a failure the next click
            // asks for a name again.
            page.SetFilePath(filename);
        } catch (Exception xcp) {
            document.WriteLog(xcp.ToString());
            XtraMessageBox.Show(xcp.Message, Globals.FormText, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        // Reloads the folder's pages so a newly saved file appears in the list.
        ShowPages();
    }

    private void barButtonItem12_ItemClick(object sender, ItemClickEventArgs e) {
        // Removes the page selected in the page list, which need not be the page being edited.
        document.DeleteFileAt(CurrentFolder(), SelectedPageFile());
        ShowPages();
    }

    private void MovePage_Click(object sender, EventArgs e) {
        // The clicked entry's text is the target folder name set in LoadFolders.
        document.MoveFileToFolder(CurrentFolder(), ((ToolStripItem)sender).Text, SelectedPageFile());
        ShowPages();
    }

    // A template pack is a zip file that holds one of the two preview files.
    private void barButtonItem13_ItemClick(object sender, ItemClickEventArgs e) {
        openFileDialog1.Filter = "Template packs (*.zip)|*.zip";
        if (openFileDialog1.ShowDialog(this) == DialogResult.OK) {
            // The preview checked first wins when an archive holds both files. An archive with
            // neither is not extracted.
            if (document.ArchiveHasFaceButtonPreview(openFileDialog1.FileName)) {
                document.ExtractArchive(openFileDialog1.FileName);
            } else if (document.ArchiveHasButtonPreview(openFileDialog1.FileName)) {
                document.ExtractArchiveAlt(openFileDialog1.FileName);
            }
            // The folder lists are reloaded either way, so new folders from the pack appear.
            LoadFolders();
        }
    }

    private void OpenDialog(Form dialog) {
        // The using block disposes the dialog once it closes.
        using (dialog) {
            dialog.ShowDialog(this);
        }
        // The dialogs work on the same document, so the view is rebuilt from it afterwards.
        RefreshView();
    }

    private void barButtonItem14_ItemClick(object sender, ItemClickEventArgs e) {
        OpenDialog(new SettingsForm(document));
    }

    private void barButtonItem15_ItemClick(object sender, ItemClickEventArgs e) {
        // Taken before the dialog opens, so its changes can be undone in one step.
        SaveUndo();
        OpenDialog(new SettingsForm2(document));
    }

    private void barButtonItem16_ItemClick(object sender, ItemClickEventArgs e) {
        OpenDialog(new ExportForm(document));
    }

    // The export shortens the list it gets to the licence's limit, so it gets a copy of the page's.
    private void barButtonItem17_ItemClick(object sender, ItemClickEventArgs e) {
        // A new ArrayList is handed over so the page's own list keeps all its buttons.
        OpenDialog(new ExportForm2(document, new ArrayList(document.GetSession().GetStyleSheet().GetItems())));
    }

    private void barButtonItem18_ItemClick(object sender, ItemClickEventArgs e) {
        // The dialog can add or rename folders, so LoadFolders runs after RefreshView.
        OpenDialog(new ItemManagerForm(document));
        LoadFolders();
    }

    private void barButtonItem19_ItemClick(object sender, ItemClickEventArgs e) {
        // c[i] is the checked state of Part i+1, in the order the constructor below takes its
        // flags.
        bool[] c = Array.ConvertAll(copyOptions, option => option.Checked);
        // Saved before the dialog can copy style into the page's buttons.
        SaveUndo();
        OpenDialog(new ImagePickerForm(document, c[0], c[1], c[2], c[3], c[4], c[5], c[6], c[7], c[8], c[9], c[10],
            c[11], c[12], c[13], c[14], c[15], c[16], c[17], c[18], c[19], c[20]));
    }

    private void barButtonItem20_ItemClick(object sender, ItemClickEventArgs e) {
        // The registration dialog also gets a RefreshView after it closes, like every dialog
        // opened here.
        OpenDialog(new LicenseActivationForm(document));
    }

    private void barButtonItem21_ItemClick(object sender, ItemClickEventArgs e) {
        // The identifiers dialog works on the shared document, and the view is rebuilt when it
        // closes.
        OpenDialog(new ProfileEditForm(document));
    }
}
