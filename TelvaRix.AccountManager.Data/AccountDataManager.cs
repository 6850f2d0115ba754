using System.Collections.Generic;

namespace TelvaRix.AccountManager.Data
{
    /// <summary>
    /// The groups and items of the open account file, shared by the database and the desktop.
    /// </summary>
    public class AccountDataManager
    {
        #region Private Member

        private static AccountDataManager _instance = null;

        #endregion

        #region Public Member

        /// <summary>
        /// Every group by its Guid, deleted ones included until the next save.
        /// </summary>
        public Dictionary<string, GroupData> AccountGroupData { get; private set; }

        #endregion

        #region Static Member

        public static AccountDataManager GetInstance()
        {
            if (_instance == null)
            {
                _instance = new AccountDataManager();
            }
            return _instance;
        }

        #endregion

        #region Construction

        private AccountDataManager()
        {
            this.AccountGroupData = new Dictionary<string, GroupData>();
        }

        #endregion

        #region Public Methods

        public void ClearAll()
        {
            this.AccountGroupData.Clear();
        }

        /// <summary>
        /// True when any group or item is new, changed or deleted since the last load or save.
        /// </summary>
        public bool IsModified()
        {
            foreach (GroupData grpData in this.AccountGroupData.Values)
            {
                if (grpData.RowState != BaseAccountData.enumRowState.Unchanged)
                    return true;
                foreach (ItemData itemData in grpData.ItemDataList)
                {
                    if (itemData.RowState != BaseAccountData.enumRowState.Unchanged)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// A new group with an empty title, icon 0 and no fields. It is not added to
        /// AccountGroupData; the caller adds it once the user confirms.
        /// </summary>
        public GroupData CreateGroup()
        {
            GroupData grpData = new GroupData();
            grpData.RowState = BaseAccountData.enumRowState.New;
            return grpData;
        }

        /// <summary>
        /// A new item with an empty title, added to grpData's items.
        /// </summary>
        public ItemData CreateItem(GroupData grpData)
        {
            ItemData itemData = new ItemData();
            itemData.RowState = BaseAccountData.enumRowState.New;
            itemData.Group = grpData.Guid;
            grpData.ItemDataList.Add(itemData);
            return itemData;
        }

        /// <summary>
        /// The group and all its items become Deleted; the next save removes them from the file
        /// and from memory.
        /// </summary>
        public void DeleteGroup(GroupData grpData)
        {
            grpData.RowState = BaseAccountData.enumRowState.Deleted;
            foreach (ItemData itemData in grpData.ItemDataList)
            {
                itemData.RowState = BaseAccountData.enumRowState.Deleted;
            }
        }

        public void DeleteItem(ItemData itemData)
        {
            itemData.RowState = BaseAccountData.enumRowState.Deleted;
        }

        #endregion
    }
}
