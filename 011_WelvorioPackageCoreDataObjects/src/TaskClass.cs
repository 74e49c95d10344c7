namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Values go up in thousands with Other at 100000, leaving room for new classes.
    /// </summary>
    public enum TaskClass
    {
        Marketing = 1000,

        TelvaRex = 2000,

        Other = 100000,
        // Members that the business rules (010) name.
        All,
        Auto,
        ClientOnly,
        ServerOnly
    }

}
