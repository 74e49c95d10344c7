/*
 * Shows and edits a bound vehicle's two exterior colours and its exterior equipment checklist.
 * Bind loads the lookup lists, selects the vehicle's current ids, and applies the edit-right and
 * read-only rules. Fill writes the selections back onto the vehicle. The two add-new choices and
 * the Clear button first Fill the bound vehicle and then raise a named command. A listener can
 * answer the colour commands by calling Bind(doBase, command) to refresh just that combo.
 */
using System;
using System.Windows.Forms;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using GarveRo.Core.DataObjects;

namespace Welvorio.RichClient.MC3Controls.View.Vehicle
{
    public class CaravanExterior : AppViewBase
    {
        private Base.AppGroupBox gbWarranty;
        private Base.AppGroupBox gbCondition;
        private System.Windows.Forms.Panel pnLLeft;
        private System.Windows.Forms.Panel pnRight;
        private Base.AppComboBox cboMainColor;
        private Base.AppComboBox cboTrim;
        private Base.AppCheckedListBox chlExteriorCarEquipment;
        private Base.AppButton btnCarInfo;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The vehicle from the last successful Bind, which the event handlers Fill before they
        /// raise a command.
        /// </summary>
        private DOVehicle vehicle;
        public CaravanExterior()
        {
            InitializeComponent();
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
            this.gbWarranty = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            this.cboTrim = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.cboMainColor = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.gbCondition = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            this.btnCarInfo = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.chlExteriorCarEquipment = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckedListBox();
            this.pnLLeft = new System.Windows.Forms.Panel();
            this.pnRight = new System.Windows.Forms.Panel();
            this.gbWarranty.SuspendLayout();
            this.gbCondition.SuspendLayout();
            this.pnLLeft.SuspendLayout();
            this.pnRight.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbWarranty
            // 
            this.gbWarranty.Controls.Add(this.cboTrim);
            this.gbWarranty.Controls.Add(this.cboMainColor);
            this.gbWarranty.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbWarranty.Location = new System.Drawing.Point(0, 0);
            this.gbWarranty.Name = "gbWarranty";
            this.gbWarranty.Size = new System.Drawing.Size(435, 90);
            this.gbWarranty.TabIndex = 0;
            this.gbWarranty.TabStop = false;
            this.gbWarranty.Text = "Colour";
            // 
            // cboTrim
            // 
            this.cboTrim.Caption = "Colour 2";
            this.cboTrim.IncludeAddNew = true;
            this.cboTrim.Location = new System.Drawing.Point(20, 60);
            this.cboTrim.Name = "cboTrim";
            this.cboTrim.Size = new System.Drawing.Size(340, 24);
            this.cboTrim.TabIndex = 1;
            this.cboTrim.AddNewSelected += new System.EventHandler(this.cboTrim_AddNewSelected);
            // 
            // cboMainColor
            // 
            this.cboMainColor.Caption = "Colour 1";
            this.cboMainColor.IncludeAddNew = true;
            this.cboMainColor.Location = new System.Drawing.Point(20, 30);
            this.cboMainColor.Name = "cboMainColor";
            this.cboMainColor.Size = new System.Drawing.Size(340, 24);
            this.cboMainColor.TabIndex = 0;
            this.cboMainColor.AddNewSelected += new System.EventHandler(this.cboMainColor_AddNewSelected);
            // 
            // gbCondition
            // 
            this.gbCondition.Controls.Add(this.btnCarInfo);
            this.gbCondition.Controls.Add(this.chlExteriorCarEquipment);
            this.gbCondition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbCondition.Location = new System.Drawing.Point(10, 0);
            this.gbCondition.Name = "gbCondition";
            this.gbCondition.Padding = new System.Windows.Forms.Padding(20, 11, 10, 11);
            this.gbCondition.Size = new System.Drawing.Size(460, 550);
            this.gbCondition.TabIndex = 0;
            this.gbCondition.TabStop = false;
            this.gbCondition.Text = "Exterior Equipment";
            // 
            // btnCarInfo
            // 
            this.btnCarInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCarInfo.Caption = "Clear";
            this.btnCarInfo.Location = new System.Drawing.Point(295, 516);
            this.btnCarInfo.Name = "btnCarInfo";
            this.btnCarInfo.Size = new System.Drawing.Size(100, 24);
            this.btnCarInfo.TabIndex = 1;
            this.btnCarInfo.Click += new System.EventHandler(this.btnCarInfo_Click);
            // 
            // chlExteriorCarEquipment
            // 
            this.chlExteriorCarEquipment.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left))));
            this.chlExteriorCarEquipment.Location = new System.Drawing.Point(20, 30);
            this.chlExteriorCarEquipment.Name = "chlExteriorCarEquipment";
            this.chlExteriorCarEquipment.Size = new System.Drawing.Size(375, 480);
            this.chlExteriorCarEquipment.SuppressExceptions = true;
            this.chlExteriorCarEquipment.TabIndex = 0;
            // 
            // pnLLeft
            // 
            this.pnLLeft.Controls.Add(this.gbWarranty);
            this.pnLLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnLLeft.Location = new System.Drawing.Point(0, 0);
            this.pnLLeft.Name = "pnLLeft";
            this.pnLLeft.Size = new System.Drawing.Size(435, 550);
            this.pnLLeft.TabIndex = 0;
            // 
            // pnRight
            // 
            this.pnRight.Controls.Add(this.gbCondition);
            this.pnRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnRight.Location = new System.Drawing.Point(435, 0);
            this.pnRight.Name = "pnRight";
            this.pnRight.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.pnRight.Size = new System.Drawing.Size(470, 550);
            this.pnRight.TabIndex = 1;
            // 
            // CaravanCarExterior
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.Controls.Add(this.pnRight);
            this.Controls.Add(this.pnLLeft);
            this.Name = "CaravanCarExterior";
            this.Size = new System.Drawing.Size(905, 550);
            this.Controls.SetChildIndex(this.pnLLeft, 0);
            this.Controls.SetChildIndex(this.pnRight, 0);
            this.gbWarranty.ResumeLayout(false);
            this.gbCondition.ResumeLayout(false);
            this.pnLLeft.ResumeLayout(false);
            this.pnRight.ResumeLayout(false);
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
        public override void Bind(DOBase doBase)
        {
            DOVehicle vehicle = doBase as DOVehicle;
            if (vehicle != null)
            {
                Vehicle = vehicle;
                BFVehicle bfVehicle = GetBFVehicle(CurrentUserContext);
                BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);
                // Without the edit right, the add-new entries and the Clear button are removed,
                // but the combos and checklist can still be changed.
                if (!HasSecurityRight(SecurityRight.VehiclesTabsExteriorEdit))
                {
                    cboMainColor.IncludeAddNew = false;
                    cboTrim.IncludeAddNew = false;
                    btnCarInfo.Enabled = false;
                }
                // Each lookup query gets the vehicle class and the vehicle's current id or ids;
                // the trailing flag is true for both colour lists and false for the equipment
                // list.
                cboMainColor.SetItems(bfEnvironment.SelectLookupExternalCollection(vehicle.VehicleClass, LookupExternalCollection.VehicleColorExterior, vehicle.ExtColor1Id, true));
                cboTrim.SetItems(bfEnvironment.SelectLookupExternalCollection(vehicle.VehicleClass, LookupExternalCollection.VehicleColorExterior, vehicle.ExtColor2Id, true));
                chlExteriorCarEquipment.SetItems(bfEnvironment.SelectLookupExternalCollection(vehicle.VehicleClass, LookupExternalCollection.VehicleExteriorFeatures, vehicle.ExteriorFeatureIds, false));
                cboMainColor.SelectedGuid = vehicle.ExtColor1Id;
                cboTrim.SelectedGuid = vehicle.ExtColor2Id;
                chlExteriorCarEquipment.SelectedGuids = vehicle.ExteriorFeatureIds;
                // This sets Enabled on the whole view every time, so a vehicle bound as read-only
                // does not keep the view disabled when an editable vehicle is bound later.
                if (bfVehicle.IsVehicleReadOnly(vehicle))
                {
                    Enabled = false;
                }
                else
                {
                    Enabled = true;
                }
            }
        }
        /// <summary>
        /// This handles the "ExtColor1" and "ExtColor2" commands raised by the add-new handlers
        /// below, rebinding only that combo to the vehicle's colour object; other commands are
        /// ignored.
        /// </summary>
        public override void Bind(DOBase doBase, string command)
        {
            DOVehicle vehicle = doBase as DOVehicle;
            if (vehicle != null)
            {
                if (command.Equals("ExtColor1"))
                {
                    cboMainColor.BindItem(vehicle.ExtColor1);
                }
                else if (command.Equals("ExtColor2"))
                {
                    cboTrim.BindItem(vehicle.ExtColor2);
                }
            }
        }
        public override void Fill(DOBase doBase)
        {
            DOVehicle vehicle = doBase as DOVehicle;
            if (vehicle != null)
            {
                // The three selections overwrite the ids on whatever vehicle is passed in, not
                // just the bound one.
                vehicle.ExtColor1Id = cboMainColor.SelectedGuid;
                vehicle.ExtColor2Id = cboTrim.SelectedGuid;
                vehicle.ExteriorFeatureIds = chlExteriorCarEquipment.SelectedGuids;
            }
        }
        private void cboMainColor_AddNewSelected(object sender, EventArgs eventArgs)
        {
            // Nothing is raised while IsBinding is true or before a vehicle has been bound; Fill
            // runs first so whoever handles the command sees the current selections.
            if (!IsBinding && Vehicle != null)
            {
                Fill(Vehicle);
                CommandEventArgs commandEventArgs = new CommandEventArgs("ExtColor1");
                OnCommandInvoked(sender, commandEventArgs);
            }
        }
        private void cboTrim_AddNewSelected(object sender, EventArgs eventArgs)
        {
            if (!IsBinding && Vehicle != null)
            {
                Fill(Vehicle);
                CommandEventArgs commandEventArgs = new CommandEventArgs("ExtColor2");
                OnCommandInvoked(sender, commandEventArgs);
            }
        }
        private void btnCarInfo_Click(object sender, EventArgs eventArgs)
        {
            if (!IsBinding && Vehicle != null)
            {
                Fill(Vehicle);
                // The Clear button raises "ClearItems", which Bind(doBase, command) does not
                // handle.
                CommandEventArgs commandEventArgs = new CommandEventArgs("ClearItems");
                OnCommandInvoked(sender, commandEventArgs);
            }
        }
        /// <summary>
        /// To assist with the lock feature of the crud layout control and records being in Live Deal
        /// </summary>
        public void SetDisabled()
        {
            // Unlike Bind, which toggles the whole view, this disables each input by itself, and a
            // later Bind does not turn them back on.
            cboMainColor.Enabled = false;
            cboTrim.Enabled = false;
            chlExteriorCarEquipment.SetDisabled();
            btnCarInfo.Enabled = false;
        }
    }
}
