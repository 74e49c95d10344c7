/*
 * Holds one vehicle record as a persisted data object for the Vehicle table. Each
 * DatabaseField-tagged property writes its backing field only when StopPersistence allows it and
 * then calls SetPersistenceStatusDirty, so edits are tracked for saving. Around those columns sit
 * SQL filter templates whose numbered placeholders callers fill, and bit-flag and GUID-list
 * columns exposed through typed wrapper properties. Child collections and lookup objects are
 * created lazily or assigned by callers. Most derived values, such as captions, ageing bands,
 * price bands and the per-class Supports switches, are recomputed from fields and assigned lookups
 * on each read. Summary, temporary and signature values are plain fields that callers set and read
 * without persistence or dirty tracking.
 */
namespace Welvorio.Package.Core.DataObjects
{
    using System;
    using GarveRo.Core.DataObjects;
    using GarveRo.Core.Common;
    using GarveRo.Core.Common.Constants;
    using System.Drawing;
  
    [DatabaseTable("Vehicle")]
    [Serializable()]
    public class DOVehicle : DOVehicleBase
    {
        #region Constants
        /// <summary>
        /// WHERE-clause templates for the Vehicle table, where {0}, {1} and so on are positional
        /// slots the caller fills. This one matches a stock number exactly, and
        /// FilterHumanReadableInt below carries the same condition text.
        /// </summary>
        public const string FilterStockNumber = "StockNo = {0}";
        public const string FilterHumanReadableInt = "StockNo = {0}";
        /// <summary>
        /// Matches the alternate stock number column, which the StockNoAlt property maps as a
        /// string rather than a number.
        /// </summary>
        public const string FilteStockNumberAlternate = "StockNoAlt = {0}";
        /// <summary>
        /// Matches one search value against RegNo or against the tail of the VIN, and lists the
        /// newest stock number first. SUBSTRING(VIN, len(VIN)-4, 5) starts four places before the
        /// last character, so a 17-character VIN is read from character 13 to 17, its last five.
        /// Both uses of {0} take the same single value.
        /// </summary>
        public const string FilterHumanReadableString = "RegNo = {0} or SUBSTRING(VIN,len(VIN)-4,5) = {0} order by StockNo desc";
        /// <summary>
        /// Exact match on any one of three identifiers, each with its own slot: {0} for RegNo, {1}
        /// for VIN and {2} for ChassisNo. Each column must also be non-empty, so passing an empty
        /// string for an identifier cannot match rows where that column is blank. Results are
        /// ordered newest stock number first.
        /// </summary>
        public const string FilterHumanReadableStringExact = "(RegNo = {0} and RegNo != '') or (VIN = {1} and VIN != '') or (ChassisNo = {2} and ChassisNo != '') order by StockNo desc";
        /// <summary>
        /// Takes no arguments. The subquery picks the single highest StockNo in the whole Vehicle
        /// table, regardless of RecordType, company or status.
        /// </summary>
        public const string FilterLatestStockNumber = "StockNo = (select max(StockNo) from Vehicle)";
        /// <summary>
        /// Keeps RecordType 0 rows whose VehicleStatusId differs from {0}. RecordType 0 is the same
        /// condition every other record filter here applies.
        /// </summary>
        public const string FilterNotVehicleStatusId = "RecordType = 0 and VehicleStatusId != {0}";
        /// <summary>
        /// Selects vehicles flagged for export either by bit 1 of AdminFlags or by {0} appearing in
        /// the ExportSpecs text, the same two tests HasExport makes in C#. In T-SQL the &amp;
        /// operator binds tighter than &gt;, so the test reads (AdminFlags &amp; 1) &gt; 0. Rows
        /// must also be active, not deleted, and have a status other than {1}.
        /// </summary>
        public const string FilterExportVehiclesUnsold = "RecordType = 0 and ((AdminFlags & 1 > 0) or (CHARINDEX({0}, ExportSpecs) > 0)) and Active = 1 and Deleted = 0 and VehicleStatusId != {1}";
        /// <summary>
        /// Uses the same export test, but here the status must equal {1}. The vehicle must also
        /// appear as SaleVehicleType 0 on a RecordType 0 sale dated on or after {2}. The subquery
        /// joins Sale to SaleVehicle only to collect those vehicle ids.
        /// </summary>
        public const string FilterExportVehiclesSold = "RecordType = 0 and ((AdminFlags & 1 > 0) or (CHARINDEX({0}, ExportSpecs) > 0)) and Active = 1 and Deleted = 0 and VehicleStatusId = {1} and VehicleId in (select sv.VehicleId from Sale s inner join SaleVehicle sv on s.SaleId = sv.SaleId where s.RecordType = 0 and sv.SaleVehicleType = 0 and SaleDate >= {2})";
        /// <summary>
        /// Like the sold variant, except the linking sale must have SaleStatusEnum {2}. There is no
        /// date bound, so any qualifying sale counts.
        /// </summary>
        public const string FilterExportVehiclesInProgress = "RecordType = 0 and ((AdminFlags & 1 > 0) or (CHARINDEX({0}, ExportSpecs) > 0)) and Active = 1 and Deleted = 0 and VehicleStatusId = {1} and VehicleId in (select sv.VehicleId from Sale s inner join SaleVehicle sv on s.SaleId = sv.SaleId where s.RecordType = 0 and s.SaleStatusEnum = {2} and sv.SaleVehicleType = 0)";
        /// <summary>
        /// Finds RecordType 0 vehicles whose VIN or RegNo equals {0}, unless their status is the
        /// LookupInternal row with collection 2130 and member 50. Such vehicles still pass when
        /// linked as SaleVehicleType 0 to a RecordType 0 sale with SaleStatusEnum 2. DisplayColor
        /// checks the same member numbers, 50 and 2, on the loaded lookup objects.
        /// </summary>
        public const string FilterUnsoldVinReg = "RecordType = 0 and (VIN = {0} or RegNo = {0}) and (VehicleStatusId != (select LookupInternalId FROM LookupInternal WHERE collection = 2130 and Member = 50) OR VehicleId in (select sv.VehicleId from Sale s inner join SaleVehicle sv on s.SaleId = sv.SaleId where s.RecordType = 0 and s.SaleStatusEnum = 2 and sv.SaleVehicleType = 0))";
        /// <summary>
        /// {0} is placed directly inside IN ( ), so the caller must supply text that expands to a
        /// comma-separated list of ids.
        /// </summary>
        public const string FilterIds = "VehicleId in ({0})";
        /// <summary>
        /// Selects vehicles in company {2} whose estimated registration expiry falls in [{0}, {1}),
        /// with the start inclusive and the end exclusive. Each must have been sold as
        /// SaleVehicleType 0 on a RecordType 0 sale after {3} whose SaleStatusEnum is not 2, with
        /// DisableAmpdCorrespond off. A vehicle is dropped when its regno appears as a trade-in
        /// (SaleVehicleType 1) on any sale dated later than that sale. The embedded \r\n and \t
        /// characters only lay out the SQL text.
        /// </summary>
        public const string FilterLicenseExpiry = "VehicleId in \r\n            (select v.vehicleid from vehicle v inner join salevehicle sv on sv.vehicleid = v.vehicleid inner join sale s on s.saleid = sv.saleid \r\n\t         where (v.EstRegExpiryDate >= {0} and v.EstRegExpiryDate < {1}) and v.CompanyId = {2} and s.RecordType=0 and sv.SaleVehicleType=0 and s.SaleStatusEnum != 2 and s.SaleDate > {3}\r\n                and sv.DisableAmpdCorrespond = 0\r\n\t\t        and v.regno not in (\r\n\t\t\t        select tradedVeh.regno from salevehicle saleVehicleTrade\r\n\t\t\t        inner join vehicle tradedVeh on saleVehicleTrade.VehicleId = tradedVeh.VehicleId\r\n\t\t\t        inner join sale saleTrade on saleTrade.saleid = saleVehicleTrade.SaleId\r\n\t\t\t        where saleVehicleTrade.SaleVehicleType = 1 and saleTrade.SaleDate > s.SaleDate\r\n\t\t        )\r\n\t        )";
        /// <summary>
        /// Has the same shape and slots as FilterLicenseExpiry, but ranges over EstCofExpiryDate.
        /// Its trade-in subquery also requires the later sale to have RecordType 0.
        /// </summary>
        public const string FilterWofCofExpiry = "VehicleId in \r\n\t        (select v.vehicleid from vehicle v inner join salevehicle sv on sv.vehicleid = v.vehicleid inner join sale s on s.saleid = sv.saleid \r\n\t         where (v.EstCofExpiryDate >= {0} and v.EstCofExpiryDate < {1}) and v.CompanyId = {2} and s.RecordType=0 and sv.SaleVehicleType=0 and s.SaleStatusEnum != 2 and s.SaleDate > {3}\r\n                and sv.DisableAmpdCorrespond = 0\r\n\t\t        and v.regno not in (\r\n\t\t\t        select tradedVeh.regno from salevehicle saleVehicleTrade\r\n\t\t\t        inner join vehicle tradedVeh on saleVehicleTrade.VehicleId = tradedVeh.VehicleId\r\n\t\t\t        inner join sale saleTrade on saleTrade.saleid = saleVehicleTrade.SaleId\r\n\t\t\t        where saleVehicleTrade.SaleVehicleType = 1 and saleTrade.SaleDate > s.SaleDate and saleTrade.RecordType=0\r\n\t\t        )\r\n\t        )";
        /// <summary>
        /// Selects vehicles with at least one VehicleAttachment that has an empty AttachmentUrl,
        /// the fixed PosterId value shown, and attachment data longer than zero bytes. Grouping by
        /// vehicleid yields each vehicle once inside the IN list. Results come back in stock-number
        /// order.
        /// </summary>
        public const string FilterVehiclesForBlobMigration = "vehicleid in (select va.vehicleid from VehicleAttachment va where va.AttachmentUrl = '' and va.PosterId = '00000000-0000-0000-0000-000000000000' and DATALENGTH(va.attachment) > 0 group by va.vehicleid) order by stockno";

        /// <summary>
        /// These are static fields rather than consts, so they take their values from el.cQ when
        /// the class is first initialized. DisplayColor returns them for auto-filled and
        /// auto-deallocated vehicles.
        /// </summary>
        public static string GridColor_Autobase_AutoFill = el.cQ.BO;
        public static string GridColor_Autobase_AutoDeallocated = el.cQ.Bo;
        #endregion

        #region Fields
        /// <summary>
        /// Backing fields for the persisted columns. Each is exposed by a DatabaseField property
        /// below whose setter compares, stores and marks the object dirty.
        /// </summary>
        private VehicleRecordType recordType;
        private string mediumDesc;
        private string shortDesc;
        private System.Guid companyId;
        private System.Guid manuId;
        private System.Guid modelId;
        private System.Guid variantId;
        private int regYearLocal;
        private System.Guid bodyStyleId;
        private System.Guid constructTypeId;
        private System.DateTime reIntroDate;
        private System.Guid purchaseTypeId;
        private string purchaseDesc;
        private string auctionGrade;
        private TaxStatusEnum appraisalTaxStatusEnum;
        private decimal appraisalTaxRate;
        private decimal appraisalAmount;
        private decimal appraisalTaxAmount;
        private System.Guid appraisedBy;
        private string appraisalNotes;
        private System.DateTime vesselDepartDate;
        private System.Guid deliveryPortId;
        private string vesselName;
        private string voyageName;
        private System.DateTime portArrivalDate;
        private int regYear;
        private System.Guid prevOwnerTypeId;
        private System.Guid prevCountryId;
        private int prevOwnerNo;
        /// <summary>
        /// Packed bits, one per PurchaseFlag member. The PurchaseFlags* wrapper properties read and
        /// write single bits of this value.
        /// </summary>
        private int purchaseFlags;
        private System.Guid extColor2Id;
        private int doorNo;
        private System.Guid sunroofId;
        private decimal wheelSize;
        private System.Guid wheelCompId;
        private System.Guid tyreConditionId;
        /// <summary>
        /// Text form of a GUID list. ExteriorFeatureIds splits it with SplitGuidArray and rebuilds
        /// it with MergeGuidArray.
        /// </summary>
        private string exteriorFeatures;
        private System.Guid intColor1Id;
        private System.Guid intTrimId;
        private int seatNo;
        private System.Guid seatMaterialId;
        /// <summary>
        /// Packed bits, one per AudioFlag member.
        /// </summary>
        private int audioFlags;
        private int airbagNo;
        private string interiorFeatures;
        private System.Guid engineType1Id;
        private System.Guid fuelType2Id;
        private int cylinderNo;
        private System.Guid turboId;
        private System.Guid driveSystemId;
        private System.DateTime odoDate;
        /// <summary>
        /// Packed bits, one per MechanicalFlag member.
        /// </summary>
        private int mechFlags;
        private string mechanicalFeatures;
        private string fuelSaverInfo;
        private System.DateTime fuelSaverDate;
        private System.Guid overlay1Id;
        private System.Guid overlay2Id;
        private string youTubeId;
        private string variantAlt;
        private string stockNoAlt;
        private string offerText;
        private System.DateTime offerEndDate;
        private System.Guid auctionExportId;
        private decimal startPriceAmount;
        private decimal reservePriceAmount;
        private decimal buyNowPriceAmount;
        private System.DateTime regExpiryDate;
        private System.DateTime cofExpiryDate;
        private int roadUserEnd;
        /// <summary>
        /// GUID-list text that is searched by HasExport and by the CHARINDEX test in the export
        /// filters.
        /// </summary>
        private string exportSpecs;
        private string vehicleGroups;
        private string customField1;
        private string customField2;
        private string customField3;
        private string customField4;
        private string customField5;
        private string customField6;
        private string customField7;
        private string customField8;
        private string customField9;
        private string customField10;
        private string customField11;
        private string customField12;
        /// <summary>
        /// Holds two bits per insurance question, laid out in InsuranceFlag.
        /// </summary>
        private int insuranceFlags;
        private decimal modifiedValue;
        private string modifiedDesc;
        private System.DateTime estRegExpiryDate;
        private System.DateTime estCofExpiryDate;
        private decimal batPower;
        private int batRange;
        private decimal batHealth;
        private string chassisType;
        private string chassisExtras;
        private int wheelbase;
        private decimal deckLength;
        private decimal deckWidth;
        private decimal deckHeight;
        private int tare;
        private int gvm;
        private int glw;
        private int gcw;
        private string wheelConfig;
        private string tyreConfig;
        private System.Guid engineManuId;
        private string engineModel;
        private int engineHP;
        private int engineTorque;
        private System.Guid transManuId;
        private string transModel;
        private string hubSerialNo;
        private string hubModelNo;
        private int berthNo;
        private int engineYear;
        private int engineHours;
        private string carCheckRef;
        private System.DateTime carCheckDate;
        private decimal buyAtGateFees;
        private decimal buyAtGateFinanceOwing;
        private string buyAtGateFinancier;
        private string buyAtGateVendorBankAcc;
        /// <summary>
        /// Child collections start null and are created empty on first read by their properties. A
        /// getter therefore never returns null; assigning null only makes the next read create a
        /// fresh empty collection.
        /// </summary>
        private GarveRo.Core.DataObjects.DOBaseCollection vehicleExpenses;
        private GarveRo.Core.DataObjects.DOBaseCollection vehicleCompanies;
        private GarveRo.Core.DataObjects.DOBaseCollection vehicleOdometers;
        private GarveRo.Core.DataObjects.DOBaseCollection vehiclePrices;
        private GarveRo.Core.DataObjects.DOBaseCollection vehicleStatuses;
        /// <summary>
        /// Unlike the collections, this holder has no lazy creation and stays null until a caller
        /// assigns it.
        /// </summary>
        private DOVehicleAdvertContainer vehicleAdvertContainer;
        private bool vehicleImagesLoaded;
        private GarveRo.Core.DataObjects.DOBaseCollection vehicleImagesDeleted;
        private GarveRo.Core.DataObjects.DOBaseCollection vehicleImages;
        private DOVehicleAttachment vehiclePrimaryImage;
        private DOVehicleAttachmentMeta vehiclePrimaryImageMeta;
        /// <summary>
        /// Lookup objects that match the *Id columns above. Callers assign them, and they are not
        /// resolved from the ids here, so changing ManuId leaves VehicleManufacturer as it was
        /// until it is reassigned.
        /// </summary>
        private DOLookupExternal vehicleManufacturer;
        private DOLookupExternal vehicleModel;
        private DOLookupExternal vehicleVariant;
        private DOLookupInternal purchaseType;
        private DOLookupExternal extColor2;
        private DOLookupExternal sunroof;
        private DOLookupExternal intColor1;
        private DOLookupExternal engineType1;
        private DOLookupExternal fuelType2;
        private DOLookupExternal driveSystem;
        private DOLookupExternal turbo;
        private DOLookupInternal prevOwnerType;
        private DOLookupExternal seatMaterial;
        private DOLookupExternal intTrim;
        private DOLookupExternal wheelComp;
        private DOLookupExternal tyreCondition;
        /// <summary>
        /// Links to the purchase and sale records. SaleVehicleSaleWritebackAmount reads the sale
        /// link, and PurchaseSupplierName reads the primary purchase customer.
        /// </summary>
        private DOSaleVehicle saleVehiclePurchase;
        private DOSaleVehicle saleVehicleSale;
        private DOSaleCustomer saleCustomerPurchasePrimary;
        private VehicleAgeingMethod vehicleAgeingMethod;
        private GarveRo.Core.DataObjects.DOBaseCollection exteriorFeatureLookups;
        private GarveRo.Core.DataObjects.DOBaseCollection interiorFeatureLookups;
        private GarveRo.Core.DataObjects.DOBaseCollection mechanicalFeatureLookups;
        /// <summary>
        /// Working amounts that callers compute and assign. Their properties carry no DatabaseField
        /// attribute and do not mark the object dirty.
        /// </summary>
        private decimal summaryPurchaseCostsImportAmount;
        private decimal summaryPurchaseCostsImportTaxAmount;
        private decimal summaryPurchaseCostsLocalAmount;
        private decimal summaryPurchaseCostsLocalTaxAmount;
        private decimal summaryStandardExpenseAmount;
        private decimal summaryStandardExpenseTaxAmount;
        private decimal summaryStandardExpenseAmountExact;
        private decimal summaryStandardExpenseTaxAmountExact;
        private decimal summaryStandardExpenseAmountEstimate;
        private decimal summaryStandardExpenseTaxAmountEstimate;
        private decimal summaryAfterSaleExpenseAmount;
        private decimal summaryAfterSaleExpenseTaxAmount;
        private decimal summaryAfterSaleExpenseAmountExact;
        private decimal summaryAfterSaleExpenseTaxAmountExact;
        private decimal summaryAfterSaleExpenseAmountEstimate;
        private decimal summaryAfterSaleExpenseTaxAmountEstimate;
        private decimal summaryGrossPriceAmount;
        private decimal summaryGrossPriceTaxAmount;
        private string grossPriceDisplay;
        private decimal summaryNetPriceAmount;
        private decimal summaryNetPriceTaxAmount;
        private decimal summaryGrossTotalCostsAmount;
        private decimal summaryGrossTotalCostsTaxAmount;
        private decimal summaryNetTotalCostsAmount;
        private decimal summaryNetTotalCostsTaxAmount;
        private decimal saleVehiclePurchaseWritebackAmount;
        /// <summary>
        /// General-purpose slots with no persistence and no dirty tracking. Their meaning is up to
        /// whoever fills them.
        /// </summary>
        private bool temporaryFieldBoolean1;
        private bool temporaryFieldBoolean2;
        private bool temporaryFieldBoolean3;
        private bool temporaryFieldBoolean4;
        private decimal temporaryFieldDecimal1;
        private decimal temporaryFieldDecimal2;
        private decimal temporaryFieldDecimal3;
        private decimal temporaryFieldDecimal4;
        private decimal temporaryFieldDecimal5;
        private decimal temporaryFieldDecimal6;
        private decimal temporaryFieldDecimal7;
        private decimal temporaryFieldDecimal8;
        private string temporaryFieldString1;
        private string temporaryFieldString2;
        private string temporaryFieldString3;
        private string temporaryFieldString4;
        private string temporaryFieldString5;
        private string temporaryFieldString6;
        private string temporaryFieldString7;
        private string temporaryFieldString8;
        private System.DateTime temporaryFieldDateTime1;
        private System.DateTime temporaryFieldDateTime2;
        private System.DateTime temporaryFieldDateTime3;
        private System.DateTime temporaryFieldDateTime4;
        private long temporaryFieldLong1;
        private long temporaryFieldLong2;
        private long temporaryFieldLong3;
        private long temporaryFieldLong4;
        private object temporaryFieldObject1;
        private object temporaryFieldObject2;
        private DOContactBase salesPerson;
        private DOContactBase appraiser;
        private string groupById;
        private string groupByCaption;
        /// <summary>
        /// Source for the PribeLia properties, each of which falls back to a default when this is
        /// null.
        /// </summary>
        private DOVehicleAttrib exportAttribute;
        private bool total360Loaded;
        /// <summary>
        /// Three slots reached only through GetTotal360Image, SetTotal360Image and
        /// ClearTotal360Image, keyed by attribute type.
        /// </summary>
        private DOVehicleAttrib total360Image1;
        private DOVehicleAttrib total360Image2;
        private DOVehicleAttrib total360Image3;
        private GarveRo.Core.DataObjects.DOBaseCollection vehicleAttachmentSummaries;
        private GarveRo.Core.DataObjects.DOBaseCollection vehiclePurchaseOrders;
        private string validationText;
        private bool isAutoFilledFeatured;
        private bool isAutoFilledSuperFeatured;
        private bool isAutoFilledTopPicks;
        private bool isAutoDeallocated;
        private GarveRo.Core.DataObjects.DOBaseCollection vehicleActivities;
        private decimal isHotFactor;
        private bool isHot;
        private GarveRo.Core.DataObjects.DOBaseCollection standardFeatures;
        private GarveRo.Core.DataObjects.DOBaseCollection similarVehicles;
        /// <summary>
        /// Caches the first and second price-history entries. They are refreshed whenever
        /// VehiclePrices has enough entries at the time the properties are read.
        /// </summary>
        private DOVehiclePriceHis vehiclePriceHisCurrent;
        private DOVehiclePriceHis vehiclePriceHisPrevious;
        private bool forceStatusHistorySave;
        private bool checkVehicleSoldStatus;
        private bool forceCleanCarLogSave;
        private DocumentSignatureWorkflowStatus signingStatusEnum;
        /// <summary>
        /// Signature images use System.Drawing.Image, and their timestamps are held as strings
        /// rather than DateTime values.
        /// </summary>
        private Image customerSignatureImage;
        private string customerSignatureName;
        private string customerSignatureTimestamp;
        private Image traderSignatureImage;
        private string traderSignatureName;
        private string traderSignatureTimestamp;
        #endregion

        #region Constructors
        /// <summary>
        /// Default construction always initializes, by chaining to the bool constructor with true.
        /// </summary>
        public DOVehicle() : this(true)
        {
        }
    	
        /// <summary>
        /// The base constructor runs with init before Initialize(init). Initialize therefore sees
        /// whatever state the base constructor has already set up.
        /// </summary>
        public DOVehicle(bool init) : base(init)
        {
            this.Initialize(init);
        }
        #endregion
        #region Virtual Property Implementations
        /// <summary>
        /// Picks a row color by precedence. Vehicle status member 50 wins: it returns el.cQ.N when
        /// the sale status member is 2, and el.cQ.O otherwise. Next comes any of the three
        /// auto-fill flags, then the auto-deallocated flag. With none of these, the result is null.
        /// A vehicle at status 50 that is also auto-filled therefore gets a status value, never
        /// GridColor_Autobase_AutoFill.
        /// </summary>
        public override string DisplayColor
        {
            get
            {
                if (this.VehicleStatus != null && this.VehicleStatus.Member == 50)
                {
                    // The sale status is checked only inside the status-50 branch, so a sale
                    // status of 2 has no effect on any other vehicle.
                    if ((this.SaleStatus != null) && (this.SaleStatus.Member == 2))
                    {
                        return el.cQ.N;
                    }
                    return el.cQ.O;
                }
                
                if (this.IsAutoFilledFeatured || this.IsAutoFilledSuperFeatured || this.IsAutoFilledTopPicks)
                {
                    return GridColor_Autobase_AutoFill;
                }
                if (this.IsAutoDeallocated)
                {
                    return GridColor_Autobase_AutoDeallocated;
                }
                // null means that none of the status or flag cases applied.
                return null;
            }
        }
        
        /// <summary>
        /// Maps the generic base Id onto VehicleId, so reading or assigning Id works directly on
        /// VehicleId.
        /// </summary>
        public override System.Guid Id
        {
            get
            {
                return this.VehicleId;
            }
            set
            {
                this.VehicleId = value;
            }
        }
            
        /// <summary>
        /// A new, unsaved object gets the el.cQ.A format with no arguments. A saved object with
        /// StockNo above 0 gets the stock number and YearManuModelCaption. Anything else, such as a
        /// saved row with StockNo 0, gets an empty string.
        /// </summary>
        public override string Caption
        {
            get
            {
                if (this.PersistenceStatus == ObjectPersistenceStatus.New)
                {
                    return string.Format(el.cQ.A, new object[] {});
                }
                if (this.StockNo > 0)
                {
                    return string.Format(el.cQ.Q, StockNo, this.YearManuModelCaption);
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Starts from the class caption and stock number, then appends RegNo only when it has
        /// text. YearManuModelCaption is always appended, and each appended part goes through the
        /// el.cQ.R format. RegNo must be non-null here, because its Length is read directly.
        /// </summary>
        public override string FormCaption
        {
            get
            {
                string result = string.Format(el.cQ.Q, this.VehicleClassCaption, StockNo);

                if (this.RegNo.Length > 0)
                {
                    result += string.Format(el.cQ.R, RegNo);
                }

                result += string.Format(el.cQ.R, YearManuModelCaption);
                
                return result;
            }
        }
        #endregion

#region Persisted Properties
        
        /// <summary>
        /// This shows the pattern for every persisted property. StopPersistence looks at the old
        /// and new value and decides whether to skip the write; when it returns true, neither the
        /// field nor the dirty state changes. Otherwise the field is stored and
        /// SetPersistenceStatusDirty marks the object for saving. All the record filters above
        /// select RecordType 0.
        /// </summary>
        [DatabaseFieldAttribute("RecordType")]
        public Welvorio.Package.Core.DataObjects.VehicleRecordType RecordType
        {
            get
            {
                return this.recordType;
            }
            set
            {
                // This check must come before the assignment, since it compares against the value
                // still held in the field.
                if (StopPersistence(this.recordType, value))
                {
                    return;
                }
                this.recordType = value;
                // Called after the store, so the object is flagged once the new value is in place.
                SetPersistenceStatusDirty();
            }
        }
        
        /// <summary>
        /// MediumDesc and ShortDesc are virtual. An override must keep the StopPersistence check
        /// and the dirty-marking call, or its edits will not be tracked.
        /// </summary>
        [DatabaseFieldAttribute("MediumDesc")]
        public virtual string MediumDesc
        {
            get
            {
                return this.mediumDesc;
            }
            set
            {
                if (StopPersistence(this.mediumDesc, value))
                {
                    return;
                }
                this.mediumDesc = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseFieldAttribute("ShortDesc")]
        public virtual string ShortDesc
        {
            get
            {
                return this.shortDesc;
            }
            set
            {
                if (StopPersistence(this.shortDesc, value))
                {
                    return;
                }
                this.shortDesc = value;
                SetPersistenceStatusDirty();
            }
        }
        
        /// <summary>
        /// Compared as v.CompanyId in both expiry filters. CompanyCode and CompanyName read the
        /// base Company object instead, so callers keep the two consistent.
        /// </summary>
        [DatabaseFieldAttribute("CompanyId")]
        public System.Guid CompanyId
        {
            get
            {
                return this.companyId;
            }
            set
            {
                if (StopPersistence(this.companyId, value))
                {
                    return;
                }
                this.companyId = value;
                SetPersistenceStatusDirty();
            }
        }
        
        /// <summary>
        /// ManuId, ModelId and VariantId pick lookup rows, but the caption properties read the
        /// VehicleManufacturer, VehicleModel and VehicleVariant objects. Callers must keep those
        /// objects in step with these ids.
        /// </summary>
        [DatabaseFieldAttribute("ManuId")]
        public System.Guid ManuId
        {
            get
            {
                return this.manuId;
            }
            set
            {
                if (StopPersistence(this.manuId, value))
                {
                    return;
                }
                this.manuId = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseFieldAttribute("ModelId")]
        public System.Guid ModelId
        {
            get
            {
                return this.modelId;
            }
            set
            {
                if (StopPersistence(this.modelId, value))
                {
                    return;
                }
                this.modelId = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseFieldAttribute("VariantId")]
        public System.Guid VariantId
        {
            get
            {
                return this.variantId;
            }
            set
            {
                if (StopPersistence(this.variantId, value))
                {
                    return;
                }
                this.variantId = value;
                SetPersistenceStatusDirty();
            }
        }
        
        /// <summary>
        /// Stored separately from RegYear below, and nothing in this class derives one from the
        /// other.
        /// </summary>
        [DatabaseFieldAttribute("RegYearLocal")]
        public int RegYearLocal
        {
            get
            {
                return this.regYearLocal;
            }
            set
            {
                if (StopPersistence(this.regYearLocal, value))
                {
                    return;
                }
                this.regYearLocal = value;
                SetPersistenceStatusDirty();
            }
        }
        
        /// <summary>
        /// Shown only where SupportsBodyStyle is true. The setter itself accepts any value
        /// regardless of VehicleClass.
        /// </summary>
        [DatabaseFieldAttribute("BodyStyleId")]
        public System.Guid BodyStyleId
        {
            get
            {
                return this.bodyStyleId;
            }
            set
            {
                if (StopPersistence(this.bodyStyleId, value))
                {
                    return;
                }
                this.bodyStyleId = value;
                SetPersistenceStatusDirty();
            }
        }
        
        /// <summary>
        /// SupportsConstructType is true only for boats, but the setter does not check the class.
        /// </summary>
        [DatabaseFieldAttribute("ConstructTypeId")]
        public System.Guid ConstructTypeId
        {
            get
            {
                return this.constructTypeId;
            }
            set
            {
                if (StopPersistence(this.constructTypeId, value))
                {
                    return;
                }
                this.constructTypeId = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseFieldAttribute("ReIntroDate")]
        public System.DateTime ReIntroDate
        {
            get
            {
                return this.reIntroDate;
            }
            set
            {
                if (StopPersistence(this.reIntroDate, value))
                {
                    return;
                }
                this.reIntroDate = value;
                SetPersistenceStatusDirty();
            }
        }
        
        /// <summary>
        /// Identifies the purchase type row. The PurchaseType lookup object is assigned separately,
        /// and its Member values 20, 30 and 60 drive PurchaseSupplierName and VehicleOwnerCategory.
        /// </summary>
        [DatabaseFieldAttribute("PurchaseTypeId")]
        public System.Guid PurchaseTypeId
        {
            get
            {
                return this.purchaseTypeId;
            }
            set
            {
                if (StopPersistence(this.purchaseTypeId, value))
                {
                    return;
                }
                this.purchaseTypeId = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseFieldAttribute("PurchaseDesc")]
        public string PurchaseDesc
        {
            get
            {
                return this.purchaseDesc;
            }
            set
            {
                if (StopPersistence(this.purchaseDesc, value))
                {
                    return;
                }
                this.purchaseDesc = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseFieldAttribute("AuctionGrade")]
        public string AuctionGrade
        {
            get
            {
                return this.auctionGrade;
            }
            set
            {
                if (StopPersistence(this.auctionGrade, value))
                {
                    return;
                }
                this.auctionGrade = value;
                SetPersistenceStatusDirty();
            }
        }
        
        /// <summary>
        /// The appraisal tax status, rate, amount and tax amount are each stored as given. No
        /// setter here recalculates one from the others, so callers must keep them consistent.
        /// </summary>
        [DatabaseFieldAttribute("AppraisalTaxStatusEnum")]
        public Welvorio.Package.Core.DataObjects.TaxStatusEnum AppraisalTaxStatusEnum
        {
            get
            {
                return this.appraisalTaxStatusEnum;
            }
            set
            {
                if (StopPersistence(this.appraisalTaxStatusEnum, value))
                {
                    return;
                }
                this.appraisalTaxStatusEnum = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseFieldAttribute("AppraisalTaxRate")]
        public decimal AppraisalTaxRate
        {
            get
            {
                return this.appraisalTaxRate;
            }
            set
            {
                if (StopPersistence(this.appraisalTaxRate, value))
                {
                    return;
                }
                this.appraisalTaxRate = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseFieldAttribute("AppraisalAmount")]
        public decimal AppraisalAmount
        {
            get
            {
                return this.appraisalAmount;
            }
            set
            {
                if (StopPersistence(this.appraisalAmount, value))
                {
                    return;
                }
                this.appraisalAmount = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseFieldAttribute("AppraisalTaxAmount")]
        public decimal AppraisalTaxAmount
        {
            get
            {
                return this.appraisalTaxAmount;
            }
            set
            {
                if (StopPersistence(this.appraisalTaxAmount, value))
                {
                    return;
                }
                this.appraisalTaxAmount = value;
                SetPersistenceStatusDirty();
            }
        }
        
        /// <summary>
        /// Stores only an id. The Appraiser contact object, used for AppraiserCaption and
        /// AppraiserReference, is assigned separately.
        /// </summary>
        [DatabaseFieldAttribute("AppraisedBy")]
        public System.Guid AppraisedBy
        {
            get
            {
                return this.appraisedBy;
            }
            set
            {
                if (StopPersistence(this.appraisedBy, value))
                {
                    return;
                }
                this.appraisedBy = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseFieldAttribute("AppraisalNotes")]
        public string AppraisalNotes
        {
            get
            {
                return this.appraisalNotes;
            }
            set
            {
                if (StopPersistence(this.appraisalNotes, value))
                {
                    return;
                }
                this.appraisalNotes = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseFieldAttribute("VesselDepartDate")]
        public System.DateTime VesselDepartDate
        {
            get
            {
                return this.vesselDepartDate;
            }
            set
            {
                if (StopPersistence(this.vesselDepartDate, value))
                {
                    return;
                }
                this.vesselDepartDate = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseFieldAttribute("DeliveryPortId")]
        public System.Guid DeliveryPortId
        {
            get
            {
                return this.deliveryPortId;
            }
            set
            {
                if (StopPersistence(this.deliveryPortId, value))
                {
                    return;
                }
                this.deliveryPortId = value;
                SetPersistenceStatusDirty();
            }
        }
        
        /// <summary>
        /// VesselVoyageCaption joins this with VoyageName. VoyageName must always be non-null
        /// there, and VesselName must be non-null whenever VoyageName has text.
        /// </summary>
        [DatabaseFieldAttribute("VesselName")]
        public string VesselName
        {
            get
            {
                return this.vesselName;
            }
            set
            {
                if (StopPersistence(this.vesselName, value))
                {
                    return;
                }
                this.vesselName = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseFieldAttribute("VoyageName")]
        public string VoyageName
        {
            get
            {
                return this.voyageName;
            }
            set
            {
                if (StopPersistence(this.voyageName, value))
                {
                    return;
                }
                this.voyageName = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseFieldAttribute("PortArrivalDate")]
        public System.DateTime PortArrivalDate
        {
            get
            {
                return this.portArrivalDate;
            }
            set
            {
                if (StopPersistence(this.portArrivalDate, value))
                {
                    return;
                }
                this.portArrivalDate = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseFieldAttribute("RegYear")]
        public int RegYear
        {
            get
            {
                return this.regYear;
            }
            set
            {
                if (StopPersistence(this.regYear, value))
                {
                    return;
                }
                this.regYear = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseFieldAttribute("PrevOwnerTypeId")]
        public System.Guid PrevOwnerTypeId
        {
            get
            {
                return this.prevOwnerTypeId;
            }
            set
            {
                if (StopPersistence(this.prevOwnerTypeId, value))
                {
                    return;
                }
                this.prevOwnerTypeId = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseFieldAttribute("PrevCountryId")]
        public System.Guid PrevCountryId
        {
            get
            {
                return this.prevCountryId;
            }
            set
            {
                if (StopPersistence(this.prevCountryId, value))
                {
                    return;
                }
                this.prevCountryId = value;
                SetPersistenceStatusDirty();
            }
        }
        
        /// <summary>
        /// A negative value is treated as unknown: PrevOwnerNoCaption returns empty text and
        /// PurchaseHistorySummary adds no owner count. Values of 0, 1, and 2 or more each choose a
        /// different text there.
        /// </summary>
        [DatabaseFieldAttribute("PrevOwnerNo")]
        public int PrevOwnerNo
        {
            get
            {
                return this.prevOwnerNo;
            }
            set
            {
                if (StopPersistence(this.prevOwnerNo, value))
                {
                    return;
                }
                this.prevOwnerNo = value;
                SetPersistenceStatusDirty();
            }
        }
        
        /// <summary>
        /// Bit field behind the PurchaseFlags* properties. Each wrapper writes the whole integer
        /// back through this setter, so even a single bit change goes through StopPersistence and
        /// dirty marking. With only IsBrandNew (4) and ExDemo (8192) set, the stored value is 8196.
        /// </summary>
        [DatabaseFieldAttribute("PurchaseFlags")]
        public int PurchaseFlags
        {
            get
            {
                return this.purchaseFlags;
            }
            set
            {
                if (StopPersistence(this.purchaseFlags, value))
                {
                    return;
                }
                this.purchaseFlags = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseFieldAttribute("ExtColor2Id")]
        public System.Guid ExtColor2Id
        {
            get
            {
                return this.extColor2Id;
            }
            set
            {
                if (StopPersistence(this.extColor2Id, value))
                {
                    return;
                }
                this.extColor2Id = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// A value of 0 or below makes DoorNoCaption empty. SupportsDoorNo says which classes show
        /// this field.
        /// </summary>
        [DatabaseFieldAttribute("DoorNo")]
        public int DoorNo
        {
            get
            {
                return this.doorNo;
            }
            set
            {
                if (StopPersistence(this.doorNo, value))
                {
                    return;
                }
                this.doorNo = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseFieldAttribute("SunroofId")]
        public System.Guid SunroofId
        {
            get
            {
                return this.sunroofId;
            }
            set
            {
                if (StopPersistence(this.sunroofId, value))
                {
                    return;
                }
                this.sunroofId = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseFieldAttribute("WheelSize")]
        public decimal WheelSize
        {
            get
            {
                return this.wheelSize;
            }
            set
            {
                if (StopPersistence(this.wheelSize, value))
                {
                    return;
                }
                this.wheelSize = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseFieldAttribute("WheelCompId")]
        public System.Guid WheelCompId
        {
            get
            {
                return this.wheelCompId;
            }
            set
            {
                if (StopPersistence(this.wheelCompId, value))
                {
                    return;
                }
                this.wheelCompId = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseFieldAttribute("TyreConditionId")]
        public System.Guid TyreConditionId
        {
            get
            {
                return this.tyreConditionId;
            }
            set
            {
                if (StopPersistence(this.tyreConditionId, value))
                {
                    return;
                }
                this.tyreConditionId = value;
                SetPersistenceStatusDirty();
            }
        }
        
        /// <summary>
        /// Serialized GUID list that should be edited through ExteriorFeatureIds, so the split and
        /// merge format is kept. ExteriorFeatureLookups is a separate collection and is not rebuilt
        /// when this text changes.
        /// </summary>
        [DatabaseFieldAttribute("ExteriorFeatures")]
        public string ExteriorFeatures
        {
            get
            {
                return this.exteriorFeatures;
            }
            set
            {
                if (StopPersistence(this.exteriorFeatures, value))
                {
                    return;
                }
                this.exteriorFeatures = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseFieldAttribute("IntColor1Id")]
        public System.Guid IntColor1Id
        {
            get
            {
                return this.intColor1Id;
            }
            set
            {
                if (StopPersistence(this.intColor1Id, value))
                {
                    return;
                }
                this.intColor1Id = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseFieldAttribute("IntTrimId")]
        public System.Guid IntTrimId
        {
            get
            {
                return this.intTrimId;
            }
            set
            {
                if (StopPersistence(this.intTrimId, value))
                {
                    return;
                }
                this.intTrimId = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseFieldAttribute("SeatNo")]
        public int SeatNo
        {
            get
            {
                return this.seatNo;
            }
            set
            {
                if (StopPersistence(this.seatNo, value))
                {
                    return;
                }
                this.seatNo = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseFieldAttribute("SeatMaterialId")]
        public System.Guid SeatMaterialId
        {
            get
            {
                return this.seatMaterialId;
            }
            set
            {
                if (StopPersistence(this.seatMaterialId, value))
                {
                    return;
                }
                this.seatMaterialId = value;
                SetPersistenceStatusDirty();
            }
        }
        
        /// <summary>
        /// Bit field behind the AudioFlags* properties. Bits 1 and 2 have only obsolete wrappers,
        /// while bit 4 has a current one.
        /// </summary>
        [DatabaseFieldAttribute("AudioFlags")]
        public int AudioFlags
        {
            get
            {
                return this.audioFlags;
            }
            set
            {
                if (StopPersistence(this.audioFlags, value))
                {
                    return;
                }
                this.audioFlags = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseFieldAttribute("AirbagNo")]
        public int AirbagNo
        {
            get
            {
                return this.airbagNo;
            }
            set
            {
                if (StopPersistence(this.airbagNo, value))
                {
                    return;
                }
                this.airbagNo = value;
                SetPersistenceStatusDirty();
            }
        }
        
        /// <summary>
        /// Same GUID-list format as ExteriorFeatures, edited through InteriorFeatureIds.
        /// </summary>
        [DatabaseFieldAttribute("InteriorFeatures")]
        public string InteriorFeatures
        {
            get
            {
                return this.interiorFeatures;
            }
            set
            {
                if (StopPersistence(this.interiorFeatures, value))
                {
                    return;
                }
                this.interiorFeatures = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseFieldAttribute("EngineType1Id")]
        public System.Guid EngineType1Id
        {
            get
            {
                return this.engineType1Id;
            }
            set
            {
                if (StopPersistence(this.engineType1Id, value))
                {
                    return;
                }
                this.engineType1Id = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseFieldAttribute("FuelType2Id")]
        public System.Guid FuelType2Id
        {
            get
            {
                return this.fuelType2Id;
            }
            set
            {
                if (StopPersistence(this.fuelType2Id, value))
                {
                    return;
                }
                this.fuelType2Id = value;
                SetPersistenceStatusDirty();
            }
        }
        
        /// <summary>
        /// Shown only for the classes that SupportsCylinderNo allows.
        /// </summary>
        [DatabaseFieldAttribute("CylinderNo")]
        public int CylinderNo
        {
            get
            {
                return this.cylinderNo;
            }
            set
            {
                if (StopPersistence(this.cylinderNo, value))
                {
                    return;
                }
                this.cylinderNo = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseFieldAttribute("TurboId")]
        public System.Guid TurboId
        {
            get
            {
                return this.turboId;
            }
            set
            {
                if (StopPersistence(this.turboId, value))
                {
                    return;
                }
                this.turboId = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseFieldAttribute("DriveSystemId")]
        public System.Guid DriveSystemId
        {
            get
            {
                return this.driveSystemId;
            }
            set
            {
                if (StopPersistence(this.driveSystemId, value))
                {
                    return;
                }
                this.driveSystemId = value;
                SetPersistenceStatusDirty();
            }
        }
        
        /// <summary>
        /// GetVehicleOdoHis compares history rows with DateTime equality. Passing this value finds
        /// a row only if the dates match down to the tick, time of day included.
        /// </summary>
        [DatabaseFieldAttribute("OdoDate")]
        public System.DateTime OdoDate
        {
            get
            {
                return this.odoDate;
            }
            set
            {
                if (StopPersistence(this.odoDate, value))
                {
                    return;
                }
                this.odoDate = value;
                SetPersistenceStatusDirty();
            }
        }
        
        /// <summary>
        /// Bit field read and written by the MechanicalFlags* properties, one MechanicalFlag bit
        /// each.
        /// </summary>
        [DatabaseFieldAttribute("MechFlags")]
        public int MechFlags
        {
            get
            {
                return this.mechFlags;
            }
            set
            {
                if (StopPersistence(this.mechFlags, value))
                {
                    return;
                }
                this.mechFlags = value;
                SetPersistenceStatusDirty();
            }
        }
        
        /// <summary>
        /// Same GUID-list format, edited through MechanicalFeatureIds.
        /// </summary>
        [DatabaseFieldAttribute("MechanicalFeatures")]
        public string MechanicalFeatures
        {
            get
            {
                return this.mechanicalFeatures;
            }
            set
            {
                if (StopPersistence(this.mechanicalFeatures, value))
                {
                    return;
                }
                this.mechanicalFeatures = value;
                SetPersistenceStatusDirty();
            }
        }
        
        /// <summary>
        /// Holds XML text. GetFuelSaverResult parses it into a new object on every call,
        /// SetFuelSaverResult replaces it, and ClearFuelSaverResult stores an empty string.
        /// </summary>
        [DatabaseFieldAttribute("FuelSaverInfo")]
        public string FuelSaverInfo
        {
            get
            {
                return this.fuelSaverInfo;
            }
            set
            {
                if (StopPersistence(this.fuelSaverInfo, value))
                {
                    return;
                }
                this.fuelSaverInfo = value;
                SetPersistenceStatusDirty();
            }
        }
        
        /// <summary>
        /// FuelSaverDateCaption treats GeneralConstants.MinimumDate as not set.
        /// </summary>
        [DatabaseFieldAttribute("FuelSaverDate")]
        public System.DateTime FuelSaverDate
        {
            get
            {
                return this.fuelSaverDate;
            }
            set
            {
                if (StopPersistence(this.fuelSaverDate, value))
                {
                    return;
                }
                this.fuelSaverDate = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseFieldAttribute("Overlay1Id")]
        public System.Guid Overlay1Id
        {
            get
            {
                return this.overlay1Id;
            }
            set
            {
                if (StopPersistence(this.overlay1Id, value))
                {
                    return;
                }
                this.overlay1Id = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseFieldAttribute("Overlay2Id")]
        public System.Guid Overlay2Id
        {
            get
            {
                return this.overlay2Id;
            }
            set
            {
                if (StopPersistence(this.overlay2Id, value))
                {
                    return;
                }
                this.overlay2Id = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseFieldAttribute("YouTubeId")]
        public string YouTubeId
        {
            get
            {
                return this.youTubeId;
            }
            set
            {
                if (StopPersistence(this.youTubeId, value))
                {
                    return;
                }
                this.youTubeId = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseFieldAttribute("VariantAlt")]
        public string VariantAlt
        {
            get
            {
                return this.variantAlt;
            }
            set
            {
                if (StopPersistence(this.variantAlt, value))
                {
                    return;
                }
                this.variantAlt = value;
                SetPersistenceStatusDirty();
            }
        }
        
        /// <summary>
        /// This is the string column that FilteStockNumberAlternate matches.
        /// </summary>
        [DatabaseFieldAttribute("StockNoAlt")]
        public string StockNoAlt
        {
            get
            {
                return this.stockNoAlt;
            }
            set
            {
                if (StopPersistence(this.stockNoAlt, value))
                {
                    return;
                }
                this.stockNoAlt = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseFieldAttribute("OfferText")]
        public string OfferText
        {
            get
            {
                return this.offerText;
            }
            set
            {
                if (StopPersistence(this.offerText, value))
                {
                    return;
                }
                this.offerText = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseFieldAttribute("OfferEndDate")]
        public System.DateTime OfferEndDate
        {
            get
            {
                return this.offerEndDate;
            }
            set
            {
                if (StopPersistence(this.offerEndDate, value))
                {
                    return;
                }
                this.offerEndDate = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseFieldAttribute("AuctionExportId")]
        public System.Guid AuctionExportId
        {
            get
            {
                return this.auctionExportId;
            }
            set
            {
                if (StopPersistence(this.auctionExportId, value))
                {
                    return;
                }
                this.auctionExportId = value;
                SetPersistenceStatusDirty();
            }
        }
        
        /// <summary>
        /// Start, reserve and buy-now amounts are stored as given, and nothing here checks their
        /// relative order.
        /// </summary>
        [DatabaseFieldAttribute("StartPriceAmount")]
        public decimal StartPriceAmount
        {
            get
            {
                return this.startPriceAmount;
            }
            set
            {
                if (StopPersistence(this.startPriceAmount, value))
                {
                    return;
                }
                this.startPriceAmount = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseFieldAttribute("ReservePriceAmount")]
        public decimal ReservePriceAmount
        {
            get
            {
                return this.reservePriceAmount;
            }
            set
            {
                if (StopPersistence(this.reservePriceAmount, value))
                {
                    return;
                }
                this.reservePriceAmount = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseFieldAttribute("BuyNowPriceAmount")]
        public decimal BuyNowPriceAmount
        {
            get
            {
                return this.buyNowPriceAmount;
            }
            set
            {
                if (StopPersistence(this.buyNowPriceAmount, value))
                {
                    return;
                }
                this.buyNowPriceAmount = value;
                SetPersistenceStatusDirty();
            }
        }
        
        /// <summary>
        /// RegExpiryDateCaption shows this only when it differs from GeneralConstants.MinimumDate.
        /// The expiry filters use EstRegExpiryDate instead.
        /// </summary>
        [DatabaseFieldAttribute("RegExpiryDate")]
        public System.DateTime RegExpiryDate
        {
            get
            {
                return this.regExpiryDate;
            }
            set
            {
                if (StopPersistence(this.regExpiryDate, value))
                {
                    return;
                }
                this.regExpiryDate = value;
                SetPersistenceStatusDirty();
            }
        }
        
        /// <summary>
        /// COFExpiryDateCaption treats GeneralConstants.MinimumDate as not set. FilterWofCofExpiry
        /// compares EstCofExpiryDate, not this column.
        /// </summary>
        [DatabaseFieldAttribute("COFExpiryDate")]
        public System.DateTime COFExpiryDate
        {
            get
            {
                return this.cofExpiryDate;
            }
            set
            {
                if (StopPersistence(this.cofExpiryDate, value))
                {
                    return;
                }
                this.cofExpiryDate = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseFieldAttribute("RoadUserEnd")]
        public int RoadUserEnd
        {
            get
            {
                return this.roadUserEnd;
            }
            set
            {
                if (StopPersistence(this.roadUserEnd, value))
                {
                    return;
                }
                this.roadUserEnd = value;
                SetPersistenceStatusDirty();
            }
        }
        
        /// <summary>
        /// GUID-list text searched by HasExport and by the export filters' CHARINDEX test. It
        /// should be edited through ExportSpecIds.
        /// </summary>
        [DatabaseFieldAttribute("ExportSpecs")]
        public string ExportSpecs
        {
            get
            {
                return this.exportSpecs;
            }
            set
            {
                if (StopPersistence(this.exportSpecs, value))
                {
                    return;
                }
                this.exportSpecs = value;
                SetPersistenceStatusDirty();
            }
        }
        
        /// <summary>
        /// GUID-list text, edited through VehicleGroupIds.
        /// </summary>
        [DatabaseFieldAttribute("VehicleGroups")]
        public string VehicleGroups
        {
            get
            {
                return this.vehicleGroups;
            }
            set
            {
                if (StopPersistence(this.vehicleGroups, value))
                {
                    return;
                }
                this.vehicleGroups = value;
                SetPersistenceStatusDirty();
            }
        }
        
        /// <summary>
        /// CustomField1 to CustomField12 can also be read and written as a block through
        /// CustomFieldValues, where this field is element 0.
        /// </summary>
        [DatabaseFieldAttribute("CustomField1")]
        public string CustomField1
        {
            get
            {
                return this.customField1;
            }
            set
            {
                if (StopPersistence(this.customField1, value))
                {
                    return;
                }
                this.customField1 = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseFieldAttribute("CustomField2")]
        public string CustomField2
        {
            get
            {
                return this.customField2;
            }
            set
            {
                if (StopPersistence(this.customField2, value))
                {
                    return;
                }
                this.customField2 = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseFieldAttribute("CustomField3")]
        public string CustomField3
        {
            get
            {
                return this.customField3;
            }
            set
            {
                if (StopPersistence(this.customField3, value))
                {
                    return;
                }
                this.customField3 = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseFieldAttribute("CustomField4")]
        public string CustomField4
        {
            get
            {
                return this.customField4;
            }
            set
            {
                if (StopPersistence(this.customField4, value))
                {
                    return;
                }
                this.customField4 = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseFieldAttribute("CustomField5")]
        public string CustomField5
        {
            get
            {
                return this.customField5;
            }
            set
            {
                if (StopPersistence(this.customField5, value))
                {
                    return;
                }
                this.customField5 = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseFieldAttribute("CustomField6")]
        public string CustomField6
        {
            get
            {
                return this.customField6;
            }
            set
            {
                if (StopPersistence(this.customField6, value))
                {
                    return;
                }
                this.customField6 = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseFieldAttribute("CustomField7")]
        public string CustomField7
        {
            get
            {
                return this.customField7;
            }
            set
            {
                if (StopPersistence(this.customField7, value))
                {
                    return;
                }
                this.customField7 = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseFieldAttribute("CustomField8")]
        public string CustomField8
        {
            get
            {
                return this.customField8;
            }
            set
            {
                if (StopPersistence(this.customField8, value))
                {
                    return;
                }
                this.customField8 = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseFieldAttribute("CustomField9")]
        public string CustomField9
        {
            get
            {
                return this.customField9;
            }
            set
            {
                if (StopPersistence(this.customField9, value))
                {
                    return;
                }
                this.customField9 = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseFieldAttribute("CustomField10")]
        public string CustomField10
        {
            get
            {
                return this.customField10;
            }
            set
            {
                if (StopPersistence(this.customField10, value))
                {
                    return;
                }
                this.customField10 = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseFieldAttribute("CustomField11")]
        public string CustomField11
        {
            get
            {
                return this.customField11;
            }
            set
            {
                if (StopPersistence(this.customField11, value))
                {
                    return;
                }
                this.customField11 = value;
                SetPersistenceStatusDirty();
            }
        }
        
        /// <summary>
        /// Element 11 of CustomFieldValues, the last slot that property handles.
        /// </summary>
        [DatabaseFieldAttribute("CustomField12")]
        public string CustomField12
        {
            get
            {
                return this.customField12;
            }
            set
            {
                if (StopPersistence(this.customField12, value))
                {
                    return;
                }
                this.customField12 = value;
                SetPersistenceStatusDirty();
            }
        }
        
        /// <summary>
        /// Holds eight yes, no or unanswered questions, each in a pair of bits. The QuestionResult
        /// properties below read and write both bits of a pair together.
        /// </summary>
        [DatabaseFieldAttribute("InsuranceFlags")]
        public int InsuranceFlags
        {
            get
            {
                return this.insuranceFlags;
            }
            set
            {
                if (StopPersistence(this.insuranceFlags, value))
                {
                    return;
                }
                this.insuranceFlags = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseFieldAttribute("ModifiedValue")]
        public decimal ModifiedValue
        {
            get
            {
                return this.modifiedValue;
            }
            set
            {
                if (StopPersistence(this.modifiedValue, value))
                {
                    return;
                }
                this.modifiedValue = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseFieldAttribute("ModifiedDesc")]
        public string ModifiedDesc
        {
            get
            {
                return this.modifiedDesc;
            }
            set
            {
                if (StopPersistence(this.modifiedDesc, value))
                {
                    return;
                }
                this.modifiedDesc = value;
                SetPersistenceStatusDirty();
            }
        }
        
        /// <summary>
        /// Compared against the [{0}, {1}) range in FilterLicenseExpiry.
        /// </summary>
        [DatabaseFieldAttribute("EstRegExpiryDate")]
        public System.DateTime EstRegExpiryDate
        {
            get
            {
                return this.estRegExpiryDate;
            }
            set
            {
                if (StopPersistence(this.estRegExpiryDate, value))
                {
                    return;
                }
                this.estRegExpiryDate = value;
                SetPersistenceStatusDirty();
            }
        }
        
        /// <summary>
        /// Compared, as EstCofExpiryDate, against the [{0}, {1}) range in FilterWofCofExpiry.
        /// </summary>
        [DatabaseFieldAttribute("EstCOFExpiryDate")]
        public System.DateTime EstCOFExpiryDate
        {
            get
            {
                return this.estCofExpiryDate;
            }
            set
            {
                if (StopPersistence(this.estCofExpiryDate, value))
                {
                    return;
                }
                this.estCofExpiryDate = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseFieldAttribute("BatPower")]
        public decimal BatPower
        {
            get
            {
                return this.batPower;
            }
            set
            {
                if (StopPersistence(this.batPower, value))
                {
                    return;
                }
                this.batPower = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseFieldAttribute("BatRange")]
        public int BatRange
        {
            get
            {
                return this.batRange;
            }
            set
            {
                if (StopPersistence(this.batRange, value))
                {
                    return;
                }
                this.batRange = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseFieldAttribute("BatHealth")]
        public decimal BatHealth
        {
            get
            {
                return this.batHealth;
            }
            set
            {
                if (StopPersistence(this.batHealth, value))
                {
                    return;
                }
                this.batHealth = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseFieldAttribute("ChassisType")]
        public string ChassisType
        {
            get
            {
                return this.chassisType;
            }
            set
            {
                if (StopPersistence(this.chassisType, value))
                {
                    return;
                }
                this.chassisType = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseFieldAttribute("ChassisExtras")]
        public string ChassisExtras
        {
            get
            {
                return this.chassisExtras;
            }
            set
            {
                if (StopPersistence(this.chassisExtras, value))
                {
                    return;
                }
                this.chassisExtras = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseFieldAttribute("Wheelbase")]
        public int Wheelbase
        {
            get
            {
                return this.wheelbase;
            }
            set
            {
                if (StopPersistence(this.wheelbase, value))
                {
                    return;
                }
                this.wheelbase = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseFieldAttribute("DeckLength")]
        public decimal DeckLength
        {
            get
            {
                return this.deckLength;
            }
            set
            {
                if (StopPersistence(this.deckLength, value))
                {
                    return;
                }
                this.deckLength = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseFieldAttribute("DeckWidth")]
        public decimal DeckWidth
        {
            get
            {
                return this.deckWidth;
            }
            set
            {
                if (StopPersistence(this.deckWidth, value))
                {
                    return;
                }
                this.deckWidth = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseFieldAttribute("DeckHeight")]
        public decimal DeckHeight
        {
            get
            {
                return this.deckHeight;
            }
            set
            {
                if (StopPersistence(this.deckHeight, value))
                {
                    return;
                }
                this.deckHeight = value;
                SetPersistenceStatusDirty();
            }
        }
        
        /// <summary>
        /// Payload subtracts this value from GVM.
        /// </summary>
        [DatabaseFieldAttribute("Tare")]
        public int Tare
        {
            get
            {
                return this.tare;
            }
            set
            {
                if (StopPersistence(this.tare, value))
                {
                    return;
                }
                this.tare = value;
                SetPersistenceStatusDirty();
            }
        }
        
        /// <summary>
        /// Payload is computed as GVM minus Tare.
        /// </summary>
        [DatabaseFieldAttribute("GVM")]
        public int GVM
        {
            get
            {
                return this.gvm;
            }
            set
            {
                if (StopPersistence(this.gvm, value))
                {
                    return;
                }
                this.gvm = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseFieldAttribute("GLW")]
        public int GLW
        {
            get
            {
                return this.glw;
            }
            set
            {
                if (StopPersistence(this.glw, value))
                {
                    return;
                }
                this.glw = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseFieldAttribute("GCW")]
        public int GCW
        {
            get
            {
                return this.gcw;
            }
            set
            {
                if (StopPersistence(this.gcw, value))
                {
                    return;
                }
                this.gcw = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseFieldAttribute("WheelConfig")]
        public string WheelConfig
        {
            get
            {
                return this.wheelConfig;
            }
            set
            {
                if (StopPersistence(this.wheelConfig, value))
                {
                    return;
                }
                this.wheelConfig = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseFieldAttribute("TyreConfig")]
        public string TyreConfig
        {
            get
            {
                return this.tyreConfig;
            }
            set
            {
                if (StopPersistence(this.tyreConfig, value))
                {
                    return;
                }
                this.tyreConfig = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseFieldAttribute("EngineManuId")]
        public System.Guid EngineManuId
        {
            get
            {
                return this.engineManuId;
            }
            set
            {
                if (StopPersistence(this.engineManuId, value))
                {
                    return;
                }
                this.engineManuId = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseFieldAttribute("EngineModel")]
        public string EngineModel
        {
            get
            {
                return this.engineModel;
            }
            set
            {
                if (StopPersistence(this.engineModel, value))
                {
                    return;
                }
                this.engineModel = value;
                SetPersistenceStatusDirty();
            }
        }
        
        /// <summary>
        /// Where SupportsHorsepower is true, which includes boats.
        /// </summary>
        [DatabaseFieldAttribute("EngineHP")]
        public int EngineHP
        {
            get
            {
                return this.engineHP;
            }
            set
            {
                if (StopPersistence(this.engineHP, value))
                {
                    return;
                }
                this.engineHP = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseFieldAttribute("EngineTorque")]
        public int EngineTorque
        {
            get
            {
                return this.engineTorque;
            }
            set
            {
                if (StopPersistence(this.engineTorque, value))
                {
                    return;
                }
                this.engineTorque = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseFieldAttribute("TransManuId")]
        public System.Guid TransManuId
        {
            get
            {
                return this.transManuId;
            }
            set
            {
                if (StopPersistence(this.transManuId, value))
                {
                    return;
                }
                this.transManuId = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseFieldAttribute("TransModel")]
        public string TransModel
        {
            get
            {
                return this.transModel;
            }
            set
            {
                if (StopPersistence(this.transModel, value))
                {
                    return;
                }
                this.transModel = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseFieldAttribute("HubSerialNo")]
        public string HubSerialNo
        {
            get
            {
                return this.hubSerialNo;
            }
            set
            {
                if (StopPersistence(this.hubSerialNo, value))
                {
                    return;
                }
                this.hubSerialNo = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseFieldAttribute("HubModelNo")]
        public string HubModelNo
        {
            get
            {
                return this.hubModelNo;
            }
            set
            {
                if (StopPersistence(this.hubModelNo, value))
                {
                    return;
                }
                this.hubModelNo = value;
                SetPersistenceStatusDirty();
            }
        }
        
        /// <summary>
        /// Applies where SupportsBerths is true: buses, caravans, motorhomes and boats.
        /// </summary>
        [DatabaseFieldAttribute("BerthNo")]
        public int BerthNo
        {
            get
            {
                return this.berthNo;
            }
            set
            {
                if (StopPersistence(this.berthNo, value))
                {
                    return;
                }
                this.berthNo = value;
                SetPersistenceStatusDirty();
            }
        }
        
        /// <summary>
        /// SupportsEngineYear is true only for boats.
        /// </summary>
        [DatabaseFieldAttribute("EngineYear")]
        public int EngineYear
        {
            get
            {
                return this.engineYear;
            }
            set
            {
                if (StopPersistence(this.engineYear, value))
                {
                    return;
                }
                this.engineYear = value;
                SetPersistenceStatusDirty();
            }
        }
        
        /// <summary>
        /// SupportsEngineHours is true only for boats.
        /// </summary>
        [DatabaseFieldAttribute("EngineHours")]
        public int EngineHours
        {
            get
            {
                return this.engineHours;
            }
            set
            {
                if (StopPersistence(this.engineHours, value))
                {
                    return;
                }
                this.engineHours = value;
                SetPersistenceStatusDirty();
            }
        }
        
        /// <summary>
        /// The CarCheck bits in PurchaseFlags are stored separately from this reference and
        /// CarCheckDate.
        /// </summary>
        [DatabaseFieldAttribute("CarCheckRef")]
        public string CarCheckRef
        {
            get
            {
                return this.carCheckRef;
            }
            set
            {
                if (StopPersistence(this.carCheckRef, value))
                {
                    return;
                }
                this.carCheckRef = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseFieldAttribute("CarCheckDate")]
        public System.DateTime CarCheckDate
        {
            get
            {
                return this.carCheckDate;
            }
            set
            {
                if (StopPersistence(this.carCheckDate, value))
                {
                    return;
                }
                this.carCheckDate = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseFieldAttribute("BuyAtGateFees")]
        public decimal BuyAtGateFees
        {
            get
            {
                return this.buyAtGateFees;
            }
            set
            {
                if (StopPersistence(this.buyAtGateFees, value))
                {
                    return;
                }
                this.buyAtGateFees = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseFieldAttribute("BuyAtGateFinanceOwing")]
        public decimal BuyAtGateFinanceOwing
        {
            get
            {
                return this.buyAtGateFinanceOwing;
            }
            set
            {
                if (StopPersistence(this.buyAtGateFinanceOwing, value))
                {
                    return;
                }
                this.buyAtGateFinanceOwing = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseFieldAttribute("BuyAtGateFinancier")]
        public string BuyAtGateFinancier
        {
            get
            {
                return this.buyAtGateFinancier;
            }
            set
            {
                if (StopPersistence(this.buyAtGateFinancier, value))
                {
                    return;
                }
                this.buyAtGateFinancier = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseFieldAttribute("BuyAtGateVendorBankAcc")]
        public string BuyAtGateVendorBankAcc
        {
            get
            {
                return this.buyAtGateVendorBankAcc;
            }
            set
            {
                if (StopPersistence(this.buyAtGateVendorBankAcc, value))
                {
                    return;
                }
                this.buyAtGateVendorBankAcc = value;
                SetPersistenceStatusDirty();
            }
        }
        #endregion
#region Common Properties
        /// <summary>
        /// Each read returns a fresh 12-element array, so changing its elements does not change the
        /// object; assign a whole array to write back. The setter copies as many leading elements
        /// as the array has. A 3-element array updates CustomField1 to CustomField3 and leaves the
        /// other nine alone, elements past the twelfth are ignored, and null changes nothing. Each
        /// copy goes through the field's own setter, so unchanged values are filtered by
        /// StopPersistence.
        /// </summary>
        public string[] CustomFieldValues
        {
            get
            {
                return new string[] {this.CustomField1, this.CustomField2, this.CustomField3, this.CustomField4, this.CustomField5, this.CustomField6, this.CustomField7, this.CustomField8, this.CustomField9, this.CustomField10, this.CustomField11, this.CustomField12};
            }
            set
            {
                if (value != null)
                {
                    if (value.Length >= 1)
                    {
                        this.CustomField1 = value[0];
                    }
                    if (value.Length >= 2)
                    {
                        this.CustomField2 = value[1];
                    }
                    if (value.Length >= 3)
                    {
                        this.CustomField3 = value[2];
                    }
                    if (value.Length >= 4)
                    {
                        this.CustomField4 = value[3];
                    }
                    if (value.Length >= 5)
                    {
                        this.CustomField5 = value[4];
                    }
                    if (value.Length >= 6)
                    {
                        this.CustomField6 = value[5];
                    }
                    if (value.Length >= 7)
                    {
                        this.CustomField7 = value[6];
                    }
                    if (value.Length >= 8)
                    {
                        this.CustomField8 = value[7];
                    }
                    if (value.Length >= 9)
                    {
                        this.CustomField9 = value[8];
                    }
                    if (value.Length >= 10)
                    {
                        this.CustomField10 = value[9];
                    }
                    if (value.Length >= 11)
                    {
                        this.CustomField11 = value[10];
                    }
                    if (value.Length >= 12)
                    {
                        this.CustomField12 = value[11];
                    }
                }
            }
        }

        /// <summary>
        /// Marked Obsolete, so every use site gets a compiler warning. It still reads and writes
        /// bit 1 of AudioFlags through that property, keeping dirty tracking.
        /// </summary>
        [Obsolete()]
        public bool AudioFlagsCassettePlayer
        {
            get
            {
                return this.GetFlag(this.AudioFlags, (int)AudioFlag.CassettePlayer);
            }
            set
            {
                this.AudioFlags = this.SetFlag(this.AudioFlags, (int)AudioFlag.CassettePlayer, value);
            }
        }
        
        /// <summary>
        /// Obsolete wrapper for bit 2 of AudioFlags.
        /// </summary>
        [Obsolete()]
        public bool AudioFlagsCDPlayer
        {
            get
            {
                return this.GetFlag(this.AudioFlags, (int)AudioFlag.CDPlayer);
            }
            set
            {
                this.AudioFlags = this.SetFlag(this.AudioFlags, (int)AudioFlag.CDPlayer, value);
            }
        }
        
        /// <summary>
        /// Current wrapper for bit 4 of AudioFlags.
        /// </summary>
        public bool AudioFlagsBandExpander
        {
            get
            {
                return this.GetFlag(this.AudioFlags, (int)AudioFlag.BandExpander);
            }
            set
            {
                this.AudioFlags = this.SetFlag(this.AudioFlags, (int)AudioFlag.BandExpander, value);
            }
        }
        
        /// <summary>
        /// Bit 1 of MechFlags. The setter stores the result of SetFlag back through MechFlags.
        /// </summary>
        public bool MechanicalFlagsOdometerCertified
        {
            get
            {
                return this.GetFlag(this.MechFlags, (int)MechanicalFlag.OdometerCertified);
            }
            set
            {
                this.MechFlags = this.SetFlag(this.MechFlags, (int)MechanicalFlag.OdometerCertified, value);
            }
        }
        
        /// <summary>
        /// Bit 2 of MechFlags.
        /// </summary>
        public bool MechanicalFlagsABSBraking
        {
            get
            {
                return this.GetFlag(this.MechFlags, (int)MechanicalFlag.ABSBraking);
            }
            set
            {
                this.MechFlags = this.SetFlag(this.MechFlags, (int)MechanicalFlag.ABSBraking, value);
            }
        }
        
        /// <summary>
        /// Bit 4 of MechFlags.
        /// </summary>
        public bool MechanicalFlagsTractionControl
        {
            get
            {
                return this.GetFlag(this.MechFlags, (int)MechanicalFlag.TractionControl);
            }
            set
            {
                this.MechFlags = this.SetFlag(this.MechFlags, (int)MechanicalFlag.TractionControl, value);
            }
        }
        
        /// <summary>
        /// Each PurchaseFlags* wrapper reads one bit with GetFlag and writes the result of SetFlag
        /// back through PurchaseFlags, so a change to one bit re-stores the whole integer. This one
        /// uses bit 1.
        /// </summary>
        public bool PurchaseFlagsImportedAsDamaged
        {
            get
            {
                return this.GetFlag(this.PurchaseFlags, (int)PurchaseFlag.ImportedAsDamaged);
            }
            set
            {
                this.PurchaseFlags = this.SetFlag(this.PurchaseFlags, (int)PurchaseFlag.ImportedAsDamaged, value);
            }
        }
        
        /// <summary>
        /// Bit 2 of PurchaseFlags.
        /// </summary>
        public bool PurchaseFlagsHasSecurityInterest
        {
            get
            {
                return this.GetFlag(this.PurchaseFlags, (int)PurchaseFlag.HasSecurityInterest);
            }
            set
            {
                this.PurchaseFlags = this.SetFlag(this.PurchaseFlags, (int)PurchaseFlag.HasSecurityInterest, value);
            }
        }
        
        /// <summary>
        /// Bit 4 of PurchaseFlags. When set, PurchaseHistorySummary adds the brand-new text and
        /// skips the owner count.
        /// </summary>
        public bool PurchaseFlagsIsBrandNew
        {
            get
            {
                return this.GetFlag(this.PurchaseFlags, (int)PurchaseFlag.IsBrandNew);
            }
            set
            {
                this.PurchaseFlags = this.SetFlag(this.PurchaseFlags, (int)PurchaseFlag.IsBrandNew, value);
            }
        }
        
        /// <summary>
        /// Bit 8 of PurchaseFlags.
        /// </summary>
        public bool PurchaseFlagsAutoCalcImportTax
        {
            get
            {
                return this.GetFlag(this.PurchaseFlags, (int)PurchaseFlag.AutoCalcImportTax);
            }
            set
            {
                this.PurchaseFlags = this.SetFlag(this.PurchaseFlags, (int)PurchaseFlag.AutoCalcImportTax, value);
            }
        }
        
        /// <summary>
        /// Bit 16 of PurchaseFlags.
        /// </summary>
        public bool PurchaseFlagsTraderAcquisitionApplies
        {
            get
            {
                return this.GetFlag(this.PurchaseFlags, (int)PurchaseFlag.TraderAcquisitionApplies);
            }
            set
            {
                this.PurchaseFlags = this.SetFlag(this.PurchaseFlags, (int)PurchaseFlag.TraderAcquisitionApplies, value);
            }
        }
        
        /// <summary>
        /// Bit 32 of PurchaseFlags.
        /// </summary>
        public bool PurchaseFlagsTraderAcquisitionCompleted
        {
            get
            {
                return this.GetFlag(this.PurchaseFlags, (int)PurchaseFlag.TraderAcquisitionCompleted);
            }
            set
            {
                this.PurchaseFlags = this.SetFlag(this.PurchaseFlags, (int)PurchaseFlag.TraderAcquisitionCompleted, value);
            }
        }
        
        /// <summary>
        /// The six CarCheck wrappers use bits 64 through 2048, in declaration order; this one is
        /// 64.
        /// </summary>
        public bool PurchaseFlagsCarCheckStolen
        {
            get
            {
                return this.GetFlag(this.PurchaseFlags, (int)PurchaseFlag.CarCheckStolen);
            }
            set
            {
                this.PurchaseFlags = this.SetFlag(this.PurchaseFlags, (int)PurchaseFlag.CarCheckStolen, value);
            }
        }
        
        public bool PurchaseFlagsCarCheckMoneyOwing
        {
            get
            {
                return this.GetFlag(this.PurchaseFlags, (int)PurchaseFlag.CarCheckMoneyOwing);
            }
            set
            {
                this.PurchaseFlags = this.SetFlag(this.PurchaseFlags, (int)PurchaseFlag.CarCheckMoneyOwing, value);
            }
        }
        
        public bool PurchaseFlagsCarCheckDamagedImport
        {
            get
            {
                return this.GetFlag(this.PurchaseFlags, (int)PurchaseFlag.CarCheckDamagedImport);
            }
            set
            {
                this.PurchaseFlags = this.SetFlag(this.PurchaseFlags, (int)PurchaseFlag.CarCheckDamagedImport, value);
            }
        }
        
        public bool PurchaseFlagsCarCheckReRegistered
        {
            get
            {
                return this.GetFlag(this.PurchaseFlags, (int)PurchaseFlag.CarCheckReRegistered);
            }
            set
            {
                this.PurchaseFlags = this.SetFlag(this.PurchaseFlags, (int)PurchaseFlag.CarCheckReRegistered, value);
            }
        }
        
        public bool PurchaseFlagsCarCheckBackgroundCharged
        {
            get
            {
                return this.GetFlag(this.PurchaseFlags, (int)PurchaseFlag.CarCheckBackgroundCharged);
            }
            set
            {
                this.PurchaseFlags = this.SetFlag(this.PurchaseFlags, (int)PurchaseFlag.CarCheckBackgroundCharged, value);
            }
        }
        
        public bool PurchaseFlagsCarCheckBackgroundPublish
        {
            get
            {
                return this.GetFlag(this.PurchaseFlags, (int)PurchaseFlag.CarCheckBackgroundPublish);
            }
            set
            {
                this.PurchaseFlags = this.SetFlag(this.PurchaseFlags, (int)PurchaseFlag.CarCheckBackgroundPublish, value);
            }
        }
        
        /// <summary>
        /// Bit 4096 of PurchaseFlags.
        /// </summary>
        public bool PurchaseFlagsNotYetComplied
        {
            get
            {
                return this.GetFlag(this.PurchaseFlags, (int)PurchaseFlag.NotYetComplied);
            }
            set
            {
                this.PurchaseFlags = this.SetFlag(this.PurchaseFlags, (int)PurchaseFlag.NotYetComplied, value);
            }
        }
        
        /// <summary>
        /// Bit 8192 of PurchaseFlags.
        /// </summary>
        public bool PurchaseFlagsExDemo
        {
            get
            {
                return this.GetFlag(this.PurchaseFlags, (int)PurchaseFlag.ExDemo);
            }
            set
            {
                this.PurchaseFlags = this.SetFlag(this.PurchaseFlags, (int)PurchaseFlag.ExDemo, value);
            }
        }
        
        /// <summary>
        /// Bit 16384, the highest PurchaseFlag bit.
        /// </summary>
        public bool PurchaseFlagsAvailableToOrderOnly
        {
            get
            {
                return this.GetFlag(this.PurchaseFlags, (int)PurchaseFlag.AvailableToOrderOnly);
            }
            set
            {
                this.PurchaseFlags = this.SetFlag(this.PurchaseFlags, (int)PurchaseFlag.AvailableToOrderOnly, value);
            }
        }
        
        /// <summary>
        /// Private half of a question pair. Bit 1 records that the modifications question was
        /// answered at all.
        /// </summary>
        private bool InsuranceFlags_HasModifications
        {
            get
            {
                return this.GetFlag(this.InsuranceFlags, (int)InsuranceFlag.HasModifications);
            }
            set
            {
                this.InsuranceFlags = this.SetFlag(this.InsuranceFlags, (int)InsuranceFlag.HasModifications, value);
            }
        }
        
        /// <summary>
        /// Bit 2 holds the answer itself and only counts while bit 1 is set.
        /// </summary>
        private bool InsuranceFlags_HasModificationsYes
        {
            get
            {
                return this.GetFlag(this.InsuranceFlags, (int)InsuranceFlag.HasModificationsYes);
            }
            set
            {
                this.InsuranceFlags = this.SetFlag(this.InsuranceFlags, (int)InsuranceFlag.HasModificationsYes, value);
            }
        }
        
        /// <summary>
        /// Maps the two bits to three states. With the answered bit clear the result is None,
        /// whatever the answer bit holds. Both bits set give Yes, and the answered bit alone gives
        /// No. So InsuranceFlags 3 reads Yes, 1 reads No, and 0 or 2 reads None.
        /// </summary>
        public QuestionResult InsuranceFlagsHasModifications
        {
            get
            {
                if (this.InsuranceFlags_HasModifications)
                {
                    if (this.InsuranceFlags_HasModificationsYes == true)
                    {
                        return QuestionResult.Yes;
                    }
                    else
                    {
                        return QuestionResult.No;
                    }
                }
                else
                {
                    return QuestionResult.None;
                }
            }
            set
            {
                // Every branch writes both bits, so an earlier Yes cannot leave a stale answer bit
                // behind. A value outside None, Yes and No matches no case and leaves the flags
                // unchanged.
                switch (value)
                {
                    case QuestionResult.None:
                        this.InsuranceFlags_HasModifications = false;
                        this.InsuranceFlags_HasModificationsYes = false;
                        break;
                    case QuestionResult.Yes:
                        this.InsuranceFlags_HasModifications = true;
                        this.InsuranceFlags_HasModificationsYes = true;
                        break;
                    case QuestionResult.No:
                        this.InsuranceFlags_HasModifications = true;
                        this.InsuranceFlags_HasModificationsYes = false;
                        break;
                }
            }
        }
        
        /// <summary>
        /// Answered bit for certified suspension is 4; its answer bit is 8.
        /// </summary>
        private bool InsuranceFlags_HasCertifiedSuspension
        {
            get
            {
                return this.GetFlag(this.InsuranceFlags, (int)InsuranceFlag.HasCertifiedSuspension);
            }
            set
            {
                this.InsuranceFlags = this.SetFlag(this.InsuranceFlags, (int)InsuranceFlag.HasCertifiedSuspension, value);
            }
        }
        
        private bool InsuranceFlags_HasCertifiedSuspensionYes
        {
            get
            {
                return this.GetFlag(this.InsuranceFlags, (int)InsuranceFlag.HasCertifiedSuspensionYes);
            }
            set
            {
                this.InsuranceFlags = this.SetFlag(this.InsuranceFlags, (int)InsuranceFlag.HasCertifiedSuspensionYes, value);
            }
        }
        
        /// <summary>
        /// Uses the same three-state mapping on bits 4 and 8: 12 reads Yes and 4 reads No. Combined
        /// with the modifications pair, Yes there and No here store 3 + 4 = 7.
        /// </summary>
        public QuestionResult InsuranceFlagsHasCertifiedSuspension
        {
            get
            {
                if (this.InsuranceFlags_HasCertifiedSuspension)
                {
                    if (this.InsuranceFlags_HasCertifiedSuspensionYes == true)
                    {
                        return QuestionResult.Yes;
                    }
                    else
                    {
                        return QuestionResult.No;
                    }
                }
                else
                {
                    return QuestionResult.None;
                }
            }
            set
            {
                // Each case makes two separate writes, and both pass through InsuranceFlags and
                // its StopPersistence check.
                switch (value)
                {
                    case QuestionResult.None:
                        this.InsuranceFlags_HasCertifiedSuspension = false;
                        this.InsuranceFlags_HasCertifiedSuspensionYes = false;
                        break;
                    case QuestionResult.Yes:
                        this.InsuranceFlags_HasCertifiedSuspension = true;
                        this.InsuranceFlags_HasCertifiedSuspensionYes = true;
                        break;
                    case QuestionResult.No:
                        this.InsuranceFlags_HasCertifiedSuspension = true;
                        this.InsuranceFlags_HasCertifiedSuspensionYes = false;
                        break;
                }
            }
        }
        
        /// <summary>
        /// Answered bit 16, with answer bit 32.
        /// </summary>
        private bool InsuranceFlags_HasExternalVentedAfterMarketAirFilterPod
        {
            get
            {
                return this.GetFlag(this.InsuranceFlags, (int)InsuranceFlag.HasExternalVentedAfterMarketAirFilterPod);
            }
            set
            {
                this.InsuranceFlags = this.SetFlag(this.InsuranceFlags, (int)InsuranceFlag.HasExternalVentedAfterMarketAirFilterPod, value);
            }
        }
        
        private bool InsuranceFlags_HasExternalVentedAfterMarketAirFilterPodYes
        {
            get
            {
                return this.GetFlag(this.InsuranceFlags, (int)InsuranceFlag.HasExternalVentedAfterMarketAirFilterPodYes);
            }
            set
            {
                this.InsuranceFlags = this.SetFlag(this.InsuranceFlags, (int)InsuranceFlag.HasExternalVentedAfterMarketAirFilterPodYes, value);
            }
        }
        
        /// <summary>
        /// Bits 16 and 32: 48 reads Yes, 16 reads No, and 32 alone reads None.
        /// </summary>
        public QuestionResult InsuranceFlagsHasExternalVentedAfterMarketAirFilterPod
        {
            get
            {
                if (this.InsuranceFlags_HasExternalVentedAfterMarketAirFilterPod)
                {
                    if (this.InsuranceFlags_HasExternalVentedAfterMarketAirFilterPodYes == true)
                    {
                        return QuestionResult.Yes;
                    }
                    else
                    {
                        return QuestionResult.No;
                    }
                }
                else
                {
                    return QuestionResult.None;
                }
            }
            set
            {
                switch (value)
                {
                    case QuestionResult.None:
                        this.InsuranceFlags_HasExternalVentedAfterMarketAirFilterPod = false;
                        this.InsuranceFlags_HasExternalVentedAfterMarketAirFilterPodYes = false;
                        break;
                    case QuestionResult.Yes:
                        this.InsuranceFlags_HasExternalVentedAfterMarketAirFilterPod = true;
                        this.InsuranceFlags_HasExternalVentedAfterMarketAirFilterPodYes = true;
                        break;
                    case QuestionResult.No:
                        this.InsuranceFlags_HasExternalVentedAfterMarketAirFilterPod = true;
                        this.InsuranceFlags_HasExternalVentedAfterMarketAirFilterPodYes = false;
                        break;
                }
            }
        }
        
        /// <summary>
        /// Answered bit 64, with answer bit 128.
        /// </summary>
        private bool InsuranceFlags_HasIntercoolerUpgrade
        {
            get
            {
                return this.GetFlag(this.InsuranceFlags, (int)InsuranceFlag.HasIntercoolerUpgrade);
            }
            set
            {
                this.InsuranceFlags = this.SetFlag(this.InsuranceFlags, (int)InsuranceFlag.HasIntercoolerUpgrade, value);
            }
        }
        
        private bool InsuranceFlags_HasIntercoolerUpgradeYes
        {
            get
            {
                return this.GetFlag(this.InsuranceFlags, (int)InsuranceFlag.HasIntercoolerUpgradeYes);
            }
            set
            {
                this.InsuranceFlags = this.SetFlag(this.InsuranceFlags, (int)InsuranceFlag.HasIntercoolerUpgradeYes, value);
            }
        }
        
        /// <summary>
        /// Bits 64 and 128: 192 reads Yes and 64 reads No.
        /// </summary>
        public QuestionResult InsuranceFlagsHasIntercoolerUpgrade
        {
            get
            {
                if (this.InsuranceFlags_HasIntercoolerUpgrade)
                {
                    if (this.InsuranceFlags_HasIntercoolerUpgradeYes == true)
                    {
                        return QuestionResult.Yes;
                    }
                    else
                    {
                        return QuestionResult.No;
                    }
                }
                else
                {
                    return QuestionResult.None;
                }
            }
            set
            {
                switch (value)
                {
                    case QuestionResult.None:
                        this.InsuranceFlags_HasIntercoolerUpgrade = false;
                        this.InsuranceFlags_HasIntercoolerUpgradeYes = false;
                        break;
                    case QuestionResult.Yes:
                        this.InsuranceFlags_HasIntercoolerUpgrade = true;
                        this.InsuranceFlags_HasIntercoolerUpgradeYes = true;
                        break;
                    case QuestionResult.No:
                        this.InsuranceFlags_HasIntercoolerUpgrade = true;
                        this.InsuranceFlags_HasIntercoolerUpgradeYes = false;
                        break;
                }
            }
        }
        
        /// <summary>
        /// Answered bit 256, with answer bit 512.
        /// </summary>
        private bool InsuranceFlags_HasPerformanceEnhancingComputerOrChipUpgrade
        {
            get
            {
                return this.GetFlag(this.InsuranceFlags, (int)InsuranceFlag.HasPerformanceEnhancingComputerOrChipUpgrade);
            }
            set
            {
                this.InsuranceFlags = this.SetFlag(this.InsuranceFlags, (int)InsuranceFlag.HasPerformanceEnhancingComputerOrChipUpgrade, value);
            }
        }
        
        private bool InsuranceFlags_HasPerformanceEnhancingComputerOrChipUpgradeYes
        {
            get
            {
                return this.GetFlag(this.InsuranceFlags, (int)InsuranceFlag.HasPerformanceEnhancingComputerOrChipUpgradeYes);
            }
            set
            {
                this.InsuranceFlags = this.SetFlag(this.InsuranceFlags, (int)InsuranceFlag.HasPerformanceEnhancingComputerOrChipUpgradeYes, value);
            }
        }
        
        /// <summary>
        /// Bits 256 and 512: 768 reads Yes and 256 reads No.
        /// </summary>
        public QuestionResult InsuranceFlagsHasPerformanceEnhancingComputerOrChipUpgrade
        {
            get
            {
                if (this.InsuranceFlags_HasPerformanceEnhancingComputerOrChipUpgrade)
                {
                    if (this.InsuranceFlags_HasPerformanceEnhancingComputerOrChipUpgradeYes == true)
                    {
                        return QuestionResult.Yes;
                    }
                    else
                    {
                        return QuestionResult.No;
                    }
                }
                else
                {
                    return QuestionResult.None;
                }
            }
            set
            {
                switch (value)
                {
                    case QuestionResult.None:
                        this.InsuranceFlags_HasPerformanceEnhancingComputerOrChipUpgrade = false;
                        this.InsuranceFlags_HasPerformanceEnhancingComputerOrChipUpgradeYes = false;
                        break;
                    case QuestionResult.Yes:
                        this.InsuranceFlags_HasPerformanceEnhancingComputerOrChipUpgrade = true;
                        this.InsuranceFlags_HasPerformanceEnhancingComputerOrChipUpgradeYes = true;
                        break;
                    case QuestionResult.No:
                        this.InsuranceFlags_HasPerformanceEnhancingComputerOrChipUpgrade = true;
                        this.InsuranceFlags_HasPerformanceEnhancingComputerOrChipUpgradeYes = false;
                        break;
                }
            }
        }
        
        /// <summary>
        /// Answered bit 1024, with answer bit 2048.
        /// </summary>
        private bool InsuranceFlags_HasBlowoffValve
        {
            get
            {
                return this.GetFlag(this.InsuranceFlags, (int)InsuranceFlag.HasBlowoffValve);
            }
            set
            {
                this.InsuranceFlags = this.SetFlag(this.InsuranceFlags, (int)InsuranceFlag.HasBlowoffValve, value);
            }
        }
        
        private bool InsuranceFlags_HasBlowoffValveYes
        {
            get
            {
                return this.GetFlag(this.InsuranceFlags, (int)InsuranceFlag.HasBlowoffValveYes);
            }
            set
            {
                this.InsuranceFlags = this.SetFlag(this.InsuranceFlags, (int)InsuranceFlag.HasBlowoffValveYes, value);
            }
        }
        
        /// <summary>
        /// Bits 1024 and 2048: 3072 reads Yes and 1024 reads No.
        /// </summary>
        public QuestionResult InsuranceFlagsHasBlowoffValve
        {
            get
            {
                if (this.InsuranceFlags_HasBlowoffValve)
                {
                    if (this.InsuranceFlags_HasBlowoffValveYes == true)
                    {
                        return QuestionResult.Yes;
                    }
                    else
                    {
                        return QuestionResult.No;
                    }
                }
                else
                {
                    return QuestionResult.None;
                }
            }
            set
            {
                switch (value)
                {
                    case QuestionResult.None:
                        this.InsuranceFlags_HasBlowoffValve = false;
                        this.InsuranceFlags_HasBlowoffValveYes = false;
                        break;
                    case QuestionResult.Yes:
                        this.InsuranceFlags_HasBlowoffValve = true;
                        this.InsuranceFlags_HasBlowoffValveYes = true;
                        break;
                    case QuestionResult.No:
                        this.InsuranceFlags_HasBlowoffValve = true;
                        this.InsuranceFlags_HasBlowoffValveYes = false;
                        break;
                }
            }
        }
        
        /// <summary>
        /// Answered bit 4096, with answer bit 8192.
        /// </summary>
        private bool InsuranceFlags_HasExhaustModsSensorsIntact
        {
            get
            {
                return this.GetFlag(this.InsuranceFlags, (int)InsuranceFlag.HasExhaustModsSensorsIntact);
            }
            set
            {
                this.InsuranceFlags = this.SetFlag(this.InsuranceFlags, (int)InsuranceFlag.HasExhaustModsSensorsIntact, value);
            }
        }
        
        private bool InsuranceFlags_HasExhaustModsSensorsIntactYes
        {
            get
            {
                return this.GetFlag(this.InsuranceFlags, (int)InsuranceFlag.HasExhaustModsSensorsIntactYes);
            }
            set
            {
                this.InsuranceFlags = this.SetFlag(this.InsuranceFlags, (int)InsuranceFlag.HasExhaustModsSensorsIntactYes, value);
            }
        }
        
        /// <summary>
        /// Bits 4096 and 8192: 12288 reads Yes and 4096 reads No.
        /// </summary>
        public QuestionResult InsuranceFlagsHasExhaustModsSensorsIntact
        {
            get
            {
                if (this.InsuranceFlags_HasExhaustModsSensorsIntact)
                {
                    if (this.InsuranceFlags_HasExhaustModsSensorsIntactYes == true)
                    {
                        return QuestionResult.Yes;
                    }
                    else
                    {
                        return QuestionResult.No;
                    }
                }
                else
                {
                    return QuestionResult.None;
                }
            }
            set
            {
                switch (value)
                {
                    case QuestionResult.None:
                        this.InsuranceFlags_HasExhaustModsSensorsIntact = false;
                        this.InsuranceFlags_HasExhaustModsSensorsIntactYes = false;
                        break;
                    case QuestionResult.Yes:
                        this.InsuranceFlags_HasExhaustModsSensorsIntact = true;
                        this.InsuranceFlags_HasExhaustModsSensorsIntactYes = true;
                        break;
                    case QuestionResult.No:
                        this.InsuranceFlags_HasExhaustModsSensorsIntact = true;
                        this.InsuranceFlags_HasExhaustModsSensorsIntactYes = false;
                        break;
                }
            }
        }
        
        /// <summary>
        /// Answered bit 16384, with answer bit 32768, the top pair.
        /// </summary>
        private bool InsuranceFlags_HasExclusions
        {
            get
            {
                return this.GetFlag(this.InsuranceFlags, (int)InsuranceFlag.HasExclusions);
            }
            set
            {
                this.InsuranceFlags = this.SetFlag(this.InsuranceFlags, (int)InsuranceFlag.HasExclusions, value);
            }
        }
        
        private bool InsuranceFlags_HasExclusionsYes
        {
            get
            {
                return this.GetFlag(this.InsuranceFlags, (int)InsuranceFlag.HasExclusionsYes);
            }
            set
            {
                this.InsuranceFlags = this.SetFlag(this.InsuranceFlags, (int)InsuranceFlag.HasExclusionsYes, value);
            }
        }
        
        /// <summary>
        /// Bits 16384 and 32768: 49152 reads Yes and 16384 reads No.
        /// </summary>
        public QuestionResult InsuranceFlagsHasExclusions
        {
            get
            {
                if (this.InsuranceFlags_HasExclusions)
                {
                    if (this.InsuranceFlags_HasExclusionsYes == true)
                    {
                        return QuestionResult.Yes;
                    }
                    else
                    {
                        return QuestionResult.No;
                    }
                }
                else
                {
                    return QuestionResult.None;
                }
            }
            set
            {
                switch (value)
                {
                    case QuestionResult.None:
                        this.InsuranceFlags_HasExclusions = false;
                        this.InsuranceFlags_HasExclusionsYes = false;
                        break;
                    case QuestionResult.Yes:
                        this.InsuranceFlags_HasExclusions = true;
                        this.InsuranceFlags_HasExclusionsYes = true;
                        break;
                    case QuestionResult.No:
                        this.InsuranceFlags_HasExclusions = true;
                        this.InsuranceFlags_HasExclusionsYes = false;
                        break;
                }
            }
        }

        /// <summary>
        /// Converts between the stored text and a Guid array on every access. The getter returns a
        /// new array, so editing its elements changes nothing until the array is assigned back.
        /// </summary>
        public Guid[] ExteriorFeatureIds
        {
            get
            {
                return this.SplitGuidArray(this.ExteriorFeatures);
            }
            set
            {
                this.ExteriorFeatures = this.MergeGuidArray(value);
            }
        }
        
        /// <summary>
        /// Same conversion for InteriorFeatures.
        /// </summary>
        public Guid[] InteriorFeatureIds
        {
            get
            {
                return this.SplitGuidArray(this.InteriorFeatures);
            }
            set
            {
                this.InteriorFeatures = this.MergeGuidArray(value);
            }
        }
        
        /// <summary>
        /// Same conversion for MechanicalFeatures.
        /// </summary>
        public Guid[] MechanicalFeatureIds
        {
            get
            {
                return this.SplitGuidArray(this.MechanicalFeatures);
            }
            set
            {
                this.MechanicalFeatures = this.MergeGuidArray(value);
            }
        }
        
        /// <summary>
        /// Concatenates exterior, interior and mechanical ids in that order, keeping any
        /// duplicates. With lengths 2, 3 and 1 the result has 6 elements, interior ids start at
        /// index 2 and mechanical ids at 5.
        /// </summary>
        public Guid[] CombinedFeatureIds
        {
            get
            {
                // Each of these reads reparses its text column, so the result follows the current
                // column values.
                Guid[] away = this.ExteriorFeatureIds;
                Guid[] wayTwo = this.InteriorFeatureIds;
                Guid[] wayThree = this.MechanicalFeatureIds;
                Guid[] combined = new Guid[away.Length + wayTwo.Length + wayThree.Length];
                int index = 0;
                Array.Copy(away, 0, combined, index, away.Length);
                // index moves to the start of the next block after each copy.
                index += away.Length;
                Array.Copy(wayTwo, 0, combined, index, wayTwo.Length);
                index += wayTwo.Length;
                Array.Copy(wayThree, 0, combined, index, wayThree.Length);
                
                return combined;
            }
        }

        /// <summary>
        /// Converts between ExportSpecs text and a Guid array. Assigning goes through the
        /// ExportSpecs setter and its dirty tracking.
        /// </summary>
        public Guid[] ExportSpecIds
        {
            get
            {
                return this.SplitGuidArray(this.ExportSpecs);
            }
            set
            {
                this.ExportSpecs = this.MergeGuidArray(value);
            }
        }
        
        /// <summary>
        /// Converts between VehicleGroups text and a Guid array.
        /// </summary>
        public Guid[] VehicleGroupIds
        {
            get
            {
                return this.SplitGuidArray(this.VehicleGroups);
            }
            set
            {
                this.VehicleGroups = this.MergeGuidArray(value);
            }
        }

        /// <summary>
        /// Empty when HasSpecialPrice is false; otherwise the el.cQ.P text.
        /// </summary>
        public string SpecialPriceIndicator
        {
            get
            {
                if (this.HasSpecialPrice == false)
                {
                    return string.Empty;    
                }
                else
                {
                    return el.cQ.P;
                }
            }   
        }

        #region Child Collections
        /// <summary>
        /// Created empty on first read. The getter never returns null, even after null has been
        /// assigned.
        /// </summary>
        [ReflectionHint(Copy = true)]
        public GarveRo.Core.DataObjects.DOBaseCollection VehicleExpenses
        {
            get
            {
                 if (this.vehicleExpenses == null)
                {
                    this.vehicleExpenses = new GarveRo.Core.DataObjects.DOBaseCollection();
                }
                return this.vehicleExpenses;
            }
            set
            {
                this.vehicleExpenses = value;
            }
        }

        /// <summary>
        /// Returns the first expense of the given type in collection order, or null if there is
        /// none. Every element must be a DOVehicleExp, because the foreach casts each one.
        /// </summary>
        public DOVehicleExp GetVehicleExpense(VehicleExpenseType vehicleExpenseType)
        {
            foreach (DOVehicleExp exp in VehicleExpenses)
            {   
                if (exp.ExpenseType == vehicleExpenseType)
                {
                    return exp;
                }
            }
            
            return null;
        }

        /// <summary>
        /// Collects every expense of the type into a new collection, which is empty when none
        /// match.
        /// </summary>
        public GarveRo.Core.DataObjects.DOBaseCollection GetVehicleExpenses(VehicleExpenseType vehicleExpenseType)
        {
            GarveRo.Core.DataObjects.DOBaseCollection results = new GarveRo.Core.DataObjects.DOBaseCollection();
            foreach (DOVehicleExp exp in VehicleExpenses)
            {   
                if (exp.ExpenseType == vehicleExpenseType)
                {
                    results.Add(exp);
                }
            }
            
            return results;
        }

        /// <summary>
        /// Prefers the import cost entry and falls back to the local one. Both lookups run every
        /// time, and the result is null only when neither type exists.
        /// </summary>
        public DOVehicleExp GetVehicleExpenseVehicleCost()
        {
            DOVehicleExp importExp = this.GetVehicleExpense(VehicleExpenseType.ImportVehicleCost);
            DOVehicleExp localExp = this.GetVehicleExpense(VehicleExpenseType.LocalVehicleCost);
            if (importExp == null)
            {
                importExp = localExp;
            }
            
            return importExp;
        }
        
        /// <summary>
        /// Same import-first fallback, for freight.
        /// </summary>
        public DOVehicleExp GetVehicleExpenseFreight()
        {
            DOVehicleExp importExp = this.GetVehicleExpense(VehicleExpenseType.ImportFreight);
            DOVehicleExp localExp = this.GetVehicleExpense(VehicleExpenseType.LocalFreight);
            if (importExp == null)
            {
                importExp = localExp;
            }
            
            return importExp;
        }
        
        /// <summary>
        /// Same import-first fallback, for agent fees.
        /// </summary>
        public DOVehicleExp GetVehicleExpenseAgentFee()
        {
            DOVehicleExp importExp = this.GetVehicleExpense(VehicleExpenseType.ImportAgentFee);
            DOVehicleExp localExp = this.GetVehicleExpense(VehicleExpenseType.LocalAgentFee);
            if (importExp == null)
            {
                importExp = localExp;
            }
            
            return importExp;
        }
        
        /// <summary>
        /// Same import-first fallback, for other costs.
        /// </summary>
        public DOVehicleExp GetVehicleExpenseOther()
        {
            DOVehicleExp importExp = this.GetVehicleExpense(VehicleExpenseType.ImportOther);
            DOVehicleExp localExp = this.GetVehicleExpense(VehicleExpenseType.LocalOther);
            if (importExp == null)
            {
                importExp = localExp;
            }
            
            return importExp;
        }
        #endregion
        #region Child Collections
        /// <summary>
        /// Lazily created, like VehicleExpenses.
        /// </summary>
        [ReflectionHint(Copy = true)]
        public GarveRo.Core.DataObjects.DOBaseCollection VehicleCompanies
        {
            get
            {
                 if (this.vehicleCompanies == null)
                {
                    this.vehicleCompanies = new GarveRo.Core.DataObjects.DOBaseCollection();
                }
                return this.vehicleCompanies;
            }
            set
            {
                this.vehicleCompanies = value;
            }
        }
        #endregion
        #region Child Collections
        /// <summary>
        /// Lazily created. GetVehicleOdoHis searches this collection.
        /// </summary>
        [ReflectionHint(Copy = true)]
        public GarveRo.Core.DataObjects.DOBaseCollection VehicleOdometers
        {
            get
            {
                 if (this.vehicleOdometers == null)
                {
                    this.vehicleOdometers = new GarveRo.Core.DataObjects.DOBaseCollection();
                }
                return this.vehicleOdometers;
            }
            set
            {
                this.vehicleOdometers = value;
            }
        }

        /// <summary>
        /// Returns the first history entry whose OdoDate equals odoDate exactly, time of day
        /// included, or null. Elements must be DOVehicleOdoHis, because the foreach casts each one.
        /// </summary>
        public DOVehicleOdoHis GetVehicleOdoHis(DateTime odoDate)
        {
            foreach (DOVehicleOdoHis his in VehicleOdometers)
            {                
                if (his.OdoDate == odoDate)
                {
                    return his;
                }
            }
            
            return null;
        }
        #endregion
        #region Child Collections
        /// <summary>
        /// Price history entries. Reading VehiclePriceHisCurrent or VehiclePriceHisPrevious sorts
        /// this collection in place.
        /// </summary>
        [ReflectionHint(Copy = true)]
        public GarveRo.Core.DataObjects.DOBaseCollection VehiclePrices
        {
            get
            {
                 if (this.vehiclePrices == null)
                {
                    this.vehiclePrices = new GarveRo.Core.DataObjects.DOBaseCollection();
                }
                return this.vehiclePrices;
            }
            set
            {
                this.vehiclePrices = value;
            }
        }
        #endregion
        #region Child Collections
        /// <summary>
        /// Lazily created, like the other child collections.
        /// </summary>
        [ReflectionHint(Copy = true)]
        public GarveRo.Core.DataObjects.DOBaseCollection VehicleStatuses
        {
            get
            {
                 if (this.vehicleStatuses == null)
                {
                    this.vehicleStatuses = new GarveRo.Core.DataObjects.DOBaseCollection();
                }
                return this.vehicleStatuses;
            }
            set
            {
                this.vehicleStatuses = value;
            }
        }
        #endregion
        #region Child Collections
        /// <summary>
        /// Not lazily created, so it stays null until assigned.
        /// </summary>
        [ReflectionHint(Copy = true)]
        public DOVehicleAdvertContainer VehicleAdvertContainer
        {
            get
            {
                return this.vehicleAdvertContainer;
            }
            set
            {
                this.vehicleAdvertContainer = value;
            }
        }
        #endregion
        #region Common Collections
        public bool VehicleImagesLoaded
        {
            get
            {
                return this.vehicleImagesLoaded;
            }
            set
            {
                this.vehicleImagesLoaded = value;
            }
        }
        #endregion
        #region Common Collections
        /// <summary>
        /// Lazily created, and kept separate from VehicleImages.
        /// </summary>
        [ReflectionHint(Copy = true)]
        public GarveRo.Core.DataObjects.DOBaseCollection VehicleImagesDeleted
        {
            get
            {
                 if (this.vehicleImagesDeleted == null)
                {
                    this.vehicleImagesDeleted = new GarveRo.Core.DataObjects.DOBaseCollection();
                }
                return this.vehicleImagesDeleted;
            }
            set
            {
                this.vehicleImagesDeleted = value;
            }
        }
        #endregion
        #region Common Collections
        /// <summary>
        /// VehicleImage2ThumbBytes and VehicleImage3ThumbBytes read positions 1 and 2 of this
        /// collection, so its order decides which images they return.
        /// </summary>
        [ReflectionHint(Copy = true)]
        public GarveRo.Core.DataObjects.DOBaseCollection VehicleImages
        {
            get
            {
                 if (this.vehicleImages == null)
                {
                    this.vehicleImages = new GarveRo.Core.DataObjects.DOBaseCollection();
                }
                return this.vehicleImages;
            }
            set
            {
                this.vehicleImages = value;
            }
        }
        #endregion
        #region Common Collections
        /// <summary>
        /// Held apart from VehicleImages. VehiclePrimaryImageFullBytes reads its FullAttachment.
        /// </summary>
        [ReflectionHint(Copy = true)]
        public DOVehicleAttachment VehiclePrimaryImage
        {
            get
            {
                 return this.vehiclePrimaryImage;
            }
            set
            {
                this.vehiclePrimaryImage = value;
            }
        }
        #endregion
        #region Common Collections
        [ReflectionHint(Copy = true)]
        public DOVehicleAttachmentMeta VehiclePrimaryImageMeta
        {
            get
            {
                 return this.vehiclePrimaryImageMeta;
            }
            set
            {
                this.vehiclePrimaryImageMeta = value;
            }
        }
        #endregion
        #region Custom Methods
        /// <summary>
        /// True when the admin export flag is set or the GUID's text occurs in ExportSpecs,
        /// matching the two tests in the export filters. The || short-circuits, so ExportSpecs is
        /// read, and must be non-null, only when the flag is false. string.Contains compares
        /// ordinally, so the stored text must use the same lower-case hyphenated form that
        /// Guid.ToString() produces.
        /// </summary>
        public bool HasExport(System.Guid exportSpecId)
        {
            return (this.AdminFlagsIncludeExport || ExportSpecs.Contains(exportSpecId.ToString()));
        }

        /// <summary>
        /// Empty for a ManuYear of 0 or less; otherwise the number as text.
        /// </summary>
        public string ManuYearCaption
        {
            get
            {
                 if (this.ManuYear <= 0)
                {
                    return string.Empty;
                }
                return ManuYear.ToString();
            }
        }

        /// <summary>
        /// For status member 20 this is the yard arrival date, falling back to PurchaseDate while
        /// YardArrivalDate still holds GeneralConstants.MinimumDate. Any other status, or no status
        /// at all, uses VehicleStatusDate.
        /// </summary>
        public System.DateTime VehicleStatusEffectiveDate
        {
            get
            {
                 if ((this.VehicleStatus != null) && this.VehicleStatus.Member == 20)
                {
                     if (this.YardArrivalDate != GeneralConstants.MinimumDate)
                    {
                        return YardArrivalDate;
                    }
                    return PurchaseDate;
                }
                return VehicleStatusDate;
            }
        }
        #endregion
#region Lookup Accessors
        /// <summary>
        /// Plain holder. Assigning it neither changes ManuId nor marks the object dirty.
        /// </summary>
        public DOLookupExternal VehicleManufacturer
        {
            get
            {
                 return vehicleManufacturer;
            }
            set
            {
                vehicleManufacturer = value;
            }
        }
        
        public DOLookupExternal VehicleModel
        {
            get
            {
                 return vehicleModel;
            }
            set
            {
                vehicleModel = value;
            }
        }
        
        public DOLookupExternal VehicleVariant
        {
            get
            {
                 return vehicleVariant;
            }
            set
            {
                vehicleVariant = value;
            }
        }
        
        /// <summary>
        /// Plain holder. Its Member value drives PurchaseSupplierName, PurchaseSupplierNameOrTrade
        /// and VehicleOwnerCategory.
        /// </summary>
        public DOLookupInternal PurchaseType
        {
            get
            {
                 return purchaseType;
            }
            set
            {
                purchaseType = value;
            }
        }
        
        /// <summary>
        /// Empty when no PurchaseType has been assigned.
        /// </summary>
        public string PurchaseTypeCaption
        {
            get
            {
                 if (PurchaseType != null)
                {
                    return PurchaseType.Caption;
                }
                return string.Empty;
            }
        }
        
        /// <summary>
        /// The lookup's Reference, or empty when no PurchaseType has been assigned.
        /// </summary>
        public string PurchaseTypeCode
        {
            get
            {
                 if (PurchaseType != null)
                {
                    return PurchaseType.Reference;
                }
                return string.Empty;
            }
        }
        
        public DOLookupExternal ExtColor2
        {
            get
            {
                 return extColor2;
            }
            set
            {
                extColor2 = value;
            }
        }
        
        public DOLookupExternal Sunroof
        {
            get
            {
                 return sunroof;
            }
            set
            {
                sunroof = value;
            }
        }
        
        /// <summary>
        /// Empty for zero or fewer doors; otherwise the count formatted with el.cQ.S.
        /// </summary>
        public string DoorNoCaption
        {
            get
            {
                 if (this.DoorNo <= 0)
                {
                    return string.Empty;
                }
                return string.Format(el.cQ.S, DoorNo);
            }
        }
        
        public DOLookupExternal IntColor1
        {
            get
            {
                 return intColor1;
            }
            set
            {
                intColor1 = value;
            }
        }
        
        public DOLookupExternal EngineType1
        {
            get
            {
                 return engineType1;
            }
            set
            {
                engineType1 = value;
            }
        }
        
        public DOLookupExternal FuelType2
        {
            get
            {
                 return fuelType2;
            }
            set
            {
                fuelType2 = value;
            }
        }
        
        public DOLookupExternal DriveSystem
        {
            get
            {
                 return driveSystem;
            }
            set
            {
                driveSystem = value;
            }
        }
        
        public DOLookupExternal Turbo
        {
            get
            {
                 return turbo;
            }
            set
            {
                turbo = value;
            }
        }
        
        public DOLookupInternal PrevOwnerType
        {
            get
            {
                 return prevOwnerType;
            }
            set
            {
                prevOwnerType = value;
            }
        }
        
        public DOLookupExternal SeatMaterial
        {
            get
            {
                 return seatMaterial;
            }
            set
            {
                seatMaterial = value;
            }
        }
        
        public DOLookupExternal IntTrim
        {
            get
            {
                 return intTrim;
            }
            set
            {
                intTrim = value;
            }
        }
        
        public DOLookupExternal WheelComp
        {
            get
            {
                 return wheelComp;
            }
            set
            {
                wheelComp = value;
            }
        }
        
        public DOLookupExternal TyreCondition
        {
            get
            {
                 return tyreCondition;
            }
            set
            {
                tyreCondition = value;
            }
        }
        
        /// <summary>
        /// Reads the base Company object's Reference, and is empty when none is set.
        /// </summary>
        public string CompanyCode
        {
            get
            {
                 if (Company != null)
                {
                    return Company.Reference;
                }
                return string.Empty;
            }
        }
        
        /// <summary>
        /// Reads the base Company object's Name, and is empty when none is set.
        /// </summary>
        public string CompanyName
        {
            get
            {
                 if (Company != null)
                {
                    return Company.Name;
                }
                return string.Empty;
            }
        }
        
        /// <summary>
        /// Appending to an empty string means a null Caption yields an empty result instead of
        /// null.
        /// </summary>
        public string ManuCaption
        {
            get
            {
                string result = string.Empty;

                if (this.VehicleManufacturer != null)
                {
                    result += this.VehicleManufacturer.Caption;
                }

                return result;
            }
        }
        
        public string ModelCaption
        {
            get
            {
                string result = string.Empty;

                if (VehicleModel != null)
                {
                    result += VehicleModel.Caption;
                }
                
                return result;
            }
        }
        
        public string VariantCaption
        {
            get
            {
                string result = string.Empty;
                
                if (VehicleVariant != null)
                {
                    result += VehicleVariant.Caption;
                }

                return result;
            }
        }
        
        /// <summary>
        /// Joins the manufacturer, model and variant captions with el.cQ.G, adding the separator
        /// only when something already precedes the part. Empty model or variant captions are
        /// skipped, and an empty manufacturer caption adds nothing. With only model caption A and
        /// variant caption B, the result is A, el.cQ.G, then B, with no leading separator.
        /// </summary>
        public string ManuModelCaption
        {
            get
            {
                string result = string.Empty;

                if (this.VehicleManufacturer != null)
                {
                    result += this.VehicleManufacturer.Caption;
                }

                if ((VehicleModel != null) && (string.IsNullOrEmpty(VehicleModel.Caption) == false))
                {
                    if (result.Length > 0)
                    {
                        result += el.cQ.G;
                    }
                    result += VehicleModel.Caption;
                }

                if ((VehicleVariant != null) && (string.IsNullOrEmpty(VehicleVariant.Caption) == false))
                {
                    if (result.Length > 0)
                    {
                        result += el.cQ.G;
                    }
                    result += VehicleVariant.Caption;
                }
                
                return result;
            }
        }
        
        /// <summary>
        /// Same join as ManuModelCaption, but it stops after the model.
        /// </summary>
        public string ManuModelNoVariantCaption
        {
            get
            {
                string result = string.Empty;

                if (this.VehicleManufacturer != null)
                {
                    result += this.VehicleManufacturer.Caption;
                }

                if ((VehicleModel != null) && (string.IsNullOrEmpty(VehicleModel.Caption) == false))
                {
                    if (result.Length > 0)
                    {
                        result += el.cQ.G;
                    }
                    result += VehicleModel.Caption;
                }
                
                return result;
            }
        }
        
        /// <summary>
        /// Model then variant. The first separator check always sees an empty result, so no
        /// separator ever precedes the model.
        /// </summary>
        public string ModelVariantCaption
        {
            get
            {
                string result = string.Empty;

                if ((VehicleModel != null) && (string.IsNullOrEmpty(VehicleModel.Caption) == false))
                {
                    if (result.Length > 0)
                    {
                        result += el.cQ.G;
                    }
                    result += VehicleModel.Caption;
                }

                if ((VehicleVariant != null) && (string.IsNullOrEmpty(VehicleVariant.Caption) == false))
                {
                    if (result.Length > 0)
                    {
                        result += el.cQ.G;
                    }
                    result += VehicleVariant.Caption;
                }
                
                return result;
            }
        }
        
        /// <summary>
        /// Keeps the last two digits of ManuYear, so 2015 becomes 15. Values of one or two digits,
        /// such as 0 or 98, stay as they are.
        /// </summary>
        public string ShortYear
        {
            get
            {
                string result = ManuYear.ToString();
                if (result.Length > 2)
                {
                    result = result.Substring(result.Length - 2);
                }
                return result;
            }
        }

        /// <summary>
        /// Unlike ManuYearCaption, a ManuYear of 0 is not suppressed and appears as 0. The
        /// separator is added even when ManuModelCaption is empty.
        /// </summary>
        public string YearManuModelCaption
        {
            get
            {
                return ManuYear.ToString() + el.cQ.G + ManuModelCaption;
            }
        }

        public string ExtColor2Caption
        {
            get
            {
                if (ExtColor2 != null)
                {
                    return ExtColor2.Caption;
                }
                return string.Empty;
            }
        }
        
        public string IntColorCaption
        {
            get
            {
                if (this.IntColor1 != null)
                {
                    return this.IntColor1.Caption;
                }
                return string.Empty;
            }
        }
#endregion
#region Methods Lists
        /// <summary>
        /// Parses FuelSaverInfo into a new object on each call. Changes to the returned object are
        /// lost unless it is passed back to SetFuelSaverResult.
        /// </summary>
        public DOFuelSaverResult GetFuelSaverResult()
        {
            DOFuelSaverResult result = new DOFuelSaverResult();
            result.FromXml(this.FuelSaverInfo);
            return result;
        }

        /// <summary>
        /// Serializes the whole result back into FuelSaverInfo through its dirty-tracking setter.
        /// The argument must be non-null.
        /// </summary>
        public void SetFuelSaverResult(DOFuelSaverResult fuelSaverResult)
        {
            this.FuelSaverInfo = fuelSaverResult.ToXml();
        }

        /// <summary>
        /// Stores an empty string, not null.
        /// </summary>
        public void ClearFuelSaverResult()
        {
            this.FuelSaverInfo = string.Empty;
        }

        /// <summary>
        /// Parses the XML on every read. A negative FuelRating yields empty text, while zero and
        /// positive ratings are formatted with the el.cQ.T pattern.
        /// </summary>
        public string FuelSaverRatingCaption
        {
            get
            {
                 decimal rating = this.GetFuelSaverResult().FuelRating;
                 if (rating < decimal.Zero)
                {
                     return string.Empty;
                }
                return rating.ToString(el.cQ.T);
            }
        }
        
        /// <summary>
        /// Negative counts give empty text; 0 gives 0.
        /// </summary>
        public string PrevOwnerNoCaption
        {
            get
            {
                 if (this.PrevOwnerNo < 0)
                {
                     return string.Empty;
                }
                return this.PrevOwnerNo.ToString();
            }
        }
        
        /// <summary>
        /// Starts with the previous-owner-type lookup as text. It then adds either the brand-new
        /// text or, for an owner count of 0 or more, one of three owner-count texts, with el.cQ.U
        /// placed between parts. For example, a vehicle that is not brand new with PrevOwnerNo 3
        /// gets el.cQ.Bb formatted with 3. With PrevOwnerNo -1, nothing follows the owner type.
        /// </summary>
        public string PurchaseHistorySummary
        {
            get
            {
                string result = string.Empty;
                if (this.PrevOwnerType != null)
                {
                    // String concatenation calls ToString on the lookup object, so the text is
                    // whatever that type's ToString returns.
                    result += this.PrevOwnerType;
                }
                
                // Brand new takes precedence over the owner count entirely.
                if (this.PurchaseFlagsIsBrandNew == true)
                {
                    if (result.Length > 0)
                    {
                        result += el.cQ.U;
                    }
                    result += el.cQ.BA;
                }
                else 
                {
                    if (this.PrevOwnerNo >= 0)
                    {
                        if (result.Length > 0)
                        {
                            result += el.cQ.U;
                        }
                        // The three count checks do not overlap, so exactly one text is added for
                        // any count of 0 or more.
                        if (this.PrevOwnerNo == 0)
                        {
                            result += el.cQ.Ba;
                        }
                        if (this.PrevOwnerNo == 1)
                        {
                            result += el.cQ.BB;
                        }
                        if (this.PrevOwnerNo >= 2)
                        {
                            result += string.Format(el.cQ.Bb, this.PrevOwnerNo);
                        }
                    }
                }
                return result;
            }
        }
        
        /// <summary>
        /// GeneralConstants.MinimumDate marks an unset date and gives empty text. Otherwise the
        /// date is formatted with the current culture's short date pattern.
        /// </summary>
        public string RegExpiryDateCaption
        {
            get
            {
                 if (this.RegExpiryDate != GeneralConstants.MinimumDate)
                {
                    return this.RegExpiryDate.ToShortDateString();
                }
                else
                {
                    return string.Empty;
                }
            }
        }
        
        /// <summary>
        /// Same rule as RegExpiryDateCaption, applied to COFExpiryDate.
        /// </summary>
        public string COFExpiryDateCaption
        {
            get
            {
                if (this.COFExpiryDate != GeneralConstants.MinimumDate)
                {
                    return this.COFExpiryDate.ToShortDateString();
                }
                else
                {
                    return string.Empty;
                }
            }
        }
        
        /// <summary>
        /// An unset date gives the el.cQ.BC text instead of empty. A set date uses the full
        /// DateTime.ToString, time included.
        /// </summary>
        public string FuelSaverDateCaption
        {
            get
            {
                if (this.FuelSaverDate == GeneralConstants.MinimumDate)
                {
                    return el.cQ.BC;
                }
                return this.FuelSaverDate.ToString();
            }
        }
#endregion
#region Child Object Lists

        public DOSaleVehicle SaleVehiclePurchase
        {
            get
            {
                 return this.saleVehiclePurchase;
            }
            set
            {
                this.saleVehiclePurchase = value;
            }
        }
        
        public DOSaleVehicle SaleVehicleSale
        {
            get
            {
                 return this.saleVehicleSale;
            }
            set
            {
                this.saleVehicleSale = value;
            }
        }

        /// <summary>
        /// Zero when no sale link has been assigned.
        /// </summary>
        public decimal SaleVehicleSaleWritebackAmount
        {
            get
            {
                 if (SaleVehicleSale == null)
                {
                    return decimal.Zero;
                }
                return SaleVehicleSale.WritebackAmount;
            }
        }

        /// <summary>
        /// Writeback only for a strictly positive amount; zero and negative amounts give None.
        /// </summary>
        public CurrencyTaxDisplayOptions SaleVehicleSaleCurrencyTaxDisplayOptions
        {
            get
            {
                if (this.SaleVehicleSaleWritebackAmount > new decimal(0))
                {
                    return CurrencyTaxDisplayOptions.Writeback;
                }
                return CurrencyTaxDisplayOptions.None;
            }
        }
        
        public DOSaleCustomer SaleCustomerPurchasePrimary
        {
            get
            {
                 return this.saleCustomerPurchasePrimary;
            }
            set
            {
                this.saleCustomerPurchasePrimary = value;
            }
        }

        /// <summary>
        /// Not persisted here. It chooses which date all the ageing properties below use.
        /// </summary>
        public VehicleAgeingMethod VehicleAgeingMethod
        {
            get
            {
                 return this.vehicleAgeingMethod;
            }
            set
            {
                this.vehicleAgeingMethod = value;
            }
        }

        /// <summary>
        /// LandedDate uses YardArrivalDate and PurchaseDate uses PurchaseDate. Any other method
        /// leaves GeneralConstants.MinimumDate, which the ageing properties treat as no date.
        /// </summary>
        public System.DateTime VehicleAgeingDate
        {
            get
            {
                System.DateTime result = GeneralConstants.MinimumDate;
                switch (this.VehicleAgeingMethod)
                {
                    case VehicleAgeingMethod.LandedDate:
                        result = this.YardArrivalDate;
                        break;
                    case VehicleAgeingMethod.PurchaseDate:
                        result = this.PurchaseDate;
                        break;
                }
                
                return result;
            }
        }

        

        /// <summary>
        /// Empty when there is no ageing date; otherwise the culture's short date.
        /// </summary>
        public string VehicleAgeingDateCaption
        {
            get
            {
                System.DateTime vehicleAgeingDate = this.VehicleAgeingDate;
                if (vehicleAgeingDate == GeneralConstants.MinimumDate)
                {
                    return string.Empty;
                }
                return vehicleAgeingDate.ToShortDateString();
            }
        }

        /// <summary>
        /// Counts whole days from the ageing date to the local current time, truncated toward zero
        /// by the int cast: 29.9 days gives 29. A date in the future gives 0 or a negative count,
        /// and no ageing date gives 0.
        /// </summary>
        public int VehicleAgeingElapsedDays
        {
            get
            {
                System.DateTime vehicleAgeingDate = this.VehicleAgeingDate;
                if (vehicleAgeingDate == GeneralConstants.MinimumDate)
                {
                    return 0;
                }
                TimeSpan vehicleAge = System.DateTime.Now.Subtract(vehicleAgeingDate);
                return (int)vehicleAge.TotalDays;
            }
        }

        public string VehicleOwnerCategory
        {
            get
            {
                if (this.PurchaseType == null)
                {
                    return el.cQ.Bc;
                }
                if ((this.PurchaseType.Member == 30) || (this.PurchaseType.Member == 60))
                {
                    return el.cQ.BD;
                }
                return el.cQ.Bd;
            }
        }

        /// <summary>
        /// Sorts elapsed days into the bands [0,30), [30,60), [60,90), [90,120), [120,180) and 180
        /// or more. For example, 95 days falls in the fourth band and returns el.cQ.BG. No ageing
        /// date returns el.cQ.BE. A negative count, from a future date, matches no band and falls
        /// through to el.cQ.Bh. Keep these bands in step with VehicleAgeingCategoryOrder.
        /// </summary>
        public string VehicleAgeingCategory
        {
            get
            {
                System.DateTime vehicleAgeingDate = this.VehicleAgeingDate;
                // Both values call DateTime.Now through the properties, so the result depends on
                // when it is read.
                Decimal vehicleDays = this.VehicleAgeingElapsedDays;
                if (vehicleAgeingDate == GeneralConstants.MinimumDate)
                {
                    return el.cQ.BE;
                }
                if ((vehicleDays >= decimal.Zero) && (vehicleDays < new decimal(30)))
                {
                    return el.cQ.Be;
                }
                if ((vehicleDays >= new decimal(30)) && (vehicleDays < new decimal(60)))
                {
                    return el.cQ.BF;
                }
                if ((vehicleDays >= new decimal(60)) && (vehicleDays < new decimal(90)))
                {
                    return el.cQ.Bf;
                }
                if ((vehicleDays >= new decimal(90)) && (vehicleDays < new decimal(120)))
                {
                    return el.cQ.BG;
                }
                if ((vehicleDays >= new decimal(120)) && (vehicleDays < new decimal(180)))
                {
                    return el.cQ.Bg;
                }
                if (vehicleDays >= new decimal(180))
                {
                    return el.cQ.BH;
                }
                return el.cQ.Bh;
            }
        }

        /// <summary>
        /// Numeric companion to VehicleAgeingCategory with the same bands: 0 for no date, 1 to 6
        /// for the bands in order, and 7 for a negative day count. For example, 45 days gives 2.
        /// </summary>
        public int VehicleAgeingCategoryOrder
        {
            get
            {
                System.DateTime vehicleAgeingDate = this.VehicleAgeingDate;
                Decimal vehicleDays = this.VehicleAgeingElapsedDays;
                if (vehicleAgeingDate == GeneralConstants.MinimumDate)
                {
                    return 0;
                }
                if ((vehicleDays >= decimal.Zero) && (vehicleDays < new decimal(30)))
                {
                    return 1;
                }
                if ((vehicleDays >= new decimal(30)) && (vehicleDays < new decimal(60)))
                {
                    return 2;
                }
                if ((vehicleDays >= new decimal(60)) && (vehicleDays < new decimal(90)))
                {
                    return 3;
                }
                if ((vehicleDays >= new decimal(90)) && (vehicleDays < new decimal(120)))
                {
                    return 4;
                }
                if ((vehicleDays >= new decimal(120)) && (vehicleDays < new decimal(180)))
                {
                    return 5;
                }
                if (vehicleDays >= new decimal(180))
                {
                    return 6;
                }
                return 7;
            }
        }

        /// <summary>
        /// Three classes get texts from el.cQ; every other class falls back to the enum member's
        /// name.
        /// </summary>
        public string VehicleClassCaption
        {
            get
            {

                switch (this.VehicleClass)
                {
                    case VehicleClass.PassengerVehicle:
                        return el.cQ.BI;
                    case VehicleClass.GoodsVehicle:
                        return el.cQ.Bi;
                    case VehicleClass.Machine:
                        return el.cQ.BJ;
                    default:
                        return this.VehicleClass.ToString();
                }
            }
        }

        /// <summary>
        /// For purchase type member 20, the supplier is the primary purchase customer's caption, or
        /// el.cQ.Bj when no customer is linked. For other members it is the supplier caption of the
        /// vehicle cost expense, import before local. No purchase type, or no cost expense, gives
        /// empty text.
        /// </summary>
        public string PurchaseSupplierName
        {
            get
            {
                string result = string.Empty;

                if (this.PurchaseType != null)
                {
                    if (this.PurchaseType.Member == 20)
                    {
                        if (this.SaleCustomerPurchasePrimary != null)
                        {
                            result = this.SaleCustomerPurchasePrimary.Caption;
                        }
                        else
                        {
                            result = el.cQ.Bj;
                        }
                    }
                    else
                    {
                        DOVehicleExp vehicleCostExp = this.GetVehicleExpenseVehicleCost();
                        if (vehicleCostExp != null)
                        {
                            return vehicleCostExp.SupplierCaption;
                        }
                    }
                }
                
                return result;
            }
        }
        
        /// <summary>
        /// Same as PurchaseSupplierName, except member 20 always gives el.cQ.Bj without looking at
        /// the customer.
        /// </summary>
        public string PurchaseSupplierNameOrTrade
        {
            get
            {
                string result = string.Empty;

                if (this.PurchaseType != null)
                {
                    if (this.PurchaseType.Member == 20)
                    {
                        result = el.cQ.Bj;
                    }
                    else
                    {
                        DOVehicleExp vehicleCostExp = this.GetVehicleExpenseVehicleCost();
                        if (vehicleCostExp != null)
                        {
                            return vehicleCostExp.SupplierCaption;
                        }
                    }
                }
                
                return result;
            }
        }

        #endregion
#region Common Object Lists
        /// <summary>
        /// Lookup objects for the exterior features. Callers fill this collection, and it is not
        /// rebuilt from the ExteriorFeatures text.
        /// </summary>
        [ReflectionHint(Copy = true)]
        public GarveRo.Core.DataObjects.DOBaseCollection ExteriorFeatureLookups
        {
            get
            {
                 if (this.exteriorFeatureLookups == null)
                {
                    this.exteriorFeatureLookups = new GarveRo.Core.DataObjects.DOBaseCollection();
                }
                return this.exteriorFeatureLookups;
            }
            set
            {
                this.exteriorFeatureLookups = value;
            }
        }
        
        /// <summary>
        /// Lazily created lookup objects for the interior features.
        /// </summary>
        [ReflectionHint(Copy = true)]
        public GarveRo.Core.DataObjects.DOBaseCollection InteriorFeatureLookups
        {
            get
            {
                 if (this.interiorFeatureLookups == null)
                {
                    this.interiorFeatureLookups = new GarveRo.Core.DataObjects.DOBaseCollection();
                }
                return this.interiorFeatureLookups;
            }
            set
            {
                this.interiorFeatureLookups = value;
            }
        }
        /// <summary>
        /// Lazily created lookup objects for the mechanical features.
        /// </summary>
        [ReflectionHint(Copy = true)]
        public GarveRo.Core.DataObjects.DOBaseCollection MechanicalFeatureLookups
        {
            get
            {
                 if (this.mechanicalFeatureLookups == null)
                {
                    this.mechanicalFeatureLookups = new GarveRo.Core.DataObjects.DOBaseCollection();
                }
                return this.mechanicalFeatureLookups;
            }
            set
            {
                this.mechanicalFeatureLookups = value;
            }
        }
        #region Generated on Request
        /// <summary>
        /// Builds a new collection on every read by passing the three lookup collections to Add
        /// through a collection initializer. It then sorts the result with CaptionComparer.
        /// </summary>
        public GarveRo.Core.DataObjects.DOBaseCollection CombinedFeatureLookups
        {
            get
            {
                GarveRo.Core.DataObjects.DOBaseCollection combined = new GarveRo.Core.DataObjects.DOBaseCollection {this.ExteriorFeatureLookups, this.InteriorFeatureLookups, this.MechanicalFeatureLookups};
                combined.Sort(new CaptionComparer());
                return combined;
            }
        }
        #endregion

        /// <summary>
        /// Lists the captions from CombinedFeatureLookups in its sorted order, with el.cQ.U between
        /// them. Each element must be a DOLookupExternal, because the foreach casts it. With no
        /// lookups the result is an empty string.
        /// </summary>
        public string CombinedFeatureCaption
        {
            get
            {
                string result = string.Empty;
                
                foreach (DOLookupExternal lookup in this.CombinedFeatureLookups)
                {
                    if (result.Length > 0)
                    {
                        result += el.cQ.U;
                    }
                    result += lookup.Caption;
                }
                
                return result;
            }
        }
        #endregion
#region Child Object Direct Links
        /// <summary>
        /// null unless both a primary image and its full attachment are present.
        /// </summary>
        public byte[] VehiclePrimaryImageFullBytes
        {
            get
            {
                
                if (this.VehiclePrimaryImage != null)
                {
                    if (this.VehiclePrimaryImage.FullAttachment != null)
                    {
                        return this.VehiclePrimaryImage.FullAttachment.ApplicableAttachment;
                    }
                }
                
                return null;
            }
        }

        /// <summary>
        /// Second item of VehicleImages, or null when there are fewer than two. The item must be a
        /// DOVehicleAttachment, because it is cast.
        /// </summary>
        public byte[] VehicleImage2ThumbBytes
        {
            get
            {
                if (this.VehicleImages.Count > 1)
                {
                    return ((DOVehicleAttachment)this.VehicleImages[1]).ApplicableAttachment;
                }
                
                return null;
            }
        }

        /// <summary>
        /// Third item of VehicleImages, or null when there are fewer than three.
        /// </summary>
        public byte[] VehicleImage3ThumbBytes
        {
            get
            {
                if (this.VehicleImages.Count > 2)
                {
                    return ((DOVehicleAttachment)this.VehicleImages[2]).ApplicableAttachment;
                }
                
                return null;
            }
        }
        #endregion

        #region Common Public Properties
        /// <summary>
        /// Built from el.cQ.BK and the stock number, then el.cQ.W and RegNo when RegNo has text.
        /// RegNo must be non-null.
        /// </summary>
        public string ExportCaptionShort
        {
            get
            {
                return el.cQ.BK + this.StockNo.ToString() + (this.RegNo.Length > 0 ? el.cQ.W + this.RegNo : string.Empty);
 
            }
        }

        /// <summary>
        /// Adds el.cQ.W and YearManuModelCaption when that caption has text. Since
        /// YearManuModelCaption always contains at least the year, it is always added.
        /// </summary>
        public string ExportCaption
        {
            get
            {
                return this.ExportCaptionShort + (this.YearManuModelCaption.Length > 0 ? el.cQ.W + this.YearManuModelCaption : string.Empty);
            }
        }

        /// <summary>
        /// Starts from VesselName and adds VoyageName, with el.cQ.Bk between them only when both
        /// have text.
        /// </summary>
        public string VesselVoyageCaption
        {
            get
            {
                var result = this.VesselName;
                
                if (this.VoyageName.Length > 0)
                {
                    if (result.Length > 0)
                    {
                        result += el.cQ.Bk;
                    }
                    result += this.VoyageName;
                }

                return result;
            }
        }

        /// <summary>
        /// Plain int subtraction: GVM 3500 and Tare 2100 give 1400. A Tare above GVM gives a
        /// negative result.
        /// </summary>
        public int Payload
        {
            get
            {
                return this.GVM - this.Tare;
            }
        }

        /// <summary>
        /// The summary amounts below are set by callers. They carry no DatabaseField attribute, and
        /// changing them does not mark the object dirty.
        /// </summary>
        public decimal SummaryPurchaseCostsImportAmount
        {
            get
            {
                return this.summaryPurchaseCostsImportAmount;
            }
            set
            {
                this.summaryPurchaseCostsImportAmount = value;
            }
        }

        public decimal SummaryPurchaseCostsImportTaxAmount
        {
            get
            {
                return this.summaryPurchaseCostsImportTaxAmount;
            }
            set
            {
                this.summaryPurchaseCostsImportTaxAmount = value;
            }
        }

        public decimal SummaryPurchaseCostsLocalAmount
        {
            get
            {
                return this.summaryPurchaseCostsLocalAmount;
            }
            set
            {
                this.summaryPurchaseCostsLocalAmount = value;
            }
        }

        public decimal SummaryPurchaseCostsLocalTaxAmount
        {
            get
            {
                return this.summaryPurchaseCostsLocalTaxAmount;
            }
            set
            {
                this.summaryPurchaseCostsLocalTaxAmount = value;
            }
        }

        public decimal SummaryStandardExpenseAmount
        {
            get
            {
                return this.summaryStandardExpenseAmount;
            }
            set
            {
                this.summaryStandardExpenseAmount = value;
            }
        }

        public decimal SummaryStandardExpenseTaxAmount
        {
            get
            {
                return this.summaryStandardExpenseTaxAmount;
            }
            set
            {
                this.summaryStandardExpenseTaxAmount = value;
            }
        }

        public decimal SummaryStandardExpenseAmountExact
        {
            get
            {
                return this.summaryStandardExpenseAmountExact;
            }
            set
            {
                this.summaryStandardExpenseAmountExact = value;
            }
        }

        public decimal SummaryStandardExpenseTaxAmountExact
        {
            get
            {
                return this.summaryStandardExpenseTaxAmountExact;
            }
            set
            {
                this.summaryStandardExpenseTaxAmountExact = value;
            }
        }

        public decimal SummaryStandardExpenseAmountEstimate
        {
            get
            {
                return this.summaryStandardExpenseAmountEstimate;
            }
            set
            {
                this.summaryStandardExpenseAmountEstimate = value;
            }
        }

        public decimal SummaryStandardExpenseTaxAmountEstimate
        {
            get
            {
                return this.summaryStandardExpenseTaxAmountEstimate;
            }
            set
            {
                this.summaryStandardExpenseTaxAmountEstimate = value;
            }
        }

        public decimal SummaryAfterSaleExpenseAmount
        {
            get
            {
                return this.summaryAfterSaleExpenseAmount;
            }
            set
            {
                this.summaryAfterSaleExpenseAmount = value;
            }
        }

        public decimal SummaryAfterSaleExpenseTaxAmount
        {
            get
            {
                return this.summaryAfterSaleExpenseTaxAmount;
            }
            set
            {
                this.summaryAfterSaleExpenseTaxAmount = value;
            }
        }

        public decimal SummaryAfterSaleExpenseAmountExact
        {
            get
            {
                return this.summaryAfterSaleExpenseAmountExact;
            }
            set
            {
                this.summaryAfterSaleExpenseAmountExact = value;
            }
        }

        public decimal SummaryAfterSaleExpenseTaxAmountExact
        {
            get
            {
                return this.summaryAfterSaleExpenseTaxAmountExact;
            }
            set
            {
                this.summaryAfterSaleExpenseTaxAmountExact = value;
            }
        }

        public decimal SummaryAfterSaleExpenseAmountEstimate
        {
            get
            {
                return this.summaryAfterSaleExpenseAmountEstimate;
            }
            set
            {
                this.summaryAfterSaleExpenseAmountEstimate = value;
            }
        }

        public decimal SummaryAfterSaleExpenseTaxAmountEstimate
        {
            get
            {
                return this.summaryAfterSaleExpenseTaxAmountEstimate;
            }
            set
            {
                this.summaryAfterSaleExpenseTaxAmountEstimate = value;
            }
        }

        /// <summary>
        /// Import plus local purchase costs, recomputed on each read from the stored summaries.
        /// </summary>
        public decimal SummaryPurchaseCostsAmount
        {
            get
            {
                return this.SummaryPurchaseCostsImportAmount + this.SummaryPurchaseCostsLocalAmount;
            }
        }

        /// <summary>
        /// Tax counterpart: import tax plus local tax.
        /// </summary>
        public decimal SummaryPurchaseCostsTaxAmount
        {
            get
            {
                return this.SummaryPurchaseCostsImportTaxAmount + this.SummaryPurchaseCostsLocalTaxAmount;
            }
        }

        /// <summary>
        /// Purchase costs plus standard expenses; after-sale expenses are not included. For
        /// example, import 10000, local 500 and standard 800 give 11300.
        /// </summary>
        public decimal SummaryTotalCostsAmount
        {
            get
            {
                return this.SummaryPurchaseCostsAmount + this.SummaryStandardExpenseAmount;
            }
        }

        /// <summary>
        /// Tax side of the same sum, again leaving out after-sale tax.
        /// </summary>
        public decimal SummaryTotalCostsTaxAmount
        {
            get
            {
                return this.SummaryPurchaseCostsTaxAmount + this.SummaryStandardExpenseTaxAmount;
            }
        }

        public decimal SummaryGrossPriceAmount
        {
            get
            {
                return this.summaryGrossPriceAmount;
            }
            set
            {
                this.summaryGrossPriceAmount = value;
            }
        }

        public decimal SummaryGrossPriceTaxAmount
        {
            get
            {
                return this.summaryGrossPriceTaxAmount;
            }
            set
            {
                this.summaryGrossPriceTaxAmount = value;
            }
        }

        public string GrossPriceDisplay
        {
            get
            {
                return this.grossPriceDisplay;
            }
            set
            {
                this.grossPriceDisplay = value;
            }
        }

        public decimal SummaryNetPriceAmount
        {
            get
            {
                return this.summaryNetPriceAmount;
            }
            set
            {
                this.summaryNetPriceAmount = value;
            }
        }

        public decimal SummaryNetPriceTaxAmount
        {
            get
            {
                return this.summaryNetPriceTaxAmount;
            }
            set
            {
                this.summaryNetPriceTaxAmount = value;
            }
        }

        public decimal SummaryGrossTotalCostsAmount
        {
            get
            {
                return this.summaryGrossTotalCostsAmount;
            }
            set
            {
                this.summaryGrossTotalCostsAmount = value;
            }
        }

        public decimal SummaryGrossTotalCostsTaxAmount
        {
            get
            {
                return this.summaryGrossTotalCostsTaxAmount;
            }
            set
            {
                this.summaryGrossTotalCostsTaxAmount = value;
            }
        }


        public decimal SummaryNetTotalCostsAmount
        {
            get
            {
                return this.summaryNetTotalCostsAmount;
            }
            set
            {
                this.summaryNetTotalCostsAmount = value;
            }
        }

        public decimal SummaryNetTotalCostsTaxAmount
        {
            get
            {
                return this.summaryNetTotalCostsTaxAmount;
            }
            set
            {
                this.summaryNetTotalCostsTaxAmount = value;
            }
        }

        /// <summary>
        /// Set by callers, unlike SaleVehicleSaleWritebackAmount, which is read from the linked
        /// sale.
        /// </summary>
        public decimal SaleVehiclePurchaseWritebackAmount
        {
            get
            {
                return this.saleVehiclePurchaseWritebackAmount;
            }
            set
            {
                this.saleVehiclePurchaseWritebackAmount = value;
            }
        }
        /// <summary>
        /// Writeback only when the stored amount is above zero.
        /// </summary>
        public CurrencyTaxDisplayOptions SaleVehiclePurchaseCurrencyTaxDisplayOptions
        {
            get
            {
                if (this.SaleVehiclePurchaseWritebackAmount > new decimal(0))
                {
                    return CurrencyTaxDisplayOptions.Writeback;
                }
                return CurrencyTaxDisplayOptions.None;
            }
        }
        #endregion

        #region Temporary Fields
        /// <summary>
        /// Temporary slots carry no persistence and no dirty tracking, and their meaning is set by
        /// whoever fills them.
        /// </summary>
        public bool TemporaryFieldBoolean1
        {
            get
            {
                return this.temporaryFieldBoolean1;
            }
            set
            {
                this.temporaryFieldBoolean1 = value;
            }
        }

        public bool TemporaryFieldBoolean2
        {
            get
            {
                return this.temporaryFieldBoolean2;
            }
            set
            {
                this.temporaryFieldBoolean2 = value;
            }
        }

        public bool TemporaryFieldBoolean3
        {
            get
            {
                return this.temporaryFieldBoolean3;
            }
            set
            {
                this.temporaryFieldBoolean3 = value;
            }
        }

        public bool TemporaryFieldBoolean4
        {
            get
            {
                return this.temporaryFieldBoolean4;
            }
            set
            {
                this.temporaryFieldBoolean4 = value;
            }
        }

        public decimal TemporaryFieldDecimal1
        {
            get
            {
                return this.temporaryFieldDecimal1;
            }
            set
            {
                this.temporaryFieldDecimal1 = value;
            }
        }

        public decimal TemporaryFieldDecimal2
        {
            get
            {
                return this.temporaryFieldDecimal2;
            }
            set
            {
                this.temporaryFieldDecimal2 = value;
            }
        }

        public decimal TemporaryFieldDecimal3
        {
            get
            {
                return this.temporaryFieldDecimal3;
            }
            set
            {
                this.temporaryFieldDecimal3 = value;
            }
        }

        public decimal TemporaryFieldDecimal4
        {
            get
            {
                return this.temporaryFieldDecimal4;
            }
            set
            {
                this.temporaryFieldDecimal4 = value;
            }
        }

        public decimal TemporaryFieldDecimal5
        {
            get
            {
                return this.temporaryFieldDecimal5;
            }
            set
            {
                this.temporaryFieldDecimal5 = value;
            }
        }

        public decimal TemporaryFieldDecimal6
        {
            get
            {
                return this.temporaryFieldDecimal6;
            }
            set
            {
                this.temporaryFieldDecimal6 = value;
            }
        }

        public decimal TemporaryFieldDecimal7
        {
            get
            {
                return this.temporaryFieldDecimal7;
            }
            set
            {
                this.temporaryFieldDecimal7 = value;
            }
        }

        public decimal TemporaryFieldDecimal8
        {
            get
            {
                return this.temporaryFieldDecimal8;
            }
            set
            {
                this.temporaryFieldDecimal8 = value;
            }
        }

        public string TemporaryFieldString1
        {
            get
            {
                return this.temporaryFieldString1;
            }
            set
            {
                this.temporaryFieldString1 = value;
            }
        }

        public string TemporaryFieldString2
        {
            get
            {
                return this.temporaryFieldString2;
            }
            set
            {
                this.temporaryFieldString2 = value;
            }
        }

        public string TemporaryFieldString3
        {
            get
            {
                return this.temporaryFieldString3;
            }
            set
            {
                this.temporaryFieldString3 = value;
            }
        }

        public string TemporaryFieldString4
        {
            get
            {
                return this.temporaryFieldString4;
            }
            set
            {
                this.temporaryFieldString4 = value;
            }
        }

        public string TemporaryFieldString5
        {
            get
            {
                return this.temporaryFieldString5;
            }
            set
            {
                this.temporaryFieldString5 = value;
            }
        }

        public string TemporaryFieldString6
        {
            get
            {
                return this.temporaryFieldString6;
            }
            set
            {
                this.temporaryFieldString6 = value;
            }
        }

        public string TemporaryFieldString7
        {
            get
            {
                return this.temporaryFieldString7;
            }
            set
            {
                this.temporaryFieldString7 = value;
            }
        }
        public string TemporaryFieldString8
        {
            get
            {
                return this.temporaryFieldString8;
            }
            set
            {
                this.temporaryFieldString8 = value;
            }
        }

        public System.DateTime TemporaryFieldDateTime1
        {
            get
            {
                return this.temporaryFieldDateTime1;
            }
            set
            {
                this.temporaryFieldDateTime1 = value;
            }
        }

        public System.DateTime TemporaryFieldDateTime2
        {
            get
            {
                return this.temporaryFieldDateTime2;
            }
            set
            {
                this.temporaryFieldDateTime2 = value;
            }
        }
        public System.DateTime TemporaryFieldDateTime3
        {
            get
            {
                return this.temporaryFieldDateTime3;
            }
            set
            {
                this.temporaryFieldDateTime3 = value;
            }
        }

        public System.DateTime TemporaryFieldDateTime4
        {
            get
            {
                return this.temporaryFieldDateTime4;
            }
            set
            {
                this.temporaryFieldDateTime4 = value;
            }
        }

        public long TemporaryFieldLong1
        {
            get
            {
                return this.temporaryFieldLong1;
            }
            set
            {
                this.temporaryFieldLong1 = value;
            }
        }

        public long TemporaryFieldLong2
        {
            get
            {
                return this.temporaryFieldLong2;
            }
            set
            {
                this.temporaryFieldLong2 = value;
            }
        }

        public long TemporaryFieldLong3
        {
            get
            {
                return this.temporaryFieldLong3;
            }
            set
            {
                this.temporaryFieldLong3 = value;
            }
        }

        public long TemporaryFieldLong4
        {
            get
            {
                return this.temporaryFieldLong4;
            }
            set
            {
                this.temporaryFieldLong4 = value;
            }
        }

        public object TemporaryFieldObject1
        {
            get
            {
                return this.temporaryFieldObject1;
            }
            set
            {
                this.temporaryFieldObject1 = value;
            }
        }

        public object TemporaryFieldObject2
        {
            get
            {
                return this.temporaryFieldObject2;
            }
            set
            {
                this.temporaryFieldObject2 = value;
            }
        }

        public DOContactBase SalesPerson
        {
            get
            {
                return this.salesPerson;
            }
            set
            {
                this.salesPerson = value;
            }
        }
        /// <summary>
        /// Empty when no sales person has been assigned.
        /// </summary>
        public string SalesPersonCaption
        {
            get
            {
                if (this.SalesPerson == null)
                {
                    return string.Empty;
                }

                return this.SalesPerson.Caption;
            }
        }
        /// <summary>
        /// Empty when no sales person has been assigned; otherwise the contact's Reference.
        /// </summary>
        public string SalesPersonReference
        {
            get
            {
                if (this.SalesPerson == null)
                {
                    return string.Empty;
                }

                return this.SalesPerson.Reference;
            }
        }

        /// <summary>
        /// Not linked to AppraisedBy; assigning one does not set the other.
        /// </summary>
        public DOContactBase Appraiser
        {
            get
            {
                return this.appraiser;
            }
            set
            {
                this.appraiser = value;
            }
        }

        /// <summary>
        /// Empty when no appraiser has been assigned.
        /// </summary>
        public string AppraiserCaption
        {
            get
            {
                if (this.Appraiser == null)
                {
                    return string.Empty;
                }

                return this.Appraiser.Caption;
            }
        }
        public string AppraiserReference
        {
            get
            {
                if (this.Appraiser == null)
                {
                    return string.Empty;
                }
                return this.Appraiser.Reference;
            }
        }

        public string GroupById
        {
            get
            {
                return this.groupById;
            }
            set
            {
                this.groupById = value;
            }
        }
        public string GroupByCaption
        {
            get
            {
                return this.groupByCaption;
            }
            set
            {
                this.groupByCaption = value;
            }
        }

        #region Specific Helpers
        public DOVehicleAttrib ExportAttribute
        {
            get
            {
                return this.exportAttribute;
            }
            set
            {
                this.exportAttribute = value;
            }
        }

        /// <summary>
        /// 0 when no export attribute has been assigned.
        /// </summary>
        public long PribeLiaListingId
        {
            get
            {
                if (this.ExportAttribute == null)
                {
                    return 0;
                }
                return this.ExportAttribute.PribeLiaListingId;
            }
        }

        /// <summary>
        /// Empty when no export attribute has been assigned.
        /// </summary>
        public string PribeLiaCategory
        {
            get
            {
                if (this.ExportAttribute == null)
                {
                    return string.Empty;
                }
                return this.ExportAttribute.PribeLiaCategory;
            }
        }

        public string PribeLiaCategoryCaption
        {
            get
            {
                if (this.ExportAttribute == null)
                {
                    return string.Empty;
                }
                return this.ExportAttribute.PribeLiaCategoryCaption;
            }
        }
        

        public bool Total360Loaded
        {
            get
            {
                return this.total360Loaded;
            }
            set
            {
                this.total360Loaded = value;
            }
        }

        /// <summary>
        /// Maps the three Total360 attribute types to their slots; any other type returns null.
        /// </summary>
        public DOVehicleAttrib GetTotal360Image(VehicleAttributeType attribType)
        {
            switch (attribType)
            {
                case VehicleAttributeType.Total360Image1:
                    return this.Total360Image1;
                case VehicleAttributeType.Total360Image2:
                    return this.Total360Image2;
                case VehicleAttributeType.Total360Image3:
                    return this.Total360Image3;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Stores attrib in the slot named by its own AttribType, replacing what was there. Any
        /// other type is ignored. attrib must be non-null, because its AttribType is read.
        /// </summary>
        public void SetTotal360Image(DOVehicleAttrib attrib)
        {
            switch (attrib.AttribType)
            {
                case VehicleAttributeType.Total360Image1:
                    this.Total360Image1 = attrib;
                    break;
                case VehicleAttributeType.Total360Image2:
                    this.Total360Image2 = attrib;
                    break;
                case VehicleAttributeType.Total360Image3:
                    this.Total360Image3 = attrib;
                    break;
            }
        }

        /// <summary>
        /// Empties one slot and ignores any other type.
        /// </summary>
        public void ClearTotal360Image(VehicleAttributeType attribType)
        {
            switch (attribType)
            {
                case VehicleAttributeType.Total360Image1:
                    this.Total360Image1 = null;
                    break;
                case VehicleAttributeType.Total360Image2:
                    this.Total360Image2 = null;
                    break;
                case VehicleAttributeType.Total360Image3:
                    this.Total360Image3 = null;
                    break;
            }
        }

        /// <summary>
        /// Adds one entry for each type that DOVehicleAttrib.GetTotal360ImageAttributeTypes
        /// returns, in that order, passing null for empty slots. The count follows that list, not
        /// the number of images actually set.
        /// </summary>
        public GarveRo.Core.DataObjects.DOBaseCollection GetTotal360Images()
        {
            GarveRo.Core.DataObjects.DOBaseCollection result = new GarveRo.Core.DataObjects.DOBaseCollection();
            foreach (VehicleAttributeType attribType in DOVehicleAttrib.GetTotal360ImageAttributeTypes())
            {
                result.Add(this.GetTotal360Image(attribType));
            }
            
            return result;
        }

        /// <summary>
        /// Private, so the slots are reached only through the typed Get, Set and Clear methods
        /// above.
        /// </summary>
        private DOVehicleAttrib Total360Image1
        {
            get
            {
                return this.total360Image1;
            }
            set
            {
                this.total360Image1 = value;
            }
        }

        private DOVehicleAttrib Total360Image2
        {
            get
            {
                return this.total360Image2;
            }
            set
            {
                this.total360Image2 = value;
            }
        }

        private DOVehicleAttrib Total360Image3
        {
            get
            {
                return this.total360Image3;
            }
            set
            {
                this.total360Image3 = value;
            }
        }
        #endregion

        /// <summary>
        /// Get-only and created on first read. Callers fill it through the returned collection.
        /// </summary>
        public GarveRo.Core.DataObjects.DOBaseCollection VehicleAttachmentSummaries
        {
            get
            {
                if (this.vehicleAttachmentSummaries == null)
                {
                    this.vehicleAttachmentSummaries = new GarveRo.Core.DataObjects.DOBaseCollection();
                }
                return this.vehicleAttachmentSummaries;
            }
        }

        /// <summary>
        /// False for goods vehicles, caravans, motorhomes, machines and boats. Every other class
        /// gets true, including any class named nowhere here.
        /// </summary>
        public bool SupportsAutomaticTitle
        {
            get
            {
                if ((this.VehicleClass == VehicleClass.GoodsVehicle) ||
                    (this.VehicleClass == VehicleClass.Caravan) ||
                    (this.VehicleClass == VehicleClass.Motorhome) ||
                    (this.VehicleClass == VehicleClass.Machine) ||
                    (this.VehicleClass == VehicleClass.Boat)
                    )
                {
                    return false;
                }
                
                return true;
            }
        }

        /// <summary>
        /// True only for boats.
        /// </summary>
        public bool SupportsMake
        {
            get
            {
                if (this.VehicleClass == VehicleClass.Boat)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Same exclusion list as SupportsAutomaticTitle.
        /// </summary>
        public bool SupportsModel
        {
            
            get
            {
                if ((this.VehicleClass == VehicleClass.GoodsVehicle) ||
                    (this.VehicleClass == VehicleClass.Caravan) ||
                    (this.VehicleClass == VehicleClass.Motorhome) ||
                    (this.VehicleClass == VehicleClass.Machine) ||
                    (this.VehicleClass == VehicleClass.Boat)
                    )
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// False only for caravans, motorhomes and machines.
        /// </summary>
        public bool SupportsManuYear
        {
            get
            {
                if ((this.VehicleClass == VehicleClass.Caravan) ||
                    (this.VehicleClass == VehicleClass.Motorhome) ||
                    (this.VehicleClass == VehicleClass.Machine)
                    )
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Excludes goods vehicles, motorcycles, caravans, motorhomes, machines and boats.
        /// </summary>
        public bool SupportsBodyStyle
        {
            get
            {
                if ((this.VehicleClass == VehicleClass.GoodsVehicle) ||
                    (this.VehicleClass == VehicleClass.Motorcycle) ||
                    (this.VehicleClass == VehicleClass.Caravan) ||
                    (this.VehicleClass == VehicleClass.Motorhome) ||
                    (this.VehicleClass == VehicleClass.Machine) ||
                    (this.VehicleClass == VehicleClass.Boat)
                    )
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Same six exclusions as SupportsBodyStyle.
        /// </summary>
        public bool SupportsRegNo
        {
            get
            {
                if ((this.VehicleClass == VehicleClass.GoodsVehicle) ||
                    (this.VehicleClass == VehicleClass.Motorcycle) ||
                    (this.VehicleClass == VehicleClass.Caravan) ||
                    (this.VehicleClass == VehicleClass.Motorhome) ||
                    (this.VehicleClass == VehicleClass.Machine) ||
                    (this.VehicleClass == VehicleClass.Boat)
                    )
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Excludes goods vehicles, motorcycles, motorhomes, machines and boats, but not caravans.
        /// </summary>
        public bool SupportsExtColor1
        {
            get
            {
                if ((this.VehicleClass == VehicleClass.GoodsVehicle) ||
                    (this.VehicleClass == VehicleClass.Motorcycle) ||
                    (this.VehicleClass == VehicleClass.Motorhome) ||
                    (this.VehicleClass == VehicleClass.Machine) ||
                    (this.VehicleClass == VehicleClass.Boat)
                    )
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Excludes goods vehicles, motorcycles, motorhomes and machines; caravans and boats get
        /// true.
        /// </summary>
        public bool SupportsDoorNo
        {
            get
            {
                if ((this.VehicleClass == VehicleClass.GoodsVehicle) ||
                    (this.VehicleClass == VehicleClass.Motorcycle) ||
                    (this.VehicleClass == VehicleClass.Motorhome) ||
                    (this.VehicleClass == VehicleClass.Machine)
                    )
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Same four exclusions as SupportsDoorNo.
        /// </summary>
        public bool SupportsSeatNo
        {
            get
            {
                if ((this.VehicleClass == VehicleClass.GoodsVehicle) ||
                    (this.VehicleClass == VehicleClass.Motorcycle) ||
                    (this.VehicleClass == VehicleClass.Motorhome) ||
                    (this.VehicleClass == VehicleClass.Machine)
                    )
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Same six exclusions as SupportsBodyStyle.
        /// </summary>
        public bool SupportsTransmission
        {
            get
            {
                if ((this.VehicleClass == VehicleClass.GoodsVehicle) ||
                    (this.VehicleClass == VehicleClass.Motorcycle) ||
                    (this.VehicleClass == VehicleClass.Caravan) ||
                    (this.VehicleClass == VehicleClass.Motorhome) ||
                    (this.VehicleClass == VehicleClass.Machine) ||
                    (this.VehicleClass == VehicleClass.Boat)
                    )
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Excludes goods vehicles, caravans, motorhomes, machines and boats; motorcycles get true.
        /// </summary>
        public bool SupportsOdometer
        {
            get
            {
                if ((this.VehicleClass == VehicleClass.GoodsVehicle) ||
                    (this.VehicleClass == VehicleClass.Caravan) ||
                    (this.VehicleClass == VehicleClass.Motorhome) ||
                    (this.VehicleClass == VehicleClass.Machine) ||
                    (this.VehicleClass == VehicleClass.Boat)
                    )
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// False only for goods vehicles and machines.
        /// </summary>
        public bool SupportsEngineSize
        {
            get
            {
                if ((this.VehicleClass == VehicleClass.GoodsVehicle) ||
                (this.VehicleClass == VehicleClass.Machine)
                )
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// True only for boats, as are SupportsEngineMake, SupportsConstructType and
        /// SupportsDeckLength below.
        /// </summary>
        public bool SupportsEngineYear
        {
            get
            {
                if (this.VehicleClass == VehicleClass.Boat)
                {
                    return true;
                }
                return false;
            }
        }
        
        public bool SupportsEngineMake
        {
            get
            {
                if (this.VehicleClass == VehicleClass.Boat)
                {
                    return true;
                }
                return false;
            }
        }

        public bool SupportsConstructType
        {
            get
            {
                if (this.VehicleClass == VehicleClass.Boat)
                {
                    return true;
                }
                return false;
            }
        }

        public bool SupportsDeckLength
        {
            get
            {
                if (this.VehicleClass == VehicleClass.Boat)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Excludes goods vehicles, motorcycles, caravans, machines and motorhomes; boats get true.
        /// </summary>
        public bool SupportsFuelType
        {
            get
            {
                if ((this.VehicleClass == VehicleClass.GoodsVehicle) ||
                    (this.VehicleClass == VehicleClass.Motorcycle) ||
                    (this.VehicleClass == VehicleClass.Caravan) ||
                    (this.VehicleClass == VehicleClass.Machine) ||
                    (this.VehicleClass == VehicleClass.Motorhome)
                    )
                {
                    return false;
                }

                return true;
            }
        }
        
        /// <summary>
        /// Excludes buses and boats as well as goods vehicles, motorcycles, caravans, machines and
        /// motorhomes. Passenger vehicles and unlisted classes get true.
        /// </summary>
        public bool SupportsCylinderNo
        {
            get
            {
                if ((this.VehicleClass == VehicleClass.GoodsVehicle) ||
                    (this.VehicleClass == VehicleClass.Motorcycle) ||
                    (this.VehicleClass == VehicleClass.Boat) ||
                    (this.VehicleClass == VehicleClass.Bus) ||
                    (this.VehicleClass == VehicleClass.Caravan) ||
                    (this.VehicleClass == VehicleClass.Machine) ||
                    (this.VehicleClass == VehicleClass.Motorhome)
                    )
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Excludes goods vehicles, motorcycles, machines and motorhomes.
        /// </summary>
        public bool SupportsRegExpiryDate
        {
            get
            {
                if ((this.VehicleClass == VehicleClass.GoodsVehicle) ||
                    (this.VehicleClass == VehicleClass.Motorcycle) ||
                    (this.VehicleClass == VehicleClass.Machine) ||
                    (this.VehicleClass == VehicleClass.Motorhome)
                    )
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Same four exclusions as SupportsRegExpiryDate.
        /// </summary>
        public bool SupportsCOFExpiryDate
        {
            get
            {
                if ((this.VehicleClass == VehicleClass.GoodsVehicle) ||
                    (this.VehicleClass == VehicleClass.Motorcycle) ||
                    (this.VehicleClass == VehicleClass.Machine) ||
                    (this.VehicleClass == VehicleClass.Motorhome)
                    )
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// False only for motorhomes.
        /// </summary>
        public bool SupportsDriveSystem
        {
            get
            {
                if ((this.VehicleClass == VehicleClass.Motorhome))
                {
                    return false;
                }
                
                return true;
            }
        }
        
        /// <summary>
        /// Excludes motorcycles, machines and motorhomes.
        /// </summary>
        public bool SupportsNumberOfOwners
        {
            get
            {
                if ((this.VehicleClass == VehicleClass.Motorcycle) ||
                    (this.VehicleClass == VehicleClass.Machine) ||
                    (this.VehicleClass == VehicleClass.Motorhome)
                )
                { 
                    return false;
                }

                return true;
            }
        }
        
        /// <summary>
        /// Excludes goods vehicles, motorcycles, machines and motorhomes.
        /// </summary>
        public bool SupportsImportHistory
        {
            get
            {
                if ((this.VehicleClass == VehicleClass.GoodsVehicle) ||
                    (this.VehicleClass == VehicleClass.Motorcycle) ||
                    (this.VehicleClass == VehicleClass.Machine) ||
                    (this.VehicleClass == VehicleClass.Motorhome)
                    )
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// False only for machines and boats.
        /// </summary>
        public bool SupportsOnRoadCosts
        {
            get
            {
                if ((this.VehicleClass == VehicleClass.Machine) ||
                    (this.VehicleClass == VehicleClass.Boat)
                    )
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// False only for goods vehicles and machines.
        /// </summary>
        public bool SupportsApproximateValue
        {
            get
            {
                if ((this.VehicleClass == VehicleClass.GoodsVehicle) ||
                    (this.VehicleClass == VehicleClass.Machine)
                    )
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// False only for machines and boats.
        /// </summary>
        public bool SupportsBestContactTime
        {
            get
            {
                if ((this.VehicleClass == VehicleClass.Machine) ||
                    (this.VehicleClass == VehicleClass.Boat)
                    )
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// False only for motorhomes, as is SupportsAAInspectionReport below.
        /// </summary>
        public bool SupportsAAApproved
        {
            get
            {
                if ((this.VehicleClass == VehicleClass.Motorhome))
                {
                    return false;
                }

                return true;
            }
        }

        public bool SupportsAAInspectionReport
        {
            get
            {
                if ((this.VehicleClass == VehicleClass.Motorhome))
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Written as a != test, but like the others it is false only for motorhomes.
        /// </summary>
        public bool SupportsAbsBrakes
        {
            get
            {
                if (this.VehicleClass != VehicleClass.Motorhome)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Excludes goods vehicles, motorcycles, machines and motorhomes.
        /// </summary>
        public bool SupportsAirConditioning
        {
            get
            {
                if ((this.VehicleClass == VehicleClass.GoodsVehicle) ||
                    (this.VehicleClass == VehicleClass.Motorcycle) ||
                    (this.VehicleClass == VehicleClass.Machine) ||
                    (this.VehicleClass == VehicleClass.Motorhome)
                    )
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Same four exclusions as SupportsAirConditioning.
        /// </summary>
        public bool SupportsPowerSteering
        {
            get
            {
                if ((this.VehicleClass == VehicleClass.GoodsVehicle) ||
                    (this.VehicleClass == VehicleClass.Motorcycle) ||
                    (this.VehicleClass == VehicleClass.Machine) ||
                    (this.VehicleClass == VehicleClass.Motorhome)
                    )
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// False only for motorhomes. The four properties that follow, SupportsAlarm to
        /// SupportsPassengerAirbag, use the same rule.
        /// </summary>
        public bool SupportsSunroof
        {
            get
            {
                if (this.VehicleClass != VehicleClass.Motorhome)
                {
                    return true;
                }

                return false;
            }
        }
        
        public bool SupportsAlarm
        {
            get
            {
                if ((this.VehicleClass != VehicleClass.Motorhome))
                {
                    return true;
                }

                return false;
            }
        }

        public bool SupportsCentralLocking
        {
            get
            {
                if ((this.VehicleClass != VehicleClass.Motorhome))
                {
                    return true;
                }

                return false;
            }
        }

        public bool SupportsDriverAirbag
        {
            get
            {
                if ((this.VehicleClass != VehicleClass.Motorhome))
                {
                    return true;
                }

                return false;
            }
        }

        public bool SupportsPassengerAirbag
        {
            get
            {
                if ((this.VehicleClass != VehicleClass.Motorhome))
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Excludes goods vehicles, motorcycles, machines and motorhomes.
        /// </summary>
        public bool SupportsTowbar
        {
            get
            {
                if ((this.VehicleClass == VehicleClass.GoodsVehicle) ||
                    (this.VehicleClass == VehicleClass.Motorcycle) ||
                    (this.VehicleClass == VehicleClass.Machine) ||
                    (this.VehicleClass == VehicleClass.Motorhome)
                    )
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Passenger vehicles are on the exclusion list too, so among the named classes only boats
        /// get true, along with any class not listed.
        /// </summary>
        public bool SupportsHorsepower
        {
            get
            {
                if ((this.VehicleClass == VehicleClass.PassengerVehicle) ||
                    (this.VehicleClass == VehicleClass.GoodsVehicle) ||
                    (this.VehicleClass == VehicleClass.Motorcycle) ||
                    (this.VehicleClass == VehicleClass.Bus) ||
                    (this.VehicleClass == VehicleClass.Caravan) ||
                    (this.VehicleClass == VehicleClass.Machine) ||
                    (this.VehicleClass == VehicleClass.Motorhome)
                    )
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// True only for boats.
        /// </summary>
        public bool SupportsEngineHours
        {
            get
            {
                if (this.VehicleClass == VehicleClass.Boat)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Written the other way round: true for buses, caravans, motorhomes and boats, false for
        /// everything else.
        /// </summary>
        public bool SupportsBerths
        {
            get
            {
                if ((this.VehicleClass == VehicleClass.Bus) ||
                    (this.VehicleClass == VehicleClass.Caravan) ||
                    (this.VehicleClass == VehicleClass.Motorhome) ||
                    (this.VehicleClass == VehicleClass.Boat)
                    )
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Get-only and created on first read.
        /// </summary>
        public GarveRo.Core.DataObjects.DOBaseCollection VehiclePurchaseOrders
        {
            get
            {
                if (this.vehiclePurchaseOrders == null)
                {
                    this.vehiclePurchaseOrders = new GarveRo.Core.DataObjects.DOBaseCollection();
                }
                return this.vehiclePurchaseOrders;
            }
        }

        public string ValidationText
        {
            get
            {
                return this.validationText;
            }
            set
            {
                this.validationText = value;
            }
        }

        /// <summary>
        /// Appends value and, unless insertNewLine is false, Environment.NewLine. Starting from
        /// null works because string concatenation treats null as empty. Two calls with A and B
        /// leave A, newline, B, newline.
        /// </summary>
        public void AppendValidationText(string value, bool insertNewLine = true)
        {
            this.ValidationText += value;
            if (insertNewLine)
            {
                this.ValidationText += Environment.NewLine;
            }
        }

        /// <summary>
        /// null when there is no validation text; otherwise the text formatted into el.cQ.BL.
        /// </summary>
        public string IconVehicleValidation
        {
            get
            {
                if ((this.ValidationText != null) && (this.ValidationText.Length > 0))
                {
                    return string.Format(el.cQ.BL, this.ValidationText);
                }

                return null;
            }
        }

        /// <summary>
        /// DisplayColor reads the three auto-fill flags and IsAutoDeallocated. None of them is
        /// persisted.
        /// </summary>
        public bool IsAutoFilledFeatured
        {
            get
            {
                return this.isAutoFilledFeatured;
            }
            set
            {
                this.isAutoFilledFeatured = value;
            }
        }

        public bool IsAutoFilledSuperFeatured
        {
            get
            {
                return this.isAutoFilledSuperFeatured;
            }
            set
            {
                this.isAutoFilledSuperFeatured = value;
            }
        }

        public bool IsAutoFilledTopPicks
        {
            get
            {
                return this.isAutoFilledTopPicks;
            }
            set
            {
                this.isAutoFilledTopPicks = value;
            }
        }

        public bool IsAutoDeallocated
        {
            get
            {
                return this.isAutoDeallocated;
            }
            set
            {
                this.isAutoDeallocated = value;
            }
        }

        public GarveRo.Core.DataObjects.DOBaseCollection VehicleActivities
        {
            get
            {
                if (this.vehicleActivities == null)
                {
                    this.vehicleActivities = new GarveRo.Core.DataObjects.DOBaseCollection();
                }
                return this.vehicleActivities;
            }
            set
            {
                this.vehicleActivities = value;
            }
        }

        /// <summary>
        /// Maps EffectiveRetailPriceAmount to the lower bound of its band, with each upper limit
        /// inclusive. So 10000 gives 0, 10000.01 and 15000 give 10001, 20000.50 gives 20001, and
        /// anything above 30000 gives 30001. Zero and negative prices fall in the first band.
        /// </summary>
        public int PriceRangeStart
        {
            get
            {
                if (this.EffectiveRetailPriceAmount <= new decimal(10000))
                {
                    return 0;
                }

                if (this.EffectiveRetailPriceAmount <= new decimal(15000))
                {
                    return  10001;
                }

                if (this.EffectiveRetailPriceAmount <= new decimal(20000))
                {
                    return  15001;
                }

                if (this.EffectiveRetailPriceAmount <= new decimal(30000))
                {
                    return  20001;
                }

                return 30001;
            }
        }

        /// <summary>
        /// Uses the same thresholds as PriceRangeStart, so the caption and the start value describe
        /// the same band only while both are changed together.
        /// </summary>
        public string PriceRangeCaption
        {
            get
            {
                if (this.EffectiveRetailPriceAmount <= new decimal(10000))
                {
                    return el.cQ.Bl;
                }

                if (this.EffectiveRetailPriceAmount <= new decimal(15000))
                {
                    return el.cQ.BM;
                }

                if (this.EffectiveRetailPriceAmount <= new decimal(20000))
                {
                    return el.cQ.Bm;
                }

                if (this.EffectiveRetailPriceAmount <= new decimal(30000))
                {
                    return el.cQ.BN;
                }

                return el.cQ.Bn;
            }
        }

        /// <summary>
        /// IsHotFactor and IsHot are stored as given; IsHot is not derived from the factor here.
        /// </summary>
        public decimal IsHotFactor
        {
            get
            {
                return this.isHotFactor;
            }
            set
            {
                this.isHotFactor = value;
            }
        }

        public bool IsHot
        {
            get
            {
                return this.isHot;
            }
            set
            {
                this.isHot = value;
            }
        }

        /// <summary>
        /// Get-only and created on first read.
        /// </summary>
        public GarveRo.Core.DataObjects.DOBaseCollection StandardFeatures
        {
            get
            {
                if (this.standardFeatures == null)
                {
                    this.standardFeatures = new GarveRo.Core.DataObjects.DOBaseCollection();
                }
                return this.standardFeatures;
            }
        }

        /// <summary>
        /// Get-only and created on first read.
        /// </summary>
        public GarveRo.Core.DataObjects.DOBaseCollection SimilarVehicles
        {
            get
            {
                if (this.similarVehicles == null)
                {
                    this.similarVehicles = new GarveRo.Core.DataObjects.DOBaseCollection();
                }
                return this.similarVehicles;
            }
        }

        /// <summary>
        /// Each read sorts VehiclePrices in place with CreatedDateComparer(true) and caches element
        /// 0, so reading this reorders the shared collection. With no entries, it returns the last
        /// cached value, or null if none was ever found. An element of another type gives null
        /// through the as cast.
        /// </summary>
        public DOVehiclePriceHis VehiclePriceHisCurrent
        {
            get
            {
                if ((this.VehiclePrices != null) && (this.VehiclePrices.Count > 0))
                {
                    CreatedDateComparer highToLow = new CreatedDateComparer(true);
                    this.VehiclePrices.Sort(highToLow);

                    this.vehiclePriceHisCurrent = this.VehiclePrices[0] as DOVehiclePriceHis;
                }
                return this.vehiclePriceHisCurrent;
            }
        }

        /// <summary>
        /// Uses the same sort and takes element 1. With fewer than two entries the cached value is
        /// kept, so a value found earlier survives after entries are removed.
        /// </summary>
        public DOVehiclePriceHis VehiclePriceHisPrevious
        {
            get
            {
                if ((this.VehiclePrices != null) && (this.VehiclePrices.Count > 1))
                {
                    CreatedDateComparer highToLow = new CreatedDateComparer(true);
                    this.VehiclePrices.Sort(highToLow);

                    this.vehiclePriceHisPrevious = this.VehiclePrices[1] as DOVehiclePriceHis;
                }
                return this.vehiclePriceHisPrevious;
            }
        }

        /// <summary>
        /// True only when the previous entry's price is above zero and the vehicle's own current
        /// EffectiveRetailPriceAmount is lower. For example, previous 20000 and current 18500 give
        /// true. A previous price of 0, or a current price equal to 20000, gives false.
        /// </summary>
        public bool HasVehiclePriceBeenDiscounted
        {
            get
            {
                bool result = false;
                // Reading VehiclePriceHisPrevious sorts VehiclePrices each time, and this getter
                // reads it up to three times.
                if (this.VehiclePriceHisPrevious != null)
                {
                    if ((this.VehiclePriceHisPrevious.EffectiveRetailPriceAmount > decimal.Zero) && (this.EffectiveRetailPriceAmount < this.VehiclePriceHisPrevious.EffectiveRetailPriceAmount))
                    {
                        result = true;
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// The current history entry's CreatedDate when a discount is detected; otherwise
        /// GeneralConstants.MinimumDate.
        /// </summary>
        public System.DateTime VehiclePriceDiscountedDate
        {
            get
            {
                System.DateTime result = GeneralConstants.MinimumDate;
                if (this.HasVehiclePriceBeenDiscounted && this.VehiclePriceHisCurrent != null)
                {
                    result = VehiclePriceHisCurrent.CreatedDate;
                }

                return result;
            }
        }

        public decimal PreviousEffectiveRetailPriceAmount
        {
            get
            {
                // When discounted, the price before the drop comes from the second history entry.
                if (this.HasVehiclePriceBeenDiscounted == true)
                {
                    return this.VehiclePriceHisPrevious.EffectiveRetailPriceAmount;
                }
                else
                {
                    // When no discount was found, the value comes from the current price entry,
                    // or from the vehicle's own price when there is no entry.
                    DOVehiclePriceHis current = this.VehiclePriceHisCurrent;
                    if (current == null)
                    {
                        return this.EffectiveRetailPriceAmount;
                    }
                    return current.EffectiveRetailPriceAmount;
                }
            }
        }

        public bool ForceStatusHistorySave
        {
            get
            {
                return this.forceStatusHistorySave;
            }
            set
            {
                this.forceStatusHistorySave = value;
            }
        }

        public bool CheckVehicleSoldStatus
        {
            get
            {
                return this.checkVehicleSoldStatus;
            }
            set
            {
                this.checkVehicleSoldStatus = value;
            }
        }

        public bool ForceCleanCarLogSave
        {
            get
            {
                return this.forceCleanCarLogSave;
            }
            set
            {
                this.forceCleanCarLogSave = value;
            }
        }

        public DocumentSignatureWorkflowStatus SigningStatusEnum
        {
            get
            {
                return this.signingStatusEnum;
            }
            set
            {
                this.signingStatusEnum = value;
            }
        }

        public Image CustomerSignatureImage
        {
            get
            {
                return this.customerSignatureImage;
            }
            set
            {
                this.customerSignatureImage = value;
            }
        }

        public string CustomerSignatureName
        {
            get
            {
                return this.customerSignatureName;
            } 
            set
            {
                this.customerSignatureName = value;
            }
        }

        public string CustomerSignatureTimestamp
        {
            get
            {
                return this.customerSignatureTimestamp;
            }
            set
            {
                this.customerSignatureTimestamp = value;
            }
        }

        public Image TraderSignatureImage
        {
            get
            {
                return this.traderSignatureImage;
            }
            set
            {
                this.traderSignatureImage = value;
            }
        }

        public string TraderSignatureName
        {
            get
            {
                return this.traderSignatureName;
            }
            set
            {
                this.traderSignatureName = value;
            }
        }

        public string TraderSignatureTimestamp
        {
            get
            {
                return this.traderSignatureTimestamp;
            }
            set
            {
                this.traderSignatureTimestamp = value;
            }
        }
            #endregion
        #endregion

        #region Flag Enumerations
        /// <summary>
        /// Private bit values for MechFlags. Each is a distinct power of two, so the three flags
        /// occupy values 1 to 4.
        /// </summary>
        private enum MechanicalFlag : int
        {
            OdometerCertified = 1,
            ABSBraking = 2,
            TractionControl = 4,
        }

        /// <summary>
        /// Fifteen distinct powers of two, from 1 to 16384, each a separate bit of PurchaseFlags;
        /// all of them set together give 32767.
        /// </summary>
        private enum PurchaseFlag : int
        {
            ImportedAsDamaged = 1,
            HasSecurityInterest = 2,
            IsBrandNew = 4,
            AutoCalcImportTax = 8,
            TraderAcquisitionApplies = 16,
            TraderAcquisitionCompleted = 32,
            CarCheckStolen = 64,
            CarCheckMoneyOwing = 128,
            CarCheckDamagedImport = 256,
            CarCheckReRegistered = 512,
            CarCheckBackgroundCharged = 1024,
            CarCheckBackgroundPublish = 2048,
            NotYetComplied = 4096,
            ExDemo = 8192,
            AvailableToOrderOnly = 16384,
        }

        /// <summary>
        /// Bit values for AudioFlags; 1 and 2 back only the obsolete properties.
        /// </summary>
        private enum AudioFlag : int
        {
            CassettePlayer = 1,
            CDPlayer = 2,
            BandExpander = 4,
        }

        /// <summary>
        /// Pairs of adjacent bits, eight questions in all. The lower bit of each pair records that
        /// the question was answered and the next bit records a yes. All sixteen question bits
        /// together give 65535, which fits in the int column.
        /// </summary>
        private enum InsuranceFlag : int
        {
            None = 0,
            HasModifications = 1,
            HasModificationsYes = 2,
            HasCertifiedSuspension = 4,
            HasCertifiedSuspensionYes = 8,
            HasExternalVentedAfterMarketAirFilterPod = 16,
            HasExternalVentedAfterMarketAirFilterPodYes = 32,
            HasIntercoolerUpgrade = 64,
            HasIntercoolerUpgradeYes = 128,
            HasPerformanceEnhancingComputerOrChipUpgrade = 256,
            HasPerformanceEnhancingComputerOrChipUpgradeYes = 512,
            HasBlowoffValve = 1024,
            HasBlowoffValveYes = 2048,
            HasExhaustModsSensorsIntact = 4096,
            HasExhaustModsSensorsIntactYes = 8192,
            HasExclusions = 16384,
            HasExclusionsYes = 32768,
        }
        #endregion
    }
}
