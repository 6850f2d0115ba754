using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

namespace TelvaRix.Checkmark.UI.Desktop
{
    partial class TaskDetailUserCtrl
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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            this.tblpnlInfo = new System.Windows.Forms.TableLayoutPanel();
            this.cbxPriority = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.lblTitle = new Infragistics.Win.Misc.UltraLabel();
            this.cbxGroup = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.lblAction = new Infragistics.Win.Misc.UltraLabel();
            this.tbxTitle = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.chkDueTime = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkAlarm = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkDueDate = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkRepeat = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkStartTime = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.dtpStartTime = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.chkStartDate = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.dtpDueTime = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.dtpStartDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.dtpDueDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.btnRepeat = new Infragistics.Win.Misc.UltraButton();
            this.btnAlarm = new Infragistics.Win.Misc.UltraButton();
            this.lblGroup = new Infragistics.Win.Misc.UltraLabel();
            this.lblPriority = new Infragistics.Win.Misc.UltraLabel();
            this.lblDate = new Infragistics.Win.Misc.UltraLabel();
            this.lblNote = new Infragistics.Win.Misc.UltraLabel();
            this.tbxNote = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tblpnlInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbxPriority)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxTitle)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkDueTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAlarm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDueDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRepeat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkStartTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpStartTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkStartDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDueTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpStartDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDueDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxNote)).BeginInit();
            this.SuspendLayout();
            // 
            // tblpnlInfo
            // 
            this.tblpnlInfo.ColumnCount = 4;
            this.tblpnlInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tblpnlInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblpnlInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tblpnlInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblpnlInfo.Controls.Add(this.cbxPriority, 3, 1);
            this.tblpnlInfo.Controls.Add(this.lblTitle, 0, 0);
            this.tblpnlInfo.Controls.Add(this.cbxGroup, 1, 1);
            this.tblpnlInfo.Controls.Add(this.lblAction, 0, 2);
            this.tblpnlInfo.Controls.Add(this.tbxTitle, 1, 0);
            this.tblpnlInfo.Controls.Add(this.tableLayoutPanel1, 1, 3);
            this.tblpnlInfo.Controls.Add(this.lblGroup, 0, 1);
            this.tblpnlInfo.Controls.Add(this.lblPriority, 2, 1);
            this.tblpnlInfo.Controls.Add(this.lblDate, 0, 3);
            this.tblpnlInfo.Controls.Add(this.lblNote, 0, 4);
            this.tblpnlInfo.Controls.Add(this.tbxNote, 1, 4);
            this.tblpnlInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblpnlInfo.Location = new System.Drawing.Point(6, 6);
            this.tblpnlInfo.Name = "tblpnlInfo";
            this.tblpnlInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tblpnlInfo.RowCount = 5;
            this.tblpnlInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tblpnlInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tblpnlInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tblpnlInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 131F));
            this.tblpnlInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblpnlInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblpnlInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblpnlInfo.Size = new System.Drawing.Size(1242, 686);
            this.tblpnlInfo.TabIndex = 0;
            // 
            // cbxPriority
            // 
            appearance42.BackColor = System.Drawing.SystemColors.Window;
            appearance42.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbxPriority.DisplayLayout.Appearance = appearance42;
            this.cbxPriority.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbxPriority.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance43.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance43.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance43.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance43.BorderColor = System.Drawing.SystemColors.Window;
            this.cbxPriority.DisplayLayout.GroupByBox.Appearance = appearance43;
            appearance44.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbxPriority.DisplayLayout.GroupByBox.BandLabelAppearance = appearance44;
            this.cbxPriority.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance45.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance45.BackColor2 = System.Drawing.SystemColors.Control;
            appearance45.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance45.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbxPriority.DisplayLayout.GroupByBox.PromptAppearance = appearance45;
            this.cbxPriority.DisplayLayout.MaxColScrollRegions = 1;
            this.cbxPriority.DisplayLayout.MaxRowScrollRegions = 1;
            appearance46.BackColor = System.Drawing.SystemColors.Window;
            appearance46.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbxPriority.DisplayLayout.Override.ActiveCellAppearance = appearance46;
            appearance47.BackColor = System.Drawing.SystemColors.Highlight;
            appearance47.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbxPriority.DisplayLayout.Override.ActiveRowAppearance = appearance47;
            this.cbxPriority.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbxPriority.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance48.BackColor = System.Drawing.SystemColors.Window;
            this.cbxPriority.DisplayLayout.Override.CardAreaAppearance = appearance48;
            appearance49.BorderColor = System.Drawing.Color.Silver;
            appearance49.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbxPriority.DisplayLayout.Override.CellAppearance = appearance49;
            this.cbxPriority.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbxPriority.DisplayLayout.Override.CellPadding = 0;
            appearance50.BackColor = System.Drawing.SystemColors.Control;
            appearance50.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance50.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance50.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance50.BorderColor = System.Drawing.SystemColors.Window;
            this.cbxPriority.DisplayLayout.Override.GroupByRowAppearance = appearance50;
            appearance51.TextHAlignAsString = "Left";
            this.cbxPriority.DisplayLayout.Override.HeaderAppearance = appearance51;
            this.cbxPriority.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbxPriority.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.XPThemed;
            appearance52.BackColor = System.Drawing.SystemColors.Window;
            appearance52.BorderColor = System.Drawing.Color.Silver;
            this.cbxPriority.DisplayLayout.Override.RowAppearance = appearance52;
            this.cbxPriority.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance53.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbxPriority.DisplayLayout.Override.TemplateAddRowAppearance = appearance53;
            this.cbxPriority.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbxPriority.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbxPriority.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbxPriority.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbxPriority.Location = new System.Drawing.Point(674, 38);
            this.cbxPriority.Name = "cbxPriority";
            this.cbxPriority.Size = new System.Drawing.Size(562, 22);
            this.cbxPriority.TabIndex = 16;
            this.cbxPriority.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbxPriority_InitializeLayout);
            this.cbxPriority.ValueChanged += new System.EventHandler(this.cbxPriority_ValueChanged);
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(6, 6);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new System.Drawing.Size(0, 6);
            this.lblTitle.Size = new System.Drawing.Size(44, 23);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "Title";
            // 
            // cbxGroup
            // 
            appearance54.BackColor = System.Drawing.SystemColors.Window;
            appearance54.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbxGroup.DisplayLayout.Appearance = appearance54;
            this.cbxGroup.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbxGroup.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance55.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance55.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance55.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance55.BorderColor = System.Drawing.SystemColors.Window;
            this.cbxGroup.DisplayLayout.GroupByBox.Appearance = appearance55;
            appearance56.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbxGroup.DisplayLayout.GroupByBox.BandLabelAppearance = appearance56;
            this.cbxGroup.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance57.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance57.BackColor2 = System.Drawing.SystemColors.Control;
            appearance57.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance57.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbxGroup.DisplayLayout.GroupByBox.PromptAppearance = appearance57;
            this.cbxGroup.DisplayLayout.MaxColScrollRegions = 1;
            this.cbxGroup.DisplayLayout.MaxRowScrollRegions = 1;
            appearance58.BackColor = System.Drawing.SystemColors.Window;
            appearance58.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbxGroup.DisplayLayout.Override.ActiveCellAppearance = appearance58;
            appearance59.BackColor = System.Drawing.SystemColors.Highlight;
            appearance59.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbxGroup.DisplayLayout.Override.ActiveRowAppearance = appearance59;
            this.cbxGroup.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbxGroup.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance60.BackColor = System.Drawing.SystemColors.Window;
            this.cbxGroup.DisplayLayout.Override.CardAreaAppearance = appearance60;
            appearance61.BorderColor = System.Drawing.Color.Silver;
            appearance61.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbxGroup.DisplayLayout.Override.CellAppearance = appearance61;
            this.cbxGroup.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbxGroup.DisplayLayout.Override.CellPadding = 0;
            appearance62.BackColor = System.Drawing.SystemColors.Control;
            appearance62.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance62.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance62.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance62.BorderColor = System.Drawing.SystemColors.Window;
            this.cbxGroup.DisplayLayout.Override.GroupByRowAppearance = appearance62;
            appearance63.TextHAlignAsString = "Left";
            this.cbxGroup.DisplayLayout.Override.HeaderAppearance = appearance63;
            this.cbxGroup.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbxGroup.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.XPThemed;
            appearance64.BackColor = System.Drawing.SystemColors.Window;
            appearance64.BorderColor = System.Drawing.Color.Silver;
            this.cbxGroup.DisplayLayout.Override.RowAppearance = appearance64;
            this.cbxGroup.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance65.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbxGroup.DisplayLayout.Override.TemplateAddRowAppearance = appearance65;
            this.cbxGroup.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbxGroup.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbxGroup.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbxGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbxGroup.Location = new System.Drawing.Point(56, 38);
            this.cbxGroup.Name = "cbxGroup";
            this.cbxGroup.Size = new System.Drawing.Size(562, 22);
            this.cbxGroup.TabIndex = 7;
            this.cbxGroup.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbxGroup_InitializeLayout);
            this.cbxGroup.ValueChanged += new System.EventHandler(this.cbxGroup_ValueChanged);
            // 
            // lblAction
            // 
            this.lblAction.Location = new System.Drawing.Point(6, 70);
            this.lblAction.Name = "lblAction";
            this.lblAction.Padding = new System.Drawing.Size(0, 6);
            this.lblAction.Size = new System.Drawing.Size(44, 23);
            this.lblAction.TabIndex = 4;
            this.lblAction.Text = "Action";
            // 
            // tbxTitle
            // 
            this.tblpnlInfo.SetColumnSpan(this.tbxTitle, 3);
            this.tbxTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbxTitle.Location = new System.Drawing.Point(56, 6);
            this.tbxTitle.Name = "tbxTitle";
            this.tbxTitle.Size = new System.Drawing.Size(1180, 21);
            this.tbxTitle.TabIndex = 6;
            this.tbxTitle.ValueChanged += new System.EventHandler(this.tbxTitle_ValueChanged);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tblpnlInfo.SetColumnSpan(this.tableLayoutPanel1, 3);
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.chkDueTime, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.chkAlarm, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.chkDueDate, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.chkRepeat, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.chkStartTime, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.dtpStartTime, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.chkStartDate, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.dtpDueTime, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.dtpStartDate, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.dtpDueDate, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnRepeat, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.btnAlarm, 1, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(56, 118);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 51.06383F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 48.93617F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1180, 125);
            this.tableLayoutPanel1.TabIndex = 9;
            // 
            // chkDueTime
            // 
            this.chkDueTime.Location = new System.Drawing.Point(588, 36);
            this.chkDueTime.Name = "chkDueTime";
            this.chkDueTime.Size = new System.Drawing.Size(74, 20);
            this.chkDueTime.TabIndex = 8;
            this.chkDueTime.Text = "DueTime";
            this.chkDueTime.CheckedChanged += new System.EventHandler(this.chkDueTime_CheckedChanged);
            // 
            // chkAlarm
            // 
            this.chkAlarm.Location = new System.Drawing.Point(3, 67);
            this.chkAlarm.Name = "chkAlarm";
            this.chkAlarm.Size = new System.Drawing.Size(74, 20);
            this.chkAlarm.TabIndex = 8;
            this.chkAlarm.Text = "Alarm";
            // 
            // chkDueDate
            // 
            this.chkDueDate.Location = new System.Drawing.Point(3, 36);
            this.chkDueDate.Name = "chkDueDate";
            this.chkDueDate.Size = new System.Drawing.Size(74, 20);
            this.chkDueDate.TabIndex = 8;
            this.chkDueDate.Text = "Due Date";
            this.chkDueDate.CheckedChanged += new System.EventHandler(this.chkDueDate_CheckedChanged);
            // 
            // chkRepeat
            // 
            this.chkRepeat.Location = new System.Drawing.Point(3, 97);
            this.chkRepeat.Name = "chkRepeat";
            this.chkRepeat.Size = new System.Drawing.Size(74, 20);
            this.chkRepeat.TabIndex = 8;
            this.chkRepeat.Text = "Repeat";
            // 
            // chkStartTime
            // 
            this.chkStartTime.Location = new System.Drawing.Point(588, 3);
            this.chkStartTime.Name = "chkStartTime";
            this.chkStartTime.Size = new System.Drawing.Size(74, 20);
            this.chkStartTime.TabIndex = 8;
            this.chkStartTime.Text = "Start Time";
            this.chkStartTime.CheckedChanged += new System.EventHandler(this.chkStartTime_CheckedChanged);
            // 
            // dtpStartTime
            // 
            this.dtpStartTime.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.dtpStartTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpStartTime.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.dtpStartTime.Location = new System.Drawing.Point(678, 3);
            this.dtpStartTime.MaskInput = "{time}";
            this.dtpStartTime.Name = "dtpStartTime";
            this.dtpStartTime.Size = new System.Drawing.Size(499, 21);
            this.dtpStartTime.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.dtpStartTime.TabIndex = 10;
            this.dtpStartTime.Value = null;
            this.dtpStartTime.ValueChanged += new System.EventHandler(this.dtpStartTime_ValueChanged);
            // 
            // chkStartDate
            // 
            this.chkStartDate.Location = new System.Drawing.Point(3, 3);
            this.chkStartDate.Name = "chkStartDate";
            this.chkStartDate.Size = new System.Drawing.Size(74, 20);
            this.chkStartDate.TabIndex = 8;
            this.chkStartDate.Text = "Start Date";
            this.chkStartDate.CheckedChanged += new System.EventHandler(this.chkStartDate_CheckedChanged);
            // 
            // dtpDueTime
            // 
            this.dtpDueTime.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.dtpDueTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpDueTime.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.dtpDueTime.Location = new System.Drawing.Point(678, 36);
            this.dtpDueTime.MaskInput = "{time}";
            this.dtpDueTime.Name = "dtpDueTime";
            this.dtpDueTime.Size = new System.Drawing.Size(499, 21);
            this.dtpDueTime.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.dtpDueTime.TabIndex = 10;
            this.dtpDueTime.Value = null;
            this.dtpDueTime.ValueChanged += new System.EventHandler(this.dtpDueTime_ValueChanged);
            // 
            // dtpStartDate
            // 
            this.dtpStartDate.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.dtpStartDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpStartDate.Location = new System.Drawing.Point(83, 3);
            this.dtpStartDate.Name = "dtpStartDate";
            this.dtpStartDate.Size = new System.Drawing.Size(499, 21);
            this.dtpStartDate.TabIndex = 9;
            this.dtpStartDate.Value = null;
            this.dtpStartDate.ValueChanged += new System.EventHandler(this.dtpStartDate_ValueChanged);
            // 
            // dtpDueDate
            // 
            this.dtpDueDate.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.dtpDueDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpDueDate.Location = new System.Drawing.Point(83, 36);
            this.dtpDueDate.Name = "dtpDueDate";
            this.dtpDueDate.Size = new System.Drawing.Size(499, 21);
            this.dtpDueDate.TabIndex = 10;
            this.dtpDueDate.Value = null;
            this.dtpDueDate.ValueChanged += new System.EventHandler(this.dtpDueDate_ValueChanged);
            // 
            // btnRepeat
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.btnRepeat, 3);
            this.btnRepeat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRepeat.Location = new System.Drawing.Point(83, 97);
            this.btnRepeat.Name = "btnRepeat";
            this.btnRepeat.Size = new System.Drawing.Size(1094, 25);
            this.btnRepeat.TabIndex = 1;
            // 
            // btnAlarm
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.btnAlarm, 3);
            this.btnAlarm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAlarm.Location = new System.Drawing.Point(83, 67);
            this.btnAlarm.Name = "btnAlarm";
            this.btnAlarm.Size = new System.Drawing.Size(1094, 24);
            this.btnAlarm.TabIndex = 2;
            // 
            // lblGroup
            // 
            this.lblGroup.Location = new System.Drawing.Point(6, 38);
            this.lblGroup.Name = "lblGroup";
            this.lblGroup.Padding = new System.Drawing.Size(0, 6);
            this.lblGroup.Size = new System.Drawing.Size(44, 26);
            this.lblGroup.TabIndex = 3;
            this.lblGroup.Text = "Group";
            // 
            // lblPriority
            // 
            this.lblPriority.Location = new System.Drawing.Point(624, 38);
            this.lblPriority.Name = "lblPriority";
            this.lblPriority.Padding = new System.Drawing.Size(0, 6);
            this.lblPriority.Size = new System.Drawing.Size(44, 26);
            this.lblPriority.TabIndex = 3;
            this.lblPriority.Text = "Priority";
            // 
            // lblDate
            // 
            this.lblDate.Location = new System.Drawing.Point(6, 118);
            this.lblDate.Name = "lblDate";
            this.lblDate.Padding = new System.Drawing.Size(0, 6);
            this.lblDate.Size = new System.Drawing.Size(44, 23);
            this.lblDate.TabIndex = 4;
            this.lblDate.Text = "Date";
            // 
            // lblNote
            // 
            this.lblNote.Location = new System.Drawing.Point(6, 249);
            this.lblNote.Name = "lblNote";
            this.lblNote.Padding = new System.Drawing.Size(0, 6);
            this.lblNote.Size = new System.Drawing.Size(44, 24);
            this.lblNote.TabIndex = 4;
            this.lblNote.Text = "Note";
            // 
            // tbxNote
            // 
            this.tblpnlInfo.SetColumnSpan(this.tbxNote, 3);
            this.tbxNote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbxNote.Location = new System.Drawing.Point(56, 249);
            this.tbxNote.Multiline = true;
            this.tbxNote.Name = "tbxNote";
            this.tbxNote.Size = new System.Drawing.Size(1180, 431);
            this.tbxNote.TabIndex = 9;
            this.tbxNote.ValueChanged += new System.EventHandler(this.tbxNote_ValueChanged);
            // 
            // TaskDetailUserCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblpnlInfo);
            this.Name = "TaskDetailUserCtrl";
            this.Padding = new System.Windows.Forms.Padding(6);
            this.Size = new System.Drawing.Size(1254, 698);
            this.tblpnlInfo.ResumeLayout(false);
            this.tblpnlInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbxPriority)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxTitle)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkDueTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAlarm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDueDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRepeat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkStartTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpStartTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkStartDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDueTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpStartDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDueDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxNote)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tblpnlInfo;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Infragistics.Win.Misc.UltraLabel lblTitle;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbxTitle;
        private Infragistics.Win.Misc.UltraLabel lblGroup;
        private Infragistics.Win.Misc.UltraButton btnAlarm;
        private Infragistics.Win.Misc.UltraButton btnRepeat;
        private Infragistics.Win.Misc.UltraLabel lblAction;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbxGroup;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkRepeat;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbxPriority;
        private Infragistics.Win.Misc.UltraLabel lblPriority;
        private Infragistics.Win.Misc.UltraLabel lblDate;
        private Infragistics.Win.Misc.UltraLabel lblNote;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbxNote;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpStartDate;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpDueDate;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkAlarm;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpDueTime;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkDueTime;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkDueDate;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkStartTime;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpStartTime;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkStartDate;
    }
}
