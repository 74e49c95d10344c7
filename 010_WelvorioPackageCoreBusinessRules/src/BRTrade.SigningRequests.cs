/*
 * Works out finance repayment figures for a vehicle from its dealership's settings, tells whether
 * a sale has meaningful changes, and manages digital signing requests for sales, test-drive
 * activities and vehicle purchases. CreateSigningRequest picks a creator from the source object's
 * runtime type; each creator validates the recipient, cancels the source's pending requests with
 * saveRequest false, builds a Draft/Idle request and saves it. The report-variable methods
 * serialise ordered value lists to JSON, and their MD5 hashes serve change detection. Sending,
 * resending and status checks are queued on the mobile or the standard background service, chosen
 * by the session's user interface.
 */
using GarveRo.Core.BusinessRules;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GarveRo.Core.Common;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataAccess;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.Common;
using Welvorio.Utilities.Common.Constants;
using Welvorio.Utilities.Common.Cryptography;
using Newtonsoft.Json;

namespace Welvorio.Package.Core.BusinessRules;

/// <summary>
///     Business rules for the Trade support objects.
/// </summary>
public partial class BRTrade : BRBase
{
    /// <summary>
    ///     Calculate the finance terms for the vehicle.
    /// </summary>
    /// <param name="vehicle">The vehicle to process.</param>
    /// <param name="calcTaxStatusEnum">The tax status flag to use.</param>
    /// <returns>The calculated finance data.</returns>
    public DOFinanceCalculation CalculateFinanceTerms(DOVehicle vehicle, TaxStatusEnum calcTaxStatusEnum)
    {
        // The dealership contact for the vehicle's company supplies the disclaimer name, and its
        // extension supplies every interest, fee and deposit setting copied below.
        var dze = ContactRules.SelectDealership(vehicle.CompanyId);
        var dzcfg = dze.ContactExtDealership;

        var financeCalc = new DOFinanceCalculation();

        financeCalc.DisclaimerName = dze.LegalReference;

        // Settings are copied without checks; a zero InterestCount or InterestRate makes the
        // second overload skip all repayment figures.
        financeCalc.InterestCount = dzcfg.InterestCount;
        financeCalc.InterestPeriodEnum = dzcfg.InterestPeriodEnum;
        financeCalc.InterestRate = dzcfg.InterestRate;
        financeCalc.EstFee = dzcfg.EstFee;
        financeCalc.SecRegFee = dzcfg.SecRegFee;

        financeCalc.AdminFee = dzcfg.AdminFee;
        financeCalc.AdminFeePeriodEnum = dzcfg.AdminFeePeriodEnum;
        financeCalc.DepositRateMethodEnum = dzcfg.DepositRateMethodEnum;
        financeCalc.DepositAmount = dzcfg.DepositAmount;

        // The retail price keeps its stored tax status so that the second overload can convert it
        // to the requested status.
        financeCalc.EffectiveRetailPriceTaxStatusEnum = vehicle.EffectiveRetailPriceTaxStatusEnum;
        financeCalc.EffectiveRetailPriceAmount = vehicle.EffectiveRetailPriceAmount;
        financeCalc.EffectiveRetailPriceTaxAmount = vehicle.EffectiveRetailPriceTaxAmount;

        // On-road costs come from the Other2Price fields; without them the OnRoadCosts fields keep
        // whatever a new DOFinanceCalculation starts with.
        if (vehicle.HasOnRoadCosts)
        {
            financeCalc.OnRoadCostsTaxStatusEnum = vehicle.Other2PriceTaxStatusEnum;
            financeCalc.OnRoadCostsAmount = vehicle.Other2PriceAmount;
            financeCalc.OnRoadCostsTaxAmount = vehicle.Other2PriceTaxAmount;
        }

        // The clean vehicle fee is added only when the price does not already include it, and is
        // always recorded as BaseNoTax, with its tax worked out from the general configuration's
        // base rate.
        if (vehicle.HasCleanVehicleFee && !vehicle.AdminFlagsIsCleanVehicleFeeInclusive)
        {
            financeCalc.CleanVehicleAmount = vehicle.CleanVehicleFeeApplicable;
            financeCalc.CleanVehicleTaxStatusEnum = TaxStatusEnum.BaseNoTax;
            var config = BaseRules.SelectConfigGeneral();
            financeCalc.CleanVehicleTaxAmount = BaseRules.CalculateTax(TaxStatusEnum.BaseNoTax,
                vehicle.CleanVehicleFeeApplicable, config.BaseTaxRate, decimal.Zero);
        }

        // The second overload fills the same object in place, so the object returned here carries
        // both the copied settings and the calculated figures.
        CalculateFinanceTerms(financeCalc, calcTaxStatusEnum);

        return financeCalc;
    }

    /// <summary>
    ///     Calculate the finance terms based on the finance data.
    /// </summary>
    /// <param name="financeCalc">The finance data to use.</param>
    /// <param name="financeCalcTaxStatusEnum">The tax status flag to use.</param>
    public void CalculateFinanceTerms(DOFinanceCalculation financeCalc, TaxStatusEnum financeCalcTaxStatusEnum)
    {
        decimal priceAmount;
        decimal priceTaxAmount;
        // Each of the three components (price, on-road costs, clean vehicle fee) is converted from
        // its own tax status to the requested one, and only the converted amount is added to
        // EffectiveSaleAmount; the tax outputs are not used.
        BaseRules.CalculateCurrencyTax(
            financeCalc.EffectiveRetailPriceTaxStatusEnum, financeCalc.EffectiveRetailPriceAmount,
            financeCalc.EffectiveRetailPriceTaxAmount,
            financeCalcTaxStatusEnum, out priceAmount, out priceTaxAmount);
        // Plain assignment, not +=, resets EffectiveSaleAmount, so running the method again on the
        // same object does not double the total.
        financeCalc.EffectiveSaleAmount = priceAmount;

        decimal onRoadCostsAmount;
        decimal onroadCostsTaxAmount;
        BaseRules.CalculateCurrencyTax(
            financeCalc.OnRoadCostsTaxStatusEnum, financeCalc.OnRoadCostsAmount,
            financeCalc.OnRoadCostsTaxAmount,
            financeCalcTaxStatusEnum, out onRoadCostsAmount, out onroadCostsTaxAmount);
        financeCalc.EffectiveSaleAmount += onRoadCostsAmount;

        decimal cleanVehicleAmount;
        decimal cleanVehicleTaxAmount;
        BaseRules.CalculateCurrencyTax(
            financeCalc.CleanVehicleTaxStatusEnum, financeCalc.CleanVehicleAmount,
            financeCalc.CleanVehicleTaxAmount,
            financeCalcTaxStatusEnum, out cleanVehicleAmount, out cleanVehicleTaxAmount);
        financeCalc.EffectiveSaleAmount += cleanVehicleAmount;

        // With no term or no interest the deposit, finance amount and repayment fields are left as
        // they were. Inside the try, an exception stops the calculation at that point, keeps the
        // fields already set and reports nothing to the caller.
        if (financeCalc.InterestCount > 0 && financeCalc.InterestRate > decimal.Zero)
            try
            {
                // CalculateRate applies the dealership's deposit method and deposit amount to the
                // effective sale amount, so the deposit follows the tax status chosen for the sale
                // amount.
                financeCalc.EffectiveDepositAmount =
                    BaseRules.CalculateRate(financeCalc.EffectiveSaleAmount, financeCalc.DepositRateMethodEnum,
                        financeCalc.DepositAmount);

                if (financeCalc.EffectiveSaleAmount > decimal.Zero)
                {
                    // Fees are added to the principal and the deposit taken off; e.g. sale 20,000
                    // + establishment fee 300 + security registration fee 50 − deposit 2,000 =
                    // 18,350 financed. A deposit at or above the total gives no repayment figures.
                    financeCalc.FinanceAmount = financeCalc.EffectiveSaleAmount
                                                + financeCalc.EstFee
                                                + financeCalc.SecRegFee
                                                - financeCalc.EffectiveDepositAmount;

                    // assumes all fees are financed
                    if (financeCalc.FinanceAmount > decimal.Zero)
                    {
                        // repayment is for entire finance contract, including admin fees
                        financeCalc.FinanceRepaymentTotal = CalculatePaymentTotal(financeCalc.InterestPeriodEnum,
                            financeCalc.InterestCount, financeCalc.InterestRate, financeCalc.FinanceAmount);

                        // add in admin fees - converted to  interest period 
                        var adminFeeTotal = BaseRules.ConvertTimePeriod(financeCalc.InterestCount,
                            financeCalc.InterestPeriodEnum, financeCalc.AdminFeePeriodEnum);
                        // adminFeeTotal is the loan term converted into admin-fee periods; e.g. if
                        // 36 interest periods convert to 36 admin-fee periods and AdminFee is 5,
                        // then 180 is added to the repayment total.
                        financeCalc.FinanceRepaymentTotal += adminFeeTotal * financeCalc.AdminFee;

                        // convert into a per-interval cost
                        var repaymentPeriods =
                            BaseRules.ConvertTimePeriod(1, financeCalc.InterestPeriodEnum, TimePeriod.Week);
                        // The total is split per interest period, then divided by the number of
                        // weeks one interest period converts to; e.g. 21,600 / 36 = 600 per
                        // period, and if a period converts to 4.33 weeks that gives about 138.57
                        // per week.
                        financeCalc.FinanceRepaymentPerWeek =
                            financeCalc.FinanceRepaymentTotal / financeCalc.InterestCount / repaymentPeriods;

                        // The weekly repayment is multiplied by the result of converting one hour
                        // into weeks and then divided by 48 to give FinanceRepaymentPerWeek48.
                        var repaymentPeriodsPerWeek =
                            BaseRules.ConvertTimePeriod(1, TimePeriod.Hour, TimePeriod.Week);
                        financeCalc.FinanceRepaymentPerWeek48 = financeCalc.FinanceRepaymentPerWeek *
                                                                repaymentPeriodsPerWeek / new decimal(48);

                        // add count for totals
                        var countPeriods =
                            BaseRules.ConvertTimePeriod(financeCalc.InterestCount, financeCalc.InterestPeriodEnum,
                                TimePeriod.Week);
                        // Math.Ceiling rounds a part week up to a whole payment; e.g. a term
                        // converting to 155.9 weeks gives 156 payments.
                        financeCalc.TotalPaymentCount = (int)Math.Ceiling(countPeriods);

                        // The deposit is added back, so the repayable total is the customer's
                        // whole outlay: repayments with interest and admin fees, plus the deposit.
                        financeCalc.RepayableTotalAmount =
                            financeCalc.FinanceRepaymentTotal + financeCalc.EffectiveDepositAmount;
                    }
                }
            }
            catch
            {
            }
    }

    /// <summary>
    ///     Check if significant data has changed within the Sale object.
    /// </summary>
    /// <param name="sale">The object to check.</param>
    /// <returns>Returns TRUE if changes are present.</returns>
    public bool SaleDataChanged(DOSale sale)
    {
        // A new sale always counts as changed. A dirty sale counts only when a sale vehicle or
        // sale product is not Clean, so edits to the sale's own fields alone return false; any
        // other status returns false.
        if (sale.PersistenceStatus == ObjectPersistenceStatus.New)
            return true;

        if (sale.PersistenceStatus == ObjectPersistenceStatus.Dirty)
        {
            // vehicle change
            var vehicleChange = sale.SaleVehicles
                .GetFirstItem<DOSaleVehicle>(o => o.PersistenceStatus != ObjectPersistenceStatus.Clean);
            if (vehicleChange != null)
                return true;

            // product change
            var prodChange = sale.SaleProducts
                .GetFirstItem<DOSaleProduct>(o => o.PersistenceStatus != ObjectPersistenceStatus.Clean);
            if (prodChange != null)
                return true;
        }

        return false;
    }

    /// <summary>
    ///     Create a signing request object based on a provided source document.
    /// </summary>
    /// <param name="sourceObject">The source object to create the request for.</param>
    /// <returns>The created signing request.</returns>
    /// <exception cref="Exception">An error occured with the content of the request.</exception>
    public DOSigningRequest CreateSigningRequest(DOBase sourceObject)
    {
        // Type patterns never match null, so a null source falls to the default case and throws,
        // just like an unsupported type.
        switch (sourceObject)
        {
            case DOSale sale:
                return CreateSigningSaleRequest(sale);
            case DOOpportunityActivity activity:
                return CreateSigningOpportunityActivityRequest(activity);
            case DOVehicle vehicle:
                return CreateSigningVehiclePurchaseRequest(vehicle);
            default:
                throw new Exception(ExceptionMessages.SigningNotAuthorisedForThisDocument);
        }
    }

    private DOSigningRequest CreateSigningSaleRequest(DOSale sale)
    {
        // Checks run in order (name and email, salesperson, email format) and throw before any
        // pending request is cancelled or anything is saved.
        if (string.IsNullOrWhiteSpace(sale.PrimaryCustomer.GivenNameCaption)
            || string.IsNullOrWhiteSpace(sale.PrimaryCustomer.PrimaryEmail))
            throw new Exception(ExceptionMessages.DigitalSigningGivenNameAndEmailRequired);

        if (sale.SalesPerson == null)
            throw new Exception(ExceptionMessages.DigitalSigningSalespersonRequired);

        try
        {
            // The MailAddress instance is used only to test the address format; it is discarded,
            // and any exception from it becomes the invalid-email message.
            var email = new System.Net.Mail.MailAddress(sale.PrimaryCustomer.PrimaryEmail);
        }
        catch (Exception)
        {
            throw new Exception(ExceptionMessages.DigitalSigningInvalidEmail);
        }

        // Documents that aren't sent or are being sent should be cancelled
        var pendingSigningRequests = GetActiveSigningRequests(sale, sendableCheck: false);
        foreach (var doc in pendingSigningRequests)
            CancelSigningRequest((DOSigningRequest)doc, ExternalConstants.DigitalSigning_CancelledByNewRequest,
                saveRequest: false);

        // The name is built from the sale number through a format string, and the sale's caption
        // becomes the reference.
        var signingRequestName = string.Format(ExceptionMessages.DigitalSigningSaleRequestName, sale.SaleNo);
        var signingRequestReference = sale.Caption;
        // The company is loaded only when not already set, because the request's SenderCompany
        // needs it; this also changes the sale object before it is saved below.
        sale.Company ??= ContactRules.SelectCompany(sale.CompanyId);

        // Sale requests carry an empty SerialisedData, unlike activity requests, and start as
        // Draft with queue status Idle until SendSigningRequest queues them.
        var signingRequest = new DOSigningRequest
        {
            Name = signingRequestName,
            Reference = signingRequestReference,
            SigningRequestType = SigningRequestType.Sale,
            RecipientContactId = sale.PrimaryCustomer.ContactId,
            RecipientContact = sale.PrimaryCustomer,
            SenderContactId = sale.SalesPersonId,
            SenderContact = sale.SalesPerson!,
            SenderCompanyId = sale.CompanyId,
            SenderCompany = (DOCompany)sale.Company,
            SourceId = sale.SaleId,
            SourceObject = sale,
            SaleType = sale.SaleTypeEnum,
            SerialisedData = string.Empty,
            WorkflowStatus = DocumentSignatureWorkflowStatus.Draft,
            QueueStatus = DocumentSignatureQueueStatus.Idle,
            Description = ExceptionMessages.DigitalSigningRequestCreationNote + DataAccess.CurrentDateTime.ToString(
                ExternalConstants.DateTimeServerDateFormat)
        };
        // The request is marked New before the one-argument save, which passes no current object.
        signingRequest.SetPersistenceStatusNew();

        // The request is saved first, then the SMS notification is sent, then the sale is saved
        // with no current object.
        SaveSigningRequest(signingRequest);

        SendSMSNotificationForSaleSigning(sale);
        SaveSale(null, sale);

        return signingRequest;
    }

    /// <summary>
    /// Same validation and cancellation steps as the sale path, minus the salesperson check, but
    /// the recipient is the activity's customer.
    /// </summary>
    private DOSigningRequest CreateSigningOpportunityActivityRequest(DOOpportunityActivity activity)
    {
        if (string.IsNullOrWhiteSpace(activity.Customer.GivenNameCaption)
            || string.IsNullOrWhiteSpace(activity.Customer.PrimaryEmail))
            throw new Exception(ExceptionMessages.DigitalSigningGivenNameAndEmailRequired);

        try
        {
            var email = new System.Net.Mail.MailAddress(activity.Customer.PrimaryEmail);
        }
        catch (Exception)
        {
            throw new Exception(ExceptionMessages.DigitalSigningInvalidEmail);
        }

        // Documents that aren't sent or are being sent should be cancelled
        var pendingSigningRequests = GetActiveSigningRequests(activity, sendableCheck: false);
        // As with sales, pending requests are cancelled with saveRequest false, and this runs
        // before the activity type is checked below.
        foreach (var doc in pendingSigningRequests)
            CancelSigningRequest((DOSigningRequest)doc, ExternalConstants.DigitalSigning_CancelledByNewRequest,
                saveRequest: false);

        string signingRequestName;
        string signingRequestReference;
        // Only TestDrive is supported; any other type throws NotImplementedException after the
        // pending requests above were already cancelled.
        switch (activity.ActivityType)
        {
            case OpportunityActivityType.TestDrive:
                signingRequestName = string.Format(ExceptionMessages.DigitalSigningActivityRequestName,
                    activity.ActivityNo);
                // Without a vehicle the reference falls back to a fixed message rather than a
                // caption.
                signingRequestReference = activity.Vehicle != null
                    ? activity.Vehicle.Caption
                    : ExceptionMessages.DigitalSigningRequestNoVehicle;
                break;
            default:
                throw new NotImplementedException(string.Format(
                    ExceptionMessages.DigitalSigningActivityRequestTypeNotImplemented, activity.ActivityType));
        }

        activity.Company ??= ContactRules.SelectCompany(activity.CompanyId);

        // SerialisedData holds the JSON from SigningRequestReportVariables, so a test drive
        // missing company, vehicle, customer or salesperson throws InvalidDataException here and
        // no request is saved.
        var signingRequest = new DOSigningRequest
        {
            Name = signingRequestName,
            Reference = signingRequestReference,
            SigningRequestType = SigningRequestType.OpportunityActivity,
            RecipientContactId = activity.CustomerId,
            RecipientContact = activity.Customer,
            SenderContactId = activity.SalesPersonId,
            SenderContact = (DOContact)activity.SalesPerson,
            SenderCompanyId = activity.CompanyId,
            SenderCompany = (DOCompany)activity.Company,
            SourceId = activity.Id,
            Activity = activity,
            ActivityType = activity.ActivityType,
            SerialisedData = SigningRequestReportVariables(activity),
            WorkflowStatus = DocumentSignatureWorkflowStatus.Draft,
            QueueStatus = DocumentSignatureQueueStatus.Idle,
            Description = ExceptionMessages.DigitalSigningRequestCreationNote + DataAccess.CurrentDateTime.ToString(
                ExternalConstants.DateTimeServerDateFormat)
        };
        signingRequest.SetPersistenceStatusNew();

        SaveSigningRequest(signingRequest);
        return signingRequest;
    }

    /// <summary>
    /// The recipient is the supplier on the vehicle's cost expense, not a customer, and the sender
    /// is the current session's owner.
    /// </summary>
    private DOSigningRequest CreateSigningVehiclePurchaseRequest(DOVehicle vehicle)
    {
        // pre-checks
        var supplierExp = vehicle.GetVehicleExpenseVehicleCost();
        // The null-conditional read comes before the null check so that supplier can be computed
        // in one line; a missing expense still throws first below.
        var supplier = supplierExp?.Supplier;

        if (supplierExp == null)
            throw new Exception(ExceptionMessages.SigningNoSupplierDetails);

        // A zero or negative summary purchase cost is rejected before supplier details are
        // checked.
        if (vehicle.SummaryPurchaseCostsAmount <= decimal.Zero)
            throw new Exception(ExceptionMessages.SigningPurchaseCostRequired);

        // Both the vehicle's purchase supplier name and the expense supplier's email are required;
        // the email is then format-checked with its own supplier-specific message.
        if (string.IsNullOrWhiteSpace(vehicle.PurchaseSupplierName) || supplier == null ||
            string.IsNullOrWhiteSpace(supplier.PrimaryEmail))
            throw new Exception(ExceptionMessages.DigitalSigningSupplierRequired);

        try
        {
            var email = new System.Net.Mail.MailAddress(supplier.PrimaryEmail);
        }
        catch (Exception)
        {
            throw new Exception(ExceptionMessages.DigitalSigningInvalidSupplierEmail);
        }

        // Documents that aren't sent or are being sent should be cancelled
        var pendingSigningRequests = GetActiveSigningRequests(vehicle, sendableCheck: false);
        foreach (var doc in pendingSigningRequests)
            CancelSigningRequest((DOSigningRequest)doc, ExternalConstants.DigitalSigning_CancelledByNewRequest,
                saveRequest: false);

        var signingRequestName = string.Format(ExceptionMessages.DigitalSigningPurchaseRequestName,
            vehicle.StockNo);
        var signingRequestReference = vehicle.Caption;
        vehicle.Company ??= ContactRules.SelectCompany(vehicle.CompanyId);

        // The sender contact is loaded from the session owner id and cast to DOContact.
        var owner = ContactRules.SelectContactBase(CurrentUserSession.OwnerId, false);

        // The purchase type is mapped onto VehiclePurchaseType through its integer value, so the
        // two enums must keep matching numbers; SerialisedData starts empty here too.
        var signingRequest = new DOSigningRequest
        {
            Name = signingRequestName,
            Reference = signingRequestReference,
            SigningRequestType = SigningRequestType.VehiclePurchase,
            RecipientContactId = supplier.ContactId,
            RecipientContact = supplier,
            SenderContactId = CurrentUserSession.OwnerId,
            SenderContact = (DOContact)owner,
            SenderCompanyId = vehicle.CompanyId,
            SenderCompany = (DOCompany)vehicle.Company,
            SourceId = vehicle.VehicleId,
            Vehicle = vehicle,
            VehiclePurchaseType = (VehiclePurchaseType)(int)vehicle.PurchaseType.Member,
            SerialisedData = string.Empty,
            WorkflowStatus = DocumentSignatureWorkflowStatus.Draft,
            QueueStatus = DocumentSignatureQueueStatus.Idle,
            Description = ExceptionMessages.DigitalSigningRequestCreationNote + DataAccess.CurrentDateTime.ToString(
                ExternalConstants.DateTimeServerDateFormat)
        };
        signingRequest.SetPersistenceStatusNew();

        SaveSigningRequest(signingRequest);
        return signingRequest;
    }

    /// <summary>
    ///     Save a signing request.
    /// </summary>
    /// <param name="signingRequest">The request to save.</param>
    public void SaveSigningRequest(DOSigningRequest signingRequest)
    {
        // Passing null as the current object is the plain save used for new and updated requests
        // alike in this class.
        DataAccess.Save(null, signingRequest);
    }

    /// <summary>
    ///     Save a signing request and update its status from an existing object.
    /// </summary>
    /// <param name="currentSigningRequest">The signing request object with the current status.</param>
    /// <param name="signingRequest">The signing request object with the latest data.</param>
    public void SaveSigningRequest(DOSigningRequest currentSigningRequest, DOSigningRequest signingRequest)
    {
        // The existing request is passed alongside the new data so that DataAccess.Save receives
        // both states.
        DataAccess.Save(currentSigningRequest, signingRequest);
    }

    /// <summary>
    ///     Check if a source object has a digital signing request in awaiting signing status and check with the service if it
    ///     requires updates.
    /// </summary>
    public void CheckDigitalSigning(DOBase sourceObject)
    {
        // Idle and Fail requests are never queued. Every other status is queued, except Check,
        // which is re-queued only when ModifiedDate is over an hour old; e.g. Check modified 30
        // minutes ago does nothing, 90 minutes ago queues again.
        var signingRequest = GetCurrentActiveSigningRequest(sourceObject, true);
        if (signingRequest != null && signingRequest.QueueStatus != DocumentSignatureQueueStatus.Idle &&
            signingRequest.QueueStatus != DocumentSignatureQueueStatus.Fail)
            if (signingRequest.QueueStatus != DocumentSignatureQueueStatus.Check ||
                signingRequest.ModifiedDate < DateTime.Now.AddHours(-1))
            {
                // The status is set to Check before queuing, so a later call sees Check and
                // applies the one-hour rule.
                SetDocumentSignatureQueueStatus(signingRequest, DocumentSignatureQueueStatus.Check);

                // iOS and Android sessions use the mobile background service; every other
                // interface uses the standard one.
                if (CurrentUserSession.UserInterface == UserInterface.Ios ||
                    CurrentUserSession.UserInterface == UserInterface.Android)
                    MobileBackgroundService.QueueSigningRequestCheck(signingRequest.Id,
                        signingRequest.SigningRequestType);
                else
                    BackgroundService.QueueSigningRequestCheck(signingRequest.Id,
                        signingRequest.SigningRequestType);
            }
    }

    /// <summary>
    ///     Check if the vehicle is associated to a sale requiring updates.
    /// </summary>
    /// <param name="vehicle">The vehicle to check.</param>
    public void CheckDigitalSigningForSales(DOVehicle vehicle)
    {
        // The sale vehicle link and its sale are loaded only when missing, so repeated calls reuse
        // objects already on the vehicle.
        vehicle.SaleVehicleSale ??= SelectSaleVehicle(vehicle, SaleVehicleType.Sale);
        if (vehicle.SaleVehicleSale != null && vehicle.SaleVehicleSale.Sale == null)
            vehicle.SaleVehicleSale.Sale =
                SelectSale(vehicle.SaleVehicleSale.SaleId, false);

        // CheckDigitalSigning receives the sale vehicle link, not the sale, as its source object.
        if (vehicle?.SaleVehicleSale?.Sale != null)
            CheckDigitalSigning(vehicle.SaleVehicleSale);
    }

    /// <summary>
    ///     Create a Md5 hash of the signing request report variables for use witht the change detection code.
    /// </summary>
    /// <param name="activity">The context activity.</param>
    /// <returns>Md5 hash of the signing request report variables.</returns>
    public string SigningRequestReportVariablesMd5Hash(DOOpportunityActivity activity)
    {
        // The hash covers the whole JSON string, so any change to any listed value, or to its
        // position, gives a different hash.
        var reportVariables = SigningRequestReportVariables(activity);
        return Hashing.ComputeMd5Hash(reportVariables);
    }

    /// <summary>
    ///     Generate a JSON string with an array of report variables from parameter data in a collection format required for
    ///     the external API used for viewing.
    /// </summary>
    /// <param name="activity">The context activity.</param>
    /// <returns>JSON string.</returns>
    /// <exception cref="InvalidDataException">A required item of data is missing.</exception>
    public string SigningRequestReportVariables(DOOpportunityActivity activity)
    {
        // Activity types other than TestDrive leave the list empty, which serialises to an empty
        // JSON array.
        List<object> reportVariables = new();

        switch (activity.ActivityType)
        {
            case OpportunityActivityType.TestDrive:
                // The report spec supplies the test-drive terms text that is placed in the list.
                var reportSpec = BaseRules.SelectReportSpec(ExternalConstants.ReportSpecId_OpportunityTestDrive);

                // Ids are checked before PopulateOpportunityActivity loads the related objects
                // that the list reads from.
                if (activity.CompanyId == Guid.Empty || activity.VehicleId == Guid.Empty ||
                    activity.CustomerId == Guid.Empty || activity.SalesPersonId == Guid.Empty)
                    throw new InvalidDataException(ExceptionMessages.JetSignMissingVariableData);

                PopulateOpportunityActivity(activity);

                // Values are positional, with no names, so their order matters; changing it alters
                // the JSON and therefore every hash built from it. The two licence entries are MD5
                // hashes, so the JSON carries hashes rather than the licence data itself.
                reportVariables = new()
                {
                    activity.StartDate,
                    activity.EndDate,
                    activity.Company.LegalName,
                    activity.Company.PhysicalAddressSingleLine,
                    activity.Vehicle.ManuYear,
                    activity.Vehicle.ManuModelCaption,
                    activity.Vehicle.StockNo,
                    activity.Vehicle.ExtColorCaption,
                    activity.Vehicle.RegNo,
                    activity.Vehicle.EngineNo,
                    activity.Vehicle.VIN,
                    activity.Vehicle.OdometerCaption,
                    reportSpec.TestDriveTerms,
                    activity.Customer.Caption,
                    activity.SalesPerson!.Caption,
                    Hashing.ComputeMd5Hash(activity.TestDriveDriverLicenceBack),
                    Hashing.ComputeMd5Hash(activity.TestDriveDriverLicence)
                };

                break;
        }

        return JsonConvert.SerializeObject(reportVariables);
    }
    
    /// <summary>
    ///     Create a Md5 hash of the signing request report variables for use witht the change detection code.
    /// </summary>
    /// <param name="vehicle">The context vehicle.</param>
    /// <returns>Md5 hash of the signing request report variables.</returns>
    public string SigningRequestReportVariablesMd5Hash(DOVehicle vehicle)
    {
        var reportVariables = SigningRequestReportVariables(vehicle);
        return Hashing.ComputeMd5Hash(reportVariables);
    }

    /// <summary>
    /// Generate a JSON string with an array of report variables from parameter data in a collection format required for
    ///     the external API used for viewing.
    /// </summary>
    /// <param name="vehicle">The context vehicle.</param>
    /// <returns>JSON string.</returns>
    /// <exception cref="InvalidDataException">A required item of data is missing.</exception>
    public string SigningRequestReportVariables(DOVehicle vehicle)
    {
        List<object> reportVariables = new();

        // Only BuyAtGate purchases produce values; every other purchase type gives an empty JSON
        // array.
        var purchaseType = (VehiclePurchaseType)vehicle.PurchaseType.Member;
        if (purchaseType == VehiclePurchaseType.BuyAtGate)
        {
            var reportSpec = BaseRules.SelectReportSpec(ExternalConstants.ReportSpecId_BuyAtGateAgreement);

            // Expenses are loaded and the summary recalculated as BaseNoTax in the base currency,
            // so the summary purchase cost amounts read below are current.
            this.VehicleRules().PopulateVehicleExpenses(vehicle, false);
            var vehicleSupplier = this.VehicleRules().SelectVehicleSupplier(vehicle);
            var company = ContactRules.SelectContactBase(vehicle.CompanyId, false);
            var config = BaseRules.SelectConfigGeneral();

            this.VehicleRules().CalculateSummary(vehicle, config.BaseCurrency, TaxStatusEnum.BaseNoTax);

            // The checks run after the loads above, so a missing supplier still causes those loads
            // to happen before InvalidDataException is thrown.
            if (vehicle.CompanyId == Guid.Empty || vehicle.VehicleId == Guid.Empty || vehicleSupplier == null)
                throw new InvalidDataException(ExceptionMessages.JetSignMissingVehicleVariableData);

            // As with test drives, values are positional and their order changes both the JSON and
            // the hash.
            reportVariables = new()
            {
                vehicle.SummaryPurchaseCostsAmount,
                vehicle.SummaryPurchaseCostsTaxAmount,
                vehicle.BuyAtGateFees,
                vehicle.BuyAtGateFinanceOwing,
                vehicle.BuyAtGateFinancier,
                vehicle.BuyAtGateVendorBankAcc,
                vehicle.ManuCaption,
                vehicle.ModelCaption,
                vehicle.RegNo,
                vehicle.PrevOwnerNoCaption,
                vehicle.ManuYearCaption,
                vehicle.EngineSizeCaption,
                vehicle.ExtColorCaption,
                vehicle.OdometerCaption,
                vehicle.FuelTypeCaption,
                vehicle.VIN,
                vehicle.ChassisNo,
                vehicle.PurchaseDate,
                vehicle.COFExpiryDate,
                vehicle.RegExpiryDate,
                company.LegalReference,
                company.PhysicalAddressMultiline,
                company.MEDTraderNumber,
                company.TaxNumber,
                vehicleSupplier.Caption,
                vehicleSupplier.PhysicalAddressMultiline,
                vehicleSupplier.PrimaryEmail
            };
        }

        return JsonConvert.SerializeObject(reportVariables);
    }

    /// <summary>
    ///     Resend the available signing request.
    /// </summary>
    /// <param name="signingRequest">The signing request to resend.</param>
    public void ResendSigningRequest(DOSigningRequest signingRequest)
    {
        // A resend returns the request to Draft and Idle and appends an edit note with the current
        // server time to the description, so earlier notes are kept.
        signingRequest.WorkflowStatus = DocumentSignatureWorkflowStatus.Draft;
        signingRequest.QueueStatus = DocumentSignatureQueueStatus.Idle;
        signingRequest.EditedById = CurrentUserSession.OwnerId;
        signingRequest.Description = signingRequest.Description + ExceptionMessages.DigitalSigningRequestEditNote +
                                     DataAccess.CurrentDateTime.ToString(ExternalConstants.DateTimeServerDateFormat);

        // The save comes before the DocumentEdit activity and the queue call, so the background
        // send reads the reset statuses.
        DataAccess.Save(null, signingRequest);
        CreateSigningActivity(ContactActivityType.DocumentEdit, signingRequest);
        QueueSigningRequestSend(signingRequest);
    }

    /// <summary>
    ///     Send the signing request.
    /// </summary>
    /// <param name="signingRequest">The signing request to send.</param>
    public void SendSigningRequest(DOSigningRequest signingRequest)
    {
        // Unlike a resend, a send keeps the workflow status and description and resets only the
        // queue status to Idle.
        signingRequest.QueueStatus = DocumentSignatureQueueStatus.Idle;
        signingRequest.EditedById = CurrentUserSession.OwnerId;

        DataAccess.Save(null, signingRequest);
        // A DocumentSend activity is recorded after the save and before the send is queued.
        CreateSigningActivity(ContactActivityType.DocumentSend, signingRequest);
        QueueSigningRequestSend(signingRequest);
    }

    private void QueueSigningRequestSend(DOSigningRequest signingRequest)
    {
        // The same interface rule as in CheckDigitalSigning decides which background service gets
        // the send.
        if (CurrentUserSession.UserInterface == UserInterface.Ios ||
            CurrentUserSession.UserInterface == UserInterface.Android)
            MobileBackgroundService.QueueSigningRequestSend(signingRequest.Id, signingRequest.SigningRequestType);
        else
            BackgroundService.QueueSigningRequestSend(signingRequest.Id, signingRequest.SigningRequestType);
    }
}
