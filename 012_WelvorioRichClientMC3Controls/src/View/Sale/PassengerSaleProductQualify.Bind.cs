/*
 * Fills the insurance qualification step of a sale wizard from a DOSaleProduct and decides, panel
 * by panel, what the user sees. Bind resolves the product's validation requirements once. It then
 * works through a long series of checks: for each form field type present it shows a panel and
 * loads its controls from the product, its sale, the primary customer, a linked employee or the
 * sale's vehicle, and for each type absent it hides the panel. Lookup lists come from the
 * environment, company and dealerzone business facades built from the current user context.
 * CurrentSaleProduct, OriginalSaleProduct, CurrentValidationReqs, CurrentSaleVehicle and
 * qualifyAmount are written here for the class's other members, and a completed product ends with
 * its editable panels disabled.
 */
#region Imports

using System;
using System.Linq;
using System.Drawing.Text;
using System.IO.Compression;
using System.Windows.Forms;
using Welvorio.Utilities.Common;
using Welvorio.Utilities.Common.Extensions;
using Welvorio.Utilities.Common.Resources;
using Welvorio.Utilities.BusinessUtilities;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.BusinessRules.DealerzoneService;
using DOBase = GarveRo.Core.DataObjects.DOBase;
using DOLookupExternal = Welvorio.Package.Core.DataObjects.DOLookupExternal;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.Administration;

#endregion

namespace Welvorio.RichClient.MC3Controls.View.Sale
{
	public partial class PassengerSaleProductQualify : AppViewBase
	{
		/// <summary>
		/// Binding runs only when the argument is a DOSaleProduct that differs, by the !=
		/// comparison, from CurrentSaleProduct. Null, any other object, or the product already
		/// bound leaves every control as it is.
		/// </summary>
		public override void Bind(DOBase doBase)
		{
			// IsBinding is raised for the whole pass and lowered in the finally block, so it is
			// reset even when a facade call throws or the completed-product branch returns early.
			IsBinding = true;
			try
			{
				// The as cast yields null for any object that is not a DOSaleProduct, which the
				// next check treats like a null argument.
				var saleProduct = doBase as DOSaleProduct;
				if (saleProduct != null && CurrentSaleProduct != saleProduct)
				{
					CurrentSaleProduct = saleProduct;
					// Keeps a copy of the product as it was on entry beside the live
					// CurrentSaleProduct that the controls are loaded from.
					OriginalSaleProduct = saleProduct.Copy() as DOSaleProduct;

					// The facades are obtained from CurrentUserContext on every bind that passes
					// the check above.
					var bfDealerzone = GetBFDealerzone(CurrentUserContext);
					var bfCompany = GetBFCompany(CurrentUserContext);
					var bfEnvironment = GetBFEnvironment(CurrentUserContext);
					var bfTrade = GetBFTrade(CurrentUserContext);

					// The general configuration is read once here and used later only for the sale
					// price currency.
					var doConfigGeneral = bfEnvironment.SelectConfigGeneral();

					// Requirements for the AddInsuranceProduct action are fetched only when none
					// are cached or their ConfigFields list is empty, so non-empty requirements
					// already on this view survive a bind to another product. When ConfigFields is
					// null the ?. comparison yields false, and the existing requirements are also
					// kept. Every later HasConfigField and IsContactRequired check reads this
					// object.
					if (CurrentValidationReqs == null || CurrentValidationReqs.ConfigFields?.Count == 0)
					{
						CurrentValidationReqs = bfDealerzone.GetValidationRequirements(saleProduct, WorkflowAction.AddInsuranceProduct);
					}

					// Prefers the sale vehicle entry whose type is Sale, and its Vehicle is what
					// the vehicle fields below read.
					CurrentSaleVehicle = saleProduct.Sale.SaleVehicles.GetFirstItem<DOSaleVehicle>(delegate(DOSaleVehicle doSaleVehicle)
					{
						return doSaleVehicle.SaleVehicleType == SaleVehicleType.Sale;
					});

					// Without a Sale-type entry, the vehicle falls back to the sale's
					// PrimarySaleVehicle. The next block then finds the entry whose Vehicle is
					// that same object, so that CurrentSaleVehicle (used for alternate model and
					// variant text and for the sale price) is still set where possible. Example:
					// only non-Sale entries plus a primary vehicle V gives the entry holding V, or
					// null if none holds it.
					var doVehicle = CurrentSaleVehicle != null ? CurrentSaleVehicle.Vehicle : saleProduct.Sale.PrimarySaleVehicle;

					if (CurrentSaleVehicle == null && doVehicle != null)
					{
						CurrentSaleVehicle = saleProduct.Sale.SaleVehicles.GetFirstItem<DOSaleVehicle>(delegate(DOSaleVehicle doSaleVehicle)
						{
							return doSaleVehicle.Vehicle == doVehicle;
						});
					}

					// All customer panels read the sale's primary customer. When that customer is
					// a company, a linked employee supplies the person details.
					var doContactBase = saleProduct.Sale.PrimaryCustomer;
					DOContactBase doEmployee = null;
					// The contact is deep-populated and its employee relations are read only when
					// the requirements say the contact is required. Otherwise doEmployee stays
					// null, and the company salutation, name, birth date and position controls
					// keep whatever value they already held, even though their panels may still be
					// shown.
					if (CurrentValidationReqs.IsContactRequired(doContactBase))
					{
						bfCompany.PopulateContactBaseDeep(doContactBase);

						// fetch the employee before processing the fields
						var doRelCollection = doContactBase.GetEmployeeRelations();

						if (doRelCollection.Count > 0)
						{
							// Only the first relation counts. With several employee relations, the
							// SecondContact at index 0 is used and the others are ignored.
							doEmployee = ((DOContactRelation)doRelCollection[0]).SecondContact;
						}

					}

					string disclaimer = null;
					// The disclaimer text is fetched only when the disclaimer field is configured.
					// A null or blank result hides the panel exactly as an unconfigured field
					// does.
					if (CurrentValidationReqs.HasConfigField(FormFieldType.InsDisclaimerViewing))
					{
						disclaimer = bfDealerzone.GetSaleProductDisclaimer(saleProduct);
					}
					if (!string.IsNullOrWhiteSpace(disclaimer))
					{
						InsuranceDisclaimerPanel.Visible = true;
						InsFlagIsCustomerDisclaimer.Value = disclaimer;

						// A contract reference already on the product ticks the disclaimer's Yes
						// box. Without one the box is not touched here and keeps its current
						// state.
						if (!string.IsNullOrWhiteSpace(saleProduct.InsContractRef))
						{
							InsFlagIsCustomerDisclaimerYes.Value = true;
						}
					}
					else
					{
						InsuranceDisclaimerPanel.Visible = false;
					}

					// Exclusions are fetched whatever the requirements say. The panel shows only
					// for a non-empty list, with its entries joined one per line.
					var exclusions = bfDealerzone.GetSaleProductExclusions(saleProduct);
					if(exclusions != null && exclusions.Count > 0)
					{
						// Exactly one exclusion sets the vehicle's exclusions answer to Yes on the
						// model itself, not only in the form. With two or more, the stored answer
						// is shown as it is. Example: a single exclusion with a stored answer of
						// No displays Yes.
						if (exclusions.Count == 1)
						{
							doVehicle.InsuranceFlagsHasExclusions = QuestionResult.Yes;
						}

						// Each three-way answer is shown as three boxes, one per QuestionResult
						// value. An answer that is none of Yes, No or DontKnow leaves all three
						// unticked.
						InsFlagHasExclusionsY.Value = doVehicle.InsuranceFlagsHasExclusions == QuestionResult.Yes;
						InsFlagHasExclusionsN.Value = doVehicle.InsuranceFlagsHasExclusions == QuestionResult.No;
						InsFlagHasExclusionsIAF.Value = doVehicle.InsuranceFlagsHasExclusions == QuestionResult.DontKnow;
						
						InsuranceExclusionsPanel.Visible = true;
						FldExclusions.Value = string.Join(Environment.NewLine, exclusions);
					}
					else
					{
						InsuranceExclusionsPanel.Visible = false;
					}

					// Customer field types feed two panel sets: the company set when ContactClass
					// is Company, and the individual set when it is Individual. A contact of any
					// other class gets none of these person panels, even when the types are
					// configured. In the company set the job title field receives the contact's
					// Name, and the person details come from doEmployee.
					if (CurrentValidationReqs.HasConfigField(FormFieldType.InsCusJobTitle) && doContactBase.ContactClass == ContactClass.Company)
					{
						CompanyJobTitlePanel.Visible = true;
						FldCompanyJobTitle.Value = doContactBase.Name;
					}
					else
					{
						CompanyJobTitlePanel.Visible = false;
					}

					if (CurrentValidationReqs.HasConfigField(FormFieldType.InsCusSalutation) && doContactBase.ContactClass == ContactClass.Company)
					{
						CompanySalutationPanel.Visible = true;
						// The salutation list is loaded with Guid.Empty, and the choice is set by
						// casting the enum to its member number rather than by id.
						FldEmployeeSalutation.SetItems(bfEnvironment.SelectLookupInternalCollection(LookupInternalCollection.Salutation, Guid.Empty, true));
						if (doEmployee != null)
						{
							FldEmployeeSalutation.SelectedMember = (int)doEmployee.Salutation;
						}
					}
					else
					{
						CompanySalutationPanel.Visible = false;
					}

					if (CurrentValidationReqs.HasConfigField(FormFieldType.InsCusFirstName) && doContactBase.ContactClass == ContactClass.Company)
					{
						FirstNamePanel.Visible = true;
						if (doEmployee != null)
						{
							// fetch the first name from selected employee
							FldEmployeeFirstName.Value = doEmployee.FirstName;
						}
					}
					else
					{
						FirstNamePanel.Visible = false;
					}

					// For a company, the last name comes from the employee's Name, just as the
					// individual branch takes its last name from the contact's Name.
					if (CurrentValidationReqs.HasConfigField(FormFieldType.InsCusLastName) && doContactBase.ContactClass == ContactClass.Company)
					{
						LastNamePanel.Visible = true;
						if (doEmployee != null)
						{
							// fetch the last name from selected employee
							FldEmployeeLastName.Value = doEmployee.Name;
						}
					}
					else
					{
						LastNamePanel.Visible = false;
					}

					if (CurrentValidationReqs.HasConfigField(FormFieldType.InsCusBirthdate) && doContactBase.ContactClass == ContactClass.Company)
					{
						EmployeeBirthDatePanel.Visible = true;
						if (doEmployee != null)
						{
							// fetch the birth date from employee
							FldEmployeeBirthDate.Value = doEmployee.BirthDate;
						}
					}
					else
					{
						EmployeeBirthDatePanel.Visible = false;
					}

					if (CurrentValidationReqs.HasConfigField(FormFieldType.InsCusPosition) && doContactBase.ContactClass == ContactClass.Company)
					{
						EmployeePositionPanel.Visible = true;
						if (doEmployee != null)
						{
							// fetch the position (title) from employee
							FldEmployeeTitle.Value = doEmployee.JobTitle;
						}
					}
					else
					{
						EmployeePositionPanel.Visible = false;
					}

					// From here the same field types are filled straight from an individual
					// contact. The salutation is selected without any employee because the contact
					// itself carries it.
					if (CurrentValidationReqs.HasConfigField(FormFieldType.InsCusSalutation) && doContactBase.ContactClass == ContactClass.Individual)
					{
						IndividualSalutationPanel.Visible = true;
						FldIndividualSalutation.SetItems(bfEnvironment.SelectLookupInternalCollection(LookupInternalCollection.Salutation, Guid.Empty, true));
						FldIndividualSalutation.SelectedMember = (int)doContactBase.Salutation;
					}
					else
					{
						IndividualSalutationPanel.Visible = false;
					}

					if (CurrentValidationReqs.HasConfigField(FormFieldType.InsCusFirstName) && doContactBase.ContactClass == ContactClass.Individual)
					{
						IndividualFirstNamePanel.Visible = true;
						FldIndividualFirstName.Value = doContactBase.FirstName;
					}
					else
					{
						IndividualFirstNamePanel.Visible = false;
					}

					if (CurrentValidationReqs.HasConfigField(FormFieldType.InsCusLastName) && doContactBase.ContactClass == ContactClass.Individual)
					{
						IndividualLastNamePanel.Visible = true;
						FldIndividualLastName.Value = doContactBase.Name;
					}
					else
					{
						IndividualLastNamePanel.Visible = false;
					}

					if (CurrentValidationReqs.HasConfigField(FormFieldType.InsCusBirthdate) && doContactBase.ContactClass == ContactClass.Individual)
					{
						IndividualBirthDatePanel.Visible = true;
						FldIndividualBirthDate.Value = doContactBase.BirthDate;
					}
					else
					{
						IndividualBirthDatePanel.Visible = false;
					}

					if (CurrentValidationReqs.HasConfigField(FormFieldType.InsCusJobTitle) && doContactBase.ContactClass == ContactClass.Individual)
					{
						IndividualJobTitlePanel.Visible = true;
						FldIndividualJobTitle.Value = doContactBase.JobTitle;
					}
					else
					{
						IndividualJobTitlePanel.Visible = false;
					}

					if (CurrentValidationReqs.HasConfigField(FormFieldType.InsCusAddress))
					{
						ClientAddressPanel.Visible = true;
						FldClientAddressLine1.Value = doContactBase.EffectivePostalAddress1;
						FldClientAddressLine3.Value = doContactBase.EffectivePostalAddress2;
						FldClientAddressLine2.Value = doContactBase.EffectivePostalSuburb;
						FldClientAddressCity.SetItems(bfEnvironment.SelectLookupExternalCollection(doVehicle.VehicleClass, LookupExternalCollection.City, doContactBase.EffectivePostalCityId, true));
						FldClientAddressCity.SelectedGuid = doContactBase.EffectivePostalCityId;
						FldClientAddressPostCode.Value = doContactBase.EffectivePostalPostCode;
						FldClientAddressCountry.SetItems(bfEnvironment.SelectCountries(doContactBase.EffectivePostalCountryId, true));
						FldClientAddressCountry.SelectedGuid = doContactBase.EffectivePostalCountryId;
					}
					else
					{
						ClientAddressPanel.Visible = false;
					}

					// The number shown falls back in order. A company uses Phone, then DirectDial.
					// An individual uses Phone, then Mobile, then DirectDial. Any other class uses
					// Phone only. Blank means null, empty or whitespace. Example: an individual
					// with a blank Phone and a non-blank Mobile shows the Mobile, whatever
					// DirectDial holds.
					if (CurrentValidationReqs.HasConfigField(FormFieldType.InsCusContactNo))
					{
						ContactNumberPanel.Visible = true;
						var phoneNumber = doContactBase.Phone;
						if (doContactBase.ContactClass == ContactClass.Company)
						{
							if (string.IsNullOrWhiteSpace(phoneNumber))
							{
								phoneNumber = doContactBase.DirectDial;
							}
						}
						else if (doContactBase.ContactClass == ContactClass.Individual)
						{
							if (string.IsNullOrWhiteSpace(phoneNumber))
							{
								phoneNumber = doContactBase.Mobile;
							}

							if (string.IsNullOrWhiteSpace(phoneNumber))
							{
								phoneNumber = doContactBase.DirectDial;
							}
						}

						FldContactNumber.Value = phoneNumber;
					}
					else
					{
						ContactNumberPanel.Visible = false;
					}

					if (CurrentValidationReqs.HasConfigField(FormFieldType.InsCusEmail))
					{
						ContactEmailPanel.Visible = true;
						FldContactEmail.Value = doContactBase.PrimaryEmail;
					}
					else
					{
						ContactEmailPanel.Visible = false;
					}

					// Comments appear only on the first wizard step that asks for them. The panel
					// stays hidden when this step lacks InsComments, or when any earlier step,
					// walking from index CurrentStepId-1 down to 0, has it. Each earlier step must
					// be a WizardStepSaleProductEdit for the cast to succeed. Example:
					// CurrentStepId 2 with step 0 asking for comments hides the panel here.
					var showCommentsPanel = true;
					if (CurrentValidationReqs.HasConfigField(FormFieldType.InsComments))
					{
						if (ParentWizContext.CurrentStepId > 0)
						{
							for (var wizIndex = ParentWizContext.CurrentStepId - 1; wizIndex >= 0; wizIndex--)
							{
								if (((WizardStepSaleProductEdit)ParentWizContext.GetExistingStep(wizIndex)).GetStepCurrentValidationReqs().HasConfigField(FormFieldType.InsComments))
								{
									showCommentsPanel = false;
								}
							}
						}
					}
					else
					{
						showCommentsPanel = false;
					}

					if (showCommentsPanel)
					{
						CommentsPanel.Visible = true;
						// A blank comment ticks No and disables the text box. A non-blank one
						// ticks Yes, enables the box and shows the text. Only one box of the pair
						// is set, so the other keeps its previous value.
						if (string.IsNullOrWhiteSpace(saleProduct.Comment))
						{
							FldCommentsNo.Value = true;
							FldComments.Enabled = false;
						}
						else
						{
							FldCommentsYes.Value = true;
							FldComments.Enabled = true;
							FldComments.Value = saleProduct.Comment;
						}
					}
					else
					{
						CommentsPanel.Visible = false;
					}

					// Make, model and variant are chained. The make list is loaded for the vehicle
					// class, ReloadVariantModelMakeCombos fills the models before one is selected,
					// and ReloadVariantCombo fills the variants before one is selected, so each
					// list is loaded before its selection is made.
					if (CurrentValidationReqs.HasConfigField(FormFieldType.InsVehModMade))
					{
						AttributesPanel.Visible = true;
						FldVehicleMake.SetItems(bfEnvironment.SelectLookupExternalCollection(doVehicle.VehicleClass, LookupExternalCollection.VehicleManufacturer, doVehicle.ManuId, true));
						FldVehicleMake.SelectedGuid = doVehicle.ManuId;
						ReloadVariantModelMakeCombos(doVehicle.ModelId);
						// Alternate model text on the sale vehicle takes precedence over the model
						// id: the item is found by that text with GetItem and set as the selected
						// value. With no CurrentSaleVehicle the ?. yields null, and the model id
						// is used.
						if (string.IsNullOrWhiteSpace(CurrentSaleVehicle?.AltModel))
						{
							FldVehicleModel.SelectedGuid = doVehicle.ModelId;
						}
						else
						{
							var tempLook = FldVehicleModel.GetItem(CurrentSaleVehicle?.AltModel);
							FldVehicleModel.SelectedValue = tempLook;
						}
						ReloadVariantCombo(doVehicle.VariantId);			
						if (string.IsNullOrWhiteSpace(CurrentSaleVehicle?.AltVariant))
						{
							// The vehicle's variant is only selected if it is a branch of the
							// selected model, so a variant from another model (or with no model) is
							// left unselected.
							var doLookupExternal = FldVehicleModel.SelectedValue as DOLookupExternal;
							var doBranch = doLookupExternal?.Branches.GetFirstItem<DOLookupExternal>(delegate(DOLookupExternal doBranchLookup)
							{
								return doVehicle.VariantId == doBranchLookup.Id;
							});

							if (doBranch != null)
							{
								FldVehicleTrim.SelectedGuid = doVehicle.VariantId;
							}
						}
						else
						{
							// As with the model, alternate variant text on the sale vehicle wins
							// over the vehicle's variant id.
							var itemPair = FldVehicleTrim.GetItem(CurrentSaleVehicle?.AltVariant);
							FldVehicleTrim.SelectedValue = itemPair;
						}
					}
					else
					{
						AttributesPanel.Visible = false;
					}

					if (CurrentValidationReqs.HasConfigField(FormFieldType.InsVehManufactureYear))
					{
						AttributesYearPanel.Visible = true;
						FldVehicleYear.Value = doVehicle.ManuYear;
					}
					else
					{
						AttributesYearPanel.Visible = false;
					}

					if (CurrentValidationReqs.HasConfigField(FormFieldType.InsVehRegNo))
					{
						AttributesRegistrationPanel.Visible = true;
						FldVehicleRegistrationNumber.Value = doVehicle.RegNo;
					}
					else
					{
						AttributesRegistrationPanel.Visible = false;
					}

					if (CurrentValidationReqs.HasConfigField(FormFieldType.InsVehVin))
					{
						AttributesVinPanel.Visible = true;
						FldVehicleVIN.Value = doVehicle.VIN;
					}
					else
					{
						AttributesVinPanel.Visible = false;
					}

					// Colour, engine type, transmission, turbo and drive type follow one pattern.
					// The external lookup for the vehicle's class is loaded with the stored id
					// passed in, and that id is then selected.
					if (CurrentValidationReqs.HasConfigField(FormFieldType.InsVehColor))
					{
						AttributesColorPanel.Visible = true;
						FldVehicleColor.SetItems(bfEnvironment.SelectLookupExternalCollection(doVehicle.VehicleClass, LookupExternalCollection.VehicleColorExterior, doVehicle.ExtColor1Id, true));
						FldVehicleColor.SelectedGuid = doVehicle.ExtColor1Id;
					}
					else
					{
						AttributesColorPanel.Visible = false;
					}

					if (CurrentValidationReqs.HasConfigField(FormFieldType.InsVehEngineSize))
					{
						// Engine size and odometer each pair a numeric value with a unit list from
						// the internal lookups, which receive false where most calls here pass
						// true.
						AttributesEngineSizePanel.Visible = true;
						FldVehicleEngineSize.Value = doVehicle.EngineSize;
						FldVehicleEngineSizeUnit.SetItems(bfEnvironment.SelectLookupInternalCollection(LookupInternalCollection.VehicleEngineSizeUnit, doVehicle.EngineSizeUnitId, false));
						FldVehicleEngineSizeUnit.SelectedGuid = doVehicle.EngineSizeUnitId;
					}
					else
					{
						AttributesEngineSizePanel.Visible = false;
					}

					if (CurrentValidationReqs.HasConfigField(FormFieldType.InsVehEngineType1))
					{
						AttributesEngineTypePanel.Visible = true;
						FldVehicleEngineType.SetItems(bfEnvironment.SelectLookupExternalCollection(doVehicle.VehicleClass, LookupExternalCollection.VehicleEngineType, doVehicle.EngineType1Id, true));
						FldVehicleEngineType.SelectedGuid = doVehicle.EngineType1Id;
					}
					else
					{
						AttributesEngineTypePanel.Visible = false;
					}

					// Only active fuel types are offered. The vehicle's fuel type is selected only
					// when it is among them, so a stored type that is not active in the list
					// leaves the field unselected.
					if (CurrentValidationReqs.HasConfigField(FormFieldType.InsVehFuelType1))
					{
						AttributesFuelTypePanel.Visible = true;
						var itemCollection = bfEnvironment.SelectLookupExternalCollection(doVehicle.VehicleClass, LookupExternalCollection.VehicleFuelType, doVehicle.FuelType1Id, true).GetItems<DOLookupExternal>(delegate(DOLookupExternal doLookExt)
						{
							return doLookExt.Active == true;
						});
						FldVehicleFuelType.SetItems(itemCollection);

						if (FldVehicleFuelType.Contains(doVehicle.FuelType1Id))
						{
							FldVehicleFuelType.SelectedGuid = doVehicle.FuelType1Id;
						}
					}
					else
					{
						AttributesFuelTypePanel.Visible = false;
					}

					if (CurrentValidationReqs.HasConfigField(FormFieldType.InsVehCylinderNo))
					{
						AttributesCylinderNoPanel.Visible = true;
						FldVehicleCylinderNo.Value = doVehicle.CylinderNo;
					}
					else
					{
						AttributesCylinderNoPanel.Visible = false;
					}

					if (CurrentValidationReqs.HasConfigField(FormFieldType.InsVehTransmission))
					{
						AttributesTransmissionPanel.Visible = true;
						FldVehicleTransmission.SetItems(bfEnvironment.SelectLookupExternalCollection(doVehicle.VehicleClass, LookupExternalCollection.VehicleTransmission, doVehicle.TransmissionId, true));
						FldVehicleTransmission.SelectedGuid = doVehicle.TransmissionId;
					}
					else
					{
						AttributesTransmissionPanel.Visible = false;
					}

					if (CurrentValidationReqs.HasConfigField(FormFieldType.InsVehTurbo))
					{
						AttributesIsTurboChargedPanel.Visible = true;
						FldVehicleIsTurboCharged.SetItems(bfEnvironment.SelectLookupExternalCollection(doVehicle.VehicleClass, LookupExternalCollection.VehicleTurbo, doVehicle.TurboId, true));
						FldVehicleIsTurboCharged.SelectedGuid = doVehicle.TurboId;
					}
					else
					{
						AttributesIsTurboChargedPanel.Visible = false;
					}

					if (CurrentValidationReqs.HasConfigField(FormFieldType.InsDriveType))
					{
						AttributesDriveTypePanel.Visible = true;
						FldVehicleDriveType.SetItems(bfEnvironment.SelectLookupExternalCollection(doVehicle.VehicleClass, LookupExternalCollection.VehicleDriveSystem, doVehicle.DriveSystemId, true));
						FldVehicleDriveType.SelectedGuid = doVehicle.DriveSystemId;
					}
					else
					{
						AttributesDriveTypePanel.Visible = false;
					}

					if (CurrentValidationReqs.HasConfigField(FormFieldType.InsVehOdoReading))
					{
						AttributesOdometerPanel.Visible = true;
						FldVehicleOdoReading.Value = doVehicle.OdoReading;
						FldVehicleOdoReadingUnit.SetItems(bfEnvironment.SelectLookupInternalCollection(LookupInternalCollection.VehicleOdometerUnit, doVehicle.OdoUnitId, false));
						FldVehicleOdoReadingUnit.SelectedGuid = doVehicle.OdoUnitId;
					}
					else
					{
						AttributesOdometerPanel.Visible = false;
					}

					// Previous owner type comes from the internal lookups and previous country
					// from the country list, each loaded with its stored id and then selected.
					if (CurrentValidationReqs.HasConfigField(FormFieldType.InsVehPrevOwnerType))
					{
						AttributesPreviousOwnerPanel.Visible = true;
						FldVehiclePreviousOwnerType.SetItems(bfEnvironment.SelectLookupInternalCollection(LookupInternalCollection.VehiclePrevOwnerType, doVehicle.PrevOwnerTypeId, true));
						FldVehiclePreviousOwnerType.SelectedGuid = doVehicle.PrevOwnerTypeId;
						FldVehiclePreviousOwnerCountry.SetItems(bfEnvironment.SelectCountries(doVehicle.PrevCountryId, true));
						FldVehiclePreviousOwnerCountry.SelectedGuid = doVehicle.PrevCountryId;
					}
					else
					{
						AttributesPreviousOwnerPanel.Visible = false;
					}
					
					if (CurrentValidationReqs.HasConfigField(FormFieldType.InsVehModIsVehicleModified))
					{
						// The modified question uses the same three-box pattern as the exclusions
						// answer, reading InsuranceFlagsHasModifications.
						FldIsVehicleModifiedPanel.Visible = true;
						FldIsVehicleModifiedY.Value = doVehicle.InsuranceFlagsHasModifications == QuestionResult.Yes;
						FldIsVehicleModifiedN.Value = doVehicle.InsuranceFlagsHasModifications == QuestionResult.No;
						FldIsVehicleModifiedNot.Value = doVehicle.InsuranceFlagsHasModifications == QuestionResult.DontKnow;
					}
					else
					{
						FldIsVehicleModifiedPanel.Visible = false;
					}

					// One field type controls all six aftermarket modification questions. Each is
					// shown as a Yes, DontKnow and No box from the vehicle's matching flag.
					if (CurrentValidationReqs.HasConfigField(FormFieldType.InsVehModEngineSuspensionIntegrity))
					{
						InsuranceModificationPanel.Visible = true;
						InsFlagHasCertifiedSuspensionY.Value = doVehicle.InsuranceFlagsHasCertifiedSuspension == QuestionResult.Yes;
						InsFlagHasCertifiedSuspensionIAF.Value = doVehicle.InsuranceFlagsHasCertifiedSuspension == QuestionResult.DontKnow;
						InsFlagHasCertifiedSuspensionNo.Value = doVehicle.InsuranceFlagsHasCertifiedSuspension == QuestionResult.No;

						InsFlagHasExternalVentedAfterMarketAirFilterPodY.Value = doVehicle.InsuranceFlagsHasExternalVentedAfterMarketAirFilterPod == QuestionResult.Yes;
						InsFlagHasExternalVentedAfterMarketAirFilterPodIAF.Value = doVehicle.InsuranceFlagsHasExternalVentedAfterMarketAirFilterPod == QuestionResult.DontKnow;
						InsFlagHasExternalVentedAfterMarketAirFilterPodNo.Value = doVehicle.InsuranceFlagsHasExternalVentedAfterMarketAirFilterPod == QuestionResult.No;

						InsFlagHasIntercoolerUpgradeY.Value = doVehicle.InsuranceFlagsHasIntercoolerUpgrade == QuestionResult.Yes;
						InsFlagHasIntercoolerUpgradeIAF.Value = doVehicle.InsuranceFlagsHasIntercoolerUpgrade == QuestionResult.DontKnow;
						InsFlagHasIntercoolerUpgradeNo.Value = doVehicle.InsuranceFlagsHasIntercoolerUpgrade == QuestionResult.No;

						InsFlagHasPerformanceEnhancingComputerOrChipUpgradeY.Value = doVehicle.InsuranceFlagsHasPerformanceEnhancingComputerOrChipUpgrade == QuestionResult.Yes;
						InsFlagHasPerformanceEnhancingComputerOrChipUpgradeIAF.Value = doVehicle.InsuranceFlagsHasPerformanceEnhancingComputerOrChipUpgrade == QuestionResult.DontKnow;
						InsFlagHasPerformanceEnhancingComputerOrChipUpgradeNo.Value = doVehicle.InsuranceFlagsHasPerformanceEnhancingComputerOrChipUpgrade == QuestionResult.No;

						InsFlagHasBlowoffValveY.Value = doVehicle.InsuranceFlagsHasBlowoffValve == QuestionResult.Yes;
						InsFlagHasBlowoffValveIAF.Value = doVehicle.InsuranceFlagsHasBlowoffValve == QuestionResult.DontKnow;
						InsFlagHasBlowoffValveNo.Value = doVehicle.InsuranceFlagsHasBlowoffValve == QuestionResult.No;

						InsFlagHasExhaustModsSensorsIntactY.Value = doVehicle.InsuranceFlagsHasExhaustModsSensorsIntact == QuestionResult.Yes;
						InsFlagHasExhaustModsSensorsIntactIAF.Value = doVehicle.InsuranceFlagsHasExhaustModsSensorsIntact == QuestionResult.DontKnow;
						InsFlagHasExhaustModsSensorsIntactNo.Value = doVehicle.InsuranceFlagsHasExhaustModsSensorsIntact == QuestionResult.No;
					}
					else
					{
						InsuranceModificationPanel.Visible = false;
					}

					if (CurrentValidationReqs.HasConfigField(FormFieldType.InsVehModValue))
					{
						FldModifiedValuePanel.Visible = true;
						FldModifiedValue.Value = doVehicle.ModifiedValue;
					}
					else
					{
						FldModifiedValuePanel.Visible = false;
					}

					if (CurrentValidationReqs.HasConfigField(FormFieldType.InsVehModDesc))
					{
						FldModifiedDescPanel.Visible = true;
						FldModifiedDesc.Value = doVehicle.ModifiedDesc;
						// The description caption becomes "Modifications" only when the
						// is-modified question is also configured and the product is not
						// MicController. Otherwise the caption is left as it was.
						if (CurrentValidationReqs.HasConfigField(FormFieldType.InsVehModIsVehicleModified) && !(CurrentSaleProduct.Product.ProductRefEnum == ProductRefEnum.MicController) )
						{
							FldModifiedDesc.Caption = "Modifications";
						}
					}
					else
					{
						FldModifiedDescPanel.Visible = false;
					}

					// The sale price control is initialized with the user context before its
					// values are set, and is priced in the base currency from the general
					// configuration. Tax status, rate, amount and tax are copied only when a
					// CurrentSaleVehicle was found; otherwise they are not set here.
					if (CurrentValidationReqs.HasConfigField(FormFieldType.InsSalPrice))
					{
						AVehiclePolicyPricePanel.Visible = true;
						FldSalePrice.Initialize(CurrentUserContext);
						FldSalePrice.CurrencyId = doConfigGeneral.BaseCurrencyId;
						if (CurrentSaleVehicle != null)
						{
							FldSalePrice.TaxStatusEnum = CurrentSaleVehicle.SalePriceTaxStatusEnum;
							FldSalePrice.TaxRate = CurrentSaleVehicle.SalePriceTaxRate;
							FldSalePrice.Value = CurrentSaleVehicle.SalePriceAmount;
							FldSalePrice.TaxAmount = CurrentSaleVehicle.SalePriceTaxAmount;
						}
					}
					else
					{
						AVehiclePolicyPricePanel.Visible = false;
					}

					// Garaging area, parking type and intended use lists come from the dealerzone
					// facade for the product's reference, sale, product and vehicle, with the
					// add-new entry turned off. Each selects the id stored in the product's
					// MviFields.
					if (CurrentValidationReqs.HasConfigField(FormFieldType.InsProdGarageAreaType))
					{
						ProductGaragingLocationTypePanel.Visible = true;
						FldProductGaragingLocationType.IncludeAddNew = false;
						FldProductGaragingLocationType.SetItems(bfDealerzone.GetInsuranceProductGaragingAreas(saleProduct.Product.ProductRefEnum, saleProduct.Sale, saleProduct.Product, saleProduct, doVehicle));
						FldProductGaragingLocationType.SelectedGuid = saleProduct.MviFields.VehicleGaragingAreaId;
					}
					else
					{
						ProductGaragingLocationTypePanel.Visible = false;
					}

					if (CurrentValidationReqs.HasConfigField(FormFieldType.InsProdParkingType))
					{
						ProductParkingTypePanel.Visible = true;
						FldProductParkingType.IncludeAddNew = false;
						FldProductParkingType.SetItems(bfDealerzone.GetInsuranceProductParkingTypes(saleProduct.Product.ProductRefEnum, saleProduct.Sale, saleProduct.Product, saleProduct, doVehicle));
						FldProductParkingType.SelectedGuid = saleProduct.MviFields.VehicleParkingTypeId;
					}
					else
					{
						ProductParkingTypePanel.Visible = false;
					}

					if (CurrentValidationReqs.HasConfigField(FormFieldType.InsProdVehicleCurrentMileage))
					{
						ProductCurrentMileagePanel.Visible = true;
						FldProductCurrentMileage.Value = (decimal)saleProduct.MviFields.VehicleAnnualDistanceDriven;
					}
					else
					{
						ProductCurrentMileagePanel.Visible = false;
					}

					if (CurrentValidationReqs.HasConfigField(FormFieldType.InsProdVehicleIntendedUse))
					{
						ProductIntendedUsePanel.Visible = true;
						FldProductIntendedUse.IncludeAddNew = false;
						FldProductIntendedUse.SetItems(bfDealerzone.GetInsuranceProductVehicleIntendedUseTypes(saleProduct.Product.ProductRefEnum, saleProduct.Sale, saleProduct.Product, saleProduct, doVehicle));
						FldProductIntendedUse.SelectedGuid = saleProduct.MviFields.VehicleIntendedUseId;
					}
					else
					{
						ProductIntendedUsePanel.Visible = false;
					}

					// Insurer and financier lists are supplier lists filtered by sales status,
					// with the sale's current company id passed in and then selected.
					if (CurrentValidationReqs.HasConfigField(FormFieldType.InsCompany))
					{
						AVehiclePolicyInsurerPanel.Visible = true;
						FldVehiclePolicyInsurer.SetItems(bfCompany.SelectSuppliers(SalesStatus.Insurance, saleProduct.Sale.InsCompanyId, true));
						FldVehiclePolicyInsurer.SelectedGuid = saleProduct.Sale.InsCompanyId;
					}
					else
					{
						AVehiclePolicyInsurerPanel.Visible = false;
					}

					if (CurrentValidationReqs.HasConfigField(FormFieldType.FInCompany))
					{
						FIRelatedFinancierPanel.Visible = true;
						FldFinancier.SetItems(bfCompany.SelectSuppliers(SalesStatus.Finance, saleProduct.Sale.SaleFinance.FinCompanyId, true));
						FldFinancier.SelectedGuid = saleProduct.Sale.SaleFinance.FinCompanyId;
					}
					else
					{
						FIRelatedFinancierPanel.Visible = false;
					}

					// Price of goods financed, term, start date and contract reference all read
					// the sale's SaleFinance, so that object must be present whenever these types
					// are configured.
					if (CurrentValidationReqs.HasConfigField(FormFieldType.InsScheduleValue))
					{
						FinancePriceOfGoodsFinancedPanel.Visible = true;
						FldPriceOfGoodsFinanced.Value = saleProduct.Sale.SaleFinance.FinAmount;
					}
					else
					{
						FinancePriceOfGoodsFinancedPanel.Visible = false;
					}

					// Either term field type shows the term panel. The term falls back to the
					// product's PeriodCount when the finance term count is 0 and PeriodCount is
					// not. Example: FinTermCount 0 and PeriodCount 36 shows 36, while FinTermCount
					// 24 shows 24 whatever PeriodCount holds.
					if (CurrentValidationReqs.HasConfigField(FormFieldType.InsScheduleTerm) || CurrentValidationReqs.HasConfigField(FormFieldType.InsScheduleTermPer))
					{
						FinTermPanel.Visible = true;
						FldFinTerm.Value = saleProduct.Sale.SaleFinance.FinTermCount;
						if (saleProduct.Sale.SaleFinance.FinTermCount == 0 && saleProduct.PeriodCount != 0)
						{
							FldFinTerm.Value = saleProduct.PeriodCount;
						}
						FldFinTermPeriod.SetItems(bfEnvironment.SelectLookupInternalCollection(LookupInternalCollection.TimePeriod, saleProduct.Sale.SaleFinance.FinTermPeriodId, false));
						FldFinTermPeriod.SelectedGuid = saleProduct.Sale.SaleFinance.FinTermPeriodId;
						FldFinTermRate.Value = saleProduct.Sale.SaleFinance.FinTermRate;
					}
					else
					{
						FinTermPanel.Visible = false;
					}

					if (CurrentValidationReqs.HasConfigField(FormFieldType.InsScheduleInst))
					{
						FinancePaymentScheduleRefreshPanel.Visible = true;
						FldFinancePaymentSchedule.SetImage(Welvorio.Utilities.Common.Resources.ClientImages.IconUpdate);
						// CalculateTradeSummary runs before FinInstallment is read, so the
						// installment field shows the product's value as it stands after that
						// call.
						CalculateTradeSummary(saleProduct);
						FldFinInstallment.Value = saleProduct.FinInstallment;
					}
					else
					{
						FinancePaymentScheduleRefreshPanel.Visible = false;
					}

					if (CurrentValidationReqs.HasConfigField(FormFieldType.InsScheduleStartDate))
					{
						FIStartDatePanel.Visible = true;
						FldFIStartDate.Value = saleProduct.Sale.SaleFinance.FinStartDate;
					}
					else
					{
						FIStartDatePanel.Visible = false;
					}

					if (CurrentValidationReqs.HasConfigField(FormFieldType.InsScheduleContractRefNo))
					{
						FIContractRefPanel.Visible = true;
						FldFIContractRef.Value = saleProduct.Sale.SaleFinance.FinContractRef;
					}
					else
					{
						FIContractRefPanel.Visible = false;
					}

					// Security type, like salutation, is loaded with Guid.Empty and selected by
					// the enum's member number.
					if (CurrentValidationReqs.HasConfigField(FormFieldType.InsSecurityType))
					{
						SecurityTypePanel.Visible = true;
						FldSecurityType.SetItems(bfEnvironment.SelectLookupInternalCollection(LookupInternalCollection.FinanceSecurityType, Guid.Empty, true));
						FldSecurityType.SelectedMember = (int)saleProduct.FinSecurityType;
					}
					else
					{
						SecurityTypePanel.Visible = false;
					}

					if (CurrentValidationReqs.HasConfigField(FormFieldType.InsCoverStart))
					{
						StartDatePanel.Visible = true;
						FldStartDate.Value = saleProduct.InsStartDate;
					}
					else
					{
						StartDatePanel.Visible = false;
					}

					// Either type sets qualifyAmount from PurAmount and loads the acquisition
					// price control from the product's sale currency, tax status, rate, amount and
					// tax, after initializing it. The purchase date panel shows only for the
					// date-acquired type. When neither type is configured, qualifyAmount is not
					// assigned and keeps its earlier value.
					if (CurrentValidationReqs.HasConfigField(FormFieldType.InsDateAcquired) || CurrentValidationReqs.HasConfigField(FormFieldType.InsVehPurchasePrice))
					{
						qualifyAmount = saleProduct.PurAmount;

						AcquisitionPricePanel.Initialize(CurrentUserContext);
						AcquisitionPricePanel.CurrencyId = saleProduct.SaleCurrencyId;
						AcquisitionPricePanel.TaxStatusEnum = saleProduct.SaleTaxStatusEnum;
						AcquisitionPricePanel.TaxRate = saleProduct.SaleTaxRate;
						AcquisitionPricePanel.Value = saleProduct.SaleAmount;
						AcquisitionPricePanel.TaxAmount = saleProduct.SaleTaxAmount;
						PurchaseDatePanel.Visible = CurrentValidationReqs.HasConfigField(FormFieldType.InsDateAcquired);
					}
					else
					{
						PurchaseDatePanel.Visible = false;
					}

					if (CurrentValidationReqs.HasConfigField(FormFieldType.InsPaymentType))
					{
						PaymentTypePanel.Visible = true;
						FldPaymentType.SetItems(bfEnvironment.SelectLookupInternalCollection(LookupInternalCollection.ProductPaymentType, Guid.Empty, true));
						// When installments are required and no payment type has been chosen, the
						// list defaults to Financed (member 100) instead of Undefined.
						if (CurrentValidationReqs.HasConfigField(FormFieldType.InsScheduleInst) && saleProduct.InsPaymentType == ProductPaymentType.None)
						{
							FldPaymentType.SelectedMember = (int)ProductPaymentType.Financed;
						}
						else
						{
							FldPaymentType.SelectedMember = (int)saleProduct.InsPaymentType;
						}
					}
					else
					{
						PaymentTypePanel.Visible = false;
					}

					// The combo boxes are shared across questions. All are hidden first; then, for
					// each question, the box at the same index gets the question as its caption,
					// the shared answer list and a cleared selection. The box list must hold at
					// least as many entries as there are questions, because indexing past its end
					// throws.
					if (CurrentValidationReqs.HasConfigField(FormFieldType.InsGenQueAns))
					{
						var doGeneralQs = bfDealerzone.GetInsuranceProductGeneralQuestions(saleProduct.Product.ProductRefEnum, saleProduct.Sale, saleProduct.Product, saleProduct, doVehicle);
						var doGeneralAs = bfDealerzone.GetInsuranceProductGeneralAnswers(saleProduct.Product.ProductRefEnum, saleProduct.Sale, saleProduct.Product, saleProduct, doVehicle);

						GeneralQuestionsPanel.Visible = doGeneralQs.Count > 0;
						var appComboBoxes = GetGeneralQuestionAppComboBoxes();
						appComboBoxes.ForEach(delegate(AppComboBoxMulti appComboBoxMulti) { appComboBoxMulti.Visible = false; });
						for (int i = 0; i < doGeneralQs.Count; i++)
						{
							var doquestion = doGeneralQs[i];
							var appComboBoxMulti = appComboBoxes[i];
							appComboBoxMulti.IncludeAddNew = false;
							appComboBoxMulti.Caption = doquestion.Name;
							appComboBoxMulti.SetItems(doGeneralAs);
							appComboBoxMulti.Visible = true;
							appComboBoxMulti.SelectedIndexes = new int[] { -1 };
							// Stored answers are an array with one flags value per question. The
							// entry at the question's index is split into its set flags, zero is
							// dropped, and those members are selected. Example: an entry combining
							// members 2 and 8 selects 2 and 8. A non-empty array needs an entry
							// for every question.
							if (saleProduct.MviGeneralQuestionAnswersMemberFlags != null && saleProduct.MviGeneralQuestionAnswersMemberFlags.Length > 0)
							{
								appComboBoxMulti.SelectedMembers = ((ProductOrderMviMciAnswers)saleProduct.MviGeneralQuestionAnswersMemberFlags[i]).GetFlags<ProductOrderMviMciAnswers>().Cast<int>().Where(delegate(int arg) { return arg != 0; }).ToArray();
							}
						}
					}
					else
					{
						GeneralQuestionsPanel.Visible = false;
					}

					// Payment frequency is shown but disabled. The payment method id is selected
					// before IsProductPaymentMethodSetAsCash is called. The acquisition price
					// control is disabled when that call returns true and enabled otherwise.
					if (CurrentValidationReqs.HasConfigField(FormFieldType.InsPayMethod))
					{
						ProductPaymentMethodAttributesPanel.Visible = true;
						PaymentFrequencyPanel.Visible = true;
						ProductPaymentMethodPanel.IncludeAddNew = false;
						ProductPaymentMethodPanel.SetItems(bfDealerzone.GetInsuranceProductPaymentMethods(saleProduct.Product.ProductRefEnum, saleProduct.Sale, saleProduct.Product, saleProduct, doVehicle));
						ProductPaymentMethodPanel.SelectedGuid = saleProduct.MviFields.PaymentMethodId;
						PaymentFrequencyPanel.Enabled = false;
						if (IsProductPaymentMethodSetAsCash())
						{
							AcquisitionPricePanel.Enabled = false;
						}
						else
						{
							AcquisitionPricePanel.Enabled = true;
						}
					}
					else
					{
						ProductPaymentMethodAttributesPanel.Visible = false;
						PaymentFrequencyPanel.Visible = false;
					}

					// The immobilizer panel appears only when the field is configured and
					// MviFields marks the immobilizer as required with a true value; a null or
					// false requirement hides it. Yes is ticked only for a confirmed value of
					// true, so the nullable cast always has a value.
					if (CurrentValidationReqs.HasConfigField(FormFieldType.InsImmoboAva) && saleProduct.MviFields.IsImmobilizerRequired != null && saleProduct.MviFields.IsImmobilizerRequired == true)
					{
						ProductConfirmImmobilizerPanel.Visible = true;
						if (saleProduct.MviFields.IsImmobilizerConfirmed == true)
						{
							InsFlagMbiUsedAtProductLevelY.Value = (bool)saleProduct.MviFields.IsImmobilizerConfirmed;
						}
					}
					else
					{
						ProductConfirmImmobilizerPanel.Visible = false;
					}

					if (CurrentValidationReqs.HasConfigField(FormFieldType.MbiIsVehicleFromVehicleStock))
					{
						IsVehicleFromStockFlagPanel.Visible = true;
						// A null CustomFieldsMbi or a null answer ticks DontKnow, because the ?.
						// chain yields null. The reason combo is enabled and loaded only when No
						// is ticked. That tick needs CustomFieldsMbi to be non-null, so the direct
						// access in the else branch reads an existing object.
						InsuranceIsVehicleInVehicleStockYesCheckBox.Value = saleProduct?.CustomFieldsMbi?.IsVehicleInVehicleStock == QuestionResult.Yes;
						InsuranceIsVehicleInVehicleStockNoCheckBox.Value = saleProduct?.CustomFieldsMbi?.IsVehicleInVehicleStock == QuestionResult.No;
						InsuranceIsVehicleInVehicleStockDontKnowCheckBox.Value = saleProduct?.CustomFieldsMbi?.IsVehicleInVehicleStock == QuestionResult.DontKnow || saleProduct?.CustomFieldsMbi?.IsVehicleInVehicleStock == null;

						if(InsuranceIsVehicleInVehicleStockNoCheckBox.Value == false)
						{
							InsuranceIsVehicleInVehicleStockReasonComboBox.Enabled = false;
						}
						else
						{
							InsuranceIsVehicleInVehicleStockReasonComboBox.Enabled = true;
							InsuranceIsVehicleInVehicleStockReasonComboBox.Value = saleProduct.CustomFieldsMbi.IsVehicleInVehicleStockReason;
						}

					}
					else
					{
						IsVehicleFromStockFlagPanel.Visible = false;
					}

					if (CurrentValidationReqs.HasConfigField(FormFieldType.MbiIsPolicyPreSaleArranged))
					{
						IsPolicyPreSaleArrangedPanel.Visible = true;
						// Same three-way pattern as the stock question, using
						// IsPolicySaleTimeArranged and its reason, with DontKnow also covering a
						// null answer.
						InsuranceIsPolicyPreSaleArrangedYesCheckBox.Value = saleProduct?.CustomFieldsMbi?.IsPolicySaleTimeArranged == QuestionResult.Yes;
						InsuranceIsPolicyPreSaleArrangedNoCheckBox.Value = saleProduct?.CustomFieldsMbi?.IsPolicySaleTimeArranged == QuestionResult.No;
						InsuranceIsPolicyPreSaleArrangedDontKnowCheckBox.Value = saleProduct?.CustomFieldsMbi?.IsPolicySaleTimeArranged == QuestionResult.DontKnow || saleProduct?.CustomFieldsMbi?.IsPolicySaleTimeArranged == null;

						
						if (InsuranceIsPolicyPreSaleArrangedNoCheckBox.Value == false)
						{
							InsuranceIsPolicyPreSaleArrangedReasonComboBox.Enabled = false;
						}
						else
						{
							InsuranceIsPolicyPreSaleArrangedReasonComboBox.Enabled = true;
							InsuranceIsPolicyPreSaleArrangedReasonComboBox.Value = saleProduct.CustomFieldsMbi.IsPolicySaleTimeArrangedReason;
						}

						
						
					}
					else
					{
						IsPolicyPreSaleArrangedPanel.Visible = false;
					}

					// When vehicle usage is configured, BindDrivers takes over the rating
					// information; this method itself only hides that panel when usage is absent.
					if (CurrentValidationReqs.HasConfigField(FormFieldType.InsVehUsage))
					{
						this.BindDrivers(saleProduct, bfDealerzone, bfEnvironment, doVehicle);
					}
					else
					{
						VehicleRatingInformationPanel.Visible = false;
					}

					// ReLoadStaticContent is called before the frequency is inspected. A monthly
					// frequency loads PaymentDatePanel from mvvmDTIDDO.MonthlyDays, while Day,
					// Week and any other value leave that list unchanged.
					if (CurrentValidationReqs.HasConfigField(FormFieldType.InsPayMethod))
					{
						ProductPaymentMethodDetailsPanel.Visible = true;
						this.ReLoadStaticContent(saleProduct, bfDealerzone, bfEnvironment, doVehicle);
						var paymentFrequency = saleProduct.MviFields.PaymentFrequency;
						switch (paymentFrequency)
						{
							case TimePeriod.Day:
							case TimePeriod.Week:
								break;
							case TimePeriod.Month:
								PaymentDatePanel.SetItems(mvvmDTIDDO.MonthlyDays);
								break;
							default:
								break;
						}
					}
					else
					{
						ProductPaymentMethodDetailsPanel.Visible = false;
						PaymentDateSelectionPanel.Visible = false;
					}



					// The closed vehicle panel is always hidden. The qualification questions are
					// bound after every other panel, whatever the requirements say.
					ClosedVehicleInformationPanel.Visible = false;
					BindQualificationQuestions(saleProduct);

					// A completed product locks the disclaimer, individual, comments, rating,
					// customer and general question panels, then returns. The finally block still
					// clears IsBinding, and the contract-reference check below is skipped.
					if (saleProduct.WorkflowStatusEnum == WorkflowStatus.Complete)
					{
						InsFlagIsCustomerDisclaimerYes.Enabled = false;
						IndividualDetailsPanel.Enabled = false;
						CommentsPanel.Enabled = false;
						VehicleRatingInformationPanel.Enabled = false;
						CustomerDetailsPanel.Enabled = false;
						GeneralQuestionsPanel.Enabled = false;
						InsFlagIsCustomerDisclaimerPanel.Enabled = false;

						return;
					}

					// For a product not yet complete, a contract reference disables only the
					// comments panel.
					if (!string.IsNullOrWhiteSpace(CurrentSaleProduct.InsContractRef))
					{
						CommentsPanel.Enabled = false;
					}
					
				}
			}
			finally
			{
				IsBinding = false;
			}
		}
	}
}
