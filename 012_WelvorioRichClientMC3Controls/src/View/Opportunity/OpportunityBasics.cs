/*
 * A WinForms view for editing an opportunity. Bind loads lookup lists from the company and
 * environment business facades, copies the opportunity's fields into the controls and shows its
 * customer. Fill writes the edited control values back onto an opportunity. Bind keeps the
 * opportunity it was given, and the three event handlers act only once an opportunity is bound and
 * no bind is running. Choosing add-new in the method or action combo first fills the bound
 * opportunity from the controls and then raises a create command; clicking the customer link
 * raises a navigate command.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Welvorio.RichClient.MC3Controls.View.Base;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.Common; 
using Welvorio.Utilities.BusinessUtilities;

namespace Welvorio.RichClient.MC3Controls.View.Opportunity
{
	public class OpportunityBasics : AppViewBase
 	{

		public OpportunityBasics()
		{						
			InitializeComponent();		
		}

		#region Protected Methods

		/// <summary>
		/// Disposes the component container when releasing managed resources, then lets the base
		/// class finish.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion Protected Methods

		#region Initialize Components

		/// <summary>
		/// The top-docked group boxes are stacked in reverse of the order they are added to area,
		/// so main is at Y 0, GBcontact at 220, GBwhatnext at 304 and groupBox1 at 388, matching
		/// their Location values.
		/// </summary>
		private void InitializeComponent()
		{
			this.main = new AppGroupBox();
			this.CBcompany = new AppComboBox();
			this.TBdescription = new AppTextBox();
			this.LBopportNo = new AppLabel();
			this.LBopportNoLabel = new AppLabel();
			this.DBdate = new AppDateTimeBox();
			this.CBsalesPerson = new AppComboBox();
			this.CBzorigin = new AppComboBox();
			this.CBzmethod = new AppComboBox();
			this.area = new Panel();
			this.groupBox1 = new AppGroupBox();
			this.LBfaxReal = new AppLabel();
			this.LBfax = new AppLabel();
			this.LBclassifiedReal = new AppLabel();
			this.LBclassified = new AppLabel();
			this.LBmobileReal = new AppLabel();
			this.LBmobile = new AppLabel();
			this.LBtelephoneReal = new AppLabel();
			this.btnCustomer = new LinkLabel();
			this.LBtelephone = new AppLabel();
			this.LBcustomer = new AppLabel();
			this.GBwhatnext = new AppGroupBox();
			this.CBzevent = new AppComboBox();
			this.DBnextActDate = new AppDateTimeBox();
			this.GBcontact = new AppGroupBox();
			this.main.SuspendLayout();
			this.area.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.GBwhatnext.SuspendLayout();
			this.GBcontact.SuspendLayout();
			this.SuspendLayout();
			// 
			// main
			// 
			this.main.Controls.Add(this.CBcompany);
			this.main.Controls.Add(this.TBdescription);
			this.main.Controls.Add(this.LBopportNo);
			this.main.Controls.Add(this.LBopportNoLabel);
			this.main.Controls.Add(this.DBdate);
			this.main.Controls.Add(this.CBsalesPerson);
			this.main.Dock = System.Windows.Forms.DockStyle.Top;
			this.main.Location = new System.Drawing.Point(0, 0);
			this.main.Name = "main";
			this.main.Size = new System.Drawing.Size(300, 220);
			this.main.TabIndex = 0;
			this.main.TabStop = false;
			this.main.Text = "Am Hauptordner";
			// 
			// CBcompany
			// 
			this.CBcompany.Caption = Resources.String("cc2_fieldName_company");
			this.CBcompany.CaptionWidth = 100;
			this.CBcompany.Location = new System.Drawing.Point(20, 168);
			this.CBcompany.Name = "CBcompany";
			this.CBcompany.Size = new System.Drawing.Size(260, 22);
			this.CBcompany.TabIndex = 4;
			// 
			// TBdescription
			// 
			this.TBdescription.Caption = Resources.String("label_FieldName_Description");
			this.TBdescription.CaptionWidth = 100;
			this.TBdescription.Location = new System.Drawing.Point(20, 84);
			this.TBdescription.Multiline = true;
			this.TBdescription.Name = "TBdescription";
			this.TBdescription.Size = new System.Drawing.Size(260, 78);
			this.TBdescription.TabIndex = 3;
			this.TBdescription.TextBoxHeight = 76;
			// 
			// LBopportNo
			// 
			this.LBopportNo.Location = new System.Drawing.Point(120, 28);
			this.LBopportNo.Name = "LBopportNo";
			this.LBopportNo.Size = new System.Drawing.Size(160, 22);
			this.LBopportNo.TabIndex = 1;
			this.LBopportNo.TabStop = false;
			// 
			// LBopportNoLabel
			// 
			this.LBopportNoLabel.Caption = Resources.String("cc2_fieldName_opportunityNumber");
			this.LBopportNoLabel.Location = new System.Drawing.Point(20, 28);
			this.LBopportNoLabel.Name = "LBopportNoLabel";
			this.LBopportNoLabel.Size = new System.Drawing.Size(100, 22);
			this.LBopportNoLabel.TabIndex = 0;
			this.LBopportNoLabel.TabStop = false;
			// 
			// DBdate
			// 
			this.DBdate.Caption = Resources.String("label_FieldName_Date");
			this.DBdate.CaptionWidth = 100;
			this.DBdate.Location = new System.Drawing.Point(20, 56);
			this.DBdate.Name = "DBdate";
			this.DBdate.Size = new System.Drawing.Size(260, 22);
			this.DBdate.TabIndex = 2;
			// 
			// CBsalesPerson
			// 
			this.CBsalesPerson.Caption = Resources.String("label_FieldName_Sales_Person");
			this.CBsalesPerson.CaptionWidth = 100;
			this.CBsalesPerson.Location = new System.Drawing.Point(20, 196);
			this.CBsalesPerson.Name = "CBsalesPerson";
			this.CBsalesPerson.Size = new System.Drawing.Size(260, 22);
			this.CBsalesPerson.TabIndex = 5;
			// 
			// CBzorigin
			// 
			this.CBzorigin.Caption = Resources.String("cc2_fieldName_origin");
			this.CBzorigin.CaptionWidth = 100;
			this.CBzorigin.Location = new System.Drawing.Point(20, 28);
			this.CBzorigin.Name = "CBzorigin";
			this.CBzorigin.Size = new System.Drawing.Size(260, 22);
			this.CBzorigin.TabIndex = 0;
			// 
			// CBzmethod
			// 
			this.CBzmethod.Caption = Resources.String("cc2_fieldName_method");
			this.CBzmethod.CaptionWidth = 100;
			this.CBzmethod.IncludeAddNew = true;
			this.CBzmethod.Location = new System.Drawing.Point(20, 56);
			this.CBzmethod.Name = "CBzmethod";
			this.CBzmethod.Size = new System.Drawing.Size(260, 22);
			this.CBzmethod.TabIndex = 1;
			this.CBzmethod.AddNewSelected += new System.EventHandler(this.HandleAddNewSelected);
			// 
			// area
			// 
			this.area.Controls.Add(this.groupBox1);
			this.area.Controls.Add(this.GBwhatnext);
			this.area.Controls.Add(this.GBcontact);
			this.area.Controls.Add(this.main);
			this.area.Dock = System.Windows.Forms.DockStyle.Fill;
			this.area.Location = new System.Drawing.Point(0, 0);
			this.area.Name = "area";
			this.area.Size = new System.Drawing.Size(300, 543);
			this.area.TabIndex = 0;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.LBfaxReal);
			this.groupBox1.Controls.Add(this.LBfax);
			this.groupBox1.Controls.Add(this.LBclassifiedReal);
			this.groupBox1.Controls.Add(this.LBclassified);
			this.groupBox1.Controls.Add(this.LBmobileReal);
			this.groupBox1.Controls.Add(this.LBmobile);
			this.groupBox1.Controls.Add(this.LBtelephoneReal);
			this.groupBox1.Controls.Add(this.btnCustomer);
			this.groupBox1.Controls.Add(this.LBtelephone);
			this.groupBox1.Controls.Add(this.LBcustomer);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox1.Location = new System.Drawing.Point(0, 388);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(300, 138);
			this.groupBox1.TabIndex = 3;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = Resources.String("cc2_GroupExpandPopupTitle_Customer");
			// 
			// LBfaxReal
			// 
			this.LBfaxReal.Caption = Resources.String("cc2_fieldName_email");
			this.LBfaxReal.Location = new System.Drawing.Point(20, 116);
			this.LBfaxReal.Name = "LBfaxReal";
			this.LBfaxReal.Size = new System.Drawing.Size(100, 17);
			this.LBfaxReal.TabIndex = 8;
			this.LBfaxReal.TabStop = false;
			// 
			// LBfax
			// 
			this.LBfax.Location = new System.Drawing.Point(120, 116);
			this.LBfax.Name = "LBfax";
			this.LBfax.Size = new System.Drawing.Size(160, 17);
			this.LBfax.TabIndex = 9;
			this.LBfax.TabStop = false;
			// 
			// LBclassifiedReal
			// 
			this.LBclassifiedReal.Caption = Resources.String("cc2_fieldName_mobilePhone");
			this.LBclassifiedReal.Location = new System.Drawing.Point(20, 94);
			this.LBclassifiedReal.Name = "LBclassifiedReal";
			this.LBclassifiedReal.Size = new System.Drawing.Size(100, 17);
			this.LBclassifiedReal.TabIndex = 6;
			this.LBclassifiedReal.TabStop = false;
			// 
			// LBclassified
			// 
			this.LBclassified.Location = new System.Drawing.Point(120, 94);
			this.LBclassified.Name = "LBclassified";
			this.LBclassified.Size = new System.Drawing.Size(160, 17);
			this.LBclassified.TabIndex = 7;
			this.LBclassified.TabStop = false;
			// 
			// LBmobileReal
			// 
			this.LBmobileReal.Caption = Resources.String("label_FieldName_Mobile");
			this.LBmobileReal.Location = new System.Drawing.Point(20, 72);
			this.LBmobileReal.Name = "LBmobileReal";
			this.LBmobileReal.Size = new System.Drawing.Size(100, 17);
			this.LBmobileReal.TabIndex = 4;
			this.LBmobileReal.TabStop = false;
			// 
			// LBmobile
			// 
			this.LBmobile.Location = new System.Drawing.Point(120, 72);
			this.LBmobile.Name = "LBmobile";
			this.LBmobile.Size = new System.Drawing.Size(160, 17);
			this.LBmobile.TabIndex = 5;
			this.LBmobile.TabStop = false;
			// 
			// LBtelephoneReal
			// 
			this.LBtelephoneReal.Caption = Resources.String("label_FieldName_Phone");
			this.LBtelephoneReal.Location = new System.Drawing.Point(20, 50);
			this.LBtelephoneReal.Name = "LBtelephoneReal";
			this.LBtelephoneReal.Size = new System.Drawing.Size(100, 17);
			this.LBtelephoneReal.TabIndex = 2;
			this.LBtelephoneReal.TabStop = false;
			// 
			// btnCustomer
			// 
			this.btnCustomer.AutoSize = true;
			this.btnCustomer.Location = new System.Drawing.Point(120, 28);
			this.btnCustomer.Name = "btnCustomer";
			this.btnCustomer.Size = new System.Drawing.Size(0, 13);
			this.btnCustomer.TabIndex = 1;
			this.btnCustomer.LinkClicked += new LinkLabelLinkClickedEventHandler(this.HandleLinkClicked);
			// 
			// LBtelephone
			// 
			this.LBtelephone.Location = new System.Drawing.Point(120, 50);
			this.LBtelephone.Name = "LBtelephone";
			this.LBtelephone.Size = new System.Drawing.Size(160, 17);
			this.LBtelephone.TabIndex = 3;
			this.LBtelephone.TabStop = false;
			// 
			// LBcustomer
			// 
			this.LBcustomer.Caption = Resources.String("cc2_fieldName_customer");
			this.LBcustomer.Location = new System.Drawing.Point(20, 29);
			this.LBcustomer.Name = "LBcustomer";
			this.LBcustomer.Size = new System.Drawing.Size(100, 17);
			this.LBcustomer.TabIndex = 0;
			this.LBcustomer.TabStop = false;
			// 
			// GBwhatnext
			// 
			this.GBwhatnext.Controls.Add(this.CBzevent);
			this.GBwhatnext.Controls.Add(this.DBnextActDate);
			this.GBwhatnext.Dock = System.Windows.Forms.DockStyle.Top;
			this.GBwhatnext.Location = new System.Drawing.Point(0, 304);
			this.GBwhatnext.Name = "GBwhatnext";
			this.GBwhatnext.Size = new System.Drawing.Size(300, 84);
			this.GBwhatnext.TabIndex = 2;
			this.GBwhatnext.TabStop = false;
			this.GBwhatnext.Text = Resources.String("cc2_GroupExpandPopupTitle_Action");
			// 
			// CBzevent
			// 
			this.CBzevent.Caption = Resources.String("cc2_fieldName_action");
			this.CBzevent.CaptionWidth = 100;
			this.CBzevent.IncludeAddNew = true;
			this.CBzevent.Location = new System.Drawing.Point(20, 28);
			this.CBzevent.Name = "CBzevent";
			this.CBzevent.Size = new System.Drawing.Size(260, 22);
			this.CBzevent.TabIndex = 0;
			this.CBzevent.AddNewSelected += new EventHandler(NextAction_AddNewSelected);
			// 
			// DBnextActDate
			// 
			this.DBnextActDate.Caption = Resources.String("cc2_fieldName_actionDate");
			this.DBnextActDate.CaptionWidth = 100;
			this.DBnextActDate.IsDefaultMinimumDate = true;
			this.DBnextActDate.Location = new System.Drawing.Point(20, 56);
			this.DBnextActDate.Name = "DBnextActDate";
			this.DBnextActDate.ShowCheckBox = true;
			this.DBnextActDate.Size = new System.Drawing.Size(260, 22);
			this.DBnextActDate.TabIndex = 1;
			// 
			// GBcontact
			// 
			this.GBcontact.Controls.Add(this.CBzorigin);
			this.GBcontact.Controls.Add(this.CBzmethod);
			this.GBcontact.Dock = System.Windows.Forms.DockStyle.Top;
			this.GBcontact.Location = new System.Drawing.Point(0, 220);
			this.GBcontact.Name = "GBcontact";
			this.GBcontact.Size = new System.Drawing.Size(300, 84);
			this.GBcontact.TabIndex = 1;
			this.GBcontact.TabStop = false;
			this.GBcontact.Text = Resources.String("cc2_GroupExpandPopupTitle_ContactCapture");
			// 
			// OpportunityBasics
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.area);
			this.Name = "OpportunityBasics";
			this.Size = new System.Drawing.Size(300, 543);
			this.main.ResumeLayout(false);
			this.area.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.GBwhatnext.ResumeLayout(false);
			this.GBcontact.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion Initialize Components

		#region Properties

		/// <summary>
		/// The opportunity last passed to Bind. The add-new handlers fill it, and all handlers do
		/// nothing while it is null.
		/// </summary>
		private DOOpportunity CurrentOpportunity {get;set;}
		
		#endregion Properties

		#region Methods

		#region Control Overrides

		/// <summary>
		/// Anything that is not a DOOpportunity is ignored. IsBinding stays set for the whole load
		/// and is reset in finally even if a facade call throws, so handlers fired by setting items
		/// or selections do nothing.
		/// </summary>
		public override void Bind(DOBase doBase)
		{
			DOOpportunity doOpportunity = doBase as DOOpportunity;
			if (doOpportunity != null)
			{
				try
				{
					this.IsBinding = true;
				
					this.CurrentOpportunity = doOpportunity;

					BFCompany bfCompany = GetBFCompany(this.CurrentUserContext);
					BFEnvironment bfEnvironment = GetBFEnvironment(this.CurrentUserContext);

					// The list starts with a contact whose ContactId is Guid.Empty, which gives
					// the combo a no-company entry ahead of the dealerships the facade returns.
					DOBaseCollection dealership = new DOBaseCollection();
					DOContactBase empty = new DOContact();
					empty.ContactId = Guid.Empty;
					dealership.Add(empty);
					dealership.Add(bfCompany.SelectDealerships(doOpportunity.CompanyId, false));
					this.CBcompany.SetItems(dealership);

					CBsalesPerson.SetItems(bfCompany.SelectUsers(doOpportunity.SalesPersonId, true));

					CBzorigin.SetItems(bfEnvironment.SelectLookupInternalCollection(
						LookupInternalCollection.OpportunityOrigin, Guid.Empty, false));

					CBzmethod.SetItems(bfEnvironment.SelectLookupExternalCollection(
						VehicleClass.Unknown, LookupExternalCollection.OpportunityReferralMethod, doOpportunity.ReferralMethodId, true));

					CBzevent.SetItems(bfEnvironment.SelectLookupExternalCollection(VehicleClass.Unknown,
						LookupExternalCollection.Opportunity_NextAct, doOpportunity.NextActId, true));

					// Selections come after all the SetItems calls, so each id or member is looked
					// up in the lists just loaded.
					this.LBopportNo.Caption = doOpportunity.OpportNo.ToString();
					this.DBdate.Value = doOpportunity.OpenDate;
					// Origin is selected by the enum's integer value, and Fill casts
					// SelectedMember back to OpportunityOrigin.
					this.CBzorigin.SelectedMember = (int) doOpportunity.OriginEnum;      
					this.CBzmethod.SelectedGuid = doOpportunity.ReferralMethodId;
					this.TBdescription.Value = doOpportunity.Description;
					this.CBcompany.SelectedGuid = doOpportunity.CompanyId;
					this.CBsalesPerson.SelectedGuid = doOpportunity.SalesPersonId;
					this.CBzevent.SelectedGuid = doOpportunity.NextActId;
					this.DBnextActDate.Value = doOpportunity.NextActDate;

					this.BindCustomer(doOpportunity.Customer);
				}
				finally
				{
					this.IsBinding = false;
				}
			}
		}

		/// <summary>
		/// Public, so it can also run on its own outside Bind. LBclassified shows the mobile number
		/// as an SMS link, and LBfax shows the primary email as an email link; each gets the user
		/// context.
		/// </summary>
		public void BindCustomer(DOContactBase customer)
		{
			// With a null customer, the customer captions and link are cleared.
			if (customer != null)
			{
				this.btnCustomer.Text = customer.Caption;
				this.btnCustomer.Tag = customer.Id;		
        
				this.LBtelephone.Caption = customer.Phone;
				this.LBmobile.Caption = customer.DirectDial;

				this.LBclassified.CurrentUserContext = this.CurrentUserContext;
				this.LBclassified.LinkType = LinkType.SMS;
				this.LBclassified.LinkTarget = customer.Mobile;
				this.LBclassified.Caption = customer.Mobile;

				this.LBfax.CurrentUserContext = this.CurrentUserContext;
				this.LBfax.LinkType = LinkType.Email;
				this.LBfax.LinkTarget = customer.PrimaryEmail;
				this.LBfax.Caption = customer.PrimaryEmail;

				// A contact gets phone and mobile captions and shows all four rows. A company gets
				// central and alternative phone captions, hides the mobile row and moves the email
				// row into its place. Any other customer type keeps the earlier captions and
				// layout.
				DOContact doContact = customer as DOContact;
				DOCompany doCompany = customer as DOCompany;

				if (doContact != null)
				{
					this.LBtelephoneReal.Caption = Resources.String("label_FieldName_Phone");
					this.LBmobileReal.Caption = Resources.String("label_FieldName_Mobile");

					this.LBclassified.Visible = true;
					this.LBclassifiedReal.Visible = true;

					// The email row is placed relative to the mobile row, not at a fixed position:
					// 94 + 24 puts it at Y 118.
					this.LBfaxReal.Location = new Point(this.LBclassifiedReal.Location.X, this.LBclassifiedReal.Location.Y + 24);
					this.LBfax.Location = new Point(this.LBclassified.Location.X, this.LBclassified.Location.Y + 24);
				}
				else if (doCompany != null)
				{
					this.LBtelephoneReal.Caption = Resources.String("cc2_fieldName_centralPhone");
					this.LBmobileReal.Caption = Resources.String("cc2_fieldName_alternativePhone");

					this.LBclassified.Visible = false;
					this.LBclassifiedReal.Visible = false;

					this.LBfaxReal.Location = this.LBclassifiedReal.Location;
					this.LBfax.Location = this.LBclassified.Location;
				}
			}
			else
			{
				// Row visibility and captions left by an earlier contact or company are not reset
				// here.
				this.btnCustomer.Text = string.Empty;
				this.btnCustomer.Tag = null;
				this.LBtelephone.Caption = string.Empty;
				this.LBmobile.Caption = string.Empty;
				this.LBclassified.LinkTarget = string.Empty;
				this.LBclassified.Caption = string.Empty;
				this.LBfax.LinkTarget = string.Empty;
				this.LBfax.Caption = string.Empty;
			}
		}

		/// <summary>
		/// Writes back only the editable fields; the opportunity number and customer are not
		/// written.
		/// </summary>
		public override void Fill(DOBase doBase)
		{
			DOOpportunity doOpportunity = doBase as DOOpportunity;
			if (doOpportunity != null)
			{
				doOpportunity.OpenDate = this.DBdate.Value;
				doOpportunity.OriginEnum = (OpportunityOrigin) this.CBzorigin.SelectedMember;			
				doOpportunity.ReferralMethodId = this.CBzmethod.SelectedGuid;
				doOpportunity.Description = this.TBdescription.Value;
				doOpportunity.CompanyId = this.CBcompany.SelectedGuid;
				doOpportunity.SalesPersonId = this.CBsalesPerson.SelectedGuid;
				doOpportunity.NextActId = this.CBzevent.SelectedGuid;
				doOpportunity.NextActDate = this.DBnextActDate.Value;
			}
		}

		#endregion Control Overrides

		#region Event Handlers

		private void HandleLinkClicked(Object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (!(this.IsBinding) && this.CurrentOpportunity != null)
			{				
				// Tag comes from customer.Id in BindCustomer and is set to null when there is no
				// customer, in which case this type check fails and nothing is raised.
				if (this.btnCustomer.Tag is Guid)
				{
					Guid customerId = (Guid)this.btnCustomer.Tag;
					CommandEventArgs args = new CommandEventArgs(Constants.CommandNames.Navigate, customerId);
					OnCommandInvoked(this, args);
				}
			}
		}
		
		private void HandleAddNewSelected(object sender,EventArgs e)
		{
			if (!(this.IsBinding) && this.CurrentOpportunity != null)
			{
				// Fill runs first, so the bound opportunity holds the form's current values when
				// the command is handled. The combo is passed as sender, while the link handler
				// passes the view.
				this.Fill(this.CurrentOpportunity);
				CommandEventArgs args = new CommandEventArgs(Constants.CommandNames.CreateOriginEnum);
				this.OnCommandInvoked(sender,args);
			}
		}

		/// <summary>
		/// Follows the same sequence as HandleAddNewSelected, but for the action combo and raising
		/// CreateNextAct.
		/// </summary>
		void NextAction_AddNewSelected(object sender, EventArgs e)
		{
			if (!(this.IsBinding) && this.CurrentOpportunity != null)
			{
				this.Fill(this.CurrentOpportunity);
				CommandEventArgs args = new CommandEventArgs(Constants.CommandNames.CreateNextAct);
				this.OnCommandInvoked(sender, args);
			}
		}

		#endregion Event Handlers

		#endregion Methods

		#region Fields

		/// <summary>
		/// Controls created in InitializeComponent. The labels ending in Real hold captions in the
		/// left column at X 20, and their partners at X 120 show the values.
		/// </summary>
		private AppGroupBox main;
		private Panel area;
		private AppComboBox CBzorigin;
		private AppDateTimeBox DBdate;
		private AppLabel LBopportNo;
		private AppLabel LBopportNoLabel;
		private AppTextBox TBdescription;
	  private AppGroupBox groupBox1;
		private AppLabel LBcustomer;
		private LinkLabel btnCustomer;
		private AppLabel LBtelephone;
		private AppLabel LBclassifiedReal;
		private AppLabel LBclassified;
		private AppLabel LBmobileReal;
		private AppLabel LBmobile;
		private AppLabel LBtelephoneReal;
		private AppLabel LBfaxReal;
		private AppLabel LBfax;
		private AppComboBox CBcompany;
		private AppComboBox CBsalesPerson;
		private AppComboBox CBzmethod;
		private AppGroupBox GBwhatnext;
		private AppComboBox CBzevent;
		private AppDateTimeBox DBnextActDate;
		private AppGroupBox GBcontact;
		private IContainer components;
		
		#endregion Fields
	}
}
