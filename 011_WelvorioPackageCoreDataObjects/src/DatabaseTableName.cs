namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Table names for DatabaseTable. An empty name marks an object with no table of its own, which
    /// the data access layer skips.
    /// </summary>
    public static class DatabaseTableName
    {
        public const string NONE = "";
    }
}
