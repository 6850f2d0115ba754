/*
 * Starts the main window with a checkmark database file and a checklist XML file given as
 * command-line switch pairs, and checks that each file's contents appear in its view. It then uses
 * the menus to add a checklist on the checkmark tab and save, ticks an item on the checklist tab
 * and saves again. After closing, it reloads both files from disk to prove both saves were
 * written. The collection attribute serializes this test with other tests sharing checkmark data,
 * whose fixture creates the database file.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using TelvaRix.Checkmark.Data;
using TelvaRix.Checkmark.UI.ChecklistView;
using TelvaRix.Desktop;
using Xunit;

namespace TelvaRix.Tests
{
    /// <summary>
    /// The program's main window, started with files on its command line.
    /// </summary>
    [Collection("Checkmark data")]
    public class DesktopTests
    {
        /// <summary>
        /// Finds a top-level menu and one of its items, ignoring the '&amp;' mnemonic markers; the
        /// item matches by prefix, so trailing text after the given words is allowed, and Single
        /// throws unless exactly one item matches.
        /// </summary>
        private static void Click(Form form, string strMenu, string strItem)
        {
            ToolStripMenuItem menu = form.MainMenuStrip.Items.Cast<ToolStripMenuItem>().Single(m => m.Text.Replace("&", "") == strMenu);
            menu.DropDownItems.OfType<ToolStripMenuItem>().Single(m => m.Text.Replace("&", "").StartsWith(strItem)).PerformClick();
        }

        [Fact]
        public void CommandLineFilesShowOnTheirPagesAndSaveFromTheMenuWritesThem()
        {
            CheckmarkDataTests checkmark = new CheckmarkDataTests();
            checkmark.InsertRow("Type=\"1\" Title=\"Call Bob\"", "");
            string checklist = Path.Combine(Path.GetTempPath(), "desktop-" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(checklist, "<Checklist Version=\"0\"><Item Type=\"1\" Title=\"Socks\" Checked=\"False\" /></Checklist>");
            try
            {
                using (MainForm form = new MainForm(new[] { "--checkmark", checkmark.mFile, "--checklist", checklist }))
                {
                    form.Show();
                    // Lets pending window messages run so the views have loaded their files before
                    // any control is inspected.
                    Application.DoEvents();
                    TabControl tabs = ChecklistViewTests.All(form).OfType<TabControl>().First();

                    UltraGrid grid = ChecklistViewTests.All(form).OfType<UltraGrid>().First();
                    Assert.Equal(new[] { "Call Bob" }, grid.Rows.GetAllNonGroupByRows().Select(r => r.Cells["Title"].Value));
                    TreeView tree = ChecklistViewTests.All(form).OfType<ChecklistTreeControl>().Single().ChecklistTreeView;
                    // The checklist's item sits one level below a root node.
                    Assert.Equal("Socks", tree.Nodes[0].Nodes[0].Text);

                    // The test relies on tab 0 being the checkmark page and tab 2 the checklist
                    // page, so each Save acts on the page shown.
                    tabs.SelectedIndex = 0;
                    Click(form, "Checkmark", "New Checklist");
                    Click(form, "File", "Save");
                    tabs.SelectedIndex = 2;
                    tree.Nodes[0].Nodes[0].Checked = true;
                    Click(form, "File", "Save");

                    // Closing a shown modeless form disposes it, which the next assert confirms.
                    form.Close();
                    Assert.True(form.IsDisposed);
                }

                // Reloads the database from disk so the titles prove the save reached the file, in
                // insertion order.
                new CheckmarkData().LoadDB(checkmark.mFile);
                Assert.Equal(new[] { "Call Bob", "New Checklist" }, ChecklistDataManager.GetInstance().mlstData.Select(d => d.Title));
                Assert.Contains("Checked=\"True\"", File.ReadAllText(checklist));
            }
            finally
            {
                // Runs even when an assert fails, so the database and the temporary checklist file
                // are removed.
                checkmark.Dispose();
                File.Delete(checklist);
            }
        }
    }
}
