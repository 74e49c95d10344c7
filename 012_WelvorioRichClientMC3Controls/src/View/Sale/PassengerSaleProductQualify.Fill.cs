/*
 * Copies the values entered on the qualify form back onto a sale product and the records around
 * it: its sale, the sale's vehicle and sale-vehicle entry, the primary customer, and the sale's
 * finance details. Almost every write is gated by `CurrentValidationReqs.HasConfigField`, so only
 * fields configured for the current product are written and the rest keep their stored values. The
 * method first resolves the vehicle and, where needed, a contact person for the customer. It then
 * writes customer, vehicle, finance, payment and insurance answers in a fixed order. Some answers
 * also append warning lines to `messageBuilder`, and an odometer history entry is added when the
 * reading changes.
 */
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
			// Only a `DOSaleProduct` is handled. Any other `DOBase`, or null, makes the cast yield
			// null, so nothing is written and no warnings are produced.
			var saleProduct = doBase as DOSaleProduct;
			if (saleProduct != null)
			{
				// Emptied before any writes so that warnings left from an earlier `Fill` do not
				// mix with the ones this pass appends.
				messageBuilder.Clear();

				// busine faces
				var bfCompany = GetBFCompany(CurrentUserContext);
				// `bfEnvironment` supplies the current date and time, internal lookups and tax
				// calculation further down.
				var bfEnvironment = GetBFEnvironment(CurrentUserContext);
				// `bfVehicle` is used only to create the odometer history record when the reading
				// changes.
				var bfVehicle = GetBFVehicle(CurrentUserContext);

				// The first sale vehicle of type Sale is preferred. If there is none, the sale's
				// primary vehicle is used instead, so the vehicle writes below still have a
				// target.
				var saleVehicle = saleProduct.Sale.SaleVehicles.GetFirstItem<DOSaleVehicle>(sv => sv.SaleVehicleType == SaleVehicleType.Sale);
				var vehicle = saleVehicle != null
					? saleVehicle.Vehicle
					: saleProduct.Sale.PrimarySaleVehicle;

				// On the fallback path, this looks up the sale-vehicle entry that holds the
				// primary vehicle, which the sale-price block needs. If none matches,
				// `saleVehicle` stays null and the sale price is not written.
				if (saleVehicle == null && vehicle != null)
				{
					saleVehicle = saleProduct.Sale.SaleVehicles.GetFirstItem<DOSaleVehicle>(sv => sv.Vehicle == vehicle);
				}

				// `primaryCustomerContact` stays null unless a contact is required. The
				// company-contact fields below write to it.
				var primaryCustomer = saleProduct.Sale.PrimaryCustomer;
				DOContactBase primaryCustomerContact = null;

				// When a contact is required, the customer's first employee relation supplies the
				// contact. If there is no relation, or its second contact is null, a new person
				// contact is created and attached.
				if (CurrentValidationReqs.IsContactRequired(primaryCustomer))
				{
					var employeeRelations = primaryCustomer.GetEmployeeRelations();
					if (employeeRelations.Count > 0)
					{
						// Only the first relation in the list is used, and it is cast to
						// `DOContactRelation` to reach its second contact.
						primaryCustomerContact = ((DOContactRelation)employeeRelations[0]).SecondContact;
					}

					if (primaryCustomerContact == null)
					{
						// The new contact is attached to the customer as an employee right away,
						// so the name and date fields written below land on a contact the customer
						// already holds.
						primaryCustomerContact = bfCompany.CreateContact(ContactType.Person);
						primaryCustomer.AddEmployee(primaryCustomerContact);
					}
				}

				// save the fields
				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseDisclaimerAcknowledged))
				{
					// The acknowledgement checkbox's value overwrites the stored flag only when
					// the disclaimer field is configured.
					saleProduct.IsDislaimerAcknowledged = InsFlagIsCustomerDisclaimerYes.Value;
				}

				// The exclusions answer comes from three options checked in the order No, Yes,
				// IAF, and the first one set wins. If none is set, the vehicle's existing answer
				// is kept.
				if (InsFlagHasExclusionsN.Value)
				{
					vehicle.InsuranceFlagsHasExclusions = QuestionResult.No;
				}
				else if (InsFlagHasExclusionsY.Value)
				{
					vehicle.InsuranceFlagsHasExclusions = QuestionResult.Yes;

					// Exclusion text is stored only for a Yes answer with non-blank text. Blank
					// text, or a No or IAF answer, leaves the previous text on the sale product.
					if (!string.IsNullOrWhiteSpace(FldExclusions.Value))
					{
						saleProduct.Exclusions = FldExclusions.Value;
					}
				}
				else if (InsFlagHasExclusionsIAF.Value)
				{
					vehicle.InsuranceFlagsHasExclusions = QuestionResult.DontKnow;
				}

				// Each field in the company group below is gated both by its config field and by
				// the customer being of class Company. The person group that follows needs class
				// Person, so at most one group applies to a given customer.
				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseCompanyName) && primaryCustomer.ContactClass == ContactClass.Company)
				{
					primaryCustomer.Name = FldCompanyJobTitle.Value;
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseContactSaluation) && primaryCustomer.ContactClass == ContactClass.Company)
				{
					primaryCustomerContact.Salutation = (Salutation)FldEmployeeSalutation.SelectedMember;
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseContactFirstName) && primaryCustomer.ContactClass == ContactClass.Company)
				{
					primaryCustomerContact.FirstName = FldEmployeeFirstName.Value;
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseContactLastName) && primaryCustomer.ContactClass == ContactClass.Company)
				{
					primaryCustomerContact.Name = FldEmployeeLastName.Value;
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseContactDateOfBirth) && primaryCustomer.ContactClass == ContactClass.Company)
				{
					primaryCustomerContact.BirthDate = FldEmployeeBirthDate.Value;

				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseContactJobTitle) && primaryCustomer.ContactClass == ContactClass.Company)
				{
					primaryCustomerContact.JobTitle = FldEmployeeTitle.Value;
				}

				// For a person customer, name, salutation, date of birth and job title go straight
				// onto the primary customer, not onto a separate contact.
				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseIndividualSalutation) && primaryCustomer.ContactClass == ContactClass.Person)
				{
					primaryCustomer.Salutation = (Salutation)FldIndividualSalutation.SelectedMember;
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseIndividualFirstName) && primaryCustomer.ContactClass == ContactClass.Person)
				{
					primaryCustomer.FirstName = FldIndividualFirstName.Value;
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseIndividualLastName) && primaryCustomer.ContactClass == ContactClass.Person)
				{
					primaryCustomer.Name = FldIndividualLastName.Value;
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseIndividualDOB) && primaryCustomer.ContactClass == ContactClass.Person)
				{
					primaryCustomer.BirthDate = FldIndividualBirthDate.Value;
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseIndividualJobTitle) && primaryCustomer.ContactClass == ContactClass.Person)
				{
					primaryCustomer.JobTitle = FldIndividualJobTitle.Value;
				}

				// The city and country are stored both as the selected lookup object and as its
				// Id, which keeps the pair consistent. The Id is read from the object cast out of
				// `SelectedValue`.
				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchasePostalAddress))
				{
					primaryCustomer.EffectivePostalAddress1 = FldClientAddressLine1.Value;
					primaryCustomer.EffectivePostalAddress2 = FldClientAddressLine3.Value;
					primaryCustomer.EffectivePostalSuburb = FldClientAddressLine2.Value;

					primaryCustomer.EffectivePostalCity = (DOLookupExternal)FldClientAddressCity.SelectedValue;
					primaryCustomer.EffectivePostalCityId = primaryCustomer.EffectivePostalCity.Id;
					primaryCustomer.EffectivePostalPostCode = FldClientAddressPostCode.Value;

					primaryCustomer.EffectivePostalCountry = (DOCountry)FldClientAddressCountry.SelectedValue;
					primaryCustomer.EffectivePostalCountryId = primaryCustomer.EffectivePostalCountry.Id;
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchasePhone))
				{
					primaryCustomer.Phone = FldContactNumber.Value;
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseEmail))
				{
					primaryCustomer.PrimaryEmail = FldContactEmail.Value;
				}

				// `InsContractRef` is cleared when the disclosure flag differs from
				// `OriginalSaleProduct`, or when disclosure is off and the comment changed. For
				// example, if the original flag is true and the new one false, the ref is cleared.
				// If both are false and the comment goes from "a" to "b", it is cleared. If both
				// are true and the comment changes, it is kept.
				if (CurrentValidationReqs.HasConfigField(FormFieldType.HasDigitalDisclosure))
				{
					saleProduct.HasDigitalDisclosure = FldCommentsYes.Value;

					saleProduct.Comment = FldComments.Value;

					if (OriginalSaleProduct.HasDigitalDisclosure != saleProduct.HasDigitalDisclosure)
					{
						saleProduct.InsContractRef = string.Empty;
					}
					else if (!saleProduct.HasDigitalDisclosure && saleProduct.Comment != OriginalSaleProduct.Comment)
					{
						saleProduct.InsContractRef = string.Empty;
					}
				}

				// The manufacturer Id is compared before and after the write, and a null selection
				// becomes `Guid.Empty`. Model and variant are copied from the form only when the
				// make actually changed. For example, if the same make is reselected, the stored
				// model and variant are left untouched by this block.
				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseVehicleMake))
				{
					vehicle.VehicleManufacturer = (DOLookupExternal)FldVehicleMake.SelectedValue;

					var manuId = vehicle.ManuId;
					vehicle.ManuId = vehicle.VehicleManufacturer?.Id ?? Guid.Empty;

					if (manuId != vehicle.ManuId)
					{
						vehicle.VehicleModel = (DOLookupExternal)FldVehicleModel.SelectedValue;
						vehicle.ModelId = vehicle.VehicleModel?.Id ?? Guid.Empty;

						vehicle.VehicleVariant = (DOLookupExternal)FldVehicleTrim.SelectedValue;
						vehicle.VariantId = vehicle.VehicleVariant?.Id ?? Guid.Empty;
					}
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseVehicleYear))
				{
					// The year, engine size, cylinder count and odometer controls hold numeric
					// values that are cast to `int` before being stored on the vehicle.
					vehicle.ManuYear = (int)FldVehicleYear.Value;
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseVehicleRego))
				{
					vehicle.RegNo = FldVehicleRegistrationNumber.Value;
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseVehicleVIN))
				{
					vehicle.VIN = FldVehicleVIN.Value;
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseVehicleExtColor))
				{
					// Colour, engine size unit, engine type, fuel, transmission, turbo and drive
					// system are all stored as the Guid of the selected lookup item.
					vehicle.ExtColor1Id = FldVehicleColor.SelectedGuid;
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseVehicleEngineSize))
				{
					vehicle.EngineSize = (int)FldVehicleEngineSize.Value;
					vehicle.EngineSizeUnitId = FldVehicleEngineSizeUnit.SelectedGuid;
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseVehicleEngineType))
				{
					vehicle.EngineType1Id = FldVehicleEngineType.SelectedGuid;
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseVehicleFuelType))
				{
					vehicle.FuelType1Id = FldVehicleFuelType.SelectedGuid;
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseVehicleNoOfCylinders))
				{
					vehicle.CylinderNo = (int)FldVehicleCylinderNo.Value;
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseVehicleTransmission))
				{
					vehicle.TransmissionId = FldVehicleTransmission.SelectedGuid;
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseVehicleTurbo))
				{
					vehicle.TurboId = FldVehicleIsTurboCharged.SelectedGuid;
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseVehicleDriveSystem))
				{
					vehicle.DriveSystemId = FldVehicleDriveType.SelectedGuid;
				}

				// A new odometer history record is made only when the form's reading or unit
				// differs from the vehicle's current ones. For example, if the vehicle shows 50000
				// and the form shows 50000 in the same unit, nothing is added. A form value of
				// 52000 adds an entry dated now and updates the vehicle to match.
				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseVehicleOdometer))
				{
					if (vehicle.OdoReading != (int)FldVehicleOdoReading.Value || vehicle.OdoUnitId != FldVehicleOdoReadingUnit.SelectedGuid)
					{
						var odo = bfVehicle.CreateVehicleOdoHis(vehicle);
						odo.OdoReading = (int)FldVehicleOdoReading.Value;
						odo.OdometerUnit = (DOLookupInternal)FldVehicleOdoReadingUnit.SelectedValue;
						odo.OdoUnitId = odo.OdometerUnit.Id;
						odo.OdoDate = bfEnvironment.GetCurrentDateTime();

						// The new record is appended to the vehicle's odometer list, so earlier
						// readings are kept as history rather than overwritten.
						vehicle.VehicleOdometers.Add(odo);

						// The vehicle's current reading, unit, Id and date are copied from the new
						// record so that both carry the same values and timestamp.
						vehicle.OdoReading = odo.OdoReading;
						vehicle.OdometerUnit = (DOLookupInternal)FldVehicleOdoReadingUnit.SelectedValue;
						vehicle.OdoUnitId = vehicle.OdometerUnit.Id;
						vehicle.OdoDate = odo.OdoDate;
						// The odometer status is set from the internal lookup collection for
						// vehicle odometer status, using the enum member cast to `int` as the key.
						vehicle.OdoStatusId = bfEnvironment.SelectLookupInternal(LookupInternalCollection.VehicleOdometerStatus, (int)VehicleOdometerStatus.Accurrate).Id;
					}
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchasePreviousOwnership))
				{
					vehicle.PrevOwnerTypeId = FldVehiclePreviousOwnerType.SelectedGuid;
					vehicle.PrevCountryId = FldVehiclePreviousOwnerCountry.SelectedGuid;
				}

				// The modification answer follows the same No, Yes, Don't-know order as the
				// exclusions answer. If nothing is selected, the vehicle's existing answer stays.
				if (CurrentValidationReqs.HasConfigField(FormFieldType.PreviousVehicleModified))
				{
					if (FldIsVehicleModifiedN.Value)
					{
						vehicle.InsuranceFlagsHasModifications = QuestionResult.No;
					}
					else if (FldIsVehicleModifiedY.Value)
					{
						vehicle.InsuranceFlagsHasModifications = QuestionResult.Yes;
					}
					else if (FldIsVehicleModifiedNot.Value)
					{
						vehicle.InsuranceFlagsHasModifications = QuestionResult.DontKnow;
					}
				}

				// Six modification questions are each resolved from a No/Y/IAF control triple,
				// checked in that order. A question with no option set keeps its stored answer.
				if (CurrentValidationReqs.HasConfigField(FormFieldType.IsVehicleModifiedBI))
				{
					if (InsFlagHasCertifiedSuspensionNo.Value)
					{
						vehicle.InsuranceFlagsHasCertifiedSuspension = QuestionResult.No;
					}
					else if (InsFlagHasCertifiedSuspensionY.Value)
					{
						vehicle.InsuranceFlagsHasCertifiedSuspension = QuestionResult.Yes;
					}
					else if (InsFlagHasCertifiedSuspensionIAF.Value)
					{
						vehicle.InsuranceFlagsHasCertifiedSuspension = QuestionResult.DontKnow;
					}

					if (InsFlagHasExternalVentedAfterMarketAirFilterPodNo.Value)
					{
						vehicle.InsuranceFlagsHasExternalVentedAfterMarketAirFilterPod = QuestionResult.No;
					}
					else if (InsFlagHasExternalVentedAfterMarketAirFilterPodY.Value)
					{
						vehicle.InsuranceFlagsHasExternalVentedAfterMarketAirFilterPod = QuestionResult.Yes;
					}
					else if (InsFlagHasExternalVentedAfterMarketAirFilterPodIAF.Value)
					{
						vehicle.InsuranceFlagsHasExternalVentedAfterMarketAirFilterPod = QuestionResult.DontKnow;
					}

					if (InsFlagHasIntercoolerUpgradeNo.Value)
					{
						vehicle.InsuranceFlagsHasIntercoolerUpgrade = QuestionResult.No;
					}
					else if (InsFlagHasIntercoolerUpgradeY.Value)
					{
						vehicle.InsuranceFlagsHasIntercoolerUpgrade = QuestionResult.Yes;
					}
					else if (InsFlagHasIntercoolerUpgradeIAF.Value)
					{
						vehicle.InsuranceFlagsHasIntercoolerUpgrade = QuestionResult.DontKnow;
					}

					if (InsFlagHasPerformanceEnhancingComputerOrChipUpgradeNo.Value)
					{
						vehicle.InsuranceFlagsHasPerformanceEnhancingComputerOrChipUpgrade = QuestionResult.No;
					}
					else if (InsFlagHasPerformanceEnhancingComputerOrChipUpgradeY.Value)
					{
						vehicle.InsuranceFlagsHasPerformanceEnhancingComputerOrChipUpgrade = QuestionResult.Yes;
					}
					else if (InsFlagHasPerformanceEnhancingComputerOrChipUpgradeIAF.Value)
					{
						vehicle.InsuranceFlagsHasPerformanceEnhancingComputerOrChipUpgrade = QuestionResult.DontKnow;
					}

					if (InsFlagHasBlowoffValveNo.Value)
					{
						vehicle.InsuranceFlagsHasBlowoffValve = QuestionResult.No;
					}
					else if (InsFlagHasBlowoffValveY.Value)
					{
						vehicle.InsuranceFlagsHasBlowoffValve = QuestionResult.Yes;
					}
					else if (InsFlagHasBlowoffValveIAF.Value)
					{
						vehicle.InsuranceFlagsHasBlowoffValve = QuestionResult.DontKnow;
					}

					if (InsFlagHasExhaustModsSensorsIntactNo.Value)
					{
						vehicle.InsuranceFlagsHasExhaustModsSensorsIntact = QuestionResult.No;
					}
					else if (InsFlagHasExhaustModsSensorsIntactY.Value)
					{
						vehicle.InsuranceFlagsHasExhaustModsSensorsIntact = QuestionResult.Yes;
					}
					else if (InsFlagHasExhaustModsSensorsIntactIAF.Value)
					{
						vehicle.InsuranceFlagsHasExhaustModsSensorsIntact = QuestionResult.DontKnow;
					}
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.IsVehicleModifiedPoA))
				{
					vehicle.ModifiedValue = FldModifiedValue.Value;
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.HowIsVehicleModified))
				{
					vehicle.ModifiedDesc = FldModifiedDesc.Value;
				}

				// The sale price, tax status, rate and tax amount go onto the sale-vehicle entry,
				// and only when one was resolved above.
				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchasePriceOfVehicle) && saleVehicle != null)
				{
					saleVehicle.SalePriceTaxStatusEnum = FldSalePrice.TaxStatusEnum;
					saleVehicle.SalePriceTaxRate = FldSalePrice.TaxRate;
					saleVehicle.SalePriceAmount = FldSalePrice.Value;
					saleVehicle.SalePriceTaxAmount = FldSalePrice.TaxAmount;
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PreviousPolicyCompany))
				{
					// The previous insurer is stored on the sale as the Guid of the selected
					// company.
					saleProduct.Sale.InsCompanyId = FldVehiclePolicyInsurer.SelectedGuid;
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseFinanceCompany))
				{
					// Both the financier contact and its Id are written. The Id is read from the
					// cast `SelectedValue`.
					saleProduct.Sale.SaleFinance.FinCompany = (DOContactBase)FldFinancier.SelectedValue;
					saleProduct.Sale.SaleFinance.FinCompanyId = saleProduct.Sale.SaleFinance.FinCompany.Id;
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseFinanceAmount))
				{
					saleProduct.Sale.SaleFinance.FinAmount = FldPriceOfGoodsFinanced.Value;
				}

				// Either of the two term config fields is enough to write the whole term: its
				// count, period lookup with Id, and rate.
				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseFinancePeriodSize) || CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseFinancePeriod))
				{
					saleProduct.Sale.SaleFinance.FinTermCount = (int)FldFinTerm.Value;
					saleProduct.Sale.SaleFinance.FinTermPeriod = (DOLookupInternal)FldFinTermPeriod.SelectedValue;
					saleProduct.Sale.SaleFinance.FinTermPeriodId = saleProduct.Sale.SaleFinance.FinTermPeriod.Id;
					saleProduct.Sale.SaleFinance.FinTermRate = FldFinTermRate.Value;
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseFinanceFees))
				{
					// The instalment is stored on the sale product, whereas the other finance
					// values go onto the sale's `SaleFinance`.
					saleProduct.FinInstallment = FldFinInstallment.Value;
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseFinanceStartDate))
				{
					saleProduct.Sale.SaleFinance.FinStartDate = FldFIStartDate.Value;
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseFinanceAccRef))
				{
					saleProduct.Sale.SaleFinance.FinContractRef = FldFIContractRef.Value;
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseSecurityType))
				{
					saleProduct.FinSecurityType = (FinanceSecurityType)FldSecurityType.SelectedMember;
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseInsuranceCommenceDate))
				{
					saleProduct.InsStartDate = FldStartDate.Value;
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseInsPrice) || CurrentValidationReqs.HasConfigField(FormFieldType.PurchasePurPrice))
				{
					// Either the insurance-price or the purchase-price config field causes the
					// acquisition price panel's status, rate, amount and tax to be copied to the
					// sale fields.
					saleProduct.SaleTaxStatusEnum = AcquisitionPricePanel.TaxStatusEnum;
					saleProduct.SaleTaxRate = AcquisitionPricePanel.TaxRate;
					saleProduct.SaleAmount = AcquisitionPricePanel.Value;
					saleProduct.SaleTaxAmount = AcquisitionPricePanel.TaxAmount;
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseInsPaymentType))
				{
					saleProduct.InsPaymentType = (ProductPaymentType)FldPaymentType.SelectedMember;
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseGaragingArea))
				{
					saleProduct.MviFields.VehicleGaragingAreaId = FldProductGaragingLocationType.SelectedGuid;
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseParkingType))
				{
					saleProduct.MviFields.VehicleParkingTypeId = FldProductParkingType.SelectedGuid;
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseAnnualDistanceDriven))
				{
					saleProduct.MviFields.VehicleAnnualDistanceDriven = (int)FldProductCurrentMileage.Value;
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseVehicleIntendedUse))
				{
					saleProduct.MviFields.VehicleIntendedUseId = FldProductIntendedUse.SelectedGuid;
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseSelectCoverRequirements))
				{
					// The Ids of the checked cover-requirement controls are stored as an array. If
					// none is checked, the array is empty and earlier selections are replaced.
					var checkedItems = GetPurchaseCoverRequirementsControls().Where(ck => ck.Value);
					saleProduct.MviGeneralQuestionAnswersMemberFlags = checkedItems.Select(ck => ck.Id).ToArray();
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseAdditionalRequirements))
				{
					// Additional requirements are written by
					// `SetEditDetailsAdditionalRequirement`, which receives the same sale product.
					SetEditDetailsAdditionalRequirement(saleProduct);
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchasePaymentMethodSection))
				{
					// The payment method Guid is always written in this section. Frequency, day,
					// date, bank and account-holder details are written only when a non-cash
					// method is selected.
					saleProduct.MviFields.PaymentMethodId = ProductPaymentMethodPanel.SelectedGuid;

					if (IsNonCashPaymentMethodSelected())
					{
						saleProduct.MviFields.PaymentFrequency = (TimePeriod)cmbPaymentFrequency.SelectedMember;
						saleProduct.MviFields.PaymentDay = cmbPaymentDay.SelectedMember;

						// The payment date is parsed with `DateTime.Parse` from the selected
						// item's `Reference` string, which uses the current culture. No selection
						// or a blank reference stores `GeneralConstants.MinimumDate` instead.
						if (!string.IsNullOrWhiteSpace(cmbPaymentDate.SelectedValue?.Reference))
						{
							saleProduct.MviFields.PaymentDate = DateTime.Parse(cmbPaymentDate.SelectedValue.Reference);
						}
						else
						{
							saleProduct.MviFields.PaymentDate = GeneralConstants.MinimumDate;
						}

						if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseBankName))
						{
							saleProduct.MviFields.DirectDebitBankAccName = txtBankDD.Value;
							saleProduct.MviFields.DirectDebitBankAccNo = txtAccNumberDD.Value;
						}

						if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseAccHolderName))
						{
							saleProduct.MviFields.PaymentCustomerFirstName = txtPassengerOtherNameCC.Value;
							saleProduct.MviFields.PaymentCustomerLastName = txtPassengerSurnameCC.Value;
						}

						if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseAccAddress))
						{
							saleProduct.MviFields.PaymentCustomerPostalAddressLine1 = txtAddressLine1.Value;
							saleProduct.MviFields.PaymentCustomerPostalAddressSuburb = txtSuburb.Value;
							saleProduct.MviFields.PaymentCustomerPostalAddressCityId = cmbCity.SelectedGuid;
							saleProduct.MviFields.PaymentCustomerPostalAddressPostCode = txtPostalCode.Value;
						}
					}
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchasePaymentPeriod))
				{
					saleProduct.MviFields.PaymentPeriodId = cmbInsurancePaymentPeriods.SelectedGuid;
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseRequired))
				{
					// The immobiliser confirmation is taken from the form only when
					// `IsImmobilizerRequired` is true. Otherwise the stored confirmation is left
					// as it is.
					var isImmobRequired = saleProduct.MviFields.IsImmobilizerRequired;
					if (isImmobRequired == true)
					{
						saleProduct.MviFields.IsImmobilizerConfirmed = InsFlagMbiUsedAtProductLevelY.Value;
					}
				}

				// The model and trim captions are copied to `CurrentSaleVehicle` on every call
				// with a sale product, whatever the config fields say. A null selection stores a
				// null caption. `CurrentSaleVehicle` is separate from the local `saleVehicle`.
				var altModel = (DOLookupExternal)FldVehicleModel.SelectedValue;
				CurrentSaleVehicle.AltModel = altModel?.Caption;

				var altVariant = (DOLookupExternal)FldVehicleTrim.SelectedValue;
				CurrentSaleVehicle.AltVariant = altVariant?.Caption;

				// Each branch sets the arranged answer and also resets or fills the reason, so a
				// reason is kept only for the don't-know answer. Choosing the yes checkbox adds a
				// warning line.
				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchasePolicyAgeArranged))
				{
					if (InsuranceIsPolicyPreSaleArrangedYesCheckBox.Value)
					{
						messageBuilder.AppendLine(Strings.WarningMessageTextMBIPolicyAgeArrangedAtPointOfSale);

						saleProduct.CustomFieldsMbi.IsPolicySaleTimeArranged = QuestionResult.No;
						saleProduct.CustomFieldsMbi.IsPolicySaleTimeArrangedReason = string.Empty;
					}
					else if (InsuranceIsPolicyPreSaleArrangedNoCheckBox.Value)
					{
						saleProduct.CustomFieldsMbi.IsPolicySaleTimeArranged = QuestionResult.Yes;
						saleProduct.CustomFieldsMbi.IsPolicySaleTimeArrangedReason = string.Empty;
					}
					else if (InsuranceIsPolicyPreSaleArrangedDontKnowCheckBox.Value)
					{
						saleProduct.CustomFieldsMbi.IsPolicySaleTimeArranged = QuestionResult.DontKnow;
						// For the don't-know answer, the reason comes from the combo box. If it is
						// blank, a not-answered warning is appended as well.
						saleProduct.CustomFieldsMbi.IsPolicySaleTimeArrangedReason = InsuranceIsPolicyPreSaleArrangedReasonComboBox.Value;
						if (string.IsNullOrWhiteSpace(saleProduct.CustomFieldsMbi.IsPolicySaleTimeArrangedReason))
						{
							messageBuilder.AppendLine(Strings.WarningMessageTextMBIPolicyAgeArrangedNotAnswered);
						}
					}
				}

				// The vehicle-stock question uses the same three-checkbox pattern: the yes
				// checkbox warns, and don't-know stores the reason and warns when that reason is
				// blank.
				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseVehicleStockIsVehicleInVehicleStock))
				{
					if (InsuranceIsVehicleInVehicleStockYesCheckBox.Value)
					{
						messageBuilder.AppendLine(Strings.WarningMessageTextMBIVehicleIsNotInStock);

						saleProduct.CustomFieldsMbi.IsVehicleInVehicleStock = QuestionResult.No;
						saleProduct.CustomFieldsMbi.IsVehicleInVehicleStockReason = string.Empty;
					}
					else if (InsuranceIsVehicleInVehicleStockNoCheckBox.Value)
					{
						saleProduct.CustomFieldsMbi.IsVehicleInVehicleStock = QuestionResult.Yes;
						saleProduct.CustomFieldsMbi.IsVehicleInVehicleStockReason = string.Empty;
					}
					else if (InsuranceIsVehicleInVehicleStockDontKnowCheckBox.Value)
					{
						saleProduct.CustomFieldsMbi.IsVehicleInVehicleStock = QuestionResult.DontKnow;
						saleProduct.CustomFieldsMbi.IsVehicleInVehicleStockReason = InsuranceIsVehicleInVehicleStockReasonComboBox.Value;
						if (string.IsNullOrWhiteSpace(saleProduct.CustomFieldsMbi.IsVehicleInVehicleStockReason))
						{
							messageBuilder.AppendLine(Strings.WarningMessageTextMBIVehicleInVehicleStockNotAnswered);
						}
					}
				}

				if (CurrentValidationReqs.HasConfigField(FormFieldType.PurchaseVehicleStockRideShareReward))
				{
					// These five yes/no questions pass their pair of controls to
					// `GetWarningMessageIfNoAnswer` and store what it returns on the MBI custom
					// fields.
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
					// The qualifying amount replaces `PurAmount` only when it differs, and the
					// purchase tax is then recalculated from the stored status and rate, with the
					// current tax amount also passed in.
					if (qualifyAmount != saleProduct.PurAmount)
					{
						saleProduct.PurAmount = qualifyAmount;
						saleProduct.PurTaxAmount = bfEnvironment.CalculateTax(saleProduct.PurTaxStatusEnum, saleProduct.PurAmount, saleProduct.PurTaxRate, saleProduct.PurTaxAmount);
					}

					// The sale tax is recalculated from the price panel value with the product's
					// stored status and rate. Because this runs last, it replaces the tax amount
					// copied from the panel earlier in the method when that block ran.
					saleProduct.SaleTaxAmount = bfEnvironment.CalculateTax(saleProduct.SaleTaxStatusEnum, AcquisitionPricePanel.Value, saleProduct.SaleTaxRate, saleProduct.SaleTaxAmount);
				}
			}
		}
	}
}
