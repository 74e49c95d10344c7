/*
 * Turns sale products, sale finance records and standalone purchase and sale invoice lines into
 * accounting export items. The caller passes in lookup collections (contacts, vehicles, sales,
 * invoices, parts), which are read with Get by id. Each sale product yields a purchase item, a
 * sale item and a commission item. A finance record yields fee items whose shape depends on the
 * configured fee export mode, plus an offsetting pair of invoice items. Each invoice line yields
 * one item that is filled in field by field and deactivated when it has no account code or no
 * value; items from one source share a GroupId so they can be grouped.
 */
using Welvorio.Package.Core.DataAccess;
using Welvorio.Package.Core.DataObjects;
using GarveRo.Core.DataAccess;
using GarveRo.Core.DataObjects;
using System;
using System.Collections;
using System.Collections.Generic;

namespace Welvorio.Package.Core.BusinessRules
{
    public partial class BRAccounting : GarveRo.Core.BusinessRules.BRBase
    {
        /// <summary>
        /// Builds the purchase, sale and commission items for one sale product. The sale must be
        /// present in dicSale, because sale is dereferenced with no null check; sale.SaleFinance is
        /// dereferenced the same way further down. The supplier contact may be missing, and later
        /// steps allow for that.
        /// </summary>
        DOBaseCollection _ConvertToExportItems(DOSaleProduct saleProduct, DOConfigContainer configContainer, SortedList<string, string> dictAccCategory, DOBaseCollection dicContact, DOBaseCollection dicVehicle, DOBaseCollection dicSale)
        {
            DOSale sale = (DOSale)dicSale.Get(saleProduct.SaleId);
            DOVehicle saleVehicle = sale.PrimarySaleVehicle;
            DOContactBase saleContactLender = (DOContactBase)dicContact.Get(sale.SaleFinance.FinCompanyId);
            // Null when the product has no supplier or the supplier is not in dicContact; the
            // descriptions and the finance-company test below check for that.
            DOContactBase purchaseContactSupplier = (DOContactBase)dicContact.Get(saleProduct.SupplierId);
            DOContactBase dealership = this.BRCompany.SelectDealership(sale.CompanyId);
            // These defaults stand for any ProductClass the switch does not list: generic product
            // categories and empty description prefixes.
            AccExportCategory accCategoryPurchase = AccExportCategory.ProductPurchase;
            AccExportCategory accCategorySale = AccExportCategory.ProductSale;
            // Stays null unless the class is Extra; the commission item then falls back to the
            // sale category.
            AccExportCategory? accCategorySaleCom = new AccExportCategory?();
            string accItemDescriptionPur = LibText.Empty;
            string accItemDescriptionSal = LibText.Empty;
            DOContactBase saleContactCustomer = sale.PrimaryCustomer;

            // Maps the product class to its purchase and sale export categories and to the text
            // used as the description prefix on both sides.
            switch (saleProduct.ProductClass)
            {
                case ProductClass.Repairs:
                    accCategoryPurchase = AccExportCategory.RepairsPurchase;
                    accCategorySale = AccExportCategory.RepairsSale;
                    accItemDescriptionPur = LibText.TypeProductRepairs;
                    accItemDescriptionSal = LibText.TypeProductRepairs;
                    break;
                case ProductClass.Extra:
                    accCategoryPurchase = AccExportCategory.ExtraPurchase;
                    accCategorySale = AccExportCategory.ExtraSale;
                    accCategorySaleCom = AccExportCategory.ExtraSaleCommission;
                    accItemDescriptionPur = LibText.TypeProductExtra;
                    accItemDescriptionSal = LibText.TypeProductExtra;
                    break;
                case ProductClass.Fact:
                    accCategoryPurchase = AccExportCategory.FactPurchase;
                    accCategorySale = AccExportCategory.FactSale;
                    accItemDescriptionPur = LibText.TypeProductFact;
                    accItemDescriptionSal = LibText.TypeProductFact;
                    break;
                case ProductClass.Warranty:
                    accCategoryPurchase = AccExportCategory.WarrantyPurchase;
                    accCategorySale = AccExportCategory.WarrantySale;
                    accItemDescriptionPur = LibText.TypeProductWarranty;
                    accItemDescriptionSal = LibText.TypeProductWarranty;
                    break;
                case ProductClass.CreditProtection:
                    accCategoryPurchase = AccExportCategory.CreditProtectionPurchase;
                    accCategorySale = AccExportCategory.CreditProtectionSale;
                    accItemDescriptionPur = LibText.TypeProductCreditProtection;
                    accItemDescriptionSal = LibText.TypeProductCreditProtection;
                    break;
                case ProductClass.MaintenancePlan:
                    accCategoryPurchase = AccExportCategory.MaintenancePlanPurchase;
                    accCategorySale = AccExportCategory.MaintenancePlanSale;
                    accItemDescriptionPur = LibText.TypeProductMaintenancePlan;
                    accItemDescriptionSal = LibText.TypeProductMaintenancePlan;
                    break;
                case ProductClass.CCC:
                    accCategoryPurchase = AccExportCategory.ChannelCommissionPurchase;
                    accCategorySale = AccExportCategory.ChannelCommissionSale;
                    accItemDescriptionPur = LibText.DataTypeDOChannelCommission;
                    accItemDescriptionSal = LibText.DataTypeDOChannelCommission;
                    break;
                case ProductClass.Construction:
                    accCategoryPurchase = AccExportCategory.ConstructionPurchase;
                    accCategorySale = AccExportCategory.ConstructionSale;
                    accItemDescriptionPur = LibText.TypeProductConstruction;
                    accItemDescriptionSal = LibText.TypeProductConstruction;
                    break;
            }

            DOBaseCollection dicExport = new DOBaseCollection();

            // The first item starts as a plain purchase at the product's purchase amount and tax.
            AccExportItemType accItemType = AccExportItemType.Purchase;
            decimal itemAmount = saleProduct.PurAmount;
            decimal itemTaxAmount = saleProduct.PurTaxAmount;

            // When the supplier is the sale's finance company, the purchase is exported as a sale
            // at the negated amount under the sale category. For example, PurAmount 500 and
            // PurTaxAmount 50 become a Sale item of -500 and -50.
            if (purchaseContactSupplier != null && purchaseContactSupplier.Id == sale.SaleFinance.FinCompanyId)
            {
                accItemType = AccExportItemType.Sale;
                itemAmount = -itemAmount;
                itemTaxAmount = -itemTaxAmount;
                accCategoryPurchase = accCategorySale;
            }

            // Optionally override contact and business
            DOContactBase altContact = purchaseContactSupplier;
            // Cleared below to keep the purchase item in the result while marking it inactive,
            // rather than leaving it out.
            bool exportParts = true;

            // Part allocation rules apply only to products linked to a part, and only when the
            // configuration sets a mode. Modes other than the two cases leave the supplier as
            // party and the item active.
            if (saleProduct.PartId != Guid.Empty
                && configContainer.AccPartAllocationTransactions != PartAllocationTransactions.NotSet)
            {
                switch (configContainer.AccPartAllocationTransactions)
                {
                    case PartAllocationTransactions.Allocated:
                        {
                            // A part owned by another dealership moves the purchase item's party
                            // to that dealership. A part that is not found, or that belongs to the
                            // sale's own company, deactivates the item instead.
                            DOPart part = this.BRPart.SelectPart(saleProduct.PartId);
                            if (part != null && part.DealershipId != sale.CompanyId)
                            {
                                altContact = this.BRCompany.SelectDealership(part.DealershipId);
                            }
                            else
                            {
                                exportParts = false;
                            }
                            break;
                        }
                    case PartAllocationTransactions.Disposal:
                        // Disposal always deactivates the purchase item, whoever owns the part.
                        exportParts = false;
                        break;
                }
            }

            // Amend the item description based on the item type
            string accItemDescription = saleProduct.Caption;

            // For CCC products the caption is dropped, so each description built below carries
            // only the prefix text.
            if (saleProduct.ProductClass == ProductClass.CCC)
            {
                accItemDescription = string.Empty;
            }

            string description = string.Format(LibText.CommissionPurchaseOn_p0_p1, accItemDescriptionPur, accItemDescription);

            // The purchase item uses altContact as party, which is the supplier unless part
            // allocation replaced it, and the purchase-side tax status and rate.
            DOAccExportItem accExport = CreateAccExportItem(dictAccCategory, altContact, dealership, saleVehicle, sale, accItemType, saleProduct.Id, DataObjectType.SaleProduct, saleProduct.PurTaxStatusEnum, saleProduct.PurTaxRate, itemAmount, itemTaxAmount, accCategoryPurchase, accItemDescriptionPur, description);

            // A non-empty product comment is appended to the reference produced by
            // CreateAccExportItem; Comment is read without a null check.
            if (saleProduct.Comment.Length > 0)
            {
                accExport.Reference += string.Format(LibText.Comment_p0, saleProduct.Comment);
            }

            if (exportParts == false)
            {
                // The item is still added below, so the result always holds three items, with the
                // purchase one possibly inactive.
                accExport.Active = false;
            }

            dicExport.Add(accExport);

            // The sale description names the supplier, or uses an empty string when there is none.
            description = string.Format(LibText.SaleOf_p0_p1_p2, accItemDescriptionSal, accItemDescription, purchaseContactSupplier != null ? purchaseContactSupplier.Caption : string.Empty);

            // The sale item always goes to the sale's primary customer, with the sale-side amounts
            // and tax.
            dicExport.Add(CreateAccExportItem(dictAccCategory, saleContactCustomer, dealership, saleVehicle, sale, AccExportItemType.Sale, saleProduct.Id, DataObjectType.SaleProduct, saleProduct.SaleTaxStatusEnum, saleProduct.SaleTaxRate, saleProduct.SaleAmount, saleProduct.SaleTaxAmount, accCategorySale, accItemDescriptionSal, description));

            description = string.Format(LibText.CommissionOn_p0_p1, accItemDescriptionSal, accItemDescription);

            // The commission item is charged to the supplier. It uses ExtraSaleCommission for
            // Extra products and the class's sale category for every other class.
            dicExport.Add(CreateAccExportItem(dictAccCategory, purchaseContactSupplier, dealership, saleVehicle, sale, AccExportItemType.Sale, saleProduct.Id, DataObjectType.SaleProduct, saleProduct.SaleComTaxStatusEnum, saleProduct.SaleComTaxRate, saleProduct.SaleComAmount, saleProduct.SaleComTaxAmount, accCategorySaleCom == null ? accCategorySale : accCategorySaleCom.Value, accItemDescriptionSal, description));

            // Gives all three items the sale's id as GroupId, so product items group with the
            // other exports of the same sale.
            if (saleProduct != null)
            {
                foreach (DOAccExportItem accExport2 in dicExport)
                {
                    accExport2.GroupId = saleProduct.SaleId;
                }
            }

            return dicExport;
        }

        /// <summary>
        /// Builds the finance-related items for one sale: three fee types (security registration,
        /// establishment, referral), two profit lines and an offsetting invoice pair. As in the
        /// product overload, the sale must be found in dicSale.
        /// </summary>
        DOBaseCollection _ConvertToExportItems(DOSaleFinance saleFinance, DOConfigContainer configContainer, SortedList<string, string> dictAccCategory, DOBaseCollection dicContact, DOBaseCollection dicVehicle, DOBaseCollection dicSale)
        {
            DOSale sale = (DOSale)dicSale.Get(saleFinance.SaleId);
            DOVehicle saleVehicle = sale.PrimarySaleVehicle;
            // The lender is looked up by FinCompanyId and may be null; the invoice descriptions
            // below allow for that.
            DOContactBase saleContactLender = (DOContactBase)dicContact.Get(saleFinance.FinCompanyId);
            DOContactBase saleContactCustomer = sale.PrimaryCustomer;
            DOContactBase dealership = this.BRCompany.SelectDealership(sale.CompanyId);

            // Each CalculateCurrencyTax call takes one fee with its tax status and tax amount and
            // writes, through the out parameters, an amount and a tax requested as
            // TaxStatusEnum.Exclusive. The Buy* fields are the lender side, and the plain Cost*
            // fields are the customer side.
            decimal buySecFeeEx = 0;
            decimal buySecFeeTax = 0;
            this.BREnvironment.CalculateCurrencyTax(saleFinance.BuyCostSecRegTaxStatusEnum, saleFinance.BuyCostSecRegFee, saleFinance.BuyCostSecRegTaxAmount, TaxStatusEnum.Exclusive, out buySecFeeEx, out buySecFeeTax);
            decimal saleSecFeeEx = 0;
            decimal saleSecFeeTax = 0;
            this.BREnvironment.CalculateCurrencyTax(saleFinance.CostSecRegTaxStatusEnum, saleFinance.CostSecRegFee, saleFinance.CostSecRegTaxAmount, TaxStatusEnum.Exclusive, out saleSecFeeEx, out saleSecFeeTax);

            decimal buyEstFeeEx = 0;
            decimal buyEstFeeTax = 0;
            this.BREnvironment.CalculateCurrencyTax(saleFinance.BuyCostEstTaxStatusEnum, saleFinance.BuyCostEstFee, saleFinance.BuyCostEstTaxAmount, TaxStatusEnum.Exclusive, out buyEstFeeEx, out buyEstFeeTax);
            decimal saleEstFeeEx = 0;
            decimal saleEstFeeTax = 0;
            this.BREnvironment.CalculateCurrencyTax(saleFinance.CostEstTaxStatusEnum, saleFinance.CostEstFee, saleFinance.CostEstTaxAmount, TaxStatusEnum.Exclusive, out saleEstFeeEx, out saleEstFeeTax);

            decimal buyRefFeeEx = 0;
            decimal buyRefFeeTax = 0;
            this.BREnvironment.CalculateCurrencyTax(saleFinance.BuyCostReferralTaxStatusEnum, saleFinance.BuyCostReferralFee, saleFinance.BuyCostReferralTaxAmount, TaxStatusEnum.Exclusive, out buyRefFeeEx, out buyRefFeeTax);
            decimal saleRefFeeEx = 0;
            decimal saleRefFeeTax = 0;
            this.BREnvironment.CalculateCurrencyTax(saleFinance.CostReferralTaxStatusEnum, saleFinance.CostReferralFee, saleFinance.CostReferralTaxAmount, TaxStatusEnum.Exclusive, out saleRefFeeEx, out saleRefFeeTax);

            // Amount for the invoice pair: the finance amount plus the three customer-side fees
            // without tax. For example, FinAmount 20000, security 10, establishment 300 and
            // referral 0 give 20310.
            decimal otherFee = saleFinance.FinAmount + saleSecFeeEx + saleEstFeeEx + saleRefFeeEx;

            // Create list of transactions
            DOBaseCollection dicExport = new DOBaseCollection();

            // In Gross mode each fee becomes one lender item for the margin between the
            // customer-side and lender-side ex-tax amounts. For example, 300 against 200 exports
            // 100. The status is fixed to Exclusive because both operands are ex-tax, while the
            // rate comes from the lender-side field.
            if (configContainer.AccFinanceFeeExportMode == FinanceFeeExportMode.Gross)
            {
                dicExport.Add(CreateAccExportItem(dictAccCategory, saleContactLender, dealership, saleVehicle, sale, AccExportItemType.Sale, saleFinance.Id, DataObjectType.SaleFinance, TaxStatusEnum.Exclusive, saleFinance.BuyCostSecRegTaxRate, saleSecFeeEx - buySecFeeEx, saleSecFeeTax - buySecFeeTax, AccExportCategory.CostSecurityReg, LibText.SecurityRegistrationFee, null));
            }
            else
            {
                // Any mode other than Gross exports both sides in full: the lender amount negated
                // against the lender, and the customer amount as-is against the customer, each
                // with its own tax status and rate.
                dicExport.Add(CreateAccExportItem(dictAccCategory, saleContactLender, dealership, saleVehicle, sale, AccExportItemType.Sale, saleFinance.Id, DataObjectType.SaleFinance, saleFinance.BuyCostSecRegTaxStatusEnum, saleFinance.BuyCostSecRegTaxRate, -saleFinance.BuyCostSecRegFee, -saleFinance.BuyCostSecRegTaxAmount, AccExportCategory.CostSecurityReg, LibText.LenderSecurityRegistrationFee, null));
                dicExport.Add(CreateAccExportItem(dictAccCategory, saleContactCustomer, dealership, saleVehicle, sale, AccExportItemType.Sale, saleFinance.Id, DataObjectType.SaleFinance, saleFinance.CostSecRegTaxStatusEnum, saleFinance.CostSecRegTaxRate, saleFinance.CostSecRegFee, saleFinance.CostSecRegTaxAmount, AccExportCategory.CostSecurityReg, LibText.CustomerSecurityRegistrationFee, null));
            }

            // Same Gross or split choice as above, this time for the establishment fee.
            if (configContainer.AccFinanceFeeExportMode == FinanceFeeExportMode.Gross)
            {
                dicExport.Add(CreateAccExportItem(dictAccCategory, saleContactLender, dealership, saleVehicle, sale, AccExportItemType.Sale, saleFinance.Id, DataObjectType.SaleFinance, TaxStatusEnum.Exclusive, saleFinance.BuyCostEstTaxRate, saleEstFeeEx - buyEstFeeEx, saleEstFeeTax - buyEstFeeTax, AccExportCategory.CostEstablishmentFee, LibText.CostOfEsablishmentFee, null));
            }
            else
            {
                dicExport.Add(CreateAccExportItem(dictAccCategory, saleContactLender, dealership, saleVehicle, sale, AccExportItemType.Sale, saleFinance.Id, DataObjectType.SaleFinance, saleFinance.BuyCostEstTaxStatusEnum, saleFinance.BuyCostEstTaxRate, -saleFinance.BuyCostEstFee, -saleFinance.BuyCostEstTaxAmount, AccExportCategory.CostEstablishmentFee, LibText.LenderEsablishmentFee, null));
                dicExport.Add(CreateAccExportItem(dictAccCategory, saleContactCustomer, dealership, saleVehicle, sale, AccExportItemType.Sale, saleFinance.Id, DataObjectType.SaleFinance, saleFinance.CostEstTaxStatusEnum, saleFinance.CostEstTaxRate, saleFinance.CostEstFee, saleFinance.CostEstTaxAmount, AccExportCategory.CostEstablishmentFee, LibText.CustomerEsablishmentFee, null));
            }

            // Same Gross or split choice again, for the referral fee.
            if (configContainer.AccFinanceFeeExportMode == FinanceFeeExportMode.Gross)
            {
                dicExport.Add(CreateAccExportItem(dictAccCategory, saleContactLender, dealership, saleVehicle, sale, AccExportItemType.Sale, saleFinance.Id, DataObjectType.SaleFinance, TaxStatusEnum.Exclusive, saleFinance.BuyCostReferralTaxRate, saleRefFeeEx - buyRefFeeEx, saleRefFeeTax - buyRefFeeTax, AccExportCategory.CostReferralFee, LibText.CostOfReferralFee, null));
            }
            else
            {
                dicExport.Add(CreateAccExportItem(dictAccCategory, saleContactLender, dealership, saleVehicle, sale, AccExportItemType.Sale, saleFinance.Id, DataObjectType.SaleFinance, saleFinance.BuyCostReferralTaxStatusEnum, saleFinance.BuyCostReferralTaxRate, -saleFinance.BuyCostReferralFee, -saleFinance.BuyCostReferralTaxAmount, AccExportCategory.CostReferralFee, LibText.LenderReferralFee, null));
                dicExport.Add(CreateAccExportItem(dictAccCategory, saleContactCustomer, dealership, saleVehicle, sale, AccExportItemType.Sale, saleFinance.Id, DataObjectType.SaleFinance, saleFinance.CostReferralTaxStatusEnum, saleFinance.CostReferralTaxRate, saleFinance.CostReferralFee, saleFinance.CostReferralTaxAmount, AccExportCategory.CostReferralFee, LibText.CustomerReferralFee, null));
            }

            // The profit admin fee and the finance-terms markup are always exported against the
            // lender, whatever the fee mode.
            dicExport.Add(CreateAccExportItem(dictAccCategory, saleContactLender, dealership, saleVehicle, sale, AccExportItemType.Sale, saleFinance.Id, DataObjectType.SaleFinance, saleFinance.ProfitAdminTaxStatusEnum, saleFinance.ProfitAdminTaxRate, saleFinance.ProfitAdminFee, saleFinance.ProfitAdminTaxAmount, AccExportCategory.ProfitAdminFee, LibText.ProfitAdminFee, null));
            dicExport.Add(CreateAccExportItem(dictAccCategory, saleContactLender, dealership, saleVehicle, sale, AccExportItemType.Sale, saleFinance.Id, DataObjectType.SaleFinance, saleFinance.ProfitFinTermTaxStatusEnum, saleFinance.ProfitFinTermTaxRate, saleFinance.ProfitFinTermAmount, saleFinance.ProfitFinTermTaxAmount, AccExportCategory.ProfitFinanceTerms, LibText.ProfitFinanceTermsMarkup, null));

            // The lender's invoice item is described with the customer's name and the sale number.
            // Each name falls back to an empty string and the number to 0.
            string description = string.Format(LibText.Sale_p0_p1, saleContactCustomer != null ? saleContactCustomer.Caption : string.Empty, sale != null ? sale.SaleNo : 0);
            dicExport.Add(CreateAccExportItem(dictAccCategory, saleContactLender, dealership, saleVehicle, sale, AccExportItemType.Sale, saleFinance.Id, DataObjectType.SaleFinance, TaxStatusEnum.None, 0, otherFee, 0, AccExportCategory.Invoice, description, null));

            string reverseDescription = string.Format(LibText.Sale_p0_p1, saleContactLender != null ? saleContactLender.Caption : string.Empty, sale != null ? sale.SaleNo : 0);
            // Mirrors the lender item with -otherFee against the customer, described with the
            // lender's name, so the pair's amounts sum to zero. Neither item carries tax.
            dicExport.Add(CreateAccExportItem(dictAccCategory, saleContactCustomer, dealership, saleVehicle, sale, AccExportItemType.Sale, saleFinance.Id, DataObjectType.SaleFinance, TaxStatusEnum.None, 0, -otherFee, 0, AccExportCategory.Invoice, reverseDescription, null));

            // Stamps every item with the sale id, so finance items group with the product items of
            // the same sale.
            if (saleFinance != null)
            {
                foreach (DOAccExportItem accExport1 in dicExport)
                {
                    accExport1.GroupId = saleFinance.SaleId;
                }
            }

            // Gross mode returns 7 items (3 fee, 2 profit, 2 invoice); any other mode returns 10,
            // since each fee is split into two.
            return dicExport;
        }

        /// <summary>
        /// Creates one debit purchase item for a purchase invoice line, under the ExpenseGeneric
        /// account. The parent invoice must be in dicAccPurchaseInvoice, since it is dereferenced
        /// unchecked. The supplier contact, vehicle and part may each be missing, and then yield
        /// empty ids and names.
        /// </summary>
        DOAccExportItem _CreateExportItemFrom(DOAccPurchaseInvoiceItem accPurchaseInvoiceItem, DOConfigContainer configContainer, SortedList<string, string> dictAccCategory, DOBaseCollection dicContact, DOBaseCollection dicVehicle, DOBaseCollection dicAccPurchaseInvoice, DOBaseCollection dicPart)
        {
            // A null account code does not stop the build; it only makes the item inactive further
            // down.
            string accountName = GetCategoryAccountCode(dictAccCategory, AccExportCategory.ExpenseGeneric);

            DOAccPurchaseInvoice accPurchaseInvoice = (DOAccPurchaseInvoice)dicAccPurchaseInvoice.Get(accPurchaseInvoiceItem.AccPurchaseInvoiceId);

            DOContactBase contact = (DOContactBase)dicContact.Get(accPurchaseInvoice.SupplierId);
            // The dealership comes from the line's own DealershipId, not from the invoice.
            DOContactBase dealership = this.BRCompany.SelectDealership(accPurchaseInvoiceItem.DealershipId);
            DOVehicle vehicle = (DOVehicle)dicVehicle.Get(accPurchaseInvoiceItem.VehicleId);
            DOPart part = (DOPart)dicPart.Get(accPurchaseInvoiceItem.PartId);

            DOAccExportItem accExport = CreateAccExportItem(AccExportItemType.Purchase, AccExportItemDirection.Debit, AccExportCategory.ExpenseGeneric, DataObjectType.AccPurchaseInvoiceItem, accPurchaseInvoiceItem.Id);

            accExport.ItemDate = accPurchaseInvoice.InvoiceDate;
            accExport.ItemTaxStatusEnum = accPurchaseInvoiceItem.UnitTaxStatusEnum;
            accExport.ItemTaxStatus = this.BREnvironment.SelectTaxStatus(accPurchaseInvoiceItem.UnitTaxStatusEnum);
            accExport.ItemTaxRate = accPurchaseInvoiceItem.UnitTaxRate;
            // Line totals are the unit figures times the quantity. For example, UnitAmount 12.50
            // with UnitQty 4 gives 50, and unit tax 1.25 gives 5.
            accExport.ItemAmount = accPurchaseInvoiceItem.UnitAmount * accPurchaseInvoiceItem.UnitQty;
            accExport.ItemTaxAmount = accPurchaseInvoiceItem.UnitTaxAmount * accPurchaseInvoiceItem.UnitQty;
            accExport.Party = contact;
            accExport.PartyId = contact != null ? contact.Id : Guid.Empty;
            accExport.PartyName = contact != null ? contact.Caption : string.Empty;
            accExport.PartyReference = contact != null ? contact.Reference : string.Empty;
            accExport.Dealership = dealership;
            accExport.DealershipId = dealership != null ? dealership.Id : Guid.Empty;
            accExport.Vehicle = vehicle;
            accExport.VehicleId = vehicle != null ? vehicle.Id : Guid.Empty;

            accExport.Name = part != null ? part.Caption : string.Empty;
            accExport.Reference = accPurchaseInvoice.Reference;
            accExport.Comment = accPurchaseInvoice.Comment;
            accExport.Description = accPurchaseInvoiceItem.Description;

            // A quantity other than 1 is recorded in the description, after a separating space
            // only when there is already text.
            if (accPurchaseInvoiceItem.UnitQty != 1)
            {
                if (accExport.Description.Length > 0)
                {
                    accExport.Description += LibText.Space;
                }
                accExport.Description += string.Format(LibText.QTYMultiplier_p0, accPurchaseInvoiceItem.UnitQty);
            }

            // AdjustDueDate derives the due date from the new item and the invoice date, so it
            // runs after the party and amounts are set.
            accExport.DueDate = AdjustDueDate(accExport, accPurchaseInvoice.InvoiceDate);

            // Items without an account code, or with both amount and tax at zero, are returned
            // inactive and without AccountName; the rest get the account code.
            if (accountName == null || (accExport.ItemAmount == 0 && accExport.ItemTaxAmount == 0))
            {
                accExport.Active = false;
            }
            else
            {
                accExport.AccountName = accountName;
            }

            // Grouping by the parent invoice id keeps every line of one invoice together.
            accExport.GroupId = accPurchaseInvoiceItem.AccPurchaseInvoiceId;

            return accExport;
        }

        /// <summary>
        /// Sale-side counterpart of the purchase line builder: a credit Sale item under
        /// RevenueGeneric, charged to the invoice's customer. The parent invoice must be found in
        /// dicAccSaleInvoice.
        /// </summary>
        DOAccExportItem _CreateExportItemFrom(DOAccSaleInvoiceItem accSaleInvoiceItem, DOConfigContainer configContainer, SortedList<string, string> dictAccCategory, DOBaseCollection dicContact, DOBaseCollection dicVehicle, DOBaseCollection dicAccSaleInvoice, DOBaseCollection dicPart)
        {
            string accountName = GetCategoryAccountCode(dictAccCategory, AccExportCategory.RevenueGeneric);

            DOAccSaleInvoice accSaleInvoice = (DOAccSaleInvoice)dicAccSaleInvoice.Get(accSaleInvoiceItem.AccSaleInvoiceId);
            DOContactBase contact = (DOContactBase)dicContact.Get(accSaleInvoice.CustomerId);
            // Unlike the purchase version, the dealership comes from the invoice's CompanyId
            // rather than from the line.
            DOContactBase dealership = this.BRCompany.SelectDealership(accSaleInvoice.CompanyId);
            DOVehicle vehicle = (DOVehicle)dicVehicle.Get(accSaleInvoiceItem.VehicleId);
            DOPart part = (DOPart)dicPart.Get(accSaleInvoiceItem.PartId);

            DOAccExportItem accExport = CreateAccExportItem(AccExportItemType.Sale, AccExportItemDirection.Credit, AccExportCategory.RevenueGeneric, DataObjectType.AccSaleInvoiceItem, accSaleInvoiceItem.Id);

            accExport.ItemDate = accSaleInvoice.InvoiceDate;
            accExport.ItemTaxStatusEnum = accSaleInvoiceItem.UnitTaxStatusEnum;
            accExport.ItemTaxStatus = this.BREnvironment.SelectTaxStatus(accSaleInvoiceItem.UnitTaxStatusEnum);
            accExport.ItemTaxRate = accSaleInvoiceItem.UnitTaxRate;
            // Same quantity scaling as for purchase lines: unit amount and unit tax are each
            // multiplied by UnitQty.
            accExport.ItemAmount = accSaleInvoiceItem.UnitAmount * accSaleInvoiceItem.UnitQty;
            accExport.ItemTaxAmount = accSaleInvoiceItem.UnitTaxAmount * accSaleInvoiceItem.UnitQty;
            accExport.Party = contact;
            accExport.PartyId = contact != null ? contact.Id : Guid.Empty;
            accExport.PartyName = contact != null ? contact.Caption : string.Empty;
            accExport.PartyReference = contact != null ? contact.Reference : string.Empty;
            accExport.Dealership = dealership;
            accExport.DealershipId = dealership != null ? dealership.Id : Guid.Empty;
            accExport.Vehicle = vehicle;
            accExport.VehicleId = vehicle != null ? vehicle.Id : Guid.Empty;

            accExport.Name = part != null ? part.Caption : string.Empty;
            accExport.Reference = accSaleInvoice.Reference;
            accExport.Comment = accSaleInvoice.Comment;
            accExport.Description = accSaleInvoiceItem.Description;

            // A non-unit quantity is appended to the description, with a space first only when the
            // description is not empty.
            if (accSaleInvoiceItem.UnitQty != 1)
            {
                if (accExport.Description.Length > 0)
                {
                    accExport.Description += LibText.Space;
                }
                accExport.Description += string.Format(LibText.QTYMultiplier_p0, accSaleInvoiceItem.UnitQty);
            }

            accExport.DueDate = AdjustDueDate(accExport, accSaleInvoice.InvoiceDate);

            // Deactivated when the revenue account code is missing or both amounts are zero;
            // otherwise the code is stored as AccountName.
            if (accountName == null || (accExport.ItemAmount == 0 && accExport.ItemTaxAmount == 0))
            {
                accExport.Active = false;
            }
            else
            {
                accExport.AccountName = accountName;
            }

            // All lines of one sale invoice share that invoice's id as GroupId.
            accExport.GroupId = accSaleInvoiceItem.AccSaleInvoiceId;

            return accExport;
        }
    }
}
