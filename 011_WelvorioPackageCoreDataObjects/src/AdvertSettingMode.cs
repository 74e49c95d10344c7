/*
 * Only value is None (0), the default of any field of this type.
 */
namespace Welvorio.Package.Core.DataObjects
{
    public enum AdvertSettingMode
    {
        None = 0
    }
}
