/*
 * Exports accounting items to Xero through the Xero.Api client. RunService sorts the active items,
 * splits them into segments, and connects each segment with either its own credentials or the
 * configured ones. For each segment it loads tax rates and tracking categories into instance
 * fields, creates contacts not yet in Xero, then groups receivable and payout items into invoices
 * and creates them one at a time. The tax-rate and tracking lookups read those fields, so they
 * only give correct results after the fields are loaded for the current segment. Items whose
 * invoices were created are saved per segment and inactive items at the end, and any per-invoice
 * errors are logged as a system event and rethrown as a ValidationException.
 */
using System;
using System.IO;
using System.Text;
using System.Linq;
using System.Collections.Generic;
using Xero.Api.Core;
using Xero.Api.Core.Endpoints;
using Xero.Api.Core.Model;
using Xero.Api.Core.Model.Types;
using Xero.Api.Core.Request;
using Xero.Api.Infrastructure.Exceptions;
using Xero.Api.Infrastructure.Model;
using Welvorio.Utilities.Common;
using Welvorio.Utilities.Common.Events;
using GarveRo.Core.Common;
using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.DataAccess;
using ValidationException = GarveRo.Core.Common.Exceptions.ValidationException;
using XeroValidationException = Xero.Api.Infrastructure.Exceptions.ValidationException;

namespace Welvorio.Package.Core.BusinessRules.Extensions.AccPackage
{
    public class AccPackageXeroAPI : AccPackageBase
    {

        #region Global variables

        public const string XeroAPIUri = "https://api.xero.com/api.xro/2.0/";

        /// <summary>
        /// A list of tax rates pulled from Xero
        /// </summary>
        private List<TaxRate> TaxRates { get; set; }

        /// <summary>
        /// A list of tracking categories pulled from Xero
        /// </summary>
        private List<TrackingCategory> TrackingCategories { get; set; }

        /// <summary>
        /// The tracking category for dealers
        /// </summary>
        private TrackingCategory TrackingCategoryDealer { get; set; }

        /// <summary>
        /// The tracking category for stock numbers
        /// </summary>
        private TrackingCategory TrackingCategoryStockNo { get; set; }

        /// <summary>
        /// The order number of the transaction in the import sequence
        /// </summary>
        private int OrderNo
        {
            // Lazily seeds the counter on first read with the whole seconds elapsed since a fixed
            // epoch, taken from the business-rule clock, so the payout numbering starts from a
            // value that grows over time.
            get
            {
                // Zero is the not-yet-seeded marker, so setting the property back to 0 makes the
                // next read reseed from the clock.
                if (_orderNo == 0)
                {
                    _orderNo = (int)(CurrentBREnvironment.GetCurrentDateTime() - new DateTime(2000, 1, 1)).TotalSeconds;
                }
                return _orderNo;
            }
            // Both export methods advance the counter by one each time they close an invoice, and
            // nothing here resets it, so receivables and later segments in the same instance move
            // it too.
            set { _orderNo = value; }
        }
        private int _orderNo = 0;

        #endregion

        #region Constructors and destructors

        /// <summary>
        /// Takes a session reference
        /// </summary>
        public AccPackageXeroAPI(UserSessionContextBase userSession, DOExtenSpec extenSpec, ProgressEventHandler progressEventHandler)
            : base(userSession, extenSpec, progressEventHandler)
        {
        }

        #endregion

        #region Base service

        /// <summary>
        /// Only the AccExportItem service type does anything; any other type returns without a
        /// message. extenParams[0] is expected to hold the DOBaseCollection of export items, and
        /// progress goes out through SendMessage with a progress value first.
        /// </summary>
        public override void RunService(ExtenServiceType extenServiceType, DOBaseCollection result, params object[] extenParams)
        {
            if (extenServiceType == ExtenServiceType.AccExportItem)
            {
                string xeroAPICertificate = ExtenSpec.AccPacParamXeroAPICertificate;
                string xeroAPIConsumerKey = ExtenSpec.AccPacParamXeroAPIConsumerKey;
                string xeroAPIConsumerSecret = ExtenSpec.AccPacParamXeroAPIConsumerSecret;

                SendMessage(0, Resources.Data.AccPacExportProcessStart);

                DOBaseCollection exportItems = extenParams.GetValue(0) as DOBaseCollection;

                // Only active items are sent to Xero; inactive ones are just saved after all
                // segments, with the same group id and timestamp.
                DOBaseCollection exportItemsActive = exportItems.GetActiveItems();
                DOBaseCollection exportItemsInactive = exportItems.GetInactiveItems(); ;

                if (exportItemsActive.Count > 0)
                {
                    // One group id and one timestamp are passed to every SaveAccExportItems call
                    // of this run, including the inactive items, so every record saved in the run
                    // carries the same pair.
                    Guid groupId = Guid.NewGuid();
                    DateTime dateTime = CurrentBREnvironment.GetCurrentDateTime();

                    // These accumulate across all segments so completeness can be judged once,
                    // after the loop.
                    string recvTransactionError = string.Empty;
                    DOBaseCollection recvTransactions = new DOBaseCollection();

                    string payoutTransactionError = string.Empty;
                    DOBaseCollection payoutTransactions = new DOBaseCollection();

                    // The invoice grouping downstream merges only consecutive items, so the order
                    // set by this sort decides which items can share an invoice.
                    exportItemsActive.Sort(new AccExportItemPartyDateComparer());

                    DOBaseCollection segments = GetSegments(exportItemsActive);

                    // Each segment's TempCollection holds its items, and TemporaryFieldString1 to
                    // 3 may carry its own Xero credentials; a non-empty Name only adds a caption
                    // to the progress messages.
                    foreach (DOLookupExternal arrayItem in segments)
                    {
                        string segmentRecvTransactionError = null;
                        DOBaseCollection segmentRecvTransactions = null;

                        string segmentPayoutTransactionError = null;
                        DOBaseCollection segmentPayoutTransactions = null;

                        string segmentCaption = string.Empty;
                        if (arrayItem.Name != string.Empty)
                        {
                            segmentCaption = arrayItem.Name + Resources.Data.AccPacExportSegmentTitle;
                        }

                        SendMessage(0, Resources.Data.AccPacExportProcessConnecting);

                        XeroCore xeroApi = null;

                        // Segment credentials are used only when all three are non-empty; if any
                        // one is missing, all three configured ExtenSpec values are used, so the
                        // two sources are never mixed.
                        if (!string.IsNullOrEmpty(arrayItem.TemporaryFieldString1) && !string.IsNullOrEmpty(arrayItem.TemporaryFieldString2) && !string.IsNullOrEmpty(arrayItem.TemporaryFieldString3))
                        {
                            xeroApi = new XeroCore(arrayItem.TemporaryFieldString1, arrayItem.TemporaryFieldString2, arrayItem.TemporaryFieldString3);
                        }
                        else
                        {
                            xeroApi = new XeroCore(ExtenSpec.AccPacParamXeroAPICertificate, ExtenSpec.AccPacParamXeroAPIConsumerKey, ExtenSpec.AccPacParamXeroAPIConsumerSecret);
                        }

                        if (xeroApi == null)
                        {
                            SendMessage(100, Resources.Data.AccPacExportProcessAborted);
                            return;
                        }

                        // Reloaded from this segment's connection, overwriting the previous
                        // segment's values; GetTaxRateType and GetLineItemTrackingCategory read
                        // these fields during the exports below.
                        this.TaxRates = xeroApi.TaxRates.Find().ToList();
                        this.TrackingCategories = xeroApi.TrackingCategories.Find().ToList();
                        // SingleOrDefault leaves the field null when no category has that name,
                        // which drops that tracking from every line, and throws if two categories
                        // share the name.
                        this.TrackingCategoryDealer = this.TrackingCategories.Cast<TrackingCategory>().Where(c => c.Name == Resources.Data.AccPacExportTrackingDealer).SingleOrDefault();
                        this.TrackingCategoryStockNo = this.TrackingCategories.Cast<TrackingCategory>().Where(c => c.Name == Resources.Data.AccPacExportTrackingStockNo).SingleOrDefault();

                        SendMessage(0, segmentCaption + Resources.Data.AccPacExportProcessTasks);

                        // Contacts are created before any invoice of the segment; only those whose
                        // trimmed, lower-cased caption matches no existing Xero contact are sent,
                        // and a failure there throws out of RunService before this segment's
                        // invoices are exported.
                        DOBaseCollection contacts = GetContacts(GetContacts(arrayItem.TempCollection), xeroApi);
                        ExportContacts(contacts, xeroApi);

                        SendMessage(10, segmentCaption + Resources.Data.AccPacExportProcessReceivablesExport);

                        // Receivables and payouts are filtered by item type and exported
                        // separately, so an item of any other type in the segment is not exported.
                        DOBaseCollection recvExportItems = GetExportItems(arrayItem.TempCollection, AccExportItemType.RecvInvoice);

                        ExportReceivables(recvExportItems, dateTime, xeroApi, out segmentRecvTransactions, out segmentRecvTransactionError);

                        // Only items whose invoice Xero accepted come back in
                        // segmentRecvTransactions; error text is appended rather than thrown, so
                        // one failing invoice doesn't stop the others.
                        recvTransactions.Add(segmentRecvTransactions);
                        recvTransactionError += segmentRecvTransactionError;

                        SendMessage(30, Resources.Data.AccPacExportProcessSaving);
                        // Saving happens per segment right after its export, so items of earlier
                        // segments stay saved even if a later segment throws.
                        CurrentBRAccounting.SaveAccExportItems(null, segmentRecvTransactions, groupId, dateTime);

                        SendMessage(20, segmentCaption + Resources.Data.AccPacExportProcessPayoutsExport);

                        DOBaseCollection payoutExportItems = GetExportItems(arrayItem.TempCollection, AccExportItemType.PayoutInvoice);

                        ExportPayouts(payoutExportItems, dateTime, xeroApi, out segmentPayoutTransactions, out segmentPayoutTransactionError);

                        payoutTransactions.Add(segmentPayoutTransactions);
                        payoutTransactionError += segmentPayoutTransactionError;

                        SendMessage(30, Resources.Data.AccPacExportProcessSaving);
                        CurrentBRAccounting.SaveAccExportItems(null, segmentPayoutTransactions, groupId, dateTime);
                    }

                    SendMessage(50, Resources.Data.AccPacExportProcessInactive);

                    CurrentBRAccounting.SaveAccExportItems(null, exportItemsInactive, groupId, dateTime);

                    // The run is complete when the created receivable and payout items together
                    // equal the number of active items; an item on a failed invoice, or of neither
                    // type, makes it incomplete.
                    if (recvTransactions.Count + payoutTransactions.Count == exportItemsActive.Count)
                    {
                        SendMessage(100, Resources.Data.AccPacExportProcessComplete);
                    }
                    else
                    {
                        // The message gets the number of active items not accounted for: for
                        // example, 10 active items with 6 receivable and 3 payout items created
                        // gives 1.
                        SendMessage(100, string.Format(Resources.Data.AccPacExportProcessIncomplete, exportItemsActive.Count - recvTransactions.Count - payoutTransactions.Count));

                        string transactionErrorMessage = string.Empty;
                        if (recvTransactionError.Length > 0)
                        {
                            transactionErrorMessage += string.Format(Resources.Data.AccPacExportProcessIncompleteRecvReason, recvTransactionError);
                        }
                        if (payoutTransactionError.Length > 0)
                        {
                            transactionErrorMessage += string.Format(Resources.Data.AccPacExportProcessIncompletePayoutReason, payoutTransactionError);
                        }

                        // An exception is thrown only when some invoice reported an error; a
                        // shortfall without error text ends with just the incomplete message.
                        if (transactionErrorMessage.Length > 0)
                        {
                            // The error text is stored as a system event before the
                            // ValidationException is thrown, so it is recorded however the caller
                            // handles the exception.
                            CurrentBREnvironment.SaveSystemEvent(
                                SystemEventType.Error,
                                SystemEventCategory.AccountingPackage,
                                Resources.Data.AccPacExportProcessErrorsEvent,
                                Resources.Data.AccPacExportProcessErrorsEventDetails,
                                transactionErrorMessage);
                            throw new ValidationException(transactionErrorMessage);
                        }
                    }
                }
                else
                {
                    // With no active items nothing is connected or saved, not even the inactive
                    // items.
                    SendMessage(100, Resources.Data.AccPacExportProcessNoActiveItems);
                }
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Maps each contact to a Xero Contact with a PO box and a street address and creates them
        /// all in one Contacts.Create call. Unlike the invoice exports, any failure ends the
        /// export: the message, or a list of validation messages for a Xero ValidationException, is
        /// rethrown as a ValidationException.
        /// </summary>
        private void ExportContacts(DOBaseCollection collection, XeroCoreApi api)
        {
            if (collection == null || collection.Count == 0) return;

            List<Contact> contacts = new List<Contact>();

            foreach (DOContactBase dOContactBase in collection)
            {
                Contact contact = new Contact();

                // The caption is trimmed, matching the trimmed, lower-cased comparison GetContacts
                // uses to find existing Xero contacts.
                contact.Name = dOContactBase.Caption.Trim();
                contact.EmailAddress = dOContactBase.PrimaryEmail;
                contact.FirstName = dOContactBase.FirstName;
                // LastName takes the Name property, while the Xero display name comes from
                // Caption.
                contact.LastName = dOContactBase.Name;

                List<Address> addresses = new List<Address>();

                Address addressPostal = new Address();
                addressPostal.AddressType = AddressType.PostOfficeBox;
                addressPostal.AttentionTo = string.Empty;
                addressPostal.AddressLine1 = dOContactBase.PostalAddress1;
                addressPostal.AddressLine2 = dOContactBase.PostalAddress2;
                addressPostal.AddressLine3 = dOContactBase.PostalAddress3;
                addressPostal.AddressLine4 = dOContactBase.PostalSuburb;
                addressPostal.City = dOContactBase.PostalCityCaption;
                addressPostal.Region = string.Empty;
                addressPostal.PostalCode = dOContactBase.PostalPostCode;
                addressPostal.Country = dOContactBase.PostalCountryCaption;
                addresses.Add(addressPostal);

                Address addressPhysical = new Address();
                addressPhysical.AddressType = AddressType.Street;
                addressPhysical.AddressLine1 = dOContactBase.PhysicalAddress1;
                addressPhysical.AddressLine2 = dOContactBase.PhysicalAddress2;
                addressPhysical.AddressLine3 = dOContactBase.PhysicalAddress3;
                addressPhysical.AddressLine4 = dOContactBase.PhysicalSuburb;
                addressPhysical.City = dOContactBase.PhysicalCityCaption;
                addressPhysical.Region = string.Empty;
                addressPhysical.PostalCode = dOContactBase.PhysicalPostCode;
                addressPhysical.Country = dOContactBase.PhysicalCountryCaption;
                addresses.Add(addressPhysical);

                contact.Addresses = addresses;

                contacts.Add(contact);
            }

            if (contacts.Count > 0)
            {
                try
                {
                    api.Contacts.Create(contacts);
                }
                catch (Exception ex)
                {
                    string errorMessage = ex.Message;

                    // For a Xero ValidationException the plain message is replaced by a header
                    // plus one formatted caption per validation error.
                    XeroValidationException valEx = ex as XeroValidationException;
                    if (valEx != null)
                    {
                        errorMessage = Resources.Data.AccPacExportProcessErrorValidationFailed;
                        foreach (ValidationError validationError in valEx.ValidationErrors)
                        {
                            errorMessage += string.Format(Resources.Data.AccPacExportProcessErrorValidationErrorCaption, validationError.Message);
                        }
                    }

                    // RunService has no catch around ExportContacts, so this propagates out of the
                    // whole run.
                    throw new ValidationException(errorMessage);
                }
            }
        }

        /// <summary>
        /// Builds Xero invoices from export items in two passes. The first pass groups consecutive
        /// items into invoices and records which invoice each item landed in; the second creates
        /// each invoice through the API. transactions returns the items of every created invoice,
        /// and error gets one entry per failed invoice. Both are set before the empty check, so
        /// callers always receive non-null outputs.
        /// </summary>
        private void ExportReceivables(DOBaseCollection collection, DateTime dateTime, XeroCoreApi api, out DOBaseCollection transactions, out string error)
        {
            int xQuantity = 1; //Set quantity to 1, to be used as multiplier for lineitem amount, must not be xero default to 0
            transactions = new DOBaseCollection();
            error = string.Empty;

            if (collection == null || collection.Count == 0) return;

            //First compile invoice list
            Dictionary<DOAccExportItem, Invoice> invoiceLookup = new Dictionary<DOAccExportItem, Invoice>();
            List<Invoice> xInvoices = new List<Invoice>();

            Invoice xInvoice = null;
            int xItemCount = 0;

            Guid invoicePartyId = Guid.Empty;
            DateTime invoiceDate = DateTime.MinValue;
            string invoiceReference = string.Empty;
            Guid invoiceGroupId = Guid.Empty;
            LineAmountType invoiceLineAmount = LineAmountType.Exclusive;

            // An item starts a new invoice when its party, date, reference or group differs from
            // the current one, when its party id is empty, or when its tax grouping doesn't fit
            // the current line amount type. Example: A and B for party P with the same date,
            // reference and group, then C for party Q, give two invoices, [A, B] and [C]. An item
            // with an empty party id always gets its own invoice.
            foreach (DOAccExportItem exportItem in collection)
            {
                DOContactBase party = exportItem.Party;
                DOVehicle vehicle = exportItem.Vehicle;
                DOContactBase dealership = exportItem.Dealership;

                //New invoice
                if ((exportItem.PartyId == Guid.Empty || exportItem.PartyId != invoicePartyId) ||
                    (exportItem.ItemDate != invoiceDate) ||
                    (exportItem.Reference != invoiceReference) ||
                    (exportItem.GroupId != invoiceGroupId) ||
                    (!this.IsLineAmountSame(exportItem, invoiceLineAmount)))
                {
                    invoicePartyId = exportItem.PartyId;
                    invoiceDate = exportItem.ItemDate;
                    invoiceReference = exportItem.Reference;
                    invoiceGroupId = exportItem.GroupId;
                    // The stored type comes from the item's ItemTaxStatusEnum, while
                    // IsLineAmountSame tests the next item's ItemTaxStatusGroupEnum against it.
                    invoiceLineAmount = TranslateLineAmountType(exportItem.ItemTaxStatusEnum);

                    // xItemCount is 0 only before the first item, when there is no invoice to
                    // close; after that, the open invoice is queued and OrderNo advances.
                    if (xItemCount > 0)
                    {
                        xInvoices.Add(xInvoice);
                        xInvoice = null;

                        OrderNo = OrderNo + 1;
                    }
                }

                // Header fields come from the first item of each invoice, and later merged items
                // add only lines. The Dictionary.Add that follows throws on an item already
                // present, so each export item may appear only once in the collection.
                if (xInvoice == null)
                {
                    xInvoice = new Invoice();
                    xInvoice.Type = InvoiceType.AccountsPayable;
                    xInvoice.Date = exportItem.ItemDate;
                    xInvoice.DueDate = exportItem.DueDate;
                    xInvoice.Number = exportItem.Reference;
                    xInvoice.LineAmountTypes = TranslateLineAmountType(exportItem.ItemTaxStatusEnum);
                }

                //Line document
                invoiceLookup.Add(exportItem, xInvoice);

                //New contact if contact info not already inserted
                if (xInvoice.Contact == null)
                {
                    // The contact is set once per invoice from its first item's party; a missing
                    // party or blank caption is replaced by the unknown-dealer caption.
                    Contact xContact = new Contact();
                    xContact.Name = party != null ? party.Caption : null;
                    xContact.EmailAddress = party != null ? party.PrimaryEmail : null;

                    //Xero doesn't allow blank name
                    if (string.IsNullOrEmpty(xContact.Name))
                    {
                        xContact.Name = Resources.Data.AccPacExportUnknownDealer;
                    }

                    if (!string.IsNullOrEmpty(xContact.Name))
                    {
                        xInvoice.Contact = xContact;
                    }
                }

                // Quantity 1 makes the line total equal to ItemAmount. FullExclusive items send a
                // tax amount of zero, and every other status passes ItemTaxAmount through.
                LineItem lineItem = new LineItem();
                lineItem.Description = exportItem.Description;
                lineItem.Quantity = xQuantity;
                lineItem.UnitAmount = exportItem.ItemAmount;
                if (exportItem.ItemTaxStatusEnum == TaxStatusEnum.FullExclusive)
                {
                    lineItem.TaxAmount = decimal.Zero;
                }
                else
                {
                    lineItem.TaxAmount = exportItem.ItemTaxAmount;
                }

                // The tax type is looked up by name in TaxRates from the item's direction, amount
                // and tax amount; an empty result leaves the choice to Xero.
                lineItem.TaxType = this.GetTaxRateType(exportItem.ItemDirection, exportItem.ItemAmount, exportItem.ItemTaxAmount);
                lineItem.AccountCode = exportItem.AccountName;

                //Tracking categories are optional
                ItemTracking lineItemTracking = new ItemTracking();
                // A tracking entry is added only if its category exists and has an option named
                // exactly like the dealership reference or the vehicle stock number text; a line
                // with neither has no Tracking set.
                ItemTrackingCategory dealerTracking = this.GetLineItemTrackingCategory(this.TrackingCategoryDealer, dealership != null ? dealership.Reference : null);
                ItemTrackingCategory stockNoTracking = this.GetLineItemTrackingCategory(this.TrackingCategoryStockNo, vehicle != null ? vehicle.StockNo.ToString() : null);

                if (dealerTracking != null)
                {
                    lineItemTracking.Add(dealerTracking);
                }
                if (stockNoTracking != null)
                {
                    lineItemTracking.Add(stockNoTracking);
                }

                if (lineItemTracking.Count > 0)
                {
                    lineItem.Tracking = lineItemTracking;
                }

                if (xInvoice.Items == null)
                {
                    xInvoice.Items = new List<LineItem>();
                }
                xInvoice.Items.Add(lineItem);

                //Increment for error checking
                xItemCount = xItemCount + 1;
            }

            //Catch last invoice
            xInvoices.Add(xInvoice);

            //Save invoice to xeroAPI
            foreach (Invoice record in xInvoices)
            {
                // The last open invoice was queued after the loop, so every grouped invoice is
                // sent here. Its items are collected before the call and added to transactions
                // only if Create succeeds.
                DOBaseCollection recordCollection = GetLookupedInvoices(invoiceLookup, record);
                try
                {
                    api.Invoices.Create(record);
                    transactions.Add(recordCollection);
                    // A 1.5 second pause follows each successful create; a failed create moves on
                    // without pausing.
                    System.Threading.Thread.Sleep(1500);
                }
                catch (Exception ex)
                {
                    string errorMessage = ex.Message;

                    XeroValidationException valEx = ex as XeroValidationException;
                    if (valEx != null)
                    {
                        errorMessage = Resources.Data.AccPacExportProcessErrorValidationFailed;
                        foreach (ValidationError validationError in valEx.ValidationErrors)
                        {
                            errorMessage += string.Format(Resources.Data.AccPacExportProcessErrorValidationErrorCaption, validationError.Message);
                        }
                    }

                    // Each failure adds one entry built from the invoice date, contact name,
                    // number and message, and the loop continues with the next invoice.
                    error += string.Format(Resources.Data.AccPacExportProcessErrorInvoiceCaption, record.Date, record.Contact.Name, record.Number, errorMessage);
                }
            }
        }

        /// <summary>
        /// Uses the same two-pass grouping and creation as ExportReceivables, but the reference is
        /// not a grouping key, and the item reference goes to the invoice Reference. The Number is
        /// formatted from that reference and OrderNo, the tax amount is always ItemTaxAmount, and
        /// failures are reported by Reference.
        /// </summary>
        private void ExportPayouts(DOBaseCollection collection, DateTime dateTime, XeroCoreApi api, out DOBaseCollection transactions, out string error)
        {
            int xQuantity = 1; //Set quantity to 1, to be used as multiplier for lineitem amount, must not be xero default to 0
            transactions = new DOBaseCollection();
            error = string.Empty;

            if (collection == null || collection.Count == 0) return;

            //First compile invoice list
            Dictionary<DOAccExportItem, Invoice> invoiceLookup = new Dictionary<DOAccExportItem, Invoice>();
            List<Invoice> xInvoices = new List<Invoice>();

            Invoice xInvoice = null;
            int xItemCount = 0;

            Guid invoicePartyId = Guid.Empty;
            DateTime invoiceDate = DateTime.MinValue;
            Guid invoiceGroupId = Guid.Empty;
            LineAmountType invoiceLineAmount = LineAmountType.Exclusive;

            // Because the reference isn't tested, consecutive items with the same party, date and
            // group share an invoice even if their references differ; the invoice keeps the first
            // item's reference.
            foreach (DOAccExportItem exportItem in collection)
            {
                DOContactBase party = exportItem.Party;
                DOVehicle vehicle = exportItem.Vehicle;
                DOContactBase dealership = exportItem.Dealership;

                //New invoice
                if ((exportItem.PartyId == Guid.Empty || exportItem.PartyId != invoicePartyId) ||
                    (exportItem.ItemDate != invoiceDate) ||
                    (exportItem.GroupId != invoiceGroupId) ||
                    (!this.IsLineAmountSame(exportItem, invoiceLineAmount)))
                {
                    invoicePartyId = exportItem.PartyId;
                    invoiceDate = exportItem.ItemDate;
                    invoiceGroupId = exportItem.GroupId;
                    invoiceLineAmount = TranslateLineAmountType(exportItem.ItemTaxStatusEnum);

                    if (xItemCount > 0)
                    {
                        xInvoices.Add(xInvoice);
                        xInvoice = null;

                        // Closing an invoice advances the counter before the next one is numbered.
                        // Example: if the counter reads N when the first payout invoice is built,
                        // that invoice uses N and the next uses N + 1.
                        OrderNo = OrderNo + 1;
                    }
                }

                if (xInvoice == null)
                {
                    xInvoice = new Invoice();
                    xInvoice.Type = InvoiceType.AccountsReceivable;
                    xInvoice.Date = exportItem.ItemDate;
                    xInvoice.DueDate = exportItem.DueDate;
                    xInvoice.Reference = exportItem.Reference;
                    xInvoice.LineAmountTypes = TranslateLineAmountType(exportItem.ItemTaxStatusEnum);
                    // The first read of OrderNo here seeds it from the clock if no earlier export
                    // in this instance has done so.
                    xInvoice.Number = string.Format(Resources.Data.AccPacExportPayoutInvoiceNoFormat, exportItem.Reference, OrderNo);
                }

                //Line document
                invoiceLookup.Add(exportItem, xInvoice);

                //New contact if contact info not already inserted
                if (xInvoice.Contact == null)
                {
                    Contact xContact = new Contact();
                    // A missing party gives an empty string here rather than null; either way the
                    // unknown-dealer caption replaces it.
                    xContact.Name = party != null ? party.Caption : string.Empty;
                    xContact.EmailAddress = party != null ? party.PrimaryEmail : string.Empty;

                    //Xero doesn't allow blank name
                    if (string.IsNullOrEmpty(xContact.Name))
                    {
                        xContact.Name = Resources.Data.AccPacExportUnknownDealer;
                    }

                    if (!string.IsNullOrEmpty(xContact.Name))
                    {
                        xInvoice.Contact = xContact;
                    }
                }

                LineItem lineItem = new LineItem();
                lineItem.Description = exportItem.Description;
                lineItem.Quantity = xQuantity;
                lineItem.UnitAmount = exportItem.ItemAmount;
                lineItem.TaxAmount = exportItem.ItemTaxAmount;
                lineItem.TaxType = this.GetTaxRateType(exportItem.ItemDirection, exportItem.ItemAmount, exportItem.ItemTaxAmount);
                lineItem.AccountCode = exportItem.AccountName;

                //Tracking categories are optional
                ItemTracking lineItemTracking = new ItemTracking();
                ItemTrackingCategory dealerTracking = this.GetLineItemTrackingCategory(this.TrackingCategoryDealer, dealership != null ? dealership.Reference : null);
                ItemTrackingCategory stockNoTracking = this.GetLineItemTrackingCategory(this.TrackingCategoryStockNo, vehicle != null ? vehicle.StockNo.ToString() : null);

                if (dealerTracking != null)
                {
                    lineItemTracking.Add(dealerTracking);
                }
                if (stockNoTracking != null)
                {
                    lineItemTracking.Add(stockNoTracking);
                }

                if (lineItemTracking.Count > 0)
                {
                    lineItem.Tracking = lineItemTracking;
                }

                if (xInvoice.Items == null)
                {
                    xInvoice.Items = new List<LineItem>();
                }
                xInvoice.Items.Add(lineItem);

                //Increment for error checking
                xItemCount = xItemCount + 1;
            }

            //Catch last invoice
            xInvoices.Add(xInvoice);

            //Save invoice to xeroAPI
            foreach (Invoice record in xInvoices)
            {
                DOBaseCollection recordCollection = GetLookupedInvoices(invoiceLookup, record);
                try
                {
                    api.Invoices.Create(record);
                    transactions.Add(recordCollection);
                    System.Threading.Thread.Sleep(1500);
                }
                catch (Exception ex)
                {
                    string errorMessage = ex.Message;

                    XeroValidationException valEx = ex as XeroValidationException;
                    if (valEx != null)
                    {
                        errorMessage = Resources.Data.AccPacExportProcessErrorValidationFailed;
                        foreach (ValidationError validationError in valEx.ValidationErrors)
                        {
                            errorMessage += string.Format(Resources.Data.AccPacExportProcessErrorValidationErrorCaption, validationError.Message);
                        }
                    }

                    error += string.Format(Resources.Data.AccPacExportProcessErrorInvoiceCaption, record.Date, record.Contact.Name, record.Reference, errorMessage);
                }
            }
        }

        /// <summary>
        /// Returns every export item mapped to the given invoice by scanning the whole lookup, so
        /// the work grows with items times invoices.
        /// </summary>
        private DOBaseCollection GetLookupedInvoices(Dictionary<DOAccExportItem, Invoice> lookup, Invoice invoice)
        {
            DOBaseCollection transactions = new DOBaseCollection();

            foreach (KeyValuePair<DOAccExportItem, Invoice> kvp in lookup)
            {
                if (kvp.Value == invoice)
                {
                    transactions.Add(kvp.Key);
                }
            }

            return transactions;
        }

        /// <summary>
        /// Splits contact-name filters into query strings of at most 800 characters, joined with "
        /// or ". The final string is always added, so at least one string is returned.
        /// </summary>
        private List<string> GetQueryStrings(DOBaseCollection contacts)
        {
            StringBuilder firstString = new StringBuilder();
            bool firstStringEmpty = true;

            List<string> strings = new List<string>();

            int queryMax = 800;
            foreach (DOContactBase obj in contacts)
            {
                // Names are trimmed and lower-cased before being put into the filter format.
                string query = string.Format(Resources.Data.AccPacExportQueryContact, obj.Caption.Trim().ToLower());
                // The 4 is the length of the " or " separator. Example: with 790 characters
                // already built and a 10-character filter, 790 + 10 + 4 = 804 exceeds 800, so the
                // current string is emitted and the filter starts a new one.
                if (firstString.Length + query.Length + 4 > queryMax)
                {
                    strings.Add(firstString.ToString());
                    firstString.Clear();
                    firstStringEmpty = true;
                }

                if (!firstStringEmpty)
                {
                    firstString.Append(" or ");
                }
                else
                {
                    firstStringEmpty = false;
                }

                firstString.Append(query);
            }

            strings.Add(firstString.ToString());

            return strings;
        }

        /// <summary>
        /// Queries Xero once per filter string, then keeps the items whose trimmed, lower-cased
        /// caption equals no returned contact's trimmed, lower-cased name; duplicates within the
        /// collection are all kept when absent from Xero.
        /// </summary>
        private DOBaseCollection GetContacts(DOBaseCollection collection, XeroCoreApi api)
        {
            List<string> queries = this.GetQueryStrings(collection);

            List<Contact> existingContacts = new List<Contact>();
            foreach (string query in queries)
            {
                existingContacts.AddRange(api.Contacts.Where(query).Find().ToList());
            }

            DOBaseCollection newContacts = new DOBaseCollection();

            foreach (DOContactBase obj in collection)
            {
                IEnumerable<Contact> result =
                    from Contact existingContact in existingContacts
                    where existingContact.Name.Trim().ToLower() == obj.Caption.Trim().ToLower()
                    select existingContact;

                if (result.Count() == 0)
                {
                    newContacts.Add(obj);
                }
            }

            return newContacts;
        }

        /// <summary>
        /// Inclusive and DutyInclusive map to Inclusive; every other status, FullExclusive
        /// included, maps to Exclusive.
        /// </summary>
        private LineAmountType TranslateLineAmountType(TaxStatusEnum enumType)
        {
            if (enumType == TaxStatusEnum.Inclusive || enumType == TaxStatusEnum.DutyInclusive)
            {
                return LineAmountType.Inclusive;
            }
            else
            {
                return LineAmountType.Exclusive;
            }
        }

        /// <summary>
        /// Tells whether an item fits an invoice's line amount type: the Inclusive group fits
        /// Inclusive, the Exclusive group fits Exclusive, and DutyExclusive fits either. Any other
        /// group never fits, so such an item always starts a new invoice.
        /// </summary>
        private bool IsLineAmountSame(DOAccExportItem exportItem, LineAmountType lineAmountType)
        {
            if (exportItem.ItemTaxStatusGroupEnum == TaxStatusGroupEnum.Inclusive || exportItem.ItemTaxStatusGroupEnum == TaxStatusGroupEnum.DutyExclusive)
            {
                if (lineAmountType == LineAmountType.Inclusive)
                {
                    return true;
                }
            }

            if (exportItem.ItemTaxStatusGroupEnum == TaxStatusGroupEnum.Exclusive || exportItem.ItemTaxStatusGroupEnum == TaxStatusGroupEnum.DutyExclusive)
            {
                if (lineAmountType == LineAmountType.Exclusive)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// No matching option returns null, so the line is left untracked for that category;
        /// SingleOrDefault throws if two options share the name.
        /// </summary>
        private ItemTrackingCategory GetLineItemTrackingCategory(TrackingCategory tracking, string optionCaption)
        {
            if (tracking != null && !string.IsNullOrEmpty(optionCaption))
            {
                ItemTrackingCategory itemTracking = null;

                Option option =
                    (from Option existingOption in tracking.Options
                     where existingOption.Name == optionCaption
                     select existingOption).SingleOrDefault();

                if (option != null)
                {
                    itemTracking = new ItemTrackingCategory();
                    itemTracking.Id = tracking.Id;
                    itemTracking.Name = tracking.Name;
                    itemTracking.Option = option.Name;
                }

                return itemTracking;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Single throws if more than one rate has the name, and an empty string is returned when
        /// none matches.
        /// </summary>
        private string GetTaxRateType(AccExportItemDirection direction, decimal amount, decimal taxAmount)
        {
            string rateName = GetTaxRateName(direction, amount, taxAmount);

            IEnumerable<TaxRate> query =
                from TaxRate taxRate in this.TaxRates
                where taxRate.Name == rateName
                select taxRate;

            if (query.Count() > 0)
            {
                return query.Single().TaxType;
            }
            else
            {
                return string.Empty; //If blank then assume Null, Xero will decide
            }
        }

        /// <summary>
        /// Picks a configured tax-code name, checking zero tax first. For example, amount 100 with
        /// tax 15 gives the Standard code, amount 100 with tax 100 gives the Duty code, and tax 0
        /// gives the Zero code even when the amount is 0 too. Any direction other than Receivable
        /// or Payable throws a BusinessRulesException.
        /// </summary>
        private string GetTaxRateName(AccExportItemDirection direction, decimal amount, decimal taxAmount)
        {
            if (direction == AccExportItemDirection.Receivable)
            {
                string receivablesRateName = ExtenSpec.AccPacParamTaxCodeReceivableStandard;
                if (taxAmount == 0)
                {
                    receivablesRateName = ExtenSpec.AccPacParamTaxCodeReceivableZero;
                }
                else if (taxAmount == amount)
                {
                    receivablesRateName = ExtenSpec.AccPacParamTaxCodeReceivableDuty;
                }

                return receivablesRateName;
            }
            else if (direction == AccExportItemDirection.Payable)
            {
                string payablesRateName = ExtenSpec.AccPacParamTaxCodePayableStandard;
                if (taxAmount == 0)
                {
                    payablesRateName = ExtenSpec.AccPacParamTaxCodePayableZero;
                }
                else if (taxAmount == amount)
                {
                    payablesRateName = ExtenSpec.AccPacParamTaxCodePayableDuty;
                }
                return payablesRateName;
            }

            throw new BusinessRulesException(Resources.Data.AccPacExportProcessTransactionCaption);
        }

        /// <summary>
        /// Puts the quote resource before the short date text, which follows the current culture's
        /// format.
        /// </summary>
        private string QuoteString(DateTime value)
        {
            return Resources.Data.AccPacExportQuote + value.ToShortDateString();
        }

        /// <summary>
        /// Quotes each value, joins them with the separator resource and ends with
        /// Environment.NewLine; for example, values a and b become quoted a, separator, quoted b,
        /// newline.
        /// </summary>
        private string QuoteString(string[] values)
        {
            string quoted = string.Empty;

            foreach (string value in values)
            {
                if (quoted.Length > 0) quoted += Resources.Data.AccPacExportQuoteSeparator;
                quoted += this.QuoteString(value);
            }

            return quoted + Environment.NewLine;
        }

        /// <summary>
        /// Every occurrence of the quote resource inside the value is replaced by the escape
        /// resource before wrapping, so an embedded quote can't end the field early.
        /// </summary>
        private string QuoteString(string value)
        {
            return Resources.Data.AccPacExportQuote + value.Replace(Resources.Data.AccPacExportQuote, Resources.Data.AccPacExportQuoteEscape) + Resources.Data.AccPacExportQuote;
        }

        #endregion

    }
}
