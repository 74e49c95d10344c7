/*
 * Shows a vehicle's odometer readings in a grid. Initialize binds the embedded ViewContainer to
 * the VehicleOdometers view definition, and Bind refreshes it with the bound vehicle's
 * VehicleOdometers collection.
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
    public class PassengerVehicleOdometers : AppViewBase
    {
        private AppGroupBox groupBox;
        private Panel mainPanel;
        private ViewContainer viewContainer;
        private System.Windows.Forms.Panel viewPanel;
        private System.ComponentModel.IContainer components;

        public PassengerVehicleOdometers()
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
        /// mainPanel, groupBox, viewPanel and viewContainer are each fill-docked inside the one
        /// before, so the grid resizes with the view. viewPanel's 3-pixel padding keeps it off the
        /// group box frame.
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
            this.groupBox.Text = "Odometer";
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
            // PassengerVehicleOdometers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.mainPanel);
            this.Name = "PassengerVehicleOdometers";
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
            this.viewContainer.InitializeView(userContext, ViewDefinitionSource.ClassCode, Welvorio.Utilities.Common.Constants.ViewDefinitions.VehicleOdometers, null);
        }

        /// <summary>
        /// Input that is not a DOVehicle, null included, leaves the grid unchanged.
        /// </summary>
        public override void Bind(DOBase doBase)
        {
            DOVehicle doVehicle = doBase as DOVehicle;
            if (doVehicle != null)
            {
                this.viewContainer.RefreshView(doVehicle.VehicleOdometers);
            }
        }
    }
}
