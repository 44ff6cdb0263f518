// Stand-in for the Infragistics NetAdvantage controls: the tab control (Infragistics.Win.UltraWinTabControl)
// and the shared tab enums (Infragistics.Win.UltraWinTabs). Tabs show as buttons on a strip (at the
// side TabOrientation names; none in the Wizard style); the selected tab's page control fills the rest.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabs;

namespace Infragistics.Win.UltraWinTabs
{
    public enum TabCloseButtonLocation { Default, None, Tab, HeaderArea }
    public enum TabCloseButtonAlignment { Default, BeforeContent, AfterContent }
    public enum TabCloseButtonVisibility { Default, Always, Never, WhenSelected, WhenHotTracked, WhenSelectedOrHotTracked }
    public enum TabOrientation { Default, TopLeft, TopRight, BottomLeft, BottomRight, LeftTop, LeftBottom, RightTop, RightBottom }
    public enum TabLayoutStyle { Default, SingleRowAutoSize, SingleRowFixed, SingleRowSizeToFit, SingleRowCompressed, SingleRowTabsPerRow, MultiRowAutoSize, MultiRowFixed, MultiRowSizeToFit, MultiRowTabsPerRow }
    public enum TabStyle { Default, Flat, PropertyPage, StateButtons, Excel, VisualStudio, VisualStudio2005, Office2003, Office2007Ribbon, Office2010Ribbon, Wizard }
}

namespace Infragistics.Win.UltraWinTabControl
{
    public enum ViewStyle { Default, Standard, Office2003, VisualStudio2005, Office2007, Office2010 }
    public enum UltraTabControlStyle { Default, Flat, PropertyPage, StateButtons, Excel, VisualStudio, VisualStudio2005, Office2003, Office2007Ribbon, NotePage, NotePageFlat, Wizard }

    public delegate void ActiveTabChangedEventHandler(object sender, ActiveTabChangedEventArgs e);
    public class ActiveTabChangedEventArgs : EventArgs
    {
        public ActiveTabChangedEventArgs(UltraTab tab, UltraTab previous) { Tab = tab; PreviousActiveTab = previous; }
        public UltraTab Tab { get; }
        public UltraTab PreviousActiveTab { get; }
    }

    public delegate void SelectedTabChangedEventHandler(object sender, SelectedTabChangedEventArgs e);
    public class SelectedTabChangedEventArgs : EventArgs
    {
        public SelectedTabChangedEventArgs(UltraTab tab, UltraTab previous) { Tab = tab; PreviousSelectedTab = previous; }
        public UltraTab Tab { get; }
        public UltraTab PreviousSelectedTab { get; }
    }

    public class UltraTabPageControl : Panel
    {
        public UltraTab Tab { get; internal set; }
    }

    public class UltraTabSharedControlsPage : UltraTabPageControl { }

    public class UltraTab
    {
        string text;
        bool visible = true;
        UltraTabPageControl page;
        internal UltraTabControl Owner;
        public UltraTab() { }
        public UltraTab(string key) { Key = key; }
        public string Key { get; set; }
        public object Tag { get; set; }
        public string Text { get { return text; } set { text = value; if (Owner != null) Owner.RefreshStrip(); } }
        public bool Visible { get { return visible; } set { visible = value; if (Owner != null) Owner.RefreshStrip(); } }
        public UltraTabPageControl TabPage { get { return page; } set { page = value; if (value != null) value.Tab = this; } }
        public int Index { get { return Owner == null ? -1 : Owner.Tabs.IndexOf(this); } }
        public Appearance Appearance { get; set; } = new Appearance();
        public bool Selected { get { return Owner != null && Owner.SelectedTab == this; } }
    }

    public class UltraTabsCollection : KeyedItems<UltraTab>
    {
        readonly UltraTabControl owner;
        internal UltraTabsCollection(UltraTabControl owner) : base(t => t.Key) { this.owner = owner; }
        protected override UltraTab Prepare(UltraTab item)
        {
            item.Owner = owner;
            if (item.TabPage == null) item.TabPage = new UltraTabPageControl();
            return item;
        }
        protected override void OnChanged() { owner.TabsChanged(); }
        public UltraTab Add(string key, string text) { return Add(new UltraTab(key) { Text = text }); }
        public UltraTab Add(string key) { return Add(key, key); }
    }

    public class UltraTabControl : Control, ISupportInitialize
    {
        readonly ToolStrip strip = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };
        UltraTab selected;
        bool initializing;
        UltraTabControlStyle style;
        TabOrientation orientation;

        public UltraTabControl()
        {
            Tabs = new UltraTabsCollection(this);
            Controls.Add(strip);
        }

        public event SelectedTabChangedEventHandler SelectedTabChanged;
        public event ActiveTabChangedEventHandler ActiveTabChanged;
        protected virtual void OnActiveTabChanged(ActiveTabChangedEventArgs e) { ActiveTabChanged?.Invoke(this, e); }
        protected virtual void OnSelectedTabChanged(SelectedTabChangedEventArgs e) { SelectedTabChanged?.Invoke(this, e); }

        public UltraTabsCollection Tabs { get; }
        public UltraTabSharedControlsPage SharedControlsPage { get; set; }
        public ViewStyle ViewStyle { get; set; }
        public Appearance Appearance { get; set; } = new Appearance();
        public DefaultableBoolean UseOsThemes { get; set; }
        public bool AllowTabClosing { get; set; }
        public DefaultableBoolean ShowPartialTabs { get; set; }
        public DefaultableBoolean ShowTabListButton { get; set; }
        public TabLayoutStyle TabLayoutStyle { get; set; }
        // A wizard shows no tabs: the code moves between its pages.
        public UltraTabControlStyle Style { get { return style; } set { style = value; strip.Visible = value != UltraTabControlStyle.Wizard; } }
        public TabOrientation TabOrientation
        {
            get { return orientation; }
            set
            {
                orientation = value;
                var name = value.ToString();
                strip.Dock = name.StartsWith("Left") ? DockStyle.Left : name.StartsWith("Right") ? DockStyle.Right : name.StartsWith("Bottom") ? DockStyle.Bottom : DockStyle.Top;
                strip.LayoutStyle = strip.Dock == DockStyle.Left || strip.Dock == DockStyle.Right ? ToolStripLayoutStyle.VerticalStackWithOverflow : ToolStripLayoutStyle.HorizontalStackWithOverflow;
            }
        }
        /// <summary>
        /// In this stub ActiveTab is the same as SelectedTab, so both change events fire together;
        /// in Infragistics the two are separate properties that can name different tabs.
        /// </summary>
        public UltraTab ActiveTab { get { return selected; } set { SelectedTab = value; } }
        public UltraTab SelectedTab
        {
            get { return selected; }
            set
            {
                if (value == selected) return;
                var previous = selected;
                selected = value;
                ShowSelected();
                OnSelectedTabChanged(new SelectedTabChangedEventArgs(value, previous));
                OnActiveTabChanged(new ActiveTabChangedEventArgs(value, previous));
            }
        }

        public void BeginInit() { initializing = true; }
        public void EndInit() { initializing = false; TabsChanged(); }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is UltraTabPageControl)
            {
                e.Control.Dock = DockStyle.Fill;
                e.Control.Visible = selected != null && selected.TabPage == e.Control;
                strip.SendToBack();
            }
        }

        internal void TabsChanged()
        {
            if (initializing) return;
            foreach (var t in Tabs)
                if (t.TabPage.Parent != this) Controls.Add(t.TabPage);
            if (selected == null || !Tabs.Contains(selected))
            {
                selected = null;
                foreach (var t in Tabs) if (t.Visible) { SelectedTab = t; break; }
            }
            RefreshStrip();
            ShowSelected();
        }

        internal void RefreshStrip()
        {
            if (initializing) return;
            // A hidden selected tab hands the selection to the first visible one.
            if (selected != null && !selected.Visible)
                foreach (var t in Tabs) if (t.Visible) { SelectedTab = t; break; }
            strip.Items.Clear();
            foreach (var t in Tabs)
            {
                var tab = t;
                var button = new ToolStripButton(tab.Text ?? tab.Key) { Checked = tab == selected, Available = tab.Visible };
                button.Click += (s, e) => SelectedTab = tab;
                strip.Items.Add(button);
            }
        }

        void ShowSelected()
        {
            foreach (var t in Tabs)
                if (t.TabPage != null) t.TabPage.Visible = t == selected;
            // This stub always hides the shared controls page, unlike Infragistics, which shows
            // that page's controls on every tab.
            if (SharedControlsPage != null) SharedControlsPage.Visible = false;
            for (int i = 0; i < strip.Items.Count && i < Tabs.Count; i++)
                ((ToolStripButton)strip.Items[i]).Checked = Tabs[i] == selected;
        }
    }

    public class UltraTabStripControl : Control { }
}
