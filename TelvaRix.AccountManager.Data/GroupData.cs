using System.Collections.Generic;
using System.Xml;

namespace TelvaRix.AccountManager.Data
{
    /// <summary>
    /// One account group: its title, icon and field layout in its Data, and the items loaded
    /// under it.
    /// </summary>
    public class GroupData : BaseAccountData
    {
        #region Public Member

        public string Title { get; set; }
        /// <summary>
        /// Id of the group's icon; 0 for a new group.
        /// </summary>
        public int Image { get; set; }
        public LayoutDataMgr LayoutDataMgr { get; private set; }
        /// <summary>
        /// The items are not part of the group's Data: each is a row of AccountItem.
        /// </summary>
        public List<ItemData> ItemDataList { get; private set; }

        #endregion

        #region Construction

        public GroupData()
        {
            this.Title = string.Empty;
            this.Image = 0;
            this.LayoutDataMgr = new LayoutDataMgr(this);
            this.ItemDataList = new List<ItemData>();
        }

        #endregion

        #region Helpers

        protected override void ReadXml(XmlElement element)
        {
            base.ReadXml(element);
            this.Title = element.GetAttribute("Title");
            this.Image = element.HasAttribute("Image") ? int.Parse(element.GetAttribute("Image")) : 0;
            this.LayoutDataMgr.LayoutDataList.Clear();
            foreach (XmlElement field in element.GetElementsByTagName("Field"))
            {
                LayoutData layout = new LayoutData();
                layout.ReadXml(field);
                this.LayoutDataMgr.LayoutDataList.Add(layout);
            }
        }

        protected override void WriteXml(XmlWriter writer)
        {
            base.WriteXml(writer);
            writer.WriteAttributeString("Title", this.Title);
            writer.WriteAttributeString("Image", this.Image.ToString());
            foreach (LayoutData layout in this.LayoutDataMgr.LayoutDataList)
            {
                writer.WriteStartElement("Field");
                layout.WriteXml(writer);
                writer.WriteEndElement();
            }
        }

        #endregion
    }
}
