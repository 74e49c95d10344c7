/*
 * Handles the events of a form that edits an insurance sale product, and fills its payment and
 * driver controls from the product's data object. A shared IsBinding flag is set while a handler
 * raises a command or rewrites a control. Change handlers check it first, so work started by code
 * does not loop back into them. CurrentValidationReqs decides which optional sections and buttons
 * take effect. Most combo handlers raise a CommandEventArgs through OnCommandInvoked rather than
 * acting themselves. The add and delete handlers for drivers keep the driver collection in step
 * with a fixed set of panels and keep the usage percentages summing to 100.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

// MC3 framework assemblies
using GarveRo.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.Common;

// MC3 BDP framework assemblies
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessRules;
using Welvorio.Package.Core.BusinessFacade;

// MC3 RichClient framework assemblies
using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Controls.View.Sale
{
    public partial class PassengerSaleProductQualify : AppViewBase
    {
        #region Private Methods

        /// <summary>
        /// Turns a positive/negative radio pair into three states. If neither is set the result is
        /// NotSet. If only the negative one is set the result is QuestionNotAnswered. If the
        /// positive one is set the result is QuestionAnswered, whatever the negative one holds.
        /// </summary>
        private QuestionResult CheckQuestionResult(AppRadioButton value, AppRadioButton valueNegative)
        {
            // All values must be set
            if (!value.Value && !valueNegative.Value)
                return QuestionResult.NotSet;   // Not Set
            else if (!value.Value)
                return QuestionResult.QuestionNotAnswered;
            else
                return QuestionResult.QuestionAnswered;
        }

        /// <summary>
        /// Pairs drivers with UI panels by position: driver i goes to the first control of panel i.
        /// The add and delete handlers call this before they change the Drivers collection, while
        /// the indexes still match the panels on screen.
        /// </summary>
        private void FillMVIDrivers(DOSaleProduct dataObject)
        {
            // The panel order from GetDriverPanels sets the pairing. There must be at least as
            // many panels as drivers, or the indexer below throws.
            List<Panel> availableSlots = GetDriverPanels();

            for (int DriverCnt = 0; DriverCnt < dataObject.MviFields.Drivers.Count; DriverCnt++)
            {
                DOSaleProduct.DOSaleProductMviDriver dataDriver = dataObject.MviFields.Drivers[DriverCnt];
                // The 'as' cast plus null check skips a panel whose first control is not a driver
                // control. A panel with no controls still throws at Controls[0].
                PassengerSaleProductQualifyDriver uiDriver = availableSlots[DriverCnt].Controls[0] as PassengerSaleProductQualifyDriver;
                if (uiDriver != null)
                    uiDriver.Fill(dataDriver);
            }
        }

        /// <summary>
        /// Fills the additional UI fields related to the payment options selected
        /// </summary>
        /// <param name="bfEnvironment"></param>
        /// <param name="bfDealerzone"></param>
        /// <param name="dataObject"></param>
        /// <param name="currentVehicle"></param>
        private void FillPaymentOptions(BFEnvironment bfEnvironment, BFDealerzone bfDealerzone, DOSaleProduct dataObject, DOVehicle currentVehicle)
        {
            // Both resets run before any section is decided. Each block below then either shows
            // and fills its controls or blanks and hides them, so a section never keeps values
            // from an earlier call.
            ClearCustomPaymentFields();
            RestoreDefaultContactPaymentFields();

            // Insurance Payment Period
            if (CurrentValidationReqs.HasConfigField(FormFieldType.General_InsurancePaymentPeriod)
                && this.cmbDealerzoneLookup.SelectedValue != null && !IsNonCashPaymentMethodSelected() && ((DODealerzoneLookupInternal)this.cmbDealerzoneLookup.SelectedValue).Member != 0)
            {
                // Get Payment Period Collection
                if (bfDealerzone.GetInsuranceProductPaymentPeriods(dataObject.Product.ProductRefEnum,
                    dataObject.Sale,
                    dataObject.Product,
                    dataObject,
                    currentVehicle).Count > 0)
                {
                    // GetInsuranceProductPaymentPeriods is called a second time with the same
                    // arguments to load the list whose count was just checked.
                    lblInsurancePaymentPeriods.Visible = true;
                    cmbInsurancePaymentPeriods.SetItems(bfDealerzone.GetInsuranceProductPaymentPeriods(dataObject.Product.ProductRefEnum,
                        dataObject.Sale,
                        dataObject.Product,
                        dataObject,
                        currentVehicle));
                    // The stored period id is selected only after SetItems, so it can match one of
                    // the newly loaded items.
                    cmbInsurancePaymentPeriods.SelectedGuid = dataObject.MviFields.PaymentPeriodId;
                }
                else
                {
                    // No periods are offered for this product and vehicle, so the label is hidden,
                    // although the cash-payment conditions above hold.
                    lblInsurancePaymentPeriods.Visible = false;
                }
            }
            else
            {
                // Reached when the config field is absent, no dealerzone is selected, a non-cash
                // method is selected, or the selected dealerzone's Member is 0.
                lblInsurancePaymentPeriods.Visible = false;
            }

            // Direct Debit
            bool isVisible = IsNonCashPaymentMethodSelected();
            // isVisible is true only for a non-cash payment method. It gates the direct debit,
            // card billing and payment address sections, and each of these also needs its own
            // config field.
            if (isVisible && CurrentValidationReqs.HasConfigField(FormFieldType.General_DirectDebit))
            {
                tbDirectDebit.Visible = true;
                // The stored bank name and account number are shown as they are; no defaults are
                // taken from other fields here.
                txtBankDD.Value = dataObject.MviFields.DirectDebitBankAccName;
                txtAccNumberDD.Value = dataObject.MviFields.DirectDebitBankAccNo;
            }
            else
            {
                // The fields are blanked as well as hidden, so a hidden section shows nothing when
                // it is shown again.
                txtBankDD.Value = String.Empty;
                txtAccNumberDD.Value = String.Empty;
                tbDirectDebit.Visible = false;
            }

            // Credit Card Billing
            if (isVisible && CurrentValidationReqs.HasConfigField(FormFieldType.General_CreditCardBilling))
            {
                cardHolderVisible.Visible = true;
                // Fill out the cardholder name with passenger name if there is insufficient data in the object
                if (String.IsNullOrWhiteSpace(dataObject.MviFields.PaymentCustomerFirstName)) dataObject.MviFields.PaymentCustomerFirstName = txtPaymentCustomerFirstName.Value;
                if (String.IsNullOrWhiteSpace(dataObject.MviFields.PaymentCustomerLastName)) dataObject.MviFields.PaymentCustomerLastName = txtPaymentCustomerLastName.Value;
                // The card holder fields show the object's values after defaulting, so they hold
                // either the saved names or the copied passenger names.
                txtPassengerOtherNameCC.Value = dataObject.MviFields.PaymentCustomerFirstName;
                txtPassengerSurnameCC.Value = dataObject.MviFields.PaymentCustomerLastName;
            }
            else
            {
                txtPassengerOtherNameCC.Value = String.Empty;
                txtPassengerSurnameCC.Value = String.Empty;
                cardHolderVisible.Visible = false;
            }

            // Payment Address
            if (isVisible && CurrentValidationReqs.HasConfigField(FormFieldType.General_BillingAddressOther))
            {
                tbPaymentAddress.Visible = true;
                // Fill out the payment detail with applicant details if there is insufficient data in the object
                if (String.IsNullOrWhiteSpace(dataObject.MviFields.PaymentCustomerPostalAddressLine1)) dataObject.MviFields.PaymentCustomerPostalAddressLine1 = txtPostalAddressLine1.Value;
                if (String.IsNullOrWhiteSpace(dataObject.MviFields.PaymentCustomerPostalAddressLine2)) dataObject.MviFields.PaymentCustomerPostalAddressLine2 = txtPostalAddressLine2.Value;
                if (String.IsNullOrWhiteSpace(dataObject.MviFields.PaymentCustomerPostalAddressSuburb)) dataObject.MviFields.PaymentCustomerPostalAddressSuburb = txtPostalAddressSuburb.Value;
                if (dataObject.MviFields.PaymentCustomerPostalAddressCityId == Guid.Empty) dataObject.MviFields.PaymentCustomerPostalAddressCityId = cmbCityCode.SelectedGuid;
                if (String.IsNullOrWhiteSpace(dataObject.MviFields.PaymentCustomerPostalAddressPostCode)) dataObject.MviFields.PaymentCustomerPostalAddressPostCode = txtPostalAddressPostCode.Value;

                txtAddressLine1.Value = dataObject.MviFields.PaymentCustomerPostalAddressLine1;
                txtSuburb.Value = dataObject.MviFields.PaymentCustomerPostalAddressSuburb;
                // The city list is loaded for the current vehicle's class and is passed the stored
                // city id before that id is selected. currentVehicle must be non-null here.
                cmbCity.SetItems(bfEnvironment.SelectLookupExternalCollection(currentVehicle.VehicleClass, LookupExternalCollection.LocationCity, dataObject.MviFields.PaymentCustomerPostalAddressCityId, true));
                cmbCity.SelectedGuid = dataObject.MviFields.PaymentCustomerPostalAddressCityId;
                txtPostalCode.Value = dataObject.MviFields.PaymentCustomerPostalAddressPostCode;
            }
            else
            {
                txtAddressLine1.Value = String.Empty;
                txtSuburb.Value = String.Empty;
                // Only the city selection is reset; the city combo keeps whatever list it was last
                // given.
                cmbCity.SelectedGuid = Guid.Empty;
                txtPostalCode.Value = String.Empty;
                tbPaymentAddress.Visible = false;
            }
        }

        #endregion

        #region Methods

        #region Control Events

        /// <summary>
        /// The member name controls can be used only while the member discount box is ticked.
        /// Unticking disables them but leaves their values.
        /// </summary>
        private void chkMemberDiscount_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chkMemberDiscount.Value)
            {
                label45.Enabled = true;
                txtMemberName.Enabled = true;
                lblMemberNumber.Enabled = true;
            }
            else
            {
                label45.Enabled = false;
                txtMemberName.Enabled = false;
                lblMemberNumber.Enabled = false;
            }
        }

        /// <summary>
        /// The previous policy number field is enabled only while the driver voucher box is ticked.
        /// Its text is kept when disabled.
        /// </summary>
        private void chkDriverOtherVouchers_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chkDriverOtherVouchers.Value)
            {
                txtPreviousPolicyNumber.Enabled = true;
            }
            else
            {
                txtPreviousPolicyNumber.Enabled = false;
            }
        }

        /// <summary>
        /// This is the vehicle-side twin of the driver voucher handler, and the policy number is
        /// likewise kept when disabled.
        /// </summary>
        private void chkVehicleOtherVouchers_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chkVehicleOtherVouchers.Value)
            {
                txtPreviousPolicyNumberVeh.Enabled = true;
            }
            else
            {
                txtPreviousPolicyNumberVeh.Enabled = false;
            }
        }

        /// <summary>
        /// Unlike the voucher boxes, unticking direct debit also empties the account number, so no
        /// number stays behind on a disabled field.
        /// </summary>
        private void chkDirectDebit_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chkDirectDebit.Value)
            {
                txtDirectDebitAccNo.Enabled = true;
            }
            else
            {
                txtDirectDebitAccNo.Enabled = false;
                txtDirectDebitAccNo.Value = string.Empty;
            }
        }

        /// <summary>
        /// A user commit raises the InsuranceCompanyMenu command. IsBinding is raised first, so
        /// change events fired while the command runs are ignored here and in the other guarded
        /// handlers. The finally block clears the flag even if the command throws.
        /// </summary>
        private void cmbPrincipalSalutations_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            if (!IsBinding)
            {
                try
                {
                    IsBinding = true;
                    CommandEventArgs crmCmdEventArgs = new CommandEventArgs(CommandNames.InsuranceCompanyMenu);
                    OnCommandInvoked(sender, crmCmdEventArgs);
                }
                finally
                {
                    IsBinding = false;
                }
            }
        }

        /// <summary>
        /// Opening the selection form raises InsuranceCompanyViewForm, using the same IsBinding
        /// guard as the menu command.
        /// </summary>
        private void cmbPrincipalSalutations_SelectionFormInvoked(object sender, System.EventArgs e)
        {
            if (!IsBinding)
            {
                try
                {
                    IsBinding = true;
                    CommandEventArgs crmCmdEventArgs = new CommandEventArgs(CommandNames.InsuranceCompanyViewForm);
                    OnCommandInvoked(sender, crmCmdEventArgs);
                }
                finally
                {
                    IsBinding = false;
                }
            }
        }

        /// <summary>
        /// A change of index made by the user, not by binding, calls SetInsCompany with Guid.Empty.
        /// </summary>
        private void cmbPrincipalSalutations_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!IsBinding)
            {
                SetInsCompany(Guid.Empty);
            }
        }

        /// <summary>
        /// label45's events follow the insurer pattern but raise the finance company commands.
        /// </summary>
        private void label45_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            if (!IsBinding)
            {
                try
                {
                    IsBinding = true;
                    CommandEventArgs crmCmdEventArgs = new CommandEventArgs(CommandNames.FinanceCompanyMenu);
                    OnCommandInvoked(sender, crmCmdEventArgs);
                }
                finally
                {
                    IsBinding = false;
                }
            }
        }

        /// <summary>
        /// This mirrors the insurer index handler: a user change calls SetFinCompany with
        /// Guid.Empty.
        /// </summary>
        private void label45_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!IsBinding)
            {
                SetFinCompany(Guid.Empty);
            }
        }

        /// <summary>
        /// The command carries the id selected in FldVehicleMake rather than anything read from
        /// sender. The model handler below does the same with FldVehicleModel.
        /// </summary>
        private void cmbVehicleManufacturer_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            if (!IsBinding)
            {
                try
                {
                    IsBinding = true;
                    CommandEventArgs crmCmdEventArgs = new CommandEventArgs(CommandNames.VehicleManufacturerMenu, FldVehicleMake.SelectedGuid);
                    OnCommandInvoked(sender, crmCmdEventArgs);
                }
                finally
                {
                    IsBinding = false;
                }
            }
        }

        private void cmbVehicleModel_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            if (!IsBinding)
            {
                try
                {
                    IsBinding = true;
                    CommandEventArgs crmCmdEventArgs = new CommandEventArgs(CommandNames.VehicleModelMenu, FldVehicleModel.SelectedGuid);
                    OnCommandInvoked(sender, crmCmdEventArgs);
                }
                finally
                {
                    IsBinding = false;
                }
            }
        }

        /// <summary>
        /// This and the following lookup handlers pass their own combo's selected id with the
        /// command.
        /// </summary>
        private void cmbVehicleColour_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            if (!IsBinding)
            {
                try
                {
                    IsBinding = true;
                    CommandEventArgs crmCmdEventArgs = new CommandEventArgs(CommandNames.VehicleColourMenu, cmbVehicleColour.SelectedGuid);
                    OnCommandInvoked(sender, crmCmdEventArgs);
                }
                finally
                {
                    IsBinding = false;
                }
            }
        }

        private void cmbVehicleBodyStyle_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            if (!IsBinding)
            {
                try
                {
                    IsBinding = true;
                    CommandEventArgs crmCmdEventArgs = new CommandEventArgs(CommandNames.VehicleBodyTypeMenu, cmbVehicleBodyStyle.SelectedGuid);
                    OnCommandInvoked(sender, crmCmdEventArgs);
                }
                finally
                {
                    IsBinding = false;
                }
            }
        }

        private void cmbVehicleFuelType_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            if (!IsBinding)
            {
                try
                {
                    IsBinding = true;
                    CommandEventArgs crmCmdEventArgs = new CommandEventArgs(CommandNames.VehicleFuelTypeMenu, cmbVehicleFuelType.SelectedGuid);
                    OnCommandInvoked(sender, crmCmdEventArgs);
                }
                finally
                {
                    IsBinding = false;
                }
            }
        }

        private void cmbPolicyUsage_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            if (!IsBinding)
            {
                try
                {
                    IsBinding = true;
                    CommandEventArgs crmCmdEventArgs = new CommandEventArgs(CommandNames.PolicyUsageTypeMenu, cmbPolicyUsage.SelectedGuid);
                    OnCommandInvoked(sender, crmCmdEventArgs);
                }
                finally
                {
                    IsBinding = false;
                }
            }
        }

        private void cmbDriverLicenceType_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            if (!IsBinding)
            {
                try
                {
                    IsBinding = true;
                    CommandEventArgs crmCmdEventArgs = new CommandEventArgs(CommandNames.DriverLicenceTypeMenu, cmbDriverLicenceType.SelectedGuid);
                    OnCommandInvoked(sender, crmCmdEventArgs);
                }
                finally
                {
                    IsBinding = false;
                }
            }
        }

        private void cmbVehiclePUsage_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            if (!IsBinding)
            {
                try
                {
                    IsBinding = true;
                    CommandEventArgs crmCmdEventArgs = new CommandEventArgs(CommandNames.VehiclePUsageTypeMenu, cmbVehiclePUsage.SelectedGuid);
                    OnCommandInvoked(sender, crmCmdEventArgs);
                }
                finally
                {
                    IsBinding = false;
                }
            }
        }

        /// <summary>
        /// Brand segment and vehicle usage raise their commands without an id.
        /// </summary>
        private void cmbVehicleBrandSegment_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            if (!IsBinding)
            {
                try
                {
                    IsBinding = true;
                    CommandEventArgs crmCmdEventArgs = new CommandEventArgs(CommandNames.VehicleBrandSegmentMenu);
                    OnCommandInvoked(sender, crmCmdEventArgs);
                }
                finally
                {
                    IsBinding = false;
                }
            }
        }

        private void cmbVehicleUsage_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            if (!IsBinding)
            {
                try
                {
                    IsBinding = true;
                    CommandEventArgs crmCmdEventArgs = new CommandEventArgs(CommandNames.VehicleUsageTypeMenu);
                    OnCommandInvoked(sender, crmCmdEventArgs);
                }
                finally
                {
                    IsBinding = false;
                }
            }
        }

        /// <summary>
        /// The button does nothing unless the config includes Insurance_ItemValueCalcButton. Fill
        /// runs before CalcPolicyItem on the same object, so the calculation works from the values
        /// just filled in.
        /// </summary>
        private void btnPolicyItemValueCalc_Click(object sender, EventArgs e)
        {
            if (!IsBinding && CurrentSaleProduct != null && CurrentValidationReqs.HasConfigField(FormFieldType.Insurance_ItemValueCalcButton))
            {
                Fill(CurrentSaleProduct);

                CalcPolicyItem(CurrentSaleProduct);
            }
        }

        private void btnPolicyItemValueReset_Click(object sender, EventArgs e)
        {
            if (!IsBinding && CurrentSaleProduct != null)
            {
                // CurrentSaleVehicle is dereferenced directly here, while the driver handlers fall
                // back to the sale's primary vehicle when it is null.
                RestoreDefaultCustomFields(CurrentSaleProduct, GetBFDealerzone(CurrentUserContext), GetBFEnvironment(CurrentUserContext), CurrentSaleVehicle.Vehicle);
            }
        }

        /// <summary>
        /// Occurs when the user changes the selected date
        /// </summary>
        private void startDateTime_SelectedDateChanged(object sender, EventArgs e)
        {
            if (!this.IsBinding && CurrentSaleProduct != null)
            {
                // A date change by the user, not by binding, clears the custom payment fields.
                // FillPaymentOptions also clears them first.
                ClearCustomPaymentFields();
            }
        }

        private void cmbInsurancePaymentPeriods_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.IsBinding && CurrentSaleProduct != null)
            {
                // A user change of payment period restores the default contact payment fields.
                RestoreDefaultContactPaymentFields();
            }
        }

        /// <summary>
        /// Reformats the date text as the user types. All separators are removed and '-' is put
        /// back after the 2nd, 6th and 13th characters of the stripped text. For example, a
        /// stripped value "ABCDEFGHIJKLMNO" becomes "AB-CDEF-GHIJKLM-NO". The builder insert
        /// indexes 2, 7 and 15 are those positions shifted by the dashes already inserted.
        /// </summary>
        private void txtRadioExpiryDate_TextChanged(object sender, EventArgs e)
        {
            if (!this.IsBinding)
            {
                // sender must be a MaskedTextBox, because txtBox is used without a null check.
                MaskedTextBox txtBox = sender as MaskedTextBox;
                int p_intLocation = txtBox.SelectionStart;
                bool p_booAtEnding = false;

                // The caret counts as at the end only for non-empty text with the caret just past
                // the last character. That is the case where it must follow the inserted dashes.
                if (txtBox.Text.Length > 0)
                {
                    if (p_intLocation == txtBox.Text.Length)
                    {
                        p_booAtEnding = true;
                    }
                }

                string strDate = txtBox.Text.Replace(Decisionmate.RegexSeparator(), Decisionmate.RegexEmpty());

                StringBuilder strBuilder = new StringBuilder(strDate);

                bool addLast = false;
                // addLast records that the user has just typed a separator. A dash is then kept
                // even when the stripped text ends exactly at a boundary: "AB" followed by a
                // separator gives "AB-", while a plain "AB" gets no dash.
                if (txtBox.Text.EndsWith(Decisionmate.RegexSeparator())) addLast = true;

                // First separator “-“
                if (strDate.Length > 2 || addLast && strDate.Length >= 2)
                {
                    // When addLast and the length equals the boundary, the insert index equals the
                    // builder length, so the dash is appended rather than inserted.
                    strBuilder.Insert(2, '-');
                }

                // Second separator “-“
                if (strDate.Length > 6 || addLast && strDate.Length >= 6)
                {
                    strBuilder.Insert(7, '-');
                }

                // Third separator	 “-“
                if (strDate.Length > 13 || addLast && strDate.Length >= 13)
                {
                    strBuilder.Insert(15, '-');
                }

                // IsBinding is set around the assignment because setting Text raises TextChanged
                // again. The guard at the top makes that nested call do nothing.
                IsBinding = true;
                txtBox.Text = strBuilder.ToString();
                IsBinding = false;

                if (p_booAtEnding == true)
                {
                    txtBox.SelectionStart = txtBox.Text.Length;
                }
                else
                {
                    // The old caret index is reused unchanged, so after a dash is inserted before
                    // it, the caret sits one character earlier relative to the text.
                    txtBox.SelectionStart = p_intLocation;
                }
            }
        }

        private void btnInsuranceCompanySearch_Click(object sender, EventArgs e)
        {
            // The insurer dialog can end in one of two ways. An insurer whose caption already
            // exists in the combo is simply selected. Otherwise the user is asked whether to
            // create it as a new company.
            PassengerSaleProductQualifyInsuranceCompanyForm newFrm = new PassengerSaleProductQualifyInsuranceCompanyForm(CurrentUserContext, CurrentSaleProduct);
            if (newFrm.ShowDialog(this) == DialogResult.OK && newFrm.SelectedItem != null)
            {
                // Matching is by caption against the combo's items, so the dialog's item id plays
                // no part in finding an existing insurer.
                DOBase existingItem = FldVehiclePolicyInsurer.GetItem(newFrm.SelectedItem.Caption);
                if (existingItem != null)
                {
                    FldVehiclePolicyInsurer.SelectedValue = existingItem;
                    return;
                }

                if (ShowMessage("Question", String.Format(Decisionmate.RegexCompanyMessage(), newFrm.SelectedItem.Caption), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    BFCompany bfCompany = GetBFCompany(CurrentUserContext);
                    // The new company is marked for insurance sales, named from the dialog, and
                    // saved before SetInsCompany selects it.
                    DOContactBase company = bfCompany.CreateCompany(ContactType.Company);
                    company.SalesStatusInsurance = true;
                    company.Name = newFrm.SelectedItem.Caption;
                    bfCompany.SaveContactBase(null, company);
                    SetInsCompany(company);
                }
            }
        }

        private void btnFinanceCompanySearch_Click(object sender, EventArgs e)
        {
            // This mirrors the insurer search against FldFinancier, and a created company is
            // marked for finance sales instead.
            PassengerSaleProductQualifyFinanceCompanyForm newFrm = new PassengerSaleProductQualifyFinanceCompanyForm(CurrentUserContext, CurrentSaleProduct);
            if (newFrm.ShowDialog(this) == DialogResult.OK && newFrm.SelectedItem != null)
            {
                DOBase existingItem = FldFinancier.GetItem(newFrm.SelectedItem.Caption);
                if (existingItem != null)
                {
                    FldFinancier.SelectedValue = existingItem;
                    return;
                }

                if (ShowMessage("Question", String.Format(Decisionmate.RegexCompanyMessage(), newFrm.SelectedItem.Caption), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    BFCompany bfCompany = GetBFCompany(CurrentUserContext);
                    DOContactBase company = bfCompany.CreateCompany(ContactType.Company);
                    company.SalesStatusFinance = true;
                    company.Name = newFrm.SelectedItem.Caption;
                    bfCompany.SaveContactBase(null, company);
                    SetFinCompany(company);
                }
            }
        }

        private void btnPolicyRadiosNotice_Click(object sender, EventArgs e)
        {
            // Runs after the make dialog returns OK. It resolves manufacturer, model and variant,
            // selecting entries that already exist and building unsaved lookup objects for new
            // ones. It then asks once before saving and applies the new ones to the screen.
            PassengerSaleProductQualifyVehicleMakeForm newFrm = new PassengerSaleProductQualifyVehicleMakeForm(CurrentUserContext, CurrentSaleProduct);
            if (newFrm.ShowDialog(this) == DialogResult.OK)
            {
                // txtVehicleId.Tag must hold a boxed Guid for the cast. When no sale vehicle
                // matches, the sale's primary vehicle is used.
                DOSaleVehicle seachVehicle = CurrentSaleProduct.Sale.SaleVehicles.GetFirstItem<DOSaleVehicle>(delegate(DOSaleVehicle sv)
                {
                    return sv.Id == (Guid)txtVehicleId.Tag;
                });
                // vehicle supplies only the class used to create new lookups. The manufacturer
                // comparisons below use CurrentSaleVehicle instead.
                DOVehicle vehicle = seachVehicle != null ? seachVehicle.Vehicle : CurrentSaleProduct.Sale.PrimarySaleVehicle;

                DOLookupExternal manu = null;
                DOLookupExternal model = null;
                DOLookupExternal variant = null;

                BFEnvironment bfEnv = GetBFEnvironment(CurrentUserContext);

                // A manufacturer is used only if it is non-null, has a non-empty id, and its
                // caption does not contain the Decisionmate.RegexExcluded() text, compared
                // ignoring case. Model and variant are nested inside this check, so they are never
                // resolved without a manufacturer.
                if (newFrm.SelectedManufacturer != null
                && newFrm.SelectedManufacturer.Id != Guid.Empty
                && newFrm.SelectedManufacturer.Caption.IndexOf(Decisionmate.RegexExcluded(), StringComparison.InvariantCultureIgnoreCase) < 0)
                {
                    // An existing manufacturer is found by caption among FldVehicleMake's items
                    // and selected. Otherwise a new lookup is created for the vehicle class with
                    // PersistenceStatus New; it is not saved here.
                    DOLookupExternal tmpManu = (DOLookupExternal)FldVehicleMake.GetItem(newFrm.SelectedManufacturer.Caption);
                    if (tmpManu != null)
                    {
                        manu = tmpManu;
                        FldVehicleMake.SelectedValue = tmpManu;
                    }
                    else
                    {
                        manu = bfEnv.CreateLookupExternal(vehicle.VehicleClass, LookupExternalCollection.VehicleManufacturer);
                        manu.Name = newFrm.SelectedManufacturer.Caption;
                    }

                    if (newFrm.SelectedModel != null
                    && newFrm.SelectedModel.Id != Guid.Empty
                    && newFrm.SelectedModel.Caption.IndexOf(Decisionmate.RegexExcluded(), StringComparison.InvariantCultureIgnoreCase) < 0)
                    {
                        // Models are matched by exact, case-sensitive Name among the
                        // manufacturer's Branches. The exclusion check above, by contrast, ignores
                        // case.
                        DOLookupExternal tmpModel = manu.Branches.GetFirstItem<DOLookupExternal>(delegate(DOLookupExternal vm)
                        {
                            return vm.Name == newFrm.SelectedModel.Caption;
                        });
                        if (tmpModel != null)
                        {
                            model = tmpModel;
                            FldVehicleModel.SelectedValue = tmpModel;
                        }
                        else
                        {
                            model = bfEnv.CreateLookupExternal(vehicle.VehicleClass, LookupExternalCollection.VehicleModel);
                            // ParentId ties the new model to the manufacturer's id, whether that
                            // manufacturer already existed or was just created.
                            model.ParentId = manu.Id;
                            model.Name = newFrm.SelectedModel.Caption;
                        }

                        if (newFrm.SelectedVariant != null
                        && newFrm.SelectedVariant.Id != Guid.Empty
                        && newFrm.SelectedVariant.Caption.IndexOf(Decisionmate.RegexExcluded(), StringComparison.InvariantCultureIgnoreCase) < 0)
                        {
                            // Variants are matched under the resolved model the same way; a new
                            // variant takes the model's id as its parent.
                            DOLookupExternal tmpVariant = model.Branches.GetFirstItem<DOLookupExternal>(delegate(DOLookupExternal vm)
                            {
                                return vm.Name == newFrm.SelectedVariant.Caption;
                            });
                            if (tmpVariant != null)
                            {
                                variant = tmpVariant;
                                cmbVehicleModelVariant.SelectedValue = tmpVariant;
                            }
                            else
                            {
                                variant = bfEnv.CreateLookupExternal(vehicle.VehicleClass, LookupExternalCollection.VehicleVariant);
                                variant.ParentId = model.Id;
                                variant.Name = newFrm.SelectedVariant.Caption;
                            }
                        }
                    }
                }

                // The message lists a new manufacturer always. New models and variants are listed
                // only when the manufacturer differs from the current sale vehicle's ManuId.
                // Example: the current vehicle's own manufacturer with a new model gives an empty
                // message, so no question is asked and nothing is saved.
                string message = String.Empty;
                if (manu != null && manu.PersistenceStatus == ObjectPersistenceStatus.New)
                {
                    message += String.Format(Decisionmate.RegexStatement1(), manu.Caption);
                }
                // manu is non-null whenever model or variant is set, because both are only built
                // inside the manufacturer branch. This is why manu.Id can be read in the later
                // checks on model and variant.
                if (manu != null && CurrentSaleVehicle.Vehicle.ManuId != manu.Id)
                {
                    if (model != null && model.PersistenceStatus == ObjectPersistenceStatus.New)
                    {
                        if (message.Length > 0)
                        {
                            message += Decisionmate.MessageSeparator();
                        }
                        message += String.Format(Decisionmate.RegexStatement2(), model.Caption);
                    }
                    if (variant != null && variant.PersistenceStatus == ObjectPersistenceStatus.New)
                    {
                        if (message.Length > 0)
                        {
                            message += Decisionmate.MessageSeparator();
                        }
                        message += String.Format(Decisionmate.RegexStatement3(), variant.Caption);
                    }
                }

                // Manufacturer, model and variant are listed together in one confirmation. The new
                // ones are saved only when the user answers Yes.
                bool saveNew = message.Length > 0
                    && ShowMessage("Question", String.Format(Decisionmate.RegexMessage(), message), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
                // SetVehicleManufacturer runs only after a new manufacturer has been saved on Yes.
                // An existing one was already selected during lookup.
                if (saveNew && manu != null && manu.PersistenceStatus == ObjectPersistenceStatus.New)
                {
                    bfEnv.SaveLookupExternal(null, manu);
                    SetVehicleManufacturer(manu);
                }
                if (model != null && model.PersistenceStatus == ObjectPersistenceStatus.New)
                {
                    // The model is saved only on Yes, when the manufacturer differs from the current
                    // vehicle's. It is applied to the screen in either case.
                    if (saveNew && CurrentSaleVehicle.Vehicle.ManuId != manu.Id) bfEnv.SaveLookupExternal(null, model);
                    SetVehicleModel(model);
                }
                if (variant != null && variant.PersistenceStatus == ObjectPersistenceStatus.New)
                {
                    // A new variant follows the same rule as the model: it is saved only on Yes
                    // with a different manufacturer, but it is always applied to the screen.
                    if (saveNew && CurrentSaleVehicle.Vehicle.ManuId != manu.Id) bfEnv.SaveLookupExternal(null, variant);
                    SetVehicleVariant(variant);
                }
            }
        }

        private void chkMviFields_QuestionNoticeSold_Click(object sender, EventArgs e)
        {
            // Restores the default price kept in the label's Tag. The Tag must hold a boxed
            // Decimal, or the unboxing cast throws.
            numPolicyPrice.Value = (Decimal)lblPolicyPriceDefault.Tag;
        }

        private void btnDriverAdd_Click(object sender, EventArgs e)
        {
            // The wait cursor is restored in finally, so an exception in the refresh still returns
            // the previous cursor.
            Cursor crsBefore = Cursor.Current;
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // A driver can be added only while a free panel remains. At capacity the click
                // disables the button instead. This happens on the click after the last panel is
                // filled, not when it is filled.
                if (CurrentSaleProduct.MviFields.Drivers.Count < GetDriverPanels().Count)
                {
                    // The current panels are synced before the new driver is added, while the
                    // collection and the panels still line up by index.
                    FillMVIDrivers(CurrentSaleProduct);

                    // Add new driver to collection
                    CurrentSaleProduct.MviFields.Drivers.Add(new DOSaleProduct.DOSaleProductMviDriver() { PercentageUse = Decimal.ToInt32(10) });
                    // The first driver takes up the difference so that usage sums to 100. Example:
                    // one driver at 100 plus a new one at 10 gives 110, so driver 0 gets 100 - 110
                    // = -10 and ends at 90.
                    CurrentSaleProduct.MviFields.Drivers[0].PercentageUse += (Decimal.ToInt32(100) - CurrentSaleProduct.MviFields.Drivers.Sum(driver => driver.PercentageUse));

                    // Refresh list
                    DOVehicle currentVehicle = CurrentSaleVehicle != null ? CurrentSaleVehicle.Vehicle : CurrentSaleProduct.Sale.PrimarySaleVehicle;
                    // FillPaymentOptions is rerun to refresh the form after the change, and then
                    // the driver group box is resized to its panel.
                    FillPaymentOptions(GetBFEnvironment(CurrentUserContext), GetBFDealerzone(CurrentUserContext), CurrentSaleProduct, currentVehicle);
                    ResizeGroupBox(gbxDrivers, pnlDrivers);
                }
                else
                {
                    btnDriverAdd.Enabled = false;
                }
            }
            finally
            {
                Cursor.Current = crsBefore;
            }
        }

        private void PassengerSaleProductQualifyDriver_CommandInvoked(object sender, CommandEventArgs e)
        {
            // Only DriverDelete is handled; any other command from a driver control is ignored.
            // The driver to remove arrives as the event's DataObject and is removed by reference.
            if (e.Command.Equals(CommandNames.DriverDelete))
            {
                Cursor crsBefore = Cursor.Current;
                try
                {
                    Cursor.Current = Cursors.WaitCursor;

                    // Set all drivers
                    FillMVIDrivers(CurrentSaleProduct);

                    // Remove driver from collection
                    CurrentSaleProduct.MviFields.Drivers.Remove(e.DataObject as DOSaleProduct.DOSaleProductMviDriver);
                    // After the removal, driver 0 again absorbs the gap to 100. Example: 90 and 10
                    // with the 10 removed sums to 90, so driver 0 gets +10 and ends at 100.
                    CurrentSaleProduct.MviFields.Drivers[0].PercentageUse += (Decimal.ToInt32(100) - CurrentSaleProduct.MviFields.Drivers.Sum(driver => driver.PercentageUse));

                    // Refresh list
                    DOVehicle currentVehicle = CurrentSaleVehicle != null ? CurrentSaleVehicle.Vehicle : CurrentSaleProduct.Sale.PrimarySaleVehicle;
                    FillPaymentOptions(GetBFEnvironment(CurrentUserContext), GetBFDealerzone(CurrentUserContext), CurrentSaleProduct, currentVehicle);
                    ResizeGroupBox(gbxDrivers, pnlDrivers);
                }
                finally
                {
                    Cursor.Current = crsBefore;
                }
            }
        }

        private void validationRadios_Click(object sender, EventArgs e)
        {
            if (!IsBinding)
            {
                // The click comes from the inner RadioButton, and its parent is the AppRadioButton
                // whose Tag names the question.
                AppRadioButton validationControl = (sender as RadioButton).Parent as AppRadioButton;

                // Check to see if dealerzone policy has an add on amount
                ValidationRadios_ScriptCheck(validationControl);
            }
        }

        private void ValidationRadios_ScriptCheck(AppRadioButton validationControl)
        {
            // Tag must hold a FormFieldType. The first additional question of that type supplies
            // the add-on amounts, and a control with no matching question changes nothing.
            FormFieldType formFieldType = (FormFieldType)validationControl.Tag;
            DODealerzoneQuestion tmpDZQuestion = CurrentValidationReqs.AdditionalQuestions.FirstOrDefault(dzQuestion => dzQuestion.QuestionType == formFieldType);
            if (tmpDZQuestion != null)
            {
                if (validationControl.Value)
                {
                    // Setting the answer adds the question's retail and wholesale add-ons.
                    // Clearing it passes the same amounts negated. For example, 50 retail and 30
                    // wholesale are added on set and removed on clear with -50 and -30.
                    CalculatePremiumVehWholesaleRetail(tmpDZQuestion.PremiumAddOnAmountRetail, tmpDZQuestion.PremiumAddOnAmountWholesale);
                }
                else
                {
                    CalculatePremiumVehWholesaleRetail(-tmpDZQuestion.PremiumAddOnAmountRetail, -tmpDZQuestion.PremiumAddOnAmountWholesale);
                }
            }

        }

        private void chkQ2_Click(object sender, EventArgs e)
        {
            if (!IsBinding)
            {
                // Question 2 applies the same add-on logic as the other validation radios before
                // it handles its reason field.
                AppRadioButton validationControl = (sender as RadioButton).Parent as AppRadioButton;

                // Check to see if dealerzone policy has an add on amount
                ValidationRadios_ScriptCheck(validationControl);

                // Enable reason text box if question asnwered No
                if (validationControl.Value)
                {
                    txtQuestion2Reason.Enabled = true;
                }
                else
                {
                    // A cleared answer forces the notice-sold box on and locks the reason box. The
                    // reason text is not emptied.
                    chkMviFields_QuestionNoticeSold.Value = true;
                    txtQuestion2Reason.Enabled = false;
                }
            }
        }

        private void btnInsurerNoticeUpdates_Click(object sender, EventArgs e)
        {
            if (!IsBinding)
            {
                // The insurer update button calls SetCustomFields, while the finance and vehicle
                // update buttons below apply the custom fields to the current sale product.
                SetCustomFields();
            }
        }

        private void btnFinanceNoticeUpdate_Click(object sender, EventArgs e)
        {
            if (!IsBinding)
            {
                ApplyCustomFields(CurrentSaleProduct);
            }
        }

        private void btnVehicleNoticeUpdate_Click(object sender, EventArgs e)
        {
            if (!IsBinding)
            {
                ApplyCustomFields(CurrentSaleProduct);
            }
        }

        #endregion

        #endregion
    }
}
