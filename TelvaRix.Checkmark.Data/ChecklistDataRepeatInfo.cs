using System.Text;
using System.Xml;

namespace TelvaRix.Checkmark.Data
{
	/// <summary>
	/// How a checklist or task repeats, kept in its "Repeat" attribute as one "Repeat" element
	/// with a type and an interval, for example Type 2 and Interval 3 for every 3 weeks. An empty
	/// value means no repeat.
	/// </summary>
	public class ChecklistDataRepeatInfo
	{
		private enum RepeatTypes
		{
			NONE = 0,
			DAILY = 1,
			WEEKLY = 2,
			MONTHLY = 3,
			YEARLY = 4
		}

		/// <summary>
		/// Indexed by RepeatTypes, so the order must match that enum's values.
		/// </summary>
		private readonly string[] UNIT = {"", "day", "week", "month", "year"};

		private RepeatTypes mType;
		private int mInterval;

		public ChecklistDataRepeatInfo()
		{
			mType = RepeatTypes.NONE;
			mInterval = 1;
		}

		public void ReadFromXmlString(string strXml)
		{
			mType = RepeatTypes.NONE;
			mInterval = 1;
			if(string.IsNullOrEmpty(strXml)){
				return;
			}

			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.LoadXml(strXml);
			XmlElement element = doc.DocumentElement;
			// A missing or non-numeric Type or Interval throws FormatException.
			mType = (RepeatTypes)int.Parse(element.GetAttribute("Type"));
			mInterval = int.Parse(element.GetAttribute("Interval"));
		}

		public string WriteToXmlString()
		{
			if(!HasRepeat()){
				return string.Empty;
			}

			StringBuilder strBuilder = new StringBuilder();
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.OmitXmlDeclaration = true;
			XmlWriter writer = XmlWriter.Create(strBuilder, settings);
			writer.WriteStartElement("Repeat");
			writer.WriteAttributeString("Type", ((int)mType).ToString());
			writer.WriteAttributeString("Interval", mInterval.ToString());
			writer.WriteEndElement();
			writer.Close();

			return strBuilder.ToString();
		}

		public bool HasRepeat()
		{
			return mType != RepeatTypes.NONE;
		}

		/// <summary>
		/// For example "Every week", or "Every 3 weeks" for an interval of 3.
		/// </summary>
		public string GetInfoText()
		{
			if(!HasRepeat()){
				return string.Empty;
			}
			if(mInterval == 1){
				return "Every " + UNIT[(int)mType];
			}
			return "Every " + mInterval.ToString() + " " + UNIT[(int)mType] + "s";
		}
	}
}
