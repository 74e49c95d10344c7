/*
 * Unspecified is the zero value; None is a bit of its own, 32, so it can be set alongside Email or
 * Mail.
 */
namespace Welvorio.Package.Core.DataObjects
{
    [System.Flags]
    public enum CorrespondFlag
    {
        Unspecified = 0,
        Email = 1,
        BulkEmail = 2,
        Tel = 4,
        Phone = Tel,
        SMS = 8,
        Mobile1 = SMS,
        Mail = 16,
        Postal = Mail,
        None = 32
    }
}
