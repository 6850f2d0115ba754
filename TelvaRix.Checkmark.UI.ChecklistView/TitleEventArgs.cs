using System;

namespace TelvaRix.Checkmark.UI.ChecklistView
{
    /// <summary>
    /// Carries the title being typed in an item's detail pane.
    /// </summary>
    public class TitleEventArgs : EventArgs
    {
        private string _strTitle;

        public TitleEventArgs(string strTitle)
        {
            _strTitle = strTitle;
        }

        public string Title()
        {
            return _strTitle;
        }
    }
}
