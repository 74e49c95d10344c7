/*
 * Holds the money figures of one sale on top of DOSale as pairs of an amount and its tax amount,
 * covering the vehicle bought in, the vehicle sold, products, insurance cover, service plans and
 * finance. Totals, profits and finance balances are not stored; they are computed from these pairs
 * on every read. Each persisted setter runs the same steps: guard, assign, then mark dirty, so the
 * base class's persistence status follows real changes. Caption and icon properties turn
 * base-class text and status values into display strings, and ContainsString matches free-text
 * queries against a fixed set of text fields. The IComparer classes that follow each order
 * DOSaleResult objects by one column, falling back to ids, dates, sale numbers or 0 when data is
 * missing or tied.
 */
using GarveRo.Core.Common;
using GarveRo.Core.DataObjects;
using System;
using System.Collections;
using Welvorio.Utilities.Common.Text;

namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// [Serializable] lets runtime serialization copy every instance field below, including
    /// isTaxInclusive, which has no DatabaseField mapping and so takes no part in database
    /// persistence.
    /// </summary>
    [Serializable]
    [DatabaseTable("")]
    public class DOSaleResult : DOSale
    {
        #region Private members...
        /// <summary>
        /// Most fields come in pairs, an amount and its tax amount, and each backs one
        /// DatabaseField property below. The computed totals further down read them through those
        /// properties, not through the fields.
        /// </summary>
        private decimal purVehicleAmount;
        private decimal purVehicleTaxAmount;
        private decimal purVehicleFee1Amount;
        private decimal purVehicleFee1TaxAmount;
        private decimal saleVehicleAmount;
        private decimal saleVehicleTaxAmount;
        private decimal saleVehCostAmount;
        private decimal saleVehCostTaxAmount;
        private decimal saleVehExpenseAmount;
        private decimal saleVehExpenseTaxAmount;
        private decimal writebackAmount;
        private decimal writebackTaxAmount;
        private decimal productPurAmount;
        private decimal productPurTaxAmount;
        private decimal productSaleAmount;
        private decimal productSaleTaxAmount;
        private decimal breakdownInsPurAmount;
        private decimal breakdownInsPurTaxAmount;
        private decimal breakdownInsSaleAmount;
        private decimal breakdownInsSaleTaxAmount;
        private decimal vehicleInsPurAmount;
        private decimal vehicleInsPurTaxAmount;
        private decimal vehicleInsSaleAmount;
        private decimal vehicleInsSaleTaxAmount;
        private decimal paymentInsPurAmount;
        private decimal paymentInsPurTaxAmount;
        private decimal paymentInsSaleAmount;
        private decimal paymentInsSaleTaxAmount;
        private decimal equityInsPurAmount;
        private decimal equityInsPurTaxAmount;
        private decimal equityInsSaleAmount;
        private decimal equityInsSaleTaxAmount;
        private decimal servicePlanPurAmount;
        private decimal servicePlanPurTaxAmount;
        private decimal servicePlanSaleAmount;
        private decimal servicePlanSaleTaxAmount;
        private decimal finAmount;
        private decimal financeProfitAmount;
        private decimal financeProfitTaxAmount;
        private decimal paymentAmount;
        private decimal financeOutAmount;
        private decimal financeOutTaxAmount;
        /// <summary>
        /// The only string among the persisted fields here. It is not in the list of fields that
        /// ContainsString searches.
        /// </summary>
        private string customInfoString1;
        private decimal cleanVehicleSaleAmount;
        private decimal cleanVehicleSaleTaxAmount;
        /// <summary>
        /// Decides whether ProfitGross adds ProfitAmountTax and ProfitNet subtracts it. It has no
        /// DatabaseField property, and changing it does not call SetPersistenceStatusDirty.
        /// </summary>
        private bool isTaxInclusive;

        #endregion

        /// <summary>
        /// Chains to the bool overload with true, so new DOSaleResult() behaves exactly like new
        /// DOSaleResult(true).
        /// </summary>
        public DOSaleResult()
            : this(true)
        {
        }

        /// <summary>
        /// The flag is handed to the base constructor first and then to Initialize, so Initialize
        /// always runs after base(init) has completed.
        /// </summary>
        public DOSaleResult(bool init)
            : base(init)
        {
            Initialize(init);
        }

        #region Persistable properties...

        /// <summary>
        /// Every property in this region maps to the named column through DatabaseField and uses
        /// the same three-step setter shown here.
        /// </summary>
        [DatabaseField("PurVehicleAmount")]
        public decimal PurVehicleAmount
        {
            get { return this.purVehicleAmount; }
            set
            {
                // When StopPersistence returns true for the current and new value, the setter
                // exits before assigning. Neither the field nor the persistence status changes in
                // that case.
                if (StopPersistence(purVehicleAmount, value)) return;
                this.purVehicleAmount = value;
                // Marking dirty comes after the assignment, so the persistence status changes only
                // for writes that actually stored a value.
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("PurVehicleTaxAmount")]
        public decimal PurVehicleTaxAmount
        {
            get { return this.purVehicleTaxAmount; }
            set
            {
                if (StopPersistence(purVehicleTaxAmount, value)) return;
                this.purVehicleTaxAmount = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Subtracted in NetTrade, so a larger value lowers NetTrade and raises NetPrice by the
        /// same amount. For example, a fee of 300 adds 300 to NetPrice.
        /// </summary>
        [DatabaseField("PurVehicleFee1Amount")]
        public decimal PurVehicleFee1Amount
        {
            get { return this.purVehicleFee1Amount; }
            set
            {
                if (StopPersistence(purVehicleFee1Amount, value)) return;
                this.purVehicleFee1Amount = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("PurVehicleFee1TaxAmount")]
        public decimal PurVehicleFee1TaxAmount
        {
            get { return this.purVehicleFee1TaxAmount; }
            set
            {
                if (StopPersistence(purVehicleFee1TaxAmount, value)) return;
                this.purVehicleFee1TaxAmount = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Feeds SubTotal, VehicleProfit and ProfitAmount. Its tax pair, SaleVehicleTaxAmount, is
        /// the first term of ProfitAmountTax.
        /// </summary>
        [DatabaseField("SaleVehicleAmount")]
        public decimal SaleVehicleAmount
        {
            get { return this.saleVehicleAmount; }
            set
            {
                if (StopPersistence(saleVehicleAmount, value)) return;
                this.saleVehicleAmount = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// The positive leading term of ProfitAmountTax, mirroring SaleVehicleAmount's place in
        /// ProfitAmount.
        /// </summary>
        [DatabaseField("SaleVehicleTaxAmount")]
        public decimal SaleVehicleTaxAmount
        {
            get { return this.saleVehicleTaxAmount; }
            set
            {
                if (StopPersistence(saleVehicleTaxAmount, value)) return;
                this.saleVehicleTaxAmount = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Subtracted in both VehicleProfit and ProfitAmount together with SaleVehExpenseAmount.
        /// Neither value enters SubTotal, NetPrice or the finance balances.
        /// </summary>
        [DatabaseField("SaleVehCostAmount")]
        public decimal SaleVehCostAmount
        {
            get { return this.saleVehCostAmount; }
            set
            {
                if (StopPersistence(saleVehCostAmount, value)) return;
                this.saleVehCostAmount = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("SaleVehCostTaxAmount")]
        public decimal SaleVehCostTaxAmount
        {
            get { return this.saleVehCostTaxAmount; }
            set
            {
                if (StopPersistence(saleVehCostTaxAmount, value)) return;
                this.saleVehCostTaxAmount = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Same role as SaleVehCostAmount: reduces VehicleProfit and ProfitAmount only. Its tax
        /// pair reduces ProfitAmountTax.
        /// </summary>
        [DatabaseField("SaleVehExpenseAmount")]
        public decimal SaleVehExpenseAmount
        {
            get { return this.saleVehExpenseAmount; }
            set
            {
                if (StopPersistence(saleVehExpenseAmount, value)) return;
                this.saleVehExpenseAmount = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("SaleVehExpenseTaxAmount")]
        public decimal SaleVehExpenseTaxAmount
        {
            get { return this.saleVehExpenseTaxAmount; }
            set
            {
                if (StopPersistence(saleVehExpenseTaxAmount, value)) return;
                this.saleVehExpenseTaxAmount = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Subtracted in SubTotal, NetTrade, VehicleProfit and ProfitAmount. Because it is taken
        /// off both SubTotal and NetTrade, it cancels out of NetPrice and everything derived from
        /// it.
        /// </summary>
        [DatabaseField("WritebackAmount")]
        public decimal WritebackAmount
        {
            get { return this.writebackAmount; }
            set
            {
                if (StopPersistence(writebackAmount, value)) return;
                this.writebackAmount = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Subtracted in ProfitAmountTax, matching WritebackAmount's sign in ProfitAmount.
        /// </summary>
        [DatabaseField("WritebackTaxAmount")]
        public decimal WritebackTaxAmount
        {
            get { return this.writebackTaxAmount; }
            set
            {
                if (StopPersistence(writebackTaxAmount, value)) return;
                this.writebackTaxAmount = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Subtracted in ProductProfit and ProfitAmount. Its tax pair is subtracted in
        /// ProfitAmountTax.
        /// </summary>
        [DatabaseField("ProductPurAmount")]
        public decimal ProductPurAmount
        {
            get { return this.productPurAmount; }
            set
            {
                if (StopPersistence(productPurAmount, value)) return;
                this.productPurAmount = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("ProductPurTaxAmount")]
        public decimal ProductPurTaxAmount
        {
            get { return this.productPurTaxAmount; }
            set
            {
                if (StopPersistence(productPurTaxAmount, value)) return;
                this.productPurTaxAmount = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Added to SubTotal and to ProfitAmount, and it is the positive side of ProductProfit.
        /// </summary>
        [DatabaseField("ProductSaleAmount")]
        public decimal ProductSaleAmount
        {
            get { return this.productSaleAmount; }
            set
            {
                if (StopPersistence(productSaleAmount, value)) return;
                this.productSaleAmount = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("ProductSaleTaxAmount")]
        public decimal ProductSaleTaxAmount
        {
            get { return this.productSaleTaxAmount; }
            set
            {
                if (StopPersistence(productSaleTaxAmount, value)) return;
                this.productSaleTaxAmount = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("BreakdownInsPurAmount")]
        public decimal BreakdownInsPurAmount
        {
            get { return this.breakdownInsPurAmount; }
            set
            {
                if (StopPersistence(breakdownInsPurAmount, value)) return;
                this.breakdownInsPurAmount = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("BreakdownInsPurTaxAmount")]
        public decimal BreakdownInsPurTaxAmount
        {
            get { return this.breakdownInsPurTaxAmount; }
            set
            {
                if (StopPersistence(breakdownInsPurTaxAmount, value)) return;
                this.breakdownInsPurTaxAmount = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// One of the five sale amounts summed by ProductInsSaleAmount, together with
        /// VehicleInsSaleAmount, PaymentInsSaleAmount, EquityInsSaleAmount and
        /// ServicePlanSaleAmount.
        /// </summary>
        [DatabaseField("BreakdownInsSaleAmount")]
        public decimal BreakdownInsSaleAmount
        {
            get { return this.breakdownInsSaleAmount; }
            set
            {
                if (StopPersistence(breakdownInsSaleAmount, value)) return;
                this.breakdownInsSaleAmount = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("BreakdownInsSaleTaxAmount")]
        public decimal BreakdownInsSaleTaxAmount
        {
            get { return this.breakdownInsSaleTaxAmount; }
            set
            {
                if (StopPersistence(breakdownInsSaleTaxAmount, value)) return;
                this.breakdownInsSaleTaxAmount = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("VehicleInsPurAmount")]
        public decimal VehicleInsPurAmount
        {
            get { return this.vehicleInsPurAmount; }
            set
            {
                if (StopPersistence(vehicleInsPurAmount, value)) return;
                this.vehicleInsPurAmount = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("VehicleInsPurTaxAmount")]
        public decimal VehicleInsPurTaxAmount
        {
            get { return this.vehicleInsPurTaxAmount; }
            set
            {
                if (StopPersistence(vehicleInsPurTaxAmount, value)) return;
                this.vehicleInsPurTaxAmount = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Counted in ProductInsSaleAmount, so it raises SubTotal and NetPrice but is removed again
        /// in FinanceDue.
        /// </summary>
        [DatabaseField("VehicleInsSaleAmount")]
        public decimal VehicleInsSaleAmount
        {
            get { return this.vehicleInsSaleAmount; }
            set
            {
                if (StopPersistence(vehicleInsSaleAmount, value)) return;
                this.vehicleInsSaleAmount = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("VehicleInsSaleTaxAmount")]
        public decimal VehicleInsSaleTaxAmount
        {
            get { return this.vehicleInsSaleTaxAmount; }
            set
            {
                if (StopPersistence(vehicleInsSaleTaxAmount, value)) return;
                this.vehicleInsSaleTaxAmount = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("PaymentInsPurAmount")]
        public decimal PaymentInsPurAmount
        {
            get { return this.paymentInsPurAmount; }
            set
            {
                if (StopPersistence(paymentInsPurAmount, value)) return;
                this.paymentInsPurAmount = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("PaymentInsPurTaxAmount")]
        public decimal PaymentInsPurTaxAmount
        {
            get { return this.paymentInsPurTaxAmount; }
            set
            {
                if (StopPersistence(paymentInsPurTaxAmount, value)) return;
                this.paymentInsPurTaxAmount = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("PaymentInsSaleAmount")]
        public decimal PaymentInsSaleAmount
        {
            get { return this.paymentInsSaleAmount; }
            set
            {
                if (StopPersistence(paymentInsSaleAmount, value)) return;
                this.paymentInsSaleAmount = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("PaymentInsSaleTaxAmount")]
        public decimal PaymentInsSaleTaxAmount
        {
            get { return this.paymentInsSaleTaxAmount; }
            set
            {
                if (StopPersistence(paymentInsSaleTaxAmount, value)) return;
                this.paymentInsSaleTaxAmount = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("EquityInsPurAmount")]
        public decimal EquityInsPurAmount
        {
            get { return this.equityInsPurAmount; }
            set
            {
                if (StopPersistence(equityInsPurAmount, value)) return;
                this.equityInsPurAmount = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("EquityInsPurTaxAmount")]
        public decimal EquityInsPurTaxAmount
        {
            get { return this.equityInsPurTaxAmount; }
            set
            {
                if (StopPersistence(equityInsPurTaxAmount, value)) return;
                this.equityInsPurTaxAmount = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("EquityInsSaleAmount")]
        public decimal EquityInsSaleAmount
        {
            get { return this.equityInsSaleAmount; }
            set
            {
                if (StopPersistence(equityInsSaleAmount, value)) return;
                this.equityInsSaleAmount = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("EquityInsSaleTaxAmount")]
        public decimal EquityInsSaleTaxAmount
        {
            get { return this.equityInsSaleTaxAmount; }
            set
            {
                if (StopPersistence(equityInsSaleTaxAmount, value)) return;
                this.equityInsSaleTaxAmount = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("ServicePlanPurAmount")]
        public decimal ServicePlanPurAmount
        {
            get { return this.servicePlanPurAmount; }
            set
            {
                if (StopPersistence(servicePlanPurAmount, value)) return;
                this.servicePlanPurAmount = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("ServicePlanPurTaxAmount")]
        public decimal ServicePlanPurTaxAmount
        {
            get { return this.servicePlanPurTaxAmount; }
            set
            {
                if (StopPersistence(servicePlanPurTaxAmount, value)) return;
                this.servicePlanPurTaxAmount = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Counted in ProductInsSaleAmount next to the four insurance sale amounts. It is added to
        /// SubTotal and taken back out in FinanceDue.
        /// </summary>
        [DatabaseField("ServicePlanSaleAmount")]
        public decimal ServicePlanSaleAmount
        {
            get { return this.servicePlanSaleAmount; }
            set
            {
                if (StopPersistence(servicePlanSaleAmount, value)) return;
                this.servicePlanSaleAmount = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("ServicePlanSaleTaxAmount")]
        public decimal ServicePlanSaleTaxAmount
        {
            get { return this.servicePlanSaleTaxAmount; }
            set
            {
                if (StopPersistence(servicePlanSaleTaxAmount, value)) return;
                this.servicePlanSaleTaxAmount = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("FinAmount")]
        public decimal FinAmount
        {
            get { return this.finAmount; }
            set
            {
                if (StopPersistence(finAmount, value)) return;
                this.finAmount = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Added in ProfitAmount, and its tax pair is added in ProfitAmountTax. It does not enter
        /// SubTotal or the finance balances.
        /// </summary>
        [DatabaseField("FinanceProfitAmount")]
        public decimal FinanceProfitAmount
        {
            get { return this.financeProfitAmount; }
            set
            {
                if (StopPersistence(financeProfitAmount, value)) return;
                this.financeProfitAmount = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// The last, positive term of ProfitAmountTax.
        /// </summary>
        [DatabaseField("FinanceProfitTaxAmount")]
        public decimal FinanceProfitTaxAmount
        {
            get { return this.financeProfitTaxAmount; }
            set
            {
                if (StopPersistence(financeProfitTaxAmount, value)) return;
                this.financeProfitTaxAmount = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Subtracted from FinanceDue to give FinanceOutstanding.
        /// </summary>
        [DatabaseField("PaymentAmount")]
        public decimal PaymentAmount
        {
            get { return this.paymentAmount; }
            set
            {
                if (StopPersistence(paymentAmount, value)) return;
                this.paymentAmount = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Added to FinanceDue after the insurance and plan sales have been removed from NetPrice.
        /// </summary>
        [DatabaseField("FinanceOutAmount")]
        public decimal FinanceOutAmount
        {
            get { return this.financeOutAmount; }
            set
            {
                if (StopPersistence(financeOutAmount, value)) return;
                this.financeOutAmount = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("FinanceOutTaxAmount")]
        public decimal FinanceOutTaxAmount
        {
            get { return this.financeOutTaxAmount; }
            set
            {
                if (StopPersistence(financeOutTaxAmount, value)) return;
                this.financeOutTaxAmount = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Uses the same guarded setter as the decimal properties, applied to a string value.
        /// </summary>
        [DatabaseField("CustomInfoString1")]
        public string CustomInfoString1
        {
            get { return this.customInfoString1; }
            set
            {
                if (StopPersistence(customInfoString1, value)) return;
                this.customInfoString1 = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Persisted through the same guarded setter. None of the computed totals in this class
        /// read it.
        /// </summary>
        [DatabaseField("CleanVehicleSaleAmount")]
        public decimal CleanVehicleSaleAmount
        {
            get { return this.cleanVehicleSaleAmount; }
            set
            {
                if (StopPersistence(cleanVehicleSaleAmount, value)) return;
                this.cleanVehicleSaleAmount = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("CleanVehicleSaleTaxAmount")]
        public decimal CleanVehicleSaleTaxAmount
        {
            get { return this.cleanVehicleSaleTaxAmount; }
            set
            {
                if (StopPersistence(cleanVehicleSaleTaxAmount, value)) return;
                this.cleanVehicleSaleTaxAmount = value;
                SetPersistenceStatusDirty();
            }
        }
        #endregion

        /// <summary>
        /// Removes one trailing ", " from the base VehicleCustomer text, so "Smith, Jones, "
        /// becomes "Smith, Jones". Null, empty, or text without that ending is returned as is. Only
        /// one trailing pair is removed, so "A, , " becomes "A, ".
        /// </summary>
        public string VehicleCustomerCaption
        {
            get
            {
                var packageCaption = this.VehicleCustomer;
                if (!string.IsNullOrEmpty(packageCaption) && packageCaption.EndsWith(", "))
                {
                    // EndsWith(", ") guarantees a length of at least 2, so the substring length is
                    // never negative.
                    packageCaption = packageCaption.Substring(0, packageCaption.Length - 2);
                }
                return packageCaption;
            }
        }

        /// <summary>
        /// Applies the same single trailing ", " trim as VehicleCustomerCaption, here to
        /// VehicleSale.
        /// </summary>
        public string VehicleSaleCaption
        {
            get
            {
                var packageCaption = this.VehicleSale;
                if (!string.IsNullOrEmpty(packageCaption) && packageCaption.EndsWith(", "))
                {
                    packageCaption = packageCaption.Substring(0, packageCaption.Length - 2);
                }
                return packageCaption;
            }
        }

        /// <summary>
        /// Applies the same single trailing ", " trim as VehicleCustomerCaption, here to
        /// VehiclePurchase.
        /// </summary>
        public string VehiclePurchaseCaption
        {
            get
            {
                var packageCaption = this.VehiclePurchase;
                if (!string.IsNullOrEmpty(packageCaption) && packageCaption.EndsWith(", "))
                {
                    packageCaption = packageCaption.Substring(0, packageCaption.Length - 2);
                }
                return packageCaption;
            }
        }

        /// <summary>
        /// A plain flag with no persistence guard. ProfitGross and ProfitNet read it on every get,
        /// so changing it changes both results at once.
        /// </summary>
        public bool IsTaxInclusive
        {
            get { return isTaxInclusive; }
            set { isTaxInclusive = value; }
        }

        /// <summary>
        /// The sum of the four insurance sale amounts and the service plan sale amount, for example
        /// 200 + 150 + 100 + 50 + 200 = 700. SubTotal adds it and FinanceDue subtracts it again.
        /// </summary>
        public decimal ProductInsSaleAmount
        {
            get
            {
                return (this.BreakdownInsSaleAmount + this.VehicleInsSaleAmount + this.PaymentInsSaleAmount
                    + this.EquityInsSaleAmount + this.ServicePlanSaleAmount);
            }
        }

        /// <summary>
        /// The vehicle sale less writeback, plus product and insurance/plan sales. For example,
        /// 20000 - 500 + 1000 + 700 = 21200. Tax amounts are not included.
        /// </summary>
        public decimal SubTotal
        {
            get
            {
                return this.SaleVehicleAmount - this.WritebackAmount + this.ProductSaleAmount + this.ProductInsSaleAmount;
            }
        }

        /// <summary>
        /// PurVehicleAmount less writeback and PurVehicleFee1Amount. For example, 8000 - 500 - 300
        /// = 7200.
        /// </summary>
        public decimal NetTrade
        {
            get
            {
                return this.PurVehicleAmount - this.WritebackAmount - this.PurVehicleFee1Amount;
            }
        }

        /// <summary>
        /// SubTotal minus NetTrade: with the figures above, 21200 - 7200 = 14000. Writeback cancels
        /// out, so this equals SaleVehicle + ProductSale + ProductInsSale - PurVehicle +
        /// PurVehicleFee1, that is 20000 + 1000 + 700 - 8000 + 300 = 14000.
        /// </summary>
        public decimal NetPrice
        {
            get
            {
                return this.SubTotal - this.NetTrade;
            }
        }

        /// <summary>
        /// NetPrice with the insurance and plan sales removed and FinanceOutAmount added, for
        /// example 14000 - 700 + 2000 = 15300. Since SubTotal added ProductInsSaleAmount, those
        /// five sale amounts end up outside FinanceDue altogether.
        /// </summary>
        public decimal FinanceDue
        {
            get
            {
                return (this.NetPrice - this.ProductInsSaleAmount + this.FinanceOutAmount);
            }
        }

        /// <summary>
        /// FinanceDue less PaymentAmount, for example 15300 - 3000 = 12300. A payment larger than
        /// FinanceDue gives a negative result, because nothing clamps it.
        /// </summary>
        public decimal FinanceOutstanding
        {
            get
            {
                return (this.FinanceDue - this.PaymentAmount);
            }
        }

        /// <summary>
        /// For example, 20000 - 15000 - 800 - 500 = 3700. Only the amount fields are used; their
        /// tax pairs are not.
        /// </summary>
        public decimal VehicleProfit
        {
            get
            {
                return this.SaleVehicleAmount - this.SaleVehCostAmount - this.SaleVehExpenseAmount - this.WritebackAmount;
            }
        }

        /// <summary>
        /// For example, 1000 - 600 = 400. No tax amounts are involved.
        /// </summary>
        public decimal ProductProfit
        {
            get
            {
                return (this.ProductSaleAmount - this.ProductPurAmount);
            }
        }

        /// <summary>
        /// Equals VehicleProfit + ProductProfit + FinanceProfitAmount but is written out term by
        /// term. With a finance profit of 250, that is 3700 + 400 + 250 = 4350. Insurance and
        /// service plan amounts are not part of it. Editing VehicleProfit or ProductProfit does not
        /// change this sum unless the same edit is made here.
        /// </summary>
        public decimal ProfitAmount
        {
            get
            {
                return (this.SaleVehicleAmount
                    - this.WritebackAmount
                    - this.SaleVehCostAmount
                    - this.SaleVehExpenseAmount
                    + this.ProductSaleAmount
                    - this.ProductPurAmount
                    + this.FinanceProfitAmount);
            }
        }

        /// <summary>
        /// When IsTaxInclusive is false, ProfitAmountTax is added: 4350 + 435 = 4785. When it is
        /// true, ProfitAmount is returned unchanged as 4350.
        /// </summary>
        public decimal ProfitGross
        {
            get
            {
                return ProfitAmount + (this.IsTaxInclusive ? decimal.Zero : ProfitAmountTax);
            }
        }

        /// <summary>
        /// The mirror of ProfitGross. When IsTaxInclusive is true, ProfitAmountTax is subtracted:
        /// 4350 - 435 = 3915. When it is false, 4350 is returned. For either flag value, exactly
        /// one of ProfitGross and ProfitNet equals ProfitAmount.
        /// </summary>
        public decimal ProfitNet
        {
            get
            {
                return ProfitAmount - (this.IsTaxInclusive ? ProfitAmountTax : decimal.Zero);
            }
        }

        /// <summary>
        /// Applies ProfitAmount's signs to the matching tax amounts, for example 2000 - 50 - 1500 -
        /// 80 + 100 - 60 + 25 = 435. Only ProfitGross and ProfitNet read it.
        /// </summary>
        private decimal ProfitAmountTax
        {
            get
            {
                return (this.SaleVehicleTaxAmount
                - this.WritebackTaxAmount
                - this.SaleVehCostTaxAmount
                - this.SaleVehExpenseTaxAmount
                + this.ProductSaleTaxAmount
                - this.ProductPurTaxAmount
                + this.FinanceProfitTaxAmount);
            }
        }

        /// <summary>
        /// Maps WorkflowStatusEnum to an icon name. Incomplete and Pending give Warning, Complete
        /// gives Apply, and any other value falls through to SupportLoad.
        /// </summary>
        public string IconWorkflow
        {
            get
            {
                if (WorkflowStatusEnum == WorkflowStatus.Incomplete || WorkflowStatusEnum == WorkflowStatus.Pending)
                    return dxImages.Warning;
                if (WorkflowStatusEnum == WorkflowStatus.Complete)
                    return dxImages.Apply;
                else
                    return dxImages.SupportLoad;
            }
        }

        /// <summary>
        /// Maps SigningStatusEnum to a flag icon: Incomplete gives blue, Cancelled red, Revoked
        /// yellow and Complete green. Any other value reaches the final else and gets Reset.
        /// </summary>
        public string IconDigSign
        {
            get
            {
                if (SigningStatusEnum == DocumentSignatureWorkflowStatus.Incomplete)
                {
                    return dxImages.BlueFlag;
                }
                else if (SigningStatusEnum == DocumentSignatureWorkflowStatus.Cancelled)
                {
                    return dxImages.RedFlag;
                }
                else if (SigningStatusEnum == DocumentSignatureWorkflowStatus.Revoked)
                {
                    return dxImages.YellowFlag;
                }
                else if (SigningStatusEnum == DocumentSignatureWorkflowStatus.Complete)
                {
                    return dxImages.GreenFlag;
                }
                else// reset
                {
                    return dxImages.Reset;
                }
            }
        }

        /// <summary>
        /// This allows easy string-based searching
        /// </summary>
        /// <param name="queryOptions">an array of options that all need to match for the operation to return true</param>
        /// <returns></returns>
        public bool ContainsString(String[] queryOptions)
        {
            // Starts true, so an empty query array matches every sale.
            bool matches = true;
            // The loop condition stops at the first term that fails, so later terms are never
            // tested. Each term goes separately to the single-string overload, so two terms can be
            // satisfied by different fields of the same sale.
            for (int i = 0; i < queryOptions.Length && matches == true; matches = (matches && this.ContainsString(queryOptions[i])), i++);
            return matches;
        }

        public bool ContainsString(String queryOption)
        {
            // Builds the candidate list anew on each call: Reference, SaleNo as text, the three
            // vehicle texts, and CustomField1 through CustomField12. The matching itself is left
            // to StringHelper.ContainsString. The trailing comma in the array initializer is legal
            // and adds no element.
            return (StringHelper.ContainsString(queryOption, new String[] { Reference, this.SaleNo.ToString(), VehicleCustomer, VehicleSale, VehiclePurchase, 
                CustomField1, CustomField2, CustomField3, CustomField4, CustomField5, CustomField6,
                CustomField7, CustomField8, CustomField9, CustomField10, CustomField11, CustomField12, }));
        }
    }

    #region class SaleSaleDateComparer
    /// <summary>
    /// The comparer is non-generic, so it can sort plain object arrays or ArrayLists that hold
    /// DOSaleResult items.
    /// </summary>
    public class SaleSaleDateComparer : IComparer
    {
        #region Member functions

        /// <summary>
        /// Will sort the array of DOSaleResults ascendingly based on the SaleDate property
        /// </summary>
        /// <param name="object1"></param>
        /// <param name="object2"></param>
        /// <returns></returns>
        public int Compare(object object1, object object2)
        {
            // The as casts give null for anything that is not a DOSaleResult, and such a pair
            // falls through to return 0.
            DOSaleResult saleResult1 = object1 as DOSaleResult;
            DOSaleResult saleResult2 = object2 as DOSaleResult;

            if (saleResult1 != null && saleResult2 != null)
            {
                // The inequality test only skips CompareTo for equal dates. Equal dates and
                // non-DOSaleResult inputs both end at 0, so there is no further tiebreak.
                if (saleResult1.SaleDate != saleResult2.SaleDate)
                {
                    return saleResult1.SaleDate.CompareTo(saleResult2.SaleDate);
                }
            }
            return 0;
        }

        #endregion

    }
    #endregion

    #region class SaleEffectiveAccountingDateComparer
    /// <summary>
    /// Works like SaleSaleDateComparer but keys on EffectiveAccountingDate, with the same return 0
    /// for equal dates or foreign objects.
    /// </summary>
    public class SaleEffectiveAccountingDateComparer : IComparer
    {
        #region Member functions

        /// <summary>
        /// Will sort the array of DOSaleResults ascendingly based on the EffectiveAccountingDate property
        /// </summary>
        /// <param name="object1"></param>
        /// <param name="object2"></param>
        /// <returns></returns>
        public int Compare(object object1, object object2)
        {
            DOSaleResult saleResult1 = object1 as DOSaleResult;
            DOSaleResult saleResult2 = object2 as DOSaleResult;

            if (saleResult1 != null && saleResult2 != null)
            {
                // Equal effective accounting dates skip CompareTo and return 0, leaving such sales
                // in whatever relative order the sort produces.
                if (saleResult1.EffectiveAccountingDate != saleResult2.EffectiveAccountingDate)
                {
                    return saleResult1.EffectiveAccountingDate.CompareTo(saleResult2.EffectiveAccountingDate);
                }
            }
            return 0;
        }

        #endregion

    }
    #endregion

    #region class SaleResultSalesPersonComparer
    /// <summary>
    /// A three-level key: sales person first, then SaleDate, then SaleNo. Only two sales with equal
    /// id, date and number compare as 0.
    /// </summary>
    public class SaleResultSalesPersonComparer : IComparer
    {
        #region Member functions

        /// <summary>
        /// Will sort the array of DOSaleResults ascendingly based on the Sales Person property
        /// </summary>
        /// <param name="object1"></param>
        /// <param name="object2"></param>
        /// <returns></returns>
        public int Compare(object object1, object object2)
        {
            DOSaleResult saleResult1 = object1 as DOSaleResult;
            DOSaleResult saleResult2 = object2 as DOSaleResult;

            if (saleResult1 != null && saleResult2 != null)
            {
                // Ids are checked first, so two sales with the same SalesPersonId go straight to
                // the date tiebreak without touching captions.
                if(saleResult1.SalesPersonId != saleResult2.SalesPersonId)
                {
                    // taking the entity captions now because the entities sometimes will be null.
                    if (saleResult1.SalesPerson != null && saleResult2.SalesPerson != null)
                        return saleResult1.SalesPersonCaption.CompareTo(saleResult2.SalesPersonCaption);
                    else
                        return saleResult1.SalesPersonId.CompareTo(saleResult2.SalesPersonId);
                }
                // if the SalesPersonId is same then sort by date 
                else if(saleResult1.SaleDate != saleResult2.SaleDate)
                {
                    return saleResult1.SaleDate.CompareTo(saleResult2.SaleDate); 
                }
                // if date and the SalesPersonId are same then sort by SaleNo 
                else
                {
                    return saleResult1.SaleNo.CompareTo(saleResult2.SaleNo); 
                }
            }
            return 0;
        }

        #endregion
    }
    #endregion

    #region SaleResultBusinessManagerComparer
    /// <summary>
    /// Uses the same three-level scheme as SaleResultSalesPersonComparer, keyed on BusManagerId,
    /// then BusManagerCaption when both entities are present.
    /// </summary>
    public class SaleResultBusinessManagerComparer : IComparer
    {
        #region Member functions

        /// <summary>
        /// Will sort the array of DOSaleResults ascendingly based on the Business Manager property
        /// </summary>
        /// <param name="object1"></param>
        /// <param name="object2"></param>
        /// <returns></returns>
        public int Compare(object object1, object object2)
        {
            DOSaleResult saleResult1 = object1 as DOSaleResult;
            DOSaleResult saleResult2 = object2 as DOSaleResult;

            if (saleResult1 != null && saleResult2 != null)
            {
                // Different ids pick captions or ids. Equal ids fall through to SaleDate and then
                // SaleNo below.
                if (saleResult1.BusManagerId != saleResult2.BusManagerId)
                {
                    // taking the entity captions now because the entities sometimes will be null.
                    if (saleResult1.BusManager != null && saleResult2.BusManager != null)
                        return saleResult1.BusManagerCaption.CompareTo(saleResult2.BusManagerCaption);
                    else
                        return saleResult1.BusManagerId.CompareTo(saleResult2.BusManagerId);
                }
                // if the BusManagerId is same then sort by date 
                else if (saleResult1.SaleDate != saleResult2.SaleDate)
                {
                    return saleResult1.SaleDate.CompareTo(saleResult2.SaleDate);
                }
                // if date and the BusManagerId are same then sort by SaleNo 
                else
                {
                    return saleResult1.SaleNo.CompareTo(saleResult2.SaleNo);
                }
            }
            return 0;
        }

        #endregion
    }
    #endregion

    #region SaleResultCompanyComparer
    /// <summary>
    /// Uses the same three-level scheme again, keyed on CompanyId and CompanyCaption, with SaleDate
    /// and SaleNo as tiebreaks.
    /// </summary>
    public class SaleResultCompanyComparer : IComparer
    {
        #region Member functions

        /// <summary>
        /// Will sort the array of DOSaleResults ascendingly based on the Company property
        /// </summary>
        /// <param name="object1"></param>
        /// <param name="object2"></param>
        /// <returns></returns>
        public int Compare(object object1, object object2)
        {
            DOSaleResult saleResult1 = object1 as DOSaleResult;
            DOSaleResult saleResult2 = object2 as DOSaleResult;

            if (saleResult1 != null && saleResult2 != null)
            {
                // Two sales of the same company skip the caption test entirely and are ordered by
                // date, then by number.
                if (saleResult1.CompanyId != saleResult2.CompanyId)
                {
                    // taking the entity captions now because the entities sometimes will be null.
                    if (saleResult1.Company != null && saleResult2.Company != null)
                        return saleResult1.CompanyCaption.CompareTo(saleResult2.CompanyCaption);
                    else
                        return saleResult1.CompanyId.CompareTo(saleResult2.CompanyId);
                }
                // if the CompanyId is same then sort by date 
                else if (saleResult1.SaleDate != saleResult2.SaleDate)
                {
                    return saleResult1.SaleDate.CompareTo(saleResult2.SaleDate);
                }
                // if date and the CompanyId are same then sort by SaleNo 
                else
                {
                    return saleResult1.SaleNo.CompareTo(saleResult2.SaleNo);
                }
            }
            return 0;
        }

        #endregion
    }
    #endregion

    #region SaleResultVehicleSupplierNameOrTradeComparer
    /// <summary>
    /// A single key with no tiebreak: sales with equal supplier-or-trade text compare as 0.
    /// </summary>
    public class SaleResultVehicleSupplierNameOrTradeComparer : IComparer
    {
        #region Member functions

        /// <summary>
        /// Will sort the array of DOSaleResults ascendingly based on the supplier name or trade, empty values last
        /// </summary>
        /// <param name="object1"></param>
        /// <param name="object2"></param>
        /// <returns></returns>
        public int Compare(object object1, object object2)
        {
            DOSaleResult saleResult1 = object1 as DOSaleResult;
            DOSaleResult saleResult2 = object2 as DOSaleResult;

            if (saleResult1 != null && saleResult2 != null)
            {

                var packageCaption1 = saleResult1.PurchaseSupplierNameOrTrade;
                var packageCaption2 = saleResult2.PurchaseSupplierNameOrTrade;

                // Empty text sorts after non-empty text. Comparing "" with "Baker" returns 1, so
                // the empty one moves later, and the reverse pair returns -1.
                if (packageCaption1.Length == 0 && packageCaption2.Length > 0)
                {
                    return 1;
                }
                else if (packageCaption1.Length > 0 && packageCaption2.Length == 0)
                {
                    return -1;
                }
                else
                {
                    // Reached when both are empty, giving 0, or both are non-empty, giving a
                    // culture-sensitive comparison under the current culture.
                    return packageCaption1.CompareTo(packageCaption2);
                }
            }
            return 0;
        }
        #endregion
    }
    #endregion

    #region SaleResultCustomField1Comparer
    /// <summary>
    /// A single key with no tiebreak. It relies on String.CompareTo, which is culture-sensitive
    /// under the current culture.
    /// </summary>
    public class SaleResultCustomField1Comparer : IComparer
    {
        #region Member functions

        /// <summary>
        /// Will sort the array of DOSaleResults ascendingly based on CustomField1
        /// </summary>
        /// <param name="object1"></param>
        /// <param name="object2"></param>
        /// <returns></returns>
        public int Compare(object object1, object object2)
        {
            DOSaleResult saleResult1 = object1 as DOSaleResult;
            DOSaleResult saleResult2 = object2 as DOSaleResult;

            if (saleResult1 != null && saleResult2 != null)
            {
                // Equal CustomField1 values return 0, so their relative order is left to the sort.
                return saleResult1.CustomField1.CompareTo(saleResult2.CustomField1);
            }
            return 0;
        }
        #endregion
    }
    #endregion

    #region SaleResultMakeModelComparer
    /// <summary>
    /// Sorts by the PrimarySaleVehicle's ManuModelNoVariantCaption. Sales without a primary vehicle
    /// come first.
    /// </summary>
    public class SaleResultMakeModelComparer : IComparer
    {
        #region Member functions

        /// <summary>
        /// Will sort the array of DOSaleResults ascendingly based on the Make-Model
        /// </summary>
        /// <param name="object1"></param>
        /// <param name="object2"></param>
        /// <returns></returns>
        public int Compare(object object1, object object2)
        {
            DOSaleResult saleResult1 = object1 as DOSaleResult;
            DOSaleResult saleResult2 = object2 as DOSaleResult;

            // A null or foreign object, or one without PrimarySaleVehicle, sorts before a sale
            // that has a vehicle and returns -1. When both lack a vehicle, neither early return
            // fires and the method ends at 0.
            if ((saleResult1 == null) || (saleResult1.PrimarySaleVehicle == null))
            {
                if ((saleResult2 != null) && (saleResult2.PrimarySaleVehicle != null))
                {
                    return -1;
                }
            }
            // The mirror case: the first has a vehicle and the second does not, so +1 moves the
            // second one earlier.
            if ((saleResult1 != null) && (saleResult1.PrimarySaleVehicle != null))
            {
                if ((saleResult2 == null) || (saleResult2.PrimarySaleVehicle == null))
                {
                    return +1;
                }
            }
            // Only reached with a vehicle on both sides, since the mixed cases returned above.
            if ((saleResult1 != null) && (saleResult1.PrimarySaleVehicle != null) && (saleResult2 != null) && (saleResult2.PrimarySaleVehicle != null))
            {
                var packageCaption1 = String.Empty;
                var packageCaption2 = String.Empty;

                packageCaption1 = saleResult1.PrimarySaleVehicle.ManuModelNoVariantCaption;
                packageCaption2 = saleResult2.PrimarySaleVehicle.ManuModelNoVariantCaption;

                return packageCaption1.CompareTo(packageCaption2);
            }
            return 0;
        }
        #endregion
    }
    #endregion

    #region SaleResultMakeModelVariantComparer
    /// <summary>
    /// Uses the same null and missing-vehicle handling as SaleResultMakeModelComparer, but compares
    /// ManuModelCaption.
    /// </summary>
    public class SaleResultMakeModelVariantComparer : IComparer
    {
        #region Member functions

        /// <summary>
        /// Will sort the array of DOSaleResults ascendingly based on the Make-Model-Variant
        /// </summary>
        /// <param name="object1"></param>
        /// <param name="object2"></param>
        /// <returns></returns>
        public int Compare(object object1, object object2)
        {
            DOSaleResult saleResult1 = object1 as DOSaleResult;
            DOSaleResult saleResult2 = object2 as DOSaleResult;

            // As in the make-model comparer, a side without a primary vehicle sorts first, and two
            // such sides end at 0.
            if ((saleResult1 == null) || (saleResult1.PrimarySaleVehicle == null))
            {
                if ((saleResult2 != null) && (saleResult2.PrimarySaleVehicle != null))
                {
                    return -1;
                }
            }
            if ((saleResult1 != null) && (saleResult1.PrimarySaleVehicle != null))
            {
                if ((saleResult2 == null) || (saleResult2.PrimarySaleVehicle == null))
                {
                    return +1;
                }
            }
            if ((saleResult1 != null) && (saleResult1.PrimarySaleVehicle != null) && (saleResult2 != null) && (saleResult2.PrimarySaleVehicle != null))
            {
                var packageCaption1 = String.Empty;
                var packageCaption2 = String.Empty;

                packageCaption1 = saleResult1.PrimarySaleVehicle.ManuModelCaption;
                packageCaption2 = saleResult2.PrimarySaleVehicle.ManuModelCaption;

                return packageCaption1.CompareTo(packageCaption2);
            }
            return 0;
        }
        #endregion
    }
    #endregion

    #region SaleResultSaleStatusComparer
    /// <summary>
    /// Sorts only on sale status. Equal enum values return 0, with no date or number tiebreak.
    /// </summary>
    public class SaleResultSaleStatusComparer : IComparer
    {
        #region Member functions

        /// <summary>
        /// Will sort the array of DOSaleResults ascendingly based on the Sale Status
        /// </summary>
        /// <param name="object1"></param>
        /// <param name="object2"></param>
        /// <returns></returns>
        public int Compare(object object1, object object2)
        {
            DOSaleResult saleResult1 = object1 as DOSaleResult;
            DOSaleResult saleResult2 = object2 as DOSaleResult;

            if (saleResult1 != null && saleResult2 != null)
            {
                // Different statuses use captions when both SaleStatus objects are present,
                // otherwise the enum order.
                if (saleResult1.SaleStatusEnum != saleResult2.SaleStatusEnum)
                {
                    if (saleResult1.SaleStatus != null && saleResult2.SaleStatus != null)
                        return saleResult1.SaleStatusCaption.CompareTo(saleResult2.SaleStatusCaption);
                    else
                        return saleResult1.SaleStatusEnum.CompareTo(saleResult2.SaleStatusEnum);
                }
            }
            return 0;
        }
        #endregion
    }
    #endregion

    #region SaleResultDeliveryStatusComparer
    /// <summary>
    /// Sorts only on DelStatusEnum, with no tiebreak.
    /// </summary>
    public class SaleResultDeliveryStatusComparer : IComparer
    {
        #region Member functions

        /// <summary>
        /// Will sort the array of DOSaleResults ascendingly based on the Delivery Status
        /// </summary>
        /// <param name="object1"></param>
        /// <param name="object2"></param>
        /// <returns></returns>
        public int Compare(object object1, object object2)
        {
            DOSaleResult vehicleStockResult1 = object1 as DOSaleResult;
            DOSaleResult vehicleStockResult2 = object2 as DOSaleResult;

            if (vehicleStockResult1 != null && vehicleStockResult2 != null)
            {

                // Enum CompareTo orders by the underlying numeric value, not by name or caption.
                return vehicleStockResult1.DelStatusEnum.CompareTo(vehicleStockResult2.DelStatusEnum);
            }
            return 0;
        }
        #endregion
    }
    #endregion

    #region SaleReferralMethodComparer
    /// <summary>
    /// Sorts only on the referral method. Sales with the same ReferralMethodId compare as 0.
    /// </summary>
    public class SaleReferralMethodComparer : IComparer
    {
        #region Member functions

        /// <summary>
        /// Will sort the array of DOSaleResults ascendingly based on the Referral Method
        /// </summary>
        /// <param name="object1"></param>
        /// <param name="object2"></param>
        /// <returns></returns>
        public int Compare(object object1, object object2)
        {
            DOSaleResult saleResult1 = object1 as DOSaleResult;
            DOSaleResult saleResult2 = object2 as DOSaleResult;

            if (saleResult1 != null && saleResult2 != null)
            {
                // Different ids pick captions when both ReferralMethod entities are present,
                // otherwise the ids themselves.
                if (saleResult1.ReferralMethodId != saleResult2.ReferralMethodId)
                {
                    // taking the entity captions now because the entities sometimes will be null.
                    if (saleResult1.ReferralMethod != null && saleResult2.ReferralMethod != null)
                        return saleResult1.ReferralMethodCaption.CompareTo(saleResult2.ReferralMethodCaption);
                    else
                        return saleResult1.ReferralMethodId.CompareTo(saleResult2.ReferralMethodId);
                }
            }
            return 0;
        }
        #endregion
    }
    #endregion

    #region SaleResultPurchaseTypeComparer
    /// <summary>
    /// Sorts on the primary sale vehicle's purchase type. Unlike the make-model comparers, sales
    /// without a vehicle sort last.
    /// </summary>
    public class SaleResultPurchaseTypeComparer : IComparer
    {
        #region Member functions

        /// <summary>
        /// Will sort the array of DOSaleResults ascendingly based on the Purchase Type of the primary sale vehicle
        /// </summary>
        /// <param name="object1"></param>
        /// <param name="object2"></param>
        /// <returns></returns>
        public int Compare(object object1, object object2)
        {
            DOSaleResult saleResult1 = object1 as DOSaleResult;
            DOSaleResult saleResult2 = object2 as DOSaleResult;

            if (saleResult1 != null && saleResult2 != null)
            {
                // Both sides missing a vehicle gives 0. A missing first side gives 1 and a missing
                // second side gives -1, pushing them to the end.
                if ((saleResult1.PrimarySaleVehicle == null) && (saleResult2.PrimarySaleVehicle == null))
                {
                    return 0;
                }
                if (saleResult1.PrimarySaleVehicle == null)
                {
                    return 1;
                }
                if (saleResult2.PrimarySaleVehicle == null)
                {
                    return -1;
                }
                // If either PurchaseType entity is absent, both sides fall back to PurchaseTypeId,
                // so captions are compared only when both are present.
                if ((saleResult1.PrimarySaleVehicle.PurchaseType == null) || (saleResult2.PrimarySaleVehicle.PurchaseType == null))
                {
                    return saleResult1.PrimarySaleVehicle.PurchaseTypeId.CompareTo(saleResult2.PrimarySaleVehicle.PurchaseTypeId);
                }
                return saleResult1.PrimarySaleVehicle.PurchaseType.Caption.CompareTo(saleResult2.PrimarySaleVehicle.PurchaseType.Caption);
            }
            return 0;
        }
        #endregion
    }
    #endregion

    #region SaleFinancierComparer
    /// <summary>
    /// Sorts on the finance company of each sale's SaleFinance, with no tiebreak.
    /// </summary>
    public class SaleFinancierComparer : IComparer
    {
        #region Member functions

        /// <summary>
        /// Will sort the array of DOSaleResults ascendingly based on the finance company
        /// </summary>
        /// <param name="object1"></param>
        /// <param name="object2"></param>
        /// <returns></returns>
        public int Compare(object object1, object object2)
        {
            DOSaleResult sr1 = object1 as DOSaleResult;
            DOSaleResult sr2 = object2 as DOSaleResult;

            // All four objects must be present. If either sale or either SaleFinance is missing,
            // the pair compares as 0.
            if (sr1 != null && sr2 != null && sr1.SaleFinance != null && sr2.SaleFinance != null)
            {
                //If fin caption is available, use them as key.
                if (sr1.SaleFinance.FinCompany != null && sr2.SaleFinance.FinCompany != null)
                {
                    return sr1.SaleFinance.FinCompany.Caption.CompareTo(sr2.SaleFinance.FinCompany.Caption);
                }
                else
                {
                    //Otherwise use the Fin Id
                    return sr1.SaleFinance.FinCompanyId.CompareTo(sr2.SaleFinance.FinCompanyId);
                }
            }
            return 0;
        }

        #endregion
    }
    #endregion
}
