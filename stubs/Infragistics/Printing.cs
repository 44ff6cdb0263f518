// Stand-in for the Infragistics NetAdvantage controls: grid printing (Infragistics.Win.UltraWinGrid.
// UltraGridPrintDocument) and the print preview dialog (Infragistics.Win.Printing). The document
// prints the grid's visible columns and rows as a table under the header text; the dialog is the
// Windows Forms print preview, or (where no printer is installed, which that one needs) a window
// showing the grid document's pages drawn on A4 images.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>
    /// Prints the grid as a bordered table: Begin collects the visible columns ordered by
    /// VisiblePosition and the visible rows, and each PrintPage call draws the header line, the
    /// column captions and as many rows as fit, continuing after the last row printed. The preview
    /// dialog uses PrintPreviewDialog when a printer is installed and otherwise draws the same
    /// pages onto bitmaps.
    /// </summary>
    public class PageHeaderFooter
    {
        public string TextLeft { get; set; }
        public string TextCenter { get; set; }
        public string TextRight { get; set; }
    }

    public class UltraGridPrintDocument : PrintDocument
    {
        List<UltraGridColumn> columns;
        List<UltraGridRow> rows;
        int next;

        public UltraGridPrintDocument() { }
        public UltraGridPrintDocument(IContainer container) { if (container != null) container.Add(this); }
        public UltraGrid Grid { get; set; }
        public PageHeaderFooter Header { get; } = new PageHeaderFooter();

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            base.OnBeginPrint(e);
            Begin();
        }

        internal void Begin()
        {
            columns = new List<UltraGridColumn>();
            rows = new List<UltraGridRow>();
            next = 0;
            // Only band 0 is printed, so child bands and their rows are left out, unlike the
            // library's document, which prints the grid's hierarchy.
            if (Grid == null || Grid.DisplayLayout.Bands.Count == 0) return;
            foreach (var c in Grid.DisplayLayout.Bands[0].Columns) if (!c.Hidden) columns.Add(c);
            columns.Sort((a, b) => a.Header.VisiblePosition.CompareTo(b.Header.VisiblePosition));
            foreach (var r in Grid.Rows) if (!r.Hidden) rows.Add(r);
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            e.HasMorePages = PrintPage(e.Graphics, e.MarginBounds);
        }

        // Draws the next page into the area; true while rows remain.
        internal bool PrintPage(Graphics g, Rectangle area)
        {
            var font = Grid != null ? Grid.Font : SystemFonts.DefaultFont;
            float y = area.Top;
            using (var bold = new Font(font, FontStyle.Bold))
            {
                float lineHeight = font.GetHeight(g) + 4;
                var fmt = new StringFormat { Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap };
                var centered = new StringFormat(fmt) { Alignment = StringAlignment.Center };
                if (!string.IsNullOrEmpty(Header.TextLeft) || !string.IsNullOrEmpty(Header.TextCenter) || !string.IsNullOrEmpty(Header.TextRight))
                {
                    var band = new RectangleF(area.Left, y, area.Width, lineHeight);
                    g.DrawString(Header.TextLeft ?? "", bold, Brushes.Black, band, fmt);
                    g.DrawString(Header.TextCenter ?? "", bold, Brushes.Black, band, centered);
                    g.DrawString(Header.TextRight ?? "", bold, Brushes.Black, band, new StringFormat(fmt) { Alignment = StringAlignment.Far });
                    y += lineHeight * 1.5f;
                }
                if (columns == null || columns.Count == 0) return false;
                int total = 0;
                foreach (var c in columns) total += Math.Max(1, c.Width);
                var widths = new float[columns.Count];
                for (int i = 0; i < columns.Count; i++) widths[i] = area.Width * Math.Max(1, columns[i].Width) / (float)total;
                DrawLine(g, bold, columns.ConvertAll(c => c.Header.Caption ?? c.Key), widths, area.Left, y, lineHeight, fmt);
                y += lineHeight;
                while (next < rows.Count && y + lineHeight <= area.Bottom)
                {
                    var r = rows[next++];
                    DrawLine(g, font, columns.ConvertAll(c => r.Cells[c].Text), widths, area.Left, y, lineHeight, fmt);
                    y += lineHeight;
                }
                return next < rows.Count;
            }
        }

        static void DrawLine(Graphics g, Font font, List<string> texts, float[] widths, float x, float y, float h, StringFormat fmt)
        {
            for (int i = 0; i < texts.Count; i++)
            {
                var cell = new RectangleF(x, y, widths[i], h);
                g.DrawRectangle(Pens.Gray, cell.X, cell.Y, cell.Width, cell.Height);
                cell.Inflate(-2, -2);
                g.DrawString(texts[i] ?? "", font, Brushes.Black, cell, fmt);
                x += widths[i];
            }
        }
    }
}

namespace Infragistics.Win.Printing
{
    public class UltraPrintPreviewDialog : Component
    {
        public UltraPrintPreviewDialog() { }
        public UltraPrintPreviewDialog(IContainer container) { if (container != null) container.Add(this); }
        public PrintDocument Document { get; set; }
        public string Name { get; set; }
        public ToolbarStyle Style { get; set; }

        public DialogResult ShowDialog() { return ShowDialog(null); }
        public DialogResult ShowDialog(IWin32Window owner)
        {
            if (PrinterSettings.InstalledPrinters.Count > 0)
                using (var dialog = new PrintPreviewDialog { Document = Document, Width = 900, Height = 700 })
                    return dialog.ShowDialog(owner);
            var grid = Document as Infragistics.Win.UltraWinGrid.UltraGridPrintDocument;
            if (grid == null)
            {
                MessageBox.Show(owner, "No printer is installed.", "Print Preview", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return DialogResult.Cancel;
            }
            using (var form = new Form { Text = "Print Preview", Width = 900, Height = 700, StartPosition = FormStartPosition.CenterParent })
            {
                var pages = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, BackColor = SystemColors.AppWorkspace };
                form.Controls.Add(pages);
                grid.Begin();
                bool more = true;
                for (int n = 0; more && n < 500; n++)
                {
                    var page = new Bitmap(794, 1123);
                    using (var g = Graphics.FromImage(page))
                    {
                        g.Clear(Color.White);
                        more = grid.PrintPage(g, new Rectangle(48, 48, 794 - 96, 1123 - 96));
                    }
                    pages.Controls.Add(new PictureBox { Image = page, Size = page.Size, Margin = new Padding(12) });
                }
                form.FormClosed += (s, e) => { foreach (Control c in pages.Controls) ((PictureBox)c).Image.Dispose(); };
                return form.ShowDialog(owner);
            }
        }
    }
}
