/*
 * Extends the base record with a checklist item tree and ties both to a database row. LoadData
 * reads the row's _id, Detail and Data columns and parses Detail into the base properties.
 * SaveData first serializes those properties back into DetailXml, then updates or inserts the row.
 */
using System;
using System.Xml;
using System.Data;
using System.Text;

namespace TelvaRix.Checkmark.Data
{
	public class ChecklistData : BaseCalData
	{
		public ChecklistNode RootNode;

		public string ListDataXml { get; set; }

		public ChecklistData()
		{
			ItemType = enumItemType.CHECKLIST;
			ListDataXml = string.Empty;
		}
		
		/// <summary>
		/// The list tree is parsed at most once, on first call. Later changes to ListDataXml are
		/// not re-read while RootNode is set, so whoever writes ListDataXml sets RootNode too.
		/// </summary>
		public void LoadListData()
		{
			if(RootNode == null){
				ChecklistReader calReader = new ChecklistReader();
				RootNode = calReader.ReadListData(ListDataXml);
				
				RootItemData data = RootNode.data as RootItemData;
				// Links the tree's root back to this record, so the root node takes its title from
				// this record's Title.
				data.Data = this;
			}
		}
		
		public void SaveListData()
		{			
			ChecklistWriter writer = new ChecklistWriter();
			ListDataXml = writer.WriteChecklistData(RootNode);
		}

		public void LoadData(DataRow row)
		{
			ID = Convert.ToInt64(row["_id"].ToString());
			DetailXml = row["Detail"].ToString();
			ListDataXml = row["Data"].ToString();

			ReadFromXmlData(DetailXml);
		}
		
		public void SaveData()
		{
			WriteToXmlData();
			
			// A positive ID means the row already exists. A new item carries zero or a negative ID
			// and receives its database id from the insert.
			if(ID > 0){
				CheckmarkDatabase.GetInstance().UpdateChecklist(this);
			}else{
				ID = CheckmarkDatabase.GetInstance().InsertChecklist(this);
			}
		}
		
		// ================== Private Functions ===================
		
		private void ReadFromXmlData(string strDetail)
		{
			XmlDocument doc = new XmlDocument();
			// Turns off resolution of external resources while the XML is parsed.
			doc.XmlResolver = null;
			doc.LoadXml(strDetail);
			XmlNodeList nodeList = doc.GetElementsByTagName("DetailData");
			// Detail XML without a DetailData element leaves every property at its default.
			if(nodeList.Count < 1){
				return;
			}
			
			ReadXmlString(nodeList[0]);
		}
		
		private void WriteToXmlData()
		{
			StringBuilder strBuilder = new StringBuilder();
			XmlWriter writer = XmlWriter.Create(strBuilder);
			writer.WriteStartDocument();
			writer.WriteStartElement("DetailData");

			WriteXmlString(writer);

			writer.WriteEndElement();
			writer.WriteEndDocument();
			
			// Closing flushes the writer into the builder; reading the builder before this could
			// give incomplete text.
			writer.Close();
			
			DetailXml = strBuilder.ToString();
		}
	}
}
