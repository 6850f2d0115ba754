/*
 * Keeps every loaded record in memory in one process-wide instance, in a list for order and a map
 * for lookup by ID. Records are created, changed or deleted by setting RowState. Save then pushes
 * each pending change to the database and resets the state.
 */
using System.Data;
using System.Collections.Generic;

namespace TelvaRix.Checkmark.Data
{
	public class ChecklistDataManager
	{
		public List<ChecklistData> mlstData;
		private Dictionary<long, ChecklistData> mIDToCalDataMap;
		
		private static ChecklistDataManager mInstance;
		public static ChecklistDataManager GetInstance()
		{
			if(mInstance == null){
				mInstance = new ChecklistDataManager();
			}
			return mInstance;
		}
		
		/// <summary>
		/// Unsaved items get IDs counting down from -1, so they never collide with each other or
		/// with positive database ids.
		/// </summary>
		private long mNextID = -1;
		
		private ChecklistDataManager()
		{
			mlstData = new List<ChecklistData>();
			mIDToCalDataMap = new Dictionary<long, ChecklistData>();
		}
		
		public BaseCalData GetDataByID(long nID)
		{
			// An ID that is not in the map throws KeyNotFoundException.
			return mIDToCalDataMap[nID];
		}
		
		public void LoadData(DataTable dt)
		{
			mlstData.Clear();
			mIDToCalDataMap.Clear();
			
			foreach(DataRow row in dt.Rows)
			{
				ChecklistData data = new ChecklistData();
				data.LoadData(row);
				mlstData.Add(data);
				// If two rows share an ID, the map keeps the later one while the list holds both.
				mIDToCalDataMap[data.ID] = data;
			}
		}
		
		public BaseCalData NewChecklistData(bool bIsChecklist)
		{
			ChecklistData data = new ChecklistData();
			data.ItemType = bIsChecklist ? enumItemType.CHECKLIST : enumItemType.TASK;
			data.Title = bIsChecklist ? "New Checklist" : "New Task";
			data.ID = mNextID;
			data.TotalItem = bIsChecklist ? 0 : 1;
			data.RowState = enumRowState.NEW;
			
			mlstData.Add(data);
			mIDToCalDataMap[data.ID] = data;
			
			mNextID -= 1;
			return data;
		}
		
		public void DeleteItem(BaseCalData calData, bool bFromDB)
		{
			// With bFromDB set, the next Save removes the row. Otherwise the item is soft-deleted
			// by setting IsDeleted, and Save writes it back as a modification.
			if(bFromDB){
				calData.RowState = enumRowState.DELETED;
			}else{
				calData.RowState = enumRowState.MODIFIED;
				calData.IsDeleted = true;
			}
		}

		public void Save()
		{
			List<ChecklistData> lstToRemove = new List<ChecklistData>();
			
			foreach(ChecklistData data in mlstData)
			{
				switch(data.RowState)
				{
					case enumRowState.MODIFIED:
						data.SaveData();
						data.RowState = enumRowState.UNCHANGED;
						break;
					case enumRowState.NEW:
						// Saving gives the item its database id, and the map is keyed by it from now on.
						mIDToCalDataMap.Remove(data.ID);
						data.SaveData();
						mIDToCalDataMap[data.ID] = data;
						data.RowState = enumRowState.UNCHANGED;
						break;
					case enumRowState.DELETED:
						CheckmarkDatabase.GetInstance().DeleteChecklist(data);
						lstToRemove.Add(data);
						break;
				}
			}
			
			// Removal waits until after the loop because changing mlstData inside the foreach
			// above would throw.
			foreach(ChecklistData data in lstToRemove)
			{
				mIDToCalDataMap.Remove(data.ID);
				mlstData.Remove(data);
			}
		}

		public bool IsModified()
		{
			foreach(BaseCalData data in mlstData){
				if(data.RowState != enumRowState.UNCHANGED){
					return true;
				}
			}
			return false;
		}
	}
}
