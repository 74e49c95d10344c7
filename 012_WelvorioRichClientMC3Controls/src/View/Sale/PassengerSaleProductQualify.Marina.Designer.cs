namespace Welvorio.RichClient.MC3Controls.View.Sale {
  public partial class PassengerSaleProductQualify {
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      this.scrollPanel = new System.Windows.Forms.Panel();
      this.messageGroup = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
      this.messageLayout = new System.Windows.Forms.Panel();
      this.messageTotalsLayout = new System.Windows.Forms.Panel();
      this.messageTotalValueLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
      this.messageTotalCaptionLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
      this.qualifyCrewAgeLayout = new System.Windows.Forms.Panel();
      this.qualifyCrewAgeOptions = new System.Windows.Forms.Panel();
      this.qualifyCrewAgeYes = new Welvorio.RichClient.MC3Controls.View.Base.AppRadioButton();
      this.qualifyCrewAgeNo = new Welvorio.RichClient.MC3Controls.View.Base.AppRadioButton();
      this.qualifyCrewAgeLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
      this.qualifyVesselAgeLayout = new System.Windows.Forms.Panel();
      this.qualifyVesselAgeOptions = new System.Windows.Forms.Panel();
      this.qualifyVesselAgeYes = new Welvorio.RichClient.MC3Controls.View.Base.AppRadioButton();
      this.qualifyVesselAgeNo = new Welvorio.RichClient.MC3Controls.View.Base.AppRadioButton();
      this.qualifyVesselAgeLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
      this.qualifyGrossTonnageLayout = new System.Windows.Forms.Panel();
      this.qualifyGrossTonnageOptions = new System.Windows.Forms.Panel();
      this.qualifyGrossTonnageYes = new Welvorio.RichClient.MC3Controls.View.Base.AppRadioButton();
      this.qualifyGrossTonnageNo = new Welvorio.RichClient.MC3Controls.View.Base.AppRadioButton();
      this.qualifyGrossTonnageLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
      this.qualifyOutsideHarborLayout = new System.Windows.Forms.Panel();
      this.qualifyOutsideHarborOptions = new System.Windows.Forms.Panel();
      this.qualifyOutsideHarborYes = new Welvorio.RichClient.MC3Controls.View.Base.AppRadioButton();
      this.qualifyOutsideHarborNo = new Welvorio.RichClient.MC3Controls.View.Base.AppRadioButton();
      this.qualifyOutsideHarborLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
      this.qualifyMaxDraftLayout = new System.Windows.Forms.Panel();
      this.qualifyMaxDraftOptions = new System.Windows.Forms.Panel();
      this.qualifyMaxDraftYes = new Welvorio.RichClient.MC3Controls.View.Base.AppRadioButton();
      this.qualifyMaxDraftNo = new Welvorio.RichClient.MC3Controls.View.Base.AppRadioButton();
      this.qualifyMaxDraftLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
      this.inPortGroup = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
      this.inPortLayout = new System.Windows.Forms.Panel();
      this.ipLengthOfStayDiscountExcludeMethodLayout = new System.Windows.Forms.Panel();
      this.ipLengthOfStayDiscountExcludeMethod = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBoxMulti();
      this.ipMaxCrewAllowedLayout = new System.Windows.Forms.Panel();
      this.ipMaxCrewAllowed = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBoxMulti();
      this.ipUnitTypesLayout = new System.Windows.Forms.Panel();
      this.ipUnitTypes = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBoxMulti();
      this.ipVehicleClassificationAssignedLayout = new System.Windows.Forms.Panel();
      this.ipVehicleClassificationAssigned = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBoxMulti();
      this.ipVehicleClassificationValidLayout = new System.Windows.Forms.Panel();
      this.ipVehicleClassificationValid = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBoxMulti();
      this.ipVehicleWidthTypeLayout = new System.Windows.Forms.Panel();
      this.ipVehicleWidthType = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBoxMulti();
      this.ipTitleLayout = new System.Windows.Forms.Panel();
      this.ipTitle = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
      this.driversGroup = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
      this.driversLayout = new System.Windows.Forms.Panel();
      this.driver5Layout = new System.Windows.Forms.Panel();
      this.driver5 = new PassengerSaleProductQualifyDriver();
      this.driver4Layout = new System.Windows.Forms.Panel();
      this.driver4 = new PassengerSaleProductQualifyDriver();
      this.driver3Layout = new System.Windows.Forms.Panel();
      this.driver3 = new PassengerSaleProductQualifyDriver();
      this.driver2Layout = new System.Windows.Forms.Panel();
      this.driver2 = new PassengerSaleProductQualifyDriver();
      this.driver1Layout = new System.Windows.Forms.Panel();
      this.driver1 = new PassengerSaleProductQualifyDriver();
      this.driversButtonsLayout = new System.Windows.Forms.Panel();
      this.addDriverButton = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
      this.offTimeResetGroup = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
      this.offTimeResetLayout = new System.Windows.Forms.Panel();
      this.secondConditionLayout = new System.Windows.Forms.Panel();
      this.secondCondition = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
      this.secondConditionGracePeriod = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
      this.secondConditionOnTimeHours = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
      this.secondConditionOffTimeHours = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
      this.offTimeResetRangeLayout = new System.Windows.Forms.Panel();
      this.offTimeResetMinimum = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
      this.offTimeResetMaximum = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
      this.firstConditionHoursLayout = new System.Windows.Forms.Panel();
      this.firstConditionOnTimeHours = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
      this.firstConditionGracePeriod = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
      this.firstConditionLayout = new System.Windows.Forms.Panel();
      this.firstCondition = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
      this.offTimeResetUnitLayout = new System.Windows.Forms.Panel();
      this.offTimeResetLocation = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
      this.offTimeResetUnitOfMeasure = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
      this.offTimeResetTypeLayout = new System.Windows.Forms.Panel();
      this.offTimeResetType = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
      this.offTimeResetHoursLayout = new System.Windows.Forms.Panel();
      this.offTimeResetHours = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
      this.voucherGroup = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
      this.voucherLayout = new System.Windows.Forms.Panel();
      this.accpacCsSalesAccountLayout = new System.Windows.Forms.Panel();
      this.accpacCsSalesAccount = new Welvorio.RichClient.MC3Controls.View.Base.AppCurrencyTaxBox();
      this.voucherLengthOfStayLayout = new System.Windows.Forms.Panel();
      this.voucherLengthOfStayMax = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
      this.voucherLengthOfStayOptions = new System.Windows.Forms.Panel();
      this.voucherLengthOfStayYes = new Welvorio.RichClient.MC3Controls.View.Base.AppRadioButton();
      this.voucherLengthOfStaySetMax = new Welvorio.RichClient.MC3Controls.View.Base.AppRadioButton();
      this.voucherLengthOfStayNo = new Welvorio.RichClient.MC3Controls.View.Base.AppRadioButton();
      this.voucherLengthOfStayLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
      this.rentalRateTypeLayout = new System.Windows.Forms.Panel();
      this.rentalRateType = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
      this.effectiveDate2Layout = new System.Windows.Forms.Panel();
      this.effectiveDate2 = new Welvorio.RichClient.MC3Controls.View.Base.AppDateTimeBox();
      this.rateExpirationLayout = new System.Windows.Forms.Panel();
      this.rateExpiration = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
      this.voucherLookupModeLayout = new System.Windows.Forms.Panel();
      this.voucherLookupMode = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
      this.effectiveDate1Layout = new System.Windows.Forms.Panel();
      this.effectiveDate1 = new Welvorio.RichClient.MC3Controls.View.Base.AppDateTimeBox();
      this.expireTimeLayout = new System.Windows.Forms.Panel();
      this.expireTimeButton = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
      this.expireTimeLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
      this.expireTime = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
      this.outsideHarborRangeLayout = new System.Windows.Forms.Panel();
      this.outsideHarborRangeTo = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
      this.outsideHarborRangeUnit = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
      this.outsideHarborRangeFrom = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
      this.outsideHarborRangeLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
      this.distanceFromLayout = new System.Windows.Forms.Panel();
      this.distanceFrom = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
      this.staticHoursLayout = new System.Windows.Forms.Panel();
      this.staticHoursAddButton = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
      this.staticHours = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
      this.staticWindowLayout = new System.Windows.Forms.Panel();
      this.staticWindowAddButton = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
      this.staticWindow = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
      this.saleValidGroup = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
      this.saleValidLayout = new System.Windows.Forms.Panel();
      this.keyCardActivationLayout = new System.Windows.Forms.Panel();
      this.keyCardActivationMax = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
      this.keyCardActivationOptions = new System.Windows.Forms.Panel();
      this.keyCardActivationYes = new Welvorio.RichClient.MC3Controls.View.Base.AppRadioButton();
      this.keyCardActivationSetMax = new Welvorio.RichClient.MC3Controls.View.Base.AppRadioButton();
      this.keyCardActivationNo = new Welvorio.RichClient.MC3Controls.View.Base.AppRadioButton();
      this.keyCardActivationLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
      this.quantityIncludeLayout = new System.Windows.Forms.Panel();
      this.quantityInclude = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
      this.productTypesLayout = new System.Windows.Forms.Panel();
      this.productTypes = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
      this.vehicleOverLengthLayout = new System.Windows.Forms.Panel();
      this.vehicleOverLength = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
      this.unitTypeRequiredLayout = new System.Windows.Forms.Panel();
      this.unitTypeRequired = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
      this.taxClassificationContainer = new System.Windows.Forms.Panel();
      this.taxClassificationLayout = new System.Windows.Forms.Panel();
      this.taxClassification = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
      this.exemptionsLayout = new System.Windows.Forms.Panel();
      this.exemptionsTitle = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
      this.exemptionsNotes = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
      this.exemptionsOptions = new System.Windows.Forms.Panel();
      this.exemptionsYes = new Welvorio.RichClient.MC3Controls.View.Base.AppRadioButton();
      this.exemptionsSetMax = new Welvorio.RichClient.MC3Controls.View.Base.AppRadioButton();
      this.exemptionsNo = new Welvorio.RichClient.MC3Controls.View.Base.AppRadioButton();
      this.exemptionsLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
      this.csSalesAccountLayout = new System.Windows.Forms.Panel();
      this.csSalesAccount = new Welvorio.RichClient.MC3Controls.View.Base.AppCurrencyTaxBox();
      this.productCodeLayout = new System.Windows.Forms.Panel();
      this.productCode = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
      this.minimumStayGuaranteeLayout = new System.Windows.Forms.Panel();
      this.minimumStayGuarantee = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
      this.vehicleChecksLayout = new System.Windows.Forms.Panel();
      this.vehicleCheck5Description = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
      this.vehicleCheck3Description = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
      this.vehicleCheck1Description = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
      this.vehicleCheck6Description = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
      this.vehicleCheck4Description = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
      this.vehicleCheck2Description = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
      this.vehicleCheck6Options = new System.Windows.Forms.Panel();
      this.vehicleCheck6Yes = new Welvorio.RichClient.MC3Controls.View.Base.AppRadioButton();
      this.vehicleCheck6SetMax = new Welvorio.RichClient.MC3Controls.View.Base.AppRadioButton();
      this.vehicleCheck6No = new Welvorio.RichClient.MC3Controls.View.Base.AppRadioButton();
      this.vehicleCheck4Options = new System.Windows.Forms.Panel();
      this.vehicleCheck4Yes = new Welvorio.RichClient.MC3Controls.View.Base.AppRadioButton();
      this.vehicleCheck4SetMax = new Welvorio.RichClient.MC3Controls.View.Base.AppRadioButton();
      this.vehicleCheck4No = new Welvorio.RichClient.MC3Controls.View.Base.AppRadioButton();
      this.vehicleCheck6Label = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
      this.vehicleCheck4Label = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
      this.vehicleCheck5Options = new System.Windows.Forms.Panel();
      this.vehicleCheck5Yes = new Welvorio.RichClient.MC3Controls.View.Base.AppRadioButton();
      this.vehicleCheck5SetMax = new Welvorio.RichClient.MC3Controls.View.Base.AppRadioButton();
      this.vehicleCheck5No = new Welvorio.RichClient.MC3Controls.View.Base.AppRadioButton();
      this.vehicleCheck5Label = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
      this.vehicleCheck3Options = new System.Windows.Forms.Panel();
      this.vehicleCheck3Yes = new Welvorio.RichClient.MC3Controls.View.Base.AppRadioButton();
      this.vehicleCheck3SetMax = new Welvorio.RichClient.MC3Controls.View.Base.AppRadioButton();
      this.vehicleCheck3No = new Welvorio.RichClient.MC3Controls.View.Base.AppRadioButton();
      this.vehicleCheck3Label = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
      this.vehicleCheck2Options = new System.Windows.Forms.Panel();
      this.vehicleCheck2Yes = new Welvorio.RichClient.MC3Controls.View.Base.AppRadioButton();
      this.vehicleCheck2SetMax = new Welvorio.RichClient.MC3Controls.View.Base.AppRadioButton();
      this.vehicleCheck2No = new Welvorio.RichClient.MC3Controls.View.Base.AppRadioButton();
      this.vehicleCheck2Label = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
      this.vehicleCheck1Options = new System.Windows.Forms.Panel();
      this.vehicleCheck1Yes = new Welvorio.RichClient.MC3Controls.View.Base.AppRadioButton();
      this.vehicleCheck1SetMax = new Welvorio.RichClient.MC3Controls.View.Base.AppRadioButton();
      this.vehicleCheck1No = new Welvorio.RichClient.MC3Controls.View.Base.AppRadioButton();
      this.vehicleCheck1Label = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
      this.maxStackableLayout = new System.Windows.Forms.Panel();
      this.maxStackableOptions = new System.Windows.Forms.Panel();
      this.maxStackableYes = new Welvorio.RichClient.MC3Controls.View.Base.AppRadioButton();
      this.maxStackableSetMax = new Welvorio.RichClient.MC3Controls.View.Base.AppRadioButton();
      this.maxStackableNo = new Welvorio.RichClient.MC3Controls.View.Base.AppRadioButton();
      this.maxStackableLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
      this.vesselMakeLayout = new System.Windows.Forms.Panel();
      this.vesselBuilder = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
      this.vesselModel = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
      this.maxHeightLayout = new System.Windows.Forms.Panel();
      this.maxHeightUnit = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
      this.maxHeight = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
      this.rentalRateMethodLayout = new System.Windows.Forms.Panel();
      this.rentalRateMethod = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
      this.stackHeightLayout = new System.Windows.Forms.Panel();
      this.stackHeight = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
      this.loadingLayout = new System.Windows.Forms.Panel();
      this.loading = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
      this.statusReeferLayout = new System.Windows.Forms.Panel();
      this.statusReefer = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
      this.netWeightActualLayout = new System.Windows.Forms.Panel();
      this.netWeightActual = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
      this.netWeightShorthandLayout = new System.Windows.Forms.Panel();
      this.netWeightShorthand = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
      this.maxDraftLayout = new System.Windows.Forms.Panel();
      this.maxDraft = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
      this.maxDraftUnit = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
      this.driverGroupLayout = new System.Windows.Forms.Panel();
      this.driverGroup = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
      this.registrationNumberLayout = new System.Windows.Forms.Panel();
      this.registrationNumber = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
      this.vesselCodeLayout = new System.Windows.Forms.Panel();
      this.vesselCode = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
      this.passengerMinimumLayout = new System.Windows.Forms.Panel();
      this.passengerMinimum = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
      this.vesselSetupLayout = new System.Windows.Forms.Panel();
      this.driverEntryLiftButton = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
      this.fuelCargoSize = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
      this.cargoSize = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
      this.vesselSetup = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
      this.qualifyForGroup = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
      this.qualifyForLayout = new System.Windows.Forms.Panel();
      this.qualifyForNotesLayout = new System.Windows.Forms.Panel();
      this.qualifyForNotes = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
      this.showPubliclyLayout = new System.Windows.Forms.Panel();
      this.showPubliclyOptions = new System.Windows.Forms.Panel();
      this.showPubliclyYes = new Welvorio.RichClient.MC3Controls.View.Base.AppRadioButton();
      this.showPubliclyNo = new Welvorio.RichClient.MC3Controls.View.Base.AppRadioButton();
      this.showPubliclyLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
      this.productInfoGroup = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
      this.productInfoLayout = new System.Windows.Forms.Panel();
      this.dailyDiscountLayout = new System.Windows.Forms.Panel();
      this.dailyDiscount = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
      this.lengthOfStayDiscountLayout = new System.Windows.Forms.Panel();
      this.lengthOfStayDiscount = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
      this.productTimeResetLayout = new System.Windows.Forms.Panel();
      this.productSecondCondition = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
      this.lengthOfStayDiscountExcludeTime = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
      this.productGracePeriod = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
      this.productOnTimeHours = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
      this.productOffTimeHours = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
      this.productTimeResetUnits = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
      this.messageScreenDescriptionLayout = new System.Windows.Forms.Panel();
      this.messageScreenDescription = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
      this.effectiveDatePanel = new Welvorio.RichClient.MC3Controls.View.Base.AppPanel();
      this.effectiveDate = new Welvorio.RichClient.MC3Controls.View.Base.AppDateTimeBox();
      this.productMinimumLayout = new System.Windows.Forms.Panel();
      this.productMinimum = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
      this.productMaximumLayout = new System.Windows.Forms.Panel();
      this.productMaximum = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
      this.tripStartDefinitionLayout = new System.Windows.Forms.Panel();
      this.tripStartDefinition = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
      this.rateDescriptionLayout = new System.Windows.Forms.Panel();
      this.rateDescription = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
      this.rateEffectivePanel = new Welvorio.RichClient.MC3Controls.View.Base.AppPanel();
      this.rateEffective = new Welvorio.RichClient.MC3Controls.View.Base.AppDateTimeBox();
      this.accountCodeLayout = new System.Windows.Forms.Panel();
      this.accountCode = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
      this.rateCodeLayout = new System.Windows.Forms.Panel();
      this.rateCode = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
      this.rateMethodLayout = new System.Windows.Forms.Panel();
      this.rateMethod = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
      this.descriptionLayout = new System.Windows.Forms.Panel();
      this.description = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
      this.inPortChargesGroup = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
      this.inPortChargesLayout = new System.Windows.Forms.Panel();
      this.showDetailSelectDriver = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
      this.inPortChargesNotes = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
      this.scrollPanel.SuspendLayout();
      this.messageGroup.SuspendLayout();
      this.messageLayout.SuspendLayout();
      this.messageTotalsLayout.SuspendLayout();
      this.qualifyCrewAgeLayout.SuspendLayout();
      this.qualifyCrewAgeOptions.SuspendLayout();
      this.qualifyVesselAgeLayout.SuspendLayout();
      this.qualifyVesselAgeOptions.SuspendLayout();
      this.qualifyGrossTonnageLayout.SuspendLayout();
      this.qualifyGrossTonnageOptions.SuspendLayout();
      this.qualifyOutsideHarborLayout.SuspendLayout();
      this.qualifyOutsideHarborOptions.SuspendLayout();
      this.qualifyMaxDraftLayout.SuspendLayout();
      this.qualifyMaxDraftOptions.SuspendLayout();
      this.inPortGroup.SuspendLayout();
      this.inPortLayout.SuspendLayout();
      this.ipLengthOfStayDiscountExcludeMethodLayout.SuspendLayout();
      this.ipMaxCrewAllowedLayout.SuspendLayout();
      this.ipUnitTypesLayout.SuspendLayout();
      this.ipVehicleClassificationAssignedLayout.SuspendLayout();
      this.ipVehicleClassificationValidLayout.SuspendLayout();
      this.ipVehicleWidthTypeLayout.SuspendLayout();
      this.ipTitleLayout.SuspendLayout();
      this.driversGroup.SuspendLayout();
      this.driversLayout.SuspendLayout();
      this.driver5Layout.SuspendLayout();
      this.driver4Layout.SuspendLayout();
      this.driver3Layout.SuspendLayout();
      this.driver2Layout.SuspendLayout();
      this.driver1Layout.SuspendLayout();
      this.driversButtonsLayout.SuspendLayout();
      this.offTimeResetGroup.SuspendLayout();
      this.offTimeResetLayout.SuspendLayout();
      this.secondConditionLayout.SuspendLayout();
      this.offTimeResetRangeLayout.SuspendLayout();
      this.firstConditionHoursLayout.SuspendLayout();
      this.firstConditionLayout.SuspendLayout();
      this.offTimeResetUnitLayout.SuspendLayout();
      this.offTimeResetTypeLayout.SuspendLayout();
      this.offTimeResetHoursLayout.SuspendLayout();
      this.voucherGroup.SuspendLayout();
      this.voucherLayout.SuspendLayout();
      this.accpacCsSalesAccountLayout.SuspendLayout();
      this.voucherLengthOfStayLayout.SuspendLayout();
      this.voucherLengthOfStayOptions.SuspendLayout();
      this.rentalRateTypeLayout.SuspendLayout();
      this.effectiveDate2Layout.SuspendLayout();
      this.rateExpirationLayout.SuspendLayout();
      this.voucherLookupModeLayout.SuspendLayout();
      this.effectiveDate1Layout.SuspendLayout();
      this.expireTimeLayout.SuspendLayout();
      this.outsideHarborRangeLayout.SuspendLayout();
      this.distanceFromLayout.SuspendLayout();
      this.staticHoursLayout.SuspendLayout();
      this.staticWindowLayout.SuspendLayout();
      this.saleValidGroup.SuspendLayout();
      this.saleValidLayout.SuspendLayout();
      this.keyCardActivationLayout.SuspendLayout();
      this.keyCardActivationOptions.SuspendLayout();
      this.quantityIncludeLayout.SuspendLayout();
      this.productTypesLayout.SuspendLayout();
      this.vehicleOverLengthLayout.SuspendLayout();
      this.unitTypeRequiredLayout.SuspendLayout();
      this.taxClassificationContainer.SuspendLayout();
      this.taxClassificationLayout.SuspendLayout();
      this.exemptionsLayout.SuspendLayout();
      this.exemptionsOptions.SuspendLayout();
      this.csSalesAccountLayout.SuspendLayout();
      this.productCodeLayout.SuspendLayout();
      this.minimumStayGuaranteeLayout.SuspendLayout();
      this.vehicleChecksLayout.SuspendLayout();
      this.vehicleCheck6Options.SuspendLayout();
      this.vehicleCheck4Options.SuspendLayout();
      this.vehicleCheck5Options.SuspendLayout();
      this.vehicleCheck3Options.SuspendLayout();
      this.vehicleCheck2Options.SuspendLayout();
      this.vehicleCheck1Options.SuspendLayout();
      this.maxStackableLayout.SuspendLayout();
      this.maxStackableOptions.SuspendLayout();
      this.vesselMakeLayout.SuspendLayout();
      this.maxHeightLayout.SuspendLayout();
      this.rentalRateMethodLayout.SuspendLayout();
      this.stackHeightLayout.SuspendLayout();
      this.loadingLayout.SuspendLayout();
      this.statusReeferLayout.SuspendLayout();
      this.netWeightActualLayout.SuspendLayout();
      this.netWeightShorthandLayout.SuspendLayout();
      this.maxDraftLayout.SuspendLayout();
      this.driverGroupLayout.SuspendLayout();
      this.registrationNumberLayout.SuspendLayout();
      this.vesselCodeLayout.SuspendLayout();
      this.passengerMinimumLayout.SuspendLayout();
      this.vesselSetupLayout.SuspendLayout();
      this.qualifyForGroup.SuspendLayout();
      this.qualifyForLayout.SuspendLayout();
      this.qualifyForNotesLayout.SuspendLayout();
      this.showPubliclyLayout.SuspendLayout();
      this.showPubliclyOptions.SuspendLayout();
      this.productInfoGroup.SuspendLayout();
      this.productInfoLayout.SuspendLayout();
      this.dailyDiscountLayout.SuspendLayout();
      this.lengthOfStayDiscountLayout.SuspendLayout();
      this.productTimeResetLayout.SuspendLayout();
      this.messageScreenDescriptionLayout.SuspendLayout();
      this.effectiveDatePanel.SuspendLayout();
      this.productMinimumLayout.SuspendLayout();
      this.productMaximumLayout.SuspendLayout();
      this.tripStartDefinitionLayout.SuspendLayout();
      this.rateDescriptionLayout.SuspendLayout();
      this.rateEffectivePanel.SuspendLayout();
      this.accountCodeLayout.SuspendLayout();
      this.rateCodeLayout.SuspendLayout();
      this.rateMethodLayout.SuspendLayout();
      this.descriptionLayout.SuspendLayout();
      this.inPortChargesGroup.SuspendLayout();
      this.inPortChargesLayout.SuspendLayout();
      this.SuspendLayout();
      // 
      // scrollPanel
      // 
      this.scrollPanel.AutoScroll = true;
      this.scrollPanel.Controls.Add(this.messageGroup);
      this.scrollPanel.Controls.Add(this.inPortGroup);
      this.scrollPanel.Controls.Add(this.driversGroup);
      this.scrollPanel.Controls.Add(this.offTimeResetGroup);
      this.scrollPanel.Controls.Add(this.voucherGroup);
      this.scrollPanel.Controls.Add(this.saleValidGroup);
      this.scrollPanel.Controls.Add(this.qualifyForGroup);
      this.scrollPanel.Controls.Add(this.productInfoGroup);
      this.scrollPanel.Controls.Add(this.inPortChargesGroup);
      this.scrollPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.scrollPanel.Location = new System.Drawing.Point(0, 0);
      this.scrollPanel.Name = "scrollPanel";
      this.scrollPanel.Padding = new System.Windows.Forms.Padding(8);
      this.scrollPanel.Size = new System.Drawing.Size(720, 2135);
      this.scrollPanel.TabIndex = 0;
      this.scrollPanel.TabStop = true;
      // 
      // messageGroup
      // 
      this.messageGroup.Controls.Add(this.messageLayout);
      this.messageGroup.Dock = System.Windows.Forms.DockStyle.Top;
      this.messageGroup.Location = new System.Drawing.Point(8, 5195);
      this.messageGroup.Name = "messageGroup";
      this.messageGroup.Padding = new System.Windows.Forms.Padding(20, 15, 20, 20);
      this.messageGroup.Size = new System.Drawing.Size(687, 259);
      this.messageGroup.TabIndex = 7;
      this.messageGroup.TabStop = false;
      this.messageGroup.Text = "Message";
      // 
      // messageLayout
      // 
      this.messageLayout.Controls.Add(this.messageTotalsLayout);
      this.messageLayout.Controls.Add(this.qualifyCrewAgeLayout);
      this.messageLayout.Controls.Add(this.qualifyVesselAgeLayout);
      this.messageLayout.Controls.Add(this.qualifyGrossTonnageLayout);
      this.messageLayout.Controls.Add(this.qualifyOutsideHarborLayout);
      this.messageLayout.Controls.Add(this.qualifyMaxDraftLayout);
      this.messageLayout.Dock = System.Windows.Forms.DockStyle.Fill;
      this.messageLayout.Location = new System.Drawing.Point(20, 28);
      this.messageLayout.Name = "messageLayout";
      this.messageLayout.Size = new System.Drawing.Size(647, 211);
      this.messageLayout.TabIndex = 0;
      // 
      // messageTotalsLayout
      // 
      this.messageTotalsLayout.Controls.Add(this.messageTotalValueLabel);
      this.messageTotalsLayout.Controls.Add(this.messageTotalCaptionLabel);
      this.messageTotalsLayout.Dock = System.Windows.Forms.DockStyle.Top;
      this.messageTotalsLayout.Location = new System.Drawing.Point(0, 158);
      this.messageTotalsLayout.Name = "messageTotalsLayout";
      this.messageTotalsLayout.Size = new System.Drawing.Size(647, 61);
      this.messageTotalsLayout.TabIndex = 27;
      // 
      // messageTotalValueLabel
      // 
      this.messageTotalValueLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
      this.messageTotalValueLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.messageTotalValueLabel.ImageSize = new System.Drawing.Size(0, 0);
      this.messageTotalValueLabel.Location = new System.Drawing.Point(213, 38);
      this.messageTotalValueLabel.Name = "messageTotalValueLabel";
      this.messageTotalValueLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.messageTotalValueLabel.Size = new System.Drawing.Size(123, 20);
      this.messageTotalValueLabel.TabIndex = 2;
      this.messageTotalValueLabel.TabStop = false;
      // 
      // messageTotalCaptionLabel
      // 
      this.messageTotalCaptionLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
      this.messageTotalCaptionLabel.Caption = "Total";
      this.messageTotalCaptionLabel.ImageSize = new System.Drawing.Size(0, 0);
      this.messageTotalCaptionLabel.Location = new System.Drawing.Point(0, 38);
      this.messageTotalCaptionLabel.Name = "messageTotalCaptionLabel";
      this.messageTotalCaptionLabel.Size = new System.Drawing.Size(78, 20);
      this.messageTotalCaptionLabel.TabIndex = 1;
      this.messageTotalCaptionLabel.TabStop = false;
      this.messageTotalCaptionLabel.Visible = false;
      // 
      // qualifyCrewAgeLayout
      // 
      this.qualifyCrewAgeLayout.Controls.Add(this.qualifyCrewAgeOptions);
      this.qualifyCrewAgeLayout.Controls.Add(this.qualifyCrewAgeLabel);
      this.qualifyCrewAgeLayout.Dock = System.Windows.Forms.DockStyle.Top;
      this.qualifyCrewAgeLayout.Location = new System.Drawing.Point(0, 127);
      this.qualifyCrewAgeLayout.Name = "qualifyCrewAgeLayout";
      this.qualifyCrewAgeLayout.Size = new System.Drawing.Size(647, 31);
      this.qualifyCrewAgeLayout.TabIndex = 19;
      // 
      // qualifyCrewAgeOptions
      // 
      this.qualifyCrewAgeOptions.Controls.Add(this.qualifyCrewAgeYes);
      this.qualifyCrewAgeOptions.Controls.Add(this.qualifyCrewAgeNo);
      this.qualifyCrewAgeOptions.Location = new System.Drawing.Point(213, 3);
      this.qualifyCrewAgeOptions.Name = "qualifyCrewAgeOptions";
      this.qualifyCrewAgeOptions.Size = new System.Drawing.Size(200, 22);
      this.qualifyCrewAgeOptions.TabIndex = 1;
      // 
      // qualifyCrewAgeYes
      // 
      this.qualifyCrewAgeYes.Caption = "Yes";
      this.qualifyCrewAgeYes.Location = new System.Drawing.Point(55, 1);
      this.qualifyCrewAgeYes.Name = "qualifyCrewAgeYes";
      this.qualifyCrewAgeYes.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
      this.qualifyCrewAgeYes.Size = new System.Drawing.Size(46, 20);
      this.qualifyCrewAgeYes.TabIndex = 1;
      // 
      // qualifyCrewAgeNo
      // 
      this.qualifyCrewAgeNo.Caption = "No";
      this.qualifyCrewAgeNo.Location = new System.Drawing.Point(3, 1);
      this.qualifyCrewAgeNo.Name = "qualifyCrewAgeNo";
      this.qualifyCrewAgeNo.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
      this.qualifyCrewAgeNo.Size = new System.Drawing.Size(46, 20);
      this.qualifyCrewAgeNo.TabIndex = 0;
      this.qualifyCrewAgeNo.ValueChanged += new System.EventHandler(this.QualifierOption_ValueChanged);
      // 
      // qualifyCrewAgeLabel
      // 
      this.qualifyCrewAgeLabel.Caption = "Crew Age - Qualifies";
      this.qualifyCrewAgeLabel.ImageSize = new System.Drawing.Size(0, 0);
      this.qualifyCrewAgeLabel.Location = new System.Drawing.Point(0, 3);
      this.qualifyCrewAgeLabel.Name = "qualifyCrewAgeLabel";
      this.qualifyCrewAgeLabel.Size = new System.Drawing.Size(207, 17);
      this.qualifyCrewAgeLabel.TabIndex = 0;
      this.qualifyCrewAgeLabel.TabStop = false;
      // 
      // qualifyVesselAgeLayout
      // 
      this.qualifyVesselAgeLayout.Controls.Add(this.qualifyVesselAgeOptions);
      this.qualifyVesselAgeLayout.Controls.Add(this.qualifyVesselAgeLabel);
      this.qualifyVesselAgeLayout.Dock = System.Windows.Forms.DockStyle.Top;
      this.qualifyVesselAgeLayout.Location = new System.Drawing.Point(0, 98);
      this.qualifyVesselAgeLayout.Name = "qualifyVesselAgeLayout";
      this.qualifyVesselAgeLayout.Size = new System.Drawing.Size(647, 29);
      this.qualifyVesselAgeLayout.TabIndex = 18;
      // 
      // qualifyVesselAgeOptions
      // 
      this.qualifyVesselAgeOptions.Controls.Add(this.qualifyVesselAgeYes);
      this.qualifyVesselAgeOptions.Controls.Add(this.qualifyVesselAgeNo);
      this.qualifyVesselAgeOptions.Location = new System.Drawing.Point(213, 3);
      this.qualifyVesselAgeOptions.Name = "qualifyVesselAgeOptions";
      this.qualifyVesselAgeOptions.Size = new System.Drawing.Size(200, 22);
      this.qualifyVesselAgeOptions.TabIndex = 1;
      // 
      // qualifyVesselAgeYes
      // 
      this.qualifyVesselAgeYes.Caption = "Yes";
      this.qualifyVesselAgeYes.Location = new System.Drawing.Point(55, 1);
      this.qualifyVesselAgeYes.Name = "qualifyVesselAgeYes";
      this.qualifyVesselAgeYes.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
      this.qualifyVesselAgeYes.Size = new System.Drawing.Size(46, 20);
      this.qualifyVesselAgeYes.TabIndex = 1;
      // 
      // qualifyVesselAgeNo
      // 
      this.qualifyVesselAgeNo.Caption = "No";
      this.qualifyVesselAgeNo.Location = new System.Drawing.Point(3, 1);
      this.qualifyVesselAgeNo.Name = "qualifyVesselAgeNo";
      this.qualifyVesselAgeNo.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
      this.qualifyVesselAgeNo.Size = new System.Drawing.Size(46, 20);
      this.qualifyVesselAgeNo.TabIndex = 0;
      this.qualifyVesselAgeNo.ValueChanged += new System.EventHandler(this.QualifierOption_ValueChanged);
      // 
      // qualifyVesselAgeLabel
      // 
      this.qualifyVesselAgeLabel.Caption = "Vessel Age - Qualifies";
      this.qualifyVesselAgeLabel.ImageSize = new System.Drawing.Size(0, 0);
      this.qualifyVesselAgeLabel.Location = new System.Drawing.Point(0, 3);
      this.qualifyVesselAgeLabel.Name = "qualifyVesselAgeLabel";
      this.qualifyVesselAgeLabel.Size = new System.Drawing.Size(192, 17);
      this.qualifyVesselAgeLabel.TabIndex = 0;
      this.qualifyVesselAgeLabel.TabStop = false;
      // 
      // qualifyGrossTonnageLayout
      // 
      this.qualifyGrossTonnageLayout.Controls.Add(this.qualifyGrossTonnageOptions);
      this.qualifyGrossTonnageLayout.Controls.Add(this.qualifyGrossTonnageLabel);
      this.qualifyGrossTonnageLayout.Dock = System.Windows.Forms.DockStyle.Top;
      this.qualifyGrossTonnageLayout.Location = new System.Drawing.Point(0, 67);
      this.qualifyGrossTonnageLayout.Name = "qualifyGrossTonnageLayout";
      this.qualifyGrossTonnageLayout.Size = new System.Drawing.Size(647, 31);
      this.qualifyGrossTonnageLayout.TabIndex = 17;
      // 
      // qualifyGrossTonnageOptions
      // 
      this.qualifyGrossTonnageOptions.Controls.Add(this.qualifyGrossTonnageYes);
      this.qualifyGrossTonnageOptions.Controls.Add(this.qualifyGrossTonnageNo);
      this.qualifyGrossTonnageOptions.Location = new System.Drawing.Point(213, 3);
      this.qualifyGrossTonnageOptions.Name = "qualifyGrossTonnageOptions";
      this.qualifyGrossTonnageOptions.Size = new System.Drawing.Size(200, 22);
      this.qualifyGrossTonnageOptions.TabIndex = 1;
      // 
      // qualifyGrossTonnageYes
      // 
      this.qualifyGrossTonnageYes.Caption = "Yes";
      this.qualifyGrossTonnageYes.Location = new System.Drawing.Point(55, 1);
      this.qualifyGrossTonnageYes.Name = "qualifyGrossTonnageYes";
      this.qualifyGrossTonnageYes.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
      this.qualifyGrossTonnageYes.Size = new System.Drawing.Size(46, 20);
      this.qualifyGrossTonnageYes.TabIndex = 1;
      // 
      // qualifyGrossTonnageNo
      // 
      this.qualifyGrossTonnageNo.Caption = "No";
      this.qualifyGrossTonnageNo.Location = new System.Drawing.Point(3, 1);
      this.qualifyGrossTonnageNo.Name = "qualifyGrossTonnageNo";
      this.qualifyGrossTonnageNo.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
      this.qualifyGrossTonnageNo.Size = new System.Drawing.Size(46, 20);
      this.qualifyGrossTonnageNo.TabIndex = 0;
      this.qualifyGrossTonnageNo.ValueChanged += new System.EventHandler(this.QualifierOption_ValueChanged);
      // 
      // qualifyGrossTonnageLabel
      // 
      this.qualifyGrossTonnageLabel.Caption = "Gross Tonnage - Qualifies";
      this.qualifyGrossTonnageLabel.ImageSize = new System.Drawing.Size(0, 0);
      this.qualifyGrossTonnageLabel.Location = new System.Drawing.Point(0, 3);
      this.qualifyGrossTonnageLabel.Name = "qualifyGrossTonnageLabel";
      this.qualifyGrossTonnageLabel.Size = new System.Drawing.Size(207, 25);
      this.qualifyGrossTonnageLabel.TabIndex = 0;
      this.qualifyGrossTonnageLabel.TabStop = false;
      // 
      // qualifyOutsideHarborLayout
      // 
      this.qualifyOutsideHarborLayout.Controls.Add(this.qualifyOutsideHarborOptions);
      this.qualifyOutsideHarborLayout.Controls.Add(this.qualifyOutsideHarborLabel);
      this.qualifyOutsideHarborLayout.Dock = System.Windows.Forms.DockStyle.Top;
      this.qualifyOutsideHarborLayout.Location = new System.Drawing.Point(0, 36);
      this.qualifyOutsideHarborLayout.Name = "qualifyOutsideHarborLayout";
      this.qualifyOutsideHarborLayout.Size = new System.Drawing.Size(647, 31);
      this.qualifyOutsideHarborLayout.TabIndex = 16;
      // 
      // qualifyOutsideHarborOptions
      // 
      this.qualifyOutsideHarborOptions.Controls.Add(this.qualifyOutsideHarborYes);
      this.qualifyOutsideHarborOptions.Controls.Add(this.qualifyOutsideHarborNo);
      this.qualifyOutsideHarborOptions.Location = new System.Drawing.Point(213, 3);
      this.qualifyOutsideHarborOptions.Name = "qualifyOutsideHarborOptions";
      this.qualifyOutsideHarborOptions.Size = new System.Drawing.Size(200, 22);
      this.qualifyOutsideHarborOptions.TabIndex = 1;
      // 
      // qualifyOutsideHarborYes
      // 
      this.qualifyOutsideHarborYes.Caption = "Yes";
      this.qualifyOutsideHarborYes.Location = new System.Drawing.Point(55, 1);
      this.qualifyOutsideHarborYes.Name = "qualifyOutsideHarborYes";
      this.qualifyOutsideHarborYes.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
      this.qualifyOutsideHarborYes.Size = new System.Drawing.Size(46, 20);
      this.qualifyOutsideHarborYes.TabIndex = 1;
      // 
      // qualifyOutsideHarborNo
      // 
      this.qualifyOutsideHarborNo.Caption = "No";
      this.qualifyOutsideHarborNo.Location = new System.Drawing.Point(3, 1);
      this.qualifyOutsideHarborNo.Name = "qualifyOutsideHarborNo";
      this.qualifyOutsideHarborNo.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
      this.qualifyOutsideHarborNo.Size = new System.Drawing.Size(46, 20);
      this.qualifyOutsideHarborNo.TabIndex = 0;
      this.qualifyOutsideHarborNo.ValueChanged += new System.EventHandler(this.OutsideHarborQualifier_ValueChanged);
      // 
      // qualifyOutsideHarborLabel
      // 
      this.qualifyOutsideHarborLabel.Caption = "Outside Harbor - Qualifies";
      this.qualifyOutsideHarborLabel.ImageSize = new System.Drawing.Size(0, 0);
      this.qualifyOutsideHarborLabel.Location = new System.Drawing.Point(0, 3);
      this.qualifyOutsideHarborLabel.Name = "qualifyOutsideHarborLabel";
      this.qualifyOutsideHarborLabel.Size = new System.Drawing.Size(192, 22);
      this.qualifyOutsideHarborLabel.TabIndex = 0;
      this.qualifyOutsideHarborLabel.TabStop = false;
      // 
      // qualifyMaxDraftLayout
      // 
      this.qualifyMaxDraftLayout.Controls.Add(this.qualifyMaxDraftOptions);
      this.qualifyMaxDraftLayout.Controls.Add(this.qualifyMaxDraftLabel);
      this.qualifyMaxDraftLayout.Dock = System.Windows.Forms.DockStyle.Top;
      this.qualifyMaxDraftLayout.Location = new System.Drawing.Point(0, 0);
      this.qualifyMaxDraftLayout.Name = "qualifyMaxDraftLayout";
      this.qualifyMaxDraftLayout.Size = new System.Drawing.Size(647, 36);
      this.qualifyMaxDraftLayout.TabIndex = 15;
      // 
      // qualifyMaxDraftOptions
      // 
      this.qualifyMaxDraftOptions.Controls.Add(this.qualifyMaxDraftYes);
      this.qualifyMaxDraftOptions.Controls.Add(this.qualifyMaxDraftNo);
      this.qualifyMaxDraftOptions.Location = new System.Drawing.Point(213, 3);
      this.qualifyMaxDraftOptions.Name = "qualifyMaxDraftOptions";
      this.qualifyMaxDraftOptions.Size = new System.Drawing.Size(200, 22);
      this.qualifyMaxDraftOptions.TabIndex = 1;
      // 
      // qualifyMaxDraftYes
      // 
      this.qualifyMaxDraftYes.Caption = "Yes";
      this.qualifyMaxDraftYes.Location = new System.Drawing.Point(55, 1);
      this.qualifyMaxDraftYes.Name = "qualifyMaxDraftYes";
      this.qualifyMaxDraftYes.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
      this.qualifyMaxDraftYes.Size = new System.Drawing.Size(46, 20);
      this.qualifyMaxDraftYes.TabIndex = 1;
      // 
      // qualifyMaxDraftNo
      // 
      this.qualifyMaxDraftNo.Caption = "No";
      this.qualifyMaxDraftNo.Location = new System.Drawing.Point(3, 1);
      this.qualifyMaxDraftNo.Name = "qualifyMaxDraftNo";
      this.qualifyMaxDraftNo.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
      this.qualifyMaxDraftNo.Size = new System.Drawing.Size(46, 20);
      this.qualifyMaxDraftNo.TabIndex = 0;
      this.qualifyMaxDraftNo.ValueChanged += new System.EventHandler(this.QualifierOption_ValueChanged);
      // 
      // qualifyMaxDraftLabel
      // 
      this.qualifyMaxDraftLabel.Caption = "Max Draft - Qualifies";
      this.qualifyMaxDraftLabel.ImageSize = new System.Drawing.Size(0, 0);
      this.qualifyMaxDraftLabel.Location = new System.Drawing.Point(0, 3);
      this.qualifyMaxDraftLabel.Name = "qualifyMaxDraftLabel";
      this.qualifyMaxDraftLabel.Size = new System.Drawing.Size(207, 33);
      this.qualifyMaxDraftLabel.TabIndex = 0;
      this.qualifyMaxDraftLabel.TabStop = false;
      // 
      // inPortGroup
      // 
      this.inPortGroup.Controls.Add(this.inPortLayout);
      this.inPortGroup.Dock = System.Windows.Forms.DockStyle.Top;
      this.inPortGroup.Location = new System.Drawing.Point(8, 4823);
      this.inPortGroup.Name = "inPortGroup";
      this.inPortGroup.Padding = new System.Windows.Forms.Padding(20, 15, 20, 20);
      this.inPortGroup.Size = new System.Drawing.Size(687, 372);
      this.inPortGroup.TabIndex = 6;
      this.inPortGroup.TabStop = false;
      this.inPortGroup.Text = "In-Port";
      // 
      // inPortLayout
      // 
      this.inPortLayout.Controls.Add(this.ipLengthOfStayDiscountExcludeMethodLayout);
      this.inPortLayout.Controls.Add(this.ipMaxCrewAllowedLayout);
      this.inPortLayout.Controls.Add(this.ipUnitTypesLayout);
      this.inPortLayout.Controls.Add(this.ipVehicleClassificationAssignedLayout);
      this.inPortLayout.Controls.Add(this.ipVehicleClassificationValidLayout);
      this.inPortLayout.Controls.Add(this.ipVehicleWidthTypeLayout);
      this.inPortLayout.Controls.Add(this.ipTitleLayout);
      this.inPortLayout.Dock = System.Windows.Forms.DockStyle.Fill;
      this.inPortLayout.Location = new System.Drawing.Point(20, 28);
      this.inPortLayout.Name = "inPortLayout";
      this.inPortLayout.Size = new System.Drawing.Size(647, 324);
      this.inPortLayout.TabIndex = 0;
      // 
      // ipLengthOfStayDiscountExcludeMethodLayout
      // 
      this.ipLengthOfStayDiscountExcludeMethodLayout.Controls.Add(this.ipLengthOfStayDiscountExcludeMethod);
      this.ipLengthOfStayDiscountExcludeMethodLayout.Dock = System.Windows.Forms.DockStyle.Top;
      this.ipLengthOfStayDiscountExcludeMethodLayout.Location = new System.Drawing.Point(0, 271);
      this.ipLengthOfStayDiscountExcludeMethodLayout.Name = "ipLengthOfStayDiscountExcludeMethodLayout";
      this.ipLengthOfStayDiscountExcludeMethodLayout.Size = new System.Drawing.Size(647, 50);
      this.ipLengthOfStayDiscountExcludeMethodLayout.TabIndex = 12;
      // 
      // ipLengthOfStayDiscountExcludeMethod
      // 
      this.ipLengthOfStayDiscountExcludeMethod.Caption = "Length of Stay Discount - Exclude Method";
      this.ipLengthOfStayDiscountExcludeMethod.CaptionHeight = 20;
      this.ipLengthOfStayDiscountExcludeMethod.CaptionWidth = 625;
      this.ipLengthOfStayDiscountExcludeMethod.DockCaption = System.Windows.Forms.DockStyle.Top;
      this.ipLengthOfStayDiscountExcludeMethod.DockDropDown = System.Windows.Forms.DockStyle.None;
      this.ipLengthOfStayDiscountExcludeMethod.DropDownLocation = new System.Drawing.Point(10, 0);
      this.ipLengthOfStayDiscountExcludeMethod.DropDownWidth = 330;
      this.ipLengthOfStayDiscountExcludeMethod.Location = new System.Drawing.Point(0, 0);
      this.ipLengthOfStayDiscountExcludeMethod.Name = "ipLengthOfStayDiscountExcludeMethod";
      this.ipLengthOfStayDiscountExcludeMethod.Size = new System.Drawing.Size(625, 53);
      this.ipLengthOfStayDiscountExcludeMethod.TabIndex = 0;
      // 
      // ipMaxCrewAllowedLayout
      // 
      this.ipMaxCrewAllowedLayout.Controls.Add(this.ipMaxCrewAllowed);
      this.ipMaxCrewAllowedLayout.Dock = System.Windows.Forms.DockStyle.Top;
      this.ipMaxCrewAllowedLayout.Location = new System.Drawing.Point(0, 221);
      this.ipMaxCrewAllowedLayout.Name = "ipMaxCrewAllowedLayout";
      this.ipMaxCrewAllowedLayout.Size = new System.Drawing.Size(647, 50);
      this.ipMaxCrewAllowedLayout.TabIndex = 11;
      // 
      // ipMaxCrewAllowed
      // 
      this.ipMaxCrewAllowed.Caption = "Max crew allowed";
      this.ipMaxCrewAllowed.CaptionHeight = 20;
      this.ipMaxCrewAllowed.CaptionWidth = 625;
      this.ipMaxCrewAllowed.DockCaption = System.Windows.Forms.DockStyle.Top;
      this.ipMaxCrewAllowed.DockDropDown = System.Windows.Forms.DockStyle.None;
      this.ipMaxCrewAllowed.DropDownLocation = new System.Drawing.Point(10, 0);
      this.ipMaxCrewAllowed.DropDownWidth = 330;
      this.ipMaxCrewAllowed.Location = new System.Drawing.Point(0, 0);
      this.ipMaxCrewAllowed.Name = "ipMaxCrewAllowed";
      this.ipMaxCrewAllowed.Size = new System.Drawing.Size(625, 47);
      this.ipMaxCrewAllowed.TabIndex = 0;
      // 
      // ipUnitTypesLayout
      // 
      this.ipUnitTypesLayout.Controls.Add(this.ipUnitTypes);
      this.ipUnitTypesLayout.Dock = System.Windows.Forms.DockStyle.Top;
      this.ipUnitTypesLayout.Location = new System.Drawing.Point(0, 171);
      this.ipUnitTypesLayout.Name = "ipUnitTypesLayout";
      this.ipUnitTypesLayout.Size = new System.Drawing.Size(647, 50);
      this.ipUnitTypesLayout.TabIndex = 10;
      // 
      // ipUnitTypes
      // 
      this.ipUnitTypes.Caption = "Unit types";
      this.ipUnitTypes.CaptionHeight = 20;
      this.ipUnitTypes.CaptionWidth = 625;
      this.ipUnitTypes.DockCaption = System.Windows.Forms.DockStyle.Top;
      this.ipUnitTypes.DockDropDown = System.Windows.Forms.DockStyle.None;
      this.ipUnitTypes.DropDownLocation = new System.Drawing.Point(10, 0);
      this.ipUnitTypes.DropDownWidth = 330;
      this.ipUnitTypes.Location = new System.Drawing.Point(0, 0);
      this.ipUnitTypes.Name = "ipUnitTypes";
      this.ipUnitTypes.Size = new System.Drawing.Size(625, 47);
      this.ipUnitTypes.TabIndex = 0;
      // 
      // ipVehicleClassificationAssignedLayout
      // 
      this.ipVehicleClassificationAssignedLayout.Controls.Add(this.ipVehicleClassificationAssigned);
      this.ipVehicleClassificationAssignedLayout.Dock = System.Windows.Forms.DockStyle.Top;
      this.ipVehicleClassificationAssignedLayout.Location = new System.Drawing.Point(0, 121);
      this.ipVehicleClassificationAssignedLayout.Name = "ipVehicleClassificationAssignedLayout";
      this.ipVehicleClassificationAssignedLayout.Size = new System.Drawing.Size(647, 50);
      this.ipVehicleClassificationAssignedLayout.TabIndex = 9;
      // 
      // ipVehicleClassificationAssigned
      // 
      this.ipVehicleClassificationAssigned.Caption = "Vehicle classifications - Assigned";
      this.ipVehicleClassificationAssigned.CaptionHeight = 20;
      this.ipVehicleClassificationAssigned.CaptionWidth = 625;
      this.ipVehicleClassificationAssigned.DockCaption = System.Windows.Forms.DockStyle.Top;
      this.ipVehicleClassificationAssigned.DockDropDown = System.Windows.Forms.DockStyle.None;
      this.ipVehicleClassificationAssigned.DropDownLocation = new System.Drawing.Point(10, 0);
      this.ipVehicleClassificationAssigned.DropDownWidth = 330;
      this.ipVehicleClassificationAssigned.Location = new System.Drawing.Point(0, 0);
      this.ipVehicleClassificationAssigned.Name = "ipVehicleClassificationAssigned";
      this.ipVehicleClassificationAssigned.Size = new System.Drawing.Size(625, 47);
      this.ipVehicleClassificationAssigned.TabIndex = 0;
      // 
      // ipVehicleClassificationValidLayout
      // 
      this.ipVehicleClassificationValidLayout.Controls.Add(this.ipVehicleClassificationValid);
      this.ipVehicleClassificationValidLayout.Dock = System.Windows.Forms.DockStyle.Top;
      this.ipVehicleClassificationValidLayout.Location = new System.Drawing.Point(0, 71);
      this.ipVehicleClassificationValidLayout.Name = "ipVehicleClassificationValidLayout";
      this.ipVehicleClassificationValidLayout.Size = new System.Drawing.Size(647, 50);
      this.ipVehicleClassificationValidLayout.TabIndex = 7;
      // 
      // ipVehicleClassificationValid
      // 
      this.ipVehicleClassificationValid.Caption = "Vehicle classifications - Valid";
      this.ipVehicleClassificationValid.CaptionHeight = 20;
      this.ipVehicleClassificationValid.CaptionWidth = 625;
      this.ipVehicleClassificationValid.DockCaption = System.Windows.Forms.DockStyle.Top;
      this.ipVehicleClassificationValid.DockDropDown = System.Windows.Forms.DockStyle.None;
      this.ipVehicleClassificationValid.DropDownLocation = new System.Drawing.Point(10, 0);
      this.ipVehicleClassificationValid.DropDownWidth = 330;
      this.ipVehicleClassificationValid.Location = new System.Drawing.Point(0, 0);
      this.ipVehicleClassificationValid.Name = "ipVehicleClassificationValid";
      this.ipVehicleClassificationValid.Size = new System.Drawing.Size(625, 47);
      this.ipVehicleClassificationValid.TabIndex = 0;
      // 
      // ipVehicleWidthTypeLayout
      // 
      this.ipVehicleWidthTypeLayout.Controls.Add(this.ipVehicleWidthType);
      this.ipVehicleWidthTypeLayout.Dock = System.Windows.Forms.DockStyle.Top;
      this.ipVehicleWidthTypeLayout.Location = new System.Drawing.Point(0, 21);
      this.ipVehicleWidthTypeLayout.Name = "ipVehicleWidthTypeLayout";
      this.ipVehicleWidthTypeLayout.Size = new System.Drawing.Size(647, 50);
      this.ipVehicleWidthTypeLayout.TabIndex = 1;
      // 
      // ipVehicleWidthType
      // 
      this.ipVehicleWidthType.Caption = "Vehicle width type";
      this.ipVehicleWidthType.CaptionHeight = 20;
      this.ipVehicleWidthType.CaptionWidth = 625;
      this.ipVehicleWidthType.DockCaption = System.Windows.Forms.DockStyle.Top;
      this.ipVehicleWidthType.DockDropDown = System.Windows.Forms.DockStyle.None;
      this.ipVehicleWidthType.DropDownLocation = new System.Drawing.Point(10, 0);
      this.ipVehicleWidthType.DropDownWidth = 330;
      this.ipVehicleWidthType.IncludeAddNew = true;
      this.ipVehicleWidthType.Location = new System.Drawing.Point(0, 0);
      this.ipVehicleWidthType.Name = "ipVehicleWidthType";
      this.ipVehicleWidthType.Size = new System.Drawing.Size(625, 47);
      this.ipVehicleWidthType.TabIndex = 0;
      // 
      // ipTitleLayout
      // 
      this.ipTitleLayout.Controls.Add(this.ipTitle);
      this.ipTitleLayout.Dock = System.Windows.Forms.DockStyle.Top;
      this.ipTitleLayout.Location = new System.Drawing.Point(0, 0);
      this.ipTitleLayout.Name = "ipTitleLayout";
      this.ipTitleLayout.Size = new System.Drawing.Size(647, 21);
      this.ipTitleLayout.TabIndex = 0;
      // 
      // ipTitle
      // 
      this.ipTitle.Caption = "Qualify for in-port charges";
      this.ipTitle.ImageSize = new System.Drawing.Size(0, 0);
      this.ipTitle.Location = new System.Drawing.Point(0, 5);
      this.ipTitle.Name = "ipTitle";
      this.ipTitle.Size = new System.Drawing.Size(503, 13);
      this.ipTitle.TabIndex = 1;
      this.ipTitle.TabStop = false;
      // 
      // driversGroup
      // 
      this.driversGroup.Controls.Add(this.driversLayout);
      this.driversGroup.Dock = System.Windows.Forms.DockStyle.Top;
      this.driversGroup.Location = new System.Drawing.Point(8, 2993);
      this.driversGroup.Name = "driversGroup";
      this.driversGroup.Padding = new System.Windows.Forms.Padding(20, 5, 20, 20);
      this.driversGroup.Size = new System.Drawing.Size(687, 1830);
      this.driversGroup.TabIndex = 5;
      this.driversGroup.TabStop = false;
      this.driversGroup.Text = "Barge carge block";
      // 
      // driversLayout
      // 
      this.driversLayout.Controls.Add(this.driver5Layout);
      this.driversLayout.Controls.Add(this.driver4Layout);
      this.driversLayout.Controls.Add(this.driver3Layout);
      this.driversLayout.Controls.Add(this.driver2Layout);
      this.driversLayout.Controls.Add(this.driver1Layout);
      this.driversLayout.Controls.Add(this.driversButtonsLayout);
      this.driversLayout.Dock = System.Windows.Forms.DockStyle.Fill;
      this.driversLayout.Location = new System.Drawing.Point(20, 18);
      this.driversLayout.Name = "driversLayout";
      this.driversLayout.Size = new System.Drawing.Size(647, 1792);
      this.driversLayout.TabIndex = 0;
      // 
      // driver5Layout
      // 
      this.driver5Layout.Controls.Add(this.driver5);
      this.driver5Layout.Dock = System.Windows.Forms.DockStyle.Top;
      this.driver5Layout.Location = new System.Drawing.Point(0, 1445);
      this.driver5Layout.Name = "driver5Layout";
      this.driver5Layout.Size = new System.Drawing.Size(647, 354);
      this.driver5Layout.TabIndex = 41;
      this.driver5Layout.Visible = false;
      // 
      // driver5
      // 
      this.driver5.CurrentSaleProduct = null;
      this.driver5.CurrentValidationReqs = null;
      this.driver5.CurrentVehicle = null;
      this.driver5.Dock = System.Windows.Forms.DockStyle.Fill;
      this.driver5.DriverNumber = 0;
      this.driver5.Location = new System.Drawing.Point(0, 0);
      this.driver5.Name = "driver5";
      this.driver5.Size = new System.Drawing.Size(647, 354);
      this.driver5.TabIndex = 5;
      this.driver5.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.DriverEditor_CommandInvoked);
      // 
      // driver4Layout
      // 
      this.driver4Layout.Controls.Add(this.driver4);
      this.driver4Layout.Dock = System.Windows.Forms.DockStyle.Top;
      this.driver4Layout.Location = new System.Drawing.Point(0, 1091);
      this.driver4Layout.Name = "driver4Layout";
      this.driver4Layout.Size = new System.Drawing.Size(647, 354);
      this.driver4Layout.TabIndex = 40;
      this.driver4Layout.Visible = false;
      // 
      // driver4
      // 
      this.driver4.CurrentSaleProduct = null;
      this.driver4.CurrentValidationReqs = null;
      this.driver4.CurrentVehicle = null;
      this.driver4.Dock = System.Windows.Forms.DockStyle.Fill;
      this.driver4.DriverNumber = 0;
      this.driver4.Location = new System.Drawing.Point(0, 0);
      this.driver4.Name = "driver4";
      this.driver4.Size = new System.Drawing.Size(647, 354);
      this.driver4.TabIndex = 4;
      this.driver4.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.DriverEditor_CommandInvoked);
      // 
      // driver3Layout
      // 
      this.driver3Layout.Controls.Add(this.driver3);
      this.driver3Layout.Dock = System.Windows.Forms.DockStyle.Top;
      this.driver3Layout.Location = new System.Drawing.Point(0, 737);
      this.driver3Layout.Name = "driver3Layout";
      this.driver3Layout.Size = new System.Drawing.Size(647, 354);
      this.driver3Layout.TabIndex = 39;
      // 
      // driver3
      // 
      this.driver3.CurrentSaleProduct = null;
      this.driver3.CurrentValidationReqs = null;
      this.driver3.CurrentVehicle = null;
      this.driver3.Dock = System.Windows.Forms.DockStyle.Fill;
      this.driver3.DriverNumber = 0;
      this.driver3.Location = new System.Drawing.Point(0, 0);
      this.driver3.Name = "driver3";
      this.driver3.Size = new System.Drawing.Size(647, 354);
      this.driver3.TabIndex = 3;
      this.driver3.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.DriverEditor_CommandInvoked);
      // 
      // driver2Layout
      // 
      this.driver2Layout.Controls.Add(this.driver2);
      this.driver2Layout.Dock = System.Windows.Forms.DockStyle.Top;
      this.driver2Layout.Location = new System.Drawing.Point(0, 383);
      this.driver2Layout.Name = "driver2Layout";
      this.driver2Layout.Size = new System.Drawing.Size(647, 354);
      this.driver2Layout.TabIndex = 38;
      // 
      // driver2
      // 
      this.driver2.CurrentSaleProduct = null;
      this.driver2.CurrentValidationReqs = null;
      this.driver2.CurrentVehicle = null;
      this.driver2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.driver2.DriverNumber = 0;
      this.driver2.Location = new System.Drawing.Point(0, 0);
      this.driver2.Name = "driver2";
      this.driver2.Size = new System.Drawing.Size(647, 354);
      this.driver2.TabIndex = 2;
      this.driver2.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.DriverEditor_CommandInvoked);
      // 
      // driver1Layout
      // 
      this.driver1Layout.Controls.Add(this.driver1);
      this.driver1Layout.Dock = System.Windows.Forms.DockStyle.Top;
      this.driver1Layout.Location = new System.Drawing.Point(0, 29);
      this.driver1Layout.Name = "driver1Layout";
      this.driver1Layout.Size = new System.Drawing.Size(647, 354);
      this.driver1Layout.TabIndex = 37;
      // 
      // driver1
      // 
      this.driver1.CurrentSaleProduct = null;
      this.driver1.CurrentValidationReqs = null;
      this.driver1.CurrentVehicle = null;
      this.driver1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.driver1.DriverNumber = 0;
      this.driver1.Location = new System.Drawing.Point(0, 0);
      this.driver1.Name = "driver1";
      this.driver1.Size = new System.Drawing.Size(647, 354);
      this.driver1.TabIndex = 1;
      this.driver1.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.DriverEditor_CommandInvoked);
      // 
      // driversButtonsLayout
      // 
      this.driversButtonsLayout.Controls.Add(this.addDriverButton);
      this.driversButtonsLayout.Dock = System.Windows.Forms.DockStyle.Top;
      this.driversButtonsLayout.Location = new System.Drawing.Point(0, 0);
      this.driversButtonsLayout.Name = "driversButtonsLayout";
      this.driversButtonsLayout.Size = new System.Drawing.Size(647, 29);
      this.driversButtonsLayout.TabIndex = 0;
      // 
      // addDriverButton
      // 
      this.addDriverButton.Caption = "Add driver";
      this.addDriverButton.Location = new System.Drawing.Point(346, 3);
      this.addDriverButton.Name = "addDriverButton";
      this.addDriverButton.Size = new System.Drawing.Size(129, 22);
      this.addDriverButton.TabIndex = 2;
      this.addDriverButton.Click += new System.EventHandler(this.AddDriver_Click);
      // 
      // offTimeResetGroup
      // 
      this.offTimeResetGroup.Controls.Add(this.offTimeResetLayout);
      this.offTimeResetGroup.Dock = System.Windows.Forms.DockStyle.Top;
      this.offTimeResetGroup.Location = new System.Drawing.Point(8, 2586);
      this.offTimeResetGroup.Name = "offTimeResetGroup";
      this.offTimeResetGroup.Padding = new System.Windows.Forms.Padding(20, 15, 20, 20);
      this.offTimeResetGroup.Size = new System.Drawing.Size(687, 407);
      this.offTimeResetGroup.TabIndex = 4;
      this.offTimeResetGroup.TabStop = false;
      this.offTimeResetGroup.Text = "Off time reset hours";
      // 
      // offTimeResetLayout
      // 
      this.offTimeResetLayout.Controls.Add(this.secondConditionLayout);
      this.offTimeResetLayout.Controls.Add(this.offTimeResetRangeLayout);
      this.offTimeResetLayout.Controls.Add(this.firstConditionHoursLayout);
      this.offTimeResetLayout.Controls.Add(this.firstConditionLayout);
      this.offTimeResetLayout.Controls.Add(this.offTimeResetUnitLayout);
      this.offTimeResetLayout.Controls.Add(this.offTimeResetTypeLayout);
      this.offTimeResetLayout.Controls.Add(this.offTimeResetHoursLayout);
      this.offTimeResetLayout.Dock = System.Windows.Forms.DockStyle.Fill;
      this.offTimeResetLayout.Location = new System.Drawing.Point(20, 28);
      this.offTimeResetLayout.Name = "offTimeResetLayout";
      this.offTimeResetLayout.Size = new System.Drawing.Size(647, 359);
      this.offTimeResetLayout.TabIndex = 0;
      // 
      // secondConditionLayout
      // 
      this.secondConditionLayout.Controls.Add(this.secondCondition);
      this.secondConditionLayout.Controls.Add(this.secondConditionGracePeriod);
      this.secondConditionLayout.Controls.Add(this.secondConditionOnTimeHours);
      this.secondConditionLayout.Controls.Add(this.secondConditionOffTimeHours);
      this.secondConditionLayout.Dock = System.Windows.Forms.DockStyle.Top;
      this.secondConditionLayout.Location = new System.Drawing.Point(0, 247);
      this.secondConditionLayout.Name = "secondConditionLayout";
      this.secondConditionLayout.Size = new System.Drawing.Size(647, 115);
      this.secondConditionLayout.TabIndex = 6;
      // 
      // secondCondition
      // 
      this.secondCondition.Caption = "Time Reset Second Condition";
      this.secondCondition.DockDropDown = System.Windows.Forms.DockStyle.None;
      this.secondCondition.DropDownWidth = 200;
      this.secondCondition.IncludeAddNew = true;
      this.secondCondition.Location = new System.Drawing.Point(0, 60);
      this.secondCondition.Name = "secondCondition";
      this.secondCondition.Size = new System.Drawing.Size(340, 22);
      this.secondCondition.TabIndex = 2;
      // 
      // secondConditionGracePeriod
      // 
      this.secondConditionGracePeriod.Caption = "Time Reset Second Condition - Grace Period";
      this.secondConditionGracePeriod.Description = "HH:MM";
      this.secondConditionGracePeriod.DescriptionLinkTarget = "";
      this.secondConditionGracePeriod.DescriptionWidth = 136;
      this.secondConditionGracePeriod.DockDescription = System.Windows.Forms.DockStyle.Right;
      this.secondConditionGracePeriod.Location = new System.Drawing.Point(0, 88);
      this.secondConditionGracePeriod.Name = "secondConditionGracePeriod";
      this.secondConditionGracePeriod.ShowDescription = true;
      this.secondConditionGracePeriod.Size = new System.Drawing.Size(340, 22);
      this.secondConditionGracePeriod.TabIndex = 3;
      // 
      // secondConditionOnTimeHours
      // 
      this.secondConditionOnTimeHours.Caption = "Time Reset Second Condition - On Time Hours";
      this.secondConditionOnTimeHours.Location = new System.Drawing.Point(0, 5);
      this.secondConditionOnTimeHours.Name = "secondConditionOnTimeHours";
      this.secondConditionOnTimeHours.Size = new System.Drawing.Size(340, 22);
      this.secondConditionOnTimeHours.TabIndex = 0;
      // 
      // secondConditionOffTimeHours
      // 
      this.secondConditionOffTimeHours.Caption = "Time Reset Second Condition - Off Time Hours";
      this.secondConditionOffTimeHours.Location = new System.Drawing.Point(0, 32);
      this.secondConditionOffTimeHours.Name = "secondConditionOffTimeHours";
      this.secondConditionOffTimeHours.Size = new System.Drawing.Size(340, 22);
      this.secondConditionOffTimeHours.TabIndex = 1;
      // 
      // offTimeResetRangeLayout
      // 
      this.offTimeResetRangeLayout.Controls.Add(this.offTimeResetMinimum);
      this.offTimeResetRangeLayout.Controls.Add(this.offTimeResetMaximum);
      this.offTimeResetRangeLayout.Dock = System.Windows.Forms.DockStyle.Top;
      this.offTimeResetRangeLayout.Location = new System.Drawing.Point(0, 192);
      this.offTimeResetRangeLayout.Name = "offTimeResetRangeLayout";
      this.offTimeResetRangeLayout.Size = new System.Drawing.Size(647, 55);
      this.offTimeResetRangeLayout.TabIndex = 5;
      // 
      // offTimeResetMinimum
      // 
      this.offTimeResetMinimum.Caption = "Minimum Value";
      this.offTimeResetMinimum.Location = new System.Drawing.Point(0, 31);
      this.offTimeResetMinimum.Name = "offTimeResetMinimum";
      this.offTimeResetMinimum.Size = new System.Drawing.Size(340, 22);
      this.offTimeResetMinimum.TabIndex = 1;
      // 
      // offTimeResetMaximum
      // 
      this.offTimeResetMaximum.Caption = "Maximum Value";
      this.offTimeResetMaximum.Location = new System.Drawing.Point(0, 3);
      this.offTimeResetMaximum.Name = "offTimeResetMaximum";
      this.offTimeResetMaximum.Size = new System.Drawing.Size(340, 22);
      this.offTimeResetMaximum.TabIndex = 0;
      // 
      // firstConditionHoursLayout
      // 
      this.firstConditionHoursLayout.Controls.Add(this.firstConditionOnTimeHours);
      this.firstConditionHoursLayout.Controls.Add(this.firstConditionGracePeriod);
      this.firstConditionHoursLayout.Dock = System.Windows.Forms.DockStyle.Top;
      this.firstConditionHoursLayout.Location = new System.Drawing.Point(0, 137);
      this.firstConditionHoursLayout.Name = "firstConditionHoursLayout";
      this.firstConditionHoursLayout.Size = new System.Drawing.Size(647, 55);
      this.firstConditionHoursLayout.TabIndex = 4;
      // 
      // firstConditionOnTimeHours
      // 
      this.firstConditionOnTimeHours.Caption = "Time Reset First Condition - On Time Hours";
      this.firstConditionOnTimeHours.Location = new System.Drawing.Point(0, 30);
      this.firstConditionOnTimeHours.Name = "firstConditionOnTimeHours";
      this.firstConditionOnTimeHours.Size = new System.Drawing.Size(340, 22);
      this.firstConditionOnTimeHours.TabIndex = 1;
      this.firstConditionOnTimeHours.ValueChanged += new System.EventHandler(this.FirstConditionOnTimeHours_ValueChanged);
      // 
      // firstConditionGracePeriod
      // 
      this.firstConditionGracePeriod.Caption = "Time Reset First Condition - Grace Period";
      this.firstConditionGracePeriod.Location = new System.Drawing.Point(0, 2);
      this.firstConditionGracePeriod.Name = "firstConditionGracePeriod";
      this.firstConditionGracePeriod.Size = new System.Drawing.Size(340, 22);
      this.firstConditionGracePeriod.TabIndex = 0;
      // 
      // firstConditionLayout
      // 
      this.firstConditionLayout.Controls.Add(this.firstCondition);
      this.firstConditionLayout.Dock = System.Windows.Forms.DockStyle.Top;
      this.firstConditionLayout.Location = new System.Drawing.Point(0, 109);
      this.firstConditionLayout.Name = "firstConditionLayout";
      this.firstConditionLayout.Size = new System.Drawing.Size(647, 28);
      this.firstConditionLayout.TabIndex = 3;
      // 
      // firstCondition
      // 
      this.firstCondition.Caption = "Time Reset First Condition";
      this.firstCondition.DockDropDown = System.Windows.Forms.DockStyle.None;
      this.firstCondition.DropDownWidth = 200;
      this.firstCondition.Location = new System.Drawing.Point(0, 3);
      this.firstCondition.Name = "firstCondition";
      this.firstCondition.Size = new System.Drawing.Size(340, 22);
      this.firstCondition.TabIndex = 0;
      // 
      // offTimeResetUnitLayout
      // 
      this.offTimeResetUnitLayout.Controls.Add(this.offTimeResetLocation);
      this.offTimeResetUnitLayout.Controls.Add(this.offTimeResetUnitOfMeasure);
      this.offTimeResetUnitLayout.Dock = System.Windows.Forms.DockStyle.Top;
      this.offTimeResetUnitLayout.Location = new System.Drawing.Point(0, 56);
      this.offTimeResetUnitLayout.Name = "offTimeResetUnitLayout";
      this.offTimeResetUnitLayout.Size = new System.Drawing.Size(647, 53);
      this.offTimeResetUnitLayout.TabIndex = 2;
      // 
      // offTimeResetLocation
      // 
      this.offTimeResetLocation.Caption = "Off Time Reset Location";
      this.offTimeResetLocation.DockDropDown = System.Windows.Forms.DockStyle.None;
      this.offTimeResetLocation.DropDownWidth = 200;
      this.offTimeResetLocation.Location = new System.Drawing.Point(0, 27);
      this.offTimeResetLocation.Name = "offTimeResetLocation";
      this.offTimeResetLocation.Size = new System.Drawing.Size(340, 22);
      this.offTimeResetLocation.TabIndex = 1;
      this.offTimeResetLocation.ValueChanged += new System.EventHandler(this.OffTimeResetLocation_ValueChanged);
      // 
      // offTimeResetUnitOfMeasure
      // 
      this.offTimeResetUnitOfMeasure.Caption = "Off Time Reset Unit of Measure";
      this.offTimeResetUnitOfMeasure.DockDropDown = System.Windows.Forms.DockStyle.None;
      this.offTimeResetUnitOfMeasure.DropDownWidth = 200;
      this.offTimeResetUnitOfMeasure.Location = new System.Drawing.Point(0, 0);
      this.offTimeResetUnitOfMeasure.Name = "offTimeResetUnitOfMeasure";
      this.offTimeResetUnitOfMeasure.Size = new System.Drawing.Size(340, 22);
      this.offTimeResetUnitOfMeasure.TabIndex = 0;
      this.offTimeResetUnitOfMeasure.ValueChanged += new System.EventHandler(this.OffTimeResetUnitOfMeasure_ValueChanged);
      // 
      // offTimeResetTypeLayout
      // 
      this.offTimeResetTypeLayout.Controls.Add(this.offTimeResetType);
      this.offTimeResetTypeLayout.Dock = System.Windows.Forms.DockStyle.Top;
      this.offTimeResetTypeLayout.Location = new System.Drawing.Point(0, 28);
      this.offTimeResetTypeLayout.Name = "offTimeResetTypeLayout";
      this.offTimeResetTypeLayout.Size = new System.Drawing.Size(647, 28);
      this.offTimeResetTypeLayout.TabIndex = 1;
      // 
      // offTimeResetType
      // 
      this.offTimeResetType.Caption = "Off Time Reset Type";
      this.offTimeResetType.DockDropDown = System.Windows.Forms.DockStyle.None;
      this.offTimeResetType.DropDownWidth = 200;
      this.offTimeResetType.Location = new System.Drawing.Point(0, 0);
      this.offTimeResetType.Name = "offTimeResetType";
      this.offTimeResetType.Size = new System.Drawing.Size(340, 22);
      this.offTimeResetType.TabIndex = 0;
      // 
      // offTimeResetHoursLayout
      // 
      this.offTimeResetHoursLayout.Controls.Add(this.offTimeResetHours);
      this.offTimeResetHoursLayout.Dock = System.Windows.Forms.DockStyle.Top;
      this.offTimeResetHoursLayout.Location = new System.Drawing.Point(0, 0);
      this.offTimeResetHoursLayout.Name = "offTimeResetHoursLayout";
      this.offTimeResetHoursLayout.Size = new System.Drawing.Size(647, 28);
      this.offTimeResetHoursLayout.TabIndex = 0;
      // 
      // offTimeResetHours
      // 
      this.offTimeResetHours.Caption = "Off Time Reset Hours";
      this.offTimeResetHours.DockDropDown = System.Windows.Forms.DockStyle.None;
      this.offTimeResetHours.DropDownWidth = 200;
      this.offTimeResetHours.Location = new System.Drawing.Point(0, 0);
      this.offTimeResetHours.Name = "offTimeResetHours";
      this.offTimeResetHours.Size = new System.Drawing.Size(340, 22);
      this.offTimeResetHours.TabIndex = 0;
      this.offTimeResetHours.ValueChanged += new System.EventHandler(this.OffTimeResetHours_ValueChanged);
      // 
      // voucherGroup
      // 
      this.voucherGroup.Controls.Add(this.voucherLayout);
      this.voucherGroup.Dock = System.Windows.Forms.DockStyle.Top;
      this.voucherGroup.Location = new System.Drawing.Point(8, 2155);
      this.voucherGroup.Name = "voucherGroup";
      this.voucherGroup.Padding = new System.Windows.Forms.Padding(20, 15, 20, 20);
      this.voucherGroup.Size = new System.Drawing.Size(687, 431);
      this.voucherGroup.TabIndex = 3;
      this.voucherGroup.TabStop = false;
      this.voucherGroup.Text = "Vehicle Management System Voucher configuration";
      // 
      // voucherLayout
      // 
      this.voucherLayout.Controls.Add(this.accpacCsSalesAccountLayout);
      this.voucherLayout.Controls.Add(this.voucherLengthOfStayLayout);
      this.voucherLayout.Controls.Add(this.rentalRateTypeLayout);
      this.voucherLayout.Controls.Add(this.effectiveDate2Layout);
      this.voucherLayout.Controls.Add(this.rateExpirationLayout);
      this.voucherLayout.Controls.Add(this.voucherLookupModeLayout);
      this.voucherLayout.Controls.Add(this.effectiveDate1Layout);
      this.voucherLayout.Controls.Add(this.expireTimeLayout);
      this.voucherLayout.Controls.Add(this.outsideHarborRangeLayout);
      this.voucherLayout.Controls.Add(this.distanceFromLayout);
      this.voucherLayout.Controls.Add(this.staticHoursLayout);
      this.voucherLayout.Controls.Add(this.staticWindowLayout);
      this.voucherLayout.Dock = System.Windows.Forms.DockStyle.Fill;
      this.voucherLayout.Location = new System.Drawing.Point(20, 28);
      this.voucherLayout.Name = "voucherLayout";
      this.voucherLayout.Size = new System.Drawing.Size(647, 383);
      this.voucherLayout.TabIndex = 0;
      // 
      // accpacCsSalesAccountLayout
      // 
      this.accpacCsSalesAccountLayout.Controls.Add(this.accpacCsSalesAccount);
      this.accpacCsSalesAccountLayout.Dock = System.Windows.Forms.DockStyle.Top;
      this.accpacCsSalesAccountLayout.Location = new System.Drawing.Point(0, 352);
      this.accpacCsSalesAccountLayout.Name = "accpacCsSalesAccountLayout";
      this.accpacCsSalesAccountLayout.Size = new System.Drawing.Size(647, 28);
      this.accpacCsSalesAccountLayout.TabIndex = 10;
      // 
      // accpacCsSalesAccount
      // 
      this.accpacCsSalesAccount.Caption = "AccPac CS Sales Account";
      this.accpacCsSalesAccount.Location = new System.Drawing.Point(0, 0);
      this.accpacCsSalesAccount.LockCurrency = true;
      this.accpacCsSalesAccount.Name = "accpacCsSalesAccount";
      this.accpacCsSalesAccount.Size = new System.Drawing.Size(340, 22);
      this.accpacCsSalesAccount.TabIndex = 0;
      this.accpacCsSalesAccount.TextBoxHeight = 24;
      this.accpacCsSalesAccount.ValueChanged += new System.EventHandler(this.AccpacCsSalesAccount_ValueChanged);
      // 
      // voucherLengthOfStayLayout
      // 
      this.voucherLengthOfStayLayout.Controls.Add(this.voucherLengthOfStayMax);
      this.voucherLengthOfStayLayout.Controls.Add(this.voucherLengthOfStayOptions);
      this.voucherLengthOfStayLayout.Controls.Add(this.voucherLengthOfStayLabel);
      this.voucherLengthOfStayLayout.Dock = System.Windows.Forms.DockStyle.Top;
      this.voucherLengthOfStayLayout.Location = new System.Drawing.Point(0, 280);
      this.voucherLengthOfStayLayout.Name = "voucherLengthOfStayLayout";
      this.voucherLengthOfStayLayout.Size = new System.Drawing.Size(647, 72);
      this.voucherLengthOfStayLayout.TabIndex = 29;
      // 
      // voucherLengthOfStayMax
      // 
      this.voucherLengthOfStayMax.Caption = "Key Card Activation Max (1)";
      this.voucherLengthOfStayMax.Location = new System.Drawing.Point(0, 29);
      this.voucherLengthOfStayMax.Multiline = true;
      this.voucherLengthOfStayMax.Name = "voucherLengthOfStayMax";
      this.voucherLengthOfStayMax.Size = new System.Drawing.Size(337, 40);
      this.voucherLengthOfStayMax.TabIndex = 2;
      this.voucherLengthOfStayMax.TextBoxHeight = 35;
      // 
      // voucherLengthOfStayOptions
      // 
      this.voucherLengthOfStayOptions.Controls.Add(this.voucherLengthOfStayYes);
      this.voucherLengthOfStayOptions.Controls.Add(this.voucherLengthOfStaySetMax);
      this.voucherLengthOfStayOptions.Controls.Add(this.voucherLengthOfStayNo);
      this.voucherLengthOfStayOptions.Location = new System.Drawing.Point(140, 1);
      this.voucherLengthOfStayOptions.Name = "voucherLengthOfStayOptions";
      this.voucherLengthOfStayOptions.Size = new System.Drawing.Size(200, 22);
      this.voucherLengthOfStayOptions.TabIndex = 1;
      // 
      // voucherLengthOfStayYes
      // 
      this.voucherLengthOfStayYes.Caption = "Yes";
      this.voucherLengthOfStayYes.Location = new System.Drawing.Point(55, 1);
      this.voucherLengthOfStayYes.Name = "voucherLengthOfStayYes";
      this.voucherLengthOfStayYes.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
      this.voucherLengthOfStayYes.Size = new System.Drawing.Size(46, 20);
      this.voucherLengthOfStayYes.TabIndex = 1;
      this.voucherLengthOfStayYes.ValueChanged += new System.EventHandler(this.IpLengthOfStayDiscountRate_ValueChanged);
      // 
      // voucherLengthOfStaySetMax
      // 
      this.voucherLengthOfStaySetMax.Caption = "Set Max";
      this.voucherLengthOfStaySetMax.Location = new System.Drawing.Point(107, 1);
      this.voucherLengthOfStaySetMax.Name = "voucherLengthOfStaySetMax";
      this.voucherLengthOfStaySetMax.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
      this.voucherLengthOfStaySetMax.Size = new System.Drawing.Size(92, 20);
      this.voucherLengthOfStaySetMax.TabIndex = 2;
      this.voucherLengthOfStaySetMax.ValueChanged += new System.EventHandler(this.IpLengthOfStayDiscountRate_ValueChanged);
      // 
      // voucherLengthOfStayNo
      // 
      this.voucherLengthOfStayNo.Caption = "No";
      this.voucherLengthOfStayNo.Location = new System.Drawing.Point(3, 1);
      this.voucherLengthOfStayNo.Name = "voucherLengthOfStayNo";
      this.voucherLengthOfStayNo.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
      this.voucherLengthOfStayNo.Size = new System.Drawing.Size(46, 20);
      this.voucherLengthOfStayNo.TabIndex = 0;
      this.voucherLengthOfStayNo.ValueChanged += new System.EventHandler(this.IpLengthOfStayDiscountRate_ValueChanged);
      // 
      // voucherLengthOfStayLabel
      // 
      this.voucherLengthOfStayLabel.Caption = "Length of Stay Discount Rate";
      this.voucherLengthOfStayLabel.ImageSize = new System.Drawing.Size(0, 0);
      this.voucherLengthOfStayLabel.Location = new System.Drawing.Point(0, 3);
      this.voucherLengthOfStayLabel.Name = "voucherLengthOfStayLabel";
      this.voucherLengthOfStayLabel.Size = new System.Drawing.Size(134, 30);
      this.voucherLengthOfStayLabel.TabIndex = 0;
      this.voucherLengthOfStayLabel.TabStop = false;
      // 
      // rentalRateTypeLayout
      // 
      this.rentalRateTypeLayout.Controls.Add(this.rentalRateType);
      this.rentalRateTypeLayout.Dock = System.Windows.Forms.DockStyle.Top;
      this.rentalRateTypeLayout.Location = new System.Drawing.Point(0, 252);
      this.rentalRateTypeLayout.Name = "rentalRateTypeLayout";
      this.rentalRateTypeLayout.Size = new System.Drawing.Size(647, 28);
      this.rentalRateTypeLayout.TabIndex = 9;
      // 
      // rentalRateType
      // 
      this.rentalRateType.Caption = "Rental Rate Type";
      this.rentalRateType.DockDropDown = System.Windows.Forms.DockStyle.None;
      this.rentalRateType.DropDownWidth = 200;
      this.rentalRateType.Location = new System.Drawing.Point(0, 0);
      this.rentalRateType.Name = "rentalRateType";
      this.rentalRateType.Size = new System.Drawing.Size(340, 22);
      this.rentalRateType.TabIndex = 0;
      // 
      // effectiveDate2Layout
      // 
      this.effectiveDate2Layout.Controls.Add(this.effectiveDate2);
      this.effectiveDate2Layout.Dock = System.Windows.Forms.DockStyle.Top;
      this.effectiveDate2Layout.Location = new System.Drawing.Point(0, 224);
      this.effectiveDate2Layout.Name = "effectiveDate2Layout";
      this.effectiveDate2Layout.Size = new System.Drawing.Size(647, 28);
      this.effectiveDate2Layout.TabIndex = 8;
      // 
      // effectiveDate2
      // 
      this.effectiveDate2.Caption = "Effective Date 2";
      this.effectiveDate2.IsDefaultMinimumDate = true;
      this.effectiveDate2.Location = new System.Drawing.Point(0, 0);
      this.effectiveDate2.Name = "effectiveDate2";
      this.effectiveDate2.OriginalValue = new System.DateTime(0L);
      this.effectiveDate2.ShowCheckBox = true;
      this.effectiveDate2.Size = new System.Drawing.Size(340, 22);
      this.effectiveDate2.TabIndex = 0;
      this.effectiveDate2.UncheckedText = "<not set>";
      // 
      // rateExpirationLayout
      // 
      this.rateExpirationLayout.Controls.Add(this.rateExpiration);
      this.rateExpirationLayout.Dock = System.Windows.Forms.DockStyle.Top;
      this.rateExpirationLayout.Location = new System.Drawing.Point(0, 196);
      this.rateExpirationLayout.Name = "rateExpirationLayout";
      this.rateExpirationLayout.Size = new System.Drawing.Size(647, 28);
      this.rateExpirationLayout.TabIndex = 7;
      // 
      // rateExpiration
      // 
      this.rateExpiration.Caption = "Rate Expiration Point";
      this.rateExpiration.DockDropDown = System.Windows.Forms.DockStyle.None;
      this.rateExpiration.DropDownWidth = 200;
      this.rateExpiration.Location = new System.Drawing.Point(0, 0);
      this.rateExpiration.Name = "rateExpiration";
      this.rateExpiration.Size = new System.Drawing.Size(340, 22);
      this.rateExpiration.TabIndex = 0;
      // 
      // voucherLookupModeLayout
      // 
      this.voucherLookupModeLayout.Controls.Add(this.voucherLookupMode);
      this.voucherLookupModeLayout.Dock = System.Windows.Forms.DockStyle.Top;
      this.voucherLookupModeLayout.Location = new System.Drawing.Point(0, 168);
      this.voucherLookupModeLayout.Name = "voucherLookupModeLayout";
      this.voucherLookupModeLayout.Size = new System.Drawing.Size(647, 28);
      this.voucherLookupModeLayout.TabIndex = 6;
      // 
      // voucherLookupMode
      // 
      this.voucherLookupMode.Caption = "Voucher Lookup Mode";
      this.voucherLookupMode.Location = new System.Drawing.Point(0, 0);
      this.voucherLookupMode.Name = "voucherLookupMode";
      this.voucherLookupMode.Size = new System.Drawing.Size(340, 22);
      this.voucherLookupMode.TabIndex = 0;
      // 
      // effectiveDate1Layout
      // 
      this.effectiveDate1Layout.Controls.Add(this.effectiveDate1);
      this.effectiveDate1Layout.Dock = System.Windows.Forms.DockStyle.Top;
      this.effectiveDate1Layout.Location = new System.Drawing.Point(0, 140);
      this.effectiveDate1Layout.Name = "effectiveDate1Layout";
      this.effectiveDate1Layout.Size = new System.Drawing.Size(647, 28);
      this.effectiveDate1Layout.TabIndex = 5;
      // 
      // effectiveDate1
      // 
      this.effectiveDate1.Caption = "Effective Date 1";
      this.effectiveDate1.IsDefaultMinimumDate = true;
      this.effectiveDate1.Location = new System.Drawing.Point(0, 0);
      this.effectiveDate1.Name = "effectiveDate1";
      this.effectiveDate1.OriginalValue = new System.DateTime(0L);
      this.effectiveDate1.ShowCheckBox = true;
      this.effectiveDate1.Size = new System.Drawing.Size(340, 22);
      this.effectiveDate1.TabIndex = 0;
      this.effectiveDate1.UncheckedText = "<not set>";
      // 
      // expireTimeLayout
      // 
      this.expireTimeLayout.Controls.Add(this.expireTimeButton);
      this.expireTimeLayout.Controls.Add(this.expireTimeLabel);
      this.expireTimeLayout.Controls.Add(this.expireTime);
      this.expireTimeLayout.Dock = System.Windows.Forms.DockStyle.Top;
      this.expireTimeLayout.Location = new System.Drawing.Point(0, 112);
      this.expireTimeLayout.Name = "expireTimeLayout";
      this.expireTimeLayout.Size = new System.Drawing.Size(647, 28);
      this.expireTimeLayout.TabIndex = 4;
      // 
      // expireTimeButton
      // 
      this.expireTimeButton.Location = new System.Drawing.Point(501, 0);
      this.expireTimeButton.Name = "expireTimeButton";
      this.expireTimeButton.Size = new System.Drawing.Size(22, 22);
      this.expireTimeButton.TabIndex = 2;
      this.expireTimeButton.Click += new System.EventHandler(this.ExpireTimeButton_Click);
      // 
      // expireTimeLabel
      // 
      this.expireTimeLabel.ImageSize = new System.Drawing.Size(0, 0);
      this.expireTimeLabel.Location = new System.Drawing.Point(345, 3);
      this.expireTimeLabel.Name = "expireTimeLabel";
      this.expireTimeLabel.Size = new System.Drawing.Size(150, 17);
      this.expireTimeLabel.TabIndex = 1;
      this.expireTimeLabel.TabStop = false;
      // 
      // expireTime
      // 
      this.expireTime.BlankValue = 0;
      this.expireTime.Caption = "Expire Time";
      this.expireTime.Location = new System.Drawing.Point(0, 0);
      this.expireTime.Name = "expireTime";
      this.expireTime.Size = new System.Drawing.Size(340, 22);
      this.expireTime.TabIndex = 0;
      this.expireTime.TextBoxHeight = 24;
      // 
      // outsideHarborRangeLayout
      // 
      this.outsideHarborRangeLayout.Controls.Add(this.outsideHarborRangeTo);
      this.outsideHarborRangeLayout.Controls.Add(this.outsideHarborRangeUnit);
      this.outsideHarborRangeLayout.Controls.Add(this.outsideHarborRangeFrom);
      this.outsideHarborRangeLayout.Controls.Add(this.outsideHarborRangeLabel);
      this.outsideHarborRangeLayout.Dock = System.Windows.Forms.DockStyle.Top;
      this.outsideHarborRangeLayout.Location = new System.Drawing.Point(0, 84);
      this.outsideHarborRangeLayout.Name = "outsideHarborRangeLayout";
      this.outsideHarborRangeLayout.Size = new System.Drawing.Size(647, 28);
      this.outsideHarborRangeLayout.TabIndex = 3;
      // 
      // outsideHarborRangeTo
      // 
      this.outsideHarborRangeTo.BlankValue = 0;
      this.outsideHarborRangeTo.Caption = "To";
      this.outsideHarborRangeTo.CaptionWidth = 18;
      this.outsideHarborRangeTo.Location = new System.Drawing.Point(284, 0);
      this.outsideHarborRangeTo.Name = "outsideHarborRangeTo";
      this.outsideHarborRangeTo.Size = new System.Drawing.Size(56, 22);
      this.outsideHarborRangeTo.TabIndex = 3;
      this.outsideHarborRangeTo.TextBoxHeight = 20;
      this.outsideHarborRangeTo.ValueChanged += new System.EventHandler(this.SetOutsideHarborDistanceLimit_ValueChanged);
      // 
      // outsideHarborRangeUnit
      // 
      this.outsideHarborRangeUnit.Caption = "Miles";
      this.outsideHarborRangeUnit.CaptionWidth = 1;
      this.outsideHarborRangeUnit.DockDropDown = System.Windows.Forms.DockStyle.None;
      this.outsideHarborRangeUnit.DropDownWidth = 80;
      this.outsideHarborRangeUnit.Location = new System.Drawing.Point(193, 0);
      this.outsideHarborRangeUnit.Name = "outsideHarborRangeUnit";
      this.outsideHarborRangeUnit.Size = new System.Drawing.Size(89, 22);
      this.outsideHarborRangeUnit.TabIndex = 2;
      this.outsideHarborRangeUnit.ValueChanged += new System.EventHandler(this.SetOutsideHarborDistanceLimit_ValueChanged);
      // 
      // outsideHarborRangeFrom
      // 
      this.outsideHarborRangeFrom.BlankValue = 0;
      this.outsideHarborRangeFrom.Caption = "Miles";
      this.outsideHarborRangeFrom.CaptionWidth = 0;
      this.outsideHarborRangeFrom.Location = new System.Drawing.Point(140, 0);
      this.outsideHarborRangeFrom.Name = "outsideHarborRangeFrom";
      this.outsideHarborRangeFrom.Precision = 0;
      this.outsideHarborRangeFrom.Size = new System.Drawing.Size(47, 22);
      this.outsideHarborRangeFrom.TabIndex = 1;
      this.outsideHarborRangeFrom.TextBoxHeight = 20;
      this.outsideHarborRangeFrom.ValueChanged += new System.EventHandler(this.SetOutsideHarborDistanceLimit_ValueChanged);
      // 
      // outsideHarborRangeLabel
      // 
      this.outsideHarborRangeLabel.Caption = "Outside Harbor Range";
      this.outsideHarborRangeLabel.ImageSize = new System.Drawing.Size(0, 0);
      this.outsideHarborRangeLabel.Location = new System.Drawing.Point(0, 0);
      this.outsideHarborRangeLabel.Name = "outsideHarborRangeLabel";
      this.outsideHarborRangeLabel.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
      this.outsideHarborRangeLabel.Size = new System.Drawing.Size(134, 22);
      this.outsideHarborRangeLabel.TabIndex = 0;
      this.outsideHarborRangeLabel.TabStop = false;
      // 
      // distanceFromLayout
      // 
      this.distanceFromLayout.Controls.Add(this.distanceFrom);
      this.distanceFromLayout.Dock = System.Windows.Forms.DockStyle.Top;
      this.distanceFromLayout.Location = new System.Drawing.Point(0, 56);
      this.distanceFromLayout.Name = "distanceFromLayout";
      this.distanceFromLayout.Size = new System.Drawing.Size(647, 28);
      this.distanceFromLayout.TabIndex = 2;
      // 
      // distanceFrom
      // 
      this.distanceFrom.BlankValue = 0;
      this.distanceFrom.Caption = "From";
      this.distanceFrom.Location = new System.Drawing.Point(0, 0);
      this.distanceFrom.Name = "distanceFrom";
      this.distanceFrom.Size = new System.Drawing.Size(340, 22);
      this.distanceFrom.TabIndex = 0;
      this.distanceFrom.TextBoxHeight = 24;
      // 
      // staticHoursLayout
      // 
      this.staticHoursLayout.Controls.Add(this.staticHoursAddButton);
      this.staticHoursLayout.Controls.Add(this.staticHours);
      this.staticHoursLayout.Dock = System.Windows.Forms.DockStyle.Top;
      this.staticHoursLayout.Location = new System.Drawing.Point(0, 28);
      this.staticHoursLayout.Name = "staticHoursLayout";
      this.staticHoursLayout.Size = new System.Drawing.Size(647, 28);
      this.staticHoursLayout.TabIndex = 1;
      // 
      // staticHoursAddButton
      // 
      this.staticHoursAddButton.Caption = "Add";
      this.staticHoursAddButton.Location = new System.Drawing.Point(346, 0);
      this.staticHoursAddButton.Name = "staticHoursAddButton";
      this.staticHoursAddButton.Size = new System.Drawing.Size(180, 22);
      this.staticHoursAddButton.TabIndex = 1;
      this.staticHoursAddButton.Click += new System.EventHandler(this.ActVoucherLookupExpireStaticHoursAddButton_Click);
      // 
      // staticHours
      // 
      this.staticHours.Caption = "Static Hours";
      this.staticHours.DockDropDown = System.Windows.Forms.DockStyle.None;
      this.staticHours.DropDownWidth = 200;
      this.staticHours.IncludeAddNew = true;
      this.staticHours.Location = new System.Drawing.Point(0, 0);
      this.staticHours.Name = "staticHours";
      this.staticHours.Size = new System.Drawing.Size(340, 22);
      this.staticHours.TabIndex = 0;
      this.staticHours.AddNewSelected += new System.EventHandler(this.ActVoucherLookupExpireStaticHoursCombo_AddNewSelected);
      // 
      // staticWindowLayout
      // 
      this.staticWindowLayout.Controls.Add(this.staticWindowAddButton);
      this.staticWindowLayout.Controls.Add(this.staticWindow);
      this.staticWindowLayout.Dock = System.Windows.Forms.DockStyle.Top;
      this.staticWindowLayout.Location = new System.Drawing.Point(0, 0);
      this.staticWindowLayout.Name = "staticWindowLayout";
      this.staticWindowLayout.Size = new System.Drawing.Size(647, 28);
      this.staticWindowLayout.TabIndex = 0;
      // 
      // staticWindowAddButton
      // 
      this.staticWindowAddButton.Caption = "Add";
      this.staticWindowAddButton.Location = new System.Drawing.Point(346, 0);
      this.staticWindowAddButton.Name = "staticWindowAddButton";
      this.staticWindowAddButton.Size = new System.Drawing.Size(180, 22);
      this.staticWindowAddButton.TabIndex = 1;
      this.staticWindowAddButton.Click += new System.EventHandler(this.ActVoucherLookupExpireStaticWindowAddButton_Click);
      // 
      // staticWindow
      // 
      this.staticWindow.Caption = "Static Window";
      this.staticWindow.DockDropDown = System.Windows.Forms.DockStyle.None;
      this.staticWindow.DropDownWidth = 200;
      this.staticWindow.IncludeAddNew = true;
      this.staticWindow.Location = new System.Drawing.Point(0, 0);
      this.staticWindow.Name = "staticWindow";
      this.staticWindow.Size = new System.Drawing.Size(340, 22);
      this.staticWindow.TabIndex = 0;
      this.staticWindow.AddNewSelected += new System.EventHandler(this.ActVoucherLookupExpireStaticWindowCombo_AddNewSelected);
      // 
      // saleValidGroup
      // 
      this.saleValidGroup.Controls.Add(this.saleValidLayout);
      this.saleValidGroup.Dock = System.Windows.Forms.DockStyle.Top;
      this.saleValidGroup.Location = new System.Drawing.Point(8, 909);
      this.saleValidGroup.Name = "saleValidGroup";
      this.saleValidGroup.Padding = new System.Windows.Forms.Padding(20, 15, 20, 20);
      this.saleValidGroup.Size = new System.Drawing.Size(687, 1246);
      this.saleValidGroup.TabIndex = 2;
      this.saleValidGroup.TabStop = false;
      this.saleValidGroup.Text = "Passenger sale valid when...";
      // 
      // saleValidLayout
      // 
      this.saleValidLayout.Controls.Add(this.keyCardActivationLayout);
      this.saleValidLayout.Controls.Add(this.quantityIncludeLayout);
      this.saleValidLayout.Controls.Add(this.productTypesLayout);
      this.saleValidLayout.Controls.Add(this.vehicleOverLengthLayout);
      this.saleValidLayout.Controls.Add(this.unitTypeRequiredLayout);
      this.saleValidLayout.Controls.Add(this.taxClassificationContainer);
      this.saleValidLayout.Controls.Add(this.exemptionsLayout);
      this.saleValidLayout.Controls.Add(this.csSalesAccountLayout);
      this.saleValidLayout.Controls.Add(this.productCodeLayout);
      this.saleValidLayout.Controls.Add(this.minimumStayGuaranteeLayout);
      this.saleValidLayout.Controls.Add(this.vehicleChecksLayout);
      this.saleValidLayout.Controls.Add(this.maxStackableLayout);
      this.saleValidLayout.Controls.Add(this.vesselMakeLayout);
      this.saleValidLayout.Controls.Add(this.maxHeightLayout);
      this.saleValidLayout.Controls.Add(this.rentalRateMethodLayout);
      this.saleValidLayout.Controls.Add(this.stackHeightLayout);
      this.saleValidLayout.Controls.Add(this.loadingLayout);
      this.saleValidLayout.Controls.Add(this.statusReeferLayout);
      this.saleValidLayout.Controls.Add(this.netWeightActualLayout);
      this.saleValidLayout.Controls.Add(this.netWeightShorthandLayout);
      this.saleValidLayout.Controls.Add(this.maxDraftLayout);
      this.saleValidLayout.Controls.Add(this.driverGroupLayout);
      this.saleValidLayout.Controls.Add(this.registrationNumberLayout);
      this.saleValidLayout.Controls.Add(this.vesselCodeLayout);
      this.saleValidLayout.Controls.Add(this.passengerMinimumLayout);
      this.saleValidLayout.Controls.Add(this.vesselSetupLayout);
      this.saleValidLayout.Dock = System.Windows.Forms.DockStyle.Fill;
      this.saleValidLayout.Location = new System.Drawing.Point(20, 28);
      this.saleValidLayout.Name = "saleValidLayout";
      this.saleValidLayout.Size = new System.Drawing.Size(647, 1198);
      this.saleValidLayout.TabIndex = 0;
      // 
      // keyCardActivationLayout
      // 
      this.keyCardActivationLayout.Controls.Add(this.keyCardActivationMax);
      this.keyCardActivationLayout.Controls.Add(this.keyCardActivationOptions);
      this.keyCardActivationLayout.Controls.Add(this.keyCardActivationLabel);
      this.keyCardActivationLayout.Dock = System.Windows.Forms.DockStyle.Top;
      this.keyCardActivationLayout.Location = new System.Drawing.Point(0, 1117);
      this.keyCardActivationLayout.Name = "keyCardActivationLayout";
      this.keyCardActivationLayout.Size = new System.Drawing.Size(647, 72);
      this.keyCardActivationLayout.TabIndex = 0;
      // 
      // keyCardActivationMax
      // 
      this.keyCardActivationMax.Caption = "Key Card Activation Max (1)";
      this.keyCardActivationMax.Location = new System.Drawing.Point(0, 29);
      this.keyCardActivationMax.Multiline = true;
      this.keyCardActivationMax.Name = "keyCardActivationMax";
      this.keyCardActivationMax.Size = new System.Drawing.Size(340, 40);
      this.keyCardActivationMax.TabIndex = 0;
      this.keyCardActivationMax.TextBoxHeight = 35;
      // 
      // keyCardActivationOptions
      // 
      this.keyCardActivationOptions.Controls.Add(this.keyCardActivationYes);
      this.keyCardActivationOptions.Controls.Add(this.keyCardActivationSetMax);
      this.keyCardActivationOptions.Controls.Add(this.keyCardActivationNo);
      this.keyCardActivationOptions.Location = new System.Drawing.Point(140, 1);
      this.keyCardActivationOptions.Name = "keyCardActivationOptions";
      this.keyCardActivationOptions.Size = new System.Drawing.Size(200, 22);
      this.keyCardActivationOptions.TabIndex = 1;
      // 
      // keyCardActivationYes
      // 
      this.keyCardActivationYes.Caption = "Yes";
      this.keyCardActivationYes.Location = new System.Drawing.Point(55, 1);
      this.keyCardActivationYes.Name = "keyCardActivationYes";
      this.keyCardActivationYes.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
      this.keyCardActivationYes.Size = new System.Drawing.Size(46, 20);
      this.keyCardActivationYes.TabIndex = 1;
      this.keyCardActivationYes.ValueChanged += new System.EventHandler(this.KeyCardActivation_ValueChanged);
      // 
      // keyCardActivationSetMax
      // 
      this.keyCardActivationSetMax.Caption = "Set Max";
      this.keyCardActivationSetMax.Location = new System.Drawing.Point(107, 1);
      this.keyCardActivationSetMax.Name = "keyCardActivationSetMax";
      this.keyCardActivationSetMax.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
      this.keyCardActivationSetMax.Size = new System.Drawing.Size(92, 20);
      this.keyCardActivationSetMax.TabIndex = 2;
      this.keyCardActivationSetMax.ValueChanged += new System.EventHandler(this.KeyCardActivation_ValueChanged);
      // 
      // keyCardActivationNo
      // 
      this.keyCardActivationNo.Caption = "No";
      this.keyCardActivationNo.Location = new System.Drawing.Point(3, 1);
      this.keyCardActivationNo.Name = "keyCardActivationNo";
      this.keyCardActivationNo.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
      this.keyCardActivationNo.Size = new System.Drawing.Size(46, 20);
      this.keyCardActivationNo.TabIndex = 0;
      this.keyCardActivationNo.ValueChanged += new System.EventHandler(this.KeyCardActivation_ValueChanged);
      // 
      // keyCardActivationLabel
      // 
      this.keyCardActivationLabel.Caption = "Key Card Activation";
      this.keyCardActivationLabel.ImageSize = new System.Drawing.Size(0, 0);
      this.keyCardActivationLabel.Location = new System.Drawing.Point(0, 3);
      this.keyCardActivationLabel.Name = "keyCardActivationLabel";
      this.keyCardActivationLabel.Size = new System.Drawing.Size(134, 17);
      this.keyCardActivationLabel.TabIndex = 0;
      this.keyCardActivationLabel.TabStop = false;
      // 
      // quantityIncludeLayout
      // 
      this.quantityIncludeLayout.Controls.Add(this.quantityInclude);
      this.quantityIncludeLayout.Dock = System.Windows.Forms.DockStyle.Top;
      this.quantityIncludeLayout.Location = new System.Drawing.Point(0, 1085);
      this.quantityIncludeLayout.Name = "quantityIncludeLayout";
      this.quantityIncludeLayout.Size = new System.Drawing.Size(647, 32);
      this.quantityIncludeLayout.TabIndex = 26;
      // 
      // quantityInclude
      // 
      this.quantityInclude.BackColor = System.Drawing.Color.Transparent;
      this.quantityInclude.Caption = "Quantity inclusive";
      this.quantityInclude.Dock = System.Windows.Forms.DockStyle.Top;
      this.quantityInclude.Location = new System.Drawing.Point(0, 0);
      this.quantityInclude.Name = "quantityInclude";
      this.quantityInclude.Size = new System.Drawing.Size(647, 31);
      this.quantityInclude.TabIndex = 0;
      // 
      // productTypesLayout
      // 
      this.productTypesLayout.Controls.Add(this.productTypes);
      this.productTypesLayout.Dock = System.Windows.Forms.DockStyle.Top;
      this.productTypesLayout.Location = new System.Drawing.Point(0, 1057);
      this.productTypesLayout.Name = "productTypesLayout";
      this.productTypesLayout.Size = new System.Drawing.Size(647, 28);
      this.productTypesLayout.TabIndex = 25;
      // 
      // productTypes
      // 
      this.productTypes.Caption = "Product Types";
      this.productTypes.DockDropDown = System.Windows.Forms.DockStyle.None;
      this.productTypes.DropDownWidth = 200;
      this.productTypes.IncludeAddNew = true;
      this.productTypes.Location = new System.Drawing.Point(0, 3);
      this.productTypes.Name = "productTypes";
      this.productTypes.Size = new System.Drawing.Size(340, 22);
      this.productTypes.TabIndex = 1;
      // 
      // vehicleOverLengthLayout
      // 
      this.vehicleOverLengthLayout.Controls.Add(this.vehicleOverLength);
      this.vehicleOverLengthLayout.Dock = System.Windows.Forms.DockStyle.Top;
      this.vehicleOverLengthLayout.Location = new System.Drawing.Point(0, 1029);
      this.vehicleOverLengthLayout.Name = "vehicleOverLengthLayout";
      this.vehicleOverLengthLayout.Size = new System.Drawing.Size(647, 28);
      this.vehicleOverLengthLayout.TabIndex = 24;
      // 
      // vehicleOverLength
      // 
      this.vehicleOverLength.Caption = "Vehicle Over Length";
      this.vehicleOverLength.Location = new System.Drawing.Point(0, 3);
      this.vehicleOverLength.Name = "vehicleOverLength";
      this.vehicleOverLength.Precision = 0;
      this.vehicleOverLength.Size = new System.Drawing.Size(339, 22);
      this.vehicleOverLength.TabIndex = 1;
      // 
      // unitTypeRequiredLayout
      // 
      this.unitTypeRequiredLayout.Controls.Add(this.unitTypeRequired);
      this.unitTypeRequiredLayout.Dock = System.Windows.Forms.DockStyle.Top;
      this.unitTypeRequiredLayout.Location = new System.Drawing.Point(0, 1001);
      this.unitTypeRequiredLayout.Name = "unitTypeRequiredLayout";
      this.unitTypeRequiredLayout.Size = new System.Drawing.Size(647, 28);
      this.unitTypeRequiredLayout.TabIndex = 23;
      // 
      // unitTypeRequired
      // 
      this.unitTypeRequired.Caption = "Unit Type Required";
      this.unitTypeRequired.DockDropDown = System.Windows.Forms.DockStyle.None;
      this.unitTypeRequired.DropDownWidth = 200;
      this.unitTypeRequired.IncludeAddNew = true;
      this.unitTypeRequired.Location = new System.Drawing.Point(0, 0);
      this.unitTypeRequired.Name = "unitTypeRequired";
      this.unitTypeRequired.Size = new System.Drawing.Size(340, 22);
      this.unitTypeRequired.TabIndex = 0;
      // 
      // taxClassificationContainer
      // 
      this.taxClassificationContainer.Controls.Add(this.taxClassificationLayout);
      this.taxClassificationContainer.Dock = System.Windows.Forms.DockStyle.Top;
      this.taxClassificationContainer.Location = new System.Drawing.Point(0, 973);
      this.taxClassificationContainer.Name = "taxClassificationContainer";
      this.taxClassificationContainer.Size = new System.Drawing.Size(647, 28);
      this.taxClassificationContainer.TabIndex = 20;
      // 
      // taxClassificationLayout
      // 
      this.taxClassificationLayout.Controls.Add(this.taxClassification);
      this.taxClassificationLayout.Dock = System.Windows.Forms.DockStyle.Top;
      this.taxClassificationLayout.Location = new System.Drawing.Point(0, 0);
      this.taxClassificationLayout.Name = "taxClassificationLayout";
      this.taxClassificationLayout.Size = new System.Drawing.Size(647, 28);
      this.taxClassificationLayout.TabIndex = 21;
      // 
      // taxClassification
      // 
      this.taxClassification.Caption = "Tax Classification";
      this.taxClassification.DockDropDown = System.Windows.Forms.DockStyle.None;
      this.taxClassification.DropDownWidth = 200;
      this.taxClassification.IncludeAddNew = true;
      this.taxClassification.Location = new System.Drawing.Point(0, 3);
      this.taxClassification.Name = "taxClassification";
      this.taxClassification.Size = new System.Drawing.Size(340, 22);
      this.taxClassification.TabIndex = 1;
      // 
      // exemptionsLayout
      // 
      this.exemptionsLayout.Controls.Add(this.exemptionsTitle);
      this.exemptionsLayout.Controls.Add(this.exemptionsNotes);
      this.exemptionsLayout.Controls.Add(this.exemptionsOptions);
      this.exemptionsLayout.Controls.Add(this.exemptionsLabel);
      this.exemptionsLayout.Dock = System.Windows.Forms.DockStyle.Top;
      this.exemptionsLayout.Location = new System.Drawing.Point(0, 756);
      this.exemptionsLayout.Name = "exemptionsLayout";
      this.exemptionsLayout.Size = new System.Drawing.Size(647, 217);
      this.exemptionsLayout.TabIndex = 19;
      // 
      // exemptionsTitle
      // 
      this.exemptionsTitle.Caption = "Exemptions";
      this.exemptionsTitle.ImageSize = new System.Drawing.Size(0, 0);
      this.exemptionsTitle.Location = new System.Drawing.Point(0, 0);
      this.exemptionsTitle.Name = "exemptionsTitle";
      this.exemptionsTitle.Size = new System.Drawing.Size(323, 17);
      this.exemptionsTitle.TabIndex = 5;
      this.exemptionsTitle.TabStop = false;
      // 
      // exemptionsNotes
      // 
      this.exemptionsNotes.Caption = "Exemption notes";
      this.exemptionsNotes.ForeColor = System.Drawing.SystemColors.GrayText;
      this.exemptionsNotes.Location = new System.Drawing.Point(16, 19);
      this.exemptionsNotes.Multiline = true;
      this.exemptionsNotes.Name = "exemptionsNotes";
      this.exemptionsNotes.ReadOnly = true;
      this.exemptionsNotes.ReadOnlyDisabled = true;
      this.exemptionsNotes.ShowCaption = false;
      this.exemptionsNotes.Size = new System.Drawing.Size(577, 167);
      this.exemptionsNotes.TabIndex = 4;
      this.exemptionsNotes.TextBoxHeight = 160;
      // 
      // exemptionsOptions
      // 
      this.exemptionsOptions.Controls.Add(this.exemptionsYes);
      this.exemptionsOptions.Controls.Add(this.exemptionsSetMax);
      this.exemptionsOptions.Controls.Add(this.exemptionsNo);
      this.exemptionsOptions.Location = new System.Drawing.Point(143, 184);
      this.exemptionsOptions.Name = "exemptionsOptions";
      this.exemptionsOptions.Size = new System.Drawing.Size(200, 22);
      this.exemptionsOptions.TabIndex = 3;
      // 
      // exemptionsYes
      // 
      this.exemptionsYes.Caption = "Yes";
      this.exemptionsYes.Location = new System.Drawing.Point(55, 1);
      this.exemptionsYes.Name = "exemptionsYes";
      this.exemptionsYes.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
      this.exemptionsYes.Size = new System.Drawing.Size(46, 20);
      this.exemptionsYes.TabIndex = 1;
      // 
      // exemptionsSetMax
      // 
      this.exemptionsSetMax.Caption = "Set Max";
      this.exemptionsSetMax.Location = new System.Drawing.Point(107, 1);
      this.exemptionsSetMax.Name = "exemptionsSetMax";
      this.exemptionsSetMax.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
      this.exemptionsSetMax.Size = new System.Drawing.Size(92, 20);
      this.exemptionsSetMax.TabIndex = 2;
      // 
      // exemptionsNo
      // 
      this.exemptionsNo.Caption = "No";
      this.exemptionsNo.Location = new System.Drawing.Point(3, 1);
      this.exemptionsNo.Name = "exemptionsNo";
      this.exemptionsNo.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
      this.exemptionsNo.Size = new System.Drawing.Size(46, 20);
      this.exemptionsNo.TabIndex = 0;
      // 
      // exemptionsLabel
      // 
      this.exemptionsLabel.Caption = "Government exemption";
      this.exemptionsLabel.ImageSize = new System.Drawing.Size(0, 0);
      this.exemptionsLabel.Location = new System.Drawing.Point(0, 184);
      this.exemptionsLabel.Name = "exemptionsLabel";
      this.exemptionsLabel.Size = new System.Drawing.Size(140, 38);
      this.exemptionsLabel.TabIndex = 2;
      this.exemptionsLabel.TabStop = false;
      // 
      // csSalesAccountLayout
      // 
      this.csSalesAccountLayout.Controls.Add(this.csSalesAccount);
      this.csSalesAccountLayout.Dock = System.Windows.Forms.DockStyle.Top;
      this.csSalesAccountLayout.Location = new System.Drawing.Point(0, 728);
      this.csSalesAccountLayout.Name = "csSalesAccountLayout";
      this.csSalesAccountLayout.Size = new System.Drawing.Size(647, 28);
      this.csSalesAccountLayout.TabIndex = 18;
      // 
      // csSalesAccount
      // 
      this.csSalesAccount.Caption = "CS Sales Account";
      this.csSalesAccount.Location = new System.Drawing.Point(0, 0);
      this.csSalesAccount.LockCurrency = true;
      this.csSalesAccount.Name = "csSalesAccount";
      this.csSalesAccount.Size = new System.Drawing.Size(340, 22);
      this.csSalesAccount.TabIndex = 0;
      this.csSalesAccount.TextBoxHeight = 24;
      // 
      // productCodeLayout
      // 
      this.productCodeLayout.Controls.Add(this.productCode);
      this.productCodeLayout.Dock = System.Windows.Forms.DockStyle.Top;
      this.productCodeLayout.Location = new System.Drawing.Point(0, 700);
      this.productCodeLayout.Name = "productCodeLayout";
      this.productCodeLayout.Size = new System.Drawing.Size(647, 28);
      this.productCodeLayout.TabIndex = 17;
      // 
      // productCode
      // 
      this.productCode.Caption = "Product Code";
      this.productCode.Location = new System.Drawing.Point(0, 0);
      this.productCode.Name = "productCode";
      this.productCode.Size = new System.Drawing.Size(340, 22);
      this.productCode.TabIndex = 0;
      // 
      // minimumStayGuaranteeLayout
      // 
      this.minimumStayGuaranteeLayout.Controls.Add(this.minimumStayGuarantee);
      this.minimumStayGuaranteeLayout.Dock = System.Windows.Forms.DockStyle.Top;
      this.minimumStayGuaranteeLayout.Location = new System.Drawing.Point(0, 672);
      this.minimumStayGuaranteeLayout.Name = "minimumStayGuaranteeLayout";
      this.minimumStayGuaranteeLayout.Size = new System.Drawing.Size(647, 28);
      this.minimumStayGuaranteeLayout.TabIndex = 16;
      // 
      // minimumStayGuarantee
      // 
      this.minimumStayGuarantee.BlankValue = 0;
      this.minimumStayGuarantee.Caption = "Minimum Stay Guarantee";
      this.minimumStayGuarantee.Location = new System.Drawing.Point(0, 0);
      this.minimumStayGuarantee.Name = "minimumStayGuarantee";
      this.minimumStayGuarantee.Precision = 0;
      this.minimumStayGuarantee.Size = new System.Drawing.Size(340, 22);
      this.minimumStayGuarantee.TabIndex = 0;
      // 
      // vehicleChecksLayout
      // 
      this.vehicleChecksLayout.Controls.Add(this.vehicleCheck5Description);
      this.vehicleChecksLayout.Controls.Add(this.vehicleCheck3Description);
      this.vehicleChecksLayout.Controls.Add(this.vehicleCheck1Description);
      this.vehicleChecksLayout.Controls.Add(this.vehicleCheck6Description);
      this.vehicleChecksLayout.Controls.Add(this.vehicleCheck4Description);
      this.vehicleChecksLayout.Controls.Add(this.vehicleCheck2Description);
      this.vehicleChecksLayout.Controls.Add(this.vehicleCheck6Options);
      this.vehicleChecksLayout.Controls.Add(this.vehicleCheck4Options);
      this.vehicleChecksLayout.Controls.Add(this.vehicleCheck6Label);
      this.vehicleChecksLayout.Controls.Add(this.vehicleCheck4Label);
      this.vehicleChecksLayout.Controls.Add(this.vehicleCheck5Options);
      this.vehicleChecksLayout.Controls.Add(this.vehicleCheck5Label);
      this.vehicleChecksLayout.Controls.Add(this.vehicleCheck3Options);
      this.vehicleChecksLayout.Controls.Add(this.vehicleCheck3Label);
      this.vehicleChecksLayout.Controls.Add(this.vehicleCheck2Options);
      this.vehicleChecksLayout.Controls.Add(this.vehicleCheck2Label);
      this.vehicleChecksLayout.Controls.Add(this.vehicleCheck1Options);
      this.vehicleChecksLayout.Controls.Add(this.vehicleCheck1Label);
      this.vehicleChecksLayout.Dock = System.Windows.Forms.DockStyle.Top;
      this.vehicleChecksLayout.Location = new System.Drawing.Point(0, 504);
      this.vehicleChecksLayout.Name = "vehicleChecksLayout";
      this.vehicleChecksLayout.Size = new System.Drawing.Size(647, 168);
      this.vehicleChecksLayout.TabIndex = 15;
      // 
      // vehicleCheck5Description
      // 
      this.vehicleCheck5Description.Caption = "Vehicle weight limit";
      this.vehicleCheck5Description.ImageSize = new System.Drawing.Size(0, 0);
      this.vehicleCheck5Description.Location = new System.Drawing.Point(345, 115);
      this.vehicleCheck5Description.Name = "vehicleCheck5Description";
      this.vehicleCheck5Description.Size = new System.Drawing.Size(292, 17);
      this.vehicleCheck5Description.TabIndex = 14;
      this.vehicleCheck5Description.TabStop = false;
      // 
      // vehicleCheck3Description
      // 
      this.vehicleCheck3Description.Caption = "Vehicle length limit";
      this.vehicleCheck3Description.ImageSize = new System.Drawing.Size(0, 0);
      this.vehicleCheck3Description.Location = new System.Drawing.Point(345, 59);
      this.vehicleCheck3Description.Name = "vehicleCheck3Description";
      this.vehicleCheck3Description.Size = new System.Drawing.Size(292, 17);
      this.vehicleCheck3Description.TabIndex = 8;
      this.vehicleCheck3Description.TabStop = false;
      // 
      // vehicleCheck1Description
      // 
      this.vehicleCheck1Description.Caption = "Vehicle type limit";
      this.vehicleCheck1Description.ImageSize = new System.Drawing.Size(0, 0);
      this.vehicleCheck1Description.Location = new System.Drawing.Point(345, 3);
      this.vehicleCheck1Description.Name = "vehicleCheck1Description";
      this.vehicleCheck1Description.Size = new System.Drawing.Size(292, 17);
      this.vehicleCheck1Description.TabIndex = 2;
      this.vehicleCheck1Description.TabStop = false;
      // 
      // vehicleCheck6Description
      // 
      this.vehicleCheck6Description.Caption = "Passenger count limit";
      this.vehicleCheck6Description.ImageSize = new System.Drawing.Size(0, 0);
      this.vehicleCheck6Description.Location = new System.Drawing.Point(345, 138);
      this.vehicleCheck6Description.Name = "vehicleCheck6Description";
      this.vehicleCheck6Description.Size = new System.Drawing.Size(252, 27);
      this.vehicleCheck6Description.TabIndex = 17;
      this.vehicleCheck6Description.TabStop = false;
      // 
      // vehicleCheck4Description
      // 
      this.vehicleCheck4Description.Caption = "Vehicle height limit";
      this.vehicleCheck4Description.ImageSize = new System.Drawing.Size(0, 0);
      this.vehicleCheck4Description.Location = new System.Drawing.Point(345, 87);
      this.vehicleCheck4Description.Name = "vehicleCheck4Description";
      this.vehicleCheck4Description.Size = new System.Drawing.Size(292, 17);
      this.vehicleCheck4Description.TabIndex = 11;
      this.vehicleCheck4Description.TabStop = false;
      // 
      // vehicleCheck2Description
      // 
      this.vehicleCheck2Description.Caption = "Vehicle width limit";
      this.vehicleCheck2Description.ImageSize = new System.Drawing.Size(0, 0);
      this.vehicleCheck2Description.Location = new System.Drawing.Point(345, 31);
      this.vehicleCheck2Description.Name = "vehicleCheck2Description";
      this.vehicleCheck2Description.Size = new System.Drawing.Size(292, 17);
      this.vehicleCheck2Description.TabIndex = 5;
      this.vehicleCheck2Description.TabStop = false;
      // 
      // vehicleCheck6Options
      // 
      this.vehicleCheck6Options.Controls.Add(this.vehicleCheck6Yes);
      this.vehicleCheck6Options.Controls.Add(this.vehicleCheck6SetMax);
      this.vehicleCheck6Options.Controls.Add(this.vehicleCheck6No);
      this.vehicleCheck6Options.Location = new System.Drawing.Point(140, 141);
      this.vehicleCheck6Options.Name = "vehicleCheck6Options";
      this.vehicleCheck6Options.Size = new System.Drawing.Size(200, 22);
      this.vehicleCheck6Options.TabIndex = 16;
      // 
      // vehicleCheck6Yes
      // 
      this.vehicleCheck6Yes.Caption = "Yes";
      this.vehicleCheck6Yes.Location = new System.Drawing.Point(55, 1);
      this.vehicleCheck6Yes.Name = "vehicleCheck6Yes";
      this.vehicleCheck6Yes.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
      this.vehicleCheck6Yes.Size = new System.Drawing.Size(46, 20);
      this.vehicleCheck6Yes.TabIndex = 1;
      // 
      // vehicleCheck6SetMax
      // 
      this.vehicleCheck6SetMax.Caption = "Set Max";
      this.vehicleCheck6SetMax.Location = new System.Drawing.Point(107, 1);
      this.vehicleCheck6SetMax.Name = "vehicleCheck6SetMax";
      this.vehicleCheck6SetMax.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
      this.vehicleCheck6SetMax.Size = new System.Drawing.Size(92, 20);
      this.vehicleCheck6SetMax.TabIndex = 2;
      // 
      // vehicleCheck6No
      // 
      this.vehicleCheck6No.Caption = "No";
      this.vehicleCheck6No.Location = new System.Drawing.Point(3, 1);
      this.vehicleCheck6No.Name = "vehicleCheck6No";
      this.vehicleCheck6No.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
      this.vehicleCheck6No.Size = new System.Drawing.Size(46, 20);
      this.vehicleCheck6No.TabIndex = 0;
      // 
      // vehicleCheck4Options
      // 
      this.vehicleCheck4Options.Controls.Add(this.vehicleCheck4Yes);
      this.vehicleCheck4Options.Controls.Add(this.vehicleCheck4SetMax);
      this.vehicleCheck4Options.Controls.Add(this.vehicleCheck4No);
      this.vehicleCheck4Options.Location = new System.Drawing.Point(140, 85);
      this.vehicleCheck4Options.Name = "vehicleCheck4Options";
      this.vehicleCheck4Options.Size = new System.Drawing.Size(200, 22);
      this.vehicleCheck4Options.TabIndex = 10;
      // 
      // vehicleCheck4Yes
      // 
      this.vehicleCheck4Yes.Caption = "Yes";
      this.vehicleCheck4Yes.Location = new System.Drawing.Point(55, 1);
      this.vehicleCheck4Yes.Name = "vehicleCheck4Yes";
      this.vehicleCheck4Yes.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
      this.vehicleCheck4Yes.Size = new System.Drawing.Size(46, 20);
      this.vehicleCheck4Yes.TabIndex = 1;
      // 
      // vehicleCheck4SetMax
      // 
      this.vehicleCheck4SetMax.Caption = "Set Max";
      this.vehicleCheck4SetMax.Location = new System.Drawing.Point(107, 1);
      this.vehicleCheck4SetMax.Name = "vehicleCheck4SetMax";
      this.vehicleCheck4SetMax.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
      this.vehicleCheck4SetMax.Size = new System.Drawing.Size(92, 20);
      this.vehicleCheck4SetMax.TabIndex = 2;
      // 
      // vehicleCheck4No
      // 
      this.vehicleCheck4No.Caption = "No";
      this.vehicleCheck4No.Location = new System.Drawing.Point(3, 1);
      this.vehicleCheck4No.Name = "vehicleCheck4No";
      this.vehicleCheck4No.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
      this.vehicleCheck4No.Size = new System.Drawing.Size(46, 20);
      this.vehicleCheck4No.TabIndex = 0;
      // 
      // vehicleCheck6Label
      // 
      this.vehicleCheck6Label.Caption = "Passenger Count";
      this.vehicleCheck6Label.ImageSize = new System.Drawing.Size(0, 0);
      this.vehicleCheck6Label.Location = new System.Drawing.Point(0, 143);
      this.vehicleCheck6Label.Name = "vehicleCheck6Label";
      this.vehicleCheck6Label.Size = new System.Drawing.Size(134, 17);
      this.vehicleCheck6Label.TabIndex = 15;
      this.vehicleCheck6Label.TabStop = false;
      // 
      // vehicleCheck4Label
      // 
      this.vehicleCheck4Label.Caption = "Vehicle Height";
      this.vehicleCheck4Label.ImageSize = new System.Drawing.Size(0, 0);
      this.vehicleCheck4Label.Location = new System.Drawing.Point(0, 87);
      this.vehicleCheck4Label.Name = "vehicleCheck4Label";
      this.vehicleCheck4Label.Size = new System.Drawing.Size(134, 17);
      this.vehicleCheck4Label.TabIndex = 9;
      this.vehicleCheck4Label.TabStop = false;
      // 
      // vehicleCheck5Options
      // 
      this.vehicleCheck5Options.Controls.Add(this.vehicleCheck5Yes);
      this.vehicleCheck5Options.Controls.Add(this.vehicleCheck5SetMax);
      this.vehicleCheck5Options.Controls.Add(this.vehicleCheck5No);
      this.vehicleCheck5Options.Location = new System.Drawing.Point(140, 113);
      this.vehicleCheck5Options.Name = "vehicleCheck5Options";
      this.vehicleCheck5Options.Size = new System.Drawing.Size(200, 22);
      this.vehicleCheck5Options.TabIndex = 13;
      // 
      // vehicleCheck5Yes
      // 
      this.vehicleCheck5Yes.Caption = "Yes";
      this.vehicleCheck5Yes.Location = new System.Drawing.Point(55, 1);
      this.vehicleCheck5Yes.Name = "vehicleCheck5Yes";
      this.vehicleCheck5Yes.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
      this.vehicleCheck5Yes.Size = new System.Drawing.Size(46, 20);
      this.vehicleCheck5Yes.TabIndex = 1;
      // 
      // vehicleCheck5SetMax
      // 
      this.vehicleCheck5SetMax.Caption = "Set Max";
      this.vehicleCheck5SetMax.Location = new System.Drawing.Point(107, 1);
      this.vehicleCheck5SetMax.Name = "vehicleCheck5SetMax";
      this.vehicleCheck5SetMax.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
      this.vehicleCheck5SetMax.Size = new System.Drawing.Size(92, 20);
      this.vehicleCheck5SetMax.TabIndex = 2;
      // 
      // vehicleCheck5No
      // 
      this.vehicleCheck5No.Caption = "No";
      this.vehicleCheck5No.Location = new System.Drawing.Point(3, 1);
      this.vehicleCheck5No.Name = "vehicleCheck5No";
      this.vehicleCheck5No.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
      this.vehicleCheck5No.Size = new System.Drawing.Size(46, 20);
      this.vehicleCheck5No.TabIndex = 0;
      // 
      // vehicleCheck5Label
      // 
      this.vehicleCheck5Label.Caption = "Vehicle Weight";
      this.vehicleCheck5Label.ImageSize = new System.Drawing.Size(0, 0);
      this.vehicleCheck5Label.Location = new System.Drawing.Point(0, 115);
      this.vehicleCheck5Label.Name = "vehicleCheck5Label";
      this.vehicleCheck5Label.Size = new System.Drawing.Size(134, 17);
      this.vehicleCheck5Label.TabIndex = 12;
      this.vehicleCheck5Label.TabStop = false;
      // 
      // vehicleCheck3Options
      // 
      this.vehicleCheck3Options.Controls.Add(this.vehicleCheck3Yes);
      this.vehicleCheck3Options.Controls.Add(this.vehicleCheck3SetMax);
      this.vehicleCheck3Options.Controls.Add(this.vehicleCheck3No);
      this.vehicleCheck3Options.Location = new System.Drawing.Point(140, 57);
      this.vehicleCheck3Options.Name = "vehicleCheck3Options";
      this.vehicleCheck3Options.Size = new System.Drawing.Size(200, 22);
      this.vehicleCheck3Options.TabIndex = 7;
      // 
      // vehicleCheck3Yes
      // 
      this.vehicleCheck3Yes.Caption = "Yes";
      this.vehicleCheck3Yes.Location = new System.Drawing.Point(55, 1);
      this.vehicleCheck3Yes.Name = "vehicleCheck3Yes";
      this.vehicleCheck3Yes.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
      this.vehicleCheck3Yes.Size = new System.Drawing.Size(46, 20);
      this.vehicleCheck3Yes.TabIndex = 1;
      // 
      // vehicleCheck3SetMax
      // 
      this.vehicleCheck3SetMax.Caption = "Set Max";
      this.vehicleCheck3SetMax.Location = new System.Drawing.Point(107, 1);
      this.vehicleCheck3SetMax.Name = "vehicleCheck3SetMax";
      this.vehicleCheck3SetMax.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
      this.vehicleCheck3SetMax.Size = new System.Drawing.Size(92, 20);
      this.vehicleCheck3SetMax.TabIndex = 2;
      // 
      // vehicleCheck3No
      // 
      this.vehicleCheck3No.Caption = "No";
      this.vehicleCheck3No.Location = new System.Drawing.Point(3, 1);
      this.vehicleCheck3No.Name = "vehicleCheck3No";
      this.vehicleCheck3No.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
      this.vehicleCheck3No.Size = new System.Drawing.Size(46, 20);
      this.vehicleCheck3No.TabIndex = 0;
      // 
      // vehicleCheck3Label
      // 
      this.vehicleCheck3Label.Caption = "Vehicle Length";
      this.vehicleCheck3Label.ImageSize = new System.Drawing.Size(0, 0);
      this.vehicleCheck3Label.Location = new System.Drawing.Point(0, 59);
      this.vehicleCheck3Label.Name = "vehicleCheck3Label";
      this.vehicleCheck3Label.Size = new System.Drawing.Size(134, 17);
      this.vehicleCheck3Label.TabIndex = 6;
      this.vehicleCheck3Label.TabStop = false;
      // 
      // vehicleCheck2Options
      // 
      this.vehicleCheck2Options.Controls.Add(this.vehicleCheck2Yes);
      this.vehicleCheck2Options.Controls.Add(this.vehicleCheck2SetMax);
      this.vehicleCheck2Options.Controls.Add(this.vehicleCheck2No);
      this.vehicleCheck2Options.Location = new System.Drawing.Point(140, 29);
      this.vehicleCheck2Options.Name = "vehicleCheck2Options";
      this.vehicleCheck2Options.Size = new System.Drawing.Size(200, 22);
      this.vehicleCheck2Options.TabIndex = 4;
      // 
      // vehicleCheck2Yes
      // 
      this.vehicleCheck2Yes.Caption = "Yes";
      this.vehicleCheck2Yes.Location = new System.Drawing.Point(55, 1);
      this.vehicleCheck2Yes.Name = "vehicleCheck2Yes";
      this.vehicleCheck2Yes.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
      this.vehicleCheck2Yes.Size = new System.Drawing.Size(46, 20);
      this.vehicleCheck2Yes.TabIndex = 1;
      // 
      // vehicleCheck2SetMax
      // 
      this.vehicleCheck2SetMax.Caption = "Set Max";
      this.vehicleCheck2SetMax.Location = new System.Drawing.Point(107, 1);
      this.vehicleCheck2SetMax.Name = "vehicleCheck2SetMax";
      this.vehicleCheck2SetMax.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
      this.vehicleCheck2SetMax.Size = new System.Drawing.Size(92, 20);
      this.vehicleCheck2SetMax.TabIndex = 2;
      // 
      // vehicleCheck2No
      // 
      this.vehicleCheck2No.Caption = "No";
      this.vehicleCheck2No.Location = new System.Drawing.Point(3, 1);
      this.vehicleCheck2No.Name = "vehicleCheck2No";
      this.vehicleCheck2No.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
      this.vehicleCheck2No.Size = new System.Drawing.Size(46, 20);
      this.vehicleCheck2No.TabIndex = 0;
      // 
      // vehicleCheck2Label
      // 
      this.vehicleCheck2Label.Caption = "Vehicle Width";
      this.vehicleCheck2Label.ImageSize = new System.Drawing.Size(0, 0);
      this.vehicleCheck2Label.Location = new System.Drawing.Point(0, 31);
      this.vehicleCheck2Label.Name = "vehicleCheck2Label";
      this.vehicleCheck2Label.Size = new System.Drawing.Size(134, 17);
      this.vehicleCheck2Label.TabIndex = 3;
      this.vehicleCheck2Label.TabStop = false;
      // 
      // vehicleCheck1Options
      // 
      this.vehicleCheck1Options.Controls.Add(this.vehicleCheck1Yes);
      this.vehicleCheck1Options.Controls.Add(this.vehicleCheck1SetMax);
      this.vehicleCheck1Options.Controls.Add(this.vehicleCheck1No);
      this.vehicleCheck1Options.Location = new System.Drawing.Point(140, 1);
      this.vehicleCheck1Options.Name = "vehicleCheck1Options";
      this.vehicleCheck1Options.Size = new System.Drawing.Size(200, 22);
      this.vehicleCheck1Options.TabIndex = 1;
      // 
      // vehicleCheck1Yes
      // 
      this.vehicleCheck1Yes.Caption = "Yes";
      this.vehicleCheck1Yes.Location = new System.Drawing.Point(55, 1);
      this.vehicleCheck1Yes.Name = "vehicleCheck1Yes";
      this.vehicleCheck1Yes.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
      this.vehicleCheck1Yes.Size = new System.Drawing.Size(46, 20);
      this.vehicleCheck1Yes.TabIndex = 1;
      // 
      // vehicleCheck1SetMax
      // 
      this.vehicleCheck1SetMax.Caption = "Set Max";
      this.vehicleCheck1SetMax.Location = new System.Drawing.Point(107, 1);
      this.vehicleCheck1SetMax.Name = "vehicleCheck1SetMax";
      this.vehicleCheck1SetMax.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
      this.vehicleCheck1SetMax.Size = new System.Drawing.Size(92, 20);
      this.vehicleCheck1SetMax.TabIndex = 2;
      // 
      // vehicleCheck1No
      // 
      this.vehicleCheck1No.Caption = "No";
      this.vehicleCheck1No.Location = new System.Drawing.Point(3, 1);
      this.vehicleCheck1No.Name = "vehicleCheck1No";
      this.vehicleCheck1No.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
      this.vehicleCheck1No.Size = new System.Drawing.Size(46, 20);
      this.vehicleCheck1No.TabIndex = 0;
      // 
      // vehicleCheck1Label
      // 
      this.vehicleCheck1Label.Caption = "Vehicle Type";
      this.vehicleCheck1Label.ImageSize = new System.Drawing.Size(0, 0);
      this.vehicleCheck1Label.Location = new System.Drawing.Point(0, 3);
      this.vehicleCheck1Label.Name = "vehicleCheck1Label";
      this.vehicleCheck1Label.Size = new System.Drawing.Size(134, 17);
      this.vehicleCheck1Label.TabIndex = 0;
      this.vehicleCheck1Label.TabStop = false;
      // 
      // maxStackableLayout
      // 
      this.maxStackableLayout.Controls.Add(this.maxStackableOptions);
      this.maxStackableLayout.Controls.Add(this.maxStackableLabel);
      this.maxStackableLayout.Dock = System.Windows.Forms.DockStyle.Top;
      this.maxStackableLayout.Location = new System.Drawing.Point(0, 476);
      this.maxStackableLayout.Name = "maxStackableLayout";
      this.maxStackableLayout.Size = new System.Drawing.Size(647, 28);
      this.maxStackableLayout.TabIndex = 14;
      // 
      // maxStackableOptions
      // 
      this.maxStackableOptions.Controls.Add(this.maxStackableYes);
      this.maxStackableOptions.Controls.Add(this.maxStackableSetMax);
      this.maxStackableOptions.Controls.Add(this.maxStackableNo);
      this.maxStackableOptions.Location = new System.Drawing.Point(140, 1);
      this.maxStackableOptions.Name = "maxStackableOptions";
      this.maxStackableOptions.Size = new System.Drawing.Size(200, 22);
      this.maxStackableOptions.TabIndex = 1;
      // 
      // maxStackableYes
      // 
      this.maxStackableYes.Caption = "Yes";
      this.maxStackableYes.Location = new System.Drawing.Point(55, 1);
      this.maxStackableYes.Name = "maxStackableYes";
      this.maxStackableYes.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
      this.maxStackableYes.Size = new System.Drawing.Size(46, 20);
      this.maxStackableYes.TabIndex = 1;
      this.maxStackableYes.ValueChanged += new System.EventHandler(this.MaxStackable_ValueChanged);
      // 
      // maxStackableSetMax
      // 
      this.maxStackableSetMax.Caption = "Set Max";
      this.maxStackableSetMax.Location = new System.Drawing.Point(107, 1);
      this.maxStackableSetMax.Name = "maxStackableSetMax";
      this.maxStackableSetMax.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
      this.maxStackableSetMax.Size = new System.Drawing.Size(92, 20);
      this.maxStackableSetMax.TabIndex = 2;
      this.maxStackableSetMax.ValueChanged += new System.EventHandler(this.MaxStackable_ValueChanged);
      // 
      // maxStackableNo
      // 
      this.maxStackableNo.Caption = "No";
      this.maxStackableNo.Location = new System.Drawing.Point(3, 1);
      this.maxStackableNo.Name = "maxStackableNo";
      this.maxStackableNo.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
      this.maxStackableNo.Size = new System.Drawing.Size(46, 20);
      this.maxStackableNo.TabIndex = 0;
      this.maxStackableNo.ValueChanged += new System.EventHandler(this.MaxStackable_ValueChanged);
      // 
      // maxStackableLabel
      // 
      this.maxStackableLabel.Caption = "Max Stackable";
      this.maxStackableLabel.ImageSize = new System.Drawing.Size(0, 0);
      this.maxStackableLabel.Location = new System.Drawing.Point(0, 3);
      this.maxStackableLabel.Name = "maxStackableLabel";
      this.maxStackableLabel.Size = new System.Drawing.Size(134, 17);
      this.maxStackableLabel.TabIndex = 0;
      this.maxStackableLabel.TabStop = false;
      // 
      // vesselMakeLayout
      // 
      this.vesselMakeLayout.Controls.Add(this.vesselBuilder);
      this.vesselMakeLayout.Controls.Add(this.vesselModel);
      this.vesselMakeLayout.Dock = System.Windows.Forms.DockStyle.Top;
      this.vesselMakeLayout.Location = new System.Drawing.Point(0, 420);
      this.vesselMakeLayout.Name = "vesselMakeLayout";
      this.vesselMakeLayout.Size = new System.Drawing.Size(647, 56);
      this.vesselMakeLayout.TabIndex = 13;
      // 
      // vesselBuilder
      // 
      this.vesselBuilder.Caption = "Vessel builder";
      this.vesselBuilder.DockDropDown = System.Windows.Forms.DockStyle.None;
      this.vesselBuilder.DropDownWidth = 200;
      this.vesselBuilder.IncludeAddNew = true;
      this.vesselBuilder.Location = new System.Drawing.Point(0, 28);
      this.vesselBuilder.Name = "vesselBuilder";
      this.vesselBuilder.Size = new System.Drawing.Size(340, 22);
      this.vesselBuilder.TabIndex = 1;
      // 
      // vesselModel
      // 
      this.vesselModel.Caption = "Vessel model";
      this.vesselModel.DockDropDown = System.Windows.Forms.DockStyle.None;
      this.vesselModel.DropDownWidth = 200;
      this.vesselModel.Location = new System.Drawing.Point(0, 0);
      this.vesselModel.Name = "vesselModel";
      this.vesselModel.Size = new System.Drawing.Size(340, 22);
      this.vesselModel.TabIndex = 0;
      // 
      // maxHeightLayout
      // 
      this.maxHeightLayout.Controls.Add(this.maxHeightUnit);
      this.maxHeightLayout.Controls.Add(this.maxHeight);
      this.maxHeightLayout.Dock = System.Windows.Forms.DockStyle.Top;
      this.maxHeightLayout.Location = new System.Drawing.Point(0, 392);
      this.maxHeightLayout.Name = "maxHeightLayout";
      this.maxHeightLayout.Size = new System.Drawing.Size(647, 28);
      this.maxHeightLayout.TabIndex = 12;
      // 
      // maxHeightUnit
      // 
      this.maxHeightUnit.Caption = "Miles";
      this.maxHeightUnit.DockDropDown = System.Windows.Forms.DockStyle.None;
      this.maxHeightUnit.DropDownWidth = 93;
      this.maxHeightUnit.Location = new System.Drawing.Point(247, 0);
      this.maxHeightUnit.Name = "maxHeightUnit";
      this.maxHeightUnit.ShowCaption = false;
      this.maxHeightUnit.Size = new System.Drawing.Size(93, 22);
      this.maxHeightUnit.TabIndex = 1;
      // 
      // maxHeight
      // 
      this.maxHeight.Caption = "Max Height";
      this.maxHeight.Location = new System.Drawing.Point(0, 0);
      this.maxHeight.Name = "maxHeight";
      this.maxHeight.Precision = 0;
      this.maxHeight.Size = new System.Drawing.Size(241, 22);
      this.maxHeight.TabIndex = 0;
      // 
      // rentalRateMethodLayout
      // 
      this.rentalRateMethodLayout.Controls.Add(this.rentalRateMethod);
      this.rentalRateMethodLayout.Dock = System.Windows.Forms.DockStyle.Top;
      this.rentalRateMethodLayout.Location = new System.Drawing.Point(0, 364);
      this.rentalRateMethodLayout.Name = "rentalRateMethodLayout";
      this.rentalRateMethodLayout.Size = new System.Drawing.Size(647, 28);
      this.rentalRateMethodLayout.TabIndex = 11;
      // 
      // rentalRateMethod
      // 
      this.rentalRateMethod.Caption = "Rental rate method";
      this.rentalRateMethod.DockDropDown = System.Windows.Forms.DockStyle.None;
      this.rentalRateMethod.DropDownWidth = 200;
      this.rentalRateMethod.IncludeAddNew = true;
      this.rentalRateMethod.Location = new System.Drawing.Point(0, 0);
      this.rentalRateMethod.Name = "rentalRateMethod";
      this.rentalRateMethod.Size = new System.Drawing.Size(340, 22);
      this.rentalRateMethod.TabIndex = 0;
      this.rentalRateMethod.AddNewSelected += new System.EventHandler(this.RentalRateMethod_AddNewSelected);
      // 
      // stackHeightLayout
      // 
      this.stackHeightLayout.Controls.Add(this.stackHeight);
      this.stackHeightLayout.Dock = System.Windows.Forms.DockStyle.Top;
      this.stackHeightLayout.Location = new System.Drawing.Point(0, 336);
      this.stackHeightLayout.Name = "stackHeightLayout";
      this.stackHeightLayout.Size = new System.Drawing.Size(647, 28);
      this.stackHeightLayout.TabIndex = 10;
      // 
      // stackHeight
      // 
      this.stackHeight.Caption = "Stack Height";
      this.stackHeight.DockDropDown = System.Windows.Forms.DockStyle.None;
      this.stackHeight.DropDownWidth = 200;
      this.stackHeight.IncludeAddNew = true;
      this.stackHeight.Location = new System.Drawing.Point(0, 0);
      this.stackHeight.Name = "stackHeight";
      this.stackHeight.Size = new System.Drawing.Size(340, 22);
      this.stackHeight.TabIndex = 0;
      this.stackHeight.AddNewSelected += new System.EventHandler(this.CcStackHeight_AddNewSelected);
      // 
      // loadingLayout
      // 
      this.loadingLayout.Controls.Add(this.loading);
      this.loadingLayout.Dock = System.Windows.Forms.DockStyle.Top;
      this.loadingLayout.Location = new System.Drawing.Point(0, 308);
      this.loadingLayout.Name = "loadingLayout";
      this.loadingLayout.Size = new System.Drawing.Size(647, 28);
      this.loadingLayout.TabIndex = 9;
      // 
      // loading
      // 
      this.loading.Caption = "Loading";
      this.loading.DockDropDown = System.Windows.Forms.DockStyle.None;
      this.loading.DropDownWidth = 200;
      this.loading.IncludeAddNew = true;
      this.loading.Location = new System.Drawing.Point(0, 0);
      this.loading.Name = "loading";
      this.loading.Size = new System.Drawing.Size(340, 22);
      this.loading.TabIndex = 0;
      this.loading.AddNewSelected += new System.EventHandler(this.Loading_AddNewSelected);
      // 
      // statusReeferLayout
      // 
      this.statusReeferLayout.Controls.Add(this.statusReefer);
      this.statusReeferLayout.Dock = System.Windows.Forms.DockStyle.Top;
      this.statusReeferLayout.Location = new System.Drawing.Point(0, 280);
      this.statusReeferLayout.Name = "statusReeferLayout";
      this.statusReeferLayout.Size = new System.Drawing.Size(647, 28);
      this.statusReeferLayout.TabIndex = 8;
      // 
      // statusReefer
      // 
      this.statusReefer.BlankValue = -1;
      this.statusReefer.Caption = "Status of Reefer";
      this.statusReefer.Location = new System.Drawing.Point(0, 0);
      this.statusReefer.Name = "statusReefer";
      this.statusReefer.Precision = 0;
      this.statusReefer.Size = new System.Drawing.Size(340, 22);
      this.statusReefer.TabIndex = 0;
      // 
      // netWeightActualLayout
      // 
      this.netWeightActualLayout.Controls.Add(this.netWeightActual);
      this.netWeightActualLayout.Dock = System.Windows.Forms.DockStyle.Top;
      this.netWeightActualLayout.Location = new System.Drawing.Point(0, 252);
      this.netWeightActualLayout.Name = "netWeightActualLayout";
      this.netWeightActualLayout.Size = new System.Drawing.Size(647, 28);
      this.netWeightActualLayout.TabIndex = 7;
      // 
      // netWeightActual
      // 
      this.netWeightActual.Caption = "Net Weight (actual)";
      this.netWeightActual.DockDropDown = System.Windows.Forms.DockStyle.None;
      this.netWeightActual.DropDownWidth = 200;
      this.netWeightActual.IncludeAddNew = true;
      this.netWeightActual.Location = new System.Drawing.Point(0, 0);
      this.netWeightActual.Name = "netWeightActual";
      this.netWeightActual.Size = new System.Drawing.Size(340, 22);
      this.netWeightActual.TabIndex = 0;
      this.netWeightActual.AddNewSelected += new System.EventHandler(this.CcNetWeightTonnageRange_AddNewSelected);
      this.netWeightActual.ValueChanged += new System.EventHandler(this.NetWeightActual_ValueChanged);
      // 
      // netWeightShorthandLayout
      // 
      this.netWeightShorthandLayout.Controls.Add(this.netWeightShorthand);
      this.netWeightShorthandLayout.Dock = System.Windows.Forms.DockStyle.Top;
      this.netWeightShorthandLayout.Location = new System.Drawing.Point(0, 224);
      this.netWeightShorthandLayout.Name = "netWeightShorthandLayout";
      this.netWeightShorthandLayout.Size = new System.Drawing.Size(647, 28);
      this.netWeightShorthandLayout.TabIndex = 6;
      // 
      // netWeightShorthand
      // 
      this.netWeightShorthand.Caption = "Net Weight (shorthand)";
      this.netWeightShorthand.DockDropDown = System.Windows.Forms.DockStyle.None;
      this.netWeightShorthand.DropDownWidth = 200;
      this.netWeightShorthand.IncludeAddNew = true;
      this.netWeightShorthand.Location = new System.Drawing.Point(0, 0);
      this.netWeightShorthand.Name = "netWeightShorthand";
      this.netWeightShorthand.Size = new System.Drawing.Size(340, 22);
      this.netWeightShorthand.TabIndex = 0;
      this.netWeightShorthand.AddNewSelected += new System.EventHandler(this.CcNetWeightTonnage_AddNewSelected);
      this.netWeightShorthand.ValueChanged += new System.EventHandler(this.NetWeightShorthand_ValueChanged);
      // 
      // maxDraftLayout
      // 
      this.maxDraftLayout.Controls.Add(this.maxDraft);
      this.maxDraftLayout.Controls.Add(this.maxDraftUnit);
      this.maxDraftLayout.Dock = System.Windows.Forms.DockStyle.Top;
      this.maxDraftLayout.Location = new System.Drawing.Point(0, 196);
      this.maxDraftLayout.Name = "maxDraftLayout";
      this.maxDraftLayout.Size = new System.Drawing.Size(647, 28);
      this.maxDraftLayout.TabIndex = 5;
      // 
      // maxDraft
      // 
      this.maxDraft.BlankValue = -1;
      this.maxDraft.Caption = "Max Draft";
      this.maxDraft.Location = new System.Drawing.Point(0, 0);
      this.maxDraft.Name = "maxDraft";
      this.maxDraft.Precision = 0;
      this.maxDraft.Size = new System.Drawing.Size(241, 22);
      this.maxDraft.TabIndex = 0;
      // 
      // maxDraftUnit
      // 
      this.maxDraftUnit.Caption = "Miles";
      this.maxDraftUnit.DockDropDown = System.Windows.Forms.DockStyle.None;
      this.maxDraftUnit.DropDownWidth = 93;
      this.maxDraftUnit.Location = new System.Drawing.Point(247, 0);
      this.maxDraftUnit.Name = "maxDraftUnit";
      this.maxDraftUnit.ShowCaption = false;
      this.maxDraftUnit.Size = new System.Drawing.Size(93, 22);
      this.maxDraftUnit.TabIndex = 1;
      // 
      // driverGroupLayout
      // 
      this.driverGroupLayout.Controls.Add(this.driverGroup);
      this.driverGroupLayout.Dock = System.Windows.Forms.DockStyle.Top;
      this.driverGroupLayout.Location = new System.Drawing.Point(0, 168);
      this.driverGroupLayout.Name = "driverGroupLayout";
      this.driverGroupLayout.Size = new System.Drawing.Size(647, 28);
      this.driverGroupLayout.TabIndex = 4;
      // 
      // driverGroup
      // 
      this.driverGroup.Caption = "Driver group";
      this.driverGroup.DockDropDown = System.Windows.Forms.DockStyle.None;
      this.driverGroup.DropDownWidth = 200;
      this.driverGroup.IncludeAddNew = true;
      this.driverGroup.Location = new System.Drawing.Point(0, 0);
      this.driverGroup.Name = "driverGroup";
      this.driverGroup.Size = new System.Drawing.Size(340, 22);
      this.driverGroup.TabIndex = 0;
      this.driverGroup.AddNewSelected += new System.EventHandler(this.DriverGroup_AddNewSelected);
      // 
      // registrationNumberLayout
      // 
      this.registrationNumberLayout.Controls.Add(this.registrationNumber);
      this.registrationNumberLayout.Dock = System.Windows.Forms.DockStyle.Top;
      this.registrationNumberLayout.Location = new System.Drawing.Point(0, 140);
      this.registrationNumberLayout.Name = "registrationNumberLayout";
      this.registrationNumberLayout.Size = new System.Drawing.Size(647, 28);
      this.registrationNumberLayout.TabIndex = 3;
      // 
      // registrationNumber
      // 
      this.registrationNumber.Caption = "Registration Number";
      this.registrationNumber.Location = new System.Drawing.Point(0, 0);
      this.registrationNumber.Name = "registrationNumber";
      this.registrationNumber.Size = new System.Drawing.Size(340, 22);
      this.registrationNumber.TabIndex = 0;
      this.registrationNumber.Transform = Welvorio.RichClient.MC3Controls.View.Base.InputTransform.Uppercase;
      // 
      // vesselCodeLayout
      // 
      this.vesselCodeLayout.Controls.Add(this.vesselCode);
      this.vesselCodeLayout.Dock = System.Windows.Forms.DockStyle.Top;
      this.vesselCodeLayout.Location = new System.Drawing.Point(0, 112);
      this.vesselCodeLayout.Name = "vesselCodeLayout";
      this.vesselCodeLayout.Size = new System.Drawing.Size(647, 28);
      this.vesselCodeLayout.TabIndex = 2;
      // 
      // vesselCode
      // 
      this.vesselCode.Caption = "Vessel Code";
      this.vesselCode.Location = new System.Drawing.Point(0, 0);
      this.vesselCode.Name = "vesselCode";
      this.vesselCode.Size = new System.Drawing.Size(340, 22);
      this.vesselCode.TabIndex = 0;
      this.vesselCode.Transform = Welvorio.RichClient.MC3Controls.View.Base.InputTransform.Uppercase;
      // 
      // passengerMinimumLayout
      // 
      this.passengerMinimumLayout.Controls.Add(this.passengerMinimum);
      this.passengerMinimumLayout.Dock = System.Windows.Forms.DockStyle.Top;
      this.passengerMinimumLayout.Location = new System.Drawing.Point(0, 84);
      this.passengerMinimumLayout.Name = "passengerMinimumLayout";
      this.passengerMinimumLayout.Size = new System.Drawing.Size(647, 28);
      this.passengerMinimumLayout.TabIndex = 1;
      // 
      // passengerMinimum
      // 
      this.passengerMinimum.BlankValue = 0;
      this.passengerMinimum.Caption = "Passenger Minimum";
      this.passengerMinimum.Location = new System.Drawing.Point(0, 0);
      this.passengerMinimum.Name = "passengerMinimum";
      this.passengerMinimum.Precision = 0;
      this.passengerMinimum.Size = new System.Drawing.Size(340, 22);
      this.passengerMinimum.TabIndex = 0;
      // 
      // vesselSetupLayout
      // 
      this.vesselSetupLayout.Controls.Add(this.driverEntryLiftButton);
      this.vesselSetupLayout.Controls.Add(this.fuelCargoSize);
      this.vesselSetupLayout.Controls.Add(this.cargoSize);
      this.vesselSetupLayout.Controls.Add(this.vesselSetup);
      this.vesselSetupLayout.Dock = System.Windows.Forms.DockStyle.Top;
      this.vesselSetupLayout.Location = new System.Drawing.Point(0, 0);
      this.vesselSetupLayout.Name = "vesselSetupLayout";
      this.vesselSetupLayout.Size = new System.Drawing.Size(647, 84);
      this.vesselSetupLayout.TabIndex = 0;
      // 
      // driverEntryLiftButton
      // 
      this.driverEntryLiftButton.Caption = "Driver Entry (Lift)";
      this.driverEntryLiftButton.Location = new System.Drawing.Point(346, 56);
      this.driverEntryLiftButton.Name = "driverEntryLiftButton";
      this.driverEntryLiftButton.Size = new System.Drawing.Size(180, 22);
      this.driverEntryLiftButton.TabIndex = 3;
      this.driverEntryLiftButton.Click += new System.EventHandler(this.DriverEntryLift_Click);
      // 
      // fuelCargoSize
      // 
      this.fuelCargoSize.Caption = "Fuel Cargo Size";
      this.fuelCargoSize.DockDropDown = System.Windows.Forms.DockStyle.None;
      this.fuelCargoSize.DropDownWidth = 200;
      this.fuelCargoSize.IncludeAddNew = true;
      this.fuelCargoSize.Location = new System.Drawing.Point(0, 56);
      this.fuelCargoSize.Name = "fuelCargoSize";
      this.fuelCargoSize.Size = new System.Drawing.Size(340, 22);
      this.fuelCargoSize.TabIndex = 2;
      this.fuelCargoSize.AddNewSelected += new System.EventHandler(this.FuelCargoSize_AddNewSelected);
      // 
      // cargoSize
      // 
      this.cargoSize.Caption = "Cargo Size";
      this.cargoSize.DockDropDown = System.Windows.Forms.DockStyle.None;
      this.cargoSize.DropDownWidth = 200;
      this.cargoSize.IncludeAddNew = true;
      this.cargoSize.Location = new System.Drawing.Point(0, 28);
      this.cargoSize.Name = "cargoSize";
      this.cargoSize.Size = new System.Drawing.Size(340, 22);
      this.cargoSize.TabIndex = 1;
      this.cargoSize.AddNewSelected += new System.EventHandler(this.CargoSize_AddNewSelected);
      this.cargoSize.ValueChanged += new System.EventHandler(this.CargoSize_ValueChanged);
      // 
      // vesselSetup
      // 
      this.vesselSetup.Caption = "Vessel Setups";
      this.vesselSetup.DockDropDown = System.Windows.Forms.DockStyle.None;
      this.vesselSetup.DropDownWidth = 200;
      this.vesselSetup.IncludeAddNew = true;
      this.vesselSetup.Location = new System.Drawing.Point(0, 0);
      this.vesselSetup.Name = "vesselSetup";
      this.vesselSetup.Size = new System.Drawing.Size(340, 22);
      this.vesselSetup.TabIndex = 0;
      this.vesselSetup.AddNewSelected += new System.EventHandler(this.VesselSetup_AddNewSelected);
      this.vesselSetup.ValueChanged += new System.EventHandler(this.VesselSetup_ValueChanged);
      // 
      // qualifyForGroup
      // 
      this.qualifyForGroup.Controls.Add(this.qualifyForLayout);
      this.qualifyForGroup.Dock = System.Windows.Forms.DockStyle.Top;
      this.qualifyForGroup.Location = new System.Drawing.Point(8, 793);
      this.qualifyForGroup.Name = "qualifyForGroup";
      this.qualifyForGroup.Padding = new System.Windows.Forms.Padding(20, 15, 20, 20);
      this.qualifyForGroup.Size = new System.Drawing.Size(687, 116);
      this.qualifyForGroup.TabIndex = 2;
      this.qualifyForGroup.TabStop = false;
      this.qualifyForGroup.Text = "Qualify for...";
      // 
      // qualifyForLayout
      // 
      this.qualifyForLayout.Controls.Add(this.qualifyForNotesLayout);
      this.qualifyForLayout.Controls.Add(this.showPubliclyLayout);
      this.qualifyForLayout.Dock = System.Windows.Forms.DockStyle.Fill;
      this.qualifyForLayout.Location = new System.Drawing.Point(20, 28);
      this.qualifyForLayout.Name = "qualifyForLayout";
      this.qualifyForLayout.Size = new System.Drawing.Size(647, 68);
      this.qualifyForLayout.TabIndex = 0;
      // 
      // qualifyForNotesLayout
      // 
      this.qualifyForNotesLayout.Controls.Add(this.qualifyForNotes);
      this.qualifyForNotesLayout.Dock = System.Windows.Forms.DockStyle.Top;
      this.qualifyForNotesLayout.Location = new System.Drawing.Point(0, 28);
      this.qualifyForNotesLayout.Name = "qualifyForNotesLayout";
      this.qualifyForNotesLayout.Size = new System.Drawing.Size(647, 39);
      this.qualifyForNotesLayout.TabIndex = 16;
      // 
      // qualifyForNotes
      // 
      this.qualifyForNotes.Caption = "Key Card Activation Max (1)";
      this.qualifyForNotes.Location = new System.Drawing.Point(0, 0);
      this.qualifyForNotes.Multiline = true;
      this.qualifyForNotes.Name = "qualifyForNotes";
      this.qualifyForNotes.Size = new System.Drawing.Size(340, 40);
      this.qualifyForNotes.TabIndex = 0;
      this.qualifyForNotes.TextBoxHeight = 35;
      // 
      // showPubliclyLayout
      // 
      this.showPubliclyLayout.Controls.Add(this.showPubliclyOptions);
      this.showPubliclyLayout.Controls.Add(this.showPubliclyLabel);
      this.showPubliclyLayout.Dock = System.Windows.Forms.DockStyle.Top;
      this.showPubliclyLayout.Location = new System.Drawing.Point(0, 0);
      this.showPubliclyLayout.Name = "showPubliclyLayout";
      this.showPubliclyLayout.Size = new System.Drawing.Size(647, 28);
      this.showPubliclyLayout.TabIndex = 15;
      // 
      // showPubliclyOptions
      // 
      this.showPubliclyOptions.Controls.Add(this.showPubliclyYes);
      this.showPubliclyOptions.Controls.Add(this.showPubliclyNo);
      this.showPubliclyOptions.Location = new System.Drawing.Point(140, 1);
      this.showPubliclyOptions.Name = "showPubliclyOptions";
      this.showPubliclyOptions.Size = new System.Drawing.Size(200, 22);
      this.showPubliclyOptions.TabIndex = 1;
      // 
      // showPubliclyYes
      // 
      this.showPubliclyYes.Caption = "Yes";
      this.showPubliclyYes.Location = new System.Drawing.Point(55, 1);
      this.showPubliclyYes.Name = "showPubliclyYes";
      this.showPubliclyYes.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
      this.showPubliclyYes.Size = new System.Drawing.Size(46, 20);
      this.showPubliclyYes.TabIndex = 1;
      this.showPubliclyYes.ValueChanged += new System.EventHandler(this.ShowPublicly_ValueChanged);
      // 
      // showPubliclyNo
      // 
      this.showPubliclyNo.Caption = "No";
      this.showPubliclyNo.Location = new System.Drawing.Point(3, 1);
      this.showPubliclyNo.Name = "showPubliclyNo";
      this.showPubliclyNo.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
      this.showPubliclyNo.Size = new System.Drawing.Size(46, 20);
      this.showPubliclyNo.TabIndex = 0;
      this.showPubliclyNo.ValueChanged += new System.EventHandler(this.ShowPublicly_ValueChanged);
      // 
      // showPubliclyLabel
      // 
      this.showPubliclyLabel.Caption = "Show publicly";
      this.showPubliclyLabel.ImageSize = new System.Drawing.Size(0, 0);
      this.showPubliclyLabel.Location = new System.Drawing.Point(0, 3);
      this.showPubliclyLabel.Name = "showPubliclyLabel";
      this.showPubliclyLabel.Size = new System.Drawing.Size(134, 17);
      this.showPubliclyLabel.TabIndex = 0;
      this.showPubliclyLabel.TabStop = false;
      // 
      // productInfoGroup
      // 
      this.productInfoGroup.Controls.Add(this.productInfoLayout);
      this.productInfoGroup.Dock = System.Windows.Forms.DockStyle.Top;
      this.productInfoGroup.Location = new System.Drawing.Point(8, 208);
      this.productInfoGroup.Name = "productInfoGroup";
      this.productInfoGroup.Padding = new System.Windows.Forms.Padding(20, 15, 20, 20);
      this.productInfoGroup.Size = new System.Drawing.Size(687, 585);
      this.productInfoGroup.TabIndex = 1;
      this.productInfoGroup.TabStop = false;
      this.productInfoGroup.Text = "Product information";
      // 
      // productInfoLayout
      // 
      this.productInfoLayout.Controls.Add(this.dailyDiscountLayout);
      this.productInfoLayout.Controls.Add(this.lengthOfStayDiscountLayout);
      this.productInfoLayout.Controls.Add(this.productTimeResetLayout);
      this.productInfoLayout.Controls.Add(this.messageScreenDescriptionLayout);
      this.productInfoLayout.Controls.Add(this.effectiveDatePanel);
      this.productInfoLayout.Controls.Add(this.productMinimumLayout);
      this.productInfoLayout.Controls.Add(this.productMaximumLayout);
      this.productInfoLayout.Controls.Add(this.tripStartDefinitionLayout);
      this.productInfoLayout.Controls.Add(this.rateDescriptionLayout);
      this.productInfoLayout.Controls.Add(this.rateEffectivePanel);
      this.productInfoLayout.Controls.Add(this.accountCodeLayout);
      this.productInfoLayout.Controls.Add(this.rateCodeLayout);
      this.productInfoLayout.Controls.Add(this.rateMethodLayout);
      this.productInfoLayout.Controls.Add(this.descriptionLayout);
      this.productInfoLayout.Dock = System.Windows.Forms.DockStyle.Fill;
      this.productInfoLayout.Location = new System.Drawing.Point(20, 28);
      this.productInfoLayout.Name = "productInfoLayout";
      this.productInfoLayout.Size = new System.Drawing.Size(647, 537);
      this.productInfoLayout.TabIndex = 0;
      // 
      // dailyDiscountLayout
      // 
      this.dailyDiscountLayout.Controls.Add(this.dailyDiscount);
      this.dailyDiscountLayout.Dock = System.Windows.Forms.DockStyle.Top;
      this.dailyDiscountLayout.Location = new System.Drawing.Point(0, 504);
      this.dailyDiscountLayout.Name = "dailyDiscountLayout";
      this.dailyDiscountLayout.Size = new System.Drawing.Size(647, 28);
      this.dailyDiscountLayout.TabIndex = 13;
      // 
      // dailyDiscount
      // 
      this.dailyDiscount.Caption = "Calculation of Daily Discount";
      this.dailyDiscount.Location = new System.Drawing.Point(0, 0);
      this.dailyDiscount.Name = "dailyDiscount";
      this.dailyDiscount.Size = new System.Drawing.Size(340, 22);
      this.dailyDiscount.TabIndex = 0;
      // 
      // lengthOfStayDiscountLayout
      // 
      this.lengthOfStayDiscountLayout.Controls.Add(this.lengthOfStayDiscount);
      this.lengthOfStayDiscountLayout.Dock = System.Windows.Forms.DockStyle.Top;
      this.lengthOfStayDiscountLayout.Location = new System.Drawing.Point(0, 476);
      this.lengthOfStayDiscountLayout.Name = "lengthOfStayDiscountLayout";
      this.lengthOfStayDiscountLayout.Size = new System.Drawing.Size(647, 28);
      this.lengthOfStayDiscountLayout.TabIndex = 12;
      // 
      // lengthOfStayDiscount
      // 
      this.lengthOfStayDiscount.Caption = "Length of Stay Discount";
      this.lengthOfStayDiscount.Location = new System.Drawing.Point(0, 0);
      this.lengthOfStayDiscount.Name = "lengthOfStayDiscount";
      this.lengthOfStayDiscount.Size = new System.Drawing.Size(340, 22);
      this.lengthOfStayDiscount.TabIndex = 0;
      // 
      // productTimeResetLayout
      // 
      this.productTimeResetLayout.Controls.Add(this.productSecondCondition);
      this.productTimeResetLayout.Controls.Add(this.lengthOfStayDiscountExcludeTime);
      this.productTimeResetLayout.Controls.Add(this.productGracePeriod);
      this.productTimeResetLayout.Controls.Add(this.productOnTimeHours);
      this.productTimeResetLayout.Controls.Add(this.productOffTimeHours);
      this.productTimeResetLayout.Controls.Add(this.productTimeResetUnits);
      this.productTimeResetLayout.Dock = System.Windows.Forms.DockStyle.Top;
      this.productTimeResetLayout.Location = new System.Drawing.Point(0, 308);
      this.productTimeResetLayout.Name = "productTimeResetLayout";
      this.productTimeResetLayout.Size = new System.Drawing.Size(647, 168);
      this.productTimeResetLayout.TabIndex = 11;
      // 
      // productSecondCondition
      // 
      this.productSecondCondition.Caption = "Time Reset Second Condition";
      this.productSecondCondition.DockDropDown = System.Windows.Forms.DockStyle.None;
      this.productSecondCondition.DropDownWidth = 200;
      this.productSecondCondition.IncludeAddNew = true;
      this.productSecondCondition.Location = new System.Drawing.Point(0, 84);
      this.productSecondCondition.Name = "productSecondCondition";
      this.productSecondCondition.Size = new System.Drawing.Size(340, 22);
      this.productSecondCondition.TabIndex = 3;
      this.productSecondCondition.AddNewSelected += new System.EventHandler(this.TimeResetSecondCondition_AddNewSelected);
      // 
      // lengthOfStayDiscountExcludeTime
      // 
      this.lengthOfStayDiscountExcludeTime.Caption = "Length of Stay Discount - Exclude Time";
      this.lengthOfStayDiscountExcludeTime.DockDropDown = System.Windows.Forms.DockStyle.None;
      this.lengthOfStayDiscountExcludeTime.DropDownWidth = 200;
      this.lengthOfStayDiscountExcludeTime.IncludeAddNew = true;
      this.lengthOfStayDiscountExcludeTime.Location = new System.Drawing.Point(0, 140);
      this.lengthOfStayDiscountExcludeTime.Name = "lengthOfStayDiscountExcludeTime";
      this.lengthOfStayDiscountExcludeTime.Size = new System.Drawing.Size(340, 22);
      this.lengthOfStayDiscountExcludeTime.TabIndex = 5;
      this.lengthOfStayDiscountExcludeTime.AddNewSelected += new System.EventHandler(this.LengthOfStayDiscountExcludeTime_AddNewSelected);
      // 
      // productGracePeriod
      // 
      this.productGracePeriod.Caption = "Time Reset Second Condition - Grace Period";
      this.productGracePeriod.Description = "HH:MM";
      this.productGracePeriod.DescriptionLinkTarget = "";
      this.productGracePeriod.DescriptionWidth = 136;
      this.productGracePeriod.DockDescription = System.Windows.Forms.DockStyle.Right;
      this.productGracePeriod.Location = new System.Drawing.Point(0, 112);
      this.productGracePeriod.Name = "productGracePeriod";
      this.productGracePeriod.ShowDescription = true;
      this.productGracePeriod.Size = new System.Drawing.Size(340, 22);
      this.productGracePeriod.TabIndex = 4;
      // 
      // productOnTimeHours
      // 
      this.productOnTimeHours.Caption = "Time Reset Second Condition - On Time Hours";
      this.productOnTimeHours.Location = new System.Drawing.Point(0, 0);
      this.productOnTimeHours.Name = "productOnTimeHours";
      this.productOnTimeHours.Size = new System.Drawing.Size(340, 22);
      this.productOnTimeHours.TabIndex = 0;
      // 
      // productOffTimeHours
      // 
      this.productOffTimeHours.Caption = "Time Reset Second Condition - Off Time Hours";
      this.productOffTimeHours.Location = new System.Drawing.Point(0, 56);
      this.productOffTimeHours.Name = "productOffTimeHours";
      this.productOffTimeHours.Size = new System.Drawing.Size(340, 22);
      this.productOffTimeHours.TabIndex = 2;
      // 
      // productTimeResetUnits
      // 
      this.productTimeResetUnits.Caption = "Miles";
      this.productTimeResetUnits.Location = new System.Drawing.Point(0, 28);
      this.productTimeResetUnits.Name = "productTimeResetUnits";
      this.productTimeResetUnits.Size = new System.Drawing.Size(340, 22);
      this.productTimeResetUnits.TabIndex = 1;
      // 
      // messageScreenDescriptionLayout
      // 
      this.messageScreenDescriptionLayout.Controls.Add(this.messageScreenDescription);
      this.messageScreenDescriptionLayout.Dock = System.Windows.Forms.DockStyle.Top;
      this.messageScreenDescriptionLayout.Location = new System.Drawing.Point(0, 280);
      this.messageScreenDescriptionLayout.Name = "messageScreenDescriptionLayout";
      this.messageScreenDescriptionLayout.Size = new System.Drawing.Size(647, 28);
      this.messageScreenDescriptionLayout.TabIndex = 10;
      // 
      // messageScreenDescription
      // 
      this.messageScreenDescription.Caption = "Message screen description";
      this.messageScreenDescription.Location = new System.Drawing.Point(0, 0);
      this.messageScreenDescription.Name = "messageScreenDescription";
      this.messageScreenDescription.Size = new System.Drawing.Size(340, 22);
      this.messageScreenDescription.TabIndex = 0;
      // 
      // effectiveDatePanel
      // 
      this.effectiveDatePanel.Controls.Add(this.effectiveDate);
      this.effectiveDatePanel.Dock = System.Windows.Forms.DockStyle.Top;
      this.effectiveDatePanel.Location = new System.Drawing.Point(0, 252);
      this.effectiveDatePanel.Name = "effectiveDatePanel";
      this.effectiveDatePanel.Size = new System.Drawing.Size(647, 28);
      this.effectiveDatePanel.TabIndex = 9;
      // 
      // effectiveDate
      // 
      this.effectiveDate.Caption = "Effective Date";
      this.effectiveDate.Location = new System.Drawing.Point(0, 0);
      this.effectiveDate.Name = "effectiveDate";
      this.effectiveDate.OriginalValue = new System.DateTime(0L);
      this.effectiveDate.Size = new System.Drawing.Size(340, 24);
      this.effectiveDate.TabIndex = 0;
      this.effectiveDate.ValidationStatus = Welvorio.RichClient.MC3Controls.View.Base.ControlValidationStatus.Highlighted;
      // 
      // productMinimumLayout
      // 
      this.productMinimumLayout.Controls.Add(this.productMinimum);
      this.productMinimumLayout.Dock = System.Windows.Forms.DockStyle.Top;
      this.productMinimumLayout.Location = new System.Drawing.Point(0, 224);
      this.productMinimumLayout.Name = "productMinimumLayout";
      this.productMinimumLayout.Size = new System.Drawing.Size(647, 28);
      this.productMinimumLayout.TabIndex = 8;
      // 
      // productMinimum
      // 
      this.productMinimum.Caption = "Minimum Value";
      this.productMinimum.Location = new System.Drawing.Point(0, 0);
      this.productMinimum.Name = "productMinimum";
      this.productMinimum.Size = new System.Drawing.Size(340, 22);
      this.productMinimum.TabIndex = 0;
      // 
      // productMaximumLayout
      // 
      this.productMaximumLayout.Controls.Add(this.productMaximum);
      this.productMaximumLayout.Dock = System.Windows.Forms.DockStyle.Top;
      this.productMaximumLayout.Location = new System.Drawing.Point(0, 196);
      this.productMaximumLayout.Name = "productMaximumLayout";
      this.productMaximumLayout.Size = new System.Drawing.Size(647, 28);
      this.productMaximumLayout.TabIndex = 7;
      // 
      // productMaximum
      // 
      this.productMaximum.Caption = "Maximum Value";
      this.productMaximum.Location = new System.Drawing.Point(0, 0);
      this.productMaximum.Name = "productMaximum";
      this.productMaximum.Size = new System.Drawing.Size(340, 22);
      this.productMaximum.TabIndex = 0;
      // 
      // tripStartDefinitionLayout
      // 
      this.tripStartDefinitionLayout.Controls.Add(this.tripStartDefinition);
      this.tripStartDefinitionLayout.Dock = System.Windows.Forms.DockStyle.Top;
      this.tripStartDefinitionLayout.Location = new System.Drawing.Point(0, 168);
      this.tripStartDefinitionLayout.Name = "tripStartDefinitionLayout";
      this.tripStartDefinitionLayout.Size = new System.Drawing.Size(647, 28);
      this.tripStartDefinitionLayout.TabIndex = 6;
      // 
      // tripStartDefinition
      // 
      this.tripStartDefinition.Caption = "Trip Start Definition";
      this.tripStartDefinition.DockDropDown = System.Windows.Forms.DockStyle.None;
      this.tripStartDefinition.DropDownWidth = 200;
      this.tripStartDefinition.Location = new System.Drawing.Point(0, 0);
      this.tripStartDefinition.Name = "tripStartDefinition";
      this.tripStartDefinition.Size = new System.Drawing.Size(340, 22);
      this.tripStartDefinition.TabIndex = 0;
      // 
      // rateDescriptionLayout
      // 
      this.rateDescriptionLayout.Controls.Add(this.rateDescription);
      this.rateDescriptionLayout.Dock = System.Windows.Forms.DockStyle.Top;
      this.rateDescriptionLayout.Location = new System.Drawing.Point(0, 140);
      this.rateDescriptionLayout.Name = "rateDescriptionLayout";
      this.rateDescriptionLayout.Size = new System.Drawing.Size(647, 28);
      this.rateDescriptionLayout.TabIndex = 5;
      // 
      // rateDescription
      // 
      this.rateDescription.Caption = "Rate Description";
      this.rateDescription.Location = new System.Drawing.Point(0, 0);
      this.rateDescription.Name = "rateDescription";
      this.rateDescription.Size = new System.Drawing.Size(340, 22);
      this.rateDescription.TabIndex = 0;
      // 
      // rateEffectivePanel
      // 
      this.rateEffectivePanel.Controls.Add(this.rateEffective);
      this.rateEffectivePanel.Dock = System.Windows.Forms.DockStyle.Top;
      this.rateEffectivePanel.Location = new System.Drawing.Point(0, 112);
      this.rateEffectivePanel.Name = "rateEffectivePanel";
      this.rateEffectivePanel.Size = new System.Drawing.Size(647, 28);
      this.rateEffectivePanel.TabIndex = 4;
      // 
      // rateEffective
      // 
      this.rateEffective.Caption = "Rate Effective";
      this.rateEffective.Location = new System.Drawing.Point(0, 0);
      this.rateEffective.Name = "rateEffective";
      this.rateEffective.OriginalValue = new System.DateTime(0L);
      this.rateEffective.Size = new System.Drawing.Size(340, 24);
      this.rateEffective.TabIndex = 0;
      this.rateEffective.ValidationStatus = Welvorio.RichClient.MC3Controls.View.Base.ControlValidationStatus.Highlighted;
      // 
      // accountCodeLayout
      // 
      this.accountCodeLayout.Controls.Add(this.accountCode);
      this.accountCodeLayout.Dock = System.Windows.Forms.DockStyle.Top;
      this.accountCodeLayout.Location = new System.Drawing.Point(0, 84);
      this.accountCodeLayout.Name = "accountCodeLayout";
      this.accountCodeLayout.Size = new System.Drawing.Size(647, 28);
      this.accountCodeLayout.TabIndex = 3;
      // 
      // accountCode
      // 
      this.accountCode.Caption = "Account Code";
      this.accountCode.Location = new System.Drawing.Point(0, 0);
      this.accountCode.Name = "accountCode";
      this.accountCode.Size = new System.Drawing.Size(340, 22);
      this.accountCode.TabIndex = 0;
      // 
      // rateCodeLayout
      // 
      this.rateCodeLayout.Controls.Add(this.rateCode);
      this.rateCodeLayout.Dock = System.Windows.Forms.DockStyle.Top;
      this.rateCodeLayout.Location = new System.Drawing.Point(0, 56);
      this.rateCodeLayout.Name = "rateCodeLayout";
      this.rateCodeLayout.Size = new System.Drawing.Size(647, 28);
      this.rateCodeLayout.TabIndex = 2;
      // 
      // rateCode
      // 
      this.rateCode.Caption = "Rate Code";
      this.rateCode.Location = new System.Drawing.Point(0, 0);
      this.rateCode.Name = "rateCode";
      this.rateCode.Size = new System.Drawing.Size(340, 22);
      this.rateCode.TabIndex = 0;
      // 
      // rateMethodLayout
      // 
      this.rateMethodLayout.Controls.Add(this.rateMethod);
      this.rateMethodLayout.Dock = System.Windows.Forms.DockStyle.Top;
      this.rateMethodLayout.Location = new System.Drawing.Point(0, 28);
      this.rateMethodLayout.Name = "rateMethodLayout";
      this.rateMethodLayout.Size = new System.Drawing.Size(647, 28);
      this.rateMethodLayout.TabIndex = 1;
      // 
      // rateMethod
      // 
      this.rateMethod.Caption = "Rate and Government Exemption Method";
      this.rateMethod.DockDropDown = System.Windows.Forms.DockStyle.None;
      this.rateMethod.DropDownWidth = 200;
      this.rateMethod.Location = new System.Drawing.Point(0, 0);
      this.rateMethod.Name = "rateMethod";
      this.rateMethod.Size = new System.Drawing.Size(340, 22);
      this.rateMethod.TabIndex = 0;
      // 
      // descriptionLayout
      // 
      this.descriptionLayout.Controls.Add(this.description);
      this.descriptionLayout.Dock = System.Windows.Forms.DockStyle.Top;
      this.descriptionLayout.Location = new System.Drawing.Point(0, 0);
      this.descriptionLayout.Name = "descriptionLayout";
      this.descriptionLayout.Size = new System.Drawing.Size(647, 28);
      this.descriptionLayout.TabIndex = 0;
      // 
      // description
      // 
      this.description.Caption = "Description";
      this.description.Location = new System.Drawing.Point(0, 0);
      this.description.Name = "description";
      this.description.Size = new System.Drawing.Size(340, 22);
      this.description.TabIndex = 0;
      // 
      // inPortChargesGroup
      // 
      this.inPortChargesGroup.Controls.Add(this.inPortChargesLayout);
      this.inPortChargesGroup.Dock = System.Windows.Forms.DockStyle.Top;
      this.inPortChargesGroup.Location = new System.Drawing.Point(8, 8);
      this.inPortChargesGroup.Name = "inPortChargesGroup";
      this.inPortChargesGroup.Padding = new System.Windows.Forms.Padding(20, 15, 20, 10);
      this.inPortChargesGroup.Size = new System.Drawing.Size(687, 200);
      this.inPortChargesGroup.TabIndex = 0;
      this.inPortChargesGroup.TabStop = false;
      this.inPortChargesGroup.Text = "In Port Charges";
      // 
      // inPortChargesLayout
      // 
      this.inPortChargesLayout.Controls.Add(this.showDetailSelectDriver);
      this.inPortChargesLayout.Controls.Add(this.inPortChargesNotes);
      this.inPortChargesLayout.Dock = System.Windows.Forms.DockStyle.Fill;
      this.inPortChargesLayout.Location = new System.Drawing.Point(20, 28);
      this.inPortChargesLayout.Name = "inPortChargesLayout";
      this.inPortChargesLayout.Size = new System.Drawing.Size(647, 162);
      this.inPortChargesLayout.TabIndex = 0;
      // 
      // showDetailSelectDriver
      // 
      this.showDetailSelectDriver.BackColor = System.Drawing.Color.Transparent;
      this.showDetailSelectDriver.Caption = "Show detail in the Select Driver screen";
      this.showDetailSelectDriver.Dock = System.Windows.Forms.DockStyle.Top;
      this.showDetailSelectDriver.Location = new System.Drawing.Point(0, 128);
      this.showDetailSelectDriver.Name = "showDetailSelectDriver";
      this.showDetailSelectDriver.Size = new System.Drawing.Size(647, 32);
      this.showDetailSelectDriver.TabIndex = 1;
      // 
      // inPortChargesNotes
      // 
      this.inPortChargesNotes.Caption = "Miles";
      this.inPortChargesNotes.Dock = System.Windows.Forms.DockStyle.Top;
      this.inPortChargesNotes.ForeColor = System.Drawing.SystemColors.GrayText;
      this.inPortChargesNotes.Location = new System.Drawing.Point(0, 0);
      this.inPortChargesNotes.Multiline = true;
      this.inPortChargesNotes.Name = "inPortChargesNotes";
      this.inPortChargesNotes.ReadOnly = true;
      this.inPortChargesNotes.ReadOnlyDisabled = true;
      this.inPortChargesNotes.ShowCaption = false;
      this.inPortChargesNotes.Size = new System.Drawing.Size(647, 128);
      this.inPortChargesNotes.TabIndex = 0;
      this.inPortChargesNotes.TextBoxHeight = 120;
      // 
      // PassengerSaleProductQualify
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.Controls.Add(this.scrollPanel);
      this.Name = "PassengerSaleProductQualify";
      this.Size = new System.Drawing.Size(720, 2135);
      this.scrollPanel.ResumeLayout(false);
      this.messageGroup.ResumeLayout(false);
      this.messageLayout.ResumeLayout(false);
      this.messageTotalsLayout.ResumeLayout(false);
      this.qualifyCrewAgeLayout.ResumeLayout(false);
      this.qualifyCrewAgeOptions.ResumeLayout(false);
      this.qualifyVesselAgeLayout.ResumeLayout(false);
      this.qualifyVesselAgeOptions.ResumeLayout(false);
      this.qualifyGrossTonnageLayout.ResumeLayout(false);
      this.qualifyGrossTonnageOptions.ResumeLayout(false);
      this.qualifyOutsideHarborLayout.ResumeLayout(false);
      this.qualifyOutsideHarborOptions.ResumeLayout(false);
      this.qualifyMaxDraftLayout.ResumeLayout(false);
      this.qualifyMaxDraftOptions.ResumeLayout(false);
      this.inPortGroup.ResumeLayout(false);
      this.inPortLayout.ResumeLayout(false);
      this.ipLengthOfStayDiscountExcludeMethodLayout.ResumeLayout(false);
      this.ipMaxCrewAllowedLayout.ResumeLayout(false);
      this.ipUnitTypesLayout.ResumeLayout(false);
      this.ipVehicleClassificationAssignedLayout.ResumeLayout(false);
      this.ipVehicleClassificationValidLayout.ResumeLayout(false);
      this.ipVehicleWidthTypeLayout.ResumeLayout(false);
      this.ipTitleLayout.ResumeLayout(false);
      this.driversGroup.ResumeLayout(false);
      this.driversLayout.ResumeLayout(false);
      this.driver5Layout.ResumeLayout(false);
      this.driver4Layout.ResumeLayout(false);
      this.driver3Layout.ResumeLayout(false);
      this.driver2Layout.ResumeLayout(false);
      this.driver1Layout.ResumeLayout(false);
      this.driversButtonsLayout.ResumeLayout(false);
      this.offTimeResetGroup.ResumeLayout(false);
      this.offTimeResetLayout.ResumeLayout(false);
      this.secondConditionLayout.ResumeLayout(false);
      this.offTimeResetRangeLayout.ResumeLayout(false);
      this.firstConditionHoursLayout.ResumeLayout(false);
      this.firstConditionLayout.ResumeLayout(false);
      this.offTimeResetUnitLayout.ResumeLayout(false);
      this.offTimeResetTypeLayout.ResumeLayout(false);
      this.offTimeResetHoursLayout.ResumeLayout(false);
      this.voucherGroup.ResumeLayout(false);
      this.voucherLayout.ResumeLayout(false);
      this.accpacCsSalesAccountLayout.ResumeLayout(false);
      this.voucherLengthOfStayLayout.ResumeLayout(false);
      this.voucherLengthOfStayOptions.ResumeLayout(false);
      this.rentalRateTypeLayout.ResumeLayout(false);
      this.effectiveDate2Layout.ResumeLayout(false);
      this.rateExpirationLayout.ResumeLayout(false);
      this.voucherLookupModeLayout.ResumeLayout(false);
      this.effectiveDate1Layout.ResumeLayout(false);
      this.expireTimeLayout.ResumeLayout(false);
      this.outsideHarborRangeLayout.ResumeLayout(false);
      this.distanceFromLayout.ResumeLayout(false);
      this.staticHoursLayout.ResumeLayout(false);
      this.staticWindowLayout.ResumeLayout(false);
      this.saleValidGroup.ResumeLayout(false);
      this.saleValidLayout.ResumeLayout(false);
      this.keyCardActivationLayout.ResumeLayout(false);
      this.keyCardActivationOptions.ResumeLayout(false);
      this.quantityIncludeLayout.ResumeLayout(false);
      this.productTypesLayout.ResumeLayout(false);
      this.vehicleOverLengthLayout.ResumeLayout(false);
      this.unitTypeRequiredLayout.ResumeLayout(false);
      this.taxClassificationContainer.ResumeLayout(false);
      this.taxClassificationLayout.ResumeLayout(false);
      this.exemptionsLayout.ResumeLayout(false);
      this.exemptionsOptions.ResumeLayout(false);
      this.csSalesAccountLayout.ResumeLayout(false);
      this.productCodeLayout.ResumeLayout(false);
      this.minimumStayGuaranteeLayout.ResumeLayout(false);
      this.vehicleChecksLayout.ResumeLayout(false);
      this.vehicleCheck6Options.ResumeLayout(false);
      this.vehicleCheck4Options.ResumeLayout(false);
      this.vehicleCheck5Options.ResumeLayout(false);
      this.vehicleCheck3Options.ResumeLayout(false);
      this.vehicleCheck2Options.ResumeLayout(false);
      this.vehicleCheck1Options.ResumeLayout(false);
      this.maxStackableLayout.ResumeLayout(false);
      this.maxStackableOptions.ResumeLayout(false);
      this.vesselMakeLayout.ResumeLayout(false);
      this.maxHeightLayout.ResumeLayout(false);
      this.rentalRateMethodLayout.ResumeLayout(false);
      this.stackHeightLayout.ResumeLayout(false);
      this.loadingLayout.ResumeLayout(false);
      this.statusReeferLayout.ResumeLayout(false);
      this.netWeightActualLayout.ResumeLayout(false);
      this.netWeightShorthandLayout.ResumeLayout(false);
      this.maxDraftLayout.ResumeLayout(false);
      this.driverGroupLayout.ResumeLayout(false);
      this.registrationNumberLayout.ResumeLayout(false);
      this.vesselCodeLayout.ResumeLayout(false);
      this.passengerMinimumLayout.ResumeLayout(false);
      this.vesselSetupLayout.ResumeLayout(false);
      this.qualifyForGroup.ResumeLayout(false);
      this.qualifyForLayout.ResumeLayout(false);
      this.qualifyForNotesLayout.ResumeLayout(false);
      this.showPubliclyLayout.ResumeLayout(false);
      this.showPubliclyOptions.ResumeLayout(false);
      this.productInfoGroup.ResumeLayout(false);
      this.productInfoLayout.ResumeLayout(false);
      this.dailyDiscountLayout.ResumeLayout(false);
      this.lengthOfStayDiscountLayout.ResumeLayout(false);
      this.productTimeResetLayout.ResumeLayout(false);
      this.messageScreenDescriptionLayout.ResumeLayout(false);
      this.effectiveDatePanel.ResumeLayout(false);
      this.productMinimumLayout.ResumeLayout(false);
      this.productMaximumLayout.ResumeLayout(false);
      this.tripStartDefinitionLayout.ResumeLayout(false);
      this.rateDescriptionLayout.ResumeLayout(false);
      this.rateEffectivePanel.ResumeLayout(false);
      this.accountCodeLayout.ResumeLayout(false);
      this.rateCodeLayout.ResumeLayout(false);
      this.rateMethodLayout.ResumeLayout(false);
      this.descriptionLayout.ResumeLayout(false);
      this.inPortChargesGroup.ResumeLayout(false);
      this.inPortChargesLayout.ResumeLayout(false);
      this.ResumeLayout(false);

    }
  }
}
