namespace Welvorio.RichClient.MC3Desktop.Vehicle;

partial class BoatForm
{
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Panel pnlTabControlWrapper;
    private Welvorio.RichClient.MC3Controls.View.Vehicle.BoatBasics vwBoatBasics;
    private System.Windows.Forms.TabControl tabControlMain;
    private System.Windows.Forms.TabPage tpBasic;
    private System.Windows.Forms.TabPage tpPurchase;
    private Welvorio.RichClient.MC3Controls.View.Vehicle.PassengerVehicleExpenses vwPassengerVehicleExpenses;
    private Welvorio.RichClient.MC3Controls.View.Vehicle.BoatMechanical vwMechanical;
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    private Welvorio.RichClient.MC3Controls.View.Vehicle.PassengerVehicleAdmin vwPassengerVehicleSummaryAdmin;
    private System.Windows.Forms.TabPage tpAdmin;
    private Welvorio.RichClient.MC3Controls.View.Vehicle.PassengerVehicleExport vwPassengerVehicleExportRequests;
    private System.Windows.Forms.TabPage tpExportRequests;
    private System.Windows.Forms.TabPage tpAttachments;
    private System.Windows.Forms.TabPage tpExpenses;
    private System.Windows.Forms.TabPage tpSummary;
    private System.Windows.Forms.TabPage tpMechanical;
    private Welvorio.RichClient.MC3Controls.View.Vehicle.PassengerVehiclePurchase vwPassengerVehiclePurchase;
    private Welvorio.RichClient.MC3Controls.View.Base.AppAttachmentList vwAttachments;
    private Welvorio.RichClient.MC3Controls.View.Vehicle.PassengerVehicleSummary vwPassengerVehicleSummary;
    private Welvorio.RichClient.MC3Controls.View.Vehicle.PassengerVehicleExpensesSummary vwPassengerVehicleSummaryExpenses;
    private Welvorio.RichClient.MC3Controls.View.Sale.PassengerVehicleSummaryMode vwPassengerVehicleSummaryMode;
    private System.Windows.Forms.Panel pnlExpenseComponents;
    private Welvorio.RichClient.MC3Controls.View.Vehicle.PassengerVehicleImages vwPassengerVehicleImages;
    private Welvorio.RichClient.MC3Controls.View.CustomField.CustomFieldGroup cfcCustomFields;
    private System.Windows.Forms.TabPage tpCustom;
    private System.Windows.Forms.TabPage tpSpecs;
    private Welvorio.RichClient.MC3Controls.View.Vehicle.BoatExterior vwExteriorSpecs;
    private System.Windows.Forms.TabPage tpInterior;
    private Welvorio.RichClient.MC3Controls.View.Vehicle.BoatInterior vwInterior;
    private void InitializeComponent()
    {
        pnlTabControlWrapper = new System.Windows.Forms.Panel();
        tabControlMain = new System.Windows.Forms.TabControl();
        tpSummary = new System.Windows.Forms.TabPage();
        vwPassengerVehicleSummary = new Welvorio.RichClient.MC3Controls.View.Vehicle.PassengerVehicleSummary();
        tpBasic = new System.Windows.Forms.TabPage();
        vwBoatBasics = new Welvorio.RichClient.MC3Controls.View.Vehicle.BoatBasics();
        tpPurchase = new System.Windows.Forms.TabPage();
        vwPassengerVehiclePurchase = new Welvorio.RichClient.MC3Controls.View.Vehicle.PassengerVehiclePurchase();
        tpExpenses = new System.Windows.Forms.TabPage();
        vwPassengerVehicleExpenses = new Welvorio.RichClient.MC3Controls.View.Vehicle.PassengerVehicleExpenses();
        pnlExpenseComponents = new System.Windows.Forms.Panel();
        vwPassengerVehicleSummaryExpenses = new Welvorio.RichClient.MC3Controls.View.Vehicle.PassengerVehicleExpensesSummary();
        vwPassengerVehicleSummaryMode = new Welvorio.RichClient.MC3Controls.View.Sale.PassengerVehicleSummaryMode();
        tpSpecs = new System.Windows.Forms.TabPage();
        vwExteriorSpecs = new Welvorio.RichClient.MC3Controls.View.Vehicle.BoatExterior();
        tpInterior = new System.Windows.Forms.TabPage();
        vwInterior = new Welvorio.RichClient.MC3Controls.View.Vehicle.BoatInterior();
        tpMechanical = new System.Windows.Forms.TabPage();
        vwMechanical = new Welvorio.RichClient.MC3Controls.View.Vehicle.BoatMechanical();
        tpExportRequests = new System.Windows.Forms.TabPage();
        vwPassengerVehicleExportRequests = new Welvorio.RichClient.MC3Controls.View.Vehicle.PassengerVehicleExport();
        tpAttachments = new System.Windows.Forms.TabPage();
        vwAttachments = new Welvorio.RichClient.MC3Controls.View.Base.AppAttachmentList();
        vwPassengerVehicleImages = new Welvorio.RichClient.MC3Controls.View.Vehicle.PassengerVehicleImages();
        tpAdmin = new System.Windows.Forms.TabPage();
        vwPassengerVehicleSummaryAdmin = new Welvorio.RichClient.MC3Controls.View.Vehicle.PassengerVehicleAdmin();
        tpCustom = new System.Windows.Forms.TabPage();
        cfcCustomFields = new Welvorio.RichClient.MC3Controls.View.CustomField.CustomFieldGroup();
        pnlTabControlWrapper.SuspendLayout();
        tabControlMain.SuspendLayout();
        tpSummary.SuspendLayout();
        tpBasic.SuspendLayout();
        tpPurchase.SuspendLayout();
        tpExpenses.SuspendLayout();
        pnlExpenseComponents.SuspendLayout();
        tpSpecs.SuspendLayout();
        tpInterior.SuspendLayout();
        tpMechanical.SuspendLayout();
        tpExportRequests.SuspendLayout();
        tpAttachments.SuspendLayout();
        tpAdmin.SuspendLayout();
        tpCustom.SuspendLayout();
        SuspendLayout();
        // 
        // pnlBottom
        // 
        pnlBottom.Location = new System.Drawing.Point(0, 706);
        pnlBottom.Size = new System.Drawing.Size(1078, 33);
        // 
        // pnlTabControlWrapper
        // 
        pnlTabControlWrapper.Controls.Add(tabControlMain);
        pnlTabControlWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
        pnlTabControlWrapper.Location = new System.Drawing.Point(0, 49);
        pnlTabControlWrapper.Name = "pnlTabControlWrapper";
        pnlTabControlWrapper.Padding = new System.Windows.Forms.Padding(3);
        pnlTabControlWrapper.Size = new System.Drawing.Size(1078, 657);
        pnlTabControlWrapper.TabIndex = 2;
        // 
        // tabControlMain
        // 
        tabControlMain.Controls.Add(tpSummary);
        tabControlMain.Controls.Add(tpBasic);
        tabControlMain.Controls.Add(tpPurchase);
        tabControlMain.Controls.Add(tpExpenses);
        tabControlMain.Controls.Add(tpSpecs);
        tabControlMain.Controls.Add(tpInterior);
        tabControlMain.Controls.Add(tpMechanical);
        tabControlMain.Controls.Add(tpExportRequests);
        tabControlMain.Controls.Add(tpAttachments);
        tabControlMain.Controls.Add(tpAdmin);
        tabControlMain.Controls.Add(tpCustom);
        tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
        tabControlMain.Location = new System.Drawing.Point(3, 3);
        tabControlMain.Name = "tabControlMain";
        tabControlMain.SelectedIndex = 0;
        tabControlMain.Size = new System.Drawing.Size(1072, 651);
        tabControlMain.TabIndex = 0;
        tabControlMain.Selected += OnTabControlSelected;
        // 
        // tpSummary
        // 
        tpSummary.Controls.Add(vwPassengerVehicleSummary);
        tpSummary.Location = new System.Drawing.Point(4, 24);
        tpSummary.Name = "tpSummary";
        tpSummary.Padding = new System.Windows.Forms.Padding(3);
        tpSummary.Size = new System.Drawing.Size(1064, 623);
        tpSummary.TabIndex = 8;
        tpSummary.Text = "Summary";
        tpSummary.UseVisualStyleBackColor = true;
        // 
        // vwPassengerVehicleSummary
        // 
        vwPassengerVehicleSummary.Dock = System.Windows.Forms.DockStyle.Fill;
        vwPassengerVehicleSummary.Location = new System.Drawing.Point(3, 3);
        vwPassengerVehicleSummary.Name = "vwPassengerVehicleSummary";
        vwPassengerVehicleSummary.Size = new System.Drawing.Size(1058, 617);
        vwPassengerVehicleSummary.TabIndex = 1;
        vwPassengerVehicleSummary.CommandInvoked += OnVehicleSummaryCommandInvoked;
        // 
        // tpBasic
        // 
        tpBasic.Controls.Add(vwBoatBasics);
        tpBasic.Location = new System.Drawing.Point(4, 24);
        tpBasic.Name = "tpBasic";
        tpBasic.Padding = new System.Windows.Forms.Padding(3);
        tpBasic.Size = new System.Drawing.Size(1064, 623);
        tpBasic.TabIndex = 0;
        tpBasic.Text = "Basics";
        tpBasic.UseVisualStyleBackColor = true;
        // 
        // vwBoatBasics
        // 
        vwBoatBasics.Dock = System.Windows.Forms.DockStyle.Fill;
        vwBoatBasics.Location = new System.Drawing.Point(3, 3);
        vwBoatBasics.Name = "vwBoatBasics";
        vwBoatBasics.Size = new System.Drawing.Size(1058, 617);
        vwBoatBasics.TabIndex = 0;
        vwBoatBasics.CommandInvoked += OnBasicsCommandInvoked;
        // 
        // tpPurchase
        // 
        tpPurchase.Controls.Add(vwPassengerVehiclePurchase);
        tpPurchase.Location = new System.Drawing.Point(4, 24);
        tpPurchase.Name = "tpPurchase";
        tpPurchase.Padding = new System.Windows.Forms.Padding(3);
        tpPurchase.Size = new System.Drawing.Size(1064, 623);
        tpPurchase.TabIndex = 1;
        tpPurchase.Text = "Purchase Info";
        tpPurchase.UseVisualStyleBackColor = true;
        // 
        // vwPassengerVehiclePurchase
        // 
        vwPassengerVehiclePurchase.Dock = System.Windows.Forms.DockStyle.Fill;
        vwPassengerVehiclePurchase.Location = new System.Drawing.Point(3, 3);
        vwPassengerVehiclePurchase.Name = "vwPassengerVehiclePurchase";
        vwPassengerVehiclePurchase.Size = new System.Drawing.Size(1058, 617);
        vwPassengerVehiclePurchase.TabIndex = 1;
        vwPassengerVehiclePurchase.CommandInvoked += OnPurchaseCommandInvoked;
        // 
        // tpExpenses
        // 
        tpExpenses.Controls.Add(vwPassengerVehicleExpenses);
        tpExpenses.Controls.Add(pnlExpenseComponents);
        tpExpenses.Location = new System.Drawing.Point(4, 24);
        tpExpenses.Name = "tpExpenses";
        tpExpenses.Padding = new System.Windows.Forms.Padding(3);
        tpExpenses.Size = new System.Drawing.Size(1064, 623);
        tpExpenses.TabIndex = 2;
        tpExpenses.Text = "Recon Expenses";
        tpExpenses.UseVisualStyleBackColor = true;
        // 
        // vwPassengerVehicleExpenses
        // 
        vwPassengerVehicleExpenses.Dock = System.Windows.Forms.DockStyle.Fill;
        vwPassengerVehicleExpenses.Location = new System.Drawing.Point(3, 3);
        vwPassengerVehicleExpenses.Name = "vwPassengerVehicleExpenses";
        vwPassengerVehicleExpenses.Size = new System.Drawing.Size(757, 617);
        vwPassengerVehicleExpenses.TabIndex = 3;
        vwPassengerVehicleExpenses.CommandInvoked += OnExpenseCommandInvoked;
        // 
        // pnlExpenseComponents
        // 
        pnlExpenseComponents.Controls.Add(vwPassengerVehicleSummaryExpenses);
        pnlExpenseComponents.Controls.Add(vwPassengerVehicleSummaryMode);
        pnlExpenseComponents.Dock = System.Windows.Forms.DockStyle.Right;
        pnlExpenseComponents.Location = new System.Drawing.Point(760, 3);
        pnlExpenseComponents.Name = "pnlExpenseComponents";
        pnlExpenseComponents.Padding = new System.Windows.Forms.Padding(14, 12, 14, 12);
        pnlExpenseComponents.Size = new System.Drawing.Size(301, 617);
        pnlExpenseComponents.TabIndex = 5;
        // 
        // vwPassengerVehicleSummaryExpenses
        // 
        vwPassengerVehicleSummaryExpenses.Dock = System.Windows.Forms.DockStyle.Fill;
        vwPassengerVehicleSummaryExpenses.Location = new System.Drawing.Point(14, 12);
        vwPassengerVehicleSummaryExpenses.Name = "vwPassengerVehicleSummaryExpenses";
        vwPassengerVehicleSummaryExpenses.SelectedTaxStatusEnum = Package.Core.DataObjects.TaxStatusEnum.Taxable;
        vwPassengerVehicleSummaryExpenses.Size = new System.Drawing.Size(273, 557);
        vwPassengerVehicleSummaryExpenses.TabIndex = 4;
        vwPassengerVehicleSummaryExpenses.TabStop = false;
        // 
        // vwPassengerVehicleSummaryMode
        // 
        vwPassengerVehicleSummaryMode.Dock = System.Windows.Forms.DockStyle.Bottom;
        vwPassengerVehicleSummaryMode.Location = new System.Drawing.Point(14, 569);
        vwPassengerVehicleSummaryMode.Name = "vwPassengerVehicleSummaryMode";
        vwPassengerVehicleSummaryMode.Size = new System.Drawing.Size(273, 36);
        vwPassengerVehicleSummaryMode.TabIndex = 5;
        vwPassengerVehicleSummaryMode.TabStop = false;
        vwPassengerVehicleSummaryMode.CommandInvoked += OnSummaryModeCommandInvoked;
        // 
        // tpSpecs
        // 
        tpSpecs.Controls.Add(vwExteriorSpecs);
        tpSpecs.Location = new System.Drawing.Point(4, 24);
        tpSpecs.Name = "tpSpecs";
        tpSpecs.Padding = new System.Windows.Forms.Padding(3);
        tpSpecs.Size = new System.Drawing.Size(1064, 623);
        tpSpecs.TabIndex = 11;
        tpSpecs.Text = "Exterior";
        tpSpecs.UseVisualStyleBackColor = true;
        // 
        // vwExteriorSpecs
        // 
        vwExteriorSpecs.Dock = System.Windows.Forms.DockStyle.Fill;
        vwExteriorSpecs.Location = new System.Drawing.Point(3, 3);
        vwExteriorSpecs.Name = "vwExteriorSpecs";
        vwExteriorSpecs.Size = new System.Drawing.Size(1058, 617);
        vwExteriorSpecs.TabIndex = 4;
        vwExteriorSpecs.CommandInvoked += OnExteriorCommandInvoked;
        // 
        // tpInterior
        // 
        tpInterior.Controls.Add(vwInterior);
        tpInterior.Location = new System.Drawing.Point(4, 24);
        tpInterior.Name = "tpInterior";
        tpInterior.Padding = new System.Windows.Forms.Padding(3);
        tpInterior.Size = new System.Drawing.Size(1064, 623);
        tpInterior.TabIndex = 12;
        tpInterior.Text = "Interior";
        tpInterior.UseVisualStyleBackColor = true;
        // 
        // vwInterior
        // 
        vwInterior.Dock = System.Windows.Forms.DockStyle.Fill;
        vwInterior.Location = new System.Drawing.Point(3, 3);
        vwInterior.Name = "vwInterior";
        vwInterior.Size = new System.Drawing.Size(1058, 617);
        vwInterior.TabIndex = 4;
        vwInterior.CommandInvoked += OnInteriorCommandInvoked;
        // 
        // tpMechanical
        // 
        tpMechanical.Controls.Add(vwMechanical);
        tpMechanical.Location = new System.Drawing.Point(4, 24);
        tpMechanical.Name = "tpMechanical";
        tpMechanical.Padding = new System.Windows.Forms.Padding(3);
        tpMechanical.Size = new System.Drawing.Size(1064, 623);
        tpMechanical.TabIndex = 5;
        tpMechanical.Text = "Mechanical";
        tpMechanical.UseVisualStyleBackColor = true;
        // 
        // vwMechanical
        // 
        vwMechanical.Dock = System.Windows.Forms.DockStyle.Fill;
        vwMechanical.Location = new System.Drawing.Point(3, 3);
        vwMechanical.Name = "vwMechanical";
        vwMechanical.Size = new System.Drawing.Size(1058, 617);
        vwMechanical.TabIndex = 3;
        vwMechanical.CommandInvoked += OnMechanicalCommandInvoked;
        // 
        // tpExportRequests
        // 
        tpExportRequests.Controls.Add(vwPassengerVehicleExportRequests);
        tpExportRequests.Location = new System.Drawing.Point(4, 24);
        tpExportRequests.Name = "tpExportRequests";
        tpExportRequests.Padding = new System.Windows.Forms.Padding(3);
        tpExportRequests.Size = new System.Drawing.Size(1064, 623);
        tpExportRequests.TabIndex = 7;
        tpExportRequests.Text = "Export Requests";
        tpExportRequests.UseVisualStyleBackColor = true;
        // 
        // vwPassengerVehicleExportRequests
        // 
        vwPassengerVehicleExportRequests.Dock = System.Windows.Forms.DockStyle.Fill;
        vwPassengerVehicleExportRequests.Location = new System.Drawing.Point(3, 3);
        vwPassengerVehicleExportRequests.Name = "vwPassengerVehicleExportRequests";
        vwPassengerVehicleExportRequests.Size = new System.Drawing.Size(1058, 617);
        vwPassengerVehicleExportRequests.TabIndex = 4;
        vwPassengerVehicleExportRequests.CommandInvoked += OnExportRequestsCommandInvoked;
        // 
        // tpAttachments
        // 
        tpAttachments.Controls.Add(vwAttachments);
        tpAttachments.Controls.Add(vwPassengerVehicleImages);
        tpAttachments.Location = new System.Drawing.Point(4, 24);
        tpAttachments.Name = "tpAttachments";
        tpAttachments.Padding = new System.Windows.Forms.Padding(3);
        tpAttachments.Size = new System.Drawing.Size(1064, 623);
        tpAttachments.TabIndex = 9;
        tpAttachments.Text = "Docs/Pics";
        tpAttachments.UseVisualStyleBackColor = true;
        // 
        // vwAttachments
        // 
        vwAttachments.Dock = System.Windows.Forms.DockStyle.Fill;
        vwAttachments.Location = new System.Drawing.Point(3, 3);
        vwAttachments.Name = "vwAttachments";
        vwAttachments.Size = new System.Drawing.Size(1058, 397);
        vwAttachments.TabIndex = 0;
        vwAttachments.Vehicle = null;
        vwAttachments.AttachmentCommandInvoked += OnAttachmentCommandInvoked;
        // 
        // vwPassengerVehicleImages
        // 
        vwPassengerVehicleImages.Dock = System.Windows.Forms.DockStyle.Bottom;
        vwPassengerVehicleImages.Location = new System.Drawing.Point(3, 400);
        vwPassengerVehicleImages.Name = "vwPassengerVehicleImages";
        vwPassengerVehicleImages.Size = new System.Drawing.Size(1058, 220);
        vwPassengerVehicleImages.TabIndex = 1;
        // 
        // tpAdmin
        // 
        tpAdmin.Controls.Add(vwPassengerVehicleSummaryAdmin);
        tpAdmin.Location = new System.Drawing.Point(4, 24);
        tpAdmin.Name = "tpAdmin";
        tpAdmin.Padding = new System.Windows.Forms.Padding(3);
        tpAdmin.Size = new System.Drawing.Size(1064, 623);
        tpAdmin.TabIndex = 6;
        tpAdmin.Text = "Admin";
        tpAdmin.UseVisualStyleBackColor = true;
        // 
        // vwPassengerVehicleSummaryAdmin
        // 
        vwPassengerVehicleSummaryAdmin.Dock = System.Windows.Forms.DockStyle.Fill;
        vwPassengerVehicleSummaryAdmin.Location = new System.Drawing.Point(3, 3);
        vwPassengerVehicleSummaryAdmin.Name = "vwPassengerVehicleSummaryAdmin";
        vwPassengerVehicleSummaryAdmin.Size = new System.Drawing.Size(1058, 617);
        vwPassengerVehicleSummaryAdmin.TabIndex = 3;
        vwPassengerVehicleSummaryAdmin.CommandInvoked += OnAdminCommandInvoked;
        // 
        // tpCustom
        // 
        tpCustom.Controls.Add(cfcCustomFields);
        tpCustom.Location = new System.Drawing.Point(4, 24);
        tpCustom.Name = "tpCustom";
        tpCustom.Padding = new System.Windows.Forms.Padding(3);
        tpCustom.Size = new System.Drawing.Size(1064, 623);
        tpCustom.TabIndex = 10;
        tpCustom.Text = "Custom";
        tpCustom.UseVisualStyleBackColor = true;
        // 
        // cfcCustomFields
        // 
        cfcCustomFields.Dock = System.Windows.Forms.DockStyle.Fill;
        cfcCustomFields.Location = new System.Drawing.Point(3, 3);
        cfcCustomFields.Name = "cfcCustomFields";
        cfcCustomFields.Size = new System.Drawing.Size(1058, 617);
        cfcCustomFields.TabIndex = 8;
        // 
        // BoatForm
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        ClientSize = new System.Drawing.Size(1078, 761);
        Controls.Add(pnlTabControlWrapper);
        MinimumSize = new System.Drawing.Size(1094, 800);
        Name = "BoatForm";
        Text = "Boat Form";
        CommandInvoked += OnFormCommandInvoked;
        Controls.SetChildIndex(pnlBottom, 0);
        Controls.SetChildIndex(pnlTabControlWrapper, 0);
        pnlTabControlWrapper.ResumeLayout(false);
        tabControlMain.ResumeLayout(false);
        tpSummary.ResumeLayout(false);
        tpBasic.ResumeLayout(false);
        tpPurchase.ResumeLayout(false);
        tpExpenses.ResumeLayout(false);
        pnlExpenseComponents.ResumeLayout(false);
        tpSpecs.ResumeLayout(false);
        tpInterior.ResumeLayout(false);
        tpMechanical.ResumeLayout(false);
        tpExportRequests.ResumeLayout(false);
        tpAttachments.ResumeLayout(false);
        tpAdmin.ResumeLayout(false);
        tpCustom.ResumeLayout(false);
        ResumeLayout(false);
        PerformLayout();
    }
    #endregion
}
