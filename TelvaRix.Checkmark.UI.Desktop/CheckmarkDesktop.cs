/*
 * Hosts the dashboard view beside a workspace panel and routes open, save, close and new-item
 * requests through CheckmarkData, the instance returned by ChecklistDataManager.GetInstance(), and
 * the dashboard. Edits held in the dashboard are pushed into the data objects with SaveData before
 * any modified check or file save. The Load handler gives the dashboard the workspace panel.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraMessageBox;
using TelvaRix.Interfaces;
using TelvaRix.Checkmark.UI.Desktop;
using TelvaRix.Checkmark.Data;

namespace TelvaRix.Checkmark.UI.Desktop
{
    public partial class CheckmarkDesktop : UserControl, IDesktopWindow
    {
        CheckmarkData m_data;

        public CheckmarkDesktop()
        {
            InitializeComponent();

            m_data = new CheckmarkData();
        }

        private void MainUserCtrl_Load(object sender, EventArgs e)
        {
            if (DesignMode)
            {
                return;
            }

            // Set the parent of DashBoard control to WorkSpace
            // so that childrens of DashBoard will use it.
            this.m_vwDashboard.WorkSpace = this.pnlWorkSpace;
        }

        /// <summary>
        /// LoadDB runs on m_data first, then the dashboard receives the manager's mlstData list.
        /// </summary>
        public void OpenDB(string strDBFilePath)
        {
            m_data.LoadDB(strDBFilePath);
            m_vwDashboard.LoadDB(ChecklistDataManager.GetInstance().mlstData);
        }

        /// <summary>
        /// Returns false only when the user cancels the prompt. Yes saves first, No discards the
        /// edits, and in both cases the dashboard is closed and true is returned.
        /// </summary>
        public bool CloseDB()
        {
            if (IsModified())
            {
                using (UltraMessageBoxInfo objMsgInfo = new UltraMessageBoxInfo())
                {
                    objMsgInfo.Text = "The Checkmark file has been modified. Do you want to save changes?";
                    objMsgInfo.Buttons = MessageBoxButtons.YesNoCancel;

                    DialogResult eDlgResult = ultraMessageBoxManager.ShowMessageBox(objMsgInfo);
                    if (DialogResult.Cancel == eDlgResult)
                    {
                        return false;
                    }
                    if (DialogResult.Yes == eDlgResult)
                    {
                        this.SaveDB();
                    }
                }
            }

            m_vwDashboard.CloseDB();

            return true;
        }

        /// <summary>
        /// The dashboard's edits are copied into the data objects before the manager writes, so
        /// they reach the file.
        /// </summary>
        public void SaveDB()
        {
            // Change data
            m_vwDashboard.SaveData();

            // Save data object to file
            ChecklistDataManager.GetInstance().Save();
        }

        private bool IsModified()
        {
            // Flushing first makes pending dashboard edits count toward the modified check.
            m_vwDashboard.SaveData();
            if( ChecklistDataManager.GetInstance().IsModified())
            {
                return true;
            }

            return false;
        }

        public void NewChecklistData(bool bIsChecklist)
        {
            // The manager creates the object, which is then handed to the dashboard.
            BaseCalData objData = ChecklistDataManager.GetInstance().NewChecklistData(bIsChecklist);
            m_vwDashboard.NewChecklistData(objData);
        }
    }
}
