using System.Xml;

namespace TelvaRix.AccountManager.Data
{
    /// <summary>
    /// A group or item: one row of its table, identified in memory by its Guid (kept in its Data)
    /// and in the file by the row's _id.
    /// </summary>
    public abstract class BaseAccountData : BaseData
    {
        public enum enumRowState
        {
            Unchanged,
            New,
            Changed,
            Deleted
        }

        #region Public Member

        public string Guid { get; set; }
        /// <summary>
        /// The row's _id; -1 until the record is inserted.
        /// </summary>
        public long Id { get; set; }
        public enumRowState RowState { get; set; }

        #endregion

        #region Construction

        protected BaseAccountData()
        {
            this.Guid = System.Guid.NewGuid().ToString();
            this.Id = -1;
            this.RowState = enumRowState.Unchanged;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Only an unchanged record becomes Changed; New and Deleted records keep their state, so
        /// they are still inserted or deleted on save.
        /// </summary>
        public void SetModified()
        {
            if (this.RowState == enumRowState.Unchanged)
            {
                this.RowState = enumRowState.Changed;
            }
        }

        #endregion

        #region Helpers

        protected override void ReadXml(XmlElement element)
        {
            this.Guid = element.GetAttribute("Guid");
        }

        protected override void WriteXml(XmlWriter writer)
        {
            writer.WriteAttributeString("Guid", this.Guid);
        }

        #endregion
    }
}
