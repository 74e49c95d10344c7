using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Linq;
using Welvorio.Package.Core.BusinessFacade;
using System.Windows.Forms;
using Welvorio.RichClient.MC3Controls;
using Welvorio.RichClient.MC3Controls.View.Base;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.Common.Exceptions;
using Welvorio.Utilities.BusinessUtilities;
using Welvorio.Utilities.BusinessUtilities.Events;

namespace Welvorio.RichClient.MC3Controls.View.Sale
{
	public partial class PassengerSaleProductQualify : AppViewBase
	{
		/// <summary>
		/// The answer of a Yes/No question pair; with neither chosen the answer stays unset and the
		/// question is listed among the warnings of this save.
		/// </summary>
		private QuestionResult? GetWarningMessageIfNoAnswer(AppRadioButton yes, AppRadioButton no)
		{
			if (yes.Value)
			{
				return QuestionResult.Yes;
			}
			if (no.Value)
			{
				return QuestionResult.No;
			}
			messageBuilder.AppendLine(AppResourceTranslation.Val_QuestionRequired);
			return null;
		}

		private decimal sliderPercentage;

		/// <summary>
		/// A company chosen by hand keeps its selection; a given id selects that company.
		/// </summary>
		private void SetInsCompany(Guid companyId)
		{
			if (companyId != Guid.Empty)
			{
				FldVehiclePolicyInsurer.SelectedGuid = companyId;
			}
		}

		private void SetFinCompany(Guid companyId)
		{
			if (companyId != Guid.Empty)
			{
				FldFinancier.SelectedGuid = companyId;
			}
		}

		/// <summary>
		/// The selected payment method's member, 0 when none is chosen.
		/// </summary>
		private int SelectedPaymentMethodMember()
		{
			var selected = ProductPaymentMethodPanel.SelectedValue;
			return selected is DODealerzoneLookupInternal dealerzoneLookup ? dealerzoneLookup.Member
				: selected is DOLookupInternal lookup ? lookup.Member : 0;
		}

		/// <summary>
		/// An invoice is paid outright, so it counts as cash.
		/// </summary>
		private bool IsProductPaymentMethodSetAsCash()
		{
			return SelectedPaymentMethodMember() == (int)Welvorio.Package.Core.BusinessRules.DealerzoneService.ProductOrderMviPaymentMethod.Invoice;
		}

		private bool IsNonCashPaymentMethodSelected()
		{
			var member = SelectedPaymentMethodMember();
			return member != 0 && member != (int)Welvorio.Package.Core.BusinessRules.DealerzoneService.ProductOrderMviPaymentMethod.Invoice;
		}

		/// <summary>
		/// Empties the payment day and date lists that were derived for the earlier choices.
		/// </summary>
		private void ClearCustomPaymentFields()
		{
			cmbPaymentDay.ClearItems();
			cmbPaymentDate.ClearItems();
		}

		/// <summary>
		/// Puts the sale's customer in the default card holder and billing address fields, which
		/// the payment options take when the sale product holds none of its own.
		/// </summary>
		private void RestoreDefaultContactPaymentFields()
		{
			var customer = CurrentSaleProduct?.Sale?.PrimaryCustomer;
			if (customer == null)
			{
				return;
			}
			txtPaymentCustomerFirstName.Value = customer.FirstName;
			txtPaymentCustomerLastName.Value = customer.Name;
			txtPostalAddressLine1.Value = customer.EffectivePostalAddress1;
			txtPostalAddressLine2.Value = customer.EffectivePostalAddress2;
			txtPostalAddressSuburb.Value = customer.EffectivePostalSuburb;
			txtPostalAddressPostCode.Value = customer.EffectivePostalPostCode;
			cmbCityCode.SelectedGuid = customer.EffectivePostalCityId;
		}

		/// <summary>
		/// A question's premium add-on changes the product's sale amount (retail) and purchase
		/// amount (wholesale) by the given amounts.
		/// </summary>
		private void CalculatePremiumVehWholesaleRetail(decimal retail, decimal wholesale)
		{
			AcquisitionPricePanel.Value += retail;
			qualifyAmount += wholesale;
		}

		/// <summary>
		/// Shows the policy item value that the product's sale amount now holds.
		/// </summary>
		private void CalcPolicyItem(DOSaleProduct saleProduct)
		{
			numPolicyPrice.Value = saleProduct.SaleAmount;
		}

		/// <summary>
		/// Keeps the shown policy price as the default that a reset returns to.
		/// </summary>
		private void SetCustomFields()
		{
			lblPolicyPriceDefault.Tag = numPolicyPrice.Value;
		}

		/// <summary>
		/// The shown policy price becomes the product's sale amount.
		/// </summary>
		private void ApplyCustomFields(DOSaleProduct saleProduct)
		{
			saleProduct.SaleAmount = numPolicyPrice.Value;
			AcquisitionPricePanel.Value = numPolicyPrice.Value;
		}

		/// <summary>
		/// Returns the policy price to its kept default, or to the product's sale amount when none
		/// is kept.
		/// </summary>
		private void RestoreDefaultCustomFields(DOSaleProduct saleProduct, BFDealerzone bfDealerzone, BFEnvironment bfEnvironment, DOVehicle vehicle)
		{
			numPolicyPrice.Value = lblPolicyPriceDefault.Tag is decimal price ? price : saleProduct.SaleAmount;
		}

		/// <summary>
		/// Each extra question takes the answer of the Yes button tagged with its field type.
		/// </summary>
		private void SetEditDetailsAdditionalRequirement(DOSaleProduct saleProduct)
		{
			var yesButtons = new[] { g_purchaseVehicleStockRideShareRewardYes, g_purchaseVehicleAssistPackageRoadsideAssistYes, g_purchaseVehicleStockAdditionTowingCapacityYes, g_purchaseVehicleStockConsumableRequiredYes, g_purchaseVehicleStockDiagnosticRequiredYes };
			foreach (DODealerzoneQuestion question in CurrentValidationReqs.AdditionalQuestions)
			{
				var yes = yesButtons.FirstOrDefault(button => button.Tag is FormFieldType fieldType && fieldType == question.QuestionType);
				if (yes != null)
				{
					question.Answer = yes.Value ? QuestionResult.Yes : QuestionResult.No;
				}
			}
		}

		/// <summary>
		/// The general question lists, one a question, in the order the questions come.
		/// </summary>
		private List<AppComboBoxMulti> GetGeneralQuestionAppComboBoxes()
		{
			return new List<AppComboBoxMulti> { mvvmComboBoxMultiQualifyIsInitialRegistration, mvvmComboBoxMultiQualifyEstimateNumber, mvvmComboBoxMultiQualifyCollectionSchedule, mvvmComboBoxMultiQualifyDebitDayOfSale, mvvmComboBoxMultiQualifyAmountOfGlassProtection, mvvmComboBoxMultiQualifyFinanceLeaseCashAdvance };
		}

		/// <summary>
		/// The answers of each shown general question as one flags value (Id), in question order;
		/// Value tells whether the question is shown.
		/// </summary>
		private List<(bool Value, int Id)> GetPurchaseCoverRequirementsControls()
		{
			return GetGeneralQuestionAppComboBoxes()
				.Select(comboBox => (comboBox.Visible, (comboBox.SelectedMembers ?? new int[0]).Aggregate(0, (flags, member) => flags | member)))
				.ToList();
		}
	}
}
