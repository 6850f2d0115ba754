/*
 * Reads and writes the settings record in the Setting table through the manager's single Data
 * object. LoadData copies every row into that same object, so when there are several rows the last
 * one wins. SaveData only updates the row matching the stored Id and never inserts, so the row has
 * to exist already.
 */
using System.Collections.Generic;
using System.Data;
using TelvaRix.Data.Database;
using TelvaRix.AccountManager.Data;

namespace TelvaRix.AccountManager.Database
{
    public class SettingAdapter
    {
        public SQLiteDatabase DB{get;set;}

        public SettingAdapter()
        {

        }

        public void LoadData(SettingDataManager dataMgr)
        {
            DataTable tblSettingData = this.GetTable();
            foreach (DataRow row in tblSettingData.Rows)
            {
                dataMgr.Data.Id = int.Parse(row["_id"].ToString());
                dataMgr.Data.LoadData(row["Data"].ToString());
            }
        }

        public void SaveData(SettingDataManager dataMgr)
        {
            Dictionary<string, string> columnValue = new Dictionary<string, string>();
            columnValue["Data"] = dataMgr.Data.SaveData();
            // If no row has this Id, for example because the table was empty at load time, the
            // update matches nothing.
            this.DB.Update("Setting", columnValue, string.Format("_id = {0}", dataMgr.Data.Id));
        }

        public DataTable GetTable()
        {
            return this.DB.GetDataTable("SELECT * FROM Setting");
        }
    }
}
