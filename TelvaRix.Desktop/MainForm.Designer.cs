namespace TelvaRix.Desktop
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mnuMain = new System.Windows.Forms.MenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemNew = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemSave = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.mnuItemExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCheckmark = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemNewChecklist = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemNewTask = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemChangeMasterPassword = new System.Windows.Forms.ToolStripMenuItem();
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tabPageCheckmark = new System.Windows.Forms.TabPage();
            this.m_ctrlCheckmark = new TelvaRix.Checkmark.UI.Desktop.CheckmarkDesktop();
            this.tabPageAccounts = new System.Windows.Forms.TabPage();
            this.m_ctrlAccounts = new TelvaRix.AccountManager.Desktop.AccountManagerDesktop();
            this.tabPageChecklist = new System.Windows.Forms.TabPage();
            this.m_ctrlChecklist = new TelvaRix.Checkmark.UI.ChecklistView.ChecklistViewControl();
            this.tabPageReports = new System.Windows.Forms.TabPage();
            this.m_ctrlReports = new Telvarix.Reporting.ReportMainUserControl();
            this.dlgOpenFile = new System.Windows.Forms.OpenFileDialog();
            this.dlgSaveFile = new System.Windows.Forms.SaveFileDialog();
            this.mnuMain.SuspendLayout();
            this.tabMain.SuspendLayout();
            this.tabPageCheckmark.SuspendLayout();
            this.tabPageAccounts.SuspendLayout();
            this.tabPageChecklist.SuspendLayout();
            this.tabPageReports.SuspendLayout();
            this.SuspendLayout();
            // 
            // mnuMain
            // 
            this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuCheckmark,
            this.mnuOptions});
            this.mnuMain.Location = new System.Drawing.Point(0, 0);
            this.mnuMain.Name = "mnuMain";
            this.mnuMain.Size = new System.Drawing.Size(984, 24);
            this.mnuMain.TabIndex = 0;
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuItemNew,
            this.mnuItemOpen,
            this.mnuItemSave,
            this.mnuItemClose,
            this.mnuItemSeparator,
            this.mnuItemExit});
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Text = "&File";
            // 
            // mnuItemNew
            // 
            this.mnuItemNew.Name = "mnuItemNew";
            this.mnuItemNew.Text = "&New...";
            this.mnuItemNew.Click += new System.EventHandler(this.mnuItemNew_Click);
            // 
            // mnuItemOpen
            // 
            this.mnuItemOpen.Name = "mnuItemOpen";
            this.mnuItemOpen.Text = "&Open...";
            this.mnuItemOpen.Click += new System.EventHandler(this.mnuItemOpen_Click);
            // 
            // mnuItemSave
            // 
            this.mnuItemSave.Name = "mnuItemSave";
            this.mnuItemSave.Text = "&Save";
            this.mnuItemSave.Click += new System.EventHandler(this.mnuItemSave_Click);
            // 
            // mnuItemClose
            // 
            this.mnuItemClose.Name = "mnuItemClose";
            this.mnuItemClose.Text = "&Close";
            this.mnuItemClose.Click += new System.EventHandler(this.mnuItemClose_Click);
            // 
            // mnuItemSeparator
            // 
            this.mnuItemSeparator.Name = "mnuItemSeparator";
            // 
            // mnuItemExit
            // 
            this.mnuItemExit.Name = "mnuItemExit";
            this.mnuItemExit.Text = "E&xit";
            this.mnuItemExit.Click += new System.EventHandler(this.mnuItemExit_Click);
            // 
            // mnuCheckmark
            // 
            this.mnuCheckmark.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuItemNewChecklist,
            this.mnuItemNewTask});
            this.mnuCheckmark.Name = "mnuCheckmark";
            this.mnuCheckmark.Text = "&Checkmark";
            // 
            // mnuItemNewChecklist
            // 
            this.mnuItemNewChecklist.Name = "mnuItemNewChecklist";
            this.mnuItemNewChecklist.Text = "New Check&list";
            this.mnuItemNewChecklist.Click += new System.EventHandler(this.mnuItemNewChecklist_Click);
            // 
            // mnuItemNewTask
            // 
            this.mnuItemNewTask.Name = "mnuItemNewTask";
            this.mnuItemNewTask.Text = "New &Task";
            this.mnuItemNewTask.Click += new System.EventHandler(this.mnuItemNewTask_Click);
            // 
            // mnuOptions
            // 
            this.mnuOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuItemChangeMasterPassword});
            this.mnuOptions.Name = "mnuOptions";
            this.mnuOptions.Text = "&Options";
            // 
            // mnuItemChangeMasterPassword
            // 
            this.mnuItemChangeMasterPassword.Name = "mnuItemChangeMasterPassword";
            this.mnuItemChangeMasterPassword.Text = "Change &Master Password...";
            this.mnuItemChangeMasterPassword.Click += new System.EventHandler(this.mnuItemChangeMasterPassword_Click);
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tabPageCheckmark);
            this.tabMain.Controls.Add(this.tabPageAccounts);
            this.tabMain.Controls.Add(this.tabPageChecklist);
            this.tabMain.Controls.Add(this.tabPageReports);
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.Location = new System.Drawing.Point(0, 24);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(984, 637);
            this.tabMain.TabIndex = 1;
            // 
            // tabPageCheckmark
            // 
            this.tabPageCheckmark.Controls.Add(this.m_ctrlCheckmark);
            this.tabPageCheckmark.Name = "tabPageCheckmark";
            this.tabPageCheckmark.Size = new System.Drawing.Size(976, 611);
            this.tabPageCheckmark.TabIndex = 0;
            this.tabPageCheckmark.Text = "Checkmark";
            // 
            // m_ctrlCheckmark
            // 
            this.m_ctrlCheckmark.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ctrlCheckmark.Name = "m_ctrlCheckmark";
            this.m_ctrlCheckmark.TabIndex = 0;
            // 
            // tabPageAccounts
            // 
            this.tabPageAccounts.Controls.Add(this.m_ctrlAccounts);
            this.tabPageAccounts.Name = "tabPageAccounts";
            this.tabPageAccounts.Size = new System.Drawing.Size(976, 611);
            this.tabPageAccounts.TabIndex = 1;
            this.tabPageAccounts.Text = "Accounts";
            // 
            // m_ctrlAccounts
            // 
            this.m_ctrlAccounts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ctrlAccounts.Name = "m_ctrlAccounts";
            this.m_ctrlAccounts.TabIndex = 0;
            // 
            // tabPageChecklist
            // 
            this.tabPageChecklist.Controls.Add(this.m_ctrlChecklist);
            this.tabPageChecklist.Name = "tabPageChecklist";
            this.tabPageChecklist.Size = new System.Drawing.Size(976, 611);
            this.tabPageChecklist.TabIndex = 2;
            this.tabPageChecklist.Text = "Checklist";
            // 
            // m_ctrlChecklist
            // 
            this.m_ctrlChecklist.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ctrlChecklist.Name = "m_ctrlChecklist";
            this.m_ctrlChecklist.TabIndex = 0;
            // 
            // tabPageReports
            // 
            this.tabPageReports.Controls.Add(this.m_ctrlReports);
            this.tabPageReports.Name = "tabPageReports";
            this.tabPageReports.Size = new System.Drawing.Size(976, 611);
            this.tabPageReports.TabIndex = 3;
            this.tabPageReports.Text = "Reports";
            // 
            // m_ctrlReports
            // 
            this.m_ctrlReports.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ctrlReports.Name = "m_ctrlReports";
            this.m_ctrlReports.TabIndex = 0;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 661);
            this.Controls.Add(this.tabMain);
            this.Controls.Add(this.mnuMain);
            this.MainMenuStrip = this.mnuMain;
            this.Name = "MainForm";
            this.Text = "TelvaRix";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.mnuMain.ResumeLayout(false);
            this.mnuMain.PerformLayout();
            this.tabPageCheckmark.ResumeLayout(false);
            this.tabPageAccounts.ResumeLayout(false);
            this.tabPageChecklist.ResumeLayout(false);
            this.tabPageReports.ResumeLayout(false);
            this.tabMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip mnuMain;
        private System.Windows.Forms.ToolStripMenuItem mnuFile;
        private System.Windows.Forms.ToolStripMenuItem mnuItemNew;
        private System.Windows.Forms.ToolStripMenuItem mnuItemOpen;
        private System.Windows.Forms.ToolStripMenuItem mnuItemSave;
        private System.Windows.Forms.ToolStripMenuItem mnuItemClose;
        private System.Windows.Forms.ToolStripSeparator mnuItemSeparator;
        private System.Windows.Forms.ToolStripMenuItem mnuItemExit;
        private System.Windows.Forms.ToolStripMenuItem mnuCheckmark;
        private System.Windows.Forms.ToolStripMenuItem mnuItemNewChecklist;
        private System.Windows.Forms.ToolStripMenuItem mnuItemNewTask;
        private System.Windows.Forms.ToolStripMenuItem mnuOptions;
        private System.Windows.Forms.ToolStripMenuItem mnuItemChangeMasterPassword;
        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tabPageCheckmark;
        private TelvaRix.Checkmark.UI.Desktop.CheckmarkDesktop m_ctrlCheckmark;
        private System.Windows.Forms.TabPage tabPageAccounts;
        private TelvaRix.AccountManager.Desktop.AccountManagerDesktop m_ctrlAccounts;
        private System.Windows.Forms.TabPage tabPageChecklist;
        private TelvaRix.Checkmark.UI.ChecklistView.ChecklistViewControl m_ctrlChecklist;
        private System.Windows.Forms.TabPage tabPageReports;
        private Telvarix.Reporting.ReportMainUserControl m_ctrlReports;
        private System.Windows.Forms.OpenFileDialog dlgOpenFile;
        private System.Windows.Forms.SaveFileDialog dlgSaveFile;
    }
}
