using System.Collections.Generic;
using System.Text;
using System.Xml;

namespace TelvaRix.Checkmark.Data
{
	public enum AlarmTypes
	{
		NONE = 0,
		ABSOLUTE = 1,
		RELATIVE = 2
	}

	/// <summary>
	/// ChecklistDataAlarmItem indexes its DATETYPE arrays by these values, so the order must stay.
	/// </summary>
	public enum AlarmDateTypes
	{
		MINUTES = 0,
		HOURS = 1,
		DAYS = 2,
		WEEKS = 3
	}

	/// <summary>
	/// The alarms of a checklist or task, kept in its "AlarmInfo" attribute as one "AlarmInfo"
	/// element holding an "Alarm" element per item. An empty value means no alarm.
	/// </summary>
	public class ChecklistDataAlarmInfo
	{
		private List<ChecklistDataAlarmItem> mlstAlarmItem;

		public ChecklistDataAlarmInfo()
		{
			mlstAlarmItem = new List<ChecklistDataAlarmItem>();
		}

		/// <summary>
		/// Replaces the items held with the ones in strXml.
		/// </summary>
		public void ReadFromXmlString(string strXml)
		{
			mlstAlarmItem.Clear();
			if(string.IsNullOrEmpty(strXml)){
				return;
			}

			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.LoadXml(strXml);
			foreach(XmlNode node in doc.DocumentElement.SelectNodes("Alarm"))
			{
				ChecklistDataAlarmItem item = new ChecklistDataAlarmItem();
				item.ReadFromXmlString(node);
				mlstAlarmItem.Add(item);
			}
		}

		public string WriteToXmlString()
		{
			if(mlstAlarmItem.Count == 0){
				return string.Empty;
			}

			StringBuilder strBuilder = new StringBuilder();
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.OmitXmlDeclaration = true;
			XmlWriter writer = XmlWriter.Create(strBuilder, settings);
			writer.WriteStartElement("AlarmInfo");
			foreach(ChecklistDataAlarmItem item in mlstAlarmItem)
			{
				writer.WriteStartElement("Alarm");
				item.WriteXmlString(writer);
				writer.WriteEndElement();
			}
			writer.WriteEndElement();
			writer.Close();

			return strBuilder.ToString();
		}

		/// <summary>
		/// Items of type NONE do not count.
		/// </summary>
		public bool HasAlarm()
		{
			foreach(ChecklistDataAlarmItem item in mlstAlarmItem){
				if(item.Type != AlarmTypes.NONE){
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// The items' texts joined by ", ", for example "30 mins before due date, 1 hours before
		/// due date".
		/// </summary>
		public string GetInfoText()
		{
			List<string> lstText = new List<string>();
			foreach(ChecklistDataAlarmItem item in mlstAlarmItem){
				string strText = item.GetInfoText();
				if(strText.Length > 0){
					lstText.Add(strText);
				}
			}
			return string.Join(", ", lstText);
		}
	}
}
