// Stand-in for the Infragistics NetAdvantage controls: the editors (Infragistics.Win.UltraWinEditors,
// .UltraWinCalc, the formatted text editor, value lists), each on the matching Windows Forms control.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public enum DropDownStyle { Default, DropDown, DropDownList }

    public class ValueListItem
    {
        public ValueListItem() { }
        public ValueListItem(object dataValue) : this(dataValue, dataValue == null ? "" : dataValue.ToString()) { }
        public ValueListItem(object dataValue, string displayText) { DataValue = dataValue; DisplayText = displayText; }
        public object DataValue { get; set; }
        // Without a text of its own, the item shows its DataValue.
        string displayText;
        public string DisplayText { get { return displayText ?? (DataValue == null ? null : DataValue.ToString()); } set { displayText = value; } }
        public object Tag { get; set; }
        // For an item of a data-bound combo: the bound object and its index in the data source.
        public object ListObject { get; set; }
        public int ListIndex { get; set; } = -1;
        public override string ToString() { return DisplayText ?? ""; }
    }

    // The items of a ValueList or of a combo editor (held in the ComboBox's own item list).
    public class ValueListItemsCollection : IEnumerable<ValueListItem>
    {
        readonly IList items;
        readonly Func<object, int, ValueListItem> wrap;
        internal ValueListItemsCollection(IList items, Func<object, int, ValueListItem> wrap = null) { this.items = items; this.wrap = wrap; }
        public int Count { get { return items.Count; } }
        public ValueListItem this[int index] { get { return items[index] as ValueListItem ?? wrap(items[index], index); } }
        // The list the items belong to: the collection stands for it.
        public ValueListItemsCollection ValueList { get { return this; } }
        // Index of the first item after startIndex whose display text starts with the text (ignoring case), or -1.
        public int FindString(string text, int startIndex)
        {
            for (int i = startIndex + 1; i < Count; i++)
                if (this[i].ToString().StartsWith(text ?? "", StringComparison.CurrentCultureIgnoreCase)) return i;
            return -1;
        }
        public int FindString(string text) { return FindString(text, -1); }
        public ValueListItem Add(ValueListItem item) { items.Add(item); return item; }
        public ValueListItem Add(object dataValue) { return Add(new ValueListItem(dataValue)); }
        public ValueListItem Add(object dataValue, string displayText) { return Add(new ValueListItem(dataValue, displayText)); }
        public void AddRange(ValueListItem[] range) { foreach (var i in range) items.Add(i); }
        // True for the item itself or for an item whose DataValue equals the value.
        public bool Contains(object value)
        {
            foreach (ValueListItem i in items) if (i == value || Equals(i.DataValue, value)) return true;
            return false;
        }
        public void Remove(ValueListItem item) { items.Remove(item); }
        public void RemoveAt(int index) { items.RemoveAt(index); }
        public void Clear() { items.Clear(); }
        public IEnumerator<ValueListItem> GetEnumerator() { for (int i = 0; i < items.Count; i++) yield return this[i]; }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    // A list of items (data value + display text), e.g. for a grid cell's drop-down.
    public class ValueList
    {
        readonly ArrayList items = new ArrayList();
        public ValueList() { ValueListItems = new ValueListItemsCollection(items); }
        public ValueListItemsCollection ValueListItems { get; }
        public string Key { get; set; }
        // The item chosen last; only kept.
        public ValueListItem SelectedItem { get; set; }
        // Index of the first item whose display text starts with / equals the text (ignoring case), or -1.
        public int FindString(string text)
        {
            for (int i = 0; i < items.Count; i++)
                if (((ValueListItem)items[i]).ToString().StartsWith(text ?? "", StringComparison.CurrentCultureIgnoreCase)) return i;
            return -1;
        }
        public int FindStringExact(string text)
        {
            for (int i = 0; i < items.Count; i++)
                if (string.Equals(((ValueListItem)items[i]).ToString(), text ?? "", StringComparison.CurrentCultureIgnoreCase)) return i;
            return -1;
        }
    }
}

namespace Infragistics.Win.UltraWinEditors
{
    public enum NumericType { Integer, Double, Decimal }

    public delegate void EditorButtonEventHandler(object sender, EditorButtonEventArgs e);
    public class EditorButtonEventArgs : EventArgs
    {
        public EditorButtonEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }

    public class EditorButton
    {
        public EditorButton() { }
        public EditorButton(string key) { Key = key; }
        public string Key { get; set; }
        public string Text { get; set; }
        public object Tag { get; set; }
        public Appearance Appearance { get; set; } = new Appearance();
        public UIElementButtonStyle ButtonStyle { get; set; }
        public int Width { get; set; }
    }

    public class EditorButtonsCollection : KeyedItems<EditorButton>
    {
        readonly Action changed;
        internal EditorButtonsCollection(Action changed) : base(b => b.Key) { this.changed = changed; }
        protected override void OnChanged() { changed(); }
    }

    // Text editor: a TextBox with optional buttons docked right that raise EditorButtonClick.
    // NullText shows (in NullTextAppearance's colour) over the empty box while it has no focus.
    public class UltraTextEditor : Control, ISupportInitialize, IProvidesEmbeddableEditor
    {
        readonly TextBox box = new TextBox { Dock = DockStyle.Fill };
        readonly List<Button> buttons = new List<Button>();
        readonly Label nullLabel = new Label { Visible = false, AutoSize = false, TextAlign = ContentAlignment.MiddleLeft, UseMnemonic = false };
        string nullText;
        Appearance nullTextAppearance;

        public UltraTextEditor()
        {
            Controls.Add(box);
            Size = new Size(100, box.PreferredHeight);
            ButtonsRight = new EditorButtonsCollection(BuildButtons);
            box.TextChanged += (s, e) => { OnTextChanged(e); ValueChanged?.Invoke(this, e); };
            box.KeyDown += (s, e) => OnKeyDown(e);
            box.KeyUp += (s, e) => OnKeyUp(e);
            box.KeyPress += (s, e) => OnKeyPress(e);
            box.Click += (s, e) => OnClick(e);
            box.DoubleClick += (s, e) => OnDoubleClick(e);
            Controls.Add(nullLabel);
            nullLabel.Click += (s, e) => { if (box.CanFocus) box.Focus(); };
            box.TextChanged += (s, e) => ShowNullText();
            box.GotFocus += (s, e) => ShowNullText();
            box.LostFocus += (s, e) => ShowNullText();
            box.SizeChanged += (s, e) => ShowNullText();
            box.LocationChanged += (s, e) => ShowNullText();
        }

        public string NullText { get { return nullText; } set { nullText = value; ShowNullText(); } }
        public Appearance NullTextAppearance
        {
            get { return nullTextAppearance ?? (NullTextAppearance = new Appearance()); }
            set { nullTextAppearance = value; ShowNullText(); }
        }

        void ShowNullText()
        {
            bool show = !string.IsNullOrEmpty(nullText) && box.TextLength == 0 && !box.Focused && !box.Multiline;
            if (show)
            {
                var fore = nullTextAppearance == null ? Color.Empty : nullTextAppearance.ForeColor;
                nullLabel.Text = nullText;
                nullLabel.ForeColor = fore.IsEmpty ? SystemColors.GrayText : fore;
                nullLabel.BackColor = box.BackColor;
                nullLabel.Font = box.Font;
                var r = box.Bounds;
                r.Inflate(-3, -3);
                nullLabel.Bounds = r;
                nullLabel.BringToFront();
            }
            nullLabel.Visible = show;
        }

        public event EditorButtonEventHandler EditorButtonClick;
        public event EventHandler ValueChanged;
        protected virtual void OnEditorButtonClick(EditorButtonEventArgs e) { EditorButtonClick?.Invoke(this, e); }

        public EditorButtonsCollection ButtonsRight { get; }
        public override string Text { get { return box.Text; } set { box.Text = value; } }
        public object Value { get { return box.Text; } set { box.Text = value == null ? "" : value.ToString(); } }
        public override Color BackColor { get { return box.BackColor; } set { box.BackColor = value; } }
        public override Color ForeColor { get { return box.ForeColor; } set { box.ForeColor = value; } }
        public bool ReadOnly { get { return box.ReadOnly; } set { box.ReadOnly = value; } }
        public bool Multiline { get { return box.Multiline; } set { box.Multiline = value; box.AcceptsReturn = value; } }
        public char PasswordChar { get { return box.PasswordChar; } set { box.PasswordChar = value; } }
        public ScrollBars Scrollbars { get { return box.ScrollBars; } set { box.ScrollBars = value; } }
        public bool HideSelection { get { return box.HideSelection; } set { box.HideSelection = value; } }
        public int MaxLength { get { return box.MaxLength; } set { box.MaxLength = value; } }
        public int SelectionStart { get { return box.SelectionStart; } set { box.SelectionStart = value; } }
        public int SelectionLength { get { return box.SelectionLength; } set { box.SelectionLength = value; } }
        public string SelectedText { get { return box.SelectedText; } set { box.SelectedText = value; } }
        public void SelectAll() { box.SelectAll(); }
        /// <summary>
        /// Appearance is kept but never applied to the box, whereas in Infragistics it sets the
        /// editor's colours and font. DisplayStyle, UseOsThemes, UseAppStyling and BorderStyle
        /// below are likewise only stored and change nothing on screen.
        /// </summary>
        public Appearance Appearance { get; set; } = new Appearance();
        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public bool UseAppStyling { get; set; } = true;
        public UIElementBorderStyle BorderStyle { get; set; }
        public EmbeddableEditorBase Editor { get { return new EditorWithText(); } }
        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); box.Focus(); }

        void BuildButtons()
        {
            foreach (var b in buttons) { Controls.Remove(b); b.Dispose(); }
            buttons.Clear();
            foreach (var eb in ButtonsRight)
            {
                var button = new Button
                {
                    Dock = DockStyle.Right,
                    Width = eb.Width > 0 ? eb.Width : 22,
                    FlatStyle = FlatStyle.Flat,
                    TabStop = false,
                    Text = eb.Text,
                    Image = eb.Appearance == null ? null : eb.Appearance.GetImage(),
                };
                button.FlatAppearance.BorderSize = eb.ButtonStyle == UIElementButtonStyle.Borderless ? 0 : 1;
                var editorButton = eb;
                button.Click += (s, e) => OnEditorButtonClick(new EditorButtonEventArgs(editorButton));
                buttons.Add(button);
                Controls.Add(button);
            }
            box.BringToFront();
            ShowNullText();
        }
    }

    // Combo editor: a ComboBox holding ValueListItems, or bound through DataSource/DisplayMember/ValueMember.
    public class UltraComboEditor : Control, ISupportInitialize, IProvidesEmbeddableEditor
    {
        readonly ComboBox combo = new ComboBox { Dock = DockStyle.Fill };
        DropDownStyle dropDownStyle;
        // A Value that no item holds (a bill's warehouse the user may not choose) stays the Value until the user picks or types.
        object unlisted;
        bool settingValue;

        public UltraComboEditor()
        {
            Controls.Add(combo);
            Size = new Size(144, combo.PreferredHeight);
            Items = new ValueListItemsCollection(combo.Items, Wrap);
            combo.DropDown += (s, e) => { var c = new CancelEventArgs(); BeforeDropDown?.Invoke(this, c); if (c.Cancel) combo.DroppedDown = false; };
            combo.SelectedIndexChanged += (s, e) => { if (!settingValue) unlisted = null; SelectionChanged?.Invoke(this, e); ValueChanged?.Invoke(this, e); };
            combo.TextChanged += (s, e) => { if (!settingValue) unlisted = null; OnTextChanged(e); };
            combo.KeyDown += (s, e) => OnKeyDown(e);
            combo.KeyUp += (s, e) => OnKeyUp(e);
            // Mono's combo lets go of its item, unseen, on any key its text box gets: Escape and Enter, which type
            // nothing, don't reach it, and the combo keeps the item it shows.
            combo.KeyPress += (s, e) => { OnKeyPress(e); if (e.KeyChar == (char)Keys.Escape || e.KeyChar == (char)Keys.Enter) e.Handled = true; };
        }

        public event EventHandler ValueChanged;
        public event EventHandler SelectionChanged;
        public event CancelEventHandler BeforeDropDown;

        public ValueListItemsCollection Items { get; }
        // An item of the data source as a ValueListItem: its value, its text and the item itself.
        ValueListItem Wrap(object o, int index)
        {
            object value = string.IsNullOrEmpty(combo.ValueMember) || o == null ? o : TypeDescriptor.GetProperties(o)[combo.ValueMember]?.GetValue(o);
            return new ValueListItem(value, combo.GetItemText(o)) { ListObject = o, ListIndex = index };
        }
        public object DataSource { get { return combo.DataSource; } set { combo.DataSource = value; } }
        public string DisplayMember { get { return combo.DisplayMember; } set { combo.DisplayMember = value; } }
        public string ValueMember { get { return combo.ValueMember; } set { combo.ValueMember = value; } }
        public int SelectedIndex { get { return combo.SelectedIndex; } set { combo.SelectedIndex = value; } }
        public ValueListItem SelectedItem
        {
            get { return combo.DataSource != null && combo.SelectedIndex >= 0 ? Wrap(combo.SelectedItem, combo.SelectedIndex) : combo.SelectedItem as ValueListItem; }
            set { combo.SelectedItem = value != null && value.ListObject != null ? value.ListObject : value; }
        }
        public object Value
        {
            get
            {
                if (unlisted != null && combo.SelectedIndex < 0) return unlisted;
                if (combo.DataSource != null) return string.IsNullOrEmpty(combo.ValueMember) ? combo.SelectedItem : combo.SelectedValue;
                var item = combo.SelectedItem as ValueListItem;
                if (item != null) return item.DataValue;
                return combo.DropDownStyle == ComboBoxStyle.DropDown && combo.Text.Length > 0 ? combo.Text : null;
            }
            set
            {
                unlisted = value;
                settingValue = true;
                try { SetValue(value); }
                finally { settingValue = false; }
                if (combo.SelectedIndex >= 0) unlisted = null;
            }
        }
        void SetValue(object value)
        {
            if (combo.DataSource != null)
            {
                if (value == null) combo.SelectedIndex = -1;
                else if (string.IsNullOrEmpty(combo.ValueMember)) combo.SelectedItem = value;
                else combo.SelectedValue = value;
                return;
            }
            for (int i = 0; i < combo.Items.Count; i++)
                if (Equals(((ValueListItem)combo.Items[i]).DataValue, value)) { combo.SelectedIndex = i; return; }
            combo.SelectedIndex = -1;
            if (value != null && combo.DropDownStyle == ComboBoxStyle.DropDown) combo.Text = value.ToString();
        }
        public override string Text { get { return combo.Text; } set { combo.Text = value; } }
        public DropDownStyle DropDownStyle
        {
            get { return dropDownStyle; }
            set { dropDownStyle = value; combo.DropDownStyle = value == DropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
        }
        /// <summary>
        /// Setting ReadOnly here disables the whole combo, so it greys out and cannot take focus.
        /// Infragistics instead keeps a read-only editor enabled and only blocks changes.
        /// </summary>
        public bool ReadOnly { get { return !combo.Enabled; } set { combo.Enabled = !value; } }
        public void SelectAll() { if (combo.DropDownStyle != ComboBoxStyle.DropDownList) combo.SelectAll(); }
        public int FindStringExact(string text) { return combo.FindStringExact(text); }
        public int MaxLength { get { return combo.MaxLength; } set { combo.MaxLength = value; } }
        /// <summary>
        /// Both properties are only stored in this stub. The ComboBox gets no auto-complete or
        /// suggestion filtering from them, unlike the Infragistics combo editor, which applies
        /// these modes while the user types.
        /// </summary>
        public AutoCompleteMode AutoCompleteMode { get; set; }
        public AutoSuggestFilterMode AutoSuggestFilterMode { get; set; }
        /// <summary>
        /// Appearance, DisplayStyle and UseOsThemes are kept here but never reach the ComboBox. In
        /// Infragistics they set the editor's colours, font and look.
        /// </summary>
        public Appearance Appearance { get; set; } = new Appearance();
        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public EmbeddableEditorBase Editor { get { return new EditorWithCombo(); } }
        public void BeginInit() { }
        public void EndInit() { }
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); combo.Focus(); }
    }

    // Date editor: a DateTimePicker that also shows an empty (null) value when Nullable.
    public class UltraDateTimeEditor : Control, ISupportInitialize, IProvidesEmbeddableEditor
    {
        readonly DateTimePicker picker = new DateTimePicker { Dock = DockStyle.Fill, Format = DateTimePickerFormat.Custom };
        object value = DateTime.Today;
        string formatString;
        bool updating;

        public UltraDateTimeEditor()
        {
            Controls.Add(picker);
            Size = new Size(144, picker.PreferredHeight);
            picker.ValueChanged += (s, e) => { if (!updating) Value = picker.Value; };
            picker.KeyDown += (s, e) =>
            {
                if (Nullable && (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)) Value = null;
                else if (value == null && (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)) Value = DateTime.Today;
                OnKeyDown(e);
            };
            // An empty editor takes the date picked in the calendar, even the one the picker already held.
            picker.CloseUp += (s, e) => { if (value == null) Value = picker.Value; };
            ShowValue();
        }

        public event EventHandler ValueChanged;
        protected virtual void OnValueChanged(EventArgs e) { ValueChanged?.Invoke(this, e); }

        public object Value
        {
            get { return value; }
            set
            {
                object v = value is DBNull ? null : value;
                if (v is string) { DateTime d; v = DateTime.TryParse((string)v, out d) ? (object)d : null; }
                if (v == null && !Nullable) v = DateTime.Today;
                if (Equals(v, this.value)) return;
                this.value = v;
                ShowValue();
                OnTextChanged(EventArgs.Empty);
                OnValueChanged(EventArgs.Empty);
            }
        }
        public DateTime DateTime { get { return value is DateTime ? (DateTime)value : DateTime.MinValue; } set { Value = value; } }
        public bool Nullable { get; set; } = true;
        public bool IsDateValid { get { return value is DateTime; } }
        public string FormatString { get { return formatString; } set { formatString = value; ShowValue(); } }
        /// <summary>
        /// MaskInput is only stored here. The picker shows FormatString, or the short date pattern
        /// when FormatString is empty, while the Infragistics editor edits the date through this
        /// mask.
        /// </summary>
        public string MaskInput { get; set; }
        // What an empty (null) value is called; the picker shows it blank.
        public string NullText { get; set; }
        public ButtonDisplayStyle DropDownButtonDisplayStyle { get; set; }
        public override string Text
        {
            get { return value is DateTime ? ((DateTime)value).ToString(picker.CustomFormat.Trim().Length > 0 ? picker.CustomFormat : "d", CultureInfo.CurrentCulture) : ""; }
            set { Value = value; }
        }
        /// <summary>
        /// As with the combo, ReadOnly here disables the picker, so the date greys out. The
        /// Infragistics editor stays enabled when read-only.
        /// </summary>
        public bool ReadOnly { get { return !picker.Enabled; } set { picker.Enabled = !value; } }
        /// <summary>
        /// These three are kept without effect on the picker, unlike Infragistics, where they
        /// change how the editor is drawn.
        /// </summary>
        public Appearance Appearance { get; set; } = new Appearance();
        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public EmbeddableEditorBase Editor { get { return new DateTimeEditor(); } }
        public void BeginInit() { }
        public void EndInit() { }
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); picker.Focus(); }

        void ShowValue()
        {
            updating = true;
            try
            {
                if (value is DateTime)
                {
                    var d = (DateTime)value;
                    picker.CustomFormat = string.IsNullOrEmpty(formatString) ? CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern : formatString;
                    picker.Value = d < picker.MinDate ? picker.MinDate : d > picker.MaxDate ? picker.MaxDate : d;
                }
                else picker.CustomFormat = " ";
                picker.Invalidate();
            }
            finally { updating = false; }
        }
    }

    public class UltraCheckEditor : CheckBox, IProvidesEmbeddableEditor, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public Appearance Appearance { get; set; } = new Appearance();
        public DefaultableBoolean UseOsThemes { get; set; }
        public EmbeddableEditorBase Editor { get { return new CheckEditor(); } }

        // As in the editor it stands for, Click is raised before the click changes the check
        // (a CheckBox changes it first).
        protected override void OnClick(EventArgs e)
        {
            if (!AutoCheck) { base.OnClick(e); return; }
            AutoCheck = false;
            base.OnClick(e);
            AutoCheck = true;
            CheckState = CheckState == CheckState.Unchecked ? CheckState.Checked : ThreeState && CheckState == CheckState.Checked ? CheckState.Indeterminate : CheckState.Unchecked;
        }
    }

    // Numeric editor: a NumericUpDown; Value comes back as the NumericType.
    public class UltraNumericEditor : Control, ISupportInitialize, IProvidesEmbeddableEditor
    {
        readonly NumericUpDown spin = new NumericUpDown { Dock = DockStyle.Fill, Minimum = decimal.MinValue, Maximum = decimal.MaxValue };
        NumericType numericType;

        public UltraNumericEditor()
        {
            Controls.Add(spin);
            Size = new Size(100, spin.PreferredHeight);
            spin.ValueChanged += (s, e) => { OnTextChanged(e); ValueChanged?.Invoke(this, e); };
            spin.KeyDown += (s, e) => OnKeyDown(e);
        }

        public event EventHandler ValueChanged;
        public NumericType NumericType
        {
            get { return numericType; }
            set { numericType = value; spin.DecimalPlaces = value == NumericType.Integer ? 0 : 2; }
        }
        public object Value
        {
            get
            {
                switch (numericType)
                {
                    case NumericType.Integer: return (int)Math.Max(int.MinValue, Math.Min(int.MaxValue, spin.Value));
                    case NumericType.Double: return (double)spin.Value;
                    default: return spin.Value;
                }
            }
            set
            {
                decimal d = value == null || value is DBNull ? 0 : Convert.ToDecimal(value, CultureInfo.CurrentCulture);
                spin.Value = Math.Max(spin.Minimum, Math.Min(spin.Maximum, d));
            }
        }
        public object MinValue { get { return spin.Minimum; } set { spin.Minimum = Convert.ToDecimal(value, CultureInfo.CurrentCulture); } }
        public object MaxValue { get { return spin.Maximum; } set { spin.Maximum = Convert.ToDecimal(value, CultureInfo.CurrentCulture); } }
        public override string Text { get { return spin.Text; } set { Value = value; } }
        public bool ReadOnly { get { return spin.ReadOnly; } set { spin.ReadOnly = value; } }
        /// <summary>
        /// FormatString and MaskInput are only stored. The NumericUpDown formats the number itself,
        /// with the decimal places NumericType sets, while the Infragistics editor displays and
        /// edits through these two strings.
        /// </summary>
        public string FormatString { get; set; }
        public string MaskInput { get; set; }
        /// <summary>
        /// Appearance, DisplayStyle and UseOsThemes are not applied to the NumericUpDown here,
        /// unlike in Infragistics.
        /// </summary>
        public Appearance Appearance { get; set; } = new Appearance();
        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public EmbeddableEditorBase Editor { get { return new EditorWithText(); } }
        public void BeginInit() { }
        public void EndInit() { }
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); spin.Focus(); }
    }

    // A PictureBox whose Image takes any object: an Image, or image bytes.
    public class UltraPictureBox : PictureBox
    {
        object image;
        public new object Image
        {
            get { return image; }
            set
            {
                image = value;
                var bytes = value as byte[];
                if (bytes != null) { using (var ms = new System.IO.MemoryStream(bytes)) base.Image = new Bitmap(ms); }
                else base.Image = value as Image;
            }
        }
        public Appearance Appearance { get; set; } = new Appearance();
        public Color BorderShadowColor { get; set; }
    }

    /// <summary>
    /// This is a plain TrackBar with none of the Infragistics track bar's own members or look.
    /// </summary>
    public class UltraTrackBar : TrackBar { }

    /// <summary>
    /// The class has an empty body, so it is a bare Control that shows nothing and offers none of
    /// the real editor's members.
    /// </summary>
    public class UltraTimeZoneEditor : Control { }
}

namespace Infragistics.Win.UltraWinEditors.UltraWinCalc
{
    /// <summary>
    /// Both calculator controls here are bare Controls with empty bodies. They draw nothing and
    /// carry none of the Infragistics calculator's members or behaviour.
    /// </summary>
    public class UltraCalculator : Control { }
    public class UltraCalculatorDropDown : Control { }
}

namespace Infragistics.Win.FormattedLinkLabel
{
    // Formatted text editor: a RichTextBox whose Value is its text.
    public class UltraFormattedTextEditor : RichTextBox
    {
        /// <summary>
        /// Value is handled as plain text in this stub. Any formatting markup in it is shown as
        /// typed, while the Infragistics formatted text editor parses that markup and renders it.
        /// </summary>
        public object Value { get { return Text; } set { Text = value == null ? "" : value.ToString(); } }
        public Appearance Appearance { get; set; } = new Appearance();
    }
}
