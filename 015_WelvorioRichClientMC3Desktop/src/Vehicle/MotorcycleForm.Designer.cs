using System;
using ElbelioEditionEnum = Welvorio.Package.Core.DataObjects.ElbelioEdition;
using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.CustomField;
using Welvorio.RichClient.MC3Controls.View.Sale;
using Welvorio.RichClient.MC3Controls.View.Vehicle;
using Welvorio.Utilities.BusinessUtilities.Events;

namespace Welvorio.RichClient.MC3Desktop.Vehicle
{
    public class MotorcycleForm : VehicleFormBase
    {
        private System.ComponentModel.IContainer components;
        private Panel pnlMain;
        private MotorcycleBasics viewMotorcycleBasics;
        private TabControl tabMain;
        private TabPage tabPageBasics;
        private TabPage tabPagePurchase;
        private TabPage tabPageExpenses;
        private TabPage tabPageExterior;
        private TabPage tabPageMechanical;
        private TabPage tabPageAdmin;
        private MotorcycleExterior viewMotorcycleExterior;
        private MotorcycleMechanical viewMotorcycleMechanical;
        private PassengerVehicleAdmin viewPassengerVehicleAdmin;
        private TabPage tabPageExport;
        private PassengerVehicleExport viewPassengerVehicleExport;
        private TabPage tabPageSummary;
        private TabPage tabPageAttachments;
        private PassengerVehicleExpenses viewPassengerVehicleExpenses;
        private PassengerVehiclePurchase viewPassengerVehiclePurchase;
        private AppAttachmentList viewAppAttachmentList;
        private PassengerVehicleSummary viewPassengerVehicleSummary;
        private PassengerVehicleExpensesSummary viewPassengerVehicleExpensesSummary;
        private Panel pnlExpensesSummary;
        private TabPage tabPageCustom;
        private PassengerVehicleSummaryMode viewPassengerVehicleSummaryMode;
        private PassengerVehicleImages viewPassengerVehicleImages;
        private CustomFieldGroup viewCustomFieldGroup;

        #region Construction/Teardown/Dispose

        public MotorcycleForm()
        {
            this.InitializeComponent();
            this.InitializeWire();
        }

        public MotorcycleForm(Welvorio.Utilities.BusinessUtilities.Session.ApplicationUserContext userContext, DOVehicle vehicle) : base(userContext, vehicle)
        {
            this.InitializeComponent();
            this.InitializeWire();
            base.InitializeComponentApp();

            if (vehicle.RecordType == VehicleRecordType.Template)
            {
                tabMain.SelectedIndex = 1;
                var saveButton = base.SaveButton as Control;
                if (saveButton != null)
                    saveButton.Visible = false;
            }
            else if (vehicle.PersistenceStatus == ObjectPersistenceStatus.New)
                tabMain.SelectedIndex = 1; // Basics if new.
        }

        private void InitializeWire()
        {
            ViewBasicDetails = viewMotorcycleBasics;
            ViewExterior = viewMotorcycleExterior;
            ViewInterior = null;
            ViewMechanical = viewMotorcycleMechanical;
            ViewAdmin = viewPassengerVehicleAdmin;
            ViewExport = viewPassengerVehicleExport;
            ViewExpenses = viewPassengerVehicleExpenses;
            ViewPurchase = viewPassengerVehiclePurchase;
            ViewAttachments = this.viewAppAttachmentList;
            ViewImages = this.viewPassengerVehicleImages;
            ViewSummary = viewPassengerVehicleSummary;
            ViewExpenseSummary = viewPassengerVehicleExpensesSummary;
            ViewCustom = this.viewCustomFieldGroup;
            ViewSummaryMode = viewPassengerVehicleSummaryMode;

            var vehicle = (DOVehicle)this.CurrentDataObject;

            InitializeForm(vehicle);

            if (vehicle.RecordType != VehicleRecordType.Template)
            {
                if (!this.HasSecurityRight(SecurityRight.VehicleFormPrint))
                    base.SetMenuItemEnabled(this.mainTool.Items, SalesDesktopStrings.PrintMenuText, false);

                if (!this.HasSecurityRight(SecurityRight.VehicleFormMultiplePrint))
                    base.SetMenuItemEnabled(this.mainTool.Items, SalesDesktopStrings.MultiplePrintMenuText, false);

                if (!this.HasSecurityRight(SecurityRight.VehicleFormBasicsView))
                    this.tabMain.TabPages.Remove(this.tabPageBasics);
                else if (!this.HasSecurityRight(SecurityRight.VehicleFormBasicsEdit))
                    this.tabPageBasics.Enabled = false;

                if (!this.HasSecurityRight(SecurityRight.VehicleFormPurchaseView))
                    this.tabMain.TabPages.Remove(this.tabPagePurchase);
                else if (!this.HasSecurityRight(SecurityRight.VehicleFormPurchaseEdit))
                    this.tabPagePurchase.Enabled = false;

                if (!this.HasSecurityRight(SecurityRight.VehicleFormExpensesView) || !this.SecurityScopeHasDealership(vehicle.CompanyId))
                    this.tabMain.TabPages.Remove(this.tabPageExpenses);
                else if (!this.HasSecurityRight(SecurityRight.VehicleFormExpensesEdit))
                    this.tabPageExpenses.Enabled = false;

                if (!this.HasSecurityRight(SecurityRight.VehicleFormExteriorView))
                    this.tabMain.TabPages.Remove(this.tabPageExterior);
                else if (!this.HasSecurityRight(SecurityRight.VehicleFormExteriorEdit))
                    this.viewMotorcycleExterior.SetDisabled();

                if (!this.HasSecurityRight(SecurityRight.VehicleFormMechanicalView))
                    this.tabMain.TabPages.Remove(this.tabPageMechanical);
                else if (!this.HasSecurityRight(SecurityRight.VehicleFormMechanicalEdit))
                    viewMotorcycleMechanical.SetDisabled();

                if (!this.HasSecurityRight(SecurityRight.VehicleFormExportView))
                    this.tabMain.TabPages.Remove(this.tabPageExport);
                else if (!this.HasSecurityRight(SecurityRight.VehicleFormExportEdit))
                    this.tabPageExport.Enabled = false;

                if (!this.HasSecurityRight(SecurityRight.VehicleFormImageAndDescriptionView))
                    this.tabMain.TabPages.Remove(this.tabPageAttachments);
                else if (!this.HasSecurityRight(SecurityRight.VehicleFormImageAndDescriptionEdit))
                {
                    this.viewPassengerVehicleImages.Enabled = false;
                    this.viewAppAttachmentList.SetDisabled();
                }

                if (!this.HasSecurityRight(SecurityRight.VehicleFormAdminView))
                    this.tabMain.TabPages.Remove(this.tabPageAdmin);
                else if (!this.HasSecurityRight(SecurityRight.VehicleFormAdminEdit))
                    this.tabPageAdmin.Enabled = false;

                if (!this.HasSecurityRight(SecurityRight.VehicleFormCustomFieldsView))
                    this.tabMain.TabPages.Remove(this.tabPageCustom);
                else if (!this.HasSecurityRight(SecurityRight.VehicleFormCustomFieldsEdit))
                    this.tabPageCustom.Enabled = false;

            }

            if (base.GetBFEnvironment(this.CurrentUserContext).SelectConfigContainer().CustomFields.GetActiveItems().Count == 0)
                this.tabMain.TabPages.Remove(this.tabPageCustom);

            if (this.CachedLicense.ElbelioEdition == ElbelioEditionEnum.Express)
                this.tabMain.TabPages.Remove(this.tabPageExpenses);
        }

        protected override void BindFormData(DOBase dataObject)
        {
            var vehicle = dataObject as DOVehicle;

            if (vehicle != null && vehicle.VehicleImagesLoaded)
            {
                this.viewAppAttachmentList.Initialize(this.CurrentUserContext);
                this.viewAppAttachmentList.SetItems(vehicle.VehicleImages);
            }
        }

        private void AppAttachmentList_AttachmentCommandInvoked(object sender, AttachmentEventArgs e)
        {
            InvokeAttachmentCommand(sender, e);
        }

        private async void tabMain_SelectedIndexChanged(object sender, TabControlEventArgs e)
        {
            var vehicle = this.CurrentDataObject as DOVehicle;
            if (vehicle == null)
                return;

            base.Fill(base.CurrentDataObject);

            if (this.tabMain.SelectedTab == this.tabPageAttachments)
                await InitializeViewAttachments(vehicle);
            else if (this.tabMain.SelectedTab == this.tabPageSummary)
                this.viewPassengerVehicleSummary.Bind(this.CurrentDataObject);
        }

        #endregion Construction/Teardown/Dispose

        #region Event Handlers

        private void PassengerVehicleSummary_CommandInvoked(object sender, CommandEventArgs e)
        {
            OnCommandInvoked(sender, e);
        }

        private void PassengerVehicleBasic_CommandInvoked(object sender, CommandEventArgs e)
        {
            OnCommandInvoked(sender, e);
        }

        private void PassengerVehiclePurchase_CommandInvoked(object sender, CommandEventArgs e)
        {
            OnCommandInvoked(sender, e);
        }

        private void PassengerVehicleExpenses_CommandInvoked(object sender, CommandEventArgs e)
        {
            OnCommandInvoked(sender, e);
        }

        private void PassengerVehicleSummaryMode_CommandInvoked(object sender, CommandEventArgs e)
        {
            OnCommandInvoked(sender, e);
        }

        private void MotorcycleExterior_CommandInvoked(object sender, CommandEventArgs e)
        {
            OnCommandInvoked(sender, e);
        }

        private void MotorcycleMechanical_CommandInvoked(object sender, CommandEventArgs e)
        {
            OnCommandInvoked(sender, e);
        }

        private void PassengerVehicleExport_CommandInvoked(object sender, CommandEventArgs e)
        {
            OnCommandInvoked(sender, e);
        }

        private void PassengerVehicleAdmin_CommandInvoked(object sender, CommandEventArgs e)
        {
            OnCommandInvoked(sender, e);
        }

        private void OnCommandInvoked(object sender, CommandEventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                Form_CommandInvoked(sender, e);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void MotorcycleForm_CommandInvoked(object sender, CommandEventArgs e)
        {
            OnCommandInvoked(sender, e);
        }

        private void Form_CommandInvoked(object sender, CommandEventArgs e)
        {
            if (this.CurrentDataObject as DOVehicle != null)
                this.InvokeCommandBase(sender, e);
        }

        #region Dispose()

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Dispose()

        #endregion Event Handlers

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.pnlMain = new Panel();
            this.tabMain = new TabControl();
            this.tabPageSummary = new TabPage();
            this.viewPassengerVehicleSummary = new PassengerVehicleSummary();
            this.tabPageBasics = new TabPage();
            this.viewMotorcycleBasics = new MotorcycleBasics();
            this.tabPagePurchase = new TabPage();
            this.viewPassengerVehiclePurchase = new PassengerVehiclePurchase();
            this.tabPageExpenses = new TabPage();
            this.viewPassengerVehicleExpenses = new PassengerVehicleExpenses();
            this.pnlExpensesSummary = new Panel();
            this.viewPassengerVehicleExpensesSummary = new PassengerVehicleExpensesSummary();
            this.viewPassengerVehicleSummaryMode = new PassengerVehicleSummaryMode();
            this.tabPageExterior = new TabPage();
            this.viewMotorcycleExterior = new MotorcycleExterior();
            this.tabPageMechanical = new TabPage();
            this.viewMotorcycleMechanical = new MotorcycleMechanical();
            this.tabPageExport = new TabPage();
            this.viewPassengerVehicleExport = new PassengerVehicleExport();
            this.tabPageAttachments = new TabPage();
            this.viewAppAttachmentList = new AppAttachmentList();
            this.viewPassengerVehicleImages = new PassengerVehicleImages();
            this.tabPageAdmin = new TabPage();
            this.viewPassengerVehicleAdmin = new PassengerVehicleAdmin();
            this.tabPageCustom = new TabPage();
            this.viewCustomFieldGroup = new CustomFieldGroup();
            this.pnlMain.SuspendLayout();
            this.tabMain.SuspendLayout();
            this.tabPageSummary.SuspendLayout();
            this.tabPageBasics.SuspendLayout();
            this.tabPagePurchase.SuspendLayout();
            this.tabPageExpenses.SuspendLayout();
            this.pnlExpensesSummary.SuspendLayout();
            this.tabPageExterior.SuspendLayout();
            this.tabPageMechanical.SuspendLayout();
            this.tabPageExport.SuspendLayout();
            this.tabPageAttachments.SuspendLayout();
            this.tabPageAdmin.SuspendLayout();
            this.tabPageCustom.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBottom
            // 
            this.pnlBottom.Location = new Point(0, 684);
            this.pnlBottom.Size = new Size(1078, 33);
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.tabMain);
            this.pnlMain.Dock = DockStyle.Fill;
            this.pnlMain.Location = new Point(0, 49);
            this.pnlMain.Name = SalesDesktopStrings.PanelMainName;
            this.pnlMain.Padding = new Padding(3);
            this.pnlMain.Size = new Size(1078, 635);
            this.pnlMain.TabIndex = 2;
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tabPageSummary);
            this.tabMain.Controls.Add(this.tabPageBasics);
            this.tabMain.Controls.Add(this.tabPagePurchase);
            this.tabMain.Controls.Add(this.tabPageExpenses);
            this.tabMain.Controls.Add(this.tabPageExterior);
            this.tabMain.Controls.Add(this.tabPageMechanical);
            this.tabMain.Controls.Add(this.tabPageExport);
            this.tabMain.Controls.Add(this.tabPageAttachments);
            this.tabMain.Controls.Add(this.tabPageAdmin);
            this.tabMain.Controls.Add(this.tabPageCustom);
            this.tabMain.Dock = DockStyle.Fill;
            this.tabMain.Location = new Point(3, 3);
            this.tabMain.Name = SalesDesktopStrings.TabMainName;
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new Size(1072, 629);
            this.tabMain.TabIndex = 0;
            this.tabMain.Selected += new TabControlEventHandler(this.tabMain_SelectedIndexChanged);
            // 
            // tabPageSummary
            // 
            this.tabPageSummary.Controls.Add(this.viewPassengerVehicleSummary);
            this.tabPageSummary.Location = new Point(4, 24);
            this.tabPageSummary.Name = SalesDesktopStrings.TabPageSummaryName;
            this.tabPageSummary.Padding = new Padding(3);
            this.tabPageSummary.Size = new Size(1064, 601);
            this.tabPageSummary.TabIndex = 8;
            this.tabPageSummary.Text = SalesDesktopStrings.TabPageSummaryText;
            this.tabPageSummary.UseVisualStyleBackColor = true;
            // 
            // viewPassengerVehicleSummary
            // 
            this.viewPassengerVehicleSummary.Dock = DockStyle.Fill;
            this.viewPassengerVehicleSummary.Location = new Point(3, 3);
            this.viewPassengerVehicleSummary.Name = SalesDesktopStrings.ViewSummaryName;
            this.viewPassengerVehicleSummary.Size = new Size(1058, 595);
            this.viewPassengerVehicleSummary.TabIndex = 1;
            this.viewPassengerVehicleSummary.CommandInvoked += new CommandInvokedEventHandler(this.PassengerVehicleSummary_CommandInvoked);
            // 
            // tabPageBasics
            // 
            this.tabPageBasics.Controls.Add(this.viewMotorcycleBasics);
            this.tabPageBasics.Location = new Point(4, 24);
            this.tabPageBasics.Name = SalesDesktopStrings.TabPageBasicsName;
            this.tabPageBasics.Padding = new Padding(3);
            this.tabPageBasics.Size = new Size(1063, 597);
            this.tabPageBasics.TabIndex = 0;
            this.tabPageBasics.Text = SalesDesktopStrings.TabPageBasicsText;
            this.tabPageBasics.UseVisualStyleBackColor = true;
            // 
            // viewMotorcycleBasics
            // 
            this.viewMotorcycleBasics.Dock = DockStyle.Fill;
            this.viewMotorcycleBasics.Location = new Point(3, 3);
            this.viewMotorcycleBasics.Name = SalesDesktopStrings.ViewBasicsName;
            this.viewMotorcycleBasics.Size = new Size(1057, 591);
            this.viewMotorcycleBasics.TabIndex = 0;
            this.viewMotorcycleBasics.CommandInvoked += new CommandInvokedEventHandler(this.PassengerVehicleBasic_CommandInvoked);
            // 
            // tabPagePurchase
            // 
            this.tabPagePurchase.Controls.Add(this.viewPassengerVehiclePurchase);
            this.tabPagePurchase.Location = new Point(4, 24);
            this.tabPagePurchase.Name = SalesDesktopStrings.TabPagePurchaseName;
            this.tabPagePurchase.Padding = new Padding(3);
            this.tabPagePurchase.Size = new Size(1063, 597);
            this.tabPagePurchase.TabIndex = 1;
            this.tabPagePurchase.Text = SalesDesktopStrings.TabPagePurchaseText;
            this.tabPagePurchase.UseVisualStyleBackColor = true;
            // 
            // viewPassengerVehiclePurchase
            // 
            this.viewPassengerVehiclePurchase.Dock = DockStyle.Fill;
            this.viewPassengerVehiclePurchase.Location = new Point(3, 3);
            this.viewPassengerVehiclePurchase.Name = SalesDesktopStrings.ViewPurchaseName;
            this.viewPassengerVehiclePurchase.Size = new Size(1057, 591);
            this.viewPassengerVehiclePurchase.TabIndex = 1;
            this.viewPassengerVehiclePurchase.CommandInvoked += new CommandInvokedEventHandler(this.PassengerVehiclePurchase_CommandInvoked);
            // 
            // tabPageExpenses
            // 
            this.tabPageExpenses.Controls.Add(this.viewPassengerVehicleExpenses);
            this.tabPageExpenses.Controls.Add(this.pnlExpensesSummary);
            this.tabPageExpenses.Location = new Point(4, 24);
            this.tabPageExpenses.Name = SalesDesktopStrings.TabPageExpensesName;
            this.tabPageExpenses.Padding = new Padding(3);
            this.tabPageExpenses.Size = new Size(1063, 597);
            this.tabPageExpenses.TabIndex = 2;
            this.tabPageExpenses.Text = SalesDesktopStrings.TabPageExpensesText;
            this.tabPageExpenses.UseVisualStyleBackColor = true;
            // 
            // viewPassengerVehicleExpenses
            // 
            this.viewPassengerVehicleExpenses.Dock = DockStyle.Fill;
            this.viewPassengerVehicleExpenses.Location = new Point(3, 3);
            this.viewPassengerVehicleExpenses.Name = SalesDesktopStrings.ViewExpensesName;
            this.viewPassengerVehicleExpenses.Size = new Size(756, 591);
            this.viewPassengerVehicleExpenses.TabIndex = 3;
            this.viewPassengerVehicleExpenses.CommandInvoked += new CommandInvokedEventHandler(this.PassengerVehicleExpenses_CommandInvoked);
            // 
            // pnlExpensesSummary
            // 
            this.pnlExpensesSummary.Controls.Add(this.viewPassengerVehicleExpensesSummary);
            this.pnlExpensesSummary.Controls.Add(this.viewPassengerVehicleSummaryMode);
            this.pnlExpensesSummary.Dock = DockStyle.Right;
            this.pnlExpensesSummary.Location = new Point(759, 3);
            this.pnlExpensesSummary.Name = SalesDesktopStrings.PanelExpensesSummaryName;
            this.pnlExpensesSummary.Padding = new Padding(14, 12, 14, 12);
            this.pnlExpensesSummary.Size = new Size(301, 591);
            this.pnlExpensesSummary.TabIndex = 5;
            // 
            // viewPassengerVehicleExpensesSummary
            // 
            this.viewPassengerVehicleExpensesSummary.Dock = DockStyle.Fill;
            this.viewPassengerVehicleExpensesSummary.Location = new Point(14, 12);
            this.viewPassengerVehicleExpensesSummary.Name = SalesDesktopStrings.ViewExpensesSummaryName;
            this.viewPassengerVehicleExpensesSummary.SelectedTaxStatusEnum = TaxStatusEnum.None;
            this.viewPassengerVehicleExpensesSummary.Size = new Size(273, 531);
            this.viewPassengerVehicleExpensesSummary.TabIndex = 4;
            this.viewPassengerVehicleExpensesSummary.TabStop = false;
            // 
            // viewPassengerVehicleSummaryMode
            // 
            this.viewPassengerVehicleSummaryMode.Dock = DockStyle.Bottom;
            this.viewPassengerVehicleSummaryMode.Location = new Point(14, 543);
            this.viewPassengerVehicleSummaryMode.Name = SalesDesktopStrings.ViewSummaryModeName;
            this.viewPassengerVehicleSummaryMode.Size = new Size(273, 36);
            this.viewPassengerVehicleSummaryMode.TabIndex = 5;
            this.viewPassengerVehicleSummaryMode.TabStop = false;
            this.viewPassengerVehicleSummaryMode.CommandInvoked += new CommandInvokedEventHandler(this.PassengerVehicleSummaryMode_CommandInvoked);
            // 
            // tabPageExterior
            // 
            this.tabPageExterior.Controls.Add(this.viewMotorcycleExterior);
            this.tabPageExterior.Location = new Point(4, 24);
            this.tabPageExterior.Name = SalesDesktopStrings.TabPageExteriorName;
            this.tabPageExterior.Padding = new Padding(3);
            this.tabPageExterior.Size = new Size(1063, 597);
            this.tabPageExterior.TabIndex = 3;
            this.tabPageExterior.Text = SalesDesktopStrings.TabPageExteriorText;
            this.tabPageExterior.UseVisualStyleBackColor = true;
            // 
            // viewMotorcycleExterior
            // 
            this.viewMotorcycleExterior.Dock = DockStyle.Fill;
            this.viewMotorcycleExterior.Location = new Point(3, 3);
            this.viewMotorcycleExterior.Name = SalesDesktopStrings.ViewExteriorName;
            this.viewMotorcycleExterior.Size = new Size(1057, 591);
            this.viewMotorcycleExterior.TabIndex = 1;
            this.viewMotorcycleExterior.CommandInvoked += new CommandInvokedEventHandler(this.MotorcycleExterior_CommandInvoked);
            // 
            // tabPageMechanical
            // 
            this.tabPageMechanical.Controls.Add(this.viewMotorcycleMechanical);
            this.tabPageMechanical.Location = new Point(4, 24);
            this.tabPageMechanical.Name = SalesDesktopStrings.TabPageMechanicalName;
            this.tabPageMechanical.Padding = new Padding(3);
            this.tabPageMechanical.Size = new Size(1063, 597);
            this.tabPageMechanical.TabIndex = 5;
            this.tabPageMechanical.Text = SalesDesktopStrings.TabPageMechanicalText;
            this.tabPageMechanical.UseVisualStyleBackColor = true;
            // 
            // viewMotorcycleMechanical
            // 
            this.viewMotorcycleMechanical.Dock = DockStyle.Fill;
            this.viewMotorcycleMechanical.Location = new Point(3, 3);
            this.viewMotorcycleMechanical.Name = SalesDesktopStrings.ViewMechanicalName;
            this.viewMotorcycleMechanical.Size = new Size(1057, 591);
            this.viewMotorcycleMechanical.TabIndex = 3;
            this.viewMotorcycleMechanical.CommandInvoked += new CommandInvokedEventHandler(this.MotorcycleMechanical_CommandInvoked);
            // 
            // tabPageExport
            // 
            this.tabPageExport.Controls.Add(this.viewPassengerVehicleExport);
            this.tabPageExport.Location = new Point(4, 24);
            this.tabPageExport.Name = SalesDesktopStrings.TabPageExportName;
            this.tabPageExport.Padding = new Padding(3);
            this.tabPageExport.Size = new Size(1063, 597);
            this.tabPageExport.TabIndex = 7;
            this.tabPageExport.Text = SalesDesktopStrings.TabPageExportText;
            this.tabPageExport.UseVisualStyleBackColor = true;
            // 
            // viewPassengerVehicleExport
            // 
            this.viewPassengerVehicleExport.Dock = DockStyle.Fill;
            this.viewPassengerVehicleExport.Location = new Point(3, 3);
            this.viewPassengerVehicleExport.Name = SalesDesktopStrings.ViewExportName;
            this.viewPassengerVehicleExport.Size = new Size(1057, 591);
            this.viewPassengerVehicleExport.TabIndex = 4;
            this.viewPassengerVehicleExport.CommandInvoked += new CommandInvokedEventHandler(this.PassengerVehicleExport_CommandInvoked);
            // 
            // tabPageAttachments
            // 
            this.tabPageAttachments.Controls.Add(this.viewAppAttachmentList);
            this.tabPageAttachments.Controls.Add(this.viewPassengerVehicleImages);
            this.tabPageAttachments.Location = new Point(4, 24);
            this.tabPageAttachments.Name = SalesDesktopStrings.TabPageAttachmentsName;
            this.tabPageAttachments.Padding = new Padding(3);
            this.tabPageAttachments.Size = new Size(1063, 597);
            this.tabPageAttachments.TabIndex = 9;
            this.tabPageAttachments.Text = SalesDesktopStrings.TabPageAttachmentsText;
            this.tabPageAttachments.UseVisualStyleBackColor = true;
            // 
            // viewAppAttachmentList
            // 
            this.viewAppAttachmentList.Dock = DockStyle.Fill;
            this.viewAppAttachmentList.Location = new Point(3, 3);
            this.viewAppAttachmentList.Name = SalesDesktopStrings.ViewAttachmentListName;
            this.viewAppAttachmentList.Size = new Size(1057, 462);
            this.viewAppAttachmentList.TabIndex = 0;
            this.viewAppAttachmentList.Vehicle = null;
            this.viewAppAttachmentList.AttachmentCommandInvoked += new AttachmentEventHandler(this.AppAttachmentList_AttachmentCommandInvoked);
            // 
            // viewPassengerVehicleImages
            // 
            this.viewPassengerVehicleImages.Dock = DockStyle.Bottom;
            this.viewPassengerVehicleImages.Location = new Point(3, 465);
            this.viewPassengerVehicleImages.Name = SalesDesktopStrings.ViewImagesName;
            this.viewPassengerVehicleImages.Size = new Size(1057, 220);
            this.viewPassengerVehicleImages.TabIndex = 1;
            // 
            // tabPageAdmin
            // 
            this.tabPageAdmin.Controls.Add(this.viewPassengerVehicleAdmin);
            this.tabPageAdmin.Location = new Point(4, 24);
            this.tabPageAdmin.Name = SalesDesktopStrings.TabPageAdminName;
            this.tabPageAdmin.Padding = new Padding(3);
            this.tabPageAdmin.Size = new Size(1063, 597);
            this.tabPageAdmin.TabIndex = 6;
            this.tabPageAdmin.Text = SalesDesktopStrings.TabPageAdminText;
            this.tabPageAdmin.UseVisualStyleBackColor = true;
            // 
            // viewPassengerVehicleAdmin
            // 
            this.viewPassengerVehicleAdmin.Dock = DockStyle.Fill;
            this.viewPassengerVehicleAdmin.Location = new Point(3, 3);
            this.viewPassengerVehicleAdmin.Name = SalesDesktopStrings.ViewAdminName;
            this.viewPassengerVehicleAdmin.Size = new Size(1057, 591);
            this.viewPassengerVehicleAdmin.TabIndex = 3;
            this.viewPassengerVehicleAdmin.CommandInvoked += new CommandInvokedEventHandler(this.PassengerVehicleAdmin_CommandInvoked);
            // 
            // tabPageCustom
            // 
            this.tabPageCustom.Controls.Add(this.viewCustomFieldGroup);
            this.tabPageCustom.Location = new Point(4, 24);
            this.tabPageCustom.Name = SalesDesktopStrings.TabPageCustomName;
            this.tabPageCustom.Padding = new Padding(3);
            this.tabPageCustom.Size = new Size(1063, 597);
            this.tabPageCustom.TabIndex = 10;
            this.tabPageCustom.Text = SalesDesktopStrings.TabPageCustomText;
            this.tabPageCustom.UseVisualStyleBackColor = true;
            // 
            // viewCustomFieldGroup
            // 
            this.viewCustomFieldGroup.Dock = DockStyle.Fill;
            this.viewCustomFieldGroup.Location = new Point(3, 3);
            this.viewCustomFieldGroup.Name = SalesDesktopStrings.ViewCustomFieldGroupName;
            this.viewCustomFieldGroup.Size = new Size(1057, 591);
            this.viewCustomFieldGroup.TabIndex = 8;
            // 
            // MotorcycleForm
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.ClientSize = new Size(1078, 739);
            this.Controls.Add(this.pnlMain);
            this.MinimumSize = new Size(1094, 800);
            this.Name = SalesDesktopStrings.MotorcycleFormName;
            this.Text = SalesDesktopStrings.MotorcycleFormText;
            this.CommandInvoked += new CommandInvokedEventHandler(this.MotorcycleForm_CommandInvoked);
            this.Controls.SetChildIndex(this.pnlBottom, 0);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.pnlMain.ResumeLayout(false);
            this.tabMain.ResumeLayout(false);
            this.tabPageSummary.ResumeLayout(false);
            this.tabPageBasics.ResumeLayout(false);
            this.tabPagePurchase.ResumeLayout(false);
            this.tabPageExpenses.ResumeLayout(false);
            this.pnlExpensesSummary.ResumeLayout(false);
            this.tabPageExterior.ResumeLayout(false);
            this.tabPageMechanical.ResumeLayout(false);
            this.tabPageExport.ResumeLayout(false);
            this.tabPageAttachments.ResumeLayout(false);
            this.tabPageAdmin.ResumeLayout(false);
            this.tabPageCustom.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Windows Form Designer generated code
    }
}
