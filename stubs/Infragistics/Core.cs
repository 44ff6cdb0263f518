// Stand-in for the Infragistics NetAdvantage controls: shared core types (Infragistics.Win enums,
// Appearance, embeddable editors, keyed collections, UI elements for hit-testing, scroll bar look,
// AppStyling.StyleManager).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace Infragistics.Win
{
    public enum DefaultableBoolean { Default, True, False }
    public enum HAlign { Default, Left, Center, Right }
    public enum VAlign { Default, Top, Middle, Bottom }
    public enum GradientStyle { Default, None, Vertical, Horizontal, BackwardDiagonal, ForwardDiagonal, Elliptical, Rectangular, Circular, GlassTop20, GlassTop37, GlassTop50, GlassBottom20, GlassBottom37, GlassBottom50 }
    public enum EmbeddableElementDisplayStyle { Default, Standard, Generic, Flat, FlatBorder, HotTracking, StandardBlue, Office2000, OfficeXP, Office2003, VisualStudio2005, Office2007, WindowsVista, Office2010, WindowsVistaFrost, ScenicRibbon }
    public enum UIElementBorderStyle { Default, None, Solid, Dotted, Dashed, Raised, Inset, InsetSoft, RaisedSoft, Rounded1, Rounded1Etched, Rounded3, Rounded4, Rounded4Thick, TwoColor, WindowsVista }
    public enum UIElementButtonStyle { Default, Button, Button3D, Button3DOld, Flat, FlatBorderless, Borderless, PopupBorderless, PopupSoft, Office2003ToolbarButton, Office2007RibbonButton, Office2013Button, VistaButton, WindowsVista, Office2007ScrollbarButton, Office2010Button, ScenicRibbonButton, VisualStudio2005Button, WindowsVistaButton, WindowsVistaToolbarButton, OfficeXPToolbarButton, Office2007Button, WindowsXPButton, VisualStudio2005ButtonFilled, Office2007ButtonSeamless, WindowsXPCommandButton }
    [Flags] public enum SpecialKeys { None = 0, Shift = 1, Ctrl = 2, Alt = 4, ShiftCtrl = 3, ShiftAlt = 5, AltCtrl = 6, All = 7 }
    public enum ButtonDisplayStyle { Always, Never, OnMouseEnter, OnMouseEnterOrFocus }
    public enum AutoCompleteMode { Default, None, Append, Suggest, SuggestAppend }
    public enum AutoSuggestFilterMode { Default, StartsWith, Contains }

    // Style-only: keeps its values; Changed lets an owner re-read the ones it shows (Image, colours).
    public class Appearance
    {
        object image;
        Color backColor, foreColor;
        public Appearance() { }
        public Appearance(string key) { Key = key; }
        public string Key { get; set; }
        public object Image { get { return image; } set { image = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public Color BackColor { get { return backColor; } set { backColor = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public Color BackColor2 { get; set; }
        public Color ForeColor { get { return foreColor; } set { foreColor = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public Color BorderColor { get; set; }
        public Color BorderColor3DBase { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public HAlign TextHAlign { get; set; }
        public VAlign TextVAlign { get; set; }
        public HAlign ImageHAlign { get; set; }
        public VAlign ImageVAlign { get; set; }
        public string TextHAlignAsString { get { return TextHAlign.ToString(); } set { TextHAlign = (HAlign)Enum.Parse(typeof(HAlign), value, true); } }
        public string TextVAlignAsString { get { return TextVAlign.ToString(); } set { TextVAlign = (VAlign)Enum.Parse(typeof(VAlign), value, true); } }
        public FontData FontData { get; } = new FontData();
        internal event EventHandler Changed;
        internal Image GetImage() { return image as Image; }
    }

    public class FontData
    {
        public DefaultableBoolean Bold { get; set; }
        public DefaultableBoolean Italic { get; set; }
        public DefaultableBoolean Underline { get; set; }
        public DefaultableBoolean Strikeout { get; set; }
        public string Name { get; set; }
        public float SizeInPoints { get; set; }
        public string BoldAsString { get { return Bold.ToString(); } set { Bold = Parse(value); } }
        public string ItalicAsString { get { return Italic.ToString(); } set { Italic = Parse(value); } }
        public string UnderlineAsString { get { return Underline.ToString(); } set { Underline = Parse(value); } }
        public string StrikeoutAsString { get { return Strikeout.ToString(); } set { Strikeout = Parse(value); } }
        static DefaultableBoolean Parse(string s)
        {
            return string.IsNullOrEmpty(s) ? DefaultableBoolean.Default : (DefaultableBoolean)Enum.Parse(typeof(DefaultableBoolean), s, true);
        }
    }

    // A rectangle of a control's surface, with the objects it shows (its context, e.g. a grid row
    // and cell). Controls answer ElementFromPoint from their own hit-testing.
    public class UIElement
    {
        readonly object[] contexts;
        readonly Func<Point, UIElement> hitTest;
        internal UIElement(Control control, UIElement parent, Rectangle rect, Func<Point, UIElement> hitTest, params object[] contexts)
        {
            Control = control; Parent = parent; Rect = rect; this.hitTest = hitTest;
            this.contexts = contexts ?? new object[0];
        }
        public Control Control { get; }
        public UIElement Parent { get; }
        public Rectangle Rect { get; }
        // The innermost element at the point (in the control's client coordinates), or null outside this one.
        public UIElement ElementFromPoint(Point point)
        {
            if (!Rect.Contains(point)) return null;
            return (hitTest == null ? null : hitTest(point)) ?? this;
        }
        // The first object of the type in this element's context or its parents'.
        public object GetContext(Type type)
        {
            for (var e = this; e != null; e = e.Parent)
                foreach (var c in e.contexts)
                    if (c != null && type.IsInstanceOfType(c)) return c;
            return null;
        }
    }

    // What a grid column edits with; the type name tells callers the kind of editor.
    public abstract class EmbeddableEditorBase { }
    public class EditorWithText : EmbeddableEditorBase { }
    // A drop-down editor; made with an owner, it lists the owner settings' ValueList.
    public class EditorWithCombo : EditorWithText
    {
        public EditorWithCombo() { }
        public EditorWithCombo(DefaultEditorOwner owner) { Owner = owner; }
        internal DefaultEditorOwner Owner { get; }
        internal ValueList ValueList { get { return Owner == null ? null : Owner.Settings.ValueList; } }
    }

    public class DefaultEditorOwnerSettings
    {
        public ValueList ValueList { get; set; }
        public Type DataType { get; set; }
    }

    public class DefaultEditorOwner
    {
        public DefaultEditorOwner(DefaultEditorOwnerSettings settings) { Settings = settings ?? new DefaultEditorOwnerSettings(); }
        internal DefaultEditorOwnerSettings Settings { get; }
    }
    /// <summary>
    /// This class is empty in this stub, unlike the Infragistics DateTimeEditor, which edits a date
    /// with a drop-down calendar.
    /// </summary>
    public class DateTimeEditor : EmbeddableEditorBase { }
    /// <summary>
    /// This class is empty in this stub, unlike the Infragistics CheckEditor, which shows and
    /// toggles a check box.
    /// </summary>
    public class CheckEditor : EmbeddableEditorBase { }

    // A control that can serve as a grid column's EditorComponent.
    public interface IProvidesEmbeddableEditor
    {
        EmbeddableEditorBase Editor { get; }
    }

    // Keyed, ordered collection (keys compare case-insensitively); Changed tells the owner to refresh.
    public class KeyedItems<T> : IEnumerable<T> where T : class
    {
        readonly List<T> items = new List<T>();
        readonly Func<T, string> keyOf;
        public KeyedItems(Func<T, string> keyOf) { this.keyOf = keyOf; }
        public int Count { get { return items.Count; } }
        public T this[int index] { get { return items[index]; } }
        public T this[string key]
        {
            get
            {
                int i = IndexOf(key);
                if (i < 0) throw new ArgumentException("Key not found: " + key, "key");
                return items[i];
            }
        }
        public int IndexOf(string key)
        {
            for (int i = 0; i < items.Count; i++)
                if (string.Equals(keyOf(items[i]), key, StringComparison.OrdinalIgnoreCase)) return i;
            return -1;
        }
        public int IndexOf(T item) { return items.IndexOf(item); }
        public bool Exists(string key) { return IndexOf(key) >= 0; }
        public bool Contains(T item) { return items.Contains(item); }
        internal T Find(string key) { int i = IndexOf(key); return i < 0 ? null : items[i]; }
        protected virtual T Prepare(T item) { return item; }
        protected virtual void OnChanged() { }
        public T Add(T item) { item = Prepare(item); items.Add(item); OnChanged(); return item; }
        public void AddRange(T[] range) { foreach (var i in range) items.Add(Prepare(i)); OnChanged(); }
        public void Insert(int index, T item) { items.Insert(index, Prepare(item)); OnChanged(); }
        public void Remove(T item) { if (items.Remove(item)) OnChanged(); }
        public void RemoveAt(int index) { items.RemoveAt(index); OnChanged(); }
        public void Clear() { items.Clear(); OnChanged(); }
        internal void ClearSilently() { items.Clear(); }
        internal void AddSilently(T item) { items.Add(item); }
        public IEnumerator<T> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
    }
}

namespace Infragistics.Win.UltraWinScrollBar
{
    public enum ScrollBarViewStyle { Default, Standard, Office2007, Office2010, WindowsVista, VisualStudio2005, Flat, Office2013, Wrapped }

    public class ScrollBarLook
    {
        /// <summary>
        /// This stub only keeps ViewStyle, whereas Infragistics draws the scroll bars in the chosen
        /// style.
        /// </summary>
        public ScrollBarViewStyle ViewStyle { get; set; }
        public Appearance Appearance { get; set; } = new Appearance();
    }
}

namespace Infragistics.Win.AppStyling.Runtime
{
    // The run-time style editor component; nothing to edit here.
    public class AppStylistRuntime : System.ComponentModel.Component { }
}

namespace Infragistics.Win.AppStyling
{
    // Application styling: the style file is read and parsed (a missing or broken file fails as
    // it would), but no visual effect is applied.
    public static class StyleManager
    {
        public static void Load(string fileName)
        {
            var doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(fileName);
        }
    }
}
