// Stand-in for the Infragistics NetAdvantage controls: the explorer bar (Infragistics.Win.UltraWinExplorerBar),
// its groups and items shown as a two-level TreeView; clicking an item raises ItemClick.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinExplorerBar
{
    public enum UltraExplorerBarStyle { Default, ExplorerBar, Listbar, OutlookNavigationPane, Toolbox, VisualStudio2005Toolbox }
    public enum UltraExplorerBarViewStyle { Default, Standard, XP, XPExplorerBar, Office2003, Office2007, VisualStudio2005 }

    public delegate void ItemEventHandler(object sender, ItemEventArgs e);
    public class ItemEventArgs : EventArgs
    {
        public ItemEventArgs(UltraExplorerBarItem item) { Item = item; }
        public UltraExplorerBarItem Item { get; }
    }

    public class UltraExplorerBarItem
    {
        public UltraExplorerBarItem() { }
        public UltraExplorerBarItem(string key) { Key = key; Text = key; }
        public string Key { get; set; }
        public string Text { get; set; }
        public object Tag { get; set; }
        public UltraExplorerBarGroup Group { get; internal set; }
        public Appearance Settings { get; set; } = new Appearance();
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

    public class UltraExplorerBar : Control
    {
        readonly TreeView view = new TreeView { Dock = DockStyle.Fill, ShowLines = false, FullRowSelect = true, HideSelection = false };

        public UltraExplorerBar()
        {
            Controls.Add(view);
            Groups = new UltraExplorerBarGroupsCollection(this);
            view.NodeMouseClick += (s, e) => { var item = e.Node.Tag as UltraExplorerBarItem; if (item != null) OnItemClick(new ItemEventArgs(item)); };
        }

        public event ItemEventHandler ItemClick;
        protected virtual void OnItemClick(ItemEventArgs e) { ItemClick?.Invoke(this, e); }

        public UltraExplorerBarGroupsCollection Groups { get; }
        public UltraExplorerBarStyle Style { get; set; }
        public UltraExplorerBarViewStyle ViewStyle { get; set; }

        internal void Rebuild()
        {
            view.BeginUpdate();
            view.Nodes.Clear();
            foreach (var g in Groups)
            {
                var gn = new TreeNode(g.Text ?? g.Key) { Tag = g, NodeFont = new Font(Font, FontStyle.Bold) };
                foreach (var i in g.Items) gn.Nodes.Add(new TreeNode(i.Text ?? i.Key) { Tag = i });
                view.Nodes.Add(gn);
                if (g.Expanded) gn.Expand();
            }
            view.EndUpdate();
        }
    }
}
