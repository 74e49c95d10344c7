/*
 * Represents one product line of a sale, mapped to the SaleProduct table through DatabaseTable and
 * DatabaseField attributes, together with SQL filter templates for querying such rows. Each mapped
 * setter returns early when StopPersistence says so for the old and new value, and otherwise
 * stores the value and calls SetPersistenceStatusDirty. The MVI, MBI and clean-vehicle option
 * objects have no columns of their own. They share the single CustomFieldsJson text: each is
 * parsed lazily on first read and written back as JSON when assigned. Captions combine the
 * supplier, reference, description or variant, period and amounts, chosen by ProductClass.
 * Document-signature lines reuse PeriodCount and ExcessAmount to hold a queue status and a sale
 * type.
 */
namespace Welvorio.Package.Core.DataObjects {
    using System;
    using System.Linq;
    
    using GarveRo.Core.DataObjects;
    using Welvorio.Utilities;
    using GarveRo.Core.Common;
    using GarveRo.Core.Common.Constants;
    using Newtonsoft.Json;
    
    [Serializable]
    [DatabaseTable("SaleProduct")]
    public partial class DOSaleProduct : DOBaseCustom {
        #region Constants

        /// <summary>
        /// {0} takes a comma-separated list of SaleProductId values for the SQL IN clause;
        /// FilterSaleIds below works the same way on SaleId.
        /// </summary>
        public const string FilterIds = "SaleProductId in ({0})";
        /// <summary>
        /// {0} takes a single SaleId value.
        /// </summary>
        public const string FilterSale = "SaleId = {0}";
        public const string FilterSaleIds = "SaleId in ({0})";
        /// <summary>
        /// Matches rows with at least one non-zero amount or tax among the six Pur, Sale and
        /// SaleCom columns. The sale must have RecordType 0 and SaleStatusEnum 1, an effective date
        /// before {0}, and no row in AccExportItem. The CASE uses SaleDate in place of AccDate
        /// whenever AccDate holds '1900-01-01', so those sales are judged by their sale date.
        /// </summary>
        public const string FilterInvoiceItemsPendingExport = "(PurAmount != 0 or PurTaxAmount != 0 or SaleAmount != 0 or SaleTaxAmount != 0 or SaleComAmount != 0 or SaleComTaxAmount != 0) and SaleId in (select SaleId from Sale where RecordType = 0 and SaleStatusEnum = 1 and (case AccDate when '1900-01-01' then SaleDate else AccDate end) < {0} and SaleId not in (select SaleId from AccExportItem))";
        /// <summary>
        /// Computes each line's expiry as SaleDate plus the Product table's PeriodCount in months
        /// and keeps lines whose expiry lies between {0} and {1}, both ends included by BETWEEN.
        /// {2} is the company id and {3} a list of ProductClass values. For example, a product with
        /// PeriodCount 36 matches when its sale date plus 36 months falls inside the window.
        /// </summary>
        public const string FilterExpiringProducts = "SaleProductId in (select SaleProductId from (select DATEADD(month,p.PeriodCount, s.SaleDate) [ExpiryDate],s.saledate, sp.SaleProductId from SaleProduct sp inner join Product p on p.ProductId = sp.ProductId inner join Sale s on s.SaleId = sp.SaleId where s.CompanyId={2} and p.ProductClass in ({3}))x where ExpiryDate BETWEEN {0} and {1})";
        /// <summary>
        /// Same expiry rule as FilterExpiringProducts, further limited by a join to SaleVehicle. It
        /// keeps only RecordType 0 sales with SaleStatusEnum not 2, SaleVehicleType 0 vehicles, and
        /// vehicles whose DisableAmpdCorrespond is 0. A sale with several matching SaleVehicle rows
        /// still gives each SaleProductId once, because the outer test is an IN.
        /// </summary>
        public const string FilterExpiringMBIProducts = "SaleProductId in (select SaleProductId from (select DATEADD(month,p.PeriodCount, s.SaleDate) [ExpiryDate],s.saledate, sp.SaleProductId from SaleProduct sp inner join Product p on p.ProductId = sp.ProductId inner join Sale s on s.SaleId = sp.SaleId inner join SaleVehicle sv on sv.SaleId = s.SaleId where s.RecordType=0 and sv.SaleVehicleType=0 and sv.DisableAmpdCorrespond = 0 and s.SaleStatusEnum != 2 and s.CompanyId={2} and p.ProductClass in ({3}))x where ExpiryDate BETWEEN {0} and {1})";
        /// <summary>
        /// Like FilterExpiringMBIProducts, but the expiry is fixed at 12 months after SaleDate and
        /// ignores the product's PeriodCount; the placeholders keep the same order.
        /// </summary>
        public const string FilterExpiringMVIProducts1Year = "SaleProductId in (select SaleProductId from (select DATEADD(month,12, s.SaleDate) [ExpiryDate],s.saledate, sp.SaleProductId from SaleProduct sp inner join Product p on p.ProductId = sp.ProductId inner join Sale s on s.SaleId = sp.SaleId inner join SaleVehicle sv on sv.SaleId = s.SaleId where s.RecordType=0 and sv.SaleVehicleType=0 and sv.DisableAmpdCorrespond = 0 and s.SaleStatusEnum != 2 and s.CompanyId={2} and p.ProductClass in ({3}))x where ExpiryDate BETWEEN {0} and {1})";

        #endregion

        #region Private Fields

        /// <summary>
        /// Backing fields for the mapped columns; writing them directly would bypass
        /// StopPersistence and SetPersistenceStatusDirty.
        /// </summary>
        private Guid saleProductId;
        private Guid saleId;
        private Guid vehicleId;
        private Guid productId;
        private ProductClass productClass;
        private ProductSubClass productSubClass;
        private DateTime insStartDate;
        private string insContractRef;
        private ProductPaymentType insPaymentType;
        private FinanceSecurityType finSecurityType;
        private decimal finInstallment;
        private string customFieldsJson;
        private Guid partId;
        private decimal partQty;
        private Guid supplierId;
        private Guid categoryId;
        /// <summary>
        /// The Pur, Sale and SaleCom groups each hold a currency id, tax status, tax rate, rate,
        /// amount and tax amount; the Pur and Sale groups also have an offset method and an offset
        /// amount.
        /// </summary>
        private Guid purCurrencyId;
        private TaxStatusEnum purTaxStatusEnum;
        private decimal purTaxRate;
        private decimal purRate;
        private decimal purAmount;
        private decimal purTaxAmount;
        private RateMethod purOffsetRateMethod;
        private decimal purOffsetAmount;
        private Guid saleCurrencyId;
        private TaxStatusEnum saleTaxStatusEnum;
        private decimal saleTaxRate;
        private decimal saleRate;
        private decimal saleAmount;
        private decimal saleTaxAmount;
        private RateMethod saleOffsetRateMethod;
        private decimal saleOffsetAmount;
        private Guid saleComCurrencyId;
        private TaxStatusEnum saleComTaxStatusEnum;
        private decimal saleComTaxRate;
        private decimal saleComRate;
        private decimal saleComAmount;
        private decimal saleComTaxAmount;
        private string productVariant;
        private int periodCount;
        private TimePeriod periodEnum;
        private decimal excessAmount;
        private decimal benefitAmount;
        private bool isJoint;
        private WorkflowStatus workflowStatus;
        /// <summary>
        /// Related objects and display values with no DatabaseField mapping; their setters do not
        /// mark the object dirty.
        /// </summary>
        private DOSale sale;
        private DOProduct product;
        private DOPart part;
        private DOContactBase supplier;
        private DOContactBase modifiedByContact;
        private DOLookupExternal category;
        private string saleCurrencyDisplay;
        /// <summary>
        /// Cached views of CustomFieldsJson; null means not yet read, and Deserialize fills each
        /// one on first access.
        /// </summary>
        private DOSaleProductMvi customFieldsMvi;
        private DOSaleProductCleanVehicle customFieldsCleanVehicle;
        private DOSaleProductMbi customFieldsMbi;
        /// <summary>
        /// Backing fields for the Profit properties, which carry no DatabaseField attribute.
        /// </summary>
        private TaxStatusEnum profitTaxStatusEnum;
        private decimal profitTaxRate;
        private decimal profitAmount;
        private decimal profitTaxAmount;
        private bool isDislaimerAcknowledged;
        private string cancellationReason;
        private string exclusions;
        private bool hasDigitalDisclosure;
        /// <summary>
        /// Backing values for the TemporaryField properties.
        /// </summary>
        private decimal tempDecimal1;
        private decimal tempDecimal2;
        private decimal tempDecimal3;
        private decimal tempDecimal4;
        private string tempString1;
        private string tempString2;
        private string tempString3;
        private string tempString4;
        private string tempString5;
        private string tempString6;
        private string tempString7;
        private string tempString8;

        #endregion

        #region Public Constructors

        public DOSaleProduct() : this(true) {
        }

        /// <summary>
        /// init goes first to the base constructor and then to Initialize, in that order.
        /// </summary>
        public DOSaleProduct(bool init) : base(init) {
            this.Initialize(init);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Id is SaleProductId under another name, so reading or setting it goes through the same
        /// persistence check and dirty marking.
        /// </summary>
        public override Guid Id {
            get {
                return this.SaleProductId;
            }
            set {
                this.SaleProductId = value;
            }
        }

        /// <summary>
        /// Short caption: GetItemCaption without the excess and claim-limit parts.
        /// </summary>
        public override string Caption {
            get {
                return this.GetItemCaption(false);
            }
        }
        
        /// <summary>
        /// Builds the caption left to right, starting from the supplier's caption or an empty
        /// string. Each non-empty part is added after the Default.Caption.Seperator resource
        /// string, and the separator is inserted only when text is already present, so a caption
        /// never starts with one. Reference comes next. AccountFee, DocumentSignature,
        /// CleanVehicleFee and the two checked VehicleInsurance products then add Description.
        /// Every other line adds ProductVariant, the period and, in the long form, the excess and
        /// claim limit.
        /// </summary>
        private string GetItemCaption(bool getLongCaption) {
            // A null Supplier gives an empty start; for example, no supplier and a Reference of X
            // yields just X, with no separator.
            var fullCaption = this.Supplier != null ? this.Supplier.Caption : string.Empty;
            if(!string.IsNullOrEmpty(this.Reference))
            {
                if (!string.IsNullOrEmpty(fullCaption))
                {
                    fullCaption = fullCaption + EnvironmentEx.GetResourceString("Default.Caption.Seperator");
                }

                fullCaption = fullCaption + this.Reference;
            }

            if (this.ProductClass == ProductClass.AccountFee)
            {
                if(!string.IsNullOrEmpty(this.Description))
                {
                    if (!string.IsNullOrEmpty(fullCaption))
                    {
                        fullCaption = fullCaption + EnvironmentEx.GetResourceString("Default.Caption.Seperator");
                    }

                    fullCaption = fullCaption + this.Description;
                }
            }
            else if (this.ProductClass == ProductClass.DocumentSignature || this.ProductClass == ProductClass.CleanVehicleFee)
            {
                if(!string.IsNullOrEmpty(this.Description))
                {
                    if (!string.IsNullOrEmpty(fullCaption))
                    {
                        fullCaption = fullCaption + EnvironmentEx.GetResourceString("Default.Caption.Seperator");
                    }

                    fullCaption = fullCaption + this.Description;
                }
            }
            else if (
                this.ProductClass == ProductClass.VehicleInsurance
                && (
                    this.Product?.ProductRefEnum == ProductRefEnum.InsSupElbelio_Protecta_VehicleInsurance || 
                    this.Product?.ProductRefEnum == ProductRefEnum.InsSupElbelio_Quest_VehicleInsurance
                )
            )
            {
                if (!string.IsNullOrEmpty(this.Description))
                {
                    if (!string.IsNullOrEmpty(fullCaption))
                    {
                        fullCaption = fullCaption + EnvironmentEx.GetResourceString("Default.Caption.Seperator");
                    }

                    fullCaption = fullCaption + this.Description;
                }
            }
            else
            {
                // Reached for every other class, including VehicleInsurance lines whose Product is
                // null, because the ?. comparisons above then yield false.
                if (!string.IsNullOrEmpty(this.ProductVariant))
                {
                    if (!string.IsNullOrEmpty(fullCaption))
                    {
                        fullCaption = fullCaption + EnvironmentEx.GetResourceString("Default.Caption.Seperator");
                    }

                    fullCaption = fullCaption + this.ProductVariant;
                }

                // A PeriodCount of 0 or less leaves the period out.
                if (this.PeriodCount > 0)
                {
                    if (!string.IsNullOrEmpty(fullCaption))
                    {
                        fullCaption = fullCaption + EnvironmentEx.GetResourceString("Default.Caption.Seperator");
                    }

                    fullCaption = fullCaption + this.PeriodCaption;
                }

                // Long form only: an ExcessAmount above zero and a Product ClaimLimit above zero
                // are appended, each formatted with the Number.NFormat.Comma resource and followed
                // by its label resource.
                if (getLongCaption)
                {
                    decimal amount;

                    if (this.ExcessAmount > decimal.Zero)
                    {
                        if (!string.IsNullOrEmpty(fullCaption))
                        {
                            fullCaption = fullCaption + EnvironmentEx.GetResourceString("Default.Caption.Seperator");
                        }

                        amount = this.ExcessAmount;
                        fullCaption = fullCaption + amount.ToString(EnvironmentEx.GetResourceString("Number.NFormat.Comma")) + EnvironmentEx.GetResourceString("ProductSale.Label.Excess");
                    }

                    // ClaimLimit comes from the related Product object, so this part is skipped
                    // when Product has not been set.
                    if (this.Product != null && this.Product.ClaimLimit > decimal.Zero)
                    {
                        if (!string.IsNullOrEmpty(fullCaption))
                        {
                            fullCaption = fullCaption + EnvironmentEx.GetResourceString("Default.Caption.Seperator");
                        }

                        amount = this.Product.ClaimLimit;
                        fullCaption = fullCaption + amount.ToString(EnvironmentEx.GetResourceString("Number.NFormat.Comma")) + EnvironmentEx.GetResourceString("ProductSale.Label.ClaimLimit");
                    }
                }
            }

            return fullCaption;

        }

        /// <summary>
        /// Long caption; it differs from Caption only for lines that reach the general branch.
        /// </summary>
        public string CaptionLong {
            get {
                return this.GetItemCaption(true);
            }
        }

        #endregion

        #region Fields

        /// <summary>
        /// Primary key column, marked IsGuid. Every mapped setter below follows the same steps:
        /// StopPersistence check, then assignment, then SetPersistenceStatusDirty.
        /// </summary>
        [DatabaseField("SaleProductId", IsGuid = true)]
        public Guid SaleProductId {
            get {
                return this.saleProductId;
            }
            set {
                if (this.StopPersistence(this.saleProductId, value)) {
                    return;
                }

                this.saleProductId = value;
                this.SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Links the line to its parent sale; FilterSale and FilterSaleIds query this column.
        /// </summary>
        [DatabaseField("SaleId")]
        public Guid SaleId {
            get {
                return this.saleId;
            }
            set {
                if (this.StopPersistence(this.saleId, value)) {
                    return;
                }

                this.saleId = value;
                this.SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("VehicleId")]
        public Guid VehicleId {
            get {
                return this.vehicleId;
            }
            set {
                if (this.StopPersistence(this.vehicleId, value)) {
                    return;
                }

                this.vehicleId = value;
                this.SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("ProductId")]
        public Guid ProductId {
            get {
                return this.productId;
            }
            set {
                if (this.StopPersistence(this.productId, value)) {
                    return;
                }

                this.productId = value;
                this.SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// GetItemCaption branches on this value; the expiring-product filters test the Product
        /// table's ProductClass instead.
        /// </summary>
        [DatabaseField("ProductClass")]
        public ProductClass ProductClass {
            get {
                return this.productClass;
            }
            set {
                if (this.StopPersistence(this.productClass, value)) {
                    return;
                }

                this.productClass = value;
                this.SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("ProductSubClass")]
        public ProductSubClass ProductSubClass {
            get {
                return this.productSubClass;
            }
            set {
                if (this.StopPersistence(this.productSubClass, value)) {
                    return;
                }

                this.productSubClass = value;
                this.SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("InsStartDate")]
        public DateTime InsStartDate {
            get {
                return this.insStartDate;
            }
            set {
                if (this.StopPersistence(this.insStartDate, value)) {
                    return;
                }

                this.insStartDate = value;
                this.SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("InsContractRef")]
        public string InsContractRef {
            get {
                return this.insContractRef;
            }
            set {
                if (this.StopPersistence(this.insContractRef, value)) {
                    return;
                }

                this.insContractRef = value;
                this.SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("InsPaymentType")]
        public ProductPaymentType InsPaymentType {
            get {
                return this.insPaymentType;
            }
            set {
                if (this.StopPersistence(this.insPaymentType, value)) {
                    return;
                }

                this.insPaymentType = value;
                this.SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("FinSecurityType")]
        public FinanceSecurityType FinSecurityType {
            get {
                return this.finSecurityType;
            }
            set {
                if (this.StopPersistence(this.finSecurityType, value)) {
                    return;
                }

                this.finSecurityType = value;
                this.SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("FinInstallment")]
        public decimal FinInstallment {
            get {
                return this.finInstallment;
            }
            set {
                if (this.StopPersistence(this.finInstallment, value)) {
                    return;
                }

                this.finInstallment = value;
                this.SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Single JSON text shared by MviFields, CustomFieldsCleanVehicle and CustomFieldsMbi.
        /// Assigning it directly does not reset the cached objects, which keep the values they
        /// already hold.
        /// </summary>
        [DatabaseField("CustomFieldsJson")]
        public string CustomFieldsJson {
            get {
                return this.customFieldsJson;
            }
            set {
                if (this.StopPersistence(this.customFieldsJson, value)) {
                    return;
                }

                this.customFieldsJson = value;
                this.SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("PartId")]
        public Guid PartId {
            get {
                return this.partId;
            }
            set {
                if (this.StopPersistence(this.partId, value)) {
                    return;
                }

                this.partId = value;
                this.SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("PartQty")]
        public decimal PartQty {
            get {
                return this.partQty;
            }
            set {
                if (this.StopPersistence(this.partQty, value)) {
                    return;
                }

                this.partQty = value;
                this.SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("SupplierId")]
        public Guid SupplierId {
            get {
                return this.supplierId;
            }
            set {
                if (this.StopPersistence(this.supplierId, value)) {
                    return;
                }

                this.supplierId = value;
                this.SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("CategoryId")]
        public Guid CategoryId {
            get {
                return this.categoryId;
            }
            set {
                if (this.StopPersistence(this.categoryId, value)) {
                    return;
                }

                this.categoryId = value;
                this.SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("PurCurrencyId")]
        public Guid PurCurrencyId {
            get {
                return this.purCurrencyId;
            }
            set {
                if (this.StopPersistence(this.purCurrencyId, value)) {
                    return;
                }

                this.purCurrencyId = value;
                this.SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("PurTaxStatusEnum")]
        public TaxStatusEnum PurTaxStatusEnum {
            get {
                return this.purTaxStatusEnum;
            }
            set {
                if (this.StopPersistence(this.purTaxStatusEnum, value)) {
                    return;
                }

                this.purTaxStatusEnum = value;
                this.SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("PurTaxRate")]
        public decimal PurTaxRate {
            get {
                return this.purTaxRate;
            }
            set {
                if (this.StopPersistence(this.purTaxRate, value)) {
                    return;
                }

                this.purTaxRate = value;
                this.SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("PurRate")]
        public decimal PurRate {
            get {
                return this.purRate;
            }
            set {
                if (this.StopPersistence(this.purRate, value)) {
                    return;
                }

                this.purRate = value;
                this.SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// PurAmount, PurTaxAmount and the Sale and SaleCom amounts and taxes are the six values
        /// FilterInvoiceItemsPendingExport tests for non-zero.
        /// </summary>
        [DatabaseField("PurAmount")]
        public decimal PurAmount {
            get {
                return this.purAmount;
            }
            set {
                if (this.StopPersistence(this.purAmount, value)) {
                    return;
                }

                this.purAmount = value;
                this.SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("PurTaxAmount")]
        public decimal PurTaxAmount {
            get {
                return this.purTaxAmount;
            }
            set {
                if (this.StopPersistence(this.purTaxAmount, value)) {
                    return;
                }

                this.purTaxAmount = value;
                this.SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("PurOffsetRateMethod")]
        public RateMethod PurOffsetRateMethod {
            get {
                return this.purOffsetRateMethod;
            }
            set {
                if (this.StopPersistence(this.purOffsetRateMethod, value)) {
                    return;
                }

                this.purOffsetRateMethod = value;
                this.SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("PurOffsetAmount")]
        public decimal PurOffsetAmount {
            get {
                return this.purOffsetAmount;
            }
            set {
                if (this.StopPersistence(this.purOffsetAmount, value)) {
                    return;
                }

                this.purOffsetAmount = value;
                this.SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("SaleCurrencyId")]
        public Guid SaleCurrencyId {
            get {
                return this.saleCurrencyId;
            }
            set {
                if (this.StopPersistence(this.saleCurrencyId, value)) {
                    return;
                }

                this.saleCurrencyId = value;
                this.SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("SaleTaxStatusEnum")]
        public TaxStatusEnum SaleTaxStatusEnum {
            get {
                return this.saleTaxStatusEnum;
            }
            set {
                if (this.StopPersistence(this.saleTaxStatusEnum, value)) {
                    return;
                }

                this.saleTaxStatusEnum = value;
                this.SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("SaleTaxRate")]
        public decimal SaleTaxRate {
            get {
                return this.saleTaxRate;
            }
            set {
                if (this.StopPersistence(this.saleTaxRate, value)) {
                    return;
                }

                this.saleTaxRate = value;
                this.SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("SaleRate")]
        public decimal SaleRate {
            get {
                return this.saleRate;
            }
            set {
                if (this.StopPersistence(this.saleRate, value)) {
                    return;
                }

                this.saleRate = value;
                this.SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("SaleAmount")]
        public decimal SaleAmount {
            get {
                return this.saleAmount;
            }
            set {
                if (this.StopPersistence(this.saleAmount, value)) {
                    return;
                }

                this.saleAmount = value;
                this.SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("SaleTaxAmount")]
        public decimal SaleTaxAmount {
            get {
                return this.saleTaxAmount;
            }
            set {
                if (this.StopPersistence(this.saleTaxAmount, value)) {
                    return;
                }

                this.saleTaxAmount = value;
                this.SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("SaleOffsetRateMethod")]
        public RateMethod SaleOffsetRateMethod {
            get {
                return this.saleOffsetRateMethod;
            }
            set {
                if (this.StopPersistence(this.saleOffsetRateMethod, value)) {
                    return;
                }

                this.saleOffsetRateMethod = value;
                this.SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("SaleOffsetAmount")]
        public decimal SaleOffsetAmount {
            get {
                return this.saleOffsetAmount;
            }
            set {
                if (this.StopPersistence(this.saleOffsetAmount, value)) {
                    return;
                }

                this.saleOffsetAmount = value;
                this.SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("SaleComCurrencyId")]
        public Guid SaleComCurrencyId {
            get {
                return this.saleComCurrencyId;
            }
            set {
                if (this.StopPersistence(this.saleComCurrencyId, value)) {
                    return;
                }

                this.saleComCurrencyId = value;
                this.SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("SaleComTaxStatusEnum")]
        public TaxStatusEnum SaleComTaxStatusEnum {
            get {
                return this.saleComTaxStatusEnum;
            }
            set {
                if (this.StopPersistence(this.saleComTaxStatusEnum, value)) {
                    return;
                }

                this.saleComTaxStatusEnum = value;
                this.SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("SaleComTaxRate")]
        public decimal SaleComTaxRate {
            get {
                return this.saleComTaxRate;
            }
            set {
                if (this.StopPersistence(this.saleComTaxRate, value)) {
                    return;
                }

                this.saleComTaxRate = value;
                this.SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("SaleComRate")]
        public decimal SaleComRate {
            get {
                return this.saleComRate;
            }
            set {
                if (this.StopPersistence(this.saleComRate, value)) {
                    return;
                }

                this.saleComRate = value;
                this.SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("SaleComAmount")]
        public decimal SaleComAmount {
            get {
                return this.saleComAmount;
            }
            set {
                if (this.StopPersistence(this.saleComAmount, value)) {
                    return;
                }

                this.saleComAmount = value;
                this.SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("SaleComTaxAmount")]
        public decimal SaleComTaxAmount {
            get {
                return this.saleComTaxAmount;
            }
            set {
                if (this.StopPersistence(this.saleComTaxAmount, value)) {
                    return;
                }

                this.saleComTaxAmount = value;
                this.SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("ProductVariant")]
        public string ProductVariant {
            get {
                return this.productVariant;
            }
            set {
                if (this.StopPersistence(this.productVariant, value)) {
                    return;
                }

                this.productVariant = value;
                this.SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// The expiring filters' DATEADD takes its months from Product.PeriodCount, not from this
        /// column. This column feeds PeriodCaption and, on document-signature lines,
        /// DocumentSignatureQueueStatus.
        /// </summary>
        [DatabaseField("PeriodCount")]
        public int PeriodCount {
            get {
                return this.periodCount;
            }
            set {
                if (this.StopPersistence(this.periodCount, value)) {
                    return;
                }

                this.periodCount = value;
                this.SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("PeriodEnum")]
        public TimePeriod PeriodEnum {
            get {
                return this.periodEnum;
            }
            set {
                if (this.StopPersistence(this.periodEnum, value)) {
                    return;
                }

                this.periodEnum = value;
                this.SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Shown in the long caption when above zero; on document-signature lines it stores
        /// DocumentSignatureSaleType as a whole number.
        /// </summary>
        [DatabaseField("ExcessAmount")]
        public decimal ExcessAmount {
            get {
                return this.excessAmount;
            }
            set {
                if (this.StopPersistence(this.excessAmount, value)) {
                    return;
                }

                this.excessAmount = value;
                this.SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("BenefitAmount")]
        public decimal BenefitAmount {
            get {
                return this.benefitAmount;
            }
            set {
                if (this.StopPersistence(this.benefitAmount, value)) {
                    return;
                }

                this.benefitAmount = value;
                this.SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("IsJoint")]
        public bool IsJoint {
            get {
                return this.isJoint;
            }
            set {
                if (this.StopPersistence(this.isJoint, value)) {
                    return;
                }

                this.isJoint = value;
                this.SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// The property name differs from its WFStatusEnum column; IsDislaimerAcknowledged reads
        /// this value.
        /// </summary>
        [DatabaseField("WFStatusEnum")]
        public WorkflowStatus WorkflowStatusEnum {
            get {
                return this.workflowStatus;
            }
            set {
                if (this.StopPersistence(this.workflowStatus, value)) {
                    return;
                }

                this.workflowStatus = value;
                this.SetPersistenceStatusDirty();
            }
        }

        #endregion

        #region Related Fields

        /// <summary>
        /// Related objects are plain in-memory references. Setting one neither changes SaleId,
        /// ProductId or the other id columns nor marks the object dirty.
        /// </summary>
        public DOSale Sale {
            get {
                return this.sale;
            }
            set {
                this.sale = value;
            }
        }

        public DOProduct Product {
            get {
                return this.product;
            }
            set {
                this.product = value;
            }
        }

        public DOPart Part {
            get {
                return this.part;
            }
            set {
                this.part = value;
            }
        }

        /// <summary>
        /// Returns an empty string rather than null when Part is not set; SupplierCaption and
        /// CategoryCaption follow the same rule.
        /// </summary>
        public string PartCaption {
            get {
                if (this.Part == null) {
                    return string.Empty;
                }

                return this.Part.Caption;
            }
        }

        public DOContactBase Supplier {
            get {
                return this.supplier;
            }
            set {
                this.supplier = value;
            }
        }

        public string SupplierCaption {
            get {
                if (this.Supplier == null) {
                    return string.Empty;
                }

                return this.Supplier.Caption;
            }
        }

        public DOContactBase ModifiedByContact {
            get {
                return this.modifiedByContact;
            }
            set {
                this.modifiedByContact = value;
            }
        }

        public DOLookupExternal Category {
            get {
                return this.category;
            }
            set {
                this.category = value;
            }
        }

        public string CategoryCaption {
            get {
                if (this.Category == null) {
                    return string.Empty;
                }

                return this.Category.Caption;
            }
        }

        /// <summary>
        /// Formats the DOSaleProduct.Label.Period resource with PeriodCount as {0} and PeriodEnum
        /// as {1}, the enum rendered through its ToString.
        /// </summary>
        public string PeriodCaption {
            get {
                return string.Format(EnvironmentEx.GetResourceString("DOSaleProduct.Label.Period"), this.PeriodCount, this.PeriodEnum);
            }
        }


        public string SaleCurrencyDisplay {
            get {
                return this.saleCurrencyDisplay;
            }
            set {
                this.saleCurrencyDisplay = value;
            }
        }

        #endregion

        #region MVI

        /// <summary>
        /// Converts between the MVI GeneralQuestionAnswersCsv text and an int array through
        /// SplitIntArray and MergeIntArray. Both directions go through MviFields, so the first
        /// access creates or deserializes the MVI object.
        /// </summary>
        public int[] MviGeneralQuestionAnswersMemberFlags {
            get {
                return this.SplitIntArray(MviFields.GeneralQuestionAnswersCsv);
            }
            set {

                MviFields.GeneralQuestionAnswersCsv = MergeIntArray(value);
            }
        }

        /// <summary>
        /// The setter caches the object and writes its JSON through the CustomFieldsJson setter and
        /// its persistence check. The getter returns the cache, filling it from CustomFieldsJson on
        /// first use. Edits to the returned object stay in the cache and reach CustomFieldsJson
        /// only when an object is assigned back.
        /// </summary>
        public DOSaleProductMvi MviFields {
            set {
                customFieldsMvi = value;
                CustomFieldsJson = this.Serialize(customFieldsMvi);
            }
            get {
                this.customFieldsMvi = Deserialize(this.customFieldsMvi);
                return this.customFieldsMvi;
            }
        }

        #endregion

        #region CleanVehicle

        /// <summary>
        /// Same lazy cache and write-back as MviFields, over the same CustomFieldsJson text, read
        /// as a DOSaleProductCleanVehicle.
        /// </summary>
        public DOSaleProductCleanVehicle CustomFieldsCleanVehicle {
            set {
                customFieldsCleanVehicle = value;
                CustomFieldsJson = this.Serialize(customFieldsCleanVehicle);
            }
            get {
                customFieldsCleanVehicle = Deserialize(customFieldsCleanVehicle);
                return customFieldsCleanVehicle;
            }
        }

        #endregion

        #region MBI
        /// <summary>
        /// Same pattern for the MBI options. Because all three views parse one text, assigning any
        /// of them replaces the JSON that the others read on their first access.
        /// </summary>
        public DOSaleProductMbi CustomFieldsMbi
        {
            set
            {
                customFieldsMbi = value;

                CustomFieldsJson = this.Serialize(customFieldsMbi);
            }
            get
            {
                customFieldsMbi = Deserialize(customFieldsMbi);
                return customFieldsMbi;
            }
        }
        #endregion

        /// <summary>
        /// Returns field unchanged when it is already set. Otherwise it parses customFieldsJson as
        /// T, or creates a fresh T when that text is null, empty or whitespace. It reads the
        /// backing field directly, so it goes through no setter and marks nothing dirty.
        /// </summary>
        private T Deserialize<T>(T field)
        {
            if (field == null)
            {
                if (!string.IsNullOrWhiteSpace(this.customFieldsJson))
                {
                    field = JsonConvert.DeserializeObject<T>(this.customFieldsJson);
                }
                else
                {
                    // Activator.CreateInstance needs a public parameterless constructor on T; each
                    // of the three option classes has one.
                    field = (T)Activator.CreateInstance(typeof(T));
                }
            }

            return field;
        }

        /// <summary>
        /// Null gives an empty string, which Deserialize later treats as no JSON and answers with a
        /// new default object.
        /// </summary>
        private string Serialize<T>(T field)
        {
            if (field != null)
            {
                return JsonConvert.SerializeObject(field);
            }

            return string.Empty;
        }

        /// <summary>
        /// The Profit properties follow the persistence pattern of the mapped fields but carry no
        /// DatabaseField attribute.
        /// </summary>
        public TaxStatusEnum ProfitTaxStatusEnum {
            get {
                return this.profitTaxStatusEnum;
            }
            set {
                if (this.StopPersistence(this.profitTaxStatusEnum, value)) {
                    return;
                }

                this.profitTaxStatusEnum = value;
                this.SetPersistenceStatusDirty();
            }
        }

        public decimal ProfitTaxRate {
            get {
                return this.profitTaxRate;
            }
            set {
                if (this.StopPersistence(this.profitTaxRate, value)) {
                    return;
                }

                this.profitTaxRate = value;
                this.SetPersistenceStatusDirty();
            }
        }

        public decimal ProfitAmount {
            get {
                return this.profitAmount;
            }
            set {
                if (this.StopPersistence(this.profitAmount, value)) {
                    return;
                }

                this.profitAmount = value;
                this.SetPersistenceStatusDirty();
            }
        }

        public decimal ProfitTaxAmount {
            get {
                return this.profitTaxAmount;
            }
            set {
                if (this.StopPersistence(this.profitTaxAmount, value)) {
                    return;
                }

                this.profitTaxAmount = value;
                this.SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// True when the stored flag is set, or when InsContractRef is non-blank and the workflow
        /// status is Pending. Setting false therefore does not make it read false while that second
        /// condition holds; a Pending line with a contract reference reads true either way. The
        /// setter does not mark the object dirty.
        /// </summary>
        public bool IsDislaimerAcknowledged {
            get {
                return this.isDislaimerAcknowledged ||
                       (!string.IsNullOrWhiteSpace(this.InsContractRef) &&
                        this.WorkflowStatusEnum == WorkflowStatus.Pending);
            }
            set {
                this.isDislaimerAcknowledged = value;
            }
        }

        /// <summary>
        /// CancellationReason and Exclusions are plain in-memory values with no dirty marking.
        /// </summary>
        public string CancellationReason {
            get {
                return this.cancellationReason;
            }
            set {
                this.cancellationReason = value;
            }
        }

        public string Exclusions {
            get {
                return this.exclusions;
            }
            set {
                this.exclusions = value;
            }
        }

        /// <summary>
        /// True when the flag is set or when Comment is null, empty or whitespace, so only a line
        /// with a non-blank Comment depends on the stored flag.
        /// </summary>
        public bool HasDigitalDisclosure {
            get {
                return this.hasDigitalDisclosure || string.IsNullOrWhiteSpace(this.Comment);
            }
            set {
                this.hasDigitalDisclosure = value;
            }
        }


        #region Temporary Fields

        // NOTE: Not persistent

        public decimal TemporaryFieldDecimal1 {
            get {
                return this.tempDecimal1;
            }
            set {
                this.tempDecimal1 = value;
            }
        }

        public decimal TemporaryFieldDecimal2 {
            get {
                return this.tempDecimal2;
            }
            set {
                this.tempDecimal2 = value;
            }
        }

        public decimal TemporaryFieldDecimal3 {
            get {
                return this.tempDecimal3;
            }
            set {
                this.tempDecimal3 = value;
            }
        }

        public decimal TemporaryFieldDecimal4 {
            get {
                return this.tempDecimal4;
            }
            set {
                this.tempDecimal4 = value;
            }
        }

        public string TemporaryFieldString1 {
            get {
                return this.tempString1;
            }
            set {
                this.tempString1 = value;
            }
        }

        public string TemporaryFieldString2 {
            get {
                return this.tempString2;
            }
            set {
                this.tempString2 = value;
            }
        }

        public string TemporaryFieldString3 {
            get {
                return this.tempString3;
            }
            set {
                this.tempString3 = value;
            }
        }

        public string TemporaryFieldString4 {
            get {
                return this.tempString4;
            }
            set {
                this.tempString4 = value;
            }
        }

        public string TemporaryFieldString5 {
            get {
                return this.tempString5;
            }
            set {
                this.tempString5 = value;
            }
        }

        public string TemporaryFieldString6 {
            get {
                return this.tempString6;
            }
            set {
                this.tempString6 = value;
            }
        }

        public string TemporaryFieldString7 {
            get {
                return this.tempString7;
            }
            set {
                this.tempString7 = value;
            }
        }

        public string TemporaryFieldString8 {
            get {
                return this.tempString8;
            }
            set {
                this.tempString8 = value;
            }
        }


        #endregion


        #region Document Signature
        /// <summary>
        /// Stored in PeriodCount, so setting it goes through PeriodCount's persistence check and
        /// dirty marking. Enum.Parse of the number's text returns that numeric value even when no
        /// member is defined for it, so an unknown status reads back as a bare number instead of
        /// failing.
        /// </summary>
        public DocumentSignatureQueueStatus DocumentSignatureQueueStatus {
            get {
                return (DocumentSignatureQueueStatus)Enum.Parse(typeof(DocumentSignatureQueueStatus), this.PeriodCount.ToString());
            }

            set {
                this.PeriodCount = (int)value;
            }
        }

        /// <summary>
        /// Stored in ExcessAmount as a whole decimal. Convert.ToInt32 rounds a fractional amount to
        /// the nearest integer, ties to even, so 2.5 reads as 2 and 3.5 as 4 before Enum.Parse.
        /// </summary>
        public SaleType DocumentSignatureSaleType {
            get {
                return (SaleType)Enum.Parse(typeof(SaleType), Convert.ToInt32(this.ExcessAmount).ToString());
            }

            set {
                this.ExcessAmount = (int)value;
            }
        }

        public string DocumentSignatureCaption {
            get {
                // Wholesale and Retail have their own labels; any other sale type, including an
                // undefined number, gets DOSaleProduct.Label.Sale.
                switch (this.DocumentSignatureSaleType) {
                    case SaleType.Wholesale:
                        return EnvironmentEx.GetResourceString("DOSaleProduct.Label.WholesaleSaleCurb");
                    case SaleType.Retail:
                        return EnvironmentEx.GetResourceString("DOSaleProduct.Label.RetailSale");
                    default:
                        return EnvironmentEx.GetResourceString("DOSaleProduct.Label.Sale");
                }
            }
        }

        #endregion
    }
}
