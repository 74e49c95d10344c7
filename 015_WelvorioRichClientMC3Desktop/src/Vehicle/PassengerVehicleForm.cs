/*
 * A tabbed editor form for one passenger vehicle record. It builds its views, hands them to the
 * base form's view properties, and then removes or disables tabs based on security rights, active
 * custom fields and the license edition. Switching tabs refreshes the data object and binds the
 * summary or attachments view on demand. Command events from the menu bar and from each view go
 * through one wait-cursor wrapper, which forwards to the base command handling only while the
 * current object is a DOVehicle.
 */
using System.Windows.Forms;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.Vehicle;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.Common;
using Welvorio.RichClient.MC3Controls.View.Sale;
using GarveRo.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.CustomField;
using System;

namespace Welvorio.RichClient.MC3Desktop.Vehicle
{
    public class PassengerVehicleForm:VehicleFormBase
    {
        #region Constructor

        public PassengerVehicleForm()
        {
            InitializeComponent();
            InitializeForm();
        }

        /// <summary>
        /// Builds the controls, applies the tab pruning in InitializeForm, then runs the base
        /// InitializeComponentApp. Only after that does it choose the starting tab, so index 1
        /// refers to a tab that survived pruning.
        /// </summary>
        public PassengerVehicleForm(ApplicationUserContext userContext,DOVehicle vehicle):base(userContext,vehicle)
        {
            InitializeComponent();
            InitializeForm();

            InitializeComponentApp();

            if (vehicle.RecordType == VehicleRecordType.Template)
            {
                // Index 1 is a position in what is left of the tab collection. With every tab
                // present it is Basics. If the Basics tab was removed, index 1 is Purchase
                // instead.
                tabControlMain.SelectedIndex =1;
                // The type check guards the cast. If SaveButton is not a Control, nothing is
                // hidden and templates keep whatever save control they have.
                if (this.SaveButton is Control)
                {
                    (this.SaveButton as Control).Visible = false;
                }
            }
            else
            {
                // Unsaved vehicles open on the second tab. Saved vehicles stay on index 0, the
                // Summary tab, as set in InitializeComponent.
                if (vehicle.PersistenceStatus == ObjectPersistenceStatus.New)
                {
                    tabControlMain.SelectedIndex = 1;
                }
             }
            
        }
        private void InitializeForm()
        {
	            // The environment is fetched first because its configuration container decides
	            // below whether the custom fields tab stays.
	            BFEnvironment customMC3Base = GetBFEnvironment(CurrentUserContext);
            

            
	            // Gives the designer-created views to the base class's view properties. This
	            // happens before the InitializeForm(vehicle) overload is called below.
	            ViewBasicDetails = viewBasicDetails;
	            ViewExterior = viewExterior;
	            ViewInterior = viewInterior;
	            ViewMechanical = viewMechanical;
	            ViewAdmin = viewAdmin;
	            ViewExport = viewExport;
	            ViewExpenses = viewExpenses;
	            ViewPurchase = viewPurchase;
	            ViewAttachments = viewAttachments;
	            ViewImages = viewImages;
	            ViewSummary = viewSummary;
	            ViewExpenseSummary = viewExpenseSummary;
	            ViewCustom = customCustomFieldGroup;
	            ViewSummaryMode = viewSummaryMode;


	            // A direct cast, unlike the as-casts elsewhere in this form, so a current object
	            // of another type throws here.
	            DOVehicle vehicle = (DOVehicle)CurrentDataObject;

	            InitializeForm(vehicle);


	            // Templates skip every rights check, so they keep all tabs except the ones the
	            // custom-field and edition checks remove.
	            if (vehicle.RecordType != VehicleRecordType.Template)
	            {
	                // Missing rights disable these two menu commands rather than removing them.
	                // The commands are looked up by their item name.
	                if (!HasSecurityRight(SecurityRight.VehicleBasicsUploadWebsite))
	                    SetMenuItemEnabled(mainTool.Items, "cmdUploadWebsiteAccessLevel", false);

	                if (!HasSecurityRight(SecurityRight.VehicleBasicsEditSalesPrice))
	                    SetMenuItemEnabled(mainTool.Items, "cmdSetSellingPriceAccessLevel", false);

	                //basic
	                if (!HasSecurityRight(SecurityRight.VehicleBasicsView))
	                {
	                    // Each section follows the same pattern: with no View right the tab is
	                    // removed outright, and with View but no Save right the tab stays visible
	                    // but cannot be edited.
	                    tabControlMain.TabPages.Remove(tabVehicleBasics);
	                }
	                else if (!HasSecurityRight(SecurityRight.VehicleBasicsSave))
	                    tabVehicleBasics.Enabled = false;

	                //purchase
	                if (!HasSecurityRight(SecurityRight.VehiclePurchaseView))
	                {
	                    tabControlMain.TabPages.Remove(tabPurchase);
	                }
	                else if (!HasSecurityRight(SecurityRight.VehiclePurchaseSave))
	                    tabPurchase.Enabled = false;

	                //expenses
	                if (!HasSecurityRight(SecurityRight.VehicleExpenseSummaryView) || !SecurityScopeHasDealership(vehicle.CompanyId))
	                {
	                    // Expenses is also removed when the user's security scope lacks the
	                    // vehicle's company. When only the Save right is missing, just the expense
	                    // summary view is disabled and the expense list stays enabled.
	                    tabControlMain.TabPages.Remove(tabExpense);
	                }
	                else if (!HasSecurityRight(SecurityRight.VehicleExpenseSummarySave))
	                    viewExpenseSummary.Enabled = false;

	                //exterior
	                if (!HasSecurityRight(SecurityRight.VehicleExteriorView))
	                {
	                    // Exterior, interior and mechanical are made read-only through the view's
	                    // SetDisabled, not through the tab's Enabled flag.
	                    tabControlMain.TabPages.Remove(tabExterior);
	                }
	                else if (!HasSecurityRight(SecurityRight.VehicleExteriorSave))
	                    viewExterior.SetDisabled();

	                //interior
	                if (!HasSecurityRight(SecurityRight.VehicleInteriorView))
	                {
	                    tabControlMain.TabPages.Remove(tabInterior);
	                }
	                else if (!HasSecurityRight(SecurityRight.VehicleInteriorSave))
	                    viewInterior.SetDisabled();

	                //mechanical
	                if (!HasSecurityRight(SecurityRight.VehicleMechanicalView))
	                {
	                    tabControlMain.TabPages.Remove(tabMechanical);
	                }
	                else if (!HasSecurityRight(SecurityRight.VehicleMechanicalSave))
	                    viewMechanical.SetDisabled();

	                //export
	                if (!HasSecurityRight(SecurityRight.VehicleExportView))
	                {
	                    tabControlMain.TabPages.Remove(tabExport);
	                }
	                else if (!HasSecurityRight(SecurityRight.VehicleExportSave))
	                    tabExport.Enabled = false;


	                //attachments
	                if (!HasSecurityRight(SecurityRight.VehicleAttachmentView))
	                {
	                    tabControlMain.TabPages.Remove(tabAttachments);
	                }
	                else if (!HasSecurityRight(SecurityRight.VehicleAttachmentSave))
	                {
	                    // Without the Save right, the images view is disabled through Enabled and
	                    // the attachment list through SetDisabled.
	                    viewImages.Enabled = false;
	                    viewAttachments.SetDisabled();
	                }

	                //admin
                    if (!HasSecurityRight(SecurityRight.VehicleAdminView))
                    {
                        tabControlMain.TabPages.Remove(tabAdmin);
                    }
                    else if (!HasSecurityRight(SecurityRight.VehicleAdminSave))
                        tabAdmin.Enabled = false;

	                //custom fields
	                if (!HasSecurityRight(SecurityRight.VehicleCustomFieldView))
	                {
		                tabControlMain.TabPages.Remove(tabCustomFields);
	                }
	                else if (!HasSecurityRight(SecurityRight.VehicleCustomFieldSave))
		                tabCustomFields.Enabled = false;

                

	            }

	            // This check applies to templates as well. It removes the tab when the vehicle
	            // entity has zero active custom fields, even if the user holds both custom-field
	            // rights.
	            if (customMC3Base.SelectConfigContainer().GetCustomFields(EntityType.Vehicle).GetActiveItems().Count == 0 )
	            {
		            tabControlMain.TabPages.Remove(tabCustomFields);
	            }

	            // The Express edition drops the expenses tab whatever rights the user holds.
	            if(this.CachedLicense.ElbelioEdition == ElbelioEdition.Express)
	            {
		            tabControlMain.TabPages.Remove(tabExpense);
	            }

            
        }

        /// <summary>
        /// Binding ignores null and non-vehicle objects. The attachment list is re-initialized with
        /// the user context and refilled only when the vehicle's images are loaded; otherwise it
        /// keeps its previous items.
        /// </summary>
        protected override void BindFormData(DOBase dataObject)
        {

	            DOVehicle vehicle = dataObject as DOVehicle;

	            if (vehicle != null)
	            {
	                if (vehicle.VehicleImagesLoaded)
	                {
	                   viewAttachments.Initialize(this.CurrentUserContext);
	                    viewAttachments.SetItems(vehicle.VehicleImages);
	                }
	            }
            
        }

        #endregion

        #region Event Handling

        /// <summary>
        /// Every view's CommandInvoked event gets its own handler, but all of them route to the
        /// same wait-cursor wrapper.
        /// </summary>
        private void CommandInvoked_MenuBarEvents(object sender, CommandEventArgs e)
        {
            InvokeCommandWithWaitCursor(sender, e);
        }

        private void viewBasicDetails_CommandInvoked(object sender, CommandEventArgs e)
        {
            InvokeCommandWithWaitCursor(sender, e);
        }

        private void viewPurchase_CommandInvoked(object sender, CommandEventArgs e)
        {
            InvokeCommandWithWaitCursor(sender, e);
        }

        private void viewExterior_CommandInvoked(object sender, CommandEventArgs e)
        {
            InvokeCommandWithWaitCursor(sender, e);
        }

        private void viewInterior_CommandInvoked(object sender, CommandEventArgs e)
        {
            InvokeCommandWithWaitCursor(sender, e);
        }

        private void viewExport_CommandInvoked(object sender, CommandEventArgs e)
        {
            InvokeCommandWithWaitCursor(sender, e);
        }

        private void viewMechanical_CommandInvoked(object sender, CommandEventArgs e)
        {
            InvokeCommandWithWaitCursor(sender, e);
        }

        private void viewExpenses_CommandInvoked(object sender, CommandEventArgs e)
        {
            InvokeCommandWithWaitCursor(sender, e);
        }

        private void viewAdmin_CommandInvoked(object sender, CommandEventArgs e)
        {
            InvokeCommandWithWaitCursor(sender, e);
        }

        private void viewExpenseSummaryMode_CommandInvoked(object sender, CommandEventArgs e)
        {
            InvokeCommandWithWaitCursor(sender, e);
        }

        /// <summary>
        /// Attachment commands skip the wait cursor and the vehicle check and go straight to the
        /// base attachment handling.
        /// </summary>
        private void viewAttachments_AttachmentCommandInvoked(object sender, AttachmentEventArgs e)
        {
            InvokeAttachmentCommand(sender, e);
        }

        /// <summary>
        /// Runs on every tab switch. Fill is called with the current object before the newly
        /// selected tab is bound. Because the handler is async void, the UI thread keeps processing
        /// messages while the attachments view initializes, and no caller can observe an exception
        /// from that await.
        /// </summary>
        private async void tabControlMain_Selected(object sender, TabControlEventArgs e)
        {
            DOVehicle vehicle = this.CurrentDataObject as DOVehicle;

            if (vehicle != null)
            {
	            Fill(CurrentDataObject);

                // The summary view is bound synchronously. The other tabs get nothing beyond the
                // Fill call.
                if (tabControlMain.SelectedTab == tabAttachments) await InitializeViewAttachments(vehicle);
                
                else if (tabControlMain.SelectedTab == tabSummary) this.viewSummary.Bind(CurrentDataObject); 
            }
        }

        
        private void viewSummary_CommandInvoked(object sender, CommandEventArgs e)
        {
            InvokeCommandWithWaitCursor(sender, e);
        }

        /// <summary>
        /// The finally block restores the default cursor even when the command throws, so a failed
        /// command never leaves the wait cursor showing.
        /// </summary>
        private void InvokeCommandWithWaitCursor(object sender, CommandEventArgs e)
        {
	        try
	        {
		        Cursor.Current = Cursors.WaitCursor;
		        InvokeCommand(sender, e);
			} 
	        finally
	        {
		        Cursor.Current = Cursors.Default;
	        }
        }

        /// <summary>
        /// Commands are dropped without notice when the current object is not a DOVehicle.
        /// </summary>
        private void InvokeCommand(object sender, CommandEventArgs e)
        {
            var vehicle = this.CurrentDataObject as DOVehicle;
            if (vehicle != null)
            {
                base.InvokeCommandBase(sender, e);
            }
        }

        #endregion

        

        /// <summary>
        /// Disposes the designer component container before handing off to the base form's
        /// disposal.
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

        #region InitializeComponent Code

        /// <summary>
        /// The order in which tabs are added sets their collection positions: Summary 0, Basics 1,
        /// Purchase 2, Expenses 3, and so on. SelectedIndex uses these positions, not the TabIndex
        /// values assigned to each page.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabSummary = new System.Windows.Forms.TabPage();
            this.viewSummary = new Welvorio.RichClient.MC3Controls.View.Vehicle.PassengerVehicleSummary();
            this.tabVehicleBasics = new System.Windows.Forms.TabPage();
            this.viewBasicDetails = new Welvorio.RichClient.MC3Controls.View.Vehicle.PassengerVehicleBasics();
            this.tabPurchase = new System.Windows.Forms.TabPage();
            this.viewPurchase = new Welvorio.RichClient.MC3Controls.View.Vehicle.PassengerVehiclePurchase();
            this.tabExpense = new System.Windows.Forms.TabPage();
            this.viewExpenses = new Welvorio.RichClient.MC3Controls.View.Vehicle.PassengerVehicleExpenses();
            this.panelSummary = new System.Windows.Forms.Panel();
            this.viewExpenseSummary = new Welvorio.RichClient.MC3Controls.View.Vehicle.PassengerVehicleExpensesSummary();
            this.viewSummaryMode = new Welvorio.RichClient.MC3Controls.View.Sale.PassengerVehicleSummaryMode();
            this.tabExterior = new System.Windows.Forms.TabPage();
            this.viewExterior = new Welvorio.RichClient.MC3Controls.View.Vehicle.PassengerVehicleExterior();
            this.tabInterior = new System.Windows.Forms.TabPage();
            this.viewInterior = new Welvorio.RichClient.MC3Controls.View.Vehicle.PassengerVehicleInterior();
            this.tabMechanical = new System.Windows.Forms.TabPage();
            this.viewMechanical = new Welvorio.RichClient.MC3Controls.View.Vehicle.PassengerVehicleMechanical();
            this.tabExport = new System.Windows.Forms.TabPage();
            this.viewExport = new Welvorio.RichClient.MC3Controls.View.Vehicle.PassengerVehicleExport();
            this.tabAttachments = new System.Windows.Forms.TabPage();
            this.viewAttachments = new Welvorio.RichClient.MC3Controls.View.Base.AppAttachmentList();
            this.viewImages = new Welvorio.RichClient.MC3Controls.View.Vehicle.PassengerVehicleImages();
            this.tabAdmin = new System.Windows.Forms.TabPage();
            this.viewAdmin = new Welvorio.RichClient.MC3Controls.View.Vehicle.PassengerVehicleAdmin();
            this.tabCustomFields = new System.Windows.Forms.TabPage();
            this.customCustomFieldGroup = new Welvorio.RichClient.MC3Controls.View.CustomField.CustomFieldGroup();
            this.panel1.SuspendLayout();
            this.tabControlMain.SuspendLayout();
            this.tabSummary.SuspendLayout();
            this.tabVehicleBasics.SuspendLayout();
            this.tabPurchase.SuspendLayout();
            this.tabExpense.SuspendLayout();
            this.panelSummary.SuspendLayout();
            this.tabExterior.SuspendLayout();
            this.tabInterior.SuspendLayout();
            this.tabMechanical.SuspendLayout();
            this.tabExport.SuspendLayout();
            this.tabAttachments.SuspendLayout();
            this.tabAdmin.SuspendLayout();
            this.tabCustomFields.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBottom
            // 
            this.pnlBottom.Location = new System.Drawing.Point(0, 688);
            this.pnlBottom.Size = new System.Drawing.Size(1078, 29);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tabControlMain);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 49);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(3);
            this.panel1.Size = new System.Drawing.Size(1078, 639);
            this.panel1.TabIndex = 2;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabSummary);
            this.tabControlMain.Controls.Add(this.tabVehicleBasics);
            this.tabControlMain.Controls.Add(this.tabPurchase);
            this.tabControlMain.Controls.Add(this.tabExpense);
            this.tabControlMain.Controls.Add(this.tabExterior);
            this.tabControlMain.Controls.Add(this.tabInterior);
            this.tabControlMain.Controls.Add(this.tabMechanical);
            this.tabControlMain.Controls.Add(this.tabExport);
            this.tabControlMain.Controls.Add(this.tabAttachments);
            this.tabControlMain.Controls.Add(this.tabAdmin);
            this.tabControlMain.Controls.Add(this.tabCustomFields);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(3, 3);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(1072, 633);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControlMain_Selected);
            // 
            // tabSummary
            // 
            this.tabSummary.Controls.Add(this.viewSummary);
            this.tabSummary.Location = new System.Drawing.Point(4, 24);
            this.tabSummary.Name = "tabSummary";
            this.tabSummary.Padding = new System.Windows.Forms.Padding(3);
            this.tabSummary.Size = new System.Drawing.Size(1064, 605);
            this.tabSummary.TabIndex = 8;
            this.tabSummary.Text = "Summary";
            this.tabSummary.UseVisualStyleBackColor = true;
            // 
            // viewSummary
            // 
            this.viewSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewSummary.Location = new System.Drawing.Point(3, 3);
            this.viewSummary.Name = "viewSummary";
            this.viewSummary.Size = new System.Drawing.Size(1058, 599);
            this.viewSummary.TabIndex = 1;
            this.viewSummary.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.viewSummary_CommandInvoked);
            // 
            // tabVehicleBasics
            // 
            this.tabVehicleBasics.Controls.Add(this.viewBasicDetails);
            this.tabVehicleBasics.Location = new System.Drawing.Point(4, 24);
            this.tabVehicleBasics.Name = "tabVehicleBasics";
            this.tabVehicleBasics.Padding = new System.Windows.Forms.Padding(3);
            this.tabVehicleBasics.Size = new System.Drawing.Size(1064, 605);
            this.tabVehicleBasics.TabIndex = 0;
            this.tabVehicleBasics.Text = "Basics";
            this.tabVehicleBasics.UseVisualStyleBackColor = true;
            // 
            // viewBasicDetails
            // 
            this.viewBasicDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewBasicDetails.Location = new System.Drawing.Point(3, 3);
            this.viewBasicDetails.Name = "viewBasicDetails";
            this.viewBasicDetails.Size = new System.Drawing.Size(1058, 599);
            this.viewBasicDetails.TabIndex = 0;
            this.viewBasicDetails.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.viewBasicDetails_CommandInvoked);
            // 
            // tabPurchase
            // 
            this.tabPurchase.Controls.Add(this.viewPurchase);
            this.tabPurchase.Location = new System.Drawing.Point(4, 24);
            this.tabPurchase.Name = "tabPurchase";
            this.tabPurchase.Padding = new System.Windows.Forms.Padding(3);
            this.tabPurchase.Size = new System.Drawing.Size(1064, 605);
            this.tabPurchase.TabIndex = 1;
            this.tabPurchase.Text = "Purchase";
            this.tabPurchase.UseVisualStyleBackColor = true;
            // 
            // viewPurchase
            // 
            this.viewPurchase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewPurchase.Location = new System.Drawing.Point(3, 3);
            this.viewPurchase.Name = "viewPurchase";
            this.viewPurchase.Size = new System.Drawing.Size(1058, 599);
            this.viewPurchase.TabIndex = 1;
            this.viewPurchase.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.viewPurchase_CommandInvoked);
            // 
            // tabExpense
            // 
            this.tabExpense.Controls.Add(this.viewExpenses);
            this.tabExpense.Controls.Add(this.panelSummary);
            this.tabExpense.Location = new System.Drawing.Point(4, 24);
            this.tabExpense.Name = "tabExpense";
            this.tabExpense.Padding = new System.Windows.Forms.Padding(3);
            this.tabExpense.Size = new System.Drawing.Size(1064, 605);
            this.tabExpense.TabIndex = 2;
            this.tabExpense.Text = "Expenses";
            this.tabExpense.UseVisualStyleBackColor = true;
            // 
            // viewExpenses
            // 
            this.viewExpenses.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewExpenses.Location = new System.Drawing.Point(3, 3);
            this.viewExpenses.Name = "viewExpenses";
            this.viewExpenses.Size = new System.Drawing.Size(757, 599);
            this.viewExpenses.TabIndex = 3;
            this.viewExpenses.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.viewExpenses_CommandInvoked);
            // 
            // panelSummary
            // 
            this.panelSummary.Controls.Add(this.viewExpenseSummary);
            this.panelSummary.Controls.Add(this.viewSummaryMode);
            this.panelSummary.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelSummary.Location = new System.Drawing.Point(760, 3);
            this.panelSummary.Name = "panelSummary";
            this.panelSummary.Padding = new System.Windows.Forms.Padding(14, 12, 14, 12);
            this.panelSummary.Size = new System.Drawing.Size(301, 599);
            this.panelSummary.TabIndex = 5;
            // 
            // viewExpenseSummary
            // 
            this.viewExpenseSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewExpenseSummary.Location = new System.Drawing.Point(14, 12);
            this.viewExpenseSummary.Name = "viewExpenseSummary";
            this.viewExpenseSummary.SelectedTaxStatusEnum = Welvorio.Package.Core.DataObjects.TaxStatusEnum.Inclusive;
            this.viewExpenseSummary.Size = new System.Drawing.Size(273, 543);
            this.viewExpenseSummary.TabIndex = 4;
            this.viewExpenseSummary.TabStop = false;
            // 
            // viewSummaryMode
            // 
            this.viewSummaryMode.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.viewSummaryMode.Location = new System.Drawing.Point(14, 555);
            this.viewSummaryMode.Name = "viewSummaryMode";
            this.viewSummaryMode.Size = new System.Drawing.Size(273, 32);
            this.viewSummaryMode.TabIndex = 5;
            this.viewSummaryMode.TabStop = false;
            this.viewSummaryMode.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.viewExpenseSummaryMode_CommandInvoked);
            // 
            // tabExterior
            // 
            this.tabExterior.Controls.Add(this.viewExterior);
            this.tabExterior.Location = new System.Drawing.Point(4, 24);
            this.tabExterior.Name = "tabExterior";
            this.tabExterior.Padding = new System.Windows.Forms.Padding(3);
            this.tabExterior.Size = new System.Drawing.Size(1064, 605);
            this.tabExterior.TabIndex = 3;
            this.tabExterior.Text = "Exterior";
            this.tabExterior.UseVisualStyleBackColor = true;
            // 
            // viewExterior
            // 
            this.viewExterior.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewExterior.Location = new System.Drawing.Point(3, 3);
            this.viewExterior.Name = "viewExterior";
            this.viewExterior.Size = new System.Drawing.Size(1058, 599);
            this.viewExterior.TabIndex = 1;
            this.viewExterior.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.viewExterior_CommandInvoked);
            // 
            // tabInterior
            // 
            this.tabInterior.Controls.Add(this.viewInterior);
            this.tabInterior.Location = new System.Drawing.Point(4, 24);
            this.tabInterior.Name = "tabInterior";
            this.tabInterior.Padding = new System.Windows.Forms.Padding(3);
            this.tabInterior.Size = new System.Drawing.Size(1064, 605);
            this.tabInterior.TabIndex = 4;
            this.tabInterior.Text = "Interior";
            this.tabInterior.UseVisualStyleBackColor = true;
            // 
            // viewInterior
            // 
            this.viewInterior.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewInterior.Location = new System.Drawing.Point(3, 3);
            this.viewInterior.Name = "viewInterior";
            this.viewInterior.Size = new System.Drawing.Size(1058, 599);
            this.viewInterior.TabIndex = 2;
            this.viewInterior.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.viewInterior_CommandInvoked);
            // 
            // tabMechanical
            // 
            this.tabMechanical.Controls.Add(this.viewMechanical);
            this.tabMechanical.Location = new System.Drawing.Point(4, 24);
            this.tabMechanical.Name = "tabMechanical";
            this.tabMechanical.Padding = new System.Windows.Forms.Padding(3);
            this.tabMechanical.Size = new System.Drawing.Size(1064, 605);
            this.tabMechanical.TabIndex = 5;
            this.tabMechanical.Text = "Mechanical";
            this.tabMechanical.UseVisualStyleBackColor = true;
            // 
            // viewMechanical
            // 
            this.viewMechanical.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewMechanical.Location = new System.Drawing.Point(3, 3);
            this.viewMechanical.Name = "viewMechanical";
            this.viewMechanical.Size = new System.Drawing.Size(1058, 599);
            this.viewMechanical.TabIndex = 3;
            this.viewMechanical.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.viewMechanical_CommandInvoked);
            // 
            // tabExport
            // 
            this.tabExport.Controls.Add(this.viewExport);
            this.tabExport.Location = new System.Drawing.Point(4, 24);
            this.tabExport.Name = "tabExport";
            this.tabExport.Padding = new System.Windows.Forms.Padding(3);
            this.tabExport.Size = new System.Drawing.Size(1064, 605);
            this.tabExport.TabIndex = 7;
            this.tabExport.Text = "Export";
            this.tabExport.UseVisualStyleBackColor = true;
            // 
            // viewExport
            // 
            this.viewExport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewExport.Location = new System.Drawing.Point(3, 3);
            this.viewExport.Name = "viewExport";
            this.viewExport.Size = new System.Drawing.Size(1058, 599);
            this.viewExport.TabIndex = 4;
            this.viewExport.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.viewExport_CommandInvoked);
            // 
            // tabAttachments
            // 
            this.tabAttachments.Controls.Add(this.viewAttachments);
            this.tabAttachments.Controls.Add(this.viewImages);
            this.tabAttachments.Location = new System.Drawing.Point(4, 24);
            this.tabAttachments.Name = "tabAttachments";
            this.tabAttachments.Padding = new System.Windows.Forms.Padding(3);
            this.tabAttachments.Size = new System.Drawing.Size(1064, 605);
            this.tabAttachments.TabIndex = 9;
            this.tabAttachments.Text = "Attachments";
            this.tabAttachments.UseVisualStyleBackColor = true;
            // 
            // viewAttachments
            // 
            this.viewAttachments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewAttachments.Location = new System.Drawing.Point(3, 3);
            this.viewAttachments.Name = "viewAttachments";
            this.viewAttachments.Size = new System.Drawing.Size(1058, 459);
            this.viewAttachments.TabIndex = 0;
            this.viewAttachments.Vehicle = null;
            this.viewAttachments.AttachmentCommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.AttachmentEventHandler(this.viewAttachments_AttachmentCommandInvoked);
            // 
            // viewImages
            // 
            this.viewImages.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.viewImages.Location = new System.Drawing.Point(3, 462);
            this.viewImages.Name = "viewImages";
            this.viewImages.Size = new System.Drawing.Size(1058, 220);
            this.viewImages.TabIndex = 1;
            // 
            // tabAdmin
            // 
            this.tabAdmin.Controls.Add(this.viewAdmin);
            this.tabAdmin.Location = new System.Drawing.Point(4, 24);
            this.tabAdmin.Name = "tabAdmin";
            this.tabAdmin.Padding = new System.Windows.Forms.Padding(3);
            this.tabAdmin.Size = new System.Drawing.Size(1064, 605);
            this.tabAdmin.TabIndex = 6;
            this.tabAdmin.Text = "Admin";
            this.tabAdmin.UseVisualStyleBackColor = true;
            // 
            // viewAdmin
            // 
            this.viewAdmin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewAdmin.Location = new System.Drawing.Point(3, 3);
            this.viewAdmin.Name = "viewAdmin";
            this.viewAdmin.Size = new System.Drawing.Size(1058, 599);
            this.viewAdmin.TabIndex = 3;
            this.viewAdmin.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.viewAdmin_CommandInvoked);
            // 
            // tabCustomFields
            // 
            this.tabCustomFields.Controls.Add(this.customCustomFieldGroup);
            this.tabCustomFields.Location = new System.Drawing.Point(4, 24);
            this.tabCustomFields.Name = "tabCustomFields";
            this.tabCustomFields.Padding = new System.Windows.Forms.Padding(3);
            this.tabCustomFields.Size = new System.Drawing.Size(1064, 605);
            this.tabCustomFields.TabIndex = 10;
            this.tabCustomFields.Text = "Custom Fields";
            this.tabCustomFields.UseVisualStyleBackColor = true;
            // 
            // customCustomFieldGroup
            // 
            this.customCustomFieldGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customCustomFieldGroup.Location = new System.Drawing.Point(3, 3);
            this.customCustomFieldGroup.Name = "customCustomFieldGroup";
            this.customCustomFieldGroup.Size = new System.Drawing.Size(1058, 599);
            this.customCustomFieldGroup.TabIndex = 5;
            // 
            // PassengerVehicleForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(1078, 739);
            this.Controls.Add(this.panel1);
            this.MinimumSize = new System.Drawing.Size(1094, 800);
            this.Name = "PassengerVehicleForm";
            this.Text = "Passenger Car";
            this.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.CommandInvoked_MenuBarEvents);
            this.Controls.SetChildIndex(this.pnlBottom, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.panel1.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabSummary.ResumeLayout(false);
            this.tabVehicleBasics.ResumeLayout(false);
            this.tabPurchase.ResumeLayout(false);
            this.tabExpense.ResumeLayout(false);
            this.panelSummary.ResumeLayout(false);
            this.tabExterior.ResumeLayout(false);
            this.tabInterior.ResumeLayout(false);
            this.tabMechanical.ResumeLayout(false);
            this.tabExport.ResumeLayout(false);
            this.tabAttachments.ResumeLayout(false);
            this.tabAdmin.ResumeLayout(false);
            this.tabCustomFields.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private Panel panel1;
        private PassengerVehicleBasics viewBasicDetails;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabVehicleBasics;
        private System.Windows.Forms.TabPage tabPurchase;
        private TabPage tabInterior;
        private TabPage tabMechanical;
        private TabPage tabAttachments;
        private PassengerVehicleExterior viewExterior;
        private PassengerVehicleInterior viewInterior;
        private PassengerVehicleMechanical viewMechanical;
        private PassengerVehicleAdmin viewAdmin;
        private TabPage tabExterior;
        private PassengerVehicleExport viewExport;
        private TabPage tabExport;
        private TabPage tabSummary;
        private TabPage tabExpense;
        private PassengerVehicleExpenses viewExpenses;
        private PassengerVehiclePurchase viewPurchase;
        private AppAttachmentList viewAttachments;
        private PassengerVehicleSummary viewSummary;
        /// <summary>
        /// Disabled on its own when the expenses Save right is missing, separately from the
        /// expenses tab and list.
        /// </summary>
        private PassengerVehicleExpensesSummary viewExpenseSummary;

        private Panel panelSummary;
        private TabPage tabAdmin;
        private PassengerVehicleSummaryMode viewSummaryMode;
        private PassengerVehicleImages viewImages;
        /// <summary>
        /// Passed to the base form as ViewCustom. Its tab can be removed by rights, by an empty
        /// active custom-field list, or disabled for lack of the Save right.
        /// </summary>
        private CustomFieldGroup customCustomFieldGroup;
        private TabPage tabCustomFields;
    }
}
