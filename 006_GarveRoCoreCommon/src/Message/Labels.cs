namespace GarveRo.Core.Common.Message
{
    /// <summary>
    /// Labels and messages of the report viewer's export buttons (012 ReportDocument): the
    /// tool tips, the save dialogs' file filters and the e-mailed report's file name.
    /// </summary>
    public static class Labels
    {
        public const string ExportToPdf_Label = "Export to PDF";
        public const string ExportToDocx_Label = "Export to Word";
        public const string ExportToXlsx_Label = "Export to Excel";
        public const string ExportToJpeg_Label = "Export page to JPEG";
        public const string Email_Label = "E-mail as PDF";
        public const string PdfFileFilter_Message = "PDF files (*.pdf)|*.pdf";
        public const string DocxFileFilter_Message = "Word documents (*.docx)|*.docx";
        public const string XlsxFileFilter_Message = "Excel workbooks (*.xlsx)|*.xlsx";
        public const string JpegFileFilter_Message = "JPEG images (*.jpg)|*.jpg";
        public const string ReportEmailFileName_Message = "{0}.pdf";
    }
}
