/*
 * Reads and writes the attributes of a simple checklist item one name at a time: ReadAttribute
 * stores a known attribute and returns false for any other, GetEditableAttribs lists the names
 * handled, and WriteAttribute writes one of them. Type is written as "1", which ChecklistReader
 * maps back to a simple item before this class reads anything.
 */
using System.Xml;
using System.Collections.Specialized;

namespace TelvaRix.Checkmark.Data
{
	/// <summary>
	/// A plain tickable item of a checklist; written with Type "1".
	/// </summary>
	public class SimpleItemData : NonChecklistItemData
	{
		public SimpleItemData()
		{
			ItemState = new CheckableItemState();
		}

		public override ChecklistNode.ItemType GetItemType()
		{
			return ChecklistNode.ItemType.SimpleItem;
		}

		public override bool ReadAttribute(XmlAttribute attrib)
		{
			string name = attrib.Name;
			if(name == ITEMDATA_TITLE){
				Title = attrib.Value;
			}else if(name == ITEMDATA_NOTE){
				Note = attrib.Value;
			}else if(name == ITEMDATA_DUEDATE){
				DueDate = attrib.Value;
			}else if(name == "Checked"){
				ReadChecked(attrib.Value);
			}else{
				// Type also lands here, because the reader has already used it to choose this
				// class.
				return false;
			}
			return true;
		}

		public override void GetEditableAttribs(OrderedDictionary odict)
		{
			odict.Add(ITEMDATA_TYPE, null);
			odict.Add(ITEMDATA_TITLE, null);
			odict.Add(ITEMDATA_NOTE, null);
			odict.Add(ITEMDATA_DUEDATE, null);
			odict.Add("Checked", null);
		}

		public override bool WriteAttribute(XmlWriter xmlWriter, string strName)
		{
			if(strName == ITEMDATA_TYPE){
				xmlWriter.WriteAttributeString(ITEMDATA_TYPE, "1");
			}else if(strName == ITEMDATA_TITLE){
				xmlWriter.WriteAttributeString(ITEMDATA_TITLE, Title);
			}else if(strName == ITEMDATA_NOTE){
				xmlWriter.WriteAttributeString(ITEMDATA_NOTE, Note);
			}else if(strName == ITEMDATA_DUEDATE){
				xmlWriter.WriteAttributeString(ITEMDATA_DUEDATE, DueDate);
			}else if(strName == "Checked"){
				// bool.ToString gives "True" or "False".
				xmlWriter.WriteAttributeString("Checked", ItemState.Checked.ToString());
			}else{
				return false;
			}
			return true;
		}
	}
}
