/*
 * Models one vehicle expense row of the VehicleExp table, together with the in-memory objects and
 * derived figures that screens and exports read from it. Every DatabaseField setter follows one
 * pattern: it skips when StopPersistence returns true, and otherwise stores the value and marks
 * the object dirty. Lookup references, display strings and temporary fields are plain fields that
 * never mark it dirty. Amounts exist twice, in the expense currency and in base currency; the
 * gross, net, payment and balance properties combine each set with IsTaxInclusive and the payments
 * collection. Two IComparer classes sort expenses by a fixed type rank or by date.
 */
#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using GarveRo.Core.DataObjects;

#endregion

namespace Welvorio.Package.Core.DataObjects
{
    [Serializable, DatabaseTable("VehicleExp")]
    public class DOVehicleExp : DOBaseCustom, IDOHasOrigin
    {
        #region Constants

        /// <summary>
        /// Where-clause templates with composite-format placeholders; the in variants expect {0} to
        /// be a list ready for an SQL in clause, and FilterSource takes the source id as {0} and
        /// its type as {1}.
        /// </summary>
        public const string FilterIds = "VehicleExpId in ({0})";
        public const string FilterVehicle = "VehicleId = {0}";
        public const string FilterVehicles = "VehicleId in ({0})";
        public const string FilterSupplier = "SupplierId = {0}";
        /// <summary>
        /// Selects expenses still waiting for export. A row must not be an estimate, must have a
        /// nonzero base amount or base tax, and must be dated strictly before {0}. Its id must not
        /// yet appear as an OriginId in AccExportItem, and its vehicle must have RecordType 0 in
        /// Vehicle. Rows of ExpenseType 2010 are dropped only when their vehicle appears in
        /// SaleVehicle with SaleVehicleType 1. The literal numbers are compared against stored
        /// column values, so they depend on how those enums are persisted.
        /// </summary>
        public const string FilterInvoiceItemsPendingExport = "IsEstimate = 0 and (BaseAmount != 0 or BaseTaxAmount != 0) and ExpenseDate < {0} and not(ExpenseType = 2010 and VehicleId in (select VehicleId from SaleVehicle where SaleVehicleType = 1)) and VehicleExpId not in (select OriginId from AccExportItem) and VehicleId in (select VehicleId from Vehicle where RecordType = 0)";
        public const string FilterRecurParentExp = "RecurParentExpId = {0}";
        public const string FilterSource = "SourceId = {0} and SourceType = {1}";

        /// <summary>
        /// FilterVehicleExpId selects a single expense, while FilterIds takes a list of expense ids
        /// in its in clause.
        /// </summary>
        public const string FilterVehicleExpId = "VehicleExpId = {0}";

        #endregion

        #region Constructors

        public DOVehicleExp()
            : this(true)
        {
        }

        /// <summary>
        /// Calls the base constructor with the flag and then Initialize with it; the parameterless
        /// constructor passes true.
        /// </summary>
        public DOVehicleExp(bool init)
            : base(init)
        {
            this.Initialize(init);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Id is an alias for VehicleExpId, so setting it goes through the same StopPersistence
        /// check and dirty marking.
        /// </summary>
        public override Guid Id
        {
            get { return VehicleExpId; }
            set { VehicleExpId = value; }
        }

        /// <summary>
        /// Builds on ShortCaption and joins each further part with Resources.SpaceDash only when
        /// text already precedes it. A New object gets Resources.NewExpense appended. Any other
        /// state appends the category caption and then Reference, each skipped when empty. For
        /// example, a saved StandardExpense with category caption Tyres and an empty Reference
        /// gives Resources.Expense, then SpaceDash, then Tyres.
        /// </summary>
        public override string Caption
        {
            get 
            {
                string caption = this.ShortCaption;
                if (this.PersistenceStatus == ObjectPersistenceStatus.New)
                {
                    if (caption.Length > 0)
                    {
                        caption += Resources.SpaceDash;
                    }
                    caption += Resources.NewExpense;
                }
                else
                {
                    if (this.CategoryCaption.Length > 0)
                    {
                        if (caption.Length > 0)
                        {
                            caption += Resources.SpaceDash;
                        }
                        caption += this.CategoryCaption;
                    }
                    if (this.Reference.Length > 0)
                    {
                        if (caption.Length > 0)
                        {
                            caption += Resources.SpaceDash;
                        }
                        caption += this.Reference;
                    }
                }
                return caption;
            }
        }

        [DatabaseField("VehicleExpId", IsGuid = true)]
        public Guid VehicleExpId
        {
            get { return this.vehicleExpIdField; }
            set
            {
                // When StopPersistence returns true the assignment and the dirty flag are both
                // skipped; the same guard precedes every DatabaseField setter in this class.
                if (this.StopPersistence(this.vehicleExpIdField, value)) return;
                this.vehicleExpIdField = value;
                this.SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// VehicleId is what FilterVehicle, FilterVehicles and the export filter's vehicle
        /// subqueries match on.
        /// </summary>
        [DatabaseField("VehicleId")]
        public Guid VehicleId
        {
            get { return this.vehicleIdField; }
            set
            {
                if (this.StopPersistence(this.vehicleIdField, value)) return;
                this.vehicleIdField = value;
                this.SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Drives ShortCaption, VehicleExpenseClass and the rank in
        /// VehicleExpenseExpenseTypeComparer, so a new enum member needs handling in all three or
        /// it falls into their default branches.
        /// </summary>
        [DatabaseField("ExpenseType")]
        public VehicleExpenseType ExpenseType
        {
            get { return this.expenseTypeField; }
            set
            {
                if (this.StopPersistence(this.expenseTypeField, value)) return;
                this.expenseTypeField = value;
                this.SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("SupplierId")]
        public Guid SupplierId
        {
            get { return this.supplierIdField; }
            set
            {
                if (this.StopPersistence(this.supplierIdField, value)) return;
                this.supplierIdField = value;
                this.SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// ExpenseDate is compared strictly less than {0} in the export filter and is the first
        /// sort criterion of VehicleExpenseDateComparer.
        /// </summary>
        [DatabaseField("ExpenseDate")]
        public DateTime ExpenseDate
        {
            get { return this.expenseDateField; }
            set
            {
                if (this.StopPersistence(this.expenseDateField, value)) return;
                this.expenseDateField = value;
                this.SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("PartId")]
        public Guid PartId
        {
            get { return this.partIdField; }
            set
            {
                if (this.StopPersistence(this.partIdField, value)) return;
                this.partIdField = value;
                this.SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("PartQty")]
        public decimal PartQty
        {
            get { return this.partQtyField; }
            set
            {
                if (this.StopPersistence(this.partQtyField, value)) return;
                this.partQtyField = value;
                this.SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("CategoryId")]
        public Guid CategoryId
        {
            get { return this.categoryIdField; }
            set
            {
                if (this.StopPersistence(this.categoryIdField, value)) return;
                this.categoryIdField = value;
                this.SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("DealershipId")]
        public Guid DealershipId
        {
            get { return this.dealershipIdField; }
            set
            {
                if (this.StopPersistence(this.dealershipIdField, value)) return;
                this.dealershipIdField = value;
                this.SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// SourceType and SourceId are exposed again through OriginType and OriginId for
        /// IDOHasOrigin, and together they are what FilterSource matches.
        /// </summary>
        [DatabaseField("SourceType")]
        public DataObjectType SourceType
        {
            get { return this.sourceTypeField; }
            set
            {
                if (this.StopPersistence(this.sourceTypeField, value)) return;
                this.sourceTypeField = value;
                this.SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("SourceId")]
        public Guid SourceId
        {
            get { return this.sourceIdField; }
            set
            {
                if (this.StopPersistence(this.sourceIdField, value)) return;
                this.sourceIdField = value;
                this.SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("ExpenseCurrencyId")]
        public Guid ExpenseCurrencyId
        {
            get { return this.expenseCurrencyIdField; }
            set
            {
                if (this.StopPersistence(this.expenseCurrencyIdField, value)) return;
                this.expenseCurrencyIdField = value;
                this.SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Only this expense-side status feeds IsTaxInclusive; SaleOrderTaxStatusEnum plays no part
        /// in any derived amount here.
        /// </summary>
        [DatabaseField("ExpenseTaxStatusEnum")]
        public TaxStatusEnum ExpenseTaxStatusEnum
        {
            get { return this.expenseTaxStatusEnumField; }
            set
            {
                if (this.StopPersistence(this.expenseTaxStatusEnumField, value)) return;
                this.expenseTaxStatusEnumField = value;
                this.SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("ExpenseTaxRate")]
        public decimal ExpenseTaxRate
        {
            get { return this.expenseTaxRateField; }
            set
            {
                if (this.StopPersistence(this.expenseTaxRateField, value)) return;
                this.expenseTaxRateField = value;
                this.SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// ExpenseAmount and ExpenseTaxAmount are in the expense currency. ExpenseTaxStatusEnum,
        /// through IsTaxInclusive, decides whether the amount already includes the tax; these
        /// setters do not.
        /// </summary>
        [DatabaseField("ExpenseAmount")]
        public decimal ExpenseAmount
        {
            get { return this.expenseAmountField; }
            set
            {
                if (this.StopPersistence(this.expenseAmountField, value)) return;
                this.expenseAmountField = value;
                this.SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("ExpenseTaxAmount")]
        public decimal ExpenseTaxAmount
        {
            get { return this.expenseTaxAmountField; }
            set
            {
                if (this.StopPersistence(this.expenseTaxAmountField, value)) return;
                this.expenseTaxAmountField = value;
                this.SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// ExchangeRate is stored alongside both amount sets, but nothing in this class converts
        /// between them; BaseAmount and BaseTaxAmount are set independently.
        /// </summary>
        [DatabaseField("ExchangeRate")]
        public decimal ExchangeRate
        {
            get { return this.exchangeRateField; }
            set
            {
                if (this.StopPersistence(this.exchangeRateField, value)) return;
                this.exchangeRateField = value;
                this.SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// The base-currency amounts are the ones FilterInvoiceItemsPendingExport tests for zero.
        /// </summary>
        [DatabaseField("BaseAmount")]
        public decimal BaseAmount
        {
            get { return this.baseAmountField; }
            set
            {
                if (this.StopPersistence(this.baseAmountField, value)) return;
                this.baseAmountField = value;
                this.SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("BaseTaxAmount")]
        public decimal BaseTaxAmount
        {
            get { return this.baseTaxAmountField; }
            set
            {
                if (this.StopPersistence(this.baseTaxAmountField, value)) return;
                this.baseTaxAmountField = value;
                this.SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Besides captions, IsEstimate excludes the row from FilterInvoiceItemsPendingExport and
        /// breaks ties in the expense-type comparer.
        /// </summary>
        [DatabaseField("IsEstimate")]
        public bool IsEstimate
        {
            get { return this.isEstimateField; }
            set
            {
                if (this.StopPersistence(this.isEstimateField, value)) return;
                this.isEstimateField = value;
                this.SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// SaleOrderMode None suppresses both SaleOrderCaption and RecurCaption.
        /// </summary>
        [DatabaseField("SaleOrderMode")]
        public VehicleExpenseSaleOrderMode SaleOrderMode
        {
            get { return this.saleOrderModeField; }
            set
            {
                if (this.StopPersistence(this.saleOrderModeField, value)) return;
                this.saleOrderModeField = value;
                this.SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("SaleOrderPartyId")]
        public Guid SaleOrderPartyId
        {
            get { return this.saleOrderPartyIdField; }
            set
            {
                if (this.StopPersistence(this.saleOrderPartyIdField, value)) return;
                this.saleOrderPartyIdField = value;
                this.SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// The sale-order tax fields are stored and dirty-tracked like the expense ones, but no
        /// derived property in this class reads them.
        /// </summary>
        [DatabaseField("SaleOrderTaxStatusEnum")]
        public TaxStatusEnum SaleOrderTaxStatusEnum
        {
            get { return this.saleOrderTaxStatusEnumField; }
            set
            {
                if (this.StopPersistence(this.saleOrderTaxStatusEnumField, value)) return;
                this.saleOrderTaxStatusEnumField = value;
                this.SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("SaleOrderTaxRate")]
        public decimal SaleOrderTaxRate
        {
            get { return this.saleOrderTaxRateField; }
            set
            {
                if (this.StopPersistence(this.saleOrderTaxRateField, value)) return;
                this.saleOrderTaxRateField = value;
                this.SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("SaleOrderAmount")]
        public decimal SaleOrderAmount
        {
            get { return this.saleOrderAmountField; }
            set
            {
                if (this.StopPersistence(this.saleOrderAmountField, value)) return;
                this.saleOrderAmountField = value;
                this.SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("SaleOrderTaxAmount")]
        public decimal SaleOrderTaxAmount
        {
            get { return this.saleOrderTaxAmountField; }
            set
            {
                if (this.StopPersistence(this.saleOrderTaxAmountField, value)) return;
                this.saleOrderTaxAmountField = value;
                this.SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("RecurPeriod")]
        public TimePeriod RecurPeriod
        {
            get { return this.recurPeriodField; }
            set
            {
                if (this.StopPersistence(this.recurPeriodField, value)) return;
                this.recurPeriodField = value;
                this.SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// A count above zero, combined with a SaleOrderMode other than None, turns RecurCaption
        /// on.
        /// </summary>
        [DatabaseField("RecurPeriodCount")]
        public int RecurPeriodCount
        {
            get { return this.recurPeriodCountField; }
            set
            {
                if (this.StopPersistence(this.recurPeriodCountField, value)) return;
                this.recurPeriodCountField = value;
                this.SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Queried through FilterRecurParentExp.
        /// </summary>
        [DatabaseField("RecurParentExpId")]
        public Guid RecurParentExpId
        {
            get { return this.recurParentExpIdField; }
            set
            {
                if (this.StopPersistence(this.recurParentExpIdField, value)) return;
                this.recurParentExpIdField = value;
                this.SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Created empty on first read, so readers never see null; assigning null only makes the
        /// next read create a fresh empty collection.
        /// </summary>
        [ReflectionHint(Copy = true)]
        public DOBaseCollection VehicleExpensePayments
        {
            get 
            {
                if (this.vehicleExpenPayments == null)
                {
                    this.vehicleExpenPayments = new DOBaseCollection();
                }
                return this.vehicleExpenPayments; 
            }
            set
            {
                this.vehicleExpenPayments = value;
            }
        }
        
        /// <summary>
        /// Dealership, Part, Supplier and Category are separate references. Assigning one leaves
        /// its Id property untouched and does not mark the object dirty.
        /// </summary>
        public DOContactBase Dealership
        {
            get { return this.dealershipField; }
            set { this.dealershipField = value; }
        }
        /// <summary>
        /// Each caption helper returns an empty string while its related object is unset, and
        /// Caption relies on that for CategoryCaption.
        /// </summary>
        public string DealershipCaption
        {
            get
            {
                if (this.Dealership == null)
                {
                    return string.Empty;
                }

                return this.Dealership.Caption;
            }
        }

        public DOPart Part
        {
            get { return this.partField; }
            set { this.partField = value; }
        }
        public string PartCaption
        {
            get
            {
                if (this.Part == null)
                {
                    return string.Empty;
                }

                return this.Part.Caption;
            }
        }

        public DOContactBase Supplier
        {
            get { return this.supplierField; }
            set { this.supplierField = value; }
        }
        public string SupplierCaption
        {
            get
            {
                if (this.Supplier == null)
                {
                    return string.Empty;
                }

                return this.Supplier.Caption;
            }
        }

        public DOLookupExternal Category
        {
            get { return this.categoryField; }
            set { this.categoryField = value; }
        }
        public string CategoryCaption
        {
            get
            {
                if (this.Category == null)
                {
                    return string.Empty;
                }

                return this.Category.Caption;
            }
        }

        public string EstimateCaption
        {
            get
            {
                if (this.IsEstimate)
                {
                    return Resources.Estimate;
                }
                else
                {
                    return Resources.Actual;
                }
            }
        }

        /// <summary>
        /// BaseCurrencyDisplay and ExpenseCurrencyDisplay are display strings held only in memory;
        /// they start null and are not filled from the currency ids here.
        /// </summary>
        public string BaseCurrencyDisplay
        {
            get { return this.baseCurrencyDisplayField; }
            set
            {
                this.baseCurrencyDisplayField = value;
            }
        }

        public string ExpenseCurrencyDisplay
        {
            get { return this.expenseCurrencyDisplayField; }
            set
            {
                this.expenseCurrencyDisplayField = value;
            }
        }

        /// <summary>
        /// For Inclusive, OverrideInclusive and TaxAmount the amount is treated as already
        /// containing the tax. Every other status, including the field's default, treats tax as
        /// added on top.
        /// </summary>
        public bool IsTaxInclusive
        {
            get { return this.ExpenseTaxStatusEnum == TaxStatusEnum.Inclusive || this.ExpenseTaxStatusEnum == TaxStatusEnum.OverrideInclusive || this.ExpenseTaxStatusEnum == TaxStatusEnum.TaxAmount; }
        }

        /// <summary>
        /// For an amount of 100 with tax 15, tax-exclusive gives gross 115 and tax-inclusive gives
        /// gross 100.
        /// </summary>
        public decimal ExpenseGross
        {
            get { return this.ExpenseAmount + (this.IsTaxInclusive ? 0 : this.ExpenseTaxAmount); }
        }

        /// <summary>
        /// Mirror of ExpenseGross: tax-exclusive 100 with tax 15 gives net 100, tax-inclusive gives
        /// net 85.
        /// </summary>
        public decimal ExpenseNet
        {
            get { return this.ExpenseAmount - (this.IsTaxInclusive ? this.ExpenseTaxAmount : 0); }
        }

        public decimal ExpensePayments
        {
            get
            {
                // Starts from 0, so an expense with no payments reports 0 and its balance equals
                // its gross.
                decimal result = 0;
                // Each element is cast to DOVehicleExpPayment, so any other object in the
                // collection throws InvalidCastException.
                foreach (DOVehicleExpPayment payment in this.VehicleExpensePayments)
                {
                    result += payment.PaymentAmount;
                }
                return result;
            }
        }

        /// <summary>
        /// Gross minus payments: gross 115 with payments of 40 and 35 leaves 40, and overpayment
        /// yields a negative balance.
        /// </summary>
        public decimal ExpenseBalance
        {
            get { return this.ExpenseGross - this.ExpensePayments; }
        }

        /// <summary>
        /// Applies the same tax rule as ExpenseGross to the base-currency amounts.
        /// </summary>
        public decimal BaseGross
        {
            get { return this.BaseAmount + (this.IsTaxInclusive ? 0 : this.BaseTaxAmount); }
        }

        public decimal BaseNet
        {
            get { return this.BaseAmount - (this.IsTaxInclusive ? this.BaseTaxAmount : 0); }
        }

        public decimal BasePayments
        {
            get
            {
                decimal result = 0;
                // Sums each payment's BaseAmount rather than PaymentAmount, keeping the total in
                // base currency to match BaseGross.
                foreach (DOVehicleExpPayment payment in this.VehicleExpensePayments)
                {
                    result += payment.BaseAmount;
                }
                return result;
            }
        }

        public decimal BaseBalance
        {
            get { return this.BaseGross - this.BasePayments; }
        }

        public DOVehicle Vehicle
        {
            get { return this.vehicleField; }
            set { this.vehicleField = value; }
        }

        /// <summary>
        /// DuplicateApproved and PaymentBalance are in-memory values with no DatabaseField, and
        /// nothing here computes them from other fields.
        /// </summary>
        public bool DuplicateApproved
        {
            get { return this.duplicateApprovedField; }
            set { this.duplicateApprovedField = value; }
        }

        public decimal PaymentBalance
        {
            get { return this.paymentBalanceField; }
            set { this.paymentBalanceField = value; }
        }
        
        /// <summary>
        /// Groups every import and every local type under Resources.Import, then appends the
        /// estimate or actual suffix. Standard and AfterSale get their own prefix, and any other
        /// value returns Resources.Undefined with no suffix. For example, LocalFreight as an
        /// estimate gives Resources.Import plus Resources.EstimateSuffix.
        /// </summary>
        public string VehicleExpenseClass
        {
            get
            {
                switch (this.ExpenseType)
                {
                    case VehicleExpenseType.ImportVehicleCost:
                    case VehicleExpenseType.ImportAgentFee:
                    case VehicleExpenseType.ImportFreight:
                    case VehicleExpenseType.ImportOther:
                    case VehicleExpenseType.ImportTax:
                    case VehicleExpenseType.LocalVehicleCost:
                    case VehicleExpenseType.LocalAgentFee:
                    case VehicleExpenseType.LocalFreight:
                    case VehicleExpenseType.LocalOther:
                    case VehicleExpenseType.LocalPortServices:
                    case VehicleExpenseType.LocalCustomEntry:
                        // Eleven types share this branch, so an import and a local expense with
                        // the same estimate flag get an identical class string.
                        return Resources.Import + (this.IsEstimate ? Resources.EstimateSuffix : Resources.ActualSuffix);
                    case VehicleExpenseType.StandardExpense:
                        return Resources.Standard + (this.IsEstimate ? Resources.EstimateSuffix : Resources.ActualSuffix);
                    case VehicleExpenseType.AfterSaleExpense:
                        return Resources.AfterSale + (this.IsEstimate ? Resources.EstimateSuffix : Resources.ActualSuffix);
                    default:
                        return Resources.Undefined;
                }
            }
        }

        /// <summary>
        /// Gives each expense type a single resource label, with Resources.Undefined for unknown
        /// values. Import and local vehicle cost share VehicleCost, and import and local agent fee
        /// share AgentFee, so those pairs cannot be told apart by this text alone.
        /// </summary>
        public string ShortCaption
        {
            get
            {
                string caption = string.Empty;
                switch (this.ExpenseType)
                {
                    case VehicleExpenseType.ImportVehicleCost:
                    case VehicleExpenseType.LocalVehicleCost:
                        caption += Resources.VehicleCost;
                        break;
                    case VehicleExpenseType.ImportAgentFee:
                    case VehicleExpenseType.LocalAgentFee:
                        caption += Resources.AgentFee;
                        break;
                    case VehicleExpenseType.ImportFreight:
                        caption += Resources.PurchaseFreight;
                        break;
                    case VehicleExpenseType.ImportOther:
                        caption += Resources.PurchaseOther;
                        break;
                    case VehicleExpenseType.ImportTax:
                        caption += Resources.PurchaseTax;
                        break;
                    case VehicleExpenseType.LocalPortServices:
                        caption += Resources.PortServices;
                        break;
                    case VehicleExpenseType.LocalCustomEntry:
                        caption += Resources.CustomEntry;
                        break;
                    case VehicleExpenseType.LocalFreight:
                        caption += Resources.DeliveryFreight;
                        break;
                    case VehicleExpenseType.LocalOther:
                        caption += Resources.DeliveryOther;
                        break;
                    case VehicleExpenseType.StandardExpense:
                        caption += Resources.Expense;
                        break;
                    case VehicleExpenseType.AfterSaleExpense:
                        caption += Resources.AfterSaleExpense;
                        break;
                    default:
                        caption += Resources.Undefined;
                        break;
                }
                return caption;
            }
        }

        /// <summary>
        /// SalesInvoiceItem is an in-memory link whose presence and Active flag drive
        /// SaleOrderCaption.
        /// </summary>
        public DOAccSaleInvoiceItem SalesInvoiceItem
        {
            get { return this.salesInvoiceItemField; }
            set { this.salesInvoiceItemField = value; }
        }
        /// <summary>
        /// Empty for SaleOrderMode None. Otherwise it is Pending while no invoice item is attached,
        /// Invoiced when the attached item is inactive, and Submitted while it is still active.
        /// </summary>
        public string SaleOrderCaption
        {
            get
            {
                string caption = string.Empty;

                switch (this.SaleOrderMode)
                {
                    case VehicleExpenseSaleOrderMode.None:
                        break;
                    default:
                        // Every mode other than None takes this one branch, so further enum
                        // members need no change here.
                        if (this.SalesInvoiceItem == null)
                        {
                            caption = Resources.Pending;
                        }
                        else
                        {
                            if (!this.SalesInvoiceItem.Active)
                            {
                                caption = Resources.Invoiced;
                            }
                            else
                            {
                                caption = Resources.Submitted;
                            }
                        }
                        break;
                }
                return caption;
            }
        }

        public string RecurCaption
        {
            get
            {
                // Count 3 gives the format three arguments: 3, the RecurPeriod name from the
                // enum's ToString, and Resources.CharS. Count 1 passes an empty string as the
                // third argument instead.
                if (this.SaleOrderMode != VehicleExpenseSaleOrderMode.None && this.RecurPeriodCount > 0)
                {
                    return string.Format(Resources.RecurCaption, this.RecurPeriodCount, this.RecurPeriod.ToString(), this.RecurPeriodCount > 1 ? Resources.CharS : string.Empty);
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// OriginType and OriginId satisfy IDOHasOrigin by reading SourceType and SourceId; they
        /// have no setters, so the origin is changed through the source properties.
        /// </summary>
        public DataObjectType OriginType 
        {
            get { return this.SourceType; }
        }

        public Guid OriginId
        {
            get { return this.SourceId; }
        }

        /// <summary>
        /// OriginEntity is a plain reference, not derived from SourceId and carrying no
        /// DatabaseField.
        /// </summary>
        public DOBase OriginEntity
        {
            get { return this.originEntityField; }
            set
            {
                this.originEntityField = value;
            }
        }

        /// <summary>
        /// The temporary decimal and string slots, like DisableEffectiveAccountValidation,
        /// GroupById and GroupByCaption, carry no DatabaseField and never mark the object dirty;
        /// nothing in this class reads them.
        /// </summary>
        public decimal TemporaryFieldDecimal1
        {
            get { return this.temporaryFieldDecimal1Field; }
            set { this.temporaryFieldDecimal1Field = value; }
        }

        public decimal TemporaryFieldDecimal2
        {
            get { return this.temporaryFieldDecimal2Field; }
            set { this.temporaryFieldDecimal2Field = value; }
        }

        public decimal TemporaryFieldDecimal3
        {
            get { return this.temporaryFieldDecimal3Field; }
            set { this.temporaryFieldDecimal3Field = value; }
        }

        public decimal TemporaryFieldDecimal4
        {
            get { return this.temporaryFieldDecimal4Field; }
            set { this.temporaryFieldDecimal4Field = value; }
        }

        public string TemporaryFieldString1
        {
            get { return this.temporaryFieldString1Field; }
            set { this.temporaryFieldString1Field = value; }
        }

        public string TemporaryFieldString2
        {
            get { return this.temporaryFieldString2Field; }
            set { this.temporaryFieldString2Field = value; }
        }

        public string TemporaryFieldString3
        {
            get { return this.temporaryFieldString3Field; }
            set { this.temporaryFieldString3Field = value; }
        }

        public string TemporaryFieldString4
        {
            get { return this.temporaryFieldString4Field; }
            set { this.temporaryFieldString4Field = value; }
        }

        public bool DisableEffectiveAccountValidation
        {
            get { return this.disableEffectiveAccountValidationField; }
            set { this.disableEffectiveAccountValidationField = value; }
        }

        public string GroupById
        {
            get { return this.groupByIdField; }
            set { this.groupByIdField = value; }
        }

        public string GroupByCaption
        {
            get { return this.groupByCaptionField; }
            set { this.groupByCaptionField = value; }
        }
        #endregion

        #region Member Variables

        private Guid vehicleExpIdField = Guid.Empty;
        private Guid vehicleIdField = Guid.Empty;
        /// <summary>
        /// Enum fields without an initializer start at the enum's zero value, which decides
        /// ShortCaption, IsTaxInclusive and the comparer rank of a fresh object.
        /// </summary>
        private VehicleExpenseType expenseTypeField;
        private Guid supplierIdField = Guid.Empty;
        /// <summary>
        /// ExpenseDate starts at DateTime.MinValue, which sorts before any real date in
        /// VehicleExpenseDateComparer.
        /// </summary>
        private DateTime expenseDateField = DateTime.MinValue;
        private Guid partIdField = Guid.Empty;
        private decimal partQtyField = 0;
        private Guid categoryIdField = Guid.Empty;
        private Guid dealershipIdField = Guid.Empty;
        private DataObjectType sourceTypeField;
        private Guid sourceIdField = Guid.Empty;
        private Guid expenseCurrencyIdField = Guid.Empty;
        private TaxStatusEnum expenseTaxStatusEnumField;
        private decimal expenseTaxRateField = 0;
        private decimal expenseAmountField = 0;
        private decimal expenseTaxAmountField = 0;
        private decimal exchangeRateField = 0;
        private decimal baseAmountField = 0;
        private decimal baseTaxAmountField = 0;
        private bool isEstimateField = false;
        private VehicleExpenseSaleOrderMode saleOrderModeField;
        private Guid saleOrderPartyIdField = Guid.Empty;
        private TaxStatusEnum saleOrderTaxStatusEnumField;
        private decimal saleOrderTaxRateField = 0;
        private decimal saleOrderAmountField = 0;
        private decimal saleOrderTaxAmountField = 0;
        private TimePeriod recurPeriodField;
        private int recurPeriodCountField = 0;
        private Guid recurParentExpIdField = Guid.Empty;
        /// <summary>
        /// Backing field for VehicleExpensePayments, left null until the getter first runs.
        /// </summary>
        private DOBaseCollection vehicleExpenPayments = null;

        private DOContactBase dealershipField = null;
        private DOPart partField = null;
        private DOContactBase supplierField = null;
        private DOLookupExternal categoryField = null;
        private string baseCurrencyDisplayField = null;
        private string expenseCurrencyDisplayField = null;
        private DOVehicle vehicleField = null;
        private bool duplicateApprovedField = false;
        private decimal paymentBalanceField = 0;
        private DOAccSaleInvoiceItem salesInvoiceItemField = null;
        private DOBase originEntityField = null;

        private decimal temporaryFieldDecimal1Field = 0;
        private decimal temporaryFieldDecimal2Field = 0;
        private decimal temporaryFieldDecimal3Field = 0;
        private decimal temporaryFieldDecimal4Field = 0;

        private string temporaryFieldString1Field = null;
        private string temporaryFieldString2Field = null;
        private string temporaryFieldString3Field = null;
        private string temporaryFieldString4Field = null;
        private bool disableEffectiveAccountValidationField = false;
        private string groupByIdField = null;
        private string groupByCaptionField = null;
        #endregion

    }

    /// <summary>
    /// Orders expenses by a fixed rank per expense type and then puts actuals before estimates,
    /// through the non-generic IComparer used by Array.Sort and ArrayList.Sort.
    /// </summary>
    public class VehicleExpenseExpenseTypeComparer : IComparer
    {
        #region Methods

        /// <summary>
        /// Ranks run 10 to 14 for import types, 20 and 21 for port services and custom entry, and
        /// 30 to 33 for local cost, agent fee, freight and other. Standard is 40, after-sale 50,
        /// and anything else 60. So LocalPortServices (20) sorts ahead of LocalVehicleCost (30),
        /// even though VehicleExpenseClass groups both as import.
        /// </summary>
        private int GetSortOrderNumber(VehicleExpenseType expenseType)
        {
            switch (expenseType)
            {
                case VehicleExpenseType.ImportVehicleCost:
                    return 10;
                case VehicleExpenseType.ImportAgentFee:
                    return 11;
                case VehicleExpenseType.ImportFreight:
                    return 12;
                case VehicleExpenseType.ImportOther:
                    return 13;
                case VehicleExpenseType.ImportTax:
                    return 14;
                case VehicleExpenseType.LocalPortServices:
                    return 20;
                case VehicleExpenseType.LocalCustomEntry:
                    return 21;
                case VehicleExpenseType.LocalVehicleCost:
                    return 30;
                case VehicleExpenseType.LocalAgentFee:
                    return 31;
                case VehicleExpenseType.LocalFreight:
                    return 32;
                case VehicleExpenseType.LocalOther:
                    return 33;
                case VehicleExpenseType.StandardExpense:
                    return 40;
                case VehicleExpenseType.AfterSaleExpense:
                    return 50;
                default:
                    return 60;
            }
        }
        #endregion

        #region IComparer Members

        public int Compare(object object1, object object2)
        {
            DOVehicleExp vehicleExp1 = object1 as DOVehicleExp;
            DOVehicleExp vehicleExp2 = object2 as DOVehicleExp;

            // If either argument is null or not a DOVehicleExp, the pair is reported as equal (0).
            if (vehicleExp1 != null && vehicleExp2 != null)
            {
                // Ranks compare as ints; equal ranks come only from the same type or from two
                // types that both fall to 60.
                int result = this.GetSortOrderNumber(vehicleExp1.ExpenseType).CompareTo(this.GetSortOrderNumber(vehicleExp2.ExpenseType));
                if (result == 0)
                {
                    // bool.CompareTo orders false before true, so for equal ranks the actual
                    // (IsEstimate false) comes first. ImportTax (14) against LocalPortServices
                    // (20) returns a negative value and never reaches this step.
                    result = vehicleExp1.IsEstimate.CompareTo(vehicleExp2.IsEstimate);
                }
                return result;
            }
            else
            {
                return 0;
            }
        }

        #endregion
    }

    /// <summary>
    /// Sorts expenses chronologically by ExpenseDate, using CreatedDate to order expenses that
    /// share the same date.
    /// </summary>
    public class VehicleExpenseDateComparer : IComparer
    {
        #region IComparer Members

        public int Compare(object object1, object object2)
        {
            DOVehicleExp vehicleExp1 = object1 as DOVehicleExp;
            DOVehicleExp vehicleExp2 = object2 as DOVehicleExp;

            if (vehicleExp1 != null && vehicleExp2 != null)
            {
                // DateTime.CompareTo compares ticks only and ignores DateTime.Kind.
                int result = vehicleExp1.ExpenseDate.CompareTo(vehicleExp2.ExpenseDate);

                if (result == 0)
                {
                    // CreatedDate is inherited from the base class; two expenses with the same
                    // ExpenseDate fall back to creation order, and they compare as 0 only if both
                    // values match.
                    result = vehicleExp1.CreatedDate.CompareTo(vehicleExp2.CreatedDate);
                }

                return result;
            }
            else
            {
                // Null or non-DOVehicleExp arguments compare as equal.
                return 0;
            }
        }

        #endregion
    }
}
