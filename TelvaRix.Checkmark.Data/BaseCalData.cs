/*
 * Holds the shared fields of a checklist or task record and converts them to and from the
 * attributes of one XML element. ReadXmlString passes each attribute of the element to
 * ReadAttribute. ReadAttribute sets the matching property, and keeps any attribute it does not
 * recognize in _mapAttribToValue. WriteXmlString writes the known properties and then those kept
 * attributes, so unrecognized data survives a read-write round trip. GetDueDateDisplayText and
 * GetProgressText build display strings from EndDate/EndTime and from the item counts.
 */
using System;
using System.Xml;
using TelvaRix.Checkmark.Models.Settings;
using TelvaRix.Utilities;

namespace TelvaRix.Checkmark.Data
{
	public abstract class BaseCalData
	{
		public ChecklistDataActionInfo mActionInfo;
		public ChecklistDataAlarmInfo mAlarmInfo;
		public ChecklistDataRepeatInfo mRepeatInfo;


		/// <summary>
		/// Holds the attributes ReadAttribute does not recognize, by name, in first-seen order.
		/// WriteXmlString emits them after the known ones.
		/// </summary>
		protected System.Collections.Specialized.OrderedDictionary _mapAttribToValue;

		// ================= Public Properties ======================

		public enumItemType ItemType { get; set; }
		public long ID { get; set; }
		public string Title { get; set; }
		public int Group { get; set; }
		public int Priority { get; set; }
		public string Note { get; set; }
		
		#region ActiveInfo
		public ActiveTypes ActiveType { get; set; }
        public bool IsDeleted { get; set; }		
		/// <summary>
		/// Derived from ActiveType alone, so an item becomes a favorite only by setting ActiveType
		/// to Favorites.
		/// </summary>
		public bool IsFavorite
		{
			get { return ActiveType == ActiveTypes.Favorites; }
		}
		
		public enum ActiveTypes : int
		{
			Inactive = 0,
			Active = 1,
			Favorites = 2
		}

		#endregion ActiveInfo
		
		#region Action
		public string StartDate { get; set; }
        public string StartTime { get; set; }
        public string FinishDate { get; set; }
        public string FinishTime { get; set; }
        public string EndDate { get; set; }
        public string EndTime { get; set; }
		
		#endregion Action

		public long UpdatedDate { get; set; }
		
		#region Progress
		public long TotalItem { get; set; }
		public long TotalCheckedItem { get; set; }
		
		#endregion Progress
		
		#region Undocumented
		
		public long ParentID { get; set; }
		public enumRowState RowState { get; set; }
		public string DetailXml { get; set; }
		
		#endregion Undocumented

		public BaseCalData()
		{
			// An ID of -1 marks an item that is not yet stored. ChecklistData.SaveData inserts
			// rather than updates when ID is not positive.
			ID = -1;
			ItemType = enumItemType.CHECKLIST;
			Title = string.Empty;
			Group = GroupModels.GROUP_DEFAULT;
			Priority = PriorityModels.PRIORITY_NONE;
			Note = string.Empty;
			ActiveType = ActiveTypes.Active;
			IsDeleted = false;
			StartDate = StartTime = string.Empty;
			FinishDate = FinishTime = string.Empty;
			EndDate = EndTime = string.Empty;
			// The creation time stamps UpdatedDate. A later read of an UpdatedDate attribute
			// overwrites it.
			UpdatedDate = DateTimeUtils.GetCurrentTimeInMilliseconds();
			TotalItem = 0;
			TotalCheckedItem = 0;
			ParentID = -1;
			
			mActionInfo = new ChecklistDataActionInfo();
			mAlarmInfo = new ChecklistDataAlarmInfo();
			mRepeatInfo = new ChecklistDataRepeatInfo();

			RowState = enumRowState.UNCHANGED;
			_mapAttribToValue = new System.Collections.Specialized.OrderedDictionary();		
		}
		
		/// <summary>
		/// Attributes are applied in document order. A value that fails to parse throws and ends
		/// the loop, and the attributes before it stay applied.
		/// </summary>
		public void ReadXmlString(System.Xml.XmlNode node)
		{
			XmlAttributeCollection attribs = node.Attributes;
			foreach(XmlAttribute attrib in attribs)
			{
				ReadAttribute(attrib);
			}
		}
		
		protected void ReadAttribute(XmlAttribute attrib)
		{
			string name = attrib.Name;
			if(name == "Type"){
				// Only 0 maps to CHECKLIST; any other integer yields TASK.
				ItemType = int.Parse(attrib.Value) == 0 ? enumItemType.CHECKLIST : enumItemType.TASK;
			}else if(name == "Title"){
				Title = attrib.Value;
			}else if(name == "Note"){
				Note = attrib.Value;
			}else if(name == "CategoryId"){
				Group = int.Parse(attrib.Value);
			}else if(name == "Priority"){
				Priority = int.Parse(attrib.Value);
			}else if(name == "ActiveType"){
				ActiveType = (ActiveTypes)int.Parse(attrib.Value);
			}else if(name == "StartDate"){
				StartDate = attrib.Value;
			}else if(name == "StartTime"){
				StartTime = attrib.Value;
			}else if(name == "FinishDate"){
				FinishDate = attrib.Value;
			}else if(name == "FinishTime"){
				FinishTime = attrib.Value;
			}else if(name == "EndDate"){
				EndDate = attrib.Value;
			}else if(name == "EndTime"){
				EndTime = attrib.Value;
			}else if(name == "UpdatedDate"){
				UpdatedDate = long.Parse(attrib.Value);
			}else if(name == "AlarmInfo"){
				mAlarmInfo.ReadFromXmlString(attrib.Value);
			}else if(name == "Repeat"){
				mRepeatInfo.ReadFromXmlString(attrib.Value);
			}else if(name == "IsDeleted"){
				IsDeleted = bool.Parse(attrib.Value);
			}else if(name == "TotalItem"){
				TotalItem = int.Parse(attrib.Value);
			}else if(name == "TotalCheckedItem"){
				TotalCheckedItem = int.Parse(attrib.Value);
			}else{
				// The indexer adds the name if it is absent and replaces the value if it is
				// present. A repeated name therefore keeps its first position.
				_mapAttribToValue[attrib.Name] = attrib.Value;
			}
		}
		
		public void WriteXmlString(XmlWriter writer)
		{
			writer.WriteAttributeString("Type", ((int)ItemType).ToString());
			writer.WriteAttributeString("Title", Title);
			writer.WriteAttributeString("Note", Note);
			writer.WriteAttributeString("CategoryId", Group.ToString());
			writer.WriteAttributeString("Priority", Priority.ToString());
			writer.WriteAttributeString("ActiveType", ((int)ActiveType).ToString());
			writer.WriteAttributeString("StartDate", StartDate);
			writer.WriteAttributeString("StartTime", StartTime);
			writer.WriteAttributeString("FinishDate", FinishDate);
			writer.WriteAttributeString("FinishTime", FinishTime);
			writer.WriteAttributeString("EndDate", EndDate);
			writer.WriteAttributeString("EndTime", EndTime);
			
			// Writes the current time, not the UpdatedDate property, so each save records when it
			// was written.
			writer.WriteAttributeString("UpdatedDate", DateTimeUtils.GetCurrentTimeInMilliseconds().ToString());

			writer.WriteAttributeString("AlarmInfo", mAlarmInfo.WriteToXmlString());
			writer.WriteAttributeString("Repeat", mRepeatInfo.WriteToXmlString());
			
			// Lower-cased to "true"/"false"; bool.Parse on read accepts either case.
			writer.WriteAttributeString("IsDeleted", IsDeleted.ToString().ToLower());
			writer.WriteAttributeString("TotalItem", TotalItem.ToString());
			writer.WriteAttributeString("TotalCheckedItem", TotalCheckedItem.ToString());
			foreach(string strKey in _mapAttribToValue.Keys){
				writer.WriteAttributeString(strKey, _mapAttribToValue[strKey] as string);
			}
		}
		
		// ================= Public Functions ======================
		
		public string GetDueDateDisplayText()
		{
			// With no EndDate there is no due text. Otherwise the date falls into the first
			// matching band relative to today: before today, today, tomorrow, two to seven days
			// ahead, or later. With today as the 10th, an EndDate of the 12th gives "In a Week:
			// ..." and the 18th gives "Future: ...".
			if(!string.IsNullOrEmpty(EndDate))
			{
				DateTime now = DateTime.Today;				
				DateTime dt = DateTimeUtils.ConvertFromDateFormatDetail(EndDate);
				if(dt.Date < now.Date){
					return "Past Due: " + DateTimeUtils.GetDateTimeForDisplay(EndDate, EndTime);
				}else if(dt.Date == now.Date){
					return "Today: " + DateTimeUtils.GetDateTimeForDisplay(EndDate, EndTime);
				}
				
				DateTime tomorrow = now.AddDays(1);
				if(dt.Date == tomorrow.Date){
					return "Tomorrow: " + DateTimeUtils.GetDateTimeForDisplay(EndDate, EndTime);
				}
				
				DateTime nextWeek = now.AddDays(7);
				if(dt.Date > tomorrow.Date && dt.Date <= nextWeek.Date){
					return "In a Week: " + DateTimeUtils.GetDateTimeForDisplay(EndDate, EndTime);
				}
				
				return "Future: " + DateTimeUtils.GetDateTimeForDisplay(EndDate, EndTime);
			}
			
			return string.Empty;
		}

		public string GetProgressText()
		{
			if(ItemType == enumItemType.TASK){
				// Task has no Progress. Hence, Empty is returned.
			    return string.Empty;
			}
			
			// Padded with five spaces on each side; 3 of 5 items checked gives "     3/5     ".
			return string.Format("     {0}/{1}     ", TotalCheckedItem, TotalItem);
		}

	}
}
