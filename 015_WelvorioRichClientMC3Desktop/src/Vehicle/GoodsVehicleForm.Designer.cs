using System;
using System.Windows.Forms;
using GarveRo.Core.Common;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.BusinessRules;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.Sale;
using Welvorio.RichClient.MC3Controls.View.Vehicle;
using Welvorio.Utilities;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.Common;

namespace Welvorio.RichClient.MC3Desktop.Vehicle
{
  public class GoodsVehicleForm : Welvorio.RichClient.MC3Desktop.Vehicle.VehicleFormBase
  {
    private System.ComponentModel.IContainer components = (System.ComponentModel.IContainer) null;
    private System.Windows.Forms.Panel pnlContentCanvas;
    private GoodsVehicleBasics vwBasics;
    private System.Windows.Forms.TabControl tabControl1;
    private System.Windows.Forms.TabPage tabBasics;
    private System.Windows.Forms.TabPage tabPurchase;
    private System.Windows.Forms.TabPage tabExpenses;
    private System.Windows.Forms.TabPage tabExterior;
    private System.Windows.Forms.TabPage tabInterior;
    private System.Windows.Forms.TabPage tabMechanical;
    private System.Windows.Forms.TabPage tabAdmin;
    private GoodsVehicleExterior vwExterior;
    private PassengerVehicleInterior vwInterior;
    private GoodsVehicleMechanical vwMechanical;
    private PassengerVehicleAdmin vwAdmin;
    private System.Windows.Forms.TabPage tabExport;
    private PassengerVehicleExport vwExport;
    private System.Windows.Forms.TabPage tabAttachments;
    private System.Windows.Forms.TabPage tabSummary;
    private PassengerVehicleExpenses vwExpenses;
    private PassengerVehiclePurchase vwPurchase;
    private AppAttachmentList vwAttachment;
    private PassengerVehicleSummary vwSummary;
    private PassengerVehicleExpensesSummary vwExpensesSummary;
    private System.Windows.Forms.Panel SummaryPanel;
    private System.Windows.Forms.TabPage tabImages;
    private PassengerVehicleSummaryMode vwSummaryMode;
    private PassengerVehicleImages vwImages;
    private Welvorio.RichClient.MC3Controls.View.CustomField.CustomFieldGroup vwCustomFields;

    public GoodsVehicleForm()
    {
      this.InitializeComponent();
      this.InitializeForm();
    }

    public GoodsVehicleForm(
      ApplicationUserContext userContext,
      DOVehicle vehicle)
      : base(userContext, vehicle)
    {
      this.InitializeComponent();
      this.InitializeForm();
      this.InitializeComponentApp();
      if (vehicle.RecordType == VehicleRecordType.Template)
      {
        this.tabControl1.SelectedIndex = 1;
        if ((object) this.SaveButton is Control saveButton)
          saveButton.Visible = false;
      }
      else
      {
        if (!(((DOBaseGeneric) vehicle).PersistenceStatus == ObjectPersistenceStatus.New))
          return;
        this.tabControl1.SelectedIndex = 1;
      }
    }

    private void InitializeForm()
    {
      this.ViewBasicDetails = this.vwBasics;
      this.ViewExterior = this.vwExterior;
      this.ViewInterior = this.vwInterior;
      this.ViewMechanical = this.vwMechanical;
      this.ViewAdmin = this.vwAdmin;
      this.ViewExport = this.vwExport;
      this.ViewExpenses = this.vwExpenses;
      this.ViewPurchase = this.vwPurchase;
      this.ViewAttachments = this.vwAttachment;
      this.ViewImages = this.vwImages;
      this.ViewSummary = this.vwSummary;
      this.ViewExpenseSummary = this.vwExpensesSummary;
      this.ViewCustom = this.vwCustomFields;
      this.ViewSummaryMode = this.vwSummaryMode;
      DOVehicle currentDataObject = (DOVehicle) this.CurrentDataObject;
      this.InitializeForm(currentDataObject);
      if (currentDataObject.RecordType != VehicleRecordType.Template)
      {
        if (!this.HasSecurityRight(SecurityRight.WhReceiveGoods))
          this.SetMenuItemEnabled(this.mainTool.Items, "receiveshipment", false);
        if (!this.HasSecurityRight(SecurityRight.PartSaleDealer))
          this.SetMenuItemEnabled(this.mainTool.Items, "postvehiclesale", false);
        if (!this.HasSecurityRight(SecurityRight.VehicleBasicView))
          this.tabControl1.TabPages.Remove(this.tabBasics);
        else if (!this.HasSecurityRight(SecurityRight.VehicleBasicUpdate))
          this.tabBasics.Enabled = false;
        if (!this.HasSecurityRight(SecurityRight.VehiclePurchaseView))
          this.tabControl1.TabPages.Remove(this.tabPurchase);
        else if (!this.HasSecurityRight(SecurityRight.VehiclePurchaseUpdate))
          this.tabPurchase.Enabled = false;
        if (!this.HasSecurityRight(SecurityRight.VehicleExpensesView) || !this.SecurityScopeHasDealership(currentDataObject.CompanyId))
          this.tabControl1.TabPages.Remove(this.tabExpenses);
        else if (!this.HasSecurityRight(SecurityRight.VehicleExpensesUpdate))
          this.tabExpenses.Enabled = false;
        if (!this.HasSecurityRight(SecurityRight.VehicleExteriorView))
          this.tabControl1.TabPages.Remove(this.tabExterior);
        else if (!this.HasSecurityRight(SecurityRight.VehicleExteriorUpdate))
          this.vwExterior.SetDisabled();
        if (!this.HasSecurityRight(SecurityRight.VehicleInteriorView))
          this.tabControl1.TabPages.Remove(this.tabInterior);
        else if (!this.HasSecurityRight(SecurityRight.VehicleInteriorUpdate))
          this.vwInterior.SetDisabled();
        if (!this.HasSecurityRight(SecurityRight.VehicleMechanicalView))
          this.tabControl1.TabPages.Remove(this.tabMechanical);
        else if (!this.HasSecurityRight(SecurityRight.VehicleMechanicalUpdate))
          this.vwMechanical.SetDisabled();
        if (!this.HasSecurityRight(SecurityRight.VehicleExportView))
          this.tabControl1.TabPages.Remove(this.tabExport);
        else if (!this.HasSecurityRight(SecurityRight.VehicleExportUpdate))
          this.tabExport.Enabled = false;
        if (!this.HasSecurityRight(SecurityRight.VehicleAttachmentsView))
          this.tabControl1.TabPages.Remove(this.tabAttachments);
        else if (!this.HasSecurityRight(SecurityRight.VehicleAttachmentsUpdate))
        {
          this.vwImages.Enabled = false;
          this.vwAttachment.SetDisabled();
        }
        if (!this.HasSecurityRight(SecurityRight.VehicleAdminView))
          this.tabControl1.TabPages.Remove(this.tabAdmin);
        else if (!this.HasSecurityRight(SecurityRight.VehicleAdminUpdate))
          this.tabAdmin.Enabled = false;
        if (!this.HasSecurityRight(SecurityRight.VehicleCustomView))
          this.tabControl1.TabPages.Remove(this.tabImages);
        else if (!this.HasSecurityRight(SecurityRight.VehicleCustomUpdate))
          this.tabImages.Enabled = false;
      }
      if (this.GetBFEnvironment(this.CurrentUserContext).SelectConfigContainer().CustomFields.GetActiveItems().Count == 0)
        this.tabControl1.TabPages.Remove(this.tabImages);
      if (this.CachedLicense.ElbelioEdition != ElbelioEdition.Express)
        return;
      this.tabControl1.TabPages.Remove(this.tabExpenses);
    }

    private void vwBasics_CommandInvoked(object sender, CommandEventArgs e) => this.InvokeCommand(sender, e);

    private void vwSummary_CommandInvoked(object sender, CommandEventArgs e) => this.InvokeCommand(sender, e);

    private void vwPurchase_CommandInvoked(object sender, CommandEventArgs e) => this.InvokeCommand(sender, e);

    private void vwExpenses_CommandInvoked(object sender, CommandEventArgs e) => this.InvokeCommand(sender, e);

    private void vwExpensesSummary_CommandInvoked(object sender, CommandEventArgs e) => this.InvokeCommand(sender, e);

    private void vwAdmin_CommandInvoked(object sender, CommandEventArgs e) => this.InvokeCommand(sender, e);

    private void vwExterior_CommandInvoked(object sender, CommandEventArgs e) => this.InvokeCommand(sender, e);

    private void vwSummaryMode_CommandInvoked(object sender, CommandEventArgs e) => this.InvokeCommand(sender, e);

    private void vwMechanical_CommandInvoked(object sender, CommandEventArgs e) => this.InvokeCommand(sender, e);

    private void vwExport_CommandInvoked(object sender, CommandEventArgs e) => this.InvokeCommand(sender, e);

    private void vwInterior_CommandInvoked(object sender, CommandEventArgs e) => this.InvokeCommand(sender, e);

    private void vwAttachment_AttachmentCommandInvoked(object sender, AttachmentEventArgs e) => this.InvokeAttachmentCommand(sender, e);

    private async void tabControl1_Selected(object sender, TabControlEventArgs e)
    {
      if (!(this.CurrentDataObject is DOVehicle currentDataObject))
        return;
      this.Fill(this.CurrentDataObject);
      if (this.tabControl1.SelectedTab == this.tabAttachments)
        await this.InitializeViewAttachments(currentDataObject);
      else if (this.tabControl1.SelectedTab == this.tabSummary)
        this.vwSummary.Bind(this.CurrentDataObject);
    }

    private void InvokeCommand(object sender, CommandEventArgs e)
    {
      try
      {
        Cursor.Current = Cursors.WaitCursor;
        this.InvokeCommand_InternalAsync(sender, e);
      }
      finally
      {
        Cursor.Current = Cursors.Default;
      }
    }

    private void InvokeCommand_InternalAsync(object sender, CommandEventArgs e)
    {
      if (!(this.CurrentDataObject is DOVehicle))
        return;
      this.InvokeCommandBase(sender, e);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.pnlContentCanvas = new System.Windows.Forms.Panel();
      this.tabControl1 = new System.Windows.Forms.TabControl();
      this.tabSummary = new System.Windows.Forms.TabPage();
      this.vwSummary = new PassengerVehicleSummary();
      this.tabBasics = new System.Windows.Forms.TabPage();
      this.vwBasics = new GoodsVehicleBasics();
      this.tabPurchase = new System.Windows.Forms.TabPage();
      this.vwPurchase = new PassengerVehiclePurchase();
      this.tabExpenses = new System.Windows.Forms.TabPage();
      this.vwExpenses = new PassengerVehicleExpenses();
      this.SummaryPanel = new System.Windows.Forms.Panel();
      this.vwExpensesSummary = new PassengerVehicleExpensesSummary();
      this.vwSummaryMode = new PassengerVehicleSummaryMode();
      this.tabExterior = new System.Windows.Forms.TabPage();
      this.vwExterior = new GoodsVehicleExterior();
      this.tabInterior = new System.Windows.Forms.TabPage();
      this.vwInterior = new PassengerVehicleInterior();
      this.tabMechanical = new System.Windows.Forms.TabPage();
      this.vwMechanical = new GoodsVehicleMechanical();
      this.tabExport = new System.Windows.Forms.TabPage();
      this.vwExport = new PassengerVehicleExport();
      this.tabAttachments = new System.Windows.Forms.TabPage();
      this.vwAttachment = new AppAttachmentList();
      this.vwImages = new PassengerVehicleImages();
      this.tabAdmin = new System.Windows.Forms.TabPage();
      this.vwAdmin = new PassengerVehicleAdmin();
      this.tabImages = new System.Windows.Forms.TabPage();
      this.vwCustomFields = new Welvorio.RichClient.MC3Controls.View.CustomField.CustomFieldGroup();
      this.pnlContentCanvas.SuspendLayout();
      this.tabControl1.SuspendLayout();
      this.tabSummary.SuspendLayout();
      this.tabBasics.SuspendLayout();
      this.tabPurchase.SuspendLayout();
      this.tabExpenses.SuspendLayout();
      this.SummaryPanel.SuspendLayout();
      this.tabExterior.SuspendLayout();
      this.tabInterior.SuspendLayout();
      this.tabMechanical.SuspendLayout();
      this.tabExport.SuspendLayout();
      this.tabAttachments.SuspendLayout();
      this.tabAdmin.SuspendLayout();
      this.tabImages.SuspendLayout();
      this.SuspendLayout();
      this.pnlBottom.Location = new System.Drawing.Point(0, 684);
      this.pnlBottom.Size = new System.Drawing.Size(1078, 33);
      this.pnlContentCanvas.Controls.Add((System.Windows.Forms.Control) this.tabControl1);
      this.pnlContentCanvas.Dock = DockStyle.Fill;
      this.pnlContentCanvas.Location = new System.Drawing.Point(0, 49);
      this.pnlContentCanvas.Name = "pnlContentCanvas";
      this.pnlContentCanvas.Padding = new Padding(3);
      this.pnlContentCanvas.Size = new System.Drawing.Size(1078, 635);
      this.pnlContentCanvas.TabIndex = 2;
      this.tabControl1.Controls.Add((System.Windows.Forms.Control) this.tabSummary);
      this.tabControl1.Controls.Add((System.Windows.Forms.Control) this.tabBasics);
      this.tabControl1.Controls.Add((System.Windows.Forms.Control) this.tabPurchase);
      this.tabControl1.Controls.Add((System.Windows.Forms.Control) this.tabExpenses);
      this.tabControl1.Controls.Add((System.Windows.Forms.Control) this.tabExterior);
      this.tabControl1.Controls.Add((System.Windows.Forms.Control) this.tabInterior);
      this.tabControl1.Controls.Add((System.Windows.Forms.Control) this.tabMechanical);
      this.tabControl1.Controls.Add((System.Windows.Forms.Control) this.tabExport);
      this.tabControl1.Controls.Add((System.Windows.Forms.Control) this.tabAttachments);
      this.tabControl1.Controls.Add((System.Windows.Forms.Control) this.tabAdmin);
      this.tabControl1.Controls.Add((System.Windows.Forms.Control) this.tabImages);
      this.tabControl1.Dock = DockStyle.Fill;
      this.tabControl1.Location = new System.Drawing.Point(3, 3);
      this.tabControl1.Name = "tabControl1";
      this.tabControl1.SelectedIndex = 0;
      this.tabControl1.Size = new System.Drawing.Size(1072, 629);
      this.tabControl1.TabIndex = 0;
      this.tabControl1.Selected += new TabControlEventHandler(this.tabControl1_Selected);
      this.tabSummary.Controls.Add((System.Windows.Forms.Control) this.vwSummary);
      this.tabSummary.Location = new System.Drawing.Point(4, 24);
      this.tabSummary.Name = "tabSummary";
      this.tabSummary.Padding = new Padding(3);
      this.tabSummary.Size = new System.Drawing.Size(1064, 601);
      this.tabSummary.TabIndex = 8;
      this.tabSummary.Text = "Summary";
      this.tabSummary.UseVisualStyleBackColor = true;
      this.vwSummary.Dock = DockStyle.Fill;
      this.vwSummary.Location = new System.Drawing.Point(3, 3);
      this.vwSummary.Name = "vwSummary";
      this.vwSummary.Size = new System.Drawing.Size(1058, 595);
      this.vwSummary.TabIndex = 1;
      this.vwSummary.CommandInvoked += new CommandInvokedEventHandler(this.vwSummary_CommandInvoked);
      this.tabBasics.Controls.Add((System.Windows.Forms.Control) this.vwBasics);
      this.tabBasics.Location = new System.Drawing.Point(4, 24);
      this.tabBasics.Name = "tabBasics";
      this.tabBasics.Padding = new Padding(3);
      this.tabBasics.Size = new System.Drawing.Size(1064, 601);
      this.tabBasics.TabIndex = 0;
      this.tabBasics.Text = "Basics";
      this.tabBasics.UseVisualStyleBackColor = true;
      this.vwBasics.Dock = DockStyle.Fill;
      this.vwBasics.Location = new System.Drawing.Point(3, 3);
      this.vwBasics.Name = "vwBasics";
      this.vwBasics.Size = new System.Drawing.Size(1058, 595);
      this.vwBasics.TabIndex = 0;
      this.vwBasics.CommandInvoked += new CommandInvokedEventHandler(this.vwBasics_CommandInvoked);
      this.tabPurchase.Controls.Add((System.Windows.Forms.Control) this.vwPurchase);
      this.tabPurchase.Location = new System.Drawing.Point(4, 24);
      this.tabPurchase.Name = "tabPurchase";
      this.tabPurchase.Padding = new Padding(3);
      this.tabPurchase.Size = new System.Drawing.Size(1064, 601);
      this.tabPurchase.TabIndex = 1;
      this.tabPurchase.Text = "Purchase";
      this.tabPurchase.UseVisualStyleBackColor = true;
      this.vwPurchase.Dock = DockStyle.Fill;
      this.vwPurchase.Location = new System.Drawing.Point(3, 3);
      this.vwPurchase.Name = "vwPurchase";
      this.vwPurchase.Size = new System.Drawing.Size(1058, 595);
      this.vwPurchase.TabIndex = 1;
      this.vwPurchase.CommandInvoked += new CommandInvokedEventHandler(this.vwPurchase_CommandInvoked);
      this.tabExpenses.Controls.Add((System.Windows.Forms.Control) this.vwExpenses);
      this.tabExpenses.Controls.Add((System.Windows.Forms.Control) this.SummaryPanel);
      this.tabExpenses.Location = new System.Drawing.Point(4, 24);
      this.tabExpenses.Name = "tabExpenses";
      this.tabExpenses.Padding = new Padding(3);
      this.tabExpenses.Size = new System.Drawing.Size(1064, 601);
      this.tabExpenses.TabIndex = 2;
      this.tabExpenses.Text = "Sys Expense";
      this.tabExpenses.UseVisualStyleBackColor = true;
      this.vwExpenses.Dock = DockStyle.Fill;
      this.vwExpenses.Location = new System.Drawing.Point(3, 3);
      this.vwExpenses.Name = "vwExpenses";
      this.vwExpenses.Size = new System.Drawing.Size(757, 595);
      this.vwExpenses.TabIndex = 3;
      this.vwExpenses.CommandInvoked += new CommandInvokedEventHandler(this.vwExpenses_CommandInvoked);
      this.SummaryPanel.Controls.Add((System.Windows.Forms.Control) this.vwExpensesSummary);
      this.SummaryPanel.Controls.Add((System.Windows.Forms.Control) this.vwSummaryMode);
      this.SummaryPanel.Dock = DockStyle.Right;
      this.SummaryPanel.Location = new System.Drawing.Point(760, 3);
      this.SummaryPanel.Name = "SummaryPanel";
      this.SummaryPanel.Padding = new Padding(14, 12, 14, 12);
      this.SummaryPanel.Size = new System.Drawing.Size(301, 595);
      this.SummaryPanel.TabIndex = 5;
      this.vwExpensesSummary.Dock = DockStyle.Fill;
      this.vwExpensesSummary.Location = new System.Drawing.Point(14, 12);
      this.vwExpensesSummary.Name = "vwExpensesSummary";
      this.vwExpensesSummary.SelectedTaxStatusEnum = TaxStatusEnum.None;
      this.vwExpensesSummary.Size = new System.Drawing.Size(273, 535);
      this.vwExpensesSummary.TabIndex = 4;
      this.vwExpensesSummary.TabStop = false;
      this.vwSummaryMode.Dock = DockStyle.Bottom;
      this.vwSummaryMode.Location = new System.Drawing.Point(14, 547);
      this.vwSummaryMode.Name = "vwSummaryMode";
      this.vwSummaryMode.Size = new System.Drawing.Size(273, 36);
      this.vwSummaryMode.TabIndex = 5;
      this.vwSummaryMode.TabStop = false;
      this.vwSummaryMode.CommandInvoked += new CommandInvokedEventHandler(this.vwSummaryMode_CommandInvoked);
      this.tabExterior.Controls.Add((System.Windows.Forms.Control) this.vwExterior);
      this.tabExterior.Location = new System.Drawing.Point(4, 24);
      this.tabExterior.Name = "tabExterior";
      this.tabExterior.Padding = new Padding(3);
      this.tabExterior.Size = new System.Drawing.Size(1064, 601);
      this.tabExterior.TabIndex = 3;
      this.tabExterior.Text = "Exterior";
      this.tabExterior.UseVisualStyleBackColor = true;
      this.vwExterior.Dock = DockStyle.Fill;
      this.vwExterior.Location = new System.Drawing.Point(3, 3);
      this.vwExterior.Name = "vwExterior";
      this.vwExterior.Size = new System.Drawing.Size(1058, 595);
      this.vwExterior.TabIndex = 1;
      this.vwExterior.CommandInvoked += new CommandInvokedEventHandler(this.vwExterior_CommandInvoked);
      this.tabInterior.Controls.Add((System.Windows.Forms.Control) this.vwInterior);
      this.tabInterior.Location = new System.Drawing.Point(4, 24);
      this.tabInterior.Name = "tabInterior";
      this.tabInterior.Padding = new Padding(3);
      this.tabInterior.Size = new System.Drawing.Size(1064, 601);
      this.tabInterior.TabIndex = 4;
      this.tabInterior.Text = "Interior";
      this.tabInterior.UseVisualStyleBackColor = true;
      this.vwInterior.Dock = DockStyle.Fill;
      this.vwInterior.Location = new System.Drawing.Point(3, 3);
      this.vwInterior.Name = "vwInterior";
      this.vwInterior.Size = new System.Drawing.Size(1058, 595);
      this.vwInterior.TabIndex = 2;
      this.vwInterior.CommandInvoked += new CommandInvokedEventHandler(this.vwInterior_CommandInvoked);
      this.tabMechanical.Controls.Add((System.Windows.Forms.Control) this.vwMechanical);
      this.tabMechanical.Location = new System.Drawing.Point(4, 24);
      this.tabMechanical.Name = "tabMechanical";
      this.tabMechanical.Padding = new Padding(3);
      this.tabMechanical.Size = new System.Drawing.Size(1064, 601);
      this.tabMechanical.TabIndex = 5;
      this.tabMechanical.Text = "Mechanical";
      this.tabMechanical.UseVisualStyleBackColor = true;
      this.vwMechanical.Dock = DockStyle.Fill;
      this.vwMechanical.Location = new System.Drawing.Point(3, 3);
      this.vwMechanical.Name = "vwMechanical";
      this.vwMechanical.Size = new System.Drawing.Size(1058, 595);
      this.vwMechanical.TabIndex = 3;
      this.vwMechanical.CommandInvoked += new CommandInvokedEventHandler(this.vwMechanical_CommandInvoked);
      this.tabExport.Controls.Add((System.Windows.Forms.Control) this.vwExport);
      this.tabExport.Location = new System.Drawing.Point(4, 24);
      this.tabExport.Name = "tabExport";
      this.tabExport.Size = new System.Drawing.Size(1064, 601);
      this.tabExport.TabIndex = 7;
      this.tabExport.Text = "Export";
      this.tabExport.UseVisualStyleBackColor = true;
      this.vwExport.Dock = DockStyle.Fill;
      this.vwExport.Location = new System.Drawing.Point(0, 0);
      this.vwExport.Name = "vwExport";
      this.vwExport.Padding = new Padding(3);
      this.vwExport.Size = new System.Drawing.Size(1064, 601);
      this.vwExport.TabIndex = 4;
      this.vwExport.CommandInvoked += new CommandInvokedEventHandler(this.vwExport_CommandInvoked);
      this.tabAttachments.Controls.Add((System.Windows.Forms.Control) this.vwAttachment);
      this.tabAttachments.Controls.Add((System.Windows.Forms.Control) this.vwImages);
      this.tabAttachments.Location = new System.Drawing.Point(4, 24);
      this.tabAttachments.Name = "tabAttachments";
      this.tabAttachments.Padding = new Padding(3);
      this.tabAttachments.Size = new System.Drawing.Size(1064, 601);
      this.tabAttachments.TabIndex = 9;
      this.tabAttachments.Text = "Attachments";
      this.tabAttachments.UseVisualStyleBackColor = true;
      this.vwAttachment.Dock = DockStyle.Fill;
      this.vwAttachment.Location = new System.Drawing.Point(3, 3);
      this.vwAttachment.Name = "vwAttachment";
      this.vwAttachment.Size = new System.Drawing.Size(1058, 466);
      this.vwAttachment.TabIndex = 0;
      this.vwAttachment.Vehicle = (DOVehicle) null;
      this.vwAttachment.AttachmentCommandInvoked += new AttachmentEventHandler(this.vwAttachment_AttachmentCommandInvoked);
      this.vwImages.Dock = DockStyle.Bottom;
      this.vwImages.Location = new System.Drawing.Point(3, 469);
      this.vwImages.Name = "vwImages";
      this.vwImages.Size = new System.Drawing.Size(1058, 220);
      this.vwImages.TabIndex = 1;
      this.tabAdmin.Controls.Add((System.Windows.Forms.Control) this.vwAdmin);
      this.tabAdmin.Location = new System.Drawing.Point(4, 24);
      this.tabAdmin.Name = "tabAdmin";
      this.tabAdmin.Padding = new Padding(3);
      this.tabAdmin.Size = new System.Drawing.Size(1064, 601);
      this.tabAdmin.TabIndex = 6;
      this.tabAdmin.Text = "Admin";
      this.tabAdmin.UseVisualStyleBackColor = true;
      this.vwAdmin.Dock = DockStyle.Fill;
      this.vwAdmin.Location = new System.Drawing.Point(3, 3);
      this.vwAdmin.Name = "vwAdmin";
      this.vwAdmin.Size = new System.Drawing.Size(1058, 595);
      this.vwAdmin.TabIndex = 3;
      this.vwAdmin.CommandInvoked += new CommandInvokedEventHandler(this.vwAdmin_CommandInvoked);
      this.tabImages.Controls.Add((System.Windows.Forms.Control) this.vwCustomFields);
      this.tabImages.Location = new System.Drawing.Point(4, 24);
      this.tabImages.Name = "tabImages";
      this.tabImages.Padding = new Padding(3);
      this.tabImages.Size = new System.Drawing.Size(1064, 601);
      this.tabImages.TabIndex = 10;
      this.tabImages.Text = "Custom";
      this.tabImages.UseVisualStyleBackColor = true;
      this.vwCustomFields.Dock = DockStyle.Fill;
      this.vwCustomFields.Location = new System.Drawing.Point(3, 3);
      this.vwCustomFields.Name = "vwCustomFields";
      this.vwCustomFields.Size = new System.Drawing.Size(1058, 595);
      this.vwCustomFields.TabIndex = 7;
      this.AutoScaleDimensions = new System.Drawing.SizeF(7f, 15f);
      this.ClientSize = new System.Drawing.Size(1078, 739);
      this.Controls.Add((System.Windows.Forms.Control) this.pnlContentCanvas);
      this.MinimumSize = new System.Drawing.Size(1094, 800);
      this.Name = "vehicle";
      this.Text = "Goods Vehicle";
      this.CommandInvoked += new CommandInvokedEventHandler(this.vwExpensesSummary_CommandInvoked);
      this.Controls.SetChildIndex((System.Windows.Forms.Control) this.pnlBottom, 0);
      this.Controls.SetChildIndex((System.Windows.Forms.Control) this.pnlContentCanvas, 0);
      this.pnlContentCanvas.ResumeLayout(false);
      this.tabControl1.ResumeLayout(false);
      this.tabSummary.ResumeLayout(false);
      this.tabBasics.ResumeLayout(false);
      this.tabPurchase.ResumeLayout(false);
      this.tabExpenses.ResumeLayout(false);
      this.SummaryPanel.ResumeLayout(false);
      this.tabExterior.ResumeLayout(false);
      this.tabInterior.ResumeLayout(false);
      this.tabMechanical.ResumeLayout(false);
      this.tabExport.ResumeLayout(false);
      this.tabAttachments.ResumeLayout(false);
      this.tabAdmin.ResumeLayout(false);
      this.tabImages.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
