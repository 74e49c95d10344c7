/*
 * Holds one product row mapped to the Product table: purchase, sale and commission amounts with
 * their tax statuses, a period, a benefit range, flags and two custom text fields. Every mapped
 * setter first passes the old and new value to StopPersistence. Unless that call stops the write,
 * the setter stores the value and marks the object dirty. Linked Part, PrefSupplier and Category
 * objects, currency display texts, quote reference, underwriting flag and validation text live
 * only in memory. Caption properties combine these values into display text, choosing between
 * formatted values and blank or null results.
 */
using System;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Summary description for DOProduct.
    /// </summary>
    [Serializable]
    [DatabaseTable("Product")]
    public class DOProduct : DOBaseCustom
    {
        #region XSD Constants

        /// <summary>
        /// Sorts by the Name column, while Caption shows Reference, so a list ordered with this
        /// constant is not necessarily in the order of its displayed captions.
        /// </summary>
        public const string OrderByName = "Name";
        /// <summary>
        /// Subquery filter that returns the most recently modified product row or rows; rows that
        /// tie on ModifiedDate are all returned.
        /// </summary>
        public const string FilterLastModified = "ModifiedDate = (select max(ModifiedDate) from Product)";

        /// <summary>
        /// {0} must be filled with a ready-made comma-separated id list; the list is placed into
        /// the SQL text as it is.
        /// </summary>
        public const string FilterIds = "ProductId in ({0})";
        #endregion

        #region Fields

        /// <summary>
        /// Backs both ProductId and the inherited Id, so a write through either name goes through
        /// the same persistence check and dirty marking.
        /// </summary>
        private Guid _productId;
        private ProductClass _productClass;
        private ProductSubClass _productSubClass;
        /// <summary>
        /// Holds only the id. The Part object below is a separate field, so changing PartId leaves
        /// Part as it was, and the reverse; a caller changing one must update the other.
        /// </summary>
        private Guid _partId;
        /// <summary>
        /// Part quantity is a decimal, so fractional quantities can be stored.
        /// </summary>
        private decimal _partQty;
        /// <summary>
        /// Like PartId, this id and the PrefSupplier object are independent, and FullCaption reads
        /// only the object, so an id with no loaded supplier adds nothing to the caption.
        /// </summary>
        private Guid _prefSupplierId;
        /// <summary>
        /// Paired with the in-memory Category object; CategoryCaption reads the object, not this
        /// id.
        /// </summary>
        private Guid _categoryId;
        /// <summary>
        /// The purchase side has its own amount, currency, tax status and tax amount. The tax
        /// amount is stored as given and is never computed from the amount or status here.
        /// </summary>
        private decimal _purAmount;
        private Guid _purCurrencyId;
        private TaxStatusEnum _purTaxStatusEnum;
        private decimal _purTaxAmount;
        /// <summary>
        /// The sale side mirrors the purchase side with its own currency, so a purchase and a sale
        /// can be held in different currencies.
        /// </summary>
        private decimal _saleAmount;
        private Guid _saleCurrencyId;
        private TaxStatusEnum _saleTaxStatusEnum;
        private decimal _saleTaxAmount;
        /// <summary>
        /// The commission on a sale has an amount, tax status and tax amount but no currency field
        /// of its own in this class.
        /// </summary>
        private decimal _saleComAmount;
        private TaxStatusEnum _saleComTaxStatusEnum;
        private decimal _saleComTaxAmount;
        /// <summary>
        /// Used only for non-part products in FullCaption, where it follows the reference.
        /// </summary>
        private string _productVariant;
        /// <summary>
        /// Together with _periodEnum this forms the period shown by PeriodCaption. FullCaption adds
        /// the period only while the count is above zero.
        /// </summary>
        private int _periodCount;
        private TimePeriod _periodEnum;
        private decimal _excessAmount;
        /// <summary>
        /// The benefit range bounds feed HasBenefitOption and HasCalculatedSalePrice; _benefitStep
        /// is stored but no rule here checks it against the range.
        /// </summary>
        private int _benefitFrom;
        private int _benefitTo;
        private int _benefitStep;
        /// <summary>
        /// Stored and persisted, but HasJointOption does not read it and is always true.
        /// </summary>
        private decimal _jointFactor;
        private ProductRefEnum _productRefEnum;
        /// <summary>
        /// The two custom fields double as flag storage: IsDorsaFenProduct uses CustomField1 and
        /// SupportsInsPolicyBatch uses CustomField2, so writing either field directly changes that
        /// flag.
        /// </summary>
        private string _customField1;
        private string _customField2;
        /// <summary>
        /// A value above zero is a real limit. Zero or below is read by ClaimLimitCaption as either
        /// market value or blank, depending on _productFlags.
        /// </summary>
        private decimal _claimLimit;
        /// <summary>
        /// Bit flags. ClaimLimitCaption tests DisplayZeroClaimLimitAsMarketValue, and other bits
        /// here do not affect that test.
        /// </summary>
        private ProductFlags _productFlags;

        #endregion

        #region Constructors

        /// <summary>
        /// Required for serialization
        /// </summary>
        public DOProduct()
            : this(true)
        {
        }

        /// <summary>
        /// The base constructor runs first, then Initialize with the same flag; the parameterless
        /// constructor passes true, so a default product is always initialized.
        /// </summary>
        public DOProduct(bool init)
            : base(init)
        {
            Initialize(init);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Maps the generic Id onto ProductId, so code that works with any data object reads and
        /// writes the product key through the ProductId setter.
        /// </summary>
        public override Guid Id
        {
            get { return ProductId; }
            set { ProductId = value; }
        }

        /// <summary>
        /// Caption is the Reference, not Name, so pick lists show product references.
        /// </summary>
        public override string Caption => Reference;

        [DatabaseField("ProductId", IsGuid = true)]
        public Guid ProductId
        {
            get { return _productId; }
            set
            {
                // When StopPersistence returns true the setter leaves the field and the dirty
                // status untouched; otherwise the new value is stored and the object is marked
                // dirty, which every mapped property below repeats.
                if (StopPersistence(_productId, value))
                    return;
                _productId = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseField("ProductClass")]
        public ProductClass ProductClass
        {
            get { return _productClass; }
            set
            {
                if (StopPersistence(_productClass, value))
                    return;
                _productClass = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("ProductSubClass")]
        public ProductSubClass ProductSubClass
        {
            get { return _productSubClass; }
            set
            {
                if (StopPersistence(_productSubClass, value))
                    return;
                _productSubClass = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseField("PartId")]
        public Guid PartId
        {
            get { return _partId; }
            set
            {
                if (StopPersistence(_partId, value))
                    return;
                _partId = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseField("PartQty")]
        public decimal PartQty
        {
            get { return _partQty; }
            set
            {
                if (StopPersistence(_partQty, value))
                    return;
                _partQty = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseField("PrefSupplierId")]
        public Guid PrefSupplierId
        {
            get { return _prefSupplierId; }
            set
            {
                if (StopPersistence(_prefSupplierId, value))
                    return;
                _prefSupplierId = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseField("CategoryId")]
        public Guid CategoryId
        {
            get { return _categoryId; }
            set
            {
                if (StopPersistence(_categoryId, value))
                    return;
                _categoryId = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseField("PurAmount")]
        public decimal PurAmount
        {
            get { return _purAmount; }
            set
            {
                if (StopPersistence(_purAmount, value))
                    return;
                _purAmount = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseField("PurCurrencyId")]
        public Guid PurCurrencyId
        {
            get { return _purCurrencyId; }
            set
            {
                if (StopPersistence(_purCurrencyId, value))
                    return;
                _purCurrencyId = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseField("PurTaxStatusEnum")]
        public TaxStatusEnum PurTaxStatusEnum
        {
            get { return _purTaxStatusEnum; }
            set
            {
                if (StopPersistence(_purTaxStatusEnum, value))
                    return;
                _purTaxStatusEnum = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseField("PurTaxAmount")]
        public decimal PurTaxAmount
        {
            get { return _purTaxAmount; }
            set
            {
                if (StopPersistence(_purTaxAmount, value))
                    return;
                _purTaxAmount = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseField("SaleAmount")]
        public decimal SaleAmount
        {
            get { return _saleAmount; }
            set
            {
                if (StopPersistence(_saleAmount, value))
                    return;
                _saleAmount = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseField("SaleCurrencyId")]
        public Guid SaleCurrencyId
        {
            get { return _saleCurrencyId; }
            set
            {
                if (StopPersistence(_saleCurrencyId, value))
                    return;
                _saleCurrencyId = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseField("SaleTaxStatusEnum")]
        public TaxStatusEnum SaleTaxStatusEnum
        {
            get { return _saleTaxStatusEnum; }
            set
            {
                if (StopPersistence(_saleTaxStatusEnum, value))
                    return;
                _saleTaxStatusEnum = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseField("SaleTaxAmount")]
        public decimal SaleTaxAmount
        {
            get { return _saleTaxAmount; }
            set
            {
                if (StopPersistence(_saleTaxAmount, value))
                    return;
                _saleTaxAmount = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseField("SaleComAmount")]
        public decimal SaleComAmount
        {
            get { return _saleComAmount; }
            set
            {
                if (StopPersistence(_saleComAmount, value))
                    return;
                _saleComAmount = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseField("SaleComTaxStatusEnum")]
        public TaxStatusEnum SaleComTaxStatusEnum
        {
            get { return _saleComTaxStatusEnum; }
            set
            {
                if (StopPersistence(_saleComTaxStatusEnum, value))
                    return;
                _saleComTaxStatusEnum = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseField("SaleComTaxAmount")]
        public decimal SaleComTaxAmount
        {
            get { return _saleComTaxAmount; }
            set
            {
                if (StopPersistence(_saleComTaxAmount, value))
                    return;
                _saleComTaxAmount = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseField("ProductVariant")]
        public string ProductVariant
        {
            get { return _productVariant; }
            set
            {
                // Strings go through the same check as value types, so null and empty string are
                // passed to StopPersistence as distinct values.
                if (StopPersistence(_productVariant, value))
                    return;
                _productVariant = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseField("PeriodCount")]
        public int PeriodCount
        {
            get { return _periodCount; }
            set
            {
                // Zero or negative counts are accepted here; only FullCaption hides them, while
                // PeriodCaption still prints them.
                if (StopPersistence(_periodCount, value))
                    return;
                _periodCount = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseField("PeriodEnum")]
        public TimePeriod PeriodEnum
        {
            get { return _periodEnum; }
            set
            {
                if (StopPersistence(_periodEnum, value))
                    return;
                _periodEnum = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseField("ExcessAmount")]
        public decimal ExcessAmount
        {
            get { return _excessAmount; }
            set
            {
                if (StopPersistence(_excessAmount, value))
                    return;
                _excessAmount = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseField("BenefitFrom")]
        public int BenefitFrom
        {
            get { return _benefitFrom; }
            set
            {
                if (StopPersistence(_benefitFrom, value))
                    return;
                _benefitFrom = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseField("BenefitTo")]
        public int BenefitTo
        {
            get { return _benefitTo; }
            set
            {
                if (StopPersistence(_benefitTo, value))
                    return;
                _benefitTo = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseField("BenefitStep")]
        public int BenefitStep
        {
            get { return _benefitStep; }
            set
            {
                if (StopPersistence(_benefitStep, value))
                    return;
                _benefitStep = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseField("JointFactor")]
        public decimal JointFactor
        {
            get { return _jointFactor; }
            set
            {
                if (StopPersistence(_jointFactor, value))
                    return;
                _jointFactor = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseField("ProductRefEnum")]
        public ProductRefEnum ProductRefEnum
        {
            get { return _productRefEnum; }
            set
            {
                if (StopPersistence(_productRefEnum, value))
                    return;
                _productRefEnum = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseField("CustomField1")]
        public string CustomField1
        {
            get { return _customField1; }
            set
            {
                if (StopPersistence(_customField1, value))
                    return;
                _customField1 = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseField("CustomField2")]
        public string CustomField2
        {
            get { return _customField2; }
            set
            {
                if (StopPersistence(_customField2, value))
                    return;
                _customField2 = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseField("ClaimLimit")]
        public decimal ClaimLimit
        {
            get { return _claimLimit; }
            set
            {
                if (StopPersistence(_claimLimit, value))
                    return;
                _claimLimit = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("ProductFlags")]
        public ProductFlags ProductFlags
        {
            get { return _productFlags; }
            set
            {
                if (StopPersistence(_productFlags, value))
                    return;
                _productFlags = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Part, PrefSupplier and Category are loaded objects that are not persisted; their
        /// captions fall back to empty when the object is not loaded.
        /// </summary>
        private DOPart _part;
        /// <summary>
        /// Not a database field; it stays null until assigned, and PartCaption then returns an
        /// empty string.
        /// </summary>
        public DOPart Part
        {
            get { return _part; }
            set { _part = value; }
        }

        public string PartCaption
        {
            get
            {
                // Without this null check a product whose part is not loaded would throw when its
                // caption is read.
                if (Part == null)
                    return string.Empty;
                return Part.Caption;
            }
        }

        private DOContactBase _prefSupplier;
        /// <summary>
        /// In-memory only, like Part. FullCaption starts with this object's caption when it is set.
        /// </summary>
        public DOContactBase PrefSupplier
        {
            get { return _prefSupplier; }
            set { _prefSupplier = value; }
        }

        public string PrefSupplierCaption
        {
            get
            {
                if (PrefSupplier == null)
                    return string.Empty;
                return PrefSupplier.Caption;
            }
        }

        private DOLookupExternal _category;
        /// <summary>
        /// In-memory only. A null category gives an empty CategoryCaption rather than an error.
        /// </summary>
        public DOLookupExternal Category
        {
            get { return _category; }
            set { _category = value; }
        }

        public string CategoryCaption
        {
            get
            {
                if (Category == null)
                    return string.Empty;
                return Category.Caption;
            }
        }

        /// <summary>
        /// Uses the enum member name as it is, so 3 and a Month member give "3 Month" with no
        /// plural or localization.
        /// </summary>
        public string PeriodCaption => $"{PeriodCount} {PeriodEnum}";

        /// <summary>
        /// Uses the app currency format with no check on the value, so a zero excess still shows as
        /// a formatted zero amount.
        /// </summary>
        public string ExcessCaption => ExcessAmount.ToString(LanguageUtils.CurrencyFormat());

        /// <summary>
        /// A positive limit is shown as currency. A zero or negative limit shows the market-value
        /// text only when the flag is set; otherwise it is blank.
        /// </summary>
        public string ClaimLimitCaption
        {
            get
            {
                // For example, a limit of 5000 is formatted as currency; a limit of 0 falls
                // through to the flag test below.
                if (ClaimLimit > 0)
                    return ClaimLimit.ToString(LanguageUtils.CurrencyFormat());
                // HasFlag is true only when every bit of DisplayZeroClaimLimitAsMarketValue is
                // set, so a limit of 0 with the flag gives the market-value text and without it an
                // empty string.
                if (ProductFlags.HasFlag(ProductFlags.DisplayZeroClaimLimitAsMarketValue))
                    return Strings.MarketValue;
                return string.Empty;
            }
        }
        
        /// <summary>
        /// Builds the caption in this order: supplier, reference, then description for parts, or
        /// variant and period for other products. Each non-empty piece is joined with one space, so
        /// missing pieces leave no stray spaces. For example, a non-part product with reference
        /// "GAP" and 12 months gives "GAP 12 Month" plus the supplier in front when present.
        /// </summary>
        public string FullCaption
        {
            get
            {
                // The supplier caption, if any, always comes first. Each later piece checks
                // whether caption is still empty before adding a separator.
                string caption = PrefSupplier != null ? PrefSupplier.Caption : string.Empty;
                if (!string.IsNullOrEmpty(Reference))
                {
                    if (!string.IsNullOrEmpty(caption))
                        caption += Strings.Space;
                    caption += Reference;
                }
                // Parts show their description instead of variant and period. For example, a part
                // with reference "BR1", description "Brake pad" and no supplier gives "BR1 Brake
                // pad".
                if (ProductClass == ProductClass.Part)
                {
                    if(!string.IsNullOrEmpty(Description))
                    {
                        if(!string.IsNullOrEmpty(caption))
                            caption += Strings.Space;
                        caption += Description;
                    }
                }
                else
                {
                    // The variant comes before the period. For example, reference "GAP", variant
                    // "Plus" and 24 months give "GAP Plus 24 Month", with the supplier's caption
                    // in front when one is loaded.
                    if(!string.IsNullOrEmpty(ProductVariant))
                    {
                        if(!string.IsNullOrEmpty(caption))
                            caption += Strings.Space;
                        caption += ProductVariant;
                    }
                    // The period appears only when the count is positive, so a zero or negative
                    // count never shows text such as "0 Month".
                    if(PeriodCount > 0)
                    {
                        if(!string.IsNullOrEmpty(caption))
                            caption += Strings.Space;
                        caption += PeriodCaption;
                    }
                }
                // With no supplier and all other pieces empty the result is an empty string; a
                // product with PeriodCount 0 and no other text also gives empty.
                return caption;
            }
        }

        /// <summary>
        /// Display texts for the two currencies are set from outside and are not persisted. They
        /// are not tied to PurCurrencyId or SaleCurrencyId, so changing an id does not update them.
        /// </summary>
        private string _purCurrencyDisplay;
        public string PurCurrencyDisplay
        {
            get { return _purCurrencyDisplay; }
            set { _purCurrencyDisplay = value; }
        }

        private string _saleCurrencyDisplay;
        public string SaleCurrencyDisplay
        {
            get { return _saleCurrencyDisplay; }
            set { _saleCurrencyDisplay = value; }
        }

        /// <summary>
        /// True for payment insurance that is either the protection subclass, or has no subclass
        /// and no benefit range. Such products get their sale price calculated instead of using the
        /// one stored here.
        /// </summary>
        public bool HasCalculatedSalePrice => ProductClass == ProductClass.PaymentInsurance && (ProductSubClass == ProductSubClass.PaymentProtectionInsurance || (ProductSubClass == ProductSubClass.None && BenefitFrom == 0 && BenefitTo == 0));

		/// <summary>
		/// Any non-zero bound enables the benefit option, even when only one end is set.
		/// </summary>
		public bool HasBenefitOption => BenefitFrom != 0 || BenefitTo != 0;

		/// <summary>
		/// Constant true; JointFactor and the other fields do not affect it.
		/// </summary>
		public bool HasJointOption => true;

		/// <summary>
		/// Stored as the text of bool.ToString ("True" or "False") in a custom field. The match is
		/// exact and case-sensitive, so null or any other text reads as false.
		/// </summary>
		public bool IsDorsaFenProduct
        {
            // For example, CustomField1 holding "True" reads as true, while "true", "1" or null
            // read as false.
            get { return CustomField1 == true.ToString(); }
            // Always writes "True" or "False", so setting false still replaces any other text that
            // CustomField1 held and marks the object dirty through its setter.
            set { CustomField1 = value ? true.ToString() : false.ToString(); }
        }

        /// <summary>
        /// Uses the same text encoding in CustomField2; assigning it replaces whatever that field
        /// held before.
        /// </summary>
        public bool SupportsInsPolicyBatch
        {
            get { return CustomField2 == true.ToString(); }
            // Writing goes through the CustomField2 setter, so it is persisted and marks the
            // object dirty like any mapped field.
            set { CustomField2 = value ? true.ToString() : false.ToString(); }
        }


        /// <summary>
        /// The quote reference, underwriting flag and validation text are not mapped to columns, so
        /// they are lost when the object is reloaded.
        /// </summary>
        private string _quoteReference;
        public string QuoteReference
        {
            get { return _quoteReference; }
            set { _quoteReference = value; }
        }

        private bool _requiresUnderwriting;
        public bool RequiresUnderwriting
        {
            get { return _requiresUnderwriting; }
            set { _requiresUnderwriting = value; }
        }

        private string _validationText;
        public string ValidationText
        {
            get { return _validationText; }
            set { _validationText = value; }
        }

        /// <summary>
        /// Fills the information icon template with the validation text; null or empty text gives
        /// null, so no icon is shown.
        /// </summary>
        public string IconProductValidation
        {
            get
            {
                // Null and empty text are both treated as no validation message.
                if (ValidationText != null && ValidationText.Length > 0)
                {
                    // The validation text goes in as a format argument, so braces inside it are
                    // not parsed as placeholders.
                    return string.Format(Icons.Information, ValidationText);
                }
                return null;
            }
        }
        #endregion
    }
}
