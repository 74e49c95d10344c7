namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Search persistence 1001 is a sub-kind of ViewState 1000.
    /// </summary>
    public enum UserVariableSubCategory
    {
        SystemVariable = 1,
        Font = 200,
        ViewState = 1000,
        ViewState_SearchPersist = 1001,
        LastView = 10000,
    }
}
