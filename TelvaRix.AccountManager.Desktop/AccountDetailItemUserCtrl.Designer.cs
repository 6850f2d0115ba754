namespace TelvaRix.AccountManager.Desktop
{
    partial class AccountDetailItemUserCtrl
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
            this.SuspendLayout();
            // 
            // AccountDetailItemUserCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Name = "AccountDetailItemUserCtrl";
            this.Size = new System.Drawing.Size(509, 486);
            this.Resize += new System.EventHandler(this.AccountDetailItemUserCtrl_Resize);
            this.VisibleChanged += new System.EventHandler(this.AccountDetailItemUserCtrl_Resize);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
