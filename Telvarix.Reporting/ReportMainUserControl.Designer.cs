namespace Telvarix.Reporting
{
    partial class ReportMainUserControl
    {
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.tvwReports = new Infragistics.Win.UltraWinTree.UltraTree();
            this.ultraSplitter1 = new Infragistics.Win.Misc.UltraSplitter();
            this.pnlReport = new System.Windows.Forms.Panel();
            this._ctrlWebBrowser = new Telvarix.Reporting.ReportWebBrowserUserControl();
            this._ctrlReportViewer = new Telvarix.Reporting.ReportViewerUserControl();
            ((System.ComponentModel.ISupportInitialize)(this.tvwReports)).BeginInit();
            this.pnlReport.SuspendLayout();
            this.SuspendLayout();
            // 
            // tvwReports
            // 
            this.tvwReports.Dock = System.Windows.Forms.DockStyle.Left;
            this.tvwReports.Location = new System.Drawing.Point(0, 0);
            this.tvwReports.Name = "tvwReports";
            this.tvwReports.Size = new System.Drawing.Size(167, 501);
            this.tvwReports.TabIndex = 0;
            this.tvwReports.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.tvwReports_AfterSelect);
            // 
            // ultraSplitter1
            // 
            this.ultraSplitter1.Location = new System.Drawing.Point(167, 0);
            this.ultraSplitter1.Name = "ultraSplitter1";
            this.ultraSplitter1.RestoreExtent = 0;
            this.ultraSplitter1.Size = new System.Drawing.Size(10, 501);
            this.ultraSplitter1.TabIndex = 1;
            // 
            // pnlReport
            // 
            this.pnlReport.Controls.Add(this._ctrlWebBrowser);
            this.pnlReport.Controls.Add(this._ctrlReportViewer);
            this.pnlReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlReport.Location = new System.Drawing.Point(177, 0);
            this.pnlReport.Name = "pnlReport";
            this.pnlReport.Size = new System.Drawing.Size(578, 501);
            this.pnlReport.TabIndex = 2;
            // 
            // _ctrlWebBrowser
            // 
            this._ctrlWebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this._ctrlWebBrowser.Location = new System.Drawing.Point(0, 0);
            this._ctrlWebBrowser.Name = "_ctrlWebBrowser";
            this._ctrlWebBrowser.Size = new System.Drawing.Size(578, 501);
            this._ctrlWebBrowser.TabIndex = 1;
            // 
            // _ctrlReportViewer
            // 
            this._ctrlReportViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this._ctrlReportViewer.Location = new System.Drawing.Point(0, 0);
            this._ctrlReportViewer.Name = "_ctrlReportViewer";
            this._ctrlReportViewer.Size = new System.Drawing.Size(578, 501);
            this._ctrlReportViewer.TabIndex = 0;
            // 
            // ReportMainUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlReport);
            this.Controls.Add(this.ultraSplitter1);
            this.Controls.Add(this.tvwReports);
            this.Name = "ReportMainUserControl";
            this.Size = new System.Drawing.Size(755, 501);
            ((System.ComponentModel.ISupportInitialize)(this.tvwReports)).EndInit();
            this.pnlReport.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
        private Infragistics.Win.UltraWinTree.UltraTree tvwReports;
        private Infragistics.Win.Misc.UltraSplitter ultraSplitter1;
        private System.Windows.Forms.Panel pnlReport;
        private ReportViewerUserControl _ctrlReportViewer;
        private ReportWebBrowserUserControl _ctrlWebBrowser;
    }
}
