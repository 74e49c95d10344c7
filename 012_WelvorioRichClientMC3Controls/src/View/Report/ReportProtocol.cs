namespace Welvorio.RichClient.MC3Controls.View.Report
{
    /// <summary>
    /// Values by which a report spec tells the report view how to show it.
    /// </summary>
    public static class ReportProtocol
    {
        public static class Constants
        {
            /// <summary>
            /// Set in a report spec's TemporaryFieldString1 when its TemporaryFieldObject1 holds a
            /// document already run (the serialized document bytes), which the view loads instead of
            /// running the report again.
            /// </summary>
            public const string ReportTemporaryField1PreViewedUsrCntl = "ReportDocumentPreviewed";
        }
    }
}
