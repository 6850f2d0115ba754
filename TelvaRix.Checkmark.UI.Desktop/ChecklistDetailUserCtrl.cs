/*
 * Shows one checklist in two tabs: a General tab holding a task detail view and a Detail tab
 * holding a checklist view. InitializeData takes the checklist, loads its list data, gives both
 * views the same object through Tag, and then loads them. SaveData asks each view to save in turn.
 * A title reported back through the callback interface is passed on to the detail view.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TelvaRix.Checkmark.Data;
using TelvaRix.Checkmark.UI.ChecklistView;
using TelvaRix.Checkmark.Models.Settings;

namespace TelvaRix.Checkmark.UI.Desktop
{
	public class ChecklistDetailUserCtrl : BaseItemDetailUserCtrl, IPropertyChangedCallback
	{
		private System.ComponentModel.IContainer components = null;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl tabChecklist;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage2;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabPageGeneral;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabPageDetail;
		private TaskDetailUserCtrl m_ctrlGeneralView;
		private TelvaRix.Checkmark.UI.ChecklistView.ChecklistViewControl m_ctrlDetailView;

        public ChecklistData Data { get; set; }

		public ChecklistDetailUserCtrl()
		{
			InitializeComponent();
		}

        public override void InitializeData(BaseCalData data)
        {
            // The argument must be a ChecklistData, since the result of the cast is used with no
            // null check.
            Data = data as ChecklistData;

			Data.LoadListData();

            m_ctrlGeneralView.Tag = Data;
            // Registers this control so the general view can report changes back through
            // OnTitleChanged.
            m_ctrlGeneralView.ParentCallback = this;

            m_ctrlDetailView.Tag = Data;

            // Views load only after Tag and the callback are set and LoadListData has run, because
            // LoadData hands Data.RootNode to the detail view.
            LoadData();
        }

        private void LoadData()
        {
            m_ctrlGeneralView.LoadData();
            m_ctrlDetailView.LoadData(Data.RootNode);
        }

        public override void SaveData()
        {
            m_ctrlGeneralView.SaveData();
            m_ctrlDetailView.SaveData();
        }

		#region IPropertyChanged callbacks

		public void OnTitleChanged(string strTitle)
		{
			m_ctrlDetailView.SetChecklistNodeTitle(strTitle);
		}

        #endregion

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
			Infragistics.Win.UltraWinTabControl.UltraTab generalTab = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.Appearance generalTabAppearance = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTabControl.UltraTab detailTab = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.Appearance detailTabAppearance = new Infragistics.Win.Appearance();
			this.tabPageGeneral = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.m_ctrlGeneralView = new TaskDetailUserCtrl();
			this.tabPageDetail = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.m_ctrlDetailView = new TelvaRix.Checkmark.UI.ChecklistView.ChecklistViewControl();
			this.tabChecklist = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.tabPageGeneral.SuspendLayout();
			this.tabPageDetail.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tabChecklist)).BeginInit();
			this.tabChecklist.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabPageGeneral
			// 
			this.tabPageGeneral.Controls.Add(this.m_ctrlGeneralView);
			this.tabPageGeneral.Location = new System.Drawing.Point(-10000, -10000);
			this.tabPageGeneral.Name = "tabPageGeneral";
			this.tabPageGeneral.Size = new System.Drawing.Size(702, 507);
			// 
			// m_ctrlGeneralView
			// 
			this.m_ctrlGeneralView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_ctrlGeneralView.Location = new System.Drawing.Point(0, 0);
			this.m_ctrlGeneralView.Modified = false;
			this.m_ctrlGeneralView.Name = "m_ctrlGeneralView";
			this.m_ctrlGeneralView.Padding = new System.Windows.Forms.Padding(6);
			this.m_ctrlGeneralView.ParentCallback = null;
			this.m_ctrlGeneralView.Size = new System.Drawing.Size(702, 507);
			this.m_ctrlGeneralView.TabIndex = 0;
			// 
			// tabPageDetail
			// 
			this.tabPageDetail.Controls.Add(this.m_ctrlDetailView);
			this.tabPageDetail.Location = new System.Drawing.Point(1, 23);
			this.tabPageDetail.Name = "tabPageDetail";
			this.tabPageDetail.Size = new System.Drawing.Size(702, 507);
			// 
			// m_ctrlDetailView
			// 
			this.m_ctrlDetailView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_ctrlDetailView.Location = new System.Drawing.Point(0, 0);
			this.m_ctrlDetailView.Name = "m_ctrlDetailView";
			this.m_ctrlDetailView.Padding = new System.Windows.Forms.Padding(3);
			this.m_ctrlDetailView.Size = new System.Drawing.Size(702, 507);
			this.m_ctrlDetailView.TabIndex = 0;
			// 
			// tabChecklist
			// 
			this.tabChecklist.Controls.Add(this.ultraTabSharedControlsPage2);
			this.tabChecklist.Controls.Add(this.tabPageGeneral);
			this.tabChecklist.Controls.Add(this.tabPageDetail);
			this.tabChecklist.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabChecklist.Location = new System.Drawing.Point(0, 0);
			this.tabChecklist.Name = "tabChecklist";
			this.tabChecklist.SharedControlsPage = this.ultraTabSharedControlsPage2;
			this.tabChecklist.Size = new System.Drawing.Size(706, 533);
			this.tabChecklist.TabIndex = 2;
			generalTabAppearance.FontData.BoldAsString = "True";
			generalTab.ActiveAppearance = generalTabAppearance;
			generalTab.TabPage = this.tabPageGeneral;
			generalTab.Text = "General";
			detailTabAppearance.FontData.BoldAsString = "True";
			detailTab.ActiveAppearance = detailTabAppearance;
			detailTab.TabPage = this.tabPageDetail;
			detailTab.Text = "Detail";
			this.tabChecklist.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
			generalTab,
			detailTab});
			// 
			// ultraTabSharedControlsPage2
			// 
			this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
			this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(702, 507);
			// 
			// ChecklistDetailUserCtrl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.tabChecklist);
			this.Name = "ChecklistDetailUserCtrl";
			this.Size = new System.Drawing.Size(706, 533);
			this.tabPageGeneral.ResumeLayout(false);
			this.tabPageDetail.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tabChecklist)).EndInit();
			this.tabChecklist.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
