/*
 * Shows a vehicle's clean-car fuel text in a read-only box, with one button that opens an edit
 * dialog and another that refreshes the data from a fuel-label lookup. Bind keeps the vehicle and,
 * on the first call only, a copy of it. Refresh calls GetFuelLabel, stores the result on the
 * vehicle, and then uses BindCleanCarData to copy the result's fields onto the vehicle.
 * BindCleanCarData can ask the user before replacing a stored amount. BindCarCleanError sets a
 * warning label from the stored result. Fill copies the six clean-vehicle fields from the bound
 * vehicle onto the object passed in.
 */
using System;
using System.Windows.Forms;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Package.Core.DataObjects;
using GarveRo.Core.DataObjects;
using Welvorio.Utilities.Common.Constants;
using Welvorio.Utilities.Common.Resources;

namespace Welvorio.RichClient.MC3Controls.View.Vehicle
{
    public class VehicleCleanCar : AppViewBase
    {
        private System.ComponentModel.IContainer components = null;
        private Panel pnMain;
        private Base.AppTextBox txtCarClean;
        private Base.AppButton btnClean;
        private Base.AppButton btnRefresh;
        private Base.AppLabel cpSources;
        private Base.AppLabel cpType;
        private Base.AppLabel cpAmount;
        private DOVehicle vehicle;
        /// <summary>
        /// Holds the copy taken on the first Bind; BindCleanCarData reads its FuelSaverDate to
        /// decide whether to ask before replacing an amount.
        /// </summary>
        private DOVehicle orginalVehicle;
        public VehicleCleanCar()
        {
            InitializeComponent();
            btnClean.SetImage(ClientImages.IconEdit);
            btnRefresh.SetImage(ClientImages.IconRefresh);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.btnRefresh = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.pnMain = new System.Windows.Forms.Panel();
            this.cpSources = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.cpType = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.cpAmount = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.txtCarClean = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.btnClean = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.pnMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnMain
            // 
            this.pnMain.Controls.Add(this.cpSources);
            this.pnMain.Controls.Add(this.cpAmount);
            this.pnMain.Controls.Add(this.cpType);
            this.pnMain.Controls.Add(this.txtCarClean);
            this.pnMain.Controls.Add(this.btnRefresh);
            this.pnMain.Controls.Add(this.btnClean);
            this.pnMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnMain.Location = new System.Drawing.Point(0, 0);
            this.pnMain.Name = "pnMain";
            this.pnMain.Size = new System.Drawing.Size(378, 82);
            this.pnMain.TabIndex = 0;
            //
            // c1lblError
            //
            this.cpSources.Image = global::Welvorio.RichClient.MC3Controls.View.Base.AppImage.Warning;
            this.cpSources.ImageSize = new System.Drawing.Size(0, 0);
            this.cpSources.Location = new System.Drawing.Point(3, 24);
            this.cpSources.Name = "";
            this.cpSources.Size = new System.Drawing.Size(20, 20);
            this.cpSources.TabIndex = 26;
            this.cpSources.TabStop = false;
            this.cpSources.Visible = false;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.Location = new System.Drawing.Point(322, 37);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(22, 22);
            this.btnRefresh.TabIndex = 11;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnClean
            // 
            this.btnClean.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClean.Location = new System.Drawing.Point(322, 2);
            this.btnClean.Name = "btnClean";
            this.btnClean.Size = new System.Drawing.Size(22, 22);
            this.btnClean.TabIndex = 10;
            this.btnClean.Click += new System.EventHandler(this.btnClean_Click);

            // 
            // cpAmount
            // 
            this.cpAmount.ImageSize = new System.Drawing.Size(0, 0);
            this.cpAmount.Location = new System.Drawing.Point(204, 61);
            this.cpAmount.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.cpAmount.Name = "";
            this.cpAmount.Size = new System.Drawing.Size(134, 20);
            this.cpAmount.TabIndex = 14;
            this.cpAmount.TabStop = false;
            // 
            // cpType
            // 
            this.cpType.Caption = "Savings";
            this.cpType.ImageSize = new System.Drawing.Size(0, 0);
            this.cpType.Location = new System.Drawing.Point(140, 61);
            this.cpType.Name = "cpType";
            this.cpType.Size = new System.Drawing.Size(70, 21);
            this.cpType.TabIndex = 16;
            this.cpType.TabStop = false;
            // 
            // txtCarClean
            // 
            this.txtCarClean.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCarClean.Caption = "Clean Car";
            this.txtCarClean.Location = new System.Drawing.Point(3, 3);
            this.txtCarClean.Multiline = true;
            this.txtCarClean.Name = "txtCarClean";
            this.txtCarClean.Size = new System.Drawing.Size(313, 56);
            this.txtCarClean.TabIndex = 9;
            this.txtCarClean.TextBoxHeight = 56;
            this.txtCarClean.WatermarkText = "No Clean Car";
            // 
            // VehicleCleanCar
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnMain);
            this.Name = "VehicleCleanCar";
            this.Size = new System.Drawing.Size(378, 82);
            this.ValidationStatus = Welvorio.RichClient.MC3Controls.View.Base.ControlValidationStatus.None;
            this.pnMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        private DOVehicle Vehicle
        {
            get
            {
                return vehicle;
            }
            set
            {
                vehicle = value;
            }
        }
        /// <summary>
        /// Setting this to null makes the next Bind take a new copy of the vehicle.
        /// </summary>
        public DOVehicle OriginalVehicle
        {
            get { return orginalVehicle; }
            set { orginalVehicle = value; }
        }
        public override void Bind(DOBase doBase)
        {
            DOVehicle vehicle = doBase as DOVehicle;
            if (vehicle != null)
            {
                Vehicle = vehicle;
                // Later Binds, such as the one after the dialog closes with OK, keep the first
                // copy rather than taking another.
                if (OriginalVehicle == null) OriginalVehicle = (DOVehicle) Vehicle.Copy();
                BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);
                txtCarClean.Value = vehicle.CleanVehicleTextDisplay;
                // The box is always read-only, so changes come only through the dialog or a
                // refresh.
                txtCarClean.ReadOnlyDisabled = true;
                txtCarClean.ReadOnly = true;
                cpAmount.Caption = Vehicle.FuelSaverDateCaption;
                BindCarCleanError(vehicle);
            }
        }
        public override void Fill(DOBase doBase)
        {
            DOVehicle vehicle = doBase as DOVehicle;
            if (vehicle != null)
            {
                // The values come from the bound Vehicle, which the dialog or BindCleanCarData has
                // changed; FuelSaverDate is not copied.
                vehicle.CleanVehicleAmount = Vehicle.CleanVehicleAmount;
                vehicle.CleanVehicleAmountMax = Vehicle.CleanVehicleAmountMax;
                vehicle.CleanVehicleDisclaimerAlt = Vehicle.CleanVehicleDisclaimerAlt;
                vehicle.CleanVehicleDisclaimerLong = Vehicle.CleanVehicleDisclaimerLong;
                vehicle.CleanVehicleText = Vehicle.CleanVehicleText;
                vehicle.CleanVehicleInd = Vehicle.CleanVehicleInd;
             }
        }
        private void btnRefresh_Click(object sender, EventArgs eventArgs)
        {
            RefreshCarClean();
        }
        private void btnClean_Click(object sender, EventArgs eventArgs)
        {
            using (VehicleCleanCarDetailForm carCleanForm = new VehicleCleanCarDetailForm(CurrentUserContext, Vehicle))
            {
                // The dialog works on the same Vehicle object, so Bind is called afterwards to
                // show its changes.
                if (carCleanForm.ShowDialog() == DialogResult.OK)
                {
                    Bind(Vehicle);
                }
            }
        }

        private void RefreshCarClean()
        {
            if (Vehicle != null)
            {
                // This calls AppViewBase's Fill, not the override in this class.
                base.Fill(Vehicle);
                // At least one of registration, VIN or chassis number must be non-blank; if all
                // are blank, nothing happens and no message is shown.
                if (!string.IsNullOrWhiteSpace(Vehicle.RegNo) || !string.IsNullOrWhiteSpace(Vehicle.VIN) || !string.IsNullOrWhiteSpace(Vehicle.ChassisNo))
                {
                    try
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);
                        // The price passed is the sum of two amounts, for example 20000 + 500
                        // gives 20500.
                        DOFuelSaverResult result = GetBFVehicle(CurrentUserContext).GetFuelLabel(Vehicle.ManuYear, Vehicle.RegNo, Vehicle.VIN, Vehicle.ChassisNo, true, Vehicle.StockNo, Vehicle.EffectiveRetailPriceAmount + Vehicle.Other2PriceAmount);
                        // A code of 30 or more shows the explanation, but processing still goes
                        // on; codes from 1 to 29 show no message here.
                        if (result.ErrorCode >= 30)
                        {
                            //Showing error
                            ShowMessage("Clean Car Data", result.Explanation, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        // When the code is int.MaxValue, the error message above has already been
                        // shown, the result is not stored, and BindCleanCarData below works from
                        // the result already on the vehicle.
                        if (result.ErrorCode != int.MaxValue)
                        {
                            Vehicle.SetFuelSaverResult(result);
                            Vehicle.FuelSaverDate = bfEnvironment.GetCurrentDateTime();
                        }
                        BindCleanCarData(Vehicle, false);
                    }
                    finally
                    {
                        // The cursor is restored even if the lookup throws.
                        Cursor.Current = Cursors.Default;
                    }
                }
            }
        }

        private void VehicleCleanCar_Load(object sender, CommandEventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                OnLoad(sender, e);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void OnLoad(object sender, CommandEventArgs e)
        {
        }

        /// <summary>
        /// The warning label is hidden first and shown again only in two cases. With code 0, it
        /// shows when the fresh text differs from the vehicle's text. With any other code except
        /// int.MaxValue, it shows with the explanation or a fallback text.
        /// </summary>
        private void BindCarCleanError(DOVehicle vehicle)
        {
            //CarClean has old cached Data (Error code must be invisable)
            try
            {
                DOFuelSaverResult fuelSaverResult = vehicle.GetFuelSaverResult();
                cpSources.Visible = false;
                if (fuelSaverResult.ErrorCode != int.MaxValue)
                {
                    if (fuelSaverResult.ErrorCode == 0)
                    {
                        if (fuelSaverResult.CleanVehicleText != vehicle.CleanVehicleText)
                        {
                            //NEw Data is there, Show a yellow icon to update client and most otherly the cached data is not up to date.
                            cpSources.TooltipCaption = "Fuel Saver has changed. Please Update the fuel saver by Clicking the refresh button. " + fuelSaverResult.CleanVehicleText + " combined l/100km";
                            cpSources.Visible = true;
                            // The label starts with a 0x0 image size, so this branch enlarges it
                            // to make the icon visible.
                            cpSources.ImageSize = new System.Drawing.Size(16, 16);
                        }
                    }
                    else
                    {
                        cpSources.TooltipCaption = "Cannot find fuel saver information : " + (!string.IsNullOrWhiteSpace(fuelSaverResult.Explanation) ? fuelSaverResult.Explanation : " Please contact support ");
                        cpSources.Visible = true;
                    }
                }
            }
            catch (Exception e)
            {
                    // Errors are shown to the user and not rethrown.
                    ShowMessage(e);
            }
        }

        /// <summary>
        /// externalUpdate true means a caller outside this control is pushing data; false is the
        /// refresh-button path, where no prompt is shown.
        /// </summary>
        public void BindCleanCarData(DOVehicle vehicle, bool externalUpdate)
        {
            //Bind CleanCar
            DOFuelSaverResult fuelSaverResult = vehicle.GetFuelSaverResult();
            bool updateCleanCar = true;
            //Prompt if updating cleancarvalue 
            if (externalUpdate && vehicle.CleanVehicleAmount != fuelSaverResult.CleanVehicleAmount)
            {
                if (OriginalVehicle.FuelSaverDate != GeneralConstants.MinimumDate)
                {
                    // Amounts are formatted with one decimal place, for example 7.46 shows as 7.5;
                    // any answer other than Yes keeps all the current values.
                    if (ShowMessage("CleanCar", "*WARNING* \r\n The ecoSaver label data does not match the data currently saved into DealerDesk. ecoSaver value has been updated." + "\r\n\r\nClick OK to accept the Ecosaver value:  " + fuelSaverResult.CleanVehicleAmount.ToString("0.0") + " or Cancel to revert to the previous value:  " + vehicle.CleanVehicleAmount.ToString("0.0") + "." + Environment.NewLine + Environment.NewLine + "Regarding the values saved into your DealerDesk account for this vehicle, please note that the value ecoSaver provides you will never be changed unless YOU send NEW values for this vehicle.", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                        updateCleanCar = false;
                }
            }
            if (updateCleanCar)
            {
                bool changedVehicle = false;
                // Each field is compared separately, and changedVehicle records whether any of
                // them was replaced.
                if (vehicle.CleanVehicleAmount != fuelSaverResult.CleanVehicleAmount)
                {
                    vehicle.CleanVehicleAmount = fuelSaverResult.CleanVehicleAmount;
                    changedVehicle = true;
                }
                if (vehicle.CleanVehicleAmountMax != fuelSaverResult.CleanVehicleAmountMax)
                {
                    vehicle.CleanVehicleAmountMax = fuelSaverResult.CleanVehicleAmountMax;
                    changedVehicle = true;
                }
                if (vehicle.CleanVehicleDisclaimerAlt != fuelSaverResult.CO2Disclaimer)
                {
                    // The alternate disclaimer is taken from the result's CO2Disclaimer.
                    vehicle.CleanVehicleDisclaimerAlt = fuelSaverResult.CO2Disclaimer;
                    changedVehicle = true;
                }
                if (vehicle.CleanVehicleDisclaimerLong != fuelSaverResult.CleanVehicleDisclaimerLong)
                {
                    vehicle.CleanVehicleDisclaimerLong = fuelSaverResult.CleanVehicleDisclaimerLong;
                    changedVehicle = true;
                }
                if (vehicle.CleanVehicleText != fuelSaverResult.CleanVehicleText)
                {
                    vehicle.CleanVehicleText = fuelSaverResult.CleanVehicleText;
                    changedVehicle = true;
                }
                // CleanVehicleInd is updated here and copied back in Fill.
                if (vehicle.CleanVehicleInd != fuelSaverResult.CleanVehicleInd) 
                {
                    vehicle.CleanVehicleInd = fuelSaverResult.CleanVehicleInd;
                    changedVehicle = true;
                }

                // The "not changed" note appears only on a manual refresh that returned code 0 and
                // changed nothing.
                if (!changedVehicle && !externalUpdate && fuelSaverResult.ErrorCode == 0)
                {
                    ShowMessage("CleanCar", "Vehicle Fuel Economy has not changed.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            // The caption, text and warning are refreshed even when the user declined the new
            // values.
            cpAmount.Caption = vehicle.FuelSaverDateCaption;
            txtCarClean.Value = vehicle.CleanVehicleTextDisplay;
            BindCarCleanError(vehicle);
        }
    }
}
