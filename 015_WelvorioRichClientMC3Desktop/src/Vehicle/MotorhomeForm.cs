/*
 * Presents one vehicle record as a tabbed form, each tab hosting a view control. The constructor
 * builds the controls, and SetVariables hands each view to the base class and initializes it with
 * the current vehicle. SetVariables then removes or disables tabs according to security rights,
 * the number of active custom fields and the licensed edition. Every view's command event funnels
 * through InvokeMenuCommandHandler, which shows a wait cursor and forwards to the base class only
 * while the current object is a DOVehicle. Switching tabs refills the form, and loads attachments
 * or rebinds the summary when those tabs are chosen.
 */
namespace Welvorio.RichClient.MC3Desktop.Vehicle;

using System;
using ElbelioEditionEnum = Welvorio.Package.Core.DataObjects.ElbelioEdition;
using System.ComponentModel;
using System.Windows.Forms;
using Welvorio.Package.Core.DataObjects;
using GarveRo.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Vehicle;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.Sale;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;

/// <summary>
/// Mixes motorhome-specific views (basics, exterior, interior, mechanical) with passenger-vehicle
/// views shared by other vehicle forms.
/// </summary>
public class MotorhomeForm : VehicleFormBase
{
  /// <summary>
  /// Designer-owned container, released in Dispose before the base class is disposed.
  /// </summary>
  private IContainer components = null;
  private Panel pnlMain;
  private MotorhomeBasics viewBasicDetails;
  private TabControl tabMain;
  private TabPage tabBasicDetails;
  private TabPage tabPurchase;
  private TabPage tabExpenses;
  private TabPage tabExterior;
  private TabPage tabInterior;
  private TabPage tabMechanical;
  private TabPage tabAdmin;
  private MotorhomeExterior viewExterior;
  private MotorhomeInterior viewInterior;
  private MotorhomeMechanical viewMechanical;
  private PassengerVehicleAdmin viewAdmin;
  private TabPage tabExport;
  private PassengerVehicleExport viewExport;
  private TabPage tabAttachments;
  private TabPage tabSummary;
  private PassengerVehicleExpenses viewExpenses;
  private PassengerVehiclePurchase viewPurchase;
  private AppAttachmentList viewAttachments;
  private PassengerVehicleSummary viewSummary;
  private PassengerVehicleExpensesSummary viewExpenseSummary;
  private Panel pnlExpenseSummary;
  private TabPage tabCustom;
  private PassengerVehicleSummaryMode viewSummaryMode;
  private PassengerVehicleImages viewImages;
  private Welvorio.RichClient.MC3Controls.View.CustomField.CustomFieldGroup viewCustom;

  public MotorhomeForm()
  {
    InitializeComponent();
    SetVariables();
  }

  /// <summary>
  /// InitializeComponent must run before SetVariables, because SetVariables copies the field
  /// references that InitializeComponent creates; reversing the order would hand null views to the
  /// base class.
  /// </summary>
  public MotorhomeForm(ApplicationUserContext userContext, DOVehicle vehicle) : base(userContext, vehicle)
  {
    InitializeComponent();
    SetVariables();

    this.InitializeComponentApp();

    // Summary is first in designer order and is never removed, so index 1 is the second remaining
    // tab. For a template, the security block is skipped and this is always Basic Details. Saving
    // is hidden because a template record is not saved from here.
    if (vehicle.RecordType == VehicleRecordType.Template)
    {
      this.tabMain.SelectedIndex = 1;
      // The pattern match skips hiding when SaveButton is null or not a Control.
      if (this.SaveButton is Control saveButton)
        saveButton.Visible = false;
    }
    else if (vehicle.PersistenceStatus == ObjectPersistenceStatus.New)
    {
      // For a new record, index 1 may differ: if Basic Details was removed for lack of rights,
      // index 1 lands on Purchase Summary instead.
      this.tabMain.SelectedIndex = 1;
    }
  }

  /// <summary>
  /// Assigns every view to the base-class properties, then initializes the form with the vehicle
  /// and prunes tabs; the constructors call it only after InitializeComponent.
  /// </summary>
  private void SetVariables()
  {
    this.ViewBasicDetails = viewBasicDetails;
    this.ViewExterior = viewExterior;
    this.ViewInterior = viewInterior;
    this.ViewMechanical = viewMechanical;
    this.ViewAdmin = viewAdmin;
    this.ViewExport = viewExport;
    this.ViewExpenses = viewExpenses;
    this.ViewPurchase = viewPurchase;
    this.ViewAttachments = viewAttachments;
    this.ViewImages = viewImages;
    this.ViewSummary = viewSummary;
    this.ViewExpenseSummary = viewExpenseSummary;
    this.ViewCustom = viewCustom;
    this.ViewSummaryMode = viewSummaryMode;
    DOVehicle vehicle = (DOVehicle)this.CurrentDataObject;
    this.InitializeForm(vehicle);

    // Templates bypass every rights check, so only the custom-field and edition rules below can
    // remove their tabs.
    if (vehicle.RecordType != VehicleRecordType.Template)
    {
      if (!HasSecurityRight(SecurityRight.PassengerVehicleRisk))
        this.SetMenuItemEnabled(this.mainTool.Items, ViewActionHandler.RecomputeRisk, false);

      if (!HasSecurityRight(SecurityRight.ViewColor))
        this.SetMenuItemEnabled(this.mainTool.Items, ViewActionHandler.ViewColor, false);

      // Pattern repeated per tab: lacking the read right removes the page, while holding read
      // without write keeps it visible but disabled.
      if (!HasSecurityRight(SecurityRight.PassengerVehicleBasicDetails))
        this.tabMain.TabPages.Remove(this.tabBasicDetails);
      else if (!HasSecurityRight(SecurityRight.PassengerVehicleBasicDetailsWrite))
        this.tabBasicDetails.Enabled = false;

      if (!HasSecurityRight(SecurityRight.PassengerVehiclePurchase))
        this.tabMain.TabPages.Remove(this.tabPurchase);
      else if (!HasSecurityRight(SecurityRight.PassengerVehiclePurchaseWrite))
        this.tabPurchase.Enabled = false;

      // Expenses is also removed when the user's security scope lacks the dealership given by the
      // vehicle's company, even if both expense rights are held.
      if (!HasSecurityRight(SecurityRight.PassengerVehicleExpenses) || !SecurityScopeHasDealership(vehicle.CompanyId))
        this.tabMain.TabPages.Remove(this.tabExpenses);
      else if (!HasSecurityRight(SecurityRight.PassengerVehicleExpensesWrite))
        this.tabExpenses.Enabled = false;

      // Here, and for interior and mechanical, missing write access calls SetDisabled on the view
      // rather than disabling the whole tab page.
      if (!HasSecurityRight(SecurityRight.PassengerVehicleExterior))
        this.tabMain.TabPages.Remove(this.tabExterior);
      else if (!HasSecurityRight(SecurityRight.PassengerVehicleExteriorWrite))
        this.viewExterior.SetDisabled();

      if (!HasSecurityRight(SecurityRight.PassengerVehicleInterior))
        this.tabMain.TabPages.Remove(this.tabInterior);
      else if (!HasSecurityRight(SecurityRight.PassengerVehicleInteriorWrite))
        this.viewInterior.SetDisabled();

      if (!HasSecurityRight(SecurityRight.PassengerVehicleMechanical))
        this.tabMain.TabPages.Remove(this.tabMechanical);
      else if (!HasSecurityRight(SecurityRight.PassengerVehicleMechanicalWrite))
        this.viewMechanical.SetDisabled();

      if (!HasSecurityRight(SecurityRight.PassengerVehicleExport))
        this.tabMain.TabPages.Remove(this.tabExport);
      else if (!HasSecurityRight(SecurityRight.PassengerVehicleExportWrite))
        this.tabExport.Enabled = false;

      // One write right governs both controls on this tab: the image strip is disabled and the
      // attachment list is set disabled.
      if (!HasSecurityRight(SecurityRight.PassengerVehicleAttachments))
        this.tabMain.TabPages.Remove(this.tabAttachments);
      else if (!HasSecurityRight(SecurityRight.PassengerVehicleAttachmentsWrite))
      {
        this.viewImages.Enabled = false;
        this.viewAttachments.SetDisabled();
      }

      if (!HasSecurityRight(SecurityRight.PassengerVehicleAdmin))
        this.tabMain.TabPages.Remove(this.tabAdmin);
      else if (!HasSecurityRight(SecurityRight.PassengerVehicleAdminWrite))
        this.tabAdmin.Enabled = false;

      if (!HasSecurityRight(SecurityRight.PassengerVehicleCustom))
        this.tabMain.TabPages.Remove(this.tabCustom);
      else if (!HasSecurityRight(SecurityRight.PassengerVehicleCustomWrite))
        this.tabCustom.Enabled = false;
    }

    // Runs for templates too, so the Custom tab disappears whenever no custom field is active,
    // regardless of rights.
    if (this.GetBFEnvironment(CurrentUserContext).SelectConfigContainer().CustomFields.GetActiveItems().Count == 0) this.tabMain.TabPages.Remove(this.tabCustom); // no custom fields checked to display

    // The Express edition never shows the expenses tab, whatever the user's rights.
    if (CachedLicense.ElbelioEdition == ElbelioEditionEnum.Express)
    {
      tabMain.TabPages.Remove(tabExpenses);
    }
  }

  /// <summary>
  /// Each per-view handler exists only so the designer can wire a distinct event; all of them share
  /// the same cursor and type-check path.
  /// </summary>
  private void viewMenuCommandHandler(object sender, CommandEventArgs e)
  {
    InvokeMenuCommandHandler(sender, e);
  }

  private void viewSummaryCommandHandler(object sender, CommandEventArgs e)
  {
    InvokeMenuCommandHandler(sender, e);
  }

  private void viewSummaryModeCommandHandler(object sender, CommandEventArgs e)
  {
    InvokeMenuCommandHandler(sender, e);
  }

  private void viewCommandHandler(object sender, CommandEventArgs e)
  {
    InvokeMenuCommandHandler(sender, e);
  }

  private void viewExteriorCommandHandler(object sender, CommandEventArgs e)
  {
    InvokeMenuCommandHandler(sender, e);
  }

  private void viewInteriorCommandHandler(object sender, CommandEventArgs e)
  {
    InvokeMenuCommandHandler(sender, e);
  }

  private void viewMechanicalCommandHandler(object sender, CommandEventArgs e)
  {
    InvokeMenuCommandHandler(sender, e);
  }

  private void viewAdminCommandHandler(object sender, CommandEventArgs e)
  {
    InvokeMenuCommandHandler(sender, e);
  }

  private void viewExportCommandHandler(object sender, CommandEventArgs e)
  {
    InvokeMenuCommandHandler(sender, e);
  }

  private void viewExpensesCommandHandler(object sender, CommandEventArgs e)
  {
    InvokeMenuCommandHandler(sender, e);
  }

  private void viewPurchaseCommandHandler(object sender, CommandEventArgs e)
  {
    InvokeMenuCommandHandler(sender, e);
  }

  /// <summary>
  /// Attachment commands go straight to the base class, without the wait cursor or the DOVehicle
  /// check used for other commands.
  /// </summary>
  private void viewAttachments_AttachmentCommandHandler(object sender, AttachmentEventArgs e)
  {
    base.InvokeAttachmentCommand(sender, e);
  }

  /// <summary>
  /// Every tab switch refills the form from the current object first; attachments are loaded only
  /// when their tab is entered, and the summary is rebound on each visit to it.
  /// </summary>
  private async void MotorhomeForm_Selected(object sender, TabControlEventArgs e)
  {
    if (this.CurrentDataObject is DOVehicle vehicle)
    {
      this.Fill(CurrentDataObject);

      if (this.tabMain.SelectedTab == this.tabAttachments)
      {
        await this.InitializeViewAttachments(vehicle);
      }
      else if (this.tabMain.SelectedTab == this.tabSummary)
      {
        this.viewSummary.Bind(this.CurrentDataObject);
      }
    }
  }

  /// <summary>
  /// The finally block restores the default cursor even when the command throws.
  /// </summary>
  private void InvokeMenuCommandHandler(object sender, CommandEventArgs e)
  {
    try
    {
      Cursor.Current = Cursors.WaitCursor;

      this.InvokeCommandMain(sender, e);
    }
    finally
    {
      Cursor.Current = Cursors.Default;
    }
  }

  /// <summary>
  /// Commands are silently ignored unless the current data object is a DOVehicle.
  /// </summary>
  private void InvokeCommandMain(object sender, CommandEventArgs e)
  {
    if (this.CurrentDataObject is DOVehicle)
    {
      this.InvokeCommandBase(sender, e);
    }
  }

  /// <summary>
  /// Disposes the designer container only on explicit disposal, not during finalization, then lets
  /// the base class release its own resources.
  /// </summary>
  protected override void Dispose(bool disposing)
  {
    if (disposing)
    {
      if (this.components != null)
        this.components.Dispose();
    }
    base.Dispose(disposing);
  }

  /// <summary>
  /// Required method for Designer support - do not modify
  /// the contents of this method with the code editor.
  /// </summary>
  private void InitializeComponent()
  {
    this.pnlMain = new System.Windows.Forms.Panel();
    this.tabMain = new System.Windows.Forms.TabControl();
    this.tabSummary = new System.Windows.Forms.TabPage();
    this.viewSummary = new PassengerVehicleSummary();
    this.tabBasicDetails = new System.Windows.Forms.TabPage();
    this.viewBasicDetails = new MotorhomeBasics();
    this.tabPurchase = new System.Windows.Forms.TabPage();
    this.viewPurchase = new PassengerVehiclePurchase();
    this.tabExpenses = new System.Windows.Forms.TabPage();
    this.viewExpenses = new PassengerVehicleExpenses();
    this.pnlExpenseSummary = new System.Windows.Forms.Panel();
    this.viewExpenseSummary = new PassengerVehicleExpensesSummary();
    this.viewSummaryMode = new PassengerVehicleSummaryMode();
    this.tabExterior = new System.Windows.Forms.TabPage();
    this.viewExterior = new MotorhomeExterior();
    this.tabInterior = new System.Windows.Forms.TabPage();
    this.viewInterior = new MotorhomeInterior();
    this.tabMechanical = new System.Windows.Forms.TabPage();
    this.viewMechanical = new MotorhomeMechanical();
    this.tabExport = new System.Windows.Forms.TabPage();
    this.viewExport = new PassengerVehicleExport();
    this.tabAttachments = new System.Windows.Forms.TabPage();
    this.viewAttachments = new AppAttachmentList();
    this.viewImages = new PassengerVehicleImages();
    this.tabAdmin = new System.Windows.Forms.TabPage();
    this.viewAdmin = new PassengerVehicleAdmin();
    this.tabCustom = new System.Windows.Forms.TabPage();
    this.viewCustom = new Welvorio.RichClient.MC3Controls.View.CustomField.CustomFieldGroup();
    this.pnlMain.SuspendLayout();
    this.tabMain.SuspendLayout();
    this.tabSummary.SuspendLayout();
    this.tabBasicDetails.SuspendLayout();
    this.tabPurchase.SuspendLayout();
    this.tabExpenses.SuspendLayout();
    this.pnlExpenseSummary.SuspendLayout();
    this.tabExterior.SuspendLayout();
    this.tabInterior.SuspendLayout();
    this.tabMechanical.SuspendLayout();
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
    // pnlMain
    // 
    this.pnlMain.Controls.Add(this.tabMain);
    this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
    this.pnlMain.Location = new System.Drawing.Point(0, 49);
    this.pnlMain.Name = "pnlMain";
    this.pnlMain.Padding = new System.Windows.Forms.Padding(3);
    this.pnlMain.Size = new System.Drawing.Size(1078, 635);
    this.pnlMain.TabIndex = 2;
    // 
    // tabMain
    // 
    this.tabMain.Controls.Add(this.tabSummary);
    this.tabMain.Controls.Add(this.tabBasicDetails);
    this.tabMain.Controls.Add(this.tabPurchase);
    this.tabMain.Controls.Add(this.tabExpenses);
    this.tabMain.Controls.Add(this.tabExterior);
    this.tabMain.Controls.Add(this.tabInterior);
    this.tabMain.Controls.Add(this.tabMechanical);
    this.tabMain.Controls.Add(this.tabExport);
    this.tabMain.Controls.Add(this.tabAttachments);
    this.tabMain.Controls.Add(this.tabAdmin);
    this.tabMain.Controls.Add(this.tabCustom);
    this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
    this.tabMain.Location = new System.Drawing.Point(3, 3);
    this.tabMain.Name = "tabMain";
    this.tabMain.SelectedIndex = 0;
    this.tabMain.Size = new System.Drawing.Size(1072, 629);
    this.tabMain.TabIndex = 0;
    this.tabMain.Selected += new System.Windows.Forms.TabControlEventHandler(this.MotorhomeForm_Selected);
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
    this.viewSummary.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.viewSummaryCommandHandler);
    // 
    // tabBasicDetails
    // 
    this.tabBasicDetails.Controls.Add(this.viewBasicDetails);
    this.tabBasicDetails.Location = new System.Drawing.Point(4, 24);
    this.tabBasicDetails.Name = "tabBasicDetails";
    this.tabBasicDetails.Padding = new System.Windows.Forms.Padding(3);
    this.tabBasicDetails.Size = new System.Drawing.Size(1064, 601);
    this.tabBasicDetails.TabIndex = 0;
    this.tabBasicDetails.Text = "Basic Details";
    this.tabBasicDetails.UseVisualStyleBackColor = true;
    // 
    // viewBasicDetails
    // 
    this.viewBasicDetails.Dock = System.Windows.Forms.DockStyle.Fill;
    this.viewBasicDetails.Location = new System.Drawing.Point(3, 3);
    this.viewBasicDetails.Name = "viewBasicDetails";
    this.viewBasicDetails.Size = new System.Drawing.Size(1058, 595);
    this.viewBasicDetails.TabIndex = 0;
    this.viewBasicDetails.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.viewCommandHandler);
    // 
    // tabPurchase
    // 
    this.tabPurchase.Controls.Add(this.viewPurchase);
    this.tabPurchase.Location = new System.Drawing.Point(4, 24);
    this.tabPurchase.Name = "tabPurchase";
    this.tabPurchase.Padding = new System.Windows.Forms.Padding(3);
    this.tabPurchase.Size = new System.Drawing.Size(1064, 601);
    this.tabPurchase.TabIndex = 1;
    this.tabPurchase.Text = "Purchase Summary";
    this.tabPurchase.UseVisualStyleBackColor = true;
    // 
    // viewPurchase
    // 
    this.viewPurchase.Dock = System.Windows.Forms.DockStyle.Fill;
    this.viewPurchase.Location = new System.Drawing.Point(3, 3);
    this.viewPurchase.Name = "viewPurchase";
    this.viewPurchase.Size = new System.Drawing.Size(1058, 595);
    this.viewPurchase.TabIndex = 1;
    this.viewPurchase.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.viewPurchaseCommandHandler);
    // 
    // tabExpenses
    // 
    this.tabExpenses.Controls.Add(this.viewExpenses);
    this.tabExpenses.Controls.Add(this.pnlExpenseSummary);
    this.tabExpenses.Location = new System.Drawing.Point(4, 24);
    this.tabExpenses.Name = "tabExpenses";
    this.tabExpenses.Padding = new System.Windows.Forms.Padding(3);
    this.tabExpenses.Size = new System.Drawing.Size(1064, 601);
    this.tabExpenses.TabIndex = 2;
    this.tabExpenses.Text = "Transaction Summary";
    this.tabExpenses.UseVisualStyleBackColor = true;
    // 
    // viewExpenses
    // 
    this.viewExpenses.Dock = System.Windows.Forms.DockStyle.Fill;
    this.viewExpenses.Location = new System.Drawing.Point(3, 3);
    this.viewExpenses.Name = "viewExpenses";
    this.viewExpenses.Size = new System.Drawing.Size(757, 595);
    this.viewExpenses.TabIndex = 3;
    this.viewExpenses.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.viewExpensesCommandHandler);
    // 
    // pnlExpenseSummary
    // 
    this.pnlExpenseSummary.Controls.Add(this.viewExpenseSummary);
    this.pnlExpenseSummary.Controls.Add(this.viewSummaryMode);
    this.pnlExpenseSummary.Dock = System.Windows.Forms.DockStyle.Right;
    this.pnlExpenseSummary.Location = new System.Drawing.Point(760, 3);
    this.pnlExpenseSummary.Name = "pnlExpenseSummary";
    this.pnlExpenseSummary.Padding = new System.Windows.Forms.Padding(14, 12, 14, 12);
    this.pnlExpenseSummary.Size = new System.Drawing.Size(301, 595);
    this.pnlExpenseSummary.TabIndex = 5;
    // 
    // viewExpenseSummary
    // 
    this.viewExpenseSummary.Dock = System.Windows.Forms.DockStyle.Fill;
    this.viewExpenseSummary.Location = new System.Drawing.Point(14, 12);
    this.viewExpenseSummary.Name = "viewExpenseSummary";
    this.viewExpenseSummary.SelectedTaxStatusEnum = TaxStatusEnum.Exclusive;
    this.viewExpenseSummary.Size = new System.Drawing.Size(273, 535);
    this.viewExpenseSummary.TabIndex = 4;
    this.viewExpenseSummary.TabStop = false;
    // 
    // viewSummaryMode
    // 
    this.viewSummaryMode.Dock = System.Windows.Forms.DockStyle.Bottom;
    this.viewSummaryMode.Location = new System.Drawing.Point(14, 547);
    this.viewSummaryMode.Name = "viewSummaryMode";
    this.viewSummaryMode.Size = new System.Drawing.Size(273, 36);
    this.viewSummaryMode.TabIndex = 5;
    this.viewSummaryMode.TabStop = false;
    this.viewSummaryMode.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.viewSummaryModeCommandHandler);
    // 
    // tabExterior
    // 
    this.tabExterior.Controls.Add(this.viewExterior);
    this.tabExterior.Location = new System.Drawing.Point(4, 24);
    this.tabExterior.Name = "tabExterior";
    this.tabExterior.Padding = new System.Windows.Forms.Padding(3);
    this.tabExterior.Size = new System.Drawing.Size(1064, 601);
    this.tabExterior.TabIndex = 3;
    this.tabExterior.Text = "Condition";
    this.tabExterior.UseVisualStyleBackColor = true;
    // 
    // viewExterior
    // 
    this.viewExterior.Dock = System.Windows.Forms.DockStyle.Fill;
    this.viewExterior.Location = new System.Drawing.Point(3, 3);
    this.viewExterior.Name = "viewExterior";
    this.viewExterior.Size = new System.Drawing.Size(1058, 595);
    this.viewExterior.TabIndex = 1;
    this.viewExterior.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.viewExteriorCommandHandler);
    // 
    // tabInterior
    // 
    this.tabInterior.Controls.Add(this.viewInterior);
    this.tabInterior.Location = new System.Drawing.Point(4, 24);
    this.tabInterior.Name = "tabInterior";
    this.tabInterior.Padding = new System.Windows.Forms.Padding(3);
    this.tabInterior.Size = new System.Drawing.Size(1064, 601);
    this.tabInterior.TabIndex = 4;
    this.tabInterior.Text = "Options";
    this.tabInterior.UseVisualStyleBackColor = true;
    // 
    // viewInterior
    // 
    this.viewInterior.Dock = System.Windows.Forms.DockStyle.Fill;
    this.viewInterior.Location = new System.Drawing.Point(3, 3);
    this.viewInterior.Name = "viewInterior";
    this.viewInterior.Size = new System.Drawing.Size(1058, 595);
    this.viewInterior.TabIndex = 2;
    this.viewInterior.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.viewInteriorCommandHandler);
    // 
    // tabMechanical
    // 
    this.tabMechanical.Controls.Add(this.viewMechanical);
    this.tabMechanical.Location = new System.Drawing.Point(4, 24);
    this.tabMechanical.Name = "tabMechanical";
    this.tabMechanical.Padding = new System.Windows.Forms.Padding(3);
    this.tabMechanical.Size = new System.Drawing.Size(1064, 601);
    this.tabMechanical.TabIndex = 5;
    this.tabMechanical.Text = "Outfitting";
    this.tabMechanical.UseVisualStyleBackColor = true;
    // 
    // viewMechanical
    // 
    this.viewMechanical.Dock = System.Windows.Forms.DockStyle.Fill;
    this.viewMechanical.Location = new System.Drawing.Point(3, 3);
    this.viewMechanical.Name = "viewMechanical";
    this.viewMechanical.Size = new System.Drawing.Size(1058, 595);
    this.viewMechanical.TabIndex = 3;
    this.viewMechanical.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.viewMechanicalCommandHandler);
    // 
    // tabExport
    // 
    this.tabExport.Controls.Add(this.viewExport);
    this.tabExport.Location = new System.Drawing.Point(4, 24);
    this.tabExport.Name = "tabExport";
    this.tabExport.Size = new System.Drawing.Size(1064, 601);
    this.tabExport.TabIndex = 7;
    this.tabExport.Text = "Export";
    this.tabExport.UseVisualStyleBackColor = true;
    // 
    // viewExport
    // 
    this.viewExport.Dock = System.Windows.Forms.DockStyle.Fill;
    this.viewExport.Location = new System.Drawing.Point(0, 0);
    this.viewExport.Name = "viewExport";
    this.viewExport.Padding = new System.Windows.Forms.Padding(3);
    this.viewExport.Size = new System.Drawing.Size(1064, 601);
    this.viewExport.TabIndex = 4;
    this.viewExport.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.viewExportCommandHandler);
    // 
    // tabAttachments
    // 
    this.tabAttachments.Controls.Add(this.viewAttachments);
    this.tabAttachments.Controls.Add(this.viewImages);
    this.tabAttachments.Location = new System.Drawing.Point(4, 24);
    this.tabAttachments.Name = "tabAttachments";
    this.tabAttachments.Padding = new System.Windows.Forms.Padding(3);
    this.tabAttachments.Size = new System.Drawing.Size(1064, 601);
    this.tabAttachments.TabIndex = 9;
    this.tabAttachments.Text = "Attachments/Images";
    this.tabAttachments.UseVisualStyleBackColor = true;
    // 
    // viewAttachments
    // 
    this.viewAttachments.Dock = System.Windows.Forms.DockStyle.Fill;
    this.viewAttachments.Location = new System.Drawing.Point(3, 3);
    this.viewAttachments.Name = "viewAttachments";
    this.viewAttachments.Size = new System.Drawing.Size(1058, 466);
    this.viewAttachments.TabIndex = 0;
    this.viewAttachments.Vehicle = null;
    this.viewAttachments.AttachmentCommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.AttachmentEventHandler(this.viewAttachments_AttachmentCommandHandler);
    // 
    // viewImages
    // 
    this.viewImages.Dock = System.Windows.Forms.DockStyle.Bottom;
    this.viewImages.Location = new System.Drawing.Point(3, 469);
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
    this.tabAdmin.Size = new System.Drawing.Size(1064, 601);
    this.tabAdmin.TabIndex = 6;
    this.tabAdmin.Text = "Reconciliation";
    this.tabAdmin.UseVisualStyleBackColor = true;
    // 
    // viewAdmin
    // 
    this.viewAdmin.Dock = System.Windows.Forms.DockStyle.Fill;
    this.viewAdmin.Location = new System.Drawing.Point(3, 3);
    this.viewAdmin.Name = "viewAdmin";
    this.viewAdmin.Size = new System.Drawing.Size(1058, 595);
    this.viewAdmin.TabIndex = 3;
    this.viewAdmin.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.viewAdminCommandHandler);
    // 
    // tabCustom
    // 
    this.tabCustom.Controls.Add(this.viewCustom);
    this.tabCustom.Location = new System.Drawing.Point(4, 24);
    this.tabCustom.Name = "tabCustom";
    this.tabCustom.Padding = new System.Windows.Forms.Padding(3);
    this.tabCustom.Size = new System.Drawing.Size(1064, 601);
    this.tabCustom.TabIndex = 10;
    this.tabCustom.Text = "Custom";
    this.tabCustom.UseVisualStyleBackColor = true;
    // 
    // viewCustom
    // 
    this.viewCustom.Dock = System.Windows.Forms.DockStyle.Fill;
    this.viewCustom.Location = new System.Drawing.Point(3, 3);
    this.viewCustom.Name = "viewCustom";
    this.viewCustom.Size = new System.Drawing.Size(1058, 595);
    this.viewCustom.TabIndex = 7;
    // 
    // MotorhomeForm
    // 
    this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
    this.ClientSize = new System.Drawing.Size(1078, 739);
    this.Controls.Add(this.pnlMain);
    this.MinimumSize = new System.Drawing.Size(1094, 800);
    this.Name = "MotorhomeForm";
    this.Text = "Elbelio Motorhome Form v7;0";
    this.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.viewMenuCommandHandler);
    this.Controls.SetChildIndex(this.pnlBottom, 0);
    this.Controls.SetChildIndex(this.pnlMain, 0);
    this.pnlMain.ResumeLayout(false);
    this.tabMain.ResumeLayout(false);
    this.tabSummary.ResumeLayout(false);
    this.tabBasicDetails.ResumeLayout(false);
    this.tabPurchase.ResumeLayout(false);
    this.tabExpenses.ResumeLayout(false);
    this.pnlExpenseSummary.ResumeLayout(false);
    this.tabExterior.ResumeLayout(false);
    this.tabInterior.ResumeLayout(false);
    this.tabMechanical.ResumeLayout(false);
    this.tabExport.ResumeLayout(false);
    this.tabAttachments.ResumeLayout(false);
    this.tabAdmin.ResumeLayout(false);
    this.tabCustom.ResumeLayout(false);
    this.ResumeLayout(false);
    this.PerformLayout();
  }
}
