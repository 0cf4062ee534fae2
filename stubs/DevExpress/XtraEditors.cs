// Stand-in for the DevExpress controls: editors, buttons, labels, groups, image list box and
// message box. Written from the callers in src/, not from the vendor's code. Each control is
// built on the Windows Forms control that does the same work (TextBox, NumericUpDown, ComboBox,
// CheckBox, RadioButton, ProgressBar, ListBox, Button, Label, GroupBox).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors {
    /// <summary>
    /// Editors that each wrap one inner control: an editor takes a RepositoryItem, becomes its
    /// Owner and copies its settings into that control in ApplyProperties, and most editors pass
    /// the control's change events on as EditValueChanged and their own events; list boxes, buttons
    /// and groups wrap their control more thinly.
    /// </summary>
    public enum ImageLocation { MiddleCenter }

    public static class XtraMessageBox {
        /// <summary>
        /// Shown as a plain Windows message box, without the skin an XtraMessageBox draws.
        /// </summary>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) {
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }

    // A control that holds one or more Windows Forms controls; the first one takes the focus.
    public class BaseControl : Control {
        private readonly ToolTipBinding toolTip;
        /// <summary>
        /// No code in these editors reads it, whereas DevExpress controls draw with the skin it
        /// names.
        /// </summary>
        private readonly UserLookAndFeel lookAndFeel = new UserLookAndFeel();

        public BaseControl() {
            toolTip = new ToolTipBinding(this);
        }

        public UserLookAndFeel LookAndFeel {
            get { return lookAndFeel; }
        }

        public string ToolTip {
            get { return toolTip.Text; }
            set { toolTip.Text = value; toolTip.Apply(); }
        }

        public string ToolTipTitle {
            get { return toolTip.Title; }
            set { toolTip.Title = value; toolTip.Apply(); }
        }

        public ToolTipIconType ToolTipIconType {
            get { return toolTip.IconType; }
            set { toolTip.IconType = value; }
        }

        public ToolTipController ToolTipController {
            get { return toolTip.Controller; }
            set { toolTip.Controller = value; toolTip.Apply(); }
        }

        protected override void OnGotFocus(EventArgs e) {
            base.OnGotFocus(e);
            if (Controls.Count > 0) Controls[0].Focus();
        }
    }

    public class BaseEdit : BaseControl {
        // Called when a setting of the editor's Properties changed.
        internal virtual void ApplyProperties() {
        }

        // The value shown; a change, typed, picked or set, raises EditValueChanged.
        public virtual object EditValue {
            get { return null; }
            set { }
        }

        public event EventHandler EditValueChanged;

        protected void OnEditValueChanged() {
            if (EditValueChanged != null) EditValueChanged(this, EventArgs.Empty);
        }
    }

    public class TextEdit : BaseEdit {
        protected readonly TextBox textBox = new TextBox();
        private readonly RepositoryItemTextEdit properties;
        private string committed = string.Empty;
        private bool reverting;

        public TextEdit() : this(new RepositoryItemTextEdit()) {
        }

        internal TextEdit(RepositoryItemTextEdit properties) {
            this.properties = properties;
            properties.Owner = this;
            textBox.Dock = DockStyle.Fill;
            textBox.TextChanged += OnTextBoxChanged;
            Controls.Add(textBox);
            Size = new Size(100, 20);
            ApplyProperties();
        }

        public RepositoryItemTextEdit Properties {
            get { return properties; }
        }

        public override string Text {
            get { return textBox.Text; }
            set { textBox.Text = value; }
        }

        public override object EditValue {
            get { return Text; }
            // A null becomes an empty string here, so EditValue reads back empty text, not null as
            // in DevExpress.
            set { Text = Convert.ToString(value); }
        }

        public event ChangingEventHandler EditValueChanging;

        internal override void ApplyProperties() {
            textBox.CharacterCasing = properties.CharacterCasing;
            textBox.ReadOnly = properties.ReadOnly;
        }

        // Every change, typed or set, is offered to EditValueChanging first; a cancelled one
        // is taken back and the caret stays where the rejected input was.
        private void OnTextBoxChanged(object sender, EventArgs e) {
            if (reverting) return;
            ChangingEventArgs args = new ChangingEventArgs(textBox.Text);
            if (EditValueChanging != null) EditValueChanging(this, args);
            if (args.Cancel) {
                int caret = textBox.SelectionStart - (textBox.TextLength - committed.Length);
                reverting = true;
                textBox.Text = committed;
                reverting = false;
                textBox.SelectionStart = Math.Max(0, Math.Min(caret, committed.Length));
                return;
            }
            committed = textBox.Text;
            OnEditValueChanged();
        }
    }

    public class MemoEdit : TextEdit {
        public MemoEdit() : base(new RepositoryItemMemoEdit()) {
            textBox.Multiline = true;
            textBox.AcceptsReturn = true;
            textBox.ScrollBars = ScrollBars.Vertical;
        }

        public new RepositoryItemMemoEdit Properties {
            get { return (RepositoryItemMemoEdit)base.Properties; }
        }

        // When its handle is created, Mono gives a multiline text box the height last asked of it
        // through SetBounds, which docking does not ask.
        protected override void OnLayout(LayoutEventArgs e) {
            base.OnLayout(e);
            textBox.SetBounds(0, 0, Width, Height);
        }

        internal override void ApplyProperties() {
            base.ApplyProperties();
            textBox.ScrollBars = Properties.ScrollBars;
        }
    }

    // A text box with the Properties.Buttons on its right; a click raises ButtonClick with the
    // button, whose Index tells which one it was.
    public class ButtonEdit : TextEdit {
        // Small enough for a button as high as the text box.
        private static readonly Font ButtonFont = new Font(FontFamily.GenericSansSerif, 6f);
        private readonly List<Button> buttons = new List<Button>();

        public ButtonEdit() : this(new RepositoryItemButtonEdit()) {
        }

        internal ButtonEdit(RepositoryItemButtonEdit properties) : base(properties) {
            textBox.Dock = DockStyle.None;
        }

        public new RepositoryItemButtonEdit Properties {
            get { return (RepositoryItemButtonEdit)base.Properties; }
        }

        public event ButtonPressedEventHandler ButtonClick;

        internal override void ApplyProperties() {
            base.ApplyProperties();
            textBox.ReadOnly = Properties.ReadOnly || Properties.TextEditStyle == TextEditStyles.DisableTextEditor;
            if (buttons.Count == Properties.Buttons.Count) return;
            foreach (Button button in buttons) {
                Controls.Remove(button);
                button.Dispose();
            }
            buttons.Clear();
            for (int i = 0; i < Properties.Buttons.Count; i++) {
                EditorButton editorButton = Properties.Buttons[i];
                Button button = new Button();
                button.TabStop = false;
                button.Padding = Padding.Empty;
                button.Font = ButtonFont;
                button.Image = editorButton.Image;
                if (editorButton.Image == null) button.Text = ButtonText(editorButton.Kind);
                button.Click += delegate { OnButtonClick(new ButtonPressedEventArgs(editorButton)); };
                buttons.Add(button);
                Controls.Add(button);
            }
            PerformLayout();
        }

        private static string ButtonText(ButtonPredefines kind) {
            switch (kind) {
                case ButtonPredefines.Combo: return "\u25BC";
                case ButtonPredefines.Right: return "\u25BA";
                default: return "...";
            }
        }

        protected virtual void OnButtonClick(ButtonPressedEventArgs e) {
            if (ButtonClick != null) ButtonClick(this, e);
            Properties.OnButtonClick(this, e);
        }

        protected override void OnLayout(LayoutEventArgs e) {
            base.OnLayout(e);
            int x = Width;
            for (int i = buttons.Count - 1; i >= 0; i--) {
                x -= Height;
                buttons[i].SetBounds(x, 0, Height, Height);
            }
            textBox.SetBounds(0, 0, Math.Max(0, x), Height);
        }
    }

    // Shows its Color (EditValue) as the text box's colour and name; the Combo button picks one
    // with the colour dialog.
    public class ColorEdit : ButtonEdit {
        private Color color = Color.Empty;

        public ColorEdit() : this(new RepositoryItemColorEdit()) {
        }

        internal ColorEdit(RepositoryItemColorEdit properties) : base(properties) {
            textBox.ReadOnly = true;
        }

        public new RepositoryItemColorEdit Properties {
            get { return (RepositoryItemColorEdit)base.Properties; }
        }

        public override object EditValue {
            get { return color; }
            set {
                color = value is Color ? (Color)value : Color.Empty;
                textBox.BackColor = color.A == 255 ? color : SystemColors.Window;
                textBox.ForeColor = color.A == 255 && color.GetBrightness() < 0.5f ? Color.White : SystemColors.WindowText;
                textBox.Text = color.IsEmpty ? string.Empty : ColorTranslator.ToHtml(color);
            }
        }

        internal override void ApplyProperties() {
            base.ApplyProperties();
            textBox.ReadOnly = true;
        }

        /// <summary>
        /// Opens the Windows colour dialog, whereas DevExpress's ColorEdit drops down its own
        /// colour palette.
        /// </summary>
        protected override void OnButtonClick(ButtonPressedEventArgs e) {
            if (e.Button.Kind == ButtonPredefines.Combo) {
                using (ColorDialog dialog = new ColorDialog()) {
                    dialog.Color = color;
                    if (dialog.ShowDialog(this) == DialogResult.OK) EditValue = dialog.Color;
                }
            }
            base.OnButtonClick(e);
        }
    }

    // Shows its Font (EditValue) by name and size; the Combo button picks one with the font dialog.
    public class FontEdit : ButtonEdit {
        private Font font;

        internal FontEdit(RepositoryItemFontEdit properties) : base(properties) {
        }

        public override object EditValue {
            get { return font; }
            set {
                font = value as Font;
                textBox.Text = font == null ? string.Empty : font.Name + ", " + font.SizeInPoints + " pt, " + font.Style;
            }
        }

        /// <summary>
        /// Opens the Windows font dialog, whereas DevExpress's FontEdit drops down a list of font
        /// names.
        /// </summary>
        protected override void OnButtonClick(ButtonPressedEventArgs e) {
            if (e.Button.Kind == ButtonPredefines.Combo) {
                using (FontDialog dialog = new FontDialog()) {
                    dialog.Font = font;
                    if (dialog.ShowDialog(this) == DialogResult.OK) EditValue = dialog.Font;
                }
            }
            base.OnButtonClick(e);
        }
    }

    // A NumericUpDown that keeps Properties.MinValue/MaxValue/Increment; a value set outside the
    // limits is brought inside them.
    public class SpinEdit : BaseEdit {
        private readonly NumericUpDown numeric = new NumericUpDown();
        private readonly RepositoryItemSpinEdit properties;

        public SpinEdit() : this(new RepositoryItemSpinEdit()) {
        }

        internal SpinEdit(RepositoryItemSpinEdit properties) {
            this.properties = properties;
            properties.Owner = this;
            numeric.Dock = DockStyle.Fill;
            numeric.ValueChanged += delegate { OnEditValueChanged(); };
            Controls.Add(numeric);
            Size = new Size(100, 20);
            ApplyProperties();
        }

        public RepositoryItemSpinEdit Properties {
            get { return properties; }
        }

        public decimal Value {
            get { return numeric.Value; }
            set { numeric.Value = Math.Max(numeric.Minimum, Math.Min(numeric.Maximum, value)); }
        }

        public override object EditValue {
            get { return Value; }
            set { Value = Convert.ToDecimal(value); }
        }

        internal override void ApplyProperties() {
            bool limited = properties.MinValue != 0 || properties.MaxValue != 0;
            numeric.Minimum = limited ? properties.MinValue : decimal.MinValue;
            numeric.Maximum = limited ? properties.MaxValue : decimal.MaxValue;
            numeric.Increment = properties.Increment;
            numeric.DecimalPlaces = properties.IsFloatValue ? 2 : 0;
        }
    }

    /// <summary>
    /// Built on a plain ComboBox, not on ButtonEdit, so Properties.Buttons and its ButtonClick have
    /// no effect here, unlike DevExpress's ComboBoxEdit, which derives from ButtonEdit.
    /// </summary>
    public class ComboBoxEdit : BaseEdit {
        private readonly ComboBox comboBox = new ComboBox();
        private readonly RepositoryItemComboBox properties;

        public ComboBoxEdit() : this(new RepositoryItemComboBox()) {
        }

        internal ComboBoxEdit(RepositoryItemComboBox properties) {
            this.properties = properties;
            properties.Owner = this;
            foreach (object item in properties.Items) comboBox.Items.Add(item);
            properties.Items.List = comboBox.Items;
            comboBox.Dock = DockStyle.Fill;
            comboBox.SelectedIndexChanged += delegate {
                if (SelectedIndexChanged != null) SelectedIndexChanged(this, EventArgs.Empty);
                OnEditValueChanged();
            };
            ApplyProperties();
            Controls.Add(comboBox);
            Size = new Size(100, 20);
        }

        public RepositoryItemComboBox Properties {
            get { return properties; }
        }

        public int SelectedIndex {
            get { return comboBox.SelectedIndex; }
            set { comboBox.SelectedIndex = value; }
        }

        // An item that is not in the list selects nothing, and then SelectedItem is null.
        public object SelectedItem {
            get { return comboBox.SelectedItem; }
            set { comboBox.SelectedIndex = value == null ? -1 : comboBox.Items.IndexOf(value); }
        }

        public override object EditValue {
            // Only the selected item is read, so text typed in DropDown style, or a value set that
            // is not in the list, gives null here; DevExpress's ComboBoxEdit keeps such text as
            // its EditValue.
            get { return SelectedItem; }
            set { SelectedItem = value; }
        }

        public event EventHandler SelectedIndexChanged;

        internal override void ApplyProperties() {
            comboBox.DropDownStyle = properties.TextEditStyle == TextEditStyles.DisableTextEditor ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
        }
    }

    public class CheckEdit : BaseEdit {
        private readonly CheckBox checkBox = new CheckBox();
        private readonly RepositoryItemCheckEdit properties;

        public CheckEdit() : this(new RepositoryItemCheckEdit()) {
        }

        internal CheckEdit(RepositoryItemCheckEdit properties) {
            this.properties = properties;
            properties.Owner = this;
            checkBox.Dock = DockStyle.Fill;
            checkBox.CheckedChanged += delegate {
                if (CheckedChanged != null) CheckedChanged(this, EventArgs.Empty);
                OnEditValueChanged();
            };
            Controls.Add(checkBox);
            Size = new Size(75, 19);
            ApplyProperties();
        }

        public RepositoryItemCheckEdit Properties {
            get { return properties; }
        }

        public bool Checked {
            get { return checkBox.Checked; }
            set { checkBox.Checked = value; }
        }

        public override object EditValue {
            get { return Checked; }
            set { Checked = Convert.ToBoolean(value); }
        }

        public event EventHandler CheckedChanged;

        internal override void ApplyProperties() {
            checkBox.Text = properties.Caption;
            // Only Far puts the box on the right; every other alignment, Center too, draws it at
            // the left here, whereas DevExpress centres it for Center.
            checkBox.CheckAlign = properties.GlyphAlignment == HorzAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
        }
    }

    // One radio button for each item of Properties.Items, one under the other.
    public class RadioGroup : BaseEdit {
        /// <summary>
        /// EditValue is inherited from BaseEdit, so here it is always null and a change of
        /// selection raises no EditValueChanged; in DevExpress it is the selected item's value.
        /// </summary>
        private readonly RepositoryItemRadioGroup properties = new RepositoryItemRadioGroup();
        private readonly List<RadioButton> radios = new List<RadioButton>();
        private int selectedIndex = -1;

        public RadioGroup() {
            properties.Owner = this;
            Size = new Size(100, 96);
        }

        public RepositoryItemRadioGroup Properties {
            get { return properties; }
        }

        public int SelectedIndex {
            get { return selectedIndex; }
            set {
                selectedIndex = value >= 0 && value < radios.Count ? value : -1;
                for (int i = 0; i < radios.Count; i++) radios[i].Checked = i == selectedIndex;
            }
        }

        internal override void ApplyProperties() {
            if (radios.Count == properties.Items.Items.Count) return;
            foreach (RadioButton radio in radios) {
                Controls.Remove(radio);
                radio.Dispose();
            }
            radios.Clear();
            foreach (RadioGroupItem item in properties.Items.Items) {
                RadioButton radio = new RadioButton();
                radio.Text = item.Description;
                radio.CheckedChanged += delegate { if (radio.Checked) selectedIndex = radios.IndexOf(radio); };
                radios.Add(radio);
                Controls.Add(radio);
            }
            SelectedIndex = selectedIndex;
            PerformLayout();
        }

        // One item under the other where the height leaves room for that, else side by side.
        protected override void OnLayout(LayoutEventArgs e) {
            base.OnLayout(e);
            int n = radios.Count;
            bool rows = Height >= n * 17;
            for (int i = 0; i < n; i++) {
                if (rows) radios[i].SetBounds(4, i * Height / n, Width - 8, Height / n);
                else radios[i].SetBounds(4 + i * (Width - 8) / n, 0, (Width - 8) / n, Height);
            }
        }
    }

    public class ProgressBarControl : BaseEdit {
        private readonly ProgressBar progressBar = new ProgressBar();
        private readonly RepositoryItemProgressBar properties = new RepositoryItemProgressBar();

        public ProgressBarControl() {
            properties.Owner = this;
            progressBar.Dock = DockStyle.Fill;
            Controls.Add(progressBar);
        }

        public RepositoryItemProgressBar Properties {
            get { return properties; }
        }

        public int Position {
            get { return progressBar.Value; }
            // Clamped to the ProgressBar's own 0 to 100 range, as there are no Properties.Minimum
            // or Maximum here, and a change raises no EditValueChanged.
            set { progressBar.Value = Math.Max(progressBar.Minimum, Math.Min(progressBar.Maximum, value)); }
        }

        public override object EditValue {
            get { return Position; }
            set { Position = Convert.ToInt32(value); }
        }
    }

    public class LabelControl : Label {
    }

    public class SimpleButton : Button {
        private readonly ToolTipBinding toolTip;

        public SimpleButton() {
            toolTip = new ToolTipBinding(this);
        }

        // MiddleCenter, the one location the forms set, is where a button draws its image anyway.
        public ImageLocation ImageLocation { get; set; }

        public SuperToolTip SuperTip {
            get { return toolTip.SuperTip; }
            set { toolTip.SuperTip = value; toolTip.Apply(); }
        }

        public string ToolTip {
            get { return toolTip.Text; }
            set { toolTip.Text = value; toolTip.Apply(); }
        }

        public string ToolTipTitle {
            get { return toolTip.Title; }
            set { toolTip.Title = value; toolTip.Apply(); }
        }

        public ToolTipIconType ToolTipIconType {
            get { return toolTip.IconType; }
            set { toolTip.IconType = value; }
        }

        public ToolTipController ToolTipController {
            get { return toolTip.Controller; }
            set { toolTip.Controller = value; toolTip.Apply(); }
        }
    }

    // A button that stays pressed: each click turns Checked over.
    public class CheckButton : SimpleButton {
        private bool isChecked;

        public bool Checked {
            get { return isChecked; }
            set {
                isChecked = value;
                BackColor = value ? SystemColors.ControlDark : SystemColors.Control;
                UseVisualStyleBackColor = !value;
            }
        }

        protected override void OnClick(EventArgs e) {
            Checked = !Checked;
            base.OnClick(e);
        }
    }

    /// <summary>
    /// A plain group box with a line frame, where DevExpress's GroupControl draws a caption bar;
    /// BeginInit and EndInit do nothing here.
    /// </summary>
    public class GroupControl : GroupBox, ISupportInitialize {
        public void BeginInit() {
        }

        public void EndInit() {
        }
    }

    public class PanelControl : Panel {
    }

    public class PopupContainerControl : Panel {
    }

    // A list box; the image list box draws each item's image from ImageList before its text.
    public class BaseListBoxControl : BaseControl {
        protected readonly ListBox listBox = new ListBox();

        public BaseListBoxControl() {
            listBox.Dock = DockStyle.Fill;
            listBox.IntegralHeight = false;
            listBox.KeyUp += delegate(object sender, KeyEventArgs e) { OnKeyUp(e); };
            listBox.SelectedIndexChanged += delegate { if (SelectedIndexChanged != null) SelectedIndexChanged(this, EventArgs.Empty); };
            Controls.Add(listBox);
        }

        public event EventHandler SelectedIndexChanged;

        public int SelectedIndex {
            get { return listBox.SelectedIndex; }
            set { listBox.SelectedIndex = value; }
        }

        public bool MultiColumn {
            get { return listBox.MultiColumn; }
            set { listBox.MultiColumn = value; }
        }

        public SelectionMode SelectionMode {
            get { return listBox.SelectionMode; }
            set { listBox.SelectionMode = value; }
        }

        public object SelectedItem {
            get { return listBox.SelectedItem; }
        }

        public ListBox.SelectedIndexCollection SelectedIndices {
            get { return listBox.SelectedIndices; }
        }

        public void SelectAll() {
            for (int i = 0; i < listBox.Items.Count; i++) listBox.SetSelected(i, true);
        }
    }

    public class ImageListBoxItemCollection {
        private readonly ListBox listBox;

        internal ImageListBoxItemCollection(ListBox listBox) {
            this.listBox = listBox;
        }

        public void Add(object value, int imageIndex) {
            listBox.Items.Add(new ImageListBoxItem(value, imageIndex));
        }

        public void Clear() {
            listBox.Items.Clear();
        }
    }

    /// <summary>
    /// Internal here, so outside code gets SelectedItem only as an object whose ToString gives the
    /// value's text; DevExpress's ImageListBoxItem is public with a readable Value.
    /// </summary>
    internal sealed class ImageListBoxItem {
        internal readonly object Value;
        internal readonly int ImageIndex;

        internal ImageListBoxItem(object value, int imageIndex) {
            Value = value;
            ImageIndex = imageIndex;
        }

        public override string ToString() {
            return Value == null ? string.Empty : Value.ToString();
        }
    }

    public class BaseImageListBoxControl : BaseListBoxControl {
        private readonly ImageListBoxItemCollection items;
        private ImageList imageList;

        public BaseImageListBoxControl() {
            items = new ImageListBoxItemCollection(listBox);
            listBox.DrawMode = DrawMode.OwnerDrawFixed;
            listBox.DrawItem += OnDrawItem;
        }

        public ImageListBoxItemCollection Items {
            get { return items; }
        }

        public ImageList ImageList {
            get { return imageList; }
            set {
                imageList = value;
                if (value == null) return;
                listBox.ItemHeight = Math.Min(255, value.ImageSize.Height + 4);
                listBox.ColumnWidth = value.ImageSize.Width + 120;
            }
        }

        private void OnDrawItem(object sender, DrawItemEventArgs e) {
            if (e.Index < 0) return;
            e.DrawBackground();
            ImageListBoxItem item = (ImageListBoxItem)listBox.Items[e.Index];
            int x = e.Bounds.X + 2;
            if (imageList != null && item.ImageIndex >= 0 && item.ImageIndex < imageList.Images.Count) {
                imageList.Draw(e.Graphics, x, e.Bounds.Y + 2, item.ImageIndex);
                x += imageList.ImageSize.Width + 4;
            }
            TextRenderer.DrawText(e.Graphics, item.ToString(), e.Font, new Rectangle(x, e.Bounds.Y, e.Bounds.Right - x, e.Bounds.Height), e.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            e.DrawFocusRectangle();
        }
    }

    public class ImageListBoxControl : BaseImageListBoxControl, ISupportInitialize {
        public void BeginInit() {
        }

        public void EndInit() {
        }
    }
}

// Named by a using directive in src/ only: no type of theirs is called.
namespace DevExpress.XtraEditors.Drawing {
}
