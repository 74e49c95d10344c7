namespace Welvorio.Package.Core.BusinessRules.Extensions.VehicleSupplier
{
    /// <summary>
    /// Holder of the hidden strings that the vehicle supplier extensions name as RawConstants; none is decoded
    /// here, each is empty.
    /// </summary>
    internal static class RawConstants
    {
        internal static string COMMA => string.Empty;
        internal static string DOLLAR => string.Empty;
        internal static string TRANSMISSION_4SPD => string.Empty;
        internal static string TRANSMISSION_5SPD => string.Empty;
        internal static string TRANSMISSION_6SPD => string.Empty;
        internal static string URL_VEHSUP_AUTOPORTAL => string.Empty;
        internal static string URL_VEHSUP_ENHANCEAUTO => string.Empty;
        internal static string URL_VEHSUP_HEIWA_AUTO => string.Empty;
        internal static string URL_VEHSUP_NIHONCARS => string.Empty;
        internal static string URL_VEHSUP_NIKKYOCARS => string.Empty;
        internal static string URL_VEHSUP_OBRIRIO => string.Empty;
        internal static string VEHSUP_HEIWAAUTO_ACCESSORY => string.Empty;
        internal static string VEHSUP_HEIWAAUTO_AUCTIONREPORTER => string.Empty;
        internal static string VEHSUP_HEIWAAUTO_AUCTIONRESULT => string.Empty;
        internal static string VEHSUP_HEIWAAUTO_CHASSISNO => string.Empty;
        internal static string VEHSUP_HEIWAAUTO_CURRENCY => string.Empty;
        internal static string VEHSUP_HEIWAAUTO_DISPLACEMENT => string.Empty;
        internal static string VEHSUP_HEIWAAUTO_ENGINENO => string.Empty;
        internal static string VEHSUP_HEIWAAUTO_EXTERIORCOLOR => string.Empty;
        internal static string VEHSUP_HEIWAAUTO_FRAMENO => string.Empty;
        internal static string VEHSUP_HEIWAAUTO_FUEL => string.Empty;
        internal static string VEHSUP_HEIWAAUTO_FUEL_G => string.Empty;
        internal static string VEHSUP_HEIWAAUTO_FUEL_P => string.Empty;
        internal static string VEHSUP_HEIWAAUTO_IMPORTDATE => string.Empty;
        internal static string VEHSUP_HEIWAAUTO_IMPORTDATE_FORMAT => string.Empty;
        internal static string VEHSUP_HEIWAAUTO_JPY => string.Empty;
        internal static string VEHSUP_HEIWAAUTO_MAKENM => string.Empty;
        internal static string VEHSUP_HEIWAAUTO_MILEAGE => string.Empty;
        internal static string VEHSUP_HEIWAAUTO_MODELNM => string.Empty;
        internal static string VEHSUP_HEIWAAUTO_NOOFDOOR => string.Empty;
        internal static string VEHSUP_HEIWAAUTO_OPTION => string.Empty;
        internal static string VEHSUP_HEIWAAUTO_PHOTO01 => string.Empty;
        internal static string VEHSUP_HEIWAAUTO_PHOTO02 => string.Empty;
        internal static string VEHSUP_HEIWAAUTO_PHOTO03 => string.Empty;
        internal static string VEHSUP_HEIWAAUTO_PHOTOEXTRA => string.Empty;
        internal static string VEHSUP_HEIWAAUTO_SERIES => string.Empty;
        internal static string VEHSUP_HEIWAAUTO_STOCKCODE => string.Empty;
        internal static string VEHSUP_HEIWAAUTO_TOTALPRICE => string.Empty;
        internal static string VEHSUP_HEIWAAUTO_TRANSMISSION => string.Empty;
        internal static string VEHSUP_HEIWAAUTO_TRANSMISSION_A => string.Empty;
        internal static string VEHSUP_HEIWAAUTO_TRANSMISSION_AT => string.Empty;
        internal static string VEHSUP_HEIWAAUTO_TRANSMISSION_AUTO => string.Empty;
        internal static string VEHSUP_HEIWAAUTO_TRANSMISSION_CVT => string.Empty;
        internal static string VEHSUP_HEIWAAUTO_TRANSMISSION_DCT => string.Empty;
        internal static string VEHSUP_HEIWAAUTO_TRANSMISSION_MANUAL => string.Empty;
        internal static string VEHSUP_HEIWAAUTO_TRANSMISSION_MT => string.Empty;
        internal static string VEHSUP_HEIWAAUTO_USD => string.Empty;
        internal static string VEHSUP_HEIWAAUTO_YEARMODEL => string.Empty;
        internal static string VEHSUP_HEIWAAUTO_YEN => string.Empty;
        internal static string VEHSUP_NIKKYOCARS_FIELD_ARRIVALDATE => string.Empty;
        internal static string VEHSUP_NIKKYOCARS_FIELD_BUYFLAG => string.Empty;
        internal static string VEHSUP_NIKKYOCARS_FIELD_DOORNO => string.Empty;
        internal static string VEHSUP_NIKKYOCARS_FIELD_ENGINENO => string.Empty;
        internal static string VEHSUP_NIKKYOCARS_FIELD_EXTERIORCOLOR => string.Empty;
        internal static string VEHSUP_NIKKYOCARS_FIELD_EXTERIORPIC => string.Empty;
        internal static string VEHSUP_NIKKYOCARS_FIELD_FACTORYMODEL => string.Empty;
        internal static string VEHSUP_NIKKYOCARS_FIELD_FEATURE => string.Empty;
        internal static string VEHSUP_NIKKYOCARS_FIELD_FUEL => string.Empty;
        internal static string VEHSUP_NIKKYOCARS_FIELD_GRADE => string.Empty;
        internal static string VEHSUP_NIKKYOCARS_FIELD_HYOUKA => string.Empty;
        internal static string VEHSUP_NIKKYOCARS_FIELD_HYOUKASHEET => string.Empty;
        internal static string VEHSUP_NIKKYOCARS_FIELD_INSPECTSHEET => string.Empty;
        internal static string VEHSUP_NIKKYOCARS_FIELD_KM => string.Empty;
        internal static string VEHSUP_NIKKYOCARS_FIELD_MILEAGE => string.Empty;
        internal static string VEHSUP_NIKKYOCARS_FIELD_MODEL => string.Empty;
        internal static string VEHSUP_NIKKYOCARS_FIELD_MODELCODE => string.Empty;
        internal static string VEHSUP_NIKKYOCARS_FIELD_PARTPAYMENT => string.Empty;
        internal static string VEHSUP_NIKKYOCARS_FIELD_POLLOCATION => string.Empty;
        internal static string VEHSUP_NIKKYOCARS_FIELD_STKDESC => string.Empty;
        internal static string VEHSUP_NIKKYOCARS_FIELD_STOCKNO => string.Empty;
        internal static string VEHSUP_NIKKYOCARS_FIELD_SWEPTVOLUME => string.Empty;
        internal static string VEHSUP_NIKKYOCARS_FIELD_TM => string.Empty;
        internal static string VEHSUP_NIKKYOCARS_FIELD_TTSRATE => string.Empty;
        internal static string VEHSUP_NIKKYOCARS_FIELD_VEHICLEFEE => string.Empty;
        internal static string VEHSUP_NIKKYOCARS_FIELD_VEHICLEPRICE => string.Empty;
        internal static string VEHSUP_NIKKYOCARS_FIELD_VEHICLEPRICEFEE => string.Empty;
        internal static string VEHSUP_NIKKYOCARS_FIELD_VESSELDATE => string.Empty;
        internal static string VEHSUP_NIKKYOCARS_FIELD_VESSELNAME => string.Empty;
        internal static string VEHSUP_NIKKYOCARS_FIELD_VIN => string.Empty;
        internal static string VEHSUP_NIKKYOCARS_FIELD_YEARMADE => string.Empty;
        internal static string VEHSUP_NIKKYOCARS_XMLROOT => string.Empty;
        internal static string WEB_SPACE => string.Empty;
    }

    /// <summary>
    /// Holder of the hidden strings that the vehicle supplier extensions name as StringConstants; none is decoded
    /// here, each is empty.
    /// </summary>
    internal static class StringConstants
    {
        internal static string Comma => string.Empty;
        internal static string CurrencyCodeNZD => string.Empty;
        internal static string CurrencyCodeUSD => string.Empty;
        internal static string SingleSpace => string.Empty;
        internal static string VehSupAfcExportDataAT4 => string.Empty;
        internal static string VehSupAfcExportDataAT5 => string.Empty;
        internal static string VehSupAfcExportDataAT6 => string.Empty;
        internal static string VehSupAfcExportDataAutoAuto => string.Empty;
        internal static string VehSupAfcExportDataAutoTiptronic => string.Empty;
        internal static string VehSupAfcExportDataAutoTriptronik => string.Empty;
        internal static string VehSupAfcExportDataMannual => string.Empty;
        internal static string VehSupAfcExportDataMnualManual => string.Empty;
        internal static string VehSupAfcExportDataNZ => string.Empty;
        internal static string VehSupAfcExportDataNZD => string.Empty;
        internal static string VehSupAfcExportDataName => string.Empty;
        internal static string VehSupAfcExportDataSSAS => string.Empty;
        internal static string VehSupAfcExportDataSpeedAut => string.Empty;
        internal static string VehSupAfcExportDataSpeedAutomatic => string.Empty;
        internal static string VehSupAfcExportDataUSD => string.Empty;
        internal static string VehSupAfcExportDataWT => string.Empty;
        internal static string VehSupAfcExportElementArriveDate => string.Empty;
        internal static string VehSupAfcExportElementAuctionThumb => string.Empty;
        internal static string VehSupAfcExportElementColourExt => string.Empty;
        internal static string VehSupAfcExportElementComments => string.Empty;
        internal static string VehSupAfcExportElementDepartDate => string.Empty;
        internal static string VehSupAfcExportElementDepartLocation => string.Empty;
        internal static string VehSupAfcExportElementDescription => string.Empty;
        internal static string VehSupAfcExportElementDevaluation => string.Empty;
        internal static string VehSupAfcExportElementEdge => string.Empty;
        internal static string VehSupAfcExportElementEdgeLogo => string.Empty;
        internal static string VehSupAfcExportElementEngineNum => string.Empty;
        internal static string VehSupAfcExportElementEngineSize => string.Empty;
        internal static string VehSupAfcExportElementFuel => string.Empty;
        internal static string VehSupAfcExportElementGradeCustomers => string.Empty;
        internal static string VehSupAfcExportElementImages => string.Empty;
        internal static string VehSupAfcExportElementInlandFreight => string.Empty;
        internal static string VehSupAfcExportElementLotStatus => string.Empty;
        internal static string VehSupAfcExportElementMake => string.Empty;
        internal static string VehSupAfcExportElementMileage => string.Empty;
        internal static string VehSupAfcExportElementModel => string.Empty;
        internal static string VehSupAfcExportElementOptions => string.Empty;
        internal static string VehSupAfcExportElementPriceEst => string.Empty;
        internal static string VehSupAfcExportElementPriceGross => string.Empty;
        internal static string VehSupAfcExportElementPriceIncluded => string.Empty;
        internal static string VehSupAfcExportElementRecNumExcl => string.Empty;
        internal static string VehSupAfcExportElementStockReference => string.Empty;
        internal static string VehSupAfcExportElementTotalCharge => string.Empty;
        internal static string VehSupAfcExportElementTranmission => string.Empty;
        internal static string VehSupAfcExportElementTrim => string.Empty;
        internal static string VehSupAfcExportElementVessel => string.Empty;
        internal static string VehSupAfcExportElementVin => string.Empty;
        internal static string VehSupAfcExportElementYear => string.Empty;
        internal static string VehSupAfcExportNode1 => string.Empty;
        internal static string VehSupAfcExportNodeRoot => string.Empty;
        internal static string VehSupAfcExportSymbolPoundSign => string.Empty;
        internal static string VehSupAfcMessageInfoCorruptData => string.Empty;
        internal static string VehSupAfcUrl => string.Empty;
        internal static string VehSupAfcUrlFilter => string.Empty;
    }

    /// <summary>
    /// Holder of the hidden strings that the vehicle supplier extensions name as Resources; none is decoded
    /// here, each is empty.
    /// </summary>
    internal static class Resources
    {
        internal static string SymAud => string.Empty;
        internal static string SymComma => string.Empty;
        internal static string SymDollar => string.Empty;
        internal static string SymDot => string.Empty;
        internal static string SymJPYen => string.Empty;
        internal static string VehSupAutoterminal4GearKeyword => string.Empty;
        internal static string VehSupAutoterminal5GearKeyword => string.Empty;
        internal static string VehSupAutoterminal6GearKeyword => string.Empty;
        internal static string VehSupAutoterminalAdditionalImgsNode => string.Empty;
        internal static string VehSupAutoterminalArrivalDateNode => string.Empty;
        internal static string VehSupAutoterminalAuctionFeeAlt => string.Empty;
        internal static string VehSupAutoterminalAuctionFeeNode => string.Empty;
        internal static string VehSupAutoterminalColorNode => string.Empty;
        internal static string VehSupAutoterminalCommentsNode => string.Empty;
        internal static string VehSupAutoterminalComplianceAmountNode => string.Empty;
        internal static string VehSupAutoterminalDeliveryPortNode => string.Empty;
        internal static string VehSupAutoterminalDepartDateNode => string.Empty;
        internal static string VehSupAutoterminalDescriptionNode => string.Empty;
        internal static string VehSupAutoterminalDetailsNode => string.Empty;
        internal static string VehSupAutoterminalEngineSizeNode => string.Empty;
        internal static string VehSupAutoterminalEngineTypeNode => string.Empty;
        internal static string VehSupAutoterminalFeaturesNode => string.Empty;
        internal static string VehSupAutoterminalFrameNode => string.Empty;
        internal static string VehSupAutoterminalFreightAmountNode => string.Empty;
        internal static string VehSupAutoterminalFuelTypeNode => string.Empty;
        internal static string VehSupAutoterminalHammerPriceAmountNode => string.Empty;
        internal static string VehSupAutoterminalHammerPriceSymbol1 => string.Empty;
        internal static string VehSupAutoterminalHammerPriceSymbol2 => string.Empty;
        internal static string VehSupAutoterminalImgFGNode => string.Empty;
        internal static string VehSupAutoterminalImgFNode => string.Empty;
        internal static string VehSupAutoterminalImgRNode => string.Empty;
        internal static string VehSupAutoterminalImportStockDetailsXmlDocument => string.Empty;
        internal static string VehSupAutoterminalKmInfoNode => string.Empty;
        internal static string VehSupAutoterminalMakeNode => string.Empty;
        internal static string VehSupAutoterminalManual7Keyword1 => string.Empty;
        internal static string VehSupAutoterminalManual7Keyword2 => string.Empty;
        internal static string VehSupAutoterminalManualKeyword1 => string.Empty;
        internal static string VehSupAutoterminalManualKeyword2 => string.Empty;
        internal static string VehSupAutoterminalManualKeyword3 => string.Empty;
        internal static string VehSupAutoterminalManualKeyword4 => string.Empty;
        internal static string VehSupAutoterminalManualKeyword5 => string.Empty;
        internal static string VehSupAutoterminalModelNode => string.Empty;
        internal static string VehSupAutoterminalOdoNode => string.Empty;
        internal static string VehSupAutoterminalOverallNode => string.Empty;
        internal static string VehSupAutoterminalPurchasePriceAmountNode => string.Empty;
        internal static string VehSupAutoterminalPurchasePriceAmountNode1 => string.Empty;
        internal static string VehSupAutoterminalSheetMetroAltNode => string.Empty;
        internal static string VehSupAutoterminalStatusDescNode => string.Empty;
        internal static string VehSupAutoterminalStockDetailsXmlDocument => string.Empty;
        internal static string VehSupAutoterminalStockDetailsXmlDocumentAlt => string.Empty;
        internal static string VehSupAutoterminalStockReferenceNode => string.Empty;
        internal static string VehSupAutoterminalTransmissionNode => string.Empty;
        internal static string VehSupAutoterminalVariationNode => string.Empty;
        internal static string VehSupAutoterminalVehicleFile => string.Empty;
        internal static string VehSupAutoterminalVesselNameNode => string.Empty;
        internal static string VehSupAutoterminalYearNode => string.Empty;
        internal static string VehSupIBCJapanDetailsNode => string.Empty;
        internal static string VehSupIBCJapanStockDetailsXmlDocument => string.Empty;
        internal static string VehSupIBCJapanStockReferenceNode => string.Empty;
        internal static string VehSupIBCJapanVehicleFile => string.Empty;
        internal static string VehSupUnrecognizedXmlDocument => string.Empty;
    }

    /// <summary>
    /// Holder of the hidden strings that the vehicle supplier extensions name as IntegrationPointWebServiceConstants; none is decoded
    /// here, each is empty.
    /// </summary>
    internal static class IntegrationPointWebServiceConstants
    {
        internal static string SoapUrlHVS => string.Empty;
        internal static string WebServiceVehicle => string.Empty;
        internal static string WebServiceVehicleCollection => string.Empty;
    }

    /// <summary>
    /// Holder of the hidden strings that the vehicle supplier extensions name as ErrorMessages; none is decoded
    /// here, each is empty.
    /// </summary>
    internal static class ErrorMessages
    {
        internal static string VEHSUP_NIKKYOCARS_OUTPUT_ERROR => string.Empty;
    }

    /// <summary>
    /// Holder of the hidden strings that the vehicle supplier extensions name as DOGeneralPreDef; none is decoded
    /// here, each is empty.
    /// </summary>
    internal static class DOGeneralPreDef
    {
        internal static string AlloyWheels => string.Empty;
        internal static string Cruise => string.Empty;
        internal static string Curtain => string.Empty;
        internal static string Custom => string.Empty;
        internal static string DriverAirbag => string.Empty;
        internal static string Hail => string.Empty;
        internal static string HeatedSeats => string.Empty;
        internal static string HybridVehicle => string.Empty;
        internal static string LeatherUpholstery => string.Empty;
        internal static string MechanicallyShackled => string.Empty;
        internal static string OdometerCalibrationRequired => string.Empty;
        internal static string OdometerReplaced => string.Empty;
        internal static string OriginalTrimLeather => string.Empty;
        internal static string OriginalTrimPartLeather => string.Empty;
        internal static string PassengerAirbag => string.Empty;
        internal static string SeatsEightOrMore => string.Empty;
        internal static string ServiceHistory => string.Empty;
        internal static string SevenSeat => string.Empty;
        internal static string SideAirbags => string.Empty;
        internal static string SidePassenger => string.Empty;
        internal static string SpecialPlates => string.Empty;
        internal static string SunRoof => string.Empty;
        internal static string ThirdRowUpwards => string.Empty;
        internal static string UpholsteryLeather => string.Empty;
        internal static string VelourUpholstery => string.Empty;
        internal static string WaterproofSeats => string.Empty;
    }

    /// <summary>
    /// Holder of the hidden strings that the vehicle supplier extensions name as LookupInternal; none is decoded
    /// here, each is empty.
    /// </summary>
    internal static class LookupInternal
    {
        internal static string VEHICLE_FUEL_1_DIESEL => string.Empty;
        internal static string VEHICLE_FUEL_1_PETROL => string.Empty;
    }

    /// <summary>
    /// Holder of the hidden strings that the vehicle supplier extensions name as Constants.X; none is decoded
    /// here, each is empty.
    /// </summary>
    internal static class Constants
    {
        internal static class ApiConstants
        {
            internal static string ApiValueFalse => string.Empty;
            internal static string ApiValueNull => string.Empty;
            internal static string DiagnosticAccessInvalid => string.Empty;
            internal static string ElementMessage => string.Empty;
            internal static string ElementUnits => string.Empty;
            internal static string GetListingsUrlTemplateAutohub => string.Empty;
            internal static string GetPurchasedVehiclesListUrlTemplate => string.Empty;
            internal static string GetPurchasedVehiclesUrlTemplate => string.Empty;
        }

        internal static class GeneralConstants
        {
            internal static string ApiUrlDateFormat => string.Empty;
        }
    }
}
