/*
 * Fills and selects the lookup-backed combos on a sale product qualification view, sizes its group
 * boxes to their visible content, validates the step before moving on, and drives the payment
 * frequency, day and date combos. Most public setters share one pattern: add the value to its
 * combo if absent, then select it. The vehicle combos form a cascade in which setting a make
 * resets model and trim, and setting a model resets trim. The payment combos depend on each other
 * in order: ReLoadStaticContent fills mvvmDTIDDO and the frequencies, ReLoadPaymentDayCombo reads
 * mvvmDTIDDO for the chosen frequency, and ReLoadPaymentDateCombo reads it again for the chosen
 * day.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.BusinessRules;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.DataObjects.DTI;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.Common.Constants;

namespace Welvorio.RichClient.MC3Controls.View.Sale
{
	public partial class PassengerSaleProductQualify : AppViewBase
	{
		/// <summary>
		/// Adding the city before selecting it lets a value missing from the loaded list still be
		/// shown, and a repeat call with the same city changes neither the list nor the selection.
		/// </summary>
		public void SetPostalCity(DOLookupExternal city)
		{
			if (!this.FldClientAddressCity.Contains(city.Id))
			{
				this.FldClientAddressCity.AddItem(city);
			}

			if (this.FldClientAddressCity.SelectedGuid != city.Id)
			{
				this.FldClientAddressCity.SelectedGuid = city.Id;
			}
		}

		public void SetPostalCountry(DOCountry country)
		{
			if (!this.FldClientAddressCountry.Contains(country.Id))
			{
				this.FldClientAddressCountry.AddItem(country);
			}

			if (this.FldClientAddressCountry.SelectedGuid != country.Id)
			{
				this.FldClientAddressCountry.SelectedGuid = country.Id;
			}
		}

		/// <summary>
		/// Selects the make and then resets the model and trim combos, so choices left over from an
		/// earlier make no longer appear.
		/// </summary>
		public void SetVehicleManufacturer(DOLookupExternal lookupExternal)
		{				
			if (!this.FldVehicleMake.Contains(lookupExternal.Id))
			{
				this.FldVehicleMake.AddItem(lookupExternal);
			}
			if (this.FldVehicleMake.SelectedGuid != lookupExternal.Id)
			{
				this.FldVehicleMake.SelectedGuid = lookupExternal.Id;
			}
			//Now add blank options
			BFEnvironment environment = GetBFEnvironment(this.CurrentUserContext);
			// The model and trim combos each get their own new collection, holding only the lookup
			// returned for the empty id.
			DOBaseCollection blankLookupCollection = new DOBaseCollection();
			blankLookupCollection.Add(environment.SelectLookupExternal(Guid.Empty));
			this.FldVehicleModel.SetItems(blankLookupCollection);
			DOBaseCollection blankLookupCollection1 = new DOBaseCollection();
			blankLookupCollection1.Add(environment.SelectLookupExternal(Guid.Empty));
			this.FldVehicleTrim.SetItems(blankLookupCollection1);
		}

		/// <summary>
		/// A model that is not yet in the combo is also added to the selected make's Branches.
		/// ReloadVariantModelMakeCombos later rebuilds the model list from those branches, subject
		/// to its code filter. Selecting a model resets only the trim combo and leaves the make as
		/// it is.
		/// </summary>
		public void SetVehicleModel(DOLookupExternal lookupExternal)
		{
			if (!this.FldVehicleModel.Contains(lookupExternal.Id))
			{
				DOLookupExternal selectedMake = this.FldVehicleMake.SelectedValue as DOLookupExternal;
				if (selectedMake != null)
				{
					selectedMake.Branches.Add(lookupExternal);
				}
				this.FldVehicleModel.AddItem(lookupExternal);
			}

			if (this.FldVehicleModel.SelectedGuid != lookupExternal.Id)
			{
				this.FldVehicleModel.SelectedGuid = lookupExternal.Id;
			}
			//Now add blank options
			BFEnvironment environment = GetBFEnvironment(this.CurrentUserContext);
			DOBaseCollection blankLookupCollection1 = new DOBaseCollection();
			blankLookupCollection1.Add(environment.SelectLookupExternal(Guid.Empty));
			this.FldVehicleTrim.SetItems(blankLookupCollection1);
		}

		/// <summary>
		/// A trim that is new to the combo is added to the selected model's branches only when the
		/// environment finds a lookup with its id. The combo always receives the trim, whether or
		/// not that lookup is found.
		/// </summary>
		public void SetVehicleVariant(DOLookupExternal lookupExternal)
		{
			if (!this.FldVehicleTrim.Contains(lookupExternal.Id))
			{
				DOLookupExternal selectedModel = this.FldVehicleModel.SelectedValue as DOLookupExternal;
				if (selectedModel != null)
				{
				    if (GetBFEnvironment(CurrentUserContext).SelectLookupExternal(lookupExternal.Id) != null)
				    {
				        selectedModel.Branches.Add(lookupExternal);
				    }
				}
				this.FldVehicleTrim.AddItem(lookupExternal);
			}

			if (this.FldVehicleTrim.SelectedGuid != lookupExternal.Id)
			{
				this.FldVehicleTrim.SelectedGuid = lookupExternal.Id;
			}
		}

		public void SetExtColor1(DOLookupExternal lookupExternal)
		{
			if (!this.FldVehicleColor.Contains(lookupExternal.Id))
			{
				this.FldVehicleColor.AddItem(lookupExternal);
			}

			if (this.FldVehicleColor.SelectedGuid != lookupExternal.Id)
			{
				this.FldVehicleColor.SelectedGuid = lookupExternal.Id;
			}
		}

		public void SetEngineType1(DOLookupExternal lookupExternal)
		{
			if (!this.FldVehicleEngineType.Contains(lookupExternal.Id))
			{
				this.FldVehicleEngineType.AddItem(lookupExternal);
			}
			if (this.FldVehicleEngineType.SelectedGuid != lookupExternal.Id)
			{
				this.FldVehicleEngineType.SelectedGuid = lookupExternal.Id;
			}
		}

		public void SetFuelType1(DOLookupExternal lookupExternal)
		{
			if (!this.FldVehicleFuelType.Contains(lookupExternal.Id))
			{
				this.FldVehicleFuelType.AddItem(lookupExternal);
			}
			if (this.FldVehicleFuelType.SelectedGuid != lookupExternal.Id)
			{
				this.FldVehicleFuelType.SelectedGuid = lookupExternal.Id;
			}
		}

		public void SetTransmission(DOLookupExternal lookupExternal)
		{
			if (!this.FldVehicleTransmission.Contains(lookupExternal.Id))
			{
				this.FldVehicleTransmission.AddItem(lookupExternal);
			}
			if (this.FldVehicleTransmission.SelectedGuid != lookupExternal.Id)
			{
				this.FldVehicleTransmission.SelectedGuid = lookupExternal.Id;
			}
		}

		public void SetDriveSystem(DOLookupExternal lookupExternal)
		{
			if (!this.FldVehicleDriveType.Contains(lookupExternal.Id))
			{
				this.FldVehicleDriveType.AddItem(lookupExternal);
			}
			if (this.FldVehicleDriveType.SelectedGuid != lookupExternal.Id)
			{
				this.FldVehicleDriveType.SelectedGuid = lookupExternal.Id;
			}
		}

		public void SetTurbo(DOLookupExternal lookupExternal)
		{
			if (!this.FldVehicleIsTurboCharged.Contains(lookupExternal.Id))
			{
				this.FldVehicleIsTurboCharged.AddItem(lookupExternal);
			}
			if (this.FldVehicleIsTurboCharged.SelectedGuid != lookupExternal.Id)
			{
				this.FldVehicleIsTurboCharged.SelectedGuid = lookupExternal.Id;
			}
		}

		/// <summary>
		/// Uses the same add-then-select pattern as the lookup setters, but takes a contact record
		/// for the insurer combo.
		/// </summary>
		public void SetInsCompany(DOContactBase supplierCompany)
		{
			if (!this.FldVehiclePolicyInsurer.Contains(supplierCompany.Id))
			{
				this.FldVehiclePolicyInsurer.AddItem(supplierCompany);
			}
			if (this.FldVehiclePolicyInsurer.SelectedGuid != supplierCompany.Id)
			{
				this.FldVehiclePolicyInsurer.SelectedGuid = supplierCompany.Id;
			}
		}

	    public void SetFinCompany(DOContactBase supplierCompany)
		{
			if (!this.FldFinancier.Contains(supplierCompany.Id))
			{
				this.FldFinancier.AddItem(supplierCompany);
			}
			if (this.FldFinancier.SelectedGuid != supplierCompany.Id)
			{
				this.FldFinancier.SelectedGuid = supplierCompany.Id;
			}
		}

		/// <summary>
		/// Runs ResizeGroupBox on each group box paired with its inner panel, so every group box
		/// either hides or fits the bottom of its visible sub-panels.
		/// </summary>
		public void ResizeControls()
		{
			this.ResizeGroupBox(this.gbxVehicleGroup, this.pnlMakeAndColor);
			this.ResizeGroupBox(this.gbxEngineGroup, this.pnlEngine);
			this.ResizeGroupBox(this.gbxDealOptions, this.pnlDealOptions);
			this.ResizeGroupBox(this.gbxCreditCheck, this.pnlCreditCheck);
			this.ResizeGroupBox(this.gbxAddress, this.pnlAddress);
			this.ResizeGroupBox(this.gbxDisclaimers, this.pnlScrollableDisclaimers);			
		}

		/// <summary>
		/// Only direct children that are visible Panels count toward the bottom edge, and other
		/// control types are ignored. If no visible sub-panel has a bottom above zero, the group
		/// box is hidden. Otherwise it grows or shrinks by the gap between that bottom and the
		/// panel height. For example, with a group box 200 high, a panel 150 high and a lowest
		/// sub-panel bottom of 180, the new height is 230.
		/// </summary>
		private void ResizeGroupBox(GroupBox groupBox, Panel panel)
		{
			var controlMaxBottom = 0;

			foreach (
				var control in panel.Controls
				)
			{
				var ctrl = control as Panel;
				if (ctrl != null)
				{
					if (ctrl.Visible && controlMaxBottom < ctrl.Bottom)
					{
						controlMaxBottom = ctrl.Bottom;
					}
				}
			}
			if (controlMaxBottom == 0)
			{
				groupBox.Visible = false;
			}
			else
			{
				if (!groupBox.Visible)
				{
					groupBox.Visible = true;
				}
				var height = groupBox.Height + (controlMaxBottom - panel.Size.Height);

				if (height != groupBox.Height)
				{
					groupBox.Height = height;
				}
			}			
		}

		public void FocusControls()
		{
			this.cmbVehicleClass.Focus();
		}

		/// <summary>
		/// Runs its checks in order and throws a ValidationException at the first one that fails.
		/// Vehicles are saved and the next-step command is raised only after every check passes.
		/// </summary>
		public void ValidateStep()
		{
			var saleProduct = this.CurrentSaleProduct;			

			// The user is asked to confirm only when the config field is set and the instalment
			// differs from the monthly repayment by 10% or more. For example, a repayment of 500
			// with an instalment of 440 gives 60/500 = 0.12 and prompts, while 460 gives 0.08 and
			// does not. Any answer other than Yes stops the step.
			if (this.CurrentValidationReqs.HasConfigField(FormFieldType.ProductMedroamPercentChanged) &&
			    (Math.Abs(saleProduct.Sale.SummaryRepaymentMonth - saleProduct.FinInstallment)/
			     saleProduct.Sale.SummaryRepaymentMonth) >= 0.1M &&
			    this.ShowMessage(CommonStrings.Cap_Confirm, string.Format(StringMaintenanceSales.InstalmentInvalid_Msg, saleProduct.FinInstallment, saleProduct.Sale.SummaryRepaymentMonth), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
			{
				throw new ValidationException(AppResourceTranslation.Val_PleaseReviewFixFinanceAmount);
			}

			var environment = this.GetBFDealerzone(CurrentUserContext);
			var brandAssignedToAccountCount = 1;

			//Disclaimers
			if (this.CurrentValidationReqs.HasConfigField(FormFieldType.ProductDisclaimerAcknowledgement) &&
				!saleProduct.IsDislaimerAcknowledged)
			{
				throw new ValidationException(AppResourceTranslation.Val_NotAcknowledgeDisclaimer);
			}

			//Dealerzone Questions
			if (this.messageBuilder.Length > 0)
			{
				throw new ValidationException(AppResourceTranslation.Val_QuestionRequired + Environment.NewLine + Environment.NewLine + this.messageBuilder.ToString());
			}

			if (brandAssignedToAccountCount > 0)
			{
				var vehicleBFFacade = GetBFVehicle(CurrentUserContext);
				// Each vehicle on the sale is saved with a null first argument before the
				// next-step command is raised.
				foreach (DOSaleVehicle saleVehicle in saleProduct.Sale.SaleVehicles)
				{
					vehicleBFFacade.SaveVehicle(null, saleVehicle.Vehicle);
				}				

				this.OnCommandInvoked(this, new CommandEventArgs(AppResourceTranslation.Cmd_NextStep));
			}
		}

		/// <summary>
		/// Moves the slider value by the amount and the sliderPercentage field by the percentage as
		/// two separate updates, then redraws the caption from the slider value alone.
		/// </summary>
		private void AdjustPercentToFix(decimal amountDelta, decimal percentageDelta)
		{
			this.sliPercentageToFix.Value += amountDelta;
			this.sliderPercentage += percentageDelta;
			this.RefreshPercentageToFix();
		}

		private void RefreshPercentageToFix()
		{
			this.lblSliderPercentageCaption.Caption = this.sliPercentageToFix.Value.ToString(CommonStrings.FormatCurrency2) ?? CommonStrings.DefaultCurrency;
		}		

		/// <summary>
		/// Rebuilds the model list in this order: the empty-id lookup first, then the make's
		/// branches whose Code matches one of a fixed set of code strings or whose Id is empty,
		/// then an alternative model if one is needed. Index 0 is selected afterwards, which is the
		/// first entry added.
		/// </summary>
		private void ReloadVariantModelMakeCombos(Guid makeId)
		{
			var selectedMake = this.FldVehicleMake.SelectedValue as DOLookupExternal;
			if (selectedMake != null)
			{
				BFEnvironment environment = this.GetBFEnvironment(this.CurrentUserContext);
				var searchResults = new DOBaseCollection();
				searchResults.Add(environment.SelectLookupExternal(Guid.Empty));
				searchResults.Add(selectedMake.Branches.GetItems<DOLookupExternal>(e => e.Code == 0.ToString() || e.Code == 10.ToString() || e.Code == 20.ToString() || e.Code == 30.ToString() || e.Code == (1000000).ToString() || e.Id == Guid.Empty));
				//If this is an unknown ALT supported Model then add it.
				if ((string.IsNullOrWhiteSpace(this.CurrentSaleVehicle?.AltModel) == false))
				{
					// If no listed entry already has the AltModel name, a new model lookup is
					// created for the vehicle's class under that name. This means a free-text
					// model can still be selected.
					var altModel = searchResults.GetFirstItem<DOLookupExternal>(i => string.IsNullOrWhiteSpace(this.CurrentSaleVehicle?.AltModel) == false && i.Name == this.CurrentSaleVehicle?.AltModel);
					if (altModel == null)
					{
						altModel = this.GetBFEnvironment(this.CurrentUserContext).CreateLookupExternal(this.CurrentSaleVehicle.Vehicle.VehicleClass, LookupExternalCollection.VehicleModel);
						altModel.Name = this.CurrentSaleVehicle.AltModel;
						searchResults.Add(altModel);
					}
				}
				this.FldVehicleModel.SetItems(searchResults);
				// The blank lookup is not in the cache by its empty id, so a make or model with no
				// branches leaves the list empty and nothing to select.
				if (searchResults.Count > 0)
				{
					this.FldVehicleModel.SelectedIndex = 0;
				}
			}
		}

		/// <summary>
		/// Mirrors ReloadVariantModelMakeCombos one level down. It builds the trim list from the
		/// selected model's branches with the same code filter and adds the AltVariant name as a
		/// new variant lookup when no entry already has that name.
		/// </summary>
		private void ReloadVariantCombo(Guid modelId)
		{
			var selectedModel = this.FldVehicleModel.SelectedValue as DOLookupExternal;
			if (selectedModel != null)
			{
				BFEnvironment environment = this.GetBFEnvironment(this.CurrentUserContext);
				var searchResults = new DOBaseCollection();
				searchResults.Add(environment.SelectLookupExternal(Guid.Empty));
				searchResults.Add(selectedModel.Branches.GetItems<DOLookupExternal>(e => e.Code == 0.ToString() || e.Code == 10.ToString() || e.Code == 20.ToString() || e.Code == 30.ToString() || e.Code == (1000000).ToString() || e.Id == Guid.Empty));
				//If this is an unknown ALT supported Variant then add it.
				if ((string.IsNullOrWhiteSpace(this.CurrentSaleVehicle?.AltVariant) == false))
				{
					var altModel = searchResults.GetFirstItem<DOLookupExternal>(i => string.IsNullOrWhiteSpace(this.CurrentSaleVehicle?.AltVariant) == false && i.Name == this.CurrentSaleVehicle?.AltVariant);
					if (altModel == null)
					{
						altModel = this.GetBFEnvironment(this.CurrentUserContext).CreateLookupExternal(this.CurrentSaleVehicle.Vehicle.VehicleClass, LookupExternalCollection.VehicleVariant);
						altModel.Name = this.CurrentSaleVehicle.AltVariant;
						searchResults.Add(altModel);
					}
				}
				this.FldVehicleTrim.SetItems(searchResults);
				// The blank lookup is not in the cache by its empty id, so a make or model with no
				// branches leaves the list empty and nothing to select.
				if (searchResults.Count > 0)
				{
					this.FldVehicleTrim.SelectedIndex = 0;
				}
			}			
		}

		/// <summary>
		/// Does nothing for a null product. Otherwise it recalculates the sale summary in the
		/// configured base currency with tax inclusive, shows the monthly repayment in the label,
		/// and stores that same figure in the instalment box's Tag.
		/// </summary>
		private void CalculateTradeSummary(DOSaleProduct saleProduct)
		{
			if (saleProduct != null)
			{
				var environment = this.GetBFEnvironment(this.CurrentUserContext);
				var trade = this.GetBFTrade(CurrentUserContext);

				var config = environment.SelectConfigGeneral();
				trade.CalculateSummary(saleProduct.Sale, config.BaseCurrency, TaxStatusEnum.Inclusive);
				this.lblRepaymentMonth.Caption = string.Format(StringMaintenanceSales.LblInstalment, saleProduct.Sale.SummaryRepaymentMonth);
				this.txtfinInstalment.Tag = saleProduct.Sale.SummaryRepaymentMonth;
			}
		}

		/// <summary>
		/// True only when the selected payment type's name equals the pay-by-card string. That
		/// choice decides whether ReLoadStaticContent shows and fills the payment schedule
		/// controls.
		/// </summary>
		private bool IsSubScribed()
		{
			return this.cmbPaymentType.SelectedValue.Name == StringProductQuote.PayByCard_Selected;
		}

		private void ReLoadStaticContent(DOSaleProduct saleProduct, BFDealerzone environment, BFEnvironment bfEnvironment, DOVehicle vehicle)
		{
			// The previous cursor is restored in the finally block, so the wait cursor is cleared
			// even if loading options throws.
			var cursor = Cursor.Current;
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				var enableControls = true;
				if (IsSubScribed())
				{
					this.pnlPaymentFrequency.Visible = true;
					this.pnlDirectDebitAccount.Visible = true;

					// mvvmDTIDDO is set only on this branch. The day and date reloads read their
					// weekday, monthly-day and date lists from it, so they need a subscribed
					// reload to have run first.
					this.mvvmDTIDDO = environment.GetInsuranceProductDirectDebitOptions(saleProduct.Product.ProductRefEnum, saleProduct.Sale, saleProduct.Product, saleProduct, vehicle);
					//Main combo Weekly/Fortnightly/Monthly
					this.cmbPaymentFrequency.IncludeAddNew = false;
                    // Keeps only the week, fortnight and month periods from the time period
                    // lookups. Each kept name then gets the credit-card caption appended before
                    // the list is put in the combo.
                    var paymentFrequencies = bfEnvironment.SelectLookupInternalCollection(LookupInternalCollection.TimePeriod, Guid.Empty, true).GetItems<DOLookupInternal>(e => e.Member == (int)TimePeriod.Week || e.Member == (int)TimePeriod.Fortnight || e.Member == (int)TimePeriod.Month).Copy();
					foreach (DOLookupInternal paymentFrequency in paymentFrequencies)
					{
						paymentFrequency.Name += AppResourceTranslation.Cap_CreditCard;
					}
					this.cmbPaymentFrequency.SetItems(paymentFrequencies);
					this.cmbPaymentFrequency.SelectedMember = (int)saleProduct.MviFields.PaymentFrequency;
				}
				else
				{
					this.pnlPaymentFrequency.Visible = false;
					this.pnlDirectDebitAccount.Visible = false;
					//Disable controls if not required
					enableControls = false;
					this.cmbPaymentFrequency.ClearItems();
					this.cmbPaymentDay.ClearItems();
					this.cmbPaymentDate.ClearItems();
				}
				this.cmbPaymentFrequency.Enabled = enableControls;
				this.cmbPaymentDay.Enabled = enableControls;
				this.cmbPaymentDate.Enabled = enableControls;
				this.working1Picker.Enabled = enableControls;

				// Payment options are filled on both branches, after the schedule controls have
				// been set up.
				this.FillPaymentOptions(bfEnvironment, environment, saleProduct, vehicle);
			}
			finally
			{
				Cursor.Current = cursor;
			}
		}

		/// <summary>
		/// Week and fortnight both use the weekday list, and month uses the list of monthly days.
		/// Any other frequency leaves the day items unchanged. The saved payment day is reselected
		/// only if it is positive and appears in the list chosen for the current frequency.
		/// </summary>
		private void ReLoadPaymentDayCombo()
		{
			//Populate Day
			if (this.cmbPaymentFrequency.SelectedValue != null)
			{
				switch ((TimePeriod) ((DOLookupInternal) this.cmbPaymentFrequency.SelectedValue).Member)
				{
					case TimePeriod.Week:
					case TimePeriod.Fortnight:
						this.cmbPaymentDay.SetItems(this.mvvmDTIDDO.Weekdays);
						break;
					case TimePeriod.Month:
						this.cmbPaymentDay.SetItems(this.mvvmDTIDDO.MonthlyDays);
						break;
				}
				//Set the default payment day
				if (this.CurrentSaleProduct.MviFields.PaymentDay > 0 && (((DOLookupInternal)this.cmbPaymentFrequency.SelectedValue).Member == (int)TimePeriod.Month ? this.mvvmDTIDDO.MonthlyDays : this.mvvmDTIDDO.Weekdays).Any(w => ((DOLookupInternal)w).Member == this.CurrentSaleProduct.MviFields.PaymentDay))
				{
					this.cmbPaymentDay.SelectedMember = this.CurrentSaleProduct.MviFields.PaymentDay;
				}
			}
		}

		/// <summary>
		/// Reads the selected payment day's Member, so a day must be selected whenever the
		/// frequency is week or fortnight. Month and any other frequency fall to the default case,
		/// which clears and disables the date combo.
		/// </summary>
		private void ReLoadPaymentDateCombo()
		{
			//Populate the date
			if (this.cmbPaymentFrequency.SelectedValue != null)
			{
				switch ((TimePeriod) ((DOLookupInternal) this.cmbPaymentFrequency.SelectedValue).Member)
				{
					case TimePeriod.Week:
					{
						// A weekday with no date entry has no dates, so the date combo is cleared
						// and disabled as for the other frequencies.
						var paymentDate = this.mvvmDTIDDO.WeeklyDates.FirstOrDefault(d => d.Weekday == ((DOLookupInternal)this.cmbPaymentDay.SelectedValue).Member);
						if (paymentDate == null) goto default;
						this.cmbPaymentDate.SetItems(paymentDate.Dates);
						this.cmbPaymentDate.Enabled = true;
						// The minimum date means no payment date has been saved. Otherwise the
						// saved date is formatted as a reference string and matched against each
						// date's Reference, and it is selected only when a match exists.
						if (this.CurrentSaleProduct.MviFields.PaymentDate != GeneralConstants.MinimumDate)
						{
							var postPaymentDate = paymentDate.Dates.GetFirstItem<DOLookupExternal>(e => e.Reference == this.CurrentSaleProduct.MviFields.PaymentDate.ToString(CommonStrings.FormatDateTimeOffsetRef));
							if (postPaymentDate != null)
							{
								this.cmbPaymentDate.SelectedValue = postPaymentDate;
							}
						}
						break;
					}
					// Works like the weekly case but reads the fortnightly date entries for the
					// selected weekday.
					case TimePeriod.Fortnight:
					{
						var paymentDate = this.mvvmDTIDDO.FortnightlyDates.FirstOrDefault(d => d.Weekday == ((DOLookupInternal)this.cmbPaymentDay.SelectedValue).Member);
						if (paymentDate == null) goto default;
						this.cmbPaymentDate.SetItems(paymentDate.Dates);
						this.cmbPaymentDate.Enabled = true;
						if (this.CurrentSaleProduct.MviFields.PaymentDate != GeneralConstants.MinimumDate)
						{
							var postPaymentDate = paymentDate.Dates.GetFirstItem<DOLookupExternal>(e => e.Reference == this.CurrentSaleProduct.MviFields.PaymentDate.ToString(CommonStrings.FormatDateTimeOffsetRef));
							if (postPaymentDate != null)
							{
								this.cmbPaymentDate.SelectedValue = postPaymentDate;
							}
						}
						break;
					}	
					default:
						this.cmbPaymentDate.ClearItems();
						this.cmbPaymentDate.Enabled = false;
						break;
				}
			}
		}
	}
}
