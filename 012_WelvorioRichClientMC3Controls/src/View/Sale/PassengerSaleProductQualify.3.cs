using System;
using System.Linq;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.Common;
using Welvorio.Utilities.Common.Constants;

namespace Welvorio.RichClient.MC3Controls.View.Sale
{
	public partial class PassengerSaleProductQualify : AppViewBase
	{
		/// <summary>
		/// The fill
		/// </summary>
		public override void Fill(DOBase doBase)
		{
			// Any object that is not a DOSaleProduct is ignored, and nothing is saved.
			var saleProduct = doBase as DOSaleProduct;
			if (saleProduct != null)
			{
				// Warnings are cleared on every Fill, so the text holds only the messages from
				// this save and does not pile up across repeated saves.
				_warningMessageText.Clear();

				// busine faces
				var bfCompany = GetBFCompany(CurrentUserContext);
				var bfEnvironment = GetBFEnvironment(CurrentUserContext);
				var bfVehicle = GetBFVehicle(CurrentUserContext);

				// The insurance sale vehicle is preferred. Without one, the primary sale vehicle
				// is used, and its sale vehicle row is then looked up so price fields can still be
				// saved.
				var saleVehicle = saleProduct.Sale.SaleVehicles.GetFirstItem(sv => sv.ProductId == ProductConstants.VEHICLEInsurance);
				var vehicle = saleVehicle != null
					? saleVehicle.Vehicle
					: saleProduct.Sale.PrimarySaleVehicle;

				if (saleVehicle == null && vehicle != null)
				{
					saleVehicle = saleProduct.Sale.SaleVehicles.GetFirstItem(sv => sv.Vehicle == vehicle);
				}

				var primaryCustomer = saleProduct.Sale.PrimaryCustomer;
				DOContactBase primaryCustomerContact = null;

				// When a contact is required, the first employee relation's contact is reused. If
				// there is none, a new person contact is created and attached, so the company
				// fields below have a target.
				if (CurrentValidationReqs.IsContactRequired(primaryCustomer))
				{
					var employeeRelations = primaryCustomer.GetEmployeeRelations();
					if (employeeRelations.Count > 0)
					{
						primaryCustomerContact = ((DOContactRelation)employeeRelations[0]).SecondContact;
					}

					if (primaryCustomerContact == null)
					{
						primaryCustomerContact = bfCompany.CreateContact(ContactType.Person);
						primaryCustomer.AddEmployee(primaryCustomerContact);
					}
				}

				// save the fields
				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseDisclaimerAcknowledged))
				{
					saleProduct.IsDislaimerAcknowledged = g_chkPurchaseDisclaimerAcknowledged.Value;
				}

				// Only one of the three options is expected to be set. When none is selected, the
				// stored answer is left unchanged; the same holds for every Yes/No/DontKnow group
				// below.
				if (g_rdoInsuranceExcelNeverClaim.Value)
				{
					vehicle.InsuranceFlagsHasExclusions = QuestionResult.No;
				}
				else if (g_rdoInsuranceExcelYesClaimed.Value)
				{
					vehicle.InsuranceFlagsHasExclusions = QuestionResult.Yes;

					// A blank exclusions text does not overwrite exclusions already stored.
					if (!string.IsNullOrWhiteSpace(g_txtInsuranceExcelYesClaimed.Value))
					{
						saleProduct.Exclusions = g_txtInsuranceExcelYesClaimed.Value;
					}
				}
				else if (g_rdoInsuranceExcelDontKnow.Value)
				{
					vehicle.InsuranceFlagsHasExclusions = QuestionResult.DontKnow;
				}

				// Company customers save the company name and the contact person's details. Person
				// customers save the individual fields below. The ContactClass check decides which
				// set applies.
				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseCompanyName) && primaryCustomer.ContactClass == ContactClass.Company)
				{
					primaryCustomer.Name = g_txtCompanyName.Value;
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseContactSaluation) && primaryCustomer.ContactClass == ContactClass.Company)
				{
					primaryCustomerContact.Salutation = (Salutation)g_drpContactSaluation.SelectedMember;
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseContactFirstName) && primaryCustomer.ContactClass == ContactClass.Company)
				{
					primaryCustomerContact.FirstName = g_txtContactFirstName.Value;
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseContactLastName) && primaryCustomer.ContactClass == ContactClass.Company)
				{
					primaryCustomerContact.Name = g_txtContactLastName.Value;
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseContactDateOfBirth) && primaryCustomer.ContactClass == ContactClass.Company)
				{
					primaryCustomerContact.BirthDate = g_txtContactDateOfBirth.Value;

				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseContactJobTitle) && primaryCustomer.ContactClass == ContactClass.Company)
				{
					primaryCustomerContact.JobTitle = g_txtContactJobTitle.Value;
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseIndividualSalutation) && primaryCustomer.ContactClass == ContactClass.Person)
				{
					primaryCustomer.Salutation = (Salutation)g_drpIndividualSalutation.SelectedMember;
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseIndividualFirstName) && primaryCustomer.ContactClass == ContactClass.Person)
				{
					primaryCustomer.FirstName = g_txtIndividualFirstName.Value;
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseIndividualLastName) && primaryCustomer.ContactClass == ContactClass.Person)
				{
					primaryCustomer.Name = g_txtIndividualLastName.Value;
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseIndividualDOB) && primaryCustomer.ContactClass == ContactClass.Person)
				{
					primaryCustomer.BirthDate = g_txtIndividualDOB.Value;
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseIndividualJobTitle) && primaryCustomer.ContactClass == ContactClass.Person)
				{
					primaryCustomer.JobTitle = g_txtIndividualJobTitle.Value;
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchasePostalAddress))
				{
					primaryCustomer.EffectivePostalAddress1 = g_txtPostalAddress1.Value;
					primaryCustomer.EffectivePostalAddress2 = g_txtPostalAddress2.Value;
					primaryCustomer.EffectivePostalSuburb = g_txtPostalSuburb.Value;

					primaryCustomer.EffectivePostalCity = (DOLookupExternal)g_drpPostalCity.SelectedValue;
					// The Id is copied next to the object so both references point to the same
					// lookup. The same pairing is used for country, model, variant, odometer unit
					// and finance fields.
					primaryCustomer.EffectivePostalCityId = primaryCustomer.EffectivePostalCity.Id;
					primaryCustomer.EffectivePostalPostCode = g_txtPostalPostCode.Value;

					primaryCustomer.EffectivePostalCountry = (DOCountry)g_drpPostalCountry.SelectedValue;
					primaryCustomer.EffectivePostalCountryId = primaryCustomer.EffectivePostalCountry.Id;
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchasePhone))
				{
					primaryCustomer.Phone = g_txtPhone.Value;
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseEmail))
				{
					primaryCustomer.PrimaryEmail = g_txtEmail.Value;
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.HasDigitalDisclosure))
				{
					saleProduct.HasDigitalDisclosure = g_chkDigitalDisclosure.Value;

					saleProduct.Comment = g_txtDigitalDisclosure.Value;

					// The insurance contract reference is cleared when the disclosure flag
					// changes. It is also cleared when disclosure stays off and the comment text
					// changes. If disclosure stays on, a changed comment keeps the reference.
					if (OriginalSaleProduct.HasDigitalDisclosure != saleProduct.HasDigitalDisclosure)
					{
						saleProduct.InsContractRef = string.Empty;
					}
					else if (!saleProduct.HasDigitalDisclosure && saleProduct.Comment != OriginalSaleProduct.Comment)
					{
						saleProduct.InsContractRef = string.Empty;
					}
				}

				// The manufacturer is always taken from the dropdown when configured, even if it
				// is unchanged.
				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseVehicleMake))
				{
					vehicle.VehicleManufacturer = (DOLookupExternal)g_drpVehicleManufacturer.SelectedValue;

					// The old ManuId is kept before it is overwritten so the two can be compared.
					// Model and variant are read back from their dropdowns only when the
					// manufacturer actually changed; otherwise the stored model and variant stay
					// as they were.
					var manuId = vehicle.ManuId;
					vehicle.ManuId = vehicle.VehicleManufacturer.Id;

					if (manuId != vehicle.ManuId)
					{
						vehicle.VehicleModel = (DOLookupExternal)g_drpVehicleModel.SelectedValue;
						vehicle.ModelId = vehicle.VehicleModel.Id;

						vehicle.VehicleVariant = (DOLookupExternal)g_drpVehicleVariant.SelectedValue;
						vehicle.VariantId = vehicle.VehicleVariant.Id;
					}
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseVehicleYear))
				{
					vehicle.ManuYear = (int)g_updownVehicleYear.Value;
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseVehicleRego))
				{
					vehicle.RegNo = g_txtVehicleRego.Value;
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseVehicleVIN))
				{
					vehicle.VIN = g_txtVehicleVIN.Value;
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseVehicleExtColor))
				{
					vehicle.ExtColor1Id = g_drpVehicleExtColor.SelectedGuid;
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseVehicleEngineSize))
				{
					vehicle.EngineSize = (int)g_udVehicleEngineSize.Value;
					vehicle.EngineSizeUnitId = g_drpVehicleEngineSizeUnit.SelectedGuid;
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseVehicleEngineType))
				{
					vehicle.EngineType1Id = g_drpVehicleEngineType.SelectedGuid;
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseVehicleFuelType))
				{
					vehicle.FuelType1Id = g_drpVehicleFuelType.SelectedGuid;
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseVehicleNoOfCylinders))
				{
					vehicle.CylinderNo = (int)g_updownVehicleCylinderNO.Value;
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseVehicleTransmission))
				{
					vehicle.TransmissionId = g_drpVehicleTransmissionType.SelectedGuid;
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseVehicleTurbo))
				{
					vehicle.TurboId = g_drpVehicleTurbo.SelectedGuid;
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseVehicleDriveSystem))
				{
					vehicle.DriveSystemId = g_drpVehicleDriveSystem.SelectedGuid;
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseVehicleOdometer))
				{
					// A history entry is added only when the reading or the unit differs from what
					// the vehicle holds. Saving twice with the same values therefore adds no
					// duplicate odometer history.
					if (vehicle.OdoReading != (int)g_updownPurchaseOdometer.Value || vehicle.OdoUnitId != g_drpPurchaseOdometerUnit.SelectedGuid)
					{
						// The history entry is created through the vehicle business facade for
						// this vehicle and added to its odometer list below.
						var odo = bfVehicle.CreateVehicleOdoHis(vehicle);
						odo.OdoReading = (int)g_updownPurchaseOdometer.Value;
						odo.OdometerUnit = (DOLookupInternal)g_drpPurchaseOdometerUnit.SelectedValue;
						odo.OdoUnitId = odo.OdometerUnit.Id;
						odo.OdoDate = bfEnvironment.GetCurrentDateTime();

						vehicle.VehicleOdometers.Add(odo);

						// The vehicle's current odometer fields mirror the new history entry,
						// including the same timestamp, so the two agree.
						vehicle.OdoReading = odo.OdoReading;
						vehicle.OdometerUnit = (DOLookupInternal)g_drpPurchaseOdometerUnit.SelectedValue;
						vehicle.OdoUnitId = vehicle.OdometerUnit.Id;
						vehicle.OdoDate = odo.OdoDate;
						vehicle.OdoStatusId = bfEnvironment.SelectLookupInternal(LookupInternalCollection.OdometerStatusEnum, 10).Id;
					}
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchasePreviousOwnership))
				{
					vehicle.PrevOwnerTypeId = g_drpVehicleOwnershipStatus.SelectedGuid;
					vehicle.PrevCountryId = g_drpCountryRegistration.SelectedGuid;
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PreviousVehicleModified))
				{
					if (g_chkIsVehicleModified.Value)
					{
						vehicle.InsuranceFlagsHasModifications = QuestionResult.No;
					}
					else if (g_chkIsVehicleModifiedYes.Value)
					{
						vehicle.InsuranceFlagsHasModifications = QuestionResult.Yes;
					}
					else if (g_chkIsVehicleModifiedDontKnow.Value)
					{
						vehicle.InsuranceFlagsHasModifications = QuestionResult.DontKnow;
					}
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.IsVehicleModifiedBI))
				{
					if (g_chkIsAnySpecificModBINo.Value)
					{
						vehicle.InsuranceFlagsHasCertifiedSuspension = QuestionResult.No;
					}
					else if (g_chkIsAnySpecificModBIYes.Value)
					{
						vehicle.InsuranceFlagsHasCertifiedSuspension = QuestionResult.Yes;
					}
					else if (g_chkIsAnySpecificModBIDontKnow.Value)
					{
						vehicle.InsuranceFlagsHasCertifiedSuspension = QuestionResult.DontKnow;
					}

					if (g_chkExternalVentedAfterMarketAirFilterPodNo.Value)
					{
						vehicle.InsuranceFlagsHasExternalVentedAfterMarketAirFilterPod = QuestionResult.No;
					}
					else if (g_chkExternalVentedAfterMarketAirFilterPodYes.Value)
					{
						vehicle.InsuranceFlagsHasExternalVentedAfterMarketAirFilterPod = QuestionResult.Yes;
					}
					else if (g_chkExternalVentedAfterMarketAirFilterPodDontKnow.Value)
					{
						vehicle.InsuranceFlagsHasExternalVentedAfterMarketAirFilterPod = QuestionResult.DontKnow;
					}

					if (g_chkIntercoolerUpgradeNo.Value)
					{
						vehicle.InsuranceFlagsHasIntercoolerUpgrade = QuestionResult.No;
					}
					else if (g_chkIntercoolerUpgradeYes.Value)
					{
						vehicle.InsuranceFlagsHasIntercoolerUpgrade = QuestionResult.Yes;
					}
					else if (g_chkIntercoolerUpgradeDontKnow.Value)
					{
						vehicle.InsuranceFlagsHasIntercoolerUpgrade = QuestionResult.DontKnow;
					}

					if (g_chkIsPerformanceEnhancingComputerOrChipUpgradeNo.Value)
					{
						vehicle.InsuranceFlagsHasPerformanceEnhancingComputerOrChipUpgrade = QuestionResult.No;
					}
					else if (g_chkIsPerformanceEnhancingComputerOrChipUpgradeYes.Value)
					{
						vehicle.InsuranceFlagsHasPerformanceEnhancingComputerOrChipUpgrade = QuestionResult.Yes;
					}
					else if (g_chkIsPerformanceEnhancingComputerOrChipUpgradeDontKnow.Value)
					{
						vehicle.InsuranceFlagsHasPerformanceEnhancingComputerOrChipUpgrade = QuestionResult.DontKnow;
					}

					if (g_chkBlowoffValveNo.Value)
					{
						vehicle.InsuranceFlagsHasBlowoffValve = QuestionResult.No;
					}
					else if (g_chkBlowoffValveYes.Value)
					{
						vehicle.InsuranceFlagsHasBlowoffValve = QuestionResult.Yes;
					}
					else if (g_chkBlowoffValveDontKnow.Value)
					{
						vehicle.InsuranceFlagsHasBlowoffValve = QuestionResult.DontKnow;
					}

					if (g_chkExhaustModsSensorsIntactNo.Value)
					{
						vehicle.InsuranceFlagsHasExhaustModsSensorsIntact = QuestionResult.No;
					}
					else if (g_chkExhaustModsSensorsIntactYes.Value)
					{
						vehicle.InsuranceFlagsHasExhaustModsSensorsIntact = QuestionResult.Yes;
					}
					else if (g_chkExhaustModsSensorsIntactDontKnow.Value)
					{
						vehicle.InsuranceFlagsHasExhaustModsSensorsIntact = QuestionResult.DontKnow;
					}
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.IsVehicleModifiedPoA))
				{
					vehicle.ModifiedValue = g_chkIsPoAChecked.Value;
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.HowIsVehicleModified))
				{
					vehicle.ModifiedDesc = g_txtHowIsVehicleModified.Value;
				}

				// The vehicle price is saved only when a sale vehicle row was found above. With no
				// row, the price control's value is dropped.
				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchasePriceOfVehicle) && saleVehicle != null)
				{
					saleVehicle.SalePriceTaxStatusEnum = g_udPriceOfVehicle.TaxStatusEnum;
					saleVehicle.SalePriceTaxRate = g_udPriceOfVehicle.TaxRate;
					saleVehicle.SalePriceAmount = g_udPriceOfVehicle.Value;
					saleVehicle.SalePriceTaxAmount = g_udPriceOfVehicle.TaxAmount;
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PreviousPolicyCompany))
				{
					saleProduct.Sale.InsCompanyId = g_drpPreviousInsurer.SelectedGuid;
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseFinanceCompany))
				{
					saleProduct.Sale.SaleFinance.FinCompany = (DOContactBase)g_drpFinanceCompany.SelectedValue;
					saleProduct.Sale.SaleFinance.FinCompanyId = saleProduct.Sale.SaleFinance.FinCompany.Id;
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseFinanceAmount))
				{
					saleProduct.Sale.SaleFinance.FinAmount = g_udPurchaseFinanceAmount.Value;
				}

				// Either configured field saves the whole finance term block: count, period,
				// period id and rate.
				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseFinancePeriodSize) || CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseFinancePeriod))
				{
					saleProduct.Sale.SaleFinance.FinTermCount = (int)g_udPurchaseFinancePeriod.Value;
					saleProduct.Sale.SaleFinance.FinTermPeriod = (DOLookupInternal)g_drpPurchasedFinancePeriodType.SelectedValue;
					saleProduct.Sale.SaleFinance.FinTermPeriodId = saleProduct.Sale.SaleFinance.FinTermPeriod.Id;
					saleProduct.Sale.SaleFinance.FinTermRate = g_udPurchaseFinanceRate.Value;
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseFinanceFees))
				{
					saleProduct.FinInstallment = g_udPurchaseFinanceFee.Value;
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseFinanceStartDate))
				{
					saleProduct.Sale.SaleFinance.FinStartDate = g_txtPurchaseFinanceStartDate.Value;
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseFinanceAccRef))
				{
					saleProduct.Sale.SaleFinance.FinContractRef = g_txtPurchaseFinanceAccRef.Value;
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseSecurityType))
				{
					saleProduct.FinSecurityType = (FinanceSecurityType)g_drpPurchaseSecurityType.SelectedMember;
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseInsuranceCommenceDate))
				{
					saleProduct.InsStartDate = g_txtPurchaseInsuranceCommenceDate.Value;
				}

				// Either the insurance price or the purchase price field saves the packet price
				// with its tax status, rate and tax amount.
				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseInsPrice) || CurrentValidationReqs.HasConfigField(FormFieldType.PurchasePurPrice))
				{
					saleProduct.SaleTaxStatusEnum = g_udPurchaseInsPacketPrice.TaxStatusEnum;
					saleProduct.SaleTaxRate = g_udPurchaseInsPacketPrice.TaxRate;
					saleProduct.SaleAmount = g_udPurchaseInsPacketPrice.Value;
					saleProduct.SaleTaxAmount = g_udPurchaseInsPacketPrice.TaxAmount;
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseInsPaymentType))
				{
					saleProduct.InsPaymentType = (ProductPaymentType)g_drpPurchaseInsPaymentType.SelectedMember;
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseGaragingArea))
				{
					saleProduct.MviFields.VehicleGaragingAreaId = g_cmbPurchaseGaragingArea.SelectedGuid;
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseParkingType))
				{
					saleProduct.MviFields.VehicleParkingTypeId = g_cmbPurchaseParkingType.SelectedGuid;
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseAnnualDistanceDriven))
				{
					saleProduct.MviFields.VehicleAnnualDistanceDriven = (int)g_udPurchaseDistance.Value;
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseVehicleIntendedUse))
				{
					saleProduct.MviFields.VehicleIntendedUseId = g_cmbPurchaseVehicleIntendedUse.SelectedGuid;
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseSelectCoverRequirements))
				{
					// The stored flags are replaced by the ids of the checked boxes only. If none
					// are checked, an empty array is saved and earlier answers are removed.
					var checkedItems = GetPurchaseCoverRequirementsControls().Where(ck => ck.Value);
					saleProduct.MviGeneralQuestionAnswersMemberFlags = checkedItems.Select(ck => ck.Id).ToArray();
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseAdditionalRequirements))
				{
					SetEditDetailsAdditionalRequirement(saleProduct);
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchasePaymentMethodSection))
				{
					saleProduct.MviFields.PaymentMethodId = g_pucPurchasePaymentMethod.SelectedGuid;

					// Frequency, day, date and bank details are saved only for non-cash methods.
					// For cash, the values already stored are left in place.
					if (IsNonCashPaymentMethodSelected())
					{
						saleProduct.MviFields.PaymentFrequency = (TimePeriod)g_drpPurchasePaymentFrequency.SelectedMember;
						saleProduct.MviFields.PaymentDay = g_drpPurchasePaymentDay.SelectedMember;

						// The payment date comes from the selected item's reference text. With no
						// selection or a blank reference, it falls back to the minimum date rather
						// than staying at an older value.
						if (!string.IsNullOrWhiteSpace(g_drpPurchasePaymentDate.SelectedValue?.Reference))
						{
							saleProduct.MviFields.PaymentDate = DateTime.Parse(g_drpPurchasePaymentDate.SelectedValue.Reference);
						}
						else
						{
							saleProduct.MviFields.PaymentDate = GeneralConstants.MinimumDate;
						}

						// The bank fields are nested under the payment method check, so they save
						// only when a non-cash method is chosen.
						if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseBankName))
						{
							saleProduct.MviFields.DirectDebitBankAccName = g_txtPurchaseBankName.Value;
							saleProduct.MviFields.DirectDebitBankAccNo = g_txtPurchaseBankAccount.Value;
						}

						if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseAccHolderName))
						{
							saleProduct.MviFields.PaymentCustomerFirstName = g_txtPurchaseAccountHolderFirstName.Value;
							saleProduct.MviFields.PaymentCustomerLastName = g_txtPurchaseAccountHolderLastName.Value;
						}

						if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseAccAddress))
						{
							saleProduct.MviFields.PaymentCustomerPostalAddressLine1 = g_txtPurchaseAccountAddress1.Value;
							saleProduct.MviFields.PaymentCustomerPostalAddressSuburb = g_txtPurchaseAccountSuburb.Value;
							saleProduct.MviFields.PaymentCustomerPostalAddressCityId = g_drpPurchaseAccountAddressCity.SelectedGuid;
							saleProduct.MviFields.PaymentCustomerPostalAddressPostCode = g_txtPurchaseAccountPostCode.Value;
						}
					}
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchasePaymentPeriod))
				{
					saleProduct.MviFields.PaymentPeriodId = g_pucPurchasePaymentPeriod.SelectedGuid;
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseRequired))
				{
					// The confirmation is stored only when the requirement is exactly true. False
					// or no value leaves the confirmation untouched.
					var isImmobRequired = saleProduct.MviFields.IsImmobilizerRequired;
					if (isImmobRequired == true)
					{
						saleProduct.MviFields.IsImmobilizerConfirmed = g_chkPurchaseRequired.Value;
					}
				}

				// Alternate model and variant captions are written on every save, whatever fields
				// are configured. They go to CurrentSaleVehicle, not to the sale vehicle found
				// above.
				var altModel = (DOLookupExternal)g_drpVehicleModel.SelectedValue;
				CurrentSaleVehicle.AltModel = altModel.Caption;

				var altVariant = (DOLookupExternal)g_drpVehicleVariant.SelectedValue;
				CurrentSaleVehicle.AltVariant = altVariant.Caption;

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchasePolicyAgeArranged))
				{
					if (g_rdoPurchasePolicyAgeArrangedYes.Value)
					{
						_warningMessageText.AppendLine(Strings.WarningMessageTextMBIPolicyAgeArrangedAtPointOfSale());

						// Each answer also sets its reason text. It is emptied for the first two
						// options and taken from the text box for DontKnow, so a reason is only
						// kept alongside DontKnow.
						saleProduct.CustomFieldsMbi.IsPolicySaleTimeArranged = QuestionResult.No;
						saleProduct.CustomFieldsMbi.IsPolicySaleTimeArrangedReason = string.Empty;
					}
					else if (g_rdoPurchasePolicyAgeArrangedNo.Value)
					{
						saleProduct.CustomFieldsMbi.IsPolicySaleTimeArranged = QuestionResult.Yes;
						saleProduct.CustomFieldsMbi.IsPolicySaleTimeArrangedReason = string.Empty;
					}
					else if (g_rdoPurchasePolicyAgeArrangedDontKnow.Value)
					{
						saleProduct.CustomFieldsMbi.IsPolicySaleTimeArranged = QuestionResult.DontKnow;
						saleProduct.CustomFieldsMbi.IsPolicySaleTimeArrangedReason = g_rdoPurchasePolicyAgeArrangedReasonText.Value;
						// A DontKnow answer with a blank reason adds a warning but is still saved.
						if (string.IsNullOrWhiteSpace(saleProduct.CustomFieldsMbi.IsPolicySaleTimeArrangedReason))
						{
							_warningMessageText.AppendLine(Strings.WarningMessageTextMBIPolicyAgeArrangedNotAnswered());
						}
					}
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseVehicleStockIsVehicleInVehicleStock))
				{
					if (g_purchaseVehicleStockIsVehicleInVehicleStockYes.Value)
					{
						_warningMessageText.AppendLine(Strings.WarningMessageTextMBIVehicleIsNotInStock());

						saleProduct.CustomFieldsMbi.IsVehicleInVehicleStock = QuestionResult.No;
						saleProduct.CustomFieldsMbi.IsVehicleInVehicleStockReason = string.Empty;
					}
					else if (g_purchaseVehicleStockIsVehicleInVehicleStockNo.Value)
					{
						saleProduct.CustomFieldsMbi.IsVehicleInVehicleStock = QuestionResult.Yes;
						saleProduct.CustomFieldsMbi.IsVehicleInVehicleStockReason = string.Empty;
					}
					else if (g_purchaseVehicleStockIsVehicleInVehicleStockDontKnow.Value)
					{
						saleProduct.CustomFieldsMbi.IsVehicleInVehicleStock = QuestionResult.DontKnow;
						// As above, the reason is kept only for DontKnow, and a blank reason adds
						// a warning.
						saleProduct.CustomFieldsMbi.IsVehicleInVehicleStockReason = g_purchaseVehicleStockIsVehicleInVehicleStockReasonText.Value;
						if (string.IsNullOrWhiteSpace(saleProduct.CustomFieldsMbi.IsVehicleInVehicleStockReason))
						{
							_warningMessageText.AppendLine(Strings.WarningMessageTextMBIVehicleInVehicleStockNotAnswered());
						}
					}
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseVehicleStockRideShareReward))
				{
					saleProduct.CustomFieldsMbi.IsVehicleUseHireReward = GetWarningMessageIfNoAnswer(g_purchaseVehicleStockRideShareRewardYes, g_purchaseVehicleStockRideShareRewardNo);
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseVehicleAssistPackageRoadsideAssist))
				{
					saleProduct.CustomFieldsMbi.HasRoadsideAssist = GetWarningMessageIfNoAnswer(g_purchaseVehicleAssistPackageRoadsideAssistYes, g_purchaseVehicleAssistPackageRoadsideAssistNo);
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseVehicleStockAdditionTowingCapacity))
				{
					saleProduct.CustomFieldsMbi.HasAdditionalTowingCapacity = GetWarningMessageIfNoAnswer(g_purchaseVehicleStockAdditionTowingCapacityYes, g_purchaseVehicleStockAdditionTowingCapacityNo);
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseVehicleStockConsumableRequired))
				{
					saleProduct.CustomFieldsMbi.IsConsumableCoverRequired = GetWarningMessageIfNoAnswer(g_purchaseVehicleStockConsumableRequiredYes, g_purchaseVehicleStockConsumableRequiredNo);
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseVehicleStockDiagnosticRequired))
				{
					saleProduct.CustomFieldsMbi.IsDiagnosticRequired = GetWarningMessageIfNoAnswer(g_purchaseVehicleStockDiagnosticRequiredYes, g_purchaseVehicleStockDiagnosticRequiredNo);
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchasePurPrice))
				{
					// The purchase amount and its tax are rewritten only when the held amount
					// differs. An unchanged amount keeps its stored tax.
					if (_purchasePurAmount != saleProduct.PurAmount)
					{
						saleProduct.PurAmount = _purchasePurAmount;
						saleProduct.PurTaxAmount = bfEnvironment.CalculateTax(saleProduct.PurTaxStatusEnum, saleProduct.PurAmount, saleProduct.PurTaxRate, saleProduct.PurTaxAmount);
					}

					// This runs after the price block above and overwrites the tax amount set
					// there. Sale tax is always recalculated from the packet price control when
					// this field is configured, even if the price did not change.
					saleProduct.SaleTaxAmount = bfEnvironment.CalculateTax(saleProduct.SaleTaxStatusEnum, g_udPurchaseInsPacketPrice.Value, saleProduct.SaleTaxRate, saleProduct.SaleTaxAmount);
				}
			}
		}
	}
}
