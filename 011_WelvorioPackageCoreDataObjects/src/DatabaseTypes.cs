namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Objects kept by the application outside the database (such as cloud documents) are
    /// declared with this empty table name, so the data access layer gives them no table.
    /// </summary>
    public static class DatabaseTypes
    {
        public const string ApplicationName = "";
    }
}
