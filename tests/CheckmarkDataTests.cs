/*
 * Builds a fresh SQLite Checkmark file from schema.sql for each test, seeds it with raw SQL, then
 * loads it through CheckmarkData.LoadDB and checks what the singletons hold. Rows carry their
 * fields as attributes of a DetailData element, and checklists carry their tree as XML in the Data
 * column. The tests cover reading rows, saving new and edited items, deleting, round-tripping the
 * list XML, and the lists of groups and priorities. The class is also created by
 * CheckmarkDesktopTests, which reuses its file, InsertRow and the shared collection, so the two
 * suites never touch the singletons at once.
 */
using System;
using System.IO;
using System.Linq;
using System.Security;
using System.Xml;
using Infragistics.Win;
using Mono.Data.Sqlite;
using TelvaRix.Checkmark.Data;
using TelvaRix.Checkmark.Models.Settings;
using TelvaRix.Utilities;
using Xunit;

namespace TelvaRix.Tests
{
    /// <summary>
    /// Each test gets a new Checkmark file made from TelvaRix.Checkmark.Data's schema.sql. ChecklistDataManager,
    /// CheckmarkDatabase and SettingsModel are singletons, hence the collection.
    /// </summary>
    [Collection("Checkmark data")]
    public class CheckmarkDataTests : IDisposable
    {
        /// <summary>
        /// Internal so CheckmarkDesktopTests can hand the same path to OpenDB.
        /// </summary>
        internal readonly string mFile = Path.Combine(Path.GetTempPath(), "checkmark-" + Guid.NewGuid().ToString("N") + ".db");

        public CheckmarkDataTests()
        {
            // schema.sql is read from the test output folder and run through Execute. SQLite
            // creates the database file on its first open.
            Execute(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql")));
        }

        public void Dispose()
        {
            File.Delete(mFile);
        }

        private void Execute(string sql, params object[] values)
        {
            using (SqliteConnection conn = new SqliteConnection("Data Source=" + mFile))
            using (SqliteCommand cmd = new SqliteCommand(sql, conn))
            {
                for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
                conn.Open();
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// The Title and Type columns are fixed, but the loader takes the title and kind from the
        /// DetailData attributes. In the first test the row with the Type column 0 and Type="5" in
        /// its Detail becomes a task titled "Call".
        /// </summary>
        internal void InsertRow(string detailAttributes, string listXml)
        {
            Execute("INSERT INTO Checklist (Title, Type, Detail, Data) VALUES ('', 0, @p0, @p1)",
                "<DetailData " + detailAttributes + " />", listXml);
        }

        private ChecklistDataManager Load()
        {
            // Each call loads the file again through a new CheckmarkData, so earlier in-memory
            // edits are replaced by what was saved.
            new CheckmarkData().LoadDB(mFile);
            return ChecklistDataManager.GetInstance();
        }

        private static string Attr(string name, string xml)
        {
            // SecurityElement.Escape turns <, >, &, quotes and apostrophes into entities, so
            // nested XML such as a Repeat element can sit inside an attribute value.
            return name + "=\"" + SecurityElement.Escape(xml) + "\"";
        }

        /// <summary>Kind, title, tick and expansion of a node, then its children in order.</summary>
        private static string Describe(TreeNode<BaseItemData> node)
        {
            // Builds a string of the form Type:Title:Checked, adds :Expanded for categories, and
            // then lists the children in brackets. For example, "Category:Pack:False:True[...]" is
            // an unticked, expanded category.
            BaseItemData data = node.data;
            CategoryItemState cat = data.ItemState as CategoryItemState;
            return data.GetItemType() + ":" + data.GetTitle() + ":" + data.ItemState.Checked
                + (cat != null ? ":" + cat.Expanded : "") + "[" + string.Join(",", node.getChildren().Select(Describe)) + "]";
        }

        [Fact]
        public void LoadReadsEachRowsFields()
        {
            // The date string is kept exactly as stored. Empty AlarmInfo and Repeat attributes
            // mean no alarm, no repeat and empty info text.
            InsertRow("Type=\"0\" Title=\"Groceries\" CategoryId=\"1\" Priority=\"2\" EndDate=\"2030-0-5\" AlarmInfo=\"\" Repeat=\"\" TotalItem=\"3\" TotalCheckedItem=\"1\"", "");
            InsertRow("Type=\"5\" Title=\"Call\" ActiveType=\"2\" IsDeleted=\"True\" "
                + Attr("Repeat", "<Repeat Type=\"1\" Interval=\"1\" />"), "");

            ChecklistDataManager mgr = Load();

            // Rows get IDs 1 and 2 in insert order, which is what GetDataByID relies on below.
            Assert.Equal(2, mgr.mlstData.Count);
            BaseCalData list = mgr.GetDataByID(1), task = mgr.GetDataByID(2);
            Assert.Equal(enumItemType.CHECKLIST, list.ItemType);
            Assert.Equal(("Groceries", 1, 2, "2030-0-5"), (list.Title, list.Group, list.Priority, list.EndDate));
            // Progress is TotalCheckedItem/TotalItem padded with five spaces on each side, so 1 of
            // 3 reads "     1/3     ". Tasks show an empty string.
            Assert.Equal("     1/3     ", list.GetProgressText());
            Assert.False(list.mAlarmInfo.HasAlarm() || list.mRepeatInfo.HasRepeat());
            Assert.Equal("", list.mAlarmInfo.GetInfoText() + list.mRepeatInfo.GetInfoText());
            // Any Type other than 0 is a task.
            Assert.Equal(enumItemType.TASK, task.ItemType);
            Assert.True(task.IsFavorite && task.IsDeleted);
            Assert.Equal("", task.GetProgressText());
            Assert.Equal("Every day", task.mRepeatInfo.GetInfoText());
            Assert.False(mgr.IsModified());
        }

        [Fact]
        public void NewItemsAreEditedSavedAndFoundAgain()
        {
            ChecklistDataManager mgr = Load();
            // true creates a checklist and false creates a task. Both start as NEW and make the
            // manager report modified.
            mgr.NewChecklistData(true);
            BaseCalData task = mgr.NewChecklistData(false);
            Assert.Equal(enumRowState.NEW, task.RowState);
            Assert.True(mgr.IsModified());

            task.Title = "Pay rent";
            task.Priority = PriorityModels.PRIORITY_HIGH;
            task.EndDate = "2030-0-5";
            task.mAlarmInfo.ReadFromXmlString("<AlarmInfo><Alarm Type=\"1\" Date=\"2030-0-5\" Time=\"8:0\" /><Alarm Type=\"2\" Number=\"2\" DateType=\"1\" /></AlarmInfo>");
            task.mRepeatInfo.ReadFromXmlString("<Repeat Type=\"2\" Interval=\"3\" />");
            // Save gives the new row its database ID and keeps the same object reachable by that
            // ID.
            mgr.Save();
            Assert.False(mgr.IsModified());
            Assert.True(task.ID > 0);
            Assert.Same(task, mgr.GetDataByID(task.ID));

            mgr = Load();
            Assert.Equal(2, mgr.mlstData.Count);
            ChecklistData list = mgr.mlstData.Single(d => d.ItemType == enumItemType.CHECKLIST);
            ChecklistData again = mgr.mlstData.Single(d => d.ItemType == enumItemType.TASK);
            // A new checklist gets the title "New Checklist" and the default group.
            Assert.Equal(("New Checklist", GroupModels.GROUP_DEFAULT), (list.Title, list.Group));
            Assert.Equal(("Pay rent", 3, "2030-0-5"), (again.Title, again.Priority, again.EndDate));
            Assert.True(again.mAlarmInfo.HasAlarm());
            // The two alarm elements come out as one text: the display date and time of the first,
            // then ", 2 hours before due date" for the second.
            Assert.Equal(DateTimeUtils.GetDateTimeForDisplay("2030-0-5", "8:0") + ", 2 hours before due date", again.mAlarmInfo.GetInfoText());
            Assert.True(again.mRepeatInfo.HasRepeat());
            Assert.Equal("Every 3 weeks", again.mRepeatInfo.GetInfoText());
            // A new checklist has no list data yet: its tree is a bare root titled by it.
            list.LoadListData();
            // With no list data, LoadListData gives an unticked root titled after the checklist
            // and with no children.
            Assert.Equal("Root:New Checklist:False[]", Describe(list.RootNode));

            // An edit of a stored row updates it in place.
            again.Group = 2;
            // The row state is set by hand because Save writes only rows marked NEW, MODIFIED or
            // deleted. The count staying at 2 after reloading shows an update, not an insert.
            again.RowState = enumRowState.MODIFIED;
            mgr.Save();
            mgr = Load();
            Assert.Equal(2, mgr.mlstData.Count);
            Assert.Equal(2, mgr.GetDataByID(again.ID).Group);
        }

        [Fact]
        public void DeleteItemGoesToTheTrashOrOutOfTheFile()
        {
            ChecklistDataManager mgr = Load();
            mgr.NewChecklistData(true);
            mgr.NewChecklistData(false);
            mgr.Save();
            mgr = Load();
            ChecklistData trashed = mgr.mlstData[0], removed = mgr.mlstData[1];

            // false sends the item to the trash, where it stays in the list flagged IsDeleted.
            // true removes it from the list and, after Save, from the file.
            mgr.DeleteItem(trashed, false);
            Assert.True(mgr.IsModified());
            mgr.DeleteItem(removed, true);
            mgr.Save();
            Assert.Equal(new[] { trashed }, mgr.mlstData);

            mgr = Load();
            Assert.Equal(trashed.ID, mgr.mlstData.Single().ID);
            Assert.True(mgr.mlstData.Single().IsDeleted);
        }

        [Fact]
        public void ListXmlKeepsCategoriesItemsTicksExpansionAndOrder()
        {
            // Checked="1" is read as ticked, a Type 2 item is a task reference with ItemId and no
            // title, and Owner, Color and Shade are attributes the reader does not use.
            InsertRow("Type=\"0\" Title=\"Trip\"",
                "<Checklist Version=\"0\" Owner=\"me\">"
                + "<Item Type=\"0\" Title=\"Pack\" Checked=\"False\" Expanded=\"True\">"
                + "<Item Type=\"1\" Title=\"Socks\" Checked=\"1\" /><Item Type=\"1\" Title=\"Map\" Checked=\"False\" Color=\"5\" /></Item>"
                + "<Item Type=\"2\" ItemId=\"7\" Checked=\"True\" />"
                + "<Item Type=\"0\" Title=\"Later\" Checked=\"True\" Expanded=\"False\" ShowTotal=\"True\" Shade=\"2\" /></Checklist>");
            ChecklistDataManager mgr = Load();
            ChecklistData list = mgr.mlstData.Single();
            list.LoadListData();
            Assert.Equal("Root:Trip:False[Category:Pack:False:True[SimpleItem:Socks:True[],SimpleItem:Map:False[]],"
                + "TaskItem::True[],Category:Later:True:False[]]", Describe(list.RootNode));

            // Tick Map, collapse Pack, add an item to Later and save the tree.
            TreeNode<BaseItemData> pack = list.RootNode.getChildren()[0];
            // Only the in-memory tree changes here. SaveListData writes it into ListDataXml, and
            // RowState must be MODIFIED for mgr.Save to store it.
            pack.getChildren()[1].data.ItemState.Checked = true;
            (pack.data.ItemState as CategoryItemState).Expanded = false;
            // The new simple item starts unticked, and it shows up on reload as
            // "SimpleItem:Tickets:False[]" under Later.
            ChecklistNode added = new ChecklistNode(ChecklistNode.ItemType.SimpleItem);
            (added.data as SimpleItemData).Title = "Tickets";
            list.RootNode.getChildren()[2].addChild(added);
            list.SaveListData();
            list.RowState = enumRowState.MODIFIED;
            mgr.Save();

            list = Load().mlstData.Single();
            list.LoadListData();
            Assert.Equal("Root:Trip:False[Category:Pack:False:False[SimpleItem:Socks:True[],SimpleItem:Map:True[]],"
                + "TaskItem::True[],Category:Later:True:False[SimpleItem:Tickets:False[]]]", Describe(list.RootNode));
            Assert.Equal(7, (list.RootNode.getChildren()[1].data as TaskItemData).Id);
            // Attributes nobody reads are written back as they were.
            Assert.Contains("Owner=\"me\"", list.ListDataXml);
            // Unused attributes are written back on both the root and a nested item.
            Assert.Contains("Color=\"5\"", list.ListDataXml);
            // An unknown item Type throws FormatException instead of being skipped.
            Assert.Throws<FormatException>(() => new ChecklistReader().ReadListData("<Checklist><Item Type=\"9\" /></Checklist>"));

            // A copy of a category writes what the category does, ShowTotal and unread attributes too.
            CategoryItemData later = (CategoryItemData)list.RootNode.getChildren()[2].data;
            // Writes one item as a bare Item element. Fragment conformance keeps out an XML
            // declaration, so two outputs can be compared as plain strings.
            Func<BaseItemData, string> write = data =>
            {
                StringWriter text = new StringWriter();
                using (XmlWriter writer = XmlWriter.Create(text, new XmlWriterSettings { ConformanceLevel = ConformanceLevel.Fragment }))
                {
                    writer.WriteStartElement("Item");
                    data.WriteXmlString(writer);
                    writer.WriteEndElement();
                }
                return text.ToString();
            };
            // Known attributes come first (ShowTotal, Checked, Expanded), and the unread Shade
            // follows them.
            Assert.Contains("ShowTotal=\"True\" Checked=\"True\" Expanded=\"False\" Shade=\"2\"", write(later));
            // The copy constructor produces exactly the same XML, unread attributes included.
            Assert.Equal(write(later), write(new CategoryItemData(later)));
        }

        [Fact]
        public void GroupsAreTheBuiltInsThenTheFilesVisibleOnes()
        {
            // Adds a second group that is not visible, as id 2 "Hidden".
            Execute("INSERT INTO ChecklistCategory (_id, Name, Visible) VALUES (@p0, @p1, @p2)", 2, "Hidden", 0);
            Load();

            GroupModels groups = SettingsModel.GetInstance().mGroupsMgr;
            // The hidden group is left out, leaving only "Default".
            Assert.Equal(new[] { "Default" }, groups.GetVisibleNonDefaultGroups().Select(g => g.Name));
            ValueList vlst = new ValueList();
            groups.AddToValueList(vlst);
            // The value list puts the built-in filters first, with values 0, -1, -2, -3, then the
            // file's groups by id, the hidden one included.
            Assert.Equal(new object[] { 0, -1, -2, -3, 1, 2 }, vlst.ValueListItems.Select(i => i.DataValue));
            Assert.Equal(new[] { "All", "Favorites", "Trash", "Finished", "Default", "Hidden" }, vlst.ValueListItems.Select(i => i.DisplayText));
        }

        [Fact]
        public void PrioritiesComeInOrderInAFreshList()
        {
            var priorities = PriorityModels.GetInstance().GetPriorities();
            Assert.Equal(new[] { "None:0", "Low:1", "Medium:2", "High:3" }, priorities.Select(p => p.Type + ":" + p.Id));
            priorities.RemoveAt(0);
            // Removing from the returned list does not change what the next call returns.
            Assert.Equal(4, PriorityModels.GetInstance().GetPriorities().Count);
        }
    }
}
