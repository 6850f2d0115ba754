/*
 * Maps item objects to rows of the AccountItem table in the same way that GroupAdapter handles
 * groups: each row has an _id and a Data text column written and read by the item itself. LoadData
 * attaches each item to the group whose Guid equals the item's Group. Items whose group is not in
 * the dictionary are skipped, so groups must already be loaded. SaveData chooses Update, Insert or
 * Delete from the item's row state and resets the state to Unchanged after an update or insert.
 * Deleted items are added to the caller's list so that AccountManagerDB can remove them from the
 * group's ItemDataList after it finishes enumerating.
 */
using System.Collections.Generic;
using System.Data;
using TelvaRix.Data.Database;
using TelvaRix.AccountManager.Data;

namespace TelvaRix.AccountManager.Database
{
    public class ItemAdapter
    {
        public SQLiteDatabase DB { get; set; }

        public ItemAdapter()
        {
        }

        public void LoadData(AccountDataManager dataMgr)
        {
            DataTable tblItem = this.GetTable();
            foreach (DataRow row in tblItem.Rows)
            {
                ItemData itemData = new ItemData();
                itemData.Id = int.Parse(row["_id"].ToString());
                itemData.LoadData(row["Data"].ToString());
                // An item that points at a missing or deleted group is left out of memory, but its
                // row stays in the table.
                if (dataMgr.AccountGroupData.ContainsKey(itemData.Group))
                {
                    dataMgr.AccountGroupData[itemData.Group].ItemDataList.Add(itemData);
                }
            }            
        }

        public void SaveData(ItemData itemData, List<ItemData> lstItemToDelete)
        {
            switch (itemData.RowState)
            { 
                case BaseAccountData.enumRowState.Changed:
                    this.Update(itemData);
                    itemData.RowState = BaseAccountData.enumRowState.Unchanged;
                    break;
                case BaseAccountData.enumRowState.New:
                    {
                        this.Insert(itemData);
                        itemData.RowState = BaseAccountData.enumRowState.Unchanged;
                        break;
                    }
                case BaseAccountData.enumRowState.Deleted:
                    {
                        this.Delete(itemData);
                        // The item is only collected here, because the caller is enumerating
                        // ItemDataList and cannot remove from it yet.
                        lstItemToDelete.Add(itemData);
                        break;
                    }
                case BaseAccountData.enumRowState.Unchanged:
                default:
                    break;
            }
        }

        public DataTable GetTable()
        {
            return this.DB.GetDataTable("SELECT * FROM AccountItem");
        }

        public void Update(ItemData itemData)
        {
            Dictionary<string, string> columnValue = new Dictionary<string, string>();
            columnValue["Data"] = itemData.SaveData();
            this.DB.Update("AccountItem", columnValue, string.Format("_id = {0}", itemData.Id));
        }

        public void Delete(ItemData itemData)
        {
            this.DB.Delete("AccountItem", string.Format("_id = {0}", itemData.Id));
        }

        public void Insert(ItemData itemData)
        {
            Dictionary<string, string> columnValue = new Dictionary<string, string>();
            columnValue["Data"] = itemData.SaveData();
            this.DB.Insert("AccountItem", columnValue);
            // The highest _id after the insert is taken as the new item's key and is used by later
            // Update and Delete calls.
            DataTable tblItem = this.DB.GetDataTable("SELECT Max(_id) FROM AccountItem");
            itemData.Id = long.Parse(tblItem.Rows[0][0].ToString());
        }
    }
}
