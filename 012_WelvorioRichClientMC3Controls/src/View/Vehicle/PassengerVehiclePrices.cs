/*
 * Shows a vehicle's prices in a grid. Initialize binds the embedded ViewContainer to the
 * VehiclePrices view definition. Bind fetches the rows through the vehicle business facade instead
 * of reading a collection off the vehicle.
 */
using System.Windows.Forms;
using System.Drawing;

using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.Utilities.BusinessUtilities.Session;
using GarveRo.Core.DataObjects;

namespace Welvorio.RichClient.MC3Controls.View.Vehicle
{
    public class PassengerVehiclePrices : AppViewBase
    {
        private AppGroupBox groupBox;
        private Panel mainPanel;
        private ViewContainer viewContainer;
        private System.Windows.Forms.Panel viewPanel;
        private System.ComponentModel.IContainer components;

        public PassengerVehiclePrices()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The four panels are fill-docked one inside another, so the grid follows the view's size.
        /// SetChildIndex puts mainPanel at index 0, making it the last docked control.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            this.viewPanel = new System.Windows.Forms.Panel();
            this.viewContainer = new Welvorio.RichClient.MC3Controls.View.Administration.ViewContainer();
            this.mainPanel = new System.Windows.Forms.Panel();
            this.groupBox.SuspendLayout();
            this.viewPanel.SuspendLayout();
            this.mainPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.viewPanel);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.Name = "Group";
            this.groupBox.Size = new System.Drawing.Size(850, 418);
            this.groupBox.TabIndex = 0;
            this.groupBox.TabStop = false;
            this.groupBox.Text = "Pricing";
            // 
            // viewPanel
            // 
            this.viewPanel.Controls.Add(this.viewContainer);
            this.viewPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewPanel.Location = new System.Drawing.Point(3, 18);
            this.viewPanel.Name = "Group";
            this.viewPanel.Padding = new System.Windows.Forms.Padding(3);
            this.viewPanel.Size = new System.Drawing.Size(844, 397);
            this.viewPanel.TabIndex = 0;
            // 
            // viewContainer
            // 
            this.viewContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.viewContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewContainer.Location = new System.Drawing.Point(3, 3);
            this.viewContainer.Name = "ViewContainer";
            this.viewContainer.Size = new System.Drawing.Size(838, 391);
            this.viewContainer.TabIndex = 0;
            // 
            // mainPanel
            // 
            this.mainPanel.Controls.Add(this.groupBox);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = "MainPanel";
            this.mainPanel.Size = new System.Drawing.Size(850, 418);
            this.mainPanel.TabIndex = 0;
            // 
            // PassengerVehiclePrices
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.mainPanel);
            this.Name = "PassengerVehiclePrices";
            this.Size = new System.Drawing.Size(850, 418);
            this.Controls.SetChildIndex(this.mainPanel, 0);
            this.groupBox.ResumeLayout(false);
            this.viewPanel.ResumeLayout(false);
            this.mainPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public override void Initialize(ApplicationUserContext userContext)
        {
            base.Initialize(userContext);
            this.viewContainer.InitializeView(userContext, ViewDefinitionSource.ClassCode, Welvorio.Utilities.Common.Constants.ViewDefinitions.VehiclePrices, null);
        }

        public override void Bind(DOBase doBase)
        {
            DOVehicle doVehicle = doBase as DOVehicle;
            if (doVehicle != null)
            {
                // Prices are requested from BFVehicle again on every bind. Input that is not a
                // DOVehicle leaves the grid unchanged.
                DOBaseCollection vehiclePrices = this.GetBFVehicle(this.CurrentUserContext).SelectVehiclePrices(doVehicle);
                this.viewContainer.RefreshView(vehiclePrices);
            }
        }
    }
}
