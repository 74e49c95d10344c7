/*
 * Shows and edits the TM package and vehicle limit of a dealership extension. Bind loads both
 * lookups and trims the package choices to match the stored package. It also asks the business
 * interface for the dealership details, so it can select the vehicle limit and report whether the
 * package in TM matches. Changing the package asks for a price for the mapped product type and
 * shows it under the combos. Fill asks for confirmation first, and only after a Yes writes the
 * chosen limit and package back to the object stored by Bind.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Welvorio.RichClient.MC3Controls.View.Base;
using GarveRo.Core.Common;
using GarveRo.Core.Common.Session;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.DataObjects.PribeLia;
using GarveRo.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.Common.Cryptography;

namespace Welvorio.RichClient.MC3Controls.View.Contact
{
    public class ContactExtensionDealershipAutobasePurchase : AppViewBase
    {
        private AppGroupBox groupBoxConnectionInformation;
        private AppLabel username;
        private AppLabel appLabelPrice;
        private AppLabel appLabelPriceError;
        private AppLabel appLabelVehicleLimit;
        private AppComboBox comboBoxVehicleLimit;
        private AppComboBox comboBoxPackage;
        private AppLabel appLabelPackageError;
        private IContainer components;
        /// <summary>
        /// Set by Bind and read later by comboValueChanged and Fill, so Bind must run before either
        /// of them.
        /// </summary>
        private DOContactExtDealership ContactExtDealership { get; set; }

        public ContactExtensionDealershipAutobasePurchase()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            groupBoxConnectionInformation = new AppGroupBox();
            appLabelPackageError = new AppLabel();
            comboBoxVehicleLimit = new AppComboBox();
            comboBoxPackage = new AppComboBox();
            appLabelPriceError = new AppLabel();
            appLabelVehicleLimit = new AppLabel();
            appLabelPrice = new AppLabel();
            username = new AppLabel();
            groupBoxConnectionInformation.SuspendLayout();
            SuspendLayout();
            // 
            // groupBoxConnectionInformation
            // 
            groupBoxConnectionInformation.Controls.Add(appLabelPackageError);
            groupBoxConnectionInformation.Controls.Add(comboBoxVehicleLimit);
            groupBoxConnectionInformation.Controls.Add(comboBoxPackage);
            groupBoxConnectionInformation.Controls.Add(appLabelPriceError);
            groupBoxConnectionInformation.Controls.Add(appLabelVehicleLimit);
            groupBoxConnectionInformation.Controls.Add(appLabelPrice);
            groupBoxConnectionInformation.Controls.Add(username);
            groupBoxConnectionInformation.Dock = System.Windows.Forms.DockStyle.Fill;
            groupBoxConnectionInformation.Location = new System.Drawing.Point(0, 0);
            groupBoxConnectionInformation.Name = "groupBoxConnectionInformation";
            groupBoxConnectionInformation.Size = new System.Drawing.Size(392, 154);
            groupBoxConnectionInformation.TabIndex = 2;
            groupBoxConnectionInformation.TabStop = false;
            groupBoxConnectionInformation.Text = "Pinnacle TM Credits";
            // 
            // appLabelPackageError
            // 
            appLabelPackageError.Caption = "";
            appLabelPackageError.ForeColor = System.Drawing.Color.DarkGray;
            appLabelPackageError.Location = new System.Drawing.Point(140, 98);
            appLabelPackageError.Name = "appLabelPackageError";
            appLabelPackageError.Size = new System.Drawing.Size(221, 30);
            appLabelPackageError.TabIndex = 29;
            appLabelPackageError.TabStop = false;
            // 
            // comboBoxVehicleLimit
            // 
            comboBoxVehicleLimit.Caption = "";
            comboBoxVehicleLimit.Location = new System.Drawing.Point(142, 75);
            comboBoxVehicleLimit.Name = "comboBoxVehicleLimit";
            comboBoxVehicleLimit.ShowCaption = false;
            comboBoxVehicleLimit.Size = new System.Drawing.Size(147, 22);
            comboBoxVehicleLimit.TabIndex = 28;
            // 
            // comboBoxPackage
            // 
            comboBoxPackage.Caption = "";
            comboBoxPackage.Location = new System.Drawing.Point(142, 50);
            comboBoxPackage.Name = "comboBoxPackage";
            comboBoxPackage.ShowCaption = false;
            comboBoxPackage.Size = new System.Drawing.Size(147, 22);
            comboBoxPackage.TabIndex = 27;
            comboBoxPackage.ValueChanged += new System.EventHandler(comboValueChanged);
            // 
            // appLabelPriceError
            // 
            appLabelPriceError.Caption = "";
            appLabelPriceError.Location = new System.Drawing.Point(140, 130);
            appLabelPriceError.Name = "appLabelPriceError";
            appLabelPriceError.Size = new System.Drawing.Size(244, 18);
            appLabelPriceError.TabIndex = 25;
            appLabelPriceError.TabStop = false;
            // 
            // appLabelVehicleLimit
            // 
            appLabelVehicleLimit.Caption = "Vehicle Limit:";
            appLabelVehicleLimit.Location = new System.Drawing.Point(3, 54);
            appLabelVehicleLimit.Name = "appLabelVehicleLimit";
            appLabelVehicleLimit.Size = new System.Drawing.Size(120, 18);
            appLabelVehicleLimit.TabIndex = 17;
            appLabelVehicleLimit.TabStop = false;
            // 
            // appLabelPrice
            // 
            appLabelPrice.Caption = "";
            appLabelPrice.Location = new System.Drawing.Point(140, 24);
            appLabelPrice.Name = "appLabelPrice";
            appLabelPrice.Size = new System.Drawing.Size(244, 18);
            appLabelPrice.TabIndex = 15;
            appLabelPrice.TabStop = false;
            // 
            // username
            // 
            username.Caption = "Username/Email:";
            username.Location = new System.Drawing.Point(3, 24);
            username.Name = "username";
            username.Size = new System.Drawing.Size(120, 18);
            username.TabIndex = 0;
            username.TabStop = false;
            // 
            // ContactExtensionDealershipAutobasePurchase
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            Controls.Add(groupBoxConnectionInformation);
            Name = "ContactExtensionDealershipAutobasePurchase";
            Size = new System.Drawing.Size(392, 154);
            groupBoxConnectionInformation.ResumeLayout(false);
            ResumeLayout(false);
        }

        public override void Bind(DOBase doBase)
        {
            var contactExtDealership = doBase as DOContactExtDealership;

            // Assigned before the combos are filled, in case selecting a package raises
            // comboValueChanged, which reads TMVehicleLimit from this object.
            ContactExtDealership = contactExtDealership;
            var bfEnvironment = GetBFEnvironment(CurrentUserContext);
            var bfInterface = GetBFInterface(CurrentUserContext);

            //Get the lookups
            var vehicleLimitLookups = bfEnvironment.SelectLookupExternalCollection(VehicleClass.New, LookupExternalCollection.TMVehicleLimits, System.Guid.Empty, true);
            comboBoxVehicleLimit.SetItems(vehicleLimitLookups);
            comboBoxPackage.SetItems(bfEnvironment.SelectLookupInternalCollection(LookupInternalCollection.TMPackages, Guid.Empty, true));

            //Select the package
            if (ContactExtDealership.TMPackageType != PribeLiaPackageType.None)
            {
                //remove "None";
                comboBoxPackage.RemoveItemAt(0);
                comboBoxPackage.SelectedMember = (int)ContactExtDealership.TMPackageType;

                if (ContactExtDealership.TMPackageType == PribeLiaPackageType.PremiumDealer)
                    comboBoxPackage.RemoveItemAt(0);
            }

            //Modification of the package
            if (ContactExtDealership.TMPackageType == PribeLiaPackageType.AutoConnect)
                comboBoxPackage.Enabled = false;

            //Get everything ready
            DOPribeLiaDealershipDetail autobaseDealershipDetail = null;

            // If the details request throws, the error is shown and the remaining steps are
            // skipped, so no limit is selected, the limit combo stays enabled and the match label
            // is not set.
            try
            {
                //Get the package information
                autobaseDealershipDetail = bfInterface.GetAutobaseDealershipDetails(ContactExtDealership);

                //Get the vehicle limits
                var vehicleLimitLookup = vehicleLimitLookups.GetFirstItem<DOLookupExternal>(c => c.Code == autobaseDealershipDetail?.VehicleLimit.ToString());
                if (vehicleLimitLookup != null)
                    comboBoxVehicleLimit.SelectedGuid = vehicleLimitLookup.Id;

                comboBoxVehicleLimit.Enabled = false; //cannot change their limit via rich

                //Sync the Package
                setMessage(appLabelPrice, autobaseDealershipDetail?.RateCard.Package == ContactExtDealership.TMPackageType, ContactExtDealership.TMPackageType == PribeLiaPackageType.None || ContactExtDealership.TMPackageType == PribeLiaPackageType.Unknown );
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        public override void Fill(DOBase doBase)
        {
            // The message includes the selected package and the current price caption; any answer
            // other than Yes leaves the object unchanged.
            var result = ShowMessage("Change Package", string.Format("Please update the prices within TM with the new package you have selected ({0}), then update the TM Credits prices in AutoPrice.{1}{2}{3}",
                                                                     comboBoxPackage.SelectedValue, System.Environment.NewLine, appLabelPriceError.Caption, System.Environment.NewLine), MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (result != DialogResult.Yes)
                return;

            var contactExtDealership = doBase as DOContactExtDealership;
            // The null check is on doBase, but the values are written to the object stored by
            // Bind.
            if (contactExtDealership != null)
            {
                var bfEnvironment = GetBFEnvironment(CurrentUserContext);
                var bfInterface = GetBFInterface(CurrentUserContext);
                var vehicleLimitLookups = bfEnvironment.SelectLookupExternalCollection(VehicleClass.New, LookupExternalCollection.TMVehicleLimits, System.Guid.Empty, true);

                if (comboBoxVehicleLimit.SelectedGuid != System.Guid.Empty)
                {
                    // The selected lookup's Code is parsed back into a number, e.g. Code "100"
                    // gives a limit of 100; with no selection the limit becomes 0.
                    ContactExtDealership.TMVehicleLimit = Convert.ToInt32(vehicleLimitLookups.GetFirstItem<DOLookupExternal>(c => c.Id == comboBoxVehicleLimit.SelectedGuid).Code);
                }
                else
                {
                    ContactExtDealership.TMVehicleLimit = 0;
                }

                ContactExtDealership.TMPackageType = (PribeLiaPackageType) comboBoxPackage.SelectedMember;
               
            }
        }

        private void comboValueChanged(object sender, EventArgs e)
        {
            var bfInterface = GetBFInterface(CurrentUserContext);
            var productType = PribeLiaProductType.None;

            //Convert from the internal lookup to the productType
            switch ((PribeLiaPackageType)comboBoxPackage.SelectedMember)
            {
                case PribeLiaPackageType.Dealer:
                    productType = PribeLiaProductType.TMPremium;
                    break;
                case PribeLiaPackageType.PremiumDealer:
                    productType = PribeLiaProductType.TMGold;
                    break;
                case PribeLiaPackageType.AutoConnect:
                    productType = PribeLiaProductType.TMPlatinum;
                    break;
            }
            var priceCaption = string.Empty;
            if (productType != PribeLiaProductType.None)
            {
                try
                {
                    priceCaption = "";
                    // The price is requested for the stored TMVehicleLimit, not for the limit
                    // shown in the combo.
                    var productPrice = bfInterface.GetAutobasePackagePrice(productType, ContactExtDealership.TMVehicleLimit);

                    // A null result or a price of zero or less leaves the caption empty; 199.5
                    // shows as currency with two decimals, in the current culture's format.
                    if (productPrice != null && productPrice.Price > 0)
                        priceCaption = "Price: " + productPrice.Price.ToString("C2") + " excl. GST";

                }
                catch (Exception ex)
                {
                    // On failure the error is shown and the label is cleared, because priceCaption
                    // is still empty.
                    ShowMessage(ex);
                }
            }
            appLabelPriceError.Caption = priceCaption;
        }

        /// <summary>
        /// isNone takes precedence: a stored package of None gives the red "not selected" text
        /// whatever the comparison says. Otherwise a stored Dealer against a PremiumDealer in TM
        /// shows the orange mismatch, and equal packages show green.
        /// </summary>
        private void setMessage(AppLabel appLabel, bool areTheSame, bool isNone)
        {
            if (isNone == false)
            {
                if (areTheSame == false)
                {
                    appLabel.Caption = "Package in TM does not match the one selected";
                    appLabel.ForeColor = System.Drawing.Color.Orange;
                }
                else
                {
                    appLabel.Caption = "Package Matches";
                    appLabel.ForeColor = System.Drawing.Color.Green;
                }
            }
            else
            {
                appLabel.Caption = "Pinnacle Price not selected";
                appLabel.ForeColor = System.Drawing.Color.Red;
            }
        }
    }
}
