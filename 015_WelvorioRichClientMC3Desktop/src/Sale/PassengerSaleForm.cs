/*
 * Edits one sale (DOSale) in a tabbed Windows Forms window. Each constructor builds the controls
 * first and then calls mfOnLoad, which checks dealership scope, adds toolbar and menu commands by
 * licence edition and fits tabs and panels to the user's rights. Every command from the form, its
 * embedded views and some child dialogs passes through mfHandleAppViewBaseCommand into one
 * dispatcher. Most branches follow the same steps: views Fill their edits into the in-memory sale,
 * a business facade (mostly BFTrade) changes it or a dialog edits it, and the affected views Bind
 * it back. The base class keeps CurrentDataObject and OriginalDataObject, and its IsBinding flag
 * mutes change handlers while values are being set from code. The special-condition commands share
 * a caret position stored in fields, and a save raised from the contract-qualify form sets a flag
 * that changes how a newly added product is rebound.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using GarveRo.Core.Common;
using GarveRo.Core.Common.Constants;
using GarveRo.Core.DataObjects;
using GarveRo.Core.Common.Exceptions;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Dialog;
using Welvorio.RichClient.MC3Controls.Dialog.LookupExternalBasic;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.CustomField;
using Welvorio.RichClient.MC3Controls.View.Sale;
using Welvorio.RichClient.MC3Desktop.Accounting;
using Welvorio.RichClient.MC3Desktop.Administration.Product;
using Welvorio.RichClient.MC3Desktop.Administration.SpecialCondition;
using Welvorio.RichClient.MC3Desktop.Contact;
using Welvorio.RichClient.MC3Desktop.Tools;
using Welvorio.RichClient.MC3Desktop.Vehicle;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.Common.Constants;
using Welvorio.Utilities.Common.Resources;
using DigitalSigningStatus = Welvorio.Package.Core.DataObjects.DocumentSignatureWorkflowStatus;
using QueueStatus = Welvorio.Package.Core.DataObjects.DocumentSignatureQueueStatus;

namespace Welvorio.RichClient.MC3Desktop.Sale
{
  /// <summary>
  /// Summary description for SaleForm.
  /// </summary>
  public class PassengerSaleForm : AppEditibleFormBase
  {
    private const string FinanceApplicationMenuText = "DorsaFen &Application";
    /// <summary>
    /// Digital-signing drop-down added by mfOnLoad for non-free editions; mfChangeUi changes its
    /// icon and colour. It stays null in the free edition, and mfChangeUi only reads it when the
    /// edition is not free.
    /// </summary>
    private ToolStripDropDownButton _signingRequestDropDownButton;
    /// <summary>
    /// Cache for mfBFAccounting; created on first use and reused afterwards.
    /// </summary>
    private BFAccounting _bfAccounting;
    /// <summary>
    /// Cache for mfBFTrade, used by mfChangeUi to read signing requests.
    /// </summary>
    private BFTrade _bfTrade;
    /// <summary>
    /// Start offset within sale.Description, stored by CmdSaleSpeCondApply and read back by
    /// CmdSaleSpeCondNew for its insertion point.
    /// </summary>
    private int _prefixLength;
    /// <summary>
    /// Length of the text after the start offset that CmdSaleSpeCondNew removes before it inserts,
    /// stored by CmdSaleSpeCondApply.
    /// </summary>
    private int _suffixLength;
    /// <summary>
    /// Set to true by mfOnContractSaleCommand when the qualify form raises a save, and reset to
    /// false at the start of each mfQualifySaleProduct call. Callers read it to choose a full
    /// Rebind and direct save over a single-view bind.
    /// </summary>
    private bool _disableSaleProductQuote;

    private System.ComponentModel.IContainer components;
    private Panel pnlMain;
    private PassengerQuoteBasics vwBasics;
    private TabControl tabMain;
    private TabPage tpgBasics;
    private TabPage tpgProducts;
    private PassengerSaleSummary vwSummary;
    private TabPage tpgPayments;
    private TabPage tpgWritebacks;
    private Panel pnlSummary;
    private PassengerSaleWritebacks vwWritebacks;
    private TabPage tpgVehicles;
    private PassengerSaleVehicles vwVehicles;
    private PassengerSaleProducts vwProducts;
    private PassengerSalePayments vwPayments;
    private PassengerSaleSummaryMode vwSummaryMode;
    private TabPage tpgDelivery;
    private PassengerSaleNotes vwNotes;
    private TabPage tpgFields;
    private CustomFieldGroup cfgFields;
    /// <summary>
    /// The status and type combos live in the bottom panel. BindFormData loads and selects them,
    /// FillFormData writes their values back to the sale, and their ValueChanged handlers react to
    /// user changes.
    /// </summary>
    private AppComboBox cboSaleStatus;
    private AppComboBox cboSaleType;
    private Panel pnlSaleStatus;
    private Panel pnlSaleType;
    private PassengerSaleDelivery vwDelivery;

    /// <summary>
    /// Lazy getter: the first call builds the facade from the CurrentUserContext of that moment,
    /// and every later call returns the same instance.
    /// </summary>
    private BFAccounting mfBFAccounting()
    {
      if (_bfAccounting == null)
      {
        _bfAccounting = GetBFAccounting(CurrentUserContext);
      }
      return _bfAccounting;
    }

    /// <summary>
    /// Lazy getter on the same pattern as mfBFAccounting; the cached BFTrade lives as long as the
    /// form.
    /// </summary>
    private BFTrade mfBFTrade()
    {
      if (_bfTrade == null)
      {
        _bfTrade = GetBFTrade(CurrentUserContext);
      }
      return _bfTrade;
    }

    /// <summary>
    /// Getter and setter pairs are written as overloaded methods: the no-argument form reads the
    /// field and the one-argument form writes it.
    /// </summary>
    private int mfPrefixLength()
    {
      return _prefixLength;
    }

    private void mfPrefixLength(int value)
    {
      _prefixLength = value;
    }

    private int mfSuffixLength()
    {
      return _suffixLength;
    }

    private void mfSuffixLength(int value)
    {
      _suffixLength = value;
    }

    private bool mfDisableSaleProductQuote()
    {
      return _disableSaleProductQuote;
    }

    private void mfDisableSaleProductQuote(bool value)
    {
      _disableSaleProductQuote = value;
    }

    /// <summary>
    /// Builds the controls only. mfOnLoad and InitializeComponentApp are not called, so there are
    /// no toolbar commands, no security trimming and no sale.
    /// </summary>
    public PassengerSaleForm()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Main constructor. The base receives the sale, InitializeComponent creates the tabs and
    /// panels, and only then can mfOnLoad remove or disable them and add toolbar items.
    /// </summary>
    public PassengerSaleForm(ApplicationUserContext userContext, DOSale sale) : base(userContext, sale)
    {
      InitializeComponent();

      mfOnLoad(sale);
      InitializeComponentApp();
      // The button alignment is measured from tabMain.Right, so it must follow
      // InitializeComponent, which docks tabMain.
      this.SetButtonRightAlignment(tabMain.Right);
    }

    /// <summary>
    /// Opens a sale with a vehicle already attached. The sale line is added to the sale object
    /// before any control exists, so the first bind shows it.
    /// </summary>
    public PassengerSaleForm(ApplicationUserContext userContext, DOSale sale, DOVehicle vehicle)
      : base(userContext, sale)
    {
      var bfTrade = GetBFTrade(userContext);
      var saleVehicle = bfTrade.CreateSaleVehicle(sale, vehicle, SaleVehicleType.Sale);
      sale.SaleVehicles.Add(saleVehicle);
      // The sale takes the vehicle's company, and mfOnLoad's dealership check then runs against
      // that company.
      sale.CompanyId = vehicle.CompanyId;

      // The prompt is filled for the single new vehicle, in the same way as vehicles added later
      // from the form.
      bfTrade.PopulateSaleVehicleAddedPrompt(sale, new DOBaseCollection { vehicle });

      InitializeComponent();

      mfOnLoad(sale);
      InitializeComponentApp();
      this.SetButtonRightAlignment(tabMain.Right);
    }

    /// <summary>
    /// Opens a sale with one customer already attached. BFTrade builds the sale-customer row from
    /// the contact and it is added before the controls are built.
    /// </summary>
    public PassengerSaleForm(ApplicationUserContext userContext, DOSale sale, DOContactBase contactBase) : base(userContext, sale)
    {
      var source = GetBFTrade(userContext).CreateSaleCustomer(sale, contactBase);
      sale.SaleCustomers.Add(source);

      InitializeComponent();

      mfOnLoad(sale);
      InitializeComponentApp();
      this.SetButtonRightAlignment(tabMain.Right);
    }

    /// <summary>
    /// Runs once per constructor after InitializeComponent. It fails first if the user lacks the
    /// sale's dealership, then builds commands, applies rights to commands, tabs and panels, sets
    /// the workflow and signing indicators through mfChangeUi, and finally strips the tabs the free
    /// edition does not allow.
    /// </summary>
    private void mfOnLoad(DOSale sale)
    {
      var bfEnvironment = GetBFEnvironment(CurrentUserContext);
      var bfTrade = GetBFTrade(CurrentUserContext);
      var bfLicensing = GetBFLicensing(CurrentUserContext);
      var license = bfLicensing.SelectLicence();

      // Throwing here escapes the constructor, so no form instance is returned to the caller.
      if (SecurityScopeHasDealership(sale.CompanyId) == false)
      {
        throw new SecurityException(SecurityMessages.DefaultMissingRight);
      }

      // Save
      AddToolItem(this.mainTool.Items, (Image)ClientImages.IconSave, null, CommandText.CmdSave, CommandText.LauCmdSave);

      if (CachedLicense.ElbelioEdition != ElbelioEdition.Free)
      {
        this.mainTool.Items.Add(new ToolStripSeparator());

        // Report
        var ssReport = AddToolSplitButton(this.mainTool.Items, ClientImages.IconReport, CommandText.CmdReport, CommandText.CmdReport, CommandText.CmdReportVosa);
        // The split button launches the VOSA report itself, and its drop-down adds the
        // workflow-documents report.
        AddMenuItem(ssReport.DropDownItems, null, MenuText.MmReportSaleWorkflowDocuments, Keys.None, CommandText.CmdReportSaleWorkflowDocuments);

        AddToolItem(this.mainTool.Items, ClientImages.IconReport, MenuText.MmReportWholesaleInvoice, MenuText.MmReportWholesaleInvoice, CommandText.CmdReportWholesaleInvoice);

        var ssReportOther = AddToolDropDown(this.mainTool.Items, ClientImages.IconReport, CommandText.CmdReportOther);
        AddMenuItem(ssReportOther.DropDownItems, null, MenuText.MmReportSaleCIN, Keys.None, CommandText.CmdReportSaleCIN);
        AddMenuItem(ssReportOther.DropDownItems, null, MenuText.MmReportMR13BTextOnly, Keys.None, CommandText.CmdReportMR13BTextOnly);
        AddMenuItem(ssReportOther.DropDownItems, null, MenuText.MmReportDeliveryChecklist, Keys.None, CommandText.CmdReportDeliveryChecklist);

        // Add in custom reports based on the sale
        var reportSpecColl = bfEnvironment.SelectReportSpecs(ReportSpecType.Report, Guid.Empty, false);
        if (reportSpecColl.Count > 0)
        {
          ssReportOther.DropDownItems.Add(new ToolStripSeparator());
          foreach (DOReportSpec reportSpec in reportSpecColl)
          {
            // For example, a spec id in the 36-character "D" GUID format makes the command the
            // prefix plus those 36 characters. The dispatcher accepts exactly that length
            // difference.
            var tmp = AddMenuItem(ssReportOther.DropDownItems, null, reportSpec.Name, Keys.None, CommandText.LauCmdReportsPrefix + reportSpec.ReportSpecId.ToString());
            // Each custom report is enabled only when the user holds the right keyed by that
            // spec's id.
            tmp.Enabled = HasSecurityRight(reportSpec.ReportSpecId);
          }
        }

        this.mainTool.Items.Add(new ToolStripSeparator());

        // DorsaFen Toolbar dropdown
        var ssAccidentalDorsaFen = new ToolStripDropDownButton
        {
          Name = CommandKeys.MfkToolTabFinCentral,
          Text = MenuText.MfkToolTabFinCentral,
          Image = ClientImages.IconFinance,
          ImageTransparentColor = Color.Magenta
        };

        // Add the file submenu
        var miAccidentalFinCentralFile = new ToolStripMenuItem
        {
          Name = CommandKeys.MfkAccidentalFinCentralFile,
          Text = MenuText.MfkAccidentalFinCentralFile,
          Image = ClientImages.IconDorsaFen,
          ImageTransparentColor = Color.Magenta
        };
        // The File submenu holds the contact and on-behalf submit variants, while the plain submit
        // and the withdraw items sit directly on the drop-down.
        ssAccidentalDorsaFen.DropDownItems.Add(miAccidentalFinCentralFile);

        // Add the file menu commands
        AddMenuItem(ssAccidentalDorsaFen.DropDownItems, ClientImages.IconDorsaFen, CommandText.CmdFcAccFileSubmit, Keys.None, CommandText.LauCmdFcAccFileSubmit);
        AddMenuItem(miAccidentalFinCentralFile.DropDownItems, ClientImages.IconOnBehalf, CommandText.CmdFcAccFileSubmitOnBehalf, Keys.None, CommandText.LauCmdFcAccFileSubmitOnBehalf);
        AddMenuItem(miAccidentalFinCentralFile.DropDownItems, ClientImages.IconContact, CommandText.CmdFcAccFileSubmitContact, Keys.None, CommandText.LauCmdFcAccFileSubmitContact);

        // Add in the menu items
        AddMenuItem(ssAccidentalDorsaFen.DropDownItems, ClientImages.IconDorsaFen, CommandText.CmdFcAccFileWithdraw, Keys.None, CommandText.LauCmdFcAccFileWithdraw);
        AddMenuItem(ssAccidentalDorsaFen.DropDownItems, ClientImages.IconDorsaFen, CommandText.CmdFcAccFileWithdrawProvider, Keys.None, CommandText.LauCmdFcAccFileWithdrawProvider);
        AddMenuItem(ssAccidentalDorsaFen.DropDownItems, ClientImages.IconFinanceApplication, CommandText.CmdFinAppStatus, Keys.None, CommandText.LauCmdFinAppStatus);
        // Visibility depends on the sale's current external status, which can change while the
        // form is open, so it is worked out each time the menu opens.
        ssAccidentalDorsaFen.DropDownOpening += mfOnFinCentralDropDownOpening;
        this.mainTool.Items.Add(ssAccidentalDorsaFen);

        this.mainTool.Items.Add(new ToolStripSeparator());

        // Tasks
        AddToolItem(this.mainTool.Items, ClientImages.IconSettings, CommandText.CmdTasks, CommandText.CmdTasks, CommandText.LauCmdTasks);

        // Workflow
        AddToolItem(this.mainTool.Items, ClientImages.IconWorkflowOff, CommandText.CmdWorkflow, CommandText.CmdWorkflow, CommandText.LauCmdWorkflow);

        // Digital Signing
        var ssText = AddToolDropDown(this.mainTool.Items, ClientImages.IconDigSign, CommandText.CmdDigSign);
        // Kept in a field so mfChangeUi can recolour it from the current signing request.
        _signingRequestDropDownButton = ssText;

        AddMenuItem(ssText.DropDownItems, null, CommandText.CmdDigSignRequestCurrent, Keys.None, CommandText.LauCmdDigSignRequestCurrent);
        ssText.DropDownItems.Add(new ToolStripSeparator());

        // The New Request item is built by hand because it carries its own submenu (person and
        // company). Its Tag holds the launch command.
        var tmpMenuItem1 = new ToolStripMenuItem();
        tmpMenuItem1.Name = CommandText.CmdDigSignRequestNew;
        tmpMenuItem1.Text = CommandText.CmdDigSignRequestNew1;
        tmpMenuItem1.Image = ClientImages.IconDigSignNew;
        tmpMenuItem1.Tag = CommandText.LauCmdDigSignRequestNew;
        AddMenuItem(tmpMenuItem1.DropDownItems, null, CommandText.CmdDigSignRequestNewPerson, Keys.None, CommandText.LauCmdDigSignRequestNewPerson);
        AddMenuItem(tmpMenuItem1.DropDownItems, null, CommandText.CmdDigSignRequestNewComp, Keys.None, CommandText.LauCmdDigSignRequestNewComp);
        ssText.DropDownItems.Add(tmpMenuItem1);

        this.mainTool.Items.Add(new ToolStripSeparator());

        // Task viewer
        AddToolItem(this.mainTool.Items, ClientImages.IconTaskManager, CommandText.CmdViewTasks, CommandText.CmdViewTasks, CommandText.LauCmdViewTasks);

        // Docs
        AddToolItem(this.mainTool.Items, ClientImages.IconDocument, CommandText.CmdViewDocs, CommandText.CmdViewDocs, CommandText.LauCmdViewDocs);
      }

      // Toolbar
      ToolStripMenuItem mmToolbar = AddMenuItem(this.mainMenu.Items, MenuText.MmToolbar);
      // The menu copy of Save gives the Ctrl+S shortcut and runs the same command as the toolbar
      // button.
      AddMenuItem(mmToolbar.DropDownItems, (Image)ClientImages.IconSave, CommandText.CmdSave, Keys.S | Keys.Control, CommandText.LauCmdSave);

      ToolStripMenuItem mmTools = AddMenuItem(this.mainMenu.Items, MenuText.MmTools);
      AddMenuItem(mmTools.DropDownItems, ClientImages.AccRunExport, CommandText.CmdAccExport, Keys.None, CommandText.LauCmdAccExport);
      // Accounting export is usable only when the licence's accounting edition is DealerRun and
      // the user also holds the accrun right; both must hold.
      SetMenuItemEnabled(mainMenu.Items, CommandText.LauCmdAccExport, (license.AccountingEdition == AccountingEdition.DealerRun) && HasSecurityRight(SecurityRight.DmAccrun));

      ReviewToolStrip(mainMenu);

      // Command - Common
      SetMenuItemEnabled(mainTool.Items, CommandText.CmdReportVosa, ExternalConstants.ReportSpecId_VOSA);
      SetMenuItemEnabled(mainTool.Items, CommandText.CmdReportSaleWorkflowDocuments, ExternalConstants.ReportSpecId_SaleWorkflowDocuments);
      SetMenuItemEnabled(mainTool.Items, CommandText.CmdReportWholesaleInvoice, ExternalConstants.ReportSpecId_WholesaleInvoice);
      SetMenuItemEnabled(mainTool.Items, CommandText.CmdReportMR13BTextOnly, ExternalConstants.ReportSpecId_MR13BTextOnly);
      SetMenuItemEnabled(mainTool.Items, CommandText.CmdReportSaleCIN, ExternalConstants.ReportSpecId_SaleCIN);
      SetMenuItemEnabled(mainTool.Items, CommandText.CmdReportDeliveryChecklist, ExternalConstants.ReportSpecId_DeliveryChecklist);
      SetMenuItemEnabled(mainTool.Items, CommandText.LauCmdFinAppStatus, SecurityRight.SaleFormFinanceApplication);
      SetMenuItemEnabled(mainTool.Items, CommandText.LauCmdTasks, SecurityRight.SaleTasks);
      SetMenuItemEnabled(mainTool.Items, CommandText.LauCmdWorkflow, SecurityRight.WorkflowView);
      ReviewToolStrip(mainTool);

      // Tabs Visible
      if (HasSecurityRight(SecurityRight.SaleFormBasics) == false)
      {
        tabMain.TabPages.Remove(tpgBasics);
      }
      else if (HasSecurityRight(SecurityRight.SaleFormBasicsEdit) == false)
      {
        tpgBasics.Enabled = false;
      }

      if (HasSecurityRight(SecurityRight.SaleFormVehicles) == false)
      {
        tabMain.TabPages.Remove(tpgVehicles);
      }
      else if (HasSecurityRight(SecurityRight.SaleFormVehiclesEdit) == false)
      {
        tpgVehicles.Enabled = false;
      }

      if (HasSecurityRight(SecurityRight.SaleFormProducts) == false)
      {
        tabMain.TabPages.Remove(tpgProducts);
      }
      else if (HasSecurityRight(SecurityRight.SaleFormProductsEdit) == false)
      {
        tpgProducts.Enabled = false;
      }

      if (HasSecurityRight(SecurityRight.SaleFormPayments) == false)
      {
        tabMain.TabPages.Remove(tpgPayments);
      }
      else if (HasSecurityRight(SecurityRight.SaleFormPaymentsEdit) == false)
      {
        tpgPayments.Enabled = false;
      }

      if (HasSecurityRight(SecurityRight.SaleFormWriteback) == false)
      {
        tabMain.TabPages.Remove(tpgWritebacks);
      }
      else if (HasSecurityRight(SecurityRight.SaleFormWritebackEdit) == false)
      {
        tpgWritebacks.Enabled = false;
      }

      if (HasSecurityRight(SecurityRight.SaleFormDelivery) == false)
      {
        tabMain.TabPages.Remove(tpgDelivery);
      }
      else if (HasSecurityRight(SecurityRight.SaleFormDeliveryEdit) == false)
      {
        tpgDelivery.Enabled = false;
      }

      if (HasSecurityRight(SecurityRight.SaleFormFields) == false)
      {
        tabMain.TabPages.Remove(tpgFields);
      }
      else if (HasSecurityRight(SecurityRight.SaleFormFieldsEdit) == false)
      {
        tpgFields.Enabled = false;
      }

      // Sale status and type panels
      if (HasSecurityRight(SecurityRight.SaleFormStatus) == false)
      {
        pnlSaleStatus.Visible = false;
        pnlSaleType.Visible = false;
      }
      else if (HasSecurityRight(SecurityRight.SaleFormStatusEdit) == false)
      {
        pnlSaleStatus.Enabled = false;
        pnlSaleType.Enabled = false;
      }

      // Command - Custom
      if (HasSecurityRight(SecurityRight.TaView) == false)
      {
        SetMenuItemEnabled(mainTool.Items, CommandText.LauCmdViewTasks, false);
      }
      if (HasSecurityRight(SecurityRight.DcView) == false)
      {
        SetMenuItemEnabled(mainTool.Items, CommandText.LauCmdViewDocs, false);
      }
      if (HasSecurityRight(SecurityRight.SaleFormSummary) == false)
      {
        pnlSummary.Visible = false;
      }

      // Workflow and signing indicators are set once here. Later changes call mfChangeUi again
      // through mfCalculateWorkflowStatus or mfChangeUiSaleChanged.
      mfChangeUi(sale);

      // Custom fields
      if (bfEnvironment.SelectConfigContainer().GetCustomFields(EntityType.Sale).GetActiveItems().Count == 0)
      {
        tabMain.TabPages.Remove(tpgFields);
      }

      // Licensing
      if (CachedLicense.ElbelioEdition == ElbelioEdition.Free)
      {
        this.tabMain.TabPages.Remove(this.tpgProducts);
        this.tabMain.TabPages.Remove(this.tpgPayments);
        this.tabMain.TabPages.Remove(this.tpgWritebacks);
        this.tabMain.TabPages.Remove(this.tpgDelivery);
        this.pnlSummary.Visible = false;
        this.MinimumSize = new Size(MinimumSize.Width - pnlSummary.Width, MinimumSize.Height);
        this.Size = MinimumSize;
        this.pnlSaleStatus.Visible = false;
      }
    }

    /// <summary>
    /// Called by the base when saving. The first phase validates without touching the UI, and the
    /// second saves under a wait cursor. The original is read from OriginalDataObject and the
    /// current from the argument. A failure in either phase leaves DialogResult at None and
    /// rethrows, so a modal form stays open and the caller reports the error.
    /// </summary>
    protected override void Persist(DOBase originalDataObject, DOBase currentDataObject)
    {
      var originalSale = (DOSale)OriginalDataObject;
      var currentSale = (DOSale)currentDataObject;

      try
      {
        // Validate - with no UI update
        var validationMessage = GetBFTrade(CurrentUserContext).ValidateSale(originalSale, currentSale);
        // Any non-blank message from ValidateSale stops the save before anything is written.
        if (string.IsNullOrWhiteSpace(validationMessage) == false)
        {
          throw new ValidationException(validationMessage);
        }

        if (CachedLicense.ElbelioEdition != ElbelioEdition.Free)
        {
          // Can throw ValidationException when the user answers No to the unallocated-balance
          // prompt, which also stops the save.
          mfCheckSummaryTotalAmount(currentSale);
        }
      }
      catch
      {
        // Clearing DialogResult keeps a modal form open, because the OK or Save button's result
        // would otherwise close it.
        DialogResult = DialogResult.None;
        throw;
      }

      // Save - with UI update
      var cursor = Cursor.Current;
      try
      {
        Cursor.Current = Cursors.WaitCursor;

        var bfTrade = GetBFTrade(CurrentUserContext);
        // The change check runs before SaveSale, and the digital-signing check after the save runs
        // only when that earlier result was true.
        var saleChanged = bfTrade.SaleDataChanged(currentSale);
        bfTrade.SaveSale(originalSale, currentSale);

        if (saleChanged)
        {
          bfTrade.CheckDigitalSigning(currentSale);
        }

        SetStatusSummary(MessageText.MsgSaveComplete);
      }
      catch
      {
        DialogResult = DialogResult.None;
        throw;
      }
      finally
      {
        // The cursor captured before the save is restored whether the save succeeds or throws.
        Cursor.Current = cursor;
      }
    }

    /// <summary>
    /// Builds the window icon from the sale bitmap. The bitmap becomes a native icon handle, which
    /// is wrapped, cloned and then freed. Any exception in this path returns the general
    /// application icon instead.
    /// </summary>
    protected override Icon GetFormIcon(DOBase dataObject)
    {
      try
      {
        var hIcon = ClientImages.IconSale.GetHicon();
        try
        {
          using (var tmpIcon = Icon.FromHandle(hIcon))
          {
            // The clone is made before the finally block frees hIcon, so the returned icon does
            // not depend on that handle.
            return (Icon)tmpIcon.Clone();
          }
        }
        finally
        {
          // Mono off Windows has no user32 DestroyIcon; the icon then stays the sale's.
          try { DestroyIcon(hIcon); } catch (TypeLoadException) { }
        }
      }
      catch
      {
        return ClientImages.IconMC3;
      }
    }

    /// <summary>
    /// Native call used only to free the handle made by GetHicon in GetFormIcon.
    /// </summary>
    [DllImport("user32.dll", SetLastError = true)]
    private static extern bool DestroyIcon(IntPtr hIcon);

    /// <summary>
    /// Fills both combos from the internal lookup collections and selects the sale's values.
    /// IsBinding is on for the whole method, so cboSaleStatus_ValueChanged and
    /// cboSaleType_ValueChanged return at once instead of treating the selection as a user change.
    /// A non-sale object is ignored.
    /// </summary>
    protected override void BindFormData(DOBase dataObject)
    {
      var sale = dataObject as DOSale;
      if (sale == null)
      {
        return;
      }

      try
      {
        this.IsBinding = true;

        var bfEnvironment = GetBFEnvironment(CurrentUserContext);
        var bfTrade = GetBFTrade(CurrentUserContext);

        this.cboSaleStatus.SetItems(bfEnvironment.SelectLookupInternalCollection(LookupInternalCollection.SaleStatus, Guid.Empty, false));
        this.cboSaleType.SetItems(bfEnvironment.SelectLookupInternalCollection(LookupInternalCollection.SaleType, Guid.Empty, false));

        // The combos use the integer value of the SaleStatus and SaleType enums as their member
        // keys; FillFormData casts them back.
        this.cboSaleStatus.SelectedMember = (int)sale.SaleStatusEnum;
        this.cboSaleType.SelectedMember = (int)sale.SaleTypeEnum;

        // A read-only sale loses the Save menu command and both bottom panels, and the base makes
        // the rest read-only.
        if (bfTrade.IsSaleReadOnly(sale))
        {
          SetMenuItemEnabled(this.mainMenu.Items, CommandText.LauCmdSave, false);
          pnlSaleStatus.Enabled = false;
          pnlSaleType.Enabled = false;
          this.SetReadOnly();
        }

        // A sale in Finance status that has already been exported to accounting keeps its type
        // editable but locks its status.
        if (sale.SaleStatusEnum == SaleStatus.Finance && mfBFAccounting().IsExportedToAccounting(sale.Id))
        {
          pnlSaleStatus.Enabled = false;
        }
      }
      finally
      {
        // Cleared in finally so a failing lookup does not leave the change handlers muted for the
        // rest of the form's life.
        this.IsBinding = false;
      }
    }

    /// <summary>
    /// Reverse of BindFormData for the two bottom combos only; the tab views fill their own parts
    /// of the sale.
    /// </summary>
    protected override void FillFormData(DOBase dataObject)
    {
      var sale = dataObject as DOSale;
      if (sale == null)
      {
        return;
      }

      sale.SaleStatusEnum = (SaleStatus)this.cboSaleStatus.SelectedMember;
      sale.SaleTypeEnum = (SaleType)this.cboSaleType.SelectedMember;
    }

    #region Event Handlers

    #region AppViewBase

    /// <summary>
    /// The form and each view's CommandInvoked event all lead to mfHandleAppViewBaseCommand, so
    /// every command shares one dispatcher and the same wait-cursor handling.
    /// </summary>
    private void PassengerSaleForm_CommandInvoked(object sender, CommandEventArgs e)
    {
      mfHandleAppViewBaseCommand(sender, e);
    }

    private void vwBasics_CommandInvoked(object sender, CommandEventArgs e)
    {
      mfHandleAppViewBaseCommand(sender, e);
    }

    private void vwVehicles_CommandInvoked(object sender, CommandEventArgs e)
    {
      mfHandleAppViewBaseCommand(sender, e);
    }

    private void vwWritebacks_CommandInvoked(object sender, CommandEventArgs e)
    {
      mfHandleAppViewBaseCommand(sender, e);
    }

    private void vwProducts_CommandInvoked(object sender, CommandEventArgs e)
    {
      mfHandleAppViewBaseCommand(sender, e);
    }

    private void vwPayments_CommandInvoked(object sender, CommandEventArgs e)
    {
      mfHandleAppViewBaseCommand(sender, e);
    }

    private void vwSummaryMode_CommandInvoked(object sender, CommandEventArgs e)
    {
      mfHandleAppViewBaseCommand(sender, e);
    }

    private void vwNotes_CommandInvoked(object sender, CommandEventArgs e)
    {
      mfHandleAppViewBaseCommand(sender, e);
    }

    private void vwSummary_CommandInvoked(object sender, CommandEventArgs e)
    {
      mfHandleAppViewBaseCommand(sender, e);
    }

    /// <summary>
    /// Reacts to a user change of status (binding changes are skipped). When the sale's stored
    /// status is Closed, the newly selected one is not Closed and AccDate is still the minimum
    /// date, the user is offered today's date as the accounting date.
    /// </summary>
    private void cboSaleStatus_ValueChanged(object sender, EventArgs e)
    {
      if (IsBinding)
      {
        return;
      }

      var dataObject = (DOSale)CurrentDataObject;
      // The basics view is filled into the sale first, so a date typed there but not yet filled
      // counts in the AccDate check below.
      this.vwBasics.Fill(dataObject);
      var saleStatus = dataObject.SaleStatusEnum;
      var selectedSaleStatus = (SaleStatus)this.cboSaleStatus.SelectedMember;

      if (saleStatus == SaleStatus.Closed && selectedSaleStatus != SaleStatus.Closed && dataObject.AccDate == GarveRo.Core.Common.Constants.GeneralConstants.MinimumDate)
      {
        if (ShowMessage(MessageText.lblAuditDateNew, MessageText.msgClosingDateMissingExportToAccounting + Environment.NewLine + MessageText.msgClosingDateMissingExportToAccountingBatch, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
          dataObject.AccDate = DateTime.Today;
          // Only the basics view shows AccDate, so only it is rebound.
          this.vwBasics.Bind(dataObject);
        }
      }
    }

    /// <summary>
    /// Reacts to a user change of sale type. If the type differs and there is an active signing
    /// request that is neither Completed nor Cancelled, the user must agree to revoke it. Otherwise
    /// the combo goes back to the previous type.
    /// </summary>
    private void cboSaleType_ValueChanged(object sender, EventArgs e)
    {
      if (IsBinding)
      {
        return;
      }

      var dataObject = (DOSale)CurrentDataObject;
      this.vwBasics.Fill(dataObject);

      var previousSaleType = dataObject.SaleTypeEnum;
      var selectedSaleType = (SaleType)this.cboSaleType.SelectedMember;

      var bfTrade = GetBFTrade(CurrentUserContext);

      if (previousSaleType != selectedSaleType)
      {
        var activeRequest = bfTrade.GetCurrentActiveSigningRequest(dataObject, true);
        if (activeRequest != null && activeRequest.QueueStatus != QueueStatus.Completed && activeRequest.QueueStatus != QueueStatus.Cancelled)
        {
          if (ShowMessage(MessageText.lblSignatureReset, MessageText.msgRevokeSignatureSaleTypeResetText, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
          {
            bfTrade.RevokeSigningRequest(activeRequest, MessageText.msgSigningRequestRevokedReasonSaleType, false);
            // After a revoke the workflow is recalculated and the sale becomes the new baseline
            // (see mfChangeUiSaleChanged).
            mfChangeUiSaleChanged(dataObject);
          }
          else
          {
            // Sets the combo back to the sale's stored type. If this raises ValueChanged again,
            // the two types are then equal and the handler does nothing.
            cboSaleType.SelectedMember = (int)previousSaleType;
          }
        }
      }
    }

    #endregion

    /// <summary>
    /// Runs every time the finance drop-down opens and sets visibility and enablement from the
    /// sale's external-system link. Sales linked to DorsaFen get status-based choices; unlinked
    /// sales get the submit variants if the extension is active. The emailer check at the end can
    /// still disable on-behalf submission in either case.
    /// </summary>
    private void mfOnFinCentralDropDownOpening(object sender, EventArgs e)
    {
      var dataObject = (DOSale)CurrentDataObject;
      var ssFinCentralAccidental = sender as ToolStripDropDownButton;

      // The File submenu is found by its display text; it has no command tag.
      var miAccidentalFinCentralFile = FindMenuItemByText(ssFinCentralAccidental.DropDownItems, MenuText.MfkAccidentalFinCentralFile);
      var bfEnvironment = GetBFEnvironment(CurrentUserContext);

      // Handle DorsaFen File
      if (dataObject.ExternalSystemProviderType == ExtenSpecKey.DorsaFen)
      {
        // The status lookup is loaded only when it was not loaded before, and it is stored on the
        // sale for later reads.
        if (dataObject.ExternalSystemStatus == null)
        {
          dataObject.ExternalSystemStatus = bfEnvironment.SelectLookupExternal(dataObject.ExternalSystemStatusId);
        }

        // The status Code is converted to an integer and read as a
        // DorsaFenApplicationStatusType.
        var externalSystemStatus = (DorsaFenApplicationStatusType)Convert.ToInt32(dataObject.ExternalSystemStatus.Code);

        // Check for DorsaFen Menu Options
        SetMenuItemVisible(ssFinCentralAccidental.DropDownItems, CommandText.LauCmdFcAccFileWithdraw, dataObject.IsFinCentralWithdrawnDeclined(externalSystemStatus));
        // The provider-withdraw item appears when either provider-side or user-side withdrawal
        // applies; the command handler then tells the two cases apart.
        SetMenuItemVisible(ssFinCentralAccidental.DropDownItems, CommandText.LauCmdFcAccFileWithdrawProvider, (dataObject.CanWithdrawFinCentralApplicationProvider(externalSystemStatus) || dataObject.CanWithdrawFinCentralApplicationUser(externalSystemStatus)));

        // A submitted, withdrawn or declined application disables the plain submit and hides the
        // File variants. Any other linked status allows the plain submit but still hides the
        // contact and on-behalf variants.
        if (externalSystemStatus == DorsaFenApplicationStatusType.Submitted || dataObject.IsFinCentralWithdrawnDeclined(externalSystemStatus))
        {
          SetMenuItemEnabled(ssFinCentralAccidental.DropDownItems, CommandText.LauCmdFcAccFileSubmit, false);
          SetMenuItemVisible(ssFinCentralAccidental.DropDownItems, CommandText.LauCmdFcAccFileSubmitContact, false);
          SetMenuItemVisible(ssFinCentralAccidental.DropDownItems, CommandText.LauCmdFcAccFileSubmitOnBehalf, false);
          miAccidentalFinCentralFile.Visible = false;
        }
        else
        {
          SetMenuItemEnabled(ssFinCentralAccidental.DropDownItems, CommandText.LauCmdFcAccFileSubmit, true);
          SetMenuItemVisible(ssFinCentralAccidental.DropDownItems, CommandText.LauCmdFcAccFileSubmit, true);
          SetMenuItemVisible(ssFinCentralAccidental.DropDownItems, CommandText.LauCmdFcAccFileSubmitContact, false);
          SetMenuItemVisible(ssFinCentralAccidental.DropDownItems, CommandText.LauCmdFcAccFileSubmitOnBehalf, false);
          miAccidentalFinCentralFile.Visible = false;
        }
      }
      else
      {
        // Without a linked application there is nothing to submit again or withdraw, so those
        // three items are hidden.
        SetMenuItemVisible(ssFinCentralAccidental.DropDownItems, CommandText.LauCmdFcAccFileSubmit, false);
        SetMenuItemVisible(ssFinCentralAccidental.DropDownItems, CommandText.LauCmdFcAccFileWithdraw, false);
        SetMenuItemVisible(ssFinCentralAccidental.DropDownItems, CommandText.LauCmdFcAccFileWithdrawProvider, false);

        // With no application linked, the contact and on-behalf submit choices depend on the
        // DorsaFen extension being active.
        var license = GetBFInterface(CurrentUserContext).SelectExtensionSpec(ExtenSpecKey.DorsaFen);
        // An active extension shows the contact and on-behalf variants inside the visible File
        // submenu. An inactive one disables them and hides the submenu.
        if (license.Active)
        {
          SetMenuItemVisible(ssFinCentralAccidental.DropDownItems, CommandText.LauCmdFcAccFileSubmitContact, true);
          SetMenuItemVisible(ssFinCentralAccidental.DropDownItems, CommandText.LauCmdFcAccFileSubmitOnBehalf, true);
          miAccidentalFinCentralFile.Visible = true;
        }
        else
        {
          SetMenuItemEnabled(ssFinCentralAccidental.DropDownItems, CommandText.LauCmdFcAccFileSubmitContact, false);
          SetMenuItemEnabled(ssFinCentralAccidental.DropDownItems, CommandText.LauCmdFcAccFileSubmitOnBehalf, false);
          miAccidentalFinCentralFile.Visible = false;
        }
      }

      // Submitting on behalf requires the emailer
      if (bfEnvironment.SelectConfigGeneral().FeatureFlags.HasFlag(FeatureFlags.Emailer) == false)
      {
        SetMenuItemEnabled(ssFinCentralAccidental.DropDownItems, CommandText.LauCmdFcAccFileSubmitOnBehalf, false);
      }
    }

    /// <summary>
    /// Shows the wait cursor for the whole command and sets it back to Default afterwards, even on
    /// exceptions. Child-dialog CommandInvoked events are also wired here, so their commands run
    /// through the same dispatcher.
    /// </summary>
    private void mfHandleAppViewBaseCommand(object sender, CommandEventArgs args)
    {
      try
      {
        Cursor.Current = Cursors.WaitCursor;
        mfHandleSaleFormCommand(sender, args);
      }
      finally
      {
        Cursor.Current = Cursors.Default;
      }
    }

    /// <summary>
    /// One long chain of command checks in which every matching branch returns. Exact matches come
    /// before the prefix checks (vehicle templates, custom reports), so a command never reaches
    /// both kinds. Unknown commands fall through and do nothing. Several branches call the
    /// dispatcher again with a follow-up command, mostly LauCmdRecalculateTax.
    /// </summary>
    private void mfHandleSaleFormCommand(object sender, CommandEventArgs args)
    {
      var sale = CurrentDataObject as DOSale;
      // Commands are ignored when the form does not currently hold a sale.
      if (sale == null)
      {
        return;
      }

      if (args.Command == CommandText.LauCmdSave)
      {
        Save();
        return;
      }

      if (args.Command == CommandText.LauCmdTasks)
      {
        // The form is filled into the sale before the admin dialog, so the dialog works on the
        // user's unsaved edits.
        Fill(sale);
        var formAdmin = new PassengerSaleAdmin(CurrentUserContext, sale);
        if (formAdmin.ShowDialog(this) == DialogResult.OK)
        {
          // Insurance Prices can get reloaded, need to be refreshed
          try
          {
            // The payments view's IsBinding is raised for the rebind and always cleared in
            // finally; the insurance price is the only part rebound.
            this.vwPayments.IsBinding = true;
            this.vwPayments.BindSalePaymentInsurancePrice(sale);
          }
          finally
          {
            this.vwPayments.IsBinding = false;
          }
          mfRefreshUi(sale, this.vwSummary);
        }

        // Vehicles are refreshed whatever the dialog result, while the summary is refreshed only
        // after OK.
        mfRefreshUi(sale, this.vwVehicles);
        return;
      }

      if (args.Command == CommandText.LauCmdWorkflow)
      {
        // Saved first so the workflow form opens on stored data.
        Save();

        var frmWorkflow = new PassengerSaleWorkflow(CurrentUserContext, sale);
        frmWorkflow.ShowDialog(this);

        // Rebind picks up whatever the workflow form changed before the workflow status is
        // recalculated and the sale saved again.
        Rebind(sale);
        mfCalculateWorkflowStatus();

        // Save the sale automatically when returning from the workflow form.
        Save();
        return;
      }

      if (args.Command == CommandText.LauCmdRefreshWritebacks)
      {
        mfRefreshUi(sale, this.vwWritebacks);
        return;
      }

      if (args.Command == CommandText.LauCmdRecalculateTax || args.Command == CommandText.LauCmdFinanceChanged || args.Command == CommandText.LauCmdWritebackChanged || args.Command == CommandText.LauCmdInsurancePriceChanged)
      {
        // Payment insurance is recalculated only when the sale holds such a product and its price
        // is calculated; otherwise only the summary is refreshed.
        var saleProduct = sale.GetSaleProduct(ProductClass.PaymentInsurance);
        if (saleProduct != null && saleProduct.Product.HasCalculatedSalePrice)
        {
          GetBFTrade(CurrentUserContext).CalculatePaymentInsurance(sale);
          try
          {
            this.vwPayments.IsBinding = true;
            this.vwPayments.BindSalePaymentInsurancePrice(sale);
          }
          finally
          {
            this.vwPayments.IsBinding = false;
          }
        }

        // The summary takes the tax status currently chosen in the summary-mode view before it
        // refreshes.
        vwSummary.SelectedTaxStatusEnum = vwSummaryMode.SelectedTaxStatusEnum;
        mfRefreshUi(sale, this.vwSummary);
        return;
      }

      if (args.Command == CommandText.LauCmdRecalculateChg)
      {
        mfRefreshUi(sale, this.vwPayments);
        // Payments are refreshed first, and then the dispatcher runs the tax recalculation as if
        // it had been invoked.
        mfHandleSaleFormCommand(sender, new CommandEventArgs(CommandText.LauCmdRecalculateTax));
        return;
      }

      if (args.Command == CommandText.LauCmdSaleDeliverLocation)
      {
        // Delivery-date commands are ignored while the form is binding, because binding can raise
        // them.
        if (IsBinding)
        {
          return;
        }

        Fill(sale);
        // The delivery start is offered a new date only when it lies before the sale date. For
        // example, a sale date on day 10 with delivery starting on day 5 opens the dialog preset
        // to day 10.
        if (sale.SaleDate > sale.DelStartDate)
        {
          var dialog = new SaleDeliveryDateChangeDialog(CurrentUserContext, null);
          dialog.DeliveryDate = sale.SaleDate;

          if (dialog.ShowDialog(this) == DialogResult.OK)
          {
            sale.DelStartDate = dialog.DeliveryDate;
            this.vwDelivery.Bind(sale);
          }
        }
        return;
      }

      if (args.Command == CommandText.LauCmdSaleDeliverApproved)
      {
        if (IsBinding)
        {
          return;
        }

        Fill(sale);
        // Same check as the location command, but measured from AccDate, so approval can push
        // delivery to the accounting date.
        if (sale.AccDate > sale.DelStartDate)
        {
          var dialog = new SaleDeliveryDateChangeDialog(CurrentUserContext, null);
          dialog.DeliveryDate = sale.AccDate;

          if (dialog.ShowDialog(this) == DialogResult.OK)
          {
            sale.DelStartDate = dialog.DeliveryDate;
            this.vwDelivery.Bind(sale);
          }
        }

        return;
      }

      // Sale vehicles
      if (args.Command == CommandText.LauCmdSaleVehicleDealf)
      {
        if (CreateSaleVehicles(sale, SaleVehicleType.Sale) == DialogResult.OK)
        {
          mfRefreshVehicleViews(sale);
        }
        return;
      }

      if (args.Command == CommandText.LauCmdSaleVehicleCar)
      {
        // Each class command creates a new blank vehicle of that class through
        // mfCreateVehicleAndRefresh.
        mfCreateVehicleAndRefresh(sale, SaleVehicleType.Sale, VehicleClass.Car);
        return;
      }

      if (args.Command == CommandText.LauCmdSaleVehicleRv)
      {
        mfCreateVehicleAndRefresh(sale, SaleVehicleType.Sale, VehicleClass.Rv);
        return;
      }

      if (args.Command == CommandText.LauCmdSaleVehicleMarine)
      {
        mfCreateVehicleAndRefresh(sale, SaleVehicleType.Sale, VehicleClass.Marine);
        return;
      }

      if (args.Command == CommandText.LauCmdSaleVehicleCommercial)
      {
        mfCreateVehicleAndRefresh(sale, SaleVehicleType.Sale, VehicleClass.Commercial);
        return;
      }

      if (args.Command == CommandText.LauCmdSaleVehicleTrailer)
      {
        mfCreateVehicleAndRefresh(sale, SaleVehicleType.Sale, VehicleClass.Trailer);
        return;
      }

      if (args.Command == CommandText.LauCmdSaleVehicleAgricultural)
      {
        mfCreateVehicleAndRefresh(sale, SaleVehicleType.Sale, VehicleClass.Agricultural);
        return;
      }

      if (args.Command == CommandText.LauCmdSaleVehiclePowerSport)
      {
        mfCreateVehicleAndRefresh(sale, SaleVehicleType.Sale, VehicleClass.PowerSport);
        return;
      }

      if (args.Command == CommandText.LauCmdSaleVehicleRemove)
      {
        // Removal of sale vehicles first refuses locked products, then asks for confirmation; see
        // RemoveSaleVehicles.
        if (RemoveSaleVehicles(sale, SaleVehicleType.Sale) == DialogResult.Yes)
        {
          mfRefreshVehicleViews(sale);
        }
        return;
      }

      // Purchase vehicles
      if (args.Command == CommandText.LauCmdPurchaseVehicleDealf)
      {
        if (CreateSaleVehicles(sale, SaleVehicleType.Purchase) == DialogResult.OK)
        {
          mfRefreshVehicleViews(sale);
        }
        return;
      }

      if (args.Command == CommandText.LauCmdPurchaseVehicleOpport)
      {
        // Builds trade-ins from the opportunity's appraisal activities; only OK refreshes the
        // views.
        if (CreateSaleVehiclesFromOpportunity(sale) == DialogResult.OK)
        {
          mfRefreshVehicleViews(sale);
        }
        return;
      }

      if (args.Command == CommandText.LauCmdPurchaseVehicleCar)
      {
        mfCreateVehicleAndRefresh(sale, SaleVehicleType.Purchase, VehicleClass.Car);
        return;
      }

      if (args.Command == CommandText.LauCmdPurchaseVehicleRv)
      {
        mfCreateVehicleAndRefresh(sale, SaleVehicleType.Purchase, VehicleClass.Rv);
        return;
      }

      if (args.Command == CommandText.LauCmdPurchaseVehicleMarine)
      {
        mfCreateVehicleAndRefresh(sale, SaleVehicleType.Purchase, VehicleClass.Marine);
        return;
      }

      if (args.Command == CommandText.LauCmdPurchaseVehicleCommercial)
      {
        mfCreateVehicleAndRefresh(sale, SaleVehicleType.Purchase, VehicleClass.Commercial);
        return;
      }

      if (args.Command == CommandText.LauCmdPurchaseVehicleTrailer)
      {
        mfCreateVehicleAndRefresh(sale, SaleVehicleType.Purchase, VehicleClass.Trailer);
        return;
      }

      if (args.Command == CommandText.LauCmdPurchaseVehicleAgricultural)
      {
        mfCreateVehicleAndRefresh(sale, SaleVehicleType.Purchase, VehicleClass.Agricultural);
        return;
      }

      if (args.Command == CommandText.LauCmdPurchaseVehiclePowerSport)
      {
        mfCreateVehicleAndRefresh(sale, SaleVehicleType.Purchase, VehicleClass.PowerSport);
        return;
      }

      if (args.Command == CommandText.LauCmdPurchaseVehicleRemove)
      {
        if (RemoveSaleVehicles(sale, SaleVehicleType.Purchase) == DialogResult.Yes)
        {
          mfRefreshVehicleViews(sale);
        }
        return;
      }

      // Customers
      if (args.Command == CommandText.LauCmdSaleCustomerSearch)
      {
        // Adds existing contacts through a search; the basics view is filled and rebound on OK.
        if (CreateSaleCustomers(sale) == DialogResult.OK)
        {
          mfRefreshUi(sale, this.vwBasics);
        }
        return;
      }

      if (args.Command == CommandText.LauCmdSaleCustomerNewContact)
      {
        // The basics view is filled into the sale first, because CreateSaleCustomer copies
        // sale.ReferralMethodId and SalesPersonId onto the new contact.
        this.vwBasics.Fill(sale);
        if (CreateSaleCustomer(sale) == DialogResult.OK)
        {
          this.vwBasics.Bind(sale);
        }
        return;
      }

      if (args.Command == CommandText.LauCmdSaleCustomerNewCompany)
      {
        this.vwBasics.Fill(sale);
        if (CreateSaleCompany(sale) == DialogResult.OK)
        {
          this.vwBasics.Bind(sale);
        }
        return;
      }

      if (args.Command == CommandText.LauCmdSaleCustomerRemove)
      {
        // Confirmed removal of the customers selected in the basics view.
        if (RemoveSaleCustomers(sale) == DialogResult.Yes)
        {
          mfRefreshUi(sale, this.vwBasics);
        }
        return;
      }

      if (args.Command == CommandText.LauCmdSaleCustomerEdit)
      {
        // Edits the first selected customer's contact record; the row itself is unchanged.
        if (EditSaleCustomer(sale) == DialogResult.OK)
        {
          mfRefreshUi(sale, this.vwBasics);
        }
        return;
      }

      // Products
      if (args.Command == CommandText.LauCmdSaleProductNew)
      {
        // Every successful product change is followed by a tax recalculation through the
        // dispatcher, because the summary totals depend on the product lines.
        if (CreateSaleProduct(sale, false) == DialogResult.OK)
        {
          mfRefreshUi(sale, this.vwProducts);
          mfHandleSaleFormCommand(sender, new CommandEventArgs(CommandText.LauCmdRecalculateTax));
        }
        return;
      }

      if (args.Command == CommandText.LauCmdSaleProductNewProduct)
      {
        if (CreateSaleProduct(sale, true) == DialogResult.OK)
        {
          mfRefreshUi(sale, this.vwProducts);
          mfHandleSaleFormCommand(sender, new CommandEventArgs(CommandText.LauCmdRecalculateTax));
        }
        return;
      }

      if (args.Command == CommandText.LauCmdSaleProductSearch)
      {
        if (CreateSaleProducts(sale) == DialogResult.OK)
        {
          mfRefreshUi(sale, this.vwProducts);
          mfHandleSaleFormCommand(sender, new CommandEventArgs(CommandText.LauCmdRecalculateTax));
        }
        return;
      }

      if (args.Command == CommandText.LauCmdSaleProductRemove)
      {
        if (RemoveSaleProducts(sale) == DialogResult.Yes)
        {
          mfRefreshUi(sale, this.vwProducts);
          mfHandleSaleFormCommand(sender, new CommandEventArgs(CommandText.LauCmdRecalculateTax));
        }
        return;
      }

      if (args.Command == CommandText.LauCmdSaleProductEdit)
      {
        if (EditSaleProduct(sale) == DialogResult.OK)
        {
          mfRefreshUi(sale, this.vwProducts);
          mfHandleSaleFormCommand(sender, new CommandEventArgs(CommandText.LauCmdRecalculateTax));
        }
        return;
      }

      // Payments
      if (args.Command == CommandText.LauCmdSalePaymentNew)
      {
        // Payment changes refresh both the payments view and the summary, since the summary shows
        // balances.
        if (CreateSalePayment(sale) == DialogResult.OK)
        {
          mfRefreshUi(sale, this.vwPayments);
          mfRefreshUi(sale, this.vwSummary);
        }
        return;
      }

      if (args.Command == CommandText.LauCmdSalePaymentRemove)
      {
        if (RemoveSalePayment(sale) == DialogResult.Yes)
        {
          mfRefreshUi(sale, this.vwPayments);
          mfRefreshUi(sale, this.vwSummary);
        }
        return;
      }

      if (args.Command == CommandText.LauCmdSalePaymentEdit)
      {
        if (EditSalePayment(sale) == DialogResult.OK)
        {
          mfRefreshUi(sale, this.vwPayments);
          mfRefreshUi(sale, this.vwSummary);
        }
        return;
      }

      if (args.Command == CommandText.LauCmdSalePaymentReceipt)
      {
        // Nothing happens when no payment is selected. Otherwise the sale is saved first, and the
        // receipt report runs for that payment.
        var payment = this.vwPayments.GetSelectedSalePayment();
        if (payment != null)
        {
          Save();
          var reportSpec = GetBFEnvironment(CurrentUserContext).SelectReportSpec(ExternalConstants.ReportSpecId_SalePaymentReceipt);
          CommandReportLaunch(reportSpec, payment);
        }
        return;
      }

      if (args.Command == CommandText.LauCmdSalePaymentReceiptEmail)
      {
        var payment = this.vwPayments.GetSelectedSalePayment();
        if (payment != null)
        {
          Save();
          var reportSpec = GetBFEnvironment(CurrentUserContext).SelectReportSpec(ExternalConstants.ReportSpecId_SalePaymentReceipt);
          // Each ?. step yields null when any link from payment to email is missing, so the email
          // is then sent with no preset address.
          CommandReportEmail(reportSpec, payment, payment?.Sale?.PrimaryCustomer?.PrimaryEmail);
        }
        return;
      }

      // Referral method
      if (args.Command == CommandText.LauCmdReferralMethodNew)
      {
        var bfEnvironment = GetBFEnvironment(CurrentUserContext);
        // The new referral method is saved to the lookup store at once, separately from the sale,
        // and then selected on the sale.
        var lookupExternal = bfEnvironment.CreateLookupExternal(VehicleClass.None, LookupExternalCollection.ReferralMethod);
        var frmLookupExternal = new EditLookupExternalDialog(CurrentUserContext, lookupExternal);
        if (frmLookupExternal.ShowDialog(this) == DialogResult.OK)
        {
          bfEnvironment.SaveLookupExternal(null, lookupExternal);
          sale.ReferralMethodId = lookupExternal.LookupExternalId;
          this.vwBasics.Bind(sale);
        }
        return;
      }

      // Finance company
      if (args.Command == CommandText.LauCmdFinanceCompanyNew)
      {
        // New finance company saved as a child supplier contact. It is applied only when the
        // dialog returns OK and the sale already has a SaleFinance.
        var financeCompany = GetBFCompany(CurrentUserContext).CreateCompany(ContactType.Supplier);
        financeCompany.SalesStatusFinance = true;
        financeCompany.IsChildContact = true;
        var formCompany = new CompanyForm(CurrentUserContext, financeCompany);
        if (formCompany.ShowDialog(this) == DialogResult.OK && sale.SaleFinance != null)
        {
          this.vwPayments.Fill(sale);
          sale.SaleFinance.FinCompanyId = financeCompany.ContactId;
          sale.SaleFinance.FinCompany = financeCompany;
          this.vwPayments.Bind(sale);
          // Raises FinanceCompanyChanged with the new company as the command's data object, so the
          // defaults prompt below runs for it.
          mfHandleAppViewBaseCommand(sender, new CommandEventArgs(CommandText.LauCmdFinanceCompanyChanged, financeCompany));
        }
        return;
      }

      // Applies a finance company's defaults to the sale. It asks only when the command carries a
      // data object with a non-empty id, then reloads the company and applies its finance
      // extension to vehicles, products and payments. Whether or not defaults were applied, it
      // ends by recalculating tax. IsBinding stays on for all of it, so delivery-date commands
      // raised during the rebinds are ignored.
      if (args.Command == CommandText.LauCmdFinanceCompanyChanged)
      {
        try
        {
          IsBinding = true;
          if (args.DataObject != null && args.DataObject.Id != Guid.Empty && ShowMessage(MessageText.lblSaleCaption, string.Format(MessageText.msgFinanceCompanyApplyDefaults, args.DataObject.Caption), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
          {
            var financeCompany = GetBFCompany(CurrentUserContext).SelectContactBase(args.DataObject.Id, true);
            if (financeCompany != null && financeCompany.ContactExtFin != null)
            {
              // Prompt is cleared so the message shown afterwards holds only what
              // UpdateSaleFinance reported.
              sale.Prompt = string.Empty;
              // The three views are filled before the update and rebound after, so unsaved edits
              // go into the update and its results appear in the views.
              this.vwVehicles.Fill(sale);
              this.vwProducts.Fill(sale);
              this.vwPayments.Fill(sale);
              GetBFTrade(CurrentUserContext).UpdateSaleFinance(sale, financeCompany.ContactExtFin);
              this.vwVehicles.Bind(sale);
              this.vwProducts.Bind(sale);
              this.vwPayments.Bind(sale);
              if (sale.Prompt.Length > 0)
              {
                ShowMessage(MessageText.lblFinanceCompanyDefaults, string.Format(MessageText.msgFinanceCompanyDefaultsPrompt, sale.Prompt), MessageBoxButtons.OK, MessageBoxIcon.Information);
              }
            }
          }
          mfHandleAppViewBaseCommand(sender, new CommandEventArgs(CommandText.LauCmdRecalculateTax));
        }
        finally
        {
          IsBinding = false;
        }
        return;
      }

      if (args.Command == CommandText.LauCmdFinanceCompanyRemove)
      {
        if (ShowMessage(MessageText.lblSaleCaption, MessageText.msgFinanceCompanyRemove, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
        {
          try
          {
            IsBinding = true;
            // args.Id names the company being removed. If it can no longer be loaded, a null
            // finance extension is passed to RemoveSaleFinance.
            var financeCompany = GetBFCompany(CurrentUserContext).SelectContactBase(args.Id, true);
            var contactExtFin = financeCompany?.ContactExtFin;
            this.vwVehicles.Fill(sale);
            this.vwProducts.Fill(sale);
            this.vwPayments.Fill(sale);
            GetBFTrade(CurrentUserContext).RemoveSaleFinance(sale, contactExtFin);
            this.vwVehicles.Bind(sale);
            this.vwProducts.Bind(sale);
            this.vwPayments.Bind(sale);
            mfRefreshUi(sale, this.vwSummary);
          }
          finally
          {
            IsBinding = false;
          }
        }
        return;
      }

      // Payment insurance and gap products
      if (args.Command == CommandText.LauCmdPaymentInsuranceNew || args.Command == CommandText.LauCmdGapNew)
      {
        // Adds one payment-insurance or GAP product. It checks the required parties, lets the user
        // pick one product, refuses to replace a locked one, runs qualification, and then adds and
        // rebinds according to the outcome.
        var bfTrade = GetBFTrade(CurrentUserContext);
        GetBFDealerzone(CurrentUserContext);
        GetBFInterface(CurrentUserContext);

        var productClassEnum = ProductClass.None;
        if (args.Command == CommandText.LauCmdPaymentInsuranceNew)
        {
          productClassEnum = ProductClass.PaymentInsurance;
        }
        else if (args.Command == CommandText.LauCmdGapNew)
        {
          productClassEnum = ProductClass.Gap;
        }

        // Mandatory information checks.
        var messageSummary = string.Empty;
        // Missing parties build up into one message. For example, a GAP request with no primary
        // customer and no primary vehicle throws a single ValidationException listing both.
        if (sale.PrimaryCustomer == null)
        {
          messageSummary += MessageText.MsgProductRequiresCustomer + Environment.NewLine;
        }

        if (productClassEnum == ProductClass.Gap && sale.PrimarySaleVehicle == null)
        {
          messageSummary += MessageText.MsgProductRequiresVehicle + Environment.NewLine;
        }

        if (string.IsNullOrWhiteSpace(messageSummary) == false)
        {
          throw new ValidationException(messageSummary);
        }

        // Select
        var frmProductSearch = new ProductSearchDialog(CurrentUserContext, (DOSale)this.CurrentDataObject, productClassEnum);
        if (frmProductSearch.ShowDialog(this) == DialogResult.OK && frmProductSearch.SelectedProductIds != null && frmProductSearch.SelectedProductIds.Length != 0)
        {
          var saleProduct = sale.GetSaleProduct(productClassEnum);
          if (saleProduct != null)
          {
            // A product whose workflow is Complete or Revoked is locked and cannot be replaced.
            if (saleProduct.WorkflowStatusEnum == WorkflowStatus.Complete || saleProduct.WorkflowStatusEnum == WorkflowStatus.Revoked)
            {
              throw new ValidationException(MessageText.MsgDealServiceReplace);
            }
          }

          // One select only
          var product = bfTrade.CreateSaleProduct(sale, frmProductSearch.SelectedProductIds[0]);

          // True means the quote flow decided the product must not be added (for example the
          // qualify form was cancelled or a referral has no policy id).
          var qualifyRequired = mfQualifySaleProduct(product, false);

          if (qualifyRequired == false)
          {
            sale.AddSaleProduct(product);
          }

          // If the qualify form raised a save, the whole form is rebound and customers and
          // vehicles are saved directly. Otherwise only the payments view is rebound, and only
          // when the product was added.
          if (mfDisableSaleProductQuote())
          {
            Rebind(sale);
            mfSaveSaleCustomersAndVehicles(sale);
          }
          else if (qualifyRequired == false)
          {
            this.vwPayments.Bind(sale);
          }

          if (qualifyRequired == false)
          {
            mfCalculateWorkflowStatus();
          }
        }
        return;
      }

      if (args.Command == CommandText.LauCmdSaleReload)
      {
        var cursor = Cursor.Current;
        try
        {
          // The sale is read from the store again and becomes both the current sale and the new
          // baseline through mfChangeUiSaleChanged.
          var reloadedSale = GetBFTrade(CurrentUserContext).SelectSale(sale.Id, true);
          mfChangeUiSaleChanged(reloadedSale);
        }
        finally
        {
          Cursor.Current = cursor;
        }
        return;
      }

      if (args.Command == CommandText.LauCmdPaymentInsuranceRemove || args.Command == CommandText.LauCmdGapRemove)
      {
        var productClassEnum = ProductClass.None;
        if (args.Command == CommandText.LauCmdPaymentInsuranceRemove)
        {
          productClassEnum = ProductClass.PaymentInsurance;
        }
        else if (args.Command == CommandText.LauCmdGapRemove)
        {
          productClassEnum = ProductClass.Gap;
        }

        // Removes the sale-level product of the class; locked products throw, and nothing happens
        // when none exists or the user declines.
        var saleProduct = sale.GetSaleProduct(productClassEnum);
        if (saleProduct != null)
        {
          if (saleProduct.WorkflowStatusEnum == WorkflowStatus.Complete || saleProduct.WorkflowStatusEnum == WorkflowStatus.Revoked)
          {
            throw new ValidationException(MessageText.MsgDealServiceRemove);
          }

          if (ShowMessageRemoveConfirm(saleProduct) == DialogResult.Yes)
          {
            sale.SaleProducts.Remove(saleProduct);
            this.vwPayments.Bind(sale);
            mfCalculateWorkflowStatus();
          }
        }
        return;
      }

      // Vehicle products
      if (args.Command == CommandText.LauCmdVehicleMbiQuote)
      {
        // Only the MBI quote command reaches this branch, so the class is always
        // MechanicalBreakdown.
        var productClassEnum = ProductClass.None;
        if (args.Command == CommandText.LauCmdVehicleMbiQuote)
        {
          productClassEnum = ProductClass.MechanicalBreakdown;
        }

        // args.Id is the vehicle id, and the sale-vehicle row for it supplies the vehicle.
        var vehicle = sale.SaleVehicles.GetFirstItem<DOSaleVehicle>(row => row.VehicleId == args.Id).Vehicle;
        var vehicleSaleProduct = sale.GetSaleProduct(productClassEnum, vehicle.VehicleId);
        if (vehicleSaleProduct != null)
        {
          if (vehicleSaleProduct.WorkflowStatusEnum == WorkflowStatus.Complete || vehicleSaleProduct.WorkflowStatusEnum == WorkflowStatus.Revoked)
          {
            throw new ValidationException(MessageText.MsgDealServiceReplace);
          }
        }

        // The sale-level product of the class goes through qualification as promotional, so the
        // quote step runs without the zero-amount prompt.
        var saleProduct = sale.GetSaleProduct(productClassEnum);
        if (saleProduct != null)
        {
          if (mfQualifySaleProduct(saleProduct, true) == false)
          {
            sale.AddSaleProduct(saleProduct);
          }

          if (mfDisableSaleProductQuote())
          {
            Rebind(sale);
            mfSaveSaleCustomersAndVehicles(sale);
          }
        }
        return;
      }

      // Adds a service, MBI, insurance or accessory product to the vehicle given by args.Id. When
      // the PostSalesProtect extension is active, the vehicle is checked against that class's
      // requirements first, with an offer to qualify insurance and a second check. Then a product
      // is chosen, checked for locking, qualified and added, on the same pattern as the
      // payment-insurance branch.
      if (args.Command == CommandText.LauCmdVehicleServiceNew || args.Command == CommandText.LauCmdVehicleMbiNew || args.Command == CommandText.LauCmdVehicleInsuranceNew || args.Command == CommandText.LauCmdVehicleAccessoryNew)
      {
        // The basics view is filled so the vehicle check sees the current customer data.
        this.vwBasics.Fill(sale);
        var bfTrade = GetBFTrade(CurrentUserContext);
        var bfDealerzone = GetBFDealerzone(CurrentUserContext);
        var bfInterface = GetBFInterface(CurrentUserContext);

        var productClassEnum = ProductClass.None;
        if (args.Command == CommandText.LauCmdVehicleServiceNew)
        {
          productClassEnum = ProductClass.ExtendedService;
        }
        else if (args.Command == CommandText.LauCmdVehicleMbiNew)
        {
          productClassEnum = ProductClass.MechanicalBreakdown;
        }
        else if (args.Command == CommandText.LauCmdVehicleInsuranceNew)
        {
          productClassEnum = ProductClass.Insurance;
        }
        else if (args.Command == CommandText.LauCmdVehicleAccessoryNew)
        {
          productClassEnum = ProductClass.Accessory;
        }
        else
        {
          throw new ValidationException(MessageText.msgProductInformationMissing);
        }

        var drVehicle = sale.SaleVehicles.GetFirstItem<DOSaleVehicle>(row => row.VehicleId == args.Id).Vehicle;

        // Auto Sale Product
        if (bfInterface.SelectExtensionSpec(ExtenSpecKey.PostSalesProtect).Active)
        {
          var configFormContract = bfDealerzone.GetValidationRequirements(productClassEnum);
          // An empty message means the vehicle already meets the requirements and the product
          // search follows at once.
          var messageFind = bfDealerzone.ValidateVehicle(drVehicle, sale, configFormContract);
          if (string.IsNullOrEmpty(messageFind) == false)
          {
            var qualifyDeclined = false;
            messageFind = string.Format(MessageText.msgSaleProductVehicleQualify, messageFind);
            if (ShowMessage(MessageText.lblSaleTransCaption, messageFind, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
              // Setup
              var newSaleProductIns = new DOSaleProduct();
              newSaleProductIns.VehicleId = drVehicle.VehicleId;
              newSaleProductIns.Sale = sale;
              newSaleProductIns.Product = new DOProduct();
              newSaleProductIns.Product.ProductClass = ProductClass.Insurance;

              // Propagate any existing insurance type
              var productInsExisting = sale.GetSaleProduct(ProductClass.Insurance);
              if (productInsExisting != null)
              {
                newSaleProductIns.Product.ProductRefEnum = productInsExisting.Product.ProductRefEnum;
              }

              // Collect the relevant insurance types
              var insuranceCores = new List<ProductRefEnum>();
              if (configFormContract.RelatedProductRefEnums.Exists(productRef => productRef == ProductRefEnum.InsuranceNcd))
              {
                insuranceCores.Add(ProductRefEnum.InsuranceNcd);
              }

              if (configFormContract.RelatedProductRefEnums.Exists(productRef => productRef == ProductRefEnum.InsurancePpi))
              {
                insuranceCores.Add(ProductRefEnum.InsurancePpi);
              }

              if (configFormContract.RelatedProductRefEnums.Exists(productRef => productRef == ProductRefEnum.InsuranceVss))
              {
                insuranceCores.Add(ProductRefEnum.InsuranceVss);
              }

              if (configFormContract.RelatedProductRefEnums.Exists(productRef => productRef == ProductRefEnum.InsuranceVsi))
              {
                insuranceCores.Add(ProductRefEnum.InsuranceVsi);
              }

              if (configFormContract.RelatedProductRefEnums.Exists(productRef => productRef == ProductRefEnum.InsuranceMli))
              {
                insuranceCores.Add(ProductRefEnum.InsuranceMli);
              }

              // Several types need a choice: listing Ppi and Mli opens the pre-qualify dialog, and
              // cancelling it ends the whole command. One type, such as Vss alone, is used
              // directly; none gives the enum's default value.
              if (insuranceCores.Count > 1)
              {
                var formProductInsurancePreQuote = new PassengerSaleProductPreQualify(CurrentUserContext, newSaleProductIns, WorkflowAction.Submit, configFormContract, insuranceCores.ToArray());
                if (formProductInsurancePreQuote.ShowDialog(this) == DialogResult.OK)
                {
                  // On OK the sale's own insurance type is set to the type chosen in the
                  // pre-qualify dialog.
                  sale.ProductRefEnum = newSaleProductIns.Product.ProductRefEnum;
                }
                else
                {
                  return;
                }
              }
              else
              {
                newSaleProductIns.Product.ProductRefEnum = insuranceCores.FirstOrDefault();
              }

              // Keep only the selected insurance type in the config used
              configFormContract.RelatedProductRefEnums = configFormContract.RelatedProductRefEnums.Where(productRef => productRef == newSaleProductIns.Product.ProductRefEnum).ToList();

              // Product Submission
              var vehicleSaleProductInsuranceForm = new PassengerSaleProductQualify(CurrentUserContext, newSaleProductIns, WorkflowAction.Submit, configFormContract);
              vehicleSaleProductInsuranceForm.DisableRegisterSaleProduct = true;

              if (vehicleSaleProductInsuranceForm.ShowDialog(this) == DialogResult.OK)
              {
                // After qualification the form is rebound and customers and vehicles are saved
                // directly; a cancel ends the command.
                Rebind(sale);
                mfSaveSaleCustomersAndVehicles(sale);
              }
              else
              {
                return;
              }
            }
            else
            {
              // Declining skips the second check, and the product search still runs.
              qualifyDeclined = true;
            }

            // Do the last check (again) to see if it passed this time
            if (qualifyDeclined == false)
            {
              // The vehicle is checked again with the narrowed requirements; a remaining failure
              // shows a stop message and ends the command before any product search.
              var message = bfDealerzone.ValidateVehicle(drVehicle, sale, configFormContract);
              if (string.IsNullOrEmpty(message) == false)
              {
                message = string.Format(MessageText.msgSaleProductVehicleRetry, message);
                ShowMessage(MessageText.lblSaleTransCaption, message, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
              }
            }
          }
        }

        var frmProductSearch = new ProductSearchDialog(CurrentUserContext, sale, drVehicle, productClassEnum);
        if (frmProductSearch.ShowDialog(this) == DialogResult.OK && frmProductSearch.SelectedProducts != null && frmProductSearch.SelectedProducts.Count > 0)
        {
          var saleProduct = sale.GetSaleProduct(productClassEnum, drVehicle.VehicleId);
          if (saleProduct != null)
          {
            if (saleProduct.WorkflowStatusEnum == WorkflowStatus.Complete || saleProduct.WorkflowStatusEnum == WorkflowStatus.Revoked)
            {
              throw new ValidationException(MessageText.MsgDealServiceReplace);
            }
          }

          // Create One select only, to be updated if multi select is required.
          var productResult = (DOProductResult)frmProductSearch.SelectedProducts[0];
          var saleProductNew = bfTrade.CreateSaleProduct(sale, productResult);
          saleProductNew.VehicleId = drVehicle.VehicleId;
          if (!string.IsNullOrWhiteSpace(productResult.QuoteReference))
          {
            saleProductNew.InsContractRef = productResult.QuoteReference;
          }

          var qualifyRequired = mfQualifySaleProduct(saleProductNew, false);
          if (qualifyRequired == false)
          {
            sale.AddSaleProduct(saleProductNew);
          }

          // Same rebind rule as the payment-insurance branch, except that the non-save path
          // rebinds only this product's row plus the summary.
          if (mfDisableSaleProductQuote())
          {
            Rebind(sale);
            mfSaveSaleCustomersAndVehicles(sale);
          }
          else if (qualifyRequired == false)
          {
            this.vwVehicles.BindSaleProduct(saleProductNew);
            mfRefreshUi(sale, this.vwSummary);
          }

          if (qualifyRequired == false)
          {
            mfCalculateWorkflowStatus();
          }
        }
        return;
      }

      if (args.Command == CommandText.LauCmdVehicleServiceRemove || args.Command == CommandText.LauCmdVehicleMbiRemove || args.Command == CommandText.LauCmdVehicleInsuranceRemove || args.Command == CommandText.LauCmdVehicleAccessoryRemove)
      {
        var productClassEnum = ProductClass.None;
        if (args.Command == CommandText.LauCmdVehicleServiceRemove)
        {
          productClassEnum = ProductClass.ExtendedService;
        }
        else if (args.Command == CommandText.LauCmdVehicleMbiRemove)
        {
          productClassEnum = ProductClass.MechanicalBreakdown;
        }
        else if (args.Command == CommandText.LauCmdVehicleInsuranceRemove)
        {
          productClassEnum = ProductClass.Insurance;
        }
        else if (args.Command == CommandText.LauCmdVehicleAccessoryRemove)
        {
          productClassEnum = ProductClass.Accessory;
        }
        else
        {
          throw new ValidationException(MessageText.msgProductInformationMissing);
        }

        // args.Id is the vehicle id here, so only that vehicle's product of the class is found.
        var saleProduct = sale.GetSaleProduct(productClassEnum, args.Id);
        if (saleProduct != null)
        {
          if (saleProduct.WorkflowStatusEnum == WorkflowStatus.Complete || saleProduct.WorkflowStatusEnum == WorkflowStatus.Revoked)
          {
            throw new ValidationException(MessageText.MsgDealServiceRemove);
          }

          if (ShowMessageRemoveConfirm(saleProduct) == DialogResult.Yes)
          {
            sale.SaleProducts.Remove(saleProduct);
            // After removal the view's row for that product is rebound, then the summary and
            // workflow status follow.
            this.vwVehicles.BindSaleProduct(saleProduct);
            mfRefreshUi(sale, this.vwSummary);
            mfCalculateWorkflowStatus();
          }
        }
        return;
      }

      // Runs an insurance pre-check for one sale vehicle. The whole form is filled and validated
      // first. A temporary insurance product takes the existing sale insurance type when its enum
      // name starts with the facade's prefix; otherwise it takes a type chosen from the
      // requirements. The qualify form runs with validation errors bypassed, and OK saves the sale
      // at once.
      if (args.Command == CommandText.LauCmdVehicleInsurancePreCheck)
      {
        Fill(CurrentDataObject);
        var bfTrade = GetBFTrade(CurrentUserContext);
        var previousSale = OriginalDataObject as DOSale;
        var currentSale = CurrentDataObject as DOSale;

        var message = bfTrade.ValidateSale(previousSale, currentSale);
        if (string.IsNullOrWhiteSpace(message) == false)
        {
          throw new ValidationException(message);
        }

        var saleVehicle = args.DataObject as DOSaleVehicle;
        if (saleVehicle != null)
        {
          var bfDealerzone = GetBFDealerzone(CurrentUserContext);
          var drConfigForm = bfDealerzone.GetValidationRequirements(ProductClass.Insurance);
          var productInsNew = new DOSaleProduct();
          productInsNew.VehicleId = saleVehicle.VehicleId;
          productInsNew.Sale = saleVehicle.Sale;
          productInsNew.Product = new DOProduct();
          productInsNew.Product.ProductClass = ProductClass.Insurance;

          var productInsExisting = currentSale.GetSaleProduct(ProductClass.Insurance);
          var prefix = bfDealerzone.GetInsurancePrefix();
          // The check compares the text of the enum member's name with the returned prefix, not
          // its numeric value.
          if (productInsExisting != null && productInsExisting.Product.ProductRefEnum.ToString().StartsWith(prefix))
          {
            productInsNew.Product.ProductRefEnum = productInsExisting.Product.ProductRefEnum;
          }
          else
          {
            // Collect the relevant insurance types
            var insuranceCores = new List<ProductRefEnum>();
            if (drConfigForm.RelatedProductRefEnums.Exists(productRef => productRef == ProductRefEnum.InsuranceNcd))
            {
              insuranceCores.Add(ProductRefEnum.InsuranceNcd);
            }
            if (drConfigForm.RelatedProductRefEnums.Exists(productRef => productRef == ProductRefEnum.InsurancePpi))
            {
              insuranceCores.Add(ProductRefEnum.InsurancePpi);
            }
            if (drConfigForm.RelatedProductRefEnums.Exists(productRef => productRef == ProductRefEnum.InsuranceVss))
            {
              insuranceCores.Add(ProductRefEnum.InsuranceVss);
            }
            if (drConfigForm.RelatedProductRefEnums.Exists(productRef => productRef == ProductRefEnum.InsuranceVsi))
            {
              insuranceCores.Add(ProductRefEnum.InsuranceVsi);
            }
            if (drConfigForm.RelatedProductRefEnums.Exists(productRef => productRef == ProductRefEnum.InsuranceMli))
            {
              insuranceCores.Add(ProductRefEnum.InsuranceMli);
            }

            if (insuranceCores.Count > 1)
            {
              var formProductInsurancePreQuote = new PassengerSaleProductPreQualify(CurrentUserContext, productInsNew, WorkflowAction.Submit, drConfigForm, insuranceCores.ToArray());
              if (formProductInsurancePreQuote.ShowDialog(this) != DialogResult.OK)
              {
                return;
              }
            }
            else
            {
              productInsNew.Product.ProductRefEnum = insuranceCores.FirstOrDefault();
            }
          }

          // The sale's insurance type is overwritten only when it already holds one; a sale whose
          // type is None keeps None.
          if (productInsNew.Product != null && currentSale.ProductRefEnum != ProductRefEnum.None)
          {
            currentSale.ProductRefEnum = productInsNew.Product.ProductRefEnum;
          }

          // This is a precheck form, so set it up appropriately.
          var formProductInsurance = new PassengerSaleProductQualify(CurrentUserContext, productInsNew, WorkflowAction.Submit, drConfigForm);
          formProductInsurance.DisableRegisterSaleProduct = true;
          formProductInsurance.BypassValidationErrors = true;
          if (formProductInsurance.ShowDialog(this) == DialogResult.OK)
          {
            // Saved through BFTrade directly instead of Save(), so Persist and its
            // unallocated-amount prompt do not run; ValidateSale already ran above.
            bfTrade.SaveSale(previousSale, currentSale);

            // Rebind on already saved data
            Rebind(currentSale);
          }
        }
        return;
      }

      if (args.Command == CommandText.LauCmdInsuranceCompanyNew)
      {
        var insuranceCompany = GetBFCompany(CurrentUserContext).CreateCompany(ContactType.Supplier);
        insuranceCompany.SalesStatusInsurance = true;
        insuranceCompany.IsChildContact = true;
        var formCompany = new CompanyForm(CurrentUserContext, insuranceCompany);
        // New insurance supplier, created as a child contact, is set on the sale only when its
        // dialog returns OK.
        if (formCompany.ShowDialog(this) == DialogResult.OK)
        {
          sale.InsCompanyId = insuranceCompany.ContactId;
          this.vwProducts.Bind(sale);
        }
        return;
      }

      // Finance applications
      if (args.Command == CommandText.LauCmdFinAppStatus)
      {
        // Saved first so the finance status form reads stored finance data.
        Save();
        var formFinance = new PassengerSaleFinance(CurrentUserContext, sale.SaleFinance);
        formFinance.ShowDialog(this);
        return;
      }

      // Submits the finance application with the contact or on-behalf variant. It stops early on a
      // missing finance amount and switches to the payments tab. Otherwise it gathers every
      // blocking issue into one message, and only with no issues does it save, confirm and submit.
      if (args.Command == CommandText.LauCmdFcAccFileSubmitContact || args.Command == CommandText.LauCmdFcAccFileSubmitOnBehalf)
      {
        // A finance amount of zero or less blocks the submission.
        if (sale.SaleFinance.FinAmount <= 0)
        {
          ShowMessage(MessageText.lblFinanceApplication, MessageText.msgFinanceApplicationAmountMissing, MessageBoxButtons.OK, MessageBoxIcon.Stop);
          tabMain.SelectedTab = tpgPayments;
          return;
        }

        var issues = string.Empty;
        // The licence is read fresh here, and the unallocated-balance issue applies only outside
        // the free edition.
        if (GetBFLicensing(CurrentUserContext).SelectLicence().ElbelioEdition != ElbelioEdition.Free)
        {
          var bfEnvironment = GetBFEnvironment(CurrentUserContext);
          if (sale.SummaryBalanceUnallocated != 0)
          {
            var configGeneral = bfEnvironment.SelectConfigGeneral();
            // The line shows the base currency's display string and the non-zero unallocated
            // amount, whether positive or negative.
            issues += string.Format(MessageText.msgFinanceApplicationUnallocated, configGeneral.BaseCurrency.DisplayString, sale.SummaryBalanceUnallocated) + Environment.NewLine;
          }
        }

        // Each active product adds a line for itself, so two locked products produce the locked
        // message twice.
        foreach (DOSaleProduct saleProduct in sale.SaleProducts.Where(item => item.Active))
        {
          if (saleProduct.WorkflowStatusEnum == WorkflowStatus.Complete || saleProduct.WorkflowStatusEnum == WorkflowStatus.Revoked)
          {
            issues += MessageText.msgFinanceApplicationProductLocked + Environment.NewLine;
          }

          if (saleProduct.ProductClass == ProductClass.PaymentInsurance && saleProduct.IsJoint)
          {
            issues += MessageText.msgPaymentJointProtectionOk + Environment.NewLine;
          }
        }

        if (string.IsNullOrWhiteSpace(issues) == false)
        {
          ShowMessage(MessageText.lblFinanceApplication, MessageText.msgFinanceApplicationIssuesIntro + Environment.NewLine + Environment.NewLine + issues + Environment.NewLine + MessageText.msgFinanceApplicationIssuesOutro, MessageBoxButtons.OK, MessageBoxIcon.Stop);
          return;
        }

        // Saved before submitting so the provider receives stored data.
        Save();

        var submitType = args.Command == CommandText.LauCmdFcAccFileSubmitOnBehalf ? MessageText.msgFinanceApplicationOnBehalf : MessageText.msgFinanceApplicationContact;
        var submitMessage = MessageText.msgFinanceApplicationSubmitPrefix + submitType + MessageText.msgFinanceApplicationSubmitSuffix;
        if (sale.ExternalSystemProviderType == ExtenSpecKey.DorsaFen)
        {
          if (sale.ExternalSystemStatus == null)
          {
            var bfEnvironment = GetBFEnvironment(CurrentUserContext);
            sale.ExternalSystemStatus = bfEnvironment.SelectLookupExternal(sale.ExternalSystemStatusId);
          }

          // When the linked application's status code equals 30, the resubmit text replaces the
          // composed message.
          if (Convert.ToInt32(sale.ExternalSystemStatus.Code) == 30)
          {
            submitMessage = MessageText.msgFinanceApplicationResubmit;
          }
        }

        if (ShowMessage(MessageText.lblSaleCaption, submitMessage, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
          // The on-behalf choice reaches SubmitToFinanceProvider through this temporary flag on
          // the sale.
          sale.TemporaryFieldBoolean1 = args.Command == CommandText.LauCmdFcAccFileSubmitOnBehalf;
          GetBFDealbuilder(CurrentUserContext).SubmitToFinanceProvider(sale, ExtenSpecKey.DorsaFen);
          Rebind(sale);
          mfCalculateWorkflowStatus();

          if (args.Command == CommandText.LauCmdFcAccFileSubmitOnBehalf && ShowMessage(MessageText.lblFinanceApplicationOpen, MessageText.msgFinanceApplicationOpen1 + Environment.NewLine + MessageText.msgFinanceApplicationOpen2, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
          {
            // After an on-behalf submission the user may open the application at once, which goes
            // through the dispatcher to the summary view.
            mfHandleAppViewBaseCommand(sender, new CommandEventArgs(CommandText.LauCmdFcAccFileSubmit));
          }
        }
        return;
      }

      if (args.Command == CommandText.LauCmdFinanceCalculator)
      {
        var financeCalc = GetBFTrade(CurrentUserContext).CreateFinanceCalcBySale(sale);
        var formFinanceCalculator = new FinanceCalculatorForm(CurrentUserContext, financeCalc);
        formFinanceCalculator.ShowDialog(this);
        return;
      }

      if (args.Command == CommandText.LauCmdFcAccFileSubmit)
      {
        this.vwSummary.OpenFinanceApplication(false);
        return;
      }

      if (args.Command == CommandText.LauCmdFcAccFileWithdraw)
      {
        // Disconnecting the provider link is saved and then rebound, so the finance menu's next
        // opening sees no link.
        if (ShowMessage(MessageText.lblSaleCaption, MessageText.msgFinanceApplicationDisconnect, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
          GetBFDealbuilder(CurrentUserContext).DisconnectSaleFinAppProvider(sale);
          Save();
          Rebind(sale);
        }
        return;
      }

      if (args.Command == CommandText.LauCmdFcAccFileWithdrawProvider)
      {
        // ExternalSystemStatus is not loaded here. When the command comes from the toolbar
        // drop-down, its opening handler has already loaded it.
        var externalSystemStatus = (DorsaFenApplicationStatusType)Convert.ToInt32(sale.ExternalSystemStatus.Code);
        // Provider-side withdrawal cannot be done from here and only shows a stop message.
        // User-side withdrawal asks for a reason, then withdraws, saves and rebinds.
        if (sale.CanWithdrawFinCentralApplicationProvider(externalSystemStatus))
        {
          ShowMessage(MessageText.lblFinanceApplicationWithdraw, MessageText.msgFinanceApplicationWithdrawProvider, MessageBoxButtons.OK, MessageBoxIcon.Stop);
          return;
        }

        if (sale.CanWithdrawFinCentralApplicationUser(externalSystemStatus))
        {
          var withdrawDialog = new FinanceWithdrawDialog(CurrentUserContext, sale);
          if (withdrawDialog.ShowDialog(this) == DialogResult.OK)
          {
            try
            {
              Cursor.Current = Cursors.WaitCursor;
              GetBFDealbuilder(CurrentUserContext).WithdrawFinanceApplication(sale, ExtenSpecKey.DorsaFen, withdrawDialog.Reason, withdrawDialog.ReasonOther);
              Save();
              Rebind(sale);
            }
            finally
            {
              Cursor.Current = Cursors.Default;
            }
          }
        }
        return;
      }

      if (args.Command == CommandText.LauCmdSaleVehicleEdit)
      {
        // The sale vehicle is taken by args.Id and its vehicle reloaded from the store before
        // editing.
        var saleVehicle = (DOSaleVehicle)sale.SaleVehicles.Get(args.Id);
        var bfVehicle = GetBFVehicle(CurrentUserContext);
        saleVehicle.Vehicle = bfVehicle.SelectVehicle(saleVehicle.VehicleId, true);
        var formVehicle = VehicleFormBase.CreateVehicleForm(CurrentUserContext, saleVehicle.Vehicle);
        var result = formVehicle.ShowDialog(this);
        if (result == DialogResult.OK)
        {
          // On OK the vehicle's derived data is populated before the vehicle, writeback and
          // summary views refresh.
          bfVehicle.PopulateVehicle(saleVehicle.Vehicle);
          mfRefreshVehicleViews(sale);
          return;
        }

        if (result == DialogResult.Cancel)
        {
          // On Cancel the vehicle object the form started with is put back, dropping any edits the
          // form made to the reloaded copy.
          saleVehicle.Vehicle = (DOVehicle)formVehicle.OriginalDataObject;
        }
        return;
      }

      // Reports
      if (args.Command == CommandText.CmdReportVosa || args.Command == CommandText.CmdReportSaleWorkflowDocuments || args.Command == CommandText.CmdReportWholesaleInvoice || args.Command == CommandText.CmdReportMR13BTextOnly || args.Command == CommandText.CmdReportSaleCIN || args.Command == CommandText.CmdReportDeliveryChecklist)
      {
        var reportSpecId = Guid.Empty;
        if (args.Command == CommandText.CmdReportVosa)
        {
          reportSpecId = ExternalConstants.ReportSpecId_VOSA;
        }
        else if (args.Command == CommandText.CmdReportSaleWorkflowDocuments)
        {
          reportSpecId = ExternalConstants.ReportSpecId_SaleWorkflowDocuments;
        }
        else if (args.Command == CommandText.CmdReportWholesaleInvoice)
        {
          reportSpecId = ExternalConstants.ReportSpecId_WholesaleInvoice;
        }
        else if (args.Command == CommandText.CmdReportMR13BTextOnly)
        {
          reportSpecId = ExternalConstants.ReportSpecId_MR13BTextOnly;
        }
        else if (args.Command == CommandText.CmdReportSaleCIN)
        {
          reportSpecId = ExternalConstants.ReportSpecId_SaleCIN;
        }
        else if (args.Command == CommandText.CmdReportDeliveryChecklist)
        {
          reportSpecId = ExternalConstants.ReportSpecId_DeliveryChecklist;
        }

        if (reportSpecId != Guid.Empty)
        {
          Save();

          if (args.Command == CommandText.CmdReportVosa && sale.WorkflowStatusEnum == WorkflowStatus.Incomplete && ShowMessage(MessageText.lblSaleCaption, MessageText.msgSaleWorkflowIncompleteReport, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
          {
            return;
          }

          // Switching to Sales for VOSA is saved at once and the UI updated before the report
          // runs.
          if (args.Command == CommandText.CmdReportVosa && sale.SaleTypeEnum != SaleType.Sales)
          {
            if (ShowMessage(MessageText.lblSaleCaption, MessageText.MsgSessionDealTypeChangeOneOk, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
            {
              return;
            }
            sale.SaleTypeEnum = SaleType.Sales;
            cboSaleType.SelectedMember = (int)sale.SaleTypeEnum;
            Save();
            mfChangeUi(sale);
          }

          if (args.Command == CommandText.CmdReportWholesaleInvoice && sale.SaleTypeEnum != SaleType.Wholesale)
          {
            if (ShowMessage(MessageText.lblSaleCaption, MessageText.MsgSessionDealTypeChangeTwoOk, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
            {
              return;
            }
            // The wholesale switch changes the sale and the combo; no further Save follows before
            // the report runs.
            sale.SaleTypeEnum = SaleType.Wholesale;
            cboSaleType.SelectedMember = (int)sale.SaleTypeEnum;
            mfChangeUi(sale);
          }

          var reportSpec = GetBFEnvironment(CurrentUserContext).SelectReportSpec(reportSpecId);
          if (reportSpec == null)
          {
            ShowMessage(MessageText.lblReportMissing, MessageText.msgReportMissing, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            return;
          }

          CommandReportLaunch(reportSpec, sale);
        }
        return;
      }

      if (args.Command.StartsWith(CommandText.LauCmdVehicleTemplatePrefix))
      {
        // The command must be the prefix plus exactly 36 characters, the length of a GUID in "D"
        // format; any other length is ignored. Text of that length that is not a valid GUID makes
        // the Guid constructor throw.
        if (args.Command.Length - CommandText.LauCmdVehicleTemplatePrefix.Length == Guid.Empty.ToString().Length)
        {
          var vehicleTemplateId = new Guid(args.Command.Substring(CommandText.LauCmdVehicleTemplatePrefix.Length));
          var vehicleTemplate = GetBFVehicle(CurrentUserContext).SelectVehicleTemplate(vehicleTemplateId);

          this.vwBasics.Fill(sale);
          if (CreateVehicleFromTemplate(sale, vehicleTemplate) == DialogResult.OK)
          {
            mfRefreshVehicleViews(sale);
          }
        }
        return;
      }

      if (args.Command.StartsWith(CommandText.LauCmdReportsPrefix))
      {
        // Same length check as the template prefix. The sale is saved before the custom report
        // spec is loaded and launched.
        if (args.Command.Length - CommandText.LauCmdReportsPrefix.Length == Guid.Empty.ToString().Length)
        {
          Save();

          var reportSpecId = new Guid(args.Command.Substring(CommandText.LauCmdReportsPrefix.Length));
          var reportSpec = GetBFEnvironment(CurrentUserContext).SelectReportSpec(reportSpecId);

          CommandReportLaunch(reportSpec, sale);
        }
        return;
      }

      if (args.Command == CommandText.LauCmdViewTasks)
      {
        var formTaskViewer = new TaskViewerForm(CurrentUserContext, CurrentDataObject);

        // Task and document viewers open as separate forms for the current sale through
        // LaunchForm, not as modal dialogs.
        LaunchForm(formTaskViewer, CurrentDataObject);
        return;
      }

      if (args.Command == CommandText.LauCmdViewDocs || args.Command == CommandText.LauCmdViewWorkflowDocs)
      {
        var formDocBrowser = new DocumentBrowserForm(CurrentUserContext, CurrentDataObject);

        LaunchForm(formDocBrowser, CurrentDataObject);
        return;
      }

      if (args.Command == CommandText.LauCmdAccExport)
      {
        var formFinAccounting = new AccountingExportedItems(CurrentUserContext, sale);
        LaunchForm(formFinAccounting, sale);
        return;
      }

      // Inserts selected special conditions into the sale description. CustomField1 and
      // CustomField2 give the start offset and the length to replace; when missing or not numeric
      // they default to the end of the text and zero, which appends. Both values are stored for
      // CmdSaleSpeCondNew, which the search dialog can raise through this dispatcher.
      if (args.Command == CommandText.CmdSaleSpeCondApply)
      {
        GetBFEnvironment(CurrentUserContext);

        // Get the content from the text box
        var buffer = sale.Description;
        int initialStart;
        if (!int.TryParse(args.CustomField1, out initialStart))
        {
          initialStart = buffer.Length;
        }

        int initialLength;
        if (!int.TryParse(args.CustomField2, out initialLength))
        {
          initialLength = 0;
        }
        mfPrefixLength(initialStart);
        mfSuffixLength(initialLength);

        var frmSpecCond = new SaleSpecialConditionSearchDialog(CurrentUserContext, null);
        frmSpecCond.CommandInvoked += mfHandleAppViewBaseCommand;
        if (frmSpecCond.ShowDialog(this) == DialogResult.OK)
        {
          // Paste the text
          buffer = buffer.Remove(initialStart, initialLength);
          foreach (DOLookupExternal item in frmSpecCond.SelectedObjects)
          {
            buffer = buffer.Insert(initialStart, item.Description);
            initialStart += item.Description.Length;
          }

          // Update the UI
          if (sale.Description != buffer)
          {
            sale.Description = buffer;
            this.vwNotes.Bind(sale);
          }
        }
        return;
      }

      // Creates a special condition, saves it to the lookup store, then puts its description in
      // place of the stored range. For example, "Hello world" with stored start 6 and length 5 and
      // description "X" becomes "Hello X".
      if (args.Command == CommandText.CmdSaleSpeCondNew)
      {
        var bfEnvironment = GetBFEnvironment(CurrentUserContext);
        var lookupExternal = bfEnvironment.CreateLookupExternal(VehicleClass.None, LookupExternalCollection.SpecialCondition);
        var frmLookupExternal = new EditSpecialConditionDialog(CurrentUserContext, lookupExternal);
        if (frmLookupExternal.ShowDialog(this) == DialogResult.OK)
        {
          bfEnvironment.SaveLookupExternal(null, lookupExternal);

          var buffer = sale.Description;
          var preffixLength = mfPrefixLength();
          var suffixLength = mfSuffixLength();
          buffer = buffer.Remove(preffixLength, suffixLength);
          buffer = buffer.Insert(preffixLength, lookupExternal.Description);

          if (sale.Description != buffer)
          {
            sale.Description = buffer;
            this.vwNotes.Bind(sale);
          }
        }
        return;
      }

      // Creates a new digital-signing request. Unallocated amounts are checked and the sale is
      // saved with no original, then the signature document, primary customer name and email, a
      // secondary customer warning and at least one vehicle are required. Person requests need the
      // Sales type and company requests the Wholesale type, each switch being saved. A completed
      // request must be confirmed for override. Only then is the request created, edited in a
      // dialog and sent.
      if (args.Command == CommandText.LauCmdDigSignRequestNewPerson || args.Command == CommandText.LauCmdDigSignRequestNewComp || args.Command == CommandText.LauCmdDigSignRequestNewDefault)
      {
        mfCheckSummaryTotalAmount(sale);

        var bfTrade = GetBFTrade(CurrentUserContext);
        // Passing null as the original saves the whole sale regardless of what changed.
        bfTrade.SaveSale(null, sale);

        this.Rebind(sale);

        if (GetBFCompany(CurrentUserContext).GetDocumentSignature(sale) == null)
        {
          throw new ValidationException(MessageText.MsgDocumentSignatureMissing);
        }

        // A blank name or primary email stops the request; PrimaryCustomer must exist here.
        if (string.IsNullOrWhiteSpace(sale.PrimaryCustomer.Name) || string.IsNullOrWhiteSpace(sale.PrimaryCustomer.PrimaryEmail))
        {
          throw new ValidationException(MessageText.MsgPrimaryCustomerNameOrEmailWarning);
        }

        // Secondary customer check
        if (sale.SecondaryCustomer != null && !string.IsNullOrWhiteSpace(sale.SecondaryCustomer.Name) && ShowMessage(MessageText.lblSaleCaption, MessageText.MsgSecondaryCustomerSigning, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
        {
          return;
        }

        // Recheck the primary customer lacking name or email
        if (string.IsNullOrWhiteSpace(sale.PrimaryCustomer.Name) || string.IsNullOrWhiteSpace(sale.PrimaryCustomer.PrimaryEmail))
        {
          throw new ValidationException(MessageText.MsgPrimaryCustomerNameOrEmailWarning);
        }

        // Vehicle Check
        if (sale.SaleVehicles == null || sale.SaleVehicles.Count == 0)
        {
          throw new ValidationException(MessageText.MsgVehiclesCountSession);
        }

        // Person requests force the Sales type and company requests the Wholesale type; the
        // default variant keeps the current type.
        if (args.Command == CommandText.LauCmdDigSignRequestNewPerson && sale.SaleTypeEnum != SaleType.Sales)
        {
          if (ShowMessage(MessageText.lblSaleCaption, MessageText.MsgSessionDealTypeChangeOneOk, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
          {
            return;
          }
          sale.SaleTypeEnum = SaleType.Sales;
          bfTrade.SaveSale(null, sale);
          this.Rebind(sale);
          mfChangeUi(sale);
        }

        if (args.Command == CommandText.LauCmdDigSignRequestNewComp && sale.SaleTypeEnum != SaleType.Wholesale)
        {
          if (ShowMessage(MessageText.lblSaleCaption, MessageText.MsgSigningDealTypeChangeWholesale, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
          {
            return;
          }
          sale.SaleTypeEnum = SaleType.Wholesale;
          bfTrade.SaveSale(null, sale);
          this.Rebind(sale);
          mfChangeUi(sale);
        }

        var activeRequest = bfTrade.GetCurrentActiveSigningRequest(sale, false);
        // An existing completed request is replaced only after the user clicks OK on the override
        // warning.
        if (activeRequest != null && activeRequest.WorkflowStatus == DigitalSigningStatus.Completed && ShowMessage(MessageText.lblSaleCaption, MessageText.msgSignatureOverrideOK, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) != DialogResult.OK)
        {
          return;
        }

        var newSigningRequest = bfTrade.CreateSigningRequest(sale);

        var formDigSignDialog = new DocumentSigningDialog(CurrentUserContext, newSigningRequest);
        if (formDigSignDialog.ShowDialog(this) == DialogResult.OK)
        {
          var cursor = Cursor.Current;
          try
          {
            Cursor.Current = Cursors.WaitCursor;

            // Push the doc to the web server
            bfTrade.SendSigningRequest(newSigningRequest);

            // After sending, the sale becomes the new baseline and the signing indicator is
            // updated.
            mfChangeUiSaleChanged(sale);
            Cursor.Current = cursor;

            ShowMessage(MessageText.lblSaleCaption, MessageText.msgSaleSigningRequestCreated, MessageBoxButtons.OK, MessageBoxIcon.Information);
          }
          finally
          {
            Cursor.Current = cursor;
          }
        }
        return;
      }

      if (args.Command == CommandText.LauCmdHomeInvoke)
      {
        // Forwards the command to the first open Home form; without one the command is dropped.
        var home = Application.OpenForms.OfType<Home>().FirstOrDefault();
        if (home != null)
        {
          home.InvokeCommand(this, args);
        }
        return;
      }

      if (args.Command == CommandText.LauCmdDigSignRequestRevoke)
      {
        var bfTrade = GetBFTrade(CurrentUserContext);

        var request = bfTrade.GetCurrentActiveSigningRequest(sale, true);
        // Only a request with Incomplete workflow status can be revoked, and the user must confirm
        // and then enter a reason.
        if (request != null && request.WorkflowStatus == DigitalSigningStatus.Incomplete && ShowMessage(MessageText.lblSaleCaption, string.Format(MessageText.msgSignatureRevoke1, request.Caption), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
          var dialog = new CustomTextDialog(CommandText.CmdDigSignRequestCancel, MessageText.msgSignatureCancelReason, string.Empty);
          // The reason dialog refuses blank text and allows up to 1024 characters.
          dialog.DisableBlankValues = true;
          dialog.MaxCharCount = 1024;

          if (dialog.ShowDialog(this) == DialogResult.OK)
          {
            Cursor.Current = Cursors.WaitCursor;
            bfTrade.RevokeSigningRequest(request, dialog.TextValue, false);
            ShowMessage(MessageText.lblSaleCaption, MessageText.msgSignatureRevoke2, MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Update the Sale
            mfChangeUiSaleChanged(sale);
            Cursor.Current = Cursors.Default;
          }
        }
        return;
      }

      if (args.Command == CommandText.LauCmdDigSignRequestHistory)
      {
        // The history viewer opens for the current request only; without one nothing happens.
        var request = GetBFTrade(CurrentUserContext).GetCurrentActiveSigningRequest(sale, true);
        if (request != null)
        {
          var formEventViewer = new SystemEventViewerForm(CurrentUserContext, request);
          LaunchForm(formEventViewer, CurrentUserContext.OwnerContact);
        }
        return;
      }

      if (args.Command == CommandText.LauCmdDigSignRequestCurrent)
      {
        var formDigSign = new DocumentSigningForm(CurrentUserContext, sale);
        formDigSign.ShowDialog(this);

        // The signing form can change the sale, so it is rebound and its workflow recalculated
        // afterwards.
        Rebind(sale);
        mfCalculateWorkflowStatus();
        return;
      }
    }
    #endregion

    /// <summary>
    /// The basics view is filled first so CreateSaleVehicles reads the current company, sale date
    /// and salesperson from the sale.
    /// </summary>
    private void mfCreateVehicleAndRefresh(DOSale sale, SaleVehicleType type, VehicleClass vehicleClass)
    {
      this.vwBasics.Fill(sale);
      if (CreateSaleVehicles(sale, type, vehicleClass) == DialogResult.OK)
      {
        mfRefreshVehicleViews(sale);
      }
    }

    /// <summary>
    /// A vehicle change also affects writebacks and totals, so all three views are refreshed.
    /// </summary>
    private void mfRefreshVehicleViews(DOSale sale)
    {
      mfRefreshUi(sale, this.vwVehicles);
      mfRefreshUi(sale, this.vwWritebacks);
      mfRefreshUi(sale, this.vwSummary);
    }

    /// <summary>
    /// Confirms with the user when part of the sale amount is not allocated
    /// </summary>
    /// <param name="sale"></param>
    private void mfCheckSummaryTotalAmount(DOSale sale)
    {
      if (sale.SummaryBalanceUnallocated != 0)
      {
        var licence = GetBFEnvironment(CurrentUserContext).SelectConfigGeneral();
        var itemText = string.Format(MessageText.MsgAmountUnallocatedOneWarning, licence.BaseCurrency.DisplayString, sale.SummaryBalanceUnallocated);
        if (ShowMessage(MessageText.lblAmountUnallocated, itemText + MessageText.MsgAmountUnallocatedThreeWarning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
        {
          throw new ValidationException(MessageText.MsgAmountUnallocatedTwoWarning);
        }
      }
    }

    /// <summary>
    /// The workflow status is worked out from the original and current sale held by the base, and
    /// the toolbar and status strip then reflect it.
    /// </summary>
    private void mfCalculateWorkflowStatus()
    {
      var originalSale = (DOSale)OriginalDataObject;
      var currentSale = (DOSale)CurrentDataObject;

      GetBFTrade(CurrentUserContext).CalculateWorkflowStatus(originalSale, currentSale);
      mfChangeUi(currentSale);
    }

    /// <summary>
    /// Recalculates the workflow on the objects held before the swap, then makes the given sale
    /// current and a copy of it the original, so later change checks start from this state. Rebind
    /// and mfChangeUi then show it.
    /// </summary>
    private void mfChangeUiSaleChanged(DOSale sale)
    {
      mfCalculateWorkflowStatus();

      CurrentDataObject = sale;
      OriginalDataObject = sale.Copy();

      Rebind(sale);
      mfChangeUi(sale);
    }

    /// <summary>
    /// Only non-free editions have these items. The sale and finance workflows together pick one of
    /// three toolbar states: error, complete or not in use. The error state also inserts a workflow
    /// item and a separator at the start of the status strip; the other states remove them. The
    /// signing drop-down's look then follows the first signing request.
    /// </summary>
    private void mfChangeUi(DOSale sale)
    {
      if (CachedLicense.ElbelioEdition != ElbelioEdition.Free)
      {
        var tsbtnWorkflowSale = FindMenuItem(mainTool.Items, CommandText.LauCmdWorkflow);
        var tsbtnWorkflowDocuments = FindMenuItem(mainTool.Items, CommandText.CmdReportSaleWorkflowDocuments);
        var tsbtnWorkflowStatus = FindMenuItem(mainStatus.Items, CommandText.LauCmdWorkflow);

        // Incomplete in either workflow wins over every other combination and shows the error
        // state.
        if (sale.WorkflowStatusEnum == WorkflowStatus.Incomplete || sale.FinanceWorkflowStatusEnum == WorkflowStatus.Incomplete)
        {
          // Display the error state
          tsbtnWorkflowSale.Image = ClientImages.IconWorkflowError;
          tsbtnWorkflowSale.ForeColor = Color.Red;
          tsbtnWorkflowSale.Enabled = true;
          tsbtnWorkflowDocuments.Enabled = false;

          // The status item is inserted at index 0 and a separator at 1, and only when not already
          // present, so repeated calls do not stack them.
          if (tsbtnWorkflowStatus == null)
          {
            InsertToolItem(mainStatus.Items, ClientImages.IconWorkflowError, MessageText.lblSaleWorkflowStatusOop, MessageText.lblSaleWorkflowStatusOop, CommandText.LauCmdWorkflow, 0);
            mainStatus.Items.Insert(1, new ToolStripSeparator());
            SetMenuItemEnabled(mainStatus.Items, CommandText.LauCmdWorkflow, SecurityRight.WorkflowView);
            ReviewToolStrip(mainStatus);
          }
        }
        else if (sale.WorkflowStatusEnum == WorkflowStatus.Complete && sale.FinanceWorkflowStatusEnum == WorkflowStatus.Complete || (sale.WorkflowStatusEnum == WorkflowStatus.Complete && sale.FinanceWorkflowStatusEnum == WorkflowStatus.None || sale.WorkflowStatusEnum == WorkflowStatus.None && sale.FinanceWorkflowStatusEnum == WorkflowStatus.Complete))
        {
          // Display the completed state
          tsbtnWorkflowSale.Image = ClientImages.IconWorkflowOn;
          tsbtnWorkflowSale.ForeColor = Color.Black;
          tsbtnWorkflowSale.Enabled = true;
          tsbtnWorkflowDocuments.Enabled = true;

          if (tsbtnWorkflowStatus != null)
          {
            // The item is removed first, which moves the separator to index 0; RemoveAt(0) then
            // removes it. [item, separator, …] becomes […].
            mainStatus.Items.Remove(tsbtnWorkflowStatus);
            mainStatus.Items.RemoveAt(0);
          }
        }
        else
        {
          // Display the not in use mode
          tsbtnWorkflowSale.Image = ClientImages.IconWorkflowOff;
          tsbtnWorkflowSale.ForeColor = Color.Black;
          tsbtnWorkflowSale.Enabled = false;
          tsbtnWorkflowDocuments.Enabled = false;

          if (tsbtnWorkflowStatus != null)
          {
            mainStatus.Items.Remove(tsbtnWorkflowStatus);
            mainStatus.Items.RemoveAt(0);
          }
        }

        // Digital Signing Menu
        var tsbtnSigningRequest = FindMenuItem(mainTool.Items, CommandText.LauCmdDigSignRequestCurrent);
        // The first request returned is treated as the active one; the indicator is reset first
        // and changed only when one exists.
        var activeSigningRequest = (DOSigningRequest)mfBFTrade().GetSigningRequests(sale, false).FirstOrDefault();
        tsbtnSigningRequest.Visible = true;
        tsbtnSigningRequest.Enabled = false;
        _signingRequestDropDownButton.Image = ClientImages.IconDigSign;
        _signingRequestDropDownButton.ForeColor = Color.Black;

        if (activeSigningRequest != null)
        {
          tsbtnSigningRequest.Enabled = true;
          // Incomplete or Expired shows the error icon in red; Completed shows the complete icon
          // only while the request is active.
          if (activeSigningRequest.WorkflowStatus == DigitalSigningStatus.Incomplete || activeSigningRequest.WorkflowStatus == DigitalSigningStatus.Expired)
          {
            _signingRequestDropDownButton.Image = ClientImages.IconDigSignError;
            _signingRequestDropDownButton.ForeColor = Color.Red;
          }
          else if (activeSigningRequest.WorkflowStatus == DigitalSigningStatus.Completed && activeSigningRequest.Active)
          {
            _signingRequestDropDownButton.Image = ClientImages.IconDigSignComplete;
          }
        }
      }
    }

    // Create
    private DialogResult CreateSaleVehicles(DOSale sale, SaleVehicleType type)
    {
      var bfVehicle = GetBFVehicle(CurrentUserContext);
      var bfTrade = GetBFTrade(CurrentUserContext);
      var searchDialog = new VehicleSearchDialog(CurrentUserContext);
      // Purchase searches list sold vehicles and sale searches list in-stock ones.
      searchDialog.SearchSoldState = type == SaleVehicleType.Purchase ? VehicleSoldState.Sold : VehicleSoldState.InStock;

      var dialogResult = searchDialog.ShowDialog(this);
      if (dialogResult == DialogResult.OK)
      {
        var newVehicles = new DOBaseCollection();
        foreach (Guid vehicleId in searchDialog.SelectedVehicleIds)
        {
          if (sale.SaleVehiclesContains(vehicleId) == false)
          {
            var vehicle = bfVehicle.SelectVehicle(vehicleId, true);
            if (vehicle.VehicleStatus.Member == 50)
            {
              if (type == SaleVehicleType.Purchase && ShowMessage(MessageText.lblSaleSoldTradeInSaleEmbed, string.Format(MessageText.msgSaleSoldTradeInSaleEmbed1, vehicle.Caption), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
              {
                var newTradeIn = bfVehicle.CreateVehicle(vehicle.VehicleClass, VehiclePurchaseType.TradeIn, sale.CompanyId);
                bfVehicle.InitializeVehicle(newTradeIn, vehicle);
                // The copy goes through the vehicle-form path, which adds its own sale line and
                // prompt if the form returns OK. It is also collected here, so the final prompt
                // update covers it again.
                CreateSaleVehicles(sale, SaleVehicleType.Purchase, newTradeIn);
                newVehicles.Add(newTradeIn);
              }
            }
            else
            {
              var saleVehicle = bfTrade.CreateSaleVehicle(sale, vehicle, type);
              sale.SaleVehicles.Add(saleVehicle);
              newVehicles.Add(vehicle);
            }
          }
        }

        bfTrade.PopulateSaleVehicleAddedPrompt(sale, newVehicles);
      }
      return dialogResult;
    }

    /// <summary>
    /// Builds a blank vehicle of the class: a purchase becomes a trade-in and a sale a standard
    /// vehicle, both in the sale's company.
    /// </summary>
    private DialogResult CreateSaleVehicles(DOSale sale, SaleVehicleType type, VehicleClass vehicleClass)
    {
      var bfVehicle = GetBFVehicle(CurrentUserContext);

      DOVehicle vehicle = null;
      if (type == SaleVehicleType.Purchase)
      {
        vehicle = bfVehicle.CreateVehicle(vehicleClass, VehiclePurchaseType.TradeIn, sale.CompanyId);
      }
      else
      {
        vehicle = bfVehicle.CreateVehicle(vehicleClass, VehiclePurchaseType.Standard, sale.CompanyId);
      }

      return CreateSaleVehicles(sale, type, vehicle);
    }

    private DialogResult CreateVehicleFromTemplate(DOSale sale, DOVehicleTemplate vehicleTemplate)
    {
      var vehicle = GetBFVehicle(CurrentUserContext).CreateVehicle(vehicleTemplate, sale.CompanyId);
      // The template's purchase type decides the side: a trade-in template makes a purchase line,
      // any other makes a sale line.
      var type = vehicle.PurchaseType.Member == (int)VehiclePurchaseType.TradeIn ? SaleVehicleType.Purchase : SaleVehicleType.Sale;

      return CreateSaleVehicles(sale, type, vehicle);
    }

    /// <summary>
    /// Prepares the vehicle for this sale, opens the vehicle form and, only on OK, adds the
    /// sale-vehicle line and fills the added-vehicle prompt. On any other result the vehicle is
    /// discarded and the sale is unchanged.
    /// </summary>
    private DialogResult CreateSaleVehicles(DOSale sale, SaleVehicleType type, DOVehicle vehicle)
    {
      var bfVehicle = GetBFVehicle(CurrentUserContext);
      if (type == SaleVehicleType.Purchase)
      {
        // Trade-in is dated by the sale
        vehicle.CompanyId = sale.CompanyId;
        vehicle.PurchaseDate = sale.SaleDate;
        vehicle.YardArrivalDate = sale.SaleDate;
        foreach (DOVehicleExp expense in vehicle.VehicleExpenses)
        {
          expense.ExpenseDate = sale.SaleDate;
        }

        // When the configuration names the salesperson as default appraiser, the sale's
        // salesperson is recorded as appraiser.
        if (GetBFEnvironment(CurrentUserContext).SelectConfigContainer().VehicleTradeDefaultAppraiser == VehicleTradeDefaultAppraiser.Salesperson)
        {
          vehicle.AppraisedBy = sale.SalesPersonId;
        }
      }
      else
      {
        vehicle.CompanyId = sale.CompanyId;
      }
      bfVehicle.InitializeVehicle(vehicle);

      var dialogResult = VehicleFormBase.CreateVehicleForm(this.CurrentUserContext, vehicle).ShowDialog(this);
      if (dialogResult == DialogResult.OK)
      {
        var bfTrade = GetBFTrade(CurrentUserContext);
        var saleVehicle = bfTrade.CreateSaleVehicle(sale, vehicle, type);
        sale.SaleVehicles.Add(saleVehicle);
        bfTrade.PopulateSaleVehicleAddedPrompt(sale, new DOBaseCollection { vehicle });
      }
      return dialogResult;
    }

    /// <summary>
    /// Sale-side removal refuses when any selected vehicle has a Complete or Revoked product other
    /// than PackageDelivery, listing their captions. Otherwise it asks once and removes the
    /// vehicles and their products. Purchase-side removal asks for each vehicle: Yes deletes (needs
    /// VehicleDelete), No returns the trade-in, Cancel skips it. Yes is returned when anything was
    /// removed, otherwise Cancel.
    /// </summary>
    private DialogResult RemoveSaleVehicles(DOSale sale, SaleVehicleType type)
    {
      var dialogResult = DialogResult.Cancel;
      DOBaseCollection selectedVehicles = null;
      if (type == SaleVehicleType.Sale)
      {
        selectedVehicles = this.vwVehicles.GetSelectedSaleVehicles();
        var lockedProducts = new DOBaseCollection();
        foreach (DOSaleVehicle vehicle in selectedVehicles)
        {
          lockedProducts.Add(sale.SaleProducts.GetItems<DOSaleProduct>(saleProduct => saleProduct.VehicleId == vehicle.VehicleId && (saleProduct.WorkflowStatusEnum == WorkflowStatus.Complete || saleProduct.WorkflowStatusEnum == WorkflowStatus.Revoked) && saleProduct.ProductClass != ProductClass.PackageDelivery));
        }

        // Check the indications first
        if (lockedProducts.Count > 0)
        {
          var itemsDescription = MessageText.MsgProductCannotRemoveVehicle;
          foreach (DOSaleProduct item in lockedProducts)
          {
            itemsDescription += string.Format(MessageText.MsgProductCannotRemoveVehicle1, item.Caption);
          }
          throw new ValidationException(itemsDescription);
        }

        dialogResult = ShowMessageRemoveConfirm(selectedVehicles);
        if (dialogResult == DialogResult.Yes)
        {
          // Remove the vehicles
          sale.SaleVehicles.Remove(selectedVehicles);

          // Remove any sale products referencing them
          sale.RemoveSaleProducts(selectedVehicles);
        }

        return dialogResult;
      }

      if (type == SaleVehicleType.Purchase)
      {
        selectedVehicles = this.vwVehicles.GetSelectedPurchaseVehicles();
        foreach (DOSaleVehicle vehicle in selectedVehicles)
        {
          var dialogResult2 = ShowMessage(MessageText.lblSaleCaption, string.Format(MessageText.msgSaleRemoveVehicleEmbed1, vehicle.Vehicle), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
          if (dialogResult2 == DialogResult.Yes)
          {
            if (!HasSecurityRight(SecurityRight.VehicleDelete))
            {
              // Vehicles handled earlier in this loop stay removed when this throws.
              throw new SecurityException(MessageText.MsgSecuritServiceUnavailable);
            }
            sale.SaleVehicles.Remove(vehicle);
            // Removed trade-ins are kept in RemovedVehicles with the chosen action, delete or
            // return, for the save to act on.
            sale.RemovedVehicles.Add(vehicle);
            vehicle.RemovedVehicleAction = RemovedVehicleAction.VehicleDelete;
            dialogResult = DialogResult.Yes;
          }
          else if (dialogResult2 == DialogResult.No)
          {
            sale.SaleVehicles.Remove(vehicle);
            sale.RemovedVehicles.Add(vehicle);
            vehicle.RemovedVehicleAction = RemovedVehicleAction.TradeInReturn;
            dialogResult = DialogResult.Yes;
          }
        }
      }

      return dialogResult;
    }

    /// <summary>
    /// With no opportunity or no appraisal activities it shows a message and returns Abort. A
    /// single appraisal is used directly; several open a selection dialog. OK is returned when at
    /// least one trade-in was created, otherwise Cancel.
    /// </summary>
    private DialogResult CreateSaleVehiclesFromOpportunity(DOSale sale)
    {
      GetBFVehicle(CurrentUserContext);
      var bfTrade = GetBFTrade(CurrentUserContext);

      if (sale.OpportId == Guid.Empty)
      {
        ShowMessage(MessageText.lblSaleRetrieveTradeFromOpport, MessageText.msgSaleRetrieveTradeFromOpport, MessageBoxButtons.OK, MessageBoxIcon.Stop);
        return DialogResult.Abort;
      }

      DOBaseCollection appraisals = bfTrade.SelectOpportunityActivitiesByType(sale.OpportId, OpportunityActivityType.PriceMyTradeQuote, false);
      if (appraisals.Count == 0)
      {
        ShowMessage(MessageText.lblSaleRetrieveTradeFromOpport, MessageText.msgSaleRetrieveTradeFromOpport, MessageBoxButtons.OK, MessageBoxIcon.Stop);
        return DialogResult.Abort;
      }

      if (appraisals.Count == 1)
      {
        return mfCreatePurchaseVehicleFromOpportunityActivity(sale, SaleVehicleType.Purchase, (DOOpportunityActivity)appraisals.First());
      }

      var frmSelection = new CollectionSearchDialog(CurrentUserContext, null, LabelText.SelectTradeAppraisal, appraisals);
      frmSelection.CommandInvoked += mfHandleAppViewBaseCommand;

      var result = frmSelection.ShowDialog(this);
      var purchaseVehicleCreated = false;
      if (result == DialogResult.OK && frmSelection.SelectedObjects.Count > 0)
      {
        foreach (DOOpportunityActivity item in frmSelection.SelectedObjects)
        {
          if (mfCreatePurchaseVehicleFromOpportunityActivity(sale, SaleVehicleType.Purchase, item) == DialogResult.OK)
          {
            purchaseVehicleCreated = true;
          }
        }
      }
      return purchaseVehicleCreated == false ? DialogResult.Cancel : DialogResult.OK;
    }

    /// <summary>
    /// Builds a trade-in from one appraisal. The stored activity is reloaded, a vehicle of its
    /// class is created and dated by the sale, the appraisal data is copied in and the vehicle form
    /// shown. On OK the sale line takes the final estimate as price, the owing amount as Fee1 and
    /// the financier as its name.
    /// </summary>
    private DialogResult mfCreatePurchaseVehicleFromOpportunityActivity(DOSale sale, SaleVehicleType type, DOOpportunityActivity priceMyTrade)
    {
      var bfTrade = GetBFTrade(CurrentUserContext);

      // Get the db version, to ensure extra fields are present
      var dbOpportunityActivity = bfTrade.SelectOpportunityActivity(priceMyTrade.Id, true);

      // Any class value below 1 falls back to Car so CreateVehicle always gets a class.
      if ((int)dbOpportunityActivity.PriceMyTradeVehicleClass < 1)
      {
        dbOpportunityActivity.PriceMyTradeVehicleClass = VehicleClass.Car;
      }

      // Create a vehicle trade
      var bfVehicle = GetBFVehicle(CurrentUserContext);
      var bfTradeVehicle = bfVehicle.CreateVehicle(dbOpportunityActivity.PriceMyTradeVehicleClass, VehiclePurchaseType.TradeIn, sale.CompanyId);
      bfVehicle.InitializeVehicle(bfTradeVehicle);
      bfTradeVehicle.CompanyId = sale.CompanyId;
      bfTradeVehicle.PurchaseDate = sale.SaleDate;
      bfTradeVehicle.YardArrivalDate = sale.SaleDate;

      var cursor = Cursor.Current;
      try
      {
        Cursor.Current = Cursors.WaitCursor;
        // Copy across the appraisal data
        bfTrade.CopyAppraisalToVehicle(dbOpportunityActivity, bfTradeVehicle);
      }
      finally
      {
        Cursor.Current = cursor;
      }

      // Show the vehicle dialog
      var result = VehicleFormBase.CreateVehicleForm(CurrentUserContext, bfTradeVehicle).ShowDialog(this);
      if (result == DialogResult.OK)
      {
        var saleVehicle = bfTrade.CreateSaleVehicle(sale, bfTradeVehicle, type);

        saleVehicle.SalePriceAmount = dbOpportunityActivity.PriceMyTradeFinalEstimate;
        saleVehicle.Fee1Amount = dbOpportunityActivity.PriceMyTradeFinanceOwingAmount;
        saleVehicle.Name = dbOpportunityActivity.PriceMyTradeFinancier;
        sale.SaleVehicles.Add(saleVehicle);

        bfTrade.PopulateSaleVehicleAddedPrompt(sale, new DOBaseCollection { bfTradeVehicle });
      }

      return result;
    }

    /// <summary>
    /// Adds the contacts chosen in the search, skipping those already on the sale. For each contact
    /// with a spouse not yet on the sale, the user may add the spouse as well. The search's
    /// create-contact requests go through Home.CreateForm.
    /// </summary>
    private DialogResult CreateSaleCustomers(DOSale sale)
    {
      GetBFCompany(CurrentUserContext);

      var bfTrade = GetBFTrade(CurrentUserContext);

      var frmSearch = new ContactSearchDialog(CurrentUserContext, ContactType.Passenger | ContactType.Customer, ContactType.Passenger);
      frmSearch.CanAddContact = true;
      frmSearch.CanAddContactType = ContactType.Customer;
      frmSearch.CreateFormCommandInvoked += new CreateFormCommandInvokedEventHandler(mfOnCreateContactForm);

      var result = frmSearch.ShowDialog(this);
      if (result == DialogResult.OK)
      {
        foreach (Guid contactId in frmSearch.SelectedCustomerIds)
        {
          if (!sale.SaleCustomersContains(contactId))
          {
            var row = bfTrade.CreateSaleCustomer(sale, contactId);
            sale.SaleCustomers.Add(row);
            var contact = row.Customer as DOContact;
            if (contact != null && contact.Spouse != null && !sale.SaleCustomersContains(contact.Spouse.ContactId))
            {
              if (ShowMessage(MessageText.lblSaleCaption, string.Format(MessageText.msgSaleIncludeSpouseTrans, contact.Spouse.Caption), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
              {
                var spouseRow = bfTrade.CreateSaleCustomer(sale, contact.Spouse);
                sale.SaleCustomers.Add(spouseRow);
              }
            }
          }
        }
      }

      return result;
    }

    private AppFormBase mfOnCreateContactForm(object sender, CommandEventArgs args)
    {
      return Home.CreateForm(CurrentUserContext, args);
    }

    /// <summary>
    /// Creates a customer contact seeded with the sale's referral method and salesperson as account
    /// owner. On OK it is added, with an offer to add a spouse. The contact's referral method is
    /// copied back to the sale only when the sale had none.
    /// </summary>
    private DialogResult CreateSaleCustomer(DOSale sale)
    {
      var contact = GetBFCompany(CurrentUserContext).CreateContact(ContactType.Customer);
      contact.ReferralMethodId = sale.ReferralMethodId;
      contact.AccountOwnerId = sale.SalesPersonId;

      var formContact = new ContactForm(CurrentUserContext, contact);
      var result = formContact.ShowDialog(this);
      if (result == DialogResult.OK)
      {
        var bfTrade = GetBFTrade(CurrentUserContext);
        var row = bfTrade.CreateSaleCustomer(sale, contact);
        sale.SaleCustomers.Add(row);

        var rowContact = row.Customer as DOContact;
        if (rowContact != null && rowContact.Spouse != null && !sale.SaleCustomersContains(rowContact.Spouse.ContactId))
        {
          if (ShowMessage(MessageText.lblSaleCaption, string.Format(MessageText.msgSaleIncludeSpouseTrans, rowContact.Spouse.Caption), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
          {
            var spouseRow = bfTrade.CreateSaleCustomer(sale, rowContact.Spouse);
            sale.SaleCustomers.Add(spouseRow);
          }
        }

        if (sale.ReferralMethodId == Guid.Empty && contact.ReferralMethodId != Guid.Empty)
        {
          sale.ReferralMethodId = contact.ReferralMethodId;
        }
      }
      return result;
    }

    /// <summary>
    /// Same as CreateSaleCustomer for a company customer, without the spouse step.
    /// </summary>
    private DialogResult CreateSaleCompany(DOSale sale)
    {
      var contactCompany = GetBFCompany(CurrentUserContext).CreateCompany(ContactType.Customer);
      contactCompany.ReferralMethodId = sale.ReferralMethodId;
      contactCompany.AccountOwnerId = sale.SalesPersonId;
      var formContact = new CompanyForm(CurrentUserContext, contactCompany);
      var result = formContact.ShowDialog(this);
      if (result == DialogResult.OK)
      {
        var row = GetBFTrade(CurrentUserContext).CreateSaleCustomer(sale, contactCompany);
        sale.SaleCustomers.Add(row);

        if (sale.ReferralMethodId == Guid.Empty && contactCompany.ReferralMethodId != Guid.Empty)
        {
          sale.ReferralMethodId = contactCompany.ReferralMethodId;
        }
      }
      return result;
    }

    // Remove
    private DialogResult RemoveSaleCustomers(DOSale sale)
    {
      // Removes the selected rows only after the delete confirmation returns Yes, which is also
      // what the caller checks.
      var rows = this.vwBasics.GetSelectedSaleCustomers();
      var result = ShowMessageDeleteConfirm(rows);
      if (result == DialogResult.Yes)
      {
        sale.SaleCustomers.Remove(rows);
      }
      return result;
    }

    // Edit
    private DialogResult EditSaleCustomer(DOSale sale)
    {
      var bfCompany = GetBFCompany(CurrentUserContext);

      var result = DialogResult.Cancel;

      var rows = this.vwBasics.GetSelectedSaleCustomers();
      if (rows != null && rows.Count > 0)
      {
        var saleCustomer = (DOSaleCustomer)rows[0];
        if (saleCustomer.CustomerId != Guid.Empty)
        {
          // load contact from db
          saleCustomer.Customer = bfCompany.SelectContactBase(saleCustomer.CustomerId, true);

          var contact = saleCustomer.Customer as DOContact;
          var contactCompany = saleCustomer.Customer as DOCompany;
          if (contact != null)
          {
            var formContact = new ContactForm(CurrentUserContext, contact);
            result = formContact.ShowDialog(this);
          }
          else if (contactCompany != null)
          {
            var formContactCompany = new CompanyForm(CurrentUserContext, contactCompany);
            result = formContactCompany.ShowDialog(this);
          }
        }
      }

      return result;
    }

    /// <summary>
    /// With isNewProduct the user defines a catalogue product, which is saved to the store at once
    /// even if the sale is never saved, and a sale line is made from it. Otherwise a one-off line
    /// with an empty product id is edited in the sale-product form and populated on OK.
    /// </summary>
    private DialogResult CreateSaleProduct(DOSale sale, bool isNewProduct)
    {
      var bfTrade = GetBFTrade(CurrentUserContext);

      if (isNewProduct)
      {
        var product = bfTrade.CreateProduct(ProductClass.None, ProductSubClass.None);
        var productDialog = new EditProductDialog(CurrentUserContext, product);
        var dialogResult = productDialog.ShowDialog(this);
        if (dialogResult == DialogResult.OK)
        {
          bfTrade.SaveProduct(null, product);
          var saleProduct = bfTrade.CreateSaleProduct(sale, product.ProductId);
          sale.AddSaleProduct(saleProduct);
        }

        return dialogResult;
      }

      var productSpecial = bfTrade.CreateSaleProduct(sale, Guid.Empty);
      var productSpecialOtherForm = new PassengerSaleProduct(CurrentUserContext, productSpecial);
      var productSpecialOtherDialogResult = productSpecialOtherForm.ShowDialog(this);
      if (productSpecialOtherDialogResult == DialogResult.OK)
      {
        bfTrade.PopulateSaleProduct(productSpecial);
        sale.AddSaleProduct(productSpecial);
      }
      return productSpecialOtherDialogResult;
    }

    /// <summary>
    /// Every selected product becomes its own sale line; the dialog's commands go through this
    /// form's dispatcher.
    /// </summary>
    private DialogResult CreateSaleProducts(DOSale sale)
    {
      var bfTrade = GetBFTrade(CurrentUserContext);

      var frmProductSearch = new ProductSearchDialog(CurrentUserContext, (DOSale)this.CurrentDataObject, ProductClass.None);
      frmProductSearch.CommandInvoked += mfHandleAppViewBaseCommand;

      var result = frmProductSearch.ShowDialog(this);
      if (result == DialogResult.OK)
      {
        foreach (Guid productId in frmProductSearch.SelectedProductIds)
        {
          var saleProduct = bfTrade.CreateSaleProduct(sale, productId);
          sale.AddSaleProduct(saleProduct);
        }
      }

      return result;
    }

    // Remove
    private DialogResult RemoveSaleProducts(DOSale sale)
    {
      var rows = this.vwProducts.GetSelectedSaleProducts();
      var result = ShowMessageDeleteConfirm(rows);
      if (result == DialogResult.Yes)
      {
        sale.SaleProducts.Remove(rows);
      }
      return result;
    }

    // Edit
    private DialogResult EditSaleProduct(DOSale sale)
    {
      // Only the first selected product is edited; on OK its derived values are populated again.
      var result = DialogResult.Cancel;
      var rows = this.vwProducts.GetSelectedSaleProducts();
      if (rows != null && rows.Count > 0)
      {
        var saleProduct = (DOSaleProduct)rows[0];
        var formSaleProduct = new PassengerSaleProduct(CurrentUserContext, saleProduct);
        result = formSaleProduct.ShowDialog(this);
        if (result == DialogResult.OK)
        {
          GetBFTrade(CurrentUserContext).PopulateSaleProduct(saleProduct);
        }
      }
      return result;
    }

    // Test Security
    private bool mfQualifySaleProduct(DOSaleProduct saleProduct, bool promotionalProduct)
    {
      // The flag is reset on every call, so only a save raised during this qualification counts.
      this.mfDisableSaleProductQuote(false);
      if (saleProduct.Product != null && saleProduct.Product.ProductRefEnum != ProductRefEnum.None && GetBFInterface(CurrentUserContext).SelectExtensionSpec(ExtenSpecKey.PostSalesProtect).Active)
      {
        var messageCheck = false;
        var bfDealerzone = GetBFDealerzone(CurrentUserContext);

        // Request for "Quote Status Only"
        if (saleProduct.Product.ProductRefEnum == ProductRefEnum.InsuranceNcd && saleProduct.Product.ProductFlags.HasFlag(ProductFlags.DisableQuote))
        {
          promotionalProduct = true;
        }

        if (promotionalProduct == false)
        {
          if (saleProduct.PurAmount == 0 || saleProduct.SaleAmount == 0)
          {
            messageCheck = ShowMessage(MessageText.lblSaleTransCaption, MessageText.msgSaleProductCompletePreQuote, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
          }
        }

        if (promotionalProduct || messageCheck)
        {
          var configFormContract = bfDealerzone.GetValidationRequirements(saleProduct, WorkflowAction.Submit);

          // Copy across the form contract prices
          var saleProductInForm = saleProduct.Sale.GetSaleProduct(saleProduct.ProductClass);
          if (saleProductInForm != null)
          {
            saleProduct.SaleAmount = saleProductInForm.SaleAmount;
            saleProduct.SaleTaxAmount = saleProductInForm.SaleTaxAmount;
            saleProduct.SaleTaxRate = saleProductInForm.SaleTaxRate;
            saleProduct.SaleTaxStatusEnum = saleProductInForm.SaleTaxStatusEnum;
          }

          // Pre quote something
          PassengerSaleProductQualify formSaleProductQualify = null;
          if (mfShowSaleProductQte(saleProduct, configFormContract, ref formSaleProductQualify))
          {
            return true;
          }

          // The policy message is shown unless the last qualify form's result requires referral;
          // ?. with != true also shows it when there is no result.
          if (formSaleProductQualify == null || formSaleProductQualify.QuoteResult?.RequiresReferral != true)
          {
            ShowMessage(MessageText.lblSaleCaption, MessageText.msgSaleProductQuoteInformationPolicy, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
          }
        }
      }

      return false;
    }

    // Quote
    private bool mfShowSaleProductQte(DOSaleProduct bfSaleProduct, DOConfigForm configFormContract, ref PassengerSaleProductQualify formSaleProductQualify)
    {
      var cursor = Cursor.Current;
      try
      {
        Cursor.Current = Cursors.WaitCursor;
        formSaleProductQualify = new PassengerSaleProductQualify(CurrentUserContext, bfSaleProduct, WorkflowAction.Submit, configFormContract);
        formSaleProductQualify.CommandInvoked += new CommandInvokedEventHandler(mfOnContractSaleCommand);
      }
      finally
      {
        Cursor.Current = cursor;
      }

      try
      {
        if (formSaleProductQualify.ShowDialog(this) != DialogResult.OK)
        {
          return true;
        }

        formSaleProductQualify.CommandInvoked -= new CommandInvokedEventHandler(mfOnContractSaleCommand);

        if (formSaleProductQualify.QuoteResult != null)
        {
          if (formSaleProductQualify.QuoteResult.RequiresReferral)
          {
            if (!string.IsNullOrWhiteSpace(formSaleProductQualify.QuoteResult.ReferralPolicyId))
            {
              ShowMessage(MessageText.lblSaleTransReferredTitle, formSaleProductQualify.QuoteResult.ReferredMessage + Environment.NewLine + Environment.NewLine + MessageText.msgSaleTransReferredReference + formSaleProductQualify.QuoteResult.ReferralPolicyId, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
              return false;
            }
            return true;
          }

          var formSaleProductQuote = new PassengerSaleProductQuote(CurrentUserContext, bfSaleProduct, WorkflowAction.Submit, configFormContract, formSaleProductQualify.QuoteResult);
          if (formSaleProductQuote.ShowDialog(this) == DialogResult.OK)
          {
            return false;
          }

          return mfShowSaleProductQte(bfSaleProduct, configFormContract, ref formSaleProductQualify);
        }

        return false;
      }
      finally
      {
        formSaleProductQualify.CommandInvoked -= new CommandInvokedEventHandler(mfOnContractSaleCommand);
      }
    }

    // A save from the qualify form disables the quote step
    private void mfOnContractSaleCommand(object sender, CommandEventArgs e)
    {
      if (this.CurrentDataObject is DOSale && e.Command == CommandText.LauCmdSave)
      {
        mfDisableSaleProductQuote(true);
      }
    }

    /// <summary>
    /// Saves each customer contact and each sale-side vehicle directly through their facades,
    /// outside the sale save. A company's employee contacts are saved before the company itself.
    /// </summary>
    private void mfSaveSaleCustomersAndVehicles(DOSale sale)
    {
      var bfContact = GetBFCompany(CurrentUserContext);
      BFVehicle bfVehicle;

      foreach (DOSaleCustomer row in sale.SaleCustomers)
      {
        if (row.Customer.ContactClass == ContactClass.Company)
        {
          foreach (DOContactRelation relatedRow in row.Customer.GetEmployeeRelations())
          {
            bfContact.SaveContactBase(null, relatedRow.SecondContact);
          }
        }
        bfContact.SaveContactBase(null, row.Customer);
      }

      bfVehicle = GetBFVehicle(CurrentUserContext);
      foreach (DOSaleVehicle row in sale.SaleVehicleSaleCol)
      {
        bfVehicle.SaveVehicle(null, row.Vehicle);
      }
    }

    // Create
    private DialogResult CreateSalePayment(DOSale sale)
    {
      var bfTrade = GetBFTrade(CurrentUserContext);

      var payment = bfTrade.CreateSalePayment(sale);
      var formPayment = new PassengerSalePayment(CurrentUserContext, payment);
      var dialogResult = formPayment.ShowDialog(this);
      if (dialogResult == DialogResult.OK)
      {
        bfTrade.PopulateSalePayment(payment);
        sale.SalePayments.Add(payment);
      }
      return dialogResult;
    }

    // Remove
    private DialogResult RemoveSalePayment(DOSale sale)
    {
      // Removes the selected payments only after a Yes confirmation.
      var row = this.vwPayments.GetSelectedSalePayments();
      var result = ShowMessageDeleteConfirm(row);
      if (result == DialogResult.Yes)
      {
        sale.SalePayments.Remove(row);
      }
      return result;
    }

    // Edit
    private DialogResult EditSalePayment(DOSale sale)
    {
      var dialogResult = DialogResult.Cancel;
      // Only the first selected payment is edited; on OK its derived values are populated again.
      var row = this.vwPayments.GetSelectedSalePayments();
      if (row != null && row.Count > 0)
      {
        var payment = (DOSalePayment)row[0];

        var frmPayment = new PassengerSalePayment(CurrentUserContext, payment);
        dialogResult = frmPayment.ShowDialog(this);

        if (dialogResult == DialogResult.OK)
        {
          GetBFTrade(CurrentUserContext).PopulateSalePayment(payment);
        }
      }

      return dialogResult;
    }

    /// <summary>
    /// A view is filled and bound only while it sits in a form. A view on a tab page removed by
    /// rights or edition has no parent form, so it is skipped.
    /// </summary>
    private void mfRefreshUi(DOSale sale, AppViewBase viewBase)
    {
      if (viewBase != null && viewBase.FindForm() != null)
      {
        viewBase.Fill(sale);
        viewBase.Bind(sale);
      }
    }

    /// <summary>
    /// Releases the designer component container before the base disposes the form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Creates and lays out the tabs, views and bottom-panel combos, and wires each view's
    /// CommandInvoked to its handler. vwDelivery and cfgFields get no CommandInvoked handler here.
    /// pnlBottom belongs to the base form, which is why it is not constructed here.
    /// </summary>
    private void InitializeComponent()
    {
      this.pnlMain = new Panel();
      this.tabMain = new TabControl();
      this.tpgBasics = new TabPage();
      this.vwBasics = new PassengerQuoteBasics();
      this.tpgVehicles = new TabPage();
      this.vwVehicles = new PassengerSaleVehicles();
      this.tpgProducts = new TabPage();
      this.vwProducts = new PassengerSaleProducts();
      this.tpgPayments = new TabPage();
      this.vwPayments = new PassengerSalePayments();
      this.tpgWritebacks = new TabPage();
      this.vwWritebacks = new PassengerSaleWritebacks();
      this.tpgDelivery = new TabPage();
      this.vwNotes = new PassengerSaleNotes();
      this.vwDelivery = new PassengerSaleDelivery();
      this.tpgFields = new TabPage();
      this.cfgFields = new CustomFieldGroup();
      this.pnlSummary = new Panel();
      this.vwSummary = new PassengerSaleSummary();
      this.vwSummaryMode = new PassengerSaleSummaryMode();
      this.cboSaleStatus = new AppComboBox();
      this.cboSaleType = new AppComboBox();
      this.pnlSaleStatus = new Panel();
      this.pnlSaleType = new Panel();
      this.pnlBottom.SuspendLayout();
      this.pnlMain.SuspendLayout();
      this.tabMain.SuspendLayout();
      this.tpgBasics.SuspendLayout();
      this.tpgVehicles.SuspendLayout();
      this.tpgProducts.SuspendLayout();
      this.tpgPayments.SuspendLayout();
      this.tpgWritebacks.SuspendLayout();
      this.tpgDelivery.SuspendLayout();
      this.tpgFields.SuspendLayout();
      this.pnlSummary.SuspendLayout();
      this.pnlSaleStatus.SuspendLayout();
      this.pnlSaleType.SuspendLayout();
      this.SuspendLayout();
      //
      // pnlBottom
      //
      this.pnlBottom.Controls.Add(this.pnlSaleType);
      this.pnlBottom.Controls.Add(this.pnlSaleStatus);
      this.pnlBottom.Location = new Point(0, 718);
      this.pnlBottom.Size = new Size(1148, 31);
      this.pnlBottom.Controls.SetChildIndex(this.pnlSaleStatus, 0);
      this.pnlBottom.Controls.SetChildIndex(this.pnlSaleType, 0);
      //
      // pnlMain
      //
      this.pnlMain.Controls.Add(this.tabMain);
      this.pnlMain.Controls.Add(this.pnlSummary);
      this.pnlMain.Dock = DockStyle.Fill;
      this.pnlMain.Location = new Point(0, 49);
      this.pnlMain.Name = "pnlMain";
      this.pnlMain.Padding = new Padding(3);
      this.pnlMain.Size = new Size(1148, 669);
      this.pnlMain.TabIndex = 2;
      //
      // tabMain
      //
      this.tabMain.Controls.Add(this.tpgBasics);
      this.tabMain.Controls.Add(this.tpgVehicles);
      this.tabMain.Controls.Add(this.tpgProducts);
      this.tabMain.Controls.Add(this.tpgPayments);
      this.tabMain.Controls.Add(this.tpgWritebacks);
      this.tabMain.Controls.Add(this.tpgDelivery);
      this.tabMain.Controls.Add(this.tpgFields);
      this.tabMain.Dock = DockStyle.Fill;
      this.tabMain.Location = new Point(3, 3);
      this.tabMain.Name = "tabMain";
      this.tabMain.SelectedIndex = 0;
      this.tabMain.Size = new Size(815, 663);
      this.tabMain.TabIndex = 0;
      //
      // tpgBasics
      //
      this.tpgBasics.Controls.Add(this.vwBasics);
      this.tpgBasics.Location = new Point(4, 24);
      this.tpgBasics.Name = "tpgBasics";
      this.tpgBasics.Padding = new Padding(3);
      this.tpgBasics.Size = new Size(807, 635);
      this.tpgBasics.TabIndex = 0;
      this.tpgBasics.Text = LabelText.TabBasics;
      this.tpgBasics.UseVisualStyleBackColor = true;
      //
      // vwBasics
      //
      this.vwBasics.Dock = DockStyle.Fill;
      this.vwBasics.Location = new Point(3, 3);
      this.vwBasics.Name = "vwBasics";
      this.vwBasics.Size = new Size(801, 629);
      this.vwBasics.TabIndex = 0;
      this.vwBasics.CommandInvoked += new CommandInvokedEventHandler(this.vwBasics_CommandInvoked);
      //
      // tpgVehicles
      //
      this.tpgVehicles.Controls.Add(this.vwVehicles);
      this.tpgVehicles.Location = new Point(4, 24);
      this.tpgVehicles.Name = "tpgVehicles";
      this.tpgVehicles.Padding = new Padding(3);
      this.tpgVehicles.Size = new Size(807, 635);
      this.tpgVehicles.TabIndex = 11;
      this.tpgVehicles.Text = LabelText.TabVehicles;
      this.tpgVehicles.UseVisualStyleBackColor = true;
      //
      // vwVehicles
      //
      this.vwVehicles.Dock = DockStyle.Fill;
      this.vwVehicles.Location = new Point(3, 3);
      this.vwVehicles.Name = "vwVehicles";
      this.vwVehicles.Size = new Size(801, 629);
      this.vwVehicles.TabIndex = 1;
      this.vwVehicles.CommandInvoked += new CommandInvokedEventHandler(this.vwVehicles_CommandInvoked);
      //
      // tpgProducts
      //
      this.tpgProducts.Controls.Add(this.vwProducts);
      this.tpgProducts.Location = new Point(4, 24);
      this.tpgProducts.Name = "tpgProducts";
      this.tpgProducts.Padding = new Padding(3);
      this.tpgProducts.Size = new Size(807, 635);
      this.tpgProducts.TabIndex = 8;
      this.tpgProducts.Text = LabelText.TabProducts;
      this.tpgProducts.UseVisualStyleBackColor = true;
      //
      // vwProducts
      //
      this.vwProducts.Dock = DockStyle.Fill;
      this.vwProducts.Location = new Point(3, 3);
      this.vwProducts.Name = "vwProducts";
      this.vwProducts.Size = new Size(801, 629);
      this.vwProducts.TabIndex = 1;
      this.vwProducts.CommandInvoked += new CommandInvokedEventHandler(this.vwProducts_CommandInvoked);
      //
      // tpgPayments
      //
      this.tpgPayments.Controls.Add(this.vwPayments);
      this.tpgPayments.Location = new Point(4, 24);
      this.tpgPayments.Name = "tpgPayments";
      this.tpgPayments.Padding = new Padding(3);
      this.tpgPayments.Size = new Size(807, 635);
      this.tpgPayments.TabIndex = 9;
      this.tpgPayments.Text = LabelText.TabPayments;
      this.tpgPayments.UseVisualStyleBackColor = true;
      //
      // vwPayments
      //
      this.vwPayments.Dock = DockStyle.Fill;
      this.vwPayments.Location = new Point(3, 3);
      this.vwPayments.Name = "vwPayments";
      this.vwPayments.Size = new Size(801, 629);
      this.vwPayments.TabIndex = 2;
      this.vwPayments.CommandInvoked += new CommandInvokedEventHandler(this.vwPayments_CommandInvoked);
      //
      // tpgWritebacks
      //
      this.tpgWritebacks.Controls.Add(this.vwWritebacks);
      this.tpgWritebacks.Location = new Point(4, 24);
      this.tpgWritebacks.Name = "tpgWritebacks";
      this.tpgWritebacks.Padding = new Padding(3);
      this.tpgWritebacks.Size = new Size(807, 635);
      this.tpgWritebacks.TabIndex = 10;
      this.tpgWritebacks.Text = LabelText.TabWritebacks;
      this.tpgWritebacks.UseVisualStyleBackColor = true;
      //
      // vwWritebacks
      //
      this.vwWritebacks.Dock = DockStyle.Fill;
      this.vwWritebacks.Location = new Point(3, 3);
      this.vwWritebacks.Name = "vwWritebacks";
      this.vwWritebacks.Size = new Size(801, 629);
      this.vwWritebacks.TabIndex = 3;
      this.vwWritebacks.CommandInvoked += new CommandInvokedEventHandler(this.vwWritebacks_CommandInvoked);
      //
      // tpgDelivery
      //
      this.tpgDelivery.AutoScroll = true;
      this.tpgDelivery.Controls.Add(this.vwNotes);
      this.tpgDelivery.Controls.Add(this.vwDelivery);
      this.tpgDelivery.Location = new Point(4, 24);
      this.tpgDelivery.Name = "tpgDelivery";
      this.tpgDelivery.Padding = new Padding(3);
      this.tpgDelivery.Size = new Size(807, 635);
      this.tpgDelivery.TabIndex = 12;
      this.tpgDelivery.Text = LabelText.TabDelivery;
      this.tpgDelivery.UseVisualStyleBackColor = true;
      //
      // vwNotes
      //
      this.vwNotes.Dock = DockStyle.Top;
      this.vwNotes.Location = new Point(3, 324);
      this.vwNotes.Name = "vwNotes";
      this.vwNotes.Size = new Size(801, 308);
      this.vwNotes.TabIndex = 1;
      this.vwNotes.CommandInvoked += new CommandInvokedEventHandler(this.vwNotes_CommandInvoked);
      //
      // vwDelivery
      //
      this.vwDelivery.Dock = DockStyle.Top;
      this.vwDelivery.Location = new Point(3, 3);
      this.vwDelivery.Name = "vwDelivery";
      this.vwDelivery.Size = new Size(801, 321);
      this.vwDelivery.TabIndex = 0;
      //
      // tpgFields
      //
      this.tpgFields.Controls.Add(this.cfgFields);
      this.tpgFields.Location = new Point(4, 24);
      this.tpgFields.Name = "tpgFields";
      this.tpgFields.Padding = new Padding(3);
      this.tpgFields.Size = new Size(807, 635);
      this.tpgFields.TabIndex = 14;
      this.tpgFields.Text = LabelText.TabFields;
      this.tpgFields.UseVisualStyleBackColor = true;
      //
      // cfgFields
      //
      this.cfgFields.Dock = DockStyle.Fill;
      this.cfgFields.Location = new Point(3, 3);
      this.cfgFields.Name = "cfgFields";
      this.cfgFields.Size = new Size(801, 629);
      this.cfgFields.TabIndex = 6;
      //
      // pnlSummary
      //
      this.pnlSummary.Controls.Add(this.vwSummary);
      this.pnlSummary.Controls.Add(this.vwSummaryMode);
      this.pnlSummary.Dock = DockStyle.Right;
      this.pnlSummary.Location = new Point(818, 3);
      this.pnlSummary.Name = "pnlSummary";
      this.pnlSummary.Padding = new Padding(12, 3, 12, 0);
      this.pnlSummary.Size = new Size(327, 663);
      this.pnlSummary.TabIndex = 1;
      //
      // vwSummary
      //
      this.vwSummary.Dock = DockStyle.Fill;
      this.vwSummary.Location = new Point(12, 3);
      this.vwSummary.Name = "vwSummary";
      this.vwSummary.SelectedTaxStatusEnum = TaxStatusEnum.None;
      this.vwSummary.Size = new Size(303, 632);
      this.vwSummary.TabIndex = 0;
      this.vwSummary.TabStop = false;
      this.vwSummary.CommandInvoked += new CommandInvokedEventHandler(this.vwSummary_CommandInvoked);
      //
      // vwSummaryMode
      //
      this.vwSummaryMode.Dock = DockStyle.Bottom;
      this.vwSummaryMode.Location = new Point(12, 635);
      this.vwSummaryMode.Name = "vwSummaryMode";
      this.vwSummaryMode.Size = new Size(303, 28);
      this.vwSummaryMode.TabIndex = 1;
      this.vwSummaryMode.TabStop = false;
      this.vwSummaryMode.CommandInvoked += new CommandInvokedEventHandler(this.vwSummaryMode_CommandInvoked);
      //
      // cboSaleStatus
      //
      this.cboSaleStatus.Caption = LabelText.SaleStatus;
      this.cboSaleStatus.CaptionWidth = 75;
      this.cboSaleStatus.DescriptionWidth = 316;
      this.cboSaleStatus.DockDescription = DockStyle.Right;
      this.cboSaleStatus.DropDownWidth = 112;
      this.cboSaleStatus.Location = new Point(14, 3);
      this.cboSaleStatus.Name = "cboSaleStatus";
      this.cboSaleStatus.Size = new Size(187, 26);
      this.cboSaleStatus.TabIndex = 0;
      this.cboSaleStatus.ValueChanged += new EventHandler(this.cboSaleStatus_ValueChanged);
      //
      // cboSaleType
      //
      this.cboSaleType.Caption = LabelText.SaleType;
      this.cboSaleType.CaptionWidth = 75;
      this.cboSaleType.DescriptionWidth = 316;
      this.cboSaleType.DockDescription = DockStyle.Right;
      this.cboSaleType.DropDownWidth = 112;
      this.cboSaleType.Location = new Point(14, 3);
      this.cboSaleType.Name = "cboSaleType";
      this.cboSaleType.Size = new Size(187, 26);
      this.cboSaleType.TabIndex = 0;
      this.cboSaleType.ValueChanged += new EventHandler(this.cboSaleType_ValueChanged);
      //
      // pnlSaleStatus
      //
      this.pnlSaleStatus.Controls.Add(this.cboSaleStatus);
      this.pnlSaleStatus.Dock = DockStyle.Left;
      this.pnlSaleStatus.Location = new Point(0, 0);
      this.pnlSaleStatus.Name = "pnlSaleStatus";
      this.pnlSaleStatus.Size = new Size(210, 31);
      this.pnlSaleStatus.TabIndex = 6;
      //
      // pnlSaleType
      //
      this.pnlSaleType.Controls.Add(this.cboSaleType);
      this.pnlSaleType.Dock = DockStyle.Left;
      this.pnlSaleType.Location = new Point(210, 0);
      this.pnlSaleType.Name = "pnlSaleType";
      this.pnlSaleType.Size = new Size(210, 31);
      this.pnlSaleType.TabIndex = 8;
      //
      // PassengerSaleForm
      //
      this.AutoScaleDimensions = new SizeF(7F, 15F);
      this.ClientSize = new Size(1148, 771);
      this.Controls.Add(this.pnlMain);
      this.MinimumSize = new Size(1164, 718);
      this.Name = "PassengerSaleForm";
      this.Text = LabelText.SaleFormTitle;
      this.CommandInvoked += new CommandInvokedEventHandler(this.PassengerSaleForm_CommandInvoked);
      this.Controls.SetChildIndex(this.pnlBottom, 0);
      this.Controls.SetChildIndex(this.pnlMain, 0);
      this.pnlBottom.ResumeLayout(false);
      this.pnlMain.ResumeLayout(false);
      this.tabMain.ResumeLayout(false);
      this.tpgBasics.ResumeLayout(false);
      this.tpgVehicles.ResumeLayout(false);
      this.tpgProducts.ResumeLayout(false);
      this.tpgPayments.ResumeLayout(false);
      this.tpgWritebacks.ResumeLayout(false);
      this.tpgDelivery.ResumeLayout(false);
      this.tpgFields.ResumeLayout(false);
      this.pnlSummary.ResumeLayout(false);
      this.pnlSaleStatus.ResumeLayout(false);
      this.pnlSaleType.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
