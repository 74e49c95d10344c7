/*
 * Turns vehicle expenses and sale vehicles into accounting export items, each tied to an account
 * code drawn from lookup configuration. BuildAccExportCategoryAccountCodeConfig builds the
 * key-to-code list that GetAccountCode, GetCategoryAccountCode and both item builders read. The
 * builders copy dates, tax, amounts, party, dealership and vehicle from the source records, and
 * they set GroupId so related items can be exported together. An item with no account code or with
 * zero amounts is still returned, but it is marked inactive. ApplyAuctionTaxStatus separately
 * rewrites an item's tax status and amounts when an extension marks it as an auction.
 */
using GarveRo.Core.BusinessRules;
using GarveRo.Core.DataObjects;
using Welvorio.Utilities.Common;
using System;
using System.Collections.Generic;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.Package.Core.BusinessRules
{
    public partial class BRAccounting : BRBase
    {
        /// <summary>
        /// Converts an item's auction tax status to a regular one when the extension key is the
        /// auction code for either vehicle expenses or sale vehicles: AuctionIn becomes Zero and
        /// AuctionOut becomes OneOverElevenVAT. Any other key or status leaves the item untouched.
        /// A null item is ignored, but extenSpec must not be null.
        /// </summary>
        private void ApplyAuctionTaxStatus(DOAccExportItem item, DOExtenSpec extenSpec)
        {
            if (item != null)
            {
                var targetTaxStatus = TaxStatusEnum.None;

                // The key is compared as an int so that members of two different extension-key
                // enums can share one switch.
                switch ((int)extenSpec.ExtenKey)
                {
                    case (int)DOVehicleExpExtenKeys.CodeAuction:
                    case (int)DOSaleVehicleExtenKeys.CodeAuction:
                        if (item.ItemTaxStatusEnum == TaxStatusEnum.AuctionIn)
                            targetTaxStatus = TaxStatusEnum.Zero;
                        else if (item.ItemTaxStatusEnum == TaxStatusEnum.AuctionOut)
                            targetTaxStatus = TaxStatusEnum.OneOverElevenVAT;

                        break;
                }

                // None marks "no change", so the amounts are recalculated only when a conversion
                // applies.
                if (targetTaxStatus != TaxStatusEnum.None)
                {
                    decimal amount;
                    decimal taxAmount;

                    // The conversion reads the old status and amounts, so the item fields are
                    // overwritten only after it returns; the amounts then match the status they
                    // carry.
                    this.BREnvironment.CalculateCurrencyTax(item.ItemTaxStatusEnum, item.ItemAmount, item.ItemTaxAmount, targetTaxStatus, out amount, out taxAmount);

                    item.ItemAmount = amount;
                    item.ItemTaxAmount = taxAmount;
                    item.ItemTaxStatusEnum = targetTaxStatus;
                    // Keeps the looked-up status object in step with the new enum value.
                    item.ItemTaxStatus = this.BREnvironment.SelectTaxStatus(item.ItemTaxStatusEnum);
                }
            }
        }

        /// <summary>
        /// Builds the account code list used by every lookup in this class. Active
        /// AccExportCategory lookups are keyed by their Code, which GetAccountCode and
        /// GetCategoryAccountCode build from an AccExportCategory int value. Internal categories
        /// are keyed by their Id string, and their code comes from CustomField1.
        /// </summary>
        public SortedList<string, string> BuildAccExportCategoryAccountCodeConfig()
        {
            var codeConfig = new SortedList<string, string>();

            var lookups = this.BREnvironment.SelectLookupExternalCollectionAdmin(VehicleClass.None, LookupExternalCollection.AccExportCategory);

            foreach (DOLookupExternal lookup in lookups)
            {
                if (lookup.AccExportActive)
                {
                    // SortedList.Add throws on a duplicate key, so two active lookups with the
                    // same Code make the whole build throw.
                    codeConfig.Add(lookup.Code, lookup.CustomField1);
                }
            }

            // Internal categories are added only when an active BuyOthers code exists;
            // GetAccountCode uses that code as the fallback for a category expense whose own code
            // is empty.
            if (codeConfig.ContainsKey(((int)AccExportCategory.BuyOthers).ToString()))
            {
                // The Guid.Empty key holds an empty code. A category expense with that category id
                // is therefore found but treated as unset, and it resolves to the BuyOthers code.
                codeConfig.Add(Guid.Empty.ToString(), string.Empty);

                var internalLookups = this.BREnvironment.SelectLookupExternalCollectionAdmin(VehicleClass.Unknown, LookupExternalCollection.AccExportCategoryInternal);

                foreach (DOLookupExternal internalLookup in internalLookups)
                {
                    if (internalLookup.AccExportActive)
                    {
                        // Keyed by Id rather than Code, because GetAccountCode looks up the
                        // expense's CategoryId string.
                        codeConfig.Add(internalLookup.Id.ToString(), internalLookup.CustomField1);
                    }
                }
            }

            return codeConfig;
        }

        /// <summary>
        /// Resolves the account code for one expense. Category expenses look up their own category
        /// id, and every other listed type maps to a fixed AccExportCategory keyed by its int value
        /// as a string. A null result means no code applies, and CreateVehicleExpExportItem then
        /// deactivates the item.
        /// </summary>
        public string GetAccountCode(SortedList<string, string> codeConfig, DOVehicleExp vehicleExp)
        {
            if (vehicleExp.ExpenseType == VehicleExpenseType.Category)
            {
                string categoryId = vehicleExp.CategoryId.ToString();

                // A category missing from the list returns null with no fallback; only a key that
                // is present with an empty code falls back. For example, an id present with "" and
                // a BuyOthers code "5000" gives "5000", while an absent id gives null.
                if (codeConfig.ContainsKey(categoryId))
                {
                    var accountCode = codeConfig[categoryId];

                    if (!string.IsNullOrEmpty(accountCode))
                    {
                        return accountCode;
                    }
                    if (codeConfig.ContainsKey(((int)AccExportCategory.BuyOthers).ToString()))
                    {
                        return codeConfig[((int)AccExportCategory.BuyOthers).ToString()];
                    }
                }

                return null;
            }

            // Expense types without a case below leave categoryKey null and so return null.
            string categoryKey = null;

            switch (vehicleExp.ExpenseType)
            {
                // None shares the BuyOthers bucket, which is also the fallback for category
                // expenses.
                case VehicleExpenseType.None:
                    categoryKey = ((int)AccExportCategory.BuyOthers).ToString();

                    break;

                case VehicleExpenseType.Message:
                    categoryKey = ((int)AccExportCategory.BuyMessage).ToString();

                    break;

                case VehicleExpenseType.Cost:
                    categoryKey = ((int)AccExportCategory.BuyCost).ToString();

                    break;

                case VehicleExpenseType.Repair:
                    categoryKey = ((int)AccExportCategory.BuyRepair).ToString();

                    break;

                case VehicleExpenseType.OriginalPurchase:
                    categoryKey = ((int)AccExportCategory.BuyPurchase).ToString();

                    break;

                case VehicleExpenseType.Freight:
                    categoryKey = ((int)AccExportCategory.BuyTransport).ToString();

                    break;

                case VehicleExpenseType.PurchaseOthers:
                    categoryKey = ((int)AccExportCategory.BuyPurchaseOthers).ToString();

                    break;


                // From Maintenance on, expense types map to Deal categories rather than Buy ones.
                case VehicleExpenseType.Maintenance:
                    categoryKey = ((int)AccExportCategory.DealMaintenance).ToString();

                    break;
                case VehicleExpenseType.Finance:
                    categoryKey = ((int)AccExportCategory.DealFinance).ToString();

                    break;
                case VehicleExpenseType.Prepare:
                    categoryKey = ((int)AccExportCategory.DealPrepare).ToString();

                    break;
                case VehicleExpenseType.Warranty:
                    categoryKey = ((int)AccExportCategory.DealWarranty).ToString();

                    break;
                case VehicleExpenseType.Storage:
                    categoryKey = ((int)AccExportCategory.DealStorage).ToString();

                    break;
                case VehicleExpenseType.SaleOthers:
                    categoryKey = ((int)AccExportCategory.DealOthers).ToString();

                    break;

            }

            // The code returned may be an empty string when the lookup's CustomField1 is empty;
            // only a missing key yields null.
            if (categoryKey != null && codeConfig.ContainsKey(categoryKey))
            {
                return codeConfig[categoryKey];
            }

            return null;
        }

        /// <summary>
        /// Looks up a fixed category by its int value as a string. It returns null when the
        /// category is not configured, or an empty string when it is configured without a code;
        /// callers test only for null.
        /// </summary>
        private string GetCategoryAccountCode(SortedList<string, string> codeConfig, AccExportCategory category)
        {
            string categoryKey = ((int)category).ToString();

            if (categoryKey != null && codeConfig.ContainsKey(categoryKey))
            {
                return codeConfig[categoryKey];
            }

            return null;
        }

        /// <summary>
        /// Builds the single export item for one vehicle expense, returning it even when inactive.
        /// The vehicle and supplier are looked up by id in the given collections and may be absent,
        /// in which case the party and caption fields are left empty. Part allocation rules, the
        /// account code and zero amounts can each deactivate the item, and invoice origin or split
        /// mode decides GroupId.
        /// </summary>
        private DOAccExportItem CreateVehicleExpExportItem(DOVehicleExp vehicleExp, DOConfigContainer config, SortedList<string, string> codeConfig, DOBaseCollection contacts, DOBaseCollection vehicles, DOBaseCollection purchaseInvoiceItems)
        {
            string accountCode = GetAccountCode(codeConfig, vehicleExp);

            var vehicle = (DOVehicle)vehicles.Get(vehicleExp.VehicleId);
            var supplier = (DOContactBase)contacts.Get(vehicleExp.SupplierId);
            var dealership = this.BRCompany.SelectDealership(vehicleExp.DealershipId);

            // Every expense item starts as a Trade item under BuyOthers, whatever code was
            // resolved above; the resolved code reaches the item only through AccountName.
            var item = CreateAccExportItem(AccExportItemType.Trade, AccExportCategory.BuyOthers, DataObjectType.OwnerVehicleExp, vehicleExp.Id);

            // Part-linked expenses follow the allocation mode. Under ExpensesSplit the item stays
            // active only when the part belongs to another dealership, and that dealership becomes
            // the party. Under Transfers the item is always deactivated, and other modes leave it
            // alone.
            if (vehicleExp.PartId != Guid.Empty && config.AccPartAllocationTransactions != PartAllocationTransactions.None)
            {
                if (config.AccPartAllocationTransactions == PartAllocationTransactions.ExpensesSplit)
                {
                    var part = this.BRPart.SelectPart(vehicleExp.PartId);

                    // A part that cannot be found, or that belongs to the expense's own
                    // dealership, is not exported.
                    if (part != null && part.DealershipId != vehicleExp.DealershipId)
                    {
                        supplier = this.BRCompany.SelectDealership(part.DealershipId);
                    }
                    else
                    {
                        item.Active = false;
                    }
                }
                else if (config.AccPartAllocationTransactions == PartAllocationTransactions.Transfers)
                {
                    item.Active = false;
                }
            }

            // The item date drops the time part of the expense date.
            item.ItemDate = vehicleExp.ExpenseDate.Date;
            item.ItemTaxStatusEnum = vehicleExp.ExpenseTaxStatusEnum;
            item.ItemTaxStatus = this.BREnvironment.SelectTaxStatus(item.ItemTaxStatusEnum);
            item.ItemTaxRate = vehicleExp.ExpenseTaxRate;
            item.ItemAmount = vehicleExp.BaseAmount;
            item.ItemTaxAmount = vehicleExp.BaseTaxAmount;
            item.Party = supplier;
            // PartyId follows Party, so it names the other dealership when Party was replaced
            // above.
            item.PartyId = supplier != null ? supplier.Id : vehicleExp.SupplierId;
            item.PartyName = supplier != null ? supplier.Caption : string.Empty;
            item.PartyReference = supplier != null ? supplier.Reference : string.Empty;
            item.Dealership = dealership;
            item.DealershipId = dealership != null ? dealership.Id : Guid.Empty;
            item.Vehicle = vehicle;
            item.VehicleId = vehicleExp.VehicleId;
            item.Name = this.BREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleExpenseType, (int)vehicleExp.ExpenseType).Name;
            item.Reference = vehicleExp.Reference;
            // The expense's own description is used first, and an empty one falls back to the
            // expense type name. The vehicle caption is empty when the vehicle is not in the
            // collection.
            item.Description = string.Format(rm.StringResource.yC(), vehicleExp.Description.Length > 0 ? vehicleExp.Description : item.Name, vehicle != null ? vehicle.ExportCaption : string.Empty);
            // The due date starts from the expense date and is passed through AdjustDueDate
            // together with the filled item.
            item.DueDate = AdjustDueDate(item, vehicleExp.ExpenseDate.Date);

            // This check only ever clears Active, so an item deactivated by the part rules stays
            // inactive even with a valid code. An item counts as zero only when both the base
            // amount and the base tax are zero.
            if (accountCode == null || (vehicleExp.BaseAmount == decimal.Zero && vehicleExp.BaseTaxAmount == decimal.Zero))
            {
                item.Active = false;
            }
            else
            {
                item.AccountName = accountCode;
            }

            DOAccPurchaseInvoiceItem invoiceItem = null;

            // Both invoice origins use the same search: the first non-empty purchase invoice item
            // with the same OriginId.
            if (vehicleExp.OriginType == DataObjectType.OwnerNewPurchaseInvoice)
            {
                invoiceItem = purchaseInvoiceItems.GetFirstItem<DOAccPurchaseInvoiceItem>(candidate => (!candidate.IsEmpty && candidate.OriginId == vehicleExp.OriginId));
            }
            else if (vehicleExp.OriginType == DataObjectType.OwnerTradePurchaseInvoice)
            {
                invoiceItem = purchaseInvoiceItems.GetFirstItem<DOAccPurchaseInvoiceItem>(candidate => (!candidate.IsEmpty && candidate.OriginId == vehicleExp.OriginId));
            }

            if (invoiceItem != null)
            {
                // Expenses that came from a purchase invoice are grouped under that invoice;
                // otherwise, in Units split mode, they are grouped per vehicle.
                item.GroupId = invoiceItem.AccPurchaseInvoiceId;
            }
            else if (config.AccPurchaseInvoicesSplitMode == PurchaseInvoicesSplitMode.Units)
            {
                // GroupId set to the vehicle id puts all of that vehicle's uninvoiced expenses in
                // one group.
                item.GroupId = vehicleExp.VehicleId;

                if (vehicle != null && vehicle.ExportCaptionShort.Length > 0)
                {
                    // For example, reference "R1" with short caption "C1" gives "R1, C1", and an
                    // empty reference gives just "C1".
                    if (item.Reference.Length > 0)
                    {
                        item.Reference += ", ";
                    }

                    item.Reference += vehicle.ExportCaptionShort;
                }
            }

            return item;
        }

        /// <summary>
        /// Builds the export items for one sale vehicle: three for a Trade (price, fee1,
        /// writeback), two for a Matched (sale price, writeback) and none for any other type.
        /// Inactive items are still returned. The sale must be present in sales, because it is
        /// dereferenced directly.
        /// </summary>
        private DOBaseCollection CreateSaleVehicleExportItems(DOSaleVehicle saleVehicle, DOConfigContainer config, SortedList<string, string> codeConfig, DOBaseCollection contacts, DOBaseCollection vehicles, DOBaseCollection sales)
        {
            var sale = (DOSale)sales.Get(saleVehicle.SaleId);
            // Vehicle and VehicleId on every item point to the sale's primary sale vehicle, while
            // the descriptions use this sale vehicle's own vehicle, looked up below.
            var primaryVehicle = sale.PrimarySaleVehicle;
            var customer = sale.PrimaryCustomer;
            var vehicle = (DOVehicle)vehicles.Get(saleVehicle.VehicleId);
            // The dealership comes from the sale's CompanyId.
            var dealership = this.BRCompany.SelectDealership(sale.CompanyId);

            var items = new DOBaseCollection();

            if (saleVehicle.SaleVehicleType == SaleVehicleType.Trade)
            {
                var tradeAccount = GetCategoryAccountCode(codeConfig, AccExportCategory.SellTrade);
                var fee1Account = GetCategoryAccountCode(codeConfig, AccExportCategory.SellFee1);
                var writebackAccount = GetCategoryAccountCode(codeConfig, AccExportCategory.SellWriteback);

                // Trade sale items start as Trade, while the Matched items below start as
                // TradeCredits.
                var tradeItem = CreateAccExportItem(AccExportItemType.Trade, AccExportCategory.SellTrade, DataObjectType.DealSaleVehicle, saleVehicle.Id);
                tradeItem.ItemDate = sale.EffectiveAccountingDate.Date;
                tradeItem.ItemTaxStatusEnum = saleVehicle.SalePriceTaxStatusEnum;
                tradeItem.ItemTaxStatus = this.BREnvironment.SelectTaxStatus(tradeItem.ItemTaxStatusEnum);
                tradeItem.ItemTaxRate = saleVehicle.SalePriceTaxRate;
                tradeItem.ItemAmount = saleVehicle.SalePriceAmount;
                tradeItem.ItemTaxAmount = saleVehicle.SalePriceTaxAmount;

                // When fee1 has its own account, its amount is converted to the sale price's tax
                // status and subtracted, so the fee appears only on the fee1 item. For example, a
                // price of 10,000 and a converted fee of 500 leave 9,500.
                if (fee1Account != null)
                {
                    decimal fee1Amount, fee1TaxAmount;

                    this.BREnvironment.CalculateCurrencyTax(saleVehicle.Fee1TaxStatusEnum, saleVehicle.Fee1Amount, saleVehicle.Fee1TaxAmount, saleVehicle.SalePriceTaxStatusEnum, out fee1Amount, out fee1TaxAmount);

                    tradeItem.ItemAmount -= fee1Amount;
                    tradeItem.ItemTaxAmount -= fee1TaxAmount;
                }

                tradeItem.Party = customer;
                tradeItem.PartyId = customer != null ? customer.Id : Guid.Empty;
                tradeItem.PartyName = customer != null ? customer.Caption : string.Empty;
                tradeItem.PartyReference = customer != null ? customer.Reference : string.Empty;
                tradeItem.Dealership = dealership;
                tradeItem.DealershipId = dealership != null ? dealership.Id : Guid.Empty;
                tradeItem.Vehicle = primaryVehicle;
                tradeItem.VehicleId = primaryVehicle != null ? primaryVehicle.VehicleId : Guid.Empty;
                tradeItem.Sale = sale;
                tradeItem.SaleId = sale.SaleId;
                tradeItem.Name = rm.StringResource.adE();
                tradeItem.Reference = sale != null ? sale.ExportCaption : string.Empty;
                tradeItem.Description = string.Format(rm.StringResource.yC(), tradeItem.Name, vehicle != null ? vehicle.ExportCaption : string.Empty);
                tradeItem.DueDate = AdjustDueDate(tradeItem, sale.SettleDate.Date);

                // The zero test uses the original sale price, not the net amount left after the
                // fee was subtracted.
                if (tradeAccount == null || (saleVehicle.SalePriceAmount == decimal.Zero && saleVehicle.SalePriceTaxAmount == decimal.Zero))
                {
                    tradeItem.Active = false;
                }
                else
                {
                    tradeItem.AccountName = tradeAccount;
                }
                
                // In DebitCreditNotes mode the trade item becomes a credit with its signs flipped.
                // This runs after the account check, so Active is unaffected.
                if (config.AccVehicleTradeExportMode == VehicleTradeExportMode.DebitCreditNotes)
                {
                    tradeItem.ItemType = AccExportItemType.TradeCredits;
                    tradeItem.ItemAmount = -tradeItem.ItemAmount;
                    tradeItem.ItemTaxAmount = -tradeItem.ItemTaxAmount;
                }

                items.Add(tradeItem);

                // The fee1 item keeps its raw fee amounts and is never flipped by the trade export
                // mode.
                var fee1Item = CreateAccExportItem(AccExportItemType.Trade, AccExportCategory.SellFee1, DataObjectType.DealSaleVehicle, saleVehicle.Id);
                fee1Item.ItemDate = sale.EffectiveAccountingDate.Date;
                fee1Item.ItemTaxStatusEnum = saleVehicle.Fee1TaxStatusEnum;
                fee1Item.ItemTaxStatus = this.BREnvironment.SelectTaxStatus(fee1Item.ItemTaxStatusEnum);
                fee1Item.ItemTaxRate = saleVehicle.Fee1TaxRate;
                fee1Item.ItemAmount = saleVehicle.Fee1Amount;
                fee1Item.ItemTaxAmount = saleVehicle.Fee1TaxAmount;

                // A non-blank Name gets a new contact that carries it as both name and reference.
                // PartyId is left empty rather than taken from that contact.
                if (saleVehicle.Name.Trim().Length > 0)
                {
                    var contact = new DOContact { Name = saleVehicle.Name, Reference = saleVehicle.Name };

                    fee1Item.Party = contact;
                    fee1Item.PartyId = Guid.Empty;
                    fee1Item.PartyName = contact != null ? contact.Caption : string.Empty;
                    fee1Item.PartyReference = contact != null ? contact.Reference : string.Empty;
                }
                else
                {
                    fee1Item.Party = null;
                    fee1Item.PartyId = Guid.Empty;
                    fee1Item.PartyName = string.Empty;
                    fee1Item.PartyReference = string.Empty;
                }

                fee1Item.Dealership = dealership;
                fee1Item.DealershipId = dealership != null ? dealership.Id : Guid.Empty;
                fee1Item.Vehicle = primaryVehicle;
                fee1Item.VehicleId = primaryVehicle != null ? primaryVehicle.VehicleId : Guid.Empty;
                fee1Item.Sale = sale;
                fee1Item.SaleId = sale.SaleId;
                fee1Item.Name = rm.StringResource.ade();
                fee1Item.Reference = sale != null ? sale.ExportCaption : string.Empty;
                fee1Item.Description = string.Format(rm.StringResource.yC(), fee1Item.Name, vehicle != null ? vehicle.ExportCaption : string.Empty);
                fee1Item.DueDate = AdjustDueDate(fee1Item, sale.SettleDate.Date);

                if (fee1Account == null || (saleVehicle.Fee1Amount == decimal.Zero && saleVehicle.Fee1TaxAmount == decimal.Zero))
                {
                    fee1Item.Active = false;
                }
                else
                {
                    fee1Item.AccountName = fee1Account;
                }

                items.Add(fee1Item);

                var writebackItem = CreateAccExportItem(AccExportItemType.Trade, AccExportCategory.SellWriteback, DataObjectType.DealSaleVehicle, saleVehicle.Id);
                writebackItem.ItemDate = sale.EffectiveAccountingDate.Date;
                writebackItem.ItemTaxStatusEnum = saleVehicle.WritebackTaxStatusEnum;
                writebackItem.ItemTaxStatus = this.BREnvironment.SelectTaxStatus(writebackItem.ItemTaxStatusEnum);
                writebackItem.ItemTaxRate = saleVehicle.WritebackTaxRate;
                // The writeback is stored negated. In DebitCreditNotes mode below it is negated
                // again, so a writeback of 200 becomes -200 and then 200 as a credit.
                writebackItem.ItemAmount = -saleVehicle.WritebackAmount;
                writebackItem.ItemTaxAmount = -saleVehicle.WritebackTaxAmount;
                writebackItem.Party = customer;
                writebackItem.PartyId = customer != null ? customer.Id : Guid.Empty;
                writebackItem.PartyName = customer != null ? customer.Caption : string.Empty;
                writebackItem.PartyReference = customer != null ? customer.Reference : string.Empty;
                writebackItem.Dealership = dealership;
                writebackItem.DealershipId = dealership != null ? dealership.Id : Guid.Empty;
                writebackItem.Vehicle = primaryVehicle;
                writebackItem.VehicleId = primaryVehicle != null ? primaryVehicle.VehicleId : Guid.Empty;
                writebackItem.Sale = sale;
                writebackItem.SaleId = sale.SaleId;
                writebackItem.Name = rm.StringResource.adF();
                writebackItem.Reference = sale != null ? sale.ExportCaption : string.Empty;
                writebackItem.Description = string.Format(rm.StringResource.yC(), writebackItem.Name, vehicle != null ? vehicle.ExportCaption : string.Empty);
                writebackItem.DueDate = AdjustDueDate(writebackItem, sale.SettleDate.Date);

                if (writebackAccount == null || (saleVehicle.WritebackAmount == decimal.Zero && saleVehicle.WritebackTaxAmount == decimal.Zero))
                {
                    writebackItem.Active = false;
                }
                else
                {
                    writebackItem.AccountName = writebackAccount;
                }
                
                if (config.AccVehicleTradeExportMode == VehicleTradeExportMode.DebitCreditNotes)
                {
                    writebackItem.ItemType = AccExportItemType.TradeCredits;
                    writebackItem.ItemAmount = -writebackItem.ItemAmount;
                    writebackItem.ItemTaxAmount = -writebackItem.ItemTaxAmount;
                }

                items.Add(writebackItem);
            }
            else if (saleVehicle.SaleVehicleType == SaleVehicleType.Matched)
            {
                var saleAccount = GetCategoryAccountCode(codeConfig, AccExportCategory.BuySale);
                var writebackAccount = GetCategoryAccountCode(codeConfig, AccExportCategory.BuyWriteback);

                // Matched sale vehicles produce credit items directly, with no fee1 item and no
                // dependence on the trade export mode.
                var saleItem = CreateAccExportItem(AccExportItemType.TradeCredits, AccExportCategory.BuySale, DataObjectType.DealSaleVehicle, saleVehicle.Id);
                saleItem.ItemDate = sale.EffectiveAccountingDate.Date;
                saleItem.ItemTaxStatusEnum = saleVehicle.SalePriceTaxStatusEnum;
                saleItem.ItemTaxStatus = this.BREnvironment.SelectTaxStatus(saleItem.ItemTaxStatusEnum);
                saleItem.ItemTaxRate = saleVehicle.SalePriceTaxRate;
                saleItem.ItemAmount = saleVehicle.SalePriceAmount;
                saleItem.ItemTaxAmount = saleVehicle.SalePriceTaxAmount;
                saleItem.Party = customer;
                saleItem.PartyId = customer != null ? customer.Id : Guid.Empty;
                saleItem.PartyName = customer != null ? customer.Caption : string.Empty;
                saleItem.PartyReference = customer != null ? customer.Reference : string.Empty;
                saleItem.Dealership = dealership;
                saleItem.DealershipId = dealership != null ? dealership.Id : Guid.Empty;
                saleItem.Vehicle = primaryVehicle;
                saleItem.VehicleId = primaryVehicle != null ? primaryVehicle.VehicleId : Guid.Empty;
                saleItem.Sale = sale;
                saleItem.SaleId = sale.SaleId;
                saleItem.Name = rm.StringResource.adf();
                saleItem.Reference = sale != null ? sale.ExportCaption : string.Empty;
                saleItem.Description = string.Format(rm.StringResource.yC(), saleItem.Name, vehicle != null ? vehicle.ExportCaption : string.Empty);
                saleItem.DueDate = AdjustDueDate(saleItem, sale.SettleDate.Date);

                if (saleAccount == null || (saleVehicle.SalePriceAmount == decimal.Zero && saleVehicle.SalePriceTaxAmount == decimal.Zero))
                {
                    saleItem.Active = false;
                }
                else
                {
                    saleItem.AccountName = saleAccount;
                }

                items.Add(saleItem);

                var writebackItem = CreateAccExportItem(AccExportItemType.TradeCredits, AccExportCategory.BuyWriteback, DataObjectType.DealSaleVehicle, saleVehicle.Id);
                writebackItem.ItemDate = sale.EffectiveAccountingDate.Date;
                writebackItem.ItemTaxStatusEnum = saleVehicle.WritebackTaxStatusEnum;
                writebackItem.ItemTaxStatus = this.BREnvironment.SelectTaxStatus(writebackItem.ItemTaxStatusEnum);
                writebackItem.ItemTaxRate = saleVehicle.WritebackTaxRate;
                // Negated as in the trade branch, but with no later flip it stays negative.
                writebackItem.ItemAmount = -saleVehicle.WritebackAmount;
                writebackItem.ItemTaxAmount = -saleVehicle.WritebackTaxAmount;
                writebackItem.Party = customer;
                writebackItem.PartyId = customer != null ? customer.Id : Guid.Empty;
                writebackItem.PartyName = customer != null ? customer.Caption : string.Empty;
                writebackItem.PartyReference = customer != null ? customer.Reference : string.Empty;
                writebackItem.Dealership = dealership;
                writebackItem.DealershipId = dealership != null ? dealership.Id : Guid.Empty;
                writebackItem.Vehicle = primaryVehicle;
                writebackItem.VehicleId = primaryVehicle != null ? primaryVehicle.VehicleId : Guid.Empty;
                writebackItem.Sale = sale;
                writebackItem.SaleId = sale.SaleId;
                writebackItem.Name = rm.StringResource.adG();
                writebackItem.Reference = sale != null ? sale.ExportCaption : string.Empty;
                writebackItem.Description = string.Format(rm.StringResource.yC(), writebackItem.Name, vehicle != null ? vehicle.ExportCaption : string.Empty);
                writebackItem.DueDate = AdjustDueDate(writebackItem, sale.SettleDate.Date);

                if (writebackAccount == null || (saleVehicle.WritebackAmount == decimal.Zero && saleVehicle.WritebackTaxAmount == decimal.Zero))
                {
                    writebackItem.Active = false;
                }
                else
                {
                    writebackItem.AccountName = writebackAccount;
                }

                items.Add(writebackItem);
            }

            // Every item of this sale vehicle, active or not, is grouped under the sale id, so the
            // items of all vehicles in one sale share a group.
            if (saleVehicle != null)
            {
                foreach (DOAccExportItem exportItem in items)
                {
                    exportItem.GroupId = saleVehicle.SaleId;
                }
            }

            return items;
        }
    }
}
