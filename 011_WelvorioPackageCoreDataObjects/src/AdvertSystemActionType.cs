/*
 * System actions: None (0), or Republish (1); members do not combine.
 */
namespace Welvorio.Package.Core.DataObjects
{
    public enum AdvertSystemActionType
    {
        None = 0,
        Republish
    }
}
