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
            public static string DOVehicleBaseFormatCleanVehicleRange => string.Empty;
            public static string DOVehicleBaseFormatEngineSizeCaption => string.Empty;
            public static string DOVehicleBaseOdoReadingFormat => string.Empty;
            public static string DOVehicleBaseRange => string.Empty;
            public static string DOVehicleBaseVINChassisCodeDots => string.Empty;
            public static string DOVehicleBaseVehicleStatusInactiveCaption => string.Empty;
            public static string DOVehicleCaption => string.Empty;
            public static string DOVehicleCaptionCaptionNotDisplayed => string.Empty;
            public static string DOVehicleCaptionCaptionTEMPLATECleanVehicleFeeInclusiveLI => string.Empty;
            public static string DOVehicleCaptionCaptionTEMPLATECleanVehicleFeeInclusiveTD => string.Empty;
            public static string DOVehicleCaptionCaptionTEMPLATECleanVehicleFeeInclusiveTplLI => string.Empty;
            public static string DOVehicleCaptionCleanText => string.Empty;
            public static string DOVehicleCaptionNotInclusive => string.Empty;
            public static string DOVehicleCaptionRebateIncludes => string.Empty;
            public static string DOVehicleCaptionSkipped => string.Empty;
            public static string DOVehicleCaptionText => string.Empty;
            public static string DOVehicleCaptionTextTo => string.Empty;
            public static string DOVehicleNFormat => string.Empty;
            public static string DOVehicleShortClean => string.Empty;
            public static string DOVehicleShortCostSpace => string.Empty;
            public static string DOVehicleShortCreditSpace => string.Empty;
            public static string DOVehicleShortNFormat => string.Empty;
            public static string DOVehicleTo => string.Empty;
            public static string LBLDOVehicleBuildCleanVehicleProductCaptionResult => string.Empty;
            public static string LBLDOVehicleCaptionNew => string.Empty;
            public static string LBLDOVehicleCaptionNonNewStockNo => string.Empty;
            public static string LBLDOVehicleCleanVehicleFeeIndicatorCleanVehicleFeeIndicator => string.Empty;
            public static string LBLDOVehicleCleanVehicleProductCaptionExportBlank => string.Empty;
            public static string LBLDOVehicleCleanVehicleProductCaptionExportCostTo => string.Empty;
            public static string LBLDOVehicleCleanVehicleProductCaptionExportCreditOf => string.Empty;
            public static string LBLDOVehicleCleanVehicleProductCaptionExportCurrencyFormat => string.Empty;
            public static string LBLDOVehicleCleanVehicleProductCaptionExportFrom => string.Empty;
            public static string LBLDOVehicleCleanVehicleProductCaptionExportNoFeeOrRebate => string.Empty;
            public static string LBLDOVehicleCleanVehicleProductCaptionExportRangeInclTax => string.Empty;
            public static string LBLDOVehicleCleanVehicleProductCaptionExportVariesInclTax => string.Empty;
            public static string LBLDOVehicleFee => string.Empty;
            public static string LBLDOVehicleFeeInclusive => string.Empty;
            public static string LBLDOVehicleFeeNotInclusive => string.Empty;
            public static string LBLDOVehicleFormCaptionMissingStockNumber => string.Empty;
            public static string LBLDOVehicleFormatStatusSup => string.Empty;
            public static string LBLDOVehicleFormatStringCleanVehicleFee => string.Empty;
            public static string LBLDOVehicleFormatStringCleanVehicleFeeHasCleanVehicleFeeRange => string.Empty;
            public static string LBLDOVehicleFormatStringCleanVehicleFeeHasCleanVehicleFeeRangeAdjustmentBasedOnActualPrice => string.Empty;
            public static string LBLDOVehicleFormatStringCleanVehicleFeeHasCleanVehicleFeeRangeCloseBracket => string.Empty;
            public static string LBLDOVehicleFormatStringCleanVehicleFeeHasCleanVehicleFeeRangeOR => string.Empty;
            public static string LBLDOVehicleFormatStringCleanVehicleFeeHasCleanVehicleFeeRebatePossible => string.Empty;
            public static string LBLDOVehicleFormatStringCleanVehicleRebate => string.Empty;
            public static string LBLDOVehicleFormatStringCleanVehicleRebateHasCleanVehicleFeeRebatePossible => string.Empty;
            public static string LBLDOVehicleFormatStringCleanVehicleRebateHasCleanVehicleRebageRange => string.Empty;
            public static string LBLDOVehicleOnRoadCostsIndicatorOnRoadCostsIndicator => string.Empty;
            public static string LBLDOVehicleSuffixSuffix => string.Empty;
            public static string LBLDOVehicleSuffixSuffixSingle => string.Empty;
            public static string LBLDOVeicleRebate => string.Empty;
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
        public static string SpaceDash => "Space dash";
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
            public static string MSG_EXCEPTION_ASSEMBLY_IS_MISSING_TYPE_FORMAT => string.Empty;
            public static string MSG_EXCEPTION_CUSTOM_RULE_INVALID_COMMENT_FORMAT => string.Empty;
            public static string MSG_EXCEPTION_CUSTOM_SCRIPT_REFERENCE_INVALID_FORMAT => string.Empty;
        }

        public static class Global
        {
            public static string ElbelioBaseUrl => string.Empty;
            public static string ElbelioViewReportUrl => string.Empty;
        }

        public static class Opportunity
        {
            public static string AgainstNo => string.Empty;
            public static string UnknownStatusMessage => string.Empty;
            public static string VehicleStockNoNameFormat => string.Empty;
        }

        public static class OpportunityActivity
        {
            public static string VehiclesStillInterestedInFormat => string.Empty;
        }

        public static class ResourcesDealerzone
        {
            public static string GetMsgBdmInvalidPlateOrVin(params object[] args) => string.Empty;
            public static string GetTxtBackgroundCheckDescription(params object[] args) => string.Empty;
            public static string GetTxtBasicVehicleCheckDescription(params object[] args) => string.Empty;
            public static string GetTxtFullVehicleCheckDescription(params object[] args) => string.Empty;
            public static string GetTxtPlateExistingCheckFormat(params object[] args) => string.Empty;
            public static string GetTxtTraderMR13CCheckDescription(params object[] args) => string.Empty;
        }

        public static class ResourcesGeneral
        {
            public static string GetKms(params object[] args) => string.Empty;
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
