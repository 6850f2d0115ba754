/*
 * Places the dashboard beside the detail pane and handles opening, saving and closing a data file
 * through the AccountManagerDB, AccountDataManager and SettingDataManager singletons. OpenDB loads
 * the file and then checks the master password before it builds the dashboard. A missing setting
 * or a cancelled password dialog throws, so the views are not rebuilt. CloseDB offers to save,
 * then empties the cache and rebuilds both views.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinExplorerBar;
using TelvaRix.Interfaces;
using TelvaRix.AccountManager.Database;
using TelvaRix.AccountManager.Data;
using Infragistics.Win;
using Infragistics.Win.UltraMessageBox;

namespace TelvaRix.AccountManager.Desktop
{
    /// <summary>
    /// Account manager desktop that includes dashboard on left hand side and account detail
    /// on the right hand side.
    /// </summary>
    public partial class AccountManagerDesktop : System.Windows.Forms.UserControl, IDesktopWindow
    {
        #region Constructors

        public AccountManagerDesktop()
        {
            // The link is made after InitializeComponent because the designer code sets
            // DetailControl to null.
            InitializeComponent();

            // initialize dashboard detail control
            DashboardView.DetailControl = this.DetailView;
        }

        #endregion

        /// <summary>
        /// Data is loaded into the singletons before the password check. If one of the exceptions
        /// below is thrown, they already hold the file's contents while the dashboard still shows
        /// what it showed before.
        /// </summary>
        public void OpenDB(string strFile)        
        {
            // load from data base
            AccountManagerDB.GetInstance().LoadData(strFile, 
                AccountDataManager.GetInstance(), 
                SettingDataManager.GetInstance());

            // verify first time master password setting
            if (!SettingDataManager.GetInstance().HasMasterPassword())
            {
                // A file with no master-password setting at all is treated as not being a valid
                // file.
                throw new Exception( "invalid file format.");
            }
            else if (!SettingDataManager.GetInstance().IsMasterPasswordSet())
            {
                using (UltraMessageBoxInfo msgBoxInfo = new UltraMessageBoxInfo())
                {
                    msgBoxInfo.Icon = MessageBoxIcon.Information;
                    msgBoxInfo.Text = "The Checkmark Account and Password Manager file does not "
                        + "have master password set yet. You need to create your master password "
                        + "first before proceeding further. You can change the master password in "
                        + "the Options menu later.";
                    this.ultraMsgBoxMgr.ShowMessageBox(msgBoxInfo);
                }

                // if not set, brings up dialog to set and continue UI
                using (MasterPasswordEditForm frm = new MasterPasswordEditForm())
                {
                    // Cancelling the creation of a password stops the opening.
                    if (frm.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    {
                        throw new Exception( "master password not set." );
                    }
                }
            }
            else
            {
                // if set, prompt master password
                using (MasterPasswordEnterForm enterPwdForm = new MasterPasswordEnterForm())
                {
                    if (enterPwdForm.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    {
                        throw new Exception( "invalid master password.");
                    }
                }
            }

            // build dashboard based on account data
            DashboardView.BuildDashboard(AccountDataManager.GetInstance());
            // Clearing disposes the previous file's panels. New panels are created when items are
            // activated.
            DetailView.ClearAll();
        }

        public bool ValidateMasterPassword()
        {            
            using (MasterPasswordEnterForm enterPwdForm = new MasterPasswordEnterForm())
            {
                DialogResult result = enterPwdForm.ShowDialog();
                // The form does the checking; this only reports whether it closed with OK.
                return ( result== DialogResult.OK );
            }
        }

        public void SaveDB()
        {
            AccountManagerDB.GetInstance().SaveData(AccountDataManager.GetInstance());
        }

        /// <summary>
        /// Returns false only when the user chooses Cancel, which leaves the data and views
        /// untouched. Otherwise it returns true, after either saving or discarding.
        /// </summary>
        public bool CloseDB()
        {
            // prompt to save if modified
            if (AccountDataManager.GetInstance().IsModified() == true)
            {
                using (UltraMessageBoxInfo msgBoxInfo = new UltraMessageBoxInfo())
                {
                    msgBoxInfo.Text = "The Checkmark file has been modified. Do you want to save changes?";
                    msgBoxInfo.Buttons = MessageBoxButtons.YesNoCancel;

                    DialogResult result = this.ultraMessageBoxManager.ShowMessageBox(msgBoxInfo);
                    if (DialogResult.Cancel == result )
                    {
                        return false;
                    }
                    else if (DialogResult.Yes == result)
                    {
                        SaveDB();
                    }
                }
            }

            // Reached after Yes or No: the page is cleared as the Checkmark dashboard is.
            AccountDataManager.GetInstance().ClearAll();
            // The dashboard is rebuilt from the cleared manager, so groups from the closed file
            // are not shown.
            DashboardView.BuildDashboard(AccountDataManager.GetInstance());
            DetailView.ClearAll();

            return true;
        }
    }   
}
