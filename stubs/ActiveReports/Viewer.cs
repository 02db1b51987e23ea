// Stand-in for GrapeCity ActiveReports (no registry here serves it): the WinForms viewer,
// which paints the current page of a document on white paper below its toolbar.
using System;
using System.Drawing;
using System.Windows.Forms;
using GrapeCity.ActiveReports.SectionReportModel;

namespace GrapeCity.ActiveReports.Viewer.Win
{
    public class Viewer : Control
    {
        private SectionDocument document;

        public Viewer()
        {
            ReportViewer = new ReportView(this);
            Controls.Add(Toolbar.ToolStrip);
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public ReportView ReportViewer { get; }
        public TableOfContentsPane TableOfContents { get; } = new TableOfContentsPane();
        public ViewerToolbar Toolbar { get; } = new ViewerToolbar();

        public SectionDocument Document
        {
            get { return document; }
            set
            {
                document = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int page = ReportViewer.CurrentPage;
            if (document == null || page < 0 || page >= document.Pages.Count)
            {
                return;
            }
            // Zoom -2 fits the whole page into the area below the toolbar; any other zoom is a
            // factor of the paper's real size.
            const int gap = 10;
            int areaTop = Toolbar.ToolStrip.Bottom;
            float scale = ReportViewer.Zoom == -2
                ? Math.Min((Width - 2 * gap) / document.PaperWidth, (Height - areaTop - 2 * gap) / document.PaperHeight)
                : ReportViewer.Zoom * e.Graphics.DpiX;
            if (scale <= 0)
            {
                return;
            }
            float left = Math.Max(gap, (Width - document.PaperWidth * scale) / 2);
            float top = areaTop + gap;
            e.Graphics.FillRectangle(Brushes.White, left, top, document.PaperWidth * scale, document.PaperHeight * scale);
            foreach (ARControl control in document.Pages[page].Controls)
            {
                var box = new RectangleF(left + control.Left * scale, top + control.Top * scale, control.Width * scale, control.Height * scale);
                control.Draw(e.Graphics, box, scale);
            }
        }
    }

    public class ReportView
    {
        private readonly Control owner;
        private float zoom = 1;

        internal ReportView(Control owner)
        {
            this.owner = owner;
        }

        public int CurrentPage { get; set; }
        /// <summary>
        /// In this stub MultiplePageCols and MultiplePageRows are only stored, and OnPaint draws
        /// the single page at CurrentPage, whereas the ActiveReports viewer uses them to show
        /// several pages in a grid.
        /// </summary>
        public int MultiplePageCols { get; set; }
        public int MultiplePageRows { get; set; }

        public float Zoom
        {
            get { return zoom; }
            set
            {
                zoom = value;
                owner.Invalidate();
            }
        }
    }

    public class TableOfContentsPane
    {
        public string Text { get; set; }
        public int Width { get; set; }
    }

    public class ViewerToolbar
    {
        public ToolStrip ToolStrip { get; } = new ToolStrip { Dock = DockStyle.Top };
    }
}
