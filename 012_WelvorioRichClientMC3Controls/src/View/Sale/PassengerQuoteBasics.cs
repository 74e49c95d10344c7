/*
 * Shows a sale's identifying details and its customer list, and turns user actions on them into
 * commands for the hosting window to handle. The creation date and time, dealership, salesperson,
 * bus manager, referral method and sale number sit in the top group, and the customers sit in a
 * nested view container below. The host calls Initialize to set up that container, then Bind to
 * copy a DOSale into the controls, and Fill to copy the edits back. Bind can disable the two
 * action buttons for a DorsaFen sale, and the customer context menu later reads btnSend.Enabled to
 * decide whether to disable its own items, so that button state is shared between the two paths.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Welvorio.RichClient.MC3Controls.View;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Package.Core.BusinessFacade;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.Common.Constants;

namespace Welvorio.RichClient.MC3Controls.View.Sale
{
	public class PassengerQuoteBasics : AppViewBase
	{

		public PassengerQuoteBasics()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Child components are released only on an explicit Dispose call, where disposing is
			// true, and not from a finalizer.
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PassengerQuoteBasics));
			this.components = new System.ComponentModel.Container();
			this.groupIdentification = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
			this.dtCreateTime = new Welvorio.RichClient.MC3Controls.View.Base.AppDateTimeBox();
			this.lblQuoteNumber = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.lblQuoteNumberLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.cboReferralMethod = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
			this.dtCreateDate = new Welvorio.RichClient.MC3Controls.View.Base.AppDateTimeBox();
			this.cboSalesperson = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
			this.cboDealership = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
			this.pnlContents = new System.Windows.Forms.Panel();
			this.groupQuoteDisplay = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
			this.cboBusManager = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
			this.btnCallLogsMenu = new Welvorio.RichClient.MC3Controls.View.Base.AppSplitButton();
			this.callLogsMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.logMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.customerPhoneCallsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.viewCallLogsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.btnSend = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
			this.ppltStandard = new Welvorio.RichClient.MC3Controls.View.Administration.ViewContainer();
			this.groupIdentification.SuspendLayout();
			this.pnlContents.SuspendLayout();
			this.groupQuoteDisplay.SuspendLayout();
			this.callLogsMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupIdentification
			// 
			this.groupIdentification.Controls.Add(this.cboBusManager);
			this.groupIdentification.Controls.Add(this.dtCreateTime);
			this.groupIdentification.Controls.Add(this.lblQuoteNumber);
			this.groupIdentification.Controls.Add(this.lblQuoteNumberLabel);
			this.groupIdentification.Controls.Add(this.cboReferralMethod);
			this.groupIdentification.Controls.Add(this.dtCreateDate);
			this.groupIdentification.Controls.Add(this.cboSalesperson);
			this.groupIdentification.Controls.Add(this.cboDealership);
			this.groupIdentification.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupIdentification.Location = new System.Drawing.Point(0, 0);
			this.groupIdentification.Name = "groupIdentification";
			this.groupIdentification.Size = new System.Drawing.Size(686, 84);
			this.groupIdentification.TabIndex = 0;
			this.groupIdentification.TabStop = false;
			this.groupIdentification.Text = "Quote Identification";
			// 
			// dtCreateTime
			// 
			this.dtCreateTime.Caption = "on";
			this.dtCreateTime.CaptionWidth = 80;
			this.dtCreateTime.CustomFormat = "h:mm:ss tt";
			this.dtCreateTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtCreateTime.Location = new System.Drawing.Point(186, 28);
			this.dtCreateTime.Name = "dtCreateTime";
			this.dtCreateTime.ShowCaption = false;
			this.dtCreateTime.Size = new System.Drawing.Size(72, 22);
			this.dtCreateTime.TabIndex = 1;
			// 
			// lblQuoteNumber
			// 
			this.lblQuoteNumber.Location = new System.Drawing.Point(546, 28);
			this.lblQuoteNumber.Name = "lblQuoteNumber";
			this.lblQuoteNumber.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.lblQuoteNumber.Size = new System.Drawing.Size(124, 22);
			this.lblQuoteNumber.TabIndex = 4;
			this.lblQuoteNumber.TabStop = false;
			// 
			// lblQuoteNumberLabel
			// 
			this.lblQuoteNumberLabel.Caption = "Passenger Quote #";
			this.lblQuoteNumberLabel.Location = new System.Drawing.Point(470, 28);
			this.lblQuoteNumberLabel.Name = "lblQuoteNumberLabel";
			this.lblQuoteNumberLabel.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.lblQuoteNumberLabel.Size = new System.Drawing.Size(70, 22);
			this.lblQuoteNumberLabel.TabIndex = 3;
			this.lblQuoteNumberLabel.TabStop = false;
			// 
			// cboReferralMethod
			// 
			this.cboReferralMethod.Caption = "Referral Method";
			this.cboReferralMethod.CaptionWidth = 76;
			this.cboReferralMethod.IncludeAddNew = true;
			this.cboReferralMethod.Location = new System.Drawing.Point(264, 28);
			this.cboReferralMethod.Name = "cboReferralMethod";
			this.cboReferralMethod.Size = new System.Drawing.Size(200, 22);
			this.cboReferralMethod.TabIndex = 2;
			this.cboReferralMethod.AddNewSelected += new System.EventHandler(this.cboReferralMethod_AddNewSelected);
			// 
			// dtCreateDate
			// 
			this.dtCreateDate.Caption = "Created";
			this.dtCreateDate.CaptionWidth = 68;
			this.dtCreateDate.Location = new System.Drawing.Point(20, 28);
			this.dtCreateDate.Name = "dtCreateDate";
			this.dtCreateDate.Size = new System.Drawing.Size(166, 22);
			this.dtCreateDate.TabIndex = 0;
			// 
			// cboSalesperson
			// 
			this.cboSalesperson.Caption = "Salesperson";
			this.cboSalesperson.CaptionWidth = 76;
			this.cboSalesperson.Location = new System.Drawing.Point(264, 56);
			this.cboSalesperson.Name = "cboSalesperson";
			this.cboSalesperson.Size = new System.Drawing.Size(200, 22);
			this.cboSalesperson.TabIndex = 6;
			this.cboSalesperson.ValueChanged += new System.EventHandler(this.cboSalesperson_ValueChanged);
			// 
			// cboDealership
			// 
			this.cboDealership.Caption = "Dealership";
			this.cboDealership.CaptionWidth = 68;
			this.cboDealership.Location = new System.Drawing.Point(20, 56);
			this.cboDealership.Name = "cboDealership";
			this.cboDealership.Size = new System.Drawing.Size(238, 22);
			this.cboDealership.TabIndex = 5;
			// 
			// pnlContents
			// 
			this.pnlContents.Controls.Add(this.groupQuoteDisplay);
			this.pnlContents.Controls.Add(this.groupIdentification);
			this.pnlContents.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlContents.Location = new System.Drawing.Point(0, 0);
			this.pnlContents.Name = "pnlContents";
			this.pnlContents.Size = new System.Drawing.Size(686, 173);
			this.pnlContents.TabIndex = 0;
			// 
			// groupQuoteDisplay
			// 
			this.groupQuoteDisplay.Controls.Add(this.btnCallLogsMenu);
			this.groupQuoteDisplay.Controls.Add(this.btnSend);
			this.groupQuoteDisplay.Controls.Add(this.ppltStandard);
			this.groupQuoteDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupQuoteDisplay.Location = new System.Drawing.Point(0, 84);
			this.groupQuoteDisplay.Name = "groupQuoteDisplay";
			this.groupQuoteDisplay.Size = new System.Drawing.Size(686, 89);
			this.groupQuoteDisplay.TabIndex = 1;
			this.groupQuoteDisplay.TabStop = false;
			this.groupQuoteDisplay.Text = "Quote Display";
			// 
			// cboBusManager
			// 
			this.cboBusManager.Caption = "Bus Manager";
			this.cboBusManager.CaptionWidth = 76;
			this.cboBusManager.Location = new System.Drawing.Point(470, 56);
			this.cboBusManager.Name = "cboBusManager";
			this.cboBusManager.Size = new System.Drawing.Size(200, 22);
			this.cboBusManager.TabIndex = 7;
			// 
			// btnCallLogsMenu
			// 
			this.btnCallLogsMenu.AlwaysDropDown = true;
			this.btnCallLogsMenu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCallLogsMenu.ClickedImage = ((System.Drawing.Image)(resources.GetObject("btnCallLogsMenu.ClickedImage")));
			this.btnCallLogsMenu.ContextMenuStrip = this.callLogsMenu;
			this.btnCallLogsMenu.DisabledImage = ((System.Drawing.Image)(resources.GetObject("btnCallLogsMenu.DisabledImage")));
			this.btnCallLogsMenu.FocusedImage = ((System.Drawing.Image)(resources.GetObject("btnCallLogsMenu.FocusedImage")));
			this.btnCallLogsMenu.HoverImage = ((System.Drawing.Image)(resources.GetObject("btnCallLogsMenu.HoverImage")));
			this.btnCallLogsMenu.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnCallLogsMenu.ImageKey = "chevron_down.png";
			this.btnCallLogsMenu.Location = new System.Drawing.Point(516, 24);
			this.btnCallLogsMenu.Name = "btnCallLogsMenu";
			this.btnCallLogsMenu.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnCallLogsMenu.NormalImage")));
			this.btnCallLogsMenu.Size = new System.Drawing.Size(140, 22);
			this.btnCallLogsMenu.TabIndex = 1;
			this.btnCallLogsMenu.Text = "Call Logs";
			this.btnCallLogsMenu.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.btnCallLogsMenu.UseVisualStyleBackColor = true;
			// 
			// callLogsMenu
			// 
			this.callLogsMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.logMenuItem,
            this.viewCallLogsMenuItem,
            this.customerPhoneCallsMenuItem});
			this.callLogsMenu.Name = "mnuCallLogs";
			this.callLogsMenu.Size = new System.Drawing.Size(226, 70);
			// 
			// logMenuItem
			// 
			this.logMenuItem.Name = "logMenuItem";
			this.logMenuItem.Size = new System.Drawing.Size(225, 22);
			this.logMenuItem.Text = "Log...";
			this.logMenuItem.Click += new System.EventHandler(this.logMenuItem_Click);
			// 
			// customerPhoneCallsMenuItem
			// 
			this.customerPhoneCallsMenuItem.Name = "customerPhoneCallsMenuItem";
			this.customerPhoneCallsMenuItem.Size = new System.Drawing.Size(225, 22);
			this.customerPhoneCallsMenuItem.Text = "View Customer Phone Calls...";
			this.customerPhoneCallsMenuItem.Click += new System.EventHandler(this.customerPhoneCallsMenuItem_Click);
			// 
			// viewCallLogsMenuItem
			// 
			this.viewCallLogsMenuItem.Name = "viewCallLogsMenuItem";
			this.viewCallLogsMenuItem.Size = new System.Drawing.Size(225, 22);
			this.viewCallLogsMenuItem.Text = "View Logs...";
			this.viewCallLogsMenuItem.Click += new System.EventHandler(this.viewCallLogsMenuItem_Click);
			// 
			// btnSend
			// 
			this.btnSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSend.Caption = "Communications";
			this.btnSend.Location = new System.Drawing.Point(516, 54);
			this.btnSend.Name = "btnSend";
			this.btnSend.Size = new System.Drawing.Size(140, 22);
			this.btnSend.TabIndex = 2;
			this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
			// 
			// ppltStandard
			// 
			this.ppltStandard.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ppltStandard.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ppltStandard.Location = new System.Drawing.Point(20, 24);
			this.ppltStandard.Name = "ppltStandard";
			this.ppltStandard.Size = new System.Drawing.Size(490, 59);
			this.ppltStandard.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.ppltStandard.TabIndex = 0;
			this.ppltStandard.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.ppltStandard_CommandInvoked);
			this.ppltStandard.CommandMenuCreated += new Welvorio.RichClient.MC3Controls.View.Base.CommandMenuCreatedEventHandler(this.ppltStandard_CommandMenuCreated);
			// 
			// PassengerQuoteBasics
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.pnlContents);
			this.Name = "PassengerQuoteBasics";
			this.Size = new System.Drawing.Size(686, 173);
			this.groupIdentification.ResumeLayout(false);
			this.pnlContents.ResumeLayout(false);
			this.groupQuoteDisplay.ResumeLayout(false);
			this.callLogsMenu.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Fields
		private Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox groupIdentification;
		private System.Windows.Forms.Panel pnlContents;
		private Welvorio.RichClient.MC3Controls.View.Base.AppComboBox cboDealership;
		private Welvorio.RichClient.MC3Controls.View.Base.AppComboBox cboSalesperson;
		private Welvorio.RichClient.MC3Controls.View.Base.AppComboBox cboReferralMethod;
		private Welvorio.RichClient.MC3Controls.View.Base.AppDateTimeBox dtCreateDate;
		private Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox groupQuoteDisplay;
		private Welvorio.RichClient.MC3Controls.View.Administration.ViewContainer ppltStandard;
		private Welvorio.RichClient.MC3Controls.View.Base.AppSplitButton btnCallLogsMenu;
		private Welvorio.RichClient.MC3Controls.View.Base.AppButton btnSend;
		private System.Windows.Forms.ContextMenuStrip callLogsMenu;
		private System.Windows.Forms.ToolStripMenuItem logMenuItem;
		private System.Windows.Forms.ToolStripMenuItem customerPhoneCallsMenuItem;
		private System.Windows.Forms.ToolStripMenuItem viewCallLogsMenuItem;
		private Welvorio.RichClient.MC3Controls.View.Base.AppLabel lblQuoteNumber;
		private Welvorio.RichClient.MC3Controls.View.Base.AppLabel lblQuoteNumberLabel;
		private AppDateTimeBox dtCreateTime;
		private AppComboBox cboBusManager;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Holds the sale last passed to Bind or Fill. Command raising and the referral add-new
		/// path do nothing while it is null.
		/// </summary>
		private DOSale m_Sale;

		#endregion

		private DOSale Sale
		{
			get { return m_Sale; }
			set { m_Sale = value; }
		}

		#region Internal Methods - This region should be left intact unless there is a need to enhance the standard methods.
		public override void Initialize(ApplicationUserContext userContext)
		{ 
			// Sets up the nested container with the SaleContacts view definition. Bind's
			// RefreshView call later fills that container with the sale's customers.
			base.Initialize(userContext);

			// Init the main quote container display
			ppltStandard.InitializeView(userContext, ViewDefinitionSource.ClassCode, Welvorio.Utilities.Common.Constants.ViewDefinitions.SaleContacts, null);
		}

		public override void Bind(DOBase doBase)
		{

            // These rights are applied before the type check, so they take effect even when doBase
            // is not a DOSale.
            SetMenuItemEnabled(logMenuItem, SecurityRight.iCallLog_R_Base);
            SetMenuItemEnabled(viewCallLogsMenuItem, SecurityRight.iCallLog_R_Base);

            //Note: This call is to be used for binding the object's property values to the gui controls. This method is called from the controller's dataview
            //Bind - base class method.
            DOSale sale = doBase as DOSale;

			// A null or non-sale object leaves every other control unchanged.
			if (sale != null)
            {
				try
                {
					//This turns on the IsBinding property so that the onChange events don't try to modify the object's property values while they are binding.
					IsBinding = true;

					Sale = sale;

					// if this is a lead quote, then use the lead wording
					if (sale.RecordType == SaleRecordType.Prospect)
                    { 
						// Replace is a no-op when the caption has no "Quote" text, so the wording
						// changes only for captions that contain it.
						lblQuoteNumberLabel.Caption = lblQuoteNumberLabel.Caption.Replace("Quote", "Lead");
						// The group caption is changed the same way as the label, so the title
						// says "Lead" for a prospect record.
						groupIdentification.Text = groupIdentification.Text.Replace("Quote", "Lead");
					}

					BFCompany bfCompany = GetBFCompany(CurrentUserContext);
					BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);

					// Each list is loaded with the sale's current id before that id is selected
					// further down. Setting SelectedGuid only afterwards lets the selection match
					// an item that is already in the list.
					cboDealership.SetItems(bfCompany.SelectDealerships(sale.CompanyId, sale.CompanyId == Guid.Empty, string.Empty));
					cboSalesperson.SetItems(bfCompany.SelectUsers(sale.SalesPersonId, true));
					cboBusManager.SetItems(bfCompany.SelectUsers(sale.BusManagerId, true));
					cboReferralMethod.SetItems(bfEnvironment.SelectLookupExternalCollection(VehicleClass.Unknown, LookupExternalCollection.ReferralMethod, sale.ReferralMethodId, true));

					// Both pickers get the same DateTime. One shows the date and the other shows
					// only the time, and Fill joins the two back together.
					dtCreateDate.Value = sale.SaleDate;
					dtCreateTime.Value = sale.SaleDate;
					lblQuoteNumber.Caption = sale.SaleNo.ToString();

					cboDealership.SelectedGuid = sale.CompanyId;
					cboSalesperson.SelectedGuid = sale.SalesPersonId;
					cboBusManager.SelectedGuid = sale.BusManagerId;
					cboReferralMethod.SelectedGuid = sale.ReferralMethodId;

					ppltStandard.RefreshView(sale.SaleCustomers);

					// The buttons are enabled again on every bind, so a DorsaFen disable from an
					// earlier sale does not carry over to the next one.
					EnableActionButtons(true);

					//Also, disable or enable the buttons depending upon DorsaFen application status
					if (Sale.ExternalSystemProviderType == ExtenSpecKey.DorsaFen)
					{
						// The status lookup is fetched only when it is missing and is then stored
						// on the sale, so later binds reuse it.
						if (sale.ExternalSystemStatus == null)
						{
							BFEnvironment bfEnvironment1 = GetBFEnvironment(CurrentUserContext);
							sale.ExternalSystemStatus = bfEnvironment1.SelectLookupExternal(sale.ExternalSystemStatusId);
						}

						// The status Code is a string parsed as an integer. A non-numeric code
						// makes Convert.ToInt32 throw.
						DorsaFenApplicationStatusType statusType = (DorsaFenApplicationStatusType)Convert.ToInt32(Sale.ExternalSystemStatus.Code);

						// For a DorsaFen sale, the buttons stay enabled only when
						// IsFinCentralWithdrawnDeclined returns true for this status.
						if(!Sale.IsFinCentralWithdrawnDeclined(statusType))
						    EnableActionButtons(false);
					}
				}
				finally
				{
					// IsBinding is reset even if a lookup throws. Otherwise every later
					// FireCommandInvoked call would be silently suppressed.
					IsBinding = false;
				}
			}
		}

		private void EnableActionButtons(bool enabled)
		{
			btnCallLogsMenu.Enabled = enabled;
			btnSend.Enabled = enabled;
		}

		public override void Fill(DOBase doBase)
		{
			DOSale sale = doBase as DOSale;

			if (sale != null)
			{
				Sale = sale;

				// The date comes from dtCreateDate and the hour, minute and second from
				// dtCreateTime. Milliseconds are dropped. For example, a date picker at noon
				// combined with a time picker at 3:15:09 PM gives that date at 15:15:09.000.
				sale.SaleDate = new DateTime(dtCreateDate.Value.Year, dtCreateDate.Value.Month, dtCreateDate.Value.Day, dtCreateTime.Value.Hour, dtCreateTime.Value.Minute, dtCreateTime.Value.Second);
				sale.CompanyId = cboDealership.SelectedGuid;
				sale.SalesPersonId = cboSalesperson.SelectedGuid;
				sale.BusManagerId = cboBusManager.SelectedGuid;
				sale.ReferralMethodId = cboReferralMethod.SelectedGuid;
			}
		}


		//Note: All action calls should use this method to execute i.e. "add","change","undo","delete","save", etc.
		//
		private void FireCommandInvoked(string command)
		{
			//Note: Do not allow Command Event to fire is the view is currently binding. 
			if (!IsBinding && Sale != null)
			{
				//Note: This will ensure that the values that are entered into the controls are applied to the object prior
				//      to the command being invoked.
				Fill(Sale);
				CommandEventArgs args = new CommandEventArgs(command);
				// Fill runs first, so command handlers see the values currently shown in the
				// controls rather than the values from the last bind.
				OnCommandInvoked(this, args);
			}
		}

		public DOBaseCollection GetSelectedSaleCustomers()
		{
			// Returns the customer rows highlighted in the nested container, for commands that act
			// on a selection.
			return ppltStandard.GetHighlightedObjects();
		}
		#endregion
		#region Private Events - This region should be left intact unless there is a need to enhance the standard methods.

		private void btnSend_Click(object sender, EventArgs e)
		{
			// Unlike FireCommandInvoked, these click handlers raise the command without calling
			// Fill and without checking IsBinding.
			CommandEventArgs args = new CommandEventArgs(ViewCommands.SaleCommunication);
			OnCommandInvoked(this, args);
		}

		private void logMenuItem_Click(object sender, EventArgs e)
		{
			CommandEventArgs args = new CommandEventArgs(ViewCommands.QuoteLogCall);
			OnCommandInvoked(this, args);
		}

		private void viewCallLogsMenuItem_Click(object sender, EventArgs e)
		{
			CommandEventArgs args = new CommandEventArgs(ViewCommands.SaleQuoteCallLogBasicSearch);
			OnCommandInvoked(this, args);
		}

		private void customerPhoneCallsMenuItem_Click(object sender, EventArgs e)
		{
			CommandEventArgs args = new CommandEventArgs(ViewCommands.CustomerCallLogBasicSearch);
			OnCommandInvoked(this, args);
		}

		//Handle the events from nested controls (for example: an edit that is inside of a subview is going to
		//fire an event that needs to be propagated to the parent window that contains this view).
		//
		private void ppltStandard_CommandInvoked(object sender, CommandEventArgs args)
		{
			// The original sender is passed on unchanged, so the parent sees the nested control as
			// the source.
			OnCommandInvoked(sender, args);
		}

		private void ppltStandard_CommandMenuCreated(ContextMenuStrip menuCommands, System.Guid[] selectedDataObjectIds, System.Guid activeDataObjectId)
		{
			// The sale's customer commands the sale and quote forms handle (edit and remove on the
			// rows the menu was opened on).
			menuCommands.Items.Add(new AppMenuItem("Find Customer...", ViewCommands.SaleCustomerFind));
			menuCommands.Items.Add(new AppMenuItem("New Person...", ViewCommands.SaleCustomerContactAdd));
			menuCommands.Items.Add(new AppMenuItem("New Company...", ViewCommands.SaleCustomerCompanyAdd));
			// Edit and remove are added only when the menu opened on a row. Otherwise the active
			// id is Guid.Empty.
			if (activeDataObjectId != Guid.Empty)
			{
				menuCommands.Items.Add(new AppMenuItem("Edit Customer...", ViewCommands.SaleCustomerEdit));
				menuCommands.Items.Add(new AppMenuItem("Remove Customer", ViewCommands.SaleCustomerRemove));
			}

			// Reset these menu items to their rights, then ReviewToolStrip will determine if they are disabled or not.
			SetMenuItemEnabled(menuCommands.Items, ViewCommands.QuoteLogCall, SecurityRight.iCallLog_R_Base);
			// The call-log items get their rights applied before ReviewToolStrip, because
			// ReviewToolStrip decides the final enabled state from there.
			SetMenuItemEnabled(menuCommands.Items, ViewCommands.SaleQuoteCallLogBasicSearch, SecurityRight.iCallLog_R_Base);

			ReviewToolStrip(menuCommands);

			//Lets evaluate the application status of DorsaFen to decide whether or not to enable the Buttons
			// (as in Bind: a DorsaFen sale whose finance application is pending, which Bind marks by
			// disabling the action buttons)
			if (Sale != null && Sale.ExternalSystemProviderType == ExtenSpecKey.DorsaFen && !btnSend.Enabled)
			{
				// Disable all the commands
				foreach (ToolStripItem item in menuCommands.Items)
				{
					// Every menu item is disabled, and then only the customer call log search is
					// turned back on.
					item.Enabled = false;

					if (item is AppMenuItem)
					{
						AppMenuItem menu = (AppMenuItem)item;

						if(menu.Command == ViewCommands.CustomerCallLogBasicSearch)
							menu.Enabled = true;
					}
				}
			}
		}

		private void cboSalesperson_ValueChanged(object sender, EventArgs e)
		{
			// Because this goes through FireCommandInvoked, it is ignored while Bind sets
			// SelectedGuid. The sale is filled with the new salesperson before the bus manager
			// refresh command is raised.
			this.FireCommandInvoked(ViewCommands.BusManagerRefresh);
		}

		private void cboReferralMethod_AddNewSelected(object sender, EventArgs e)
		{
			if (!IsBinding && Sale != null)
			{
				Fill(Sale);
				CommandEventArgs args = new CommandEventArgs(ViewCommands.LookupExternalAddLookupCommand);

				// The combo box is passed as the sender, not this view, so the handler can tell
				// which lookup asked to add a new entry.
				OnCommandInvoked(sender, args);
			}
		}
		#endregion 


	}
}
