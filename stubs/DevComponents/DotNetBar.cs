// Stand-in for the DevComponents DotNetBar controls that WebUpdateClient's Form1 uses, on Windows Forms:
// Office2007Form on Form, PanelEx on Panel, LabelX on Label, ButtonX on Button, ProgressBarX on ProgressBar.
// The panel's colour scheme and style only keep their values.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public enum eDotNetBarStyle { Office2007 }
    public enum eColorSchemePart { PanelBackground, PanelBackground2, PanelBorder, PanelText }
    public enum eBorderType { SingleLine }

    public class Office2007Form : Form { }

    public class ColorScheme
    {
        public Color ItemDesignTimeBorder { get; set; }
    }

    public class ItemStyleColor
    {
        public eColorSchemePart ColorSchemePart { get; set; }
    }

    public class ItemStyle
    {
        public StringAlignment Alignment { get; set; }
        public ItemStyleColor BackColor1 { get; } = new ItemStyleColor();
        public ItemStyleColor BackColor2 { get; } = new ItemStyleColor();
        public ItemStyleColor BorderColor { get; } = new ItemStyleColor();
        public ItemStyleColor ForeColor { get; } = new ItemStyleColor();
        public eBorderType Border { get; set; }
        public int GradientAngle { get; set; }
    }

    public class PanelEx : Panel
    {
        public Color CanvasColor { get; set; }
        public ColorScheme ColorScheme { get; } = new ColorScheme();
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public ItemStyle Style { get; } = new ItemStyle();
    }

    // TextAlignment places the text: Near left, Center in the middle, Far right.
    public class LabelX : Label
    {
        StringAlignment textAlignment;
        public StringAlignment TextAlignment
        {
            get { return textAlignment; }
            set
            {
                textAlignment = value;
                TextAlign = value == StringAlignment.Center ? ContentAlignment.MiddleCenter : value == StringAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
            }
        }
    }

    public class ButtonX : Button { }
}

namespace DevComponents.DotNetBar.Controls
{
    public class ProgressBarX : ProgressBar { }
}
