using System;
using System.Collections.Generic;
using System.Data;

namespace TelvaRix.AccountManager.Data
{
    /// <summary>
    /// The field layout of one group, and the tables the group form edits it through.
    /// </summary>
    public class LayoutDataMgr
    {
        #region Private Member

        private GroupData mGroup;

        #endregion

        #region Public Member

        /// <summary>
        /// The fields in display order.
        /// </summary>
        public List<LayoutData> LayoutDataList { get; private set; }

        #endregion

        #region Construction

        public LayoutDataMgr(GroupData grpData)
        {
            mGroup = grpData;
            this.LayoutDataList = new List<LayoutData>();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Value list of the Type column: ID is the ControlTypes value.
        /// </summary>
        public DataTable GetControlTypeDataTable()
        {
            DataTable table = CreateValueListTable(typeof(int));
            foreach (LayoutData.ControlTypes type in Enum.GetValues(typeof(LayoutData.ControlTypes)))
            {
                table.Rows.Add((int)type, type.ToString());
            }
            return table;
        }

        /// <summary>
        /// Value list of the Subtype column: ID is the EditBoxTypes value as text, the type of
        /// that column.
        /// </summary>
        public DataTable GetEditBoxTypeDataTable()
        {
            DataTable table = CreateValueListTable(typeof(string));
            foreach (LayoutData.EditBoxTypes type in Enum.GetValues(typeof(LayoutData.EditBoxTypes)))
            {
                table.Rows.Add(((int)type).ToString(), type.ToString());
            }
            return table;
        }

        /// <summary>
        /// A row per field, in order. Type is an int column, so a ControlTypes value or an int
        /// goes in and the cell value unboxes to ControlTypes. Subtype is a text column, so 0,
        /// "0" and null (stored as DBNull) all go in; it is empty for fields other than Text.
        /// </summary>
        public DataTable GetFieldDataTable()
        {
            DataTable table = new DataTable("Fields");
            table.Columns.Add("ID", typeof(string));
            table.Columns.Add("Label", typeof(string));
            table.Columns.Add("Type", typeof(int));
            table.Columns.Add("Subtype", typeof(string));
            table.Columns.Add("Line", typeof(int));
            table.Columns.Add("Values", typeof(string));
            foreach (LayoutData layout in this.LayoutDataList)
            {
                object subtype = DBNull.Value;
                if (layout.Type == LayoutData.ControlTypes.Text)
                {
                    subtype = ((int)layout.Subtype).ToString();
                }
                table.Rows.Add(layout.ID, layout.Label, (int)layout.Type, subtype, layout.Line, layout.Values);
            }
            return table;
        }

        /// <summary>
        /// The fields become the table's rows in the order of orderedIDs; rows deleted from the
        /// table and IDs with no row are left out. Empty cells take the defaults of a new field.
        /// The group counts as modified.
        /// </summary>
        public void SaveData(DataTable table, List<string> orderedIDs)
        {
            Dictionary<string, DataRow> rowsById = new Dictionary<string, DataRow>();
            foreach (DataRow row in table.Rows)
            {
                if (row.RowState != DataRowState.Deleted && row.RowState != DataRowState.Detached)
                {
                    rowsById[row["ID"].ToString()] = row;
                }
            }

            this.LayoutDataList.Clear();
            foreach (string id in orderedIDs)
            {
                DataRow row;
                if (!rowsById.TryGetValue(id, out row))
                    continue;

                LayoutData layout = new LayoutData();
                layout.ID = id;
                layout.Label = row["Label"] as string ?? string.Empty;
                if (row["Type"] != DBNull.Value)
                    layout.Type = (LayoutData.ControlTypes)Convert.ToInt32(row["Type"]);
                if (row["Subtype"] != DBNull.Value)
                    layout.Subtype = (LayoutData.EditBoxTypes)Convert.ToInt32(row["Subtype"]);
                if (row["Line"] != DBNull.Value)
                    layout.Line = Convert.ToInt32(row["Line"]);
                layout.Values = row["Values"] as string ?? string.Empty;
                this.LayoutDataList.Add(layout);
            }

            mGroup.SetModified();
        }

        #endregion

        #region Helpers

        private static DataTable CreateValueListTable(Type idType)
        {
            DataTable table = new DataTable();
            table.Columns.Add("ID", idType);
            table.Columns.Add("Type", typeof(string));
            return table;
        }

        #endregion
    }
}
