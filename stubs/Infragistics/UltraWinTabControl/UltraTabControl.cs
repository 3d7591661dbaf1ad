// Stand-in for the Infragistics control library: replaces
// Infragistics.Win.UltraWinTabControl.UltraTabControl with its tabs, tab pages and shared
// controls page, built on System.Windows.Forms. It works as the Wizard style does: no tab strip,
// the selected tab's page fills the control and the others are hidden, and the shared controls are
// moved onto whichever page is shown. PerformAction moves the selection and raises
// SelectedTabChanged.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabControl
{
    public enum UltraTabControlStyle
    {
        Default,
        Wizard
    }

    public enum ViewStyle
    {
        Default,
        Office2007
    }

    public enum UltraTabControlAction
    {
        SelectNextTab,
        SelectPreviousTab
    }

    public class SelectedTabChangedEventArgs : EventArgs
    {
        internal SelectedTabChangedEventArgs()
        {
        }
    }

    public delegate void SelectedTabChangedEventHandler(object sender, SelectedTabChangedEventArgs e);

    public class UltraTabControl : Control, ISupportInitialize
    {
        private readonly UltraTabsCollection tabs;
        private readonly SharedControlsCollection sharedControls;
        private UltraTabSharedControlsPage sharedControlsPage;
        private UltraTab selectedTab;
        private int initCount;

        public UltraTabControl()
        {
            tabs = new UltraTabsCollection(this);
            sharedControls = new SharedControlsCollection(this);
        }

        public event SelectedTabChangedEventHandler SelectedTabChanged;

        /// <summary>
        /// The tab whose page is shown; the same as SelectedTab.
        /// </summary>
        public UltraTab ActiveTab
        {
            get { return selectedTab; }
        }

        /// <summary>
        /// The tab whose page is shown; the first tab until another is selected.
        /// </summary>
        public UltraTab SelectedTab
        {
            get { return selectedTab; }
        }

        public UltraTabsCollection Tabs
        {
            get { return tabs; }
        }

        /// <summary>
        /// Controls shown on every page.
        /// </summary>
        public SharedControlsCollection SharedControls
        {
            get { return sharedControls; }
        }

        /// <summary>
        /// Where the shared controls are kept; it is never shown itself.
        /// </summary>
        public UltraTabSharedControlsPage SharedControlsPage
        {
            get { return sharedControlsPage; }
            set { sharedControlsPage = value; ArrangePages(); }
        }

        /// <summary>
        /// Every style works as Wizard here: one page at a time, no tab strip.
        /// </summary>
        public UltraTabControlStyle Style { get; set; }

        /// <summary>
        /// Only kept; there is no tab strip to draw.
        /// </summary>
        public ViewStyle ViewStyle { get; set; }

        /// <summary>
        /// Selects the next or the previous tab and raises SelectedTabChanged. Returns false, and
        /// does nothing, at the last or the first tab.
        /// </summary>
        public bool PerformAction(UltraTabControlAction action)
        {
            int index = selectedTab == null ? -1 : selectedTab.Index;
            switch (action)
            {
                case UltraTabControlAction.SelectNextTab:
                    index++;
                    break;
                case UltraTabControlAction.SelectPreviousTab:
                    index--;
                    break;
                default:
                    return false;
            }
            if (index < 0 || index >= tabs.Count)
            {
                return false;
            }
            Select(tabs[index], true);
            return true;
        }

        void ISupportInitialize.BeginInit()
        {
            initCount++;
        }

        void ISupportInitialize.EndInit()
        {
            if (initCount > 0)
            {
                initCount--;
            }
            // The first tab is selected once initialization ends, when the designer has hooked
            // SelectedTabChanged, so the form sets itself up for the first page.
            if (initCount == 0 && selectedTab == null && tabs.Count > 0)
            {
                Select(tabs[0], true);
                return;
            }
            ArrangePages();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (selectedTab != null && selectedTab.TabPage != null && selectedTab.TabPage.Parent == this)
            {
                selectedTab.TabPage.Bounds = DisplayRectangle;
            }
        }

        internal void OnTabsAdded()
        {
            if (initCount == 0 && selectedTab == null && tabs.Count > 0)
            {
                selectedTab = tabs[0];
            }
            ArrangePages();
        }

        /// <summary>
        /// Shows the selected tab's page with the shared controls on it, and hides the other
        /// pages and the shared controls page.
        /// </summary>
        internal void ArrangePages()
        {
            if (initCount > 0)
            {
                return;
            }
            SuspendLayout();
            try
            {
                if (sharedControlsPage != null)
                {
                    if (sharedControlsPage.Parent != this)
                    {
                        Controls.Add(sharedControlsPage);
                    }
                    sharedControlsPage.Visible = false;
                }
                UltraTabPageControl shown = selectedTab == null ? null : selectedTab.TabPage;
                if (shown != null)
                {
                    if (shown.Parent != this)
                    {
                        Controls.Add(shown);
                    }
                    shown.Bounds = DisplayRectangle;
                    foreach (Control control in sharedControls)
                    {
                        if (control.Parent != shown)
                        {
                            shown.Controls.Add(control);
                        }
                        control.BringToFront();
                    }
                    shown.Visible = true;
                }
                foreach (UltraTab tab in tabs)
                {
                    if (tab.TabPage == null || tab.TabPage == shown)
                    {
                        continue;
                    }
                    if (tab.TabPage.Parent != this)
                    {
                        Controls.Add(tab.TabPage);
                    }
                    tab.TabPage.Visible = false;
                }
            }
            finally
            {
                ResumeLayout(true);
            }
        }

        private void Select(UltraTab tab, bool raise)
        {
            if (tab == selectedTab)
            {
                return;
            }
            selectedTab = tab;
            ArrangePages();
            if (raise)
            {
                SelectedTabChangedEventHandler handler = SelectedTabChanged;
                if (handler != null)
                {
                    handler(this, new SelectedTabChangedEventArgs());
                }
            }
        }
    }

    public class UltraTab
    {
        private UltraTabPageControl tabPage;

        public UltraTab()
        {
        }

        /// <summary>
        /// The tab's position in its control's Tabs; -1 before it is added.
        /// </summary>
        public int Index
        {
            get { return Owner == null ? -1 : Owner.Tabs.IndexOf(this); }
        }

        public UltraTabPageControl TabPage
        {
            get { return tabPage; }
            set
            {
                tabPage = value;
                if (Owner != null)
                {
                    Owner.ArrangePages();
                }
            }
        }

        public string Text { get; set; }

        internal UltraTabControl Owner { get; set; }
    }

    public class UltraTabsCollection : IEnumerable<UltraTab>
    {
        private readonly UltraTabControl owner;
        private readonly List<UltraTab> tabs = new List<UltraTab>();

        internal UltraTabsCollection(UltraTabControl owner)
        {
            this.owner = owner;
        }

        public int Count
        {
            get { return tabs.Count; }
        }

        public UltraTab this[int index]
        {
            get { return tabs[index]; }
        }

        public void AddRange(UltraTab[] tabsToAdd)
        {
            foreach (UltraTab tab in tabsToAdd)
            {
                tab.Owner = owner;
                tabs.Add(tab);
            }
            owner.OnTabsAdded();
        }

        internal int IndexOf(UltraTab tab)
        {
            return tabs.IndexOf(tab);
        }

        public IEnumerator<UltraTab> GetEnumerator()
        {
            return tabs.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class SharedControlsCollection : IEnumerable<Control>
    {
        private readonly UltraTabControl owner;
        private readonly List<Control> controls = new List<Control>();

        internal SharedControlsCollection(UltraTabControl owner)
        {
            this.owner = owner;
        }

        public void AddRange(Control[] controlsToAdd)
        {
            controls.AddRange(controlsToAdd);
            owner.ArrangePages();
        }

        public IEnumerator<Control> GetEnumerator()
        {
            return controls.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// The page of one tab.
    /// </summary>
    public class UltraTabPageControl : Panel
    {
    }

    /// <summary>
    /// The page that holds the shared controls while no page shows them.
    /// </summary>
    public class UltraTabSharedControlsPage : Panel
    {
    }
}
