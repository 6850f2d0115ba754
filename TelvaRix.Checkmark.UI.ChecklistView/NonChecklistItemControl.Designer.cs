namespace TelvaRix.Checkmark.UI.ChecklistView {
    partial class NonChecklistItemControl {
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
            this.tblpnlItem = new System.Windows.Forms.TableLayoutPanel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.tbxTitle = new System.Windows.Forms.TextBox();
            this.lblNote = new System.Windows.Forms.Label();
            this.tbxNote = new System.Windows.Forms.TextBox();
            this.tblpnlItem.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblpnlItem
            // 
            this.tblpnlItem.ColumnCount = 2;
            this.tblpnlItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tblpnlItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblpnlItem.Controls.Add(this.lblTitle, 0, 0);
            this.tblpnlItem.Controls.Add(this.tbxTitle, 1, 0);
            this.tblpnlItem.Controls.Add(this.lblNote, 0, 1);
            this.tblpnlItem.Controls.Add(this.tbxNote, 1, 1);
            this.tblpnlItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblpnlItem.Location = new System.Drawing.Point(6, 6);
            this.tblpnlItem.Name = "tblpnlItem";
            this.tblpnlItem.RowCount = 2;
            this.tblpnlItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tblpnlItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblpnlItem.Size = new System.Drawing.Size(488, 333);
            this.tblpnlItem.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(3, 6);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(44, 20);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Title";
            // 
            // tbxTitle
            // 
            this.tbxTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbxTitle.Location = new System.Drawing.Point(53, 3);
            this.tbxTitle.Name = "tbxTitle";
            this.tbxTitle.Size = new System.Drawing.Size(432, 20);
            this.tbxTitle.TabIndex = 1;
            this.tbxTitle.TextChanged += new System.EventHandler(this.tbxTitle_TextChanged);
            // 
            // lblNote
            // 
            this.lblNote.Location = new System.Drawing.Point(3, 38);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(44, 20);
            this.lblNote.TabIndex = 2;
            this.lblNote.Text = "Note";
            // 
            // tbxNote
            // 
            this.tbxNote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbxNote.Location = new System.Drawing.Point(53, 35);
            this.tbxNote.Multiline = true;
            this.tbxNote.Name = "tbxNote";
            this.tbxNote.Size = new System.Drawing.Size(432, 295);
            this.tbxNote.TabIndex = 3;
            this.tbxNote.TextChanged += new System.EventHandler(this.tbxNote_TextChanged);
            // 
            // NonChecklistItemControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblpnlItem);
            this.Name = "NonChecklistItemControl";
            this.Padding = new System.Windows.Forms.Padding(6);
            this.Size = new System.Drawing.Size(500, 345);
            this.tblpnlItem.ResumeLayout(false);
            this.tblpnlItem.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tblpnlItem;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.TextBox tbxTitle;
        private System.Windows.Forms.Label lblNote;
        private System.Windows.Forms.TextBox tbxNote;
    }
}
