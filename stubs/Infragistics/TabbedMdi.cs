// Stand-in for the Infragistics NetAdvantage controls: the tabbed MDI manager (Infragistics.Win.UltraWinTabbedMdi).
// Each MDI child of MdiParent gets a tab on a strip above the MDI client (raising InitializeTab);
// a tab click activates its child and "×" closes the active one. The children keep the size the
// program gives them (the main window docks them to fill the MDI client).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabs;

namespace Infragistics.Win.UltraWinTabbedMdi
{
    public enum MdiClientBorderStyle { Default, None, Solid, Inset, Raised }
    public enum MdiTabDragStyle { Default, None, WithinGroup, WithinAndAcrossGroups }
    public enum MdiTabCloseAction { Default, Close, Hide, None }
    public enum ViewStyle { Default, Standard, Office2003, VisualStudio2005, Office2007, Office2010, VisualStudio2008 }

    public delegate void MdiTabEventHandler(object sender, MdiTabEventArgs e);
    public class MdiTabEventArgs : EventArgs
    {
        public MdiTabEventArgs(MdiTab tab) { Tab = tab; }
        public MdiTab Tab { get; }
    }

    public class MdiTab
    {
        internal ToolStripButton Button;
        internal MdiTab(Form form) { Form = form; }
        public Form Form { get; }
        public string Key { get { return Form.Name; } }
        public string Text { get { return Form.Text; } }
    }

    public class MdiTabSettings
    {
        public Appearance ActiveTabAppearance { get; set; } = new Appearance();
        public Appearance TabAppearance { get; set; } = new Appearance();
        public Appearance SelectedTabAppearance { get; set; } = new Appearance();
        public Appearance HotTrackTabAppearance { get; set; } = new Appearance();
        public TabCloseButtonLocation CloseButtonLocation { get; set; }
        public DefaultableBoolean AllowClose { get; set; }
        /// <summary>
        /// Tabs cannot be dragged in this stub whatever AllowDrag holds, unlike Infragistics, which
        /// lets the user reorder tabs by dragging.
        /// </summary>
        public MdiTabDragStyle AllowDrag { get; set; }
        public TabCloseButtonAlignment CloseButtonAlignment { get; set; }
        public TabCloseButtonVisibility CloseButtonVisibility { get; set; }
        public DefaultableBoolean DisplayFormIcon { get; set; }
        // Close closes the tab's form, Hide hides it, None keeps it.
        public MdiTabCloseAction TabCloseAction { get; set; }
    }

    public class MdiTabGroupSettings
    {
        public TabCloseButtonLocation CloseButtonLocation { get; set; }
        public DefaultableBoolean ShowTabListButton { get; set; }
        public TabStyle TabStyle { get; set; }
        public Appearance TabAreaAppearance { get; set; } = new Appearance();
    }

    public class UltraTabbedMdiManager : Component, ISupportInitialize
    {
        Form mdiParent;
        ToolStrip strip;
        ToolStripButton closeButton;
        readonly Dictionary<Form, MdiTab> tabs = new Dictionary<Form, MdiTab>();

        public UltraTabbedMdiManager() { }
        public UltraTabbedMdiManager(IContainer container) { if (container != null) container.Add(this); }

        public event MdiTabEventHandler InitializeTab;
        protected virtual void OnInitializeTab(MdiTabEventArgs e) { InitializeTab?.Invoke(this, e); }

        public MdiTabSettings TabSettings { get; } = new MdiTabSettings();
        public MdiTabGroupSettings TabGroupSettings { get; } = new MdiTabGroupSettings();
        public Appearance Appearance { get; set; } = new Appearance();
        public MdiClientBorderStyle BorderStyle { get; set; }
        public int SplitterWidth { get; set; }
        /// <summary>
        /// Enabled is only stored in this stub and the tab strip works the same when it is false,
        /// unlike Infragistics, where false turns tabbed MDI off and shows the children as plain
        /// MDI windows.
        /// </summary>
        public bool Enabled { get; set; } = true;
        public DefaultableBoolean UseOsThemes { get; set; }
        public ViewStyle ViewStyle { get; set; }
        public MdiTab TabFromForm(Form form) { MdiTab t; return form != null && tabs.TryGetValue(form, out t) ? t : null; }

        public Form MdiParent
        {
            get { return mdiParent; }
            set
            {
                if (mdiParent != null) mdiParent.MdiChildActivate -= ChildActivated;
                mdiParent = value;
                if (value == null) return;
                value.MdiChildActivate += ChildActivated;
                if (strip == null)
                {
                    strip = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden, Visible = false };
                    closeButton = new ToolStripButton("×") { Alignment = ToolStripItemAlignment.Right };
                    closeButton.Click += (s, e) => CloseTab(mdiParent.ActiveMdiChild);
                    strip.Items.Add(closeButton);
                }
                value.Controls.Add(strip);
                Arrange();
            }
        }

        // The strip docks just above the MDI client, inside any toolbars.
        void Arrange()
        {
            strip.BringToFront();
            foreach (Control c in mdiParent.Controls) if (c is MdiClient) { c.BringToFront(); break; }
        }

        void CloseTab(Form f)
        {
            if (f == null) return;
            if (TabSettings.TabCloseAction == MdiTabCloseAction.Hide) f.Hide();
            else if (TabSettings.TabCloseAction != MdiTabCloseAction.None) f.Close();
        }

        public void BeginInit() { }
        public void EndInit() { }

        void ChildActivated(object sender, EventArgs e)
        {
            var form = mdiParent.ActiveMdiChild;
            if (form != null && !tabs.ContainsKey(form))
            {
                var tab = new MdiTab(form);
                tab.Button = new ToolStripButton(form.Text);
                tab.Button.Click += (s, a) => form.Activate();
                tabs[form] = tab;
                strip.Items.Insert(strip.Items.Count - 1, tab.Button);
                form.TextChanged += (s, a) => tab.Button.Text = form.Text;
                form.FormClosed += (s, a) =>
                {
                    tabs.Remove(form);
                    strip.Items.Remove(tab.Button);
                    tab.Button.Dispose();
                    strip.Visible = tabs.Count > 0;
                };
                if (tabs.Count == 1) Arrange();
                OnInitializeTab(new MdiTabEventArgs(tab));
            }
            closeButton.Available = TabGroupSettings.CloseButtonLocation != TabCloseButtonLocation.None && TabSettings.AllowClose != DefaultableBoolean.False
                && TabSettings.CloseButtonVisibility != TabCloseButtonVisibility.Never;
            strip.Visible = tabs.Count > 0;
            foreach (var t in tabs.Values) t.Button.Checked = t.Form == form;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && mdiParent != null) mdiParent.MdiChildActivate -= ChildActivated;
            base.Dispose(disposing);
        }
    }
}
