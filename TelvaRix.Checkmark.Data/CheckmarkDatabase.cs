/*
 * Wraps one SQLite database in a process-wide instance and maps records to rows of the Checklist
 * table. LoadDatabaseFile must run before any other method, since mDB stays null until then.
 */
using System.Data;
using System.Collections.Generic;
using TelvaRix.Data.Database;

namespace TelvaRix.Checkmark.Data
{
	public class CheckmarkDatabase
	{
		private SQLiteDatabase mDB;
		
		private static CheckmarkDatabase _instance;
		public static CheckmarkDatabase GetInstance()
		{
			if(_instance == null){
				_instance = new CheckmarkDatabase();
			}
			return _instance;
		}
		
		private CheckmarkDatabase()
		{
		}
		
		public void LoadDatabaseFile(string strFile)
		{
			mDB = new SQLiteDatabase(strFile);
		}
		
		public DataTable GetChecklistTable()
		{
			return mDB.GetDataTable("SELECT * FROM Checklist");
		}

		public DataTable GetGroupTable()
		{
			return mDB.GetDataTable("SELECT * FROM ChecklistCategory");
		}

		public void UpdateChecklist(ChecklistData calData)
		{
            Dictionary<string, string> updateValues = new Dictionary<string,string>();
			updateValues["Detail"] = calData.DetailXml;
			updateValues["Data"] = calData.ListDataXml;

			// Only the Detail and Data columns change; the row's other columns keep the values set
			// at insert.
			mDB.Update("Checklist", updateValues, string.Format("_id = {0}", calData.ID));
		}
		
		public void DeleteChecklist(ChecklistData calData)
		{
			// Deletes the row whose _id equals the record's ID.
			mDB.Delete("Checklist", string.Format("_id = {0}", calData.ID));
		}

		public long InsertChecklist(ChecklistData calData)
		{
			Dictionary<string, string> updateValues = new Dictionary<string,string>();
			updateValues["Title"] = calData.Title;
			updateValues["Type"] = ((int)calData.ItemType).ToString();
			// Apart from Title and Type, these columns get fixed zero or empty values. The
			// record's content travels in the Detail and Data XML.
			updateValues["ActionType"] = "0";
			updateValues["Category"] = "0";
			updateValues["Frequency"] = "0";
			updateValues["Priority"] = "0";
			updateValues["Note"] = string.Empty;
			updateValues["StartDate"] = string.Empty;
			updateValues["EndDate"] = string.Empty;
			updateValues["ActiveType"] = "0";
			updateValues["IsDeleted"] = "0";
			updateValues["TotalItem"] = "0";
			updateValues["TotalCheckedItem"] = "0";
			updateValues["AlarmTime"] = "0";

			updateValues["Detail"] = calData.DetailXml;
			updateValues["Data"] = calData.ListDataXml;
			
			mDB.Insert("Checklist", updateValues);
			// The new row's id is taken as the largest _id in the table after the insert.
			DataTable dt = mDB.GetDataTable("SELECT Max(_id) FROM Checklist");
			
			return long.Parse(dt.Rows[0][0].ToString());
		}

	}
}
