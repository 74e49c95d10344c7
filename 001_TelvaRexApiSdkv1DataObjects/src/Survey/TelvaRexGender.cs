namespace TelvaRex.Api.Sdk.v1.DataObjects.Survey
{
    /// <summary>
    /// Zero is the default when no gender was given.
    /// </summary>
    public enum TelvaRexGender
    {
        Unspecified = 0,
        Female = 1,
        Male = 2,
        Other = 3,
        // Members that the business rules (010) name.
        PreferNoToAnswer = 4
    }
}
