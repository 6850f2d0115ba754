/*
 * Describes one alarm as one of three forms: none, an absolute date and time, or a count of time
 * units before the due date. WriteXmlString and ReadFromXmlString store it as attributes of an XML
 * node. GetInfoText renders it for display.
 */
using System;
using System.Xml;
using TelvaRix.Utilities;


namespace TelvaRix.Checkmark.Data
{
	public class ChecklistDataAlarmItem
	{
		public AlarmTypes Type { get; set; }
		public string AbsoluteDate { get; set; }
		public string AbsoluteTime { get; set; }

		//For Relative Type
		public int Number { get; set; }
		public AlarmDateTypes DateType { get; set; }

		public readonly string[] DATETYPE = {"minutes", "hours", "days", "weeks"};
		public readonly string[] DATETYPE_SHORT = {"mins", "hours", "days", "weeks"};

		public ChecklistDataAlarmItem()
		{
			ResetDefault();	
		}
		
		public void ResetDefault()
		{
			Type = AlarmTypes.NONE;
			AbsoluteDate = string.Empty;
			AbsoluteTime = string.Empty;

			// A new or reset alarm defaults to 30 MINUTES for the relative form.
			Number = 30;
			DateType = AlarmDateTypes.MINUTES;
		}
		
		public void Copy(ChecklistDataAlarmItem data)
		 {
		 	Type = data.Type;
		 	AbsoluteDate = data.AbsoluteDate;
		 	AbsoluteTime = data.AbsoluteTime;
		 	
		 	Number = data.Number;
		 	DateType = data.DateType;
		 }
		
		public void WriteXmlString(XmlWriter xmlWriter)
		{
			xmlWriter.WriteAttributeString("Type", ((int)Type).ToString());
			// NONE writes only Type. ABSOLUTE adds Date and Time, and any other type adds Number
			// and DateType.
			if(Type != AlarmTypes.NONE){
				if(Type == AlarmTypes.ABSOLUTE){
					xmlWriter.WriteAttributeString("Date", AbsoluteDate);
					xmlWriter.WriteAttributeString("Time", AbsoluteTime);
				}else{
					xmlWriter.WriteAttributeString("Number", Number.ToString());
					xmlWriter.WriteAttributeString("DateType", ((int)DateType).ToString());
				}
			}
		}
		
		/// <summary>
		/// Reads attributes by position, not by name, so it depends on WriteXmlString's order: Type
		/// first, then the two type-specific values. A node with no attributes leaves the item
		/// unchanged. The fields of the form not being read keep their earlier values.
		/// </summary>
		public void ReadFromXmlString(XmlNode node)
		{
			if(node.Attributes.Count == 0){
				return;
			}
			
			Type = (AlarmTypes)int.Parse(node.Attributes[0].Value);
			if(Type == AlarmTypes.NONE){
				return;
			}else if(Type == AlarmTypes.ABSOLUTE){
				AbsoluteDate = node.Attributes[1].Value;
				AbsoluteTime = node.Attributes[2].Value;
			}else{
				Number = int.Parse(node.Attributes[1].Value);
				DateType = (AlarmDateTypes)int.Parse(node.Attributes[2].Value);
			}			
		}

		public string GetInfoText()
		{
			switch(Type)
			{
				case AlarmTypes.NONE:
					return string.Empty;
					
				case AlarmTypes.ABSOLUTE:
					return DateTimeUtils.GetDateTimeForDisplay(AbsoluteDate, AbsoluteTime);
				
				case AlarmTypes.RELATIVE:
					// Indexes DATETYPE_SHORT by DateType's integer value, which must therefore lie
					// from 0 to 3. For example, Number 2 with a DateType value of 1 gives "2 hours
					// before due date".
					return Number.ToString() + " " + DATETYPE_SHORT[(int)DateType] + " before due date";
				
				default:
					return "";
			}
		}
	}
}
