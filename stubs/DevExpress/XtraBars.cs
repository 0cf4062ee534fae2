// Stand-in for the DevExpress controls: ribbon, bars and docking, written from the callers in
// src/ (not from the vendor's code). The ribbon is a MenuStrip: each RibbonPage is a top-level
// menu, each RibbonPageGroup a submenu of it, and each item linked to a group a menu entry that
// raises the item's ItemClick, or, for an edit item, holds its editor. The other types are only
// declared, as the fields of ImageEditorForm name them.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars {
    public class ItemClickEventArgs : EventArgs {
        public ItemClickEventArgs(BarItem item) {
            Item = item;
        }

        public BarItem Item { get; private set; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class BarItem : Component {
        internal readonly List<ToolStripItem> links = new List<ToolStripItem>();
        private string caption = string.Empty;

        public string Caption {
            get { return caption; }
            set {
                caption = value;
                foreach (ToolStripItem link in links) link.Text = value;
            }
        }

        public event ItemClickEventHandler ItemClick;

        // The menu entry that shows this item in one group.
        internal virtual ToolStripItem CreateLink() {
            ToolStripMenuItem link = new ToolStripMenuItem(caption);
            link.Click += delegate { if (ItemClick != null) ItemClick(this, new ItemClickEventArgs(this)); };
            links.Add(link);
            return link;
        }
    }

    public class BarButtonItem : BarItem {
    }

    // A click turns Checked over before the item's own handlers run; its menu entries show it.
    public class BarCheckItem : BarItem {
        private bool isChecked;

        public BarCheckItem() {
            ItemClick += delegate { Checked = !Checked; };
        }

        public bool Checked {
            get { return isChecked; }
            set {
                isChecked = value;
                foreach (ToolStripMenuItem link in links) link.Checked = value;
            }
        }
    }

    public class BarSubItem : BarItem {
    }

    // Its menu entry is the editor that Edit makes, under the caption. A value typed (once posted)
    // or picked there becomes EditValue; a change of EditValue, made there or set, raises
    // EditValueChanged.
    public class BarEditItem : BarItem {
        private readonly List<BaseEdit> editors = new List<BaseEdit>();
        private object editValue;
        private bool showing;

        public RepositoryItem Edit { get; set; }

        public object EditValue {
            get { return editValue; }
            set {
                if (Equals(editValue, value)) return;
                editValue = value;
                showing = true;
                foreach (BaseEdit editor in editors) editor.EditValue = value;
                showing = false;
                if (EditValueChanged != null) EditValueChanged(this, EventArgs.Empty);
            }
        }

        public event EventHandler EditValueChanged;

        internal override ToolStripItem CreateLink() {
            BaseEdit editor = Edit.CreateEditor();
            editor.EditValue = editValue;
            EventHandler post = delegate { if (!showing) EditValue = editor.EditValue; };
            Panel panel = new Panel();
            ToolStripControlHost host = new ToolStripControlHost(panel);
            if (editor.GetType() == typeof(TextEdit)) {
                // Typed text is posted when editing ends: on Return, when the box loses focus or the menu closes.
                Control box = editor.Controls[0];
                box.KeyDown += delegate(object sender, KeyEventArgs e) { if (e.KeyCode == Keys.Return) post(sender, e); };
                box.LostFocus += post;
                host.OwnerChanged += delegate {
                    if (host.Owner is ToolStripDropDown) ((ToolStripDropDown)host.Owner).Closed += delegate { post(host, EventArgs.Empty); };
                };
            } else {
                editor.EditValueChanged += post;
            }
            editor.SetBounds(130, 2, 160, 22);
            editors.Add(editor);
            panel.Size = new Size(294, 26);
            panel.Controls.Add(new Label { Text = Caption, Bounds = new Rectangle(0, 4, 126, 20) });
            panel.Controls.Add(editor);
            return host;
        }
    }

    public class BarStaticItem : BarItem {
    }

    public class BarItemLinkCollection {
        private readonly ToolStripItemCollection entries;

        internal BarItemLinkCollection(ToolStripItemCollection entries) {
            this.entries = entries;
        }

        public void Add(BarItem item) {
            entries.Add(item.CreateLink());
        }
    }

    public class PopupMenu : Component {
    }

    public class PopupControlContainer : Panel {
    }

    public class BarManager : Component {
    }

    public class Bar {
    }

    public class BarDockControl : Panel {
    }

    public class StandaloneBarDockControl : Panel {
    }

    public class BarAndDockingController : Component {
    }
}

namespace DevExpress.XtraBars.Ribbon {
    public class RibbonForm : Form {
    }

    public class RibbonControl : MenuStrip {
        public ToolStripItemCollection Pages {
            get { return Items; }
        }
    }

    public class RibbonPage : ToolStripMenuItem {

        public ToolStripItemCollection Groups {
            get { return DropDownItems; }
        }
    }

    public class RibbonPageGroup : ToolStripMenuItem {
        private readonly BarItemLinkCollection itemLinks;

        public RibbonPageGroup() {
            itemLinks = new BarItemLinkCollection(DropDownItems);
        }

        public BarItemLinkCollection ItemLinks {
            get { return itemLinks; }
        }
    }

    public class RibbonStatusBar : StatusStrip {
    }

    public class ApplicationMenu : Component {
    }

    public class GalleryItem {
    }

    public class GalleryDropDown : Component {
    }

    public class RibbonGalleryBarItem : BarItem {
    }
}

namespace DevExpress.XtraBars.Docking {
    public class DockManager : Component {
    }

    public class DockPanel : Panel {
    }

    public class ControlContainer : Panel {
    }
}

// Named by a using directive in src/ only: no type of theirs is called.
namespace DevExpress.XtraBars.Helpers {
}
