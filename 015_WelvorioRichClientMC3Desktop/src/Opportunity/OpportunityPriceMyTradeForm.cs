/*
 * Edits an opportunity activity for trade pricing. The work is spread over tabs for the activity
 * basics, pricing details, costs and images, plus a summary panel on the right. Each constructor
 * builds the designer controls, then CreateCustomComponents wires the views, preloads the initial
 * estimate, initializes the form and hides or disables tabs according to security rights. Commands
 * from the form and its views all funnel through DoViewCommand, which rebinds the assessment and
 * summary views around the base command handling and opens lookup dialogs. Images are kept on the
 * activity as eight numbered byte slots; they are unpacked into an in-memory DOVehicle for the
 * attachment list and packed back into the slots after each change to that list.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.RichClient.MC3Controls.Dialog.LookupExternalBasic;

namespace Welvorio.RichClient.MC3Desktop.Opportunity
{
	/// <summary>
	/// Price My Trade Activity form.
	/// </summary>
	public class OpportunityPriceMyTradeForm : OpportunityActivityFormBase
	{
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// In-memory vehicle that only serves as a container for the activity's images so the
		/// attachment list can show them; BindFormData replaces it with a new empty DOVehicle on
		/// each bind.
		/// </summary>
		private DOVehicle _vehicle;
		/// <summary>
		/// Backing field for ViewAttachmentsInitialized; once true, the attachment list is not set
		/// up again.
		/// </summary>
		private bool _vehicleImagesInitialized = false;

		private System.Windows.Forms.Panel pnlCenter;
		private Welvorio.RichClient.MC3Controls.View.Opportunity.ActivityBasics activityBasics;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private MC3Controls.View.Opportunity.PriceMyTradeBasics priceMyTradeBasics;
        private MC3Controls.View.Opportunity.PriceMyTradeAssessment priceMyTradeAssessment;
        private MC3Controls.View.Base.AppAttachmentList appAttachmentList1;
        private TabPage tabCosts;
        private TabPage tabPage5;
        private Panel panel1;
        private MC3Controls.View.Opportunity.PriceMyTradeSummary priceMyTradeSummary;

		#region		Constructors
		public OpportunityPriceMyTradeForm()
		{
			InitializeComponent();
			CreateCustomComponents();
		}

		public OpportunityPriceMyTradeForm(
			ApplicationUserContext userContext,
			DOOpportunityActivity opportActivity)
			: base(userContext, opportActivity)
		{
			InitializeComponent();

            CreateCustomComponents();


            int height = this.activityBasics.Height;
            
            InitializeComponentApp();

            
		}

		public OpportunityPriceMyTradeForm(
			ApplicationUserContext userContext,
			DOOpportunityActivity opportActivity,
			DOVehicle vehicle)
			: base(userContext, opportActivity, vehicle)
		{
			InitializeComponent();
			CreateCustomComponents();
			InitializeComponentApp();
		}

		public OpportunityPriceMyTradeForm(
			ApplicationUserContext userContext,
			DOOpportunityActivity opportActivity,
			DOContactBase customer)
			: base(userContext, opportActivity, customer)
		{
			InitializeComponent();
			CreateCustomComponents();
			InitializeComponentApp();
		}
		#endregion

		#region		Methods
		#region		CreateCustomComponents()
		/// <summary>
		/// Manually creates the child views.
		/// </summary>
		private void CreateCustomComponents()
		{
			ViewBasicDetails = this.activityBasics;
			ViewActivityDetails = this.priceMyTradeBasics;

			// This is a direct cast, so a current data object of any other type throws
			// InvalidCastException here.
			DOOpportunityActivity opportActivity = (DOOpportunityActivity)CurrentDataObject;

			//if the initial estimate is not set, then preload the initial estimate 
			//with the sum of the valuation and the total costs.
			if (opportActivity.PriceMyTradeInitialEstimate == 0)
			{
				// A zero estimate is treated as unset: with a valuation of 5000 and total costs of
				// 800 it becomes 5800. An estimate that really is zero is overwritten the same way
				// each time the form is created.
				opportActivity.PriceMyTradeInitialEstimate = opportActivity.PriceMyTradeValuation + opportActivity.PriceMyTradeTotalCosts;
			}

			this.InitializeForm(opportActivity);

			// Without the view right, all four tabs are removed and the summary panel is hidden.
			// With view but not edit, the tabs stay visible but disabled, which also disables the
			// child views on them, and the summary panel is still hidden.
			if (!HasSecurityRight(SecurityRight.PriceMyTrade_ActivityView))
			{
				tabControl1.TabPages.Remove(this.tabPage1);
				tabControl1.TabPages.Remove(this.tabPage2);
				tabControl1.TabPages.Remove(this.tabCosts);
				tabControl1.TabPages.Remove(this.tabPage5);

				panel1.Visible = false;
			}
			else if (!HasSecurityRight(SecurityRight.PriceMyTrade_ActivityEdit))
			{
                tabPage1.Enabled = false;
                tabPage2.Enabled = false;
                tabCosts.Enabled = false;
                tabPage5.Enabled = false;

				panel1.Visible = false;
			}
		}
		#endregion

		#region		BindFormData()
		/// <summary>
		/// Binds the specified data object to all the child views of the form.
		/// </summary>
		/// <param name="dataObject"></param>
		protected override void BindFormData(DOBase dataObject)
		{
			DOOpportunityActivity opportunityActivity = dataObject as DOOpportunityActivity;
			// Each bind starts from a fresh empty vehicle, so images from a previous bind are
			// dropped and the slots are unpacked again below.
			DOVehicle vehicle = new DOVehicle();
			this.CurrentVehicleDataObject = vehicle;

			if (opportunityActivity != null)
			{
				// Filling the vehicle here sets VehicleImagesLoaded, so InitializeViewAttachments
				// later skips a second unpack.
				CreateVehicleImagesFromDoubleValues();

				this.appAttachmentList1.Initialize(CurrentUserContext);
			}
		}
		#endregion

		#region		Command Event Handlers
		private void priceMyTradeBasics_CommandInvoked(object sender, CommandEventArgs e)
		{
			DoViewCommand(sender, e);
		}

		private void FormPriceMyTrade_CommandInvoked(object sender, CommandEventArgs e)
		{
			DoViewCommand(sender, e);
		}

        private void activityBasics_CommandInvoked(object sender, CommandEventArgs e)
        {
            DoViewCommand(sender, e);
        }

        private void priceMyTradeAssessment_CommandInvoked(object sender, CommandEventArgs e)
        {
            DoViewCommand(sender, e);
        }

		private void appAttachmentList1_AttachmentCommandInvoked(object sender, AttachmentEventArgs e)
		{
			InvokeAttachmentCommand(sender, e);
		}
		#endregion

		#region		OnCommandInvoked()
		/// <summary>
		/// Performs view commands
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
        private void DoViewCommand(object sender, CommandEventArgs e)
        {
            try
            {
                // The finally block restores the default cursor even if a command or one of the
                // dialogs throws.
                Cursor.Current = Cursors.WaitCursor;
                
                DOOpportunityActivity dataObject = this.CurrentDataObject as DOOpportunityActivity;

                // Update the calculated fields in the camera forms
                if (dataObject != null && e.Command == AppServerCommandEnum.UpdateCamera)
                {
                    // For UpdateCamera the assessment and summary views are rebound before the
                    // base handler runs. For Save they are rebound after it, so they show the
                    // state that handler leaves behind.
                    this.BindView(this.priceMyTradeAssessment, dataObject);
                    this.BindView(this.priceMyTradeSummary, dataObject);
                }

                // The base handler runs for every command, including the two lookup commands
                // handled below.
                this.InvokeCommandBase(sender, e);

                // Add trade pricing lookup
                if (dataObject != null)
                {
                    // Update the calculated fields in the camera forms
                    if (e.Command == AppServerCommandEnum.Save)
                    {
                        this.BindView(this.priceMyTradeAssessment, dataObject);
                        this.BindView(this.priceMyTradeSummary, dataObject);
                    }
                    else
                        if (e.Command == AppServerCommandEnum.CreateAddTradePricing)
                    {
                        // The new lookup entry is saved only if the dialog returns OK; cancelling
                        // discards it. The pricing view is rebound only after a save.
                        BFEnvironment facade = this.GetBFEnvironment(this.CurrentUserContext);

                        DOLookupExternal dataObject2 = facade.CreateLookupExternal(VehicleClass.None, (LookupExternalCollection)2124);

                        EditLookupExternalDialog dlg = new EditLookupExternalDialog(this.CurrentUserContext, dataObject2);

                        if (dlg.ShowDialog(this) == DialogResult.OK)
                        {
                            facade.SaveLookupExternal(null, dataObject2);
                            this.BindView(this.priceMyTradeBasics, dataObject);
                        }
                    }
                    else
                        if (e.Command == AppServerCommandEnum.CreateAddTradeResult)
                    {
                        
                        BFEnvironment facade = this.GetBFEnvironment(this.CurrentUserContext);

                        // This follows the same flow as the pricing lookup, but with a different
                        // collection, and the assessment view is the one rebound afterwards.
                        DOLookupExternal dataObject2 = facade.CreateLookupExternal(VehicleClass.None, (LookupExternalCollection)2180);
         
                        EditLookupExternalDialog dlg = new EditLookupExternalDialog(this.CurrentUserContext, dataObject2);

                        if (dlg.ShowDialog(this) == DialogResult.OK)
                        {
                            facade.SaveLookupExternal(null, dataObject2);
                            this.BindView(this.priceMyTradeAssessment, dataObject);
                        }
                    }
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
		#endregion

		#region		CreateVehicleImagesFromDoubleValues()
		/// <summary>
		/// Creates the camera images from the data object into Vehicle data object for viewing in the camera form(s).
		/// </summary>
		private void CreateVehicleImagesFromDoubleValues()
		{
			// Unpacks image slots 1 through 8 into the vehicle's image list, appending to whatever
			// the list already holds.
			DOVehicle vehicle = this.CurrentVehicleDataObject;
			DOOpportunityActivity dataObject = this.CurrentDataObject as DOOpportunityActivity;

			for (int i = 1; i < 9; i++)
			{
				byte[] imageBytes = dataObject.GetImageN(i);
				// Slots that are null or no longer than 10 bytes are skipped, so an empty slot
				// written by the packing method yields no image. For example, if only slots 1 and
				// 3 are filled, two images are added, with captions formatted from 1 and 3.
				if (imageBytes != null && imageBytes.Length > 10)
				{
					DOVehicleAttachment attachment = this.GetBFVehicle(this.CurrentUserContext).CreateVehicleImage(
						vehicle, imageBytes, String.Format(LocalStrings.AttachmentImageCaption, i));
					vehicle.VehicleImages.Add(attachment);
				}
			}
			// The vehicle is marked as loaded even when no slot held an image, so the unpack is
			// not repeated.
			vehicle.VehicleImagesLoaded = true;
		}
		#endregion

		#region		CreateAttachmentDoubleValuesFromVehicleImages()
		/// <summary>
		/// Creates the camera image double fields into the data object for saving.
		/// </summary>
		private void CreateAttachmentDoubleValuesFromVehicleImages()
		{
			DOVehicle vehicle = this.CurrentVehicleDataObject;
			DOOpportunityActivity dataObject = this.CurrentDataObject as DOOpportunityActivity;

			for (int i = 1; i < 9; i++)
			{
				// Every slot is cleared first so that images removed from the list leave no bytes
				// behind in higher slots.
				dataObject.SetImageN(i, new byte[0]);
			}

			int count = 0;
			foreach (DOVehicleAttachment attachment in vehicle.VehicleImages)
			{
				// Only the first eight images are stored. With three images, slots 1 to 3 are
				// filled and 4 to 8 stay empty; a ninth image is not written.
				if (++count > 8)
				{
					break;
				}
				dataObject.SetImageN(count, attachment.FullAttachment.Attachment);
			}
		}
		#endregion

		#region		tabControl1_Selected()
		private void tabControl1_Selected(object sender, TabControlEventArgs e)
		{
			DOVehicle vehicle = this.CurrentVehicleDataObject;
			// Images are set up lazily, only when the Images tab is selected.
			if (vehicle != null && tabControl1.SelectedTab == tabPage5)
			{
				this.InitializeViewAttachments(vehicle);
			}
		}
		#endregion

		#region		InvokeAttachmentCommand()
		protected void InvokeAttachmentCommand(object sender, AttachmentEventArgs e)
		{
			// Attachment commands are ignored while no vehicle has been bound.
			DOVehicle dataObject = this.CurrentVehicleDataObject;

			if (dataObject != null)
			{
				BFVehicle facade = GetBFVehicle(this.CurrentUserContext);

				if (e.AttachmentCommand == AttachmentCommandEnum.Create)
				{
					// The created image is handed back to the list through the event args, and the
					// slots are then repacked from the vehicle's images.
					e.Attachment = (DOAttachmentBase)facade.CreateVehicleImage(dataObject, e.PosterId);
					CreateAttachmentDoubleValuesFromVehicleImages();
				}
				else
					if (e.AttachmentCommand == AttachmentCommandEnum.Load)
				{
					// Load fetches the full image data for a list item; the slots are left alone
					// because the list does not change.
					e.Attachment.FullAttachment = facade.SelectVehicleImage(dataObject, (DOVehicleAttachment)e.Attachment);
				}
				else
					if (e.AttachmentCommand == AttachmentCommandEnum.Add)
				{
					Console.WriteLine("Command add!");
					dataObject.VehicleImages.Add(e.Attachment);
					this.appAttachmentList1.AddItem(e.Attachment);
					CreateAttachmentDoubleValuesFromVehicleImages();
				}
				else
					if (e.AttachmentCommand == AttachmentCommandEnum.Delete)
				{
					// Only if the user confirms are the selected images recorded in
					// VehicleImagesDeleted and then removed from the live list, the view and the
					// slots.
					if (this.ShowMessageDeleteConfirm(e.Attachments) == DialogResult.Yes)
					{
						dataObject.VehicleImagesDeleted.Add(e.Attachments);
						dataObject.VehicleImages.Remove(e.Attachments);
						this.appAttachmentList1.RemoveItems(e.Attachments);
						CreateAttachmentDoubleValuesFromVehicleImages();
					}
				}
				else
					if (e.AttachmentCommand == AttachmentCommandEnum.Clear)
				{
					// Clear asks for confirmation over the whole list, then records it as deleted
					// before the list, the view and the slots are emptied.
					if (this.ShowMessageDeleteConfirm(dataObject.VehicleImages) == DialogResult.Yes)
					{
						dataObject.VehicleImagesDeleted.Add(dataObject.VehicleImages);
						dataObject.VehicleImages.Clear();
						this.appAttachmentList1.ClearItems();
						CreateAttachmentDoubleValuesFromVehicleImages();
					}
				}
			}
		}
		#endregion

		#region		InitializeViewAttachments()
		/// <summary>
		/// Initializes the camera form(s) for viewing.
		/// </summary>
		/// <param name="vehicle"></param>
		protected void InitializeViewAttachments(DOVehicle vehicle)
		{
			// BindFormData normally loads the images already; the unpack runs here only if the
			// vehicle was not yet filled.
			if (!vehicle.VehicleImagesLoaded)
			{
				try
				{
					CreateVehicleImagesFromDoubleValues();
				}
				finally
				{
					Cursor.Current = Cursors.Default;
				}
			}

			// The attachment list is set up once per form, the first time the Images tab is
			// selected, and is handed the vehicle's current images.
			if (!ViewAttachmentsInitialized)
			{
				this.appAttachmentList1.Initialize(this.CurrentUserContext);
				DOConfigImage configImage = this.GetBFEnvironment(this.CurrentUserContext).SelectConfigImage();
				// The image limit is overridden to 8 to match the eight slots the activity can
				// store.
				configImage.VehImageLimit = 8;
				this.appAttachmentList1.SetOverrideConfigImage(configImage);

				this.appAttachmentList1.SetItems(vehicle.VehicleImages);
				ViewAttachmentsInitialized = true;
			}
		}
		#endregion
		#endregion
		
		#region		Properties
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public DOVehicle CurrentVehicleDataObject
		{
			get
			{
				return _vehicle;
			}
			set
			{
				_vehicle = value;
			}
		}

		/// <summary>
		/// Guards the one-time setup in InitializeViewAttachments; nothing in this class sets it
		/// back to false.
		/// </summary>
		private bool ViewAttachmentsInitialized
		{
			get
			{
				return _vehicleImagesInitialized;
			}
			set
			{
				_vehicleImagesInitialized = value;
			}
		}
		#endregion


        #region Windows Form Designer generated code
        /// <summary>
        /// Disposes the designer container when disposing is true, then lets the base class
        /// dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#region		Windows Form Designer generated code
		/// <summary>
		/// Designer layout: pnlCenter fills the form with the tab control and a right-docked panel
		/// holding the summary view. The tab control's Selected handler drives the deferred image
		/// setup.
		/// </summary>
		private void InitializeComponent()
		{
            this.pnlCenter = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.activityBasics = new Welvorio.RichClient.MC3Controls.View.Opportunity.ActivityBasics();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.priceMyTradeBasics = new Welvorio.RichClient.MC3Controls.View.Opportunity.PriceMyTradeBasics();
            this.tabCosts = new System.Windows.Forms.TabPage();
            this.priceMyTradeAssessment = new Welvorio.RichClient.MC3Controls.View.Opportunity.PriceMyTradeAssessment();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.appAttachmentList1 = new Welvorio.RichClient.MC3Controls.View.Base.AppAttachmentList();
            this.panel1 = new System.Windows.Forms.Panel();
            this.priceMyTradeSummary = new Welvorio.RichClient.MC3Controls.View.Opportunity.PriceMyTradeSummary();
            this.pnlCenter.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabCosts.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBottom
            // 
            this.pnlBottom.Location = new System.Drawing.Point(0, 705);
            this.pnlBottom.Size = new System.Drawing.Size(1148, 34);
            this.pnlBottom.TabIndex = 3;
            // 
            // pnlCenter
            // 
            this.pnlCenter.Controls.Add(this.tabControl1);
            this.pnlCenter.Controls.Add(this.panel1);
            this.pnlCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCenter.Location = new System.Drawing.Point(0, 49);
            this.pnlCenter.Name = "pnlCenter";
            this.pnlCenter.Padding = new System.Windows.Forms.Padding(3);
            this.pnlCenter.Size = new System.Drawing.Size(1148, 656);
            this.pnlCenter.TabIndex = 0;
            // 
            // tabControl1
            // 
            this.tabControl1.AccessibleRole = System.Windows.Forms.AccessibleRole.PageTabList;
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabCosts);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(3, 3);
            this.tabControl1.Multiline = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(815, 650);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControl1_Selected);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.activityBasics);
            this.tabPage1.Location = new System.Drawing.Point(4, 24);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(693, 542);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "From";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // activityBasics
            // 
            this.activityBasics.AutoSize = true;
            this.activityBasics.Dock = System.Windows.Forms.DockStyle.Top;
            this.activityBasics.Location = new System.Drawing.Point(3, 3);
            this.activityBasics.Name = "activityBasics";
            this.activityBasics.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.activityBasics.Size = new System.Drawing.Size(687, 227);
            this.activityBasics.TabIndex = 0;
            this.activityBasics.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.activityBasics_CommandInvoked);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.priceMyTradeBasics);
            this.tabPage2.Location = new System.Drawing.Point(4, 24);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(807, 622);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "PMT";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // priceMyTradeBasics
            // 
            this.priceMyTradeBasics.Dock = System.Windows.Forms.DockStyle.Fill;
            this.priceMyTradeBasics.Location = new System.Drawing.Point(0, 0);
            this.priceMyTradeBasics.Name = "priceMyTradeBasics";
            this.priceMyTradeBasics.Size = new System.Drawing.Size(807, 622);
            this.priceMyTradeBasics.TabIndex = 2;
            this.priceMyTradeBasics.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.priceMyTradeBasics_CommandInvoked);
            // 
            // tabCosts
            // 
            this.tabCosts.Controls.Add(this.priceMyTradeAssessment);
            this.tabCosts.Location = new System.Drawing.Point(4, 24);
            this.tabCosts.Name = "tabCosts";
            this.tabCosts.Size = new System.Drawing.Size(693, 562);
            this.tabCosts.TabIndex = 3;
            this.tabCosts.Text = "Costs";
            this.tabCosts.UseVisualStyleBackColor = true;
            // 
            // priceMyTradeAssessment
            // 
            this.priceMyTradeAssessment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.priceMyTradeAssessment.Location = new System.Drawing.Point(0, 0);
            this.priceMyTradeAssessment.Name = "priceMyTradeAssessment";
            this.priceMyTradeAssessment.Size = new System.Drawing.Size(693, 562);
            this.priceMyTradeAssessment.TabIndex = 0;
            this.priceMyTradeAssessment.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.priceMyTradeAssessment_CommandInvoked);
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.appAttachmentList1);
            this.tabPage5.Location = new System.Drawing.Point(4, 24);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(693, 562);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "Images";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // appAttachmentList1
            // 
            this.appAttachmentList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.appAttachmentList1.Location = new System.Drawing.Point(0, 0);
            this.appAttachmentList1.MaximumSize = new System.Drawing.Size(0, 500);
            this.appAttachmentList1.Name = "appAttachmentList1";
            this.appAttachmentList1.Size = new System.Drawing.Size(693, 500);
            this.appAttachmentList1.TabIndex = 0;
            this.appAttachmentList1.Vehicle = null;
            this.appAttachmentList1.AttachmentCommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.AttachmentEventHandler(this.appAttachmentList1_AttachmentCommandInvoked);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.priceMyTradeSummary);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(818, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(327, 650);
            this.panel1.TabIndex = 3;
            // 
            // priceMyTradeSummary
            // 
            this.priceMyTradeSummary.AutoSize = true;
            this.priceMyTradeSummary.Location = new System.Drawing.Point(12, 3);
            this.priceMyTradeSummary.Name = "priceMyTradeSummary";
            this.priceMyTradeSummary.SelectedTaxStatusEnum = Welvorio.Package.Core.DataObjects.TaxStatusEnum.RetailSale;
            this.priceMyTradeSummary.Size = new System.Drawing.Size(303, 543);
            this.priceMyTradeSummary.TabIndex = 1;
            this.priceMyTradeSummary.TabStop = false;
            // 
            // OpportunityPriceMyTradeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(1148, 761);
            this.Controls.Add(this.pnlCenter);
            this.MinimumSize = new System.Drawing.Size(1164, 800);
            this.Name = "OpportunityPriceMyTradeForm";
            this.Text = "Opportunity - Price My Trade";
            this.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.FormPriceMyTrade_CommandInvoked);
            this.Controls.SetChildIndex(this.pnlBottom, 0);
            this.Controls.SetChildIndex(this.pnlCenter, 0);
            this.pnlCenter.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabCosts.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
		#endregion
	}
}
