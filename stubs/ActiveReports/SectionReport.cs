// Stand-in for GrapeCity ActiveReports (no registry here serves it): the section report,
// its page settings, the unbound record loop and the document that Run lays out.
using System;
using System.Collections.Generic;
using GrapeCity.ActiveReports.SectionReportModel;

namespace GrapeCity.ActiveReports
{
    public class SectionReport : IDisposable
    {
        public SectionCollection Sections { get; } = new SectionCollection();
        public PageSettings PageSettings { get; } = new PageSettings();
        public SectionDocument Document { get; private set; }

        /// <summary>Raised before each record; the Detail section is printed until EOF is set.</summary>
        public event EventHandler<FetchEventArgs> FetchData;

        /// <summary>Lays the Detail section out once for each record, top to bottom, on as many
        /// pages as it takes. Positions are in inches from the paper's top left corner.</summary>
        public void Run()
        {
            Document = new SectionDocument { PaperWidth = PageSettings.PaperWidth, PaperHeight = PageSettings.PaperHeight };
            Section detail = Sections.Find(s => s is Detail);
            PageMargins margins = PageSettings.Margins;
            Page page = null;
            float top = 0;
            while (true)
            {
                var record = new FetchEventArgs { EOF = true };
                FetchData?.Invoke(this, record);
                if (record.EOF)
                {
                    break;
                }
                if (page == null || (top > margins.Top && top + detail.Height > PageSettings.PaperHeight - margins.Bottom + 0.0001F))
                {
                    page = new Page();
                    Document.Pages.Add(page);
                    top = margins.Top;
                }
                foreach (ARControl control in detail.Controls)
                {
                    if (control.Visible)
                    {
                        page.Controls.Add(control.CopyAt(margins.Left + control.Left, top + control.Top));
                    }
                }
                top += detail.Height;
            }
        }

        /// <summary>Releases the document that Run made.</summary>
        public void Dispose()
        {
            Document = null;
        }
    }

    public class FetchEventArgs : EventArgs
    {
        public bool EOF { get; set; }
    }

    public class PageSettings
    {
        public PageMargins Margins { get; } = new PageMargins();
        /// <summary>Paper size in inches.</summary>
        public float PaperWidth { get; set; }
        public float PaperHeight { get; set; }
    }

    /// <summary>Margins in inches.</summary>
    public class PageMargins
    {
        public float Top { get; set; }
        public float Bottom { get; set; }
        public float Left { get; set; }
        public float Right { get; set; }
    }

    /// <summary>The pages that Run made, with the paper size in inches.</summary>
    public class SectionDocument
    {
        public float PaperWidth { get; set; }
        public float PaperHeight { get; set; }
        public List<Page> Pages { get; } = new List<Page>();
    }

    /// <summary>What is drawn on one page: copies of the report's controls, each placed on the
    /// page in inches, with the text, image, font and colour they had when Run drew them.</summary>
    public class Page
    {
        public List<ARControl> Controls { get; } = new List<ARControl>();
    }
}
