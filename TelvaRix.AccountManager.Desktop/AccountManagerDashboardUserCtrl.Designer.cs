namespace TelvaRix.AccountManager.Desktop
{
    partial class AccountManagerDashboardUserCtrl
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
            this.ExpBarDashboard = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.ultraMsgBoxMgr = new Infragistics.Win.UltraMessageBox.UltraMessageBoxManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ExpBarDashboard)).BeginInit();
            this.SuspendLayout();
            // 
            // ExpBarDashboard
            // 
            this.ExpBarDashboard.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ExpBarDashboard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ExpBarDashboard.Location = new System.Drawing.Point(0, 0);
            this.ExpBarDashboard.Name = "ExpBarDashboard";
            this.ExpBarDashboard.Size = new System.Drawing.Size(330, 527);
            this.ExpBarDashboard.Style = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarStyle.VisualStudio2005Toolbox;
            this.ExpBarDashboard.TabIndex = 0;
            this.ExpBarDashboard.UseLargeGroupHeaderImages = Infragistics.Win.DefaultableBoolean.True;
            this.ExpBarDashboard.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.Office2007;
            this.ExpBarDashboard.ActiveGroupChanged += new Infragistics.Win.UltraWinExplorerBar.ActiveGroupChangedEventHandler(this.ExpBarDashboard_ActiveGroupChanged);
            this.ExpBarDashboard.ActiveItemChanged += new Infragistics.Win.UltraWinExplorerBar.ActiveItemChangedEventHandler(this.ExpBarDashboard_ActiveItemChanged);
            this.ExpBarDashboard.ContextMenuInitializing += new Infragistics.Win.UltraWinExplorerBar.ContextMenuInitializingEventHandler(this.ExpBarDashboard_ContextMenuInitializing);
            // 
            // ultraMsgBoxMgr
            // 
            this.ultraMsgBoxMgr.ContainingControl = this;
            // 
            // AccountManagerDashboardUserCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ExpBarDashboard);
            this.Name = "AccountManagerDashboardUserCtrl";
            this.Size = new System.Drawing.Size(330, 527);
            ((System.ComponentModel.ISupportInitialize)(this.ExpBarDashboard)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar ExpBarDashboard;
        private Infragistics.Win.UltraMessageBox.UltraMessageBoxManager ultraMsgBoxMgr;
    }
}
