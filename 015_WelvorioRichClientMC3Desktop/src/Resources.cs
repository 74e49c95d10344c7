namespace Welvorio.RichClient.MC3Desktop
{
	/// <summary>
	/// The desktop's texts that the product wizard and dialog read by name; the resource file that
	/// holds them is not in the source, so they hold what their names say.
	/// </summary>
	internal static partial class Resources
	{
		public const string PART = "Part";
		public const string EQUIPMENT = "Equipment";
		public const string UNIT_EXTRA = "Unit extra";
		public const string SERVICE = "Service";
		public const string CAPTION_OK = "OK";
		public const string CAPTION_CANCEL = "Cancel";
		public const string TITLE_EDIT_PRODUCT = "Title edit product";
		// The message box caption of the dealership list (Administration/Dealership).
		public const string MessageBoxCaptionApplication = "Application";
		// The sale product qualify form's (Sale/PassengerSaleProductQualify) texts and its commands, each its own name.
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
		public const string Cancel = "Cancel";
		public const string Caption = " - ";
		public const string CloseWindow = "Close window";
		public const string ConfirmProceedWithReferral = "Confirm proceed with referral";
		public const string DTI_GeneralMessage = "DTI general message";
		public const string DifferentRegularPaymentAmountBetweenDealAndDTIThresholdMessage = "Different regular payment amount between deal and DTI threshold: {0}, {1}";
		public const string DiscardChangesQuestion = "Discard changes?";
		public const string Msg_ProductQuoteIsConsentRequired = "Product quote is consent required";
		public const string MustSelectMake = "Must select make";
		public const string MustSelectModel = "Must select model";
		public const string NotSpecified = "Not specified";
		public const string PSTLobHint = "PST lob hint";
		public const string ProductFinance = "Product finance";
		public const string ProductQualifyCaption = "Product qualify";
		public const string ProductQualifyDialogCaption = "Product qualify dialog";
		public const string ProductQualifyFormText = "Product qualify form";
		public const string ProductQualifyTopHint = "Product qualify top hint";
		public const string ProductQuoteInsufficientParameters = "Product quote insufficient parameters";
		public const string ProductQuoteValidationException = "Product quote validation exception";
		public const string ProductQuoteValidationExceptionDesc = "Product quote validation exception desc";
		public const string ProductVAS = "Product VAS";
		public const string ProductWarranty = "Product warranty";
		public const string QualifyPrompt = "Qualify prompt";
		public const string Question = "Question";
		public const string ReferalQustion = "Referal question";
		public const string ValidateCommand = "ValidateCommand";
		public const string Warning = "Warning";
	}
}
