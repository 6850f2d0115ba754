/*
 * Checks that AccountManagerDB writes edited account data to a SQLite file and reads it back. Each
 * test builds a temporary file from the project's schema.sql and loads it into the shared
 * AccountDataManager and SettingDataManager singletons. It then edits through GroupData, ItemData
 * and the layout manager, saves with SaveData, reloads and compares. The row state (New, Changed,
 * Deleted) and IsModified decide what a save writes, so most tests check them around each save.
 * Every file a test creates is listed in mFiles and deleted in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Mono.Data.Sqlite;
using TelvaRix.AccountManager.Data;
using TelvaRix.AccountManager.Database;
using TelvaRix.Data.Database;
using Xunit;

namespace TelvaRix.Tests
{
    /// <summary>
    /// AccountManagerDB as the desktop calls it, on files made from schema.sql. The managers are
    /// singletons, hence the collection.
    /// </summary>
    [Collection("Account data")]
    public class AccountDataTests : IDisposable
    {
        /// <summary>
        /// Temporary database files made by this test instance; Dispose deletes each one.
        /// </summary>
        private readonly List<string> mFiles = new List<string>();
        /// <summary>
        /// These are properties rather than fields, so every use goes through GetInstance and sees
        /// the singletons as the last Load left them.
        /// </summary>
        private static AccountManagerDB DB { get { return AccountManagerDB.GetInstance(); } }
        private static AccountDataManager Data { get { return AccountDataManager.GetInstance(); } }
        private static SettingDataManager Settings { get { return SettingDataManager.GetInstance(); } }

        [Fact]
        public void NewFileHasNoGroupsAndTheEntryWithNoPassword()
        {
            // A file made straight from schema.sql has the master password entry but no value in
            // it, so HasMasterPassword and IsMasterPasswordSet give different answers.
            Load(NewFile());
            Assert.Empty(Data.AccountGroupData);
            Assert.False(Data.IsModified());
            Assert.True(Settings.HasMasterPassword());
            Assert.False(Settings.IsMasterPasswordSet());
        }

        [Fact]
        public void GroupWithFieldsAndItemsComesBackAfterSaveAndLoad()
        {
            string file = NewFile();
            Load(file);
            GroupData grp = Data.CreateGroup();
            grp.Title = "Mail";
            grp.Image = 2;
            DataTable fields = grp.LayoutDataMgr.GetFieldDataTable();
            // The field table's columns, as the asserts below read them back, are ID, Label, Type,
            // Subtype, Line and Values; here subtype "1" comes back as EditBoxTypes.Password and 3
            // as the line.
            fields.Rows.Add("f1", "Password", LayoutData.ControlTypes.Text, "1", 3, null);
            fields.Rows.Add("f2", "Since", LayoutData.ControlTypes.DateTime, null, 1, "yyyy-MM-dd");
            // The ID list passed to SaveData sets the field order, so f2 is stored ahead of f1
            // even though it was added second.
            grp.LayoutDataMgr.SaveData(fields, new List<string> { "f2", "f1" });
            // CreateGroup does not register the group, so it is added to AccountGroupData under
            // its Guid by hand; without this, SaveData writes nothing for it.
            Data.AccountGroupData.Add(grp.Guid, grp);
            ItemData home = Data.CreateItem(grp);
            home.Title = "Home";
            // Markup characters, a quote and CRLF check that an item's stored form brings its
            // field values back unchanged.
            home.FieldValues["f1"] = "se<c>r\"et&";
            home.FieldValues["f2"] = "2020-01-02";
            Data.CreateItem(grp).FieldValues["f1"] = "two\r\nlines";
            Assert.True(Data.IsModified());

            // After SaveData the manager reports no pending changes until something else is
            // edited.
            DB.SaveData(Data);
            Assert.False(Data.IsModified());
            Load(file);

            // Assert.Single fails unless exactly one group came back, and it returns that group.
            GroupData back = Assert.Single(Data.AccountGroupData.Values);
            Assert.Equal(new object[] { grp.Guid, "Mail", 2 }, new object[] { back.Guid, back.Title, back.Image });
            List<LayoutData> layout = back.LayoutDataMgr.LayoutDataList;
            Assert.Equal(new[] { "f2", "f1" }, layout.Select(f => f.ID));
            Assert.Equal(new object[] { "Since", LayoutData.ControlTypes.DateTime, "yyyy-MM-dd" }, new object[] { layout[0].Label, layout[0].Type, layout[0].Values });
            Assert.Equal(new object[] { LayoutData.ControlTypes.Text, LayoutData.EditBoxTypes.Password, 3 }, new object[] { layout[1].Type, layout[1].Subtype, layout[1].Line });
            Assert.Equal(2, back.ItemDataList.Count);
            // Each loaded item refers to its group by the group's Guid string.
            Assert.All(back.ItemDataList, i => Assert.Equal(grp.Guid, i.Group));
            Assert.Equal(new[] { home.Guid, "Home", "se<c>r\"et&", "2020-01-02" },
                new[] { back.ItemDataList[0].Guid, back.ItemDataList[0].Title, back.ItemDataList[0].FieldValues["f1"], back.ItemDataList[0].FieldValues["f2"] });
            Assert.Equal("two\r\nlines", back.ItemDataList[1].FieldValues["f1"]);
        }

        /// <summary>
        /// The group form's edits on the field table: type change, a template row, a deletion and
        /// a move; saving the layout makes the loaded group Changed, so SaveData writes it.
        /// </summary>
        [Fact]
        public void LayoutSavedInGridOrderIsWrittenAsAChangeOfItsGroup()
        {
            string file = NewFile();
            Load(file);
            GroupData grp = AddGroup("Bank", 0);
            DataTable fields = grp.LayoutDataMgr.GetFieldDataTable();
            // These rows use plain numbers for Type and Line, and subtypes "0" and "1", for the
            // user and pin fields.
            fields.Rows.Add("a", "User", 0, "0", 1, null);
            fields.Rows.Add("b", "Pin", 0, "1", 1, null);
            grp.LayoutDataMgr.SaveData(fields, new List<string> { "a", "b" });
            DB.SaveData(Data);
            Load(file);
            grp = Data.AccountGroupData.Values.Single();

            fields = grp.LayoutDataMgr.GetFieldDataTable();
            DataRow user = fields.Rows[0];
            user["Type"] = LayoutData.ControlTypes.DateTime;
            // After the assignment the Type cell reads back as the ControlTypes enum.
            Assert.Equal(LayoutData.ControlTypes.DateTime, (LayoutData.ControlTypes)user["Type"]);
            // A null cell ends up as DBNull.Value after the save and reload (checked at the end of
            // this test).
            user["Subtype"] = null;
            user["Values"] = string.Empty;
            // The new row is added to the table first and filled in afterwards, which is the order
            // a grid's template row follows.
            DataRow added = fields.NewRow();
            fields.Rows.Add(added);
            added["ID"] = Guid.NewGuid().ToString();
            added["Type"] = LayoutData.ControlTypes.Text;
            added["Subtype"] = "0";
            added["Line"] = 1;
            added["Label"] = "Note";
            // Rows[1] is field "b". The deleted row is left out, and the ID list puts the new
            // field first and "a" second.
            fields.Rows[1].Delete();
            grp.LayoutDataMgr.SaveData(fields, new List<string> { added["ID"].ToString(), "a" });
            // Saving the layout of a group read from the file marks that group Changed, which is
            // what makes the next SaveData write it.
            Assert.Equal(BaseAccountData.enumRowState.Changed, grp.RowState);

            DB.SaveData(Data);
            Load(file);
            List<LayoutData> layout = Data.AccountGroupData.Values.Single().LayoutDataMgr.LayoutDataList;
            Assert.Equal(new[] { "Note", "User" }, layout.Select(f => f.Label));
            Assert.Equal(new object[] { LayoutData.ControlTypes.Text, LayoutData.ControlTypes.DateTime }, new object[] { layout[0].Type, layout[1].Type });
            // The cleared subtype of "User", now the second row, reads back as DBNull.Value.
            Assert.Equal(DBNull.Value, Data.AccountGroupData.Values.Single().LayoutDataMgr.GetFieldDataTable().Rows[1]["Subtype"]);
        }

        [Fact]
        public void SetModifiedMarksALoadedItemChangedAndKeepsANewGroupNew()
        {
            string file = NewFile();
            Load(file);
            AddGroup("Shop", 1);
            DB.SaveData(Data);
            Load(file);
            Assert.False(Data.IsModified());

            ItemData item = Data.AccountGroupData.Values.Single().ItemDataList[0];
            item.Title = "Renamed";
            // SetModified turns a loaded, unchanged item into Changed, so IsModified becomes true.
            item.SetModified();
            Assert.Equal(BaseAccountData.enumRowState.Changed, item.RowState);
            Assert.True(Data.IsModified());
            GroupData created = Data.CreateGroup();
            // A group not yet in the file stays New after SetModified. It is never added to
            // AccountGroupData, so the reload below still finds one group.
            created.SetModified();
            Assert.Equal(BaseAccountData.enumRowState.New, created.RowState);

            DB.SaveData(Data);
            Assert.False(Data.IsModified());
            Load(file);
            Assert.Equal("Renamed", Data.AccountGroupData.Values.Single().ItemDataList[0].Title);
        }

        [Fact]
        public void DeletedItemThenGroupLeaveTheFile()
        {
            string file = NewFile();
            Load(file);
            GroupData grp = AddGroup("Games", 3);
            DB.SaveData(Data);

            // The deleted item is gone from the group's list as well as from the table once
            // SaveData runs. With three items, two remain.
            Data.DeleteItem(grp.ItemDataList[0]);
            DB.SaveData(Data);
            Assert.Equal(2, grp.ItemDataList.Count);
            Assert.Equal(2, Count(file, "AccountItem"));

            // DeleteGroup also marks each of the group's items Deleted. After SaveData the group
            // has left AccountGroupData and both tables are empty.
            Data.DeleteGroup(grp);
            Assert.All(grp.ItemDataList, i => Assert.Equal(BaseAccountData.enumRowState.Deleted, i.RowState));
            Assert.True(Data.IsModified());
            DB.SaveData(Data);
            Assert.Empty(Data.AccountGroupData);
            Assert.Equal(0, Count(file, "AccountGroup"));
            Assert.Equal(0, Count(file, "AccountItem"));
        }

        [Fact]
        public void SavedPasswordIsReadBackFromItsFile()
        {
            string file = NewFile();
            Load(file);
            // The password is written with SaveSettingData. Loading a second, fresh file replaces
            // it with an empty one, and loading this file again brings "s3cret" back.
            Settings.Data.MasterPassword = "s3cret";
            DB.SaveSettingData(Settings);

            Load(NewFile());
            Assert.False(Settings.IsMasterPasswordSet());
            Load(file);
            Assert.True(Settings.IsMasterPasswordSet());
            Assert.Equal("s3cret", Settings.Data.MasterPassword);
        }

        [Fact]
        public void SettingsWithoutTheEntryHaveNoMasterPassword()
        {
            string file = NewFile();
            // Setting data with no MasterPassword attribute makes HasMasterPassword false.
            Execute(file, "UPDATE Setting SET Data = '<SettingData />'");
            Load(file);
            Assert.False(Settings.HasMasterPassword());
        }

        [Fact]
        public void ItemWhoseGroupIsNotInTheFileIsSkipped()
        {
            string file = NewFile();
            Load(file);
            AddGroup("Kept", 1);
            DB.SaveData(Data);
            // This item's group Guid is in no file. The item's own SaveData string is inserted
            // straight into AccountItem.
            ItemData stray = new ItemData();
            stray.Group = Guid.NewGuid().ToString();
            Execute(file, "INSERT INTO AccountItem (Data) VALUES (@p0)", stray.SaveData());

            // Loading leaves the stray item out of every group, yet its row stays in the table, so
            // the count is 2.
            Load(file);
            Assert.Single(Data.AccountGroupData.Values.Single().ItemDataList);
            Assert.Equal(2, Count(file, "AccountItem"));
        }

        #region Helpers

        /// <summary>
        /// LoadData fills both singletons from the file; later loads replace what an earlier one
        /// read.
        /// </summary>
        private static void Load(string file)
        {
            DB.LoadData(file, Data, Settings);
        }

        /// <summary>
        /// Adds a titled group to AccountGroupData with the given number of items, titled from the
        /// group title plus an index. For example, ("Games", 3) gives Games0, Games1 and Games2.
        /// Nothing is saved.
        /// </summary>
        private static GroupData AddGroup(string title, int items)
        {
            GroupData grp = Data.CreateGroup();
            grp.Title = title;
            Data.AccountGroupData.Add(grp.Guid, grp);
            for (int i = 0; i < items; i++)
            {
                Data.CreateItem(grp).Title = title + i;
            }
            return grp;
        }

        private string NewFile()
        {
            return NewFile(mFiles);
        }

        /// <summary>
        /// A new file made from schema.sql, added to files for deletion.
        /// </summary>
        internal static string NewFile(List<string> files)
        {
            // Climbs from the test binaries' folder to the one holding TelvaRix.sln, where
            // schema.sql is found.
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "TelvaRix.sln")))
            {
                // The trailing separator is trimmed first because GetDirectoryName of a path
                // ending in a separator returns that same folder, so the loop would never climb.
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            }
            // GetTempFileName creates an empty file, and SQLite opens an empty file as a new
            // database for the schema script to fill.
            string file = Path.GetTempFileName();
            files.Add(file);
            Execute(file, File.ReadAllText(Path.Combine(dir, "TelvaRix.AccountManager.Database", "schema.sql")));
            return file;
        }

        internal static void Execute(string file, string sql, string value = null)
        {
            using (SqliteConnection conn = new SqliteConnection("Data Source=" + file))
            using (SqliteCommand cmd = new SqliteCommand(sql, conn))
            {
                // @p0 is always bound, null when no value is given. Statements without the
                // placeholder, such as the schema script, run with it too.
                cmd.Parameters.AddWithValue("@p0", value);
                conn.Open();
                cmd.ExecuteNonQuery();
            }
        }

        private static long Count(string file, string table)
        {
            // Counts rows through the program's own SQLiteDatabase class. The table name is pasted
            // into the SQL, so only the fixed names above are passed.
            return Convert.ToInt64(new SQLiteDatabase(file).GetDataTable("SELECT COUNT(*) FROM " + table).Rows[0][0]);
        }

        public void Dispose()
        {
            // xUnit calls Dispose after each test, so every file made by that test is deleted.
            mFiles.ForEach(File.Delete);
        }

        #endregion
    }
}
