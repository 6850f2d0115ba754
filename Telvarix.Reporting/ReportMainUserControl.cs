/*
 * Builds a sample report tree when constructed and, on selection, picks which of two fill-docked
 * viewers stacked in the same panel is shown, based on the selected node's display text.
 */
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;

namespace Telvarix.Reporting
{
	public partial class ReportMainUserControl : UserControl
	{
		public ReportMainUserControl()
		{
			InitializeComponent();
		    // Must follow InitializeComponent, which creates the tree this fills.
		    PopulateTreeData();
		}

        /// <summary>
        /// Exemple de création de l'arbre.
        /// </summary>
        public void PopulateTreeData()
        {
            // Clearing first keeps a repeated call from adding the nodes twice.
            tvwReports.Nodes.Clear();
            tvwReports.ShowRootLines = true;

            UltraTreeNode xRootNode = this.tvwReports.Nodes.Add("Node 1");

            // Populate Child Nodes
            UltraTreeNode xChildNode = xRootNode.Nodes.Add ("child node 1");
            xChildNode.Nodes.Add("child child 1");
            xChildNode.Nodes.Add("child child 2");
            xChildNode.Nodes.Add("child child 3");

            xChildNode = xRootNode.Nodes.Add("child node 2");

            xChildNode = xRootNode.Nodes.Add("child node 3");
            xChildNode.Enabled = false;
            
            xChildNode = xRootNode.Nodes.Add("child node 4");

            
            xRootNode = this.tvwReports.Nodes.Add("Node 2");

            // At this point xChildNode still refers to "child node 4", so that node becomes
            // active, not "Node 2".
            this.tvwReports.ActiveNode = xChildNode;
            this.tvwReports.ActiveNode.BringIntoView();
        }

        private void tvwReports_AfterSelect(object sender, SelectEventArgs e)
        {
            SelectedNodesCollection tSelection = e.NewSelections;
            // An empty selection leaves the visible viewer unchanged.
            if (tSelection.Count == 0) return;
            // The match is on exact text, and any other node leaves the current viewer showing.
            if (tSelection[0].Text == "child node 2")
            {
                _ctrlReportViewer.Visible = false;
                _ctrlWebBrowser.Visible = true;
            }

            if (tSelection[0].Text == "child node 4")
            {
                _ctrlReportViewer.Visible = true;
                _ctrlWebBrowser.Visible = false;
            }
        }

    }
}
