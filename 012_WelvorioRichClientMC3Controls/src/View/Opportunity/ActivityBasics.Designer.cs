  using System;
using System.Windows.Forms;
using System.Drawing;

using GarveRo.Core.DataObjects ;
using Welvorio.RichClient.MC3Controls.View ;
using Welvorio.RichClient.MC3Controls.View.Base;
	namespace Welvorio.RichClient.MC3Controls.View.Opportunity
	{
		/// <summary>
		/// ActivityBasics
		/// </summary>
		public class ActivityBasics : Welvorio.RichClient.MC3Controls.View.Base.AppViewBase
	{
		#region Member Declarations ////////////////////////////////////////////////////////////////////////////////

		private System.Windows.Forms.Panel pnlBasics;

		private Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox gbCustDetails;
		private Welvorio.RichClient.MC3Controls.View.Base.AppComboBox cboStore;
		private Welvorio.RichClient.MC3Controls.View.Base.AppComboBox cboSalesPerson;
		private Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox gbSource;
	    private Welvorio.RichClient.MC3Controls.View.Base.AppSplitButton abCustomer;
		private System.Windows.Forms.ContextMenuStrip cmsCustomer;
		private System.Windows.Forms.ToolStripMenuItem mnuCustNew;
		private System.Windows.Forms.ToolStripMenuItem mnuCustExisting;
		private System.Windows.Forms.ToolStripMenuItem mnuCustLookup;
		private Welvorio.RichClient.MC3Controls.View.Base.AppLabel lblCustomer;
		private Welvorio.RichClient.MC3Controls.View.Base.AppLabel lblID;
		private Welvorio.RichClient.MC3Controls.View.Base.AppComboBox cboMethodOfContact;
		private Welvorio.RichClient.MC3Controls.View.Base.AppLabel lblSalesPerson;
		private Welvorio.RichClient.MC3Controls.View.Base.AppLabel lblStore;

		private Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox gbVehicle;
		private Welvorio.RichClient.MC3Controls.View.Base.AppLabel lblVehicle;
		private Welvorio.RichClient.MC3Controls.View.Base.AppLabel lblVehicleText;
	    private Welvorio.RichClient.MC3Controls.View.Base.AppSplitButton cboVehicle;
		private System.Windows.Forms.ContextMenuStrip cmsVehicle;
		private System.Windows.Forms.ToolStripMenuItem mnuVehicleExisting;
		private System.Windows.Forms.ToolStripMenuItem mnuVehicleLookup;
		private System.Windows.Forms.ToolStripMenuItem mnuVehicleNew;

		private Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox gbNextActivity;
		private Welvorio.RichClient.MC3Controls.View.Base.AppComboBox cboOpportOrigin;
		private Welvorio.RichClient.MC3Controls.View.Base.AppComboBox cboNextAction;
		private Welvorio.RichClient.MC3Controls.View.Base.AppDateTimeBox cboNextActionDate;
		private System.ComponentModel.IContainer components = null;

		private Welvorio.Package.Core.DataObjects.DOOpportunityActivity _DOCurrentActivity;
		private Welvorio.Package.Core.DataObjects.DOOpportunity _DOOpportunity;


		#endregion

		#region Constructor/Destructor /////////////////////////////////////////////////////

		/// <summary>
		/// Constructor
		/// </summary>
		public ActivityBasics()
		{

			this.InitializeComponent();

		}
		
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region View Generated Code //////////////////////////////////////////////////////////////////
		///<summary>
		///Required method for Designer support - do not modify
		///the contents of this method with the code editor
		///</summary>

		private void InitializeComponent()
		{
this.components = new System.ComponentModel.Container();
this.gbCustDetails = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
this.lblID = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
this.lblSalesPerson = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
this.cboMethodOfContact = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
this.cboSalesPerson = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
this.cboStore = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
this.pnlBasics = new System.Windows.Forms.Panel();
this.gbVehicle = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
this.lblVehicle = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
this.lblVehicleText = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
this.cboVehicle = new Welvorio.RichClient.MC3Controls.View.Base.AppSplitButton();
this.cmsVehicle = new System.Windows.Forms.ContextMenuStrip(this.components);
this.mnuVehicleExisting = new System.Windows.Forms.ToolStripMenuItem();
this.mnuVehicleLookup = new System.Windows.Forms.ToolStripMenuItem();
this.gbSource = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
this.lblCustomer = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
this.lblStore = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
this.abCustomer = new Welvorio.RichClient.MC3Controls.View.Base.AppSplitButton();
this.cmsCustomer = new System.Windows.Forms.ContextMenuStrip(this.components);
this.mnuCustNew = new System.Windows.Forms.ToolStripMenuItem();
this.mnuCustExisting = new System.Windows.Forms.ToolStripMenuItem();
this.mnuCustLookup = new System.Windows.Forms.ToolStripMenuItem();
this.mnuVehicleNew = new System.Windows.Forms.ToolStripMenuItem();
this.gbNextActivity = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
this.cboNextActionDate = new Welvorio.RichClient.MC3Controls.View.Base.AppDateTimeBox();
this.cboNextAction = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
this.cboOpportOrigin = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
this.gbCustDetails.SuspendLayout();
this.pnlBasics.SuspendLayout();
this.gbVehicle.SuspendLayout();
this.cmsVehicle.SuspendLayout();
this.gbSource.SuspendLayout();
this.cmsCustomer.SuspendLayout();
this.gbNextActivity.SuspendLayout();
this.SuspendLayout();
// 
// gbCustDetails
// 
this.gbCustDetails.Controls.Add(this.lblID);
this.gbCustDetails.Controls.Add(this.lblSalesPerson);
this.gbCustDetails.Controls.Add(this.cboMethodOfContact);
this.gbCustDetails.Controls.Add(this.cboSalesPerson);
this.gbCustDetails.Controls.Add(this.cboStore);
this.gbCustDetails.Dock = System.Windows.Forms.DockStyle.Top;
this.gbCustDetails.Location = new System.Drawing.Point(0, 0);
this.gbCustDetails.Name = "gbCustDetails";
this.gbCustDetails.Size = new System.Drawing.Size(686, 84);
this.gbCustDetails.TabIndex = 0;
this.gbCustDetails.TabStop = false;
this.gbCustDetails.Text = "Details";
// 
// lblID
// 
this.lblID.Location = new System.Drawing.Point(100, 28);
this.lblID.Name = "lblID";
this.lblID.Size = new System.Drawing.Size(120, 22);
this.lblID.TabIndex = 1;
this.lblID.TabStop = false;
// 
// lblSalesPerson
// 
this.lblSalesPerson.Caption = "ID:";
this.lblSalesPerson.Location = new System.Drawing.Point(20, 28);
this.lblSalesPerson.Name = "lblSalesPerson";
this.lblSalesPerson.Size = new System.Drawing.Size(80, 22);
this.lblSalesPerson.TabIndex = 0;
this.lblSalesPerson.TabStop = false;
// 
// cboMethodOfContact
// 
this.cboMethodOfContact.Caption = "Method of Contact:";
this.cboMethodOfContact.CaptionWidth = 80;
this.cboMethodOfContact.IncludeAddNew = true;
this.cboMethodOfContact.Location = new System.Drawing.Point(252, 28);
this.cboMethodOfContact.Name = "cboMethodOfContact";
this.cboMethodOfContact.Size = new System.Drawing.Size(200, 22);
this.cboMethodOfContact.TabIndex = 2;
this.cboMethodOfContact.AddNewSelected += new System.EventHandler(this.cbo_AddNewSelected);
// 
// cboSalesPerson
// 
this.cboSalesPerson.Caption = "Salesperson:";
this.cboSalesPerson.CaptionWidth = 80;
this.cboSalesPerson.Location = new System.Drawing.Point(252, 56);
this.cboSalesPerson.Name = "cboSalesPerson";
this.cboSalesPerson.Size = new System.Drawing.Size(200, 22);
this.cboSalesPerson.TabIndex = 4;
// 
// cboStore
// 
this.cboStore.Caption = "Store:";
this.cboStore.CaptionWidth = 80;
this.cboStore.Location = new System.Drawing.Point(20, 56);
this.cboStore.Name = "cboStore";
this.cboStore.Size = new System.Drawing.Size(200, 22);
this.cboStore.TabIndex = 3;
// 
// pnlBasics
// 
this.pnlBasics.AutoSize = true;
this.pnlBasics.Controls.Add(this.gbVehicle);
this.pnlBasics.Controls.Add(this.gbSource);
this.pnlBasics.Controls.Add(this.gbNextActivity);
this.pnlBasics.Controls.Add(this.gbCustDetails);
this.pnlBasics.Dock = System.Windows.Forms.DockStyle.Fill;
this.pnlBasics.Location = new System.Drawing.Point(0, 0);
this.pnlBasics.Name = "pnlBasics";
this.pnlBasics.Size = new System.Drawing.Size(686, 291);
this.pnlBasics.TabIndex = 0;
// 
// gbVehicle
// 
this.gbVehicle.Controls.Add(this.lblVehicle);
this.gbVehicle.Controls.Add(this.lblVehicleText);
this.gbVehicle.Controls.Add(this.cboVehicle);
this.gbVehicle.Dock = System.Windows.Forms.DockStyle.Top;
this.gbVehicle.Location = new System.Drawing.Point(0, 224);
this.gbVehicle.Name = "gbVehicle";
this.gbVehicle.Size = new System.Drawing.Size(686, 56);
this.gbVehicle.TabIndex = 3;
this.gbVehicle.TabStop = false;
this.gbVehicle.Text = "Vehicle";
// 
// lblVehicle
// 
this.lblVehicle.Location = new System.Drawing.Point(100, 28);
this.lblVehicle.Name = "lblVehicle";
this.lblVehicle.Size = new System.Drawing.Size(220, 22);
this.lblVehicle.TabIndex = 1;
this.lblVehicle.TabStop = false;
this.lblVehicle.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(lblVehicle_CommandInvoked);
// 
// lblVehicleText
// 
this.lblVehicleText.Caption = "Vehicle:";
this.lblVehicleText.Location = new System.Drawing.Point(20, 28);
this.lblVehicleText.Name = "lblVehicleText";
this.lblVehicleText.Size = new System.Drawing.Size(80, 22);
this.lblVehicleText.TabIndex = 0;
this.lblVehicleText.TabStop = false;
// 
// cboVehicle
// 
this.cboVehicle.ClickedImage = Welvorio.RichClient.MC3Controls.Properties.Resources.GridOffClicked;
this.cboVehicle.ContextMenuStrip = this.cmsVehicle;
this.cboVehicle.DisabledImage = Welvorio.RichClient.MC3Controls.Properties.Resources.GridOffDisabled;
this.cboVehicle.FocusedImage = Welvorio.RichClient.MC3Controls.Properties.Resources.GridOffFocused;
this.cboVehicle.HoverImage = Welvorio.RichClient.MC3Controls.Properties.Resources.GridOffHover;
this.cboVehicle.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
this.cboVehicle.ImageKey = "GridOffNormal";
this.cboVehicle.Location = new System.Drawing.Point(332, 28);
this.cboVehicle.Name = "cboVehicle";
this.cboVehicle.NormalImage = Welvorio.RichClient.MC3Controls.Properties.Resources.GridOffNormal;
this.cboVehicle.Size = new System.Drawing.Size(120, 22);
this.cboVehicle.TabIndex = 2;
this.cboVehicle.Text = "Existing";
this.cboVehicle.TextImageRelation = TextImageRelation.TextBeforeImage;
this.cboVehicle.UseVisualStyleBackColor = true;
this.cboVehicle.ButtonClick += new System.EventHandler(this.cboVehicle_ButtonClick);
// 
// cmsVehicle
// 
this.cmsVehicle.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
this.mnuVehicleExisting,
this.mnuVehicleLookup});
this.cmsVehicle.Name = "cmsCustomer";
this.cmsVehicle.Size = new System.Drawing.Size(159, 48);
// 
// mnuVehicleExisting
// 
this.mnuVehicleExisting.Name = "mnuVehicleExisting";
this.mnuVehicleExisting.Size = new System.Drawing.Size(158, 22);
this.mnuVehicleExisting.Text = "Existing Vehicle";
this.mnuVehicleExisting.Click += new System.EventHandler(this.mnuVehicleExisting_Click);
// 
// mnuVehicleLookup
// 
this.mnuVehicleLookup.Name = "mnuVehicleLookup";
this.mnuVehicleLookup.Size = new System.Drawing.Size(158, 22);
this.mnuVehicleLookup.Text = "Lookup Vehicle";
this.mnuVehicleLookup.Click += new System.EventHandler(this.mnuVehicleLookup_Click);
// 
// gbSource
// 
this.gbSource.Controls.Add(this.lblCustomer);
this.gbSource.Controls.Add(this.lblStore);
this.gbSource.Controls.Add(this.abCustomer);
this.gbSource.Dock = System.Windows.Forms.DockStyle.Top;
this.gbSource.Location = new System.Drawing.Point(0, 168);
this.gbSource.Name = "gbSource";
this.gbSource.Size = new System.Drawing.Size(686, 56);
this.gbSource.TabIndex = 2;
this.gbSource.TabStop = false;
this.gbSource.Text = "Customer";
// 
// lblCustomer
// 
this.lblCustomer.Location = new System.Drawing.Point(100, 28);
this.lblCustomer.Name = "lblCustomer";
this.lblCustomer.Size = new System.Drawing.Size(220, 22);
this.lblCustomer.TabIndex = 1;
this.lblCustomer.TabStop = false;
this.lblCustomer.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(lblCustomer_CommandInvoked);
// 
// lblStore
// 
this.lblStore.Caption = "Customer:";
this.lblStore.Location = new System.Drawing.Point(20, 28);
this.lblStore.Name = "lblStore";
this.lblStore.Size = new System.Drawing.Size(80, 22);
this.lblStore.TabIndex = 0;
this.lblStore.TabStop = false;
// 
// abCustomer
// 
this.abCustomer.AlwaysDropDown = true;
this.abCustomer.ClickedImage = Welvorio.RichClient.MC3Controls.Properties.Resources.GridOffClicked;
this.abCustomer.ContextMenuStrip = this.cmsCustomer;
this.abCustomer.DisabledImage = Welvorio.RichClient.MC3Controls.Properties.Resources.GridOffDisabled;
this.abCustomer.FocusedImage = Welvorio.RichClient.MC3Controls.Properties.Resources.GridOffFocused;
this.abCustomer.HoverImage = Welvorio.RichClient.MC3Controls.Properties.Resources.GridOffHover;
this.abCustomer.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
this.abCustomer.ImageKey = "GridOffNormal";
this.abCustomer.Location = new System.Drawing.Point(332, 28);
this.abCustomer.Name = "abCustomer";
this.abCustomer.NormalImage = Welvorio.RichClient.MC3Controls.Properties.Resources.GridOffNormal;
this.abCustomer.Size = new System.Drawing.Size(120, 22);
this.abCustomer.TabIndex = 2;
this.abCustomer.Text = "Add";
this.abCustomer.TextImageRelation = TextImageRelation.TextBeforeImage;
this.abCustomer.UseVisualStyleBackColor = true;
// 
// cmsCustomer
// 
this.cmsCustomer.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
this.mnuCustNew,
this.mnuCustExisting,
this.mnuCustLookup,
this.mnuVehicleNew});
this.cmsCustomer.Name = "cmsCustomer";
this.cmsCustomer.Size = new System.Drawing.Size(226, 92);
// 
// mnuCustNew
// 
this.mnuCustNew.Name = "mnuCustNew";
this.mnuCustNew.Size = new System.Drawing.Size(225, 22);
this.mnuCustNew.Text = "New Customer";
this.mnuCustNew.Click += new System.EventHandler(this.mnuCustNew_Click);
// 
// mnuCustExisting
// 
this.mnuCustExisting.Name = "mnuCustExisting";
this.mnuCustExisting.Size = new System.Drawing.Size(225, 22);
this.mnuCustExisting.Text = "Existing Customer";
this.mnuCustExisting.Click += new System.EventHandler(this.mnuCustExisting_Click);
// 
// mnuCustLookup
// 
this.mnuCustLookup.Name = "mnuCustLookup";
this.mnuCustLookup.Size = new System.Drawing.Size(225, 22);
this.mnuCustLookup.Text = "Lookup Customer";
this.mnuCustLookup.Click += new System.EventHandler(this.mnuCustLookup_Click);
// 
// mnuVehicleNew
// 
this.mnuVehicleNew.Name = "mnuVehicleNew";
this.mnuVehicleNew.Size = new System.Drawing.Size(225, 22);
this.mnuVehicleNew.Text = "New Vehicle";
this.mnuVehicleNew.Click += new System.EventHandler(this.mnuVehicleNew_Click);
// 
// gbNextActivity
// 
this.gbNextActivity.Controls.Add(this.cboNextActionDate);
this.gbNextActivity.Controls.Add(this.cboNextAction);
this.gbNextActivity.Controls.Add(this.cboOpportOrigin);
this.gbNextActivity.Dock = System.Windows.Forms.DockStyle.Top;
this.gbNextActivity.Location = new System.Drawing.Point(0, 84);
this.gbNextActivity.Name = "gbNextActivity";
this.gbNextActivity.Size = new System.Drawing.Size(686, 84);
this.gbNextActivity.TabIndex = 1;
this.gbNextActivity.TabStop = false;
this.gbNextActivity.Text = "Next Activity";
this.gbNextActivity.Visible = false;
// 
// cboNextActionDate
// 
this.cboNextActionDate.Caption = "Next Action Date:";
this.cboNextActionDate.CaptionWidth = 100;
this.cboNextActionDate.Location = new System.Drawing.Point(252, 56);
this.cboNextActionDate.Name = "cboNextActionDate";
this.cboNextActionDate.Size = new System.Drawing.Size(200, 22);
this.cboNextActionDate.TabIndex = 8;
// 
// cboNextAction
// 
this.cboNextAction.Caption = "Next Action:";
this.cboNextAction.CaptionWidth = 80;
this.cboNextAction.IncludeAddNew = true;
this.cboNextAction.Location = new System.Drawing.Point(20, 56);
this.cboNextAction.Name = "cboNextAction";
this.cboNextAction.Size = new System.Drawing.Size(200, 22);
this.cboNextAction.TabIndex = 7;
this.cboNextAction.AddNewSelected += new System.EventHandler(this.cboNextAction_AddNewSelected);
// 
// cboOpportOrigin
// 
this.cboOpportOrigin.Caption = "Origin:";
this.cboOpportOrigin.CaptionWidth = 80;
this.cboOpportOrigin.Location = new System.Drawing.Point(20, 28);
this.cboOpportOrigin.Name = "cboOpportOrigin";
this.cboOpportOrigin.Size = new System.Drawing.Size(200, 22);
this.cboOpportOrigin.TabIndex = 6;
// 
// ActivityBasics
// 
this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
this.AutoSize = true;
this.Controls.Add(this.pnlBasics);
this.Name = "ActivityBasics";
this.Size = new System.Drawing.Size(686, 291);
this.gbCustDetails.ResumeLayout(false);
this.pnlBasics.ResumeLayout(false);
this.gbVehicle.ResumeLayout(false);
this.cmsVehicle.ResumeLayout(false);
this.gbSource.ResumeLayout(false);
this.cmsCustomer.ResumeLayout(false);
this.gbNextActivity.ResumeLayout(false);
this.ResumeLayout(false);
this.PerformLayout();

		}

		#endregion
		#region Private Properties
		private Welvorio.Package.Core.DataObjects.DOOpportunityActivity DOCurrentActivity
		{
			get
			{
				return this._DOCurrentActivity;
			}

			set
			{
				this._DOCurrentActivity = value;
			}
		}

		private Welvorio.Package.Core.DataObjects.DOOpportunity DOOpportunity
		{
			get
			{
				return this._DOOpportunity;
			}

			set
			{
				this._DOOpportunity = value;
			}
		}


		#endregion

	public override void Bind(GarveRo.Core.DataObjects.DOBase doBase)
		{
			Welvorio.Package.Core.DataObjects.DOOpportunityActivity doActivity = doBase as Welvorio.Package.Core.DataObjects.DOOpportunityActivity ;

			if (doActivity != null)
			{
				try
				{
					this.IsBinding = true;
					this.DOCurrentActivity = doActivity;

					if(this.DOOpportunity == null)
					{
						this.DOOpportunity = new Welvorio.Package.Core.DataObjects.DOOpportunity();
					}

					Welvorio.Package.Core.BusinessFacade.BFCompany  bfCompany = this.GetBFCompany(this.CurrentUserContext); 
					Welvorio.Package.Core.BusinessFacade.BFEnvironment bfEnvironment = this.GetBFEnvironment(this.CurrentUserContext); 

					this.cboStore.SetItems(bfCompany.SelectDealerships(doActivity.CompanyId,false));
					this.cboSalesPerson.SetItems(bfCompany.SelectUsers(doActivity.SalesPersonId,true));
					this.cboMethodOfContact.SetItems(bfEnvironment.SelectLookupExternalCollection(0,Welvorio.Package.Core.DataObjects.LookupExternalCollection.OpportunityReferralMethodEnumeration,doActivity.ReferralMethodId,true));
					this.cboOpportOrigin.SetItems(bfEnvironment.SelectLookupInternalCollection(Welvorio.Package.Core.DataObjects.LookupInternalCollection.OpportunityOriginEnumeration, Guid.Empty, false));
					this.cboNextAction.SetItems(bfEnvironment.SelectLookupExternalCollection(0, Welvorio.Package.Core.DataObjects.LookupExternalCollection.FollowupVehicleStatusEnumeration, this.DOOpportunity.NextActId, true));

					this.lblID.Caption = doActivity.ActivityNo.ToString();
					this.cboStore.SelectedGuid = doActivity.CompanyId;
					this.cboSalesPerson.SelectedGuid = doActivity.SalesPersonId;
					this.cboMethodOfContact.SelectedGuid = doActivity.ReferralMethodId;
					this.cboNextAction.SelectedGuid = this.DOOpportunity.NextActId;

					if (this.DOOpportunity.OpportOrigin != null)
					{
						this.cboOpportOrigin.SelectedGuid = this.DOOpportunity.OpportOrigin.Id;
					}

					this.lblCustomer.Caption = doActivity.Customer != null ? doActivity.Customer.Caption : String.Empty;

					if (doActivity.IsChildActivity)
					{
						this.lblCustomer.LinkTarget = String.Empty ;
						this.abCustomer.Enabled = false ; 
					}
					else
					{
						if(doActivity.OpportId == Guid.Empty)
						{
							this.abCustomer.Enabled = true ; 
						    this.gbNextActivity.Visible = true ; 
					    }
						else
						{
							this.abCustomer.Enabled = false ; 
							this.gbNextActivity.Visible = true ; 
					    }
						
						this.lblCustomer.LinkTarget = doActivity.Customer != null ? doActivity.Customer.Id.ToString() : String.Empty;
					}

					if (doActivity.Vehicle != null)
					{
						this.lblVehicle.Caption=doActivity.Vehicle.Caption;       
						this.lblVehicle.LinkTarget=doActivity.Vehicle.Id.ToString();
					}
					else
					{
						this.lblVehicle.Caption=String.Empty;        
						this.lblVehicle.LinkTarget=String.Empty; 
					}
				}
				finally
				{
					this.IsBinding = false;
				}

			}
		}

		public override void Fill(GarveRo.Core.DataObjects.DOBase doBase)
		{

			Welvorio.Package.Core.DataObjects.DOOpportunityActivity doActivity = doBase as Welvorio.Package.Core.DataObjects.DOOpportunityActivity ;

			if (doActivity != null)
			{
				doActivity.CompanyId = this.cboStore.SelectedGuid;
				doActivity.SalesPersonId = this.cboSalesPerson.SelectedGuid;
				doActivity.ReferralMethodId = this.cboMethodOfContact.SelectedGuid;
			}

			Welvorio.Package.Core.DataObjects.DOOpportunity doOpportunity = doBase as Welvorio.Package.Core.DataObjects.DOOpportunity;

			if (doOpportunity != null)
			{
				doOpportunity.NextActId = this.cboNextAction.SelectedGuid;
				Welvorio.Package.Core.DataObjects.DOLookupInternal origin = (Welvorio.Package.Core.DataObjects.DOLookupInternal)this.cboOpportOrigin.SelectedValue;
				doOpportunity.OpportOrigin = origin;
				if (origin != null)
				{
					doOpportunity.OriginEnum = (Welvorio.Package.Core.DataObjects.OpportunityOrigin)origin.Member;
				}
			}

		}

		private void cbo_CommandInvoked(string command)
		{
			if (this.IsBinding == false && this.DOCurrentActivity != null)
			{
				this.Fill(this.DOCurrentActivity);

				if(this.DOOpportunity != null)
				{
					this.Fill(this.DOOpportunity);
				}

				Welvorio.Utilities.BusinessUtilities.Events.CommandEventArgs ea = new Welvorio.Utilities.BusinessUtilities.Events.CommandEventArgs(command);
				this.OnCommandInvoked(this, ea);
			}
		}

		private void cbo_AddNewSelected(object sender, System.EventArgs e)
		{
			this.cbo_CommandInvoked(AppLabelText.cboMethodOfContact_Menu_Prompt);
		}

		private void lblCustomer_CommandInvoked(object sender, Welvorio.Utilities.BusinessUtilities.Events.CommandEventArgs e)
		{
			this.cbo_CommandInvoked(AppLabelText.Customer_Lookup_Prompt);
		}

		private void lblVehicle_CommandInvoked(object sender, Welvorio.Utilities.BusinessUtilities.Events.CommandEventArgs e)
		{
			this.cbo_CommandInvoked(AppLabelText.Vehicle_Lookup_Prompt);
		}

		private void mnuCustNew_Click(object sender, System.EventArgs e)
		{
			this.cbo_CommandInvoked(AppLabelText.CustNew_Order_State_Update);
		}

		private void mnuCustExisting_Click(object sender, System.EventArgs e)
		{
			this.cbo_CommandInvoked(AppLabelText.Customer_Existing_State_Update);
		}

		private void mnuCustLookup_Click(object sender, System.EventArgs e)
		{
			this.cbo_CommandInvoked(AppLabelText.Customer_Lookup_Prompt);
		}

		private void mnuVehicleNew_Click(object sender, System.EventArgs e)
		{
			this.cbo_CommandInvoked(AppLabelText.Vehicle_New_Prompt);
		}


		private void mnuVehicleExisting_Click(object sender, System.EventArgs e)
		{
			this.cbo_CommandInvoked(AppLabelText.Vehicle_Existing_State_Update);
		}

		private void mnuVehicleLookup_Click(object sender, System.EventArgs e)
		{
			this.cbo_CommandInvoked(AppLabelText.Vehicle_Lookup_Prompt);
		}

		private void cboVehicle_ButtonClick(object sender, System.EventArgs e)
		{
			this.cbo_CommandInvoked(AppLabelText.Vehicle_Existing_State_Update);
		}

		private void cboNextAction_AddNewSelected(object sender, System.EventArgs e)
		{
			if (this.IsBinding == false && this.DOOpportunity != null)
			{
				this.Fill(this.DOOpportunity);

				Welvorio.Utilities.BusinessUtilities.Events.CommandEventArgs ea = new Welvorio.Utilities.BusinessUtilities.Events.CommandEventArgs(AppLabelText.Actvitity_NextAction_NewActivity_Prompt);
				this.OnCommandInvoked(sender, ea);
			}
		}
		#region Public Methods

		public GarveRo.Core.DataObjects.DOBase GetSelectedOrigin()
		{
			return this.cboOpportOrigin.SelectedValue;
		}

		public DateTime GetNextActionDate()
		{
			return this.cboNextActionDate.Value ;
		}
		public GarveRo.Core.DataObjects.DOBase GetSelectedNextAction()
		{
			return this.cboNextAction.SelectedValue;
		}

		public void SetNewNextAction(Welvorio.Package.Core.DataObjects.DOLookupExternal newNextAction)
		{
			if(this.DOOpportunity != null)
			{
				this.DOOpportunity.NextAct = newNextAction;
				this.DOOpportunity.NextActId = newNextAction.Id;
			}
		}
		#endregion
	}

	public  class IncomingSMSBasics : Welvorio.RichClient.MC3Controls.View.Base.AppViewBase
	{

		#region Member Declarations ////////////////////////////////////////////////////////////////////////////////

		private System.Windows.Forms.Panel pnlBasics;
		private Welvorio.RichClient.MC3Controls.View.Base.AppDateTimeBox cboActStartDate;
		private Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox gbGeneral;
		private Welvorio.RichClient.MC3Controls.View.Base.AppTextBox txtDescription;
		private Welvorio.RichClient.MC3Controls.View.Base.AppDateTimeBox cboActStartTime;
		private System.ComponentModel.IContainer components = null;

		private Welvorio.Package.Core.DataObjects.DOOpportunityActivity _DOCurrentActivity;


		#endregion

		#region Constructor/Destructor /////////////////////////////////////////////////////

		/// <summary>
		/// Constructor
		/// </summary>
		public IncomingSMSBasics()
		{

			this.InitializeComponent();

		}
		
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region View Generated Code //////////////////////////////////////////////////////////////////
		///<summary>
		///Required method for Designer support - do not modify
		///the contents of this method with the code editor
		///</summary>

		private void InitializeComponent()
		{
			this.cboActStartDate = new Welvorio.RichClient.MC3Controls.View.Base.AppDateTimeBox();
			this.pnlBasics = new System.Windows.Forms.Panel();
			this.gbGeneral = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
			this.cboActStartTime = new Welvorio.RichClient.MC3Controls.View.Base.AppDateTimeBox();
			this.txtDescription = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
			this.pnlBasics.SuspendLayout();
			this.gbGeneral.SuspendLayout();
			this.SuspendLayout();
			// 
			// cboActStartDate
			// 
			this.cboActStartDate.Caption = "Date:";
			this.cboActStartDate.CaptionWidth = 80;
			this.cboActStartDate.Location = new System.Drawing.Point(20, 28);
			this.cboActStartDate.Name = "cboActStartDate";
			this.cboActStartDate.Size = new System.Drawing.Size(200, 22);
			this.cboActStartDate.TabIndex = 0;
			// 
			// pnlBasics
			// 
			this.pnlBasics.Controls.Add(this.gbGeneral);
			this.pnlBasics.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlBasics.Location = new System.Drawing.Point(0, 0);
			this.pnlBasics.Name = "pnlBasics";
			this.pnlBasics.Size = new System.Drawing.Size(686, 254);
			this.pnlBasics.TabIndex = 0;
			// 
			// gbGeneral
			// 
			this.gbGeneral.Controls.Add(this.cboActStartTime);
			this.gbGeneral.Controls.Add(this.txtDescription);
			this.gbGeneral.Controls.Add(this.cboActStartDate);
			this.gbGeneral.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbGeneral.Location = new System.Drawing.Point(0, 0);
			this.gbGeneral.Name = "gbGeneral";
			this.gbGeneral.Size = new System.Drawing.Size(686, 254);
			this.gbGeneral.TabIndex = 0;
			this.gbGeneral.TabStop = false;
			this.gbGeneral.Text = "Message";
			// 
			// cboActStartTime
			// 
			this.cboActStartTime.Caption = "Time:";
			this.cboActStartTime.CaptionWidth = 80;
			this.cboActStartTime.CustomFormat = "hh:mm tt";
			this.cboActStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.cboActStartTime.Location = new System.Drawing.Point(252, 28);
			this.cboActStartTime.Name = "cboActStartTime";
			this.cboActStartTime.Size = new System.Drawing.Size(200, 22);
			this.cboActStartTime.TabIndex = 1;
			// 
			// txtDescription
			// 
			this.txtDescription.Caption = "Message:";
			this.txtDescription.CaptionWidth = 80;
			this.txtDescription.Location = new System.Drawing.Point(20, 54);
			this.txtDescription.Multiline = true;
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.Size = new System.Drawing.Size(432, 78);
			this.txtDescription.TabIndex = 3;
			this.txtDescription.TextBoxHeight = 76;
			// 
			// IncomingSMSBasics
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.pnlBasics);
			this.Name = "IncomingSMSBasics";
			this.Size = new System.Drawing.Size(686, 254);
			this.pnlBasics.ResumeLayout(false);
			this.gbGeneral.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		
		#endregion
		#region Private Properties
		private Welvorio.Package.Core.DataObjects.DOOpportunityActivity DOCurrentActivity
		{
			get
			{
				return this._DOCurrentActivity;
			}

			set
			{
				this._DOCurrentActivity = value;
			}
		}
		#endregion

		#region Overridden Methods
		public override void Bind(GarveRo.Core.DataObjects.DOBase doBase)
		{
			Welvorio.Package.Core.DataObjects.DOOpportunityActivity doActivity = doBase as Welvorio.Package.Core.DataObjects.DOOpportunityActivity ;

			if (doActivity != null)
			{
				try
				{
					this.IsBinding = true;
					this.DOCurrentActivity = doActivity;

					this.cboActStartDate.Value = doActivity.StartDate;
					this.cboActStartTime.Value = doActivity.StartDate;

					this.txtDescription.Value = doActivity.Description ;

					}
				finally
				{
					this.IsBinding = false;
				}

			}
		}

		public override void Fill(GarveRo.Core.DataObjects.DOBase doBase)
		{
			Welvorio.Package.Core.DataObjects.DOOpportunityActivity doActivity = doBase as Welvorio.Package.Core.DataObjects.DOOpportunityActivity ;

			if (doActivity != null)
			{
    			doActivity.StartDate = new DateTime(this.cboActStartDate.Value.Year,
					this.cboActStartDate.Value.Month,
					this.cboActStartDate.Value.Day,
					this.cboActStartTime.Value.Hour,
					this.cboActStartTime.Value.Minute,
					this.cboActStartTime.Value.Second);

				doActivity.Description = this.txtDescription.Value;
				}
		}

		#endregion
	}
	}
