// Stand-in for the Infragistics control suite: written from this project's callers only.
using System;
using System.Windows.Forms;

namespace Infragistics.Win.IGControls
{
    /// <summary>
    /// A context menu entry; the text "-" makes a separator.
    /// </summary>
    public class IGMenuItem : MenuItem
    {
        public IGMenuItem(string text) : base(text)
        {
        }

        public IGMenuItem(string text, EventHandler onClick) : base(text, onClick)
        {
        }
    }
}
