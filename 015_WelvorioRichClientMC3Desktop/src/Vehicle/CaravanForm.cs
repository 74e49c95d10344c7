/*
 * Shows one caravan vehicle record in a tabbed window and sends commands from the child views to
 * the base vehicle form. The constructor order matters. InitializeComponent builds the controls
 * and subscribes the handlers. InitializeEventHandlers then gives the child views to the base
 * class, calls InitializeForm, and removes or disables tabs based on security rights, the
 * custom-field configuration and the license edition. The vehicle constructor then picks the
 * opening tab. Command events pass through a wait-cursor wrapper and are dropped when no vehicle
 * is loaded. Each tab selection calls Fill and loads the attachment list or the summary as needed.
 */
using System;
using ElbelioLicensingEdition = Welvorio.Package.Core.DataObjects.ElbelioEdition;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Desktop.Vehicle
{
    using System.Windows.Forms;
    using GarveRo.Core.DataObjects;
    using Welvorio.RichClient.MC3Controls.View.Base;
    using Welvorio.RichClient.MC3Controls.View.Vehicle;
    using Welvorio.Utilities.BusinessUtilities.Events;

    using Panel = System.Windows.Forms.Panel;


    public class CaravanForm : VehicleFormBase
    {
        #region constructors...
        /// <summary>
        /// Runs the same control building and tab trimming as the other constructor, but skips
        /// InitializeComponentApp and the choice of opening tab.
        /// </summary>
        public CaravanForm()
        {
            InitializeComponent();
            InitializeEventHandlers();
        }

        /// <summary>
        /// InitializeComponent must run before InitializeEventHandlers, because the latter hands
        /// the created child views to base properties and removes their tab pages.
        /// </summary>
        public CaravanForm(ApplicationUserContext userContext, DOVehicle vehicle)
            : base(userContext, vehicle)
        {
            InitializeComponent();
            InitializeEventHandlers();

            InitializeComponentApp();

            // Templates skip every security check in InitializeEventHandlers, so index 1 is the
            // Caravan tab: Summary sits at position 0 and is never removed here.
            if (vehicle.RecordType == VehicleRecordType.Template)
            {
                tabControl.SelectedIndex = 1;
                // If SaveButton is not a Control, the 'as' cast gives null and the button is not
                // hidden, rather than an exception being thrown.
                var saveButton = (object)this.SaveButton as Control;
                if (saveButton != null)
                {
                    saveButton.Visible = false;
                }
            }
            else if (((DOBaseGeneric)vehicle).PersistenceStatus == ObjectPersistenceStatus.New)
            {
               // A new, unsaved vehicle also opens on the second tab, but it keeps its save
               // button.
               tabControl.SelectedIndex = 1;
            }
        }
        #endregion

        #region event handling methods...

        /// <summary>
        /// Attachment commands skip the wait cursor and the DOVehicle check that ExecuteCommand
        /// applies.
        /// </summary>
        private void AttachmentCommandInvoked(Object sender, AttachmentEventArgs e)
        {
            InvokeAttachmentCommand(sender, e);
        }

        /// <summary>
        /// Each view has its own handler, and all of them go through ExecuteCommand for the same
        /// wait-cursor and vehicle checks.
        /// </summary>
        private void BasicsCommandInvoked(Object sender, CommandEventArgs e)
        {
            ExecuteCommand(sender, e);
        }

        private void ExpensesCommandInvoked(Object sender, CommandEventArgs e)
        {
            ExecuteCommand(sender, e);
        }

        private void PurchaseCommandInvoked(Object sender, CommandEventArgs e)
        {
            ExecuteCommand(sender, e);
        }

        private void ExteriorCommandInvoked(Object sender, CommandEventArgs e)
        {
            ExecuteCommand(sender, e);
        }

        private void InteriorCommandInvoked(Object sender, CommandEventArgs e)
        {
            ExecuteCommand(sender, e);
        }

        private void MechanicalCommandInvoked(Object sender, CommandEventArgs e)
        {
            ExecuteCommand(sender, e);
        }

        private void AdminCommandInvoked(Object sender, CommandEventArgs e)
        {
            ExecuteCommand(sender, e);
        }

        /// <summary>
        /// Subscribed to the Summary tab's viewSummary.
        /// </summary>
        private void SalesCommandInvoked(Object sender, CommandEventArgs e)
        {
            ExecuteCommand(sender, e);
        }

        /// <summary>
        /// Subscribed to the form's own CommandInvoked event, not to a tab view.
        /// </summary>
        private void PhotosCommandInvoked(Object sender, CommandEventArgs e)
        {
            ExecuteCommand(sender, e);
        }

        private void ExportCommandInvoked(Object sender, CommandEventArgs e)
        {
            ExecuteCommand(sender, e);
        }

        /// <summary>
        /// Subscribed to viewSummaryMode, the strip below the expense summary on the Under The Hood
        /// tab.
        /// </summary>
        private void CustomCommandInvoked(Object sender, CommandEventArgs e)
        {
            ExecuteCommand(sender, e);
        }

        /// <summary>
        /// The finally block restores the default cursor even when the command throws.
        /// </summary>
        private void ExecuteCommand(Object sender, CommandEventArgs e)
        {
            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                ExecuteCommandInt(sender, e);
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// If CurrentDataObject is null or not a DOVehicle, the command is ignored without any
        /// message.
        /// </summary>
        private void ExecuteCommandInt(Object sender, CommandEventArgs e)
        {
            var currentDataObject = this.CurrentDataObject as DOVehicle;
            if (currentDataObject != null)
	        {
                this.InvokeCommandBase(sender, e);
	        }
        }

        /// <summary>
        /// An async void handler, so exceptions from the awaited attachment load are not returned
        /// to the tab control. Fill runs on every tab change. Only the Attachments and Summary tabs
        /// get extra loading after it.
        /// </summary>
        private async void TabControlSelected(object sender, TabControlEventArgs e)
        {
            var currentDataObject = this.CurrentDataObject as DOVehicle;
            if (currentDataObject == null)
            {
                return;
            }

            Fill(CurrentDataObject);

            if (tabControl.SelectedTab == tabAttachments)
            {
                await InitializeViewAttachments(currentDataObject);
            }
            else if (tabControl.SelectedTab == tabSummary)
            {
                viewSummary.Bind(this.CurrentDataObject);
            }
        }

        /// <summary>
        /// The attachment list is filled here only when the vehicle's images are already loaded;
        /// otherwise selecting the Attachments tab does the loading.
        /// </summary>
        protected override void BindFormData(DOBase dataObject)
        {
            var vehicle = dataObject as DOVehicle;

            if (vehicle != null
                && vehicle.VehicleImagesLoaded)
            {
                viewAttachments.Initialize(this.CurrentUserContext);
                viewAttachments.SetItems(vehicle.VehicleImages);
            }
        }
        #endregion

        #region member variables...

        /// <summary>
        /// Dispose releases this container only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region initialization

        /// <summary>
        /// Each tab view is assigned to its base slot before InitializeForm, so the base form works
        /// with these instances. This form has no mechanical view, so that slot is set to null.
        /// </summary>
        void InitializeEventHandlers()
        {
            base.ViewBasicDetails = basics1;
            base.ViewExterior = exterior1;
            base.ViewInterior = interior1;
            base.ViewMechanical = null;
            base.ViewAdmin = admin1;
            base.ViewExport = export1;
            base.ViewExpenses = expenses1;
            base.ViewPurchase = purchase1;
            base.ViewAttachments = viewAttachments;
            base.ViewImages = viewImages;
            base.ViewSummary = viewSummary;
            base.ViewExpenseSummary = viewExpensesSummary;
            base.ViewCustom = custom1;
            base.ViewSummaryMode = viewSummaryMode;

            // A direct cast, so a CurrentDataObject that is not a DOVehicle throws
            // InvalidCastException here.
            var vehicle = (DOVehicle)this.CurrentDataObject;
            InitializeForm(vehicle);

            // Security Rights start: (Verify user has access to the Caravan form.)
            if (vehicle.RecordType != VehicleRecordType.Template)
            {
                // The tab checks below follow one pattern. Without the view right the page is
                // removed. With the view right but not the modify right, the page stays and is
                // disabled.
                if (!HasSecurityRight(SecurityRight.CaravanEditForm))
                {
                    SetMenuItemEnabled(this.mainTool.Items, PassengerVehicleFormResources.MessageLabels.LabelLineItemsMenuName, false);
                }

                if (!HasSecurityRight(SecurityRight.VehicleHistoryView))
                {
                    SetMenuItemEnabled(this.mainTool.Items, PassengerVehicleFormResources.MessageLabels.LabelHistoryMenuName, false);
                }

                if (!HasSecurityRight(SecurityRight.CaravanTab))
                {
                    tabControl.TabPages.Remove(tabCaravan);
                }
                else if (!HasSecurityRight(SecurityRight.CaravanTabModify))
                {
                    tabCaravan.Enabled = false;
                }

                if (!HasSecurityRight(SecurityRight.CaravanPurchaseTab))
                {
                    tabControl.TabPages.Remove(tabPurchase);
                }
                else if (!HasSecurityRight(SecurityRight.CaravanPurchaseTabModify))
                {
                    tabPurchase.Enabled = false;
                }

                // The expenses tab needs both the right and a security scope that includes the
                // vehicle's company; failing either one removes it.
                if (!HasSecurityRight(SecurityRight.CaravanExpensesTabDealersOnly) || !SecurityScopeHasDealership(vehicle.CompanyId))
                {
                    tabControl.TabPages.Remove(tabExpenses);
                }
                else if (!HasSecurityRight(SecurityRight.CaravanExpensesTabDealersOnlyModify))
                {
                    tabExpenses.Enabled = false;
                }

                if (!HasSecurityRight(SecurityRight.CaravanExteriorTab))
                {
                    tabControl.TabPages.Remove(tabExterior);

                }
                else if (!HasSecurityRight(SecurityRight.CaravanExteriorTabModify))
                {
                    // Exterior and interior disable their view through SetDisabled rather than
                    // disabling the tab page.
                    exterior1.SetDisabled();
                }

                if (!HasSecurityRight(SecurityRight.CaravanInteriorTab))
                {
                    tabControl.TabPages.Remove(tabInterior);
                }
                else if (!HasSecurityRight(SecurityRight.CaravanInteriorTabModify))
                {
                    interior1.SetDisabled();
                }

                if (!HasSecurityRight(SecurityRight.CaravanExportTab))
                {
                    tabControl.TabPages.Remove(tabExport);
                }
                else if (!HasSecurityRight(SecurityRight.CaravanExportTabModify))
                {
                    tabExport.Enabled = false;
                }

                if (!HasSecurityRight(SecurityRight.CaravanPhotosTab))
                {
                    tabControl.TabPages.Remove(tabAttachments);
                }
                else if (!HasSecurityRight(SecurityRight.CaravanPhotosTabModify))
                {
                    // The photos tab holds two views, so each one is disabled separately.
                    viewImages.Enabled = false;
                    viewAttachments.SetDisabled();
                }

                if (!HasSecurityRight(SecurityRight.CaravanAdministratorTab))
                {
                    tabControl.TabPages.Remove(tabAdmin);
                }
                else if (!HasSecurityRight(SecurityRight.CaravanAdministratorTabModify))
                {
                    tabAdmin.Enabled = false;
                }

                if (!HasSecurityRight(SecurityRight.CaravanCustomFieldsTab))
                {
                    tabControl.TabPages.Remove(tabCustom);
                }
                else if (!HasSecurityRight(SecurityRight.CaravanCustomFieldsTabModify))
                {
                    tabCustom.Enabled = false;
                }
                // Security Rights end: (Verify user has access to the Caravan form.)
            }

            //We need to remove Custom fields tab widget if there are no custom fields available in the DB
            if (this.GetBFEnvironment(this.CurrentUserContext).SelectConfigContainer().CustomFields.GetActiveItems().Count == 0)
            {
                // Runs for templates too. The custom-field tab is hidden when the configuration
                // has no active custom fields, whatever the user's rights.
                tabControl.TabPages.Remove(tabCustom);
            }

            //We need to remove the Under the Hood tab widget for the GoValue Edition
            if (this.CachedLicense.ElbelioEdition == ElbelioLicensingEdition.Express)
            {
                // Express licenses lose the Under The Hood page even when the security checks kept
                // it.
                tabControl.TabPages.Remove(tabExpenses);
            }
        }
        #endregion

        private TabControl tabControl;
        private TabPage tabPurchase;
        private TabPage tabExterior;
        private TabPage tabInterior;
        private TabPage tabAdmin;
        private TabPage tabExpenses;
        private TabPage tabExport;
        private TabPage tabSummary;
        /// <summary>
        /// Bound with the current vehicle each time the Summary tab is selected.
        /// </summary>
        private PassengerVehicleSummary viewSummary;

        private Panel panel1;
        private TabPage tabCaravan;
        private CaravanBasics basics1;
        private TabPage tabAttachments;
        private CaravanExterior exterior1;
        private CaravanInterior interior1;
        private PassengerVehicleAdmin admin1;
        private PassengerVehicleExport export1;
        private PassengerVehicleExpenses expenses1;
        private PassengerVehiclePurchase purchase1;
        private AppAttachmentList viewAttachments;
        private PassengerVehicleExpensesSummary viewExpensesSummary;
        /// <summary>
        /// Docked right beside expenses1, it holds the expense summary, with the summary-mode strip
        /// docked at its bottom.
        /// </summary>
        private System.Windows.Forms.Panel pnlOwningVehicleExpenses;
        private TabPage tabCustom;
        private Welvorio.RichClient.MC3Controls.View.Sale.PassengerVehicleSummaryMode viewSummaryMode;
        private PassengerVehicleImages viewImages;
        private Welvorio.RichClient.MC3Controls.View.CustomField.CustomFieldGroup custom1;
            

        /// <summary>
        /// Creates every control, docks it and subscribes the tab-selection and view command
        /// events. The order of tabControl.Controls.Add sets page positions (Summary 0, Caravan 1,
        /// Purchase 2 and so on), and SelectedIndex uses those positions, not the TabIndex values
        /// set on each page.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabSummary = new System.Windows.Forms.TabPage();
            this.viewSummary = new Welvorio.RichClient.MC3Controls.View.Vehicle.PassengerVehicleSummary();
            this.tabCaravan = new System.Windows.Forms.TabPage();
            this.basics1 = new Welvorio.RichClient.MC3Controls.View.Vehicle.CaravanBasics();
            this.tabPurchase = new System.Windows.Forms.TabPage();
            this.purchase1 = new Welvorio.RichClient.MC3Controls.View.Vehicle.PassengerVehiclePurchase();
            this.tabExpenses = new System.Windows.Forms.TabPage();
            this.expenses1 = new Welvorio.RichClient.MC3Controls.View.Vehicle.PassengerVehicleExpenses();
            this.pnlOwningVehicleExpenses = new System.Windows.Forms.Panel();
            this.viewExpensesSummary = new Welvorio.RichClient.MC3Controls.View.Vehicle.PassengerVehicleExpensesSummary();
            this.viewSummaryMode = new Welvorio.RichClient.MC3Controls.View.Sale.PassengerVehicleSummaryMode();
            this.tabExterior = new System.Windows.Forms.TabPage();
            this.exterior1 = new Welvorio.RichClient.MC3Controls.View.Vehicle.CaravanExterior();
            this.tabInterior = new System.Windows.Forms.TabPage();
            this.interior1 = new Welvorio.RichClient.MC3Controls.View.Vehicle.CaravanInterior();
            this.tabExport = new System.Windows.Forms.TabPage();
            this.export1 = new Welvorio.RichClient.MC3Controls.View.Vehicle.PassengerVehicleExport();
            this.tabAttachments = new System.Windows.Forms.TabPage();
            this.viewAttachments = new Welvorio.RichClient.MC3Controls.View.Base.AppAttachmentList();
            this.viewImages = new Welvorio.RichClient.MC3Controls.View.Vehicle.PassengerVehicleImages();
            this.tabAdmin = new System.Windows.Forms.TabPage();
            this.admin1 = new Welvorio.RichClient.MC3Controls.View.Vehicle.PassengerVehicleAdmin();
            this.tabCustom = new System.Windows.Forms.TabPage();
            this.custom1 = new Welvorio.RichClient.MC3Controls.View.CustomField.CustomFieldGroup();
            this.panel1.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabSummary.SuspendLayout();
            this.tabCaravan.SuspendLayout();
            this.tabPurchase.SuspendLayout();
            this.tabExpenses.SuspendLayout();
            this.pnlOwningVehicleExpenses.SuspendLayout();
            this.tabExterior.SuspendLayout();
            this.tabInterior.SuspendLayout();
            this.tabExport.SuspendLayout();
            this.tabAttachments.SuspendLayout();
            this.tabAdmin.SuspendLayout();
            this.tabCustom.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBottom
            // 
            this.pnlBottom.Location = new System.Drawing.Point(0, 684);
            this.pnlBottom.Size = new System.Drawing.Size(1078, 33);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tabControl);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 49);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(3);
            this.panel1.Size = new System.Drawing.Size(1078, 635);
            this.panel1.TabIndex = 2;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabSummary);
            this.tabControl.Controls.Add(this.tabCaravan);
            this.tabControl.Controls.Add(this.tabPurchase);
            this.tabControl.Controls.Add(this.tabExpenses);
            this.tabControl.Controls.Add(this.tabExterior);
            this.tabControl.Controls.Add(this.tabInterior);
            this.tabControl.Controls.Add(this.tabExport);
            this.tabControl.Controls.Add(this.tabAttachments);
            this.tabControl.Controls.Add(this.tabAdmin);
            this.tabControl.Controls.Add(this.tabCustom);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(3, 3);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(1072, 629);
            this.tabControl.TabIndex = 0;
            this.tabControl.Selected += new System.Windows.Forms.TabControlEventHandler(this.TabControlSelected);
            // 
            // tabSummary
            // 
            this.tabSummary.Controls.Add(this.viewSummary);
            this.tabSummary.Location = new System.Drawing.Point(4, 24);
            this.tabSummary.Name = "tabSummary";
            this.tabSummary.Padding = new System.Windows.Forms.Padding(3);
            this.tabSummary.Size = new System.Drawing.Size(1064, 601);
            this.tabSummary.TabIndex = 8;
            this.tabSummary.Text = "Summary";
            this.tabSummary.UseVisualStyleBackColor = true;
            // 
            // viewSummary
            // 
            this.viewSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewSummary.Location = new System.Drawing.Point(3, 3);
            this.viewSummary.Name = "viewSummary";
            this.viewSummary.Size = new System.Drawing.Size(1058, 595);
            this.viewSummary.TabIndex = 1;
            this.viewSummary.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.SalesCommandInvoked);
            // 
            // tabCaravan
            // 
            this.tabCaravan.Controls.Add(this.basics1);
            this.tabCaravan.Location = new System.Drawing.Point(4, 24);
            this.tabCaravan.Name = "tabCaravan";
            this.tabCaravan.Padding = new System.Windows.Forms.Padding(3);
            this.tabCaravan.Size = new System.Drawing.Size(1063, 597);
            this.tabCaravan.TabIndex = 0;
            this.tabCaravan.Text = "Caravan";
            this.tabCaravan.UseVisualStyleBackColor = true;
            // 
            // basics1
            // 
            this.basics1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.basics1.Location = new System.Drawing.Point(3, 3);
            this.basics1.Name = "basics1";
            this.basics1.Size = new System.Drawing.Size(1057, 591);
            this.basics1.TabIndex = 0;
            this.basics1.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.BasicsCommandInvoked);
            // 
            // tabPurchase
            // 
            this.tabPurchase.Controls.Add(this.purchase1);
            this.tabPurchase.Location = new System.Drawing.Point(4, 24);
            this.tabPurchase.Name = "tabPurchase";
            this.tabPurchase.Padding = new System.Windows.Forms.Padding(3);
            this.tabPurchase.Size = new System.Drawing.Size(1063, 597);
            this.tabPurchase.TabIndex = 1;
            this.tabPurchase.Text = "Purchase";
            this.tabPurchase.UseVisualStyleBackColor = true;
            // 
            // purchase1
            // 
            this.purchase1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.purchase1.Location = new System.Drawing.Point(3, 3);
            this.purchase1.Name = "purchase1";
            this.purchase1.Size = new System.Drawing.Size(1057, 591);
            this.purchase1.TabIndex = 1;
            this.purchase1.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.PurchaseCommandInvoked);
            // 
            // tabExpenses
            // 
            this.tabExpenses.Controls.Add(this.expenses1);
            this.tabExpenses.Controls.Add(this.pnlOwningVehicleExpenses);
            this.tabExpenses.Location = new System.Drawing.Point(4, 24);
            this.tabExpenses.Name = "tabExpenses";
            this.tabExpenses.Padding = new System.Windows.Forms.Padding(3);
            this.tabExpenses.Size = new System.Drawing.Size(1063, 597);
            this.tabExpenses.TabIndex = 2;
            this.tabExpenses.Text = "Under The Hood";
            this.tabExpenses.UseVisualStyleBackColor = true;
            // 
            // expenses1
            // 
            this.expenses1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.expenses1.Location = new System.Drawing.Point(3, 3);
            this.expenses1.Name = "expenses1";
            this.expenses1.Size = new System.Drawing.Size(756, 591);
            this.expenses1.TabIndex = 3;
            this.expenses1.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.ExpensesCommandInvoked);
            // 
            // pnlOwningVehicleExpenses
            // 
            this.pnlOwningVehicleExpenses.Controls.Add(this.viewExpensesSummary);
            this.pnlOwningVehicleExpenses.Controls.Add(this.viewSummaryMode);
            this.pnlOwningVehicleExpenses.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlOwningVehicleExpenses.Location = new System.Drawing.Point(759, 3);
            this.pnlOwningVehicleExpenses.Name = "pnlOwningVehicleExpenses";
            this.pnlOwningVehicleExpenses.Padding = new System.Windows.Forms.Padding(14, 12, 14, 12);
            this.pnlOwningVehicleExpenses.Size = new System.Drawing.Size(301, 591);
            this.pnlOwningVehicleExpenses.TabIndex = 5;
            // 
            // viewExpensesSummary
            // 
            this.viewExpensesSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewExpensesSummary.Location = new System.Drawing.Point(14, 12);
            this.viewExpensesSummary.Name = "viewExpensesSummary";
            this.viewExpensesSummary.SelectedTaxStatusEnum = Welvorio.Package.Core.DataObjects.TaxStatusEnum.Inclusive;
            this.viewExpensesSummary.Size = new System.Drawing.Size(273, 531);
            this.viewExpensesSummary.TabIndex = 4;
            this.viewExpensesSummary.TabStop = false;
            // 
            // viewSummaryMode
            // 
            this.viewSummaryMode.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.viewSummaryMode.Location = new System.Drawing.Point(14, 543);
            this.viewSummaryMode.Name = "viewSummaryMode";
            this.viewSummaryMode.Size = new System.Drawing.Size(273, 36);
            this.viewSummaryMode.TabIndex = 5;
            this.viewSummaryMode.TabStop = false;
            this.viewSummaryMode.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.CustomCommandInvoked);
            // 
            // tabExterior
            // 
            this.tabExterior.Controls.Add(this.exterior1);
            this.tabExterior.Location = new System.Drawing.Point(4, 24);
            this.tabExterior.Name = "tabExterior";
            this.tabExterior.Padding = new System.Windows.Forms.Padding(3);
            this.tabExterior.Size = new System.Drawing.Size(1063, 597);
            this.tabExterior.TabIndex = 3;
            this.tabExterior.Text = "Exterior";
            this.tabExterior.UseVisualStyleBackColor = true;
            // 
            // exterior1
            // 
            this.exterior1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.exterior1.Location = new System.Drawing.Point(3, 3);
            this.exterior1.Name = "exterior1";
            this.exterior1.Size = new System.Drawing.Size(1057, 591);
            this.exterior1.TabIndex = 1;
            this.exterior1.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.ExteriorCommandInvoked);
            // 
            // tabInterior
            // 
            this.tabInterior.Controls.Add(this.interior1);
            this.tabInterior.Location = new System.Drawing.Point(4, 24);
            this.tabInterior.Name = "tabInterior";
            this.tabInterior.Padding = new System.Windows.Forms.Padding(3);
            this.tabInterior.Size = new System.Drawing.Size(1063, 597);
            this.tabInterior.TabIndex = 4;
            this.tabInterior.Text = "Interior";
            this.tabInterior.UseVisualStyleBackColor = true;
            // 
            // interior1
            // 
            this.interior1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.interior1.Location = new System.Drawing.Point(3, 3);
            this.interior1.Name = "interior1";
            this.interior1.Size = new System.Drawing.Size(1057, 591);
            this.interior1.TabIndex = 2;
            this.interior1.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.InteriorCommandInvoked);
            // 
            // tabExport
            // 
            this.tabExport.Controls.Add(this.export1);
            this.tabExport.Location = new System.Drawing.Point(4, 24);
            this.tabExport.Name = "tabExport";
            this.tabExport.Padding = new System.Windows.Forms.Padding(3);
            this.tabExport.Size = new System.Drawing.Size(1063, 597);
            this.tabExport.TabIndex = 7;
            this.tabExport.Text = "Export";
            this.tabExport.UseVisualStyleBackColor = true;
            // 
            // export1
            // 
            this.export1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.export1.Location = new System.Drawing.Point(3, 3);
            this.export1.Name = "export1";
            this.export1.Size = new System.Drawing.Size(1057, 591);
            this.export1.TabIndex = 4;
            this.export1.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.ExportCommandInvoked);
            // 
            // tabAttachments
            // 
            this.tabAttachments.Controls.Add(this.viewAttachments);
            this.tabAttachments.Controls.Add(this.viewImages);
            this.tabAttachments.Location = new System.Drawing.Point(4, 24);
            this.tabAttachments.Name = "tabAttachments";
            this.tabAttachments.Padding = new System.Windows.Forms.Padding(3);
            this.tabAttachments.Size = new System.Drawing.Size(1063, 597);
            this.tabAttachments.TabIndex = 9;
            this.tabAttachments.Text = "Attachments";
            this.tabAttachments.UseVisualStyleBackColor = true;
            // 
            // viewAttachments
            // 
            this.viewAttachments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewAttachments.Location = new System.Drawing.Point(3, 3);
            this.viewAttachments.Name = "viewAttachments";
            this.viewAttachments.Size = new System.Drawing.Size(1057, 462);
            this.viewAttachments.TabIndex = 0;
            this.viewAttachments.Vehicle = null;
            this.viewAttachments.AttachmentCommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.AttachmentEventHandler(this.AttachmentCommandInvoked);
            // 
            // viewImages
            // 
            this.viewImages.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.viewImages.Location = new System.Drawing.Point(3, 465);
            this.viewImages.Name = "viewImages";
            this.viewImages.Size = new System.Drawing.Size(1057, 220);
            this.viewImages.TabIndex = 1;
            // 
            // tabAdmin
            // 
            this.tabAdmin.Controls.Add(this.admin1);
            this.tabAdmin.Location = new System.Drawing.Point(4, 24);
            this.tabAdmin.Name = "tabAdmin";
            this.tabAdmin.Padding = new System.Windows.Forms.Padding(3);
            this.tabAdmin.Size = new System.Drawing.Size(1063, 597);
            this.tabAdmin.TabIndex = 6;
            this.tabAdmin.Text = "Admin";
            this.tabAdmin.UseVisualStyleBackColor = true;
            // 
            // admin1
            // 
            this.admin1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.admin1.Location = new System.Drawing.Point(3, 3);
            this.admin1.Name = "admin1";
            this.admin1.Size = new System.Drawing.Size(1057, 591);
            this.admin1.TabIndex = 3;
            this.admin1.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.AdminCommandInvoked);
            // 
            // tabCustom
            // 
            this.tabCustom.Controls.Add(this.custom1);
            this.tabCustom.Location = new System.Drawing.Point(4, 24);
            this.tabCustom.Name = "tabCustom";
            this.tabCustom.Padding = new System.Windows.Forms.Padding(3);
            this.tabCustom.Size = new System.Drawing.Size(1063, 597);
            this.tabCustom.TabIndex = 10;
            this.tabCustom.Text = "Custom Fields";
            this.tabCustom.UseVisualStyleBackColor = true;
            // 
            // custom1
            // 
            this.custom1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.custom1.Location = new System.Drawing.Point(3, 3);
            this.custom1.Name = "custom1";
            this.custom1.Size = new System.Drawing.Size(1057, 591);
            this.custom1.TabIndex = 6;
            // 
            // CaravanForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(1078, 739);
            this.Controls.Add(this.panel1);
            this.MinimumSize = new System.Drawing.Size(1094, 800);
            this.Name = "CaravanForm";
            this.Text = "Caravan/Fifth Wheel Form";
            this.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.PhotosCommandInvoked);
            this.Controls.SetChildIndex(this.pnlBottom, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.panel1.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.tabSummary.ResumeLayout(false);
            this.tabCaravan.ResumeLayout(false);
            this.tabPurchase.ResumeLayout(false);
            this.tabExpenses.ResumeLayout(false);
            this.pnlOwningVehicleExpenses.ResumeLayout(false);
            this.tabExterior.ResumeLayout(false);
            this.tabInterior.ResumeLayout(false);
            this.tabExport.ResumeLayout(false);
            this.tabAttachments.ResumeLayout(false);
            this.tabAdmin.ResumeLayout(false);
            this.tabCustom.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
