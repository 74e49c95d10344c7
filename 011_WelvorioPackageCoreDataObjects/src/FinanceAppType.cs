namespace Welvorio.Package.Core.DataObjects
{
    public enum FinanceAppType
    {
        // No member is named anywhere; a data object's field of this type starts at this value.
        None = 0
    }
}
