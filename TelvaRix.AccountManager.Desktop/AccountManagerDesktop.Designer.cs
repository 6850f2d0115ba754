namespace TelvaRix.AccountManager.Desktop
{
    partial class AccountManagerDesktop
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitterMain = new Infragistics.Win.Misc.UltraSplitter();
            this.ultraMessageBoxManager = new Infragistics.Win.UltraMessageBox.UltraMessageBoxManager(this.components);
            this.DetailView = new TelvaRix.AccountManager.Desktop.AccountManagerDetailUserCtrl();
            this.DashboardView = new TelvaRix.AccountManager.Desktop.AccountManagerDashboardUserCtrl();
            this.ultraMsgBoxMgr = new Infragistics.Win.UltraMessageBox.UltraMessageBoxManager(this.components);
            this.SuspendLayout();
            // 
            // splitterMain
            // 
            this.splitterMain.Location = new System.Drawing.Point(150, 0);
            this.splitterMain.Name = "splitterMain";
            this.splitterMain.RestoreExtent = 0;
            this.splitterMain.Size = new System.Drawing.Size(6, 570);
            this.splitterMain.TabIndex = 3;
            // 
            // ultraMessageBoxManager
            // 
            this.ultraMessageBoxManager.ContainingControl = this;
            // 
            // DetailView
            // 
            this.DetailView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DetailView.Location = new System.Drawing.Point(150, 0);
            this.DetailView.Name = "DetailView";
            this.DetailView.Padding = new System.Windows.Forms.Padding(6);
            this.DetailView.Size = new System.Drawing.Size(696, 570);
            this.DetailView.TabIndex = 2;
            // 
            // DashboardView
            // 
            this.DashboardView.DetailControl = null;
            this.DashboardView.Dock = System.Windows.Forms.DockStyle.Left;
            this.DashboardView.Location = new System.Drawing.Point(0, 0);
            this.DashboardView.Name = "DashboardView";
            this.DashboardView.Size = new System.Drawing.Size(150, 570);
            this.DashboardView.TabIndex = 1;
            // 
            // ultraMsgBoxMgr
            // 
            this.ultraMsgBoxMgr.ContainingControl = this;
            // 
            // AccountManagerDesktop
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitterMain);
            this.Controls.Add(this.DetailView);
            this.Controls.Add(this.DashboardView);
            this.Name = "AccountManagerDesktop";
            this.Size = new System.Drawing.Size(846, 570);
            this.ResumeLayout(false);
        }

        #endregion

        private AccountManagerDashboardUserCtrl DashboardView;
        private AccountManagerDetailUserCtrl DetailView;
        private Infragistics.Win.Misc.UltraSplitter splitterMain;
        private Infragistics.Win.UltraMessageBox.UltraMessageBoxManager ultraMessageBoxManager;
        private Infragistics.Win.UltraMessageBox.UltraMessageBoxManager ultraMsgBoxMgr;
    }
}
