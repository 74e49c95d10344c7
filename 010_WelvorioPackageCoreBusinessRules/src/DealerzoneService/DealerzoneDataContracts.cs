/*
 * Defines classes and enums that DataContractSerializer maps to and from the service's XML. Each
 * type is matched by the Name and Namespace in its DataContract attribute, and each property
 * marked DataMember is matched by its own name. When reading, the serializer creates instances
 * without running constructors and fills the marked properties. In classes that implement
 * IExtensibleDataObject, any element with no matching property is kept in ExtensionData and
 * written back when that same instance is serialized again. Derived contracts are accepted in
 * place of their bases through KnownType attributes, and enums travel as member names rather than
 * numbers.
 */
namespace Welvorio.Package.Core.BusinessRules.DealerzoneService {
    // Data contracts of the Dealerzone service that the generated proxy and its callers use and
    // that no file declared: written from their callers, with only the members they read and set.

    [System.Runtime.Serialization.DataContractAttribute(Name="DTOBase", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.Dtos")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DTOFinanceApplication))]
    public class DTOBase : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// The serializer fills this with elements it reads that match no declared member, and
        /// writes them back on the next serialization of the same object; it is not itself a data
        /// member. DTOBase declares no data members, so all of its content at this level lands
        /// here. The KnownType attribute on the class lets a DTOFinanceApplication element be read
        /// wherever DTOBase is the declared type.
        /// </summary>
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData { get; set; }
        
        /// <summary>
        /// Events are not data members, so subscribers are neither sent nor restored; on a freshly
        /// deserialized instance the backing delegate is null until code subscribes again.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Protected, so only DTOBase and its derived types can raise the event. Nothing in this
        /// class calls it, which means a derived setter must pass its own property name for a
        /// binding to refresh.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            // The null-conditional call reads the delegate once, so with no subscribers it does
            // nothing, and a handler removed on another thread between the check and the call does
            // not cause a NullReferenceException.
            this.PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
    
    /// <summary>
    /// Data members without an Order are written in ordinal name order, not declaration order:
    /// Container, ContentType, IsDirectory, LastModified, then the four Meta_ members, Name, Uri.
    /// Renaming a property renames its element, so the other side would no longer match it and
    /// would treat the element as unknown.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="DOAzureBlobResource", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.Dtos")]
    public class DOAzureBlobResource : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Container { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ContentType { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDirectory { get; set; }
        
        /// <summary>
        /// A non-nullable DateTime, so if the element is absent it stays DateTime.MinValue. Because
        /// EmitDefaultValue defaults to true, that MinValue is also written out when this object is
        /// sent.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime LastModified { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Meta_ResourceDealershipShortCode { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Meta_ResourceReference { get; set; }
        
        /// <summary>
        /// Enum values are read by member name. If the service sends a BlobMetaType name that the
        /// local enum lacks, deserialization of the whole message fails, not just this property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.BlobMetaType Meta_ResourceType { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Meta_ResourceTypeValue { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name { get; set; }
        
        /// <summary>
        /// A Uri is written as an xs:anyURI string; a null Uri is written as a nil element and read
        /// back as null.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Uri Uri { get; set; }
    }
    
    /// <summary>
    /// Written in the order Answer, IsElectricVehicleOnly, PremiumAddOnAmountRetail,
    /// PremiumAddOnAmountWholesale, QuestionText, QuestionType.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="DOProductOrderAddOnQuestion", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.Dtos")]
    public class DOProductOrderAddOnQuestion : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData { get; set; }
        
        /// <summary>
        /// PopulatedValueType has None = 0, No = 1 and Yes = 2. A question that was never answered
        /// therefore carries None, not No, and is sent as the name "None".
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.PopulatedValueType Answer { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsElectricVehicleOnly { get; set; }
        
        /// <summary>
        /// Both premium amounts default to 0 when the element is missing. A real zero premium and
        /// an absent value look the same once read.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal PremiumAddOnAmountRetail { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal PremiumAddOnAmountWholesale { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string QuestionText { get; set; }
        
        /// <summary>
        /// Sent as the member name, for example RoadsideAssistance rather than 100100, so renaming
        /// an enum member changes what the service receives.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.ProductOrderAdditionalQuestionType QuestionType { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="DOProductOrderAuthorizedProduct", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.Dtos")]
    public class DOProductOrderAuthorizedProduct : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData { get; set; }
        
        /// <summary>
        /// Null when the element is absent or nil, and an empty array when the service sends an
        /// empty list. Callers that loop over it must handle both cases.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOProductOrderOptionDetail[] AuthorizedOptions { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Id { get; set; }
        
        /// <summary>
        /// For example, ProductOrderTypes.MBI (numeric 30) goes on the wire as "MBI".
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.ProductOrderTypes ProductOrderType { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string QuoteReference { get; set; }
    }
    
    /// <summary>
    /// The two KnownType attributes let the serializer accept DOProductOrderLookupMci and
    /// DOProductOrderLookupMvi wherever this base is declared, identified by xsi:type. Another
    /// derived type would need its own KnownType here, or reading it fails.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="DOProductOrderLookupBase", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.Dtos")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DOProductOrderLookupMci))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DOProductOrderLookupMvi))]
    public class DOProductOrderLookupBase : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        /// <summary>
        /// The derived lookup types declare no ExtensionData of their own, so unknown elements in
        /// either derived type are kept in this inherited property.
        /// </summary>
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData { get; set; }
    }
    
    /// <summary>
    /// Ordinal ordering puts IncidentNumberLast12Months before IncidentNumberLast5Years, because
    /// '1' sorts before '5'. It also puts ParkingTypes before PaymentMethods, because 'r' sorts
    /// before 'y'.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="DOProductOrderLookupWrapper", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.Dtos")]
    public class DOProductOrderLookupWrapper : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DOLookupInternal[] Genders { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] LicenceCountries { get; set; }
        
        /// <summary>
        /// Declared as the derived Mvi type, so only a DOProductOrderLookupMvi, or a type derived
        /// from it, can be read into this member; an Mci element here would not bind.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderLookupMvi MviLookups { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DOLookupInternal[] PaymentMethods { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DOLookupInternal[] PaymentPeriods { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DOLookupInternal[] ParkingTypes { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DOLookupInternal[] VehicleIntendedUseTypes { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DOLookupInternal[] IncidentNumberLast12Months { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DOLookupInternal[] IncidentNumberLast5Years { get; set; }
    }
    
    /// <summary>
    /// On the wire these six strings are ordered AddressLine1, City, FirstName, LastName, Phone1,
    /// Suburb; the declaration order below has no effect.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="DOProductOrderNominee", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.Dtos")]
    public class DOProductOrderNominee : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AddressLine1 { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Phone1 { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FirstName { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LastName { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Suburb { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string City { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="DOProductOrderPolicyResult", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.Dtos")]
    public class DOProductOrderPolicyResult : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DeclinedReason { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DeclinedReasonUrl { get; set; }
        
        /// <summary>
        /// A plain bool, so a missing element reads as false, meaning not declined. In that case
        /// DeclinedReason and DeclinedReasonUrl stay null.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDeclined { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderQuotePriceMvi MviPricing { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PolicyNumber { get; set; }
        
        /// <summary>
        /// QuotePolicyReferral and Referral share a type but are separate elements: setting one
        /// leaves the other untouched, and QuotePolicyReferral is written first in ordinal order.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderQuotePolicyReferral QuotePolicyReferral { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderQuotePolicyReferral Referral { get; set; }
        
        /// <summary>
        /// A byte array is carried inline as base64. The same result can also carry
        /// PolicyDocumentUrl and the PolicyDocuments list, and nothing in this class keeps those
        /// three in step.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] PolicyDocumentBytes { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PolicyDocumentUrl { get; set; }
        
        /// <summary>
        /// The element type is the nested class below, which is why it is named here without the
        /// outer class.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DOProductOrderPolicyDocument[] PolicyDocuments { get; set; }
        
        /// <summary>
        /// The serializer matches this exact Name string, including the outer name and the dot.
        /// Renaming either C# class leaves the wire unchanged, but editing this string breaks
        /// matching.
        /// </summary>
        [System.Runtime.Serialization.DataContractAttribute(Name="DOProductOrderPolicyResult.DOProductOrderPolicyDocument", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.Dtos")]
        public class DOProductOrderPolicyDocument : object, System.Runtime.Serialization.IExtensibleDataObject {
            
            public System.Runtime.Serialization.ExtensionDataObject ExtensionData { get; set; }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public byte[] DocumentBytes { get; set; }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string DocumentUrl { get; set; }
            
            /// <summary>
            /// Sent by name; for example, DealerInvoice (20) goes out as "DealerInvoice". A value
            /// with no named member, such as 25, cannot be serialized.
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public Welvorio.Package.Core.BusinessRules.DealerzoneService.ProductOrderDocumentType DocumentType { get; set; }
        }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="DOProductOrderQuestionAnswer", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.Dtos")]
    public class DOProductOrderQuestionAnswer : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData { get; set; }
        
        /// <summary>
        /// ProductOrderMviMciAnswers is a Flags enum, so a combined value is written as a
        /// space-separated list of names. For example, Answer1 | Answer3 (1 + 4 = 5) becomes
        /// "Answer1 Answer3". A bit with no member, such as 256, makes serialization throw.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.ProductOrderMviMciAnswers AnswerType { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description { get; set; }
    }
    
    /// <summary>
    /// This class has no data members, so every element the service sends for it is kept in
    /// ExtensionData and written back unchanged if the instance is sent again. The Name string must
    /// stay exactly as written to keep matching.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="DOProtectaValidaton", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.Dtos")]
    public class DOProtectaValidaton : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="DOVehicleCheckBasic", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.Dtos")]
    public class DOVehicleCheckBasic : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EngineSize { get; set; }
        
        /// <summary>
        /// ErrorCode and ErrorMessage travel alongside the vehicle fields in the same object, so a
        /// caller has to inspect them to tell a failed lookup from an empty vehicle.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ErrorCode { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ErrorMessage { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FuelType { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Make { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Model { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Transmission { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Variant { get; set; }
        
        /// <summary>
        /// An int, so an absent year reads as 0.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Year { get; set; }
    }
    
    /// <summary>
    /// Members are ordered ordinally, starting AccountCreditLimit, CanSendApiEmails, CanSendApiSms,
    /// CurrentAccountCredit, DealershipSettings, then the Ftp and Has members, and ending with
    /// TradingName.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="DTOAccountSettings", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.Dtos")]
    public class DTOAccountSettings : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CanSendApiEmails { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CanSendApiSms { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DTODealershipSettings[] DealershipSettings { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FtpUsername { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FtpPassword { get; set; }
        
        /// <summary>
        /// CurrentAccountCredit and AccountCreditLimit are independent auto-properties that default
        /// to 0. This class does not compare or relate them.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal CurrentAccountCredit { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal AccountCreditLimit { get; set; }
        
        /// <summary>
        /// Defaults to 0 when the element is absent.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MarketingMaxDailyCorrespondence { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasAdvertising { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasAutoAttendant { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasBigData { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasCarCheck { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasImportGenie { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasInsurance { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasMarketing { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasTotal360 { get; set; }
        
        /// <summary>
        /// Reads as false when the element is absent, the same as an explicit false.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsOnStopCredit { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LegalName { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TradingName { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="DTOCampaignConfiguration", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.Dtos")]
    public class DTOCampaignConfiguration : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData { get; set; }
        
        /// <summary>
        /// A single string that is passed through as sent; this class neither splits nor validates
        /// it.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MarketingBccAddresses { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="DTOContact", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.Dtos")]
    public class DTOContact : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        /// <summary>
        /// Like DOProtectaValidaton, this class declares no data members, so its whole payload
        /// lives in ExtensionData. DTOCustomer below works the same way.
        /// </summary>
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="DTOCustomer", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.Dtos")]
    public class DTOCustomer : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="DTOMc3AccountData", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.Dtos")]
    public class DTOMc3AccountData : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData { get; set; }
        
        /// <summary>
        /// Written in the order EncryptedConnectionString, then EncryptionKey; both are plain
        /// strings carried as they are.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EncryptedConnectionString { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EncryptionKey { get; set; }
    }
    
    /// <summary>
    /// Written in the order Make, Model, NztaTraderNumber, Plate, TransactionDate, Variant,
    /// VehicleYear.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="DTOMr13cTransaction", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.Dtos")]
    public class DTOMr13cTransaction : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Make { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Model { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NztaTraderNumber { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Plate { get; set; }
        
        /// <summary>
        /// DataContractSerializer keeps DateTimeKind in the text: "Z" for Utc, an offset for Local,
        /// and no suffix for Unspecified. The Kind of the value that is set therefore affects how
        /// the service reads it.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime TransactionDate { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Variant { get; set; }
        
        /// <summary>
        /// Defaults to 0 when the element is absent.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int VehicleYear { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="DTOOpportunityActivity", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.Dtos")]
    public class DTOOpportunityActivity : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        /// <summary>
        /// This class has no data members, so its payload is kept only in ExtensionData.
        /// </summary>
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData { get; set; }
    }
    
    /// <summary>
    /// Most option groups are arrays, but GAP_Option and MVI_Option are single objects. Ordinal
    /// order puts VAPs before VehicleUsage, because 'A' sorts before 'e'.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="DTOProductOrderOptionDetail", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.Dtos")]
    public class DTOProductOrderOptionDetail : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOProductOrderOption_CCI[] CCI_Options { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOProductOrderOption_GAP GAP_Option { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOProductOrderOption_LPI[] LPI_Options { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOProductOrderOption_MBI[] MBI_Options { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOProductOrderOption_Simple MVI_Option { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOProductOrderOption_PPI[] PPI_Options { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int VAPs { get; set; }
        
        /// <summary>
        /// A plain int rather than an enum, so any number passes through unchecked.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int VehicleUsage { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="DTOProductOrderOption_CCI", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.Dtos")]
    public class DTOProductOrderOption_CCI : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData { get; set; }
        
        /// <summary>
        /// Each element is a DTOProductOrderOption_CCI_Pricing, whose base members come first on
        /// the wire, followed by JointFactor.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOProductOrderOption_CCI_Pricing[] Pricing { get; set; }
        
        /// <summary>
        /// Each member's number equals its month count; for example, Months24 = 24 is sent as
        /// "Months24". A cast value outside 0 to 84, such as (ProductOrderPricingTermTypes)85, has
        /// no name, so serialization throws.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.ProductOrderPricingTermTypes Term { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="DTOReport", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.Dtos")]
    public class DTOReport : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PlateVin { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RegistrationUrl { get; set; }
        
        /// <summary>
        /// The report is carried inline as base64, so the whole report is held in memory.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] ReportData { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServiceName { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.ServiceType ServiceType { get; set; }
        
        /// <summary>
        /// Mr13cResultType.Error is 0, so a status that is absent, or a DTOReport that was never
        /// filled, reads as Error rather than Success.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.Mr13cResultType Status { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StatusMessage { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="DTOSale", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.Dtos")]
    public class DTOSale : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        /// <summary>
        /// This class has no data members; the same applies to DTOSasToken,
        /// DTOTelvaRexDealerTokenRequest, DTOTelvaRexSasToken, DTOTradeIn and DTOVehicle below.
        /// </summary>
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="DTOSasToken", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.Dtos")]
    public class DTOSasToken : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="DTOTelvaRexDealerTokenRequest", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.Dtos")]
    public class DTOTelvaRexDealerTokenRequest : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="DTOTelvaRexSasToken", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.Dtos")]
    public class DTOTelvaRexSasToken : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="DTOTradeIn", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.Dtos")]
    public class DTOTradeIn : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="DTOVehicle", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.Dtos")]
    public class DTOVehicle : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="DTOVehicleCheckPrice", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.Dtos")]
    public class DTOVehicleCheckPrice : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData { get; set; }
        
        /// <summary>
        /// A string that is passed through as sent; this class does no price formatting or parsing.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PriceDisplay { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServiceName { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.ServiceType ServiceType { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="DTOVehicleCheckReport", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.Dtos")]
    public class DTOVehicleCheckReport : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ArchivedReference { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CreatedByFullName { get; set; }
        
        /// <summary>
        /// Stays DateTime.MinValue if the element is absent.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime CreatedDate { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReportReference { get; set; }
        
        /// <summary>
        /// ReportType and ReportTypeName are separate members that are set independently, so they
        /// can disagree if one is changed without the other.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.ServiceType ReportType { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReportTypeName { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="SamInvoice", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.Dtos")]
    public class SamInvoice : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        /// <summary>
        /// This class has no data members, and neither has SamInvoiceLine below; their content
        /// survives only in ExtensionData.
        /// </summary>
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="SamInvoiceLine", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.Dtos")]
    public class SamInvoiceLine : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData { get; set; }
    }
    
    /// <summary>
    /// This class adds no members of its own, so only its xsi:type distinguishes it from the base
    /// on the wire.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="DOProductOrderLookupMci", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.Dtos")]
    public class DOProductOrderLookupMci : DOProductOrderLookupBase {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="DOProductOrderLookupMvi", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.Dtos")]
    public class DOProductOrderLookupMvi : DOProductOrderLookupBase {
        
        /// <summary>
        /// Base members are written first (the base declares none), then these in ordinal order:
        /// GaragingAreas, GeneralQuestions, GeneralQuestionsAnswers, LicenceClasses, LicenceYears.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] GaragingAreas { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] GeneralQuestions { get; set; }
        
        /// <summary>
        /// Nothing here pairs GeneralQuestionsAnswers with GeneralQuestions by index; the two
        /// arrays are read independently.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderQuestionAnswer[] GeneralQuestionsAnswers { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] LicenceClasses { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] LicenceYears { get; set; }
    }
    
    /// <summary>
    /// IsReference=true makes the serializer give each instance an id and write later occurrences
    /// as references to it, so an object that appears twice is serialized once. A derived type's
    /// IsReference must match its base's, or the serializer throws InvalidDataContractException.
    /// This contract's namespace is DataObjects, not DataObjects.Dtos.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="DTOFile2", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects", IsReference=true)]
    public class DTOFile2 : DOBase {
        
        /// <summary>
        /// The file content travels inline as base64 in the message.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] FileData { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FileName { get; set; }
    }
    
    /// <summary>
    /// Inherited members are written first, in the base contract's namespace, followed by
    /// JointFactor in this DataObjects.ProductOrder namespace.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="DTOProductOrderOption_CCI_Pricing", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.ProductOrder")]
    public class DTOProductOrderOption_CCI_Pricing : DTOProductOrderPricingPercent {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal JointFactor { get; set; }
    }
    
    /// <summary>
    /// This enum has only None (0), so that is the only value that can be sent, and any other name
    /// from the service fails deserialization.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="MarketingImagesColorTheme", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.CommonUtilities")]
    public enum MarketingImagesColorTheme : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="OdometerReadingUnit", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.CommonUtilities")]
    public enum OdometerReadingUnit : int {
        
        /// <summary>
        /// Sent by name, for example "Kilometer" for 10. The default of 0 is None, so an unset unit
        /// stays distinct from each real unit.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Kilometer = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Mile = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Hour = 30,
    }
    
    /// <summary>
    /// A three-state answer in which 0 means not set, unlike a bool, whose default would silently
    /// read as "no".
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="PopulatedValueType", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.CommonUtilities")]
    public enum PopulatedValueType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        No = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Yes = 2,
    }
    
    /// <summary>
    /// As with MarketingImagesColorTheme, only the value 0 round-trips; this holds for each enum
    /// below that declares only None.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="PribeLiaProductBillingType", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.CommonUtilities")]
    public enum PribeLiaProductBillingType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="ProductOrderCustomerType", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.CommonUtilities")]
    public enum ProductOrderCustomerType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="ProductOrderExportStatus", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.CommonUtilities")]
    public enum ProductOrderExportStatus : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="ProductOrderMviPaymentType", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.CommonUtilities")]
    public enum ProductOrderMviPaymentType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="ProductOrderSecurityType", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.CommonUtilities")]
    public enum ProductOrderSecurityType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="ProductOrderVehiclePurpose", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.CommonUtilities")]
    public enum ProductOrderVehiclePurpose : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="SaleStatus", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.CommonUtilities")]
    public enum SaleStatus : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="SaleType", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.CommonUtilities")]
    public enum SaleType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
    }
    
    /// <summary>
    /// Only None (0) and OR (1) have names; a cast value such as (SearchOperator)2 cannot be
    /// serialized, and the enum is not Flags, so values cannot be combined.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="SearchOperator", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.CommonUtilities")]
    public enum SearchOperator : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OR = 1,
    }
    
    /// <summary>
    /// Only None is named here, so a UrlShortnerService value received under any other name fails
    /// deserialization.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="UrlShortnerService", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.CommonUtilities")]
    public enum UrlShortnerService : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
    }
}
