namespace TelvaRix.AccountManager.Data
{
    /// <summary>
    /// The settings of the open account file, shared by the database and the desktop.
    /// </summary>
    public class SettingDataManager
    {
        #region Private Member

        private static SettingDataManager _instance = null;

        #endregion

        #region Public Member

        public SettingData Data { get; private set; }

        #endregion

        #region Static Member

        public static SettingDataManager GetInstance()
        {
            if (_instance == null)
            {
                _instance = new SettingDataManager();
            }
            return _instance;
        }

        #endregion

        #region Construction

        private SettingDataManager()
        {
            this.Data = new SettingData();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// True when the settings read from the file hold the master password entry.
        /// </summary>
        public bool HasMasterPassword()
        {
            return this.Data.MasterPassword != null;
        }

        public bool IsMasterPasswordSet()
        {
            return !string.IsNullOrEmpty(this.Data.MasterPassword);
        }

        #endregion
    }
}
