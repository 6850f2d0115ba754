namespace TelvaRix.Checkmark.UI.Desktop
{
    partial class CheckmarkDesktop
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraPanel pnlDashboard;
        private ItemMainViewControl m_vwDashboard;
        private Infragistics.Win.Misc.UltraPanel pnlWorkSpace;
        private Infragistics.Win.Misc.UltraSplitter ultraSplitter1;
        private Infragistics.Win.UltraMessageBox.UltraMessageBoxManager ultraMessageBoxManager;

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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlDashboard = new Infragistics.Win.Misc.UltraPanel();
            this.m_vwDashboard = new TelvaRix.Checkmark.UI.Desktop.ItemMainViewControl();
            this.pnlWorkSpace = new Infragistics.Win.Misc.UltraPanel();
            this.ultraSplitter1 = new Infragistics.Win.Misc.UltraSplitter();
            this.ultraMessageBoxManager = new Infragistics.Win.UltraMessageBox.UltraMessageBoxManager(this.components);
            this.pnlDashboard.ClientArea.SuspendLayout();
            this.pnlDashboard.SuspendLayout();
            this.pnlWorkSpace.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlDashboard.ClientArea
            // 
            this.pnlDashboard.ClientArea.Controls.Add(this.m_vwDashboard);
            this.pnlDashboard.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlDashboard.Location = new System.Drawing.Point(0, 0);
            this.pnlDashboard.Name = "pnlDashboard";
            this.pnlDashboard.Size = new System.Drawing.Size(271, 528);
            this.pnlDashboard.TabIndex = 2;
            // 
            // m_vwDashboard
            // 
            this.m_vwDashboard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_vwDashboard.Location = new System.Drawing.Point(0, 0);
            this.m_vwDashboard.Name = "m_vwDashboard";
            this.m_vwDashboard.Size = new System.Drawing.Size(271, 528);
            this.m_vwDashboard.TabIndex = 0;
            this.m_vwDashboard.WorkSpace = null;
            // 
            // pnlWorkSpace
            // 
            this.pnlWorkSpace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlWorkSpace.Location = new System.Drawing.Point(271, 0);
            this.pnlWorkSpace.Name = "pnlWorkSpace";
            this.pnlWorkSpace.Size = new System.Drawing.Size(390, 528);
            this.pnlWorkSpace.TabIndex = 3;
            // 
            // ultraSplitter1
            // 
            this.ultraSplitter1.Location = new System.Drawing.Point(271, 0);
            this.ultraSplitter1.Name = "ultraSplitter1";
            this.ultraSplitter1.RestoreExtent = 0;
            this.ultraSplitter1.Size = new System.Drawing.Size(6, 528);
            this.ultraSplitter1.TabIndex = 4;
            // 
            // ultraMessageBoxManager
            // 
            this.ultraMessageBoxManager.ContainingControl = this;
            // 
            // MainFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraSplitter1);
            this.Controls.Add(this.pnlWorkSpace);
            this.Controls.Add(this.pnlDashboard);
            this.Name = "MainFrm";
            this.Size = new System.Drawing.Size(661, 528);
            this.Load += new System.EventHandler(this.MainUserCtrl_Load);
            this.pnlDashboard.ClientArea.ResumeLayout(false);
            this.pnlDashboard.ResumeLayout(false);
            this.pnlWorkSpace.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
