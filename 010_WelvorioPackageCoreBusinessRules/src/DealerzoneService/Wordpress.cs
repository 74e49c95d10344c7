namespace Welvorio.Package.Core.BusinessRules.DealerzoneService
{
    using System.CodeDom.Compiler;
    using System.Runtime.Serialization;

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), DataContract(Name="FacebookPostType", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.CommonUtilities")]
    public enum FacebookPostType
    {
        [EnumMember]
        None = 0,
        [EnumMember]
        WebsiteLink = 10,
        [EnumMember]
        Carousel = 20
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), DataContract(Name="FinanceTermPeriodType", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.CommonUtilities")]
    public enum FinanceTermPeriodType
    {
        [EnumMember]
        None = 0,
        [EnumMember]
        Day = 5,
        [EnumMember]
        Week = 10,
        [EnumMember]
        Fortnight = 20,
        [EnumMember]
        Month = 30,
        [EnumMember]
        Year = 40
    }
}
