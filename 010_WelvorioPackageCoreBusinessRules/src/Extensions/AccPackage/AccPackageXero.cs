namespace Welvorio.Package.Core.BusinessRules.Extensions.AccPackage
{
    #region libraries

    using Utilities.Common.Events;
    using GarveRo.Core.Common.Exceptions;
    using GarveRo.Core.Common.Session;
    using GarveRo.Core.DataObjects;
    using Package.Core.DataObjects;
    using System;
    using System.IO;

    #endregion

    /// <summary>
    /// Exports each dealership segment as three CSV files (contacts, receivables, payables) and
    /// then marks the whole input collection as exported.
    /// </summary>
    public class AccPackageXero : AccPackageBase
    {
        #region private variables

        /// <summary>
        /// Zero means the invoice number has not been seeded yet. The value persists for the life
        /// of this instance, so numbering carries on across segments and across the receivables and
        /// payables passes.
        /// </summary>
        private int _auditSession = 0;

        #endregion

        #region constructors

        public AccPackageXero(UserSessionContextBase userSession, DOExtenSpec extenSpec, ProgressEventHandler progressEventHandler)
            : base(userSession, extenSpec, progressEventHandler)
        {
        }

        #endregion

        #region public methods

        public override void RunService(ExtenServiceType extenServiceType, DOBaseCollection result, params object[] extenParams)
        {
            if (extenServiceType == ExtenServiceType.ExportAccData)
            {
                SendMessage(0, $"{nameof(AccPackageXero)}.{nameof(RunService)}() called ...");

                // The first parameter must be a DOBaseCollection. Otherwise the cast yields null
                // and the next line throws.
                var accExportItemCollection = (extenParams.GetValue(0) as DOBaseCollection);
                var accExportItemCollectionActive = accExportItemCollection.GetActiveItems(); // Only export the active items.

                if (accExportItemCollectionActive.Count > 0)
                {
                    var dateTimeNow = CurrentBREnvironment.GetCurrentDateTime();
                    // Every run on the same day writes to the same yyyyMMdd folder.
                    // File.WriteAllText replaces any existing file, so a rerun overwrites that
                    // day's files.
                    var outputDataFolder = Path.Combine(ExtenSpec.AccPacParamOutputFolder, dateTimeNow.ToString("yyyyMMdd"));

                    // This sort must happen before segmenting and grouping, because invoice
                    // grouping only compares neighbouring items.
                    accExportItemCollectionActive.Sort(new AccExportItemPartyDateComparer()); // Arrange the items so they are in party/date sequence (document encapsulation).
                    var accExportItemSegments = GetSegments(accExportItemCollectionActive); // Break the export items into "dealership segments" for individual export files. This caters for single-dealership packages (keyword "") or multi-dealership packages (keyword "dealership").

                    foreach (DOLookupExternal accExportItemSegment in accExportItemSegments)
                    {
                        string dealershipPrefix = string.Empty;
                        string dealershipSubfolder = string.Empty;

                        // An empty segment name writes straight into the dated folder. Otherwise
                        // each dealership gets its own subfolder, so file names cannot clash.
                        if (accExportItemSegment.Name != string.Empty) // The segment name is the dealership reference. Use it as the file prefix for uniqueness. If the file prefix is empty then the package is NOT multi-dealership.
                        {
                            dealershipPrefix = $"{accExportItemSegment.Name}-";
                            dealershipSubfolder = $"{accExportItemSegment.Name}{Path.DirectorySeparatorChar}";
                        }

                        // 1. Send the contacts to Xero.
                        SendMessage(0, $"{dealershipPrefix}.Sending contacts to Xero ...");
                        var accExportItemCollectionContacts = GetContacts(accExportItemSegment.TempCollection);

                        // 1.1. Convert the contacts to Xero Bulk Upload CSV data.
                        var csvDataContacts = GetXeroContacts(accExportItemCollectionContacts);

                        // 1.2. Send the contacts CSV data to the contacts output file.
                        var fileInfoContacts = new FileInfo(Path.Combine(outputDataFolder, $"{dealershipSubfolder}{Constants.fileNameXeroContactBase}"));
                        // CreateDirectory does nothing if the folder already exists, so it is safe
                        // to call for every file.
                        Directory.CreateDirectory(fileInfoContacts.DirectoryName);
                        File.WriteAllText(fileInfoContacts.FullName, csvDataContacts);

                        // 2. Send the receivables to Xero.
                        SendMessage(10, $"{dealershipPrefix}.Sending receivables to Xero ...");
                        var accExportItemCollectionReceivables = GetExportItems(accExportItemSegment.TempCollection, AccExportItemType.Receivable);

                        // 2.1. Convert the receivables to Xero Bulk Upload CSV data.
                        var csvDataReceivables = GetXeroReceivables(accExportItemCollectionReceivables, dateTimeNow);

                        // 2.2. Send the receivables CSV data to the receivables output file.
                        var fileInfoReceivables = new FileInfo(Path.Combine(outputDataFolder, $"{dealershipSubfolder}{Constants.fileNameXeroReceivableBase}"));
                        Directory.CreateDirectory(fileInfoReceivables.DirectoryName);
                        File.WriteAllText(fileInfoReceivables.FullName, csvDataReceivables);

                        // 3. Send the payables to Xero.
                        SendMessage(20, $"{dealershipPrefix}.Sending payables to Xero ...");
                        var accExportItemCollectionPayables = GetExportItems(accExportItemSegment.TempCollection, AccExportItemType.Payable);

                        // 3.1. Convert the payables to Xero Bulk Upload CSV data.
                        var csvDataPayables = GetXeroPayables(accExportItemCollectionPayables, dateTimeNow);

                        // 3.2. Send the payables CSV data to the payables output file.
                        var fileInfoPayables = new FileInfo(Path.Combine(outputDataFolder, $"{dealershipSubfolder}{Constants.fileNameXeroPayableBase}"));
                        Directory.CreateDirectory(fileInfoPayables.DirectoryName);
                        File.WriteAllText(fileInfoPayables.FullName, csvDataPayables);
                    }

                    SendMessage(30, $"Update AccExportItem status to EXPORTED ...");
                    // The whole input collection is passed here, not only the active items. This
                    // is only reached after every file is written, so a failed write leaves the
                    // items unsaved.
                    CurrentBRAccounting.SaveAccExportItems(null, accExportItemCollection); // Update the external accounting state for the Accounting Export interface.

                    SendMessage(100, $"{nameof(AccPackageXero)}.{nameof(RunService)}() abort.");
                }
                else
                    SendMessage(100, "No items to export.");
            }
        }

        private string GetXeroContacts(DOBaseCollection parties)
        {
            // Note that Xero Contact fields are abbreviated for compactness, eg: Email => Email_Address.
            string data = GetCSVHeaderFromCollection(typeof(DOAccExportItemXero));

            foreach (DOContactBase party in parties)
            {
                data += GetCSVItem(new string[] {
                    party.Caption,
                    party.PrimaryEmail, // Email_Address
                    party.FirstName,
                    party.Name,
                    string.Empty, // Default: BANK details
                    party.PostalAddress1,
                    party.PostalAddress2,
                    party.PostalAddress3,
                    party.PostalSuburb,
                    party.PostalCityCaption,
                    string.Empty,
                    party.PostalPostCode,
                    party.PostalCountryCaption,
                    string.Empty, // Default: POBOX format
                    party.PhysicalAddress1,
                    party.PhysicalAddress2,
                    party.PhysicalAddress3,
                    party.PhysicalSuburb,
                    party.PhysicalCityCaption,
                    string.Empty,
                    party.PhysicalPostCode,
                    party.PhysicalCountryCaption,
                    string.Empty, // Default: PHONE details
                    string.Empty, // Default: MOBILE details
                    string.Empty, // Default: FAX details
                    string.Empty, // Default: DEFAULT SALES analysis details
                    string.Empty, // Default: DEFAULT PURCHASES analysis details
                    string.Empty, // Default: Tax details for NEW contact
                    string.Empty, // Default; Extension Id
                    string.Empty, // Default: Mail List
                    string.Empty  // Default; Survey Check
                });
            }

            return data;
        }

        private string GetXeroReceivables(DOBaseCollection items, DateTime dateTimeNow)
        {
            // Note that Xero Invoice.LineItem fields are abbreviated for compactness, eg: Item => Description.
            string data = GetCSVHeaderFromCollection(typeof(DOAccExportItemXero));

            int xeroInvoiceItemCounter = 0;
            Guid xeroInvoiceItemPartyId = Guid.Empty;
            DateTime xeroInvoiceItemDate = DateTime.MinValue;
            string xeroInvoiceItemReference = string.Empty;
            Guid xeroInvoiceItemGroupId = Guid.Empty;

            foreach (DOAccExportItem item in items)
            {
                var party = item.Party;
                var vehicle = item.Vehicle;
                var dealership = item.Dealership;

                decimal xeroTotalAmount = item.ItemAmount;
                decimal xeroInvoiceItemTaxAmount = item.ItemTaxAmount;

                // Reset invoice line items if party, date OR reference have changed. A new invoice not could have the same party, date and reference, eg: Giving a discount
                // to product Id A, another product Id B, but a single negative invoice. This code allows each product Id to have a discrete positive and negative invoice.
                if (item.PartyId == Guid.Empty || item.PartyId != xeroInvoiceItemPartyId || item.ItemDate != xeroInvoiceItemDate || item.Reference != xeroInvoiceItemReference || item.GroupId != xeroInvoiceItemGroupId)
                {
                    // Save the segment details for testing next segment iteration.
                    xeroInvoiceItemPartyId = item.PartyId;
                    xeroInvoiceItemDate = item.ItemDate;
                    xeroInvoiceItemReference = item.Reference; // This indirectly implies a new Purchase or Sale, (hopefully).
                    xeroInvoiceItemGroupId = item.GroupId;

                    // Increment the sales invoice counter
                    if (xeroInvoiceItemCounter > 0)
                        GetUniqueInvoice(GetUniqueInvoice() + 1);
                }

                string xeroInvoiceItemTaxCode = GetInvoiceItemTaxCode(item.ItemDirection, xeroTotalAmount, xeroInvoiceItemTaxAmount);

                // This runs after the tax code is chosen, so a line whose tax equals its total
                // still gets the Duty code. For example, total 50.00 and tax 50.00 gives Duty and
                // a line amount of 50.00, not 0.00.
                if (xeroInvoiceItemTaxAmount == xeroTotalAmount)
                    xeroInvoiceItemTaxAmount = 0.00m;

                // The template is a composite format string that receives the current invoice
                // number. For example, with template "INV{0}" and number 631152000, the code is
                // "INV631152000", or "R12-INV631152000" when Reference is "R12".
                var xeroInvoiceItemCode = string.Format(ExtenSpec.AccPacParamItemTemplateXero, GetUniqueInvoice()); // Item code per invoice

                if (item.Reference.Length > 0)
                    xeroInvoiceItemCode = $"{item.Reference}-{xeroInvoiceItemCode}";

                data += GetCSVItem(new string[] {
                    party != null ? party.Caption : string.Empty,
                    party != null ? party.PrimaryEmail : string.Empty, // Email_Address
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    xeroInvoiceItemCode,
                    item.Reference,
                    item.ItemDate.ToShortDateString(), // Date (ItemDate = Service Date = VALUE date not ACTUAL date)
                    item.DueDate.ToShortDateString(), // Due Date
                    item.Description,
                    ExtenSpec.AccPacParamUnitAmountXero, // Already zero - this is required from Xero Import Template (not a fixed value to be imported)
                    (xeroTotalAmount - xeroInvoiceItemTaxAmount).ToString("#0.00"), // Line Amount - Xero Extended Price is calculated internally (we sent this out as a "check" so we publish it).
                    item.AccountName,
                    xeroInvoiceItemTaxCode, // Tax rate
                    ExtenSpec.AccPacParamTrackingNameXero,
                    dealership != null ? dealership.Reference : string.Empty, // Tracking Option 1= Dealership
                    ExtenSpec.AccPacParamTrackingOption2Xero,
                    vehicle == null ? string.Empty : vehicle.StockNo.ToString()
                });

                xeroInvoiceItemCounter++;
            }

            return data;
        }

        private string GetXeroPayables(DOBaseCollection items, DateTime dateTimeNow)
        {
            // Note that Xero Invoice.LineItem fields are abbreviated for compactness, eg: Item => Description.
            string data = GetCSVHeaderFromCollection(typeof(DOAccExportItemXero));

            int xeroInvoiceItemCounter = 0;
            Guid xeroInvoiceItemPartyId = Guid.Empty;
            DateTime xeroInvoiceItemDate = DateTime.MinValue;
            Guid xeroInvoiceItemGroupId = Guid.Empty;

            foreach (DOAccExportItem item in items)
            {
                var party = item.Party;
                var vehicle = item.Vehicle;
                var dealership = item.Dealership;

                decimal xeroTotalAmount = item.ItemAmount;
                decimal xeroItemTaxAmount = item.ItemTaxAmount;

                // Reset invoice line items if party, date OR group have changed.
                if (item.PartyId == Guid.Empty || item.PartyId != xeroInvoiceItemPartyId || item.ItemDate != xeroInvoiceItemDate || item.GroupId != xeroInvoiceItemGroupId)
                {
                    // Save the segment details for testing next segment iteration.
                    xeroInvoiceItemPartyId = item.PartyId;
                    xeroInvoiceItemDate = item.ItemDate;
                    xeroInvoiceItemGroupId = item.GroupId;

                    // Increment the invoice counter
                    if (xeroInvoiceItemCounter > 0)
                        GetUniqueInvoice(GetUniqueInvoice() + 1);
                }

                string xeroInvoiceItemTaxCode = GetInvoiceItemTaxCode(item.ItemDirection, xeroTotalAmount, xeroItemTaxAmount);

                var xeroInvoiceItemCode = string.Format(ExtenSpec.AccPacParamItemTemplateXero, GetUniqueInvoice()); // Item code per invoice

                if (item.Reference.Length > 0)
                    xeroInvoiceItemCode = $"{item.Reference}-{xeroInvoiceItemCode}";

                data += GetCSVItem(new string[] {
                    party != null ? party.Caption : string.Empty,
                    party != null ? party.PrimaryEmail : string.Empty, // Email_Address
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    xeroInvoiceItemCode,
                    item.Reference,
                    item.ItemDate.ToShortDateString(), // Date (ItemDate = Service Date = VALUE date not ACTUAL date)
                    item.DueDate.ToShortDateString(), // Due Date
                    item.Description,
                    ExtenSpec.AccPacParamUnitAmountXero, // Already zero - this is required from Xero Import Template (not a fixed value to be imported)
                    (xeroTotalAmount - xeroItemTaxAmount).ToString("#0.00"), // Line Amount - Xero Extended Price is calculated internally (we sent this out as a "check" so we publish it).
                    item.AccountName,
                    xeroInvoiceItemTaxCode, // Tax rate
                    ExtenSpec.AccPacParamTrackingNameXero,
                    dealership != null ? dealership.Reference : string.Empty, // Tracking Option 1= Dealership
                    ExtenSpec.AccPacParamTrackingOption2Xero,
                    vehicle == null ? string.Empty : vehicle.StockNo.ToString()
                });

                xeroInvoiceItemCounter++;
            }

            return data;
        }

        /// <summary>
        /// Zero tax is tested first, so a line with total 0.00 and tax 0.00 gets the Zero code, not
        /// Duty. Any direction other than Receivable or Payable throws.
        /// </summary>
        private string GetInvoiceItemTaxCode(AccExportItemDirection direction, decimal itemTotalAmount, decimal taxAmount)
        {
            if (direction == AccExportItemDirection.Receivable)
            {
                var taxCode = ExtenSpec.AccPacParamTaxCodeReceivableStandard; // Assume that there's a tax amount.

                if (taxAmount == decimal.Zero)
                    taxCode = ExtenSpec.AccPacParamTaxCodeReceivableZero;

                else if (taxAmount == itemTotalAmount) // 100% tax - the sales tax amount == total amount so net amount = zero.
                    taxCode = ExtenSpec.AccPacParamTaxCodeReceivableDuty;

                return taxCode;
            }

            else if (direction == AccExportItemDirection.Payable)
            {
                var taxCode = ExtenSpec.AccPacParamTaxCodePayableStandard; // Assume that there's a tax amount.

                if (taxAmount == decimal.Zero)
                    taxCode = ExtenSpec.AccPacParamTaxCodePayableZero;

                else if (taxAmount == itemTotalAmount) // 100% tax - the sales tax amount == total amount so net amount = zero.
                    taxCode = ExtenSpec.AccPacParamTaxCodePayableDuty;

                return taxCode;
            }

            throw new BusinessRulesException($"Invalid accounting interface direction, only RECEIVABLE or PAYABLE are supported.");
        }

        #region private properties

        private string GetCSVHeaderFromCollection(Type collectionType)
        {
            string data = string.Empty;

            data = GetCSVItem(collectionType.GetColumnCaptions());

            return data;
        }

        /// <summary>
        /// Seeds the invoice number once, from the whole seconds since 1 Jan 2000. For example, 1
        /// Jan 2020 00:00:00 gives 7305 days × 86400 = 631152000. After that, the value only
        /// changes through the setter overload.
        /// </summary>
        private int GetUniqueInvoice()
        {
            if (_auditSession == 0)
                _auditSession = (int)(CurrentBREnvironment.GetCurrentDateTime() - new DateTime(2000, 1, 1)).TotalSeconds;

            return _auditSession;
        }

        private void GetUniqueInvoice(int value)
        {
            _auditSession = value;
        }

        private string GetInvoiceDateString(DateTime value)
        {
            return $"NZ{value.ToShortDateString()}";
        }

        /// <summary>
        /// Joins the values with commas and ends the row with Environment.NewLine. An empty array
        /// gives a bare newline.
        /// </summary>
        private string GetCSVItem(string[] items)
        {
            string csvItem = string.Empty;

            foreach (string csv in items)
            {
                if (csvItem.Length > 0)
                    csvItem += ",";

                csvItem += GetCSVStringValue(csv);
            }

            return $"{csvItem}{Environment.NewLine}";
        }

        /// <summary>
        /// Every value is quoted, and each embedded double quote becomes two single quotes. For
        /// example, 5" becomes "5''". A null value throws here, so callers pass string.Empty for
        /// missing fields.
        /// </summary>
        private string GetCSVStringValue(string value)
        {
            return $"\"{value.Replace("\"", "''")}\"";
        }

        #endregion

        #endregion
    }
}
