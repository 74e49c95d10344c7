/*
 * Image backup levels at 100, 150 and 200; zero, the default, names no member.
 */
namespace Welvorio.Package.Core.DataObjects
{
    public enum ImageBackupMode
    {
        NoImages = 100,
        ImportantImages = 150,
        AllImages = 200
    }
}
