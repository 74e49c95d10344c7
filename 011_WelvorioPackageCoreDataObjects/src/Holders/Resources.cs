/*
 * Public texts for opportunities, tasks, vehicle captions, expenses, and odometer and commission
 * history, plus messages that the business rules look up. Most members are expression-bodied
 * properties that return one literal on each read. Nested static classes group related texts, so
 * callers reach them as Resources.Group.Name. Several values are composite format strings whose
 * {n} slots are meant for string.Format. Several are fragments whose leading or trailing spaces
 * matter when they are joined. The params methods ignore their arguments, apart from
 * GetPackageString, which picks its text from the first one.
 */
namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Holder of the named strings that DOOpportunity.cs, DOOpportunityResult.cs, DOTask.cs, DOVehicleBase.cs, DOVehicleComHis.cs, DOVehicleExp.cs, DOVehicleOdoHis.cs name, each under its working value.
    /// </summary>
    public static class Resources
    {
        /// <summary>
        /// Actual and Estimate each have a suffix form that starts with a space and adds brackets,
        /// so appending ActualSuffix to "Price" gives "Price (actual)".
        /// </summary>
        public static string Actual => "Actual";
        public static string ActualSuffix => " (actual)";
        public static string AfterSale => "After sale";
        public static string AfterSaleExpense => "After sale expense";
        public static string AgentFee => "Agent fee";
        /// <summary>
        /// CaptionExisting takes two slots and CaptionNew takes one: ("Expense", 12) gives
        /// "Expense: 12", and "expense" gives "New expense".
        /// </summary>
        public static string CaptionExisting => "{0}: {1}";
        public static string CaptionNew => "New {0}";
        /// <summary>
        /// A lone "s" with no space, so it can be appended straight after a noun.
        /// </summary>
        public static string CharS => "s";
        /// <summary>
        /// A comma followed by a space, so joined columns read "A, B" rather than "A,B".
        /// </summary>
        public static string ColumnDelimiter => ", ";
        /// <summary>
        /// A plain phrase with no slots.
        /// </summary>
        public static string CustomEntry => "Custom entry";
        /// <summary>
        /// One slot: 1042 gives "Opportunity #1042".
        /// </summary>
        public static string CustomerCaption => "Opportunity #{0}";
        public static string DeliveryFreight => "Delivery freight";
        public static string DeliveryOther => "Delivery other";
        public static string Estimate => "Estimate";
        public static string EstimateSuffix => " (estimate)";
        public static string Expense => "Expense";
        /// <summary>
        /// Fragments and formats for vehicle captions and for the clean vehicle fee or rebate text.
        /// Many pieces start or end with a space, so words stay apart when the pieces are joined
        /// end to end. A piece edited without keeping its spacing runs words together. Several
        /// values repeat others exactly: two are "RANGE", three are "#,##0", two are " (no price
        /// shown)" and two are " to $". Editing one of them leaves its twins unchanged.
        /// </summary>
        public static class ExtDataObjectsStrings
        {
            public static string DOVehicleBaseFormatCleanVehicleRange => "RANGE";
            public static string DOVehicleBaseFormatEngineSizeCaption => "{0} {1}";
            /// <summary>
            /// A custom numeric format that groups thousands, shows no decimals and rounds:
            /// 123456.7 prints "123,457" under en-US.
            /// </summary>
            public static string DOVehicleBaseOdoReadingFormat => "#,##0";
            public static string DOVehicleBaseRange => "RANGE";
            public static string DOVehicleBaseVINChassisCodeDots => "...";
            public static string DOVehicleBaseVehicleStatusInactiveCaption => "Inactive";
            /// <summary>
            /// Ends in "$" with no amount, so a formatted figure appended directly follows the
            /// sign, as in "...fee of $1,500".
            /// </summary>
            public static string DOVehicleCaption => "Includes clean vehicle fee of $";
            public static string DOVehicleCaptionCaptionNotDisplayed => " (no price shown)";
            public static string DOVehicleCaptionCaptionTEMPLATECleanVehicleFeeInclusiveLI => "Plus ";
            public static string DOVehicleCaptionCaptionTEMPLATECleanVehicleFeeInclusiveTD => "clean vehicle fee of $";
            public static string DOVehicleCaptionCaptionTEMPLATECleanVehicleFeeInclusiveTplLI => " (no price shown)";
            /// <summary>
            /// Ends with a space, so a word appended directly stays separate; DOVehicleCaptionText
            /// below has the same shape.
            /// </summary>
            public static string DOVehicleCaptionCleanText => "variable ";
            public static string DOVehicleCaptionNotInclusive => "Includes ";
            public static string DOVehicleCaptionRebateIncludes => "clean vehicle rebate of $";
            public static string DOVehicleCaptionSkipped => "No clean vehicle fee";
            public static string DOVehicleCaptionText => "possible ";
            /// <summary>
            /// Starts with a space and ends with "$": "1,000" + this + "2,000" gives "1,000 to
            /// $2,000".
            /// </summary>
            public static string DOVehicleCaptionTextTo => " to $";
            public static string DOVehicleNFormat => "#,##0";
            public static string DOVehicleShortClean => "Clean vehicle ";
            public static string DOVehicleShortCostSpace => "cost ";
            public static string DOVehicleShortCreditSpace => "credit ";
            public static string DOVehicleShortNFormat => "#,##0";
            public static string DOVehicleTo => " to $";
            public static string LBLDOVehicleBuildCleanVehicleProductCaptionResult => "Clean vehicle";
            public static string LBLDOVehicleCaptionNew => "New vehicle";
            /// <summary>
            /// One slot for the stock number: "A123" gives "Stock No A123".
            /// </summary>
            public static string LBLDOVehicleCaptionNonNewStockNo => "Stock No {0}";
            public static string LBLDOVehicleCleanVehicleFeeIndicatorCleanVehicleFeeIndicator => "Incl. clean vehicle fee";
            /// <summary>
            /// A single space, not an empty string.
            /// </summary>
            public static string LBLDOVehicleCleanVehicleProductCaptionExportBlank => " ";
            public static string LBLDOVehicleCleanVehicleProductCaptionExportCostTo => "a cost to the buyer of";
            public static string LBLDOVehicleCleanVehicleProductCaptionExportCreditOf => "a credit to the buyer of";
            /// <summary>
            /// Two fixed decimals with grouping: 1500 prints "1,500.00" and 0.5 prints "0.50" under
            /// en-US.
            /// </summary>
            public static string LBLDOVehicleCleanVehicleProductCaptionExportCurrencyFormat => "#,##0.00";
            public static string LBLDOVehicleCleanVehicleProductCaptionExportFrom => "from ";
            /// <summary>
            /// A complete phrase with no slot and no trailing space, unlike the "from " and " "
            /// pieces around it.
            /// </summary>
            public static string LBLDOVehicleCleanVehicleProductCaptionExportNoFeeOrRebate => "No clean vehicle fee or rebate";
            /// <summary>
            /// Both tax notes end in "; ", so a following clause can be appended directly.
            /// </summary>
            public static string LBLDOVehicleCleanVehicleProductCaptionExportRangeInclTax => "range incl. tax; ";
            public static string LBLDOVehicleCleanVehicleProductCaptionExportVariesInclTax => "varies with price, incl. tax; ";
            public static string LBLDOVehicleFee => "Clean vehicle fee. ";
            public static string LBLDOVehicleFeeInclusive => "Included in price: ";
            public static string LBLDOVehicleFeeNotInclusive => "Not included in price: ";
            public static string LBLDOVehicleFormCaptionMissingStockNumber => "No stock number";
            /// <summary>
            /// Starts with a space before the bracket, so it appends to a caption: "Sold" gives "
            /// (Sold)".
            /// </summary>
            public static string LBLDOVehicleFormatStatusSup => " ({0})";
            public static string LBLDOVehicleFormatStringCleanVehicleFee => "Clean vehicle fee";
            public static string LBLDOVehicleFormatStringCleanVehicleFeeHasCleanVehicleFeeRange => " range";
            /// <summary>
            /// Leaves a bracket open; the CloseBracket value on the next line is a lone ")".
            /// </summary>
            public static string LBLDOVehicleFormatStringCleanVehicleFeeHasCleanVehicleFeeRangeAdjustmentBasedOnActualPrice => " rebate (adjusted to the actual price: ";
            public static string LBLDOVehicleFormatStringCleanVehicleFeeHasCleanVehicleFeeRangeCloseBracket => ")";
            public static string LBLDOVehicleFormatStringCleanVehicleFeeHasCleanVehicleFeeRangeOR => " amount";
            public static string LBLDOVehicleFormatStringCleanVehicleFeeHasCleanVehicleFeeRebatePossible => "Clean vehicle fee or rebate";
            public static string LBLDOVehicleFormatStringCleanVehicleRebate => "rebate";
            public static string LBLDOVehicleFormatStringCleanVehicleRebateHasCleanVehicleFeeRebatePossible => "possible rebate";
            public static string LBLDOVehicleFormatStringCleanVehicleRebateHasCleanVehicleRebageRange => " of $";
            public static string LBLDOVehicleOnRoadCostsIndicatorOnRoadCostsIndicator => "+ ORC";
            /// <summary>
            /// The two suffixes differ only in "added to" versus "included in", and both start with
            /// a space.
            /// </summary>
            public static string LBLDOVehicleSuffixSuffix => " (added to the sale price)";
            public static string LBLDOVehicleSuffixSuffixSingle => " (included in the sale price)";
            /// <summary>
            /// Ends with ": ", so an amount appended directly reads as label then value.
            /// </summary>
            public static string LBLDOVeicleRebate => "Clean vehicle rebate: ";
        }
        /// <summary>
        /// Six probability icon keys, one for each level from 0 to 5; the digit in each member name
        /// matches the digit in its key.
        /// </summary>
        public static string IconOpportProbability0 => "IconStar0";
        public static string IconOpportProbability1 => "IconStar1";
        public static string IconOpportProbability2 => "IconStar2";
        public static string IconOpportProbability3 => "IconStar3";
        public static string IconOpportProbability4 => "IconStar4";
        public static string IconOpportProbability5 => "IconStar5";
        /// <summary>
        /// Status icon keys, one each for lost, open and won.
        /// </summary>
        public static string IconOpportStatusLost => "IconOpportLost";
        public static string IconOpportStatusOpen => "IconOpportOpen";
        public static string IconOpportStatusWon => "IconOpportWon";
        public static string IconPriorityHigh => "IconTaskUrgent";
        public static string IconPriorityIgnore => "IconTaskLow";
        public static string IconPriorityLow => "IconTaskMedium";
        public static string IconPriorityMedium => "IconTaskHigh";
        public static string IconStatusCancelled => "IconTaskCancelled";
        public static string IconStatusComplete => "IconTaskCompleted";
        public static string IconStatusPending => "IconTaskPending";
        public static string IconTypeAppointment => "IconTaskExport";
        public static string IconTypeCallback => "IconTaskPrinter";
        public static string IconTypeFollowup => "IconTaskGeneral";
        public static string IconTypeMarketing => "IconTaskMarketing";
        public static string IconTypeMarketingTask => "IconTaskMarketingError";
        public static string IconTypeNote => "IconTaskTelvaRex";
        public static string IconTypeReminder => "IconTaskSyncWorkshop";
        public static string IconTypeStep => "IconTaskScript";
        public static string IconTypeToDo => "IconTaskEmail";
        public static string Import => "Import";
        public static string Invoiced => "Invoiced";
        /// <summary>
        /// Colour names as plain words.
        /// </summary>
        public static string LimeColorOrange => "Orange";
        public static string LimeColorRed => "Red";
        public static string NewExpense => "New expense";
        /// <summary>
        /// NewVehicleOdometerHistory and VehicleOdometerHistory differ only by the leading "New ",
        /// whereas VehicleCommissionHistory has no "New" form here.
        /// </summary>
        public static string NewVehicleOdometerHistory => "New vehicle odometer history";
        /// <summary>
        /// Same grouped, no-decimal format as the ExtDataObjectsStrings ones: 12345 prints
        /// "12,345".
        /// </summary>
        public static string NumberFormatID => "#,##0";
        /// <summary>
        /// Reading first and unit second: (120000, "Kms") gives "120000 Kms"; grouping appears only
        /// if the reading is formatted before it is passed in.
        /// </summary>
        public static string OdoReadingOdoUnit => "{0} {1}";
        /// <summary>
        /// Activity type display names; WMLanguage.Current holds the same fifteen texts as separate
        /// literals.
        /// </summary>
        public static string OpportActivityEnquiry => "Enquiry";
        public static string OpportActivityFeedback => "Feedback";
        public static string OpportActivityFinanceApp => "Finance Application";
        public static string OpportActivityFinanceCalc => "Finance Calculator";
        public static string OpportActivityFollowUp => "Follow Up";
        public static string OpportActivityIncomingEmail => "Incoming Email";
        public static string OpportActivityIncomingSMS => "Incoming SMS";
        public static string OpportActivityNote => "Note";
        public static string OpportActivityOutgoingEmail => "Outgoing Email";
        public static string OpportActivityOutgoingSMS => "Outgoing SMS";
        public static string OpportActivityPriceMyTrade => "Price My Trade";
        public static string OpportActivityQuote => "Quote";
        public static string OpportActivitySale => "Sale";
        public static string OpportActivityTestDrive => "Test Drive";
        public static string OpportActivityVehicleWanted => "Vehicle Wanted";
        public static string OpportCaption => "New opportunity";
        /// <summary>
        /// Two slots joined by a spaced dash: ("A", "B") gives "A - B".
        /// </summary>
        public static string OpportLastVehicleCaritas => "{0} - {1}";
        /// <summary>
        /// Single status words with no slots.
        /// </summary>
        public static string Pending => "Pending";
        public static string PortServices => "Port services";
        public static string PurchaseFreight => "Purchase freight";
        public static string PurchaseOther => "Purchase other";
        public static string PurchaseTax => "Purchase tax";
        /// <summary>
        /// Three slots with no space between the second and third, so a plural ending sits right
        /// after the noun: (2, "day", "s") gives "Every 2 days", and (1, "day", "") gives "Every 1
        /// day".
        /// </summary>
        public static string RecurCaption => "Every {0} {1}{2}";
        /// <summary>
        /// A dash with a space on each side, unlike the bare Dash in Strings.
        /// </summary>
        public static string SpaceDash => " - ";
        public static string Standard => "Standard";
        public static string Submitted => "Submitted";
        public static string Undefined => "Undefined";
        public static string VehicleCommissionHistory => "Vehicle commission history";
        public static string VehicleCost => "Vehicle cost";
        public static string VehicleOdometerHistory => "Vehicle odometer history";

        // Members that the business rules (010) name.
        // GetPackageString: the trade rules' messages ({0} of ErrorCreateTradein2 the sale number)
        // and the clean vehicle fee product's reference, by the key they pass; any other key is empty.
        public static string GetPackageString(params object[] args) => (args.Length > 0 ? args[0] as string : null) switch
        {
            "TradeModule.Error.ErrorCreateSaleVehicle" => "The sale vehicle could not be created: the vehicle is already sold.",
            "TradeModule.Error.ErrorCreateTradein" => "The trade-in could not be created: an imported vehicle cannot be traded in.",
            "TradeModule.Error.ErrorCreateTradein2" => "The trade-in could not be created: the vehicle is already traded in on sale {0}.",
            "TradeModule.Product.VehicleCleanFee.Reference" => "Clean vehicle fee",
            _ => string.Empty
        };
        public static string SaleFinanceOtherAllowOther1Label => "Other";
        /// <summary>
        /// Both save-failure messages are complete sentences with no format slots, so they are
        /// shown as they stand.
        /// </summary>
        public static string ValidationOpportunitySaveFailedCustomer => "The opportunity could not be saved: it has no customer.";
        public static string ValidationOpportunitySaveFailedType => "The opportunity could not be saved: this type of record does not make an opportunity.";

        public static class Companies
        {
            public static string BrinoTraAddress => string.Empty;
        }

        public static class Exceptions
        {
            public static string MSG_EXCEPTION_ASSEMBLY_IS_MISSING_TYPE_FORMAT => "The assembly is missing the type {0}.";
            public static string MSG_EXCEPTION_CUSTOM_RULE_INVALID_COMMENT_FORMAT => "The custom rule is not valid (line {0}, error {1}): {2}";
            public static string MSG_EXCEPTION_CUSTOM_SCRIPT_REFERENCE_INVALID_FORMAT => "The custom script reference is not valid: {0}";
        }

        public static class Global
        {
            public static string ElbelioBaseUrl => string.Empty;
            public static string ElbelioViewReportUrl => string.Empty;
        }

        /// <summary>
        /// AgainstNo and VehicleStockNoNameFormat begin with a space, so they append straight onto
        /// existing text: 57 gives " Stock No 57" after a name.
        /// </summary>
        public static class Opportunity
        {
            public static string AgainstNo => " against ";
            public static string UnknownStatusMessage => "The opportunity status is not known.";
            public static string VehicleStockNoNameFormat => " Stock No {0}";
        }

        /// <summary>
        /// Two slots, who first and what second: ("The buyer", "a sedan") gives "The buyer still
        /// interested in a sedan".
        /// </summary>
        public static class OpportunityActivity
        {
            public static string VehiclesStillInterestedInFormat => "{0} still interested in {1}";
        }

        /// <summary>
        /// Methods that take params arguments, ignore them and return a fixed text.
        /// GetTxtPlateExistingCheckFormat returns its "{0}: {1}" template unformatted, so the slots
        /// stay literal unless the result is passed to string.Format.
        /// </summary>
        public static class ResourcesDealerzone
        {
            public static string GetMsgBdmInvalidPlateOrVin(params object[] args) => "The plate or VIN is not valid.";
            public static string GetTxtBackgroundCheckDescription(params object[] args) => "Background check";
            public static string GetTxtBasicVehicleCheckDescription(params object[] args) => "Basic vehicle check";
            public static string GetTxtFullVehicleCheckDescription(params object[] args) => "Full vehicle check";
            public static string GetTxtPlateExistingCheckFormat(params object[] args) => "{0}: {1}";
            public static string GetTxtTraderMR13CCheckDescription(params object[] args) => "Trader MR13C check";
        }

        /// <summary>
        /// GetKms returns "Kms" whatever arguments it gets, including none.
        /// </summary>
        public static class ResourcesGeneral
        {
            public static string GetKms(params object[] args) => "Kms";
        }

        /// <summary>
        /// Every method here returns an empty string for any arguments, and none of them reads its
        /// arguments.
        /// </summary>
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
