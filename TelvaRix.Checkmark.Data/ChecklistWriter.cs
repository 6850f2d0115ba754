using System.IO;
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
			// The text is stored as UTF-8 (a checklist file, an SQLite column), so its declaration
			// says utf-8.
			Utf8StringWriter strWriter = new Utf8StringWriter();
			XmlWriter writer = XmlWriter.Create(strWriter);
			writer.WriteStartDocument();
			writer.WriteStartElement(ChecklistReader.ELEMENT_ROOT);
			root.data.WriteXmlString(writer);
			WriteChildren(writer, root);
			writer.WriteEndElement();
			writer.WriteEndDocument();

			// Close flushes the writer. The text is incomplete until this call.
			writer.Close();

			return strWriter.ToString();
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

		private sealed class Utf8StringWriter : StringWriter
		{
			public override Encoding Encoding
			{
				get { return Encoding.UTF8; }
			}
		}
	}
}
