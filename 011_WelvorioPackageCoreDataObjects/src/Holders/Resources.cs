namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Holder of the named strings that DOOpportunity.cs, DOOpportunityResult.cs, DOTask.cs, DOVehicleBase.cs, DOVehicleComHis.cs, DOVehicleExp.cs, DOVehicleOdoHis.cs name, each under its working value.
    /// </summary>
    public static class Resources
    {
        public static string Actual => "Actual";
        public static string ActualSuffix => "Actual suffix";
        public static string AfterSale => "After sale: ";
        public static string AfterSaleExpense => "After sale expense";
        public static string AgentFee => "Agent fee";
        public static string CaptionExisting => "Caption existing: {0}, {1}";
        public static string CaptionNew => "Caption new: {0}";
        public static string CharS => "Char s";
        public static string ColumnDelimiter => "Column delimiter";
        public static string CustomEntry => "Custom entry";
        public static string CustomerCaption => "Customer caption: {0}";
        public static string DeliveryFreight => "Delivery freight";
        public static string DeliveryOther => "Delivery other";
        public static string Estimate => "Estimate";
        public static string EstimateSuffix => "Estimate suffix";
        public static string Expense => "Expense";
        public static class ExtDataObjectsStrings
        {
            public static string DOVehicleBaseFormatCleanVehicleRange => "DO vehicle base format clean vehicle range";
            public static string DOVehicleBaseFormatEngineSizeCaption => "{0} {1}";
            public static string DOVehicleBaseOdoReadingFormat => "#,##0";
            public static string DOVehicleBaseRange => "DO vehicle base range";
            public static string DOVehicleBaseVINChassisCodeDots => "...";
            public static string DOVehicleBaseVehicleStatusInactiveCaption => "DO vehicle base vehicle status inactive caption";
            public static string DOVehicleCaption => "DO vehicle caption: ";
            public static string DOVehicleCaptionCaptionNotDisplayed => "DO vehicle caption caption not displayed";
            public static string DOVehicleCaptionCaptionTEMPLATECleanVehicleFeeInclusiveLI => "DO vehicle caption caption TEMPLATE clean vehicle fee inclusive LI: ";
            public static string DOVehicleCaptionCaptionTEMPLATECleanVehicleFeeInclusiveTD => "DO vehicle caption caption TEMPLATE clean vehicle fee inclusive TD: ";
            public static string DOVehicleCaptionCaptionTEMPLATECleanVehicleFeeInclusiveTplLI => "DO vehicle caption caption TEMPLATE clean vehicle fee inclusive tpl LI";
            public static string DOVehicleCaptionCleanText => "DO vehicle caption clean text";
            public static string DOVehicleCaptionNotInclusive => "DO vehicle caption not inclusive: ";
            public static string DOVehicleCaptionRebateIncludes => "DO vehicle caption rebate includes: ";
            public static string DOVehicleCaptionSkipped => "DO vehicle caption skipped";
            public static string DOVehicleCaptionText => "DO vehicle caption text";
            public static string DOVehicleCaptionTextTo => "DO vehicle caption text to: ";
            public static string DOVehicleNFormat => "#,##0";
            public static string DOVehicleShortClean => "DO vehicle short clean";
            public static string DOVehicleShortCostSpace => "cost ";
            public static string DOVehicleShortCreditSpace => "credit ";
            public static string DOVehicleShortNFormat => "#,##0";
            public static string DOVehicleTo => "DO vehicle to: ";
            public static string LBLDOVehicleBuildCleanVehicleProductCaptionResult => "LBLDO vehicle build clean vehicle product caption result";
            public static string LBLDOVehicleCaptionNew => "LBLDO vehicle caption new: {0}";
            public static string LBLDOVehicleCaptionNonNewStockNo => "LBLDO vehicle caption non new stock no: {0}";
            public static string LBLDOVehicleCleanVehicleFeeIndicatorCleanVehicleFeeIndicator => "LBLDO vehicle clean vehicle fee indicator clean vehicle fee indicator";
            public static string LBLDOVehicleCleanVehicleProductCaptionExportBlank => " ";
            public static string LBLDOVehicleCleanVehicleProductCaptionExportCostTo => "LBLDO vehicle clean vehicle product caption export cost to";
            public static string LBLDOVehicleCleanVehicleProductCaptionExportCreditOf => "LBLDO vehicle clean vehicle product caption export credit of";
            public static string LBLDOVehicleCleanVehicleProductCaptionExportCurrencyFormat => "#,##0.00";
            public static string LBLDOVehicleCleanVehicleProductCaptionExportFrom => "LBLDO vehicle clean vehicle product caption export from";
            public static string LBLDOVehicleCleanVehicleProductCaptionExportNoFeeOrRebate => "LBLDO vehicle clean vehicle product caption export no fee or rebate";
            public static string LBLDOVehicleCleanVehicleProductCaptionExportRangeInclTax => "LBLDO vehicle clean vehicle product caption export range incl tax";
            public static string LBLDOVehicleCleanVehicleProductCaptionExportVariesInclTax => "LBLDO vehicle clean vehicle product caption export varies incl tax";
            public static string LBLDOVehicleFee => "LBLDO vehicle fee";
            public static string LBLDOVehicleFeeInclusive => "LBLDO vehicle fee inclusive";
            public static string LBLDOVehicleFeeNotInclusive => "LBLDO vehicle fee not inclusive: ";
            public static string LBLDOVehicleFormCaptionMissingStockNumber => "LBLDO vehicle form caption missing stock number";
            public static string LBLDOVehicleFormatStatusSup => "LBLDO vehicle format status sup: {0}";
            public static string LBLDOVehicleFormatStringCleanVehicleFee => "LBLDO vehicle format string clean vehicle fee";
            public static string LBLDOVehicleFormatStringCleanVehicleFeeHasCleanVehicleFeeRange => "LBLDO vehicle format string clean vehicle fee has clean vehicle fee range: ";
            public static string LBLDOVehicleFormatStringCleanVehicleFeeHasCleanVehicleFeeRangeAdjustmentBasedOnActualPrice => "LBLDO vehicle format string clean vehicle fee has clean vehicle fee range adjustment based on actual price: ";
            public static string LBLDOVehicleFormatStringCleanVehicleFeeHasCleanVehicleFeeRangeCloseBracket => ")";
            public static string LBLDOVehicleFormatStringCleanVehicleFeeHasCleanVehicleFeeRangeOR => "LBLDO vehicle format string clean vehicle fee has clean vehicle fee range OR: ";
            public static string LBLDOVehicleFormatStringCleanVehicleFeeHasCleanVehicleFeeRebatePossible => "LBLDO vehicle format string clean vehicle fee has clean vehicle fee rebate possible";
            public static string LBLDOVehicleFormatStringCleanVehicleRebate => "LBLDO vehicle format string clean vehicle rebate";
            public static string LBLDOVehicleFormatStringCleanVehicleRebateHasCleanVehicleFeeRebatePossible => "LBLDO vehicle format string clean vehicle rebate has clean vehicle fee rebate possible";
            public static string LBLDOVehicleFormatStringCleanVehicleRebateHasCleanVehicleRebageRange => "LBLDO vehicle format string clean vehicle rebate has clean vehicle rebage range: ";
            public static string LBLDOVehicleOnRoadCostsIndicatorOnRoadCostsIndicator => "LBLDO vehicle on road costs indicator on road costs indicator";
            public static string LBLDOVehicleSuffixSuffix => "LBLDO vehicle suffix suffix";
            public static string LBLDOVehicleSuffixSuffixSingle => "LBLDO vehicle suffix suffix single";
            public static string LBLDOVeicleRebate => "LBLDO veicle rebate";
        }
        public static string IconOpportProbability0 => "Icon opport probability 0";
        public static string IconOpportProbability1 => "Icon opport probability 1";
        public static string IconOpportProbability2 => "Icon opport probability 2";
        public static string IconOpportProbability3 => "Icon opport probability 3";
        public static string IconOpportProbability4 => "Icon opport probability 4";
        public static string IconOpportProbability5 => "Icon opport probability 5";
        public static string IconOpportStatusLost => "Icon opport status lost";
        public static string IconOpportStatusOpen => "Icon opport status open";
        public static string IconOpportStatusWon => "Icon opport status won";
        public static string IconPriorityHigh => "Icon priority high";
        public static string IconPriorityIgnore => "Icon priority ignore";
        public static string IconPriorityLow => "Icon priority low";
        public static string IconPriorityMedium => "Icon priority medium";
        public static string IconStatusCancelled => "Icon status cancelled";
        public static string IconStatusComplete => "Icon status complete";
        public static string IconStatusPending => "Icon status pending";
        public static string IconTypeAppointment => "Icon type appointment";
        public static string IconTypeCallback => "Icon type callback";
        public static string IconTypeFollowup => "Icon type followup";
        public static string IconTypeMarketing => "Icon type marketing";
        public static string IconTypeMarketingTask => "Icon type marketing task";
        public static string IconTypeNote => "Icon type note";
        public static string IconTypeReminder => "Icon type reminder";
        public static string IconTypeStep => "Icon type step";
        public static string IconTypeToDo => "Icon type to do";
        public static string Import => "Import: ";
        public static string Invoiced => "Invoiced";
        public static string LimeColorOrange => "Lime color orange";
        public static string LimeColorRed => "Lime color red";
        public static string NewExpense => "New expense";
        public static string NewVehicleOdometerHistory => "New vehicle odometer history";
        public static string NumberFormatID => "Number format ID";
        public static string OdoReadingOdoUnit => "Odo reading odo unit: {0}, {1}";
        public static string OpportActivityEnquiry => "Opport activity enquiry";
        public static string OpportActivityFeedback => "Opport activity feedback";
        public static string OpportActivityFinanceApp => "Opport activity finance app";
        public static string OpportActivityFinanceCalc => "Opport activity finance calc";
        public static string OpportActivityFollowUp => "Opport activity follow up";
        public static string OpportActivityIncomingEmail => "Opport activity incoming email";
        public static string OpportActivityIncomingSMS => "Opport activity incoming SMS";
        public static string OpportActivityNote => "Opport activity note";
        public static string OpportActivityOutgoingEmail => "Opport activity outgoing email";
        public static string OpportActivityOutgoingSMS => "Opport activity outgoing SMS";
        public static string OpportActivityPriceMyTrade => "Opport activity price my trade";
        public static string OpportActivityQuote => "Opport activity quote";
        public static string OpportActivitySale => "Opport activity sale";
        public static string OpportActivityTestDrive => "Opport activity test drive";
        public static string OpportActivityVehicleWanted => "Opport activity vehicle wanted";
        public static string OpportCaption => "Opport caption";
        public static string OpportLastVehicleCaritas => "Opport last vehicle caritas: {0}, {1}";
        public static string Pending => "Pending";
        public static string PortServices => "Port services";
        public static string PurchaseFreight => "Purchase freight";
        public static string PurchaseOther => "Purchase other";
        public static string PurchaseTax => "Purchase tax";
        public static string RecurCaption => "Recur caption: {0}, {1}, {2}";
        public static string SpaceDash => " -";
        public static string Standard => "Standard: ";
        public static string Submitted => "Submitted";
        public static string Undefined => "Undefined";
        public static string VehicleCommissionHistory => "Vehicle commission history";
        public static string VehicleCost => "Vehicle cost";
        public static string VehicleOdometerHistory => "Vehicle odometer history";

        // Members that the business rules (010) name.
        public static string GetPackageString(params object[] args) => string.Empty;
        public static string SaleFinanceOtherAllowOther1Label => "Sale finance other allow other 1 label";
        public static string ValidationOpportunitySaveFailedCustomer => "Validation opportunity save failed customer";
        public static string ValidationOpportunitySaveFailedType => "Validation opportunity save failed type";

        public static class Companies
        {
            public static string BrinoTraAddress => string.Empty;
        }

        public static class Exceptions
        {
            public static string MSG_EXCEPTION_ASSEMBLY_IS_MISSING_TYPE_FORMAT => "Msg exception assembly is missing type: {0}";
            public static string MSG_EXCEPTION_CUSTOM_RULE_INVALID_COMMENT_FORMAT => "Msg exception custom rule invalid comment: {0}, {1}, {2}";
            public static string MSG_EXCEPTION_CUSTOM_SCRIPT_REFERENCE_INVALID_FORMAT => "Msg exception custom script reference invalid: {0}";
        }

        public static class Global
        {
            public static string ElbelioBaseUrl => string.Empty;
            public static string ElbelioViewReportUrl => string.Empty;
        }

        public static class Opportunity
        {
            public static string AgainstNo => "Against no";
            public static string UnknownStatusMessage => "Unknown status message";
            public static string VehicleStockNoNameFormat => "Vehicle stock no name: {0}";
        }

        public static class OpportunityActivity
        {
            public static string VehiclesStillInterestedInFormat => "Vehicles still interested in: {0}, {1}";
        }

        public static class ResourcesDealerzone
        {
            public static string GetMsgBdmInvalidPlateOrVin(params object[] args) => "The plate or VIN is not valid.";
            public static string GetTxtBackgroundCheckDescription(params object[] args) => "Background check";
            public static string GetTxtBasicVehicleCheckDescription(params object[] args) => "Basic vehicle check";
            public static string GetTxtFullVehicleCheckDescription(params object[] args) => "Full vehicle check";
            public static string GetTxtPlateExistingCheckFormat(params object[] args) => "{0}: {1}";
            public static string GetTxtTraderMR13CCheckDescription(params object[] args) => "Trader MR13C check";
        }

        public static class ResourcesGeneral
        {
            public static string GetKms(params object[] args) => "Kms";
        }

        public static class v9K
        {
            public static string bB(params object[] args) => string.Empty;
            public static string bN(params object[] args) => string.Empty;
            public static string bX(params object[] args) => string.Empty;
            public static string bZ(params object[] args) => string.Empty;
            public static string b_(params object[] args) => string.Empty;
            public static string be(params object[] args) => string.Empty;
            public static string bi(params object[] args) => string.Empty;
            public static string bs(params object[] args) => string.Empty;
            public static string bw(params object[] args) => string.Empty;
            public static string c8(params object[] args) => string.Empty;
            public static string cb(params object[] args) => string.Empty;
            public static string cc(params object[] args) => string.Empty;
            public static string jb(params object[] args) => string.Empty;
            public static string jf(params object[] args) => string.Empty;
            public static string kK(params object[] args) => string.Empty;
            public static string kN(params object[] args) => string.Empty;
        }
    }
}
