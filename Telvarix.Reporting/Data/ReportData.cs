using System;

namespace Telvarix.Reporting.Data
{
	/// <summary>
	/// Definition du type rapport.
	/// </summary>
	public enum enumReportType
	{
		/// <summary>
		/// REPORTVIEWER shows the embedded report viewer pane, WEBBROWSER the browser pane.
		/// </summary>
		REPORTVIEWER,
		WEBBROWSER
	}
	
	public class ReportData
	{
		private enumReportType Type { get; set; }
		private string Title { get; set; }
		
		public ReportData()
		{
		}
	}
}
