/*
 * Gathers the string values that the vehicle supplier extensions refer to by name into static
 * holder classes: field, element and node names, currency and transmission keywords, messages,
 * date formats and address entries. Every member is a static read-only property whose getter
 * returns a fixed literal, so a read has no side effects, needs no set-up and can happen on any
 * thread. Because they are properties and not const fields, none of them can stand where C# needs
 * a compile-time constant, such as a case label or an attribute argument. The classes nested in
 * Constants are reached by two-part names such as Constants.ApiConstants.
 */
namespace Welvorio.Package.Core.BusinessRules.Extensions.VehicleSupplier
{
    /// <summary>
    /// Holder of the named strings that the vehicle supplier extensions name as RawConstants, each under its working value.
    /// </summary>
    internal static class RawConstants
    {
        /// <summary>
        /// Compared as text, COMMA matches only the ASCII comma and DOLLAR only the plain dollar
        /// sign, not a full-width or other currency sign; the getter runs on each read but always
        /// gives the same literal.
        /// </summary>
        internal static string COMMA => ",";
        internal static string DOLLAR => "$";
        /// <summary>
        /// These three differ only in the digit; an ordinal comparison, which is what string.Equals
        /// and == use by default, treats a differently cased "TRANSMISSION 4 SPD" as a different
        /// text, so any matching against them has to choose its own case rule.
        /// </summary>
        internal static string TRANSMISSION_4SPD => "Transmission 4 spd";
        internal static string TRANSMISSION_5SPD => "Transmission 5 spd";
        internal static string TRANSMISSION_6SPD => "Transmission 6 spd";
        internal static string URL_VEHSUP_AUTOPORTAL => string.Empty;
        internal static string URL_VEHSUP_ENHANCEAUTO => string.Empty;
        internal static string URL_VEHSUP_HEIWA_AUTO => string.Empty;
        internal static string URL_VEHSUP_NIHONCARS => string.Empty;
        internal static string URL_VEHSUP_NIKKYOCARS => string.Empty;
        internal static string URL_VEHSUP_OBRIRIO => string.Empty;
        /// <summary>
        /// In this group each value is the member name with the VEHSUP_HEIWAAUTO_ prefix removed,
        /// for example VEHSUP_HEIWAAUTO_CHASSISNO gives CHASSISNO; renaming a member leaves its
        /// value as it is, while editing a value changes the text that every caller compares or
        /// emits.
        /// </summary>
        internal static string VEHSUP_HEIWAAUTO_ACCESSORY => "ACCESSORY";
        internal static string VEHSUP_HEIWAAUTO_AUCTIONREPORTER => "AUCTIONREPORTER";
        internal static string VEHSUP_HEIWAAUTO_AUCTIONRESULT => "AUCTIONRESULT";
        internal static string VEHSUP_HEIWAAUTO_CHASSISNO => "CHASSISNO";
        internal static string VEHSUP_HEIWAAUTO_CURRENCY => "CURRENCY";
        internal static string VEHSUP_HEIWAAUTO_DISPLACEMENT => "DISPLACEMENT";
        internal static string VEHSUP_HEIWAAUTO_ENGINENO => "ENGINENO";
        internal static string VEHSUP_HEIWAAUTO_EXTERIORCOLOR => "EXTERIORCOLOR";
        internal static string VEHSUP_HEIWAAUTO_FRAMENO => "FRAMENO";
        internal static string VEHSUP_HEIWAAUTO_FUEL => "FUEL";
        /// <summary>
        /// FUEL_G and FUEL_P are FUEL followed by an underscore and one letter, so a StartsWith or
        /// Contains test for FUEL is also true for both of them; only an exact comparison tells the
        /// three apart.
        /// </summary>
        internal static string VEHSUP_HEIWAAUTO_FUEL_G => "FUEL_G";
        internal static string VEHSUP_HEIWAAUTO_FUEL_P => "FUEL_P";
        internal static string VEHSUP_HEIWAAUTO_IMPORTDATE => "IMPORTDATE";
        /// <summary>
        /// A .NET custom date format: yyyy is the four-digit year, MM the two-digit month
        /// (lower-case mm would be minutes) and dd the two-digit day. The slash is the culture's
        /// date-separator placeholder, not a literal: formatting or ParseExact under a culture
        /// whose separator is a hyphen or dot uses that character, and only with
        /// CultureInfo.InvariantCulture, or an escaped slash, is it a slash.
        /// </summary>
        internal static string VEHSUP_HEIWAAUTO_IMPORTDATE_FORMAT => "yyyy/MM/dd";
        /// <summary>
        /// JPY and YEN are two different texts in this group, and USD is a third, so a check
        /// against one of them does not match a value that carries another.
        /// </summary>
        internal static string VEHSUP_HEIWAAUTO_JPY => "JPY";
        internal static string VEHSUP_HEIWAAUTO_MAKENM => "MAKENM";
        internal static string VEHSUP_HEIWAAUTO_MILEAGE => "MILEAGE";
        internal static string VEHSUP_HEIWAAUTO_MODELNM => "MODELNM";
        internal static string VEHSUP_HEIWAAUTO_NOOFDOOR => "NOOFDOOR";
        internal static string VEHSUP_HEIWAAUTO_OPTION => "OPTION";
        /// <summary>
        /// The photo keys use two-digit, zero-padded numbers, so an ordinal sort puts PHOTO01,
        /// PHOTO02 and PHOTO03 in numeric order, and PHOTOEXTRA after them because the letter E
        /// sorts above every digit.
        /// </summary>
        internal static string VEHSUP_HEIWAAUTO_PHOTO01 => "PHOTO01";
        internal static string VEHSUP_HEIWAAUTO_PHOTO02 => "PHOTO02";
        internal static string VEHSUP_HEIWAAUTO_PHOTO03 => "PHOTO03";
        internal static string VEHSUP_HEIWAAUTO_PHOTOEXTRA => "PHOTOEXTRA";
        internal static string VEHSUP_HEIWAAUTO_SERIES => "SERIES";
        internal static string VEHSUP_HEIWAAUTO_STOCKCODE => "STOCKCODE";
        internal static string VEHSUP_HEIWAAUTO_TOTALPRICE => "TOTALPRICE";
        internal static string VEHSUP_HEIWAAUTO_TRANSMISSION => "TRANSMISSION";
        /// <summary>
        /// TRANSMISSION_A is a prefix of TRANSMISSION_AT and TRANSMISSION_AUTO, and TRANSMISSION
        /// itself is a prefix of all seven transmission keys, so a prefix or substring test
        /// succeeds on more keys than the one meant; only exact comparison keeps them apart.
        /// </summary>
        internal static string VEHSUP_HEIWAAUTO_TRANSMISSION_A => "TRANSMISSION_A";
        internal static string VEHSUP_HEIWAAUTO_TRANSMISSION_AT => "TRANSMISSION_AT";
        internal static string VEHSUP_HEIWAAUTO_TRANSMISSION_AUTO => "TRANSMISSION_AUTO";
        internal static string VEHSUP_HEIWAAUTO_TRANSMISSION_CVT => "TRANSMISSION_CVT";
        internal static string VEHSUP_HEIWAAUTO_TRANSMISSION_DCT => "TRANSMISSION_DCT";
        internal static string VEHSUP_HEIWAAUTO_TRANSMISSION_MANUAL => "TRANSMISSION_MANUAL";
        internal static string VEHSUP_HEIWAAUTO_TRANSMISSION_MT => "TRANSMISSION_MT";
        internal static string VEHSUP_HEIWAAUTO_USD => "USD";
        internal static string VEHSUP_HEIWAAUTO_YEARMODEL => "YEARMODEL";
        internal static string VEHSUP_HEIWAAUTO_YEN => "YEN";
        /// <summary>
        /// This group follows the same rule with the VEHSUP_NIKKYOCARS_FIELD_ prefix removed.
        /// ENGINENO, EXTERIORCOLOR, FUEL and MILEAGE are also values in the group above, so a value
        /// alone does not tell which of the two groups it was read from.
        /// </summary>
        internal static string VEHSUP_NIKKYOCARS_FIELD_ARRIVALDATE => "ARRIVALDATE";
        internal static string VEHSUP_NIKKYOCARS_FIELD_BUYFLAG => "BUYFLAG";
        internal static string VEHSUP_NIKKYOCARS_FIELD_DOORNO => "DOORNO";
        internal static string VEHSUP_NIKKYOCARS_FIELD_ENGINENO => "ENGINENO";
        internal static string VEHSUP_NIKKYOCARS_FIELD_EXTERIORCOLOR => "EXTERIORCOLOR";
        internal static string VEHSUP_NIKKYOCARS_FIELD_EXTERIORPIC => "EXTERIORPIC";
        internal static string VEHSUP_NIKKYOCARS_FIELD_FACTORYMODEL => "FACTORYMODEL";
        internal static string VEHSUP_NIKKYOCARS_FIELD_FEATURE => "FEATURE";
        internal static string VEHSUP_NIKKYOCARS_FIELD_FUEL => "FUEL";
        internal static string VEHSUP_NIKKYOCARS_FIELD_GRADE => "GRADE";
        /// <summary>
        /// HYOUKA is a prefix of HYOUKASHEET, as MODEL is of MODELCODE and VEHICLEPRICE of
        /// VEHICLEPRICEFEE, so these keys need exact comparison rather than prefix tests to stay
        /// distinct.
        /// </summary>
        internal static string VEHSUP_NIKKYOCARS_FIELD_HYOUKA => "HYOUKA";
        internal static string VEHSUP_NIKKYOCARS_FIELD_HYOUKASHEET => "HYOUKASHEET";
        internal static string VEHSUP_NIKKYOCARS_FIELD_INSPECTSHEET => "INSPECTSHEET";
        internal static string VEHSUP_NIKKYOCARS_FIELD_KM => "KM";
        internal static string VEHSUP_NIKKYOCARS_FIELD_MILEAGE => "MILEAGE";
        internal static string VEHSUP_NIKKYOCARS_FIELD_MODEL => "MODEL";
        internal static string VEHSUP_NIKKYOCARS_FIELD_MODELCODE => "MODELCODE";
        internal static string VEHSUP_NIKKYOCARS_FIELD_PARTPAYMENT => "PARTPAYMENT";
        internal static string VEHSUP_NIKKYOCARS_FIELD_POLLOCATION => "POLLOCATION";
        internal static string VEHSUP_NIKKYOCARS_FIELD_STKDESC => "STKDESC";
        internal static string VEHSUP_NIKKYOCARS_FIELD_STOCKNO => "STOCKNO";
        internal static string VEHSUP_NIKKYOCARS_FIELD_SWEPTVOLUME => "SWEPTVOLUME";
        internal static string VEHSUP_NIKKYOCARS_FIELD_TM => "TM";
        internal static string VEHSUP_NIKKYOCARS_FIELD_TTSRATE => "TTSRATE";
        internal static string VEHSUP_NIKKYOCARS_FIELD_VEHICLEFEE => "VEHICLEFEE";
        internal static string VEHSUP_NIKKYOCARS_FIELD_VEHICLEPRICE => "VEHICLEPRICE";
        internal static string VEHSUP_NIKKYOCARS_FIELD_VEHICLEPRICEFEE => "VEHICLEPRICEFEE";
        internal static string VEHSUP_NIKKYOCARS_FIELD_VESSELDATE => "VESSELDATE";
        internal static string VEHSUP_NIKKYOCARS_FIELD_VESSELNAME => "VESSELNAME";
        internal static string VEHSUP_NIKKYOCARS_FIELD_VIN => "VIN";
        internal static string VEHSUP_NIKKYOCARS_FIELD_YEARMADE => "YEARMADE";
        /// <summary>
        /// Unlike the rest of this group, XMLROOT has no FIELD_ part in its member name. XML names
        /// are case-sensitive, so where this text is compared with an element name, only an element
        /// spelled exactly XMLROOT matches.
        /// </summary>
        internal static string VEHSUP_NIKKYOCARS_XMLROOT => "XMLROOT";
        /// <summary>
        /// WEB_SPACE is the ordinary space U+0020; a non-breaking space U+00A0, such as an HTML
        /// &amp;nbsp; gives once decoded, is a different character and does not equal it.
        /// </summary>
        internal static string WEB_SPACE => " ";
    }

    /// <summary>
    /// Holder of the named strings that the vehicle supplier extensions name as StringConstants, each under its working value.
    /// </summary>
    internal static class StringConstants
    {
        /// <summary>
        /// Comma and SingleSpace hold the same texts as RawConstants.COMMA and
        /// RawConstants.WEB_SPACE but are separate members, so a change to one holder's value does
        /// not carry over to the other.
        /// </summary>
        internal static string Comma => ",";
        /// <summary>
        /// These currency texts are phrases, not three-letter codes, so they do not equal
        /// RawConstants.VEHSUP_HEIWAAUTO_USD or VehSupAfcExportDataUSD below.
        /// </summary>
        internal static string CurrencyCodeNZD => "Currency code NZD";
        internal static string CurrencyCodeUSD => "Currency code USD";
        internal static string SingleSpace => " ";
        /// <summary>
        /// The export data values spell their member names out as space-separated words, keeping
        /// the capitals of AT, NZ, NZD, SSAS, USD and WT; AT4, AT5 and AT6 differ only in their
        /// last digit.
        /// </summary>
        internal static string VehSupAfcExportDataAT4 => "Veh sup afc export data AT 4";
        internal static string VehSupAfcExportDataAT5 => "Veh sup afc export data AT 5";
        internal static string VehSupAfcExportDataAT6 => "Veh sup afc export data AT 6";
        internal static string VehSupAfcExportDataAutoAuto => "Veh sup afc export data auto auto";
        internal static string VehSupAfcExportDataAutoTiptronic => "Veh sup afc export data auto tiptronic";
        internal static string VehSupAfcExportDataAutoTriptronik => "Veh sup afc export data auto triptronik";
        internal static string VehSupAfcExportDataMannual => "Veh sup afc export data mannual";
        internal static string VehSupAfcExportDataMnualManual => "Veh sup afc export data mnual manual";
        internal static string VehSupAfcExportDataNZ => "Veh sup afc export data NZ";
        internal static string VehSupAfcExportDataNZD => "Veh sup afc export data NZD";
        internal static string VehSupAfcExportDataName => "Veh sup afc export data name";
        internal static string VehSupAfcExportDataSSAS => "Veh sup afc export data SSAS";
        internal static string VehSupAfcExportDataSpeedAut => "Veh sup afc export data speed aut";
        internal static string VehSupAfcExportDataSpeedAutomatic => "Veh sup afc export data speed automatic";
        internal static string VehSupAfcExportDataUSD => "Veh sup afc export data USD";
        internal static string VehSupAfcExportDataWT => "Veh sup afc export data WT";
        /// <summary>
        /// In the element group each value is exactly its own member name, so, unlike the
        /// space-separated texts around it, these contain no spaces and are well-formed XML names.
        /// </summary>
        internal static string VehSupAfcExportElementArriveDate => "VehSupAfcExportElementArriveDate";
        internal static string VehSupAfcExportElementAuctionThumb => "VehSupAfcExportElementAuctionThumb";
        internal static string VehSupAfcExportElementColourExt => "VehSupAfcExportElementColourExt";
        internal static string VehSupAfcExportElementComments => "VehSupAfcExportElementComments";
        internal static string VehSupAfcExportElementDepartDate => "VehSupAfcExportElementDepartDate";
        internal static string VehSupAfcExportElementDepartLocation => "VehSupAfcExportElementDepartLocation";
        internal static string VehSupAfcExportElementDescription => "VehSupAfcExportElementDescription";
        internal static string VehSupAfcExportElementDevaluation => "VehSupAfcExportElementDevaluation";
        internal static string VehSupAfcExportElementEdge => "VehSupAfcExportElementEdge";
        internal static string VehSupAfcExportElementEdgeLogo => "VehSupAfcExportElementEdgeLogo";
        internal static string VehSupAfcExportElementEngineNum => "VehSupAfcExportElementEngineNum";
        internal static string VehSupAfcExportElementEngineSize => "VehSupAfcExportElementEngineSize";
        internal static string VehSupAfcExportElementFuel => "VehSupAfcExportElementFuel";
        internal static string VehSupAfcExportElementGradeCustomers => "VehSupAfcExportElementGradeCustomers";
        internal static string VehSupAfcExportElementImages => "VehSupAfcExportElementImages";
        internal static string VehSupAfcExportElementInlandFreight => "VehSupAfcExportElementInlandFreight";
        internal static string VehSupAfcExportElementLotStatus => "VehSupAfcExportElementLotStatus";
        internal static string VehSupAfcExportElementMake => "VehSupAfcExportElementMake";
        internal static string VehSupAfcExportElementMileage => "VehSupAfcExportElementMileage";
        internal static string VehSupAfcExportElementModel => "VehSupAfcExportElementModel";
        internal static string VehSupAfcExportElementOptions => "VehSupAfcExportElementOptions";
        internal static string VehSupAfcExportElementPriceEst => "VehSupAfcExportElementPriceEst";
        internal static string VehSupAfcExportElementPriceGross => "VehSupAfcExportElementPriceGross";
        internal static string VehSupAfcExportElementPriceIncluded => "VehSupAfcExportElementPriceIncluded";
        internal static string VehSupAfcExportElementRecNumExcl => "VehSupAfcExportElementRecNumExcl";
        internal static string VehSupAfcExportElementStockReference => "VehSupAfcExportElementStockReference";
        internal static string VehSupAfcExportElementTotalCharge => "VehSupAfcExportElementTotalCharge";
        internal static string VehSupAfcExportElementTranmission => "VehSupAfcExportElementTranmission";
        internal static string VehSupAfcExportElementTrim => "VehSupAfcExportElementTrim";
        internal static string VehSupAfcExportElementVessel => "VehSupAfcExportElementVessel";
        internal static string VehSupAfcExportElementVin => "VehSupAfcExportElementVin";
        internal static string VehSupAfcExportElementYear => "VehSupAfcExportElementYear";
        internal static string VehSupAfcExportNode1 => "Veh sup afc export node 1";
        internal static string VehSupAfcExportNodeRoot => "Veh sup afc export node root";
        internal static string VehSupAfcExportSymbolPoundSign => "Veh sup afc export symbol pound sign";
        /// <summary>
        /// A complete sentence with no braces, so it can be shown as it is; used as a string.Format
        /// format string it comes back unchanged.
        /// </summary>
        internal static string VehSupAfcMessageInfoCorruptData => "The supplier's vehicle list could not be read: the file is not in the expected format.";
        internal static string VehSupAfcUrl => string.Empty;
        internal static string VehSupAfcUrlFilter => "Veh sup afc url filter";
    }

    /// <summary>
    /// Holder of the named strings that the vehicle supplier extensions name as Resources, each under its working value.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// SymComma and SymDollar repeat the texts of RawConstants.COMMA and DOLLAR. SymDot is a
        /// plain period: string.Replace treats it literally, but in a regular expression an
        /// unescaped period matches any character, so it needs Regex.Escape before use as a
        /// pattern.
        /// </summary>
        internal static string SymAud => "Sym aud";
        internal static string SymComma => ",";
        internal static string SymDollar => "$";
        internal static string SymDot => ".";
        internal static string SymJPYen => "Sym JP yen";
        internal static string VehSupAutoterminal4GearKeyword => "Veh sup autoterminal 4 gear keyword";
        internal static string VehSupAutoterminal5GearKeyword => "Veh sup autoterminal 5 gear keyword";
        internal static string VehSupAutoterminal6GearKeyword => "Veh sup autoterminal 6 gear keyword";
        /// <summary>
        /// Apart from VehSupAutoterminalDetailsNode, VehSupAutoterminalKmInfoNode and
        /// VehSupIBCJapanDetailsNode, every member of this class whose name contains Node returns
        /// its own member name; those three return space-separated words instead.
        /// </summary>
        internal static string VehSupAutoterminalAdditionalImgsNode => "VehSupAutoterminalAdditionalImgsNode";
        internal static string VehSupAutoterminalArrivalDateNode => "VehSupAutoterminalArrivalDateNode";
        internal static string VehSupAutoterminalAuctionFeeAlt => "Veh sup autoterminal auction fee alt";
        internal static string VehSupAutoterminalAuctionFeeNode => "VehSupAutoterminalAuctionFeeNode";
        internal static string VehSupAutoterminalColorNode => "VehSupAutoterminalColorNode";
        internal static string VehSupAutoterminalCommentsNode => "VehSupAutoterminalCommentsNode";
        internal static string VehSupAutoterminalComplianceAmountNode => "VehSupAutoterminalComplianceAmountNode";
        internal static string VehSupAutoterminalDeliveryPortNode => "VehSupAutoterminalDeliveryPortNode";
        internal static string VehSupAutoterminalDepartDateNode => "VehSupAutoterminalDepartDateNode";
        internal static string VehSupAutoterminalDescriptionNode => "VehSupAutoterminalDescriptionNode";
        internal static string VehSupAutoterminalDetailsNode => "Veh sup autoterminal details node";
        internal static string VehSupAutoterminalEngineSizeNode => "VehSupAutoterminalEngineSizeNode";
        internal static string VehSupAutoterminalEngineTypeNode => "VehSupAutoterminalEngineTypeNode";
        internal static string VehSupAutoterminalFeaturesNode => "VehSupAutoterminalFeaturesNode";
        internal static string VehSupAutoterminalFrameNode => "VehSupAutoterminalFrameNode";
        internal static string VehSupAutoterminalFreightAmountNode => "VehSupAutoterminalFreightAmountNode";
        internal static string VehSupAutoterminalFuelTypeNode => "VehSupAutoterminalFuelTypeNode";
        internal static string VehSupAutoterminalHammerPriceAmountNode => "VehSupAutoterminalHammerPriceAmountNode";
        internal static string VehSupAutoterminalHammerPriceSymbol1 => "Veh sup autoterminal hammer price symbol 1";
        internal static string VehSupAutoterminalHammerPriceSymbol2 => "Veh sup autoterminal hammer price symbol 2";
        internal static string VehSupAutoterminalImgFGNode => "VehSupAutoterminalImgFGNode";
        internal static string VehSupAutoterminalImgFNode => "VehSupAutoterminalImgFNode";
        internal static string VehSupAutoterminalImgRNode => "VehSupAutoterminalImgRNode";
        internal static string VehSupAutoterminalImportStockDetailsXmlDocument => "Veh sup autoterminal import stock details xml document";
        internal static string VehSupAutoterminalKmInfoNode => "Veh sup autoterminal km info node";
        internal static string VehSupAutoterminalMakeNode => "VehSupAutoterminalMakeNode";
        internal static string VehSupAutoterminalManual7Keyword1 => "Veh sup autoterminal manual 7 keyword 1";
        internal static string VehSupAutoterminalManual7Keyword2 => "Veh sup autoterminal manual 7 keyword 2";
        internal static string VehSupAutoterminalManualKeyword1 => "Veh sup autoterminal manual keyword 1";
        internal static string VehSupAutoterminalManualKeyword2 => "Veh sup autoterminal manual keyword 2";
        internal static string VehSupAutoterminalManualKeyword3 => "Veh sup autoterminal manual keyword 3";
        internal static string VehSupAutoterminalManualKeyword4 => "Veh sup autoterminal manual keyword 4";
        internal static string VehSupAutoterminalManualKeyword5 => "Veh sup autoterminal manual keyword 5";
        internal static string VehSupAutoterminalModelNode => "VehSupAutoterminalModelNode";
        internal static string VehSupAutoterminalOdoNode => "VehSupAutoterminalOdoNode";
        internal static string VehSupAutoterminalOverallNode => "VehSupAutoterminalOverallNode";
        internal static string VehSupAutoterminalPurchasePriceAmountNode => "VehSupAutoterminalPurchasePriceAmountNode";
        /// <summary>
        /// The value of PurchasePriceAmountNode1 is that of PurchasePriceAmountNode with a 1
        /// appended, so a StartsWith test on the shorter text matches both.
        /// </summary>
        internal static string VehSupAutoterminalPurchasePriceAmountNode1 => "VehSupAutoterminalPurchasePriceAmountNode1";
        internal static string VehSupAutoterminalSheetMetroAltNode => "VehSupAutoterminalSheetMetroAltNode";
        internal static string VehSupAutoterminalStatusDescNode => "VehSupAutoterminalStatusDescNode";
        internal static string VehSupAutoterminalStockDetailsXmlDocument => "Veh sup autoterminal stock details xml document";
        internal static string VehSupAutoterminalStockDetailsXmlDocumentAlt => "Veh sup autoterminal stock details xml document alt";
        internal static string VehSupAutoterminalStockReferenceNode => "VehSupAutoterminalStockReferenceNode";
        internal static string VehSupAutoterminalTransmissionNode => "VehSupAutoterminalTransmissionNode";
        internal static string VehSupAutoterminalVariationNode => "VehSupAutoterminalVariationNode";
        /// <summary>
        /// A composite format with one placeholder:
        /// string.Format(Resources.VehSupAutoterminalVehicleFile, "stock.xml") gives "Veh sup
        /// autoterminal vehicle file: stock.xml". Only the format string is parsed, so braces
        /// inside the argument are copied as they are, while calling string.Format with no argument
        /// throws FormatException.
        /// </summary>
        internal static string VehSupAutoterminalVehicleFile => "Veh sup autoterminal vehicle file: {0}";
        internal static string VehSupAutoterminalVesselNameNode => "VehSupAutoterminalVesselNameNode";
        internal static string VehSupAutoterminalYearNode => "VehSupAutoterminalYearNode";
        internal static string VehSupIBCJapanDetailsNode => "Veh sup IBC japan details node";
        internal static string VehSupIBCJapanStockDetailsXmlDocument => "Veh sup IBC japan stock details xml document";
        internal static string VehSupIBCJapanStockReferenceNode => "VehSupIBCJapanStockReferenceNode";
        /// <summary>
        /// Same shape as VehSupAutoterminalVehicleFile: its single {0} needs exactly one argument,
        /// as traced there.
        /// </summary>
        internal static string VehSupIBCJapanVehicleFile => "Veh sup IBC japan vehicle file: {0}";
        internal static string VehSupUnrecognizedXmlDocument => "The supplier's stock file could not be read: its XML document type is not recognised.";
    }

    /// <summary>
    /// Holder of the named strings that the vehicle supplier extensions name as IntegrationPointWebServiceConstants, each under its working value.
    /// </summary>
    internal static class IntegrationPointWebServiceConstants
    {
        internal static string SoapUrlHVS => string.Empty;
        /// <summary>
        /// WebServiceVehicle returns its member name, while WebServiceVehicleCollection returns
        /// space-separated words, so the collection text does not begin with the vehicle text.
        /// </summary>
        internal static string WebServiceVehicle => "WebServiceVehicle";
        internal static string WebServiceVehicleCollection => "Web service vehicle collection";
    }

    /// <summary>
    /// Holder of the named strings that the vehicle supplier extensions name as ErrorMessages, each under its working value.
    /// </summary>
    internal static class ErrorMessages
    {
        /// <summary>
        /// The value is the member name without the VEHSUP_NIKKYOCARS_ prefix, the same naming rule
        /// as the field keys in RawConstants.
        /// </summary>
        internal static string VEHSUP_NIKKYOCARS_OUTPUT_ERROR => "OUTPUT_ERROR";
    }

    /// <summary>
    /// Holder of the named strings that the vehicle supplier extensions name as DOGeneralPreDef, each under its working value.
    /// </summary>
    internal static class DOGeneralPreDef
    {
        /// <summary>
        /// Each value here is its member name split into words with only the first capitalised, for
        /// example SeatsEightOrMore gives "Seats eight or more"; none of them has a placeholder.
        /// </summary>
        internal static string AlloyWheels => "Alloy wheels";
        internal static string Cruise => "Cruise";
        internal static string Curtain => "Curtain";
        internal static string Custom => "Custom";
        internal static string DriverAirbag => "Driver airbag";
        internal static string Hail => "Hail";
        internal static string HeatedSeats => "Heated seats";
        internal static string HybridVehicle => "Hybrid vehicle";
        internal static string LeatherUpholstery => "Leather upholstery";
        internal static string MechanicallyShackled => "Mechanically shackled";
        internal static string OdometerCalibrationRequired => "Odometer calibration required";
        internal static string OdometerReplaced => "Odometer replaced";
        internal static string OriginalTrimLeather => "Original trim leather";
        internal static string OriginalTrimPartLeather => "Original trim part leather";
        internal static string PassengerAirbag => "Passenger airbag";
        internal static string SeatsEightOrMore => "Seats eight or more";
        internal static string ServiceHistory => "Service history";
        internal static string SevenSeat => "Seven seat";
        internal static string SideAirbags => "Side airbags";
        internal static string SidePassenger => "Side passenger";
        internal static string SpecialPlates => "Special plates";
        internal static string SunRoof => "Sun roof";
        internal static string ThirdRowUpwards => "Third row upwards";
        internal static string UpholsteryLeather => "Upholstery leather";
        internal static string VelourUpholstery => "Velour upholstery";
        internal static string WaterproofSeats => "Waterproof seats";
    }

    /// <summary>
    /// Holder of the named strings that the vehicle supplier extensions name as LookupInternal, each under its working value.
    /// </summary>
    internal static class LookupInternal
    {
        /// <summary>
        /// Unlike their upper-case member names, these two values are mixed-case words and differ
        /// only in the last word.
        /// </summary>
        internal static string VEHICLE_FUEL_1_DIESEL => "Vehicle fuel 1 diesel";
        internal static string VEHICLE_FUEL_1_PETROL => "Vehicle fuel 1 petrol";
    }

    /// <summary>
    /// Holder of the named strings that the vehicle supplier extensions name as Constants.X, each under its working value.
    /// </summary>
    internal static class Constants
    {
        internal static class ApiConstants
        {
            /// <summary>
            /// ApiValueFalse and ApiValueNull are lower-case text. bool.FalseString and
            /// false.ToString() give "False", so an ordinal comparison with ApiValueFalse fails for
            /// them; a string equal to "null" is a non-null reference, not a missing value.
            /// </summary>
            internal static string ApiValueFalse => "false";
            internal static string ApiValueNull => "null";
            internal static string DiagnosticAccessInvalid => "The supplier refused access: check the user name and password.";
            internal static string ElementMessage => "Message";
            internal static string ElementUnits => "Units";
            internal static string GetListingsUrlTemplateAutohub => string.Empty;
            internal static string GetPurchasedVehiclesListUrlTemplate => string.Empty;
            internal static string GetPurchasedVehiclesUrlTemplate => string.Empty;
        }

        internal static class GeneralConstants
        {
            /// <summary>
            /// A .NET custom format of 14 digits with no separators: HH is the 24-hour hour (hh
            /// would be 12-hour with no marker), mm minutes and ss seconds. With no
            /// culture-dependent separators the output has a fixed width, so for four-digit years
            /// text order matches time order.
            /// </summary>
            internal static string ApiUrlDateFormat => "yyyyMMddHHmmss";
        }
    }
}
