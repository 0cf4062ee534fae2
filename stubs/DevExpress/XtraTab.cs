// Stand-in for the DevExpress controls: the tab control, a Windows Forms TabControl.
// Written from the callers in src/, not from the vendor's code.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraTab {
    public class XtraTabPage : TabPage {
    }

    public class XtraTabControl : TabControl, ISupportInitialize {
        public XtraTabPage SelectedTabPage {
            get { return SelectedTab as XtraTabPage; }
            set { SelectedTab = value; }
        }

        public void BeginInit() {
        }

        public void EndInit() {
        }
    }
}
