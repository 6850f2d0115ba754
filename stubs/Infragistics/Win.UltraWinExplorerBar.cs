// Stand-in for the Infragistics control suite: written from this project's callers only.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinExplorerBar
{
    /// <summary>
    /// An explorer bar shown as a tree: each group is a root node with its items under it, each
    /// item with its large image. Selecting an item (click, or Active set true) makes it the
    /// active item and its group the active group, raising ActiveGroupChanged when the group
    /// changes and ActiveItemChanged when the item changes; selecting a group header makes that
    /// group active. A right-click raises ContextMenuInitializing with the click area, group and
    /// item under the mouse, then shows the menu if it has items and was not cancelled.
    /// </summary>
    public class UltraExplorerBar : TreeView, ISupportInitialize
    {
        internal const string NoImageKey = "none";

        private readonly ContextMenu _contextMenu = new ContextMenu();
        private UltraExplorerBarGroup _activeGroup;
        private UltraExplorerBarItem _activeItem;

        /// <summary>
        /// In this stub the bar is a Windows Forms TreeView with groups and items as tree nodes and
        /// a 32 by 32 image list, whereas the Infragistics explorer bar draws its own groups and is
        /// not a TreeView.
        /// </summary>
        public UltraExplorerBar()
        {
            HideSelection = false;
            ImageList = new ImageList();
            ImageList.ColorDepth = ColorDepth.Depth32Bit;
            ImageList.ImageSize = new Size(32, 32);
            ImageList.Images.Add(NoImageKey, new Bitmap(32, 32));
            Groups = new UltraExplorerBarGroupsCollection(base.Nodes);
        }

        public UltraExplorerBarGroupsCollection Groups { get; private set; }

        /// <summary>
        /// BorderStyle, Style, UseLargeGroupHeaderImages and ViewStyle are only stored in this stub
        /// and change nothing on screen, unlike Infragistics, where they set how the bar is drawn.
        /// </summary>
        public new UIElementBorderStyle BorderStyle { get; set; }
        public UltraExplorerBarStyle Style { get; set; }
        public DefaultableBoolean UseLargeGroupHeaderImages { get; set; }
        public UltraExplorerBarViewStyle ViewStyle { get; set; }

        public event ActiveGroupChangedEventHandler ActiveGroupChanged;
        public event ActiveItemChangedEventHandler ActiveItemChanged;
        public event ContextMenuInitializingEventHandler ContextMenuInitializing;

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            Activate(e.Node);
        }

        internal void Activate(TreeNode node)
        {
            UltraExplorerBarItem item = node as UltraExplorerBarItem;
            UltraExplorerBarGroup group = item != null ? item.Group : node as UltraExplorerBarGroup;

            if (group != null && group != _activeGroup)
            {
                _activeGroup = group;
                if (ActiveGroupChanged != null)
                    ActiveGroupChanged(this, new GroupEventArgs(group));
            }
            if (item != null && item != _activeItem)
            {
                _activeItem = item;
                if (ActiveItemChanged != null)
                    ActiveItemChanged(this, new ItemEventArgs(item));
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button != MouseButtons.Right)
                return;

            TreeNode node = GetNodeAt(e.Location);
            UltraExplorerBarItem item = node as UltraExplorerBarItem;
            UltraExplorerBarGroup group = item != null ? item.Group : node as UltraExplorerBarGroup;
            ClickArea clickArea = item != null ? ClickArea.Items
                : group != null ? ClickArea.GroupHeader : ClickArea.Other;

            CancelableContextMenuInitializingEventArgs args =
                new CancelableContextMenuInitializingEventArgs(_contextMenu, clickArea, group, item);
            if (ContextMenuInitializing != null)
                ContextMenuInitializing(this, args);
            if (!args.Cancel && _contextMenu.MenuItems.Count > 0)
                _contextMenu.Show(this, e.Location);
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class UltraExplorerBarGroup : TreeNode
    {
        public UltraExplorerBarGroup()
        {
            ImageKey = SelectedImageKey = UltraExplorerBar.NoImageKey;
            Items = new UltraExplorerBarItemsCollection(base.Nodes);
            Settings = new UltraExplorerBarGroupSettings();
        }

        public UltraExplorerBarItemsCollection Items { get; private set; }
        public UltraExplorerBarGroupSettings Settings { get; private set; }

        public UltraExplorerBar ExplorerBar
        {
            get { return TreeView as UltraExplorerBar; }
        }

        public bool Expanded
        {
            get { return IsExpanded; }
            set
            {
                if (value)
                    Expand();
                else
                    Collapse();
            }
        }
    }

    public class UltraExplorerBarItem : TreeNode
    {
        public UltraExplorerBarItem()
        {
            ImageKey = SelectedImageKey = UltraExplorerBar.NoImageKey;
            Settings = new UltraExplorerBarItemSettings();
            Settings.AppearancesLarge.Appearance.ImageChanged += delegate { ShowImage(); };
        }

        public UltraExplorerBarItemSettings Settings { get; private set; }

        public UltraExplorerBarGroup Group
        {
            get { return Parent as UltraExplorerBarGroup; }
        }

        /// <summary>
        /// Setting true selects the item and makes it the active item.
        /// </summary>
        public bool Active
        {
            get { return TreeView != null && TreeView.SelectedNode == this; }
            set
            {
                UltraExplorerBar explorerBar = TreeView as UltraExplorerBar;
                if (!value || explorerBar == null)
                    return;
                explorerBar.SelectedNode = this;
                explorerBar.Activate(this);
            }
        }

        internal void ShowImage()
        {
            Image image = Settings.AppearancesLarge.Appearance.Image as Image;
            if (TreeView == null || image == null)
                return;

            // Keyed by the image object, so an image shared by several items is held once.
            string key = image.GetHashCode().ToString();
            if (!TreeView.ImageList.Images.ContainsKey(key))
                TreeView.ImageList.Images.Add(key, image);
            ImageKey = SelectedImageKey = key;
        }
    }

    public class UltraExplorerBarGroupsCollection : Collection<UltraExplorerBarGroup>
    {
        private readonly TreeNodeCollection _nodes;

        internal UltraExplorerBarGroupsCollection(TreeNodeCollection nodes)
        {
            _nodes = nodes;
        }

        public UltraExplorerBarGroup Add()
        {
            UltraExplorerBarGroup group = new UltraExplorerBarGroup();
            Add(group);
            return group;
        }

        protected override void InsertItem(int index, UltraExplorerBarGroup group)
        {
            base.InsertItem(index, group);
            _nodes.Insert(index, group);
            foreach (UltraExplorerBarItem item in group.Items)
                item.ShowImage();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Remove();
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            _nodes.Clear();
            base.ClearItems();
        }
    }

    public class UltraExplorerBarItemsCollection : Collection<UltraExplorerBarItem>
    {
        private readonly TreeNodeCollection _nodes;

        internal UltraExplorerBarItemsCollection(TreeNodeCollection nodes)
        {
            _nodes = nodes;
        }

        public UltraExplorerBarItem Add()
        {
            UltraExplorerBarItem item = new UltraExplorerBarItem();
            Add(item);
            return item;
        }

        protected override void InsertItem(int index, UltraExplorerBarItem item)
        {
            base.InsertItem(index, item);
            _nodes.Insert(index, item);
            item.ShowImage();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Remove();
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            _nodes.Clear();
            base.ClearItems();
        }
    }

    public class UltraExplorerBarGroupSettings
    {
        /// <summary>
        /// Stored only in this stub, where it does not change how the group is shown, unlike
        /// Infragistics, where it sets the group's layout.
        /// </summary>
        public GroupStyle Style { get; set; }
    }

    public class UltraExplorerBarItemSettings
    {
        public UltraExplorerBarItemSettings()
        {
            AppearancesLarge = new UltraExplorerBarItemAppearances();
        }

        public UltraExplorerBarItemAppearances AppearancesLarge { get; private set; }
    }

    public class UltraExplorerBarItemAppearances
    {
        public UltraExplorerBarItemAppearances()
        {
            Appearance = new Appearance();
        }

        public Appearance Appearance { get; private set; }
    }

    public enum UltraExplorerBarStyle { VisualStudio2005Toolbox }

    public enum UltraExplorerBarViewStyle { Office2007 }

    public enum GroupStyle { LargeImagesWithText }

    public enum ClickArea { GroupHeader, Items, Other }

    public class GroupEventArgs : System.EventArgs
    {
        internal GroupEventArgs(UltraExplorerBarGroup group)
        {
            Group = group;
        }

        public UltraExplorerBarGroup Group { get; private set; }
    }

    public class ItemEventArgs : System.EventArgs
    {
        internal ItemEventArgs(UltraExplorerBarItem item)
        {
            Item = item;
        }

        public UltraExplorerBarItem Item { get; private set; }
    }

    /// <summary>
    /// The menu about to open, cleared and filled by the handler, and what was right-clicked.
    /// </summary>
    public class CancelableContextMenuInitializingEventArgs : CancelEventArgs
    {
        internal CancelableContextMenuInitializingEventArgs(ContextMenu contextMenu, ClickArea clickArea,
            UltraExplorerBarGroup group, UltraExplorerBarItem item)
        {
            ContextMenu = contextMenu;
            ClickArea = clickArea;
            Group = group;
            Item = item;
        }

        public ContextMenu ContextMenu { get; private set; }
        public ClickArea ClickArea { get; private set; }
        public UltraExplorerBarGroup Group { get; private set; }
        public UltraExplorerBarItem Item { get; private set; }
    }

    public delegate void ActiveGroupChangedEventHandler(object sender, GroupEventArgs e);

    public delegate void ActiveItemChangedEventHandler(object sender, ItemEventArgs e);

    public delegate void ContextMenuInitializingEventHandler(object sender, CancelableContextMenuInitializingEventArgs e);
}
