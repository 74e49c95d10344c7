/*
 * Holds the product wizard's and dialogs' texts as public literal constants on a partial Resources
 * class in the MC3Desktop namespace. It is a different type from Properties.Resources, whose
 * members are properties, so code must name the right namespace to reach each set. Nothing here is
 * computed.
 */
namespace Welvorio.RichClient.MC3Desktop
{
	/// <summary>
	/// The desktop's texts that the product wizard and dialog read by name; the resource file that
	/// holds them is not in the source, so they hold what their callers show.
	/// </summary>
	internal static partial class Resources
	{
		/// <summary>
		/// These four name the product kinds. Each is its own constant, so changing one text leaves
		/// the others unchanged.
		/// </summary>
		public const string PART = "Part";
		public const string EQUIPMENT = "Equipment";
		public const string UNIT_EXTRA = "Unit extra";
		public const string SERVICE = "Service";
		/// <summary>
		/// CAPTION_CANCEL and Cancel further down hold the same text but are distinct constants, so
		/// editing one does not change the other.
		/// </summary>
		public const string CAPTION_OK = "OK";
		public const string CAPTION_CANCEL = "Cancel";
		public const string TITLE_EDIT_PRODUCT = "Product";
		// The message box caption of the dealership list (Administration/Dealership).
		public const string MessageBoxCaptionApplication = "Application";
		// The sale product qualify form's (Sale/PassengerSaleProductQualify) texts and its commands, each its own name.
		public const string AddEngineTypeCommand = "AddEngineTypeCommand";
		/// <summary>
		/// Each command constant's value equals its own name, so comparing it against a command
		/// name matches by that exact text. Changing a value changes the command name callers use,
		/// while renaming only the constant leaves the text unchanged.
		/// </summary>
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
		/// <summary>
		/// Caption is only a separator with a space on each side: joining "Application", Caption
		/// and "Warning" gives "Application - Warning".
		/// </summary>
		public const string Caption = " - ";
		public const string CloseWindow = "Close";
		public const string ConfirmProceedWithReferral = "Refer the quote to the provider?";
		public const string DTI_GeneralMessage = "Message from the provider";
		/// <summary>
		/// This is a composite format with two amounts. Formatting 1234.5 and 1000 gives "of
		/// 1,234.50" and "of 1,000.00", using the current culture's group and decimal signs. The
		/// 10% is wording only, and no comparison happens here.
		/// </summary>
		public const string DifferentRegularPaymentAmountBetweenDealAndDTIThresholdMessage = "The regular payment of {0:#,##0.00} differs by 10% or more from the deal's monthly repayment of {1:#,##0.00}. Continue?";
		public const string DiscardChangesQuestion = "Discard changes?";
		public const string Msg_ProductQuoteIsConsentRequired = "The customer's consent must be acknowledged before the product is quoted.";
		public const string MustSelectMake = "Select a make first.";
		public const string MustSelectModel = "Select a model first.";
		public const string NotSpecified = "Not specified";
		public const string PSTLobHint = "This product is shown for reference only; it cannot be registered here.";
		public const string ProductFinance = "Finance";
		public const string ProductQualifyCaption = "Qualify product";
		public const string ProductQualifyDialogCaption = "Qualify";
		/// <summary>
		/// Same text as ProductQualifyCaption, but a separate constant.
		/// </summary>
		public const string ProductQualifyFormText = "Qualify product";
		public const string ProductQualifyTopHint = "Enter the details the provider needs to quote this product.";
		public const string ProductQuoteInsufficientParameters = "The product was not quoted. Correct the regular payment and try again.";
		public const string ProductQuoteValidationException = "The vehicle does not meet the provider's requirements";
		public const string ProductQuoteValidationExceptionDesc = "Correct the vehicle's details and try again.";
		public const string ProductVAS = "Value-added product";
		public const string ProductWarranty = "Warranty";
		public const string QualifyPrompt = "Enter the details the provider needs, then click Qualify.";
		public const string Question = "Question";
		public const string ReferalQustion = "Referral needed";
		public const string ValidateCommand = "ValidateCommand";
		public const string Warning = "Warning";
	}
}
