/*
 * Hosts the explorer bar that lists account groups and their items, and keeps that bar, the
 * AccountDataManager cache and the detail pane in step. When an item becomes active, the ItemData
 * in its Tag is passed to DetailControl, which shows a panel for it. Each right-click rebuilds the
 * context menu for the area clicked. Every menu entry carries its target (the bar, a group or an
 * item) in its Tag, and its handler reads that target back from sender. The handlers then change
 * the bar, the singleton data cache and the detail pane together.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinExplorerBar;
using TelvaRix.Interfaces;
using TelvaRix.AccountManager.Database;
using TelvaRix.AccountManager.Data;
using Infragistics.Win;
using Infragistics.Win.IGControls;
using Infragistics.Win.UltraMessageBox;

namespace TelvaRix.AccountManager.Desktop
{
    public partial class AccountManagerDashboardUserCtrl : UserControl
    {
        #region Member Variables

        /// <summary>
        /// Fills ExpBarDashboard from the data manager. It is created once in the constructor and
        /// reused by every BuildDashboard call.
        /// </summary>
        private ExplorerBarBuilder _builder = null;

        #endregion

        #region Properties

        /// <summary>
        /// Detail pane that shows the panel for the active item. The designer leaves it null, so it
        /// must be assigned before any item becomes active or any menu handler runs, because those
        /// handlers call it directly.
        /// </summary>
        public AccountManagerDetailUserCtrl DetailControl { get; set; }

        #endregion

        #region Constructors

        public AccountManagerDashboardUserCtrl()
        {
            InitializeComponent();

            _builder = new ExplorerBarBuilder();
        }

        #endregion

        /// <summary>
        /// The desktop calls this after a file is opened and again after it is closed, each time
        /// with the AccountDataManager singleton.
        /// </summary>
        public void BuildDashboard(AccountDataManager mgr)
        {            
            // build Explorer Bar
            _builder.Build(ExpBarDashboard, mgr);
        }

        private void ExpBarDashboard_ActiveItemChanged(object sender, ItemEventArgs e)
        {
            // With no active item there is nothing to show, so the detail pane keeps its current
            // panel.
            if (e.Item == null)
                return;

            // LoadData looks up a panel by the data's Guid and creates one only the first time, so
            // going back to an item reuses its existing panel.
            ItemData data = e.Item.Tag as ItemData;
            DetailControl.LoadData( data, e.Item );
        }

        private void ExpBarDashboard_ActiveGroupChanged(object sender, GroupEventArgs e)
        {
        }

        #region Menu

        private void ExpBarDashboard_ContextMenuInitializing(object sender, CancelableContextMenuInitializingEventArgs e)
        {            
            // The menu is emptied first, so only the entries added below for this click area
            // appear. Any other click area leaves it empty.
            e.ContextMenu.MenuItems.Clear();

            if (e.ClickArea == ClickArea.GroupHeader)
            {
                InitializeGroupMenuItems(e);
            }
            else if (e.ClickArea == ClickArea.Items)
            {
                InitializeItemMenuItems(e);
            }
            else if (e.ClickArea == ClickArea.Other)
            {
                InitializeOtherMenuItems(e);
            }
        }

        /// <summary>
        /// Each entry's Tag is the object its handler acts on: the bar itself for New Group, and
        /// the clicked group for the other entries.
        /// </summary>
        private void InitializeGroupMenuItems(CancelableContextMenuInitializingEventArgs e)
        {
            IGMenuItem menu = new IGMenuItem("New Group", OnNewGroup);
            menu.Tag = e.Group.ExplorerBar;
            e.ContextMenu.MenuItems.Add(menu);

            menu = new IGMenuItem("Edit Group", OnEditGroup);
            menu.Tag = e.Group;
            e.ContextMenu.MenuItems.Add(menu);

            menu = new IGMenuItem("Delete Group...", OnDeleteGroup);
            menu.Tag = e.Group;
            e.ContextMenu.MenuItems.Add(menu);            

            // A "-" caption makes a separator with no handler.
            menu = new IGMenuItem("-");            
            e.ContextMenu.MenuItems.Add(menu);
            
            menu = new IGMenuItem("New Item", OnNewItem);
            menu.Tag = e.Group;
            e.ContextMenu.MenuItems.Add(menu);
        }

        private void InitializeItemMenuItems(CancelableContextMenuInitializingEventArgs e)
        {
            IGMenuItem menu = new IGMenuItem("Delete Item...", OnDeleteItem);
            menu.Tag = e.Item;
            e.ContextMenu.MenuItems.Add(menu);
        }

        private void InitializeOtherMenuItems(CancelableContextMenuInitializingEventArgs e)
        {
            // Empty space has no group, so the bar itself is the tag, which is the same kind of
            // target the group menu gives OnNewGroup.
            IGMenuItem menu = new IGMenuItem("New Group", OnNewGroup);
            menu.Tag = this.ExpBarDashboard;
            e.ContextMenu.MenuItems.Add(menu);
        }

        internal void OnNewGroup(object sender, EventArgs e)
        {
            IGMenuItem item = sender as IGMenuItem;
            if (item == null && item.Tag == null)
                return;

            // The tag is the bar, whether the click came from the group menu or from the
            // empty-space menu.
            UltraExplorerBar expBar = item.Tag as UltraExplorerBar;
           
            using (AccountManagerGroupForm frm = new AccountManagerGroupForm(true))
            {
                // If the dialog is cancelled, the method returns before the group is added to the
                // bar or to AccountGroupData.
                frm.GrpData = AccountDataManager.GetInstance().CreateGroup();
                DialogResult result = frm.ShowDialog();

                if (result != DialogResult.OK)
                    return;

                // Only after OK are the header and the cache entry keyed by the group's Guid both
                // added. The header's Tag links it to its GroupData, which the edit, delete and
                // new-item handlers read back.
                UltraExplorerBarGroup group = expBar.Groups.Add();
                group.Settings.Style = GroupStyle.LargeImagesWithText;
                group.Text = frm.GrpData.Title;
                group.Tag = frm.GrpData;

                AccountDataManager.GetInstance().AccountGroupData.Add( frm.GrpData.Guid, frm.GrpData );
            }
        }

        internal void OnEditGroup(object sender, EventArgs e)
        {
            IGMenuItem item = sender as IGMenuItem;
            if (item == null && item.Tag == null)
                return;

            UltraExplorerBarGroup group = item.Tag as UltraExplorerBarGroup;

            using (AccountManagerGroupForm frm = new AccountManagerGroupForm(false))
            {
                // The form receives the GroupData kept in the header's Tag. After OK, the header
                // text and item images are refreshed from frm.GrpData.
                frm.GrpData = group.Tag as GroupData;
                DialogResult result = frm.ShowDialog();

                if (result != DialogResult.OK)
                    return;

                group.Text = frm.GrpData.Title;
            
                // update group image
                foreach( UltraExplorerBarItem grpItem in group.Items )
                {
                    // Items have no image of their own here: each one shows the group's image,
                    // looked up by its id.
                    grpItem.Settings.AppearancesLarge.Appearance.Image = ImageDataManager.GetInstance().GetImageById(frm.GrpData.Image);
                }

                // Rebuilds the field controls of already created panels for the group's items that
                // are not deleted, using the group's layout, and resizes only the visible panel.
                DetailControl.RefreshItemControls( frm.GrpData );
            }
        }

        internal void OnDeleteGroup(object sender, EventArgs e)
        {
            IGMenuItem item = sender as IGMenuItem;
            if (item == null && item.Tag == null)
                return;
            UltraExplorerBarGroup group = item.Tag as UltraExplorerBarGroup;      

            using (UltraMessageBoxInfo msgBoxInfo = new UltraMessageBoxInfo())
            {
                msgBoxInfo.Icon = MessageBoxIcon.Question;
                msgBoxInfo.Buttons = MessageBoxButtons.YesNo;
                msgBoxInfo.Caption = "Confirm Group Deletion";
                msgBoxInfo.Text = String.Format( "Are you sure you want to delete group '{0}'? All items under the group will also be deleted!", group.Text);
                DialogResult result = ultraMsgBoxMgr.ShowMessageBox(msgBoxInfo);

                if (result == DialogResult.Yes)
                {
                    // If the header carries no GroupData, nothing is removed, not even the header.
                    GroupData data = group.Tag as GroupData;
                    if (data == null )
                        return;

                    // Order: remove from the data cache, hide the detail panels of its items,
                    // then remove the header from the bar.
                    AccountDataManager.GetInstance().DeleteGroup(data);
                    // Panels are only hidden, not disposed. They stay in the detail control's
                    // dictionary until its ClearAll runs.
                    foreach (ItemData itemData in data.ItemDataList)
                        DetailControl.DeleteData(itemData);

                    group.ExplorerBar.Groups.Remove(group);
                }
            }
        }

        internal void OnNewItem(object sender, EventArgs e)
        {
            IGMenuItem item = sender as IGMenuItem;
            if (item == null && item.Tag == null)
                return;

            UltraExplorerBarGroup group = item.Tag as UltraExplorerBarGroup;

            // ensure new item visible
            group.Expanded = true;

            // The group's data supplies the item image, and it is passed to CreateItem so the new
            // ItemData belongs to this group.
            GroupData grpData = group.Tag as GroupData;

            // create new account item under the selected group 
            UltraExplorerBarItem grpItem = group.Items.Add();
            grpItem.Settings.AppearancesLarge.Appearance.Image = ImageDataManager.GetInstance().GetImageById(grpData.Image);
            grpItem.Text = string.Empty;
            ItemData data = AccountDataManager.GetInstance().CreateItem( grpData );
            grpItem.Tag = data;
            // Making the new item active raises ActiveItemChanged, which opens its detail panel so
            // the empty entry can be filled in.
            grpItem.Active = true;
        }

        internal void OnDeleteItem(object sender, EventArgs e)
        {
            IGMenuItem item = sender as IGMenuItem;
            if (item == null && item.Tag == null)
                return;
            // The tag is the clicked item set in InitializeItemMenuItems.
            UltraExplorerBarItem expItem = item.Tag as UltraExplorerBarItem;  

            // delete the selected account item under the selected group            
            using (UltraMessageBoxInfo msgBoxInfo = new UltraMessageBoxInfo())
            {
                msgBoxInfo.Icon = MessageBoxIcon.Question;
                msgBoxInfo.Buttons = MessageBoxButtons.YesNo;
                msgBoxInfo.Caption = "Confirm Item Deletion";
                msgBoxInfo.Text = String.Format( "Are you sure you want to delete item '{0}'?", expItem.Text);
                DialogResult result = ultraMsgBoxMgr.ShowMessageBox(msgBoxInfo);

                if (result == DialogResult.Yes)
                {
                    // An item without ItemData leaves the cache untouched but is still removed
                    // from the bar below.
                    ItemData data = expItem.Tag as ItemData;
                    if (data != null)
                    {
                        // delete it from account manager data cache
                        AccountDataManager.GetInstance().DeleteItem(data);
                    }

                    DetailControl.DeleteData(data);
                    expItem.Group.Items.Remove(expItem);
                }
            }
        }

        #endregion
    }
}
