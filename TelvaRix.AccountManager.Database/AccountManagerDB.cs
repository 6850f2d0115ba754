/*
 * Keeps one shared instance that owns the group, item and setting adapters and moves account data
 * between a SQLite file and the in-memory managers. LoadData opens the file, gives the same
 * database object to all three adapters, clears the account manager, then loads groups before
 * items and finally settings. SaveData walks every group, writes that group's pending change and
 * then its items' changes, and removes deleted entries from memory only after each loop has
 * finished. SaveData and SaveSettingData need LoadData to have run first, because the adapters
 * have no database until it does.
 */
using System.Collections.Generic;
using TelvaRix.AccountManager.Data;
using TelvaRix.Data.Database;

namespace TelvaRix.AccountManager.Database
{
    public class AccountManagerDB
    {
        #region Private Member
        
        private SQLiteDatabase mDB;
        /// <summary>
        /// Created on the first GetInstance call and reused after that, so every caller shares the
        /// same adapters and open database.
        /// </summary>
        private static AccountManagerDB _instance = null;

        #endregion

        #region Public Member

        public ItemAdapter ItemDBAdapter { get; set; }
        public GroupAdapter GroupDBAdapter { get; set; }
        public SettingAdapter SettingDBAdapter { get; set; }

        #endregion

        #region Static Member

        public static AccountManagerDB GetInstance()
        {
            if (_instance == null)
            {
                _instance = new AccountManagerDB();
            }
            return _instance;
        }

        #endregion

        #region Construction

        private AccountManagerDB()
        {
            this.ItemDBAdapter = new ItemAdapter();
            this.GroupDBAdapter = new GroupAdapter();
            this.SettingDBAdapter = new SettingAdapter();
        }

        #endregion

        #region Public Methods

        public void LoadData(string strFile, AccountDataManager dataMgr, SettingDataManager settingDataMgr)
        {
            mDB = new SQLiteDatabase(strFile);
            this.ItemDBAdapter.DB = mDB;
            this.GroupDBAdapter.DB = mDB;
            this.SettingDBAdapter.DB = mDB;
            // Clearing first means that loading a second file replaces the groups and items
            // instead of mixing them with the earlier ones.
            dataMgr.ClearAll();
            // Groups must be loaded before items, because ItemAdapter.LoadData skips any item
            // whose group key is not yet in the dictionary.
            this.GroupDBAdapter.LoadData(dataMgr);
            this.ItemDBAdapter.LoadData(dataMgr);
            this.SettingDBAdapter.LoadData(settingDataMgr);
        }

        public void SaveData(AccountDataManager dataMgr)
        {
            // Group keys to delete are only collected here, because removing from AccountGroupData
            // while the foreach enumerates it would throw InvalidOperationException.
            List<string> lstGrpToDeleteKey = new List<string>();
            foreach (GroupData grpData in dataMgr.AccountGroupData.Values)
            {
                this.GroupDBAdapter.SaveData(grpData, lstGrpToDeleteKey);
                List<ItemData> lstItemToDelete = new List<ItemData>();
                foreach (ItemData itemData in grpData.ItemDataList)
                {
                    this.ItemDBAdapter.SaveData(itemData, lstItemToDelete);
                }
                // Deleted items leave the group's list only after the inner loop, for the same
                // reason as the group keys.
                foreach (ItemData itemData in lstItemToDelete)
                {
                    grpData.ItemDataList.Remove(itemData);
                }
            }
            foreach (string key in lstGrpToDeleteKey)
            {
                dataMgr.AccountGroupData.Remove(key);
            }
        }

        public void SaveSettingData(SettingDataManager dataMgr)
        {
            this.SettingDBAdapter.SaveData(dataMgr);
        }

        #endregion
    }
}
