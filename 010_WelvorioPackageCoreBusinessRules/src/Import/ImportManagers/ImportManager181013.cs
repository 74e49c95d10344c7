/*
 * Imports vehicles, customers, sales, trade-ins and payments from a set of CSV extracts whose
 * paths come from ImportSpec.ImportSourceArray. InitializeImport must run first: it loads each
 * extract into an all-string DataTable through IssueExtract and saves one contact for each
 * customer row that has a name or reference. GetVehicleCount and GetSaleCount both return the
 * vehicle table's row count, so ImportVehicle and ImportSale are indexed by the same rows and read
 * the same fields. ImportVehicle finds or creates a vehicle and fills it from optional columns,
 * cost rows, feature rows and image files, then saves it. ImportSale only looks that vehicle up
 * again and builds an estimate sale with products, trade-ins and payments.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using GarveRo.Core.Common.Constants;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataAccess;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.Common.Csv;
using Welvorio.Utilities.Common.Text;

namespace Welvorio.Package.Core.BusinessRules.Import.ImportManagers
{
    /// <summary>
    /// Keeps one DataTable per extract, filled once by InitializeImport, and one cached FileInfo
    /// per extract, resolved lazily from the import sources. Every other public member reads these
    /// fields and throws a NullReferenceException when InitializeImport has not run, because the
    /// tables are only assigned there.
    /// </summary>
    public class ImportManager181013 : ImportManagerBase
    {
        /// <summary>
        /// One row per vehicle. Its row count serves as both the vehicle count and the sale count,
        /// and a row index is the argument to both ImportVehicle and ImportSale.
        /// </summary>
        private DataTable _vehicleTable;
        /// <summary>
        /// Cost lines, matched to a vehicle in ImportVehicle through MyFilter on whichever of
        /// XXX.ANCHOR, XXX.THING or XXX.BRIDGE the table has.
        /// </summary>
        private DataTable _costTable;
        /// <summary>
        /// Customer rows, read only by the contact pass at the end of InitializeImport.
        /// </summary>
        private DataTable _customerTable;
        /// <summary>
        /// Payment rows, matched to a sale in ImportSale by the XXX.CLICK column against the
        /// vehicle row's XXX.BEE value.
        /// </summary>
        private DataTable _paymentTable;
        /// <summary>
        /// Feature rows keyed by XXX.THAT. The field stays null when the extract could not be
        /// loaded, and ImportVehicle checks for null and for zero rows before using it.
        /// </summary>
        private DataTable _featureTable;
        /// <summary>
        /// Trade rows keyed by XXX.GAVE. The field stays null when its extract failed to load, and
        /// ImportSale tests it before filtering.
        /// </summary>
        private DataTable _tradeTable;
        private DataTable _extraTable;

        /// <summary>
        /// Cached path of the vehicle extract. Besides loading the table, ImportVehicle uses its
        /// Directory to find the image folder, so it must resolve to a real file for images to
        /// load.
        /// </summary>
        private FileInfo _vehicleFileInfo;
        private FileInfo _costFileInfo;
        private FileInfo _customerFileInfo;
        private FileInfo _paymentFileInfo;
        private FileInfo _featureFileInfo;
        private FileInfo _tradeFileInfo;
        private FileInfo _extraFileInfo;

        public ImportManager181013(UserSessionContextBase userSession, DOImportSpec importSpec) : base(userSession, importSpec)
        {
        }

        /// <summary>
        /// Resolves lazily. The first call scans every import source and keeps the last path that
        /// contains XXX.IMPORTANT anywhere, including in directory names. Later calls return the
        /// cached value. When nothing matches, the field stays null and each call scans again.
        /// IssueExtract then throws on the null FileInfo, and because InitializeImport does not
        /// catch that call, the import stops.
        /// </summary>
        private FileInfo VehicleFileInfo
        {
            get
            {
                if (this._vehicleFileInfo == null)
                {
                    foreach (var impo in this.ImportSpec.ImportSourceArray)
                    {
                        if (impo.Contains(XXX.IMPORTANT))
                        {
                            this._vehicleFileInfo = new FileInfo(impo);
                        }
                    }

                }
                return this._vehicleFileInfo;
            }
        }

        /// <summary>
        /// Any of three markers, XXX.KEEPGOING, XXX.AFTER or XXX.LATER, selects the cost extract.
        /// The loop never breaks, so when several sources match, the last matching path in
        /// ImportSourceArray wins, whichever marker it carried. For example, sources [a-KEEPGOING,
        /// b-LATER] give the second path.
        /// </summary>
        private FileInfo CostFileInfo
        {
            get
            {
                if (this._costFileInfo == null)
                {
                    foreach (var impo in this.ImportSpec.ImportSourceArray)
                    {
                        if (impo.Contains(XXX.KEEPGOING))
                        {
                            this._costFileInfo = new FileInfo(impo);
                        }
                        else if (impo.Contains(XXX.AFTER))
                        {
                            this._costFileInfo = new FileInfo(impo);
                        }
                        else if (impo.Contains(XXX.LATER))
                        {
                            this._costFileInfo = new FileInfo(impo);
                        }
                    }
                }
                return this._costFileInfo;
            }
        }

        /// <summary>
        /// Same last-match, cached scan as the other file properties, using the single marker
        /// XXX.SHE. A null result makes the customer load in InitializeImport throw.
        /// </summary>
        private FileInfo CustomerFileInfo
        {
            get
            {
                if (this._customerFileInfo == null)
                {
                    foreach (var impo in this.ImportSpec.ImportSourceArray)
                    {
                        if (impo.Contains(XXX.SHE))
                        {
                            this._customerFileInfo = new FileInfo(impo);
                        }
                    }
                }
                return this._customerFileInfo;
            }
        }

        /// <summary>
        /// Same cached scan with the marker XXX.DIDN. The payment extract is loaded outside any try
        /// block, so a missing match stops InitializeImport.
        /// </summary>
        private FileInfo PaymentFileInfo
        {
            get
            {
                if (this._paymentFileInfo == null)
                {
                    foreach (var impo in this.ImportSpec.ImportSourceArray)
                    {
                        if (impo.Contains(XXX.DIDN))
                        {
                            this._paymentFileInfo = new FileInfo(impo);
                        }
                    }
                }
                return this._paymentFileInfo;
            }
        }

        /// <summary>
        /// Either XXX.CHECK or XXX.SALELINE selects the feature extract, and the last matching
        /// source wins. A missing match only leads to the XXX.BABY message, because
        /// InitializeImport wraps this load in a try block.
        /// </summary>
        private FileInfo FeatureFileInfo
        {
            get
            {
                if (this._featureFileInfo == null)
                {
                    foreach (var impo in this.ImportSpec.ImportSourceArray)
                    {
                        if (impo.Contains(XXX.CHECK))
                        {
                            this._featureFileInfo = new FileInfo(impo);
                        }
                        else if (impo.Contains(XXX.SALELINE))
                        {
                            this._featureFileInfo = new FileInfo(impo);
                        }
                    }
                }
                return this._featureFileInfo;
            }
        }

        /// <summary>
        /// Same cached scan with the marker XXX.WEAK. A missing trade extract leaves _tradeTable
        /// null, and ImportSale then skips trades.
        /// </summary>
        private FileInfo TradeFileInfo
        {
            get
            {
                if (this._tradeFileInfo == null)
                {
                    foreach (var impo in this.ImportSpec.ImportSourceArray)
                    {
                        if (impo.Contains(XXX.WEAK))
                        {
                            this._tradeFileInfo = new FileInfo(impo);
                        }
                    }
                }
                return this._tradeFileInfo;
            }
        }

        /// <summary>
        /// Same cached scan with the marker XXX.BAD. Its load in InitializeImport is guarded, so
        /// failure only sends XXX.ORANGE.
        /// </summary>
        private FileInfo ExtraFileInfo
        {
            get
            {
                if (this._extraFileInfo == null)
                {
                    foreach (var importSource in this.ImportSpec.ImportSourceArray)
                    {
                        if (importSource.Contains(XXX.BAD))
                        {
                            this._extraFileInfo = new FileInfo(importSource);
                        }
                    }
                }
                return this._extraFileInfo;
            }
        }

        /// <summary>
        /// Reads the whole file into memory and parses it with CachedCsvReader, with the reader's
        /// header flag set. GetFieldHeaders supplies one string-typed column per header, so every
        /// value downstream is text that the base helpers GetDecimal, GetDateTime and GetString
        /// convert later. A null FileInfo, a missing file or a repeated header name (Columns.Add
        /// rejects duplicates) throws out of this method. InitializeImport relies on that to report
        /// the optional extracts.
        /// </summary>
        private DataTable IssueExtract(FileInfo transFileInfo)
        {
            var newtable = new DataTable();

            string allText = File.ReadAllText(transFileInfo.FullName);
            // File.ReadAllText detects the encoding from a byte order mark and otherwise reads
            // UTF-8, so the text reaches the reader already decoded.
            var cachedCsvReader = new CachedCsvReader(new StringReader(allText), true);

            for (int f = 0; f < cachedCsvReader.FieldCount; f++)
            {
                string column = cachedCsvReader.GetFieldHeaders()[f];
                newtable.Columns.Add(column, typeof(string));
            }

            while (cachedCsvReader.ReadNextRecord())
            {
                DataRow newrow = newtable.NewRow();
                // The loop variable indexes fields, not rows. Cells are copied by ordinal into the
                // new row, so each record's field order must follow the header order. A record
                // with fewer fields than the headers depends on how the reader reports the missing
                // ones.
                for (int row = 0; row < cachedCsvReader.FieldCount; row++)
                {
                    newrow[row] = cachedCsvReader[row];
                }

                newtable.Rows.Add(newrow);
            }

            return newtable;
        }

        /// <summary>
        /// Returns the rows whose cell in column, parsed with Decimal.Parse in the current culture
        /// and truncated toward zero to Int32, equals value. For example, "1024.7" matches 1024 and
        /// "-3.9" matches -3. An empty or non-numeric cell makes Decimal.Parse throw, and a value
        /// beyond Int32 range makes the cast throw, so one such row aborts the whole lookup. An
        /// empty table yields an empty array, not null.
        /// </summary>
        private DataRow[] MyFilter(DataTable table, String column, Int32 value)
        {            
            var arrayList = new ArrayList();
            foreach (DataRow dataRow in table.Rows)
            {                
                if ((Int32)Decimal.Parse(dataRow[column].ToString()) == value)
                {
                    arrayList.Add(dataRow);                
                }
            }

            // ToArray with typeof(DataRow) builds a typed DataRow array, so callers can iterate
            // the result without casting each element.
            return (DataRow[])arrayList.ToArray(typeof(DataRow));
        }

        /// <summary>
        /// Initialize the import..
        /// </summary>
        public override void InitializeImport()
        {
            // The vehicle, cost, customer and payment extracts are required: a failure in any of
            // them throws out of InitializeImport. The feature, trade and extra extracts each sit
            // in their own try/catch, so a failure sends a message and leaves that table null
            // while the import continues. The tables must be loaded before the customer loop
            // below, which reads _customerTable.
            this._vehicleTable = this.IssueExtract(this.VehicleFileInfo);
            this._costTable = this.IssueExtract(this.CostFileInfo);
            this._customerTable = this.IssueExtract(this.CustomerFileInfo);
            this._paymentTable = this.IssueExtract(this.PaymentFileInfo);
            try
            {
                this._featureTable = this.IssueExtract(this.FeatureFileInfo);
            }
            catch
            {
                this.SendMessage(XXX.BABY);
            }
            try
            {
                this._tradeTable = this.IssueExtract(this.TradeFileInfo);
            }
            catch
            {
                this.SendMessage(XXX.RAG);
            }
            try
            {
                this._extraTable = this.IssueExtract(this.ExtraFileInfo);
            }
            catch
            {
                this.SendMessage(XXX.ORANGE);
            }

            // Each customer row becomes, or updates, a company contact keyed by its XXX.DOG
            // reference. A row is skipped only when both the XXX.WITHSOME name and the reference
            // are blank or whitespace.
            foreach (DataRow personRow in this._customerTable.Rows)
            {
                var personName = this.GetString(personRow, XXX.WITHSOME);
                var personRef = this.GetString(personRow, XXX.DOG);
                if (personName.Trim().Length > 0 || personRef.Trim().Length > 0)
                {
                    // Called with isCompany, isSupplier and create true and save false. An unknown
                    // reference therefore yields a new, unsaved Supplier company, and an existing
                    // match has AnalysisBuyerAndSeller ORed into its SalesStatus without being
                    // saved. The SaveContactBase call at the end of the loop persists both cases.
                    DOContactBase person = this.CustomSelectParty(true, true, this.GetString(personRow, XXX.DOG), SalesStatus.AnalysisBuyerAndSeller, true, false);

                    person.Name = this.GetString(personRow, XXX.WITHSOME).Trim();
                    person.Reference = this.GetString(personRow, XXX.DOG).Trim();
                    // When only a reference is given, it also becomes the name, so every saved
                    // contact has a non-empty Name.
                    if (person.Name.Length == 0 && person.Reference.Length > 0)
                    {
                        person.Name = person.Reference;
                    }

                    //personAddress
                    person.PhysicalAddress1 = this.GetString(personRow, XXX.PLANT).Trim();
                    // The second address line, birth date, licence and e-mail come from optional
                    // columns. Each is guarded by Columns.Contains, because indexing a DataRow by
                    // a missing column name throws.
                    if (personRow.Table.Columns.Contains(XXX.NIECE))
                    {
                        person.PhysicalAddress2 = this.GetString(personRow, XXX.NIECE).Trim();
                    }
                    person.PhysicalSuburb = this.GetString(personRow, XXX.DARI).Trim();

                    if (personRow.Table.Columns.Contains(XXX.BOGUS))
                    {
                        person.BirthDate = this.GetDateTime(personRow, XXX.BOGUS);
                    }

                    // XXX.HONEST takes priority over XXX.LAZYTOWN when both columns exist. The
                    // licence value is stored untrimmed, unlike the name, address and e-mail
                    // fields.
                    if (personRow.Table.Columns.Contains(XXX.HONEST))
                    {
                        person.LicenseNo = this.GetString(personRow, XXX.HONEST);
                    }
                    else if (personRow.Table.Columns.Contains(XXX.LAZYTOWN))
                    {
                        person.LicenseNo = this.GetString(personRow, XXX.LAZYTOWN);
                    }

                    if (personRow.Table.Columns.Contains(XXX.OLD))
                    {
                        person.PrimaryEmail = this.GetString(personRow, XXX.OLD).Trim();
                    }

                    // Up to four phone columns are joined in the order XXX.PONY, XXX.JUNIOR,
                    // XXX.ABC, XXX.LEARN. XXX.FREE is appended whenever some text has already been
                    // collected, before the next value is added, even when that next value is
                    // empty.
                    var tempContacts = string.Empty;

                    if (personRow.Table.Columns.Contains(XXX.PONY))
                    {
                        if (tempContacts.Length > 0) tempContacts += XXX.FREE;
                        tempContacts += this.GetString(personRow, XXX.PONY).Trim();
                    }

                    if (personRow.Table.Columns.Contains(XXX.JUNIOR))
                    {
                        if (tempContacts.Length > 0) tempContacts += XXX.FREE;
                        tempContacts += this.GetString(personRow, XXX.JUNIOR).Trim();
                    }

                    if (personRow.Table.Columns.Contains(XXX.ABC))
                    {
                        if (tempContacts.Length > 0) tempContacts += XXX.FREE;
                        tempContacts += this.GetString(personRow, XXX.ABC).Trim();
                    }

                    if (personRow.Table.Columns.Contains(XXX.LEARN))
                    {
                        if (tempContacts.Length > 0) tempContacts += XXX.FREE;
                        tempContacts += this.GetString(personRow, XXX.LEARN).Trim();
                    }

                    // The joined text is split only on newline characters, with empty parts
                    // dropped, so it yields several numbers only where the cell text or XXX.FREE
                    // contains a newline. The first part becomes Phone. Every later part is
                    // appended to DirectDial with XXX.DELIMITER between entries. For parts [a, b,
                    // c], Phone is a and DirectDial gains b, the delimiter and c.
                    var contactNumbers = tempContacts.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                    
                    if (contactNumbers.Length > 0)
                    {
                        person.Phone = contactNumbers[0];
                    }

                    for (int loop = 1; loop < contactNumbers.Length; loop++)
                    {
                        // person may be an existing contact, so DirectDial starts from its stored
                        // value and the new numbers are appended after it, with the delimiter
                        // added only when that value is non-empty.
                        if (person.DirectDial.Length > 0) person.DirectDial += XXX.DELIMITER;
                        person.DirectDial += contactNumbers[loop];
                    }                    
                    
                    // Saves the contact whether it was found or newly built, because
                    // CustomSelectParty was asked not to save.
                    this.CurrentBRCompany.SaveContactBase(null, person);
                }
            }
        }

        /// <summary>
        /// Finalize the import..
        /// </summary>
        public override void FinalizeImport()
        {
            // Runs after the vehicle and sale passes. It only calls the base UpdateCounters with
            // both flags true, and leaves the loaded tables in place.
            this.UpdateCounters(true, true);
        }

        public override int GetVehicleCount()
        {
            // Throws a NullReferenceException if InitializeImport has not assigned _vehicleTable.
            return this._vehicleTable.Rows.Count;
        }

        /// <summary>
        /// Maps one vehicle row onto a DOVehicle and saves it. The vehicle is looked up by a stock
        /// code when one can be derived and created otherwise. Each optional column found with
        /// Columns.Contains then overwrites its property, so a column missing from the extract
        /// leaves the existing value untouched. Expenses come from the row and from matching
        /// _costTable rows, features from the row or _featureTable, and images from a folder beside
        /// the vehicle extract. Any exception before SaveVehicle leaves the vehicle unsaved.
        /// </summary>
        public override DOVehicle ImportVehicle(int row)
        {
            // Get the row..
            DataRow vehicleRow = this._vehicleTable.Rows[row];
            // Get the transcode..
            var transCode = 0;
      
            // Create the vehicle..
            DOVehicle vehicle = null;
            // candyStripe is the XXX.BEE value truncated to int. It is the key later used to find
            // this vehicle's rows in _featureTable, and its cost rows when the cost table uses
            // XXX.BRIDGE.
            int candyStripe = (int)this.GetDecimal(vehicleRow, XXX.BEE);
          
            // Search..
            string transCode2005 = null;
            // The stock code column is XXX.ALREADY when present, else XXX.CLICK. Without either,
            // transCode stays 0, no search happens and a new vehicle is created.
            if (vehicleRow.Table.Columns.Contains(XXX.ALREADY))
            {
                transCode2005 = XXX.ALREADY;
            }
            else if (vehicleRow.Table.Columns.Contains(XXX.CLICK))
            { 
                transCode2005 = XXX.CLICK;
            }

            if (transCode2005 != null)
            {
                transCode = (int) this.GetDecimal(vehicleRow, transCode2005);

                // When the stock column yields 0, the ASCII digits of XXX.FIELD are concatenated
                // and parsed instead. For example, "AB-12/3" gives "123" and transCode 123.
                // TryParse sets 0 when there are no digits or when the digits exceed Int32, such
                // as eleven digits, so the vehicle is then created fresh.
                if (transCode == 0 && vehicleRow.Table.Columns.Contains(XXX.FIELD))
                {
                    var someInt = vehicleRow[XXX.FIELD].ToString();
                    var anotherInt = string.Empty;
                    for (int i = 0; i < someInt.Length; i++)
                    {
                        if (someInt[i] == '0' || someInt[i] == '1' || someInt[i] == '2' || someInt[i] == '3' || someInt[i] == '4' || someInt[i] == '5' || someInt[i] == '6' || someInt[i] == '7' || someInt[i] == '8' || someInt[i] == '9')
                        {
                            anotherInt += someInt[i];
                        }
                    }

                    Int32.TryParse(anotherInt, out transCode);

                }
            }

            // Only a positive code searches existing vehicles. A null result, like a non-positive
            // code, leads to a new MotorVehicle with an unspecified purchase type, owned by the
            // session's company.
            if (transCode > 0)
            {
                vehicle = this.CurrentBRVehicle.SelectVehicle(transCode, true);
            }

            if (vehicle == null)
            {
                // Initialize the new vehicle..
                vehicle = this.CurrentBRVehicle.CreateVehicle(VehicleClass.MotorVehicle, VehiclePurchaseType.Unspecified, this.CurrentUserSession.OwnerCompanyId);

                // Stock No..
                if (transCode > 0)
                {
                    // StockNo is assigned only to new vehicles, so an existing vehicle keeps the
                    // stock number it was found by. Later image file patterns are formatted with
                    // StockNo.
                    vehicle.StockNo = transCode;
                }
            }

            // Search..
            if (vehicleRow.Table.Columns.Contains(XXX.ALREADY) && vehicleRow.Table.Columns.Contains(XXX.CLICK))
            {
                var ownerCode = (int)this.GetDecimal(vehicleRow, XXX.CLICK);
                if (ownerCode > 0)
                {
                    vehicle.CustomField1 = ownerCode.ToString().Trim();
                }

                // BasedCompany..
                var vehicleCompany = this.CurrentBRVehicle.CreateVehicleCompany(vehicle);
                vehicleCompany.ToCompanyId = this.ImportSpec.TargetDealership.ContactId;

                // Vehicle..
                vehicle.CompanyId = vehicleCompany.ToCompanyId;
                vehicle.VehicleCompanies.Add(vehicleCompany);
            }

            // VIN/Chasis No..
            string theProblem;
            // VIN, chassis and engine numbers are copied verbatim and untrimmed when their columns
            // exist, so an empty cell clears a previously stored value.
            if (vehicleRow.Table.Columns.Contains(XXX.ALTER))
            {
                theProblem = XXX.ALTER;
            }
            else
            {
                theProblem = null;
            }

            if (theProblem != null)
            {
                vehicle.VIN = vehicleRow[theProblem].ToString();
            }

            string fussy;
            if (vehicleRow.Table.Columns.Contains(XXX.WIRE))
            {
                fussy = XXX.WIRE;
            }
            else
            {
                fussy = null;
            }

            if (fussy != null)
            {
                vehicle.ChassisNo = vehicleRow[fussy].ToString();
            }

            // Engine No..
            string ambition;
            if (vehicleRow.Table.Columns.Contains(XXX.VAGELIS))
            {
                ambition = XXX.VAGELIS;
            }
            else
            {
                ambition = null;
            }

            if (ambition != null)
            {
                vehicle.EngineNo = vehicleRow[ambition].ToString();
            }

            // Body type..
            string majority;
            // Body style comes from the first existing column among XXX.FACE, XXX.MATTER, XXX.OUT,
            // XXX.TEST and XXX.TRADE, in that order. Later candidates are ignored even if the
            // chosen one is blank.
            if (vehicleRow.Table.Columns.Contains(XXX.FACE))
            {
                majority = XXX.FACE;
            }
            else if (vehicleRow.Table.Columns.Contains(XXX.MATTER))
            {
                majority = XXX.MATTER;
            }
            else if (vehicleRow.Table.Columns.Contains(XXX.OUT))
            { 
                majority = XXX.OUT;
            }
            else if (vehicleRow.Table.Columns.Contains(XXX.TEST))
            { 
                majority = XXX.TEST;
            }
            else if (vehicleRow.Table.Columns.Contains(XXX.TRADE))
            { 
                majority = XXX.TRADE;
            }
            else
            {
                majority = null;
            }

            string bodyStyle = null;
            if (majority != null)
            {
                bodyStyle = vehicleRow[majority].ToString();
                // BodyStyleId takes the returned lookup's Id even for blank text. A message
                // formatted from XXX.LOST is sent only when the text is non-blank but the lookup
                // came back with an empty Code.
                DOLookupExternal bodyStyleLookup = this.SelectLookupExternal(vehicle.VehicleClass, LookupCollections.Lookup_Vehicle_BodyStyle, bodyStyle, true, true);
                vehicle.BodyStyleId = bodyStyleLookup.Id;
                if (bodyStyle.Trim().Length > 0 && bodyStyleLookup.Code.Length == 0)
                {
                    this.SendMessage(String.Format(XXX.LOST, bodyStyle));
                }
            }

            // Manu year..
            string manuYear;
            // The year is accepted only when it parses as an integer from
            // GeneralConstants.MinimumDate.Year up to ten years past today's year, both ends
            // included. If today's year is Y, Y+10 passes and Y+11 does not. Any other value
            // leaves ManuYear as it was.
            if (vehicleRow.Table.Columns.Contains(XXX.HAVE))
            {
                manuYear = XXX.HAVE;
            }
            else
            {
                manuYear = null;
            }

            if (manuYear != null)
            {
                var year = vehicleRow[manuYear].ToString();
                if (!string.IsNullOrEmpty(year))
                {
                    var intYear = 0;
                    if (Int32.TryParse(year, out intYear) && intYear >= GeneralConstants.MinimumDate.Year)
                    {
                        if (intYear <= DateTime.Today.Year + 10)
                        {
                            vehicle.ManuYear = intYear;
                        }
                    }
                }
            }

            // Car Group model variant..
            string manuCode;
            var modelCode = string.Empty;
            var variantCode = string.Empty;

            string securityGuard;
            if (vehicleRow.Table.Columns.Contains(XXX.UNIVERSITY))
            {
                securityGuard = XXX.UNIVERSITY;
            }
            else
            {
                securityGuard = null;
            }

            if (securityGuard != null)
            {
                manuCode = vehicleRow[securityGuard].ToString();
            }
            else
            {
                manuCode = string.Empty;
            }

            string monkey;
            if (vehicleRow.Table.Columns.Contains(XXX.SPECIAL))
            {
                monkey = XXX.SPECIAL;
            }
            else
            {
                monkey = null;
            }

            if (monkey != null)
            {
              modelCode = vehicleRow[monkey].ToString();
            }
            else
            {
              modelCode = string.Empty;
            }

            string treat;
            if (vehicleRow.Table.Columns.Contains(XXX.UNTIL))
            {
                treat = XXX.UNTIL;
            }
            else
            {
                treat = null;
            }

            if (treat != null)
            {
              variantCode = vehicleRow[treat].ToString();
            }

            // Blank checks use the trimmed text, but the untrimmed text is what is passed to
            // SelectLookupExternal.
            if (manuCode.Trim().Length > 0)
            {
                DOLookupExternal manu = this.SelectLookupExternal(vehicle.VehicleClass, LookupCollections.Lookup_Vehicle_Manufacturer, manuCode, true, true);
                vehicle.ManuId = manu.Id;

                if (modelCode.Trim().Length > 0)
                {
                    DOLookupExternal model = this.SelectLookupExternal(vehicle.VehicleClass, LookupCollections.Lookup_Vehicle_Model, modelCode, true, true, manu);
                    vehicle.ModelId = model.Id;

                    if (variantCode.Trim().Length > 0)
                    {
                        DOLookupExternal variant = this.SelectLookupExternal(vehicle.VehicleClass, LookupCollections.Lookup_Vehicle_Variant, variantCode, true, true, model);
                        vehicle.VariantId = variant.Id;
                    }
                }
            }

            // Steering..
            string steering;
            // Two source values, XXX.TO and XXX.THIS, are replaced by XXX.OF and XXX.ONLY before
            // the lookup, matching case-insensitively. Any other non-empty text is looked up as it
            // stands, and an empty cell leaves FuelType1Id unchanged.
            if (vehicleRow.Table.Columns.Contains(XXX.CLOTHE))
            {
                steering = XXX.CLOTHE;
            }
            else
            {
                steering = null;
            }

            if (steering != null)
            {
                var fuelType = vehicleRow[steering].ToString();
                if (fuelType.Equals(XXX.TO, StringComparison.InvariantCultureIgnoreCase))
                { 
                    fuelType = XXX.OF;
                }
                else if (fuelType.Equals(XXX.THIS, StringComparison.InvariantCultureIgnoreCase))
                {
                    fuelType = XXX.ONLY;
                }

                if (fuelType.Length > 0)
                {
                    DOLookupExternal fuelTypeLookup = this.SelectLookupExternal(vehicle.VehicleClass, LookupCollections.Lookup_Vehicle_FuelType, fuelType, true, true);
                    vehicle.FuelType1Id = fuelTypeLookup.Id;
                }
            }

            // Transmission..
            string team;
            if (vehicleRow.Table.Columns.Contains(XXX.PROPER))
            {
                team = XXX.PROPER;
            }
            else
            {
                team = null;
            }

            // The raw text is normalised by case-insensitive checks for XXX.LOVING, then XXX.CAN,
            // then XXX.LOTS. Each maps it to a fixed transmission code. In the XXX.CAN case, the
            // first of XXX.MEN, XXX.BUT, XXX.DEAR or XXX.AM contained, checked case-sensitively,
            // picks the code, and text containing none of them is kept. Text matching no check is
            // looked up unchanged.
            if (team != null)
            {
                var transType = vehicleRow[team].ToString();

                var subTransType = string.Empty;
                if (transType.IndexOf(XXX.LOVING, StringComparison.InvariantCultureIgnoreCase) >= 0)
                {
                    transType = XXX.DAY;

                    if (transType.Contains(XXX.MEN))
                    {
                        subTransType = XXX.MEN;
                    }
                    else if (transType.Contains(XXX.BUT))
                    {
                        subTransType = XXX.BUT;
                    }
                    else if (transType.Contains(XXX.DEAR))
                    {
                        subTransType = XXX.DEAR;
                    }
                    else if (transType.Contains(XXX.AM))
                    {
                        subTransType = XXX.AM;
                    }
                }
                else if (transType.IndexOf(XXX.CAN, StringComparison.InvariantCultureIgnoreCase) >= 0)
                {
                    var tempSubTransType = string.Empty;

                    if (transType.Contains(XXX.MEN))
                    {
                        transType = XXX.DOES;
                        tempSubTransType = XXX.MEN;
                    }
                    else if (transType.Contains(XXX.BUT))
                    {
                        transType = XXX.DUE;
                        tempSubTransType = XXX.BUT;
                    }
                    else if (transType.Contains(XXX.DEAR))
                    {
                        transType = XXX.DRESS;
                        tempSubTransType = XXX.DEAR;
                    }
                    else if (transType.Contains(XXX.AM))
                    {
                        transType = XXX.DUP;
                        tempSubTransType = XXX.AM;
                    }
                }
                else if (transType.IndexOf(XXX.LOTS, StringComparison.InvariantCultureIgnoreCase) >= 0)
                {
                    transType = XXX.CUE;
                }

                if (transType.Length > 0)
                {
                    // The lookup is requested with its last flag false. It is then saved
                    // explicitly through SaveLookupExternal after CustomField1 is set to
                    // subTransType, so the stored lookup carries that sub-type. An empty Code on
                    // the result sends a message formatted from XXX.GOES with the normalised text.
                    DOLookupExternal transTypeLookup = this.SelectLookupExternal(vehicle.VehicleClass, LookupCollections.Lookup_Vehicle_Transmission, transType, true, false);
                    transTypeLookup.CustomField1 = subTransType;
                    this.CurrentBREnvironment.SaveLookupExternal(null, transTypeLookup);

                    vehicle.TransmissionId = transTypeLookup.Id;

                    if (transTypeLookup.Code.Length == 0)
                    {
                        this.SendMessage(String.Format(XXX.GOES, transType));
                    }
                }
            }

            // Salvage License Plate Number..
            string urge;
            if (vehicleRow.Table.Columns.Contains(XXX.WISH))
            {
                urge = XXX.WISH;
            }
            else
            {
                urge = null;
            }

            if (urge != null)
            {
                // A blank or whitespace plate changes nothing. A non-blank one sets RegNo, marks
                // the vehicle as registered locally and passes it to UpdateFuelSaver.
                var plateNumber = vehicleRow[urge].ToString();
                if (plateNumber.Trim().Length > 0)
                {
                    vehicle.RegNo = plateNumber;
                    vehicle.AdminFlagsRegisteredLocal = true;

                    // Disable Fuel Saver Calculations..
                    this.UpdateFuelSaver(vehicle);
                }
            }

            // License Plate due date..
            string caution;
            if (vehicleRow.Table.Columns.Contains(XXX.ANYTHING))
            {
                caution = XXX.ANYTHING;
            }
            else
            {
                caution = null;
            }

            // The two due dates are read only from non-blank cells, so a blank cell never
            // overwrites the stored date. The current property value is passed to GetDateTime as
            // its third argument.
            if (caution != null)
            {
                var plateDueDate = vehicleRow[caution].ToString();
                if (plateDueDate.Trim().Length > 0) vehicle.COFExpiryDate = this.GetDateTime(vehicleRow, caution, vehicle.COFExpiryDate);
            }

            // Warrant of fitness due date..
            string clear;
            if (vehicleRow.Table.Columns.Contains(XXX.PLENTY))
            {
                clear = XXX.PLENTY;
            }
            else
            {
                clear = null;
            }

            if (clear != null)
            {
                var wofDueDate = vehicleRow[clear].ToString();
                if (wofDueDate.Trim().Length > 0) vehicle.RegExpiryDate = this.GetDateTime(vehicleRow, clear, vehicle.RegExpiryDate);
            }

            // Re-registered..
            string cost;
            if (vehicleRow.Table.Columns.Contains(XXX.DREAM))
            {
                cost = XXX.DREAM;
            }
            else
            {
                cost = null;
            }

            // The re-registered and damaged-import flags use the same test: the trimmed cell must
            // equal XXX.PROPERTY case-insensitively. A match sets the flag true, and any other
            // value leaves it as it was rather than clearing it.
            if (cost != null)
            {
                var reRegistered = vehicleRow[cost].ToString();
                if (reRegistered.Trim().Equals(XXX.PROPERTY, StringComparison.InvariantCultureIgnoreCase))
                {
                    vehicle.AdminFlagsReRegisteredLocal = true;
                }
            }

            // Damaged Imported..
            string fitness;
            if (vehicleRow.Table.Columns.Contains(XXX.PEOPLE))
            {
                fitness = XXX.PEOPLE;
            }
            else
            {
                fitness = null;
            }

            if (fitness != null)
            {
                var lemon = vehicleRow[fitness].ToString();
                if (lemon.Trim().Equals(XXX.PROPERTY, StringComparison.InvariantCultureIgnoreCase))
                {
                    vehicle.PurchaseFlagsImportedAsDamaged = true;
                }
            }

            // Odometer..
            string fixIt;
            if (vehicleRow.Table.Columns.Contains(XXX.USE))
            {
                fixIt = XXX.USE;
            }
            else
            {
                fixIt = null;
            }

            // XXX.RIGHT, XXX.RED and XXX.OVER are stripped before parsing. A history entry is
            // added only when the parsed reading differs from the current OdoReading, so importing
            // the same reading again adds no entry. The entry's reading is truncated to int, so
            // 12345.9 becomes 12345. The unit is Kilometers unless XXX.NOTHING exists and equals
            // XXX.AA, which selects Miles. The entry is dated with the environment's current time
            // and the status is set to NotActual.
            if (fixIt != null)
            {
                var odo = vehicleRow[fixIt].ToString();
                odo = odo.Replace(XXX.RIGHT, string.Empty);
                odo = odo.Replace(XXX.RED, string.Empty);
                odo = odo.Replace(XXX.OVER, string.Empty);

                if (!string.IsNullOrEmpty(odo))
                {
                    var odoUnitEnum = VehicleOdometerUnit.Kilometers;
                    if (vehicleRow.Table.Columns.Contains(XXX.NOTHING) && this.GetString(vehicleRow, XXX.NOTHING).Equals(XXX.AA, StringComparison.InvariantCultureIgnoreCase))
                    {
                        odoUnitEnum = VehicleOdometerUnit.Miles;
                    }

                    decimal transReading = new decimal();
                    if (decimal.TryParse(odo.Trim(), out transReading) && transReading != vehicle.OdoReading)
                    {
                        var odoHis = this.CurrentBRVehicle.CreateVehicleOdoHis(vehicle);
                        odoHis.OdoReading = (int)transReading;
                        odoHis.OdoUnitId = this.CurrentBREnvironment.SelectLookupInternal(LookupInternalCollections.Lookup_Vehicle_OdoUnit, (Int32)odoUnitEnum).Id;
                        odoHis.OdoDate = CurrentBREnvironment.GetCurrentDateTime();
                        vehicle.VehicleOdometers.Add(odoHis);

                        // The vehicle's own odometer fields mirror the new history entry, which
                        // makes it the reading the next import compares against.
                        vehicle.OdoReading = odoHis.OdoReading;
                        vehicle.OdoUnitId = odoHis.OdoUnitId;
                        vehicle.OdoDate = odoHis.OdoDate;
                        vehicle.OdoStatusId = this.CurrentBREnvironment.SelectLookupInternal(LookupInternalCollections.Lookup_Vehicle_OdoStatus, (Int32)VehicleOdometerStatus.NotActual).Id;
                    }
                }
            }

            // Engine size..
            string engineSize;
            if (vehicleRow.Table.Columns.Contains(XXX.GRAND))
            {
                engineSize = XXX.GRAND;
            }
            else
            {
                engineSize = null;
            }

            // XXX.SUPPOSE and XXX.RIGHT are stripped, and the rest is parsed as a decimal and
            // truncated, so "1998.6" gives 1998. An unparseable value leaves EngineSize unchanged.
            // The unit is set to cc whenever the column exists, even for an empty cell.
            if (engineSize != null)
            {
                var cc = vehicleRow[engineSize].ToString();
                cc = cc.Replace(XXX.SUPPOSE, string.Empty);
                cc = cc.Replace(XXX.RIGHT, string.Empty);
                if (cc.Length > 0)
                {
                    decimal transInt = new decimal();
                    if (decimal.TryParse(cc.Trim(), out transInt))
                    {
                        vehicle.EngineSize = (int)transInt;
                    }
                }

                vehicle.EngineSizeUnitId = this.CurrentBREnvironment.SelectLookupInternal(LookupInternalCollections.Lookup_Common_EngineSizeUnit, (Int32)LookupConstants.Lookup_Common_EngineSizeUnit_cc).Id;
            }

            // Colors..
            string colors;
            if (vehicleRow.Table.Columns.Contains(XXX.DONE))
            {
                colors = XXX.DONE;
            }
            else
            {
                colors = null;
            }

            // When the text contains XXX.AFFAIR, it is split on that separator with empty parts
            // dropped. The first two trimmed parts become the first and second exterior colours,
            // and any further parts are ignored, so parts [" A ", "B", "C"] give A and B.
            // Otherwise the whole untrimmed text is the first colour. Each non-empty code is
            // resolved with SelectLookupExternal. Text made only of separators yields no colour at
            // all.
            if (colors != null)
            {
                var colorCode = vehicleRow[colors].ToString();

                var firstColorCode = string.Empty;
                var secondColorCode = string.Empty;

                if (colorCode.Contains(XXX.AFFAIR))
                {
                    var afterList = colorCode.Split(new string[] { XXX.AFFAIR }, StringSplitOptions.RemoveEmptyEntries);
                    firstColorCode = afterList.Length > 0 ? afterList[0].Trim() : null;
                    secondColorCode = afterList.Length > 1 ? afterList[1].Trim() : null;
                }
                else
                {
                    firstColorCode = colorCode;
                }

                if (!string.IsNullOrEmpty(firstColorCode))
                {
                    var col1 = this.SelectLookupExternal(vehicle.VehicleClass, LookupCollections.Lookup_Vehicle_Exterior_Color, firstColorCode, true, true);
                    vehicle.ExtColor1Id = col1.Id;
                }

                if (!string.IsNullOrEmpty(secondColorCode))
                {
                    var col2 = this.SelectLookupExternal(vehicle.VehicleClass, LookupCollections.Lookup_Vehicle_Exterior_Color, secondColorCode, true, true);
                    vehicle.ExtColor2Id = col2.Id;
                }
            }

            // Retail price..
            string retailPrice;
            if (vehicleRow.Table.Columns.Contains(XXX.CARE))
            {
                retailPrice = XXX.CARE;
            }
            else
            {
                retailPrice = null;
            }

            // XXX.RIGHT, XXX.SO and XXX.THEY are stripped after trimming. decimal.Parse in the
            // current culture then throws on anything non-numeric that remains, which aborts the
            // whole vehicle before it is saved. The price is stored tax exclusive. Today's rate
            // from GetTaxRate goes into PriceTaxRate, and CalculateTax derives the tax amount from
            // the status, amount and rate.
            if (retailPrice != null)
            {
                var value = vehicleRow[retailPrice].ToString().Trim();
                value = value.Replace(XXX.RIGHT, string.Empty);
                value = value.Replace(XXX.SO, string.Empty);
                value = value.Replace(XXX.THEY, string.Empty);

                if (!string.IsNullOrEmpty(value))
                {
                    decimal exclGstValue = this.GetTaxRate(DateTime.Today);

                    vehicle.PriceTaxRate = exclGstValue;
                    vehicle.RetailPriceAmount = decimal.Parse(value);
                    vehicle.RetailPriceTaxStatusEnum = TaxStatusEnum.TaxExclusive;
                    vehicle.RetailPriceTaxAmount = this.CurrentBREnvironment.CalculateTax(vehicle.RetailPriceTaxStatusEnum, vehicle.RetailPriceAmount, vehicle.PriceTaxRate, vehicle.RetailPriceTaxAmount);
                }
            }



            // Wholesale price..
            string retailValue;
            if (vehicleRow.Table.Columns.Contains(XXX.BOARD))
            {
                retailValue = XXX.BOARD;
            }
            else
            {
                retailValue = null;
            }

            // Same cleaning, parsing and tax handling as the retail price. Both blocks write the
            // same PriceTaxRate, so when both columns exist it is assigned today's rate twice.
            if (retailValue != null)
            {
                var value = vehicleRow[retailValue].ToString().Trim();
                value = value.Replace(XXX.RIGHT, string.Empty);
                value = value.Replace(XXX.SO, string.Empty);
                value = value.Replace(XXX.THEY, string.Empty);

                if (!string.IsNullOrEmpty(value))
                {
                    decimal exclGstValue = this.GetTaxRate(DateTime.Today);

                    vehicle.PriceTaxRate = exclGstValue;
                    vehicle.WholesalePriceAmount = decimal.Parse(value);
                    vehicle.WholesalePriceTaxStatusEnum = TaxStatusEnum.TaxExclusive;
                    vehicle.WholesalePriceTaxAmount = this.CurrentBREnvironment.CalculateTax(vehicle.WholesalePriceTaxStatusEnum, vehicle.WholesalePriceAmount, vehicle.PriceTaxRate, vehicle.WholesalePriceTaxAmount);
                }
            }
            

            // Seat no..
            string seats;
            if (vehicleRow.Table.Columns.Contains(XXX.NAME))
            {
                seats = XXX.NAME;
            }
            else
            {
                seats = null;
            }

            // decimal.Parse throws on a non-numeric value. A value such as "5.0" is accepted and
            // truncated to 5.
            if (seats != null)
            {
                var value = vehicleRow[seats].ToString();
                if (!string.IsNullOrEmpty(value))
                {
                    vehicle.SeatNo = (Int32)decimal.Parse(value);
                }
            }

            // Doors..
            string doors;
            if (vehicleRow.Table.Columns.Contains(XXX.MORE))
            {
                doors = XXX.MORE;
            }
            else
            {
                doors = null;
            }

            if (doors != null)
            {
                var tempDoors = vehicleRow[doors].ToString();
                if (!string.IsNullOrEmpty(tempDoors))
                {
                    // TryParse overwrites the preset value even when it fails, but DoorNo is
                    // assigned only on success, so an unparseable cell keeps the old door count
                    // and "4.0" gives 4.
                    decimal transDouble = vehicle.DoorNo;
                    if (decimal.TryParse(tempDoors, out transDouble))
                    {
                        vehicle.DoorNo = (Int32)transDouble;
                    }
                }
            }

            // Vessel Name..
            string vesselName;
            if (vehicleRow.Table.Columns.Contains(XXX.SOUR))
            {
                vesselName = XXX.SOUR;
            }
            else
            {
                vesselName = null;
            }

            if (vesselName != null)
            {
                vehicle.VesselName = vehicleRow[vesselName].ToString();
            }

            // Arrival date..
            string arrDate;
            if (vehicleRow.Table.Columns.Contains(XXX.BUY))
            {
                arrDate = XXX.BUY;
            }
            else
            {
                arrDate = null;
            }

            if (arrDate != null)
            {
                // Assigned without a blank check, so the arrival date always takes whatever
                // GetDateTime returns for the cell.
                vehicle.YardArrivalDate = this.GetDateTime(vehicleRow, arrDate);
            }

            // Description..
            string description;
            if (vehicleRow.Table.Columns.Contains(XXX.NICE))
            {
                description = XXX.NICE;
            }
            else
            {
                description = null;
            }

            if (description != null)
            {
                vehicle.Description = vehicleRow[description].ToString();
                // Each of XXX.ANAK, XXX.MOM and XXX.FAKE is replaced in turn by
                // Environment.NewLine, which normalises line breaks in the description text.
                vehicle.Description = vehicle.Description.Replace(XXX.ANAK, Environment.NewLine).Replace(XXX.MOM, Environment.NewLine).Replace(XXX.FAKE, Environment.NewLine);
            }

            // Prev Country Id..
            string prevCountry;
            if (vehicleRow.Table.Columns.Contains(XXX.GOTHAM))
            {
                prevCountry = XXX.GOTHAM;
            }
            else if (vehicleRow.Table.Columns.Contains(XXX.PRETTY))
            {
                prevCountry = XXX.PRETTY;
            }
            else
            {
                prevCountry = null;
            }

            // The first of XXX.GOTHAM or XXX.PRETTY supplies the code. An exact, case-sensitive,
            // untrimmed match on XXX.GOA is rewritten to XXX.ALL before SelectCountry. A null
            // country leaves PrevCountryId unchanged.
            if (prevCountry != null)
            {
                var prevNationalityCode = vehicleRow[prevCountry].ToString();
                if (prevNationalityCode.Length > 0)
                {
                    if (prevNationalityCode == XXX.GOA) prevNationalityCode = XXX.ALL;
                    var prevCountryObj = this.SelectCountry(prevNationalityCode);
                    if (prevCountryObj != null) vehicle.PrevCountryId = prevCountryObj.Id;
                }
            }

            // Registration date local..
            string rDateLocal;
            if (vehicleRow.Table.Columns.Contains(XXX.LIFE))
            {
                rDateLocal = XXX.LIFE;
            }
            else if (vehicleRow.Table.Columns.Contains(XXX.WILLY))
            {
                rDateLocal = XXX.WILLY;
            }
            else
            {
                rDateLocal = null;
            }

            if (rDateLocal != null)
            {
                var rDateLocalValue = vehicleRow[rDateLocal].ToString();
                if (!string.IsNullOrEmpty(rDateLocalValue))
                {
                    // When the text contains XXX.PRIVATE, only the text starting one character
                    // past its last occurrence is kept for parsing.
                    if (rDateLocalValue.Contains(XXX.PRIVATE))
                    {
                        rDateLocalValue = rDateLocalValue.Substring(rDateLocalValue.LastIndexOf(XXX.PRIVATE) + 1);
                    }

                    var rDateLocalYear = vehicle.RegYearLocal;
                    // Years of 99 or less are widened by adding 2000: 7 becomes 2007, 0 becomes
                    // 2000 and -5 becomes 1995, while 100 stays 100. A failed parse leaves
                    // RegYearLocal unchanged.
                    if (Int32.TryParse(rDateLocalValue, out rDateLocalYear))
                    {
                        vehicle.RegYearLocal = rDateLocalYear;
                        if (vehicle.RegYearLocal <= 99)
                        {
                            vehicle.RegYearLocal = vehicle.RegYearLocal + 2000;
                        }
                    }
                }
            }

            // Registration date..
            string rDate;
            if (vehicleRow.Table.Columns.Contains(XXX.AWAY))
            {
                rDate = XXX.AWAY;
            }
            else if (vehicleRow.Table.Columns.Contains(XXX.AGAIN))
            {
                rDate = XXX.AGAIN;
            }
            else
            {
                rDate = null;
            }

            // Same marker trimming and two-digit widening as the local registration year, applied
            // to RegYear from XXX.AWAY or XXX.AGAIN.
            if (rDate != null)
            {
                var rDateValue = vehicleRow[rDate].ToString();
                if (!string.IsNullOrEmpty(rDateValue))
                {
                    if (rDateValue.Contains(XXX.PRIVATE))
                    {
                        rDateValue = rDateValue.Substring(rDateValue.LastIndexOf(XXX.PRIVATE) + 1);
                    }

                    var rDateYear = vehicle.RegYear;
                    if (Int32.TryParse(rDateValue, out rDateYear))
                    {
                        vehicle.RegYear = rDateYear;
                        if (vehicle.RegYear <= 99)
                        {
                            vehicle.RegYear = vehicle.RegYear + 2000;
                        }
                    }
                }
            }

            // Number of previous owners..
            string prevOwners;
            if (vehicleRow.Table.Columns.Contains(XXX.LITTLE))
            {
                prevOwners = XXX.LITTLE;
            }
            else
            {
                prevOwners = null;
            }

            if (prevOwners != null)
            {
                var tempOwners = vehicleRow[prevOwners].ToString();
                if (!string.IsNullOrEmpty(tempOwners))
                {
                    // int.Parse throws on anything but a plain integer, including "2.0", unlike
                    // the decimal parsing used for seats and doors.
                    vehicle.PrevOwnerNo = int.Parse(tempOwners);
                }
            }

            // Feature codes come from the row or the feature table. XXX.EXAM replaces any
            // XXX.ALLOW text. Without XXX.EXAM, codes found in the feature table are appended to
            // whatever XXX.ALLOW supplied, and that collection happens only when the table loaded
            // and has rows.
            var prevOwnersCode = string.Empty;
            string linqThat = null;
            if (vehicleRow.Table.Columns.Contains(XXX.ALLOW))
            {
                linqThat = XXX.ALLOW;
                prevOwnersCode = vehicleRow[linqThat].ToString();
            }

            if (vehicleRow.Table.Columns.Contains(XXX.EXAM))
            {
                linqThat = XXX.EXAM;
                prevOwnersCode = vehicleRow[linqThat].ToString();
            }
            else if (this._featureTable != null && this._featureTable.Rows.Count > 0)
            {
                // MyFilter needs XXX.THAT to hold a number in every feature row, because one
                // unparseable cell throws and aborts this vehicle.
                var prevOwnerRows = this.MyFilter(this._featureTable, XXX.THAT, candyStripe);

                if (prevOwnerRows != null)
                {
                    foreach (DataRow prevOwnerRow in prevOwnerRows)
                    {
                        // For each matching feature row, every listed column that exists and
                        // equals XXX.WHEN case-insensitively appends its own fixed code, in the
                        // fixed order below. The codes are appended without a separator of their
                        // own, so the Split that follows separates them only by separators they
                        // contain.
                        if (this._featureTable.Columns.Contains(XXX.RELIEF) && prevOwnerRow[XXX.RELIEF].ToString().Equals(XXX.WHEN, StringComparison.InvariantCultureIgnoreCase))
                        {
                            prevOwnersCode = prevOwnersCode + XXX.KIDS;
                        }

                        if (this._featureTable.Columns.Contains(XXX.ACCUSE) && prevOwnerRow[XXX.ACCUSE].ToString().Equals(XXX.WHEN, StringComparison.InvariantCultureIgnoreCase))
                        {
                            prevOwnersCode = prevOwnersCode + XXX.JULY;
                        }

                        if (this._featureTable.Columns.Contains(XXX.CHAT) && prevOwnerRow[XXX.CHAT].ToString().Equals(XXX.WHEN, StringComparison.InvariantCultureIgnoreCase))
                        {
                            prevOwnersCode = prevOwnersCode + XXX.MAN;
                        }

                        if (this._featureTable.Columns.Contains(XXX.TALK) && prevOwnerRow[XXX.TALK].ToString().Equals(XXX.WHEN, StringComparison.InvariantCultureIgnoreCase))
                        {
                            prevOwnersCode = prevOwnersCode + XXX.SOUTH;
                        }

                        if (this._featureTable.Columns.Contains(XXX.CANDLE) && prevOwnerRow[XXX.CANDLE].ToString().Equals(XXX.WHEN, StringComparison.InvariantCultureIgnoreCase))
                        {
                            prevOwnersCode = prevOwnersCode + XXX.MOVE;
                        }

                        if (this._featureTable.Columns.Contains(XXX.SHOP) && prevOwnerRow[XXX.SHOP].ToString().Equals(XXX.WHEN, StringComparison.InvariantCultureIgnoreCase))
                        {
                            prevOwnersCode = prevOwnersCode + XXX.OWNER;
                        }

                        if (this._featureTable.Columns.Contains(XXX.BRAND) && prevOwnerRow[XXX.BRAND].ToString().Equals(XXX.WHEN, StringComparison.InvariantCultureIgnoreCase))
                        {
                            prevOwnersCode = prevOwnersCode + XXX.TODAY;
                        }

                        if (this._featureTable.Columns.Contains(XXX.TABLE) && prevOwnerRow[XXX.TABLE].ToString().Equals(XXX.WHEN, StringComparison.InvariantCultureIgnoreCase))
                        {
                            prevOwnersCode = prevOwnersCode + XXX.CHAIR;
                        }

                        if (this._featureTable.Columns.Contains(XXX.DOOR) && prevOwnerRow[XXX.DOOR].ToString().Equals(XXX.WHEN, StringComparison.InvariantCultureIgnoreCase))
                        {
                            prevOwnersCode = prevOwnersCode + XXX.FLOOR;
                        }

                        if (this._featureTable.Columns.Contains(XXX.GLASS) && prevOwnerRow[XXX.GLASS].ToString().Equals(XXX.WHEN, StringComparison.InvariantCultureIgnoreCase))
                        {
                            prevOwnersCode = prevOwnersCode + XXX.PAPER;
                        }

                        if (this._featureTable.Columns.Contains(XXX.STONE) && prevOwnerRow[XXX.STONE].ToString().Equals(XXX.WHEN, StringComparison.InvariantCultureIgnoreCase))
                        {
                            prevOwnersCode = prevOwnersCode + XXX.RIVER;
                        }

                        if (this._featureTable.Columns.Contains(XXX.CLOUD) && prevOwnerRow[XXX.CLOUD].ToString().Equals(XXX.WHEN, StringComparison.InvariantCultureIgnoreCase))
                        {
                            prevOwnersCode = prevOwnersCode + XXX.STORM;
                        }

                        if (this._featureTable.Columns.Contains(XXX.HILL) && prevOwnerRow[XXX.HILL].ToString().Equals(XXX.WHEN, StringComparison.InvariantCultureIgnoreCase))
                        {
                            prevOwnersCode = prevOwnersCode + XXX.VALLEY;
                        }

                        if (this._featureTable.Columns.Contains(XXX.MANY) && prevOwnerRow[XXX.MANY].ToString().Equals(XXX.WHEN, StringComparison.InvariantCultureIgnoreCase))
                        {
                            prevOwnersCode = prevOwnersCode + XXX.WALK;
                        }

                        if (this._featureTable.Columns.Contains(XXX.STOP) && prevOwnerRow[XXX.STOP].ToString().Equals(XXX.WHEN, StringComparison.InvariantCultureIgnoreCase))
                        {
                            prevOwnersCode = prevOwnersCode + XXX.WHITE;
                        }

                        if (this._featureTable.Columns.Contains(XXX.WANT) && prevOwnerRow[XXX.WANT].ToString().Equals(XXX.WHEN, StringComparison.InvariantCultureIgnoreCase))
                        {
                            prevOwnersCode = prevOwnersCode + XXX.BUCK;
                        }

                        if (this._featureTable.Columns.Contains(XXX.SUIT) && prevOwnerRow[XXX.SUIT].ToString().Equals(XXX.WHEN, StringComparison.InvariantCultureIgnoreCase))
                        {
                            prevOwnersCode = prevOwnersCode + XXX.FITNESS;
                        }
                    }
                }
            }

            // The collected text is split on XXX.FREE, XXX.RIGHT and XXX.FUTURE and each part is
            // trimmed. Each part is then compared case-insensitively with the known codes in the
            // chain below. A match picks a replacement code, a lookup collection (interior,
            // exterior or mechanical) and the list that receives the lookup Id. Parts matching no
            // code are dropped.
            if (prevOwnersCode != null && prevOwnersCode.Length > 0)
            {
                var ownAssociates = prevOwnersCode.Split(new string[] { XXX.FREE, XXX.RIGHT, XXX.FUTURE }, StringSplitOptions.RemoveEmptyEntries);

                for (int f = 0; f < ownAssociates.Length; f++)
                {
                    ownAssociates[f] = ownAssociates[f].Trim();
                }

                // The three lists are written back as Guid arrays whenever any code text exists.
                // They replace the vehicle's previous feature ids entirely, even with empty arrays
                // when nothing matched. A code repeated in the text adds the same Id twice.
                ArrayList interiors = new ArrayList();
                ArrayList exteriors = new ArrayList();
                ArrayList features = new ArrayList();

                foreach (string ownAssociate in ownAssociates)
                {
                    var ownerCode = ownAssociate.Trim();
                    var getOwnerType = default(LookupExternalCollection);
                    ArrayList attomOwners = null;

                    if (ownerCode.Equals(XXX.SHIP, StringComparison.InvariantCultureIgnoreCase))
                    {
                        ownerCode = XXX.LAND;
                        getOwnerType = LookupCollections.Lookup_Vehicle_Interior_Feature;
                        attomOwners = interiors;
                    }
                    else if (ownerCode.Equals(XXX.CANDLE, StringComparison.InvariantCultureIgnoreCase))
                    {
                        ownerCode = XXX.CARRY;
                        getOwnerType = LookupCollections.Lookup_Vehicle_Mechanical_Feature;
                        attomOwners = features;
                    }
                    else if (ownerCode.Equals(XXX.SHOP, StringComparison.InvariantCultureIgnoreCase))
                    {
                        ownerCode = XXX.GREAT;
                        getOwnerType = LookupCollections.Lookup_Vehicle_Interior_Feature;
                        attomOwners = interiors;
                    }
                    else if (ownerCode.Equals(XXX.RELIEF, StringComparison.InvariantCultureIgnoreCase))
                    {
                        ownerCode = XXX.APPLE;
                        getOwnerType = LookupCollections.Lookup_Vehicle_Exterior_Feature;
                        attomOwners = exteriors;
                    }
                    else if (ownerCode.Equals(XXX.TALK, StringComparison.InvariantCultureIgnoreCase))
                    {
                        ownerCode = XXX.BREAD;
                        getOwnerType = LookupCollections.Lookup_Vehicle_Mechanical_Feature;
                        attomOwners = features;
                    }
                    else if (ownerCode.Equals(XXX.STONE, StringComparison.InvariantCultureIgnoreCase))
                    {
                        ownerCode = XXX.CHALK;
                        getOwnerType = LookupCollections.Lookup_Vehicle_Mechanical_Feature;
                        attomOwners = features;
                    }
                    else if (ownerCode.Equals(XXX.DANCE, StringComparison.InvariantCultureIgnoreCase))
                    {
                        ownerCode = XXX.EAGLE;
                        getOwnerType = LookupCollections.Lookup_Vehicle_Interior_Feature;
                        attomOwners = interiors;
                    }
                    else if (ownerCode.Equals(XXX.FLAME, StringComparison.InvariantCultureIgnoreCase))
                    {
                        ownerCode = XXX.GRAPE;
                        getOwnerType = LookupCollections.Lookup_Vehicle_Exterior_Feature;
                        attomOwners = exteriors;
                    }
                    else if (ownerCode.Equals(XXX.BRAND, StringComparison.InvariantCultureIgnoreCase))
                    {
                        ownerCode = XXX.HONEY;
                        getOwnerType = LookupCollections.Lookup_Vehicle_Interior_Feature;
                        attomOwners = interiors;
                    }
                    else if (ownerCode.Equals(XXX.ACCUSE, StringComparison.InvariantCultureIgnoreCase))
                    {
                        ownerCode = XXX.IVORY;
                        getOwnerType = LookupCollections.Lookup_Vehicle_Mechanical_Feature;
                        attomOwners = features;
                    }
                    else if (ownerCode.Equals(XXX.DOOR, StringComparison.InvariantCultureIgnoreCase))
                    {
                        ownerCode = XXX.JEWEL;
                        getOwnerType = LookupCollections.Lookup_Vehicle_Interior_Feature;
                        attomOwners = interiors;
                    }
                    else if (ownerCode.Equals(XXX.TABLE, StringComparison.InvariantCultureIgnoreCase))
                    {
                        ownerCode = XXX.KNIFE;
                        getOwnerType = LookupCollections.Lookup_Vehicle_Interior_Feature;
                        attomOwners = interiors;
                    }
                    else if (ownerCode.Equals(XXX.GLASS, StringComparison.InvariantCultureIgnoreCase))
                    {
                        ownerCode = XXX.LEMON;
                        getOwnerType = LookupCollections.Lookup_Vehicle_Interior_Feature;
                        attomOwners = interiors;
                    }
                    else if (ownerCode.Equals(XXX.MANY, StringComparison.InvariantCultureIgnoreCase))
                    {
                        ownerCode = XXX.MAPLE;
                        getOwnerType = LookupCollections.Lookup_Vehicle_Exterior_Feature;
                        attomOwners = exteriors;
                    }
                    else if (ownerCode.Equals(XXX.HILL, StringComparison.InvariantCultureIgnoreCase))
                    {
                        ownerCode = XXX.NOVEL;
                        getOwnerType = LookupCollections.Lookup_Vehicle_Exterior_Feature;
                        attomOwners = exteriors;
                    }
                    else if (ownerCode.Equals(XXX.OCEAN, StringComparison.InvariantCultureIgnoreCase))
                    {
                        ownerCode = XXX.PEARL;
                        getOwnerType = LookupCollections.Lookup_Vehicle_Exterior_Feature;
                        attomOwners = exteriors;
                    }
                    else if (ownerCode.Equals(XXX.QUIET, StringComparison.InvariantCultureIgnoreCase))
                    {
                        ownerCode = XXX.ROBIN;
                        getOwnerType = LookupCollections.Lookup_Vehicle_Exterior_Feature;
                        attomOwners = exteriors;
                    }
                    else if (ownerCode.Equals(XXX.SUGAR, StringComparison.InvariantCultureIgnoreCase))
                    {
                        ownerCode = XXX.TIGER;
                        getOwnerType = LookupCollections.Lookup_Vehicle_Mechanical_Feature;
                        attomOwners = features;
                    }
                    else if (ownerCode.Equals(XXX.UNCLE, StringComparison.InvariantCultureIgnoreCase))
                    {
                        ownerCode = XXX.VOICE;
                        getOwnerType = LookupCollections.Lookup_Vehicle_Mechanical_Feature;
                        attomOwners = features;
                    }

                    // getOwnerType starts at its default and attomOwners at null, and only a
                    // matching branch sets both, so this check is what skips unknown codes.
                    if (getOwnerType != default(LookupExternalCollection) && attomOwners != null)
                    {
                        var feature = this.SelectLookupExternal(vehicle.VehicleClass, getOwnerType, ownerCode, true, true);
                        attomOwners.Add(feature.Id);
                    }
                }

                vehicle.ExteriorFeatureIds = (Guid[])exteriors.ToArray(typeof(Guid));
                vehicle.InteriorFeatureIds = (Guid[])interiors.ToArray(typeof(Guid));
                vehicle.MechanicalFeatureIds = (Guid[])features.ToArray(typeof(Guid));
            }

            // Details..
            string details;
            if (vehicleRow.Table.Columns.Contains(XXX.DEEP))
            {
                details = XXX.DEEP;
            }
            else
            {
                details = null;
            }

            if (details != null)
            {
                // Overwrites any owner code stored in CustomField1 by the second-stock-code block
                // above. XXX.NEW can still replace it at the end.
                vehicle.CustomField1 = this.GetString(vehicleRow, details);
            }

            // Purchase Date..
            string stockDate;
            if (vehicleRow.Table.Columns.Contains(XXX.RIDICULOUS))
            {
                stockDate = XXX.RIDICULOUS;
            }
            else
            {
                stockDate = null;
            }

            if (stockDate != null)
            {
                // The environment's current time is passed as GetDateTime's third argument. Every
                // expense block below dates itself from vehicle.PurchaseDate, so this assignment
                // must stay ahead of them.
                vehicle.PurchaseDate = this.GetDateTime(vehicleRow, stockDate, this.CurrentBREnvironment.GetCurrentDateTime());
            }

            // PurchaseDate..
            string stockDate2;
            if (vehicleRow.Table.Columns.Contains(XXX.HOW))
            {
                stockDate2 = XXX.HOW;
            }
            else if (vehicleRow.Table.Columns.Contains(XXX.HAPPEN))
            {
                stockDate2 = XXX.HAPPEN;
            }
            else
            {
                stockDate2 = null;
            }

            // The amount column is the first of XXX.HOW or XXX.HAPPEN. Its value, held in
            // exchangeRate, is passed to BuildVehicleExpense in the amount position, and
            // exchangeStatus, from XXX.GROW or 1 by default, is passed as the last argument. Both
            // must be non-zero. The expense uses the currency selected by XXX.YET and is tax
            // inclusive.
            if (stockDate2 != null)
            {
                DateTime purchaseDate = vehicle.PurchaseDate;
                var reference = string.Empty;
                DOCurrency currencyExStock = this.CurrentBREnvironment.SelectCurrency(XXX.YET);
                DOCurrency currencyExLocal = this.SelectLocalCurrency();

                DOContactBase supplier = null;

                Decimal exchangeRate = this.GetDecimal(vehicleRow, stockDate2);
                decimal exchangeStatus = decimal.One;

                if (vehicleRow.Table.Columns.Contains(XXX.NEWSPAPER))
                {
                    reference = this.GetString(vehicleRow, XXX.NEWSPAPER);
                }

                if (vehicleRow.Table.Columns.Contains(XXX.GROW))
                {
                    exchangeStatus = this.GetDecimal(vehicleRow, XXX.GROW);
                }

                if (vehicleRow.Table.Columns.Contains(XXX.DOG))
                {
                    // The supplier is matched by the XXX.DOG reference with create false, so an
                    // unknown reference gives null and SupplierId becomes Guid.Empty.
                    supplier = this.CustomSelectParty(true, true, this.GetString(vehicleRow, XXX.DOG), SalesStatus.AcquisitionBuyerOrSeller, false, false);
                }

                if (exchangeRate != 0 && exchangeStatus != 0)
                {
                    var vehicleExpense = vehicle.GetVehicleExpense(VehicleExpenseType.PurchasePrice);
                    this.BuildVehicleExpense(vehicleExpense, purchaseDate, exchangeRate, TaxStatusEnum.TaxInclusive, currencyExStock.CurrencyId, exchangeStatus);
                    vehicleExpense.DealershipId = this.ImportSpec.TargetDealership.ContactId;
                    vehicleExpense.SupplierId = supplier != null ? supplier.Id : Guid.Empty;
                    vehicleExpense.Reference = reference;
                }
            }

            // Pmts..
            string stockDate3;
            if (vehicleRow.Table.Columns.Contains(XXX.ATTACK))
            {
                stockDate3 = XXX.ATTACK;
            }
            else
            {
                stockDate3 = null;
            }

            // Same pattern for the PurchasePayments expense. XXX.ATTACK supplies the amount and
            // XXX.WHEAT the last argument, and no supplier is set.
            if (stockDate3 != null)
            {
                DateTime purchaseDate = vehicle.PurchaseDate;
                var reference = string.Empty;
                DOCurrency currencyExStock = this.CurrentBREnvironment.SelectCurrency(XXX.YET);
                DOCurrency currencyExLocal = this.SelectLocalCurrency();

                decimal exchangeRate = this.GetDecimal(vehicleRow, stockDate3);
                decimal exchangeStatus = decimal.One;

                if (vehicleRow.Table.Columns.Contains(XXX.NEWSPAPER))
                {
                    reference = this.GetString(vehicleRow, XXX.NEWSPAPER);
                }

                if (vehicleRow.Table.Columns.Contains(XXX.WHEAT))
                {
                    exchangeStatus = this.GetDecimal(vehicleRow, XXX.WHEAT);
                }

                if (exchangeRate != 0 && exchangeStatus != 0)
                {
                    var vehicleExpense = vehicle.GetVehicleExpense(VehicleExpenseType.PurchasePayments);
                    this.BuildVehicleExpense(vehicleExpense, purchaseDate, exchangeRate, TaxStatusEnum.TaxInclusive, currencyExStock.CurrencyId, exchangeStatus);
                    vehicleExpense.DealershipId = this.ImportSpec.TargetDealership.ContactId;
                    vehicleExpense.Reference = reference;
                }
            }

            // Pmts..
            string stockDate4;
            if (vehicleRow.Table.Columns.Contains(XXX.AGE))
            {
                stockDate4 = XXX.AGE;
            }
            else
            {
                stockDate4 = null;
            }

            // Same pattern for the PurchaseInvestment expense from XXX.AGE. Here the expense is
            // also skipped when the amount is exactly 1, as well as when it or the XXX.WHEAT value
            // is 0.
            if (stockDate4 != null)
            {
                DateTime purchaseDate = vehicle.PurchaseDate;
                var reference = string.Empty;
                DOCurrency currencyExPound = this.CurrentBREnvironment.SelectCurrency(XXX.YET);
                DOCurrency currencyExLocal = this.SelectLocalCurrency();

                decimal ppayments = this.GetDecimal(vehicleRow, stockDate4);
                decimal exchangeRate = decimal.One;

                if (vehicleRow.Table.Columns.Contains(XXX.NEWSPAPER))
                {
                    reference = this.GetString(vehicleRow, XXX.NEWSPAPER);
                }

                if (vehicleRow.Table.Columns.Contains(XXX.WHEAT))
                {
                    exchangeRate = this.GetDecimal(vehicleRow, XXX.WHEAT);
                }

                if (ppayments != 0 && ppayments != 1 && exchangeRate != 0)
                {
                    var vehicleExpense = vehicle.GetVehicleExpense(VehicleExpenseType.PurchaseInvestment);
                    this.BuildVehicleExpense(vehicleExpense, purchaseDate, ppayments, TaxStatusEnum.TaxInclusive, currencyExPound.CurrencyId, exchangeRate);
                    vehicleExpense.DealershipId = this.ImportSpec.TargetDealership.ContactId;
                    vehicleExpense.Reference = reference;
                }
            }

            // FC Stock Duty..
            string stockDuty;
            if (vehicleRow.Table.Columns.Contains(XXX.NATURE))
            {
                stockDuty = XXX.NATURE;
            }
            else
            {
                stockDuty = null;
            }

            // A non-zero amount adds a new expense whose category lookup and Reference both use
            // XXX.FORCE. It is dated at PurchaseDate, in local currency, at that date's tax rate,
            // and tax exclusive. The exchange rate is 1, so BaseAmount and BaseTaxAmount equal the
            // expense amount and tax. The electronics and freight blocks below follow the same
            // steps with XXX.MEAN and XXX.LONG.
            if (stockDuty != null)
            {
                decimal stockDutyAmount = this.GetDecimal(vehicleRow, stockDuty);
                if (stockDutyAmount != 0)
                {
                    DOVehicleExp vehicleExpense = this.CurrentBRVehicle.CreateVehicleExpense(vehicle);
                    vehicleExpense.DealershipId = this.ImportSpec.TargetDealership.ContactId;

                    DOLookupExternal stockDutyLookup = this.SelectLookupExternal(VehicleClass.UndefinedVehicleClass, LookupCollections.Lookup_Vehicle_Expense_Category, XXX.FORCE, true, true);
                    if (stockDutyLookup != null) vehicleExpense.CategoryId = stockDutyLookup.Id;
                    vehicleExpense.IsEstimate = false;
                    vehicleExpense.ExpenseDate = vehicle.PurchaseDate;
                    vehicleExpense.Reference = XXX.FORCE;
                    vehicleExpense.ExpenseCurrencyId = this.SelectLocalCurrency().Id;
                    vehicleExpense.ExpenseTaxRate = this.GetTaxRate(vehicleExpense.ExpenseDate);
                    vehicleExpense.ExpenseAmount = stockDutyAmount;
                    vehicleExpense.ExpenseTaxStatusEnum = TaxStatusEnum.TaxExclusive;
                    vehicleExpense.ExpenseTaxAmount = this.CurrentBREnvironment.CalculateTax(vehicleExpense.ExpenseTaxStatusEnum, vehicleExpense.ExpenseAmount, vehicleExpense.ExpenseTaxRate, vehicleExpense.ExpenseTaxAmount);

                    vehicleExpense.ExchangeRate = decimal.One;
                    vehicleExpense.BaseAmount = vehicleExpense.ExpenseAmount;
                    vehicleExpense.BaseTaxAmount = vehicleExpense.ExpenseTaxAmount;

                    vehicle.VehicleExpenses.Add(vehicleExpense);
                }
            }

            // FC Electronics..
            string stockElec;
            if (vehicleRow.Table.Columns.Contains(XXX.HOME))
            {
                stockElec = XXX.HOME;
            }
            else
            {
                stockElec = null;
            }

            if (stockElec != null)
            {
                // Same construction as the duty expense, with XXX.MEAN naming both the category
                // and the reference.
                decimal stockElectronicsAmount = this.GetDecimal(vehicleRow, stockElec);
                if (stockElectronicsAmount != 0)
                {
                    DOVehicleExp vehicleExpense = this.CurrentBRVehicle.CreateVehicleExpense(vehicle);
                    vehicleExpense.DealershipId = this.ImportSpec.TargetDealership.ContactId;

                    DOLookupExternal stockElecLookup = this.SelectLookupExternal(VehicleClass.UndefinedVehicleClass, LookupCollections.Lookup_Vehicle_Expense_Category, XXX.MEAN, true, true);
                    if (stockElecLookup != null) vehicleExpense.CategoryId = stockElecLookup.Id;
                    vehicleExpense.IsEstimate = false;
                    vehicleExpense.ExpenseDate = vehicle.PurchaseDate;
                    vehicleExpense.Reference = XXX.MEAN;
                    vehicleExpense.ExpenseCurrencyId = this.SelectLocalCurrency().Id;
                    vehicleExpense.ExpenseTaxRate = this.GetTaxRate(vehicleExpense.ExpenseDate);
                    vehicleExpense.ExpenseAmount = stockElectronicsAmount;
                    vehicleExpense.ExpenseTaxStatusEnum = TaxStatusEnum.TaxExclusive;
                    vehicleExpense.ExpenseTaxAmount = this.CurrentBREnvironment.CalculateTax(vehicleExpense.ExpenseTaxStatusEnum, vehicleExpense.ExpenseAmount, vehicleExpense.ExpenseTaxRate, vehicleExpense.ExpenseTaxAmount);

                    vehicleExpense.ExchangeRate = decimal.One;
                    vehicleExpense.BaseAmount = vehicleExpense.ExpenseAmount;
                    vehicleExpense.BaseTaxAmount = vehicleExpense.ExpenseTaxAmount;

                    vehicle.VehicleExpenses.Add(vehicleExpense);
                }
            }

            // FC Freight..
            string stockFreight;
            if (vehicleRow.Table.Columns.Contains(XXX.JOB))
            {
                stockFreight = XXX.JOB;
            }
            else
            {
                stockFreight = null;
            }

            if (stockFreight != null)
            {
                // Same construction as the duty expense, with XXX.LONG naming both the category
                // and the reference.
                decimal stockFreightAmount = this.GetDecimal(vehicleRow, stockFreight);
                if (stockFreightAmount != 0)
                {
                    DOVehicleExp vehicleExpense = this.CurrentBRVehicle.CreateVehicleExpense(vehicle);
                    vehicleExpense.DealershipId = this.ImportSpec.TargetDealership.ContactId;
                
                    DOLookupExternal stockFreightLookup = this.SelectLookupExternal(VehicleClass.UndefinedVehicleClass, LookupCollections.Lookup_Vehicle_Expense_Category, XXX.LONG, true, true);
                    if (stockFreightLookup != null) vehicleExpense.CategoryId = stockFreightLookup.Id;
                    vehicleExpense.IsEstimate = false;
                    vehicleExpense.ExpenseDate = vehicle.PurchaseDate;
                    vehicleExpense.Reference = XXX.LONG;
                    vehicleExpense.ExpenseCurrencyId = this.SelectLocalCurrency().Id;
                    vehicleExpense.ExpenseTaxRate = this.GetTaxRate(vehicleExpense.ExpenseDate);
                    vehicleExpense.ExpenseAmount = stockFreightAmount;
                    vehicleExpense.ExpenseTaxStatusEnum = TaxStatusEnum.TaxExclusive;
                    vehicleExpense.ExpenseTaxAmount = this.CurrentBREnvironment.CalculateTax(vehicleExpense.ExpenseTaxStatusEnum, vehicleExpense.ExpenseAmount, vehicleExpense.ExpenseTaxRate, vehicleExpense.ExpenseTaxAmount);

                    vehicleExpense.ExchangeRate = decimal.One;
                    vehicleExpense.BaseAmount = vehicleExpense.ExpenseAmount;
                    vehicleExpense.BaseTaxAmount = vehicleExpense.ExpenseTaxAmount;

                    vehicle.VehicleExpenses.Add(vehicleExpense);
                }
            }

            // Purchase & Repair..
            if (this._costTable != null)
            {
                string costField = string.Empty;
                int translationCode = 0;

                // Cost rows are matched to this vehicle on a single key column: XXX.ANCHOR, or
                // else XXX.THING, is compared with transCode, and otherwise XXX.BRIDGE is compared
                // with candyStripe. For a vehicle whose code came out as 0, rows keyed 0 match
                // under the first two layouts.
                if (this._costTable.Columns.Contains(XXX.ANCHOR))
                {
                    costField = XXX.ANCHOR;
                    translationCode = transCode;
                }
                else
                {
                    if (this._costTable.Columns.Contains(XXX.THING))
                    {
                        costField = XXX.THING;
                        translationCode = transCode;
                    }
                    else if (this._costTable.Columns.Contains(XXX.BRIDGE))
                    {
                        costField = XXX.BRIDGE;
                        translationCode = candyStripe;
                    }
                }

                var prices = this.MyFilter(this._costTable, costField, translationCode);
                
                foreach (DataRow price in prices)
                {
                    // The XXX.GOT value picks the handling, compared case-insensitively. XXX.PAID
                    // fills the PurchasePrice expense, XXX.GOOD or XXX.NEVER fill
                    // PurchaseTransportation, and XXX.MUCH fills PurchaseGst. Any other group
                    // becomes a separate expense categorised by its own text.
                    string costGroup = price[XXX.GOT].ToString();
                    if (costGroup.Equals(XXX.PAID, StringComparison.InvariantCultureIgnoreCase))
                    {
                        DOVehicleExp vehicleExpense = vehicle.GetVehicleExpense(VehicleExpenseType.PurchasePrice);
                        // The purchase price is filled from a cost row only while its BaseAmount
                        // is still 0. A purchase price that already carries a base amount, for
                        // instance from XXX.HOW or XXX.HAPPEN above, is left as is.
                        if (vehicleExpense.BaseAmount == 0)
                        {
                            DateTime dateField = this.GetDateTime(price, XXX.TIME);
                            var amountField = new decimal();

                            // The amount comes from XXX.DRILL when that column exists, otherwise
                            // from XXX.GONE, and otherwise stays 0. The same choice is repeated in
                            // each group below.
                            if (this._costTable.Columns.Contains(XXX.DRILL))
                            {
                                amountField = this.GetDecimal(price, XXX.DRILL);
                            }
                            else
                            {
                                if (this._costTable.Columns.Contains(XXX.GONE))
                                {
                                    amountField = this.GetDecimal(price, XXX.GONE);
                                }
                            }

                            string descField = this.GetString(price, XXX.CANVAS);
                            string refField = this.GetString(price, XXX.ANSWER);

                            // When the XXX.ANSWER text parses as an integer, it is swapped with
                            // the XXX.CANVAS text. With ANSWER "1234" and CANVAS "S", the supplier
                            // is searched by "S" and "1234" becomes the Reference. Without the
                            // swap, ANSWER finds the supplier and CANVAS is the Reference.
                            var codeField = 0;
                            if (Int32.TryParse(refField, out codeField))
                            {
                                string temp = refField;
                                refField = descField;
                                descField = temp;
                            }

                            DOContactBase supplier = null;
                            // A blank reference skips the search, leaving supplier null and
                            // SupplierId as Guid.Empty. The purchase price from cost rows is built
                            // tax exclusive.
                            if (refField.Trim().Length > 0)
                            {
                                supplier = this.CustomSelectParty(true, true, refField, SalesStatus.AcquisitionBuyerOrSeller, false, false);
                            }

                            this.BuildVehicleExpense(vehicleExpense, dateField, amountField, TaxStatusEnum.TaxExclusive);
                            vehicleExpense.DealershipId = this.ImportSpec.TargetDealership.ContactId;
                            vehicleExpense.SupplierId = supplier != null ? supplier.Id : Guid.Empty;
                            vehicleExpense.Reference = descField;
                            vehicleExpense.Description = costGroup;
                        }
                    }
                    else if (costGroup.Equals(XXX.GOOD, StringComparison.InvariantCultureIgnoreCase) || costGroup.Equals(XXX.NEVER, StringComparison.InvariantCultureIgnoreCase))
                    {
                        DateTime dateField = this.GetDateTime(price, XXX.TIME);
                        var amountField = new decimal();

                        if (this._costTable.Columns.Contains(XXX.DRILL))
                        {
                            amountField = this.GetDecimal(price, XXX.DRILL);
                        }
                        else
                        {
                            if (this._costTable.Columns.Contains(XXX.GONE))
                            {
                                amountField = this.GetDecimal(price, XXX.GONE);
                            }
                        }

                        string descField = this.GetString(price, XXX.CANVAS);
                        string refField = this.GetString(price, XXX.ANSWER);

                        int codeField = 0;
                        if (Int32.TryParse(refField, out codeField))
                        {
                            string temp = refField;
                            refField = descField;
                            descField = temp;
                        }
                        
                        DOContactBase supplier = null;
                        if (refField.Trim().Length > 0)
                        {
                            supplier = this.CustomSelectParty(true, true, refField, SalesStatus.AcquisitionBuyerOrSeller, false, false);
                        }
                        
                        // Unlike the XXX.PAID group, there is no BaseAmount check here, so every
                        // matching row is built into this expense, tax inclusive, with the same
                        // swap and supplier rules.
                        var vehicleExpense = vehicle.GetVehicleExpense(VehicleExpenseType.PurchaseTransportation);
                        this.BuildVehicleExpense(vehicleExpense, dateField, amountField, TaxStatusEnum.TaxInclusive);
                        vehicleExpense.DealershipId = this.ImportSpec.TargetDealership.ContactId;
                        vehicleExpense.SupplierId = supplier != null ? supplier.Id : Guid.Empty;
                        vehicleExpense.Reference = descField;
                        vehicleExpense.Description = costGroup;

                    }
                    else if (costGroup.Equals(XXX.MUCH, StringComparison.InvariantCultureIgnoreCase))
                    {
                        DateTime dateField = this.GetDateTime(price, XXX.TIME);
                        var amountField = new decimal();

                        if (this._costTable.Columns.Contains(XXX.DRILL))
                        {
                            amountField = this.GetDecimal(price, XXX.DRILL);
                        }
                        else
                        {
                            if (this._costTable.Columns.Contains(XXX.GONE))
                            {
                                amountField = this.GetDecimal(price, XXX.GONE);
                            }
                        }

                        string refField = this.GetString(price, XXX.ANSWER);
                        string descField = this.GetString(price, XXX.CANVAS);

                        var codeField = 0;
                        if (Int32.TryParse(refField, out codeField))
                        {
                            string temp = refField;
                            refField = descField;
                            descField = temp;
                        }

                        DOContactBase supplier = null;
                        if (refField.Trim().Length > 0)
                        {
                            supplier = this.SelectParty(true, true, refField, string.Empty, SalesStatus.AcquisitionBuyerOrSeller, false, false);
                        }

                        // The date here is read from XXX.TIME, as in the other groups. The amount is built
                        // with NoTax, and the supplier goes through SelectParty rather than
                        // CustomSelectParty.
                        var vehicleExpense = vehicle.GetVehicleExpense(VehicleExpenseType.PurchaseGst);
                        this.BuildVehicleExpense(vehicleExpense, dateField, amountField, TaxStatusEnum.NoTax);
                        vehicleExpense.DealershipId = this.ImportSpec.TargetDealership.ContactId;
                        vehicleExpense.SupplierId = supplier != null ? supplier.Id : Guid.Empty;
                        vehicleExpense.Reference = descField;
                        vehicleExpense.Description = costGroup;

                    }
                    else
                    {
                        // Any other group creates a separate expense. The supplier is looked up by
                        // the XXX.CANVAS text, with no swap, through SelectParty with
                        // SalesBuyerOrSeller and both trailing flags true. The category is
                        // resolved from the XXX.GOT text itself. Tax and base amounts follow the
                        // fixed-expense pattern above, with the row's own date and XXX.ANSWER
                        // reference.
                        DateTime dateField = this.GetDateTime(price, XXX.TIME);
                        var amountField = new decimal();
                        if (this._costTable.Columns.Contains(XXX.DRILL))
                        {
                            amountField = this.GetDecimal(price, XXX.DRILL);
                        }
                        else
                        {
                            if (this._costTable.Columns.Contains(XXX.GONE))
                            {
                                amountField = this.GetDecimal(price, XXX.GONE);
                            }
                        }

                        string refField = this.GetString(price, XXX.ANSWER);
                        string descField = this.GetString(price, XXX.CANVAS);

                        DOVehicleExp vehicleExpense = this.CurrentBRVehicle.CreateVehicleExpense(vehicle);
                        vehicleExpense.DealershipId = this.ImportSpec.TargetDealership.ContactId;

                        DOContactBase supplier = null;
                        if (descField.Trim().Length > 0)
                        {
                            supplier = this.SelectParty(true, true, descField, string.Empty, SalesStatus.SalesBuyerOrSeller, true, true);
                        }

                        if (supplier != null) vehicleExpense.SupplierId = supplier.Id;

                        DOLookupExternal lookup = this.SelectLookupExternal(VehicleClass.UndefinedVehicleClass, LookupCollections.Lookup_Vehicle_Expense_Category, this.GetString(price, XXX.GOT), true, true);
                        if (lookup != null) vehicleExpense.CategoryId = lookup.Id;
                        vehicleExpense.IsEstimate = false;
                        vehicleExpense.ExpenseDate = dateField;
                        vehicleExpense.Reference = refField;
                        vehicleExpense.Description = costGroup;
                        vehicleExpense.ExpenseCurrencyId = this.SelectLocalCurrency().Id;
                        vehicleExpense.ExpenseTaxRate = this.GetTaxRate(vehicleExpense.ExpenseDate);
                        vehicleExpense.ExpenseAmount = amountField;
                        vehicleExpense.ExpenseTaxStatusEnum = TaxStatusEnum.TaxExclusive;
                        vehicleExpense.ExpenseTaxAmount = this.CurrentBREnvironment.CalculateTax(vehicleExpense.ExpenseTaxStatusEnum, vehicleExpense.ExpenseAmount, vehicleExpense.ExpenseTaxRate, vehicleExpense.ExpenseTaxAmount);

                        vehicleExpense.ExchangeRate = decimal.One;
                        vehicleExpense.BaseAmount = vehicleExpense.ExpenseAmount;
                        vehicleExpense.BaseTaxAmount = vehicleExpense.ExpenseTaxAmount;

                        vehicle.VehicleExpenses.Add(vehicleExpense);
                    }
                }
            }

            // Images are taken from the XXX.CHEF folder beside the vehicle extract, using two
            // search patterns formatted with StockNo. The two results are concatenated into one
            // array. A missing folder makes Directory.GetFiles throw outside the per-file try,
            // which aborts the vehicle before SaveVehicle.
            var images = Directory.GetFiles(Path.Combine(this.VehicleFileInfo.Directory.FullName, XXX.CHEF), string.Format(XXX.PATTERN, vehicle.StockNo));
            var images2 = Directory.GetFiles(Path.Combine(this.VehicleFileInfo.Directory.FullName, XXX.CHEF), string.Format(XXX.GET, vehicle.StockNo));
            string[] imageFiles = new string[images.Length + images2.Length];
            Array.Copy(images, imageFiles, images.Length);
            Array.Copy(images2, 0, imageFiles, images.Length, images2.Length);

            if (imageFiles != null && imageFiles.Length > 0)
            {
                // OrderImages sorts by the number at the end of each name, so the lowest-numbered
                // file is added first and becomes the default image.
                Array.Sort(imageFiles, new OrderImages());

                foreach (string file in imageFiles)
                {

                    // Each file is handled in its own try block with an empty catch, so an
                    // unreadable or undecodable image is skipped and the remaining files still
                    // load. Empty files are skipped by the length check.
                    try
                    {
                        string fileName = Path.GetFileName(file);
                        byte[] fileData;

                        fileData = File.ReadAllBytes(file);

                        if (fileData.Length > 0)
                        {
                            // Initialize stuff..
                            var imageHelper = new ImageHelper();
                            DOConfigImage configImage = this.CurrentBREnvironment.SelectConfigImage();

                            // Generate attachment..
                            DOVehicleAttachment vehicleAttachment = this.CurrentBRVehicle.CreateVehicleImage(vehicle);

                            // Two renditions are built from the same bytes with CreateThumbnail.
                            // One is a JPEG thumbnail bounded by DefThumbWidth and DefThumbHeight.
                            // The other is a full image bounded by DefFullWidth and DefFullHeight,
                            // saved in the format whose Guid is DefImageFormat. Each stream is
                            // rewound to position 0 before its bytes are copied into a buffer of
                            // the stream's length, because saving leaves the position at the end.
                            Bitmap thumbNail = imageHelper.CreateThumbnail(fileData, new Size(configImage.DefThumbWidth, configImage.DefThumbHeight));
                            MemoryStream thumbNailStream = new MemoryStream();
                            thumbNail.Save(thumbNailStream, ImageFormat.Jpeg);
                            var thumbNailBuffer = new Byte[thumbNailStream.Length];
                            thumbNailStream.Position = 0;
                            thumbNailStream.Read(thumbNailBuffer, 0, (Int32)thumbNailStream.Length);
                            vehicleAttachment.Attachment = thumbNailBuffer;
                            thumbNailStream.Dispose();
                            thumbNail.Dispose();

                            Bitmap fullImage = imageHelper.CreateThumbnail(fileData, new Size(configImage.DefFullWidth, configImage.DefFullHeight));
                            MemoryStream fullImageStream = new MemoryStream();
                            fullImage.Save(fullImageStream, new ImageFormat(configImage.DefImageFormat));
                            var fullImageBuffer = new Byte[fullImageStream.Length];
                            fullImageStream.Position = 0;
                            fullImageStream.Read(fullImageBuffer, 0, (Int32)fullImageStream.Length);
                            vehicleAttachment.FullAttachment.Attachment = fullImageBuffer;
                            fullImageStream.Dispose();
                            fullImage.Dispose();

                            // FileName keeps the original name with its extension, then
                            // DefImageExt is appended. Sequence is one more than the images
                            // already on the vehicle, so the first image of a vehicle with no
                            // images becomes ClassDefault and later ones Gallery. For an existing
                            // vehicle with images, new images are numbered after the old ones.
                            vehicleAttachment.FileName = fileName + configImage.DefImageExt;
                            vehicleAttachment.Name = vehicleAttachment.FileName;
                            vehicleAttachment.Sequence = vehicle.VehicleImages.Count + 1;
                            if (vehicleAttachment.Sequence == 1)
                            {
                                vehicleAttachment.AttachmentType = AttachmentType.ClassDefault;
                            }
                            else
                            {
                                vehicleAttachment.AttachmentType = AttachmentType.Gallery;
                            }

                            vehicle.VehicleImages.Add(vehicleAttachment);
                            vehicle.VehicleImagesLoaded = true;
                        }
                    }
                    catch { }



                }
            }
            // Custom Fields..
            var customField1 = this.GetString(vehicleRow, XXX.NEW);
            // XXX.NEW replaces CustomField1 only when non-empty, so it wins over both the second
            // stock code and XXX.DEEP. CustomField2 and CustomField3 always take whatever
            // GetString returns for XXX.CASTLE and XXX.OH, even when it is empty.
            if (!string.IsNullOrEmpty(customField1)) vehicle.CustomField1 = customField1;
            vehicle.CustomField2 = this.GetString(vehicleRow, XXX.CASTLE);
            vehicle.CustomField3 = this.GetString(vehicleRow, XXX.OH);

            // Save the vehicle..
            this.CurrentBRVehicle.SaveVehicle(null, vehicle);

            return vehicle;
        }

        /// <summary>
        /// Builds one image attachment from bytes fetched through a GenericFileRetriever. It uses
        /// the same thumbnail, full-size, sequence and default-image rules as the image loop in
        /// ImportVehicle, except that the extension is removed before DefImageExt is appended. Any
        /// exception reaches the caller.
        /// </summary>
        private void CreateImage(ImageHelper imageHelper, DOConfigImage configImage, FileRetriever.GenericFileRetriever imageFileRetriever, DOVehicle vehicle, string fileName)
        {
            // Generate attachment..
            DOVehicleAttachment vehicleAttachment = this.CurrentBRVehicle.CreateVehicleImage(vehicle);

            byte[] bytes = imageFileRetriever.RetrieveBytes(fileName);
            Bitmap thumbNail = imageHelper.CreateThumbnail(bytes, new Size(configImage.DefThumbWidth, configImage.DefThumbHeight));
            MemoryStream thumbNailStream = new MemoryStream();
            thumbNail.Save(thumbNailStream, ImageFormat.Jpeg);
            var thumbNailBuffer = new Byte[thumbNailStream.Length];
            thumbNailStream.Position = 0;
            thumbNailStream.Read(thumbNailBuffer, 0, (Int32)thumbNailStream.Length);
            vehicleAttachment.Attachment = thumbNailBuffer;

            Bitmap main = imageHelper.BuildImage(bytes);
            Bitmap fullImage = imageHelper.CreateThumbnail(bytes, new Size(configImage.DefFullWidth, configImage.DefFullHeight));
            MemoryStream fullImageStream = new MemoryStream();
            fullImage.Save(fullImageStream, new ImageFormat(configImage.DefImageFormat));
            var fullImageBuffer = new Byte[fullImageStream.Length];
            fullImageStream.Position = 0;
            fullImageStream.Read(fullImageBuffer, 0, (Int32)fullImageStream.Length);
            vehicleAttachment.FullAttachment.Attachment = fullImageBuffer;

            vehicleAttachment.FileName = Path.GetFileNameWithoutExtension(fileName) + configImage.DefImageExt;
            vehicleAttachment.Name = vehicleAttachment.FileName;
            vehicleAttachment.Sequence = vehicle.VehicleImages.Count + 1;
            if (vehicleAttachment.Sequence == 1)
            {
                vehicleAttachment.AttachmentType = AttachmentType.ClassDefault;
            }
            else
            {
                vehicleAttachment.AttachmentType = AttachmentType.Gallery;
            }

            vehicle.VehicleImages.Add(vehicleAttachment);
            vehicle.VehicleImagesLoaded = true;
        }

        /// <summary>
        /// Collects every column whose name starts with prefix, case-insensitively, into lines made
        /// of the name without the prefix, XXX.OT and the cell value, each ending in
        /// Environment.NewLine. With prefix "Opt" and a column "OptRoof" holding "Yes", the line is
        /// "Roof", XXX.OT, "Yes". The result is an empty string when no column matches.
        /// </summary>
        private string CustomFields(DataRow vehicleRow, string prefix)
        {
            var trimList = string.Empty;

            foreach (DataColumn vehicleColumn in vehicleRow.Table.Columns)
            {
                if (vehicleColumn.ColumnName.StartsWith(prefix, StringComparison.InvariantCultureIgnoreCase))
                {
                    trimList += vehicleColumn.ColumnName.Substring(prefix.Length) + XXX.OT + vehicleRow[vehicleColumn] + Environment.NewLine;
                }
            }

            return trimList;
        }

        public override void FinalizeVehicleImport()
        {
        }

        /// <summary>
        /// Sales are read from the vehicle rows, so every vehicle row is also offered as a sale,
        /// and ImportSale returns null for rows it cannot use.
        /// </summary>
        public override int GetSaleCount()
        {
            return this._vehicleTable.Rows.Count;
        }
        /// <summary>
        /// Orders image paths by the integer after the last XXX.AW in the file name without its
        /// extension. When XXX.AW is absent, LastIndexOf gives -1 and the whole name is parsed.
        /// Names that do not parse count as 0 and sort first. Suffixes 2 and 10 sort as 2 then 10,
        /// unlike text order. Array.Sort is not stable, so equal numbers may come in any order.
        /// </summary>
        private class OrderImages : IComparer
        {
            public int Compare(object item1, object item2)
            {
                string file1noext = Path.GetFileNameWithoutExtension(item1.ToString());
                var file1str = file1noext.Substring(file1noext.LastIndexOf(XXX.AW) + 1);

                var file1int = 0;
                Int32.TryParse(file1str, out file1int);

                string file2noext = Path.GetFileNameWithoutExtension(item2.ToString());
                var file2str = file2noext.Substring(file2noext.LastIndexOf(XXX.AW) + 1);

                var file2int = 0;
                Int32.TryParse(file2str, out file2int);

                return file1int.CompareTo(file2int);
            }
        }

        /// <summary>
        /// Builds an estimate sale for the vehicle of one vehicle row. It only looks vehicles up
        /// and never creates one, so it depends on ImportVehicle having saved that vehicle. A row
        /// returns null with a message when it has no usable code, no vehicle, or a vehicle already
        /// on a sale as Primary. A row without a sale date returns null silently.
        /// </summary>
        public override DOSale ImportSale(int row)
        {
            DataRow currentRow = this._vehicleTable.Rows[row];
            // vehicleStock, from XXX.BEE, later keys the payment rows. vehicleCode comes from
            // XXX.YEAH, or from the digits of XXX.FIELD when that gives 0, using the same digit
            // extraction as ImportVehicle.
            int vehicleStock = (Int32)this.GetDecimal(currentRow, XXX.BEE);
            int vehicleCode = (Int32)this.GetDecimal(currentRow, XXX.YEAH);

            if (vehicleCode == 0 && currentRow.Table.Columns.Contains(XXX.FIELD))
            {
                var someInt = currentRow[XXX.FIELD].ToString();
                var anotherInt = string.Empty;
                for (int i = 0; i < someInt.Length; i++)
                {
                    if (someInt[i] == '0' || someInt[i] == '1' || someInt[i] == '2' || someInt[i] == '3' || someInt[i] == '4' || someInt[i] == '5' || someInt[i] == '6' || someInt[i] == '7' || someInt[i] == '8' || someInt[i] == '9')
                    {
                        anotherInt += someInt[i];
                    }
                }

                Int32.TryParse(anotherInt, out vehicleCode);
            }

            // Exit..
            if (vehicleCode == 0)
            {
                // Reports the row index through XXX.MAMA and skips the row, because there is no
                // code to search by.
                this.SendMessage(String.Format(XXX.MAMA, row));
                return null;
            }

            // Search..
            DOVehicle vehicle = null;
            // With both XXX.ALREADY and XXX.CLICK present, a positive XXX.CLICK value is searched
            // through a DAVehicle query with the XXX.WHERE clause, and a hit is reloaded by
            // VehicleId through CurrentBRVehicle. A non-positive value falls back to the
            // XXX.ALREADY code. Without both columns, vehicleCode is used directly.
            if (currentRow.Table.Columns.Contains(XXX.ALREADY) && currentRow.Table.Columns.Contains(XXX.CLICK))
            {
                var secondVehicleCode = (Int32)this.GetDecimal(currentRow, XXX.CLICK);
                if (secondVehicleCode > 0)
                {
                    var vehicleDataAccess = new DAVehicle(this.CurrentUserSession, ConnectionFactory.CreateConnectionAdapter(this.CurrentUserSession), null);
                    vehicle = (DOVehicle)vehicleDataAccess.SelectWhereSingleObject(typeof(DOVehicle), XXX.WHERE, secondVehicleCode);
                    if (vehicle != null)
                    {
                        vehicle = this.CurrentBRVehicle.SelectVehicle(vehicle.VehicleId, true);
                    }
                }
                else
                {
                    var anyVehicleCode = (Int32)this.GetDecimal(currentRow, XXX.ALREADY);
                    vehicle = this.CurrentBRVehicle.SelectVehicle(anyVehicleCode, true);
                }
            }
            else
            {
                vehicle = this.CurrentBRVehicle.SelectVehicle(vehicleCode, true);
            }

            if (vehicle == null)
            {
                // Reports the row index and code through XXX.PAPA. The row is skipped because this
                // method never creates vehicles.
                this.SendMessage(String.Format(XXX.PAPA, row, vehicleCode));
                return null;
            }

            // A vehicle already attached as Primary to a sale is refused, so running the import
            // again does not give the same vehicle a second sale.
            var existingSaleVehicle = this.CurrentBRTrade.SelectSaleVehicle(vehicle, SaleVehicleType.Primary);
            if (existingSaleVehicle != null)
            {
                this.SendMessage(String.Format(XXX.EDWARD, row, vehicle.Caption));
                return null;
            }

            // Get values..
            DateTime saleDate = this.GetDateTime(currentRow, XXX.JANIS).Date;

            // Only the date part is kept. A value equal to GeneralConstants.MinimumDate is treated
            // as having no sale date, and the row is skipped without a message.
            if (saleDate == GeneralConstants.MinimumDate) return null;

            // The sale is an Estimate with a comment formatted from XXX.DIKEY and the current
            // time, and its delivery start is the sale date.
            DOSale sale = this.CurrentBRTrade.CreateSale(SaleRecordType.Estimate);
            sale.Comment = String.Format(XXX.DIKEY, DateTime.Now);
            sale.CompanyId = this.ImportSpec.TargetDealership.ContactId;
            sale.SaleDate = saleDate;
            sale.DelStartDate = sale.SaleDate;

            // The salesperson is matched by FirstName against the admin users, case-insensitively,
            // and the last match in the list wins. With no match, a new User contact is created
            // under the target dealership with the text as first name and reference. It is saved
            // at once so that its Id can be assigned to SalesPersonId.
            string employeeData = this.GetString(currentRow, XXX.BRANCH);
            if (!string.IsNullOrEmpty(employeeData))
            {
                DOContact saleCellaAppo = null;
                DOBaseCollection appos = this.CurrentBRCompany.SelectUsersAdmin();

                foreach (DOContact appo in appos)
                {
                    if (appo.FirstName.Equals(employeeData, StringComparison.InvariantCultureIgnoreCase))
                    {
                        saleCellaAppo = appo;
                    }
                }

                if (saleCellaAppo == null)
                {
                    saleCellaAppo = this.CurrentBRCompany.CreateContact(ContactType.User);
                    saleCellaAppo.PostalCityId = Guid.Empty;
                    saleCellaAppo.PostalCountryId = Guid.Empty;
                    saleCellaAppo.PhysicalCityId = Guid.Empty;
                    saleCellaAppo.PhysicalCountryId = Guid.Empty;
                    saleCellaAppo.Name = string.Empty;
                    saleCellaAppo.FirstName = employeeData;
                    saleCellaAppo.Reference = employeeData;
                    saleCellaAppo.ParentId = this.ImportSpec.TargetDealership.ContactId;
                    this.CurrentBRCompany.SaveContact(null, saleCellaAppo);
                }

                sale.SalesPersonId = saleCellaAppo.Id;
            }

            // The buyer is looked up by the XXX.BUYER reference with create and save false. An
            // unknown reference returns null, and that null is what CreateSaleCustomer receives.
            // Contacts saved by InitializeImport can be found here by their reference.
            DOContactBase customer = this.CustomSelectParty(true, true, this.GetString(currentRow, XXX.BUYER), SalesStatus.AnalysisBuyerAndSeller, false, false);
            DOSaleCustomer saleCustomer = this.CurrentBRTrade.CreateSaleCustomer(sale, customer);
            sale.SaleCustomers.Add(saleCustomer);


            DOSaleVehicle saleVehicle = this.CurrentBRTrade.CreateSaleVehicle(sale, vehicle, SaleVehicleType.Primary);
            sale.SaleVehicles.Add(saleVehicle);

            // The primary price from XXX.HARBOR is taxed at the sale date's rate using the
            // vehicle's retail tax status, which ImportVehicle sets to TaxExclusive whenever it
            // read a retail price.
            decimal taxRate = this.GetTaxRate(sale.SaleDate);
            saleVehicle.SalePriceTaxRate = taxRate;
            saleVehicle.SalePriceAmount = this.GetDecimal(currentRow, XXX.HARBOR);
            saleVehicle.SalePriceTaxStatusEnum = vehicle.RetailPriceTaxStatusEnum;
            saleVehicle.SalePriceTaxAmount = this.CurrentBREnvironment.CalculateTax(saleVehicle.SalePriceTaxStatusEnum, saleVehicle.SalePriceAmount, saleVehicle.SalePriceTaxRate, saleVehicle.SalePriceTaxAmount);

            // Finage..
            string finageCode = this.GetString(currentRow, XXX.TAKE);
            // A finance company is looked up by XXX.TAKE and created and saved when missing. The
            // fee from XXX.SEA is stored tax inclusive with zero tax. The term count from
            // XXX.CLOCK is in months. The rate from XXX.DOWN is multiplied by 100, so a cell of
            // 0.085 stores 8.5.
            if (!string.IsNullOrEmpty(finageCode))
            {
                DOContactBase finCompany = this.CustomSelectParty(true, true, finageCode, SalesStatus.Finance, true, true);
                sale.SaleFinance.FinCompanyId = finCompany.Id;
            }

            sale.SaleFinance.CostEstFee = this.GetDecimal(currentRow, XXX.SEA);
            sale.SaleFinance.CostEstTaxStatusEnum = TaxStatusEnum.TaxInclusive;
            sale.SaleFinance.CostEstTaxAmount = decimal.Zero;

            DOLookupInternal monthlyPeriod = this.CurrentBREnvironment.SelectLookupInternal(LookupInternalCollections.Lookup_Common_FinanceTermPeriod, (Int32)LookupConstants.Lookup_Common_FinanceTermPeriod_Months);
            sale.SaleFinance.FinTermCount = this.GetInt(currentRow, XXX.CLOCK);
            sale.SaleFinance.FinTermPeriodId = monthlyPeriod.Id;
            sale.SaleFinance.FinTermRate = this.GetDecimal(currentRow, XXX.DOWN) * 100;

            // Charges, Commissions and Factorings..
            this.AddSaleProductAmount(sale, sale.SaleDate, currentRow, XXX.CELL, XXX.MEAN);
            this.AddSaleProductAmount(sale, sale.SaleDate, currentRow, XXX.WALL, XXX.WORST);
            this.AddSaleProductAmount(sale, sale.SaleDate, currentRow, XXX.WORK, XXX.EARLY);
            this.AddSaleProductAmount(sale, sale.SaleDate, currentRow, XXX.WOOD, XXX.HOT);
            this.AddSaleProductAmount(sale, sale.SaleDate, currentRow, XXX.FOREST, XXX.SUMMER);
            this.AddSaleProductAmount(sale, sale.SaleDate, currentRow, XXX.CASTLE, XXX.MARKET);

            if (this._tradeTable != null)
            {
                // Trade rows are matched by XXX.GAVE against this row's XXX.BET value. MyFilter
                // throws if any trade row holds a non-numeric key.
                int originalVehicleCode = (Int32)this.GetDecimal(currentRow, XXX.BET);
                DataRow[] trades = this.MyFilter(this._tradeTable, XXX.GAVE, originalVehicleCode);

                if (trades != null)
                {
                    foreach (DataRow currentTrade in trades)
                    {
                        string tradeStock = this.GetString(currentTrade, XXX.BLOB);
                        if (tradeStock.Trim().Length > 0)
                        {
                            // The trade's XXX.BLOB text is passed to the string overload of
                            // SelectVehicle. A trade that is not found only produces the XXX.BIG
                            // message, and the sale goes on without it.
                            DOVehicle tradeVehicle = this.CurrentBRVehicle.SelectVehicle(tradeStock, true);

                            if (tradeVehicle == null)
                            {
                                this.SendMessage(String.Format(XXX.BIG, tradeStock, vehicleCode));
                            }
                            else
                            {
                                // For an imported trade vehicle, the purchase, transportation and
                                // GST expenses are fetched before its purchase type becomes
                                // PartExchange and PopulateVehicleExpenses runs. Their date,
                                // amount, tax status, dealership, supplier and reference are then
                                // copied into the SalePrice, SaleWorkshopRepair and
                                // SaleWorkshopOperation expenses. The trade vehicle is saved at
                                // once, apart from the sale.
                                if (this.CurrentBRVehicle.IsImportedVehicle(tradeVehicle))
                                {
                                    DOVehicleExp oldPurchaseExpense = tradeVehicle.GetVehicleExpense(VehicleExpenseType.PurchasePrice);
                                    DOVehicleExp oldRepairExpense = tradeVehicle.GetVehicleExpense(VehicleExpenseType.PurchaseTransportation);
                                    DOVehicleExp oldPrepSaleExpense = tradeVehicle.GetVehicleExpense(VehicleExpenseType.PurchaseGst);

                                    tradeVehicle.PurchaseType = this.CurrentBREnvironment.SelectLookupInternal(LookupInternalCollections.Lookup_Vehicle_PurchaseType, (Int32)VehiclePurchaseType.PartExchange);
                                    tradeVehicle.PurchaseTypeId = tradeVehicle.PurchaseType.LookupInternalId;

                                    this.CurrentBRVehicle.PopulateVehicleExpenses(tradeVehicle, true, true);

                                    DOVehicleExp tradePurchaseExpense = tradeVehicle.GetVehicleExpense(VehicleExpenseType.SalePrice);
                                    this.BuildVehicleExpense(
                                        tradePurchaseExpense,
                                        oldPurchaseExpense.ExpenseDate,
                                        oldPurchaseExpense.ExpenseAmount,
                                        oldPurchaseExpense.ExpenseTaxStatusEnum);
                                    tradePurchaseExpense.DealershipId = oldPurchaseExpense.DealershipId;
                                    tradePurchaseExpense.SupplierId = oldPurchaseExpense.SupplierId;
                                    tradePurchaseExpense.Reference = oldPurchaseExpense.Reference;

                                    DOVehicleExp tradeRepairExpense = tradeVehicle.GetVehicleExpense(VehicleExpenseType.SaleWorkshopRepair);
                                    this.BuildVehicleExpense(
                                        tradeRepairExpense,
                                        oldRepairExpense.ExpenseDate,
                                        oldRepairExpense.ExpenseAmount,
                                        oldRepairExpense.ExpenseTaxStatusEnum);
                                    tradeRepairExpense.DealershipId = oldRepairExpense.DealershipId;
                                    tradeRepairExpense.SupplierId = oldRepairExpense.SupplierId;
                                    tradeRepairExpense.Reference = oldRepairExpense.Reference;

                                    DOVehicleExp tradePrepSaleExpense = tradeVehicle.GetVehicleExpense(VehicleExpenseType.SaleWorkshopOperation);
                                    this.BuildVehicleExpense(
                                        tradePrepSaleExpense,
                                        oldPrepSaleExpense.ExpenseDate,
                                        oldPrepSaleExpense.ExpenseAmount,
                                        oldPrepSaleExpense.ExpenseTaxStatusEnum);
                                    tradePrepSaleExpense.DealershipId = oldPrepSaleExpense.DealershipId;
                                    tradePrepSaleExpense.SupplierId = oldPrepSaleExpense.SupplierId;
                                    tradePrepSaleExpense.Reference = oldPrepSaleExpense.Reference;

                                    this.CurrentBRVehicle.SaveVehicle(null, tradeVehicle);

                                }

                                // Adding each trade to the sale is wrapped in its own try block,
                                // so a failure is reported through XXX.GAME with the exception
                                // message and the remaining trades and the sale still go ahead.
                                try
                                {
                                    DOSaleVehicle importedSaleVehicle = this.CurrentBRTrade.CreateSaleVehicle(sale, tradeVehicle, SaleVehicleType.Secondary);
                                    sale.SaleVehicles.Add(importedSaleVehicle);

                                    // The trade line takes its tax status from the trade vehicle's
                                    // SalePrice expense, whose dealership is set to the target
                                    // dealership before its amount is compared with the trade
                                    // value.
                                    DOVehicleExp tradePurchaseExpense = tradeVehicle.GetVehicleExpense(VehicleExpenseType.SalePrice);
                                    tradePurchaseExpense.DealershipId = this.ImportSpec.TargetDealership.ContactId;
                                    decimal tradeValue = this.GetDecimal(currentTrade, XXX.AMERICA);

                                    importedSaleVehicle.SalePriceTaxRate = taxRate;
                                    importedSaleVehicle.SalePriceAmount = tradeValue;
                                    importedSaleVehicle.SalePriceTaxStatusEnum = tradePurchaseExpense.ExpenseTaxStatusEnum;
                                    importedSaleVehicle.SalePriceTaxAmount = this.CurrentBREnvironment.CalculateTax(importedSaleVehicle.SalePriceTaxStatusEnum, importedSaleVehicle.SalePriceAmount, importedSaleVehicle.SalePriceTaxRate, importedSaleVehicle.SalePriceTaxAmount);

                                    // When the trade value exceeds the SalePrice expense amount,
                                    // the surplus is written back. A trade value of 5000 against
                                    // an expense of 4200 gives 800, recorded on the trade line and
                                    // added to the primary line's WritebackAmount, so two such
                                    // trades accumulate. A zero or negative difference records
                                    // nothing.
                                    decimal appoAdvantage = tradeValue - tradePurchaseExpense.ExpenseAmount;
                                    if (appoAdvantage > decimal.Zero)
                                    {
                                        importedSaleVehicle.WritebackTaxRate = taxRate;
                                        importedSaleVehicle.WritebackAmount = appoAdvantage;
                                        importedSaleVehicle.WritebackTaxStatusEnum = vehicle.RetailPriceTaxStatusEnum;
                                        importedSaleVehicle.WritebackTaxAmount = this.CurrentBREnvironment.CalculateTax(importedSaleVehicle.WritebackTaxStatusEnum, importedSaleVehicle.WritebackAmount, importedSaleVehicle.WritebackTaxRate, importedSaleVehicle.WritebackTaxAmount);

                                        saleVehicle.WritebackTaxRate = taxRate;
                                        saleVehicle.WritebackAmount += appoAdvantage;

                                        saleVehicle.SalePriceTaxStatusEnum = vehicle.RetailPriceTaxStatusEnum;
                                        saleVehicle.SalePriceTaxAmount = this.CurrentBREnvironment.CalculateTax(saleVehicle.SalePriceTaxStatusEnum, saleVehicle.SalePriceAmount, saleVehicle.SalePriceTaxRate, saleVehicle.SalePriceTaxAmount);
                                    }
                                }
                                catch (Exception exc)
                                {
                                    this.SendMessage(String.Format(XXX.GAME, tradeStock, vehicleCode, exc.Message));
                                }
                            }
                        }
                    }
                }
            }

            // Payment rows are matched by XXX.CLICK against vehicleStock, and only positive
            // XXX.DRILL amounts become payments. The XXX.MOTHER value picks the method by exact,
            // case-sensitive comparison. XXX.USELESS and XXX.AMBER both map to EFTPOS, and
            // XXX.AMBER also sets the description from XXX.LIE. An unrecognised value leaves
            // TransMethodId unset.
            if (this._paymentTable != null)
            {
                string transCodeImportField = XXX.CLICK;

                var costs = this.MyFilter(this._paymentTable, transCodeImportField, vehicleStock);

                foreach (DataRow cost in costs)
                {
                    decimal costAmount = this.GetDecimal(cost, XXX.DRILL);
                    if (costAmount > decimal.Zero)
                    {
                        DOSalePayment costAccord = this.CurrentBRTrade.CreateSalePayment(sale);
                        costAccord.PaymentDate = this.GetDateTime(cost, XXX.TIME);
                        costAccord.PaymentAmount = costAmount;
                        costAccord.Reference = this.GetString(cost, XXX.CEDAR);

                        string costMethod = this.GetString(cost, XXX.MOTHER);

                        if (costMethod == XXX.SHOULD)
                        {
                            costAccord.TransMethodId = this.CurrentBREnvironment.SelectLookupInternal(LookupInternalCollections.Lookup_Common_TransMethod, (Int32)TransMethod.Cash).Id;
                        }
                        else if (costMethod == XXX.OUGHT)
                        {
                            costAccord.TransMethodId = this.CurrentBREnvironment.SelectLookupInternal(LookupInternalCollections.Lookup_Common_TransMethod, (Int32)TransMethod.Cheque).Id;
                        }
                        else if (costMethod == XXX.USELESS)
                        {
                            costAccord.TransMethodId = this.CurrentBREnvironment.SelectLookupInternal(LookupInternalCollections.Lookup_Common_TransMethod, (Int32)TransMethod.EFTPOS).Id;
                        }
                        else if (costMethod == XXX.BLAZE)
                        {
                            costAccord.TransMethodId = this.CurrentBREnvironment.SelectLookupInternal(LookupInternalCollections.Lookup_Common_TransMethod, (Int32)TransMethod.DirectDeposit).Id;
                        }
                        else if (costMethod == XXX.AMBER)
                        {
                            costAccord.TransMethodId = this.CurrentBREnvironment.SelectLookupInternal(LookupInternalCollections.Lookup_Common_TransMethod, (Int32)TransMethod.EFTPOS).Id;
                            costAccord.Description = XXX.LIE;
                        }

                        // Each accepted payment is appended to the sale. SaveSale then persists
                        // the sale with its customers, vehicles, products and payments in one
                        // call.
                        sale.SalePayments.Add(costAccord);
                    }
                }
            }

            // Save..
            this.CurrentBRTrade.SaveSale(null, sale);

            // Return..
            return sale;
        }

        /// <summary>
        /// Searches contacts by reference across debtor, supplier and company types in the TheEdge
        /// view. The results are rechecked so that only a Reference equal to the given text,
        /// ignoring case, is accepted, and the first such result is returned. isCompany chooses
        /// whether results are loaded as companies or as contacts. isSupplier only decides whether
        /// a newly created record is a Supplier or a Debtor.
        /// </summary>
        protected DOContactBase CustomSelectParty(Boolean isCompany, Boolean isSupplier, String reference, SalesStatus saleStatus, Boolean create, Boolean save)
        {
            ContactType contactType = isSupplier ? ContactType.Supplier : ContactType.Debtor;
            ContactType newContactType = isSupplier ? ContactType.Supplier : ContactType.Debtor;

            DOBaseCollection contactResults = this.CurrentBRCompany.SearchContacts(ContactView.TheEdge, reference, ContactType.Debtor | ContactType.Supplier | ContactType.Company, ContactType.Debtor | ContactType.Supplier | ContactType.Company);

            if (isCompany)
            {
                foreach (DOContactResult contactResult in contactResults)
                {
                    DOContactBase contact = this.CurrentBRCompany.SelectCompany(contactResult.Id);
                    if (contact != null && contact.Reference.Equals(reference, StringComparison.InvariantCultureIgnoreCase))
                    {
                        // For a company match, the requested status is ORed into the existing
                        // flags. If the contact holds Finance and AnalysisBuyerAndSeller is
                        // requested, both end up set and the contact changes. Requesting a flag it
                        // already has leaves it unchanged and skips any save.
                        SalesStatus existingSaleStatus = contact.SalesStatus | saleStatus;

                        if (contact.SalesStatus != existingSaleStatus)
                        {
                            contact.SalesStatus = existingSaleStatus;
                            if (save) this.CurrentBRCompany.SaveContactBase(null, contact);
                        }

                        return contact;
                    }
                }

                // With no match and create true, a new company gets empty city and country ids, a
                // timestamp comment from XXX.DIKEY, the reference and the requested status. It is
                // saved only when save is true. With create false, null is returned.
                if (create)
                {
                    DOContactBase supplier = this.CurrentBRCompany.CreateCompany(newContactType);
                    supplier.PostalCityId = Guid.Empty;
                    supplier.PostalCountryId = Guid.Empty;
                    supplier.PhysicalCityId = Guid.Empty;
                    supplier.PhysicalCountryId = Guid.Empty;
                    supplier.Comment = String.Format(XXX.DIKEY, DateTime.Now);
                    supplier.Reference = reference;
                    supplier.SalesStatus = saleStatus;
                    if (save) this.CurrentBRCompany.SaveContactBase(null, supplier);
                    return supplier;
                }
            }
            else
            {
                // The contact branch returns a match without touching its SalesStatus, and a
                // contact it creates gets no status. Saving again depends on the save flag.
                foreach (DOContactResult contactResult in contactResults)
                {
                    DOContact contact = this.CurrentBRCompany.SelectContact(contactResult.Id);
                    if (contact != null && contact.Reference.Equals(reference, StringComparison.InvariantCultureIgnoreCase))
                    {
                        return contact;
                    }
                }

                if (create)
                {
                    DOContact supplier = this.CurrentBRCompany.CreateContact(contactType);
                    supplier.PostalCityId = Guid.Empty;
                    supplier.PostalCountryId = Guid.Empty;
                    supplier.PhysicalCityId = Guid.Empty;
                    supplier.PhysicalCountryId = Guid.Empty;
                    supplier.Comment = String.Format(XXX.DIKEY, DateTime.Now);
                    supplier.Reference = reference;
                    if (save) this.CurrentBRCompany.SaveContact(null, supplier);
                    return supplier;
                }
            }

            return null;
        }

        /// <summary>
        /// A zero amount adds nothing, and a null product from CreateSaleProduct is skipped.
        /// </summary>
        private void AddSaleProductAmount(DOSale sale, DateTime saleDate, DataRow dataRow, String columnName, String productRef)
        {
            var fixAmount = this.GetDecimal(dataRow, columnName);
            if (fixAmount != decimal.Zero)
            {
                DOSaleProduct saleProduct = this.CreateSaleProduct(sale, saleDate, fixAmount, productRef);
                if (saleProduct != null) sale.SaleProducts.Add(saleProduct);
            }
        }

        /// <summary>
        /// Looks for an admin product whose Reference equals reference exactly, case-sensitively,
        /// and the last match wins. When none exists, a product with that text as reference and
        /// description is created and saved. The sale product copies the product's id, reference
        /// and description and is priced tax exclusive at the sale date's rate, with CalculateTax
        /// deriving its tax amount. The product list is reloaded on every call.
        /// </summary>
        private DOSaleProduct CreateSaleProduct(DOSale sale, DateTime saleDate, decimal amount, string reference)
        {
            DOBaseCollection products = this.CurrentBRTrade.SelectProductsAdmin(ProductClass.ProductClass, ProductSubClass.None);
            DOProduct product = null;

            foreach (DOProduct possible in products)
            {
                if (possible.Reference == reference)
                {
                    product = possible;
                }
            }

            if (product == null)
            {
                product = new DOProduct();
                product.Reference = reference;
                product.Description = reference;
                this.CurrentBRTrade.SaveProduct(null, product);
            }

            if (product != null)
            {
                DOSaleProduct saleProduct = this.CurrentBRTrade.CreateSaleProduct(sale, product);
                saleProduct.ProductId = product.ProductId;
                saleProduct.Reference = product.Reference;
                saleProduct.Description = product.Description;
                saleProduct.SaleTaxRate = this.GetTaxRate(saleDate);
                saleProduct.SaleAmount = amount;
                saleProduct.SaleTaxStatusEnum = TaxStatusEnum.TaxExclusive;
                saleProduct.SaleTaxAmount = this.CurrentBREnvironment.CalculateTax(saleProduct.SaleTaxStatusEnum, saleProduct.SaleAmount, saleProduct.SaleTaxRate, saleProduct.SaleTaxAmount);
                return saleProduct;
            }

            return null;
        }
    }
}
