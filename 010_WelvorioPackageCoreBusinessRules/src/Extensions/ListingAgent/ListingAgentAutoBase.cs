/*
 * Checks vehicle records against reference lists read from CSV files embedded in the assembly:
 * manufacturers with their models, body styles per vehicle class, and transmissions. It also
 * splits a free-text make/model/variant string using the same manufacturer list. RunService is the
 * entry point: for a validate request it passes one vehicle, or each vehicle of a collection, to
 * Validate, which writes every problem found into the vehicle's ValidationText. The three lists
 * are held in static fields, loaded on first use through the Get...List methods, and then shared
 * by every instance for the life of the process, so changes to the embedded files take effect only
 * after a restart.
 */
using System;
using System.Collections.Generic;
using System.IO;
using GarveRo.Core.BusinessRules;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.Common.Events;
using Welvorio.Utilities.Common.Exceptions;
using Welvorio.Utilities.Common.Csv;

using System.Reflection;
using Welvorio.Utilities;
using GarveRo.Core.Common;

namespace Welvorio.Package.Core.BusinessRules.Extensions.ListingAgent
{
    public class ListingAgentAutoBase : ListingAgentBase
    {
        /// <summary>
        /// Lazily filled caches shared by all instances; null means the list has not been loaded
        /// yet.
        /// </summary>
        private static List<ManuEntry> _ManuList;
        private static List<VehicleTypeBodyStyleEntry> _VehicleTypeBodyStyleMappingList;
        private static List<TransmissionEntry> _TransmissionList;

        public ListingAgentAutoBase( UserSessionContextBase userSession, DOExtenSpec extenSpec, ProgressEventHandler progressEventHandler ) : base( userSession, extenSpec, progressEventHandler)
        {
        }

        /// <summary>
        /// Only the ListingAgentValidate service type does any work; other types fall through the
        /// switch. The extension spec lookup runs before the switch, so a missing spec throws for
        /// any service type.
        /// </summary>
        public override void RunService(ExtenServiceType extenServiceType, DOBaseCollection result, params object[] extenParams)
        {
            var doExtenSpec = CurrentBRInterface.SelectExtensionSpec((ExtenSpecKey)600200);
            if (doExtenSpec == null)
                throw new ApplicationInvalidOperationException(string.Format(Translation.ExtensionSpecNotFound, extenServiceType));
            switch (extenServiceType)
            {
                case ExtenServiceType.ListingAgentValidate:
                    // Each argument is looked up by its type and cast with as, so a missing or
                    // differently typed argument yields null. A single DOVehicleResult takes
                    // precedence, the collection is used only when no single vehicle is given, and
                    // if neither is present nothing is validated.
                    var exportSpec = GetParameter(extenParams, typeof(DOExportSpec)) as DOExportSpec;
                    var result1 = GetParameter(extenParams, typeof(DOVehicleResult)) as DOVehicleResult;
                    var result2 = GetParameter(extenParams, typeof(DOBaseCollection)) as DOBaseCollection;
                    if (result1 != null)
                        Validate(exportSpec, result1);
                    else if (result2 != null)
                    {
                        // foreach casts each element to DOVehicleResult, so an item of any other
                        // type throws InvalidCastException.
                        foreach (DOVehicleResult x in result2)
                            Validate(exportSpec, x);
                    }
                    break;
            }
        }

        /// <summary>
        /// Runs every check regardless of earlier failures and appends one message line per
        /// problem. ValidationText is overwritten, not appended to, and ends up empty only when the
        /// vehicle passes all checks.
        /// </summary>
        private void Validate(DOExportSpec exportSpec, DOVehicleResult vehicleResult)
        {
            string str = string.Empty;
            List<ListingAgentAutoBase.ManuEntry> matchManu = null;
            if (vehicleResult.ManuId == Guid.Empty)
                str += Translation.ValidationMissingManufacturer + Environment.NewLine;
            else
            {
                // Collects every row for this manufacturer, since the list can hold several rows
                // per manufacturer; the model check below searches only within these rows.
                matchManu = GetManuList().FindAll(m => vehicleResult.ManuCaption.Equals(m.Landed, StringComparison.InvariantCultureIgnoreCase));
                if (matchManu.Count == 0)
                    str = str + string.Format(Translation.ValidationManufacturerNotSpecified, vehicleResult.ManuCaption) + Environment.NewLine;
            }
            if (vehicleResult.ModelId == Guid.Empty)
                str += Translation.ValidationMissingModel + Environment.NewLine;
            else
            {
                // When ManuId is empty, matchManu stays null, so a model that is set is still
                // reported as not specified. A model is valid only if it is listed under the
                // vehicle's own manufacturer.
                ListingAgentAutoBase.ManuEntry matchingManu = matchManu != null ? matchManu.Find(m => vehicleResult.ModelCaption.Equals(m.Modelled, StringComparison.InvariantCultureIgnoreCase)) : null;
                if (matchingManu == null)
                    str = str + string.Format(Translation.ValidationModelNotSpecified, vehicleResult.ModelCaption) + Environment.NewLine;
            }
            if (vehicleResult.BodyStyleId == Guid.Empty)
                str += Translation.ValidationMissingBodyStyle + Environment.NewLine;
            else
            {
                // The id is first turned into a caption. That caption must then match a row that
                // also names the vehicle's class through VehicleClass.ToString(), so a body style
                // can be valid for one class and not another.
                var bodyStyleCaption = CurrentBREnvironment.SelectLookupExternalInternalCaption(vehicleResult.BodyStyleId, LookupInternalCollection.VehicleClass);
                var validBodyStyle = GetVehicleTypeBodyStyleList().Find(v => bodyStyleCaption.Equals(v.BodyStyle, StringComparison.InvariantCultureIgnoreCase) && vehicleResult.VehicleClass.ToString().Equals(v.VariantCategory, StringComparison.InvariantCultureIgnoreCase));
                if (validBodyStyle == null)
                    str = str + string.Format(Translation.ValidationBodyStyleNotSpecified, bodyStyleCaption) + Environment.NewLine;
            }
            if (vehicleResult.TransmissionId == Guid.Empty)
                str += Translation.ValidationMissingTransmission + Environment.NewLine;
            else
            {
                var transmissionCaption = CurrentBREnvironment.SelectLookupExternalInternalCaption(vehicleResult.TransmissionId, LookupInternalCollection.VehTrans);
                var validTransmission = GetTransmissionList().Find(t => transmissionCaption.Equals(t.Description, StringComparison.InvariantCultureIgnoreCase));
                if (validTransmission == null)
                    str = str + string.Format(Translation.ValidationTransmissionNotSpecified, transmissionCaption) + Environment.NewLine;
            }
            // Accepts years from 1886 through next year inclusive: with a current year of N, N+1
            // passes and N+2 fails. The message reports the upper bound.
            int year = CurrentBREnvironment.GetCurrentDateTime().Year + 1;
            if (vehicleResult.ManuYear < 1886 || vehicleResult.ManuYear > year)
                str = str + string.Format(Translation.ValidationManuYearInvalid, year) + Environment.NewLine;
            // Only passenger vehicles built after 2000 need one of registration, VIN or chassis number;
            // any single non-empty one passes.
            if (vehicleResult.VehicleClass == VehicleClass.PassengerVehicle && vehicleResult.ManuYear > 2000 && (vehicleResult.RegNo.Length == 0 && vehicleResult.VIN.Length == 0) && vehicleResult.ChassisNo.Length == 0)
                str += Translation.ValidationMissingCompliance + Environment.NewLine;
            // Line breaks are counted as Translation.Space instead of Environment.NewLine before
            // measuring; a length of 2500 or more fails.
            if (vehicleResult.Description.Replace(Environment.NewLine, Translation.Space).Length >= 2500)
                str += Translation.ValidationDescriptionTooLong + Environment.NewLine;
            if (vehicleResult.AttachmentCount == 0)
                str += Translation.ValidationNoAttachments + Environment.NewLine;
            // With ExportFlagsIgnoreSpecialPrice set, the plain retail price is checked; otherwise
            // the effective price is checked. Only an exact zero is reported.
            decimal num = vehicleResult.RetailPriceAmount;
            if (!exportSpec.ExportFlagsIgnoreSpecialPrice)
                num = vehicleResult.EffectiveRetailPriceAmount;
            if (num == decimal.Zero)
                str += Translation.ValidationPriceNotValid + Environment.NewLine;
            vehicleResult.ValidationText = str;
        }

        /// <summary>
        /// Looks for the manufacturer by exact match first and only then by prefix, taking the
        /// first row in list order and returning the list's spelling. With no match, the first
        /// space-separated word is used. Example: for "Foo Bar Baz" with a row whose Landed is
        /// "Foo" and Modelled is "Bar", the result is manu "Foo", model "Bar" and variant "Baz".
        /// </summary>
        public void ParseManuModelVariant(string manuModelVariantString, out string manu, out string model, out string variant)
        {
            manuModelVariantString = manuModelVariantString.Trim();
            manu = string.Empty;
            var matchingManu = GetManuList().Find(m => manuModelVariantString.Equals(m.Landed, StringComparison.InvariantCultureIgnoreCase));
            if (matchingManu == null)
                matchingManu = GetManuList().Find(m => manuModelVariantString.StartsWith(m.Landed, StringComparison.InvariantCultureIgnoreCase));
            if (matchingManu != null)
                manu = matchingManu.Landed;
            if (manu.Length == 0)
            {
                var manuParsed = manuModelVariantString.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                manu = manuParsed.Length > 0 ? manuParsed[0] : string.Empty;
            }
            // Removes the manufacturer by its length, so the remainder starts right after it; an
            // empty input gives empty manu, model and variant.
            manuModelVariantString = manuModelVariantString.Substring(manu.Length).Trim();
            ParseModelVariant(manu, manuModelVariantString, out model, out variant);
        }

        /// <summary>
        /// Uses the same exact-then-prefix search as the manufacturer step, but only over rows of
        /// the given manufacturer. Whatever follows the model, trimmed, becomes the variant. If
        /// nothing matches and the text is a single word, that word is the model and the variant is
        /// empty.
        /// </summary>
        public void ParseModelVariant(string manu, string modelVariantString, out string model, out string variant)
        {
            modelVariantString = modelVariantString.Trim();
            model = string.Empty;
            var matchingModel = GetManuList().Find(m => manu.Equals(m.Landed, StringComparison.InvariantCultureIgnoreCase) && modelVariantString.Equals(m.Modelled, StringComparison.InvariantCultureIgnoreCase));
            if (matchingModel == null)
              matchingModel = GetManuList().Find(m => manu.Equals(m.Landed, StringComparison.InvariantCultureIgnoreCase) && modelVariantString.StartsWith(m.Modelled, StringComparison.InvariantCultureIgnoreCase));
            if (matchingModel != null)
                model = matchingModel.Modelled;
            if (model.Length == 0)
            {
                var modelParsed = modelVariantString.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                model = modelParsed.Length > 0 ? modelParsed[0] : string.Empty;
            }
            modelVariantString = modelVariantString.Substring(model.Length).Trim();
            variant = modelVariantString;
        }

        /// <summary>
        /// Reads an entire embedded resource of this class's assembly as text. If no resource has
        /// the built name, GetManifestResourceStream returns null and the StreamReader constructor
        /// throws ArgumentNullException.
        /// </summary>
        string GetEmbeddedFileString(string fileName ) {
            // Get the current assembly
            Assembly asm = Assembly.GetAssembly( typeof( ListingAgentAutoBase ) );

            // Name of embedded file to read
            string text = Translation.UsingBusinessRulesEmbeddedFiles + fileName;

            // Get an input stream for the embedded file
            using (Stream stream = asm.GetManifestResourceStream( text ))

            // Use Stream to create a reader
            using (StreamReader sr = new StreamReader( stream ))

            // Read the content from the embedded file and return it to the caller
            return sr.ReadToEnd();
        }

        /// <summary>
        /// Builds the list on the first call; later calls from any instance reuse the same list
        /// object.
        /// </summary>
        private List<ListingAgentAutoBase.ManuEntry> GetManuList()
        {
            if (_ManuList == null)
                _ManuList = BuildManuList();
            return _ManuList;
        }

        private List<ManuEntry> BuildManuList()
        {
            List<ListingAgentAutoBase.ManuEntry> result = new List<ManuEntry>();
            string manuCache = GetEmbeddedFileString(Translation.ManufacturerCsvFile);
            // Fills a ManuEntry from each record by column position: caption, manufacturer name,
            // then model name.
            CachedCsvReader csvReader = new CachedCsvReader(new StringReader(manuCache), true);
            while (csvReader.ReadNextRecord())
            {
                result.Add(new ListingAgentAutoBase.ManuEntry()
                {
                    Caption = csvReader[0],
                    Landed = csvReader[1],
                    Modelled = csvReader[2]
                });
            }
            return result;
        }

        /// <summary>
        /// Same lazy, shared caching as GetManuList.
        /// </summary>
        private List<ListingAgentAutoBase.VehicleTypeBodyStyleEntry> GetVehicleTypeBodyStyleList()
        {
            if (_VehicleTypeBodyStyleMappingList == null)
                _VehicleTypeBodyStyleMappingList = BuildVehicleTypeBodyStyleList();
            return _VehicleTypeBodyStyleMappingList;
        }

        private List<VehicleTypeBodyStyleEntry> BuildVehicleTypeBodyStyleList()
        {
            List<ListingAgentAutoBase.VehicleTypeBodyStyleEntry> result = new List<VehicleTypeBodyStyleEntry>();
            string mappingCache = GetEmbeddedFileString(Translation.VehicleTypeBodyStyleMappingCsvFile);
            // Columns by position are vehicle type, body style and variant category; Validate
            // compares the variant category against VehicleClass names.
            CachedCsvReader csvReader = new CachedCsvReader(new StringReader(mappingCache), true);
            while (csvReader.ReadNextRecord())
            {
                result.Add(new ListingAgentAutoBase.VehicleTypeBodyStyleEntry()
                {
                    VehicleType = csvReader[0],
                    BodyStyle = csvReader[1],
                    VariantCategory = csvReader[2]
                });
            }
            return result;
        }

        /// <summary>
        /// Same lazy, shared caching as GetManuList.
        /// </summary>
        private List<TransmissionEntry> GetTransmissionList()
        {
            if (_TransmissionList == null)
                _TransmissionList = BuildTransmissionList();
            return _TransmissionList;
        }

        private List<TransmissionEntry> BuildTransmissionList()
        {
            List<ListingAgentAutoBase.TransmissionEntry> result = new List<TransmissionEntry>();
            string mappingCache = GetEmbeddedFileString(Translation.TransmissionCsvFile);
            // Columns by position are transmission and description; Validate compares only the
            // description with the transmission caption.
            CachedCsvReader csvReader = new CachedCsvReader(new StringReader(mappingCache), true);
            while (csvReader.ReadNextRecord())
            {
                result.Add(new ListingAgentAutoBase.TransmissionEntry()
                {
                    Transmission = csvReader[0],
                    Description = csvReader[1]
                });
            }
            return result;
        }

        #region Inner Classes

        /// <summary>
        /// One row of the manufacturer file. Landed holds a manufacturer name and Modelled a model
        /// name, and both are compared case-insensitively by the validation and parsing methods.
        /// </summary>
        private class ManuEntry
        {
            private string _Landed;
            private string _Caption;
            private string _Modelled;

            public string Landed
            {
                get { return _Landed; }
                set { _Landed = value; }
            }

            public string Caption
            {
                get { return _Caption; }
                set { _Caption = value; }
            }

            public string Modelled
            {
                get { return _Modelled; }
                set { _Modelled = value; }
            }
        }

        /// <summary>
        /// Pairs a body style with a vehicle class for which it is accepted.
        /// </summary>
        private class VehicleTypeBodyStyleEntry
        {
            private string _VehicleType;
            private string _BodyStyle;
            private string _VariantCategory;

            public string VehicleType
            {
                get { return _VehicleType; }
                set { _VehicleType = value; }
            }

            public string BodyStyle
            {
                get { return _BodyStyle; }
                set { _BodyStyle = value; }
            }

            public string VariantCategory
            {
                get { return _VariantCategory; }
                set { _VariantCategory = value; }
            }
        }

        private class TransmissionEntry
        {
            private string _Transmission;
            private string _Description;

            public string Transmission
            {
                get { return _Transmission; }
                set { _Transmission = value; }
            }

            public string Description
            {
                get { return _Description; }
                set { _Description = value; }
            }
        }

        #endregion
    }
}
