// Stand-in for the Infragistics control suite: written from this project's callers only.
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabControl
{
    /// <summary>
    /// A tab control. Designer code first adds the page controls to Controls, then Tabs.AddRange
    /// moves each tab's page into a tab of the inner TabControl, which fills this control.
    /// </summary>
    public class UltraTabControl : Control, ISupportInitialize
    {
        public UltraTabControl()
        {
            TabControl tabControl = new TabControl();
            tabControl.Dock = DockStyle.Fill;
            Controls.Add(tabControl);
            Tabs = new UltraTabsCollection(tabControl);
        }

        public UltraTabsCollection Tabs { get; private set; }

        /// <summary>
        /// The page for controls shown on every tab. The project's one is empty; it is kept out of
        /// sight and does nothing.
        /// </summary>
        public UltraTabSharedControlsPage SharedControlsPage { get; set; }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class UltraTabsCollection
    {
        private readonly TabControl _tabControl;

        internal UltraTabsCollection(TabControl tabControl)
        {
            _tabControl = tabControl;
        }

        public void AddRange(UltraTab[] tabs)
        {
            foreach (UltraTab tab in tabs)
            {
                if (tab.TabPage != null)
                {
                    tab.TabPage.Dock = DockStyle.Fill;
                    tab.Host.Controls.Add(tab.TabPage);
                }
                _tabControl.TabPages.Add(tab.Host);
            }
        }
    }

    public class UltraTab
    {
        internal readonly TabPage Host = new TabPage();

        public string Text
        {
            get { return Host.Text; }
            set { Host.Text = value; }
        }

        public UltraTabPageControl TabPage { get; set; }
        public Appearance ActiveAppearance { get; set; }
    }

    /// <summary>
    /// The controls of one tab.
    /// </summary>
    public class UltraTabPageControl : Panel
    {
    }

    public class UltraTabSharedControlsPage : Panel
    {
    }
}
