using System.Collections.Generic;
using System.Xml;

namespace TelvaRix.AccountManager.Data
{
    /// <summary>
    /// One account item: its title and one value per field of its group's layout.
    /// </summary>
    public class ItemData : BaseAccountData
    {
        #region Public Member

        /// <summary>
        /// The Guid of the item's group.
        /// </summary>
        public string Group { get; set; }
        public string Title { get; set; }
        /// <summary>
        /// Field values keyed by the LayoutData.ID of their field; a field with no entry has no
        /// value yet.
        /// </summary>
        public Dictionary<string, string> FieldValues { get; private set; }

        #endregion

        #region Construction

        public ItemData()
        {
            this.Group = string.Empty;
            this.Title = string.Empty;
            this.FieldValues = new Dictionary<string, string>();
        }

        #endregion

        #region Helpers

        protected override void ReadXml(XmlElement element)
        {
            base.ReadXml(element);
            this.Group = element.GetAttribute("Group");
            this.Title = element.GetAttribute("Title");
            this.FieldValues.Clear();
            foreach (XmlElement field in element.GetElementsByTagName("Field"))
            {
                this.FieldValues[field.GetAttribute("ID")] = field.GetAttribute("Value");
            }
        }

        protected override void WriteXml(XmlWriter writer)
        {
            base.WriteXml(writer);
            writer.WriteAttributeString("Group", this.Group);
            writer.WriteAttributeString("Title", this.Title);
            foreach (KeyValuePair<string, string> pair in this.FieldValues)
            {
                writer.WriteStartElement("Field");
                writer.WriteAttributeString("ID", pair.Key);
                writer.WriteAttributeString("Value", pair.Value);
                writer.WriteEndElement();
            }
        }

        #endregion
    }
}
