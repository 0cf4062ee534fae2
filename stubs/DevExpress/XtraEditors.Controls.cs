// Stand-in for the DevExpress controls: editor buttons, event arguments and item collections.
// Written from the callers in src/, not from the vendor's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Controls {
    /// <summary>
    /// Editor buttons, change event arguments and item lists; adding buttons or radio items calls
    /// the owning RepositoryItem's Changed, which rebuilds the editor.
    /// </summary>
    public enum ButtonPredefines { Ellipsis, Combo, Right, Glyph }

    public enum TextEditStyles { Standard, DisableTextEditor }

    public class EditorButton {
        internal EditorButtonCollection Collection;

        public EditorButton() : this(ButtonPredefines.Ellipsis) {
        }

        public EditorButton(ButtonPredefines kind) : this(kind, null, null) {
        }

        /// <summary>
        /// The superTip argument is dropped, so the button gets no tooltip here, unlike DevExpress,
        /// which shows it on the button.
        /// </summary>
        public EditorButton(ButtonPredefines kind, Image image, SuperToolTip superTip) {
            Kind = kind;
            Image = image;
        }

        internal ButtonPredefines Kind { get; private set; }
        internal Image Image { get; private set; }

        // Position of the button in its editor, counted from the left.
        public int Index {
            get { return Collection == null ? -1 : Collection.IndexOf(this); }
        }
    }

    public class EditorButtonCollection {
        private readonly RepositoryItem owner;
        private readonly List<EditorButton> buttons = new List<EditorButton>();

        internal EditorButtonCollection(RepositoryItem owner) {
            this.owner = owner;
        }

        internal int Count {
            get { return buttons.Count; }
        }

        internal EditorButton this[int index] {
            get { return buttons[index]; }
        }

        internal int IndexOf(EditorButton button) {
            return buttons.IndexOf(button);
        }

        public void AddRange(EditorButton[] buttons) {
            foreach (EditorButton button in buttons) {
                button.Collection = this;
                this.buttons.Add(button);
            }
            owner.Changed();
        }
    }

    public class ButtonPressedEventArgs : EventArgs {
        public ButtonPressedEventArgs(EditorButton button) {
            Button = button;
        }

        public EditorButton Button { get; private set; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    // Setting Cancel keeps the old value: the editor takes the change back.
    public class ChangingEventArgs : CancelEventArgs {
        public ChangingEventArgs(object newValue) {
            NewValue = newValue;
        }

        public object NewValue { get; private set; }
    }

    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    // The combo box's own item list once an editor owns it, a plain list before.
    public class ComboBoxItemCollection : IEnumerable {
        internal IList List = new ArrayList();

        public void Add(object item) {
            List.Add(item);
        }

        public void AddRange(IEnumerable items) {
            foreach (object item in items) List.Add(item);
        }

        public void Clear() {
            List.Clear();
        }

        public IEnumerator GetEnumerator() {
            return List.GetEnumerator();
        }
    }

    public class RadioGroupItem {
        internal readonly string Description;

        /// <summary>
        /// The value is dropped here, unlike DevExpress, where the selected item's value is the
        /// radio group's EditValue.
        /// </summary>
        public RadioGroupItem(object value, string description) {
            Description = description;
        }
    }

    public class RadioGroupItemCollection {
        private readonly RepositoryItem owner;
        internal readonly List<RadioGroupItem> Items = new List<RadioGroupItem>();

        internal RadioGroupItemCollection(RepositoryItem owner) {
            this.owner = owner;
        }

        public void AddRange(RadioGroupItem[] items) {
            Items.AddRange(items);
            owner.Changed();
        }
    }
}
