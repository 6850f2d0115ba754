/*
 * Builds a DataTable with ID, title, group and finish-date columns for listing records, and fills
 * one row per BaseCalData. AddRow writes exactly the four columns AddColumns creates, so a new
 * column needs an entry in both methods.
 */
using TelvaRix.Utilities;
using System;
using System.Data;

namespace TelvaRix.Checkmark.Data
{
	public class CalendarDataTable : DataTable
	{
		public const string COLUMN_ID = "ID";
		public const string COLUMN_TITLE = "Title";
		public const string COLUMN_GROUP = "Group";
		public const string COLUMN_PRIORITY = "Priority";
		public const string COLUMN_DUEDATE = "Due Date";
		public const string COLUMN_ALARM = "Alarm";
		public const string COLUMN_REPEAT = "Repeat";
		public const string COLUMN_FINISHDATE = "Finish Date";
		public const string COLUMN_NOTE = "Note";
		public const string COLUMN_PROGRESS = "Progress";
		
		public CalendarDataTable()
		{
			AddColumns();
		}
		
		private void AddColumns()
		{
			DataColumn column;
			
			// The column types match the record's long ID and int Group, so AddRow assigns them
			// without conversion.
			column = new DataColumn(COLUMN_ID, System.Type.GetType("System.Int64"));
			Columns.Add(column);
						
			column = new DataColumn(COLUMN_TITLE, System.Type.GetType("System.String"));
			Columns.Add(column);
			
			column = new DataColumn(COLUMN_GROUP, System.Type.GetType("System.Int32"));
			Columns.Add(column);
			
			column = new DataColumn(COLUMN_FINISHDATE, System.Type.GetType("System.String"));
			Columns.Add(column);
		}
		
		public void AddRow(BaseCalData data)
		{
			DataRow row = this.NewRow();
			row[COLUMN_ID] = data.ID;
			row[COLUMN_TITLE] = data.Title;
			row[COLUMN_GROUP] = data.Group;
			// The column holds display text built from FinishDate and FinishTime, not a raw date
			// value.
			row[COLUMN_FINISHDATE] = DateTimeUtils.GetDateTimeForDisplay(data.FinishDate, data.FinishTime);

			Rows.Add(row);
		}
	}	
}
