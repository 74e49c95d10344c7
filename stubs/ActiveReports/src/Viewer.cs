// Stand-in for the GrapeCity ActiveReports WinForms viewer, which no registry here serves: a
// plain control that holds the document and a toolbar strip, and shows no pages.
using System.Windows.Forms;
using GrapeCity.ActiveReports.Document;

namespace GrapeCity.ActiveReports.Viewer.Win
{
    public class Viewer : UserControl
    {
        public Viewer()
        {
            Toolbar = new ViewerToolbar();
            Controls.Add(Toolbar.ToolStrip);
        }

        public SectionDocument Document { get; set; }
        public ReportViewerSettings ReportViewer { get; } = new ReportViewerSettings();
        public TableOfContentsSettings TableOfContents { get; } = new TableOfContentsSettings();
        public ViewerToolbar Toolbar { get; private set; }
    }

    public class ReportViewerSettings
    {
        public int CurrentPage { get; set; }
        public int MultiplePageCols { get; set; }
        public int MultiplePageRows { get; set; }
        public GrapeCity.Viewer.Common.Model.ViewType ViewType { get; set; }
    }

    public class TableOfContentsSettings
    {
        public string Text { get; set; }
        public int Width { get; set; }
    }

    public class ViewerToolbar
    {
        public ToolStrip ToolStrip { get; } = new ToolStrip();
    }
}

namespace GrapeCity.Viewer.Common.Model
{
    public enum ViewType { SinglePage, Continuous, MultiPage }
}
