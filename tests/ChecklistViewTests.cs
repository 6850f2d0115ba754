/*
 * Drives a ChecklistViewControl, hosted in a shown Form, against a checklist XML file in the temp
 * folder. The control opens, saves and closes the file, and the tests read its tree back through
 * the ChecklistTreeControl nested inside it. They cover file round trips, ticks that spread down
 * to children and up to parents, SaveData writing the tree and its counts into a ChecklistData
 * kept in the view's Tag, and title edits made in the category detail pane. Each test gets a fresh
 * instance, so the form and file path are never shared; Dispose removes both.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TelvaRix.Checkmark.Data;
using TelvaRix.Checkmark.UI.ChecklistView;
using Xunit;

namespace TelvaRix.Tests
{
    /// <summary>
    /// ChecklistViewControl in a shown form, with its tree and detail panes, on checklist files in
    /// the temp folder.
    /// </summary>
    public class ChecklistViewTests : IDisposable
    {
        /// <summary>
        /// The "N" format gives 32 hex digits with no dashes, so each test instance gets its own
        /// file name and never reads another test's file.
        /// </summary>
        private readonly string mFile = Path.Combine(Path.GetTempPath(), "checklist-" + Guid.NewGuid().ToString("N") + ".xml");
        private readonly Form mForm = new Form();
        private readonly ChecklistViewControl mView = new ChecklistViewControl();

        public ChecklistViewTests()
        {
            mView.Dock = DockStyle.Fill;
            mForm.Controls.Add(mView);
            // The form is shown and pending messages are pumped so the controls have their window
            // handles before a test reads tree state such as expansion.
            mForm.Show();
            Application.DoEvents();
        }

        /// <summary>
        /// The form is disposed before the file is deleted; File.Delete does not throw when a test
        /// never wrote the file.
        /// </summary>
        public void Dispose()
        {
            mForm.Dispose();
            File.Delete(mFile);
        }

        /// <summary>
        /// Walks the control tree depth-first, yielding each child before its own descendants. It
        /// is internal so CheckmarkDesktopTests can find tree controls inside its panes.
        /// </summary>
        internal static IEnumerable<Control> All(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in All(child)) yield return grandChild;
            }
        }

        private TreeView Tree
        {
            // The tree is looked up again on every read, so a rebuilt tree control is still found;
            // Single throws if the view holds none or more than one.
            get { return All(mView).OfType<ChecklistTreeControl>().Single().ChecklistTreeView; }
        }

        /// <summary>
        /// Root > [category "Cat" (expanded) > items "A" (ticked), "B" (ticked)], item "C" (tick given).
        /// </summary>
        private void WriteFile(bool bTickC)
        {
            // The bool is joined as "True" or "False". The Keep attribute is read by nothing, and
            // a later test checks that it survives a save. With bTickC false, A and B are ticked
            // but C is not, so the root opens unticked.
            string xml = "<Checklist Version=\"0\" Keep=\"me\">"
                + "<Item Type=\"0\" Title=\"Cat\" Checked=\"True\" Expanded=\"True\">"
                + "<Item Type=\"1\" Title=\"A\" Checked=\"True\" /><Item Type=\"1\" Title=\"B\" Checked=\"True\" /></Item>"
                + "<Item Type=\"1\" Title=\"C\" Checked=\"" + bTickC + "\" /></Checklist>";
            File.WriteAllText(mFile, xml);
        }

        [Fact]
        public void NewSaveOpenAndCloseAFile()
        {
            Assert.True(mView.NewFile(mFile));
            Assert.Equal(mFile, Tree.Nodes[0].Text.Trim());
            Assert.True(mView.SaveFile(mFile));
            // The file's declaration matches its bytes, so an XML reader takes it as stored.
            new System.Xml.XmlDocument().Load(mFile);
            // A file that was just created and saved reopens as a lone root with no child nodes.
            Assert.True(mView.OpenFile(mFile));
            Assert.Single(Tree.Nodes);
            Assert.Empty(Tree.Nodes[0].Nodes);
            Assert.True(mView.CloseFile(mFile));
            Assert.Empty(Tree.Nodes);
        }

        [Fact]
        public void OpeningShowsItemsTicksAndExpansionTheRootTickedOnlyWhenAllAre()
        {
            WriteFile(false);
            Assert.True(mView.OpenFile(mFile));
            TreeNode root = Tree.Nodes[0];
            // Only the root's direct children are listed, so A and B appear under Cat and not
            // here.
            Assert.Equal(new[] { "Cat", "C" }, root.Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.True(root.Nodes[0].IsExpanded);
            Assert.True(root.Nodes[0].Nodes[1].Checked);
            // Cat, A and B are ticked, but C is not, so the root stays unticked.
            Assert.False(root.Checked);

            WriteFile(true);
            Assert.True(mView.OpenFile(mFile));
            Assert.True(Tree.Nodes[0].Checked);
            // Opening again leaves one drag handler, so a drag starts one drag operation.
            object itemDragKey = typeof(TreeView).GetField("ItemDragEvent", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            // The key read above indexes the tree's private handler list; a second OpenFile that
            // added another handler would make the invocation list hold two entries.
            EventHandlerList events = (EventHandlerList)typeof(Component).GetProperty("Events", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Tree);
            Assert.Single(events[itemDragKey].GetInvocationList());
        }

        [Fact]
        public void TicksCascadeDownAndUpAndSaveKeepsThem()
        {
            WriteFile(true);
            mView.OpenFile(mFile);
            TreeNode cat = Tree.Nodes[0].Nodes[0];

            // Unticking a category clears both of its items and also the root above it.
            cat.Checked = false;
            Assert.False(cat.Nodes[0].Checked);
            Assert.False(cat.Nodes[1].Checked);
            Assert.False(Tree.Nodes[0].Checked);

            // One ticked child of two does not tick the category. The second tick does, and the
            // root follows because C was written ticked.
            cat.Nodes[0].Checked = true;
            Assert.False(cat.Checked);
            cat.Nodes[1].Checked = true;
            Assert.True(cat.Checked);
            Assert.True(Tree.Nodes[0].Checked);

            // Unticking C marks the view modified, and SaveFile clears that flag. On reopen, B
            // keeps its tick and C stays clear.
            Tree.Nodes[0].Nodes[1].Checked = false;
            Assert.True(mView.IsModified());
            Assert.True(mView.SaveFile(mFile));
            Assert.False(mView.IsModified());
            mView.OpenFile(mFile);
            Assert.True(Tree.Nodes[0].Nodes[0].Nodes[1].Checked);
            Assert.False(Tree.Nodes[0].Nodes[1].Checked);
            Assert.Contains("Keep=\"me\"", File.ReadAllText(mFile));
        }

        [Fact]
        public void SaveDataWritesTheTreeAndItsCountsIntoTheChecklist()
        {
            WriteFile(false);
            mView.OpenFile(mFile);
            // SaveData writes into whatever ChecklistData is in the view's Tag, so the Tag must be
            // set first.
            ChecklistData data = new ChecklistData();
            mView.Tag = data;

            // With nothing changed since opening, SaveData leaves the row state UNCHANGED, so an
            // unedited checklist is not marked for writing.
            mView.SaveData();
            Assert.Equal(enumRowState.UNCHANGED, data.RowState);

            // Ticking C makes all three leaves ticked: A, B and C give 3 of 3. The counts come
            // from leaves only, and the root and Cat are left out.
            Tree.Nodes[0].Nodes[1].Checked = true;
            mView.SaveData();
            Assert.Equal(3, data.TotalItem);
            Assert.Equal(3, data.TotalCheckedItem);
            Assert.Equal(enumRowState.MODIFIED, data.RowState);
            // The saved ListDataXml is parsed again, and checked nodes that cannot have children
            // are counted, which must match the counts above.
            Assert.Equal(3, Flatten(new ChecklistReader().ReadListData(data.ListDataXml)).Count(n => n.data.ItemState.Checked && !n.data.CanHaveChildren()));
            Assert.False(mView.IsModified());
        }

        /// <summary>
        /// Returns the node and then each subtree in order (pre-order), so the root is counted
        /// along with every nested item.
        /// </summary>
        private static IEnumerable<ChecklistNode> Flatten(ChecklistNode node)
        {
            return new[] { node }.Concat(node.getChildren().Cast<ChecklistNode>().SelectMany(Flatten));
        }

        [Fact]
        public void TitleEditsRenameTheNodeAndAnEmptyTitleKeepsTheSelection()
        {
            WriteFile(false);
            mView.OpenFile(mFile);
            TreeNode cat = Tree.Nodes[0].Nodes[0];
            Tree.SelectedNode = cat;
            // The title box is taken as the first TextBox in the first child control of the one
            // CategoryItemControl shown for the selected category.
            TextBox title = All(mView).OfType<CategoryItemControl>().Single().Controls[0].Controls.OfType<TextBox>().First();

            // Each text change renames the tree node at once and marks the view modified.
            title.Text = "Renamed";
            Assert.Equal("Renamed", cat.Text);
            Assert.True(mView.IsModified());

            // A title of only whitespace blocks the move to another node, so the selection stays
            // on Cat, and SaveFile returns false.
            title.Text = " ";
            Tree.SelectedNode = Tree.Nodes[0].Nodes[1];
            Assert.Same(cat, Tree.SelectedNode);
            Assert.False(mView.SaveFile(mFile));

            // Once the title is valid again, leaving the node writes the title into the
            // CategoryItemData held in the node's Tag.
            title.Text = "Done";
            Tree.SelectedNode = Tree.Nodes[0].Nodes[1];
            Assert.Equal("Done", ((CategoryItemData)cat.Tag).Title);
        }
    }
}
