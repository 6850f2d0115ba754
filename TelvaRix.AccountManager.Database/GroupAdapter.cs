/*
 * Maps group objects to rows of the AccountGroup table, where each row holds an _id and a Data
 * text column that the group writes and reads through its own SaveData and LoadData. SaveData uses
 * the object's row state to choose Update, Insert or Delete. After a write it resets the state to
 * Unchanged, so saving the same object again writes nothing. Deleted groups are not removed from
 * memory here. Their Guid goes into the caller's list, and AccountManagerDB drops them after its
 * loop.
 */
using System;
using System.Collections.Generic;
using System.Data;
using TelvaRix.Data.Database;
using TelvaRix.AccountManager.Data;

namespace TelvaRix.AccountManager.Database
{
    public class GroupAdapter
    {
        public SQLiteDatabase DB{get;set;}

        public GroupAdapter()
        {

        }

        public void LoadData(AccountDataManager dataMgr)
        {
            DataTable tblGrp = this.GetTable();
            foreach (DataRow row in tblGrp.Rows)
            {
                GroupData grpData = new GroupData();
                grpData.Id = int.Parse(row["_id"].ToString());
                grpData.LoadData(row["Data"].ToString());
                // Groups are keyed by Guid, so a later row with the same Guid replaces the earlier
                // one in the dictionary.
                dataMgr.AccountGroupData[grpData.Guid] = grpData;
            }            
        }

        public void SaveData(GroupData grpData, List<string> lstGrpToDelete)
        {
            switch (grpData.RowState)
            { 
                case BaseAccountData.enumRowState.Changed:
                    this.Update(grpData);
                    grpData.RowState = BaseAccountData.enumRowState.Unchanged;
                    break;
                case BaseAccountData.enumRowState.New:
                    this.Insert(grpData);
                    grpData.RowState = BaseAccountData.enumRowState.Unchanged;
                    break;
                case BaseAccountData.enumRowState.Deleted:
                    this.Delete(grpData);
                    // The state stays Deleted, so the group remains marked until the caller
                    // removes it using this Guid.
                    lstGrpToDelete.Add(grpData.Guid);
                    break;
                case BaseAccountData.enumRowState.Unchanged:
                default:
                    break;
            }
        }

        public DataTable GetTable()
        {
            return this.DB.GetDataTable("SELECT * FROM AccountGroup");
        }

        public void Update(GroupData grpData)
        {
            Dictionary<string, string> columnValue = new Dictionary<string, string>();
            columnValue["Data"] = grpData.SaveData();
            // Update and Delete find the row by the Id that was set in LoadData or Insert.
            this.DB.Update("AccountGroup", columnValue, string.Format("_id = {0}", grpData.Id));
        }

        public void Delete(GroupData grpData)
        {
            this.DB.Delete("AccountGroup", string.Format("_id = {0}", grpData.Id));
        }

        public void Insert(GroupData grpData)
        {
            Dictionary<string, string> columnValue = new Dictionary<string, string>();
            columnValue["Data"] = grpData.SaveData();
            this.DB.Insert("AccountGroup", columnValue);
            // The new row's key is learned by reading the highest _id after the insert. For
            // example, if existing rows are 1 to 4 and the new row gets 5, Max returns 5, and
            // later updates and deletes use that Id.
            DataTable tblGrp = this.DB.GetDataTable("SELECT Max(_id) FROM AccountGroup");
            grpData.Id = long.Parse(tblGrp.Rows[0][0].ToString());
        }
    }
}
