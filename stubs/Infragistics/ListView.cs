// Stand-in for the Infragistics NetAdvantage controls: the list view (Infragistics.Win.UltraWinListView)
// on a ListView docked inside the control.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinListView
{
    public enum UltraListViewStyle { Details, List, Icons, Tiles, Thumbnails }

    public class UltraListViewItem
    {
        internal readonly ListViewItem Item;
        public UltraListViewItem(object value) : this(value, null) { }
        public UltraListViewItem(object value, object[] subItemValues) { Item = new ListViewItem { Tag = this }; Value = value; }
        public string Key { get; set; }
        public object Tag { get; set; }
        object value;
        public object Value { get { return value; } set { this.value = value; Item.Text = value == null ? "" : value.ToString(); } }
        public string Text { get { return Item.Text; } }
        public int Index { get { return Item.Index; } }
        public bool IsSelected { get { return Item.Selected; } set { Item.Selected = value; } }
        public Appearance Appearance { get; set; } = new Appearance();
    }

    public class UltraListViewItemsCollection : IEnumerable<UltraListViewItem>
    {
        readonly ListView view;
        internal UltraListViewItemsCollection(ListView view) { this.view = view; }
        public int Count { get { return view.Items.Count; } }
        public UltraListViewItem this[int index] { get { return (UltraListViewItem)view.Items[index].Tag; } }
        public UltraListViewItem this[string key]
        {
            get
            {
                foreach (var i in this) if (string.Equals(i.Key, key, StringComparison.OrdinalIgnoreCase)) return i;
                throw new ArgumentException("Key not found: " + key, "key");
            }
        }
        public UltraListViewItem Add(UltraListViewItem item) { view.Items.Add(item.Item); return item; }
        public UltraListViewItem Add(string key, object value) { return Add(new UltraListViewItem(value) { Key = key }); }
        public void AddRange(UltraListViewItem[] items) { foreach (var i in items) Add(i); }
        public void Remove(UltraListViewItem item) { view.Items.Remove(item.Item); }
        public void Clear() { view.Items.Clear(); }
        public IEnumerator<UltraListViewItem> GetEnumerator() { foreach (ListViewItem i in view.Items) yield return (UltraListViewItem)i.Tag; }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class UltraListView : Control
    {
        readonly ListView list = new ListView { Dock = DockStyle.Fill, View = System.Windows.Forms.View.List, HideSelection = false };
        UltraListViewStyle style = UltraListViewStyle.List;

        public UltraListView()
        {
            Controls.Add(list);
            Items = new UltraListViewItemsCollection(list);
            list.Click += (s, e) => OnClick(e);
            list.DoubleClick += (s, e) => OnDoubleClick(e);
            list.KeyDown += (s, e) => OnKeyDown(e);
            list.MouseDown += (s, e) => OnMouseDown(e);
            list.MouseUp += (s, e) => OnMouseUp(e);
        }

        public UltraListViewItemsCollection Items { get; }
        public UltraListViewStyle View
        {
            get { return style; }
            set
            {
                style = value;
                list.View = value == UltraListViewStyle.Details ? System.Windows.Forms.View.Details : value == UltraListViewStyle.Icons || value == UltraListViewStyle.Thumbnails ? System.Windows.Forms.View.LargeIcon
                    : value == UltraListViewStyle.Tiles ? System.Windows.Forms.View.Tile : System.Windows.Forms.View.List;
            }
        }
        public UltraListViewItem ActiveItem
        {
            get { return list.FocusedItem == null ? null : (UltraListViewItem)list.FocusedItem.Tag; }
            set { if (value != null) { value.Item.Focused = true; value.Item.Selected = true; } }
        }
        public List<UltraListViewItem> SelectedItems
        {
            get { var l = new List<UltraListViewItem>(); foreach (ListViewItem i in list.SelectedItems) l.Add((UltraListViewItem)i.Tag); return l; }
        }
        public DefaultableBoolean UseOsThemes { get; set; }
        public Appearance Appearance { get; set; } = new Appearance();
    }
}
