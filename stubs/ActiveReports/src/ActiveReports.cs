// Stand-in for GrapeCity ActiveReports (section report engine, exporters and WinForms viewer),
// which no registry here serves. It is not a renderer: a report's Run() lays out nothing, so its
// document has no pages; exporters write an empty file; a page draws nothing.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Xml;
using GrapeCity.ActiveReports.Document;
using GrapeCity.ActiveReports.SectionReportModel;

namespace GrapeCity.ActiveReports
{
    public class SectionReport : IDisposable
    {
        public SectionReport()
        {
            Parameters = new ParameterCollection();
            PageSettings = new PageSettings();
            Document = new SectionDocument();
        }

        public ParameterCollection Parameters { get; private set; }
        public PageSettings PageSettings { get; private set; }
        public SectionDocument Document { get; private set; }

        /// <summary>Reads the layout XML; the stand-in keeps nothing of it.</summary>
        public void LoadLayout(XmlReader reader)
        {
            while (reader.Read()) { }
        }

        public void AddNamedItem(string name, object value) { }

        public void AddScriptReference(string path) { }

        /// <summary>Lays out nothing: the document stays without pages.</summary>
        public void Run() { }

        public void Dispose() { }
    }

    public class PageSettings
    {
        public Margins Margins { get; } = new Margins();
    }

    public class Margins
    {
        public float Top { get; set; }
        public float Bottom { get; set; }
        public float Left { get; set; }
        public float Right { get; set; }
    }
}

namespace GrapeCity.ActiveReports.SectionReportModel
{
    public class Parameter
    {
        public string Key { get; set; }
        public object Tag { get; set; }
        public bool PromptUser { get; set; }
    }

    public class ParameterCollection : List<Parameter> { }
}

namespace GrapeCity.ActiveReports.Document
{
    public class SectionDocument : IDisposable
    {
        public SectionDocument() { }

        public SectionDocument(string name) { }

        public GrapeCity.ActiveReports.Document.Section.PagesCollection Pages { get; } = new GrapeCity.ActiveReports.Document.Section.PagesCollection();
        public Printer Printer { get; } = new Printer();

        /// <summary>Reads a saved document; the stand-in keeps no pages from it.</summary>
        public void Load(Stream stream) { }

        public void Dispose() { }
    }

    public class Printer
    {
        public string PrinterName { get; set; }
    }
}

namespace GrapeCity.ActiveReports.Document.Section
{
    public enum Units { Inches, Centimeters, Pixels }

    public class Page
    {
        public Units Units { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }

        /// <summary>Draws nothing.</summary>
        public void Draw(Graphics graphics, RectangleF bounds) { }
    }

    public class PagesCollection : List<Page> { }
}

namespace GrapeCity.ActiveReports.Export
{
    public interface IDocumentExport
    {
        void Export(SectionDocument document, Stream stream);
        void Export(SectionDocument document, string filePath);
    }

    /// <summary>Shared by the stand-in exporters: each writes an empty file.</summary>
    public abstract class EmptyDocumentExport : IDocumentExport
    {
        public void Export(SectionDocument document, Stream stream) { }

        public void Export(SectionDocument document, string filePath)
        {
            File.WriteAllBytes(filePath, new byte[0]);
        }
    }
}

namespace GrapeCity.ActiveReports.Export.Pdf.Section
{
    public class PdfExport : GrapeCity.ActiveReports.Export.EmptyDocumentExport { }
}

namespace GrapeCity.ActiveReports.Export.Excel.Section
{
    public class XlsExport : GrapeCity.ActiveReports.Export.EmptyDocumentExport { }
}

namespace GrapeCity.ActiveReports.Export.Word.Section
{
    public class RtfExport : GrapeCity.ActiveReports.Export.EmptyDocumentExport { }
}

namespace GrapeCity.ActiveReports.Export.Xml.Section
{
    public class TextExport
    {
        public System.Text.Encoding Encoding { get; set; }
        public string PageDelimiter { get; set; }
        public bool SuppressEmptyLines { get; set; }
        public string TextDelimiter { get; set; }

        /// <summary>Writes nothing: the document has no text.</summary>
        public void Export(SectionDocument document, Stream stream, string pageRange) { }
    }
}

// Namespaces that callers import but take no type from.
namespace GrapeCity.ActiveReports.Export.Pdf { internal static class NamespaceHolder { } }
namespace GrapeCity.ActiveReports.Export.Pdf.Page { internal static class NamespaceHolder { } }
namespace GrapeCity.ActiveReports.Export.Xml { internal static class NamespaceHolder { } }
namespace GrapeCity.ActiveReports.Extensibility.Chart { internal static class NamespaceHolder { } }
