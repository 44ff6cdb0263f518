// Stand-in for the Infragistics NetAdvantage controls: the toolbars manager (Infragistics.Win.UltraWinToolbars).
// The manager shows the main menu bar as a MenuStrip and the other toolbars (and ribbon tabs) as
// ToolStrips in the top dock area of DockWithinContainer, and raises ToolClick. Tools placed on a
// toolbar, menu or ribbon group are instances that share SharedProps with the manager's root tool
// of the same key; changing those props updates every item shown for that key.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    public enum MenuAnimationStyle { Default, None, Random, Unfold, Slide, Fade, System }
    public enum RibbonToolSize { Default, ImageOnly, Normal, Large }
    [Flags] public enum RuntimeCustomizationOptions { None = 0, AllowCustomizeDialog = 1, AllowAltClickToolDragging = 2, AllowToolbarCustomization = 4, AllowImageEditing = 8, Default = 255 }
    public enum ToolbarStyle { Default, Office2000, OfficeXP, Office2003, VisualStudio2005, Office2007, Office2010, WindowsVista, ScenicRibbon, Windows7 }
    public enum DockedPosition { Top, Bottom, Left, Right }
    public enum PopupStyle { Default, Menu, Toolbar }
    public enum ToolDisplayStyle { Default, DefaultForToolType, ImageOnlyOnToolbars, ImageAndText, TextOnlyAlways, TextOnlyInMenus }

    public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);
    public class ToolClickEventArgs : EventArgs
    {
        public ToolClickEventArgs(ToolBase tool) { Tool = tool; }
        public ToolBase Tool { get; }
    }

    internal interface IToolOwner { UltraToolbarsManager Manager { get; } }

    public class ToolAppearances
    {
        readonly SharedProps owner;
        Appearance appearance;
        internal ToolAppearances(SharedProps owner) { this.owner = owner; }
        public Appearance Appearance
        {
            get { return appearance ?? (Appearance = new Appearance()); }
            set { appearance = value; if (value != null) value.Changed += (s, e) => owner.RaiseChanged(); owner.RaiseChanged(); }
        }
        internal Image Image { get { return appearance == null ? null : appearance.GetImage(); } }
    }

    public class SharedProps
    {
        string caption, toolTipText;
        bool visible = true, enabled = true;
        internal SharedProps() { AppearancesSmall = new ToolAppearances(this); AppearancesLarge = new ToolAppearances(this); }
        internal event EventHandler Changed;
        internal void RaiseChanged() { Changed?.Invoke(this, EventArgs.Empty); }
        public string Caption { get { return caption; } set { caption = value; RaiseChanged(); } }
        public bool Visible { get { return visible; } set { visible = value; RaiseChanged(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; RaiseChanged(); } }
        public string ToolTipText { get { return toolTipText; } set { toolTipText = value; RaiseChanged(); } }
        public ToolAppearances AppearancesSmall { get; }
        public ToolAppearances AppearancesLarge { get; }
        public string Category { get; set; }
        /// <summary>
        /// The shortcut is only stored in this stub and pressing it raises no ToolClick, unlike
        /// Infragistics, where the key combination runs the tool.
        /// </summary>
        public Shortcut Shortcut { get; set; }
        public ToolDisplayStyle DisplayStyle { get; set; }
    }

    public class InstanceProps
    {
        public bool IsFirstInGroup { get; set; }
        public RibbonToolSize PreferredSizeOnRibbon { get; set; }
        public RibbonToolSize MinimumSizeOnRibbon { get; set; }
    }

    public abstract class ToolBase
    {
        internal ToolsCollection ParentCollection;
        protected ToolBase(string key)
        {
            Key = key;
            SharedPropsInternal = new SharedProps();
        }
        public string Key { get; }
        public object Tag { get; set; }
        public SharedProps SharedPropsInternal { get; }
        public InstanceProps InstanceProps { get; } = new InstanceProps();
        public UltraToolbarsManager ToolbarsManager
        {
            get { var owner = ParentCollection == null ? null : ParentCollection.Owner; return owner == null ? null : owner.Manager; }
        }
        public bool IsRootTool { get { return ParentCollection is RootToolsCollection; } }
        // The manager's tool of this key (this tool itself if it is that one).
        internal ToolBase Root
        {
            get { var m = ToolbarsManager; return m == null ? null : m.Tools.Find(Key); }
        }
        public SharedProps SharedProps { get { var r = Root; return r != null ? r.SharedPropsInternal : SharedPropsInternal; } }
        // The caption shown: the shared caption, else the key.
        public string CaptionResolved { get { var c = SharedProps.Caption; return string.IsNullOrEmpty(c) ? Key : c; } }
        internal virtual ToolBase NewInstance() { return (ToolBase)Activator.CreateInstance(GetType(), Key); }
    }

    public class ButtonTool : ToolBase
    {
        public ButtonTool(string key) : base(key) { }
        public Image CustomizedImage { get; set; }
    }

    public class PopupMenuTool : ToolBase, IToolOwner
    {
        readonly ToolsCollection tools;
        public PopupMenuTool(string key) : base(key) { tools = new ToolsCollection(this); }
        // An instance shows the tools of the manager's popup of the same key.
        public ToolsCollection Tools { get { var r = Root as PopupMenuTool; return r != null ? r.tools : tools; } }
        UltraToolbarsManager IToolOwner.Manager { get { return ToolbarsManager; } }
    }

    public class MdiWindowListTool : ToolBase
    {
        public MdiWindowListTool(string key) : base(key) { }
    }

    public class ToolsCollection : KeyedItems<ToolBase>
    {
        internal readonly IToolOwner Owner;
        internal ToolsCollection(IToolOwner owner) : base(t => t.Key) { Owner = owner; }
        protected override ToolBase Prepare(ToolBase tool)
        {
            // A tool already placed elsewhere (such as a root tool) comes in as a new instance.
            if (tool.ParentCollection != null && tool.ParentCollection != this) tool = tool.NewInstance();
            tool.ParentCollection = this;
            return tool;
        }
        protected override void OnChanged() { var m = Owner == null ? null : Owner.Manager; if (m != null) m.StructureChanged(); }
        public ToolBase AddTool(string key)
        {
            var m = Owner == null ? null : Owner.Manager;
            var root = m == null ? null : m.Tools.Find(key);
            if (root == null) throw new ArgumentException("No tool with key " + key + " in the manager's Tools.", "key");
            return Add(root);
        }
    }

    public class RootToolsCollection : ToolsCollection
    {
        internal RootToolsCollection(UltraToolbarsManager manager) : base(manager) { }
    }

    public class ToolbarSettings
    {
        public DefaultableBoolean AllowCustomize { get; set; }
        public DefaultableBoolean FillEntireRow { get; set; }
        public int PaddingBottom { get; set; }
        public int PaddingLeft { get; set; }
        public int PaddingRight { get; set; }
        public int PaddingTop { get; set; }
        public UIElementBorderStyle BorderStyleDocked { get; set; }
    }

    public class MenuSettings
    {
        public PopupStyle PopupStyle { get; set; }
        public bool ForceSerialization { get; set; }
    }

    public class UltraToolbar : IToolOwner
    {
        bool visible = true;
        internal UltraToolbarsManager manager;
        public UltraToolbar(string key) { Key = key; Text = key; Tools = new ToolsCollection(this); }
        UltraToolbarsManager IToolOwner.Manager { get { return manager; } }
        public UltraToolbarsManager ToolbarsManager { get { return manager; } }
        public string Key { get; }
        public string Text { get; set; }
        public bool IsMainMenuBar { get; set; }
        public bool Visible { get { return visible; } set { visible = value; if (manager != null) manager.StructureChanged(); } }
        public ToolsCollection Tools { get; }
        public ToolsCollection NonInheritedTools { get { return Tools; } }
        public ToolbarSettings Settings { get; } = new ToolbarSettings();
        public int DockedColumn { get; set; }
        public int DockedRow { get; set; }
        public DockedPosition DockedPosition { get; set; }
        public Point FloatingLocation { get; set; }
        public Size FloatingSize { get; set; }
    }

    public class UltraToolbarsCollection : KeyedItems<UltraToolbar>
    {
        readonly UltraToolbarsManager manager;
        internal UltraToolbarsCollection(UltraToolbarsManager manager) : base(t => t.Key) { this.manager = manager; }
        protected override UltraToolbar Prepare(UltraToolbar item) { item.manager = manager; return item; }
        protected override void OnChanged() { manager.StructureChanged(); }
        public UltraToolbar Add(string key) { return Add(new UltraToolbar(key)); }
    }

    public class ApplicationMenuArea : IToolOwner
    {
        readonly Ribbon ribbon;
        internal ApplicationMenuArea(Ribbon ribbon) { this.ribbon = ribbon; Tools = new ToolsCollection(this); }
        UltraToolbarsManager IToolOwner.Manager { get { return ribbon.Manager; } }
        public ToolsCollection Tools { get; }
        public ToolsCollection NonInheritedTools { get { return Tools; } }
    }

    public class ApplicationMenu
    {
        internal ApplicationMenu(Ribbon ribbon) { ToolAreaLeft = new ApplicationMenuArea(ribbon); ToolAreaRight = new ApplicationMenuArea(ribbon); }
        public ApplicationMenuArea ToolAreaLeft { get; }
        public ApplicationMenuArea ToolAreaRight { get; }
    }

    public class RibbonGroup : IToolOwner
    {
        internal RibbonTab tab;
        public RibbonGroup(string key) { Key = key; Tools = new ToolsCollection(this); }
        UltraToolbarsManager IToolOwner.Manager { get { return tab == null || tab.ribbon == null ? null : tab.ribbon.Manager; } }
        public string Key { get; }
        public string Caption { get; set; }
        public ToolsCollection Tools { get; }
    }

    public class RibbonGroupsCollection : KeyedItems<RibbonGroup>
    {
        readonly RibbonTab tab;
        internal RibbonGroupsCollection(RibbonTab tab) : base(g => g.Key) { this.tab = tab; }
        protected override RibbonGroup Prepare(RibbonGroup item) { item.tab = tab; return item; }
        protected override void OnChanged() { if (tab.ribbon != null) tab.ribbon.Manager.StructureChanged(); }
    }

    public class RibbonTab
    {
        internal Ribbon ribbon;
        public RibbonTab(string key) { Key = key; Groups = new RibbonGroupsCollection(this); }
        public string Key { get; }
        public string Caption { get; set; }
        public bool Visible { get; set; } = true;
        public RibbonGroupsCollection Groups { get; }
    }

    public class RibbonTabsCollection : KeyedItems<RibbonTab>
    {
        readonly Ribbon ribbon;
        internal RibbonTabsCollection(Ribbon ribbon) : base(t => t.Key) { this.ribbon = ribbon; }
        protected override RibbonTab Prepare(RibbonTab item) { item.ribbon = ribbon; return item; }
        protected override void OnChanged() { ribbon.Manager.StructureChanged(); }
    }

    public class Ribbon
    {
        bool visible;
        internal readonly UltraToolbarsManager Manager;
        internal Ribbon(UltraToolbarsManager manager)
        {
            Manager = manager;
            ApplicationMenu = new ApplicationMenu(this);
            NonInheritedRibbonTabs = new RibbonTabsCollection(this);
        }
        public bool Visible { get { return visible; } set { visible = value; Manager.StructureChanged(); } }
        public string Caption { get; set; }
        public ApplicationMenu ApplicationMenu { get; }
        public RibbonTabsCollection NonInheritedRibbonTabs { get; }
        public RibbonTabsCollection Tabs { get { return NonInheritedRibbonTabs; } }
    }

    public class UltraToolbarsManager : Component, ISupportInitialize, IToolOwner
    {
        Control container;
        bool initializing, rebuildQueued, visible = true;
        readonly List<ToolStrip> strips = new List<ToolStrip>();
        readonly List<Action> unbind = new List<Action>();
        internal readonly List<UltraToolbarsDockArea> DockAreas = new List<UltraToolbarsDockArea>();

        public UltraToolbarsManager()
        {
            Tools = new RootToolsCollection(this);
            Toolbars = new UltraToolbarsCollection(this);
            Ribbon = new Ribbon(this);
        }
        public UltraToolbarsManager(IContainer container) : this() { if (container != null) container.Add(this); }

        UltraToolbarsManager IToolOwner.Manager { get { return this; } }
        public RootToolsCollection Tools { get; }
        public UltraToolbarsCollection Toolbars { get; }
        public Ribbon Ribbon { get; }
        public ToolbarSettings ToolbarSettings { get; } = new ToolbarSettings();
        public MenuSettings MenuSettings { get; } = new MenuSettings();
        public Control DockWithinContainer
        {
            get { return container; }
            set { container = value; StructureChanged(); }
        }
        public Type DockWithinContainerBaseType { get; set; }
        public int DesignerFlags { get; set; }
        public bool LockToolbars { get; set; }
        /// <summary>
        /// This stub never merges an MDI child's toolbars into the parent whatever MdiMergeable
        /// holds, and the menu bar is built with AllowMerge off; Infragistics merges them when this
        /// is true.
        /// </summary>
        public bool MdiMergeable { get; set; } = true;
        public MenuAnimationStyle MenuAnimationStyle { get; set; }
        public DefaultableBoolean RightAlignedMenus { get; set; }
        public RuntimeCustomizationOptions RuntimeCustomizationOptions { get; set; }
        public int ShowFullMenusDelay { get; set; }
        public bool ShowQuickCustomizeButton { get; set; }
        public bool ShowShortcutsInToolTips { get; set; }
        public ToolbarStyle Style { get; set; }
        // False hides every toolbar (and the menu bar) of the manager.
        public bool Visible
        {
            get { return visible; }
            set { visible = value; foreach (var s in strips) s.Visible = value; foreach (var a in DockAreas) a.PerformLayout(); }
        }

        public event ToolClickEventHandler ToolClick;
        protected virtual void OnToolClick(ToolClickEventArgs e) { ToolClick?.Invoke(this, e); }

        public void BeginInit() { initializing = true; }
        public void EndInit() { initializing = false; StructureChanged(); }

        // Rebuilds the strips now, or once on the UI thread when the container already has a window.
        internal void StructureChanged()
        {
            if (initializing || container == null || container.IsDisposed) return;
            if (!container.IsHandleCreated) { Rebuild(); return; }
            if (rebuildQueued) return;
            rebuildQueued = true;
            container.BeginInvoke((Action)(() => { rebuildQueued = false; Rebuild(); }));
        }

        // Replaces the shown strips; the form's MainMenuStrip moves to the new menu bar before the
        // old strips go (Mono fails on setting it to null while MDI children are open).
        void Rebuild()
        {
            var old = new List<ToolStrip>(strips);
            strips.Clear();
            foreach (var u in unbind) u();
            unbind.Clear();
            var built = new List<ToolStrip>();
            if (container != null && !container.IsDisposed)
            {
                Control host = container;
                foreach (var a in DockAreas)
                    if (a.DockedPosition == DockedPosition.Top && a.Parent == container) { host = a; break; }
                if (Ribbon.Visible)
                    foreach (var tab in Ribbon.NonInheritedRibbonTabs)
                        if (tab.Visible) { var rs = BuildRibbonTab(tab, built.Count == 0); rs.Visible = visible; built.Add(rs); }
                foreach (var tb in Toolbars)
                {
                    if (!tb.Visible) continue;
                    ToolStrip strip = tb.IsMainMenuBar ? new MenuStrip { AllowMerge = false } : new ToolStrip { GripStyle = ToolStripGripStyle.Hidden };
                    // Every toolbar docks at the top in this stub, whatever its DockedPosition,
                    // DockedRow or DockedColumn say, unlike Infragistics, which places it at that
                    // edge and position.
                    strip.Dock = DockStyle.Top;
                    strip.Text = tb.Text;
                    AddItems(strip.Items, tb.Tools, tb.IsMainMenuBar, strip, null, false);
                    if (strip.Items.Count == 0 && !tb.IsMainMenuBar) { strip.Dispose(); continue; }
                    strip.Visible = visible;
                    built.Add(strip);
                }
                // Docking places the last-added control outermost, so add bottom-up.
                host.SuspendLayout();
                for (int i = built.Count - 1; i >= 0; i--) host.Controls.Add(built[i]);
                host.ResumeLayout(true);
                strips.AddRange(built);
            }
            var form = container as Form;
            if (form != null && (form.MainMenuStrip == null || old.Contains(form.MainMenuStrip)))
            {
                MenuStrip menu = null;
                foreach (var s in built) if (s is MenuStrip) { menu = (MenuStrip)s; break; }
                if (menu != null || form.MainMenuStrip != null)
                    try { form.MainMenuStrip = menu; } catch (NullReferenceException) { }
            }
            foreach (var s in old)
            {
                if (s.Parent != null) s.Parent.Controls.Remove(s);
                s.Dispose();
            }
        }

        ToolStrip BuildRibbonTab(RibbonTab tab, bool withAppMenu)
        {
            var strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Top, Text = tab.Caption };
            var app = Ribbon.ApplicationMenu;
            if (withAppMenu && (app.ToolAreaLeft.Tools.Count > 0 || app.ToolAreaRight.Tools.Count > 0))
            {
                var button = new ToolStripDropDownButton("≡");
                AddItems(button.DropDownItems, app.ToolAreaLeft.Tools, true, strip, null, false);
                AddItems(button.DropDownItems, app.ToolAreaRight.Tools, true, strip, null, false);
                strip.Items.Add(button);
            }
            strip.Items.Add(new ToolStripLabel(tab.Caption) { Font = new Font(strip.Font, FontStyle.Bold) });
            foreach (var group in tab.Groups)
            {
                strip.Items.Add(new ToolStripSeparator());
                AddItems(strip.Items, group.Tools, false, strip, null, true);
            }
            return strip;
        }

        void AddItems(ToolStripItemCollection items, ToolsCollection tools, bool inMenu, ToolStrip top, ToolStripMenuItem parent, bool large)
        {
            foreach (var tool in tools)
            {
                if (tool is MdiWindowListTool)
                {
                    var ms = top as MenuStrip;
                    if (ms != null && parent != null) ms.MdiWindowListItem = parent;
                    continue;
                }
                if (tool.InstanceProps.IsFirstInGroup && items.Count > 0) items.Add(new ToolStripSeparator());
                items.Add(MakeItem(tool, inMenu, top, large));
            }
        }

        ToolStripItem MakeItem(ToolBase tool, bool inMenu, ToolStrip top, bool large)
        {
            ToolStripItem item;
            var popup = tool as PopupMenuTool;
            if (popup != null)
            {
                var dd = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
                AddItems(dd.DropDownItems, popup.Tools, true, top, dd as ToolStripMenuItem, false);
                item = dd;
            }
            else
            {
                item = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
                item.Click += (s, e) => OnToolClick(new ToolClickEventArgs(tool));
            }
            var root = tool.Root;
            var sp = tool.SharedProps;
            Action apply = () =>
            {
                item.Text = string.IsNullOrEmpty(sp.Caption) ? tool.Key : sp.Caption;
                item.Available = sp.Visible;
                item.Enabled = sp.Enabled;
                item.ToolTipText = sp.ToolTipText;
                var custom = (tool as ButtonTool)?.CustomizedImage ?? (root as ButtonTool)?.CustomizedImage;
                item.Image = custom ?? (large ? sp.AppearancesLarge.Image ?? sp.AppearancesSmall.Image : sp.AppearancesSmall.Image ?? sp.AppearancesLarge.Image);
            };
            apply();
            EventHandler handler = (s, e) => apply();
            sp.Changed += handler;
            unbind.Add(() => sp.Changed -= handler);
            return item;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) { container = null; Rebuild(); }
            base.Dispose(disposing);
        }
    }

    // One edge of the form where toolbars dock; it sizes itself to the strips it holds.
    public class UltraToolbarsDockArea : Control
    {
        DockedPosition position;
        UltraToolbarsManager manager;
        public DockedPosition DockedPosition
        {
            get { return position; }
            set
            {
                position = value;
                Dock = value == DockedPosition.Top ? DockStyle.Top : value == DockedPosition.Bottom ? DockStyle.Bottom : value == DockedPosition.Left ? DockStyle.Left : DockStyle.Right;
            }
        }
        public UltraToolbarsManager ToolbarsManager
        {
            get { return manager; }
            set
            {
                if (manager != null) manager.DockAreas.Remove(this);
                manager = value;
                if (value != null) { value.DockAreas.Add(this); value.StructureChanged(); }
            }
        }
        public int InitialResizeAreaExtent { get; set; }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            bool vertical = position == DockedPosition.Top || position == DockedPosition.Bottom;
            int size = 0;
            bool hidden = manager != null && !manager.Visible;
            foreach (Control c in Controls) if (!(hidden && c is ToolStrip)) size += vertical ? c.Height : c.Width;
            if (vertical && Height != size) Height = size;
            if (!vertical && Width != size) Width = size;
        }
    }
}
