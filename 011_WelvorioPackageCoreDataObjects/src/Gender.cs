namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// These are stored codes. Zero is the default and means no gender was recorded.
    /// </summary>
    public enum Gender
    {
        None = 0,
        Female = 1,
        Male = 2,
        Other = 3,
        // Members that the business rules (010) name.
        PreferNotToSay,
        NotSet = None,
        Unknown = None
    }
}
