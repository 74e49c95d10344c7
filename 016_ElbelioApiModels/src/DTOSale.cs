/*
 * Holds the data of a DTOSale as nullable scalar properties, nested DTO objects and lists, each
 * bound to a fixed camelCase JSON key by a Newtonsoft.Json JsonProperty attribute. No member
 * computes or checks anything. Every value, including the many summary amounts, is worked out by
 * the caller or read from JSON, and is only held here. Json.NET fills an instance through the
 * parameterless constructor and then the property setters. Code can instead use the long
 * constructor, which copies each argument into the property of the same name. Null is the only
 * signal for "not supplied", and nothing keeps paired members in agreement.
 */
namespace Elbelio.Api.Models
{
    using Newtonsoft.Json;
    using System;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// A plain mutable container made only of public auto-properties, with no methods, validation
    /// or private state of its own. Any caller can set any member at any time. With Json.NET
    /// defaults, a property whose key is missing from the input keeps null. On output, every null
    /// property is still written as a key with a null value unless the serializer settings say
    /// otherwise. Json.NET matches an exact key first and then falls back to a case-insensitive
    /// match, so "SaleNo" in input would also land in SaleNo.
    /// </summary>
    public class DTOSale
    {
        /// <summary>
        /// Initializes a new instance of the DTOSale class.
        /// </summary>
        public DTOSale() { }

        /// <summary>
        /// Initializes a new instance of the DTOSale class.
        /// </summary>
        public DTOSale(string opportunityId = default(string), Guid? createdById = default(Guid?), Guid? modifiedById = default(Guid?), DateTime? createdDate = default(DateTime?), DateTime? modifiedDate = default(DateTime?), string vehicleCustomer = default(string), string vehicleSale = default(string), string vehiclePurchase = default(string), string busManagerId = default(string), int? saleStatusEnum = default(int?), int? saleTypeEnum = default(int?), string companyId = default(string), string salesPersonId = default(string), string referralMethodId = default(string), DateTime? saleDate = default(DateTime?), DateTime? accDate = default(DateTime?), DateTime? settleDate = default(DateTime?), int? profitMode = default(int?), int? moneyOutMode = default(int?), double? comBonus = default(double?), bool? insDealer = default(bool?), string insCompanyId = default(string), string insBranch = default(string), string insPolicyDesc = default(string), string insCoverDesc = default(string), DateTime? insExpiryDate = default(DateTime?), double? payment1Amount = default(double?), double? payment2Amount = default(double?), double? payment3Amount = default(double?), double? payment4Amount = default(double?), int? deliveryStatusEnum = default(int?), string delItems = default(string), string delComment = default(string), Guid? delStartById = default(Guid?), DateTime? delStartDate = default(DateTime?), string delEndBy = default(string), DateTime? delEndDate = default(DateTime?), int? workflowStatusEnum = default(int?), int? financeWorkflowStatusEnum = default(int?), string friendlyExternalSystemId = default(string), DateTime? saleDay = default(DateTime?), string salesPersonReference = default(string), string deliveryStartByReference = default(string), string deliveryEndByReference = default(string), string exportCaption = default(string), double? tradeInAmountTemp = default(double?), double? encumbranceAmountTemp = default(double?), DateTime? effectiveAccountingDate = default(DateTime?), string name = default(string), string reference = default(string), string comment = default(string), string description = default(string), string purchaseSupplierNameOrTrade = default(string), bool? uninvitedDirectSale = default(bool?), DTOSaleFinanceSummary financeSummary = default(DTOSaleFinanceSummary), DTOSaleDorsaFenSummary dorsaFenSummary = default(DTOSaleDorsaFenSummary), DTOSigningRequestSummary signingRequest = default(DTOSigningRequestSummary), IList<DTOVehicleSale> vehiclesSold = default(IList<DTOVehicleSale>), IList<DTOVehicleSale> vehiclesPurchased = default(IList<DTOVehicleSale>), IList<DTOVehicleSale> vehiclesRemoved = default(IList<DTOVehicleSale>), IList<DTOContactResult> customers = default(IList<DTOContactResult>), DTOOpportunityResult opportunity = default(DTOOpportunityResult), DTOContactResult createdBy = default(DTOContactResult), DTOContactResult modifiedBy = default(DTOContactResult), DTOContactResult deliveryStartBy = default(DTOContactResult), DTOContactResult deliveryEndBy = default(DTOContactResult), DTOLookupInternal workflowStatus = default(DTOLookupInternal), DTOLookupInternal financeWorkflowStatus = default(DTOLookupInternal), DTOContactResult company = default(DTOContactResult), DTOContactResult salesPerson = default(DTOContactResult), DTOContactResult busManager = default(DTOContactResult), DTOLookupInternal saleStatus = default(DTOLookupInternal), DTOLookupInternal saleType = default(DTOLookupInternal), DTOLookupInternal deliveryStatus = default(DTOLookupInternal), DTOLookupExternal referralMethod = default(DTOLookupExternal), DTOLookupExternal externalSystemStatus = default(DTOLookupExternal), IList<Guid?> deliveryItemIds = default(IList<Guid?>), IList<DTOLookupExternal> deliveryItems = default(IList<DTOLookupExternal>), string caption = default(string), Guid? saleId = default(Guid?), int? saleNo = default(int?), int? recordTypeEnum = default(int?), string recordType = default(string), double? salePaymentsTotalAmount = default(double?), double? summarySaleAmount = default(double?), double? summarySaleTaxAmount = default(double?), double? summarySaleWritebackAmount = default(double?), double? summarySaleWritebackTaxAmount = default(double?), double? summaryPurchaseAmount = default(double?), double? summaryPurchaseTaxAmount = default(double?), double? summaryPurchaseWritebackAmount = default(double?), double? summaryPurchaseWritebackTaxAmount = default(double?), double? summaryPurchaseFee1Amount = default(double?), double? summaryPurchaseFee1TaxAmount = default(double?), double? summaryWritebackBalanceAmount = default(double?), double? summaryProductAmount = default(double?), double? summaryProductTaxAmount = default(double?), double? summaryProductPurchaseAmount = default(double?), double? summaryProductPurchaseTaxAmount = default(double?), double? summaryProductProfitAmount = default(double?), double? summaryPaymentInsuranceAmount = default(double?), double? summaryPaymentInsuranceTaxAmount = default(double?), double? summaryPaymentInsurancePurchaseAmount = default(double?), double? summaryPaymentInsurancePurchaseTaxAmount = default(double?), double? summaryPaymentInsuranceCommissionAmount = default(double?), double? summaryPaymentInsuranceCommissionTaxAmount = default(double?), double? summaryPaymentInsuranceProfitAmount = default(double?), double? summaryEquityInsuranceAmount = default(double?), double? summaryEquityInsuranceTaxAmount = default(double?), double? summaryEquityInsurancePurchaseAmount = default(double?), double? summaryEquityInsurancePurchaseTaxAmount = default(double?), double? summaryEquityInsuranceCommissionAmount = default(double?), double? summaryEquityInsuranceCommissionTaxAmount = default(double?), double? summaryEquityInsuranceProfitAmount = default(double?), double? summaryVehicleRegistrationAmount = default(double?), double? summaryVehicleRegistrationTaxAmount = default(double?), double? summaryVehicleRegistrationPurchaseAmount = default(double?), double? summaryVehicleRegistrationPurchaseTaxAmount = default(double?), double? summaryVehicleRegistrationProfitAmount = default(double?), double? summaryVehicleInsuranceAmount = default(double?), double? summaryVehicleInsuranceTaxAmount = default(double?), double? summaryVehicleInsurancePurchaseAmount = default(double?), double? summaryVehicleInsurancePurchaseTaxAmount = default(double?), double? summaryVehicleInsuranceProfitAmount = default(double?), double? summaryBreakdownInsuranceAmount = default(double?), double? summaryBreakdownInsuranceTaxAmount = default(double?), double? summaryBreakdownInsurancePurchaseAmount = default(double?), double? summaryBreakdownInsurancePurchaseTaxAmount = default(double?), double? summaryBreakdownInsuranceProfitAmount = default(double?), double? summaryVehicleServicePlanAmount = default(double?), double? summaryVehicleServicePlanTaxAmount = default(double?), double? summaryVehicleServicePlanPurchaseAmount = default(double?), double? summaryVehicleServicePlanPurchaseTaxAmount = default(double?), double? summaryVehicleServicePlanProfitAmount = default(double?), double? summaryPaymentDODAmount = default(double?), double? summaryPaymentDODTaxAmount = default(double?), double? summaryPaymentDOSAmount = default(double?), double? summaryPaymentDOSTaxAmount = default(double?), double? summaryPaymentOtherAmount = default(double?), double? summaryPaymentOtherTaxAmount = default(double?), double? summaryFinanceAmount = default(double?), double? summarySaleVehiclesSoldAmount = default(double?), double? summarySaleSubTotalAmount = default(double?), double? summarySaleNetTradeInsAmount = default(double?), double? summaryBalanceNetPrice = default(double?), double? summaryBalanceCashInstallments = default(double?), double? summaryBalanceUnallocated = default(double?), double? summaryFinanceOutstandingAmount = default(double?), double? summaryFinanceTotal = default(double?), double? summaryFinanceInterest = default(double?), double? summaryAdminFeeAmount = default(double?), double? summaryFinanceCost = default(double?), double? summaryRepaymentWeek = default(double?), double? summaryRepaymentWeek48 = default(double?), double? summaryRepaymentFortnight = default(double?), double? summaryRepaymentMonth = default(double?), double? summaryProfitCostEstAmount = default(double?), double? summaryProfitCostEstTaxAmount = default(double?), double? summaryProfitCostSecRegAmount = default(double?), double? summaryProfitCostSecRegTaxAmount = default(double?), double? summaryProfitAdminAmount = default(double?), double? summaryProfitAdminTaxAmount = default(double?), double? summaryProfitFinTermAmount = default(double?), double? summaryProfitFinTermTaxAmount = default(double?), Guid? id = default(Guid?))
        {
            // Every parameter defaults to null, so callers pass only the members they know, by
            // name. For example, new DTOSale(saleNo: 42, name: "A") sets SaleNo to 42 and Name to
            // "A" and leaves every other member null. Each line is a plain copy with no null
            // check, trimming or conversion. The lines touch independent auto-properties, so their
            // order has no effect. Adding a parameter anywhere but at the end shifts every
            // positional caller, which named arguments avoid.
            OpportunityId = opportunityId;
            // CreatedById and ModifiedById are Guid?, while several contact ids further down are
            // strings. A caller must supply each id in the type its parameter declares, because no
            // conversion between text and Guid happens anywhere in this class.
            CreatedById = createdById;
            ModifiedById = modifiedById;
            CreatedDate = createdDate;
            ModifiedDate = modifiedDate;
            // The three stock-related ids are kept as raw strings and stored without any format
            // check. Nothing here ties them to the VehiclesSold, VehiclesPurchased or
            // VehiclesRemoved lists assigned further down.
            VehicleCustomer = vehicleCustomer;
            VehicleSale = vehicleSale;
            VehiclePurchase = vehiclePurchase;
            // BusManagerId is the text id, while BusManager, assigned later from busManager, is
            // the full contact object. The two are set independently, so one may be null while the
            // other is filled, or they may even name different contacts.
            BusManagerId = busManagerId;
            // SaleStatusEnum and SaleTypeEnum hold bare int codes. The class defines no enum type
            // and no list of allowed values, so any int, negative ones included, is accepted.
            // Their readable counterparts, SaleStatus and SaleType, are separate lookup objects
            // and are never derived from these codes.
            SaleStatusEnum = saleStatusEnum;
            SaleTypeEnum = saleTypeEnum;
            // CompanyId, SalesPersonId and ReferralMethodId are text ids that sit beside the
            // Company, SalesPerson and ReferralMethod objects assigned later. Both forms can
            // travel together in one instance, and nothing checks that they agree.
            CompanyId = companyId;
            SalesPersonId = salesPersonId;
            ReferralMethodId = referralMethodId;
            // The three dates are copied as given, with no check that AccDate or SettleDate falls
            // on or after SaleDate. When the values come through Json.NET, the DateTimeKind of
            // each one depends on the serializer's date handling settings and on whether the
            // incoming text carries a zone.
            SaleDate = saleDate;
            AccDate = accDate;
            SettleDate = settleDate;
            // ProfitMode and MoneyOutMode are int codes with no names and no range check in this
            // class. Null, 0 and any other int all pass through alike, so code that branches on
            // them must handle the values it does not expect.
            ProfitMode = profitMode;
            MoneyOutMode = moneyOutMode;
            // ComBonus is a double?, so fractional amounts survive, but binary floating point
            // cannot hold most decimal fractions exactly. For example, 0.1 + 0.2 gives
            // 0.30000000000000004. Round the amounts, or compare them with a tolerance, when a
            // total built from them is checked against another figure.
            ComBonus = comBonus;
            // InsDealer is a three-state flag: true, false, or null when the value was not sent.
            // Code reading it must decide what null means, because a value with HasValue false is
            // not the same as false.
            InsDealer = insDealer;
            // The insurance text fields and InsExpiryDate have no link to InsDealer. A caller may
            // set them while InsDealer is false or null, and this class stores them anyway.
            InsCompanyId = insCompanyId;
            InsBranch = insBranch;
            InsPolicyDesc = insPolicyDesc;
            InsCoverDesc = insCoverDesc;
            InsExpiryDate = insExpiryDate;
            // Payments use four fixed slots rather than a list, so a fifth payment has no member
            // to go into. A slot left null is distinct from a slot holding 0.
            // SalePaymentsTotalAmount, assigned further down, is not summed from these four: with
            // 100, 50, null and null here, the total is still whatever the caller passed.
            Payment1Amount = payment1Amount;
            Payment2Amount = payment2Amount;
            Payment3Amount = payment3Amount;
            Payment4Amount = payment4Amount;
            // DeliveryStatusEnum is the int code for the delivery state. The DeliveryStatus lookup
            // object is assigned separately later. Code that needs a display name must read that
            // object, and code that filters can use this code, but the two may disagree.
            DeliveryStatusEnum = deliveryStatusEnum;
            // DelItems is a single string, while DeliveryItemIds and DeliveryItems below hold list
            // forms. The three are assigned independently, and DelItems is never parsed into the
            // lists.
            DelItems = delItems;
            DelComment = delComment;
            // Delivery start is held as DelStartById (Guid?) plus DelStartDate, but delivery end
            // as DelEndBy (string) plus DelEndDate. Code that compares or copies the two "by"
            // members must convert between Guid and text explicitly.
            DelStartById = delStartById;
            DelStartDate = delStartDate;
            DelEndBy = delEndBy;
            DelEndDate = delEndDate;
            // Both workflow codes are bare ints. Their lookup objects, WorkflowStatus and
            // FinanceWorkflowStatus, come from separate arguments later and are not computed from
            // these codes.
            WorkflowStatusEnum = workflowStatusEnum;
            FinanceWorkflowStatusEnum = financeWorkflowStatusEnum;
            // FriendlyExternalSystemId is free text. Nothing here relates it to
            // ExternalSystemStatus, which is a separate lookup object assigned further down.
            FriendlyExternalSystemId = friendlyExternalSystemId;
            // SaleDay is a full DateTime? like SaleDate. It is not truncated to midnight here, so
            // any time part sent by the caller is kept.
            SaleDay = saleDay;
            // The three reference strings stand beside the SalesPerson, DeliveryStartBy and
            // DeliveryEndBy contact objects. Each is copied on its own, so a reference may be
            // present while its object is null, or the other way round.
            SalesPersonReference = salesPersonReference;
            DeliveryStartByReference = deliveryStartByReference;
            DeliveryEndByReference = deliveryEndByReference;
            // ExportCaption, Caption and Name are three separate strings, and none is derived from
            // another in this class.
            ExportCaption = exportCaption;
            // The two Temp amounts are stored doubles like every other amount here. Nothing in
            // this class folds them into any summary total or balance.
            TradeInAmountTemp = tradeInAmountTemp;
            EncumbranceAmountTemp = encumbranceAmountTemp;
            // EffectiveAccountingDate is independent of AccDate. Both are copied as passed, and
            // this class never picks one over the other.
            EffectiveAccountingDate = effectiveAccountingDate;
            // Name, Reference, Comment and Description accept any string or null, with no length
            // limit or trimming. Json.NET escapes them on output, so quotes and line breaks inside
            // survive a round trip.
            Name = name;
            Reference = reference;
            Comment = comment;
            Description = description;
            // PurchaseSupplierNameOrTrade is one text field, not split into separate parts. A
            // reader gets back exactly the single string that was stored.
            PurchaseSupplierNameOrTrade = purchaseSupplierNameOrTrade;
            // UninvitedDirectSale is another three-state bool?, where null means the value was not
            // set rather than false.
            UninvitedDirectSale = uninvitedDirectSale;
            // The three nested summaries are held by reference, because the constructor stores the
            // object passed in. Later changes the caller makes to that object therefore show
            // through this instance. Null leaves the summary absent. When reading JSON, Json.NET
            // creates a new instance of the declared type for each nested object in the input.
            FinanceSummary = financeSummary;
            DorsaFenSummary = dorsaFenSummary;
            SigningRequest = signingRequest;
            // Lists are stored as the same object the caller passed, not copied. Adding to the
            // caller's list after construction also changes VehiclesSold, and two DTOSale
            // instances built from one list share it. Null means no list was given. Check for null
            // before iterating, because a foreach over a null VehiclesSold throws
            // NullReferenceException.
            VehiclesSold = vehiclesSold;
            // VehiclesPurchased and VehiclesRemoved share the DTOVehicleSale element type with
            // VehiclesSold. Which list a vehicle goes into is the caller's choice, and nothing
            // here stops the same object from appearing in more than one list.
            VehiclesPurchased = vehiclesPurchased;
            VehiclesRemoved = vehiclesRemoved;
            // Customers has no ordering or uniqueness rule here. A contact added twice stays in
            // the list twice.
            Customers = customers;
            // Opportunity is the full object, while OpportunityId, assigned first, is its text id.
            // Either may be null without the other, and they are never compared.
            Opportunity = opportunity;
            // The CreatedBy and ModifiedBy objects sit beside the CreatedById and ModifiedById
            // Guids assigned at the top. Setting one form does not set the other.
            CreatedBy = createdBy;
            ModifiedBy = modifiedBy;
            // DeliveryStartBy and DeliveryEndBy pair with DelStartById and DelEndBy, and also with
            // the two delivery reference strings. The constructor keeps all of these apart.
            DeliveryStartBy = deliveryStartBy;
            DeliveryEndBy = deliveryEndBy;
            // WorkflowStatus and FinanceWorkflowStatus are the lookup objects for the two
            // workflows. A mismatch between WorkflowStatusEnum and WorkflowStatus passes through
            // unchanged, so any consistency check must be done by whoever builds or reads the DTO.
            WorkflowStatus = workflowStatus;
            FinanceWorkflowStatus = financeWorkflowStatus;
            // Company, SalesPerson and BusManager are contact objects paired with CompanyId,
            // SalesPersonId and BusManagerId. The id strings stay as given even if these objects
            // carry different ids.
            Company = company;
            SalesPerson = salesPerson;
            BusManager = busManager;
            // SaleStatus, SaleType and DeliveryStatus are internal lookup objects, and the int
            // codes set earlier are not filled from them. For example, SaleStatusEnum 3 alongside
            // a SaleStatus object for some other entry is stored exactly as passed.
            SaleStatus = saleStatus;
            SaleType = saleType;
            DeliveryStatus = deliveryStatus;
            // ReferralMethod and ExternalSystemStatus use the external lookup type, unlike the
            // internal lookups just above. ReferralMethodId holds a text id for the first, and
            // nothing ties the id to the object.
            ReferralMethod = referralMethod;
            ExternalSystemStatus = externalSystemStatus;
            // DeliveryItemIds is a list of nullable Guids, so a JSON array such as [null] is
            // accepted and yields one null element. It is stored by reference like the other
            // lists.
            DeliveryItemIds = deliveryItemIds;
            // DeliveryItems holds lookup objects and is assigned independently of DeliveryItemIds.
            // The two lists need not have the same count or order.
            DeliveryItems = deliveryItems;
            // Caption is copied as given and is not built from Name, Reference or SaleNo.
            Caption = caption;
            // SaleId and Id are both Guid? but come from separate parameters, with id being the
            // last. This class requires neither to be non-null, and does not require them to
            // match.
            SaleId = saleId;
            // SaleNo is an int?, so it cannot hold values above 2147483647. Json.NET fails to
            // deserialize a larger JSON number into this property rather than wrapping it.
            SaleNo = saleNo;
            // RecordTypeEnum is an int and RecordType a string. They are copied independently, and
            // no mapping between them exists here.
            RecordTypeEnum = recordTypeEnum;
            RecordType = recordType;
            // SalePaymentsTotalAmount is stored as supplied. It is not computed from
            // Payment1Amount through Payment4Amount.
            SalePaymentsTotalAmount = salePaymentsTotalAmount;
            // From here on, the summary amounts are figures computed elsewhere and supplied by the
            // caller. For example, SummarySaleAmount 1000 and SummarySaleTaxAmount 150 are held as
            // two numbers, and no gross of 1150 is formed anywhere in this class. Changing one
            // amount through its setter leaves every related figure as it was.
            SummarySaleAmount = summarySaleAmount;
            SummarySaleTaxAmount = summarySaleTaxAmount;
            SummarySaleWritebackAmount = summarySaleWritebackAmount;
            SummarySaleWritebackTaxAmount = summarySaleWritebackTaxAmount;
            // Purchase amounts follow the same amount-and-tax pattern as the sale amounts. Each
            // pair comes from two separate arguments, and the tax value is never derived from the
            // base amount here.
            SummaryPurchaseAmount = summaryPurchaseAmount;
            SummaryPurchaseTaxAmount = summaryPurchaseTaxAmount;
            SummaryPurchaseWritebackAmount = summaryPurchaseWritebackAmount;
            SummaryPurchaseWritebackTaxAmount = summaryPurchaseWritebackTaxAmount;
            // Fee1 has only an amount and a tax value. It has no purchase or profit counterpart in
            // this class.
            SummaryPurchaseFee1Amount = summaryPurchaseFee1Amount;
            SummaryPurchaseFee1TaxAmount = summaryPurchaseFee1TaxAmount;
            // SummaryWritebackBalanceAmount is a stored figure, not calculated from the sale and
            // purchase writeback amounts above. If those change, the caller must supply a new
            // balance as well.
            SummaryWritebackBalanceAmount = summaryWritebackBalanceAmount;
            // Product figures come as amount, tax, purchase, purchase tax and profit, and the
            // profit is stored as passed. For example, an amount of 500 and a purchase of 300 with
            // a null profit argument leave SummaryProductProfitAmount null, not 200.
            SummaryProductAmount = summaryProductAmount;
            SummaryProductTaxAmount = summaryProductTaxAmount;
            SummaryProductPurchaseAmount = summaryProductPurchaseAmount;
            SummaryProductPurchaseTaxAmount = summaryProductPurchaseTaxAmount;
            SummaryProductProfitAmount = summaryProductProfitAmount;
            // The payment insurance group adds a commission and a commission tax to the usual five
            // figures, making seven members in all. Each is copied independently.
            SummaryPaymentInsuranceAmount = summaryPaymentInsuranceAmount;
            SummaryPaymentInsuranceTaxAmount = summaryPaymentInsuranceTaxAmount;
            SummaryPaymentInsurancePurchaseAmount = summaryPaymentInsurancePurchaseAmount;
            SummaryPaymentInsurancePurchaseTaxAmount = summaryPaymentInsurancePurchaseTaxAmount;
            SummaryPaymentInsuranceCommissionAmount = summaryPaymentInsuranceCommissionAmount;
            SummaryPaymentInsuranceCommissionTaxAmount = summaryPaymentInsuranceCommissionTaxAmount;
            SummaryPaymentInsuranceProfitAmount = summaryPaymentInsuranceProfitAmount;
            // The equity insurance group uses the same seven-member layout as payment insurance.
            // No value is shared or copied between the two groups.
            SummaryEquityInsuranceAmount = summaryEquityInsuranceAmount;
            SummaryEquityInsuranceTaxAmount = summaryEquityInsuranceTaxAmount;
            SummaryEquityInsurancePurchaseAmount = summaryEquityInsurancePurchaseAmount;
            SummaryEquityInsurancePurchaseTaxAmount = summaryEquityInsurancePurchaseTaxAmount;
            SummaryEquityInsuranceCommissionAmount = summaryEquityInsuranceCommissionAmount;
            SummaryEquityInsuranceCommissionTaxAmount = summaryEquityInsuranceCommissionTaxAmount;
            SummaryEquityInsuranceProfitAmount = summaryEquityInsuranceProfitAmount;
            // The vehicle registration, vehicle insurance, breakdown insurance and vehicle service
            // plan groups each carry five members: amount, tax, purchase, purchase tax and profit,
            // with no commission pair.
            SummaryVehicleRegistrationAmount = summaryVehicleRegistrationAmount;
            SummaryVehicleRegistrationTaxAmount = summaryVehicleRegistrationTaxAmount;
            SummaryVehicleRegistrationPurchaseAmount = summaryVehicleRegistrationPurchaseAmount;
            SummaryVehicleRegistrationPurchaseTaxAmount = summaryVehicleRegistrationPurchaseTaxAmount;
            SummaryVehicleRegistrationProfitAmount = summaryVehicleRegistrationProfitAmount;
            // The vehicle insurance figures are independent of the InsDealer flag and the Ins text
            // fields set earlier. A zero or null here leaves those members untouched.
            SummaryVehicleInsuranceAmount = summaryVehicleInsuranceAmount;
            SummaryVehicleInsuranceTaxAmount = summaryVehicleInsuranceTaxAmount;
            SummaryVehicleInsurancePurchaseAmount = summaryVehicleInsurancePurchaseAmount;
            SummaryVehicleInsurancePurchaseTaxAmount = summaryVehicleInsurancePurchaseTaxAmount;
            SummaryVehicleInsuranceProfitAmount = summaryVehicleInsuranceProfitAmount;
            // A null breakdown insurance member means no value was supplied. A report that sums
            // these figures must handle null apart from 0, because in C# adding null to a double?
            // yields null: 5.0 plus null gives null, not 5.0.
            SummaryBreakdownInsuranceAmount = summaryBreakdownInsuranceAmount;
            SummaryBreakdownInsuranceTaxAmount = summaryBreakdownInsuranceTaxAmount;
            SummaryBreakdownInsurancePurchaseAmount = summaryBreakdownInsurancePurchaseAmount;
            SummaryBreakdownInsurancePurchaseTaxAmount = summaryBreakdownInsurancePurchaseTaxAmount;
            SummaryBreakdownInsuranceProfitAmount = summaryBreakdownInsuranceProfitAmount;
            // The service plan figures follow the same five-member layout. Their profit is passed
            // in and is never checked against amount minus purchase.
            SummaryVehicleServicePlanAmount = summaryVehicleServicePlanAmount;
            SummaryVehicleServicePlanTaxAmount = summaryVehicleServicePlanTaxAmount;
            SummaryVehicleServicePlanPurchaseAmount = summaryVehicleServicePlanPurchaseAmount;
            SummaryVehicleServicePlanPurchaseTaxAmount = summaryVehicleServicePlanPurchaseTaxAmount;
            SummaryVehicleServicePlanProfitAmount = summaryVehicleServicePlanProfitAmount;
            // The DOD, DOS and Other payment groups each have only an amount and a tax value,
            // making six members copied one by one.
            SummaryPaymentDODAmount = summaryPaymentDODAmount;
            SummaryPaymentDODTaxAmount = summaryPaymentDODTaxAmount;
            SummaryPaymentDOSAmount = summaryPaymentDOSAmount;
            SummaryPaymentDOSTaxAmount = summaryPaymentDOSTaxAmount;
            SummaryPaymentOtherAmount = summaryPaymentOtherAmount;
            SummaryPaymentOtherTaxAmount = summaryPaymentOtherTaxAmount;
            // SummaryFinanceAmount is separate from FinanceSummary, the nested object assigned
            // earlier. Neither is filled from the other.
            SummaryFinanceAmount = summaryFinanceAmount;
            // The vehicles-sold, subtotal and net trade-in amounts are stored as supplied. The
            // subtotal is not summed here from the vehicle or product figures.
            SummarySaleVehiclesSoldAmount = summarySaleVehiclesSoldAmount;
            SummarySaleSubTotalAmount = summarySaleSubTotalAmount;
            SummarySaleNetTradeInsAmount = summarySaleNetTradeInsAmount;
            // The three balance figures are stored values. SummaryBalanceUnallocated is not
            // derived from the payments or the net price in this class.
            SummaryBalanceNetPrice = summaryBalanceNetPrice;
            SummaryBalanceCashInstallments = summaryBalanceCashInstallments;
            SummaryBalanceUnallocated = summaryBalanceUnallocated;
            // The finance outstanding, total, interest, admin fee and cost figures are independent
            // doubles. Nothing checks that SummaryFinanceTotal equals any sum of the others, so a
            // total of 12000 with interest of 2000 is stored without any derived principal.
            SummaryFinanceOutstandingAmount = summaryFinanceOutstandingAmount;
            SummaryFinanceTotal = summaryFinanceTotal;
            SummaryFinanceInterest = summaryFinanceInterest;
            SummaryAdminFeeAmount = summaryAdminFeeAmount;
            SummaryFinanceCost = summaryFinanceCost;
            // The four repayment figures are each stored as given, and none is converted from
            // another. A weekly value of 100 does not produce a fortnightly value of 200 here.
            SummaryRepaymentWeek = summaryRepaymentWeek;
            SummaryRepaymentWeek48 = summaryRepaymentWeek48;
            SummaryRepaymentFortnight = summaryRepaymentFortnight;
            SummaryRepaymentMonth = summaryRepaymentMonth;
            // The profit cost, admin and FinTerm groups are amount-and-tax pairs, eight members in
            // all, each set from its own argument.
            SummaryProfitCostEstAmount = summaryProfitCostEstAmount;
            SummaryProfitCostEstTaxAmount = summaryProfitCostEstTaxAmount;
            SummaryProfitCostSecRegAmount = summaryProfitCostSecRegAmount;
            SummaryProfitCostSecRegTaxAmount = summaryProfitCostSecRegTaxAmount;
            SummaryProfitAdminAmount = summaryProfitAdminAmount;
            SummaryProfitAdminTaxAmount = summaryProfitAdminTaxAmount;
            SummaryProfitFinTermAmount = summaryProfitFinTermAmount;
            SummaryProfitFinTermTaxAmount = summaryProfitFinTermTaxAmount;
            // Id comes from the final parameter, so a positional caller must supply every
            // preceding argument to reach it, and new DTOSale(id: someGuid) is the practical form.
            // Null leaves Id unset. JSON text for this key that is not a valid Guid makes Json.NET
            // deserialization fail.
            Id = id;
        }

        /// <summary>
        /// Gets or sets opportunity.Id
        /// </summary>
        [JsonProperty(PropertyName = "opportunityId")]
        public string OpportunityId { get; set; }

        /// <summary>
        /// Gets or sets contact.Id
        /// </summary>
        [JsonProperty(PropertyName = "createdById")]
        public Guid? CreatedById { get; set; }

        /// <summary>
        /// Gets or sets contact.Id
        /// </summary>
        [JsonProperty(PropertyName = "modifiedById")]
        public Guid? ModifiedById { get; set; }

        /// <summary>
        /// CreatedDate has no default other than null. Nothing in this class stamps it with the
        /// current time, so a new instance carries null until a caller or the deserializer sets it.
        /// </summary>
        [JsonProperty(PropertyName = "createdDate")]
        public DateTime? CreatedDate { get; set; }

        /// <summary>
        /// ModifiedDate is not updated when other properties change, because every setter is a
        /// plain auto-property. It holds only what was last assigned to it.
        /// </summary>
        [JsonProperty(PropertyName = "modifiedDate")]
        public DateTime? ModifiedDate { get; set; }

        /// <summary>
        /// Gets or sets stock.Id
        /// </summary>
        [JsonProperty(PropertyName = "vehicleCustomer")]
        public string VehicleCustomer { get; set; }

        /// <summary>
        /// Gets or sets stock.Id
        /// </summary>
        [JsonProperty(PropertyName = "vehicleSale")]
        public string VehicleSale { get; set; }

        /// <summary>
        /// Gets or sets stock.Id
        /// </summary>
        [JsonProperty(PropertyName = "vehiclePurchase")]
        public string VehiclePurchase { get; set; }

        /// <summary>
        /// Gets or sets contact.Id
        /// </summary>
        [JsonProperty(PropertyName = "busManagerId")]
        public string BusManagerId { get; set; }

        /// <summary>
        /// The attribute fixes the JSON key, so renaming the C# property leaves the wire format
        /// unchanged, while editing PropertyName changes it for every reader. The value is a bare
        /// int with no named cases here.
        /// </summary>
        [JsonProperty(PropertyName = "saleStatusEnum")]
        public int? SaleStatusEnum { get; set; }

        /// <summary>
        /// SaleTypeEnum, like SaleStatusEnum, accepts any int. A JSON null and an absent key both
        /// leave it null, so after deserialization readers cannot tell the two cases apart.
        /// </summary>
        [JsonProperty(PropertyName = "saleTypeEnum")]
        public int? SaleTypeEnum { get; set; }

        /// <summary>
        /// Gets or sets contact.Id
        /// </summary>
        [JsonProperty(PropertyName = "companyId")]
        public string CompanyId { get; set; }

        /// <summary>
        /// Gets or sets contact.Id
        /// </summary>
        [JsonProperty(PropertyName = "salesPersonId")]
        public string SalesPersonId { get; set; }

        /// <summary>
        /// Gets or sets lookup_external.id
        /// </summary>
        [JsonProperty(PropertyName = "referralMethodId")]
        public string ReferralMethodId { get; set; }

        /// <summary>
        /// Gets or sets sales_1_order.sale_date
        /// </summary>
        [JsonProperty(PropertyName = "saleDate")]
        public DateTime? SaleDate { get; set; }

        /// <summary>
        /// Gets or sets sales_1_order.acc_date
        /// </summary>
        [JsonProperty(PropertyName = "accDate")]
        public DateTime? AccDate { get; set; }

        /// <summary>
        /// Gets or sets sales_1_order.delivery_date
        /// </summary>
        [JsonProperty(PropertyName = "settleDate")]
        public DateTime? SettleDate { get; set; }

        /// <summary>
        /// Gets or sets sales_1_order.profit_mode
        /// </summary>
        [JsonProperty(PropertyName = "profitMode")]
        public int? ProfitMode { get; set; }

        /// <summary>
        /// Gets or sets sales_1_order.money_out_mode
        /// </summary>
        [JsonProperty(PropertyName = "moneyOutMode")]
        public int? MoneyOutMode { get; set; }

        /// <summary>
        /// Gets or sets sales_1_order.com_bonus
        /// </summary>
        [JsonProperty(PropertyName = "comBonus")]
        public double? ComBonus { get; set; }

        /// <summary>
        /// Gets or sets sales_1_order.ins_dealer
        /// </summary>
        [JsonProperty(PropertyName = "insDealer")]
        public bool? InsDealer { get; set; }

        /// <summary>
        /// Gets or sets sales_1_order.ins_company_id
        /// </summary>
        [JsonProperty(PropertyName = "insCompanyId")]
        public string InsCompanyId { get; set; }

        /// <summary>
        /// Gets or sets sales_1_order.ins_branch
        /// </summary>
        [JsonProperty(PropertyName = "insBranch")]
        public string InsBranch { get; set; }

        /// <summary>
        /// Gets or sets sales_1_order.ins_policy_desc
        /// </summary>
        [JsonProperty(PropertyName = "insPolicyDesc")]
        public string InsPolicyDesc { get; set; }

        /// <summary>
        /// Gets or sets sales_1_order.ins_cover_desc
        /// </summary>
        [JsonProperty(PropertyName = "insCoverDesc")]
        public string InsCoverDesc { get; set; }

        /// <summary>
        /// Gets or sets sales_1_order.ins_expdate
        /// </summary>
        [JsonProperty(PropertyName = "insExpiryDate")]
        public DateTime? InsExpiryDate { get; set; }

        /// <summary>
        /// Gets or sets sales_4_order.payment1_amt
        /// </summary>
        [JsonProperty(PropertyName = "payment1Amount")]
        public double? Payment1Amount { get; set; }

        /// <summary>
        /// Gets or sets sales_4_order.payment2_amt
        /// </summary>
        [JsonProperty(PropertyName = "payment2Amount")]
        public double? Payment2Amount { get; set; }

        /// <summary>
        /// Gets or sets sales_4_order.payment3_amt
        /// </summary>
        [JsonProperty(PropertyName = "payment3Amount")]
        public double? Payment3Amount { get; set; }

        /// <summary>
        /// Gets or sets sales_4_order.payment4_amt
        /// </summary>
        [JsonProperty(PropertyName = "payment4Amount")]
        public double? Payment4Amount { get; set; }

        /// <summary>
        /// Gets or sets sales_1_order.order-delivery.delivery-status
        /// </summary>
        [JsonProperty(PropertyName = "deliveryStatusEnum")]
        public int? DeliveryStatusEnum { get; set; }

        /// <summary>
        /// Gets or sets sales_1_order.del_items
        /// </summary>
        [JsonProperty(PropertyName = "delItems")]
        public string DelItems { get; set; }

        /// <summary>
        /// Gets or sets sales_1_order.del_comment
        /// </summary>
        [JsonProperty(PropertyName = "delComment")]
        public string DelComment { get; set; }

        /// <summary>
        /// Gets or sets sales_1_order.delivery_start_by_id
        /// </summary>
        [JsonProperty(PropertyName = "delStartById")]
        public Guid? DelStartById { get; set; }

        /// <summary>
        /// Gets or sets sales_1_order.del_start__by, del_start__by_ipaddress,
        /// del_start__by_computer
        /// </summary>
        [JsonProperty(PropertyName = "delStartDate")]
        public DateTime? DelStartDate { get; set; }

        /// <summary>
        /// Gets or sets contact.Id
        /// </summary>
        [JsonProperty(PropertyName = "delEndBy")]
        public string DelEndBy { get; set; }

        /// <summary>
        /// Gets or sets sales_1_order.del_end_by, del_end_by_ipaddress,
        /// del_end_by_computer
        /// </summary>
        [JsonProperty(PropertyName = "delEndDate")]
        public DateTime? DelEndDate { get; set; }

        /// <summary>
        /// Gets or sets sales_1_order.order-workflow.workflow-status
        /// </summary>
        [JsonProperty(PropertyName = "workflowStatusEnum")]
        public int? WorkflowStatusEnum { get; set; }

        /// <summary>
        /// Gets or sets sales_1_order.invoice-workflow.workflow-status
        /// </summary>
        [JsonProperty(PropertyName = "financeWorkflowStatusEnum")]
        public int? FinanceWorkflowStatusEnum { get; set; }

        /// <summary>
        /// Gets or sets contact.Id
        /// </summary>
        [JsonProperty(PropertyName = "friendlyExternalSystemId")]
        public string FriendlyExternalSystemId { get; set; }

        /// <summary>
        /// Gets or sets sales_1_order.sale_day
        /// </summary>
        [JsonProperty(PropertyName = "saleDay")]
        public DateTime? SaleDay { get; set; }

        /// <summary>
        /// Gets or sets sale_order.sales_person_reference
        /// </summary>
        [JsonProperty(PropertyName = "salesPersonReference")]
        public string SalesPersonReference { get; set; }

        /// <summary>
        /// Gets or sets sale_order.delivery_start_by_reference
        /// </summary>
        [JsonProperty(PropertyName = "deliveryStartByReference")]
        public string DeliveryStartByReference { get; set; }

        /// <summary>
        /// Gets or sets sale_order.delivery_end_by_reference
        /// </summary>
        [JsonProperty(PropertyName = "deliveryEndByReference")]
        public string DeliveryEndByReference { get; set; }

        /// <summary>
        /// Gets or sets sale_order.export_caption
        /// </summary>
        [JsonProperty(PropertyName = "exportCaption")]
        public string ExportCaption { get; set; }

        /// <summary>
        /// Gets or sets sale_order.trade_in_amouont_edit
        /// </summary>
        [JsonProperty(PropertyName = "tradeInAmountTemp")]
        public double? TradeInAmountTemp { get; set; }

        /// <summary>
        /// Gets or sets sale_order.encumbrance_amount_edit
        /// </summary>
        [JsonProperty(PropertyName = "encumbranceAmountTemp")]
        public double? EncumbranceAmountTemp { get; set; }

        /// <summary>
        /// Gets or sets sales_1_order.effective_accounting_date
        /// </summary>
        [JsonProperty(PropertyName = "effectiveAccountingDate")]
        public DateTime? EffectiveAccountingDate { get; set; }

        /// <summary>
        /// Gets or sets sales_order.name
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets sales_order.reference
        /// </summary>
        [JsonProperty(PropertyName = "reference")]
        public string Reference { get; set; }

        /// <summary>
        /// Gets or sets sales_order.comment
        /// </summary>
        [JsonProperty(PropertyName = "comment")]
        public string Comment { get; set; }

        /// <summary>
        /// Gets or sets sales_order.description
        /// </summary>
        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets sales_order.purchase_supplier_namedor_trade
        /// </summary>
        [JsonProperty(PropertyName = "purchaseSupplierNameOrTrade")]
        public string PurchaseSupplierNameOrTrade { get; set; }

        /// <summary>
        /// Gets or sets sales_order.uninvited_directsale
        /// </summary>
        [JsonProperty(PropertyName = "uninvitedDirectSale")]
        public bool? UninvitedDirectSale { get; set; }

        /// <summary>
        /// Gets or sets financeSummary
        /// </summary>
        [JsonProperty(PropertyName = "financeSummary")]
        public DTOSaleFinanceSummary FinanceSummary { get; set; }

        /// <summary>
        /// Gets or sets dorsaFenSummary
        /// </summary>
        [JsonProperty(PropertyName = "dorsaFenSummary")]
        public DTOSaleDorsaFenSummary DorsaFenSummary { get; set; }

        /// <summary>
        /// Gets or sets signingRequest
        /// </summary>
        [JsonProperty(PropertyName = "signingRequest")]
        public DTOSigningRequestSummary SigningRequest { get; set; }

        /// <summary>
        /// Gets or sets DTOVehicleSale()
        /// </summary>
        [JsonProperty(PropertyName = "vehiclesSold")]
        public IList<DTOVehicleSale> VehiclesSold { get; set; }

        /// <summary>
        /// Gets or sets DTOVehicleSale()
        /// </summary>
        [JsonProperty(PropertyName = "vehiclesPurchased")]
        public IList<DTOVehicleSale> VehiclesPurchased { get; set; }

        /// <summary>
        /// Gets or sets DTOVehicleSale()
        /// </summary>
        [JsonProperty(PropertyName = "vehiclesRemoved")]
        public IList<DTOVehicleSale> VehiclesRemoved { get; set; }

        /// <summary>
        /// Gets or sets DTOContactResult()
        /// </summary>
        [JsonProperty(PropertyName = "customers")]
        public IList<DTOContactResult> Customers { get; set; }

        /// <summary>
        /// Gets or sets opportunity.Id
        /// </summary>
        [JsonProperty(PropertyName = "opportunity")]
        public DTOOpportunityResult Opportunity { get; set; }

        /// <summary>
        /// Gets or sets contact.Id
        /// </summary>
        [JsonProperty(PropertyName = "createdBy")]
        public DTOContactResult CreatedBy { get; set; }

        /// <summary>
        /// Gets or sets contact.Id
        /// </summary>
        [JsonProperty(PropertyName = "modifiedBy")]
        public DTOContactResult ModifiedBy { get; set; }

        /// <summary>
        /// Gets or sets contact.Id
        /// </summary>
        [JsonProperty(PropertyName = "deliveryStartBy")]
        public DTOContactResult DeliveryStartBy { get; set; }

        /// <summary>
        /// Gets or sets contact.Id
        /// </summary>
        [JsonProperty(PropertyName = "deliveryEndBy")]
        public DTOContactResult DeliveryEndBy { get; set; }

        /// <summary>
        /// Gets or sets lookup_internal.id
        /// </summary>
        [JsonProperty(PropertyName = "workflowStatus")]
        public DTOLookupInternal WorkflowStatus { get; set; }

        /// <summary>
        /// Gets or sets lookup_internal.id
        /// </summary>
        [JsonProperty(PropertyName = "financeWorkflowStatus")]
        public DTOLookupInternal FinanceWorkflowStatus { get; set; }

        /// <summary>
        /// Gets or sets contact.Id
        /// </summary>
        [JsonProperty(PropertyName = "company")]
        public DTOContactResult Company { get; set; }

        /// <summary>
        /// Gets or sets contact.Id
        /// </summary>
        [JsonProperty(PropertyName = "salesPerson")]
        public DTOContactResult SalesPerson { get; set; }

        /// <summary>
        /// Gets or sets contact.Id
        /// </summary>
        [JsonProperty(PropertyName = "busManager")]
        public DTOContactResult BusManager { get; set; }

        /// <summary>
        /// Gets or sets lookup_internal.id
        /// </summary>
        [JsonProperty(PropertyName = "saleStatus")]
        public DTOLookupInternal SaleStatus { get; set; }

        /// <summary>
        /// Gets or sets lookup_internal.id
        /// </summary>
        [JsonProperty(PropertyName = "saleType")]
        public DTOLookupInternal SaleType { get; set; }

        /// <summary>
        /// Gets or sets lookup_internal.id
        /// </summary>
        [JsonProperty(PropertyName = "deliveryStatus")]
        public DTOLookupInternal DeliveryStatus { get; set; }

        /// <summary>
        /// Gets or sets lookup_external.id
        /// </summary>
        [JsonProperty(PropertyName = "referralMethod")]
        public DTOLookupExternal ReferralMethod { get; set; }

        /// <summary>
        /// Gets or sets lookup_external.id
        /// </summary>
        [JsonProperty(PropertyName = "externalSystemStatus")]
        public DTOLookupExternal ExternalSystemStatus { get; set; }

        /// <summary>
        /// Elements are Guid?, so the list may hold nulls alongside real ids. Code iterating it
        /// must check HasValue before reading Value, which throws InvalidOperationException on a
        /// null element.
        /// </summary>
        [JsonProperty(PropertyName = "deliveryItemIds")]
        public IList<Guid?> DeliveryItemIds { get; set; }

        /// <summary>
        /// DeliveryItems is independent of DeliveryItemIds. Because the property starts null,
        /// Json.NET creates a new list for an input array and assigns it through the setter.
        /// </summary>
        [JsonProperty(PropertyName = "deliveryItems")]
        public IList<DTOLookupExternal> DeliveryItems { get; set; }

        /// <summary>
        /// Caption is an unconstrained string, distinct from ExportCaption and Name, and nothing in
        /// this class fills it from other members.
        /// </summary>
        [JsonProperty(PropertyName = "caption")]
        public string Caption { get; set; }

        /// <summary>
        /// Gets or sets sales_order.sale_id
        /// </summary>
        [JsonProperty(PropertyName = "saleId")]
        public Guid? SaleId { get; set; }

        /// <summary>
        /// Gets or sets sales_order.sale_no
        /// </summary>
        [JsonProperty(PropertyName = "saleNo")]
        public int? SaleNo { get; set; }

        /// <summary>
        /// RecordTypeEnum is a bare int code with no allowed range in this class. Assigning it
        /// leaves RecordType as it was.
        /// </summary>
        [JsonProperty(PropertyName = "recordTypeEnum")]
        public int? RecordTypeEnum { get; set; }

        /// <summary>
        /// RecordType is text and is never produced from RecordTypeEnum here, so the two can
        /// disagree after either one is set.
        /// </summary>
        [JsonProperty(PropertyName = "recordType")]
        public string RecordType { get; set; }

        /// <summary>
        /// Gets or sets sales_order.sale_payments_total_amt
        /// </summary>
        [JsonProperty(PropertyName = "salePaymentsTotalAmount")]
        public double? SalePaymentsTotalAmount { get; set; }

        /// <summary>
        /// Gets or sets sales_order.sale_amt
        /// </summary>
        [JsonProperty(PropertyName = "summarySaleAmount")]
        public double? SummarySaleAmount { get; set; }

        /// <summary>
        /// Gets or sets sales_order.sale_tax_amt
        /// </summary>
        [JsonProperty(PropertyName = "summarySaleTaxAmount")]
        public double? SummarySaleTaxAmount { get; set; }

        /// <summary>
        /// Gets or sets sales_order.sale_writeback_amt
        /// </summary>
        [JsonProperty(PropertyName = "summarySaleWritebackAmount")]
        public double? SummarySaleWritebackAmount { get; set; }

        /// <summary>
        /// Gets or sets sales_order.sale_writeback_tax_amt
        /// </summary>
        [JsonProperty(PropertyName = "summarySaleWritebackTaxAmount")]
        public double? SummarySaleWritebackTaxAmount { get; set; }

        /// <summary>
        /// Gets or sets sales_order.purchase_amt
        /// </summary>
        [JsonProperty(PropertyName = "summaryPurchaseAmount")]
        public double? SummaryPurchaseAmount { get; set; }

        /// <summary>
        /// Gets or sets sales_order.purchase_tax_amt
        /// </summary>
        [JsonProperty(PropertyName = "summaryPurchaseTaxAmount")]
        public double? SummaryPurchaseTaxAmount { get; set; }

        /// <summary>
        /// Gets or sets sales_order.purchase_writeback_amt
        /// </summary>
        [JsonProperty(PropertyName = "summaryPurchaseWritebackAmount")]
        public double? SummaryPurchaseWritebackAmount { get; set; }

        /// <summary>
        /// Gets or sets sales_order.purchase_writeback_tax_amt
        /// </summary>
        [JsonProperty(PropertyName = "summaryPurchaseWritebackTaxAmount")]
        public double? SummaryPurchaseWritebackTaxAmount { get; set; }

        /// <summary>
        /// Gets or sets sales_order.purchase_fee1_amt
        /// </summary>
        [JsonProperty(PropertyName = "summaryPurchaseFee1Amount")]
        public double? SummaryPurchaseFee1Amount { get; set; }

        /// <summary>
        /// Gets or sets sales_order.purchase_fee1_tax_amt
        /// </summary>
        [JsonProperty(PropertyName = "summaryPurchaseFee1TaxAmount")]
        public double? SummaryPurchaseFee1TaxAmount { get; set; }

        /// <summary>
        /// Gets or sets sales_order.purchase_writeback_balance_amt
        /// </summary>
        [JsonProperty(PropertyName = "summaryWritebackBalanceAmount")]
        public double? SummaryWritebackBalanceAmount { get; set; }

        /// <summary>
        /// Gets or sets sales_order.product_amt
        /// </summary>
        [JsonProperty(PropertyName = "summaryProductAmount")]
        public double? SummaryProductAmount { get; set; }

        /// <summary>
        /// Gets or sets sales_order.product_tax_amt
        /// </summary>
        [JsonProperty(PropertyName = "summaryProductTaxAmount")]
        public double? SummaryProductTaxAmount { get; set; }

        /// <summary>
        /// Gets or sets sales_order.product_purchase_amt
        /// </summary>
        [JsonProperty(PropertyName = "summaryProductPurchaseAmount")]
        public double? SummaryProductPurchaseAmount { get; set; }

        /// <summary>
        /// Gets or sets sales_order.product_purchase_tax_amt
        /// </summary>
        [JsonProperty(PropertyName = "summaryProductPurchaseTaxAmount")]
        public double? SummaryProductPurchaseTaxAmount { get; set; }

        /// <summary>
        /// Gets or sets sales_order.product_profit_amt
        /// </summary>
        [JsonProperty(PropertyName = "summaryProductProfitAmount")]
        public double? SummaryProductProfitAmount { get; set; }

        /// <summary>
        /// Gets or sets sales_order.payment_insurance_amt
        /// </summary>
        [JsonProperty(PropertyName = "summaryPaymentInsuranceAmount")]
        public double? SummaryPaymentInsuranceAmount { get; set; }

        /// <summary>
        /// Gets or sets sales_order.payment_insurance_tax_amt
        /// </summary>
        [JsonProperty(PropertyName = "summaryPaymentInsuranceTaxAmount")]
        public double? SummaryPaymentInsuranceTaxAmount { get; set; }

        /// <summary>
        /// Gets or sets sales_order.payment_insurance_purchase_amt
        /// </summary>
        [JsonProperty(PropertyName = "summaryPaymentInsurancePurchaseAmount")]
        public double? SummaryPaymentInsurancePurchaseAmount { get; set; }

        /// <summary>
        /// Gets or sets sales_order.payment_insurance_purchase_tax_amt
        /// </summary>
        [JsonProperty(PropertyName = "summaryPaymentInsurancePurchaseTaxAmount")]
        public double? SummaryPaymentInsurancePurchaseTaxAmount { get; set; }

        /// <summary>
        /// Gets or sets sales_order.payment_insurance_commission_amt
        /// </summary>
        [JsonProperty(PropertyName = "summaryPaymentInsuranceCommissionAmount")]
        public double? SummaryPaymentInsuranceCommissionAmount { get; set; }

        /// <summary>
        /// Gets or sets sales_order.payment_insurance_commission_tax_amt
        /// </summary>
        [JsonProperty(PropertyName = "summaryPaymentInsuranceCommissionTaxAmount")]
        public double? SummaryPaymentInsuranceCommissionTaxAmount { get; set; }

        /// <summary>
        /// Gets or sets sales_order.payment_insurance_profit_amt
        /// </summary>
        [JsonProperty(PropertyName = "summaryPaymentInsuranceProfitAmount")]
        public double? SummaryPaymentInsuranceProfitAmount { get; set; }

        /// <summary>
        /// Gets or sets sales_order.equity_insurance_amt
        /// </summary>
        [JsonProperty(PropertyName = "summaryEquityInsuranceAmount")]
        public double? SummaryEquityInsuranceAmount { get; set; }

        /// <summary>
        /// Gets or sets sales_order.equity_insurance_tax_amt
        /// </summary>
        [JsonProperty(PropertyName = "summaryEquityInsuranceTaxAmount")]
        public double? SummaryEquityInsuranceTaxAmount { get; set; }

        /// <summary>
        /// Gets or sets sales_order.equity_insurance_purchase_amt
        /// </summary>
        [JsonProperty(PropertyName = "summaryEquityInsurancePurchaseAmount")]
        public double? SummaryEquityInsurancePurchaseAmount { get; set; }

        /// <summary>
        /// Gets or sets sales_order.equity_insurance_purchase_tax_amt
        /// </summary>
        [JsonProperty(PropertyName = "summaryEquityInsurancePurchaseTaxAmount")]
        public double? SummaryEquityInsurancePurchaseTaxAmount { get; set; }

        /// <summary>
        /// Gets or sets sales_order.equity_insurance_commission_amt
        /// </summary>
        [JsonProperty(PropertyName = "summaryEquityInsuranceCommissionAmount")]
        public double? SummaryEquityInsuranceCommissionAmount { get; set; }

        /// <summary>
        /// Gets or sets sales_order.equity_insurance_commission_tax_amt
        /// </summary>
        [JsonProperty(PropertyName = "summaryEquityInsuranceCommissionTaxAmount")]
        public double? SummaryEquityInsuranceCommissionTaxAmount { get; set; }

        /// <summary>
        /// Gets or sets sales_order.equity_insurance_profit_amt
        /// </summary>
        [JsonProperty(PropertyName = "summaryEquityInsuranceProfitAmount")]
        public double? SummaryEquityInsuranceProfitAmount { get; set; }

        /// <summary>
        /// Gets or sets sales_order.vehicles_registration_amt
        /// </summary>
        [JsonProperty(PropertyName = "summaryVehicleRegistrationAmount")]
        public double? SummaryVehicleRegistrationAmount { get; set; }

        /// <summary>
        /// Gets or sets sales_order.vehicles_registration_tax_amt
        /// </summary>
        [JsonProperty(PropertyName = "summaryVehicleRegistrationTaxAmount")]
        public double? SummaryVehicleRegistrationTaxAmount { get; set; }

        /// <summary>
        /// Gets or sets sales_order.vehicles_registration_purchase_amt
        /// </summary>
        [JsonProperty(PropertyName = "summaryVehicleRegistrationPurchaseAmount")]
        public double? SummaryVehicleRegistrationPurchaseAmount { get; set; }

        /// <summary>
        /// Gets or sets sales_order.vehicles_registration_purchase_tax_amt
        /// </summary>
        [JsonProperty(PropertyName = "summaryVehicleRegistrationPurchaseTaxAmount")]
        public double? SummaryVehicleRegistrationPurchaseTaxAmount { get; set; }

        /// <summary>
        /// Gets or sets sales_order.vehicles_registration_profit_amt
        /// </summary>
        [JsonProperty(PropertyName = "summaryVehicleRegistrationProfitAmount")]
        public double? SummaryVehicleRegistrationProfitAmount { get; set; }

        /// <summary>
        /// Gets or sets sales_order.vehicles_insurance_amt
        /// </summary>
        [JsonProperty(PropertyName = "summaryVehicleInsuranceAmount")]
        public double? SummaryVehicleInsuranceAmount { get; set; }

        /// <summary>
        /// Gets or sales_order.vehicles_insurance_tax_amt
        /// </summary>
        [JsonProperty(PropertyName = "summaryVehicleInsuranceTaxAmount")]
        public double? SummaryVehicleInsuranceTaxAmount { get; set; }

        /// <summary>
        /// Gets or sets sales_order.vehicles_insurance_purchase_amt
        /// </summary>
        [JsonProperty(PropertyName = "summaryVehicleInsurancePurchaseAmount")]
        public double? SummaryVehicleInsurancePurchaseAmount { get; set; }

        /// <summary>
        /// Gets or sets sales_order.vehicles_insurance_purchase_tax_amt
        /// </summary>
        [JsonProperty(PropertyName = "summaryVehicleInsurancePurchaseTaxAmount")]
        public double? SummaryVehicleInsurancePurchaseTaxAmount { get; set; }

        /// <summary>
        /// Gets or sets sales_order.vehicles_insurance_profit_amt
        /// </summary>
        [JsonProperty(PropertyName = "summaryVehicleInsuranceProfitAmount")]
        public double? SummaryVehicleInsuranceProfitAmount { get; set; }

        /// <summary>
        /// Gets or sets sales_order.breakdown_insurance_amt
        /// </summary>
        [JsonProperty(PropertyName = "summaryBreakdownInsuranceAmount")]
        public double? SummaryBreakdownInsuranceAmount { get; set; }

        /// <summary>
        /// Gets or sets sales_order.breakdown_insurance_tax_amt
        /// </summary>
        [JsonProperty(PropertyName = "summaryBreakdownInsuranceTaxAmount")]
        public double? SummaryBreakdownInsuranceTaxAmount { get; set; }

        /// <summary>
        /// Gets or sets sales_order.breakdown_insurance_purchase_amt
        /// </summary>
        [JsonProperty(PropertyName = "summaryBreakdownInsurancePurchaseAmount")]
        public double? SummaryBreakdownInsurancePurchaseAmount { get; set; }

        /// <summary>
        /// Gets or sets sales_order.breakdown_insurance_purchase_tax_amt
        /// </summary>
        [JsonProperty(PropertyName = "summaryBreakdownInsurancePurchaseTaxAmount")]
        public double? SummaryBreakdownInsurancePurchaseTaxAmount { get; set; }

        /// <summary>
        /// Gets or sets sales_order.breakdown_insurance_profit_amt
        /// </summary>
        [JsonProperty(PropertyName = "summaryBreakdownInsuranceProfitAmount")]
        public double? SummaryBreakdownInsuranceProfitAmount { get; set; }

        /// <summary>
        /// Gets or sets sales_order.vehicles_service_plan_amt
        /// </summary>
        [JsonProperty(PropertyName = "summaryVehicleServicePlanAmount")]
        public double? SummaryVehicleServicePlanAmount { get; set; }

        /// <summary>
        /// Gets or sets sales_order.vehicles_service_plan_tax_amt
        /// </summary>
        [JsonProperty(PropertyName = "summaryVehicleServicePlanTaxAmount")]
        public double? SummaryVehicleServicePlanTaxAmount { get; set; }

        /// <summary>
        /// Gets or sets sales_order.vehicles_service_plan_purchase_amt
        /// </summary>
        [JsonProperty(PropertyName = "summaryVehicleServicePlanPurchaseAmount")]
        public double? SummaryVehicleServicePlanPurchaseAmount { get; set; }

        /// <summary>
        /// Gets or sets sales_order.vehicles_service_plan_purchase_tax_amt
        /// </summary>
        [JsonProperty(PropertyName = "summaryVehicleServicePlanPurchaseTaxAmount")]
        public double? SummaryVehicleServicePlanPurchaseTaxAmount { get; set; }

        /// <summary>
        /// Gets or sets sales_order.vehicles_service_plan_profit_amt
        /// </summary>
        [JsonProperty(PropertyName = "summaryVehicleServicePlanProfitAmount")]
        public double? SummaryVehicleServicePlanProfitAmount { get; set; }

        /// <summary>
        /// Gets or sets sales_order.payment_dod_amt
        /// </summary>
        [JsonProperty(PropertyName = "summaryPaymentDODAmount")]
        public double? SummaryPaymentDODAmount { get; set; }

        /// <summary>
        /// Gets or sales_order.payment_dod_tax_amt
        /// </summary>
        [JsonProperty(PropertyName = "summaryPaymentDODTaxAmount")]
        public double? SummaryPaymentDODTaxAmount { get; set; }

        /// <summary>
        /// Gets or sets sales_order.payment_dos_amt
        /// </summary>
        [JsonProperty(PropertyName = "summaryPaymentDOSAmount")]
        public double? SummaryPaymentDOSAmount { get; set; }

        /// <summary>
        /// Gets or sales_order.payment_dos_tax_amt
        /// </summary>
        [JsonProperty(PropertyName = "summaryPaymentDOSTaxAmount")]
        public double? SummaryPaymentDOSTaxAmount { get; set; }

        /// <summary>
        /// Gets or sets sales_order.payment_other_amt
        /// </summary>
        [JsonProperty(PropertyName = "summaryPaymentOtherAmount")]
        public double? SummaryPaymentOtherAmount { get; set; }

        /// <summary>
        /// Gets or sales_order.payment_other_tax_amt
        /// </summary>
        [JsonProperty(PropertyName = "summaryPaymentOtherTaxAmount")]
        public double? SummaryPaymentOtherTaxAmount { get; set; }
        /// <summary>
        /// Gets or sales_order.finance_amt
        /// </summary>
        [JsonProperty(PropertyName = "summaryFinanceAmount")]
        public double? SummaryFinanceAmount { get; set; }
        /// <summary>
        /// Gets or sales_order.vehicles_sold_amt
        /// </summary>
        [JsonProperty(PropertyName = "summarySaleVehiclesSoldAmount")]
        public double? SummarySaleVehiclesSoldAmount { get; set; }
        /// <summary>
        /// Gets or sales_order.sale_subtotal_amt
        /// </summary>
        [JsonProperty(PropertyName = "summarySaleSubTotalAmount")]
        public double? SummarySaleSubTotalAmount { get; set; }

        /// <summary>
        /// Gets or sales_order.sale_net_tradeins_amt
        /// </summary>
        [JsonProperty(PropertyName = "summarySaleNetTradeInsAmount")]
        public double? SummarySaleNetTradeInsAmount { get; set; }

        /// <summary>
        /// Gets or sales_order.balance_net_price
        /// </summary>
        [JsonProperty(PropertyName = "summaryBalanceNetPrice")]
        public double? SummaryBalanceNetPrice { get; set; }

        /// <summary>
        /// Gets or sales_order.balance_cashinstallments
        /// </summary>
        [JsonProperty(PropertyName = "summaryBalanceCashInstallments")]
        public double? SummaryBalanceCashInstallments { get; set; }

        /// <summary>
        /// Gets or sales_order.balance_unallocated
        /// </summary>
        [JsonProperty(PropertyName = "summaryBalanceUnallocated")]
        public double? SummaryBalanceUnallocated { get; set; }

        /// <summary>
        /// Gets or sales_order.finance_outstanding_amt
        /// </summary>
        [JsonProperty(PropertyName = "summaryFinanceOutstandingAmount")]
        public double? SummaryFinanceOutstandingAmount { get; set; }

        /// <summary>
        /// Gets or sales_order.finance_total
        /// </summary>
        [JsonProperty(PropertyName = "summaryFinanceTotal")]
        public double? SummaryFinanceTotal { get; set; }

        /// <summary>
        /// Gets or sales_order.finance_interest
        /// </summary>
        [JsonProperty(PropertyName = "summaryFinanceInterest")]
        public double? SummaryFinanceInterest { get; set; }

        /// <summary>
        /// Gets or sales_order.admin_fee_amt
        /// </summary>
        [JsonProperty(PropertyName = "summaryAdminFeeAmount")]
        public double? SummaryAdminFeeAmount { get; set; }

        /// <summary>
        /// Gets or sales_order.finance_cost
        /// </summary>
        [JsonProperty(PropertyName = "summaryFinanceCost")]
        public double? SummaryFinanceCost { get; set; }

        /// <summary>
        /// Gets or sales_order.repayment_week
        /// </summary>
        [JsonProperty(PropertyName = "summaryRepaymentWeek")]
        public double? SummaryRepaymentWeek { get; set; }

        /// <summary>
        /// Gets or sales_order.repayment_week48
        /// </summary>
        [JsonProperty(PropertyName = "summaryRepaymentWeek48")]
        public double? SummaryRepaymentWeek48 { get; set; }

        /// <summary>
        /// Gets or sales_order.repayment_fortnight
        /// </summary>
        [JsonProperty(PropertyName = "summaryRepaymentFortnight")]
        public double? SummaryRepaymentFortnight { get; set; }

        /// <summary>
        /// Gets or sales_order.repayment_month
        /// </summary>
        [JsonProperty(PropertyName = "summaryRepaymentMonth")]
        public double? SummaryRepaymentMonth { get; set; }
        
        /// <summary>
        /// Gets or sales_order.profit_cost_est_amt
        /// </summary>
        [JsonProperty(PropertyName = "summaryProfitCostEstAmount")]
        public double? SummaryProfitCostEstAmount { get; set; }

        /// <summary>
        /// Gets or  sales_order.profit_cost_est_tax_amt
        /// </summary>
        [JsonProperty(PropertyName = "summaryProfitCostEstTaxAmount")]
        public double? SummaryProfitCostEstTaxAmount { get; set; }

        /// <summary>
        /// Gets or sales_order.profit_cost_sec_reg_amt
        /// </summary>
        [JsonProperty(PropertyName = "summaryProfitCostSecRegAmount")]
        public double? SummaryProfitCostSecRegAmount { get; set; }

        /// <summary>
        /// Gets or sales_order.profit_cost_sec_reg_tax_amt
        /// </summary>
        [JsonProperty(PropertyName = "summaryProfitCostSecRegTaxAmount")]
        public double? SummaryProfitCostSecRegTaxAmount { get; set; }

        /// <summary>
        /// Gets or sales_order.profit_admin_amt
        /// </summary>
        [JsonProperty(PropertyName = "summaryProfitAdminAmount")]
        public double? SummaryProfitAdminAmount { get; set; }

        /// <summary>
        /// Gets or sales_order.profit_admin_tax_amt
        /// </summary>
        [JsonProperty(PropertyName = "summaryProfitAdminTaxAmount")]
        public double? SummaryProfitAdminTaxAmount { get; set; }

        /// <summary>
        /// Gets or sales_order.profit_finterm_amt
        /// </summary>
        [JsonProperty(PropertyName = "summaryProfitFinTermAmount")]
        public double? SummaryProfitFinTermAmount { get; set; }

        /// <summary>
        /// Gets or sales_order.profit_finterm_tax_amt
        /// </summary>
        [JsonProperty(PropertyName = "summaryProfitFinTermTaxAmount")]
        public double? SummaryProfitFinTermTaxAmount { get; set; }

        /// <summary>
        /// Gets or sets sales_order.Id
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public Guid? Id { get; set; }
    }
}
