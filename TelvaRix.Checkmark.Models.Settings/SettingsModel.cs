/*
 * Single shared settings object whose only state is a GroupModels. LoadData passes the table
 * straight through, which replaces the group list each time.
 */
using System.Data;
using Infragistics.Win;

namespace TelvaRix.Checkmark.Models.Settings
{
    public class SettingsModel
    {
        public static SettingsModel _instance;
        public GroupModels mGroupsMgr;

        /// <summary>
        /// Created on the first call and reused after that. No lock is taken.
        /// </summary>
        public static SettingsModel GetInstance()
        {
            if (_instance == null)
            {
                _instance = new SettingsModel();
            }
            return _instance;
        }

        private SettingsModel()
        {
            mGroupsMgr = new GroupModels();
        }

        public void LoadData(DataTable dt)
        {
            mGroupsMgr.LoadData(dt);
        }
    }
}
