namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Holder of the hidden strings that DOOpportunity.cs, DOOpportunityResult.cs, DOTask.cs, DOVehicleBase.cs, DOVehicleComHis.cs, DOVehicleExp.cs, DOVehicleOdoHis.cs name; none is decoded
    /// here, each is empty.
    /// </summary>
    public static class Resources
    {
        public static string Actual => string.Empty;
        public static string ActualSuffix => string.Empty;
        public static string AfterSale => string.Empty;
        public static string AfterSaleExpense => string.Empty;
        public static string AgentFee => string.Empty;
        public static string CaptionExisting => string.Empty;
        public static string CaptionNew => string.Empty;
        public static string CharS => string.Empty;
        public static string ColumnDelimiter => string.Empty;
        public static string CustomEntry => string.Empty;
        public static string CustomerCaption => string.Empty;
        public static string DeliveryFreight => string.Empty;
        public static string DeliveryOther => string.Empty;
        public static string Estimate => string.Empty;
        public static string EstimateSuffix => string.Empty;
        public static string Expense => string.Empty;
        public static class ExtDataObjectsStrings
        {
            public static string DOVehicleBaseFormatCleanVehicleRange => string.Empty;
            public static string DOVehicleBaseFormatEngineSizeCaption => "{0} {1}";
            public static string DOVehicleBaseOdoReadingFormat => "#,##0";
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
        public static string IconOpportProbability0 => string.Empty;
        public static string IconOpportProbability1 => string.Empty;
        public static string IconOpportProbability2 => string.Empty;
        public static string IconOpportProbability3 => string.Empty;
        public static string IconOpportProbability4 => string.Empty;
        public static string IconOpportProbability5 => string.Empty;
        public static string IconOpportStatusLost => string.Empty;
        public static string IconOpportStatusOpen => string.Empty;
        public static string IconOpportStatusWon => string.Empty;
        public static string IconPriorityHigh => string.Empty;
        public static string IconPriorityIgnore => string.Empty;
        public static string IconPriorityLow => string.Empty;
        public static string IconPriorityMedium => string.Empty;
        public static string IconStatusCancelled => string.Empty;
        public static string IconStatusComplete => string.Empty;
        public static string IconStatusPending => string.Empty;
        public static string IconTypeAppointment => string.Empty;
        public static string IconTypeCallback => string.Empty;
        public static string IconTypeFollowup => string.Empty;
        public static string IconTypeMarketing => string.Empty;
        public static string IconTypeMarketingTask => string.Empty;
        public static string IconTypeNote => string.Empty;
        public static string IconTypeReminder => string.Empty;
        public static string IconTypeStep => string.Empty;
        public static string IconTypeToDo => string.Empty;
        public static string Import => string.Empty;
        public static string Invoiced => string.Empty;
        public static string LimeColorOrange => string.Empty;
        public static string LimeColorRed => string.Empty;
        public static string NewExpense => string.Empty;
        public static string NewVehicleOdometerHistory => string.Empty;
        public static string NumberFormatID => string.Empty;
        public static string OdoReadingOdoUnit => string.Empty;
        public static string OpportActivityEnquiry => string.Empty;
        public static string OpportActivityFeedback => string.Empty;
        public static string OpportActivityFinanceApp => string.Empty;
        public static string OpportActivityFinanceCalc => string.Empty;
        public static string OpportActivityFollowUp => string.Empty;
        public static string OpportActivityIncomingEmail => string.Empty;
        public static string OpportActivityIncomingSMS => string.Empty;
        public static string OpportActivityNote => string.Empty;
        public static string OpportActivityOutgoingEmail => string.Empty;
        public static string OpportActivityOutgoingSMS => string.Empty;
        public static string OpportActivityPriceMyTrade => string.Empty;
        public static string OpportActivityQuote => string.Empty;
        public static string OpportActivitySale => string.Empty;
        public static string OpportActivityTestDrive => string.Empty;
        public static string OpportActivityVehicleWanted => string.Empty;
        public static string OpportCaption => string.Empty;
        public static string OpportLastVehicleCaritas => string.Empty;
        public static string Pending => string.Empty;
        public static string PortServices => string.Empty;
        public static string PurchaseFreight => string.Empty;
        public static string PurchaseOther => string.Empty;
        public static string PurchaseTax => string.Empty;
        public static string RecurCaption => string.Empty;
        public static string SpaceDash => string.Empty;
        public static string Standard => string.Empty;
        public static string Submitted => string.Empty;
        public static string Undefined => string.Empty;
        public static string VehicleCommissionHistory => string.Empty;
        public static string VehicleCost => string.Empty;
        public static string VehicleOdometerHistory => string.Empty;

        // Members that the business rules (010) name.
        public static string GetPackageString(params object[] args) => string.Empty;
        public static string SaleFinanceOtherAllowOther1Label => string.Empty;
        public static string ValidationOpportunitySaveFailedCustomer => string.Empty;
        public static string ValidationOpportunitySaveFailedType => string.Empty;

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
