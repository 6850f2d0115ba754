/*
 * Hosts CheckmarkDesktop in a shown 1000x600 form and drives it against a database file built and
 * seeded through a CheckmarkDataTests instance. The dashboard grid, the work pane and the pane's
 * editors are private, so the tests reach them by reflection by field name. Seeded rows are opened
 * with OpenDB and checked through grid rows, which are grouped by due-date bucket. Activating a
 * row swaps the pane, which writes edits back; CloseDB's save prompt is answered from a timer; and
 * the grid's sort comparer is called directly.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using TelvaRix.Checkmark.Data;
using TelvaRix.Checkmark.UI.ChecklistView;
using TelvaRix.Checkmark.UI.Desktop;
using TelvaRix.Utilities;
using Xunit;

namespace TelvaRix.Tests
{
    /// <summary>
    /// CheckmarkDesktop in a shown Form, as the program hosts it, on a file that CheckmarkDataTests
    /// makes from schema.sql.
    /// </summary>
    [Collection("Checkmark data")]
    public class CheckmarkDesktopTests : IDisposable
    {
        /// <summary>
        /// Building this runs its constructor, which creates the schema file. Dispose below deletes
        /// it after the form is gone.
        /// </summary>
        private readonly CheckmarkDataTests mFile = new CheckmarkDataTests();
        private readonly Form mForm = new Form { Size = new Size(1000, 600) };
        private readonly CheckmarkDesktop mDesktop = new CheckmarkDesktop { Dock = DockStyle.Fill };

        public CheckmarkDesktopTests()
        {
            mForm.Controls.Add(mDesktop);
            mForm.Show();
        }

        public void Dispose()
        {
            mForm.Dispose();
            mFile.Dispose();
        }

        /// <summary>
        /// Reads a non-public instance field declared on the object's runtime type. A misspelt name
        /// gives a null FieldInfo and a NullReferenceException.
        /// </summary>
        private static T Field<T>(object obj, string name) => (T)obj.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(obj);

        /// <summary>
        /// The item grid sits inside the desktop's dashboard view, so it takes two field reads to
        /// reach it.
        /// </summary>
        private UltraGrid Grid => Field<UltraGrid>(Field<ItemMainViewControl>(mDesktop, "m_vwDashboard"), "grdItems");

        /// <summary>
        /// The work pane is the single control in the panel's client area, or null when no item is
        /// shown; more than one control would throw.
        /// </summary>
        private Control Pane => Field<UltraPanel>(mDesktop, "pnlWorkSpace").ClientArea.Controls.Cast<Control>().SingleOrDefault();

        /// <summary>
        /// Searches only data rows, skipping group-by rows, and requires exactly one row with that
        /// title.
        /// </summary>
        private UltraGridRow Row(string title) => Grid.Rows.GetAllNonGroupByRows().Single(r => r.Cells["Title"].Text == title);

        /// <summary>
        /// Formats today plus the offset the way the data stores dates. For example, Day(-3) is
        /// three days ago.
        /// </summary>
        private static string Day(int days) => DateTimeUtils.ConvertToDateFormatDetail(DateTime.Today.AddDays(days));

        /// <summary>
        /// Seeds a Type 1 task in group 1. An empty date string means no due or finish date.
        /// </summary>
        private void Task(string title, int priority, string endDate, string finishDate = "")
        {
            mFile.InsertRow(string.Format("Type=\"1\" Title=\"{0}\" CategoryId=\"1\" Priority=\"{1}\" EndDate=\"{2}\" FinishDate=\"{3}\"",
                title, priority, endDate, finishDate), "");
        }

        /// <summary>Closes the file, answering its save prompt from a timer.</summary>
        private bool CloseDB(DialogResult answer)
        {
            // Polls every 100 ms while CloseDB runs its modal loop. The tick handler runs on the
            // UI thread, finds the modal form owned by mForm and sets its DialogResult, which
            // closes the prompt and becomes CloseDB's answer.
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += delegate
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Owner == mForm);
                    if (box != null) { timer.Stop(); box.DialogResult = answer; }
                };
                timer.Start();
                return mDesktop.CloseDB();
            }
        }

        [Fact]
        public void OpenDbShowsEachItemGroupedByDueDateBucket()
        {
            // A checklist due today with 1 of 3 items ticked. The tasks are due -3, 1, 7 and 8
            // days out, plus one with no date.
            mFile.InsertRow("Type=\"0\" Title=\"Trip\" CategoryId=\"1\" Priority=\"2\" EndDate=\"" + Day(0) + "\" TotalItem=\"3\" TotalCheckedItem=\"1\"", "");
            Task("Call", 3, "");
            Task("Old", 0, Day(-3));
            Task("Soon", 1, Day(1));
            Task("Week", 0, Day(7));
            Task("Later", 0, Day(8));

            mDesktop.OpenDB(mFile.mFile);

            // Earliest bucket first, undated last.
            Assert.Equal(new object[] { "Past Due", "Today", "Tomorrow", "In a Week", "Future", "" },
                Grid.Rows.Select(r => ((UltraGridGroupByRow)r).Value));
            // Day(7) falls in "In a Week" and Day(8) in "Future". The undated task forms the
            // empty-keyed group, which is last.
            UltraGridRow trip = Row("Trip"), call = Row("Call");
            Assert.Equal("Default", trip.Cells["Group"].Text);
            // The Priority cell shows an image, and the Tag holds the priority number.
            Assert.IsAssignableFrom<Image>(trip.Cells["Priority"].Value);
            Assert.Equal(new object[] { 2, 3 }, new[] { trip.Cells["Priority"].Tag, call.Cells["Priority"].Tag });
            Assert.Equal("Today: " + DateTimeUtils.GetDateTimeForDisplay(Day(0), ""), trip.Cells["Due Date"].Value);
            Assert.Equal(new object[] { "     1/3     ", "" }, new[] { trip.Cells["Progress"].Value, call.Cells["Progress"].Value });

            // Selecting a row shows its item's pane.
            call.Activate();
            // A task row shows a TaskDetailUserCtrl filled from the item, and a checklist row
            // shows a ChecklistDetailUserCtrl.
            Assert.Equal("Call", Field<UltraTextEditor>(Assert.IsType<TaskDetailUserCtrl>(Pane), "tbxTitle").Text);
            trip.Activate();
            Assert.IsType<ChecklistDetailUserCtrl>(Pane);

            // Rows whose due-date cell holds nothing group together under the empty key.
            foreach (UltraGridRow row in Grid.Rows.GetAllNonGroupByRows()) row.Cells["Due Date"].Value = null;
            // Due Date is added back as a group-by sort so the grid regroups on the cleared
            // values.
            Grid.DisplayLayout.Bands[0].SortedColumns.Add(Grid.DisplayLayout.Bands[0].Columns["Due Date"], true, true);
            Assert.Equal(new object[] { "" }, Grid.Rows.Select(r => ((UltraGridGroupByRow)r).Value));
        }

        [Fact]
        public void NewItemsAndTaskEditsAreSavedOnClose()
        {
            mDesktop.OpenDB(mFile.mFile);
            mDesktop.NewChecklistData(true);
            Assert.IsType<ChecklistDetailUserCtrl>(Pane);
            mDesktop.NewChecklistData(false);
            TaskDetailUserCtrl pane = Assert.IsType<TaskDetailUserCtrl>(Pane);
            // The new task's row becomes the active row.
            Assert.Same(Row("New Task"), Grid.ActiveRow);

            // Surrounding spaces are trimmed from the title, which is why the row is found below
            // as "Pay rent".
            Field<UltraTextEditor>(pane, "tbxTitle").Text = " Pay rent ";
            Field<UltraCombo>(pane, "cbxPriority").Value = 3;
            Field<UltraCheckEditor>(pane, "chkDueDate").Checked = true;
            Field<UltraDateTimeEditor>(pane, "dtpDueDate").Value = DateTime.Today.AddDays(1);
            Field<UltraTextEditor>(pane, "tbxNote").Text = "by cheque";
            // Selecting another row saves the task into its item and its row.
            Row("New Checklist").Activate();
            // The priority and the due date of tomorrow reach the row once the pane is left, and
            // the row moves to the "Tomorrow" group.
            Assert.Equal(3, Row("Pay rent").Cells["Priority"].Tag);
            Assert.Equal("Tomorrow", Grid.Rows.Cast<UltraGridGroupByRow>().Single(g => g.Rows.Contains(Row("Pay rent"))).Value);

            // Cancel keeps the file open; Yes saves it and empties the dashboard.
            Assert.False(CloseDB(DialogResult.Cancel));
            // Cancel returns false and leaves both rows in place. Yes saves, then empties the grid
            // and the pane.
            Assert.Equal(2, Grid.Rows.GetAllNonGroupByRows().Length);
            Assert.True(CloseDB(DialogResult.Yes));
            Assert.Empty(Grid.Rows);
            Assert.Null(Pane);

            mDesktop.OpenDB(mFile.mFile);
            Assert.Equal(2, Grid.Rows.GetAllNonGroupByRows().Length);
            Assert.StartsWith("Tomorrow: ", (string)Row("Pay rent").Cells["Due Date"].Value);
            ChecklistData task = ChecklistDataManager.GetInstance().mlstData.Single(d => d.ItemType == enumItemType.TASK);
            // The note is checked only on the reloaded item, since the grid has no note column.
            Assert.Equal(("Pay rent", 3, Day(1), "by cheque"), (task.Title, task.Priority, task.EndDate, task.Note));
        }

        [Fact]
        public void ChecklistEditsInBothTabsAreSavedWithTheirCounts()
        {
            mFile.InsertRow("Type=\"0\" Title=\"Trip\" CategoryId=\"1\" TotalItem=\"3\"", "<Checklist><Item Type=\"0\" Title=\"Pack\" Checked=\"False\" Expanded=\"True\">"
                + "<Item Type=\"1\" Title=\"Socks\" Checked=\"False\" /><Item Type=\"1\" Title=\"Map\" Checked=\"False\" /></Item>"
                + "<Item Type=\"1\" Title=\"Tickets\" Checked=\"False\" /></Checklist>");
            Task("Call", 0, "");
            mDesktop.OpenDB(mFile.mFile);
            Row("Trip").Activate();
            ChecklistDetailUserCtrl pane = Assert.IsType<ChecklistDetailUserCtrl>(Pane);
            ChecklistTreeControl treeCtrl = ChecklistViewTests.All(pane).OfType<ChecklistTreeControl>().Single();
            TreeView tree = treeCtrl.ChecklistTreeView;

            Field<UltraTextEditor>(Field<TaskDetailUserCtrl>(pane, "m_ctrlGeneralView"), "tbxTitle").Text = "Trip 2";
            Assert.Equal("Trip 2", tree.Nodes[0].Text);
            // Ticking Pack ticks its items; the new item takes the unticked root's tick.
            tree.Nodes[0].Nodes[0].Checked = true;
            // With the root selected, the root menu's new-simple-item command appends "New Simple
            // Item" after Tickets.
            tree.SelectedNode = tree.Nodes[0];
            Field<ToolStripMenuItem>(treeCtrl, "mnuItemRootNewSimpleItem").PerformClick();
            // Coming back to the checklist shows its tree as it was left, and a tick then saves it.
            Row("Call").Activate();
            // The pane is rebuilt when the row is reactivated, so the tree is looked up again
            // instead of reusing the old reference.
            Row("Trip 2").Activate();
            tree = ChecklistViewTests.All(Pane).OfType<ChecklistTreeControl>().Single().ChecklistTreeView;
            Assert.Equal(new[] { "Pack", "Tickets", "New Simple Item" }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
            tree.Nodes[0].Nodes[1].Checked = true;
            mDesktop.SaveDB();
            // Pack's tick spread to Socks and Map, and Tickets was just ticked, so 3 of the 4
            // leaves are ticked. The new item takes the root's tick, and the root is unticked.
            Assert.Equal("     3/4     ", Row("Trip 2").Cells["Progress"].Value);

            mDesktop.OpenDB(mFile.mFile);
            ChecklistData list = ChecklistDataManager.GetInstance().mlstData.Single(d => d.ItemType == enumItemType.CHECKLIST);
            // The stored counts come back as long values, hence 4L and 3L.
            Assert.Equal(("Trip 2", 4L, 3L), (list.Title, list.TotalItem, list.TotalCheckedItem));
            list.LoadListData();
            Assert.Equal(new[] { "Pack", "Tickets", "New Simple Item" }, list.RootNode.getChildren().Select(n => n.data.GetTitle()));
            Assert.True(list.RootNode.getChildren()[0].getChildren().All(n => n.data.ItemState.Checked));
            Assert.True(list.RootNode.getChildren()[1].data.ItemState.Checked);
        }

        [Fact]
        public void SortComparerOrdersPrioritiesUpAndDatesLatestFirst()
        {
            Task("A", 2, Day(3), Day(-1));
            Task("B", 1, "", "");
            Task("C", 1, Day(1), Day(-2));
            mDesktop.OpenDB(mFile.mFile);
            IComparer comparer = Grid.DisplayLayout.Bands[0].Columns["Priority"].SortComparer;
            // The comparer taken from the Priority column is given cells of other columns too, and
            // it compares by the cells' column.
            Func<string, string, string, int> compare = (column, x, y) => comparer.Compare(Row(x).Cells[column], Row(y).Cells[column]);

            // A priority of 2 sorts after 1, and equal priorities compare as 0.
            Assert.Equal(new[] { 1, -1, 0 }, new[] { compare("Priority", "A", "B"), compare("Priority", "B", "A"), compare("Priority", "B", "C") });
            // A later date comes first; no date counts as the latest.
            Assert.Equal(new[] { 1, -1, 0 }, new[] { compare("Due Date", "C", "A"), compare("Due Date", "B", "A"), compare("Due Date", "C", "C") });
            // Finish dates follow the same rule: -2 days sorts after -1 day, and an empty date
            // comes first.
            Assert.Equal(new[] { 1, -1 }, new[] { compare("Finish Date", "C", "A"), compare("Finish Date", "B", "A") });
            // Titles are not ordered by this comparer; any two compare as 0.
            Assert.Equal(0, compare("Title", "A", "B"));
        }
    }
}
