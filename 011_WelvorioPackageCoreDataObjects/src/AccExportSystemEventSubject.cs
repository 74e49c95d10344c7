namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Subjects of the accounting export checks. The run-export form compares CheckForMissingIds with the
    /// export spec's key: the package that matches parties by their reference (MYOB's card ids) is the one
    /// for which items without a party reference are reported.
    /// </summary>
    public enum AccExportSystemEventSubject
    {
        CheckForMissingIds = ExtenSpecKey.AccPackMYOB,
    }
}
