using System.Xml;

namespace TelvaRix.AccountManager.Data
{
    /// <summary>
    /// One field of a group's layout, kept as a Field element of the group's Data.
    /// </summary>
    public class LayoutData
    {
        public enum ControlTypes
        {
            Text = 0,
            DateTime = 1
        }

        /// <summary>
        /// The edit box of a Text field.
        /// </summary>
        public enum EditBoxTypes
        {
            Normal = 0,
            Password = 1
        }

        #region Public Member

        public string ID { get; set; }
        public string Label { get; set; }
        public ControlTypes Type { get; set; }
        /// <summary>
        /// Used by Text fields only.
        /// </summary>
        public EditBoxTypes Subtype { get; set; }
        /// <summary>
        /// Lines of a Text field's editor.
        /// </summary>
        public int Line { get; set; }
        /// <summary>
        /// For a DateTime field, the format of its date editor; empty for the default.
        /// </summary>
        public string Values { get; set; }

        #endregion

        #region Construction

        public LayoutData()
        {
            this.ID = System.Guid.NewGuid().ToString();
            this.Label = string.Empty;
            this.Type = ControlTypes.Text;
            this.Subtype = EditBoxTypes.Normal;
            this.Line = 1;
            this.Values = string.Empty;
        }

        #endregion

        #region Internal Methods

        internal void ReadXml(XmlElement element)
        {
            this.ID = element.GetAttribute("ID");
            this.Label = element.GetAttribute("Label");
            this.Type = (ControlTypes)int.Parse(element.GetAttribute("Type"));
            this.Subtype = (EditBoxTypes)int.Parse(element.GetAttribute("Subtype"));
            this.Line = int.Parse(element.GetAttribute("Line"));
            this.Values = element.GetAttribute("Values");
        }

        internal void WriteXml(XmlWriter writer)
        {
            writer.WriteAttributeString("ID", this.ID);
            writer.WriteAttributeString("Label", this.Label);
            writer.WriteAttributeString("Type", ((int)this.Type).ToString());
            writer.WriteAttributeString("Subtype", ((int)this.Subtype).ToString());
            writer.WriteAttributeString("Line", this.Line.ToString());
            writer.WriteAttributeString("Values", this.Values);
        }

        #endregion
    }
}
