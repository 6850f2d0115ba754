/*
 * Shows a checklist as a WinForms tree with check boxes and lets the user edit it through
 * right-click menus and drag and drop. LoadData builds TreeNodes from a ChecklistNode tree, and
 * each node's Tag holds its BaseItemData. SaveData walks the nodes back into a new ChecklistNode
 * tree that reuses those same data objects, copying tick and expanded states into them. Tick
 * changes go through AfterCheck: a node's state is written to its data, pushed down to all
 * descendants and rolled up, so an ancestor is ticked only when all its direct children are. The
 * code detaches AfterCheck around its own Checked writes so they do not re-enter that handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using TelvaRix.Checkmark.Data;

namespace TelvaRix.Checkmark.UI.ChecklistView
{
    public class ChecklistTreeControl : UserControl
    {
        /// <summary>
        /// Set to true by every edit handler here and reset to false at the end of LoadData;
        /// nothing inside this control reads it.
        /// </summary>
        public Boolean IsModified { get; set; } 
        /// <summary>
        /// Exposes the inner tree view itself, so callers can read or change nodes without going
        /// through IsModified or the tick roll-up.
        /// </summary>
        public TreeView ChecklistTreeView 
        {
            get { return tvwChecklist; }
        }

        /// <summary>
        /// The bold font of category and root nodes, made on the first such node.
        /// </summary>
        private Font _fontBold;

        #region Context Menu

        private System.ComponentModel.IContainer components;
        private ContextMenuStrip mnuRoot;
        private ToolStripMenuItem mnuItemRootNewCategory;
        private ToolStripMenuItem mnuItemRootNewSimpleItem;
        private ToolStripSeparator mnuItemSeparator;
        private ToolStripMenuItem mnuItemRootNewTaskItem;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem mnuItemRootDeleteAll;
        private ContextMenuStrip mnuCategory;
        private ToolStripMenuItem mnuItemCatNewCategory;
        private ToolStripMenuItem mnuItemCatNewSimpleItem;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem mnuItemCatDelete;
        private ContextMenuStrip mnuSimpleItem;
        private ToolStripMenuItem mnuItemSIDelete;
        private ContextMenuStrip mnuTaskItem;
        private ToolStripMenuItem mnuItemCatNewTaskItem;
        private ToolStripSeparator toolStripMenuItem3;
        private TreeView tvwChecklist;

        /// <summary>
        /// Must run after InitializeComponent, which creates the menu items. The root and category
        /// menus share the same "new" handlers, and every delete item goes to mnuDeleteItem_Click,
        /// which branches on the selected node's item type.
        /// </summary>
        private void InitializeContextMenus()
        {
            if (components == null)
                components = new System.ComponentModel.Container();

            // Root
            mnuItemRootNewCategory.Click += new EventHandler(mnuNewCategory_Click);            
            mnuItemRootNewSimpleItem.Click += new EventHandler(mnuNewSimpleItem_Click);
            mnuItemRootNewTaskItem.Click += new EventHandler(mnuNewTaskItem_Click);
            mnuItemRootDeleteAll.Click += new EventHandler(mnuDeleteItem_Click);
            
            // Category
            mnuItemCatNewCategory.Click += new EventHandler(mnuNewCategory_Click);
            mnuItemCatNewSimpleItem.Click += new EventHandler(mnuNewSimpleItem_Click);
            mnuItemCatNewTaskItem.Click += new EventHandler(mnuNewTaskItem_Click);
            mnuItemCatDelete.Click += new EventHandler(mnuDeleteItem_Click);

            // SimpleItem
            mnuItemSIDelete.Click += new EventHandler(mnuDeleteItem_Click);
        }

        /// <summary>
        /// Only a right click on a node does anything. The node is selected first because every
        /// menu handler acts on SelectedNode, not on the node under the mouse.
        /// </summary>
        private void tvwChecklist_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right) 
                return;

            Point p = new Point(e.X, e.Y);
            TreeNode node = tvwChecklist.GetNodeAt(p);

            if (node == null)
                return;

            tvwChecklist.SelectedNode = node;
            PopupContextMenu(node, p);
        }

        /// <summary>
        /// Picks one of four menus by the node's item type. The point is in tree client
        /// coordinates, as given by MouseEventArgs, so the menu opens where the user clicked.
        /// </summary>
        private void PopupContextMenu(TreeNode node, Point p)
        {
            BaseItemData data = node.Tag as BaseItemData;

            switch (data.GetItemType())
            {
                case ChecklistNode.ItemType.Root:
                    mnuRoot.Show(tvwChecklist, p);
                    break;
                case ChecklistNode.ItemType.Category:
                    mnuCategory.Show(tvwChecklist, p);
                    break;
                case ChecklistNode.ItemType.TaskItem:
                    mnuTaskItem.Show(tvwChecklist, p);
                    break;
                case ChecklistNode.ItemType.SimpleItem:
                    mnuSimpleItem.Show(tvwChecklist, p);
                    break;
            }            
        }

        private void mnuNewCategory_Click(object sender, EventArgs e)
        {
            TreeNode node = tvwChecklist.SelectedNode;

            if (node == null)
                return;

            CategoryItemData data = new CategoryItemData();
            data.Title = "New Category";
            // The new child copies its parent's tick, so a ticked parent stays consistent with the
            // rule that a parent is ticked only when all its children are.
            data.ItemState.Checked = (node.Tag as BaseItemData).ItemState.Checked;

            TreeNode newNode = AddItem(node.Nodes, data);
            tvwChecklist.SelectedNode = newNode;

            IsModified = true;
        }

        private void mnuNewSimpleItem_Click(object sender, EventArgs e)
        {
            TreeNode node = tvwChecklist.SelectedNode;

            if (node == null)
                return;

            SimpleItemData data = new SimpleItemData();
            data.Title = "New Simple Item";
            // Same tick inheritance as for a new category.
            data.ItemState.Checked = (node.Tag as BaseItemData).ItemState.Checked;

            TreeNode newNode = AddItem(node.Nodes, data);
            tvwChecklist.SelectedNode = newNode;
            IsModified = true;
        }

        private void mnuNewTaskItem_Click(object sender, EventArgs e)
        {
        }

        private void mnuDeleteItem_Click(object sender, EventArgs e)
        {
            TreeNode node = tvwChecklist.SelectedNode;
            // Captured before removal, because a removed node's Parent is null and the roll-up
            // below needs the old parent.
            TreeNode nodeParent = node.Parent;
            BaseItemData data = node.Tag as BaseItemData;

            if (data.GetItemType() == ChecklistNode.ItemType.Root)
            {
                DialogResult result = 
                    MessageBox.Show(this, "Are you sure you want to delete all items?", 
                        "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (result == DialogResult.No) return;
                
                // Delete All clears the root's children but keeps the root itself; nodeParent is
                // null here, so the roll-up below does nothing and the root keeps its tick.
                node.Nodes.Clear();                

            }

            if (data.GetItemType() == ChecklistNode.ItemType.Category)
            {
                DialogResult result =
                    MessageBox.Show(this, "Are you sure you want to delete the selected category? All items under the category will also be deleted.",
                        "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (result == DialogResult.No) return;
                
                // Children are cleared before the category is detached, so its whole subtree is
                // dropped from the tree.
                node.Nodes.Clear();
                node.Parent.Nodes.Remove(node);

            }

            if (data.GetItemType() == ChecklistNode.ItemType.SimpleItem)
            {
                DialogResult result =
                    MessageBox.Show(this, "Are you sure you want to delete the selected item?",
                        "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (result == DialogResult.No) return;
                
                node.Nodes.Clear();
                node.Parent.Nodes.Remove(node);

            }

            // The parent's tick follows the children left. The root has no parent.
            CheckParentNodes(nodeParent);
            IsModified = true;
        }
        #endregion

        public ChecklistTreeControl()
        {
            InitializeComponent();
            InitializeContextMenus();
        }

        /// <summary>
        /// Builds one TreeNode from an item: it takes the title as its text, gets a bold font if
        /// the item can hold children, and takes its tick from the item state. The caller links it
        /// into ParentNodes.
        /// </summary>
        private TreeNode AddItem(TreeNodeCollection ParentNodes, BaseItemData data)
        {
            TreeNode node = new TreeNode();
            node.Text = data.GetTitle();

            // One bold font serves every such node, and Dispose releases it.
            if (data.CanHaveChildren())
                node.NodeFont = _fontBold ?? (_fontBold = new Font(tvwChecklist.Font, FontStyle.Bold));

            ParentNodes.Add(node);
            node.Tag = data;
            node.Checked = data.ItemState.Checked;
            return node;
        }

        public void LoadData(ChecklistData data)
        {
        }

        /// <summary>
        /// Rebuilds the tree from scratch. If itemRoot is null, the tree stays empty and the
        /// MouseUp and AfterCheck handlers stay detached.
        /// </summary>
        public void LoadData(ChecklistNode itemRoot)
        {
            // Detached so the Checked writes made while building do not fire the roll-up and
            // push-down logic.
            tvwChecklist.MouseUp -= new MouseEventHandler(tvwChecklist_MouseUp);
            tvwChecklist.AfterCheck -= new TreeViewEventHandler(tvwChecklist_AfterCheck);
            tvwChecklist.Nodes.Clear();

            if (itemRoot == null)
                return;

            TreeNode rootNode = AddItem(tvwChecklist.Nodes, itemRoot.data);

            // "data" was a reference to the item. Do not use "data" or else the root may get changed
            rootNode.Text = rootNode.Text.PadRight(rootNode.Text.Length + 20);
            AddNode(rootNode, itemRoot);

            // The root's stored tick is replaced. For example, a root saved as ticked but with no
            // children loads unticked, and one unticked item anywhere below also leaves it
            // unticked.
            rootNode.Checked = IsAllChildrenChecked(rootNode) && rootNode.Nodes.Count > 0;

            tvwChecklist.MouseUp += new MouseEventHandler(tvwChecklist_MouseUp);
            tvwChecklist.AfterCheck += new TreeViewEventHandler(tvwChecklist_AfterCheck);
            SetDragDropEventHandlers();
            
            rootNode.Expand();

            IsModified = false;
        }

        /// <summary>
        /// Depth-first over all descendants, not only direct children. A node with no children
        /// returns true, which is why LoadData adds its own count test.
        /// </summary>
        private Boolean IsAllChildrenChecked(TreeNode node)
        {
            foreach (TreeNode treeNode in node.Nodes)
            {
                if (!treeNode.Checked) return false;
                if (!IsAllChildrenChecked(treeNode)) return false;
            }
            return true;
        }

        public TreeNode GetRootNode()
        {
            if (tvwChecklist.Nodes.Count == 0) 
                return null;

            return tvwChecklist.Nodes[0];
        }

        /// <summary>
        /// Counts only SimpleItem and TaskItem nodes; the root and categories only add up their
        /// children. For example, a root holding one category with two items plus one item of its
        /// own gives 3, and an empty category gives 0.
        /// </summary>
        public int GetTotalItem(TreeNode node)
        {
            if (node == null) 
                return 0;

            BaseItemData data = node.Tag as BaseItemData;
            if (data.GetItemType() == ChecklistNode.ItemType.SimpleItem || data.GetItemType() == ChecklistNode.ItemType.TaskItem)
                return 1;

            int totals = 0;
            foreach (TreeNode childNode in node.Nodes)
            {
                totals += GetTotalItem(childNode);
            }
            return totals;
        }

        /// <summary>
        /// Reads the tick from the item data, not from the TreeNode. The AfterCheck handler and the
        /// roll-up and push-down methods keep the two in step.
        /// </summary>
        public int GetTotalCheckedItem(TreeNode node)
        {
            if (node == null)
                return 0;

            BaseItemData data = node.Tag as BaseItemData;
            if (data.GetItemType() == ChecklistNode.ItemType.SimpleItem || data.GetItemType() == ChecklistNode.ItemType.TaskItem)
            {
                if (data.ItemState.Checked == true)
                    return 1;
                else
                    return 0;
            }

            int totals = 0;
            foreach (TreeNode childNode in node.Nodes)
            {
                totals += GetTotalCheckedItem(childNode);
            }
            return totals;
        }

        /// <summary>
        /// Recurses pre-order, adding each child's TreeNode before descending into it. Here
        /// "parent" is the TreeNode built for "node", so a category saved as expanded is expanded
        /// after its own children exist.
        /// </summary>
        private void AddNode(TreeNode parent, ChecklistNode node)
        {
            foreach (ChecklistNode child in node.getChildren())
            {
                BaseItemData data = child.data;
                TreeNode childNode = AddItem(parent.Nodes, data);

                AddNode(childNode, child);
            }
            
            BaseItemData nodeData = node.data;
            if (nodeData.GetItemType() == ChecklistNode.ItemType.Category)
            {
                if ((nodeData.ItemState as CategoryItemState).Expanded == true)
                    parent.Expand();
            }
        }

        /// <summary>
        /// Returns null when the tree is empty. The root's data is wrapped as it is, and because
        /// AddListNode only visits children, the root's own tick and expanded state are not written
        /// back here.
        /// </summary>
        public ChecklistNode SaveData()
        {
            if (tvwChecklist.Nodes.Count == 0) 
                return null;

            TreeNode root = tvwChecklist.Nodes[0];
            ChecklistNode rootList = new ChecklistNode(root.Tag as BaseItemData);

            AddListNode(root, rootList);

            return rootList;
        }

        /// <summary>
        /// Copies each node's live tick, and for categories its expanded state, into the shared
        /// data object, then rebuilds the ChecklistNode links in the tree's current order, which
        /// reflects any drag moves.
        /// </summary>
        private void AddListNode(TreeNode node, ChecklistNode clNode)
        {
            foreach (TreeNode treeNode in node.Nodes)
            {
                // update itemstate checked field
                BaseItemData data = treeNode.Tag as BaseItemData;
                data.ItemState.Checked = treeNode.Checked;
                
                if (data.GetItemType() == ChecklistNode.ItemType.Category)
                    (data.ItemState as CategoryItemState).Expanded = treeNode.IsExpanded;

                ChecklistNode child = new ChecklistNode(data);
                AddListNode(treeNode, child);

                clNode.addChild(child);
            }  
        }

        public void ClearData()
        {
            tvwChecklist.Nodes.Clear();
        }

        /// <summary>
        /// Changes only the selected node's text; the item data's title is not touched here, and no
        /// padding is added even when the root is selected.
        /// </summary>
        public void OnTitleChanged(String strTitle)
        {
            TreeNode node = tvwChecklist.SelectedNode;
            if (node == null) return;
            node.Text = strTitle;            
        }

        #region Check
        private void tvwChecklist_BeforeCheck(object sender, TreeViewCancelEventArgs e)
        {
        }
        
        /// <summary>
        /// The order matters. The parent roll-up runs first and sees this node's new state, then
        /// the push-down makes all descendants match. For example, unticking one item unticks its
        /// category and every ancestor above it.
        /// </summary>
        private void tvwChecklist_AfterCheck(object sender, TreeViewEventArgs e)
        {
            (e.Node.Tag as BaseItemData).ItemState.Checked = e.Node.Checked;
            CheckParentNodes(e.Node.Parent);
            CheckChildNodes(e.Node);
            IsModified = true;
        }        

        /// <summary>
        /// Walks upward from nodeParent. Each ancestor ends up ticked only when every one of its
        /// direct children is ticked. The loop breaks at the first unticked child. A parent left
        /// with no children, after a delete or a drag, keeps its tick.
        /// </summary>
        private void CheckParentNodes(TreeNode nodeParent)
        {
            // Stops at the root, and also at a node with no children, which keeps its tick.
            if (nodeParent == null || nodeParent.Nodes.Count == 0) return;
            Boolean hasUncheckedChild = false;
            foreach (TreeNode child in nodeParent.Nodes)
            {
                if (child.Checked == false)
                {
                    hasUncheckedChild = true;
                    break;
                }
            }

            // Setting Checked in code still raises AfterCheck; detaching stops that from pushing
            // the parent's new state down over its other children.
            tvwChecklist.AfterCheck -= new TreeViewEventHandler(tvwChecklist_AfterCheck);
            nodeParent.Checked = !hasUncheckedChild;
            (nodeParent.Tag as BaseItemData).ItemState.Checked = !hasUncheckedChild;
            tvwChecklist.AfterCheck += new TreeViewEventHandler(tvwChecklist_AfterCheck);
            // Goes on up to the root, because changing this node's tick can change its own
            // parent's.
            CheckParentNodes(nodeParent.Parent);
        }

        /// <summary>
        /// Depth-first. Each child is set with the handler detached, so it does not roll up again
        /// from every child, and the recursion reaches grandchildren itself.
        /// </summary>
        private void CheckChildNodes(TreeNode node)
        {
            foreach (TreeNode childNode in node.Nodes)
            {
                tvwChecklist.AfterCheck -= new TreeViewEventHandler(tvwChecklist_AfterCheck);
                childNode.Checked = node.Checked;                
                (childNode.Tag as BaseItemData).ItemState.Checked = node.Checked;
                tvwChecklist.AfterCheck += new TreeViewEventHandler(tvwChecklist_AfterCheck);
                CheckChildNodes(childNode);
            }            
        }

        /// <summary>
        /// Besides the designer container, this frees the shared bold font made by AddItem.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            if (disposing && _fontBold != null)
                _fontBold.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the menus and the tree view. Only BeforeCheck is wired here; MouseUp, AfterCheck
        /// and the drag handlers are attached in LoadData. The "New Task Item" entries are hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mnuRoot = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuItemRootNewCategory = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.mnuItemRootNewSimpleItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemRootNewTaskItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuItemRootDeleteAll = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCategory = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuItemCatNewCategory = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuItemCatNewSimpleItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemCatNewTaskItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuItemCatDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSimpleItem = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuItemSIDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTaskItem = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tvwChecklist = new System.Windows.Forms.TreeView();
            this.mnuRoot.SuspendLayout();
            this.mnuCategory.SuspendLayout();
            this.mnuSimpleItem.SuspendLayout();
            this.SuspendLayout();
            // 
            // mnuRoot
            // 
            this.mnuRoot.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuItemRootNewCategory,
            this.mnuItemSeparator,
            this.mnuItemRootNewSimpleItem,
            this.mnuItemRootNewTaskItem,
            this.toolStripMenuItem2,
            this.mnuItemRootDeleteAll});
            this.mnuRoot.Name = "mnuRoot";
            this.mnuRoot.Size = new System.Drawing.Size(154, 104);
            // 
            // mnuItemRootNewCategory
            // 
            this.mnuItemRootNewCategory.Name = "mnuItemRootNewCategory";
            this.mnuItemRootNewCategory.Size = new System.Drawing.Size(153, 22);
            this.mnuItemRootNewCategory.Text = "New Category";
            // 
            // mnuItemSeparator
            // 
            this.mnuItemSeparator.Name = "mnuItemSeparator";
            this.mnuItemSeparator.Size = new System.Drawing.Size(150, 6);
            // 
            // mnuItemRootNewSimpleItem
            // 
            this.mnuItemRootNewSimpleItem.Name = "mnuItemRootNewSimpleItem";
            this.mnuItemRootNewSimpleItem.Size = new System.Drawing.Size(153, 22);
            this.mnuItemRootNewSimpleItem.Text = "New Simple Item";
            // 
            // mnuItemRootNewTaskItem
            // 
            this.mnuItemRootNewTaskItem.Name = "mnuItemRootNewTaskItem";
            this.mnuItemRootNewTaskItem.Size = new System.Drawing.Size(153, 22);
            this.mnuItemRootNewTaskItem.Text = "New Task Item";
            this.mnuItemRootNewTaskItem.Visible = false;
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(150, 6);
            // 
            // mnuItemRootDeleteAll
            // 
            this.mnuItemRootDeleteAll.Name = "mnuItemRootDeleteAll";
            this.mnuItemRootDeleteAll.Size = new System.Drawing.Size(153, 22);
            this.mnuItemRootDeleteAll.Text = "Delete All Items";
            // 
            // mnuCategory
            // 
            this.mnuCategory.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuItemCatNewCategory,
            this.toolStripMenuItem1,
            this.mnuItemCatNewSimpleItem,
            this.mnuItemCatNewTaskItem,
            this.toolStripMenuItem3,
            this.mnuItemCatDelete});
            this.mnuCategory.Name = "mnuCategory";
            this.mnuCategory.Size = new System.Drawing.Size(154, 104);
            // 
            // mnuItemCatNewCategory
            // 
            this.mnuItemCatNewCategory.Name = "mnuItemCatNewCategory";
            this.mnuItemCatNewCategory.Size = new System.Drawing.Size(153, 22);
            this.mnuItemCatNewCategory.Text = "New Category";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(150, 6);
            // 
            // mnuItemCatNewSimpleItem
            // 
            this.mnuItemCatNewSimpleItem.Name = "mnuItemCatNewSimpleItem";
            this.mnuItemCatNewSimpleItem.Size = new System.Drawing.Size(153, 22);
            this.mnuItemCatNewSimpleItem.Text = "New Simple Item";
            // 
            // mnuItemCatNewTaskItem
            // 
            this.mnuItemCatNewTaskItem.Name = "mnuItemCatNewTaskItem";
            this.mnuItemCatNewTaskItem.Size = new System.Drawing.Size(153, 22);
            this.mnuItemCatNewTaskItem.Text = "New Task Item";
            this.mnuItemCatNewTaskItem.Visible = false;
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(150, 6);
            // 
            // mnuItemCatDelete
            // 
            this.mnuItemCatDelete.Name = "mnuItemCatDelete";
            this.mnuItemCatDelete.Size = new System.Drawing.Size(153, 22);
            this.mnuItemCatDelete.Text = "Delete";
            // 
            // mnuSimpleItem
            // 
            this.mnuSimpleItem.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuItemSIDelete});
            this.mnuSimpleItem.Name = "mnuSimpleItem";
            this.mnuSimpleItem.Size = new System.Drawing.Size(106, 26);
            // 
            // mnuItemSIDelete
            // 
            this.mnuItemSIDelete.Name = "mnuItemSIDelete";
            this.mnuItemSIDelete.Size = new System.Drawing.Size(105, 22);
            this.mnuItemSIDelete.Text = "Delete";
            // 
            // mnuTaskItem
            // 
            this.mnuTaskItem.Name = "mnuTaskItem";
            this.mnuTaskItem.Size = new System.Drawing.Size(61, 4);
            // 
            // tvwChecklist
            // 
            this.tvwChecklist.AllowDrop = true;
            this.tvwChecklist.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tvwChecklist.CheckBoxes = true;
            this.tvwChecklist.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvwChecklist.HideSelection = false;
            this.tvwChecklist.Location = new System.Drawing.Point(0, 0);
            this.tvwChecklist.Name = "tvwChecklist";
            this.tvwChecklist.Size = new System.Drawing.Size(541, 438);
            this.tvwChecklist.TabIndex = 1;
            this.tvwChecklist.BeforeCheck += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvwChecklist_BeforeCheck);
            // 
            // ChecklistTreeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tvwChecklist);
            this.Name = "ChecklistTreeControl";
            this.Size = new System.Drawing.Size(541, 438);
            this.mnuRoot.ResumeLayout(false);
            this.mnuCategory.ResumeLayout(false);
            this.mnuSimpleItem.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Drag Drop
        /// <summary>
        /// Called on every LoadData, so each handler is removed before it is added and stays
        /// attached once.
        /// </summary>
        private void SetDragDropEventHandlers()
        {
            tvwChecklist.ItemDrag -= new ItemDragEventHandler(tvwChecklist_ItemDrag);
            tvwChecklist.DragEnter -= new DragEventHandler(tvwChecklist_DragEnter);
            tvwChecklist.DragDrop -= new DragEventHandler(tvwChecklist_DragDrop);
            tvwChecklist.DragOver -= new DragEventHandler(tvwChecklist_DragOver);
            tvwChecklist.ItemDrag += new ItemDragEventHandler(tvwChecklist_ItemDrag);
            tvwChecklist.DragEnter += new DragEventHandler(tvwChecklist_DragEnter);
            tvwChecklist.DragDrop += new DragEventHandler(tvwChecklist_DragDrop);
            tvwChecklist.DragOver += new DragEventHandler(tvwChecklist_DragOver);
        }

        /// <summary>
        /// Starts a move drag that carries the dragged TreeNode itself as the data.
        /// </summary>
        private void tvwChecklist_ItemDrag(object sender, ItemDragEventArgs e)
        {
            DoDragDrop(e.Item, DragDropEffects.Move);
        }

        /// <summary>
        /// DragEventArgs coordinates are on screen, so they are converted to tree client
        /// coordinates before the node under the cursor is selected as hover feedback.
        /// </summary>
        private void tvwChecklist_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
            if (e.Data.GetDataPresent("System.Windows.Forms.TreeNode", false) == false) return;

            Point pt = ((TreeView)sender).PointToClient(new Point(e.X, e.Y));
            TreeNode n = ((TreeView)sender).GetNodeAt(pt);
            ((TreeView)sender).SelectedNode = n;
        }

        /// <summary>
        /// Moves rather than copies. A clone is inserted at the target and then the source is
        /// removed, and the clone keeps the same BaseItemData object as the source.
        /// </summary>
        private void tvwChecklist_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent("System.Windows.Forms.TreeNode", false) == false) return;

            Point pt = ((TreeView)sender).PointToClient(new Point(e.X, e.Y));
            TreeNode nodeDes = ((TreeView)sender).GetNodeAt(pt);
            TreeNode nodeSrc = (TreeNode)e.Data.GetData("System.Windows.Forms.TreeNode");

            if (ValidateDrop(nodeDes, nodeSrc) == false) return;

            TreeNode newNode = (TreeNode)nodeSrc.Clone();
            newNode.Tag = nodeSrc.Tag;
            BaseItemData clData = nodeDes.Tag as BaseItemData;
            // Dropping on a leaf puts the clone right after it among its siblings: a target at
            // index 1 gives insert position 2. Dropping on the root or a category adds it as the
            // last child.
            if (clData.GetItemType() == ChecklistNode.ItemType.SimpleItem 
                    || clData.GetItemType() == ChecklistNode.ItemType.TaskItem)
            {
                if (nodeDes.Parent == null) return;                
                int index = nodeDes.Parent.Nodes.IndexOf(nodeDes);
                nodeDes.Parent.Nodes.Insert(index + 1, newNode); 
                nodeDes.Parent.Expand();
            }
            else
            {
                nodeDes.Nodes.Add(newNode);
                nodeDes.Expand();
            }

            // Read before Remove, which clears Parent.
            TreeNode nodeOldParent = nodeSrc.Parent;
            nodeSrc.Remove();
            // Both parents' ticks follow their children now.
            CheckParentNodes(nodeOldParent);
            CheckParentNodes(newNode.Parent);
            ((TreeView)sender).SelectedNode = newNode;

            IsModified = true;
        }

        /// <summary>
        /// Rejects a missing node, dragging the root, a target in another tree, dropping onto
        /// itself, dropping onto its current parent, and a category dropped onto one of its own
        /// descendants, which would put it inside itself.
        /// </summary>
        private Boolean ValidateDrop(TreeNode nodeDes, TreeNode nodeSrc)
        {
            if (nodeDes == null || nodeSrc == null) return false;
            if (nodeSrc.Parent == null) return false;
            if (nodeDes.TreeView != nodeSrc.TreeView) return false;
            if (nodeDes == nodeSrc) return false;
            if (nodeSrc.Parent == nodeDes) return false;

            BaseItemData clData = nodeSrc.Tag as BaseItemData;
            if (clData.GetItemType() == ChecklistNode.ItemType.Category 
                && IsParentNode(nodeDes, nodeSrc)) return false;

            return true;
        }

        /// <summary>
        /// Walks up from the target; true when the source is any ancestor of it, not only its
        /// direct parent.
        /// </summary>
        private Boolean IsParentNode(TreeNode nodeDes, TreeNode nodeSrc)
        {
            if (nodeDes.Parent == null) return false;
            if (nodeDes.Parent == nodeSrc) return true;
            return IsParentNode(nodeDes.Parent, nodeSrc);
        }

        /// <summary>
        /// Keeps the node under the cursor selected while dragging, using the same coordinate
        /// conversion as DragEnter.
        /// </summary>
        private void tvwChecklist_DragOver(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent("System.Windows.Forms.TreeNode", false) == false) return;

            Point pt = ((TreeView)sender).PointToClient(new Point(e.X, e.Y));
            TreeNode n = ((TreeView)sender).GetNodeAt(pt);
            ((TreeView)sender).SelectedNode = n;
        }
        #endregion

    }
}
