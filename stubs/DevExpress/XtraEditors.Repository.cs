// Stand-in for the DevExpress controls: the Properties objects of the editors.
// Written from the callers in src/, not from the vendor's code. A setting made here is passed
// on to the editor that owns the object (an unowned one, as a bar item's, only keeps it).
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository {
    /// <summary>
    /// Settings objects for the editors: an editor sets itself as Owner, and EndInit or any setter
    /// then has it copy the settings again through ApplyProperties, while CreateEditor builds the
    /// matching editor.
    /// </summary>
    public class RepositoryItem : ISupportInitialize {
        internal BaseEdit Owner;

        public void BeginInit() {
        }

        public void EndInit() {
            Changed();
        }

        internal void Changed() {
            if (Owner != null) Owner.ApplyProperties();
        }

        // The editor that shows a value with these settings, as a bar's edit item does.
        public virtual BaseEdit CreateEditor() {
            return null;
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem {
        private CharacterCasing characterCasing = CharacterCasing.Normal;
        private bool readOnly;

        public CharacterCasing CharacterCasing {
            get { return characterCasing; }
            set { characterCasing = value; Changed(); }
        }

        public bool ReadOnly {
            get { return readOnly; }
            set { readOnly = value; Changed(); }
        }

        public override BaseEdit CreateEditor() {
            return new TextEdit(this);
        }
    }

    /// <summary>
    /// With no CreateEditor override, the inherited one builds a plain TextEdit here, unlike
    /// DevExpress, which builds a MemoEdit.
    /// </summary>
    public class RepositoryItemMemoEdit : RepositoryItemTextEdit {
        private ScrollBars scrollBars = ScrollBars.Vertical;

        public ScrollBars ScrollBars {
            get { return scrollBars; }
            set { scrollBars = value; Changed(); }
        }
    }

    /// <summary>
    /// The inherited CreateEditor builds a TextEdit without buttons here, whereas DevExpress builds
    /// a ButtonEdit.
    /// </summary>
    public class RepositoryItemButtonEdit : RepositoryItemTextEdit {
        private readonly EditorButtonCollection buttons;
        private TextEditStyles textEditStyle = TextEditStyles.Standard;

        public RepositoryItemButtonEdit() {
            buttons = new EditorButtonCollection(this);
        }

        public EditorButtonCollection Buttons {
            get { return buttons; }
        }

        public TextEditStyles TextEditStyle {
            get { return textEditStyle; }
            set { textEditStyle = value; Changed(); }
        }

        // Raised with the editor as sender when one of its buttons is clicked.
        public event ButtonPressedEventHandler ButtonClick;

        internal void OnButtonClick(BaseEdit editor, ButtonPressedEventArgs e) {
            if (ButtonClick != null) ButtonClick(editor, e);
        }
    }

    public class RepositoryItemColorEdit : RepositoryItemButtonEdit {
        public override BaseEdit CreateEditor() {
            return new ColorEdit(this);
        }
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit {
        private readonly ComboBoxItemCollection items = new ComboBoxItemCollection();

        public ComboBoxItemCollection Items {
            get { return items; }
        }

        public override BaseEdit CreateEditor() {
            return new ComboBoxEdit(this);
        }
    }

    public class MaskProperties {
        public string EditMask { get; set; }
        public bool UseMaskAsDisplayFormat { get; set; }
    }

    // MinValue and MaxValue both 0 mean no limits.
    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit {
        private readonly MaskProperties mask = new MaskProperties();
        private bool isFloatValue = true;
        private decimal minValue;
        private decimal maxValue;
        private decimal increment = 1;

        /// <summary>
        /// Kept but read by no editor here, so EditMask neither formats nor checks the value as it
        /// does in DevExpress.
        /// </summary>
        public MaskProperties Mask {
            get { return mask; }
        }

        public bool IsFloatValue {
            get { return isFloatValue; }
            set { isFloatValue = value; Changed(); }
        }

        public decimal MinValue {
            get { return minValue; }
            set { minValue = value; Changed(); }
        }

        public decimal MaxValue {
            get { return maxValue; }
            set { maxValue = value; Changed(); }
        }

        public decimal Increment {
            get { return increment; }
            set { increment = value; Changed(); }
        }

        public override BaseEdit CreateEditor() {
            return new SpinEdit(this);
        }
    }

    public class RepositoryItemCheckEdit : RepositoryItem {
        private string caption = string.Empty;
        private HorzAlignment glyphAlignment = HorzAlignment.Default;

        public string Caption {
            get { return caption; }
            set { caption = value; Changed(); }
        }

        public HorzAlignment GlyphAlignment {
            get { return glyphAlignment; }
            set { glyphAlignment = value; Changed(); }
        }

        public override BaseEdit CreateEditor() {
            return new CheckEdit(this);
        }
    }

    public class RepositoryItemRadioGroup : RepositoryItem {
        private readonly RadioGroupItemCollection items;

        public RepositoryItemRadioGroup() {
            items = new RadioGroupItemCollection(this);
        }

        public RadioGroupItemCollection Items {
            get { return items; }
        }
    }

    public class RepositoryItemProgressBar : RepositoryItem {
        private bool showTitle;

        /// <summary>
        /// Stored only: the progress bar draws no title here, unlike DevExpress, which shows the
        /// position as text.
        /// </summary>
        public bool ShowTitle {
            get { return showTitle; }
            set { showTitle = value; Changed(); }
        }
    }

    public class RepositoryItemMemoExEdit : RepositoryItem {
    }

    public class RepositoryItemPopupContainerEdit : RepositoryItem {
    }

    // A font is picked with the Combo button.
    public class RepositoryItemFontEdit : RepositoryItemButtonEdit {
        public RepositoryItemFontEdit() {
            Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            TextEditStyle = TextEditStyles.DisableTextEditor;
        }

        public override BaseEdit CreateEditor() {
            return new FontEdit(this);
        }
    }

    public class RepositoryItemTrackBar : RepositoryItem {
    }

    public class RepositoryItemRichTextEdit : RepositoryItem {
    }
}
