/*
 * States spaced by ten: None 0, Awaiting 10, Published 20.
 */
namespace Welvorio.Package.Core.DataObjects
{
    public enum AdvertPublishedMode
    {
        None = 0,
        Awaiting = 10,
        Published = 20
    }
}
