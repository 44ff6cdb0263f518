// Stand-in for the Infragistics NetAdvantage controls: Infragistics.Win.Misc (panel, label, button,
// group boxes, tile panel, validator and the plain base classes of that namespace).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinScrollBar;

namespace Infragistics.Win.Misc
{
    /// <summary>
    /// Rebuilds these controls on Windows Forms ones: the panel keeps its ClientArea the panel's
    /// size even while the form scales, the tile panel puts its tiles into grid cells, and the
    /// validator checks required controls for an empty Value or Text and marks them with an
    /// ErrorProvider.
    /// </summary>
    public enum GroupBoxViewStyle { Default, Office2000, Office2003, Office2007, VisualStudio2005, XP, Rounded }
    public enum NotificationAction { Default, None, Image, MessageBox, BalloonTip, FlashControl, ZoomToControl }
    public enum ValidationTrigger { OnValidating, OnPropertyValueChanged, OnValidationRequest, Programmatic }
    public enum TileOrientation { Default, Horizontal, Vertical }

    // The panel sizes its client area: form scaling scales only the controls inside it.
    public class UltraPanelClientArea : Panel
    {
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified) { }
    }

    // A panel whose children go into ClientArea.
    public class UltraPanel : Control
    {
        public UltraPanel()
        {
            ClientArea = new UltraPanelClientArea();
            Controls.Add(ClientArea);
            // Form scaling scales the client area after the panel: it stays the panel's size.
            ClientArea.SizeChanged += (s, e) => FitClientArea();
            ClientArea.LocationChanged += (s, e) => FitClientArea();
        }
        public UltraPanelClientArea ClientArea { get; }
        // The client area always covers the panel, also while layout is suspended (as in designer
        // code, which sizes the panel after filling its client area).
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            FitClientArea();
        }

        // While the form scales the panel, the client area follows without moving its anchored
        // controls: they are scaled themselves next.
        bool fitting, scaling;
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            scaling = true;
            try { base.ScaleControl(factor, specified); }
            finally { scaling = false; }
        }

        void FitClientArea()
        {
            var r = new Rectangle(Point.Empty, ClientSize);
            if (fitting || ClientArea.Bounds == r) return;
            fitting = true;
            if (scaling) ClientArea.SuspendLayout();
            try { ClientArea.Bounds = r; }
            finally
            {
                if (scaling) ClientArea.ResumeLayout(false);
                fitting = false;
            }
        }
        public bool AutoScroll { get { return ClientArea.AutoScroll; } set { ClientArea.AutoScroll = value; } }
        public ScrollBarLook ScrollBarLook { get; set; } = new ScrollBarLook();
        public Appearance Appearance { get; set; } = new Appearance();
        public UIElementBorderStyle BorderStyle { get; set; }
    }

    public class UltraLabel : Label
    {
        Appearance appearance;
        public Appearance Appearance
        {
            get { return appearance ?? (Appearance = new Appearance()); }
            set { appearance = value; if (value != null) { value.Changed += (s, e) => Image = value.GetImage(); Image = value.GetImage(); } }
        }
        public Color BackColorInternal { get { return BackColor; } set { BackColor = value; } }
        public DefaultableBoolean UseOsThemes { get; set; }
        /// <summary>
        /// WrapText is only stored and has no effect here, while in the library false keeps the
        /// label's text on one line.
        /// </summary>
        public bool WrapText { get; set; } = true;
        public Color ImageTransparentColor { get; set; }
    }

    public class UltraButton : Button
    {
        Appearance appearance;
        public Appearance Appearance
        {
            get { return appearance ?? (Appearance = new Appearance()); }
            set { appearance = value; if (value != null) { value.Changed += (s, e) => Image = value.GetImage(); Image = value.GetImage(); } }
        }
        /// <summary>
        /// ButtonStyle, ShowFocusRect, ShowOutline, UseOsThemes, UseAppStyling and ImageSize are
        /// only stored and do not change how the Button paints, unlike the library's button.
        /// </summary>
        public UIElementButtonStyle ButtonStyle { get; set; }
        public bool ShowFocusRect { get; set; } = true;
        public bool ShowOutline { get; set; } = true;
        public DefaultableBoolean UseOsThemes { get; set; }
        public bool UseAppStyling { get; set; } = true;
        public Size ImageSize { get; set; }
    }

    public class UltraGroupBox : GroupBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public GroupBoxViewStyle ViewStyle { get; set; }
        public Appearance Appearance { get; set; } = new Appearance();
    }

    /// <summary>
    /// These four classes are empty and have none of the library's members or behaviour, such as
    /// expanding, splitting or flow layout.
    /// </summary>
    public class UltraExpandableGroupBox : Control { }
    public class UltraSplitter : Control { }
    public class UltraNavigationBar : Control { }
    public class UltraFlowLayoutManager : Component { }

    // A tile: a captioned frame around one control; the caption is formatted text, so entities such as &gt; show as the character.
    public class UltraTile : GroupBox
    {
        Control control;
        Point position;
        string caption;
        public UltraTile() { }
        public UltraTile(string caption) { Caption = caption; }
        public string Caption { get { return caption; } set { caption = value; Text = value == null ? "" : System.Net.WebUtility.HtmlDecode(value).Replace("&", "&&"); } }
        // Column and row of the tile in the panel's NormalModeDimensions grid.
        public Point PositionInNormalMode { get { return position; } set { position = value; Parent?.PerformLayout(); } }
        public Control Control
        {
            get { return control; }
            set
            {
                if (control != null) Controls.Remove(control);
                control = value;
                if (value != null) { value.Dock = DockStyle.Fill; Controls.Add(value); }
            }
        }
    }

    public class TileSettings
    {
        public Appearance Appearance { get; set; } = new Appearance();
        public Appearance HeaderAppearance { get; set; } = new Appearance();
        public int HeaderExtent { get; set; }
        public DefaultableBoolean ShowStateChangeButton { get; set; }
        public DefaultableBoolean ShowTileShadow { get; set; }
    }

    // Lays its tiles out in a grid of NormalModeDimensions (columns x rows), each at its
    // PositionInNormalMode (a taken or outside cell moves it to the next free one); without
    // dimensions the grid is as square as the tile count allows.
    public class UltraTilePanel : Panel, ISupportInitialize
    {
        const int Gap = 4;
        Size dimensions;
        public UltraTilePanel() { Tiles = new TilesCollection(this); AutoScroll = true; }
        public TilesCollection Tiles { get; }
        public Size NormalModeDimensions { get { return dimensions; } set { dimensions = value; PerformLayout(); } }
        /// <summary>
        /// LargeTileOrientation and TileSettings are only stored; OnLayout uses neither, and there
        /// is no large mode as in the library's tile panel.
        /// </summary>
        public TileOrientation LargeTileOrientation { get; set; }
        public TileSettings TileSettings { get; } = new TileSettings();
        public Appearance Appearance { get; set; } = new Appearance();
        public void BeginInit() { }
        public void EndInit() { PerformLayout(); }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int n = Tiles == null ? 0 : Tiles.Count;
            if (n == 0) return;
            int cols = dimensions.Width, rows = dimensions.Height;
            if (cols <= 0 || rows <= 0)
            {
                cols = (int)Math.Ceiling(Math.Sqrt(n));
                rows = (n + cols - 1) / cols;
            }
            while (cols * rows < n) rows++;
            var taken = new bool[cols, rows];
            var place = new Dictionary<UltraTile, Point>();
            var rest = new List<UltraTile>();
            foreach (var t in Tiles)
            {
                var p = t.PositionInNormalMode;
                if (p.X >= 0 && p.Y >= 0 && p.X < cols && p.Y < rows && !taken[p.X, p.Y]) { taken[p.X, p.Y] = true; place[t] = p; }
                else rest.Add(t);
            }
            foreach (var t in rest)
                for (int i = 0; i < cols * rows; i++)
                    if (!taken[i % cols, i / cols]) { taken[i % cols, i / cols] = true; place[t] = new Point(i % cols, i / cols); break; }
            var area = DisplayRectangle;
            int w = Math.Max(1, (area.Width - Gap * (cols + 1)) / cols), h = Math.Max(1, (area.Height - Gap * (rows + 1)) / rows);
            foreach (var kv in place)
                kv.Key.SetBounds(area.X + Gap + kv.Value.X * (w + Gap), area.Y + Gap + kv.Value.Y * (h + Gap), w, h);
        }
    }

    public class TilesCollection : KeyedItems<UltraTile>
    {
        readonly UltraTilePanel panel;
        internal TilesCollection(UltraTilePanel panel) : base(t => t.Name) { this.panel = panel; }
        protected override void OnChanged()
        {
            panel.SuspendLayout();
            panel.Controls.Clear();
            foreach (var t in this) panel.Controls.Add(t);
            panel.ResumeLayout();
        }
    }

    public class NotificationSettings
    {
        public NotificationAction Action { get; set; }
        public string Caption { get; set; }
        public string Text { get; set; }
        public Image Image { get; set; }
    }

    public class ValidationSettings
    {
        public bool IsRequired { get; set; }
        public NotificationSettings NotificationSettings { get; } = new NotificationSettings();
    }

    public class Validation
    {
        internal Validation(List<Control> invalid) { InvalidControls = invalid; }
        public bool IsValid { get { return InvalidControls.Count == 0; } }
        public List<Control> InvalidControls { get; }
    }

    // Keeps per-control settings; on request (or on Validating, by trigger) checks that each
    // required control has a value, marks the empty ones with an error icon and notifies.
    public class UltraValidator : Component
    {
        readonly Dictionary<Control, ValidationSettings> settings = new Dictionary<Control, ValidationSettings>();
        ErrorProvider errors;
        public UltraValidator() { }
        public UltraValidator(IContainer container) { if (container != null) container.Add(this); }
        public NotificationSettings NotificationSettings { get; } = new NotificationSettings();
        public Appearance ErrorAppearance { get; set; } = new Appearance();
        public ValidationTrigger ValidationTrigger { get; set; }

        public ValidationSettings GetValidationSettings(Control control)
        {
            ValidationSettings s;
            if (!settings.TryGetValue(control, out s))
            {
                settings[control] = s = new ValidationSettings();
                control.Validating += (sender, e) => { if (ValidationTrigger == ValidationTrigger.OnValidating) Validate(control); };
            }
            return s;
        }

        public Validation Validate() { return Check(settings.Keys); }
        public Validation Validate(Control control) { return Check(new[] { control }); }

        Validation Check(IEnumerable<Control> controls)
        {
            var invalid = new List<Control>();
            foreach (var c in new List<Control>(controls))
            {
                ValidationSettings s;
                if (!settings.TryGetValue(c, out s)) continue;
                bool bad = s.IsRequired && IsEmpty(c);
                if (bad) invalid.Add(c);
                if (errors == null) errors = new ErrorProvider();
                errors.SetError(c, bad ? (s.NotificationSettings.Text ?? NotificationSettings.Text ?? "Required") : "");
            }
            if (invalid.Count > 0)
            {
                var first = invalid[0];
                var ns = settings[first].NotificationSettings;
                var action = ns.Action != NotificationAction.Default ? ns.Action : NotificationSettings.Action;
                if (action == NotificationAction.MessageBox)
                    MessageBox.Show(first.FindForm(), ns.Text ?? NotificationSettings.Text, ns.Caption ?? NotificationSettings.Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                if (first.CanFocus) first.Focus();
            }
            return new Validation(invalid);
        }

        static bool IsEmpty(Control c)
        {
            var p = TypeDescriptor.GetProperties(c)["Value"];
            object v = p != null ? p.GetValue(c) : c.Text;
            return v == null || v is DBNull || v.ToString().Trim().Length == 0;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && errors != null) errors.Dispose();
            base.Dispose(disposing);
        }
    }
}
