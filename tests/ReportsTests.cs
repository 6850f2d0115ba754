/*
 * Hosts the reports control in a bare form and checks the tree's fixed layout: two root nodes,
 * four children under the first, three grandchildren under its first child. It then activates
 * children one after another and checks which of the two panes, the browser or the viewer, is
 * visible. Only the fourth child switches to the viewer; the first and second leave the browser
 * shown.
 */
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using Telvarix.Reporting;
using Xunit;

namespace TelvaRix.Tests
{
    public class ReportsTests
    {
        [Fact]
        public void ChildNodesTwoAndFourSwitchThePanes()
        {
            using (Form form = new Form())
            {
                ReportMainUserControl reports = new ReportMainUserControl();
                form.Controls.Add(reports);
                // Showing the form is needed because a control reports Visible as false while its
                // parent form is hidden.
                form.Show();
                UltraTree tree = ChecklistViewTests.All(reports).OfType<UltraTree>().Single();
                Control browser = ChecklistViewTests.All(reports).OfType<ReportWebBrowserUserControl>().Single();
                Control viewer = ChecklistViewTests.All(reports).OfType<ReportViewerUserControl>().Single();
                TreeNode root = ((TreeView)tree).Nodes[0];
                Assert.Equal(new[] { "Node 1", "Node 2" }, ((TreeView)tree).Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(new[] { "child node 1", "child node 2", "child node 3", "child node 4" }, root.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(3, root.Nodes[0].Nodes.Count);

                // Index 1 is "child node 2", which shows the browser.
                tree.ActiveNode = (UltraTreeNode)root.Nodes[1];
                Assert.True(browser.Visible);
                Assert.False(viewer.Visible);

                tree.ActiveNode = (UltraTreeNode)root.Nodes[0];
                Assert.True(browser.Visible);
                Assert.False(viewer.Visible);

                // Index 3 is "child node 4", the one that swaps the browser out for the viewer.
                tree.ActiveNode = (UltraTreeNode)root.Nodes[3];
                Assert.False(browser.Visible);
                Assert.True(viewer.Visible);
            }
        }
    }
}
