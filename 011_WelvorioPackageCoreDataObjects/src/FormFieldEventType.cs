/*
 * Severity levels for a form field event, rising in steps of ten from None.
 */
namespace Welvorio.Package.Core.DataObjects
{
    public enum FormFieldEventType
    {
        None = 0,
        Information = 10,
        Warning = 20,
        Error = 30
    }
}
