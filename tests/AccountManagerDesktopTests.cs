/*
 * Drives AccountManagerDesktop as the program hosts it, in a shown form, reaching child controls
 * by Name and calling the dashboard's menu handlers with an IGMenuItem whose Tag is the target
 * bar, group or item. The desktop opens modal dialogs that block the test until they close, so a
 * test first queues answers with Answer. Answer's timer ticks inside the dialog's message loop and
 * applies the next step to the newest open dialog. After the blocking call, Check rethrows the
 * first step failure. Files come from AccountDataTests.NewFile, most with the master password "pw"
 * written in. Dispose stops the timer, disposes the host and deletes the files.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.IGControls;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using TelvaRix.AccountManager.Data;
using TelvaRix.AccountManager.Desktop;
using TelvaRix.Data.Database;
using Xunit;

namespace TelvaRix.Tests
{
    /// <summary>
    /// AccountManagerDesktop in a shown form, as the program hosts it; its dialogs are answered
    /// by Answer.
    /// </summary>
    [Collection("Account data")]
    public class AccountManagerDesktopTests : IDisposable
    {
        private readonly List<string> mFiles = new List<string>();
        /// <summary>
        /// Size 1000 by 600 gives the desktop room to lay out its panes, whose widths one test
        /// measures.
        /// </summary>
        private readonly Form mHost = new Form { Size = new System.Drawing.Size(1000, 600) };
        private readonly AccountManagerDesktop mDesktop = new AccountManagerDesktop { Dock = DockStyle.Fill };
        private readonly AccountManagerDashboardUserCtrl mDashboard;
        private readonly UltraExplorerBar mBar;
        private static AccountDataManager Data { get { return AccountDataManager.GetInstance(); } }
        /// <summary>
        /// Static because Answer and Check are static. Only one timer runs at a time: each Answer
        /// disposes the one before.
        /// </summary>
        private static Timer sTimer;
        /// <summary>
        /// The first exception from a dialog step, held until Check reads and clears it.
        /// </summary>
        private static Exception sError;

        public AccountManagerDesktopTests()
        {
            mHost.Controls.Add(mDesktop);
            // Showing the host creates the controls' handles and layout, which the tests rely on
            // for Visible and Width.
            mHost.Show();
            // Child controls are looked up by their Name through the Controls indexer.
            mDashboard = (AccountManagerDashboardUserCtrl)mDesktop.Controls["DashboardView"];
            mBar = (UltraExplorerBar)mDashboard.Controls["ExpBarDashboard"];
        }

        [Fact]
        public void OpeningANewFileCreatesItsMasterPassword()
        {
            string file = AccountDataTests.NewFile(mFiles);
            bool okOnMismatch = true;
            // Two dialogs are answered in order. The first gets OK. The second is the new password
            // form, where a mismatching confirmation is typed first to record whether OK is
            // enabled, and then the matching one.
            Answer(f => Click(f, "OK"), f =>
            {
                Find(f, "tbxPassword").Text = "pw";
                Find(f, "tbxConfirm").Text = "px";
                okOnMismatch = Find(f, "btnOK").Enabled;
                Find(f, "tbxConfirm").Text = "pw";
                Click(f, "OK");
            });
            mDesktop.OpenDB(file);
            Check();
            Assert.False(okOnMismatch);
            // The setting is stored as XML in Setting.Data, so the check looks for the
            // MasterPassword attribute as text.
            Assert.Contains("MasterPassword=\"pw\"", new SQLiteDatabase(file).GetDataTable("SELECT Data FROM Setting").Rows[0][0].ToString());
        }

        [Fact]
        public void OpeningAsksForThePasswordAndRefusesAWrongOneOrAFileWithoutIt()
        {
            string file = NewFileWithPassword();
            bool saidWrong = false;
            // After a wrong password the dialog shows lblWrong. Cancelling it makes OpenDB throw
            // "invalid master password.".
            Answer(f => Enter(f, "bad"), f => { saidWrong = Find(f, "lblWrong").Visible; Click(f, "Cancel"); });
            Assert.Equal("invalid master password.", Assert.Throws<Exception>(() => mDesktop.OpenDB(file)).Message);
            Check();
            Assert.True(saidWrong);

            // A file whose setting lacks the password entry is refused with "invalid file
            // format.".
            string bare = AccountDataTests.NewFile(mFiles);
            AccountDataTests.Execute(bare, "UPDATE Setting SET Data = '<SettingData />'");
            Assert.Equal("invalid file format.", Assert.Throws<Exception>(() => mDesktop.OpenDB(bare)).Message);
        }

        [Fact]
        public void NewGroupAndItemAreSavedAndShownAgain()
        {
            string file = Open(NewFileWithPassword());
            Answer(f =>
            {
                Find(f, "tbxName").Text = "Mail";
                UltraGrid grid = (UltraGrid)Find(f, "grdFields");
                // The field grid is reached through its single DataGridView child.
                DataGridView view = grid.Controls.OfType<DataGridView>().Single();
                AddField(view, "User");
                AddField(view, "Since");
                // Row 1 is the "Since" field just added; its type cell is set by its text.
                view[view.Columns["Type"].Index, 1].Value = "DateTime";
                view[view.Columns["Values"].Index, 1].Value = "yyyy-MM-dd";
                // The row menu comes from the private CreateContextMenu, called through reflection
                // for row 1. Move Up puts "Since" ahead of "User", the order checked after
                // reopening.
                ContextMenuStrip menu = (ContextMenuStrip)typeof(AccountManagerGroupForm).GetMethod("CreateContextMenu",
                    BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { grid.Rows.ElementAt(1) });
                menu.Items.Cast<ToolStripItem>().Single(i => i.Text == "Move Up").PerformClick();
                Click(f, "OK");
            });
            // The handler is called directly with a menu item whose Tag is the bar, as the
            // dashboard's own menu would pass it.
            mDashboard.OnNewGroup(new IGMenuItem("New Group") { Tag = mBar }, EventArgs.Empty);
            Check();
            UltraExplorerBarGroup group = mBar.Groups.Single();
            mDashboard.OnNewItem(new IGMenuItem("New Item") { Tag = group }, EventArgs.Empty);
            AccountDetailItemUserCtrl pane = Pane();
            Find(pane, "tbxTitle").Text = "Home";
            // Typing a title updates the bar item's text at once, before any save.
            Assert.Equal("Home", group.Items.Single().Text);
            // The pane's field editors are the controls tagged with their LayoutData, in layout
            // order. The date editor for "Since" comes first, then the text box for "User".
            List<Control> editors = pane.Controls.Cast<Control>().Where(c => c.Tag is LayoutData).ToList();
            editors.OfType<TextBox>().Single().Text = "bob";
            ((UltraDateTimeEditor)editors[0]).Value = new DateTime(2020, 1, 2);
            mDesktop.SaveDB();

            // Open reloads the saved file, answering the password prompt with "pw".
            Open(file);
            group = mBar.Groups.Single();
            GroupData grpData = (GroupData)group.Tag;
            Assert.Equal(new[] { "Since", "User" }, grpData.LayoutDataMgr.LayoutDataList.Select(l => l.Label));
            Assert.Equal(new object[] { "Mail", LayoutData.ControlTypes.DateTime, "yyyy-MM-dd" },
                new object[] { group.Text, grpData.LayoutDataMgr.LayoutDataList[0].Type, grpData.LayoutDataMgr.LayoutDataList[0].Values });
            // Activating the bar item shows that item's detail pane.
            group.Items.Single().Active = true;
            editors = Pane().Controls.Cast<Control>().Where(c => c.Tag is LayoutData).ToList();
            Assert.Equal("Home", Find(Pane(), "tbxTitle").Text);
            Assert.Equal(new object[] { new DateTime(2020, 1, 2), "bob" },
                new object[] { ((UltraDateTimeEditor)editors[0]).Value, editors[1].Text });
        }

        [Fact]
        public void DeletedItemAndGroupLeaveTheBarAndTheFile()
        {
            string file = Open(FileWithGroup("a", "b"));
            UltraExplorerBarGroup group = mBar.Groups.Single();

            // Yes confirms deleting the first item; the No queued next declines deleting the
            // group, so the group keeps item "b".
            Answer(f => Click(f, "Yes"));
            mDashboard.OnDeleteItem(new IGMenuItem("Delete Item...") { Tag = group.Items[0] }, EventArgs.Empty);
            Answer(f => Click(f, "No"));
            mDashboard.OnDeleteGroup(new IGMenuItem("Delete Group...") { Tag = group }, EventArgs.Empty);
            Check();
            Assert.Equal("b", group.Items.Single().Text);
            mDesktop.SaveDB();
            Open(file);
            Assert.Equal("b", mBar.Groups.Single().Items.Single().Text);

            // An item is made active so that its pane is visible; deleting the group must hide it.
            mBar.Groups[0].Items[0].Active = true;
            Answer(f => Click(f, "Yes"));
            mDashboard.OnDeleteGroup(new IGMenuItem("Delete Group...") { Tag = mBar.Groups[0] }, EventArgs.Empty);
            Check();
            Assert.Empty(mBar.Groups);
            Assert.DoesNotContain(Panes(), c => c.Visible);
            mDesktop.SaveDB();
            Open(file);
            Assert.Empty(mBar.Groups);
        }

        [Fact]
        public void PanesRebuiltByEditGroupWhileHiddenAreLaidOutWhenShown()
        {
            Open(FileWithGroup("a", "b"));
            UltraExplorerBarGroup group = mBar.Groups.Single();
            // Activating item 1 and then item 0 builds both items' panes and leaves item 1's
            // hidden while EditGroup rebuilds them.
            group.Items[1].Active = true;
            group.Items[0].Active = true;
            Answer(f =>
            {
                Find(f, "tbxName").Text = "Mail";
                AddField(((UltraGrid)Find(f, "grdFields")).Controls.OfType<DataGridView>().Single(), "User");
                Click(f, "OK");
            });
            mDashboard.OnEditGroup(new IGMenuItem("Edit Group") { Tag = group }, EventArgs.Empty);
            Check();
            // The shown pane's title box width is the reference each editor must match.
            int width = Find(Pane(), "tbxTitle").Width;

            group.Items[1].Active = true;
            // Controls placed right of x = 100 are the value editors, here the title box and the
            // new "User" field. The width check above 60 shows layout ran on the pane that was
            // hidden.
            List<Control> editors = Pane().Controls.Cast<Control>().Where(c => c.Left > 100).ToList();
            Assert.Equal(2, editors.Count);
            Assert.All(editors, c => Assert.Equal(width, c.Width));
            Assert.True(width > 60);
        }

        [Fact]
        public void ClosingOrARefusedOpenLeavesThePageEmpty()
        {
            string other = FileWithGroup("b");
            Open(FileWithGroup("a"));
            mBar.Groups[0].Items[0].Active = true;
            // As File > Open does: the open file is closed, then the next one is refused.
            Assert.True(mDesktop.CloseDB());
            // Cancelling the password prompt makes OpenDB throw.
            Answer(f => Click(f, "Cancel"));
            Assert.Throws<Exception>(() => mDesktop.OpenDB(other));
            Check();
            Assert.Empty(mBar.Groups);
            Assert.Empty(Panes());
        }

        [Fact]
        public void TheMasterPasswordIsCheckedThenChangedAsOptionsDoesIt()
        {
            string file = Open(NewFileWithPassword());
            // A wrong password brings a second dialog, which is cancelled, so the check returns
            // false.
            Answer(f => Enter(f, "bad"), f => Click(f, "Cancel"));
            Assert.False(mDesktop.ValidateMasterPassword());
            // The second step answers the MasterPasswordEditForm shown below. The file holds "new"
            // without any SaveDB call, so that form writes the setting itself.
            Answer(f => Enter(f, "pw"), f =>
            {
                Find(f, "tbxPassword").Text = "new";
                Find(f, "tbxConfirm").Text = "new";
                Click(f, "OK");
            });
            Assert.True(mDesktop.ValidateMasterPassword());
            using (MasterPasswordEditForm frm = new MasterPasswordEditForm())
            {
                Assert.Equal(DialogResult.OK, frm.ShowDialog());
            }
            Check();
            Assert.Contains("MasterPassword=\"new\"", new SQLiteDatabase(file).GetDataTable("SELECT Data FROM Setting").Rows[0][0].ToString());
        }

        [Fact]
        public void ClosingAModifiedFileAsksToSave()
        {
            string file = Open(NewFileWithPassword());
            // A file with no changes closes without a question.
            Assert.True(mDesktop.CloseDB());
            // Adding a group makes the data modified. Cancel then keeps the file open, and Yes
            // saves it before closing, leaving one group row.
            Data.AccountGroupData.Add("g", Data.CreateGroup());
            Answer(f => Click(f, "Cancel"));
            Assert.False(mDesktop.CloseDB());
            Answer(f => Click(f, "Yes"));
            Assert.True(mDesktop.CloseDB());
            Check();
            // COUNT comes back as a 64-bit integer, hence 1L.
            Assert.Equal(1L, new SQLiteDatabase(file).GetDataTable("SELECT COUNT(*) FROM AccountGroup").Rows[0][0]);
        }

        #region Helpers

        private string NewFileWithPassword()
        {
            string file = AccountDataTests.NewFile(mFiles);
            // Writes the master password "pw" straight into the setting XML, so Open can answer
            // the prompt.
            AccountDataTests.Execute(file, "UPDATE Setting SET Data = '<SettingData MasterPassword=\"pw\" />'");
            return file;
        }

        /// <summary>
        /// A file with one group holding items of these titles.
        /// </summary>
        private string FileWithGroup(params string[] titles)
        {
            // The file is opened in the desktop and saved through SaveDB. It stays open, and
            // callers reopen it to load what was saved.
            string file = Open(NewFileWithPassword());
            GroupData grpData = Data.CreateGroup();
            Data.AccountGroupData.Add(grpData.Guid, grpData);
            foreach (string title in titles)
                Data.CreateItem(grpData).Title = title;
            mDesktop.SaveDB();
            return file;
        }

        private string Open(string file)
        {
            // Each open asks for the master password, answered with "pw".
            Answer(f => Enter(f, "pw"));
            mDesktop.OpenDB(file);
            Check();
            return file;
        }

        private static void AddField(DataGridView view, string label)
        {
            // Selects the Label cell of the grid's last row, which these tests use as the new-row
            // line. Editing it and ending the edit commits a new field row with that label.
            view.CurrentCell = view[view.Columns["Label"].Index, view.Rows.Count - 1];
            view.BeginEdit(true);
            view.EditingControl.Text = label;
            view.EndEdit();
        }

        private IEnumerable<AccountDetailItemUserCtrl> Panes()
        {
            return All(mDesktop).OfType<AccountDetailItemUserCtrl>();
        }

        private AccountDetailItemUserCtrl Pane()
        {
            // Single fails unless exactly one pane is visible.
            return Panes().Single(c => c.Visible);
        }

        private static void Enter(Form f, string password)
        {
            Find(f, "tbxPassword").Text = password;
            Click(f, "OK");
        }

        private static IEnumerable<Control> All(Control parent)
        {
            // All descendants, depth first, each control before its children.
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        private static Control Find(Control parent, string name)
        {
            // First throws if no control has the name.
            return All(parent).First(c => c.Name == name);
        }

        private static void Click(Form f, string text)
        {
            // Buttons are found by their text, so the first button labelled OK, Cancel, Yes or No
            // is clicked.
            All(f).OfType<Button>().First(b => b.Text == text).PerformClick();
        }

        /// <summary>
        /// Each step in turn gets the modal dialog open at a timer tick; a dialog with no step
        /// left, or a failing step, is cancelled and reported by Check.
        /// </summary>
        private static void Answer(params Action<Form>[] steps)
        {
            // Each call gets its own queue, captured by the tick handler.
            Queue<Action<Form>> queue = new Queue<Action<Form>>(steps);
            if (sTimer != null)
                sTimer.Dispose();
            // A Windows Forms timer ticks on the UI thread's message loop, which a modal dialog
            // keeps running, so steps run while the test is blocked in ShowDialog.
            sTimer = new Timer { Interval = 50 };
            sTimer.Tick += (s, e) =>
            {
                // The newest visible modal form still without a result. Skipping forms whose
                // DialogResult is set keeps a closing dialog from getting a second step.
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && f.DialogResult == DialogResult.None);
                // With no dialog open, the tick does nothing and waits for the next one.
                if (dialog == null)
                    return;
                try
                {
                    // A dialog arriving after the steps have run out counts as a failure.
                    if (queue.Count == 0)
                        throw new InvalidOperationException("unexpected dialog " + dialog.Text);
                    queue.Dequeue()(dialog);
                }
                catch (Exception ex)
                {
                    // Only the first failure is kept, so a later cancel does not hide its cause.
                    sError = sError ?? ex;
                    // Setting DialogResult on the modal form closes it, so the test is not left
                    // blocked.
                    dialog.DialogResult = DialogResult.Cancel;
                }
            };
            sTimer.Start();
        }

        private static void Check()
        {
            Exception error = sError;
            // The error is cleared before throwing, so the next Check starts fresh.
            sError = null;
            if (error != null)
                throw new Exception("dialog step failed", error);
        }

        /// <summary>
        /// Runs after each test: the timer is stopped first so no tick reaches a disposed form,
        /// then the host closes and the files are deleted.
        /// </summary>
        public void Dispose()
        {
            if (sTimer != null)
                sTimer.Dispose();
            sTimer = null;
            mHost.Dispose();
            mFiles.ForEach(System.IO.File.Delete);
        }

        #endregion
    }
}
