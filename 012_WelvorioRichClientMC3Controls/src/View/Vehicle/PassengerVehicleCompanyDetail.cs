/*
 * Edits one company transfer record of a vehicle. Bind shows the current company and offers the
 * other dealerships as transfer targets. Fill writes the chosen target and date back and hands the
 * record to the vehicle business facade. Both methods act only on a DOVehicleComHis and ignore
 * anything else.
 */
using System;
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
    public class PassengerVehicleCompanyDetail : AppViewBase
    {
        private Panel mainPanel;
        private AppGroupBox companyGroupBox;
        private AppLabel fromCompanyLabel;
        private AppLabel transferFromLabel;
        private AppComboBox transferToComboBox;
        private System.ComponentModel.IContainer components;
        private AppDateTimeBox transferDateBox;

        public PassengerVehicleCompanyDetail()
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
        /// The label, combo box and date box sit at fixed positions 30 pixels apart (y 30, 60, 90)
        /// inside a top-docked group box, with tab order 0 to 3.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainPanel = new System.Windows.Forms.Panel();
            this.companyGroupBox = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            this.transferDateBox = new Welvorio.RichClient.MC3Controls.View.Base.AppDateTimeBox();
            this.transferToComboBox = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.fromCompanyLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.transferFromLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.mainPanel.SuspendLayout();
            this.companyGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.Controls.Add(this.companyGroupBox);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = "MainPanel";
            this.mainPanel.Size = new System.Drawing.Size(373, 307);
            this.mainPanel.TabIndex = 0;
            // 
            // companyGroupBox
            // 
            this.companyGroupBox.Controls.Add(this.transferDateBox);
            this.companyGroupBox.Controls.Add(this.transferToComboBox);
            this.companyGroupBox.Controls.Add(this.fromCompanyLabel);
            this.companyGroupBox.Controls.Add(this.transferFromLabel);
            this.companyGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.companyGroupBox.Location = new System.Drawing.Point(0, 0);
            this.companyGroupBox.Name = "Group2";
            this.companyGroupBox.Size = new System.Drawing.Size(373, 160);
            this.companyGroupBox.TabIndex = 0;
            this.companyGroupBox.TabStop = false;
            this.companyGroupBox.Text = "Vehicle Company";
            // 
            // transferDateBox
            // 
            this.transferDateBox.Caption = "Transfer Date";
            this.transferDateBox.CustomFormat = null;
            this.transferDateBox.Location = new System.Drawing.Point(20, 90);
            this.transferDateBox.Name = "TransferDateBox";
            this.transferDateBox.Size = new System.Drawing.Size(340, 24);
            this.transferDateBox.TabIndex = 3;
            // 
            // transferToComboBox
            // 
            this.transferToComboBox.Caption = "Transfer To";
            this.transferToComboBox.Location = new System.Drawing.Point(20, 60);
            this.transferToComboBox.Name = "Text2";
            this.transferToComboBox.Size = new System.Drawing.Size(340, 24);
            this.transferToComboBox.TabIndex = 2;
            // 
            // fromCompanyLabel
            // 
            this.fromCompanyLabel.HelpTopic = null;
            this.fromCompanyLabel.Location = new System.Drawing.Point(160, 30);
            this.fromCompanyLabel.Name = "FromCompanyLabel";
            this.fromCompanyLabel.Size = new System.Drawing.Size(200, 24);
            this.fromCompanyLabel.TabIndex = 1;
            this.fromCompanyLabel.TabStop = false;
            // 
            // transferFromLabel
            // 
            this.transferFromLabel.Caption = "Transfer From";
            this.transferFromLabel.HelpTopic = null;
            this.transferFromLabel.Location = new System.Drawing.Point(20, 30);
            this.transferFromLabel.Name = "Label2";
            this.transferFromLabel.Size = new System.Drawing.Size(105, 24);
            this.transferFromLabel.TabIndex = 0;
            this.transferFromLabel.TabStop = false;
            // 
            // PassengerVehicleCompanyDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.Controls.Add(this.mainPanel);
            this.Name = "PassengerVehicleCompanyDetail";
            this.Size = new System.Drawing.Size(373, 307);
            this.Controls.SetChildIndex(this.mainPanel, 0);
            this.mainPanel.ResumeLayout(false);
            this.companyGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public override void Bind(DOBase doBase)
        {
            DOVehicleComHis doHis = doBase as DOVehicleComHis;
            if (doHis != null)
            {
                BFCompany bfCompany = this.GetBFCompany(this.CurrentUserContext);
                // The source company is looked up by FromCompanyId in the administrative
                // dealership list. If it is not found, nothing in the view is changed, so the
                // label, targets and date keep any values from an earlier bind.
                DOCompany doCompany = (DOCompany)bfCompany.SelectDealershipsAdmin().Get(doHis.FromCompanyId);
                if (doCompany != null)
                {
                    this.fromCompanyLabel.Caption = doCompany.Caption;

                    this.transferToComboBox.ClearItems();
                    bool hasTarget = false;
                    foreach (DOCompany doCurrDealership in bfCompany.SelectDealerships(Guid.Empty, false))
                    {
                        // Dealerships are compared by ContactId, not by company id, to leave the
                        // source company out of the targets.
                        if (doCompany.ContactId != doCurrDealership.ContactId)
                        {
                            this.transferToComboBox.AddItem(doCurrDealership);
                            hasTarget = true;
                        }
                    }
                    // The first target is selected only when at least one other dealership remains;
                    // with an empty list selecting index 0 is not valid.
                    if (hasTarget)
                    {
                        this.transferToComboBox.SelectedIndex = 0;
                    }
                    this.transferDateBox.Value = doHis.TransferDate;
                }
            }
        }

        public override void Fill(DOBase doBase)
        {
            DOVehicleComHis doHis = doBase as DOVehicleComHis;
            if (doHis != null)
            {
                // Both fields are set before PopulateVehicleCompany is called, so the record it
                // receives already carries the new target and date.
                doHis.ToCompanyId = this.transferToComboBox.SelectedGuid;
                doHis.TransferDate = this.transferDateBox.Value;
                this.GetBFVehicle(this.CurrentUserContext).PopulateVehicleCompany(doHis);
            }
        }
    }
}
