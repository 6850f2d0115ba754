using System.Text;
using System.Xml;

namespace TelvaRix.Checkmark.Data
{
	/// <summary>
	/// Writes a checklist tree as the list XML that ChecklistReader reads.
	/// </summary>
	public class ChecklistWriter
	{
		public string WriteChecklistData(ChecklistNode root)
		{
			StringBuilder strBuilder = new StringBuilder();
			XmlWriter writer = XmlWriter.Create(strBuilder);
			writer.WriteStartDocument();
			writer.WriteStartElement(ChecklistReader.ELEMENT_ROOT);
			root.data.WriteXmlString(writer);
			WriteChildren(writer, root);
			writer.WriteEndElement();
			writer.WriteEndDocument();

			// Close flushes the writer. The builder is incomplete until this call.
			writer.Close();

			return strBuilder.ToString();
		}

		private void WriteChildren(XmlWriter writer, TreeNode<BaseItemData> node)
		{
			foreach(TreeNode<BaseItemData> child in node.getChildren())
			{
				writer.WriteStartElement(ChecklistReader.ELEMENT_ITEM);
				child.data.WriteXmlString(writer);
				WriteChildren(writer, child);
				writer.WriteEndElement();
			}
		}
	}
}
