/*
 * Imports purchased vehicles from supplier CSV files and is the base for several suppliers that
 * share the same column layout. RunService calls ImportPurchasedVehicles and then SaveResults. The
 * import asks the overridable GetUriStrings for file addresses and loads the exchange rates once.
 * It then downloads each file as text and turns it into a string-typed DataTable. Each row goes
 * through the overridable ParseVehicleRow, and the resulting DOVehicleImpHold is added to the
 * shared result collection. Subclasses change only the addresses or, in one case, the tax status
 * of each parsed row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Globalization;
using Welvorio.Package.Core.DataObjects;
using GarveRo.Core.DataObjects;
using GarveRo.Core.Common.Session;
using Welvorio.Utilities.Common.Cryptography;
using Welvorio.Utilities.Common.Csv;
using Welvorio.Utilities.Common.Events;
using GarveRo.Core.Common.Exceptions;
using Welvorio.Package.Core.BusinessRules.FileRetriever;

namespace Welvorio.Package.Core.BusinessRules.Extensions.VehicleSupplier
{
    public class VehSupHeiwaAuto : VehSupBase
    {
        public VehSupHeiwaAuto(UserSessionContextBase userSession, DOExtenSpec extenSpec, ProgressEventHandler progressEventHandler) : base(userSession, extenSpec, progressEventHandler) { }

        /// <summary>
        /// Only the ImportPurchasedVehicles service does anything; any other service type returns
        /// with result untouched. SaveResults runs only after every file has been imported, so an
        /// exception from any file means nothing from this run is saved.
        /// </summary>
        public override void RunService(ExtenServiceType extenServiceType, DOBaseCollection result, params object[] extenParams)
        {
            if (extenServiceType == ExtenServiceType.ImportPurchasedVehicles) { RunImportPurchasedVehicles(result); SaveResults(result); }
        }

        /// <summary>
        /// Builds one download address per comma-separated entry in VehSupParamUsername by filling
        /// URL_VEHSUP_HEIWA_AUTO with the decrypted AccessKeyHeiwaAuto and the entry. Empty entries
        /// are removed, so an empty parameter gives an empty array and the import does nothing.
        /// Subclasses override this method to point at other suppliers.
        /// </summary>
        protected virtual string[] GetUriStrings()
        {
            string accessKey = Hashing.Decrypt(CurrentBREnvironment.SelectConfigContainer().AccessKeyHeiwaAuto, this.CurrentUserSession.EncryptionKey);

            string[] fileNames = this.ExtenSpec.VehSupParamUsername.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            string[] results = new string[fileNames.Length];
            for (int x = 0; x < fileNames.Length; x++)
            {
                results[x] = string.Format(RawConstants.URL_VEHSUP_HEIWA_AUTO, accessKey, fileNames[x]);
            }
            return results;
        }

        public void RunImportPurchasedVehicles(DOBaseCollection result) { ImportPurchasedVehicles(result); }

        #region Import Purchased Vehicles

        /// <summary>
        /// Reads the stock files to update purchased vehicles
        /// </summary>
        private void ImportPurchasedVehicles(DOBaseCollection result)
        {
            // get the selected file names and go through the list
            string[] uriStrings = GetUriStrings();
            // Rates are fetched once here and passed to every file and row, but only JPY-priced
            // rows read them.
            DOBaseCollection exchangeRates = this.CurrentBREnvironment.RetrieveExchangeRates();
            foreach (string uriString in uriStrings) { ImportFile(result, uriString, exchangeRates); }
        }

        /// <summary>
        /// Downloads one file and appends one import hold per CSV data row to result. A non-success
        /// status throws a ValidationException that carries the retriever's status text, which also
        /// stops the remaining files. A successful download with empty text adds nothing.
        /// </summary>
        private void ImportFile(DOBaseCollection result, string uri, DOBaseCollection exchangeRates)
        {
            FileRetrieverStatus status = FileRetrieverStatus.Unknown; string statusText = null;
            GenericFileRetriever fileRetriever = new GenericFileRetriever(CurrentBREnvironment.SelectConfigGeneral());
            // On success statusText holds the file body; otherwise it becomes the exception
            // message below.
            fileRetriever.RetrieveText(uri, out status, out statusText);
            if (status == FileRetrieverStatus.Success)
            {
                if (!string.IsNullOrEmpty(statusText))
                {
                    //Create a data table from the file...
                    DataTable dataTable = this.CreateDataTable(statusText);

                    foreach (DataRow aRow in dataTable.Rows)
                    {
                        result.Add(ParseVehicleRow(aRow, exchangeRates));
                    }
                }
            }
            else { throw new ValidationException(statusText); }
        }

        /// <returns>Returns a clone of the information for this vehicle as a new vehicle import hold</returns>
        protected virtual DOVehicleImpHold ParseVehicleRow(DataRow dataRow, DOBaseCollection exchangeRates)
        {
            // Maps one CSV row onto a new import hold created from the extension spec. Numeric
            // fields are assigned only when their text parses, so unparsable values keep whatever
            // CreateVehicleImpHold set. VehSupObriRio calls this method and then adjusts the
            // result.
            DOVehicleImpHold target = this.CurrentBRVehicle.CreateVehicleImpHold(this.ExtenSpec);
            // The import date defaults to the current environment time. It is replaced only when
            // the import-date column matches VEHSUP_HEIWAAUTO_IMPORTDATE_FORMAT exactly under the
            // invariant culture, and it is used only as the odometer date.
            DateTime importDate = this.CurrentBREnvironment.GetCurrentDateTime(); DateTime importDateParsed = this.CurrentBREnvironment.GetCurrentDateTime();
            if (DateTime.TryParseExact(dataRow[RawConstants.VEHSUP_HEIWAAUTO_IMPORTDATE].ToString().Trim(), RawConstants.VEHSUP_HEIWAAUTO_IMPORTDATE_FORMAT, CultureInfo.InvariantCulture, DateTimeStyles.None, out importDateParsed)) 
            { importDate = importDateParsed; }

            target.ImportData = string.Empty;

            target.VehicleClass = VehicleClass.PassengerVehicle;
            target.Reference = dataRow[RawConstants.VEHSUP_HEIWAAUTO_STOCKCODE].ToString().Trim();
            target.Comment = dataRow[RawConstants.VEHSUP_HEIWAAUTO_CHASSISNO].ToString().Trim();
            target.Manu = dataRow[RawConstants.VEHSUP_HEIWAAUTO_MAKENM].ToString().Trim();
            target.Model = dataRow[RawConstants.VEHSUP_HEIWAAUTO_MODELNM].ToString().Trim();
            target.Variant = dataRow[RawConstants.VEHSUP_HEIWAAUTO_SERIES].ToString().Trim();
            target.ChassisNo = dataRow[RawConstants.VEHSUP_HEIWAAUTO_FRAMENO].ToString().Trim();
            target.EngineNo = dataRow[RawConstants.VEHSUP_HEIWAAUTO_ENGINENO].ToString().Trim();
            target.ExtColor1 = dataRow[RawConstants.VEHSUP_HEIWAAUTO_EXTERIORCOLOR].ToString().Trim();
            // A door count of zero or below is ignored, the same as unparsable text.
            int doorCount = 0; if (int.TryParse(dataRow[RawConstants.VEHSUP_HEIWAAUTO_NOOFDOOR].ToString().Trim(), out doorCount) && doorCount > 0) { target.DoorNo = doorCount; }
            int engineSize = 0; if (int.TryParse(dataRow[RawConstants.VEHSUP_HEIWAAUTO_DISPLACEMENT].ToString().Trim(), out engineSize)) { target.EngineSize = engineSize; }
            target.EngineSizeUnitId = this.CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleEngineSizeUnit, (int)VehicleEngineSizeUnit.CublicCentimeter).Id;
            string fuelType = dataRow[RawConstants.VEHSUP_HEIWAAUTO_FUEL].ToString().Trim();
            // Fuel codes are compared case-insensitively; a code that matches neither constant
            // leaves FuelType1 unset.
            if (fuelType.Equals(RawConstants.VEHSUP_HEIWAAUTO_FUEL_P, StringComparison.InvariantCultureIgnoreCase)) { target.FuelType1 = LookupInternal.VEHICLE_FUEL_1_PETROL; }
            else if (fuelType.Equals(RawConstants.VEHSUP_HEIWAAUTO_FUEL_G, StringComparison.InvariantCultureIgnoreCase)) { target.FuelType1 = LookupInternal.VEHICLE_FUEL_1_DIESEL; }
            target.Transmission = dataRow[RawConstants.VEHSUP_HEIWAAUTO_TRANSMISSION].ToString().Trim();
            // The gear count comes from the first of the 6, 5 and 4 speed markers found, checked
            // in that order and case-sensitively. If no marker is found, TransGears is left
            // unchanged.
            if (target.Transmission.Contains(RawConstants.TRANSMISSION_6SPD)) { target.TransGears = 6; }
            else if (target.Transmission.Contains(RawConstants.TRANSMISSION_5SPD)) { target.TransGears = 5; }
            else if (target.Transmission.Contains(RawConstants.TRANSMISSION_4SPD)) { target.TransGears = 4; }
            // Automatic markers are tested before manual ones, so text containing both is classed
            // Automatic. The VEHSUP_HEIWAAUTO_TRANSMISSION_A marker must equal a whole
            // space-separated word, while the other markers match anywhere in the text. Text that
            // matches nothing gets the Unknown type.
            if (target.Transmission.IndexOf(RawConstants.VEHSUP_HEIWAAUTO_TRANSMISSION_AUTO, StringComparison.InvariantCultureIgnoreCase) >= 0
                || target.Transmission.Split(' ').Any(t => t.Equals(RawConstants.VEHSUP_HEIWAAUTO_TRANSMISSION_A, StringComparison.InvariantCultureIgnoreCase))
                || target.Transmission.IndexOf(RawConstants.VEHSUP_HEIWAAUTO_TRANSMISSION_AT, StringComparison.InvariantCultureIgnoreCase) >= 0
                || target.Transmission.IndexOf(RawConstants.VEHSUP_HEIWAAUTO_TRANSMISSION_CVT, StringComparison.InvariantCultureIgnoreCase) >= 0
                || target.Transmission.IndexOf(RawConstants.VEHSUP_HEIWAAUTO_TRANSMISSION_DCT, StringComparison.InvariantCultureIgnoreCase) >= 0)
            {
                target.TransTypeId = this.CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleTransmissionType, (int)VehicleTransmissionType.Automatic).Id;
            }
            else if (target.Transmission.IndexOf(RawConstants.VEHSUP_HEIWAAUTO_TRANSMISSION_MANUAL, StringComparison.InvariantCultureIgnoreCase) >= 0
                || target.Transmission.IndexOf(RawConstants.VEHSUP_HEIWAAUTO_TRANSMISSION_MT, StringComparison.InvariantCultureIgnoreCase) >= 0)
            {
                target.TransTypeId = this.CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleTransmissionType, (int)VehicleTransmissionType.Manual).Id;
            }
            else { target.TransTypeId = this.CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleTransmissionType, (int)VehicleTransmissionType.Unknown).Id; }
            // Mileage must parse as a plain integer, so text with separators or units leaves
            // OdoReading as created. The status is always NotAccuratelyDetermined and the unit is
            // always kilometres.
            int odometerInteger = 0; if (int.TryParse(dataRow[RawConstants.VEHSUP_HEIWAAUTO_MILEAGE].ToString().Trim(), out odometerInteger)) { target.OdoReading = odometerInteger; }
            target.OdoStatusId = this.CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleOdometerStatus, (int)VehicleOdometerStatus.NotAccuratelyDetermined).Id;
            target.OdoUnitId = this.CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleOdometerUnit, (int)VehicleOdometerUnit.Kilometer).Id;
            target.OdoDate = importDate;
            int regYear = 0; if (int.TryParse(dataRow[RawConstants.VEHSUP_HEIWAAUTO_YEARMODEL].ToString().Trim(), out regYear)) { target.RegYear = regYear; }
            // Option and accessory text are joined with WEB_SPACE even when either is empty, so
            // two empty columns still give a string holding just the separator.
            target.Features = dataRow[RawConstants.VEHSUP_HEIWAAUTO_OPTION].ToString().Trim() + RawConstants.WEB_SPACE + dataRow[RawConstants.VEHSUP_HEIWAAUTO_ACCESSORY].ToString().Trim();

            // Image addresses come from the three fixed photo columns, then from the
            // pipe-separated extra column. Blanks are skipped and the rest are joined with COMMA
            // in that order, so photos "a", "" and "c" with extra "d|e" give a, c, d, e.
            List<string> imageURLs = new List<string>();
            imageURLs.Add(dataRow[RawConstants.VEHSUP_HEIWAAUTO_PHOTO01].ToString().Trim());
            imageURLs.Add(dataRow[RawConstants.VEHSUP_HEIWAAUTO_PHOTO02].ToString().Trim());
            imageURLs.Add(dataRow[RawConstants.VEHSUP_HEIWAAUTO_PHOTO03].ToString().Trim());
            // Unlike the fixed photo columns, the extra column and its pieces are not trimmed.
            string extraImageResult = dataRow[RawConstants.VEHSUP_HEIWAAUTO_PHOTOEXTRA].ToString();
            if (!string.IsNullOrEmpty(extraImageResult))
            {
                string[] extraImages = extraImageResult.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string extraImageURL in extraImages) { imageURLs.Add(extraImageURL); }
            }
            target.ImageNameCSV = string.Empty;
            foreach (string imageURL in imageURLs)
            {
                if (!string.IsNullOrEmpty(imageURL))
                {
                    if (target.ImageNameCSV.Length > 0) { target.ImageNameCSV += RawConstants.COMMA; }
                    target.ImageNameCSV += imageURL;
                }
            }

            target.AuctionSheet = dataRow[RawConstants.VEHSUP_HEIWAAUTO_AUCTIONREPORTER].ToString().Trim();
            target.AuctionGrade = dataRow[RawConstants.VEHSUP_HEIWAAUTO_AUCTIONRESULT].ToString().Trim();
            string currencyText = dataRow[RawConstants.VEHSUP_HEIWAAUTO_CURRENCY].ToString().Trim();
            string totalText = dataRow[RawConstants.VEHSUP_HEIWAAUTO_TOTALPRICE].ToString().Trim();
            // Thousands separators are removed before any parse, so "1,250,000" becomes 1250000.
            totalText = totalText.Replace(RawConstants.COMMA, string.Empty);
            string currencyId; decimal currencyAmount;
            // The currency column decides first: text containing DOLLAR means USD, otherwise text
            // containing VEHSUP_HEIWAAUTO_YEN means JPY. Without either, the total decides. An
            // integer total above 100000 means JPY; anything else means USD, including a decimal
            // amount that fails integer parsing. So 1250000 is JPY and 8500 is USD.
            if (currencyText.IndexOf(RawConstants.DOLLAR, StringComparison.InvariantCultureIgnoreCase) >= 0)
            {
                currencyId = RawConstants.VEHSUP_HEIWAAUTO_USD;
            }
            else if (currencyText.IndexOf(RawConstants.VEHSUP_HEIWAAUTO_YEN, StringComparison.InvariantCultureIgnoreCase) >= 0)
            {
                currencyId = RawConstants.VEHSUP_HEIWAAUTO_JPY;
            }
            else
            {
                int totalValue = 0; int.TryParse(totalText, out totalValue);
                if (totalValue > 100000) { currencyId = RawConstants.VEHSUP_HEIWAAUTO_JPY; }
                else { currencyId = RawConstants.VEHSUP_HEIWAAUTO_USD; }
            }
            // Both branches strip the chosen currency code from the total before parsing, and a
            // failed parse leaves a purchase amount of zero. The purchase date is copied from
            // VesselDepartDate, and the tax status is ExcludingTax.
            if (currencyId == RawConstants.VEHSUP_HEIWAAUTO_USD)
            {
                totalText = totalText.Replace(RawConstants.VEHSUP_HEIWAAUTO_USD, string.Empty);
                decimal totalValue = 0; decimal.TryParse(totalText, out totalValue);
                target.PurchaseDate = target.VesselDepartDate;
                target.PurchaseAmount = totalValue;
                target.PurchaseCurrencyId = this.CurrentBREnvironment.SelectCurrency(RawConstants.VEHSUP_HEIWAAUTO_USD).Id;
                target.PurchaseTaxStatusEnum = TaxStatusEnum.ExcludingTax;
                // USD amounts get an exchange rate of one.
                target.ExchangeRate = decimal.One;
            }
            else if (currencyId == RawConstants.VEHSUP_HEIWAAUTO_JPY)
            {
                totalText = totalText.Replace(RawConstants.VEHSUP_HEIWAAUTO_JPY, string.Empty);
                currencyAmount = 0; decimal.TryParse(totalText, out currencyAmount);
                target.PurchaseDate = target.VesselDepartDate;
                target.PurchaseAmount = currencyAmount;
                target.PurchaseCurrencyId = this.CurrentBREnvironment.SelectCurrency(RawConstants.VEHSUP_HEIWAAUTO_JPY).Id;
                target.PurchaseTaxStatusEnum = TaxStatusEnum.ExcludingTax;
                // JPY takes its rate from the first entry whose Id matches the JPY currency Id
                // assigned just above, so the rate table fetched in ImportPurchasedVehicles must
                // contain that currency.
                target.ExchangeRate = exchangeRates.GetFirstItem<DOCurrency>(delegate(DOCurrency a) { return a.Id == target.PurchaseCurrencyId; }).ExchangeRate;
            }

            return target;
        }

        /// <summary>
        /// Turns CSV text into a DataTable whose columns are named by GetFieldHeaders, all typed
        /// string, with each record's fields copied by position. ParseVehicleRow looks columns up
        /// by name, so a file lacking one of the VEHSUP_HEIWAAUTO_ columns throws when its first
        /// row is mapped.
        /// </summary>
        private DataTable CreateDataTable(string csvResult)
        {
            DataTable outputTable = new DataTable();
            CachedCsvReader reader = new CachedCsvReader(new System.IO.StringReader(csvResult), true);
            int fieldCount = reader.FieldCount; // load the column names
            for (int i = 0; i < fieldCount; i++) 
            { 
                string columnName = reader.GetFieldHeaders()[i];
                outputTable.Columns.Add(columnName, typeof(string));
            }
            // load the data rows
            while (reader.ReadNextRecord())
            {
                DataRow dataRow = outputTable.NewRow();
                for (int i = 0; i < fieldCount; i++) { dataRow[i] = reader[i]; }
                outputTable.Rows.Add(dataRow);
            }
            return outputTable;
        }

        #endregion
    }
}
