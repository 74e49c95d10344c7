namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// These are stored codes. Zero is the default and means no status was recorded.
    /// </summary>
    public enum MaritalStatus
    {
        None = 0,
        Single = 1,
        Married = 2,
        DeFacto = 3,
        Separated = 4,
        Divorced = 5,
        Widowed = 6,
        // Members that the business rules (010) name.
        PreferNotToSay
    }
}
