namespace Welvorio.Package.Core.BusinessRules.Extensions.ListingAgent.OpenAPIs
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public enum BackgroundCheck
    {

        [System.Runtime.Serialization.EnumMember(Value = @"Unlinked")]
        Unlinked = 0,

        [System.Runtime.Serialization.EnumMember(Value = @"Unavailable")]
        Unavailable = 1,

        [System.Runtime.Serialization.EnumMember(Value = @"NotCurrent")]
        NotCurrent = 2,

        [System.Runtime.Serialization.EnumMember(Value = @"VirAdvisory")]
        VirAdvisory = 3,

        [System.Runtime.Serialization.EnumMember(Value = @"VirPassed")]
        VirPassed = 4,

        [System.Runtime.Serialization.EnumMember(Value = @"Advisory")]
        Advisory = 5,

        [System.Runtime.Serialization.EnumMember(Value = @"Passed")]
        Passed = 6,

        [System.Runtime.Serialization.EnumMember(Value = @"NotEligibleForPribeLiaPassed")]
        NotEligibleForPribeLiaPassed = 7,

    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public enum ListingStatusEnum
    {

        [System.Runtime.Serialization.EnumMember(Value = @"Registered")]
        Registered = 0,

        [System.Runtime.Serialization.EnumMember(Value = @"Active")]
        Active = 1,

        [System.Runtime.Serialization.EnumMember(Value = @"Ended")]
        Ended = 2,

        [System.Runtime.Serialization.EnumMember(Value = @"Reactivated")]
        Reactivated = 3,

        [System.Runtime.Serialization.EnumMember(Value = @"Failed")]
        Failed = 4,

        [System.Runtime.Serialization.EnumMember(Value = @"Breached")]
        Breached = 5,

        [System.Runtime.Serialization.EnumMember(Value = @"Waiting")]
        Waiting = 6,

        // Other names of the statuses above that the Dealerbase listing agent names.
        Live = Active,
        Scheduled = Reactivated,
        Draft = Registered,
        Pending = Waiting,
        InReview = Waiting,
        OnHold = Waiting,

    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public enum UnitOfMeasurementEnum
    {

        [System.Runtime.Serialization.EnumMember(Value = @"Km")]
        Km = 0,

        [System.Runtime.Serialization.EnumMember(Value = @"Mile")]
        Mile = 1,

        [System.Runtime.Serialization.EnumMember(Value = @"Meter")]
        Meter = 2,

        [System.Runtime.Serialization.EnumMember(Value = @"Imperial")]
        Imperial = 3,

        [System.Runtime.Serialization.EnumMember(Value = @"Litre")]
        Litre = 4,

        [System.Runtime.Serialization.EnumMember(Value = @"Kg")]
        Kg = 5,

        [System.Runtime.Serialization.EnumMember(Value = @"Lbs")]
        Lbs = 6,

    }
}
