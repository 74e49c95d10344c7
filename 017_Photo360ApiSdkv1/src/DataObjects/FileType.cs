/*
 * File categories; with default numbering None is 0 and Photo360 is 1.
 */
namespace Photo360.Api.Sdk.v1.DataObjects
{
    public enum FileType
    {
        None,
        Photo360
    }
}
