/*
 * Keeps a task item as only its type, task id and tick state: the reader picks this class from
 * Type "2", ReadAttribute parses ItemId and Checked, and WriteAttribute writes the three names
 * that GetEditableAttribs lists.
 */
using System.Xml;
using System.Collections.Specialized;

namespace TelvaRix.Checkmark.Data
{
	/// <summary>
	/// An item of a checklist that stands for a task, kept by the task's id in "ItemId"; written
	/// with Type "2".
	/// </summary>
	public class TaskItemData : ChecklistItemData
	{
		public override ChecklistNode.ItemType GetItemType()
		{
			return ChecklistNode.ItemType.TaskItem;
		}

		public override bool ReadAttribute(XmlAttribute attrib)
		{
			string name = attrib.Name;
			if(name == ITEMDATA_ITEMID){
				// long.Parse throws FormatException for a non-numeric id and OverflowException for
				// one outside the range of long.
				Id = long.Parse(attrib.Value);
			}else if(name == "Checked"){
				ReadChecked(attrib.Value);
			}else{
				return false;
			}
			return true;
		}

		public override void GetEditableAttribs(OrderedDictionary odict)
		{
			odict.Add(ITEMDATA_TYPE, null);
			odict.Add(ITEMDATA_ITEMID, null);
			odict.Add("Checked", null);
		}

		public override bool WriteAttribute(XmlWriter xmlWriter, string strName)
		{
			if(strName == ITEMDATA_TYPE){
				xmlWriter.WriteAttributeString(ITEMDATA_TYPE, "2");
			}else if(strName == ITEMDATA_ITEMID){
				xmlWriter.WriteAttributeString(ITEMDATA_ITEMID, Id.ToString());
			}else if(strName == "Checked"){
				xmlWriter.WriteAttributeString("Checked", ItemState.Checked.ToString());
			}else{
				return false;
			}
			return true;
		}
	}
}
