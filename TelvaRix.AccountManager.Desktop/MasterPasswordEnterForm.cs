using System;
using System.Windows.Forms;
using TelvaRix.AccountManager.Data;

namespace TelvaRix.AccountManager.Desktop
{
    /// <summary>
    /// Asks for the master password of the open file. It closes with OK only for the password
    /// the file holds; a wrong one is said so and the form stays open.
    /// </summary>
    public partial class MasterPasswordEnterForm : Form
    {
        public MasterPasswordEnterForm()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (tbxPassword.Text == SettingDataManager.GetInstance().Data.MasterPassword)
            {
                this.DialogResult = DialogResult.OK;
                return;
            }

            lblWrong.Visible = true;
            tbxPassword.SelectAll();
            tbxPassword.Focus();
        }
    }
}
