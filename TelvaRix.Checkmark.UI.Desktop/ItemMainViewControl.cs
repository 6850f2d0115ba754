using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using TelvaRix.Checkmark.Data;
using TelvaRix.Checkmark.Models.Settings;
using TelvaRix.Utilities;

namespace TelvaRix.Checkmark.UI.Desktop
{
    /// <summary>
    /// The dashboard: a grid with one row per checklist or task, grouped by due-date bucket. The
    /// pane of the selected item is shown in WorkSpace.
    /// </summary>
    public partial class ItemMainViewControl : UserControl
    {
        /// <summary>
        /// Rows of the grid, one per item, and the item of each row by the ID in the row.
        /// </summary>
        private CalendarDataTable m_tblData;
        private Dictionary<long, BaseCalData> m_mapIDToData = new Dictionary<long, BaseCalData>();

        /// <summary>
        /// The pane shown in WorkSpace; null when no row is selected.
        /// </summary>
        private BaseItemDetailUserCtrl m_ctrlDetail;

        public ItemMainViewControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The panel where the selected item's pane is shown.
        /// </summary>
        public UltraPanel WorkSpace { get; set; }

        public void LoadDB(List<ChecklistData> lstData)
        {
            ClearWorkSpace();

            m_tblData = new CalendarDataTable();
            m_mapIDToData.Clear();
            foreach (ChecklistData data in lstData)
            {
                m_tblData.AddRow(data);
                m_mapIDToData[data.ID] = data;
            }

            this.grdItems.DataSource = m_tblData;
        }

        public void CloseDB()
        {
            ClearWorkSpace();

            this.grdItems.DataSource = null;
            m_tblData = null;
            m_mapIDToData.Clear();
        }

        /// <summary>
        /// Pushes the edits of the shown pane into its item and shows every item again.
        /// </summary>
        public void SaveData()
        {
            if (m_ctrlDetail != null)
            {
                m_ctrlDetail.SaveData();
            }

            this.grdItems.Rows.Refresh(RefreshRow.FireInitializeRow);
        }

        /// <summary>
        /// Adds the row of a new item and selects it, which opens its pane.
        /// </summary>
        public void NewChecklistData(BaseCalData data)
        {
            m_tblData.AddRow(data);
            m_mapIDToData[data.ID] = data;
            this.grdItems.Rows.Refresh(RefreshRow.FireInitializeRow);

            foreach (UltraGridRow row in this.grdItems.Rows.GetAllNonGroupByRows())
            {
                if (GetRowData(row) == data)
                {
                    row.Activate();
                    break;
                }
            }
        }

        #region Private methods

        private BaseCalData GetRowData(UltraGridRow row)
        {
            return m_mapIDToData[(long)row.Cells[CalendarDataTable.COLUMN_ID].Value];
        }

        /// <summary>
        /// Removes and disposes the pane shown in WorkSpace, without saving it.
        /// </summary>
        private void ClearWorkSpace()
        {
            if (m_ctrlDetail != null)
            {
                this.WorkSpace.ClientArea.Controls.Remove(m_ctrlDetail);
                m_ctrlDetail.Dispose();
                m_ctrlDetail = null;
            }
        }

        /// <summary>
        /// Shows the item of a row in its cells: the priority as its image, with the number in the
        /// cell's Tag for GridSortComparer, the due date as its bucket text, with the EndDate in the
        /// Tag, and the finish date with the FinishDate in the Tag.
        /// </summary>
        private void ShowRowData(UltraGridRow row)
        {
            BaseCalData data = GetRowData(row);

            row.Cells[CalendarDataTable.COLUMN_TITLE].Value = data.Title;
            row.Cells[CalendarDataTable.COLUMN_GROUP].Value = data.Group;

            UltraGridCell cell = row.Cells[CalendarDataTable.COLUMN_PRIORITY];
            cell.Value = GetPriorityImage(data.Priority);
            cell.Tag = data.Priority;

            cell = row.Cells[CalendarDataTable.COLUMN_DUEDATE];
            cell.Value = data.GetDueDateDisplayText();
            cell.Tag = data.EndDate;

            cell = row.Cells[CalendarDataTable.COLUMN_FINISHDATE];
            cell.Value = DateTimeUtils.GetDateTimeForDisplay(data.FinishDate, data.FinishTime);
            cell.Tag = data.FinishDate;

            row.Cells[CalendarDataTable.COLUMN_PROGRESS].Value = data.GetProgressText();
        }

        private static Image GetPriorityImage(int nPriority)
        {
            switch (nPriority)
            {
                case PriorityModels.PRIORITY_LOW:
                    return Properties.Resources.Priority_Low;
                case PriorityModels.PRIORITY_MEDIUM:
                    return Properties.Resources.Priority_Medium;
                case PriorityModels.PRIORITY_HIGH:
                    return Properties.Resources.Priority_High;
                default:
                    return Properties.Resources.Priority_None;
            }
        }

        #endregion

        #region Event Listener

        /// <summary>
        /// Adds the Priority, Due Date and Progress columns beside the table's own, shows group
        /// names for group ids, and groups the rows by due-date bucket, the earliest first.
        /// </summary>
        private void grdItems_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            UltraGridBand band = e.Layout.Bands[0];
            band.Columns[CalendarDataTable.COLUMN_ID].Hidden = true;

            ValueList vlstGroups = new ValueList();
            SettingsModel.GetInstance().mGroupsMgr.AddToValueList(vlstGroups);
            band.Columns[CalendarDataTable.COLUMN_GROUP].ValueList = vlstGroups;

            band.Columns.Add(CalendarDataTable.COLUMN_PRIORITY);
            band.Columns.Add(CalendarDataTable.COLUMN_DUEDATE);
            band.Columns.Add(CalendarDataTable.COLUMN_PROGRESS);

            GridSortComparer comparer = new GridSortComparer();
            band.Columns[CalendarDataTable.COLUMN_PRIORITY].SortComparer = comparer;
            band.Columns[CalendarDataTable.COLUMN_DUEDATE].SortComparer = comparer;
            band.Columns[CalendarDataTable.COLUMN_FINISHDATE].SortComparer = comparer;

            // GridSortComparer orders later due dates first, so a descending sort puts Past Due
            // first and undated items last.
            band.Columns[CalendarDataTable.COLUMN_DUEDATE].GroupByEvaluator = new DueDateGroupByEvaluator();
            band.SortedColumns.Add(band.Columns[CalendarDataTable.COLUMN_DUEDATE], true, true);
        }

        private void grdItems_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            ShowRowData(e.Row);
        }

        /// <summary>
        /// Saves the pane shown before into its item and regroups the rows, then shows a new pane
        /// for the selected item: a ChecklistDetailUserCtrl for a checklist, a TaskDetailUserCtrl
        /// for a task.
        /// </summary>
        private void grdItems_AfterRowActivate(object sender, EventArgs e)
        {
            // Shows every item again, so an item whose due date moved joins its new bucket.
            SaveData();
            ClearWorkSpace();

            UltraGridRow row = this.grdItems.ActiveRow;
            BaseCalData data = GetRowData(row);
            if (data.ItemType == enumItemType.CHECKLIST)
            {
                m_ctrlDetail = new ChecklistDetailUserCtrl();
            }
            else
            {
                m_ctrlDetail = new TaskDetailUserCtrl();
            }

            // The pane joins WorkSpace before it is filled, so its combos are bound by then.
            this.WorkSpace.ClientArea.Controls.Add(m_ctrlDetail);
            m_ctrlDetail.InitializeData(data);
        }

        #endregion
    }
}
