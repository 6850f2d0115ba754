namespace TelvaRix.Checkmark.UI.ChecklistView {
    partial class ChecklistViewControl {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.pnlTreeCtrl = new Infragistics.Win.Misc.UltraPanel();
            this.pnlDetail = new Infragistics.Win.Misc.UltraPanel();
            this.ultraSplitter1 = new Infragistics.Win.Misc.UltraSplitter();
            this._ctrlChecklistTree = new TelvaRix.Checkmark.UI.ChecklistView.ChecklistTreeControl();
            this.pnlTreeCtrl.ClientArea.SuspendLayout();
            this.pnlTreeCtrl.SuspendLayout();
            this.pnlDetail.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTreeCtrl.ClientArea
            // 
            this.pnlTreeCtrl.ClientArea.Controls.Add(this._ctrlChecklistTree);
            this.pnlTreeCtrl.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlTreeCtrl.Location = new System.Drawing.Point(0, 0);
            this.pnlTreeCtrl.Name = "pnlTreeCtrl";
            this.pnlTreeCtrl.Size = new System.Drawing.Size(200, 345);
            this.pnlTreeCtrl.TabIndex = 1;
            // 
            // pnlDetail
            // 
            this.pnlDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDetail.Location = new System.Drawing.Point(200, 0);
            this.pnlDetail.Margin = new System.Windows.Forms.Padding(6);
            this.pnlDetail.Name = "pnlDetail";
            this.pnlDetail.Size = new System.Drawing.Size(689, 345);
            this.pnlDetail.TabIndex = 2;
            // 
            // ultraSplitter1
            // 
            this.ultraSplitter1.CollapseUIType = Infragistics.Win.Misc.CollapseUIType.None;
            this.ultraSplitter1.Location = new System.Drawing.Point(200, 0);
            this.ultraSplitter1.Name = "ultraSplitter1";
            this.ultraSplitter1.RestoreExtent = 200;
            this.ultraSplitter1.Size = new System.Drawing.Size(6, 345);
            this.ultraSplitter1.TabIndex = 3;
            // 
            // _ctrlChecklistTree
            // 
            this._ctrlChecklistTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this._ctrlChecklistTree.IsModified = false;
            this._ctrlChecklistTree.Location = new System.Drawing.Point(0, 0);
            this._ctrlChecklistTree.Name = "_ctrlChecklistTree";
            this._ctrlChecklistTree.Size = new System.Drawing.Size(200, 345);
            this._ctrlChecklistTree.TabIndex = 0;
            // 
            // ChecklistViewControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraSplitter1);
            this.Controls.Add(this.pnlDetail);
            this.Controls.Add(this.pnlTreeCtrl);
            this.Name = "ChecklistViewControl";
            this.Size = new System.Drawing.Size(889, 345);
            this.pnlTreeCtrl.ClientArea.ResumeLayout(false);
            this.pnlTreeCtrl.ResumeLayout(false);
            this.pnlDetail.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraPanel pnlTreeCtrl;
        private Infragistics.Win.Misc.UltraPanel pnlDetail;
        private Infragistics.Win.Misc.UltraSplitter ultraSplitter1;
        private ChecklistTreeControl _ctrlChecklistTree;
    }
}
