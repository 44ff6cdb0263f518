// Stand-in for the Infragistics NetAdvantage controls: the list view (Infragistics.Win.UltraWinListView)
// on a ListView docked inside the control. The items collection keeps every item; the ListView shows
// the visible ones. A single-column list (ViewSettingsList.MultiColumn false) shows as one
// full-width column without header.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinListView
{
    /// <summary>
    /// Maps the list view onto a docked Windows Forms ListView: each UltraListViewItem wraps one
    /// ListViewItem whose Tag points back to it, the items collection keeps hidden items too and
    /// only visible ones go into the inner list, and view changes rebuild its columns through
    /// ApplyView. Selection changes from the inner list, or made through SelectedItems inside
    /// Batch, reach ItemSelectionChanged once per batch, and the selected items are read again from
    /// the inner list on each access.
    /// </summary>
    public enum UltraListViewStyle { Details, List, Icons, Tiles, Thumbnails, SmallIcon, Tile }
    public enum SelectionType { Default, None, Single, Extended }
    public enum ItemTextPosition { Default, Bottom, Right }
    public enum TextAlignment { Default, TopLeft, MiddleLeft, BottomLeft, TopCenter, MiddleCenter, BottomCenter, TopRight, MiddleRight, BottomRight }

    public delegate void ItemSelectionChangedEventHandler(object sender, ItemSelectionChangedEventArgs e);
    public class ItemSelectionChangedEventArgs : EventArgs
    {
        public ItemSelectionChangedEventArgs(UltraListViewSelectedItemsCollection selectedItems) { SelectedItems = selectedItems; }
        public UltraListViewSelectedItemsCollection SelectedItems { get; }
    }
    public delegate void ItemActivatedEventHandler(object sender, ItemActivatedEventArgs e);
    public class ItemActivatedEventArgs : EventArgs
    {
        public ItemActivatedEventArgs(UltraListViewItem item) { Item = item; }
        public UltraListViewItem Item { get; }
    }

    public class UltraListViewItem
    {
        internal readonly ListViewItem Item;
        internal UltraListView Owner;
        object value;
        bool visible = true;
        Appearance appearance;
        public UltraListViewItem(object value) : this(value, null) { }
        /// <summary>
        /// subItemValues is ignored and no sub-items are created, while the library's constructor
        /// gives these values to the item's sub-items.
        /// </summary>
        public UltraListViewItem(object value, object[] subItemValues) { Item = new ListViewItem { Tag = this }; Value = value; }
        public string Key { get; set; }
        public object Tag { get; set; }
        public object Value { get { return value; } set { this.value = value; Item.Text = value == null ? "" : value.ToString(); } }
        public string Text { get { return Item.Text; } }
        // Position in the list's Items (hidden items count).
        public int Index { get { return Owner == null ? -1 : Owner.Items.IndexOf(this); } }
        public bool IsSelected { get { return Item.Selected; } set { Item.Selected = value; } }
        public bool Visible { get { return visible; } set { if (visible == value) return; visible = value; if (Owner != null) Owner.ShowItems(); } }
        // An Image shows as is; an int is an index into the list's image list.
        public Appearance Appearance
        {
            get { return appearance ?? (Appearance = new Appearance()); }
            set { appearance = value; if (value != null) { value.Changed += (s, e) => ShowImage(); ShowImage(); } }
        }
        void ShowImage()
        {
            var img = appearance == null ? null : appearance.Image;
            if (img is int) Item.ImageIndex = (int)img;
        }
    }

    public class UltraListViewItemsCollection : IEnumerable<UltraListViewItem>
    {
        readonly UltraListView owner;
        readonly List<UltraListViewItem> items = new List<UltraListViewItem>();
        internal UltraListViewItemsCollection(UltraListView owner) { this.owner = owner; }
        public int Count { get { return items.Count; } }
        public UltraListViewItem this[int index] { get { return items[index]; } }
        public UltraListViewItem this[string key]
        {
            get
            {
                foreach (var i in items) if (string.Equals(i.Key, key, StringComparison.OrdinalIgnoreCase)) return i;
                throw new ArgumentException("Key not found: " + key, "key");
            }
        }
        public int IndexOf(UltraListViewItem item) { return items.IndexOf(item); }
        public UltraListViewItem Add(UltraListViewItem item)
        {
            item.Owner = owner;
            items.Add(item);
            if (item.Visible) owner.List.Items.Add(item.Item);
            return item;
        }
        public UltraListViewItem Add(string key, object value) { return Add(new UltraListViewItem(value) { Key = key }); }
        public void AddRange(UltraListViewItem[] range)
        {
            owner.List.BeginUpdate();
            foreach (var i in range) Add(i);
            owner.List.EndUpdate();
        }
        public void Remove(UltraListViewItem item)
        {
            if (!items.Remove(item)) return;
            item.Owner = null;
            owner.List.Items.Remove(item.Item);
        }
        public void Clear()
        {
            foreach (var i in items) i.Owner = null;
            items.Clear();
            owner.List.Items.Clear();
        }
        public IEnumerator<UltraListViewItem> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    // The selected items (a snapshot for each read; Add/Clear change the list's selection).
    public class UltraListViewSelectedItemsCollection : IEnumerable<UltraListViewItem>
    {
        readonly UltraListView owner;
        internal UltraListViewSelectedItemsCollection(UltraListView owner) { this.owner = owner; }
        List<UltraListViewItem> Items()
        {
            var l = new List<UltraListViewItem>();
            foreach (var i in owner.Items) if (i.Item.Selected && i.Item.ListView != null) l.Add(i);
            return l;
        }
        public int Count { get { return Items().Count; } }
        public UltraListViewItem this[int index] { get { return Items()[index]; } }
        public bool Contains(UltraListViewItem item) { return Items().Contains(item); }
        public void Add(UltraListViewItem item) { Add(item, false); }
        // With clearExistingSelection the item becomes the only selected one.
        public void Add(UltraListViewItem item, bool clearExistingSelection)
        {
            owner.Batch(() =>
            {
                if (clearExistingSelection) foreach (var i in Items()) if (i != item) i.Item.Selected = false;
                if (item != null && item.Item.ListView != null) { item.Item.Selected = true; item.Item.Focused = true; }
            });
        }
        public void Remove(UltraListViewItem item) { if (item != null) item.Item.Selected = false; }
        public void Clear() { owner.Batch(() => { foreach (var i in Items()) i.Item.Selected = false; }); }
        public IEnumerator<UltraListViewItem> GetEnumerator() { return Items().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class UltraListViewItemSettings
    {
        readonly UltraListView owner;
        SelectionType selectionType;
        DefaultableBoolean allowEdit;
        internal UltraListViewItemSettings(UltraListView owner) { this.owner = owner; }
        public bool HideSelection { get { return owner.List.HideSelection; } set { owner.List.HideSelection = value; } }
        public DefaultableBoolean AllowEdit { get { return allowEdit; } set { allowEdit = value; owner.List.LabelEdit = value == DefaultableBoolean.True; } }
        public SelectionType SelectionType
        {
            get { return selectionType; }
            // None only turns MultiSelect off here, so one item can still be selected, whereas in
            // the library None allows no selection at all.
            set { selectionType = value; owner.List.MultiSelect = value != SelectionType.Single && value != SelectionType.None; }
        }
        public Appearance Appearance { get; set; } = new Appearance();
    }

    public class ViewSettingsList
    {
        readonly UltraListView owner;
        bool multiColumn = true;
        internal ViewSettingsList(UltraListView owner) { this.owner = owner; }
        public bool MultiColumn { get { return multiColumn; } set { multiColumn = value; owner.ApplyView(); } }
        public ImageList ImageList { get { return owner.List.SmallImageList; } set { owner.List.SmallImageList = value; } }
        /// <summary>
        /// ImageSize is only stored and does not resize the images, unlike the library's setting.
        /// </summary>
        public Size ImageSize { get; set; }
    }

    public class ViewSettingsIcons
    {
        public Size ImageSize { get; set; }
        public ImageList ImageList { get; set; }
    }

    public class ViewSettingsTilesItemSettings
    {
        public ItemTextPosition TextPosition { get; set; }
        public TextAlignment TextAlignment { get; set; }
        public int ImageSpacing { get; set; }
        public DefaultableBoolean ShowImage { get; set; }
    }

    public class ViewSettingsTiles
    {
        public ViewSettingsTilesItemSettings ItemSettings { get; } = new ViewSettingsTilesItemSettings();
    }

    public class UltraListViewSubItemColumn
    {
        public UltraListViewSubItemColumn() { }
        public UltraListViewSubItemColumn(string key) { Key = key; Text = key; }
        public string Key { get; set; }
        public string Text { get; set; }
        public int Width { get; set; } = 100;
    }

    public class UltraListViewSubItemColumnsCollection : KeyedItems<UltraListViewSubItemColumn>
    {
        readonly UltraListView owner;
        internal UltraListViewSubItemColumnsCollection(UltraListView owner) : base(c => c.Key) { this.owner = owner; }
        protected override void OnChanged() { owner.ApplyView(); }
    }

    public class UltraListView : Control, ISupportInitialize
    {
        /// <summary>
        /// Both methods are empty here, so designer code between them runs with no deferred
        /// initialisation.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
        internal readonly ListView List = new ListView { Dock = DockStyle.Fill, View = System.Windows.Forms.View.List, HideSelection = false };
        UltraListViewStyle style = UltraListViewStyle.List;
        int batch;
        bool selectionChanged;

        public UltraListView()
        {
            Controls.Add(List);
            Items = new UltraListViewItemsCollection(this);
            SelectedItems = new UltraListViewSelectedItemsCollection(this);
            ItemSettings = new UltraListViewItemSettings(this);
            ViewSettingsList = new ViewSettingsList(this);
            SubItemColumns = new UltraListViewSubItemColumnsCollection(this);
            List.Click += (s, e) => OnClick(e);
            List.DoubleClick += (s, e) => OnDoubleClick(e);
            List.KeyDown += (s, e) => OnKeyDown(e);
            List.MouseDown += (s, e) => OnMouseDown(e);
            List.MouseUp += (s, e) => OnMouseUp(e);
            List.SelectedIndexChanged += (s, e) => SelectionChanged();
            List.ItemActivate += (s, e) =>
            {
                var i = List.FocusedItem ?? (List.SelectedItems.Count > 0 ? List.SelectedItems[0] : null);
                if (i != null) OnItemActivated(new ItemActivatedEventArgs((UltraListViewItem)i.Tag));
            };
            List.Resize += (s, e) => FitColumn();
        }

        public event ItemSelectionChangedEventHandler ItemSelectionChanged;
        public event ItemActivatedEventHandler ItemActivated;
        protected virtual void OnItemSelectionChanged(ItemSelectionChangedEventArgs e) { ItemSelectionChanged?.Invoke(this, e); }
        protected virtual void OnItemActivated(ItemActivatedEventArgs e) { ItemActivated?.Invoke(this, e); }

        public UltraListViewItemsCollection Items { get; }
        public UltraListViewSelectedItemsCollection SelectedItems { get; }
        public UltraListViewItemSettings ItemSettings { get; }
        public ViewSettingsList ViewSettingsList { get; }
        /// <summary>
        /// The icons and tiles settings are only stored and ApplyView reads neither, while the
        /// library uses them to lay out and draw those views.
        /// </summary>
        public ViewSettingsIcons ViewSettingsIcons { get; } = new ViewSettingsIcons();
        public ViewSettingsTiles ViewSettingsTiles { get; } = new ViewSettingsTiles();
        public UltraListViewSubItemColumnsCollection SubItemColumns { get; }
        public bool ShowGroups { get { return List.ShowGroups; } set { List.ShowGroups = value; } }
        public UltraListViewStyle View { get { return style; } set { style = value; ApplyView(); } }
        public UltraListViewItem ActiveItem
        {
            get { return List.FocusedItem == null ? null : (UltraListViewItem)List.FocusedItem.Tag; }
            set { if (value != null && value.Item.ListView != null) { value.Item.Focused = true; value.Item.Selected = true; } }
        }
        /// <summary>
        /// UseOsThemes, UseAppStyling, BorderStyle and Appearance are only stored and change
        /// nothing shown, whereas the library applies them when drawing the control.
        /// </summary>
        public DefaultableBoolean UseOsThemes { get; set; }
        public bool UseAppStyling { get; set; } = true;
        public UIElementBorderStyle BorderStyle { get; set; }
        public Appearance Appearance { get; set; } = new Appearance();

        // The item at a point of the control (null where there is none).
        public UltraListViewItem ItemFromPoint(Point point) { return ItemFromPoint(point.X, point.Y); }
        public UltraListViewItem ItemFromPoint(int x, int y)
        {
            var i = List.GetItemAt(x - List.Left, y - List.Top);
            return i == null ? null : (UltraListViewItem)i.Tag;
        }

        // Selection changes made in one go raise ItemSelectionChanged once.
        internal void Batch(Action a)
        {
            batch++;
            try { a(); }
            finally { batch--; }
            if (batch == 0 && selectionChanged) SelectionChanged();
        }

        void SelectionChanged()
        {
            if (batch > 0) { selectionChanged = true; return; }
            selectionChanged = false;
            OnItemSelectionChanged(new ItemSelectionChangedEventArgs(SelectedItems));
        }

        internal void ShowItems()
        {
            List.BeginUpdate();
            List.Items.Clear();
            foreach (var i in Items) if (i.Visible) List.Items.Add(i.Item);
            List.EndUpdate();
        }

        internal void ApplyView()
        {
            bool singleColumn = style == UltraListViewStyle.List && !ViewSettingsList.MultiColumn;
            List.BeginUpdate();
            List.Columns.Clear();
            if (style == UltraListViewStyle.Details || singleColumn)
            {
                List.View = System.Windows.Forms.View.Details;
                List.HeaderStyle = singleColumn ? ColumnHeaderStyle.None : ColumnHeaderStyle.Clickable;
                List.Columns.Add("", 150);
                if (!singleColumn) foreach (var c in SubItemColumns) List.Columns.Add(c.Text ?? c.Key, c.Width);
                FitColumn();
            }
            else
                List.View = style == UltraListViewStyle.Icons || style == UltraListViewStyle.Thumbnails ? System.Windows.Forms.View.LargeIcon
                    : style == UltraListViewStyle.SmallIcon ? System.Windows.Forms.View.SmallIcon
                    : style == UltraListViewStyle.Tiles || style == UltraListViewStyle.Tile ? System.Windows.Forms.View.Tile : System.Windows.Forms.View.List;
            List.EndUpdate();
        }

        void FitColumn()
        {
            if (List.View == System.Windows.Forms.View.Details && List.HeaderStyle == ColumnHeaderStyle.None && List.Columns.Count == 1)
                List.Columns[0].Width = Math.Max(20, List.ClientSize.Width - 4);
        }
    }
}
