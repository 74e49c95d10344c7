using System.Runtime.Serialization;

namespace Welvorio.Package.Core.DataObjects;

[DataContract(Namespace = DataContractDataConstants.Namespace)]
public enum SaleRecordType
{
    /// <summary>
    /// Sale is 0, so a record with no type set counts as a sale.
    /// </summary>
    [EnumMember]
    Sale = 0
    ,[EnumMember]
    Quote = 10
    ,[EnumMember]
    FinanceApp = 20,
    // Members that the business rules (010) name.
    Activity,
    Agreement,
    ExchangeOrder,
    Invoice,
    Lead,
    Load,
    Normal,
    Order,
    ReadyForLocalBnS,
    Reservation,
    Rollover,
    STK,
    SaleOrder,
    Trade,
    Unknown,
    // Members that the sale views (012) name.
    Prospect,
    // Other name of Quote that the quote's vehicle view (012 PassengerQuoteVehicles) names.
    Proposal = Quote
}
