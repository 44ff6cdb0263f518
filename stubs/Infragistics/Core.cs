// Stand-in for the Infragistics NetAdvantage controls: shared core types (Infragistics.Win enums,
// Appearance, embeddable editors, keyed collections, scroll bar look, AppStyling.StyleManager).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Xml;

namespace Infragistics.Win
{
    public enum DefaultableBoolean { Default, True, False }
    public enum HAlign { Default, Left, Center, Right }
    public enum VAlign { Default, Top, Middle, Bottom }
    public enum GradientStyle { Default, None, Vertical, Horizontal, BackwardDiagonal, ForwardDiagonal, Elliptical, Rectangular, Circular, GlassTop20, GlassTop37, GlassTop50, GlassBottom20, GlassBottom37, GlassBottom50 }
    public enum EmbeddableElementDisplayStyle { Default, Standard, Office2000, OfficeXP, Office2003, VisualStudio2005, Office2007, WindowsVista, Office2010, WindowsVistaFrost, ScenicRibbon }
    public enum UIElementBorderStyle { Default, None, Solid, Dotted, Dashed, Raised, Inset, InsetSoft, RaisedSoft, Rounded1, Rounded1Etched, Rounded3, Rounded4, Rounded4Thick, TwoColor, WindowsVista }
    public enum UIElementButtonStyle { Default, Button, Button3D, Button3DOld, Flat, Borderless, PopupBorderless, PopupSoft, Office2003ToolbarButton, Office2007RibbonButton, Office2007ScrollbarButton, Office2010Button, ScenicRibbonButton, VisualStudio2005Button, WindowsVistaButton, WindowsVistaToolbarButton, OfficeXPToolbarButton }
    [Flags] public enum SpecialKeys { None = 0, Shift = 1, Ctrl = 2, Alt = 4, ShiftCtrl = 3, ShiftAlt = 5, AltCtrl = 6, All = 7 }
    public enum AutoCompleteMode { Default, None, Append, Suggest, SuggestAppend }
    public enum AutoSuggestFilterMode { Default, StartsWith, Contains }

    // Style-only: keeps its values; Changed lets an owner re-read the ones it shows (Image).
    public class Appearance
    {
        object image;
        public Appearance() { }
        public Appearance(string key) { Key = key; }
        public string Key { get; set; }
        public object Image { get { return image; } set { image = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public Color ForeColor { get; set; }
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
    }

    // What a grid column edits with; the type name tells callers the kind of editor.
    public abstract class EmbeddableEditorBase { }
    public class EditorWithText : EmbeddableEditorBase { }
    public class EditorWithCombo : EditorWithText { }
    public class DateTimeEditor : EmbeddableEditorBase { }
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
    public enum ScrollBarViewStyle { Default, Standard, Office2007, Office2010, WindowsVista, VisualStudio2005, Flat, Office2013 }

    public class ScrollBarLook
    {
        public ScrollBarViewStyle ViewStyle { get; set; }
        public Appearance Appearance { get; set; } = new Appearance();
    }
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
