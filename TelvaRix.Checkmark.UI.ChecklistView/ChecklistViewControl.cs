/*
 * Pairs a checklist tree with a detail panel that shows one editor per item kind, chosen by the
 * data type in the selected node's Tag. Files are created, read and written as XML text through
 * ChecklistReader and ChecklistWriter, while SaveData writes into the ChecklistData held in this
 * control's Tag instead. Before the selection moves, the shown editor is validated and can block
 * the move; after it moves, that editor is saved and hidden and the matching one is loaded.
 * Modified flags from the tree and the four editors are combined to decide when saving is needed.
 */
using System;
using System.IO;
using System.Windows.Forms;
using TelvaRix.Checkmark.Data;
using TelvaRix.Checkmark.UI.ChecklistView;

namespace TelvaRix.Checkmark.UI.ChecklistView {
    public partial class ChecklistViewControl : UserControl {

        /// <summary>
        /// The four editors are created once in InitializeControls and reused for every node of
        /// their kind.
        /// </summary>
        private RootItemControl _ctrlRootItem;
        private CategoryItemControl _ctrlCategoryItem;
        private TaskItemControl _ctrlTaskItem;
        private SimpleItemControl _ctrlSimpleItem;
        /// <summary>
        /// Points at whichever editor is visible; null when the root is selected or nothing has
        /// been selected yet.
        /// </summary>
        private BaseItemControl _ctrlActiveItem;

        public ChecklistViewControl() {
            InitializeComponent();
            // Must run after InitializeComponent, because it adds the editors to pnlDetail, which
            // is created there.
            InitializeControls();
        }

        public bool NewFile(string strFile) {
            try {
                ChecklistNode nodRoot = new ChecklistNode(ChecklistNode.ItemType.Root);
                RootItemData rootData = nodRoot.getData() as RootItemData;
                // The new root's title is set to the string passed in, so the tree's top node
                // shows it.
                rootData.Data.Title = strFile;
                LoadData(nodRoot);
                return true;
            } catch (Exception ex) {
                MessageBox.Show(this.FindForm(), "Failed to create the new checkmark file: " + ex.Message,
                           "New File", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
        public bool OpenFile(string strFile) {
            try {
                // The whole file is read as text; any exception from reading or parsing lands in
                // the catch, which reports it and returns false.
                string strXml = File.ReadAllText(strFile);
                ChecklistReader chklistReader = new ChecklistReader();
                ChecklistNode nodRoot = chklistReader.ReadListData(strXml);
                LoadData(nodRoot);
                return true;
            } catch (Exception ex) {
                MessageBox.Show(this.FindForm(), "Failed to open the checkmark file: " + ex.Message,
                            "Open File", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
        public bool SaveFile(string strFile) {
            try {
                // Pending edits in the visible editor are committed before serializing; if
                // validation fails, the method returns false and the file is not written.
                if (!SaveActiveItemData()) return false;
                ChecklistWriter writer = new ChecklistWriter();
                string strXml = writer.WriteChecklistData(_ctrlChecklistTree.SaveData());
                File.WriteAllText(strFile, strXml);

                // Flags are cleared only after the write succeeds, so a failed write leaves the
                // document marked as modified.
                _ctrlChecklistTree.IsModified = false;
                _ctrlRootItem.IsModified = false;
                _ctrlCategoryItem.IsModified = false;
                _ctrlTaskItem.IsModified = false;
                _ctrlSimpleItem.IsModified = false;
                return true;
            } catch (Exception ex) {
                MessageBox.Show(this.FindForm(), "Failed to save the checkmark file: " + ex.Message,
                        "Save File", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        public void LoadData(ChecklistNode root) {
            // Handlers are detached while the tree is rebuilt so selection changes during loading
            // don't reach the editors; removing first also keeps repeated loads from subscribing
            // twice.
            _ctrlChecklistTree.ChecklistTreeView.AfterSelect -= tvwChecklist_AfterSelect;
            _ctrlChecklistTree.ChecklistTreeView.BeforeSelect -= tvwChecklist_BeforeSelect;

            _ctrlChecklistTree.LoadData(root);
            _ctrlRootItem.IsModified = false;
            _ctrlCategoryItem.IsModified = false;
            _ctrlTaskItem.IsModified = false;
            _ctrlSimpleItem.IsModified = false;

            _ctrlChecklistTree.ChecklistTreeView.AfterSelect += tvwChecklist_AfterSelect;
            _ctrlChecklistTree.ChecklistTreeView.BeforeSelect += tvwChecklist_BeforeSelect;
        }

        private void InitializeControls() {
            _ctrlRootItem = new RootItemControl();
            pnlDetail.ClientArea.Controls.Add(_ctrlRootItem);
            _ctrlRootItem.Dock = DockStyle.Fill;
            _ctrlRootItem.Visible = false;

            _ctrlCategoryItem = new CategoryItemControl();
            pnlDetail.ClientArea.Controls.Add(_ctrlCategoryItem);
            _ctrlCategoryItem.Dock = DockStyle.Fill;
            _ctrlCategoryItem.Visible = false;

            _ctrlTaskItem = new TaskItemControl();
            pnlDetail.ClientArea.Controls.Add(_ctrlTaskItem);
            _ctrlTaskItem.Dock = DockStyle.Fill;
            _ctrlTaskItem.Visible = false;

            _ctrlSimpleItem = new SimpleItemControl();
            pnlDetail.ClientArea.Controls.Add(_ctrlSimpleItem);
            _ctrlSimpleItem.Dock = DockStyle.Fill;
            _ctrlSimpleItem.Visible = false;
            // Only the simple and category editors forward title changes to the tree.
            _ctrlSimpleItem.TitleChanged += new TitleChangedEventHandler(OnTitleChanged);
            _ctrlCategoryItem.TitleChanged += new TitleChangedEventHandler(OnTitleChanged);
        }

        private void tvwChecklist_AfterSelect(object sender, TreeViewEventArgs e) {
            try {
                if (_ctrlActiveItem != null) {
                    // Saved without validating here, because BeforeSelect has already validated it
                    // and would have cancelled the move.
                    _ctrlActiveItem.Save();
                    _ctrlActiveItem.Visible = false;
                }

                TreeNode nodSelected = e.Node;
                // The node's Tag is expected to hold BaseItemData; a Tag of another type makes the
                // cast throw, which the catch reports.
                BaseItemData itemData = (BaseItemData)nodSelected.Tag;
                if (itemData is RootItemData) {
                    // The root has no editor, so the detail panel is left empty.
                    _ctrlActiveItem = null;
                } else if (itemData is CategoryItemData) {
                    _ctrlActiveItem = _ctrlCategoryItem;
                    _ctrlCategoryItem.LoadData(itemData);
                } else if (itemData is TaskItemData) {
                    _ctrlActiveItem = _ctrlTaskItem;
                    _ctrlTaskItem.LoadData(itemData);
                } else if (itemData is SimpleItemData) {
                    _ctrlActiveItem = _ctrlSimpleItem;
                    _ctrlSimpleItem.LoadData(itemData);
                }

                if (_ctrlActiveItem != null) {
                    _ctrlActiveItem.Visible = true;
                    _ctrlActiveItem.ActiveNode = e.Node;
                }
            } catch (Exception ex) {
                MessageBox.Show(this.FindForm(), "Failed to select the item: " + ex.Message,
                        "Select Item", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void tvwChecklist_BeforeSelect(object sender, TreeViewCancelEventArgs e) {
            if (_ctrlActiveItem != null) {
                // Cancelling keeps the selection on the current node until its editor's data is
                // valid.
                if (!_ctrlActiveItem.ValidateData()) e.Cancel = true;
            }
        }

        public void SetChecklistNodeTitle(string strTitle) {
            // Nodes[0] is treated as the root; an empty tree is left alone.
            if (_ctrlChecklistTree.ChecklistTreeView.Nodes.Count > 0) {
                TreeNode nod = _ctrlChecklistTree.ChecklistTreeView.Nodes[0];
                nod.Text = strTitle;
            }
        }

        public bool IsModified() {
            // True if the tree or any one of the four editors reports unsaved changes, even an
            // editor that is not shown.
            return _ctrlChecklistTree.IsModified || _ctrlRootItem.IsModified
                || _ctrlCategoryItem.IsModified || _ctrlTaskItem.IsModified || _ctrlSimpleItem.IsModified;
        }
        /// <summary>
        /// Returns true when no editor is shown, and false only when the shown editor fails
        /// validation.
        /// </summary>
        public bool SaveActiveItemData() {
            if (_ctrlActiveItem == null) return true;
            if (!_ctrlActiveItem.ValidateData()) return false;
            _ctrlActiveItem.Save();
            return true;
        }
        public void SaveData() {
            try {
                // Nothing is written when no flag is set; a validation failure also returns
                // without saving.
                if (!IsModified()) return;
                if (!SaveActiveItemData()) return;
                // The caller must have set Tag to a ChecklistData before this is called.
                ChecklistData clData = this.Tag as ChecklistData;
                ChecklistWriter writer = new ChecklistWriter();
                clData.RootNode = _ctrlChecklistTree.SaveData();
                clData.ListDataXml = writer.WriteChecklistData(clData.RootNode);
                TreeNode nodRoot = _ctrlChecklistTree.GetRootNode();
                // Item and checked-item totals are counted from the rebuilt tree so they match the
                // XML just written.
                clData.TotalItem = _ctrlChecklistTree.GetTotalItem(nodRoot);
                clData.TotalCheckedItem = _ctrlChecklistTree.GetTotalCheckedItem(nodRoot);
                clData.RowState = enumRowState.MODIFIED;

                _ctrlChecklistTree.IsModified = false;
                _ctrlRootItem.IsModified = false;
                _ctrlCategoryItem.IsModified = false;
                _ctrlTaskItem.IsModified = false;
                _ctrlSimpleItem.IsModified = false;
            } catch (Exception ex) {
                // Any failure is rethrown as a plain Exception carrying only the inner message
                // text.
                throw new Exception("Failed to save checklist: " + ex.Message);
            }
        }
        public bool CloseFile(string strFile) {
            if (this.IsModified()) {
                DialogResult result = MessageBox.Show(this, "The checklist has been modified? Do you want to save the changes?",
                        "Save Changes", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                // Cancel leaves the file open; Yes saves to strFile and aborts the close if that
                // save fails; No discards the changes.
                if (result == DialogResult.Cancel) return false;
                if (result == DialogResult.Yes && !this.SaveFile(strFile)) return false;
            }

            if (_ctrlActiveItem != null) {
                _ctrlActiveItem.Visible = false;
                _ctrlActiveItem = null;
            }

            // The editor is hidden and released before the tree is cleared, so no editor stays
            // bound to a node that is gone.
            _ctrlChecklistTree.ClearData();
            return true;
        }
        void OnTitleChanged(object sender, TitleEventArgs e) {
            // Passes the new title to the tree so the node text follows edits made in the editor.
            _ctrlChecklistTree.OnTitleChanged(e.Title());
        }
    }
}
