// Stand-in for the Infragistics NetAdvantage controls: the explorer bar (Infragistics.Win.UltraWinExplorerBar),
// its groups and visible items shown as a two-level TreeView (items at the top level when group
// headers are hidden), with the items' small images; clicking an item raises ItemClick.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinScrollBar;

namespace Infragistics.Win.UltraWinExplorerBar
{
    public enum UltraExplorerBarStyle { Default, ExplorerBar, Listbar, OutlookNavigationPane, Toolbox, VisualStudio2005Toolbox }
    public enum UltraExplorerBarViewStyle { Default, Standard, XP, XPExplorerBar, Office2003, Office2007, VisualStudio2005 }
    public enum GroupStyle { Default, ControlContainer, LargeImages, LargeImagesWithText, SmallImages, SmallImagesWithText }
    public enum ItemDragStyle { Default, None, WithinGroup, WithinAndAcrossGroups }
    public enum ItemHotTrackStyle { Default, None, HighlightEntireItem, HighlightImage, HighlightText }

    public delegate void ItemClickEventHandler(object sender, ItemEventArgs e);
    public class ItemEventArgs : EventArgs
    {
        public ItemEventArgs(UltraExplorerBarItem item) { Item = item; }
        public UltraExplorerBarItem Item { get; }
    }

    public class ItemAppearances
    {
        readonly Action changed;
        Appearance appearance;
        internal ItemAppearances(Action changed) { this.changed = changed; }
        public Appearance Appearance
        {
            get { return appearance ?? (Appearance = new Appearance()); }
            set { appearance = value; if (value != null) value.Changed += (s, e) => changed(); changed(); }
        }
        internal Image Image { get { return appearance == null ? null : appearance.GetImage(); } }
    }

    public class UltraExplorerBarItemSettings
    {
        internal UltraExplorerBarItemSettings(Action changed) { AppearancesSmall = new ItemAppearances(changed); AppearancesLarge = new ItemAppearances(changed); }
        public ItemAppearances AppearancesSmall { get; }
        /// <summary>
        /// Only the small appearance's image is shown, at 16 by 16 in the tree; AppearancesLarge
        /// only keeps its value, and no colour or font of either appearance is applied.
        /// </summary>
        public ItemAppearances AppearancesLarge { get; }
    }

    public class UltraExplorerBarItem
    {
        string text;
        bool visible = true;
        public UltraExplorerBarItem() { Settings = new UltraExplorerBarItemSettings(Changed); }
        public UltraExplorerBarItem(string key) : this() { Key = key; text = key; }
        public string Key { get; set; }
        public string Text { get { return text; } set { text = value; Changed(); } }
        public object Tag { get; set; }
        public bool Visible { get { return visible; } set { visible = value; Changed(); } }
        public UltraExplorerBarGroup Group { get; internal set; }
        public UltraExplorerBarItemSettings Settings { get; }
        void Changed() { var bar = Group == null ? null : Group.Bar; if (bar != null) bar.Rebuild(); }
    }

    public class UltraExplorerBarItemsCollection : KeyedItems<UltraExplorerBarItem>
    {
        readonly UltraExplorerBarGroup group;
        internal UltraExplorerBarItemsCollection(UltraExplorerBarGroup group) : base(i => i.Key) { this.group = group; }
        protected override UltraExplorerBarItem Prepare(UltraExplorerBarItem item) { item.Group = group; return item; }
        protected override void OnChanged() { if (group.Bar != null) group.Bar.Rebuild(); }
        public UltraExplorerBarItem Add(string key, string text) { return Add(new UltraExplorerBarItem(key) { Text = text }); }
    }

    public class UltraExplorerBarGroup
    {
        internal UltraExplorerBar Bar;
        public UltraExplorerBarGroup() { Items = new UltraExplorerBarItemsCollection(this); }
        public UltraExplorerBarGroup(string key) : this() { Key = key; Text = key; }
        public string Key { get; set; }
        /// <summary>
        /// A new Text or Expanded value shows only at the next rebuild (after a change to an item
        /// or the groups, or EndInit). A user collapsing a group node doesn't write Expanded back,
        /// unlike Infragistics.
        /// </summary>
        public string Text { get; set; }
        public object Tag { get; set; }
        public bool Expanded { get; set; } = true;
        public UltraExplorerBarItemsCollection Items { get; }
    }

    public class UltraExplorerBarGroupsCollection : KeyedItems<UltraExplorerBarGroup>
    {
        readonly UltraExplorerBar bar;
        internal UltraExplorerBarGroupsCollection(UltraExplorerBar bar) : base(g => g.Key) { this.bar = bar; }
        protected override UltraExplorerBarGroup Prepare(UltraExplorerBarGroup item) { item.Bar = bar; return item; }
        protected override void OnChanged() { bar.Rebuild(); }
        public UltraExplorerBarGroup Add(string key, string text) { return Add(new UltraExplorerBarGroup(key) { Text = text }); }
    }

    public class GroupAppearances
    {
        public Appearance SelectedHeaderAppearance { get; set; } = new Appearance();
        public Appearance NavigationPaneHeaderAppearance { get; set; } = new Appearance();
        public Appearance HeaderAppearance { get; set; } = new Appearance();
    }

    public class GroupSettings
    {
        readonly UltraExplorerBar bar;
        DefaultableBoolean headerVisible;
        internal GroupSettings(UltraExplorerBar bar) { this.bar = bar; }
        // False lists the items without their group's header.
        public DefaultableBoolean HeaderVisible { get { return headerVisible; } set { headerVisible = value; bar.Rebuild(); } }
        /// <summary>
        /// Besides HeaderVisible, the group settings only keep their value: the tree has no group
        /// styles, header buttons, appearances, editing or drag and drop.
        /// </summary>
        public GroupStyle Style { get; set; }
        public DefaultableBoolean NavigationAllowHide { get; set; }
        public UIElementButtonStyle HeaderButtonStyle { get; set; }
        public GroupAppearances AppearancesLarge { get; } = new GroupAppearances();
        public GroupAppearances AppearancesSmall { get; } = new GroupAppearances();
        public DefaultableBoolean AllowItemDrop { get; set; }
        public DefaultableBoolean AllowEdit { get; set; }
        public DefaultableBoolean AllowDrag { get; set; }
    }

    /// <summary>
    /// Item settings only keep their value: items have no hot tracking, dragging or editing here.
    /// </summary>
    public class ItemSettings
    {
        public ItemHotTrackStyle HotTrackStyle { get; set; }
        public Appearance Appearance { get; set; } = new Appearance();
        public ItemDragStyle AllowDragMove { get; set; }
        public ItemDragStyle AllowDragCopy { get; set; }
        public DefaultableBoolean AllowEdit { get; set; }
    }

    public class UltraExplorerBar : Control, ISupportInitialize
    {
        readonly TreeView view = new TreeView { Dock = DockStyle.Fill, ShowLines = false, FullRowSelect = true, HideSelection = false };
        readonly ImageList images = new ImageList { ImageSize = new Size(16, 16), ColorDepth = ColorDepth.Depth32Bit };
        readonly Dictionary<Image, string> imageKeys = new Dictionary<Image, string>();
        bool initializing;

        public UltraExplorerBar()
        {
            Controls.Add(view);
            Groups = new UltraExplorerBarGroupsCollection(this);
            GroupSettings = new GroupSettings(this);
            view.NodeMouseClick += (s, e) => { var item = e.Node.Tag as UltraExplorerBarItem; if (item != null) OnItemClick(new ItemEventArgs(item)); };
        }

        public event ItemClickEventHandler ItemClick;
        protected virtual void OnItemClick(ItemEventArgs e) { ItemClick?.Invoke(this, e); }

        public UltraExplorerBarGroupsCollection Groups { get; }
        public GroupSettings GroupSettings { get; }
        public ItemSettings ItemSettings { get; } = new ItemSettings();
        /// <summary>
        /// Style, ViewStyle and the settings below only keep their value; Rebuild reads none of
        /// them, so the control shows the same plain tree for each.
        /// </summary>
        public UltraExplorerBarStyle Style { get; set; }
        public UltraExplorerBarViewStyle ViewStyle { get; set; }
        public bool NavigationOverflowButtonAreaVisible { get; set; } = true;
        public ScrollBarLook ScrollBarLook { get; set; } = new ScrollBarLook();
        public bool ShowDefaultContextMenu { get; set; } = true;

        public void BeginInit() { initializing = true; }
        public void EndInit() { initializing = false; Rebuild(); }

        string ImageKey(Image image)
        {
            if (image == null) return "";
            string key;
            if (!imageKeys.TryGetValue(image, out key))
            {
                key = "i" + imageKeys.Count;
                imageKeys[image] = key;
                images.Images.Add(key, image);
            }
            return key;
        }

        internal void Rebuild()
        {
            if (initializing) return;
            view.BeginUpdate();
            view.Nodes.Clear();
            bool headers = GroupSettings.HeaderVisible != DefaultableBoolean.False;
            bool anyImage = false;
            foreach (var g in Groups)
                foreach (var i in g.Items) anyImage |= i.Settings.AppearancesSmall.Image != null;
            if (anyImage && images.Images.Count == 0) images.Images.Add("", new Bitmap(16, 16));
            view.ImageList = anyImage ? images : null;
            foreach (var g in Groups)
            {
                var nodes = view.Nodes;
                TreeNode gn = null;
                if (headers)
                {
                    gn = new TreeNode(g.Text ?? g.Key) { Tag = g, NodeFont = new Font(Font, FontStyle.Bold) };
                    view.Nodes.Add(gn);
                    nodes = gn.Nodes;
                }
                foreach (var i in g.Items)
                {
                    if (!i.Visible) continue;
                    var key = anyImage ? ImageKey(i.Settings.AppearancesSmall.Image) : null;
                    nodes.Add(new TreeNode(i.Text ?? i.Key) { Tag = i, ImageKey = key, SelectedImageKey = key });
                }
                if (gn != null && g.Expanded) gn.Expand();
            }
            view.EndUpdate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) images.Dispose();
            base.Dispose(disposing);
        }
    }
}
