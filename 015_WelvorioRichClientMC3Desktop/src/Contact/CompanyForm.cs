/*
 * Shows and edits one company contact in a tabbed window and acts as the single command hub for
 * the views placed on its tabs. The constructor builds the controls, then InitializeMenu adds
 * toolbar and menu items and removes or disables tabs according to the license edition, the
 * object's persistence status and the user's security rights. Every view's CommandInvoked event,
 * and the form's own, ends in ProcessCommand, which matches the command string and opens the
 * fitting dialog, then refreshes only the view whose data changed. The sales, vehicle, opportunity
 * and invoice tabs are filled only when selected. Saving goes through Persist, which validates the
 * company before storing it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Welvorio.RichClient.MC3Controls.Dialog;
using Welvorio.RichClient.MC3Controls.View.Base;
using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.DataObjects.DTI;
using Welvorio.RichClient.MC3Desktop.Opportunity;
using Welvorio.RichClient.MC3Desktop.Sale;
using Welvorio.RichClient.MC3Desktop.Tools;
using Welvorio.RichClient.MC3Desktop.Vehicle;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.Common.Constants;
using Welvorio.Utilities.Common.Resources;

namespace Welvorio.RichClient.MC3Desktop.Contact
{
  /// <summary>
  /// Edit form for a company; the data object it works on comes from the base form as
  /// CurrentDataObject and OriginalDataObject.
  /// </summary>
  public class CompanyForm : AppEditibleFormBase
  {
    private IContainer components;
    private Panel pnlMain;
    /// <summary>
    /// Pages can be removed from this control at run time, so code checks SelectedTab by reference
    /// instead of relying on page positions.
    /// </summary>
    private TabControl tabMain;
    private TabPage tabOverview;
    /// <summary>
    /// Overview view; its OriginalDataObject is set after the menu is built and reset after each
    /// successful save.
    /// </summary>
    private RichClient.MC3Controls.View.Contact.CompanyBasics companyBasics;
    private TabPage tabPhoneMail;
    private RichClient.MC3Controls.View.Contact.PartyAddressDetails partyAddressDetails;
    private TabPage tabAdmin;
    private RichClient.MC3Controls.View.Contact.ContactAdminDetails contactAdminDetails;
    private TabPage tabSales;
    private RichClient.MC3Controls.View.Contact.PartySales partySales;
    private TabPage tabVehicles;
    private RichClient.MC3Controls.View.Contact.PartyVehicles partyVehicles;
    private TabPage tabOpportunities;
    private RichClient.MC3Controls.View.Tools.OpportunitySearch opportunitySearch;
    private TabPage tabInvoices;
    private RichClient.MC3Controls.View.Accounting.SaleInvoiceSearch saleInvoiceSearch;

    /// <summary>
    /// Runs the same setup as the other constructor but skips InitializeComponentApp and passes no
    /// user context or company to the base form.
    /// </summary>
    public CompanyForm()
    {
      this.InitializeComponent();
      this.InitializeMenu();
    }

    /// <summary>
    /// InitializeComponent must run first because InitializeMenu removes tab pages and sets
    /// companyBasics, and both are created there.
    /// </summary>
    public CompanyForm(ApplicationUserContext userContext, DOContactBase company) : base(userContext, company)
    {
      this.InitializeComponent();
      this.InitializeMenu();
      this.InitializeComponentApp();
    }

    /// <summary>
    /// Builds the toolbar and File menu, then trims the tabs; tab removals happen here, once, so
    /// later code only sees pages the user may reach.
    /// </summary>
    private void InitializeMenu()
    {
      base.AddToolItem(this.mainTool.Items, ClientImages.IconSave, null, Strings.MenuSave, Strings.ToolSave);
      // With an unknown edition the task and document items are never added, so disabling them
      // below has nothing to act on.
      if (base.CachedLicense.ElbelioEdition != ElbelioEdition.Unknown)
      {
        this.mainTool.Items.Add(new ToolStripSeparator());
        base.AddToolItem(this.mainTool.Items, ClientImages.IconTaskManager, Strings.TaskManager, Strings.TaskManager, Strings.CommandTaskLaunch);
        base.AddToolItem(this.mainTool.Items, ClientImages.IconDocument, Strings.DocumentMenuTitle, Strings.DocumentMenuTitle, Strings.CommandDocumentLaunch);
      }

      ToolStripMenuItem menuFile = base.AddMenuItem(this.mainMenu.Items, Strings.MenuFile);
      base.AddMenuItem(menuFile.DropDownItems, ClientImages.IconSave, Strings.MenuSave, Keys.Control | Keys.S, Strings.ToolSave);

      // A company that has not been saved yet has no sales, vehicles, opportunities or invoices to
      // list, so those tabs are dropped.
      if (base.CurrentDataObject.PersistenceStatus == ObjectPersistenceStatus.New)
      {
        base.SetMenuItemEnabled(this.mainTool.Items, Strings.CommandTaskLaunch, false);
        this.tabMain.TabPages.Remove(this.tabSales);
        this.tabMain.TabPages.Remove(this.tabVehicles);
        this.tabMain.TabPages.Remove(this.tabOpportunities);
        this.tabMain.TabPages.Remove(this.tabInvoices);
      }
      // Each area follows one rule: without its view right the tab is removed, and with view but
      // no edit right the tab stays visible but disabled. For example, MCCompanySaleView without
      // MCCompanySaleEditable keeps Sales shown but read-only.
      if (!base.HasSecurityRight(SecurityRight.MCCompanyTaskView))
      {
        base.SetMenuItemEnabled(this.mainTool.Items, Strings.CommandTaskLaunch, false);
      }
      if (!base.HasSecurityRight(SecurityRight.MCCompanyDocumentView))
      {
        base.SetMenuItemEnabled(this.mainTool.Items, Strings.CommandDocumentLaunch, false);
      }
      if (!base.HasSecurityRight(SecurityRight.MCCompanyOverview))
      {
        this.tabMain.TabPages.Remove(this.tabOverview);
      }
      else if (!base.HasSecurityRight(SecurityRight.MCCompanyOverviewEditable))
      {
        tabOverview.Enabled = false;
      }
      if (!base.HasSecurityRight(SecurityRight.MCCompanyPhoneAndMail))
      {
        this.tabMain.TabPages.Remove(this.tabPhoneMail);
      }
      else if (!base.HasSecurityRight(SecurityRight.MCCompanyPhoneAndMailEditable))
      {
        tabPhoneMail.Enabled = false;
      }

      if (!base.HasSecurityRight(SecurityRight.MCCompanyAccountAdmin))
      {
        this.tabMain.TabPages.Remove(this.tabAdmin);
      }
      else if (!base.HasSecurityRight(SecurityRight.MCCompanyAccountAdminEditable))
      {
        tabAdmin.Enabled = false;
      }
      // A page already removed for a new company is removed again here without effect, because
      // removing a control that is not in the collection does nothing.
      if (!base.HasSecurityRight(SecurityRight.MCCompanySaleView))
      {
        this.tabMain.TabPages.Remove(this.tabSales);
      }
      else if (!base.HasSecurityRight(SecurityRight.MCCompanySaleEditable))
      {
        tabSales.Enabled = false;
      }
      if (!base.HasSecurityRight(SecurityRight.MCCompanyVehicleView))
      {
        this.tabMain.TabPages.Remove(this.tabVehicles);
      }
      else if (!base.HasSecurityRight(SecurityRight.MCCompanyVehicleEditable))
      {
        tabVehicles.Enabled = false;
      }
      if (base.CachedLicense.ElbelioEdition == ElbelioEdition.Unknown)
      {
        this.tabMain.TabPages.Remove(this.tabOpportunities);
        this.tabMain.TabPages.Remove(this.tabInvoices);
      }

      // Gives the overview view the unedited copy of the company so it holds the starting state
      // next to the edited one.
      this.companyBasics.OriginalDataObject = (DOContactBase)base.OriginalDataObject;
    }

    /// <summary>
    /// Saves the edited company. Any validation message turns into a ValidationException before
    /// anything is stored.
    /// </summary>
    protected override void Persist(DOBase originalDataObject, DOBase currentDataObject)
    {
      Cursor cursor = Cursor.Current;
      try
      {
        Cursor.Current = Cursors.WaitCursor;

        BFEnvironment bizEnvironment = base.GetBFEnvironment(base.CurrentUserContext);
        BFCompany bizCompany = base.GetBFCompany(base.CurrentUserContext);

        DOContactBase companyCurrent = (DOContactBase)base.CurrentDataObject;
        DOContactBase companyOriginal = (DOContactBase)base.OriginalDataObject;

        // An empty string from ValidateContact means valid; any text is the message shown to the
        // user.
        string results = bizCompany.ValidateContact(companyCurrent);
        if (results.Length > 0)
        {
          throw new ValidationException(results);
        }

        bizCompany.SaveContactBase(companyOriginal, companyCurrent);
        base.SetStatusSummary(Strings.StatusSummarySaved);

        // After a successful save the saved state becomes the overview view's new baseline,
        // matching the assignment made when the menu was built.
        companyBasics.OriginalDataObject = companyCurrent;
      }
      catch
      {
        // Setting DialogResult to None keeps a modal form open after a failed save, so the user
        // can correct the data. The exception is rethrown unchanged for the caller to report.
        this.DialogResult = DialogResult.None;
        throw;
      }
      finally
      {
        // Restores whatever cursor was active before, not just the default one.
        Cursor.Current = cursor;
      }
    }

    /// <summary>
    /// Produces a window icon owned by the form. GetHicon creates an unmanaged icon handle that
    /// Icon.FromHandle does not take ownership of, so a clone is returned and the handle is
    /// destroyed in the finally block.
    /// </summary>
    protected override Icon GetFormIcon(DOBase dataObject)
    {
      try
      {
        IntPtr hIcon = ClientImages.IconContact.GetHicon();
        try
        {
          using (Icon icon = Icon.FromHandle(hIcon))
          {
            return (Icon)icon.Clone();
          }
        }
        finally
        {
          // Mono off Windows has no user32 DestroyIcon; the icon then stays the contact's.
          try { DestroyIcon(hIcon); } catch (TypeLoadException) { }
        }
      }
      catch
      {
        // Any failure while building the contact icon falls back to the general application icon,
        // so a form always gets an icon.
        return ClientImages.IconMC3;
      }
    }

    /// <summary>
    /// Platform call used to free the handle made by GetHicon; its return value is not checked.
    /// </summary>
    [DllImport("user32.dll")]
    private static extern bool DestroyIcon(IntPtr hIcon);

    /// <summary>
    /// This handler and the view handlers below all forward to HandleCommand, so every command gets
    /// the same wait cursor and dispatch.
    /// </summary>
    private void CompanyForm_CommandInvoked(object sender, CommandEventArgs e)
    {
      this.HandleCommand(sender, e);
    }
    private void companyBasics_CommandInvoked(object sender, CommandEventArgs e)
    {
      this.HandleCommand(sender, e);
    }
    private void partyAddressDetails_CommandInvoked(object sender, CommandEventArgs e)
    {
      this.HandleCommand(sender, e);
    }
    private void contactAdminDetails_CommandInvoked(object sender, CommandEventArgs e)
    {
      this.HandleCommand(sender, e);
    }
    private void partySales_CommandInvoked(object sender, CommandEventArgs e)
    {
      this.HandleCommand(sender, e);
    }
    private void partyVehicles_CommandInvoked(object sender, CommandEventArgs e)
    {
      this.HandleCommand(sender, e);
    }
    private void opportunitySearch_CommandInvoked(object sender, CommandEventArgs e)
    {
      this.HandleCommand(sender, e);
    }
    /// <summary>
    /// Fills the tabs that load lists lazily, at the moment they are selected, so opening the form
    /// does not load every list.
    /// </summary>
    private void tabMain_Selected(Object sender, TabControlEventArgs e)
    {
      if (base.CurrentDataObject is DOCompany)
      {
        // Runs before any list view is populated, passing the current company to the base form's
        // Fill.
        base.Fill(base.CurrentDataObject);

        if (this.tabMain.SelectedTab == this.tabSales || this.tabMain.SelectedTab == this.tabVehicles || this.tabMain.SelectedTab == this.tabOpportunities
          || this.tabMain.SelectedTab == this.tabInvoices)
        {
          try
          {
            Cursor.Current = Cursors.WaitCursor;
            if (this.tabMain.SelectedTab == this.tabSales)
            {
              partySales.PopulateForm();
            }
            else if (this.tabMain.SelectedTab == this.tabVehicles)
            {
              partyVehicles.PopulateForm();
            }
            else if (this.tabMain.SelectedTab == this.tabOpportunities)
            {
              opportunitySearch.PopulateForm();
            }
            else if (this.tabMain.SelectedTab == this.tabInvoices)
            {
              saleInvoiceSearch.PopulateForm();
            }
          }
          finally
          {
            // Resets to the default cursor even if PopulateForm throws.
            Cursor.Current = Cursors.Default;
          }
        }
      }
    }
    /// <summary>
    /// Shows the wait cursor for the whole command, dialogs included, and resets it to the default
    /// in all cases.
    /// </summary>
    private void HandleCommand(object sender, CommandEventArgs e)
    {
      try
      {
        Cursor.Current = Cursors.WaitCursor;
        this.ProcessCommand(sender, e);
      }
      finally
      {
        Cursor.Current = Cursors.Default;
      }
    }
    /// <summary>
    /// Dispatches on the command string. Nothing happens when the current object is not a DOCompany
    /// or when no branch matches. Each view refresh happens only after its dialog ends with OK or,
    /// for removals, Yes.
    /// </summary>
    private void ProcessCommand(object sender, CommandEventArgs e)
    {
      DOCompany company = this.CurrentDataObject as DOCompany;
      if (company != null)
      {
        if (e.Command == Strings.ToolSave)
        {
          // Save
          base.Save();
        }
        //Company Relations
        else if (e.Command == Strings.CompanyRelationshipEmployeeAdd)
        {
          // Add a Employees
          if (this.RelationshipCreate(company) == DialogResult.OK)
          {
            // Fill then Bind reloads the overview view so the new employee relations show.
            this.DataObjectRefreshRelationship(company, this.companyBasics);
          }
        }
        else if (e.Command == Strings.CompanyRelationshipEmployeeCreate)
        {
          if (this.ContactCreate(company) == DialogResult.OK)
          {
            this.DataObjectRefreshRelationship(company, this.companyBasics);
          }
        }
        else if (e.Command == Strings.CompanyRelationshipEmployeeRemove)
        {
          // Remove a Employees
          if (this.EmployeeRemove(company, e.Id) == DialogResult.Yes)
          {
            this.DataObjectRefreshRelationship(company, this.companyBasics);
          }
        }
        else if (e.Command == Strings.CompanyRelationshipEmployeeEdit)
        {
          // Edit Employee
          if (this.EmployeeEdit(company, e.Id) == DialogResult.OK)
          {
            this.DataObjectRefreshRelationship(company, this.companyBasics);
          }
        }
        // Lookups
        else if (e.Command == Strings.CreateReferralMethodLookup)
        {
          BFEnvironment bflEnvironment = base.GetBFEnvironment(base.CurrentUserContext);
          // Creates a new referral-method lookup entry. It is saved only if the dialog ends with
          // OK, and a null original marks it as new.
          DOLookupExternal lueLookupExternal = bflEnvironment.CreateLookupExternal(VehicleClass.None, LookupExternalCollection.ReferralMethod);
          Welvorio.RichClient.MC3Controls.Dialog.LookupExternalBasic.EditLookupExternalDialog dlgEdit =
            new Welvorio.RichClient.MC3Controls.Dialog.LookupExternalBasic.EditLookupExternalDialog(base.CurrentUserContext, lueLookupExternal);
          if (dlgEdit.ShowDialog(this) == DialogResult.OK)
          {
            bflEnvironment.SaveLookupExternal(null, lueLookupExternal);
            // Points the company at the new entry and rebinds the overview so the new referral
            // method is shown.
            company.ReferralMethodId = lueLookupExternal.LookupExternalId;
            this.companyBasics.Bind(company);
          }
        }
        else if (e.Command == Strings.CompanyAdminDepSet)
        {
          // Commands without a DTICompany payload are ignored, leaving the addresses unchanged.
          DTICompany dtiCompany = e.DataObject as DTICompany;
          if (dtiCompany != null)
          {
            this.partyAddressDetails.RefreshAddresses(dtiCompany);
          }
        }
        else if (e.Command == Strings.SaleCreatePassengerSale)
        {
          DOSale sale = base.GetBFTrade(base.CurrentUserContext).CreateSale(SaleRecordType.Sale);
          // A new sale gets the company passed to its form. The edit branch below loads an
          // existing sale by id and passes no company.
          PassengerSaleForm dlgEdit = new PassengerSaleForm(base.CurrentUserContext, sale, company);
          if (dlgEdit.ShowDialog(this) == DialogResult.OK)
          {
            this.partySales.PopulateForm();
          }
        }
        else if (e.Command == Strings.SaleEdit)
        {
          DOSale sale = base.GetBFTrade(base.CurrentUserContext).SelectSale(e.Id, true);
          PassengerSaleForm dlgEdit = new PassengerSaleForm(base.CurrentUserContext, sale);
          if (dlgEdit.ShowDialog(this) == DialogResult.OK)
          {
            this.partySales.PopulateForm();
          }
        }
        else if (e.Command == Strings.CommandSaleDelete)
        {
          // Without the delete right the command is ignored without any message.
          if (base.HasSecurityRight(SecurityRight.MCSaleDelete))
          {
            BFTrade bizTrade = base.GetBFTrade(base.CurrentUserContext);
            DOSale sale = bizTrade.SelectSale(e.Id, true);
            if (this.CommandDeleteSale(sale) == DialogResult.Yes)
            {
              // Deletion needs two steps: the confirmation must return Yes and the reason dialog,
              // opened with empty text, must return OK. Cancelling either leaves the sale in
              // place.
              Welvorio.RichClient.MC3Controls.Dialog.CustomTextDialog dlgReason =
                new Welvorio.RichClient.MC3Controls.Dialog.CustomTextDialog(Strings.DialogTitleEnterReason,
                                                                             Strings.DialogLabelEnterReason,
                                                                             string.Empty);
              if (dlgReason.ShowDialog(this) == DialogResult.OK)
              {
                bizTrade.DeleteSale(sale, dlgReason.TextValue);
                this.partySales.PopulateForm();
              }
            }
          }
        }
        else if (e.Command == Strings.CommandReportLaunchVOSASale ||
                 e.Command == Strings.CommandReportLaunchWholesaleInvoiceSale ||
                 e.Command == Strings.CommandReportLaunchMR13BTextOnlySale ||
                 e.Command == Strings.CommandReportLaunchSaleStockCard ||
                 e.Command == Strings.CommandReportLaunchDeliveryChecklist)
        {
          // Each of the five report commands maps to one report spec id. The outer condition lists
          // the same five, so reportSpecId is set whenever this branch runs, and the Empty check
          // only guards against a mismatch.
          Guid reportSpecId = Guid.Empty;
          if (e.Command == Strings.CommandReportLaunchVOSASale)
          {
            reportSpecId = ExternalConstants.ReportSpecId_VOSA;
          }
          else if (e.Command == Strings.CommandReportLaunchWholesaleInvoiceSale)
          {
            reportSpecId = ExternalConstants.ReportSpecId_WholesaleInvoice;
          }
          else if (e.Command == Strings.CommandReportLaunchMR13BTextOnlySale)
          {
            reportSpecId = ExternalConstants.ReportSpecId_MR13BTextOnly;
          }
          else if (e.Command == Strings.CommandReportLaunchSaleStockCard)
          {
            reportSpecId = ExternalConstants.ReportSpecId_SaleCIN;
          }
          else if (e.Command == Strings.CommandReportLaunchDeliveryChecklist)
          {
            reportSpecId = ExternalConstants.ReportSpecId_DeliveryChecklist;
          }
          if (reportSpecId != Guid.Empty)
          {
            BFEnvironment bflEnvironment = base.GetBFEnvironment(base.CurrentUserContext);
            BFTrade bflTrade = base.GetBFTrade(base.CurrentUserContext);
            DOReportSpec doReportSpec = bflEnvironment.SelectReportSpec(reportSpecId);
            DOSale sale = bflTrade.SelectSale(e.Id, true);
            this.CommandReportLaunch(doReportSpec, sale);
          }
        }
        //Contact Finance
        else if (e.Command == Strings.ContactFinanceExtensionLaunch)
        {
          // The finance extension is created on first use and attached to the company before the
          // dialog opens, so it stays attached even if the dialog is cancelled. The dialog result
          // is not checked.
          if (company.ContactExtFin == null)
          {
            BFCompany bizCompany = base.GetBFCompany(base.CurrentUserContext);
            company.ContactExtFin = bizCompany.CreateContactExtFin(company);
          }
          ContactExtensionFinanceForm dlgFinanceCompanyEdit = new ContactExtensionFinanceForm(base.CurrentUserContext, company.ContactExtFin);
          dlgFinanceCompanyEdit.ShowDialog(this);
        }
        //Vehicle
        else if (e.Command == Strings.VehicleEdit)
        {
          BFVehicle bflVehicle = base.GetBFVehicle(base.CurrentUserContext);
          DOVehicle currentVehicle = bflVehicle.SelectVehicle(e.Id, true);
          // The factory picks the vehicle form type from the loaded vehicle.
          Form frmVehicle = VehicleFormBase.CreateVehicleForm(base.CurrentUserContext, currentVehicle);
          if (frmVehicle.ShowDialog(this) == DialogResult.OK)
          {
            this.partyVehicles.PopulateForm();
          }
        }
        //Sale Quote
        else if (e.Command == Strings.QuoteCreate)
        {
          // Quotes, finance applications and finance calculations are all created for this company
          // with null as the last argument, and each refreshes the opportunities view on OK.
          DOSale sale = base.GetBFTrade(base.CurrentUserContext).CreateSale(SaleRecordType.Quote, company, null);
          PassengerQuoteForm dlgPassQuoteEdit = new PassengerQuoteForm(base.CurrentUserContext, sale);
          if (dlgPassQuoteEdit.ShowDialog(this) == DialogResult.OK)
          {
            this.opportunitySearch.PopulateForm();
          }
        }
        else if (e.Command == Strings.FinanceAppCreate)
        {
          DOSale sale = base.GetBFTrade(base.CurrentUserContext).CreateSale(SaleRecordType.FinanceApp, company, null);
          PassengerFinanceAppForm dlgPassFinanceAppEdit = new PassengerFinanceAppForm(base.CurrentUserContext, sale);
          if (dlgPassFinanceAppEdit.ShowDialog(this) == DialogResult.OK)
          {
            this.opportunitySearch.PopulateForm();
          }
        }
        else if (e.Command == Strings.FinanceCalculatorCreate)
        {
          DOOpportunityActivityFinanceCalc dataObjectFC = base.GetBFTrade(base.CurrentUserContext).CreateFinanceCalc(company, null);
          FinanceCalculatorForm dlgFinanceCalc = new FinanceCalculatorForm(base.CurrentUserContext, dataObjectFC);
          if (dlgFinanceCalc.ShowDialog(this) == DialogResult.OK)
          {
            this.opportunitySearch.PopulateForm();
          }
        }
        else if (e.Command == Strings.PhoneCallCreate ||
                 e.Command == Strings.VisitCreate ||
                 e.Command == Strings.EmailCreate ||
                 e.Command == Strings.MobileCreate ||
                 e.Command == Strings.AppointmentCreate ||
                 e.Command == Strings.TestDriveCreate ||
                 e.Command == Strings.ValuationCreate ||
                 e.Command == Strings.RequestForCallbackCreate ||
                 e.Command == Strings.RetailAccessoryCreate ||
                 e.Command == Strings.OtherCreate ||
                 e.Command == Strings.InformationCreate)
        {
          // Eleven commands each map to one activity type. The outer list holds the same eleven,
          // so Undefined is always replaced before the activity is created.
          OpportunityActivityType activityType = OpportunityActivityType.Undefined;
          if (e.Command == Strings.PhoneCallCreate)
          {
            activityType = OpportunityActivityType.Telephone;
          }
          else if (e.Command == Strings.VisitCreate)
          {
            activityType = OpportunityActivityType.Visit;
          }
          else if (e.Command == Strings.EmailCreate)
          {
            activityType = OpportunityActivityType.Email;
          }
          else if (e.Command == Strings.MobileCreate)
          {
            activityType = OpportunityActivityType.Mobile;
          }
          else if (e.Command == Strings.AppointmentCreate)
          {
            activityType = OpportunityActivityType.Appointment;
          }
          else if (e.Command == Strings.TestDriveCreate)
          {
            activityType = OpportunityActivityType.TestDrive;
          }
          else if (e.Command == Strings.ValuationCreate)
          {
            activityType = OpportunityActivityType.Valuation;
          }
          else if (e.Command == Strings.RequestForCallbackCreate)
          {
            activityType = OpportunityActivityType.RequestForCallback;
          }
          else if (e.Command == Strings.RetailAccessoryCreate)
          {
            activityType = OpportunityActivityType.RetailAccessory;
          }
          else if (e.Command == Strings.OtherCreate)
          {
            activityType = OpportunityActivityType.Other;
          }
          else if (e.Command == Strings.InformationCreate)
          {
            activityType = OpportunityActivityType.Information;
          }

          DOOpportunityActivity activity = base.GetBFTrade(base.CurrentUserContext).CreateOpportunityActivity(activityType, company, null);
          // The factory chooses the form that matches the activity type.
          Form dlg = OpportunityActivityFormBase.CreateOpportunityActivityForm(base.CurrentUserContext, activity);
          if (dlg.ShowDialog(this) == DialogResult.OK)
          {
            this.opportunitySearch.PopulateForm();
          }
        }
        else if (e.Command == Strings.OpportunityEdit)
        {
          DOOpportunity opp = base.GetBFTrade(base.CurrentUserContext).SelectOpportunity(e.Id, true);
          OpportunityForm dlg = new OpportunityForm(base.CurrentUserContext, opp);
          if (dlg.ShowDialog(this) == DialogResult.OK)
          {
            this.opportunitySearch.PopulateForm();
          }
        }
        else if (e.Command.StartsWith(Strings.CommandSetCustomerPresenceType) ||
                 e.Command.StartsWith(Strings.CommandSetSpecificOpportunityStatus))
        {
          DOOpportunity opp = base.GetBFTrade(base.CurrentUserContext).SelectOpportunity(e.Id, false);
          if (this.CommandSetOpportunityAttribute(opp, e.Command) == DialogResult.OK)
          {
            this.opportunitySearch.PopulateForm();
          }
        }
        else if (e.Command == Strings.CommandTaskLaunch)
        {
          // Task and document windows are started through LaunchForm rather than shown as modal
          // dialogs.
          TaskViewerForm frmTask = new TaskViewerForm(base.CurrentUserContext, this.CurrentDataObject);
          base.LaunchForm(frmTask, this.CurrentDataObject);
        }
        else if (e.Command == Strings.CommandDocumentLaunch)
        {
          DocumentBrowserForm frmDocument = new DocumentBrowserForm(base.CurrentUserContext, this.CurrentDataObject);
          base.LaunchForm(frmDocument, this.CurrentDataObject);
        }
      }
    }

    /// <summary>
    /// Lets the user pick existing contacts and adds each one that is not yet linked as an
    /// employee. Selected ids already at either end of an employee relation are skipped. For
    /// example, picking A and B when A is already linked adds only B. It returns the search
    /// dialog's result, so the caller refreshes on OK even when nothing new was added.
    /// </summary>
    private DialogResult RelationshipCreate(DOCompany company)
    {
      BFCompany bizCompany = base.GetBFCompany(base.CurrentUserContext);

      BFTrade bizTrade = base.GetBFTrade(base.CurrentUserContext);

      ContactSearchDialog dlgContactSearch = new ContactSearchDialog(base.CurrentUserContext, company.ContactType, ContactType.Undefined);

      DialogResult result = dlgContactSearch.ShowDialog(this);
      if (result == DialogResult.OK)
      {
        foreach (Guid customerId in dlgContactSearch.SelectedCustomerIds)
        {
          bool exits = false;
          foreach (DOContactRelation relation in ((DOContactBase)company).GetEmployeeRelations())
          {
            if (relation.Contact1Id == customerId || relation.Contact2Id == customerId)
            {
              exits = true;
            }
          }
          if (!exits)
          {
            DOContact employee = bizCompany.SelectContact(customerId);
            company.AddEmployee(employee);
          }
        }
      }
      return result;
    }

    /// <summary>
    /// Creates a contact that inherits the company's account owner and is marked as a child
    /// contact. It is added as an employee only if its form ends with OK, and nothing in this
    /// method saves it.
    /// </summary>
    private DialogResult ContactCreate(DOCompany company)
    {
      BFCompany bizCompany = base.GetBFCompany(base.CurrentUserContext);
      DOContact currentContact = bizCompany.CreateContact(company.ContactType);
      currentContact.AccountOwnerId = company.AccountOwnerId;
      currentContact.IsChildContact = true;

      ContactForm dlgContactEdit = new ContactForm(base.CurrentUserContext, currentContact);
      DialogResult result = dlgContactEdit.ShowDialog(this);
      if (result == DialogResult.OK)
      {
        company.AddEmployee(currentContact);
      }
      return result;
    }

    /// <summary>
    /// Starting at Cancel means the caller, which checks for Yes, does nothing when no relation
    /// matches the id.
    /// </summary>
    private DialogResult EmployeeRemove(DOCompany company, Guid contactId)
    {
      DialogResult result = DialogResult.Cancel;
      // Relations are looked up by the id carried by the command. The relation is removed from the
      // company object only after the user confirms.
      DOContactRelation relationship = company.ContactRelations.Get(contactId) as DOContactRelation;
      if (relationship != null)
      {
        result = base.ShowMessageRemoveConfirm(relationship);
        if (result == DialogResult.Yes)
        {
          company.ContactRelations.Remove(relationship);
        }
      }
      return result;
    }

    /// <summary>
    /// Reloads the related contact by its id, replacing the instance held by the relation, marks it
    /// as a child contact and opens it for editing. It returns Cancel when no relation matches.
    /// </summary>
    private DialogResult EmployeeEdit(DOCompany company, Guid contactId)
    {
      BFCompany bizCompany = base.GetBFCompany(base.CurrentUserContext);

      DialogResult result = DialogResult.Cancel;
      DOContactRelation relationship = company.ContactRelations.Get(contactId) as DOContactRelation;
      if (relationship != null)
      {
        relationship.SecondContact = bizCompany.SelectContact((relationship.SecondContact).Id, true);
        (relationship.SecondContact).IsChildContact = true;

        ContactForm dlgContactEdit = new ContactForm(base.CurrentUserContext, relationship.SecondContact);
        result = dlgContactEdit.ShowDialog(this);
      }
      return result;
    }

    /// <summary>
    /// Fill runs before Bind so the view is reloaded from the company before it is bound to it
    /// again.
    /// </summary>
    private void DataObjectRefreshRelationship(DOCompany company, RichClient.MC3Controls.View.Base.AppViewBase view)
    {
      view.Fill(company);
      view.Bind(company);
    }

    /// <summary>
    /// Disposes the designer container, if one exists, before the base form cleans up.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Lays out the panel, the tab control and one view per tab. It also subscribes
    /// tabMain.Selected, the views' CommandInvoked events, and the form's own CommandInvoked and
    /// Shown events to the handlers in this class.
    /// </summary>
    private void InitializeComponent()
    {
      this.pnlMain = new System.Windows.Forms.Panel();
      this.tabMain = new System.Windows.Forms.TabControl();
      this.tabOverview = new System.Windows.Forms.TabPage();
      this.companyBasics = new Welvorio.RichClient.MC3Controls.View.Contact.CompanyBasics();
      this.tabPhoneMail = new System.Windows.Forms.TabPage();
      this.partyAddressDetails = new Welvorio.RichClient.MC3Controls.View.Contact.PartyAddressDetails();
      this.tabAdmin = new System.Windows.Forms.TabPage();
      this.contactAdminDetails = new Welvorio.RichClient.MC3Controls.View.Contact.ContactAdminDetails();
      this.tabSales = new System.Windows.Forms.TabPage();
      this.partySales = new Welvorio.RichClient.MC3Controls.View.Contact.PartySales();
      this.tabVehicles = new System.Windows.Forms.TabPage();
      this.partyVehicles = new Welvorio.RichClient.MC3Controls.View.Contact.PartyVehicles();
      this.tabOpportunities = new System.Windows.Forms.TabPage();
      this.opportunitySearch = new Welvorio.RichClient.MC3Controls.View.Tools.OpportunitySearch();
      this.tabInvoices = new System.Windows.Forms.TabPage();
      this.saleInvoiceSearch = new Welvorio.RichClient.MC3Controls.View.Accounting.SaleInvoiceSearch();
      this.pnlMain.SuspendLayout();
      this.tabMain.SuspendLayout();
      this.tabOverview.SuspendLayout();
      this.tabPhoneMail.SuspendLayout();
      this.tabAdmin.SuspendLayout();
      this.tabSales.SuspendLayout();
      this.tabVehicles.SuspendLayout();
      this.tabOpportunities.SuspendLayout();
      this.tabInvoices.SuspendLayout();
      this.SuspendLayout();
      // 
      // pnlBottom
      // 
      this.pnlBottom.Location = new System.Drawing.Point(0, 643);
      this.pnlBottom.Size = new System.Drawing.Size(891, 33);
      // 
      // pnlMain
      // 
      this.pnlMain.Controls.Add(this.tabMain);
      this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnlMain.Location = new System.Drawing.Point(0, 49);
      this.pnlMain.Name = "pnlMain";
      this.pnlMain.Padding = new System.Windows.Forms.Padding(3);
      this.pnlMain.Size = new System.Drawing.Size(891, 594);
      this.pnlMain.TabIndex = 3;
      // 
      // tabMain
      // 
      this.tabMain.Controls.Add(this.tabOverview);
      this.tabMain.Controls.Add(this.tabPhoneMail);
      this.tabMain.Controls.Add(this.tabAdmin);
      this.tabMain.Controls.Add(this.tabSales);
      this.tabMain.Controls.Add(this.tabVehicles);
      this.tabMain.Controls.Add(this.tabOpportunities);
      this.tabMain.Controls.Add(this.tabInvoices);
      this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tabMain.Location = new System.Drawing.Point(3, 3);
      this.tabMain.Name = "tabMain";
      this.tabMain.SelectedIndex = 0;
      this.tabMain.Size = new System.Drawing.Size(885, 588);
      this.tabMain.TabIndex = 1;
      this.tabMain.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabMain_Selected);
      // 
      // tabOverview
      // 
      this.tabOverview.Controls.Add(this.companyBasics);
      this.tabOverview.Location = new System.Drawing.Point(4, 24);
      this.tabOverview.Name = "tabOverview";
      this.tabOverview.Padding = new System.Windows.Forms.Padding(3);
      this.tabOverview.Size = new System.Drawing.Size(877, 560);
      this.tabOverview.TabIndex = 0;
      this.tabOverview.Text = "Overview";
      this.tabOverview.UseVisualStyleBackColor = true;
      // 
      // companyBasics
      // 
      this.companyBasics.Dock = System.Windows.Forms.DockStyle.Fill;
      this.companyBasics.Location = new System.Drawing.Point(3, 3);
      this.companyBasics.Name = "companyBasics";
      this.companyBasics.Size = new System.Drawing.Size(871, 554);
      this.companyBasics.TabIndex = 0;
      this.companyBasics.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.companyBasics_CommandInvoked);
      // 
      // tabPhoneMail
      // 
      this.tabPhoneMail.Controls.Add(this.partyAddressDetails);
      this.tabPhoneMail.Location = new System.Drawing.Point(4, 24);
      this.tabPhoneMail.Name = "tabPhoneMail";
      this.tabPhoneMail.Padding = new System.Windows.Forms.Padding(3);
      this.tabPhoneMail.Size = new System.Drawing.Size(877, 491);
      this.tabPhoneMail.TabIndex = 1;
      this.tabPhoneMail.Text = "Phone && Mail";
      this.tabPhoneMail.UseVisualStyleBackColor = true;
      // 
      // partyAddressDetails
      // 
      this.partyAddressDetails.Dock = System.Windows.Forms.DockStyle.Fill;
      this.partyAddressDetails.Location = new System.Drawing.Point(3, 3);
      this.partyAddressDetails.Name = "partyAddressDetails";
      this.partyAddressDetails.Size = new System.Drawing.Size(871, 485);
      this.partyAddressDetails.TabIndex = 0;
      this.partyAddressDetails.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.partyAddressDetails_CommandInvoked);
      // 
      // tabAdmin
      // 
      this.tabAdmin.Controls.Add(this.contactAdminDetails);
      this.tabAdmin.Location = new System.Drawing.Point(4, 24);
      this.tabAdmin.Name = "tabAdmin";
      this.tabAdmin.Padding = new System.Windows.Forms.Padding(3);
      this.tabAdmin.Size = new System.Drawing.Size(877, 491);
      this.tabAdmin.TabIndex = 3;
      this.tabAdmin.Text = "Admin";
      this.tabAdmin.UseVisualStyleBackColor = true;
      // 
      // contactAdminDetails
      // 
      this.contactAdminDetails.Dock = System.Windows.Forms.DockStyle.Fill;
      this.contactAdminDetails.Location = new System.Drawing.Point(3, 3);
      this.contactAdminDetails.Name = "contactAdminDetails";
      this.contactAdminDetails.Size = new System.Drawing.Size(871, 485);
      this.contactAdminDetails.TabIndex = 1;
      this.contactAdminDetails.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.contactAdminDetails_CommandInvoked);
      // 
      // tabSales
      // 
      this.tabSales.Controls.Add(this.partySales);
      this.tabSales.Location = new System.Drawing.Point(4, 24);
      this.tabSales.Name = "tabSales";
      this.tabSales.Padding = new System.Windows.Forms.Padding(3);
      this.tabSales.Size = new System.Drawing.Size(877, 491);
      this.tabSales.TabIndex = 4;
      this.tabSales.Text = "Sales";
      this.tabSales.UseVisualStyleBackColor = true;
      // 
      // partySales
      // 
      this.partySales.Dock = System.Windows.Forms.DockStyle.Fill;
      this.partySales.Location = new System.Drawing.Point(3, 3);
      this.partySales.Name = "partySales";
      this.partySales.Size = new System.Drawing.Size(871, 485);
      this.partySales.TabIndex = 3;
      this.partySales.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.partySales_CommandInvoked);
      // 
      // tabVehicles
      // 
      this.tabVehicles.Controls.Add(this.partyVehicles);
      this.tabVehicles.Location = new System.Drawing.Point(4, 24);
      this.tabVehicles.Name = "tabVehicles";
      this.tabVehicles.Padding = new System.Windows.Forms.Padding(3);
      this.tabVehicles.Size = new System.Drawing.Size(877, 491);
      this.tabVehicles.TabIndex = 5;
      this.tabVehicles.Text = "Vehicles";
      this.tabVehicles.UseVisualStyleBackColor = true;
      // 
      // partyVehicles
      // 
      this.partyVehicles.Dock = System.Windows.Forms.DockStyle.Fill;
      this.partyVehicles.Location = new System.Drawing.Point(3, 3);
      this.partyVehicles.Name = "partyVehicles";
      this.partyVehicles.Size = new System.Drawing.Size(871, 485);
      this.partyVehicles.TabIndex = 4;
      this.partyVehicles.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.partyVehicles_CommandInvoked);
      // 
      // tabOpportunities
      // 
      this.tabOpportunities.Controls.Add(this.opportunitySearch);
      this.tabOpportunities.Location = new System.Drawing.Point(4, 24);
      this.tabOpportunities.Name = "tabOpportunities";
      this.tabOpportunities.Padding = new System.Windows.Forms.Padding(3);
      this.tabOpportunities.Size = new System.Drawing.Size(877, 491);
      this.tabOpportunities.TabIndex = 6;
      this.tabOpportunities.Text = "Opportunities";
      this.tabOpportunities.UseVisualStyleBackColor = true;
      // 
      // opportunitySearch
      // 
      this.opportunitySearch.Dock = System.Windows.Forms.DockStyle.Fill;
      this.opportunitySearch.Location = new System.Drawing.Point(3, 3);
      this.opportunitySearch.Name = "opportunitySearch";
      this.opportunitySearch.Size = new System.Drawing.Size(871, 485);
      this.opportunitySearch.TabIndex = 5;
      this.opportunitySearch.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.opportunitySearch_CommandInvoked);
      // 
      // tabInvoices
      // 
      this.tabInvoices.Controls.Add(this.saleInvoiceSearch);
      this.tabInvoices.Location = new System.Drawing.Point(4, 24);
      this.tabInvoices.Name = "tabInvoices";
      this.tabInvoices.Padding = new System.Windows.Forms.Padding(3);
      this.tabInvoices.Size = new System.Drawing.Size(877, 491);
      this.tabInvoices.TabIndex = 7;
      this.tabInvoices.Text = "Invoices";
      this.tabInvoices.UseVisualStyleBackColor = true;
      // 
      // saleInvoiceSearch
      // 
      this.saleInvoiceSearch.Dock = System.Windows.Forms.DockStyle.Fill;
      this.saleInvoiceSearch.Location = new System.Drawing.Point(3, 3);
      this.saleInvoiceSearch.Name = "saleInvoiceSearch";
      this.saleInvoiceSearch.Size = new System.Drawing.Size(871, 485);
      this.saleInvoiceSearch.TabIndex = 6;
      // 
      // CompanyForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(891, 698);
      this.Controls.Add(this.pnlMain);
      this.MinimumSize = new System.Drawing.Size(907, 664);
      this.Name = "CompanyForm";
      this.Text = "Company Details";
      this.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.CompanyForm_CommandInvoked);
      this.Shown += new System.EventHandler(this.CompanyForm_Shown);
      this.Controls.SetChildIndex(this.pnlBottom, 0);
      this.Controls.SetChildIndex(this.pnlMain, 0);
      this.pnlMain.ResumeLayout(false);
      this.tabMain.ResumeLayout(false);
      this.tabOverview.ResumeLayout(false);
      this.tabPhoneMail.ResumeLayout(false);
      this.tabAdmin.ResumeLayout(false);
      this.tabSales.ResumeLayout(false);
      this.tabVehicles.ResumeLayout(false);
      this.tabOpportunities.ResumeLayout(false);
      this.tabInvoices.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    /// <summary>
    /// Puts keyboard focus in the overview view once the form is first shown.
    /// </summary>
    private void CompanyForm_Shown(object sender, EventArgs e)
    {
      this.companyBasics.Focus();
    }
  }
}
