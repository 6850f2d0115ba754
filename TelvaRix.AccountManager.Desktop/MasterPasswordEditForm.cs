using System;
using System.Windows.Forms;
using TelvaRix.AccountManager.Data;
using TelvaRix.AccountManager.Database;

namespace TelvaRix.AccountManager.Desktop
{
    /// <summary>
    /// Sets the master password of the open file: OK is enabled only when the new password is
    /// not empty and its confirmation matches, and writes it to the file's settings at once.
    /// </summary>
    public partial class MasterPasswordEditForm : Form
    {
        public MasterPasswordEditForm()
        {
            InitializeComponent();
        }

        private void tbxPassword_ValueChanged(object sender, EventArgs e)
        {
            btnOK.Enabled = tbxPassword.Text != string.Empty && tbxPassword.Text == tbxConfirm.Text;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            SettingDataManager.GetInstance().Data.MasterPassword = tbxPassword.Text;
            AccountManagerDB.GetInstance().SaveSettingData(SettingDataManager.GetInstance());
        }
    }
}
