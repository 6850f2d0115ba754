using System;
using System.Xml;

namespace TelvaRix.Checkmark.Data
{
	/// <summary>
	/// Reads the list XML of a checklist: a "Checklist" element for the root, holding one "Item"
	/// element per child in order, nested as the tree is.
	/// </summary>
	public class ChecklistReader
	{
		internal const string ELEMENT_ROOT = "Checklist";
		internal const string ELEMENT_ITEM = "Item";

		/// <summary>
		/// An empty string gives a root with no children.
		/// </summary>
		public ChecklistNode ReadListData(string strXml)
		{
			ChecklistNode root = new ChecklistNode(ChecklistNode.ItemType.Root);
			if(string.IsNullOrEmpty(strXml)){
				return root;
			}

			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.LoadXml(strXml);
			root.data.ReadXmlString(doc.DocumentElement);
			ReadChildren(doc.DocumentElement, root);

			return root;
		}

		private void ReadChildren(XmlNode parent, ChecklistNode node)
		{
			foreach(XmlNode child in parent.SelectNodes(ELEMENT_ITEM))
			{
				ChecklistNode childNode = new ChecklistNode(GetItemType(child));
				childNode.data.ReadXmlString(child);
				ReadChildren(child, childNode);
				node.addChild(childNode);
			}
		}

		/// <summary>
		/// Type "0" is a category, "1" a simple item and "2" a task item; anything else throws.
		/// </summary>
		private ChecklistNode.ItemType GetItemType(XmlNode node)
		{
			string strType = (node as XmlElement).GetAttribute(BaseItemData.ITEMDATA_TYPE);
			switch(strType)
			{
				case "0":
					return ChecklistNode.ItemType.Category;
				case "1":
					return ChecklistNode.ItemType.SimpleItem;
				case "2":
					return ChecklistNode.ItemType.TaskItem;
				default:
					throw new FormatException("Unknown checklist item type: " + strType);
			}
		}
	}
}
