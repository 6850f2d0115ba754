/*
 * Shows a task item's title, read from its data by LoadData, in a read-only text box beside a
 * fixed label.
 */
using TelvaRix.Checkmark.Data;

namespace TelvaRix.Checkmark.UI.ChecklistView
{
    /// <summary>
    /// A task item's pane: its title, read-only, since the task is edited as a task.
    /// </summary>
    public class TaskItemControl : BaseItemControl
    {
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.TextBox tbxTitle;

        public TaskItemControl()
        {
            InitializeComponent();
        }

        public override void LoadData(BaseItemData data)
        {
            // The data object is not kept, so a later change to the item's title shows here only
            // when LoadData runs again.
            tbxTitle.Text = data.GetTitle();
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.tbxTitle = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(9, 12);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(44, 20);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Task";
            // 
            // tbxTitle
            // 
            this.tbxTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxTitle.Location = new System.Drawing.Point(59, 9);
            this.tbxTitle.Name = "tbxTitle";
            this.tbxTitle.ReadOnly = true;
            this.tbxTitle.Size = new System.Drawing.Size(432, 20);
            this.tbxTitle.TabIndex = 1;
            // 
            // TaskItemControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tbxTitle);
            this.Controls.Add(this.lblTitle);
            this.Name = "TaskItemControl";
            this.Size = new System.Drawing.Size(500, 345);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
