/*
 * A blank user control whose constructor only runs the designer setup.
 */
using System.Windows.Forms;

namespace Telvarix.Reporting
{
	public partial class ReportViewerUserControl : UserControl
	{
		public ReportViewerUserControl()
		{
			InitializeComponent();
		}
	}
}
