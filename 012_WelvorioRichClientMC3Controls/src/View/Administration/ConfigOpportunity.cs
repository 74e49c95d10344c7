/*
 * Edits the opportunity settings of a DOConfigContainer. These are: marking an opportunity lost
 * after a number of inactive days with a closed reason, marking it won when a sale is created, the
 * web assignment scheme and default salesperson, and the test-drive insurance value and duration.
 * Bind fills the three drop-downs from the company and environment facades, then copies the
 * container values into the controls while IsBinding is set. Fill copies the values back and
 * stores a switched-off auto-lost rule as -1 days. The save button only raises
 * ConfigOpportunitySave for the host.
 */
using System;
using System.Windows.Forms;

using Welvorio.RichClient.MC3Controls.View.Base;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.Common;

namespace Welvorio.RichClient.MC3Controls.View.Administration
{
	public class ConfigOpportunity : AppViewBase
	{
        /// <summary>
        /// Bind and Fill use this checkbox as the on/off switch of the auto-lost rule. Its
        /// ValueChanged enables the day count and the closed reason.
        /// </summary>
        private AppCheckBox chkTestDriveInsExcess;
        private AppComboBox ddlSalesPerson;
        private AppLabel lblInactiveDaysWarning;
        private AppCheckBox chkSaleCreated;
        /// <summary>
        /// Whole minutes (precision 0), stored in OpportTestDriveDurationMins.
        /// </summary>
        private AppDecimalBox txtTestDriveDuration;
        private AppGroupBox grpAutomation;
        private AppGroupBox grpAssignment;
        private AppLabel lblAssignmentScheme;
        /// <summary>
        /// Day count for the auto-lost rule. The designer limits it to 1 through 9999 and starts it
        /// at 90, so the -1 that means switched off is never held here.
        /// </summary>
        private NumericUpDown udInactiveLimit;
        private AppGroupBox grpTestDrive;
        /// <summary>
        /// Stored in OpportTestDriveInsExcess.
        /// </summary>
        private AppDecimalBox txtMinInsuranceValue;
        private AppLabel lblTime;
        private AppComboBox ddlClosedReason;
        private AppGroupBox grpGeneral;
        private AppLabel lblCategories;
        private AppButton btnSave;
        private AppComboBox ddlAssignmentScheme;
        private AppLabel AppLabel1;
        private System.ComponentModel.IContainer components;

		public ConfigOpportunity() : base()
		{
			InitializeComponent();

			//<TranLocalization Tran="!Inititalized" UID="D39EB28F-9759-7E40-6FC5-9C4ECEAA8ADC" />
		} //ConfigOpportunity

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		} //Dispose

		//Windows Form Designer generated code

		private void InitializeComponent()
		{
            this.chkTestDriveInsExcess = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
            this.ddlSalesPerson = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.lblInactiveDaysWarning = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.chkSaleCreated = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
            this.txtMinInsuranceValue = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.grpAutomation = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            this.ddlClosedReason = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.udInactiveLimit = new System.Windows.Forms.NumericUpDown();
            this.grpAssignment = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            this.ddlAssignmentScheme = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.lblAssignmentScheme = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.grpTestDrive = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            this.lblTime = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.txtTestDriveDuration = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.grpGeneral = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            this.lblCategories = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.btnSave = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.AppLabel1 = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.grpAutomation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udInactiveLimit)).BeginInit();
            this.grpAssignment.SuspendLayout();
            this.grpTestDrive.SuspendLayout();
            this.grpGeneral.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkTestDriveInsExcess
            // 
            this.chkTestDriveInsExcess.Caption = LimeBridge.Bridge("Customer Pays Insurance Excess");
            this.chkTestDriveInsExcess.Location = new System.Drawing.Point(6, 41);
            this.chkTestDriveInsExcess.Name = LimeBridge.Bridge("chkTestDriveInsExcess");
            this.chkTestDriveInsExcess.Size = new System.Drawing.Size(340, 17);
            this.chkTestDriveInsExcess.TabIndex = 1;
            this.chkTestDriveInsExcess.ValueChanged += new System.EventHandler(this.chkAutoLost_ValueChanged);
            // 
            // ddlSalesPerson
            // 
            this.ddlSalesPerson.Caption = LimeBridge.Bridge("Opp Sales Person:");
            this.ddlSalesPerson.CaptionWidth = 120;
            this.ddlSalesPerson.Location = new System.Drawing.Point(6, 68);
            this.ddlSalesPerson.Name = LimeBridge.Bridge("ddlSalesPerson");
            this.ddlSalesPerson.Size = new System.Drawing.Size(360, 22);
            this.ddlSalesPerson.TabIndex = 2;
            // 
            // lblInactiveDaysWarning
            // 
            this.lblInactiveDaysWarning.Caption = LimeBridge.Bridge("set to |?| after");
            this.lblInactiveDaysWarning.Location = new System.Drawing.Point(6, 19);
            this.lblInactiveDaysWarning.Name = LimeBridge.Bridge("PlaceHolder");
            this.lblInactiveDaysWarning.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.lblInactiveDaysWarning.Size = new System.Drawing.Size(340, 17);
            this.lblInactiveDaysWarning.TabIndex = 0;
            this.lblInactiveDaysWarning.TabStop = false;
            // 
            // chkSaleCreated
            // 
            this.chkSaleCreated.Caption = LimeBridge.Bridge("automatically set to Won on sale created");
            this.chkSaleCreated.Location = new System.Drawing.Point(6, 94);
            this.chkSaleCreated.Name = LimeBridge.Bridge("chkSaleCreated");
            this.chkSaleCreated.Size = new System.Drawing.Size(340, 17);
            this.chkSaleCreated.TabIndex = 4;
            // 
            // txtMinInsuranceValue
            // 
            this.txtMinInsuranceValue.Caption = LimeBridge.Bridge("Minimum Insurance Value:");
            this.txtMinInsuranceValue.CaptionWidth = 120;
            this.txtMinInsuranceValue.Location = new System.Drawing.Point(6, 19);
            this.txtMinInsuranceValue.Name = LimeBridge.Bridge("txtMinInsuranceValue");
            this.txtMinInsuranceValue.Size = new System.Drawing.Size(360, 22);
            this.txtMinInsuranceValue.TabIndex = 0;
            // 
            // grpAutomation
            // 
            this.grpAutomation.Controls.Add(this.AppLabel1);
            this.grpAutomation.Controls.Add(this.ddlClosedReason);
            this.grpAutomation.Controls.Add(this.udInactiveLimit);
            this.grpAutomation.Controls.Add(this.lblInactiveDaysWarning);
            this.grpAutomation.Controls.Add(this.chkSaleCreated);
            this.grpAutomation.Controls.Add(this.chkTestDriveInsExcess);
            this.grpAutomation.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpAutomation.Location = new System.Drawing.Point(0, 48);
            this.grpAutomation.Name = LimeBridge.Bridge("grpAutomation");
            this.grpAutomation.Size = new System.Drawing.Size(372, 118);
            this.grpAutomation.TabIndex = 1;
            this.grpAutomation.TabStop = false;
            this.grpAutomation.Text = LimeBridge.Bridge("Automation");
            // 
            // ddlClosedReason
            // 
            this.ddlClosedReason.Caption = LimeBridge.Bridge("|?|");
            this.ddlClosedReason.CaptionWidth = 114;
            this.ddlClosedReason.Location = new System.Drawing.Point(27, 66);
            this.ddlClosedReason.Name = LimeBridge.Bridge("BayId");
            this.ddlClosedReason.Size = new System.Drawing.Size(336, 22);
            this.ddlClosedReason.TabIndex = 3;
            // 
            // udInactiveLimit
            // 
            this.udInactiveLimit.Location = new System.Drawing.Point(141, 40);
            this.udInactiveLimit.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.udInactiveLimit.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udInactiveLimit.Name = LimeBridge.Bridge("udInactiveLimit");
            this.udInactiveLimit.Size = new System.Drawing.Size(50, 20);
            this.udInactiveLimit.TabIndex = 2;
            this.udInactiveLimit.Value = new decimal(new int[] {
            90,
            0,
            0,
            0});
            // 
            // grpAssignment
            // 
            this.grpAssignment.Controls.Add(this.ddlAssignmentScheme);
            this.grpAssignment.Controls.Add(this.lblAssignmentScheme);
            this.grpAssignment.Controls.Add(this.ddlSalesPerson);
            this.grpAssignment.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpAssignment.Location = new System.Drawing.Point(0, 166);
            this.grpAssignment.Name = LimeBridge.Bridge("grpAssignment");
            this.grpAssignment.Size = new System.Drawing.Size(372, 100);
            this.grpAssignment.TabIndex = 2;
            this.grpAssignment.TabStop = false;
            this.grpAssignment.Text = LimeBridge.Bridge("Assignment");
            // 
            // ddlAssignmentScheme
            // 
            this.ddlAssignmentScheme.Caption = LimeBridge.Bridge("Assignment Scheme:");
            this.ddlAssignmentScheme.CaptionWidth = 120;
            this.ddlAssignmentScheme.Location = new System.Drawing.Point(6, 41);
            this.ddlAssignmentScheme.Name = LimeBridge.Bridge("ddlAssignmentScheme");
            this.ddlAssignmentScheme.Size = new System.Drawing.Size(360, 22);
            this.ddlAssignmentScheme.TabIndex = 1;
            // 
            // lblAssignmentScheme
            // 
            this.lblAssignmentScheme.Caption = LimeBridge.Bridge("Assignment Scheme");
            this.lblAssignmentScheme.Location = new System.Drawing.Point(6, 19);
            this.lblAssignmentScheme.Name = LimeBridge.Bridge("Name");
            this.lblAssignmentScheme.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.lblAssignmentScheme.Size = new System.Drawing.Size(340, 17);
            this.lblAssignmentScheme.TabIndex = 0;
            this.lblAssignmentScheme.TabStop = false;
            // 
            // grpTestDrive
            // 
            this.grpTestDrive.Controls.Add(this.lblTime);
            this.grpTestDrive.Controls.Add(this.txtTestDriveDuration);
            this.grpTestDrive.Controls.Add(this.txtMinInsuranceValue);
            this.grpTestDrive.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpTestDrive.Location = new System.Drawing.Point(0, 266);
            this.grpTestDrive.Name = LimeBridge.Bridge("grpTestDrive");
            this.grpTestDrive.Size = new System.Drawing.Size(372, 76);
            this.grpTestDrive.TabIndex = 3;
            this.grpTestDrive.TabStop = false;
            this.grpTestDrive.Text = LimeBridge.Bridge("Test Drive");
            // 
            // lblTime
            // 
            this.lblTime.Caption = LimeBridge.Bridge("Minutes");
            this.lblTime.Location = new System.Drawing.Point(197, 49);
            this.lblTime.Name = LimeBridge.Bridge("Filter");
            this.lblTime.Size = new System.Drawing.Size(166, 17);
            this.lblTime.TabIndex = 2;
            this.lblTime.TabStop = false;
            // 
            // txtTestDriveDuration
            // 
            this.txtTestDriveDuration.Caption = LimeBridge.Bridge("Duration");
            this.txtTestDriveDuration.CaptionWidth = 120;
            this.txtTestDriveDuration.Location = new System.Drawing.Point(6, 46);
            this.txtTestDriveDuration.Name = LimeBridge.Bridge("CurrencyTurnoverCalcs");
            this.txtTestDriveDuration.Precision = 0;
            this.txtTestDriveDuration.Size = new System.Drawing.Size(185, 22);
            this.txtTestDriveDuration.TabIndex = 1;
            // 
            // grpGeneral
            // 
            this.grpGeneral.Controls.Add(this.lblCategories);
            this.grpGeneral.Controls.Add(this.btnSave);
            this.grpGeneral.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpGeneral.Location = new System.Drawing.Point(0, 0);
            this.grpGeneral.Name = LimeBridge.Bridge("grpGeneral");
            this.grpGeneral.Size = new System.Drawing.Size(372, 48);
            this.grpGeneral.TabIndex = 0;
            this.grpGeneral.TabStop = false;
            this.grpGeneral.Text = LimeBridge.Bridge("General");
            // 
            // lblCategories
            // 
            this.lblCategories.Caption = LimeBridge.Bridge("as");
            this.lblCategories.Location = new System.Drawing.Point(6, 19);
            this.lblCategories.Name = LimeBridge.Bridge("IsNotExpired");
            this.lblCategories.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.lblCategories.Size = new System.Drawing.Size(134, 22);
            this.lblCategories.TabIndex = 0;
            this.lblCategories.TabStop = false;
            // 
            // btnSave
            // 
            this.btnSave.Caption = LimeBridge.Bridge("Save Changes");
            this.btnSave.Location = new System.Drawing.Point(146, 19);
            this.btnSave.Name = LimeBridge.Bridge("btnSave");
            this.btnSave.Size = new System.Drawing.Size(220, 22);
            this.btnSave.TabIndex = 1;
            this.btnSave.Click += new System.EventHandler(this.OnBtnSaveClick);
            // 
            // AppLabel1
            // 
            this.AppLabel1.Caption = LimeBridge.Bridge("Code |?|");
            this.AppLabel1.Location = new System.Drawing.Point(197, 39);
            this.AppLabel1.Name = LimeBridge.Bridge("FileType");
            this.AppLabel1.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.AppLabel1.Size = new System.Drawing.Size(166, 17);
            this.AppLabel1.TabIndex = 5;
            this.AppLabel1.TabStop = false;
            // 
            // ConfigOpportunity
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.grpTestDrive);
            this.Controls.Add(this.grpAssignment);
            this.Controls.Add(this.grpAutomation);
            this.Controls.Add(this.grpGeneral);
            this.Name = LimeBridge.Bridge("ConfigOpportunity");
            this.Size = new System.Drawing.Size(372, 397);
            this.grpAutomation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.udInactiveLimit)).EndInit();
            this.grpAssignment.ResumeLayout(false);
            this.grpTestDrive.ResumeLayout(false);
            this.grpGeneral.ResumeLayout(false);
            this.ResumeLayout(false);

		} //InitializeComponent

		//Window Form Designer generated code

		public override void Bind(DOBase doBase)
		{
			DOConfigContainer configContainer = doBase as DOConfigContainer;

			//<TranLocalization Tran="!Is null" UID="59C4EE81-6611-7D14-A398-CD0674BD47FE" />
			if (configContainer != null)
			{
				// IsBinding is set inside try and cleared in finally, so an exception from a
				// facade call cannot leave the flag set.
				try
				{
					//<TranLocalization Tran="Binding" UID="4E5E90B6-85F5-6762-FA0B-AF60909C27F4" />
					IsBinding = true;

					BFCompany bfCompany = GetBFCompany(CurrentUserContext);
					BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);

                    ddlAssignmentScheme.SetItems(bfEnvironment.SelectLookupInternalCollection(LookupInternalCollection.OpportunityAssignmentScheme, Guid.Empty, false));
                    ddlSalesPerson.SetItems(bfCompany.SelectUsers(configContainer.OpportWebDefaultSalespersonId, true));
                    ddlClosedReason.SetItems(bfEnvironment.SelectLookupExternalCollection(VehicleClass.None, LookupExternalCollection.OppLostReason, configContainer.OpportAutoLostClosedReasonId, true));

                    // Any positive day count means the rule is on. Example: 30 checks the box and
                    // shows 30. A value of 0 or -1 unchecks it and leaves the day count at its
                    // previous value, 90 on the first bind.
                    if (configContainer.OpportAutoLostOnInactiveDays > 0)
                    {
                        chkTestDriveInsExcess.Value = true;
                        udInactiveLimit.Enabled = true;
                        // A value above 9999 is outside the control's Maximum, which makes
                        // NumericUpDown throw.
                        udInactiveLimit.Value = configContainer.OpportAutoLostOnInactiveDays;
                        ddlClosedReason.Enabled = true;
                    }
                    else
                    {
                        chkTestDriveInsExcess.Value = false;
                        udInactiveLimit.Enabled = false;
                        ddlClosedReason.Enabled = false;
                    }
                    
                    // Selects the saved reason only if it is in the loaded list; otherwise the
                    // selection stays as SetItems left it.
                    if (ddlClosedReason.Contains(configContainer.OpportAutoLostClosedReasonId))
                    {
                        ddlClosedReason.SelectedGuid = configContainer.OpportAutoLostClosedReasonId;
                    }

                    chkSaleCreated.Value = configContainer.OpportAutoWonOnSaleCreated;

                    // The enum is stored by its integer value, the same value Fill casts back.
                    ddlAssignmentScheme.SelectedMember = (int)configContainer.OpportWebAssignmentScheme;

                    if (ddlSalesPerson.Contains(configContainer.OpportWebDefaultSalespersonId))
                    {
                        ddlSalesPerson.SelectedGuid = configContainer.OpportWebDefaultSalespersonId;
                    }

                    txtMinInsuranceValue.Value = configContainer.OpportTestDriveInsExcess;
                    txtTestDriveDuration.Value = configContainer.OpportTestDriveDurationMins;
				} //try
				finally
				{
					//<TranLocalization Tran="Done Binding" UID="E9E56D3D-2A2F-91F5-6915-9ED5BD52375A" />
					IsBinding = false;
				} //finally
			} //if not nothing
		} //Bind

		public override void Fill(DOBase doBase)
		{
			DOConfigContainer configContainer = doBase as DOConfigContainer;

			//<TranLocalization Tran="!Is nothing" UID="1ACFD817-F6E8-20A4-5505-E50BABC444E0" />
			if (configContainer != null)
			{
                if (chkTestDriveInsExcess.Value)
                {
                    // The cast drops any fraction, and the control shows whole numbers by default.
                    configContainer.OpportAutoLostOnInactiveDays = (int)udInactiveLimit.Value;
                }
                else
                {
                    // -1 is how Fill stores a switched-off rule, and Bind reads any value of 0 or
                    // less as switched off.
                    configContainer.OpportAutoLostOnInactiveDays = -1;
                }
                
                // The closed reason is written even when the rule is switched off, so it is kept
                // for the next time the rule is turned on.
                configContainer.OpportAutoLostClosedReasonId = (Guid)ddlClosedReason.SelectedGuid;
                configContainer.OpportAutoWonOnSaleCreated = chkSaleCreated.Value;
                configContainer.OpportWebAssignmentScheme = (OpportunityAssignmentScheme)ddlAssignmentScheme.SelectedMember;
                configContainer.OpportWebDefaultSalespersonId = (Guid)ddlSalesPerson.SelectedGuid;
                configContainer.OpportTestDriveInsExcess = txtMinInsuranceValue.Value;
                // The cast drops any fraction from the decimal box.
                configContainer.OpportTestDriveDurationMins = (int)txtTestDriveDuration.Value;
			} //if not nothing
		} //Fill

		private void OnBtnSaveClick(System.Object sender, System.EventArgs e)
		{
			CommandEventArgs args = new CommandEventArgs(CommandInterface.ConfigOpportunitySave);
			// Only raises the command; writing and saving the settings are left to whoever handles
			// it.
			OnCommandInvoked(sender, args);
		} //OnBtnSaveClick

		private void chkAutoLost_ValueChanged(object sender, System.EventArgs e)
		{
            // Both inputs follow the checkbox here. Bind also sets them directly because it
            // changes the checkbox value itself.
            udInactiveLimit.Enabled = chkTestDriveInsExcess.Value;
            ddlClosedReason.Enabled = chkTestDriveInsExcess.Value;
		} //chkAutoLost_ValueChanged
	} //ConfigOpportunity
} //Namespace
