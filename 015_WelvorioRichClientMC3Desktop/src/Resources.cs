namespace Welvorio.RichClient.MC3Desktop
{
	/// <summary>
	/// The desktop's texts that the product wizard and dialog read by name; the resource file that
	/// holds them is not in the source, so they are empty.
	/// </summary>
	internal static partial class Resources
	{
		public const string PART = "";
		public const string EQUIPMENT = "";
		public const string UNIT_EXTRA = "";
		public const string SERVICE = "";
		public const string CAPTION_OK = "";
		public const string CAPTION_CANCEL = "";
		public const string TITLE_EDIT_PRODUCT = "";
		// The message box caption of the dealership list (Administration/Dealership).
		public const string MessageBoxCaptionApplication = "";
		// The sale product qualify form's (Sale/PassengerSaleProductQualify) texts, empty, and its commands, each its own name.
		public const string AddEngineTypeCommand = "AddEngineTypeCommand";
		public const string AddFinancierCommand = "AddFinancierCommand";
		public const string AddInsurerCommand = "AddInsurerCommand";
		public const string AddPostalCityCommand = "AddPostalCityCommand";
		public const string AddPostalCountryCommand = "AddPostalCountryCommand";
		public const string AddVehicleColorCommand = "AddVehicleColorCommand";
		public const string AddVehicleDriveSystemCommand = "AddVehicleDriveSystemCommand";
		public const string AddVehicleFuelTypeCommand = "AddVehicleFuelTypeCommand";
		public const string AddVehicleMakeCommand = "AddVehicleMakeCommand";
		public const string AddVehicleModelCommand = "AddVehicleModelCommand";
		public const string AddVehicleTransmissionCommand = "AddVehicleTransmissionCommand";
		public const string AddVehicleTurboCommand = "AddVehicleTurboCommand";
		public const string AddVehicleVariantCommand = "AddVehicleVariantCommand";
		public const string Cancel = "";
		public const string Caption = "";
		public const string CloseWindow = "";
		public const string ConfirmProceedWithReferral = "";
		public const string DTI_GeneralMessage = "";
		public const string DifferentRegularPaymentAmountBetweenDealAndDTIThresholdMessage = "";
		public const string DiscardChangesQuestion = "";
		public const string Msg_ProductQuoteIsConsentRequired = "";
		public const string MustSelectMake = "";
		public const string MustSelectModel = "";
		public const string NotSpecified = "";
		public const string PSTLobHint = "";
		public const string ProductFinance = "";
		public const string ProductQualifyCaption = "";
		public const string ProductQualifyDialogCaption = "";
		public const string ProductQualifyFormText = "";
		public const string ProductQualifyTopHint = "";
		public const string ProductQuoteInsufficientParameters = "";
		public const string ProductQuoteValidationException = "";
		public const string ProductQuoteValidationExceptionDesc = "";
		public const string ProductVAS = "";
		public const string ProductWarranty = "";
		public const string QualifyPrompt = "";
		public const string Question = "";
		public const string ReferalQustion = "";
		public const string ValidateCommand = "ValidateCommand";
		public const string Warning = "";
	}
}
