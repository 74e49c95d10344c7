namespace Welvorio.Package.Core.BusinessRules.DealerzoneService
{
    using System;
    using System.CodeDom.Compiler;
    using System.Runtime.Serialization;

    /// <summary>
    /// This is a Flags enum with one bit per channel (1, 2, 4, 8), so values can be combined. For
    /// example, 3 means both PribeLia and Autotrader are disabled. Member order does not matter, but
    /// the numeric values form the serialized contract.
    /// </summary>
    [Flags, GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), DataContract(Name="DealbuilderExportConfig", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.CommonUtilities")]
    public enum DealbuilderExportConfig
    {
        [EnumMember]
        None = 0,
        [EnumMember]
        IsAutotraderDisabled = 2,
        [EnumMember]
        IsDealerWebsiteDisabled = 8,
        [EnumMember]
        IsNeedACarDisabled = 4,
        [EnumMember]
        IsPribeLiaDisabled = 1
    }
}
