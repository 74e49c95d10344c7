/*
 * Shows the product variants of an insurance quote as radio options, shows each variant's add-ons
 * as check boxes and excess combos, and writes the chosen setup back to a sale product. Bind reads
 * ProductQuote.MviQuote, labels one radio per product and restores the choices saved on the sale
 * product. Selecting a radio rebuilds the option panels and resets the running premium to that
 * product's base amount. After that, check boxes and combos add or subtract their costs from the
 * same running total. Fill copies the selection, amounts and option flags into the DOSaleProduct
 * and collects messages, which PerformValidation then throws, so Fill must run first. ProductQuote
 * must be set before Bind.
 */
using Framework = GarveRo;
namespace Welvorio.RichClient.MC3Controls.View.Sale
{
	#region Using Directives

	#region Using System

	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Text;
	using System.Windows.Forms;

	#endregion

	#region Using Welvorio

	#region Using Framework

	using Framework.Core.Common.Exceptions;
	using Framework.Core.DataObjects;

	#endregion

	#region Using Package (Core)

	using Package.Core.BusinessRules.DealerzoneService;
	using Package.Core.DataObjects;
	using DOBase = GarveRo.Core.DataObjects.DOBase;
	using DOLookupExternal = Welvorio.Package.Core.DataObjects.DOLookupExternal;
	using Package.Core.DataObjects.DTI;
	using Package.Core.BusinessFacade;

	#endregion

	#region Using RichClient

	using RichClient.MC3Controls.Resources;
	using RichClient.MC3Controls.View.Base;

	#endregion

	#endregion

	#endregion

	public partial class PassengerSaleProductQuote : AppViewBase
	{
		#region Private Attributes

		private DOSaleProduct mCurrentSaleProduct;
		private DOSaleVehicle mCurrentSaleVehicle;
		private DOConfigForm mCurrentValidationReqs;
		private DTIProductQuote mProductQuote;
		/// <summary>
		/// Running premium: it starts at the selected product's SaleAmount and is moved by each
		/// option's cost as the user toggles options.
		/// </summary>
		private decimal mSelectedProductPremium;

		/// <summary>
		/// Filled by Fill and read by PerformValidation; Fill clears it at its start, so it only
		/// holds messages from the latest Fill.
		/// </summary>
		private StringBuilder mValidationMessages = new StringBuilder();
		/// <summary>
		/// The voluntary excess item whose cost was last added to the premium, so that its cost can
		/// be taken off again when the selection changes.
		/// </summary>
		private DOLookupExternal mVoluntaryExcess;
		/// <summary>
		/// The rental car excess counterpart of mVoluntaryExcess, used in the same way.
		/// </summary>
		private DOLookupExternal mRentalCarExcess;

		#endregion

		#region Constructors

		public PassengerSaleProductQuote()
		{
			InitializeComponent();
		}
		#endregion

		#region Public Properties
		public DOSaleProduct CurrentSaleProduct
		{
			get { return mCurrentSaleProduct; }
			set { mCurrentSaleProduct = value; }
		}

		public DOSaleVehicle CurrentSaleVehicle
		{
			get { return mCurrentSaleVehicle; }
			set { mCurrentSaleVehicle = value; }
		}

		public DOConfigForm CurrentValidationReqs
		{
			get { return mCurrentValidationReqs; }
			set { mCurrentValidationReqs = value; }
		}

		public DTIProductQuote ProductQuote
		{
			get { return mProductQuote; }
			set { mProductQuote = value; }
		}

		public decimal SelectedProductPremium
		{
			get { return mSelectedProductPremium; }
			set { mSelectedProductPremium = value; }
		}
		#endregion

		public override void Bind(DOBase doBase)
		{
			DOSaleProduct currentSaleProduct = doBase as DOSaleProduct;

			IsBinding = true;

			// With no MVI quote nothing is shown or restored; only the IsBinding flag is set and
			// then cleared.
			if (ProductQuote.MviQuote != null)
			{
				DOBaseCollection paymentMethods = GetBFDealerzone(CurrentUserContext).GetInsuranceProductPaymentMethods(
					currentSaleProduct.Product.ProductRefEnum, currentSaleProduct.Sale, currentSaleProduct.Product,
					currentSaleProduct, currentSaleProduct.Sale.PrimarySaleVehicle);

				// The null-conditional gives a null Count for a null collection, and null > 0 is
				// false, so a missing list and an empty list both leave the payment header hidden.
				if (paymentMethods?.Count > 0)
				{
					this.panelHeader.Visible = true;

					this.comboPaymentMethod.IncludeAddNew = false;
					this.comboPaymentMethod.SetItems(paymentMethods);
					this.comboPaymentMethod.SelectedGuid = currentSaleProduct.MviFields.PaymentMethodId;
				}

				// Product i goes to the radio named "radioOption" + (i + 1): index 0 is the
				// Premier radio, 1 is Standard and 2 is Essential, going by the Designer names.
				// Each radio's Tag holds its product, which the selection handler and Fill read
				// later.
				for (int optionCount = 0; optionCount < ProductQuote.MviQuote.Products.Count; optionCount++)
				{
					AppRadioButton radioOptionTmp = this.GetControlIndex<AppRadioButton>(this.panelOption1Body, "radioOption3", optionCount + 1);
					radioOptionTmp.Parent.Visible = true;
					DTIProductQuoteMviProduct product = ProductQuote.MviQuote.Products[optionCount];
					radioOptionTmp.Caption = product.ProductDescription + ": \x00A3" + product.SaleAmount.ToString("0.00") + "(Inc tax)";
					radioOptionTmp.Tag = product;

					AppLabel labelExcessTmp = this.GetControlIndex<AppLabel>(this.panelOption1Body, "cpnelExcessLabel3", optionCount + 1);
					labelExcessTmp.Caption = product.StandardExcess.ToString("0.00") + " Excess";
				}

				// Selection runs in a second pass, after every radio has its Tag. The combo
				// searches below can only find items after the excess lists have been built, and
				// radioPayment_ValueChanged builds those lists from the selected product.
				for (int optionCount = 0; optionCount < ProductQuote.MviQuote.Products.Count; optionCount++)
				{
					AppRadioButton radioOptionTmp = this.GetControlIndex<AppRadioButton>(this.panelOption1Body, "radioOption3", optionCount + 1);
					radioOptionTmp.Parent.Visible = true;
					DTIProductQuoteMviProduct product = ProductQuote.MviQuote.Products[optionCount];

					// The saved variant is matched on ProductName. Each saved option is restored
					// only when the product offers that option and a value was saved, so a null
					// saved flag keeps whatever the selection handler set.
					if (product.ProductName == currentSaleProduct.ProductVariant)
					{
						radioOptionTmp.Value = true;

						if (product.RoadsideAssistance != null)
						{
							if (currentSaleProduct.MviFields.HasRoadsideAssistance.HasValue)
								checkRoadside.Value = currentSaleProduct.MviFields.HasRoadsideAssistance.Value;
						}

						if (product.WindscreenCover != null)
						{
							if (currentSaleProduct.MviFields.HasWindscreenCover.HasValue)
								checkCoverScreen.Value = currentSaleProduct.MviFields.HasWindscreenCover.Value;
						}

						if (product.ExcludeDriversUnder25 != null)
						{
							if (currentSaleProduct.MviFields.ExcludeDriversUnder25.HasValue)
								checkExcludeDriversUnder25.Value = currentSaleProduct.MviFields.ExcludeDriversUnder25.Value;
						}

						if (product.AllowNamedDriversOnly != null)
						{
							if (currentSaleProduct.MviFields.AllowNamedDriversOnly.HasValue)
								checkAllowDriveOnlyBe.Value = currentSaleProduct.MviFields.AllowNamedDriversOnly.Value;
						}

						if (product.NoClaimsBonusProtection != null)
						{
							if (currentSaleProduct.MviFields.HasNoClaimsBonusProtection.HasValue)
								checkNCB.Value = currentSaleProduct.MviFields.HasNoClaimsBonusProtection.Value;
						}

						if (product.VoluntaryExcesses.Count > 0)
						{
							if (currentSaleProduct.MviFields.VoluntaryExcessAmount.HasValue)
							{
								for (int count = 0; count < comboVoluntaryExcess.CountItems(); count++)
								{
									DOLookupExternal tmp = (DOLookupExternal)this.comboVoluntaryExcess.GetItem(count);

									// The saved amount is compared with the excess amount in
									// TemporaryFieldDecimal2, not with the cost in
									// TemporaryFieldDecimal1. The loop does not stop at a match,
									// so the last matching item wins.
									if (tmp.TemporaryFieldDecimal2 == currentSaleProduct.MviFields.VoluntaryExcessAmount.GetValueOrDefault(0))
									{
										this.comboVoluntaryExcess.SelectedValue = tmp;
									}
								}
							}
						}

						if (product.RentalCarExcesses.Count > 0)
						{
							if (currentSaleProduct.MviFields.RentalCarExcessAmount.HasValue)
							{
								for (int count = 0; count < comboRentalCarExcess.CountItems(); count++)
								{
									DOLookupExternal tmp = (DOLookupExternal)this.comboRentalCarExcess.GetItem(count);

									if (tmp.TemporaryFieldDecimal2 == currentSaleProduct.MviFields.RentalCarExcessAmount.GetValueOrDefault(0))
									{
										this.comboRentalCarExcess.SelectedValue = tmp;
									}
								}
							}
						}

						if (product.IsImmobilizerRequired)
						{
							if (currentSaleProduct.MviFields.IsImmobilizerConfirmed.HasValue)
								checkImmobiliser.Value = currentSaleProduct.MviFields.IsImmobilizerConfirmed.Value;
						}
					}
				}
			}

			IsBinding = false;
		}

		/// <summary>
		/// Lists the three product radios. Fill takes the first checked one, and the selection
		/// handler unchecks every radio except the one just chosen.
		/// </summary>
		private List<AppRadioButton> RadioList()
		{
			var radioButtonGroup = new List<AppRadioButton>()
			{
				radioEssentialExcess,
				radioStandardExcess,
				radioPremierExcess
			};

			return radioButtonGroup;
		}

		public void PerformValidation()
		{
			if (mValidationMessages.Length > 0)
				throw new ValidationException(mValidationMessages.ToString());
		}

		/// <summary>
		/// Writes nothing to the sale product when no product radio is checked; it only records a
		/// message and returns. A missing payment method also records a message, but the remaining
		/// fields are still written.
		/// </summary>
		public override void Fill(DOBase doBase)
		{
			mValidationMessages.Clear();

			DOSaleProduct currentSaleProduct = doBase as DOSaleProduct;

			AppRadioButton selectedOption = RadioList().FirstOrDefault(rbutton => rbutton.Value);

			if (selectedOption == null)
			{
				mValidationMessages.AppendLine("Please select a PAYMENT OPTION from 'Options' before placing order.");
				return;
			}

			DTIProductQuoteMviProduct selectedProduct = (DTIProductQuoteMviProduct)selectedOption.Tag;

			DODealerzoneLookupInternal comboPaymentMethod = (DODealerzoneLookupInternal)this.comboPaymentMethod.SelectedValue;

			if (comboPaymentMethod == null || comboPaymentMethod.Member == 0)
			{
				mValidationMessages.AppendLine("Please select a PAYMENT METHOD from 'Details' before placing order.");				
			}
			
			currentSaleProduct.ProductVariant = selectedProduct.ProductName;
			currentSaleProduct.Description = selectedProduct.ProductDescription;

			BFEnvironment bfEnv = GetBFEnvironment(CurrentUserContext);

			// A missing payment method becomes member 0, which matches neither case, so the sale
			// and purchase amounts stay as they were. Card payment stores the running premium and
			// its tax. The other two methods set every amount to zero.
			switch ((ProductOrderMviPaymentMethod)(comboPaymentMethod?.Member ?? 0))
			{
				case ProductOrderMviPaymentMethod.CardPayment:
				{
					currentSaleProduct.PurTaxStatusEnum = selectedProduct.BuyTaxStatusEnum;

					currentSaleProduct.SaleAmount = mSelectedProductPremium;
					currentSaleProduct.SaleTaxStatusEnum = selectedProduct.SaleTaxStatusEnum;
					currentSaleProduct.SaleTaxAmount = bfEnv.CalculateTax(currentSaleProduct.SaleTaxStatusEnum, currentSaleProduct.SaleAmount,
					                                                      currentSaleProduct.SaleTaxRate, currentSaleProduct.SaleTaxAmount);

					break;
				}
				case ProductOrderMviPaymentMethod.Capitec:
				case ProductOrderMviPaymentMethod.GanPaydrop:
				{
					currentSaleProduct.SaleAmount = 0;
					currentSaleProduct.PurAmount = 0;
					currentSaleProduct.PurTaxAmount = 0;
					currentSaleProduct.SaleTaxAmount = 0;
					currentSaleProduct.SaleComAmount = 0;
					currentSaleProduct.SaleComTaxAmount = 0;

					break;
				}
			}


			// The quote fields always get the running premium with inclusive tax status, whatever
			// the payment method.
			currentSaleProduct.MviFields.QuoteSaleTaxStatusEnum = TaxStatusEnum.TradingStandardInclusive;
			currentSaleProduct.MviFields.QuoteSaleAmount = mSelectedProductPremium;
			currentSaleProduct.MviFields.QuoteSaleTaxAmount = bfEnv.CalculateTax(currentSaleProduct.MviFields.QuoteSaleTaxStatusEnum, currentSaleProduct.MviFields.QuoteSaleAmount,
			                                                                     currentSaleProduct.SaleTaxRate, currentSaleProduct.MviFields.QuoteSaleTaxAmount);
			
			currentSaleProduct.MviFields.PaymentMethodId = this.comboPaymentMethod.SelectedGuid;

			// Option flags are stored only for options the selected product offers; flags for
			// other options keep their earlier values.
			if (selectedProduct.RoadsideAssistance != null)
				currentSaleProduct.MviFields.HasRoadsideAssistance = this.checkRoadside.Value;

			if (selectedProduct.WindscreenCover != null)
				currentSaleProduct.MviFields.HasWindscreenCover = this.checkCoverScreen.Value;

			if (selectedProduct.ExcludeDriversUnder25 != null)
				currentSaleProduct.MviFields.ExcludeDriversUnder25 = this.checkExcludeDriversUnder25.Value;

			if (selectedProduct.AllowNamedDriversOnly != null)
				currentSaleProduct.MviFields.AllowNamedDriversOnly = this.checkAllowDriveOnlyBe.Value;

			if (selectedProduct.NoClaimsBonusProtection != null)
				currentSaleProduct.MviFields.HasNoClaimsBonusProtection = this.checkNCB.Value;

			if (selectedProduct.VoluntaryExcesses.Count > 0)
			{
				DOLookupExternal selectedValVolunt = this.comboVoluntaryExcess.SelectedValue as DOLookupExternal;
				currentSaleProduct.MviFields.VoluntaryExcessAmount = selectedValVolunt.TemporaryFieldDecimal2;
			}

			if (selectedProduct.RentalCarExcesses.Count > 0)
			{
				DOLookupExternal selectedVal = this.comboRentalCarExcess.SelectedValue as DOLookupExternal;
				currentSaleProduct.MviFields.RentalCarExcessAmount = selectedVal.TemporaryFieldDecimal2;
			}

			currentSaleProduct.MviFields.IsImmobilizerRequired = selectedProduct.IsImmobilizerRequired;
			currentSaleProduct.MviFields.IsImmobilizerConfirmed = checkImmobiliser.Value;

			currentSaleProduct.MviFields = currentSaleProduct.MviFields;
		}

		/// <summary>
		/// Swaps the last character of controlName for the index. For example, "radioOption3" with
		/// value 2 gives "radioOption2", so this only works for single-digit suffixes. The search
		/// includes child controls, and Find returns an empty array when no control matches, so
		/// indexing it then throws.
		/// </summary>
		private T GetControlIndex<T>(Panel holder, string controlName, int value) where T : class
		{
			string format = controlName;
			format = format.Remove(format.Length - 1, 1);
			return holder.Controls.Find(format + value, true)[0] as T;
		}

		/// <summary>
		/// Zero and negative values are shown plainly, for example -5 gives "-5.00 (Inc tax)".
		/// Positive values get an "Incurs" prefix, for example 12.5 gives "Incurs " plus a sign and
		/// "12.50 (Inc tax)".
		/// </summary>
		private string FormatCurrency(decimal value)
		{
			if (value <= 0)
			{
				return value.ToString("0.00") + " (Inc tax)";
			}
			else
			{
				return "Incurs \x00A3" + value.ToString("0.00") + " (Inc tax)";
			}
		}
		#region UI Events

		#region Radio Button
		/// <summary>
		/// The sender is the inner RadioButton, and its Parent is the AppRadioButton that holds the
		/// product Tag. Only a change to checked does any work, so the unchecks this handler makes
		/// do nothing when they raise the event again.
		/// </summary>
		private void radioPayment_ValueChanged(object sender, EventArgs e)
		{
			bool displayOptions = false;

			AppRadioButton radioButton = (AppRadioButton)((RadioButton)sender).Parent;

			if (radioButton.Value == true)
			{
				IsBinding = true;

				foreach (AppRadioButton item in RadioList())
				{
					if (item != radioButton)
						item.Value = false;
				}

				this.groupOptions.Visible = false;

				DTIProductQuoteMviProduct selectedProduct = radioButton.Tag as DTIProductQuoteMviProduct;

				// The premium restarts at the product's base amount, so any option costs added for
				// a previous product are dropped.
				SelectedProductPremium = selectedProduct.SaleAmount;
				DisplayPrice();

				// Every option panel is hidden first, and then only the options this product
				// offers are shown again. A free option has its cost as the check box Tag, which
				// checkBox_ValueChanged later adds or subtracts.
				foreach (Panel panel in this.panelOptionBody.Controls)
				{
					panel.Visible = false;
				}

				if (selectedProduct.RoadsideAssistance != null)
				{
					this.checkRoadside.Caption = "Roadside Assistance for \x00A3" + FormatCurrency(selectedProduct.RoadsideAssistance.Value) + " (Inc tax)";
					this.checkRoadside.Tag = selectedProduct.RoadsideAssistance.Value;
					this.panelRoadside.Visible = true;

					displayOptions = true;

					// Roadside, windscreen and no-claims protection start checked when they cost
					// more than zero. The two driver clauses below always start unchecked.
					if (selectedProduct.RoadsideAssistance.Value > 0)
						this.checkRoadside.Value = true;
				}

				if (selectedProduct.WindscreenCover != null)
				{
					this.checkCoverScreen.Caption = "Windscreen, window and associated beading insurance cover for \x00A3" + FormatCurrency(selectedProduct.WindscreenCover.Value) + " (Inc tax)";
					this.checkCoverScreen.Tag = selectedProduct.WindscreenCover.Value;
					this.panelWindscreen.Visible = true;
					displayOptions = true;

					if (selectedProduct.WindscreenCover.Value > 0)
						this.checkCoverScreen.Value = true;
				}

				if (selectedProduct.ExcludeDriversUnder25 != null)
				{
					this.checkExcludeDriversUnder25.Caption = "Cover driving by persons below 25 years of age (include persons under 25 for " + FormatCurrency(selectedProduct.ExcludeDriversUnder25.Value) + " )";
					this.checkExcludeDriversUnder25.Value = false;
					this.checkExcludeDriversUnder25.Tag = selectedProduct.ExcludeDriversUnder25.Value;
					this.panelExcludeDrivers.Visible = true;

					displayOptions = true;
				}
				if (selectedProduct.AllowNamedDriversOnly != null)
				{
					this.checkAllowDriveOnlyBe.Caption = "Allow driving of vehicle by a named driver or if in doubt any person you reasonably believed was driving on your authority. " + FormatCurrency(selectedProduct.AllowNamedDriversOnly.Value) + " (Inc tax)";
					this.checkAllowDriveOnlyBe.Value = false;
					this.checkAllowDriveOnlyBe.Tag = selectedProduct.AllowNamedDriversOnly.Value;
					this.panelDriverClause.Visible = true;

					displayOptions = true;
				}

				if (selectedProduct.NoClaimsBonusProtection != null)
				{
					this.checkNCB.Caption = "Protection for No Claims Bonus for " + FormatCurrency(selectedProduct.NoClaimsBonusProtection.Value) + " (Inc tax)";
					this.checkNCB.Tag = selectedProduct.NoClaimsBonusProtection.Value;
					this.panelOption2.Visible = true;

					displayOptions = true;

					if (selectedProduct.NoClaimsBonusProtection.Value > 0)
						this.checkNCB.Value = true;
				}

				if (selectedProduct.VoluntaryExcesses.Count > 0)
				{
					// The first combo entry is a placeholder; each later entry carries its cost in
					// TemporaryFieldDecimal1 and its excess amount in TemporaryFieldDecimal2.
					DOBaseCollection temp = new DOBaseCollection();
					temp.Add(new DOLookupExternal() { Name = CommonTexts.OptionPleaseSelect });
					foreach (ProductQuoteOptionExcess excess in selectedProduct.VoluntaryExcesses)
					{
						DOLookupExternal valueTmp = new DOLookupExternal { Name = "Less Voluntary Excess " + excess.Excess.ToString("0.00") + " - " + FormatCurrency(excess.Value) + "(Inc tax)", TemporaryFieldDecimal1 = excess.Value, TemporaryFieldDecimal2 = excess.Excess };
						temp.Add(valueTmp);
					}
					this.panelVoluntaryExcess.Visible = true;
					this.comboVoluntaryExcess.SetItems(temp);
					this.comboVoluntaryExcess.IncludeAddNew = false;
					this.comboVoluntaryExcess.SelectedMember = 0;

					displayOptions = true;
				}
				if (selectedProduct.RentalCarExcesses.Count > 0)
				{
					DOBaseCollection temp = new DOBaseCollection();
					temp.Add(new DOLookupExternal() { Name = CommonTexts.OptionPleaseSelect });
					foreach (ProductQuoteOptionExcess excess in selectedProduct.RentalCarExcesses)
					{
						DOLookupExternal valueTmp = new DOLookupExternal { Name = "Less Voluntary Excess " + excess.Excess.ToString("0.00") + " - " + FormatCurrency(excess.Value) + "(Inc tax)", TemporaryFieldDecimal1 = excess.Value, TemporaryFieldDecimal2 = excess.Excess };
						temp.Add(valueTmp);
					}
					this.panelRentalCarOption.Visible = true;
					this.comboRentalCarExcess.SetItems(temp);
					this.comboRentalCarExcess.IncludeAddNew = false;
					this.comboRentalCarExcess.SelectedMember = 0;

					displayOptions = true;
				}

				// The prices group is resized right away, because showing the immobiliser panel
				// changes the tallest visible panel inside it.
				if (selectedProduct.IsImmobilizerRequired)
				{
					checkImmobiliser.Value = false;
					this.panelImmobilizer.Visible = true;

					ResizeControl(this.groupPrices, this.panelPrice1);
				}
				else
				{
					this.panelImmobilizer.Visible = false;
				}

				this.groupOptions.Visible = displayOptions;
				this.panelHeader.Visible = true;
				if (!IsBinding)
				{
					ResizeControls();
				}
				IsBinding = false;
			}
		}

		/// <summary>
		/// The cost stored in Tag is added when the box is checked and subtracted when it is
		/// unchecked. For example, a 300.00 premium with a 25.00 roadside cost becomes 325.00 and
		/// then returns to 300.00. Changes made while IsBinding is set leave the price alone.
		/// </summary>
		private void checkBox_ValueChanged(object sender, EventArgs e)
		{
			if (!IsBinding)
			{
				AppCheckBox tmp = (AppCheckBox)((CheckBox)sender).Parent;
				if (tmp.Value == true)
				{
					UpdatePrice((decimal)tmp.Tag);
				}
				else
				{
					UpdatePrice(-(decimal)tmp.Tag);
				}
			}
		}

		/// <summary>
		/// Removes the previous selection's cost before adding the new one. For example, at 300.00,
		/// going from a -20.00 item to a -35.00 item gives 300 + 20 = 320, then 320 - 35 = 285.
		/// </summary>
		private void comboVoluntaryExcess_ValueChanged(object sender, EventArgs e)
		{
			if (mVoluntaryExcess != null)
			{
				UpdatePrice(-mVoluntaryExcess.TemporaryFieldDecimal1);
			}

			DOLookupExternal comboVoluntaryExcess = this.comboVoluntaryExcess.SelectedValue as DOLookupExternal;

			UpdatePrice(comboVoluntaryExcess.TemporaryFieldDecimal1);
			mVoluntaryExcess = comboVoluntaryExcess;
		}

		private void comboRentalCarExcess_ValueChanged(object sender, EventArgs e)
		{
			if (mRentalCarExcess != null)
			{
				UpdatePrice(-mRentalCarExcess.TemporaryFieldDecimal1);
			}

			DOLookupExternal comboRentalCarExcess = this.comboRentalCarExcess.SelectedValue as DOLookupExternal;

			UpdatePrice(comboRentalCarExcess.TemporaryFieldDecimal1);
			mRentalCarExcess = comboRentalCarExcess;
		}

		private void UpdatePrice(decimal cost)
		{
			SelectedProductPremium = SelectedProductPremium + cost;
			DisplayPrice();
		}

		private void DisplayPrice()
		{
			this.labelPremiumAmount.Caption = SelectedProductPremium.ToString("0.00") ?? "0.00";
			this.labelPremiumIncTax.Visible = true;
		}
		#endregion 
		#endregion 
		#region Private Methods 
		public void ResizeControls()
		{
			ResizeControl(this.groupDetails, this.panelOption1Body);
			ResizeControl(this.groupPrices, this.panelPrice1);
		}

		/// <summary>
		/// Sizes the group box to fit the lowest bottom edge among the visible child panels, and
		/// hides the group when no panel is visible. For example, with the panelPrice1 height at
		/// 121 and the immobiliser panel's bottom at 89, the group's height changes by 89 - 121 =
		/// -32, from 159 to 127.
		/// </summary>
		private void ResizeControl(GroupBox groupBox, Panel panel)
		{
			int largestValue = 0;

			foreach (object tmp in panel.Controls)
			{
				Panel panelTmp = tmp as Panel;

				if (panelTmp != null)
				{
					if (panelTmp.Visible == true)
					{
						if (largestValue < panelTmp.Bottom)
						{
							largestValue = panelTmp.Bottom;
						}
					}
				}
			}

			if (largestValue == 0)
			{
				groupBox.Visible = false;
			}
			else
			{
				groupBox.Visible = true;
				// Only the difference is applied, so the group's padding and caption area above
				// and below the panel keep their size.
				groupBox.Height += largestValue - panel.Size.Height;
			}
		}
		#endregion

		/// <summary>
		/// Focus goes to the scrolling outer panel, which is the first tab stop.
		/// </summary>
		public void FocusControls()
		{
			this.topControl.Focus();
		}
	}
}
