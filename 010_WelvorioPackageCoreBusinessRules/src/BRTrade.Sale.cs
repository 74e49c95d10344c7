/*
 * Turns catalogue products into sale product lines and fills in sale product search results.
 * CreateSaleProduct copies the product's identity fields, then builds three price blocks in the
 * same way: purchase, sale and sale commission. Each block takes currency and tax status from the
 * product when it has an id and from the general config otherwise, picks a tax rate, and then
 * calls CalculateTax. Workflow status, PopulateSaleProduct and the sale link come last.
 */
using System;
using GarveRo.Core.Common;
using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.DataObjects;
using GarveRo.Core.DataAccess;
using GarveRo.Core.BusinessRules;
using Welvorio.Package.Core.DataAccess;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.Package.Core.BusinessRules
{
  public partial class BRTrade : BRBase
  {
    #region Methods

    public DOSaleProduct CreateSaleProduct(DOSale sale, Guid productId)
    {
      // Loads the product by id and passes the result straight to the object overload.
      DOProduct product = this.SelectProduct(productId);
      return this.CreateSaleProduct(sale, product);
    }

    public DOSaleProduct CreateSaleProduct(DOSale sale, DOProduct product)
    {
      DOSaleProduct result = new DOSaleProduct();

      // Get config
      DOConfigGeneral configGeneral = this.GeneralRules().SelectConfigGeneral();

      result.SaleId = sale.SaleId;
      result.Part = product.Part;
      result.PartId = product.PartId;
      result.PartQty = product.PartQty;
      result.Supplier = product.PrefSupplier;
      result.SupplierId = product.PrefSupplierId;
      result.Category = product.Category;
      result.CategoryId = product.CategoryId;
      result.Product = product;
      result.ProductId = product.ProductId;
      result.ProductClass = product.ProductClass;
      result.ProductSubClass = product.ProductSubClass;
      result.ProductVariant = product.ProductVariant;
      result.PeriodCount = product.PeriodCount;
      result.PeriodEnum = product.PeriodEnum;
      result.ExcessAmount = product.ExcessAmount;
      // Benefit and the joint flag always start at zero and false, whatever the product holds.
      result.BenefitAmount = 0;
      result.IsJoint = false;
      // Only a non-blank quote reference is copied into the contract reference.
      if (!String.IsNullOrWhiteSpace(product.QuoteReference))
      {
        result.InsContractRef = product.QuoteReference;
      }

      // A product with an empty id takes the config's base currency and base tax status for its
      // purchase block.
      if (product.Id != Guid.Empty)
      {
        result.PurCurrencyId = product.PurCurrencyId;
        result.PurTaxStatusEnum = product.PurTaxStatusEnum;
      }
      else
      {
        result.PurCurrencyId = configGeneral.BaseCurrencyId;
        result.PurTaxStatusEnum = configGeneral.BaseTaxStatus.TaxStatusEnum;
      }
      // For barter tax statuses on ProductClass.No, the product's tax amount is copied in before
      // CalculateTax, which receives it as its last argument. Non-barter statuses always use the
      // base rate.
      if (result.PurTaxStatusEnum == TaxStatusEnum.BarterInc || result.PurTaxStatusEnum == TaxStatusEnum.BarterExc)
      {
        // Part or Service
        if (result.ProductClass == ProductClass.No)
        {
          result.PurTaxRate = configGeneral.BaseTaxRate;
          result.PurTaxAmount = product.PurTaxAmount;
        }
        // Vehicle Or Finance
        else
        {
          result.PurTaxRate = product.PurTaxAmount;
        }
      }
      else
      {
        result.PurTaxRate = configGeneral.BaseTaxRate;
      }
      // Rate and amount both start from the product's purchase amount, and tax is then calculated
      // from that amount.
      result.PurRate = product.PurAmount;
      result.PurAmount = product.PurAmount;
      result.PurTaxAmount = GeneralRules().CalculateTax(result.PurTaxStatusEnum, result.PurAmount, result.PurTaxRate, result.PurTaxAmount);

      if (product.Id != Guid.Empty)
      {
        result.SaleCurrencyId = product.SaleCurrencyId;
        result.SaleTaxStatusEnum = product.SaleTaxStatusEnum;
      }
      else
      {
        result.SaleCurrencyId = configGeneral.BaseCurrencyId;
        result.SaleTaxStatusEnum = configGeneral.BaseTaxStatus.TaxStatusEnum;
      }
      // Same selection as the purchase block, applied to the sale price fields.
      if (result.SaleTaxStatusEnum == TaxStatusEnum.BarterInc || result.SaleTaxStatusEnum == TaxStatusEnum.BarterExc)
      {
        // Part or Service
        if (result.ProductClass == ProductClass.No)
        {
          result.SaleTaxRate = configGeneral.BaseTaxRate;
          result.SaleTaxAmount = product.SaleTaxAmount;
        }
        // Vehicle Or Finance
        else
        {
          result.SaleTaxRate = product.SaleTaxAmount;
        }
      }
      else
      {
        result.SaleTaxRate = configGeneral.BaseTaxRate;
      }
      result.SaleRate = product.SaleAmount;
      result.SaleAmount = product.SaleAmount;

      result.SaleTaxAmount = GeneralRules().CalculateTax(result.SaleTaxStatusEnum, result.SaleAmount, result.SaleTaxRate, result.SaleTaxAmount);

      if (product.Id != Guid.Empty)
      {
        result.SaleComCurrencyId = product.SaleCurrencyId;
        result.SaleComTaxStatusEnum = product.SaleComTaxStatusEnum;
      }
      else
      {
        result.SaleComCurrencyId = configGeneral.BaseCurrencyId;
        result.SaleComTaxStatusEnum = configGeneral.BaseTaxStatus.TaxStatusEnum;
      }
      // Same selection again, applied to the sale commission fields.
      if (result.SaleComTaxStatusEnum == TaxStatusEnum.BarterInc || result.SaleComTaxStatusEnum == TaxStatusEnum.BarterExc)
      {
        // Part or Service
        if (result.ProductClass == ProductClass.No)
        {
          result.SaleComTaxRate = configGeneral.BaseTaxRate;
          result.SaleComTaxAmount = product.SaleComTaxAmount;
        }
        // Vehicle Or Finance
        else
        {
          result.SaleComTaxRate = product.SaleComTaxAmount;
        }
      }
      else
      {
        result.SaleComTaxRate = configGeneral.BaseTaxRate;
      }
      result.SaleComRate = product.SaleComAmount;
      result.SaleComAmount = product.SaleComAmount;
      result.SaleComTaxAmount = GeneralRules().CalculateTax(result.SaleComTaxStatusEnum, result.SaleComAmount, result.SaleComTaxRate, result.SaleComTaxAmount);

      result.Reference = product.Reference;
      result.Description = product.Description;

      // Workflow?
      if (IsWorkflowEnabled(result) == true)
      {
        result.WorkflowStatusEnum = WorkflowStatus.Open;
      }

      // PopulateSaleProduct runs before result.Sale is set, so it cannot rely on the sale link.
      PopulateSaleProduct(result);

      // Link
      result.Sale = sale;

      return result;
    }

    #endregion

    #region Search

    public DOBaseCollection SearchSaleProducts(Guid supplierId, Guid dealershipId, DateTime startDate, DateTime endDate, Guid categoryId)
    {
      // The current user's owner id is passed first. Start and end dates are cut to midnight
      // before the call, and each returned row is then populated.
      DOBaseCollection saleProducts = this.DataAccess.ExecuteProcedureCollection(typeof(DOSaleProductResult), "TradeSaleProductSearch", CurrentUserSession.OwnerId, supplierId, dealershipId, startDate.Date, endDate.Date, categoryId);
      foreach (DOSaleProductResult saleProduct in saleProducts)
      {
        PopulateSaleProduct(saleProduct);
      }
      return saleProducts;
    }
    #endregion
  }
}
