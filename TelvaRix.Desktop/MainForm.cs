using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TelvaRix.AccountManager.Desktop;
using TelvaRix.Interfaces;

namespace TelvaRix.Desktop
{
    /// <summary>
    /// Main window: one page per part, and the File, Checkmark and Options menus acting on the
    /// page shown.
    /// </summary>
    public partial class MainForm : Form
    {
        #region Member Variables

        /// <summary>
        /// The file open in each part; a part with no file open has no entry.
        /// </summary>
        private Dictionary<Control, string> _dictOpenFiles = new Dictionary<Control, string>();
        private string[] _args;

        #endregion

        #region Constructors

        /// <summary>
        /// args: [--checkmark FILE] [--accounts FILE] [--checklist FILE], opened when the window
        /// is first shown, as Open would.
        /// </summary>
        public MainForm(string[] args)
        {
            InitializeComponent();
            _args = args;
        }

        #endregion

        private void MainForm_Shown(object sender, EventArgs e)
        {
            for (int i = 0; i + 1 < _args.Length; i += 2)
            {
                if (_args[i] == "--checkmark") OpenFile(m_ctrlCheckmark, _args[i + 1]);
                else if (_args[i] == "--accounts") OpenFile(m_ctrlAccounts, _args[i + 1]);
                else if (_args[i] == "--checklist") OpenFile(m_ctrlChecklist, _args[i + 1]);
            }
        }

        #region Parts

        /// <summary>
        /// The part on the page shown, or null for the reports page, which has no file.
        /// </summary>
        private Control ActiveFilePart()
        {
            Control part = tabMain.SelectedTab.Controls[0];
            return (part == m_ctrlReports) ? null : part;
        }

        /// <summary>
        /// The file open in the part is closed first (it asks to save). A refused file is said in
        /// a message and leaves the part without a file.
        /// </summary>
        private void OpenFile(Control part, string strFile)
        {
            if (!CloseFile(part)) return;
            try
            {
                if (part == m_ctrlChecklist)
                {
                    if (!m_ctrlChecklist.OpenFile(strFile)) return;
                }
                else
                {
                    ((IDesktopWindow)part).OpenDB(strFile);
                }
                _dictOpenFiles[part] = strFile;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Failed to open " + strFile + ": " + ex.Message, "Open",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void SaveFile(Control part)
        {
            if (!_dictOpenFiles.ContainsKey(part)) return;
            if (part == m_ctrlChecklist)
                m_ctrlChecklist.SaveFile(_dictOpenFiles[part]);
            else
                ((IDesktopWindow)part).SaveDB();
        }

        /// <summary>
        /// False when the user cancels the close.
        /// </summary>
        private bool CloseFile(Control part)
        {
            if (!_dictOpenFiles.ContainsKey(part)) return true;
            bool bClosed = (part == m_ctrlChecklist)
                ? m_ctrlChecklist.CloseFile(_dictOpenFiles[part])
                : ((IDesktopWindow)part).CloseDB();
            if (bClosed) _dictOpenFiles.Remove(part);
            return bClosed;
        }

        #endregion

        #region Menu

        private void mnuItemNew_Click(object sender, EventArgs e)
        {
            if (ActiveFilePart() != m_ctrlChecklist) return;
            if (dlgSaveFile.ShowDialog(this) != DialogResult.OK) return;
            if (!CloseFile(m_ctrlChecklist)) return;
            if (m_ctrlChecklist.NewFile(dlgSaveFile.FileName))
                _dictOpenFiles[m_ctrlChecklist] = dlgSaveFile.FileName;
        }

        private void mnuItemOpen_Click(object sender, EventArgs e)
        {
            Control part = ActiveFilePart();
            if (part == null) return;
            if (dlgOpenFile.ShowDialog(this) != DialogResult.OK) return;
            OpenFile(part, dlgOpenFile.FileName);
        }

        private void mnuItemSave_Click(object sender, EventArgs e)
        {
            Control part = ActiveFilePart();
            if (part != null) SaveFile(part);
        }

        private void mnuItemClose_Click(object sender, EventArgs e)
        {
            Control part = ActiveFilePart();
            if (part != null) CloseFile(part);
        }

        private void mnuItemExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void mnuItemNewChecklist_Click(object sender, EventArgs e)
        {
            if (_dictOpenFiles.ContainsKey(m_ctrlCheckmark)) m_ctrlCheckmark.NewChecklistData(true);
        }

        private void mnuItemNewTask_Click(object sender, EventArgs e)
        {
            if (_dictOpenFiles.ContainsKey(m_ctrlCheckmark)) m_ctrlCheckmark.NewChecklistData(false);
        }

        private void mnuItemChangeMasterPassword_Click(object sender, EventArgs e)
        {
            if (!_dictOpenFiles.ContainsKey(m_ctrlAccounts)) return;
            if (!m_ctrlAccounts.ValidateMasterPassword()) return;
            using (MasterPasswordEditForm frm = new MasterPasswordEditForm())
            {
                frm.ShowDialog(this);
            }
        }

        #endregion

        /// <summary>
        /// Each open part is closed through its own close, which asks to save; a Cancel keeps the
        /// window open.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            foreach (Control part in new List<Control>(_dictOpenFiles.Keys))
            {
                if (!CloseFile(part))
                {
                    e.Cancel = true;
                    return;
                }
            }
        }
    }
}
