using System.Xml;

namespace TelvaRix.AccountManager.Data
{
    /// <summary>
    /// The settings of an account file, kept in the Data of its Setting row as
    /// &lt;SettingData MasterPassword="..." /&gt;.
    /// </summary>
    public class SettingData : BaseData
    {
        #region Public Member

        /// <summary>
        /// The Setting row's _id.
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// Null when the settings hold no master password entry; empty when no password is set
        /// yet.
        /// </summary>
        public string MasterPassword { get; set; }

        #endregion

        #region Helpers

        protected override void ReadXml(XmlElement element)
        {
            this.MasterPassword = element.HasAttribute("MasterPassword") ? element.GetAttribute("MasterPassword") : null;
        }

        protected override void WriteXml(XmlWriter writer)
        {
            if (this.MasterPassword != null)
            {
                writer.WriteAttributeString("MasterPassword", this.MasterPassword);
            }
        }

        #endregion
    }
}
