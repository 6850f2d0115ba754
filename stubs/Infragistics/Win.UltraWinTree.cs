// Stand-in for the Infragistics control suite: written from this project's callers only.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTree
{
    /// <summary>
    /// A tree view. ActiveNode is the selected node; AfterSelect carries it in e.NewSelections.
    /// A node with Enabled false is greyed and cannot be selected.
    /// </summary>
    public class UltraTree : TreeView, ISupportInitialize
    {
        public UltraTree()
        {
            Nodes = new TreeNodesCollection(base.Nodes);
        }

        public new TreeNodesCollection Nodes { get; private set; }

        /// <summary>
        /// Here ActiveNode is just the selected node. In Infragistics the active node and the
        /// selected nodes are kept apart.
        /// </summary>
        public UltraTreeNode ActiveNode
        {
            get { return SelectedNode as UltraTreeNode; }
            set { SelectedNode = value; }
        }

        public new event AfterNodeSelectEventHandler AfterSelect;

        protected override void OnBeforeSelect(TreeViewCancelEventArgs e)
        {
            UltraTreeNode node = e.Node as UltraTreeNode;
            if (node != null && !node.Enabled)
                e.Cancel = true;
            base.OnBeforeSelect(e);
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);

            List<UltraTreeNode> selections = new List<UltraTreeNode>();
            if (e.Node is UltraTreeNode)
                selections.Add((UltraTreeNode)e.Node);
            if (AfterSelect != null)
                AfterSelect(this, new SelectEventArgs(new SelectedNodesCollection(selections)));
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class UltraTreeNode : TreeNode
    {
        private bool _enabled = true;

        internal UltraTreeNode(string text) : base(text)
        {
            Nodes = new TreeNodesCollection(base.Nodes);
        }

        public new TreeNodesCollection Nodes { get; private set; }

        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; ForeColor = value ? Color.Empty : SystemColors.GrayText; }
        }

        /// <summary>
        /// Expands the parents and scrolls the node into view.
        /// </summary>
        public void BringIntoView()
        {
            EnsureVisible();
        }
    }

    /// <summary>
    /// The child nodes of a tree or a node.
    /// </summary>
    public class TreeNodesCollection
    {
        private readonly TreeNodeCollection _nodes;

        internal TreeNodesCollection(TreeNodeCollection nodes)
        {
            _nodes = nodes;
        }

        public UltraTreeNode Add(string text)
        {
            UltraTreeNode node = new UltraTreeNode(text);
            _nodes.Add(node);
            return node;
        }

        public void Clear()
        {
            _nodes.Clear();
        }
    }

    public class SelectedNodesCollection : ReadOnlyCollection<UltraTreeNode>
    {
        internal SelectedNodesCollection(IList<UltraTreeNode> nodes) : base(nodes)
        {
        }
    }

    public class SelectEventArgs : System.EventArgs
    {
        internal SelectEventArgs(SelectedNodesCollection newSelections)
        {
            NewSelections = newSelections;
        }

        public SelectedNodesCollection NewSelections { get; private set; }
    }

    public delegate void AfterNodeSelectEventHandler(object sender, SelectEventArgs e);
}
