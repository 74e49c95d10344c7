/*
 * Image resize modes: None at zero, then Always, WhenLessThan and WhenMoreThan in hundreds.
 */
namespace Welvorio.Package.Core.DataObjects
{
    public enum ImageResize
    {
        None = 0,
        Always = 100,
        WhenLessThan = 200,
        WhenMoreThan = 300
    }
}
