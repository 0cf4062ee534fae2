// Stand-in for the DevExpress controls: tooltips, look-and-feel and skin names.
// Written from the callers in src/, not from the vendor's code; a tooltip is a plain
// Windows Forms ToolTip and a skin is only a kept name (nothing is drawn with it).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.Utils {
    public enum ToolTipIconType { Information, Hand }

    public enum ToolTipIconSize { Small, Large }

    public enum HorzAlignment { Default, Far }

    public class ToolTipController : Component {
        // Shows the tooltips of controls that name no controller of their own.
        internal static readonly ToolTipController Default = new ToolTipController(null);
        private readonly ToolTip toolTip;

        public ToolTipController(IContainer container) {
            toolTip = container == null ? new ToolTip() : new ToolTip(container);
        }

        public ToolTipIconSize IconSize { get; set; }
        public bool Rounded { get; set; }
        public bool ShowBeak { get; set; }

        public void SetSuperTip(Control control, SuperToolTip superTip) {
            SetText(control, superTip == null ? null : superTip.GetText());
        }

        // An editor is built of inner controls: they show the same tip as the editor.
        internal void SetText(Control control, string text) {
            toolTip.SetToolTip(control, text);
            foreach (Control child in control.Controls) {
                SetText(child, text);
            }
        }
    }

    public class BaseToolTipItem {
        public string Text { get; set; }
    }

    public class ToolTipTitleItem : BaseToolTipItem {
    }

    public class ToolTipItem : BaseToolTipItem {
        public int LeftIndent { get; set; }
    }

    public class SuperToolTip {
        private readonly List<BaseToolTipItem> items = new List<BaseToolTipItem>();

        public List<BaseToolTipItem> Items {
            get { return items; }
        }

        internal string GetText() {
            List<string> lines = new List<string>();
            foreach (BaseToolTipItem item in items) {
                if (!string.IsNullOrEmpty(item.Text)) lines.Add(item.Text);
            }
            return string.Join(Environment.NewLine, lines.ToArray());
        }
    }

    // Tooltip settings of one control, shown through its controller (or the default one).
    internal sealed class ToolTipBinding {
        private readonly Control control;
        private ToolTipController shownBy;
        internal string Text;
        internal string Title;
        internal ToolTipIconType IconType;
        internal ToolTipController Controller;
        internal SuperToolTip SuperTip;

        internal ToolTipBinding(Control control) {
            this.control = control;
        }

        internal void Apply() {
            if (shownBy != null) shownBy.SetText(control, null);
            shownBy = Controller ?? ToolTipController.Default;
            string text = Text;
            if (SuperTip != null) text = SuperTip.GetText();
            else if (!string.IsNullOrEmpty(Title)) text = string.IsNullOrEmpty(Text) ? Title : Title + Environment.NewLine + Text;
            shownBy.SetText(control, text);
        }
    }
}

namespace DevExpress.LookAndFeel {
    public class UserLookAndFeel {
        public static readonly UserLookAndFeel Default = new UserLookAndFeel();

        // Nothing is drawn with a skin here.
        public void SetSkinStyle(string skinName) {
        }
    }

    public class DefaultLookAndFeel : Component {
    }
}

namespace DevExpress.Skins {
    public class SkinContainer {
        internal SkinContainer(string skinName) {
            SkinName = skinName;
        }

        public string SkinName { get; private set; }
    }

    public class SkinManager {
        public static readonly SkinManager Default = new SkinManager();
        private readonly List<SkinContainer> skins = new List<SkinContainer> {
            new SkinContainer("Default"), new SkinContainer("Blue"), new SkinContainer("Black"), new SkinContainer("Silver")
        };

        public IEnumerable<SkinContainer> Skins {
            get { return skins; }
        }
    }
}

// Named by a using directive in src/ only: no type of theirs is called.
namespace DevExpress.Data {
}
