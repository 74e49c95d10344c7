/*
 * Builds new sale records and their child lines in memory; nothing here calls a save. Every
 * CreateSale overload ends in the three-argument version. That version numbers the record, sets
 * config-driven dates and finance defaults, attaches an optional customer and vehicle, and runs
 * the sale-created event script. The opportunity overload works out the customer and vehicles from
 * the opportunity's most relevant activity, calls that version without a vehicle, and then adds
 * the vehicle lines itself. CreateSaleVehicle checks the vehicle against the sale and prices the
 * line by its type. CreateCleanVehicleSaleProduct reuses or creates the vehicle's clean-vehicle
 * fee product and fills its sale, purchase and supplier fields.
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
    /// <summary>
    /// Shortcut for a sale with no customer and no vehicle; it is the same as passing two nulls to
    /// the main overload.
    /// </summary>
    public DOSale CreateSale(SaleRecordType recordType)
    {
      return CreateSale(recordType, null, null);
    }

    /// <summary>
    /// The config container is read once here and reused for the settlement grace days, the profit
    /// mode and the event script name.
    /// </summary>
    public DOSale CreateSale(SaleRecordType recordType, DOContactBase customer, DOVehicle vehicle)
    {
      var configContainer = GeneralRules().SelectConfigContainer();

      var result = new DOSale();
      result.RecordType = recordType;
      result.SaleStatusEnum = SaleStatus.Pending;
      result.SaleTypeEnum = SaleType.Retail;
      // Activity and Lead records take their number from the activity counter and every other
      // record type from the sale counter, so the two kinds follow separate number sequences.
      if (recordType == SaleRecordType.Activity || recordType == SaleRecordType.Lead)
      {
        result.SaleNo = GeneralRules().GetCounterNextActivityNo();
      }
      else
      {
        result.SaleNo = GeneralRules().GetCounterNextSaleNo();
      }
      // Company and salesperson come from the current session; the company is overwritten below
      // when a vehicle is attached.
      result.CompanyId = CurrentUserSession.OwnerCompanyId;
      result.SalesPersonId = CurrentUserSession.OwnerId;
      result.SaleDate = DataAccess.CurrentDateTime;
      // Settlement is the sale date plus the configured grace days and keeps the time of day. For
      // example, a sale at 10:30 with 14 grace days settles 14 days later at 10:30.
      result.SettleDate = result.SaleDate.AddDays(configContainer.ConfigSaleSettlementGraceDays);
      // GetSaleFinanceForNewSale receives the half-built sale, so the number, company, salesperson
      // and dates set above must come first.
      result.SaleFinance = GetSaleFinanceForNewSale(result);
      result.ProfitMode = configContainer.ConfigSaleFinanceProfitMode;
      result.MoneyOutMode = 80;
      result.DelStartBy = result.SalesPersonId;
      // .Date drops the time before noon is added. A sale at 16:45 on day 1 gets a delivery start
      // of 12:00 on day 4, and the end date equals the start.
      result.DelStartDate = result.SaleDate.AddDays(3).Date.AddHours(12);
      result.DelEndDate = result.DelStartDate;

      // If there's a customer specified
      if (customer != null)
      {
        // The customer line copies result.SaleId, which is whatever id the new sale object holds
        // at this point.
        var saleCustomer = CreateSaleCustomer(result, customer);
        result.SaleCustomers.Add(saleCustomer);
      }

      // If there's a vehicle specified
      if (vehicle != null)
      {
        // The vehicle is always added as a Buy line. A ValidationException from CreateSaleVehicle
        // aborts the whole creation, and the sale's company switches to the vehicle's company.
        var saleVehicle = CreateSaleVehicle(result, vehicle, SaleVehicleType.Buy);
        result.SaleVehicles.Add(saleVehicle);
        result.CompanyId = vehicle.CompanyId;
      }

      // Init 
      result.ExternalSystemId = Guid.Empty;
      result.ExternalSystemStatusId = Guid.Empty;
      result.FriendlyExternalSystemId = String.Empty;

      // Execute event script
      if (configContainer.EventScriptOnSaleCreated.Trim().Length > 0)
      {
        // Trim makes a whitespace-only script name count as no script. The script runs last and
        // sees the customer and vehicle lines added above.
        EventScriptAccess.ExecuteEventScriptOnSale(configContainer.EventScriptOnSaleCreated, result);
      }

      return result;
    }

    /// <summary>
    /// Builds a sale from an opportunity. A null opportunity gives a plain sale with no customer or
    /// vehicle.
    /// </summary>
    public DOSale CreateSale(SaleRecordType recordType, DOOpportunity opportunity)
    {
      if (opportunity == null)
      {
        return CreateSale(recordType, null, null);
      }

      DOContactBase customer = opportunity.Customer;
      // The loaded customer object is preferred. Otherwise the customer is fetched by id when the
      // id is set; if neither exists, no customer line is created.
      if (customer == null && opportunity.CustomerId != Guid.Empty)
      {
        customer = ContactRules.SelectContactBase(opportunity.CustomerId, false);
      }

      var vehicles = new DOBaseCollection();
      // Only the single most relevant activity decides which vehicles are copied, and activity
      // types not named below contribute none.
      var opportunityActivity = GetActivityResultMostRelevant(opportunity.OpportId);
      if (opportunityActivity != null)
      {
        if (opportunityActivity.ActivityType == OpportunityActivityType.Inventorize ||
          opportunityActivity.ActivityType == OpportunityActivityType.Handover ||
          opportunityActivity.ActivityType == OpportunityActivityType.InspectionClean)
        {
          // For these activity types, the vehicles come from the sale-vehicle rows linked through
          // the activity-order table to this activity; a vehicle id that no longer resolves is
          // skipped.
          var saleVehicles = DataAccess.SelectWhere(typeof(DOSaleVehicle), "SaleVehicleId IN(SELECT ao.OrderId FROM XK$ActivityOrder ao WHERE ao.OwnerId = @p0)", opportunityActivity.Id);
          foreach (DOSaleVehicle saleVehicle in saleVehicles)
          {
            var vehicle = VehicleRules().SelectVehicle(saleVehicle.VehicleId, false);
            if (vehicle != null)
            {
              vehicles.Add(vehicle);
            }
          }
        }
        else if (opportunityActivity.ActivityType == OpportunityActivityType.FinanceCalc)
        {
          // A finance calculation holds up to two vehicle slots. Each slot is used only when its
          // id is non-empty and the vehicle is found.
          var saleFinanceCalc = SelectFinanceCalc(opportunityActivity.OpportActivityId, false);
          if (saleFinanceCalc != null)
          {
            if (saleFinanceCalc.Vehicle1Id != Guid.Empty)
            {
              var vehicle = VehicleRules().SelectVehicle(saleFinanceCalc.Vehicle1Id, false);
              if (vehicle != null)
              {
                vehicles.Add(vehicle);
              }
            }
            if (saleFinanceCalc.Vehicle2Id != Guid.Empty)
            {
              var vehicle = VehicleRules().SelectVehicle(saleFinanceCalc.Vehicle2Id, false);
              if (vehicle != null)
              {
                vehicles.Add(vehicle);
              }
            }
          }
        }
        else if (opportunityActivity.ActivityType == OpportunityActivityType.Call ||
          opportunityActivity.ActivityType == OpportunityActivityType.Consultation ||  
          opportunityActivity.ActivityType == OpportunityActivityType.Follow ||
          opportunityActivity.ActivityType == OpportunityActivityType.Prospect ||
          opportunityActivity.ActivityType == OpportunityActivityType.Viewing ||
          opportunityActivity.ActivityType == OpportunityActivityType.WorkshopJob ||
          opportunityActivity.ActivityType == OpportunityActivityType.ServiceBooking || 
          opportunityActivity.ActivityType == OpportunityActivityType.ServicePickup)
        {
          // These activity types carry a single vehicle: the loaded object is used if present,
          // otherwise it is fetched by id.
          var vehicle = (DOVehicle)opportunityActivity.Vehicle;
          if (vehicle == null && opportunityActivity.VehicleId != Guid.Empty)
          {
            vehicle = VehicleRules().SelectVehicle(opportunityActivity.VehicleId, false);
          }
          if (vehicle != null)
          {
            vehicles.Add(vehicle);
          }
        }
      }

      // No vehicle is passed here, so the sale-created event script runs before the opportunity's
      // vehicle lines and OpportId are set.
      var result = CreateSale(recordType, customer, null);
      result.OpportId = opportunity.OpportId;

      // Create new DOSaleVehicle for each vehicle
      foreach (DOVehicle vehicle in vehicles)
      {
        // Each vehicle overwrites CompanyId, so with two vehicles from different companies the
        // second one's company wins.
        var saleVehicle = CreateSaleVehicle(result, vehicle, SaleVehicleType.Buy);
        result.SaleVehicles.Add(saleVehicle);
        result.CompanyId = vehicle.CompanyId;
      }

      return result;
    }

    /// <summary>
    /// Builds one sale-vehicle line, priced by the line type. It also loads the vehicle's details
    /// and runs the vehicle-created script.
    /// </summary>
    public DOSaleVehicle CreateSaleVehicle(DOSale sale, DOVehicle vehicle, SaleVehicleType saleVehicleType)
    {
      // Stock vehicles cannot be added to a sale record
      if (OperatingMode == OperatingMode.Normal && sale.RecordType == SaleRecordType.Sale && vehicle.VehicleStatus.Member == 50)
      {
        // This check applies only in Normal operating mode and only to records of type Sale.
        throw new ValidationException(Resources.GetPackageString("TradeModule.Error.ErrorCreateSaleVehicle"));
      }

      // Check for existing vehicles
      if (saleVehicleType == SaleVehicleType.Sell)
      {
        // Sell lines are rejected for imported vehicles, and also when the vehicle is already a
        // Sell line on a different sale. Being a Sell line on this same sale is allowed.
        if (VehicleRules().IsImportedVehicle(vehicle))
        {
          throw new ValidationException(Resources.GetPackageString("TradeModule.Error.ErrorCreateTradein"));
        }
        var existingSaleVehicle = SelectSaleVehicle(vehicle, saleVehicleType);
        if (existingSaleVehicle != null && existingSaleVehicle.SaleId != sale.SaleId)
        {
          // The other sale is loaded only to show its number in the error message.
          existingSaleVehicle.Sale = SelectSale(existingSaleVehicle.SaleId, false);
          throw new ValidationException(String.Format(Resources.GetPackageString("TradeModule.Error.ErrorCreateTradein2"), existingSaleVehicle.Sale.SaleNo));
        }
      }

      var configContainer = GeneralRules().SelectConfigContainer();
      var result = new DOSaleVehicle();
      result.SaleId = sale.SaleId;
      result.VehicleId = vehicle.VehicleId;
      result.SaleVehicleType = saleVehicleType;

      if (saleVehicleType == SaleVehicleType.Buy)
      {
        result.SalePriceTaxStatusEnum = vehicle.RetailPriceTaxStatusEnum;
        result.SalePriceTaxRate = configContainer.ConfigGeneral.BaseTaxRate;
        // A Buy line's price is retail plus other-2 price, for example 20000 + 500 = 20500. Tax is
        // then computed with the retail price's tax status and the base rate.
        result.SalePriceAmount = (vehicle.RetailPriceAmount + vehicle.Other2PriceAmount);
        result.SalePriceTaxAmount = GeneralRules().CalculateTax(result.SalePriceTaxStatusEnum,
          result.SalePriceAmount, result.SalePriceTaxRate, result.SalePriceTaxAmount);
      }
      else
      {
        // Non-Buy lines use the base tax status and base rate, whichever price source is chosen
        // below.
        result.SalePriceTaxStatusEnum = configContainer.ConfigGeneral.BaseTaxStatus.TaxStatusEnum;
        result.SalePriceTaxRate = configContainer.ConfigGeneral.BaseTaxRate;
        // Leverage trade in from F&I score card
        if (sale.ExternalSystemProviderType == ExtenSpecKey.FiscallyScoreCard && sale.Payment3Amount != 0)
        {
          result.SalePriceAmount = sale.Payment3Amount;
          result.SalePriceTaxAmount = GeneralRules().CalculateTax(result.SalePriceTaxStatusEnum,
            result.SalePriceAmount, result.SalePriceTaxRate, result.SalePriceTaxAmount);
        }
        else
        {
          // Leverage vehicle cost
          var expense = vehicle.GetVehicleExpenseVehicleCost();
          if (expense != null)
          {
            // The vehicle's cost expense base amount is used; with no cost expense, the price and
            // tax keep the new object's defaults.
            result.SalePriceAmount = expense.BaseAmount;
            result.SalePriceTaxAmount = GeneralRules().CalculateTax(result.SalePriceTaxStatusEnum,
              result.SalePriceAmount, result.SalePriceTaxRate, result.SalePriceTaxAmount);
          }
        }
      }

      // Fee 1 and writeback tax fields always start from the base tax status and rate, whatever
      // the line type.
      result.Fee1TaxStatusEnum = configContainer.ConfigGeneral.BaseTaxStatus.TaxStatusEnum;
      result.Fee1TaxRate = configContainer.ConfigGeneral.BaseTaxRate;
      result.WritebackTaxStatusEnum = configContainer.ConfigGeneral.BaseTaxStatus.TaxStatusEnum;
      result.WritebackTaxRate = configContainer.ConfigGeneral.BaseTaxRate;

      result.Sale = sale;
      result.Vehicle = vehicle;

      // Populate vehicle
      VehicleRules().PopulateVehicle(vehicle);

      // Execute event script
      if (configContainer.EventScriptOnSaleVehicleCreated.Trim().Length > 0)
      {
        // The script sees the line already linked to the sale and vehicle, and the vehicle already
        // populated.
        EventScriptAccess.ExecuteEventScriptOnSaleVehicle(configContainer.EventScriptOnSaleVehicleCreated, result);
      }

      return result;
    }

    public DOSaleProduct CreateCleanVehicleSaleProduct(DOSale sale, DOVehicle vehicle, decimal amount, bool isFeeSalePriceIncluded)
    {
      var configContainer = GeneralRules().SelectConfigContainer();

      // Public entry that only loads the config container before delegating.
      return this.CreateCleanVehicleSaleProduct(sale, vehicle, configContainer, amount, isFeeSalePriceIncluded);

    }

    private DOSaleProduct CreateCleanVehicleSaleProduct(DOSale sale, DOVehicle vehicle, DOConfigContainer configContainer, decimal amount, bool isFeeSalePriceIncluded)
    {
      // An existing clean-vehicle fee product for this vehicle on the sale is reused, so repeated
      // calls update it instead of creating another. A new product is linked to the sale, but no
      // collection add happens here.
      DOSaleProduct saleProduct = sale.GetSaleProduct(ProductClass.CleanVehicleFee, vehicle.VehicleId);
      if (saleProduct == null)
      {
        saleProduct = this.CreateSaleProduct(sale, Guid.Empty);
        saleProduct.CustomFieldsCleanVehicle.IsIncludedInSalePrice = vehicle.AdminFlagsIsCleanVehicleFeeInclusive;
      }

      saleProduct.ProductClass = ProductClass.CleanVehicleFee;
      saleProduct.SaleTaxStatusEnum = TaxStatusEnum.NonTaxable;
      saleProduct.SaleTaxRate = configContainer.ConfigGeneral.BaseTaxRate;
      saleProduct.CustomFieldsCleanVehicle.IsIncludedInSalePrice = isFeeSalePriceIncluded;
      saleProduct.CustomFieldsCleanVehicle.CleanVehicleType = vehicle.CleanVehicleType;
      // When the fee is included in the sale price, the sale side is zero. Otherwise the sale side
      // carries the amount as non-taxable. The purchase side always carries the amount.
      if (!isFeeSalePriceIncluded)
      {
        saleProduct.SaleAmount = amount;
        saleProduct.SaleTaxAmount = GeneralRules().CalculateTax(saleProduct.SaleTaxStatusEnum,
          saleProduct.SaleAmount, saleProduct.SaleTaxRate, saleProduct.SaleTaxAmount);
      }
      else
      {
        saleProduct.SaleAmount = 0;
        saleProduct.SaleTaxAmount = 0;
      }
      saleProduct.PurTaxStatusEnum = TaxStatusEnum.NonTaxable;
      saleProduct.PurAmount = amount;
      saleProduct.PurTaxRate = configContainer.ConfigGeneral.BaseTaxRate;
      saleProduct.PurTaxAmount = GeneralRules().CalculateTax(saleProduct.PurTaxStatusEnum,
        saleProduct.PurAmount, saleProduct.PurTaxRate, saleProduct.PurTaxAmount); 
      saleProduct.VehicleId = vehicle.VehicleId;
      saleProduct.Description = vehicle.BuildCleanVehicleProductCaption(amount, isFeeSalePriceIncluded);
      saleProduct.Reference = Resources.GetPackageString("TradeModule.Product.VehicleCleanFee.Reference");

      // The supplier comes from the vehicle's company, loaded or fetched by CompanyId, through its
      // dealership's preferred clean-car supplier. When none is found, the supplier set by
      // CreateSaleProduct stays.
      DOContactBase company = vehicle.Company;
      if (company == null)
      {
        company = ContactRules.SelectCompany(vehicle.CompanyId);
      }
      Guid prefSupplierId = Guid.Empty;
      if (company != null && company.ContactExtDealership?.CleanCarPrefSupId != null)
      {
        prefSupplierId = company.ContactExtDealership.CleanCarPrefSupId;
      }

      if (prefSupplierId != Guid.Empty)
      {
        saleProduct.Supplier = ContactRules.SelectCompany(prefSupplierId);
        saleProduct.SupplierId = prefSupplierId;
      }

      return saleProduct;
    }
  }
}
