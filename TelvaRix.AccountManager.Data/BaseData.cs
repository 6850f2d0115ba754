using System.Text;
using System.Xml;

namespace TelvaRix.AccountManager.Data
{
    /// <summary>
    /// Data kept as one XML string in a row's Data column: a root element named by the class,
    /// whose attributes and children each subclass reads and writes.
    /// </summary>
    public abstract class BaseData
    {
        #region Public Methods

        /// <summary>
        /// Empty or malformed text throws from LoadXml.
        /// </summary>
        public void LoadData(string strData)
        {
            XmlDocument doc = new XmlDocument();
            // No external entities or DTDs are resolved from the stored text.
            doc.XmlResolver = null;
            doc.LoadXml(strData);
            ReadXml(doc.DocumentElement);
        }

        public string SaveData()
        {
            StringBuilder strBuilder = new StringBuilder();
            XmlWriter writer = XmlWriter.Create(strBuilder);
            writer.WriteStartDocument();
            writer.WriteStartElement(GetType().Name);

            WriteXml(writer);

            writer.WriteEndElement();
            writer.WriteEndDocument();
            // Close flushes the writer; the builder is incomplete until then.
            writer.Close();

            return strBuilder.ToString();
        }

        #endregion

        #region Helpers

        protected abstract void ReadXml(XmlElement element);

        protected abstract void WriteXml(XmlWriter writer);

        #endregion
    }
}
