/*
 * Shows one task record in editors and writes the user's edits back to it. The constructor binds
 * the group and priority drop-downs. InitializeData stores the record in Tag, and LoadData copies
 * its fields into the editors. Every editor change handler sets Modified. SaveData then calls
 * UpdateData only when Modified is set; UpdateData copies the editor values back and marks the
 * record's row state. Tag is the state shared by these steps: LoadData reads it as BaseCalData and
 * UpdateData reads it as ChecklistData.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using TelvaRix.Checkmark.Models.Settings;
using TelvaRix.Checkmark.Data;

namespace TelvaRix.Checkmark.UI.Desktop
{
    public partial class TaskDetailUserCtrl : BaseItemDetailUserCtrl
    {
        private ChecklistData Data
        {
            get; set;
        }

        /// <summary>
        /// Set by every change handler below and cleared at the end of LoadData and UpdateData;
        /// SaveData checks it to skip writing an unchanged record.
        /// </summary>
        public bool Modified { get; set; }
        /// <summary>
        /// Optional; when set, it receives the trimmed title on every title edit.
        /// </summary>
        public IPropertyChangedCallback ParentCallback { get; set; }

        #region Ctor && Init ==============================
        /// <summary>
        /// The drop-downs are bound before any record is loaded, so the Group and Priority values
        /// that LoadData assigns can match an Id in the bound lists.
        /// </summary>
        public TaskDetailUserCtrl()
        {
            InitializeComponent();

            this.InitializeGroup();
            this.InitializePriority();
        }

        /// <summary>
        /// The record lives only in Tag, which LoadData and UpdateData both read back.
        /// </summary>
        public override void InitializeData(BaseCalData data)
        {
            this.Tag = data;
            this.LoadData();
        }

        public void LoadData()
        {
            // Precondition: Tag must already hold a BaseCalData, normally set by InitializeData.
            BaseCalData checklistData = this.Tag as BaseCalData;

            // title
            this.tbxTitle.Text = checklistData.Title;

            // group & priority
            this.cbxGroup.Value = checklistData.Group;
            this.cbxPriority.Value = checklistData.Priority;

            // start time && end time
            this.PopulateDate(checklistData);

            // alarm && repeat
            this.chkDueDate.Enabled = !checklistData.mAlarmInfo.HasAlarm() && !checklistData.mRepeatInfo.HasRepeat();
            // Due date and time cannot be toggled while the task has an alarm or a repeat rule;
            // for example, an existing alarm leaves both checkboxes disabled.
            this.chkDueTime.Enabled = !checklistData.mAlarmInfo.HasAlarm() && !checklistData.mRepeatInfo.HasRepeat();

            // alarm
            this.chkAlarm.Enabled = false;
            // Alarm and repeat are display-only here: the checkbox and button are disabled and the
            // button text comes from GetInfoText.
            this.chkAlarm.Checked = checklistData.mAlarmInfo.HasAlarm();
            this.btnAlarm.Enabled = false;
            this.btnAlarm.Text = checklistData.mAlarmInfo.GetInfoText();

            // repeat
            this.chkRepeat.Enabled = false;
            this.chkRepeat.Checked = checklistData.mRepeatInfo.HasRepeat();
            this.btnRepeat.Enabled = false;
            this.btnRepeat.Text = checklistData.mRepeatInfo.GetInfoText();

            // comment
            this.tbxNote.Text = checklistData.Note;

            // The assignments above raise the ValueChanged and CheckedChanged handlers, which set
            // Modified, so it is cleared only after loading has finished.
            this.Modified = false;
        }

        /// <summary>
        /// An empty or null string in any of the four fields means "not set", which leaves the
        /// checkbox unchecked and the picker disabled.
        /// </summary>
        private void PopulateDate(BaseCalData calData)
        {
            // Checked is set before Value because changing Checked runs
            // chkStartDate_CheckedChanged, which writes Today or null into the picker. The stored
            // date assigned below then replaces that Today.
            this.chkStartDate.Checked = !String.IsNullOrEmpty(calData.StartDate);
            this.dtpStartDate.Enabled = !String.IsNullOrEmpty(calData.StartDate);
            if (!String.IsNullOrEmpty(calData.StartDate))
            {
                this.dtpStartDate.Value = TelvaRix.Utilities.DateTimeUtils.ConvertFromDateFormatDetail(calData.StartDate);
            }

            // Same pattern as the start date, but it uses the time parser.
            this.chkStartTime.Checked = !String.IsNullOrEmpty(calData.StartTime);
            this.dtpStartTime.Enabled = !String.IsNullOrEmpty(calData.StartTime);
            if (!String.IsNullOrEmpty(calData.StartTime))
            {
                this.dtpStartTime.Value = TelvaRix.Utilities.DateTimeUtils.ConvertFromTimeFormatDetail(calData.StartTime);
            }

            this.chkDueDate.Checked = !String.IsNullOrEmpty(calData.EndDate);
            this.dtpDueDate.Enabled = !String.IsNullOrEmpty(calData.EndDate);
            if (!String.IsNullOrEmpty(calData.EndDate))
            {
                this.dtpDueDate.Value = TelvaRix.Utilities.DateTimeUtils.ConvertFromDateFormatDetail(calData.EndDate);
            }

            this.chkDueTime.Checked = !String.IsNullOrEmpty(calData.EndTime);
            this.dtpDueTime.Enabled = !String.IsNullOrEmpty(calData.EndTime);
            if (!String.IsNullOrEmpty(calData.EndTime))
            {
                this.dtpDueTime.Value = TelvaRix.Utilities.DateTimeUtils.ConvertFromTimeFormatDetail(calData.EndTime);
            }
        }
        #endregion

        /// <summary>
        /// Writes back only if an editor changed since the last load or save.
        /// </summary>
        public override void SaveData()
        {
            if (Modified)
            {
                UpdateData();
            }
        }

        public void UpdateData()
        {
            // Here Tag must hold a ChecklistData, a narrower requirement than the BaseCalData that
            // LoadData accepts.
            ChecklistData checklistData = this.Tag as ChecklistData;

            checklistData.Title = this.tbxTitle.Text.Trim();
            // The combo Value is the bound Id (ValueMember "Id"), so parsing its text yields the
            // group number.
            checklistData.Group = int.Parse(this.cbxGroup.Value.ToString());
            checklistData.Priority = int.Parse(this.cbxPriority.Value.ToString());
            // A null picker, which the unchecked-checkbox handlers produce, is stored as "". That
            // is the same value PopulateDate treats as unset.
            checklistData.StartDate = (this.dtpStartDate.Value == null) ? "" : TelvaRix.Utilities.DateTimeUtils.ConvertToDateFormatDetail(this.dtpStartDate.DateTime);
            checklistData.StartTime = (this.dtpStartTime.Value == null) ? "" : TelvaRix.Utilities.DateTimeUtils.ConvertToTimeFormatDetail(this.dtpStartTime.DateTime);
            checklistData.EndDate = (this.dtpDueDate.Value == null) ? "" : TelvaRix.Utilities.DateTimeUtils.ConvertToDateFormatDetail(this.dtpDueDate.DateTime);
            checklistData.EndTime = (this.dtpDueTime.Value == null) ? "" : TelvaRix.Utilities.DateTimeUtils.ConvertToTimeFormatDetail(this.dtpDueTime.DateTime);
            checklistData.Note = this.tbxNote.Text.Trim();

            // A task that is still NEW keeps that state, so it is not marked as a modified
            // existing row. Every other state becomes MODIFIED.
            if (checklistData.RowState != enumRowState.NEW) {
                checklistData.RowState = enumRowState.MODIFIED;
            }

            // Cleared so that a second SaveData does not write again until another edit happens.
            this.Modified = false;
        }

        #region Group & Priority related methods ==============================
        /// <summary>
        /// Lists only visible, non-default groups; Id is the stored value and Name is the shown
        /// text.
        /// </summary>
        public void InitializeGroup()
        {
            BindingList<GroupModel> dataSource = SettingsModel.GetInstance().mGroupsMgr.GetVisibleNonDefaultGroups();

            cbxGroup.ValueMember = "Id";
            cbxGroup.DisplayMember = "Name";
            cbxGroup.DataSource = dataSource;
        }

        /// <summary>
        /// Priorities use Id as the value and Type as the shown text.
        /// </summary>
        public void InitializePriority()
        {
            BindingList<PriorityModel> dataSource = PriorityModels.GetInstance().GetPriorities();

            cbxPriority.ValueMember = "Id";
            cbxPriority.DisplayMember = "Type";
            cbxPriority.DataSource = dataSource;
        }
        #endregion

        #region Event Listener ==============================
        /// <summary>
        /// Hides the Id, Visible and Default columns in the drop-down grid; these names must match
        /// properties of the bound GroupModel.
        /// </summary>
        private void cbxGroup_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            e.Layout.Bands[0].Columns["Id"].Hidden = true;
            e.Layout.Bands[0].Columns["Visible"].Hidden = true;
            e.Layout.Bands[0].Columns["Default"].Hidden = true;
        }

        private void cbxPriority_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            e.Layout.Bands[0].Columns["Id"].Hidden = true;
        }

        private void InitializeActionInfo(ChecklistDataActionInfo actionInfo)
        {

        }
        private void InitializeAlarmInfo(ChecklistDataAlarmInfo alarmInfo)
        {

        }
        private void InitializeRepeatInfo(ChecklistDataRepeatInfo repeatInfo)
        {

        }

        /// <summary>
        /// This also runs during LoadData, so ParentCallback is told the loaded title as well as
        /// any user edits.
        /// </summary>
        private void tbxTitle_ValueChanged(object sender, EventArgs e)
        {
            this.Modified = true;
            if (this.ParentCallback != null)
            {
                this.ParentCallback.OnTitleChanged(this.tbxTitle.Text.Trim());
            }
        }

        private void cbxGroup_ValueChanged(object sender, EventArgs e)
        {
            this.Modified = true;
        }

        private void cbxPriority_ValueChanged(object sender, EventArgs e)
        {
            this.Modified = true;
        }

        /// <summary>
        /// Checking enables the picker and fills it with today's date. Unchecking clears it to
        /// null, so UpdateData saves "".
        /// </summary>
        private void chkStartDate_CheckedChanged(object sender, EventArgs e)
        {
            this.dtpStartDate.Enabled = this.chkStartDate.Checked;
            if (this.chkStartDate.Checked)
            {
                this.dtpStartDate.Value = System.DateTime.Today;
            }
            else
            {
                this.dtpStartDate.Value = null;
            }

            this.Modified = true;
        }

        /// <summary>
        /// Time pickers start from DateTime.Now, the current clock time, while date pickers use
        /// Today.
        /// </summary>
        private void chkStartTime_CheckedChanged(object sender, EventArgs e)
        {
            this.dtpStartTime.Enabled = this.chkStartTime.Checked;
            if (this.chkStartTime.Checked)
            {
                this.dtpStartTime.Value = System.DateTime.Now;
            }
            else
            {
                this.dtpStartTime.Value = null;
            }

            this.Modified = true;
        }
            
        /// <summary>
        /// Same toggle rule as the start date, applied to the due date.
        /// </summary>
        private void chkDueDate_CheckedChanged(object sender, EventArgs e)
        {
            this.dtpDueDate.Enabled = this.chkDueDate.Checked;
            if (this.chkDueDate.Checked)
            {
                this.dtpDueDate.Value = System.DateTime.Today;
            }
            else
            {
                this.dtpDueDate.Value = null;
            }

            this.Modified = true;
        }

        /// <summary>
        /// Same toggle rule as the start time, applied to the due time.
        /// </summary>
        private void chkDueTime_CheckedChanged(object sender, EventArgs e)
        {
            this.dtpDueTime.Enabled = this.chkDueTime.Checked;
            if (this.chkDueTime.Checked)
            {
                this.dtpDueTime.Value = System.DateTime.Now;
            }
            else
            {
                this.dtpDueTime.Value = null;
            }

            this.Modified = true;
        }

        /// <summary>
        /// Direct edits in the pickers only mark the record changed; their values are read at save
        /// time.
        /// </summary>
        private void dtpStartDate_ValueChanged(object sender, EventArgs e)
        {
            this.Modified = true;
        }

        private void dtpStartTime_ValueChanged(object sender, EventArgs e)
        {
            this.Modified = true;
        }

        private void dtpDueDate_ValueChanged(object sender, EventArgs e)
        {
            this.Modified = true;
        }

        private void dtpDueTime_ValueChanged(object sender, EventArgs e)
        {
            this.Modified = true;
        }

        /// <summary>
        /// Note text is trimmed only when UpdateData saves it.
        /// </summary>
        private void tbxNote_ValueChanged(object sender, EventArgs e)
        {
            this.Modified = true;
        }
        #endregion
    }
}
