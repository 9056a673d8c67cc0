// Stand-in for Infragistics.Win.UltraWinTabControl / UltraWinTabs (commercial tab control, not served):
// UltraTabControl is a standard TabControl whose pages are the UltraTabPageControls the designer adds;
// the shared-controls page is accepted and kept out of the tab strip. Only the members callers use.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabs
{
    /// <summary>
    /// A plain WinForms TabControl stands in here; its style, layout, size and theme properties
    /// only store their values and change no drawing, unlike the real control.
    /// </summary>
    public enum TabLayoutStyle { SingleRowAutoSize, SingleRowFixed, SingleRowCompressed, SingleRowSizeToFit, MultiRowAutoSize, MultiRowFixed, MultiRowSizeToFit, MultiRowTabs, FixedSize, Wrapped, WindowsXPTab, WindowsVista, Office2007Ribbon, MultiRowTabStrip, MultiLine, Flat }
}

namespace Infragistics.Win.UltraWinTabControl
{
    public enum UltraTabControlStyle { Default, Standard, PropertyPage, PropertyPage2003, Wizard, Office2007Ribbon, VisualStudio2005, VisualStudio2005Toolbox, WindowsXPTab, WindowsXPCommand, WindowsVista }
    public enum ViewStyle { Default, Standard, Office2003, Office2007, VisualStudio2005, Square }

    public class UltraTabPageControl : TabPage { }

    public class UltraTabSharedControlsPage : Panel { }

    public class UltraTab
    {
        private string text;
        private UltraTabPageControl tabPage;

        public UltraTabPageControl TabPage
        {
            get { return tabPage; }
            set { tabPage = value; if (text != null) tabPage.Text = text; }
        }

        public string Text
        {
            get { return text; }
            set { text = value; if (tabPage != null) tabPage.Text = value; }
        }
    }

    public class UltraTabsCollection : List<UltraTab> { }

    public class UltraTabControl : TabControl, ISupportInitialize
    {
        public UltraTabsCollection Tabs { get; } = new UltraTabsCollection();
        public UltraTabSharedControlsPage SharedControlsPage { get; set; }
        public new Appearance Appearance { get; set; }
        public UltraTabControlStyle Style { get; set; }
        public ViewStyle ViewStyle { get; set; }
        public UltraWinTabs.TabLayoutStyle TabLayoutStyle { get; set; }
        public Size TabSize { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }

        public void BeginInit() { }
        public void EndInit() { }

        protected override Control.ControlCollection CreateControlsInstance()
        {
            return new PageCollection(this);
        }

        private class PageCollection : TabControl.ControlCollection
        {
            public PageCollection(TabControl owner) : base(owner) { }

            public override void Add(Control value)
            {
                // Any other control, the shared-controls page included, is dropped when added, so
                // its controls appear on no tab, whereas the real control shows them on every tab.
                if (value is TabPage) base.Add(value);
            }
        }
    }
}
