/*
 * Shows a vehicle's car check results: a "Car Check" group docked at the top with the check date
 * and expiry description, over a "Purchase Flags" group with four flags (stolen, money owing,
 * damaged import, re-registered). Each flag has an icon and a Yes/No caption. Bind asks the
 * vehicle facade for the car check data status. When it is NotAvailable, Bind blanks every value,
 * and for any other status it fills them from the vehicle's flags. The designer gives every flag
 * icon FieldTrue and every value caption "Yes" until Bind runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Controls.View.Vehicle
{
    /// <summary>
    /// Summary description for VehicleBackgroundCheckDetail.
    /// </summary>
    public class VehicleBackgroundCheckDetail : AppViewBase
    {
        private AppGroupBox _vehicleBackgroundCheck;
        private Panel _panel1;
        /// <summary>
        /// Shows the check date, or the not-available message in its place.
        /// </summary>
        private AppLabel _carCheckDateLabel;
        private AppLabel _carCheckDataDateLabel;
        private AppLabel _carCheckDataExpiryLabel;
        private AppGroupBox _purchaseFlags;
        /// <summary>
        /// The fields named "...NoLabel" hold the flag titles and the "...YesLabel" fields hold the
        /// Yes/No value, as the designer captions show.
        /// </summary>
        private AppLabel _carCheckReRegisteredNoLabel;
        private AppLabel _carCheckDamagedImportNoLabel;
        private PictureBox _carCheckMoneyOwningNoPictureBox;
        private AppLabel _carCheckMoneyOwningNoLabel;
        private AppLabel _carCheckMoneyOwningYesLabel;
        private PictureBox _carCheckDamagedImportNoPictureBox;
        private AppLabel _carCheckDamagedImportYesLabel;
        private PictureBox _carCheckStolenNoPictureBox;
        private AppLabel _carCheckStolenNoLabel;
        private AppLabel _carCheckStolenYesLabel;
        private PictureBox _carCheckReRegisteredNoPictureBox;
        private AppLabel _carCheckReRegisteredYesLabel;
        private System.ComponentModel.IContainer components;

        #region Constructors

        public VehicleBackgroundCheckDetail()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            
            base.Dispose(disposing);
        }

        /// <summary>
        /// Binds a single data object to this custom user control.
        /// </summary>
        public override void Bind(DOBase doBase)
        {
            var vehicle = doBase as DOVehicle;
            // A null or non-vehicle object leaves all captions and icons as they were, either from
            // the designer defaults or from the last bind.
            if (vehicle != null)
            {
                var bfVehicle = GetBFVehicle(CurrentUserContext);
                // There is no BackgroundCheck data for the Vehicle
                switch(bfVehicle.GetCarCheckDataStatus(vehicle))
                {
                    case CarCheckDataStatus.NotAvailable:
                        // The message goes in the date label, and every other value control is
                        // cleared so nothing from a previously bound vehicle stays on screen.
                        _carCheckDateLabel.Caption = "Car Check Data Not Available";
                        _carCheckDataDateLabel.Caption = string.Empty;

                        // Setting the image to null hides the designer's default FieldTrue icon.
                        _carCheckStolenNoPictureBox.Image = null;
                        _carCheckStolenYesLabel.Caption = string.Empty;

                        _carCheckMoneyOwningNoPictureBox.Image = null;
                        _carCheckMoneyOwningYesLabel.Caption = string.Empty;

                        _carCheckDamagedImportNoPictureBox.Image = null;
                        _carCheckDamagedImportYesLabel.Caption = string.Empty;

                        _carCheckReRegisteredNoPictureBox.Image = null;
                        _carCheckReRegisteredYesLabel.Caption = string.Empty;
                        break;
                    // Reached for every status other than NotAvailable.
                    default:
                        _carCheckDateLabel.Caption = vehicle.CarCheckDate.ToString();
                        _carCheckDataDateLabel.Caption = bfVehicle.GetCarCheckDataExpiryDateDescription(vehicle);

                        // Each flag drives its icon and its caption from the same boolean, so the
                        // two always agree.
                        _carCheckStolenNoPictureBox.Image = vehicle.PurchaseFlagsCarCheckStolen
                            ? Images.FieldTrue
                            : Images.FieldFalse;
                        _carCheckStolenYesLabel.Caption = vehicle.PurchaseFlagsCarCheckStolen
                            ? "Yes"
                            : "No";

                        _carCheckMoneyOwningNoPictureBox.Image = vehicle.PurchaseFlagsCarCheckMoneyOwing
                            ? Images.FieldTrue
                            : Images.FieldFalse;
                        _carCheckMoneyOwningYesLabel.Caption = vehicle.PurchaseFlagsCarCheckMoneyOwing
                            ? "Yes"
                            : "No";

                        _carCheckDamagedImportNoPictureBox.Image = vehicle.PurchaseFlagsCarCheckDamagedImport
                            ? Images.FieldTrue
                            : Images.FieldFalse;
                        // Looks up the internal lookup row for the ExOverseas previous-owner type,
                        // whose id is compared with the vehicle's PrevOwnerTypeId. This lookup is
                        // repeated on every bind.
                        var imported = GetBFEnvironment(CurrentUserContext).SelectLookupInternal(LookupInternalCollection.VehiclePrevOwnerType, (int) VehiclePrevOwnerType.ExOverseas);
                        var noIsImportedText = vehicle.PrevOwnerTypeId == imported.LookupInternalId ?
                            "No (Imported)" : "No";
                        // For example, if the flag is false and PrevOwnerTypeId equals the lookup
                        // id, the caption reads "No (Imported)". If the flag is true, it reads
                        // "Yes" whatever the previous-owner type.
                        _carCheckDamagedImportYesLabel.Caption = vehicle.PurchaseFlagsCarCheckDamagedImport ? "Yes" : noIsImportedText;
                        
                        _carCheckReRegisteredNoPictureBox.Image = vehicle.PurchaseFlagsCarCheckReRegistered
                            ? Images.FieldTrue
                            : Images.FieldFalse;
                        _carCheckReRegisteredYesLabel.Caption = vehicle.PurchaseFlagsCarCheckReRegistered
                            ? "Yes"
                            : "No";
                        break;
                }
            }
        }

        #endregion

        #region Private Methods

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._vehicleBackgroundCheck = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            this._carCheckDataDateLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this._carCheckDateLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this._carCheckDataExpiryLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this._panel1 = new System.Windows.Forms.Panel();
            this._purchaseFlags = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            this._carCheckReRegisteredYesLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this._carCheckReRegisteredNoLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this._carCheckReRegisteredNoPictureBox = new System.Windows.Forms.PictureBox();
            this._carCheckDamagedImportYesLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this._carCheckDamagedImportNoLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this._carCheckDamagedImportNoPictureBox = new System.Windows.Forms.PictureBox();
            this._carCheckMoneyOwningYesLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this._carCheckMoneyOwningNoLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this._carCheckMoneyOwningNoPictureBox = new System.Windows.Forms.PictureBox();
            this._carCheckStolenYesLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this._carCheckStolenNoLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this._carCheckStolenNoPictureBox = new System.Windows.Forms.PictureBox();
            this._vehicleBackgroundCheck.SuspendLayout();
            this._panel1.SuspendLayout();
            this._purchaseFlags.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._carCheckReRegisteredNoPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._carCheckDamagedImportNoPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._carCheckMoneyOwningNoPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._carCheckStolenNoPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // _vehicleBackgroundCheck
            // 
            this._vehicleBackgroundCheck.Controls.Add(this._carCheckDataDateLabel);
            this._vehicleBackgroundCheck.Controls.Add(this._carCheckDateLabel);
            this._vehicleBackgroundCheck.Controls.Add(this._carCheckDataExpiryLabel);
            this._vehicleBackgroundCheck.Dock = System.Windows.Forms.DockStyle.Top;
            this._vehicleBackgroundCheck.Location = new System.Drawing.Point(0, 0);
            this._vehicleBackgroundCheck.Name = "_vehicleBackgroundCheck";
            this._vehicleBackgroundCheck.Size = new System.Drawing.Size(460, 76);
            this._vehicleBackgroundCheck.TabIndex = 0;
            this._vehicleBackgroundCheck.TabStop = false;
            this._vehicleBackgroundCheck.Text = "Car Check";
            // 
            // _carCheckDataDateLabel
            // 
            this._carCheckDataDateLabel.Location = new System.Drawing.Point(160, 46);
            this._carCheckDataDateLabel.Name = "_carCheckDataDateLabel";
            this._carCheckDataDateLabel.Size = new System.Drawing.Size(140, 18);
            this._carCheckDataDateLabel.TabIndex = 2;
            this._carCheckDataDateLabel.TabStop = false;
            // 
            // _carCheckDateLabel
            // 
            this._carCheckDateLabel.Caption = "Not Available";
            this._carCheckDateLabel.Location = new System.Drawing.Point(160, 28);
            this._carCheckDateLabel.Name = "_carCheckDateLabel";
            this._carCheckDateLabel.Size = new System.Drawing.Size(140, 18);
            this._carCheckDateLabel.TabIndex = 1;
            this._carCheckDateLabel.TabStop = false;
            // 
            // _carCheckDataExpiryLabel
            // 
            this._carCheckDataExpiryLabel.Caption = "Car Check Data As At:";
            this._carCheckDataExpiryLabel.Location = new System.Drawing.Point(20, 28);
            this._carCheckDataExpiryLabel.Name = "_carCheckDataExpiryLabel";
            this._carCheckDataExpiryLabel.Size = new System.Drawing.Size(134, 18);
            this._carCheckDataExpiryLabel.TabIndex = 0;
            this._carCheckDataExpiryLabel.TabStop = false;
            // 
            // _panel1
            // 
            this._panel1.Controls.Add(this._purchaseFlags);
            this._panel1.Controls.Add(this._vehicleBackgroundCheck);
            this._panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panel1.Location = new System.Drawing.Point(0, 0);
            this._panel1.Name = "_panel1";
            this._panel1.Size = new System.Drawing.Size(460, 158);
            this._panel1.TabIndex = 0;
            // 
            // _purchaseFlags
            // 
            this._purchaseFlags.Controls.Add(this._carCheckReRegisteredYesLabel);
            this._purchaseFlags.Controls.Add(this._carCheckReRegisteredNoLabel);
            this._purchaseFlags.Controls.Add(this._carCheckReRegisteredNoPictureBox);
            this._purchaseFlags.Controls.Add(this._carCheckDamagedImportYesLabel);
            this._purchaseFlags.Controls.Add(this._carCheckDamagedImportNoLabel);
            this._purchaseFlags.Controls.Add(this._carCheckDamagedImportNoPictureBox);
            this._purchaseFlags.Controls.Add(this._carCheckMoneyOwningYesLabel);
            this._purchaseFlags.Controls.Add(this._carCheckMoneyOwningNoLabel);
            this._purchaseFlags.Controls.Add(this._carCheckMoneyOwningNoPictureBox);
            this._purchaseFlags.Controls.Add(this._carCheckStolenYesLabel);
            this._purchaseFlags.Controls.Add(this._carCheckStolenNoLabel);
            this._purchaseFlags.Controls.Add(this._carCheckStolenNoPictureBox);
            this._purchaseFlags.Dock = System.Windows.Forms.DockStyle.Fill;
            this._purchaseFlags.Location = new System.Drawing.Point(0, 76);
            this._purchaseFlags.Name = "_purchaseFlags";
            this._purchaseFlags.Size = new System.Drawing.Size(460, 82);
            this._purchaseFlags.TabIndex = 1;
            this._purchaseFlags.TabStop = false;
            this._purchaseFlags.Text = "Purchase Flags";
            // 
            // _carCheckReRegisteredYesLabel
            // 
            this._carCheckReRegisteredYesLabel.Caption = "Yes";
            this._carCheckReRegisteredYesLabel.Location = new System.Drawing.Point(318, 48);
            this._carCheckReRegisteredYesLabel.Name = "_carCheckReRegisteredYesLabel";
            this._carCheckReRegisteredYesLabel.Size = new System.Drawing.Size(64, 18);
            this._carCheckReRegisteredYesLabel.TabIndex = 7;
            this._carCheckReRegisteredYesLabel.TabStop = false;
            // 
            // _carCheckReRegisteredNoLabel
            // 
            this._carCheckReRegisteredNoLabel.Caption = "Re-Registered:";
            this._carCheckReRegisteredNoLabel.Location = new System.Drawing.Point(296, 28);
            this._carCheckReRegisteredNoLabel.Name = "_carCheckReRegisteredNoLabel";
            this._carCheckReRegisteredNoLabel.Size = new System.Drawing.Size(86, 18);
            this._carCheckReRegisteredNoLabel.TabIndex = 6;
            this._carCheckReRegisteredNoLabel.TabStop = false;
            // 
            // _carCheckReRegisteredNoPictureBox
            // 
            this._carCheckReRegisteredNoPictureBox.Image = global::Welvorio.RichClient.MC3Controls.View.Images.FieldTrue;
            this._carCheckReRegisteredNoPictureBox.Location = new System.Drawing.Point(296, 46);
            this._carCheckReRegisteredNoPictureBox.Name = "_carCheckReRegisteredNoPictureBox";
            this._carCheckReRegisteredNoPictureBox.Size = new System.Drawing.Size(16, 16);
            this._carCheckReRegisteredNoPictureBox.TabIndex = 18;
            this._carCheckReRegisteredNoPictureBox.TabStop = false;
            // 
            // _carCheckDamagedImportYesLabel
            // 
            this._carCheckDamagedImportYesLabel.Caption = "Yes";
            this._carCheckDamagedImportYesLabel.Location = new System.Drawing.Point(226, 48);
            this._carCheckDamagedImportYesLabel.Name = "_carCheckDamagedImportYesLabel";
            this._carCheckDamagedImportYesLabel.Size = new System.Drawing.Size(64, 18);
            this._carCheckDamagedImportYesLabel.TabIndex = 5;
            this._carCheckDamagedImportYesLabel.TabStop = false;
            // 
            // _carCheckDamagedImportNoLabel
            // 
            this._carCheckDamagedImportNoLabel.Caption = "Have been Impor:";
            this._carCheckDamagedImportNoLabel.Location = new System.Drawing.Point(204, 28);
            this._carCheckDamagedImportNoLabel.Name = "_carCheckDamagedImportNoLabel";
            this._carCheckDamagedImportNoLabel.Size = new System.Drawing.Size(86, 18);
            this._carCheckDamagedImportNoLabel.TabIndex = 4;
            this._carCheckDamagedImportNoLabel.TabStop = false;
            // 
            // _carCheckDamagedImportNoPictureBox
            // 
            this._carCheckDamagedImportNoPictureBox.Image = global::Welvorio.RichClient.MC3Controls.View.Images.FieldTrue;
            this._carCheckDamagedImportNoPictureBox.Location = new System.Drawing.Point(204, 46);
            this._carCheckDamagedImportNoPictureBox.Name = "_carCheckDamagedImportNoPictureBox";
            this._carCheckDamagedImportNoPictureBox.Size = new System.Drawing.Size(16, 16);
            this._carCheckDamagedImportNoPictureBox.TabIndex = 15;
            this._carCheckDamagedImportNoPictureBox.TabStop = false;
            // 
            // _carCheckMoneyOwningYesLabel
            // 
            this._carCheckMoneyOwningYesLabel.Caption = "Yes";
            this._carCheckMoneyOwningYesLabel.Location = new System.Drawing.Point(134, 48);
            this._carCheckMoneyOwningYesLabel.Name = "_carCheckMoneyOwningYesLabel";
            this._carCheckMoneyOwningYesLabel.Size = new System.Drawing.Size(64, 18);
            this._carCheckMoneyOwningYesLabel.TabIndex = 3;
            this._carCheckMoneyOwningYesLabel.TabStop = false;
            // 
            // _carCheckMoneyOwningNoLabel
            // 
            this._carCheckMoneyOwningNoLabel.Caption = "Money Owing:";
            this._carCheckMoneyOwningNoLabel.Location = new System.Drawing.Point(112, 28);
            this._carCheckMoneyOwningNoLabel.Name = "_carCheckMoneyOwningNoLabel";
            this._carCheckMoneyOwningNoLabel.Size = new System.Drawing.Size(86, 18);
            this._carCheckMoneyOwningNoLabel.TabIndex = 2;
            this._carCheckMoneyOwningNoLabel.TabStop = false;
            // 
            // _carCheckMoneyOwningNoPictureBox
            // 
            this._carCheckMoneyOwningNoPictureBox.Image = global::Welvorio.RichClient.MC3Controls.View.Images.FieldTrue;
            this._carCheckMoneyOwningNoPictureBox.Location = new System.Drawing.Point(112, 46);
            this._carCheckMoneyOwningNoPictureBox.Name = "_carCheckMoneyOwningNoPictureBox";
            this._carCheckMoneyOwningNoPictureBox.Size = new System.Drawing.Size(16, 16);
            this._carCheckMoneyOwningNoPictureBox.TabIndex = 12;
            this._carCheckMoneyOwningNoPictureBox.TabStop = false;
            // 
            // _carCheckStolenYesLabel
            // 
            this._carCheckStolenYesLabel.Caption = "Yes";
            this._carCheckStolenYesLabel.Location = new System.Drawing.Point(42, 48);
            this._carCheckStolenYesLabel.Name = "_carCheckStolenYesLabel";
            this._carCheckStolenYesLabel.Size = new System.Drawing.Size(64, 18);
            this._carCheckStolenYesLabel.TabIndex = 1;
            this._carCheckStolenYesLabel.TabStop = false;
            // 
            // _carCheckStolenNoLabel
            // 
            this._carCheckStolenNoLabel.Caption = "Are Stolen:";
            this._carCheckStolenNoLabel.Location = new System.Drawing.Point(20, 28);
            this._carCheckStolenNoLabel.Name = "_carCheckStolenNoLabel";
            this._carCheckStolenNoLabel.Size = new System.Drawing.Size(86, 18);
            this._carCheckStolenNoLabel.TabIndex = 0;
            this._carCheckStolenNoLabel.TabStop = false;
            // 
            // _carCheckStolenNoPictureBox
            // 
            this._carCheckStolenNoPictureBox.Image = global::Welvorio.RichClient.MC3Controls.View.Images.FieldTrue;
            this._carCheckStolenNoPictureBox.Location = new System.Drawing.Point(20, 46);
            this._carCheckStolenNoPictureBox.Name = "_carCheckStolenNoPictureBox";
            this._carCheckStolenNoPictureBox.Size = new System.Drawing.Size(16, 16);
            this._carCheckStolenNoPictureBox.TabIndex = 9;
            this._carCheckStolenNoPictureBox.TabStop = false;
            // 
            // VehicleBackgroundCheckDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this._panel1);
            this.Name = "VehicleBackgroundCheckDetail";
            this.Size = new System.Drawing.Size(460, 158);
            this._vehicleBackgroundCheck.ResumeLayout(false);
            this._panel1.ResumeLayout(false);
            this._purchaseFlags.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._carCheckReRegisteredNoPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._carCheckDamagedImportNoPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._carCheckMoneyOwningNoPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._carCheckStolenNoPictureBox)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #endregion
    }
}
