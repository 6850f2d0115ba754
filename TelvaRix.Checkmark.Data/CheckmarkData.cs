/*
 * Opens a database file, then fills the record manager and the group settings from it, in that
 * order. A null path loads nothing.
 */
using System.Data;
using TelvaRix.Checkmark.Models.Settings;

namespace TelvaRix.Checkmark.Data
{
	public class CheckmarkData
	{
		public CheckmarkData()
		{
		}
		
		public void LoadDB(string strDBFilePath)
		{
			if(strDBFilePath == null){
				return;
			}

			CheckmarkDatabase db = CheckmarkDatabase.GetInstance();
			db.LoadDatabaseFile(strDBFilePath);
			
			DataTable checklistTable = db.GetChecklistTable();
			ChecklistDataManager calDataManager = ChecklistDataManager.GetInstance();
			calDataManager.LoadData(checklistTable);
			
			SettingsModel settingsModel = SettingsModel.GetInstance();
			settingsModel.LoadData(db.GetGroupTable());
		}
    }
}
