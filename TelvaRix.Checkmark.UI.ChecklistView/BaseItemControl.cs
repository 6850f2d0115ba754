/*
 * Base class for the detail editors: it keeps the tree node being edited and a modified flag, and
 * its LoadData, Save and ValidateData hooks do nothing by default, with validation always passing.
 */
using System.Windows.Forms;
using TelvaRix.Checkmark.Data;

namespace TelvaRix.Checkmark.UI.ChecklistView
{
    public delegate void TitleChangedEventHandler(object sender, TitleEventArgs e);

    public class BaseItemControl : UserControl {

        public event TitleChangedEventHandler TitleChanged;

        public TreeNode ActiveNode { get; set; }

        public BaseItemControl() {
            this.IsModified = false;
        }
        protected virtual void OnTitleChanged(TitleEventArgs e) {
            // Skips raising the event when nothing has subscribed.
            if (TitleChanged != null) TitleChanged(this, e);
        }

        public bool IsModified { get; set; }

        public virtual void LoadData(BaseItemData data) {
        }
        public virtual void Save() {
        }
        public virtual bool ValidateData() {
            return true;
        }
    }
}
