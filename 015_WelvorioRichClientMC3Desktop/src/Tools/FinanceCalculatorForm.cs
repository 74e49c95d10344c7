/*
 * Hosts a FinanceCalculator control inside a tab and routes commands from the toolbar, the menu,
 * the control and a bottom report button through ProcessCommand into OnHandleCommand. That handler
 * saves, switches between the motor and marine views, launches the finance quote report, creates
 * customers, or closes a modal form with Retry for the quote, application and sale invoice
 * commands. A calculation whose SourceEntity is a DOSale is handled as read-only: its commands are
 * disabled and Persist skips saving. The chosen view is stored as a user variable, and
 * ResizeToMatchCurrentView reads it back to check the menu item and fix the form size.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Welvorio.RichClient.MC3Controls.View.Base;

using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.DataObjects;

using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;

using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;

using Welvorio.Utilities.Common.Constants;
using Welvorio.Utilities.Common.Resources;

namespace Welvorio.RichClient.MC3Desktop.Tools
{
  public partial class FinanceCalculatorForm : AppEditibleFormBase
  {
    /// <summary>
    /// Builds the controls and commands only; InitializeComponentApp runs only in the constructor
    /// that takes a user context and data object.
    /// </summary>
    public FinanceCalculatorForm()
    {
      this.InitializeComponent();
      this.InitializeComponent2();
    }

    /// <summary>
    /// The base constructor receives the context and data object before InitializeComponent2 runs,
    /// and that method reads CurrentDataObject and the security rights.
    /// </summary>
    public FinanceCalculatorForm(ApplicationUserContext userContext, DOOpportunityActivityFinanceCalc financeApp)
	    : base(userContext, financeApp)
    {
      this.InitializeComponent();
      this.InitializeComponent2();

      this.InitializeComponentApp();
    }

    /// <summary>
    /// The last argument of each AddToolItem and AddMenuItem call is the command string that
    /// OnHandleCommand compares against and that SetMenuItemEnabled uses to find the item.
    /// </summary>
    private void InitializeComponent2()
    {
      AddToolItem(mainTool.Items, ClientImages.IconSave, null, Resources.Strings.ToolTipSave, Resources.Strings.MenuSave);
      mainTool.Items.Add(new ToolStripSeparator());
      AddToolItem(mainTool.Items, ClientImages.IconReport, Resources.Strings.ReportView, Resources.Strings.ReportView, Resources.Strings.ReportViewToolTip);
      mainTool.Items.Add(new ToolStripSeparator());
      AddToolItem(mainTool.Items, ClientImages.IconQuote, Resources.Strings.ReportQuote, Resources.Strings.ReportQuote, Resources.Strings.ReportQuoteToolTip);
      AddToolItem(mainTool.Items, ClientImages.IconFinanceApplication, Resources.Strings.ReportApplication, Resources.Strings.ReportApplication, Resources.Strings.ReportApplicationToolTip);
      AddToolItem(mainTool.Items, ClientImages.IconSale, Resources.Strings.ReportSaleInvoice, Resources.Strings.ReportSaleInvoice, Resources.Strings.ReportSaleInvoiceToolTip);

      ToolStripMenuItem menu = AddMenuItem(mainMenu.Items, Resources.Strings.MenuFile);
      AddMenuItem(menu.DropDownItems, ClientImages.IconSave, Resources.Strings.ToolTipSave, Keys.S | Keys.Control, Resources.Strings.MenuSave);
      AddMenuItem(menu.DropDownItems, ClientImages.IconReport, Resources.Strings.ReportView, Keys.P | Keys.Control, Resources.Strings.ReportViewToolTip);

      ToolStripMenuItem calcView = AddMenuItem(mainMenu.Items, Resources.Strings.CalcView);
      // Both view items are kept in fields so ResizeToMatchCurrentView can move the check mark
      // between them.
      menuMotorFinanceView = AddMenuItem(calcView.DropDownItems, null, Resources.Strings.MenuMotorCalcView, Keys.None, Resources.Strings.MotorCalcView);
      menuMarineFinanceView = AddMenuItem(calcView.DropDownItems, null, Resources.Strings.MenuMarineCalcView, Keys.None, Resources.Strings.MarineCalcView);

      var buttonReport = new AppButton();
      buttonReport.Caption = Resources.Strings.ReportView;
      buttonReport.Location = new Point(12, 3);
      buttonReport.Size = new Size(80, 24);
      buttonReport.TabIndex = 9;
      buttonReport.Click += this.OnButtonReportClicked;
      this.pnlBottom.Controls.Add(buttonReport);

      // The report view items are gated by the finance quote report spec id; the quote,
      // application and sale invoice items are gated by their own security rights.
      SetMenuItemEnabled(this.mainTool.Items, Resources.Strings.ReportViewToolTip, ExternalConstants.ReportSpecId_FinanceQuote);
      SetMenuItemEnabled(this.mainMenu.Items, Resources.Strings.ReportViewToolTip, ExternalConstants.ReportSpecId_FinanceQuote);
      SetMenuItemEnabled(this.mainTool.Items, Resources.Strings.ReportQuoteToolTip, SecurityRight.OpportFunctionsCreateQuote);
      SetMenuItemEnabled(this.mainTool.Items, Resources.Strings.ReportApplicationToolTip, SecurityRight.OpportFunctionsCreateFinanceApp);
      SetMenuItemEnabled(this.mainTool.Items, Resources.Strings.ReportSaleInvoiceToolTip, SecurityRight.SaleFunctionsCreate);

      this.ReviewToolStrip(this.mainTool);

      // Without the calculator view right the tab is removed entirely; with that right but without
      // the detail view right the tab stays visible but disabled.
      if (!HasSecurityRight(SecurityRight.OpportunityFinanceCalculator_AllowFinanceCalcView))
      {
        this.tabControl.TabPages.Remove(this.tabFinanceCalc);
      }
      else if (!HasSecurityRight(SecurityRight.OpportunityFinanceCalculator_AllowDetailView))
      {
        this.tabFinanceCalc.Enabled = false;
      }

      // For a sale-sourced calculation, the quote, application, invoice and save toolbar items and
      // both view menu items are disabled; the report view items keep the state set by the rights
      // above.
      var financeCalcFromSale = this.CurrentDataObject is DOOpportunityActivityFinanceCalc calc && calc.SourceEntity is DOSale;
      if (financeCalcFromSale)
      {
        SetMenuItemEnabled(this.mainTool.Items, Resources.Strings.ReportQuoteToolTip, false);
        SetMenuItemEnabled(this.mainTool.Items, Resources.Strings.ReportApplicationToolTip, false);
        SetMenuItemEnabled(this.mainTool.Items, Resources.Strings.ReportSaleInvoiceToolTip, false);
        SetMenuItemEnabled(this.mainTool.Items, Resources.Strings.MenuSave, false);
        SetMenuItemEnabled(calcView.DropDownItems, Resources.Strings.MotorCalcView, false);
        SetMenuItemEnabled(calcView.DropDownItems, Resources.Strings.MarineCalcView, false);
      }

      // The bottom report button launches the same report as the toolbar report item, so it needs
      // the same report spec right. It is not affected by the sale read-only check above.
      buttonReport.Enabled = this.HasSecurityRight(ExternalConstants.ReportSpecId_FinanceQuote);
    }

    /// <summary>
    /// Nothing is saved when the calculation comes from a sale. Otherwise the form's own original
    /// and current objects are saved through the trade facade, the status is set and the form is
    /// rebound.
    /// </summary>
    protected override void Persist(DOBase originalDataObject, DOBase currentDataObject)
    {
      var financeCalcFromSale = currentDataObject is DOOpportunityActivityFinanceCalc calc && calc.SourceEntity is DOSale;

      if (!financeCalcFromSale)
      {
        // The previous cursor is kept so the finally block can restore it whether the save
        // succeeds or throws.
        Cursor c = Cursor.Current;

        try
        {
          Cursor.Current = Cursors.WaitCursor;

          var original = (DOOpportunityActivityFinanceCalc)this.OriginalDataObject;
          var current = (DOOpportunityActivityFinanceCalc)this.CurrentDataObject;

          // A customer counts as chosen only by id. For example, if App1CustomerId and
          // App2CustomerId are both Guid.Empty and App1Name is "Smith", the name was typed but
          // never resolved, so the first message is thrown; if both names are empty, the second
          // message is thrown.
          if (current.App1CustomerId == Guid.Empty && current.App2CustomerId == Guid.Empty)
          {
            if (current.App1Name.Length > 0 || current.App2Name.Length > 0)

              throw (new ValidationException($"Customer must be resolved using the CUSTOMER ID field."));
            else
              throw (new ValidationException($"A customer must be specified in the App 1 field."));
          }

          this.GetBFTrade(this.CurrentUserContext).SaveFinanceCalc(original, current);

          this.SetStatusSummary(Resources.Strings.StatusSaved);
          this.Rebind(currentDataObject);
        }
        catch
        {
          // Clearing DialogResult keeps a modal form open after a failed save, and rethrowing
          // passes the error on to the caller.
          this.DialogResult = DialogResult.None;
          throw;
        }
        finally
        {
          Cursor.Current = c;
        }
      }
    }

    protected override string GetFormCaption(DOBase dataObject)
    {
      return "Finance Calculator";
    }

    /// <summary>
    /// Binding only sizes the form for the stored view.
    /// </summary>
    protected override void BindFormData(DOBase doBase)
    {
      this.ResizeToMatchCurrentView();
    }

    protected override void OnFormClosing(FormClosingEventArgs e)
    {
      base.OnFormClosing(e);
    }

    private void HandleToolBarCommand(object sender, CommandEventArgs e)
    {
      this.ProcessCommand(sender, e);
    }

    private void HandleCommand(object sender, CommandEventArgs e)
    {
      this.ProcessCommand(sender, e);
    }

    private void OnButtonReportClicked(object sender, EventArgs e)
    {
      var args = new CommandEventArgs(Resources.Strings.ReportViewToolTip);

      this.ProcessCommand(sender, args);
    }

    /// <summary>
    /// The wait cursor is reset to Default rather than to the previous cursor, even if the handler
    /// throws.
    /// </summary>
    private void ProcessCommand(object sender, CommandEventArgs e)
    {
      try
      {
        Cursor.Current = Cursors.WaitCursor;

        this.OnHandleCommand(sender, e);
      }
      finally
      {
        Cursor.Current = Cursors.Default;
      }
    }

    /// <summary>
    /// Save and the view commands are matched exactly, while the report commands are matched by
    /// prefix with StartsWith; the first branch that matches wins.
    /// </summary>
    private void OnHandleCommand(object sender, CommandEventArgs e)
    {
      if (e.Command == Resources.Strings.MenuSave)
      {
        this.Save();
      }
      else if (e.Command == Resources.Strings.MotorCalcView || e.Command == Resources.Strings.MarineCalcView)
      {
        // The chosen view is saved first because ResizeToMatchCurrentView reads it back from the
        // user variable, not from the command.
        this.GetBFEnvironment(this.CurrentUserContext).SaveUserVariable(UserVariableCategory.Silverlight, UserVariableSubCategory.SLFinanceCalc, Resources.Strings.SLFinanceCalcView, e.Command);
        this.ResizeToMatchCurrentView();
      }
      else if (e.Command.StartsWith(Resources.Strings.ReportViewToolTip))
      {
        Fill(CurrentDataObject);

        var bfEnvironment = GetBFEnvironment(CurrentUserContext);
        GetBFTrade(CurrentUserContext);

        // The report spec comes from the environment facade by its fixed id and is launched with
        // the current calculation.
        var reportSpec = bfEnvironment.SelectReportSpec(ExternalConstants.ReportSpecId_FinanceQuote);

        CommandReportLaunch(reportSpec, (DOOpportunityActivityFinanceCalc)CurrentDataObject);
      }
      else if (e.Command.StartsWith(Resources.Strings.ReportQuoteToolTip) ||
        e.Command.StartsWith(Resources.Strings.ReportApplicationToolTip) ||
        e.Command.StartsWith(Resources.Strings.ReportSaleInvoiceToolTip))
      {
        // These reports need a persisted, modal form: a new object and a non-modal form each show
        // an error and stop.
        if (CurrentDataObject.PersistenceStatus == ObjectPersistenceStatus.New)
        {
          ShowMessage(
            Resources.Strings.ReportTitleUnableToLaunchReport,
            Resources.Strings.MessageDataObjectMustBeSavedPriorToInvokingReport, 
            MessageBoxButtons.OK, 
            MessageBoxIcon.Error);
          return;
        }
        else if (!Modal)
        {
          ShowMessage(
            Resources.Strings.ReportTitleUnableToLaunchReport, 
            Resources.Strings.MessageUnableToSaveAndLaunchReport, 
            MessageBoxButtons.OK, 
            MessageBoxIcon.Error);
          return;
        }

        // After saving, the command is stored in CurrentCommand and DialogResult is set to Retry,
        // which closes the modal form so the caller can read the command and act on it.
        Save();

        this.CurrentCommand = e.Command;
        this.DialogResult = DialogResult.Retry;
      }
      else if (e.Command == Resources.Strings.Customer1NewPerson)
      {
        // The first argument of SetCustomer picks the applicant slot, 1 or 2; a cancelled dialog
        // returns null and leaves the slot unchanged.
        DOContactBase customer = CompletePersonType();
        if (customer != null)
        {
          this.financeCalc.SetCustomer(1, customer);
        }
      }
      else if (e.Command == Resources.Strings.Customer1NewCompany)
      {
        DOContactBase customer = CompleteCompanyType();
        if (customer != null)
        {
          this.financeCalc.SetCustomer(1, customer);
        }
      }
      else if (e.Command == Resources.Strings.Customer2NewPerson)
      {
        DOContactBase customer = CompletePersonType();
        if (customer != null)
        {
          this.financeCalc.SetCustomer(2, customer);
        }
      }
      else if (e.Command == Resources.Strings.Customer2NewCompany)
      {
        DOContactBase customer = CompleteCompanyType();
        if (customer != null)
        {
          this.financeCalc.SetCustomer(2, customer);
        }
      }
    }

    /// <summary>
    /// Form creation requested by the calculator control is passed to Home.CreateForm with the
    /// current user context.
    /// </summary>
    private AppFormBase HandleCreateFormCommand(object sender, CommandEventArgs e)
    {
      return Home.CreateForm(this.CurrentUserContext, e);
    }

    /// <summary>
    /// Creates a customer contact and edits it in a modal ContactForm; the contact is returned only
    /// when the dialog ends with OK.
    /// </summary>
    private DOContactBase CompletePersonType()
    {
      var bfCompany = GetBFCompany(CurrentUserContext);
      DOContact person = bfCompany.CreateContact(ContactType.Customer);

      var dlg = new Contact.ContactForm(CurrentUserContext, person);
      if (dlg.ShowDialog(this) == DialogResult.OK)
      {
        return person;
      }

      return null;
    }

    /// <summary>
    /// Same as CompletePersonType but for a company, using CompanyForm.
    /// </summary>
    private DOContactBase CompleteCompanyType()
    {
      var bfCompany = GetBFCompany(CurrentUserContext);
      DOCompany company = bfCompany.CreateCompany(ContactType.Customer);

      var dlg = new Contact.CompanyForm(CurrentUserContext, company);
      if (dlg.ShowDialog(this) == DialogResult.OK)
      {
        return company;
      }

      return null;
    }

    /// <summary>
    /// Baseline form size and calculator control size, both captured on the first resize; a width
    /// of 0 means they are not yet captured.
    /// </summary>
    System.Drawing.Size maximumClientSize;
    System.Drawing.Size controlSize;

    /// <summary>
    /// The form's extra space around the control is kept constant. For example, with a baseline
    /// form of 1000x820, a baseline control of 964x637 and a marine ControlSize of 700x500, the
    /// size is (1000-964+700) by (820-637+500) = 736x683. Minimum, maximum and current size are all
    /// set to the same value, so the user cannot resize the form.
    /// </summary>
    private void ResizeToMatchCurrentView()
    {
      if (this.maximumClientSize.Width == 0)
      {
        this.maximumClientSize = this.Size;
        this.controlSize = this.financeCalc.Size;
      }

      this.menuMotorFinanceView.Checked = false;
      this.menuMarineFinanceView.Checked = false;

      var userVariable = this.GetBFEnvironment(this.CurrentUserContext).SelectUserVariable(UserVariableCategory.Silverlight, UserVariableSubCategory.SLFinanceCalc, Resources.Strings.SLFinanceCalcView);

      // A missing user variable or any stored value other than the marine view falls back to the
      // motor view at the baseline size.
      if (userVariable != null && userVariable.Variable == Resources.Strings.MarineCalcView)
      {
        this.menuMarineFinanceView.Checked = true;

        this.financeCalc.View = Resources.Strings.MarineCalcView;

        var width = (this.maximumClientSize.Width - this.controlSize.Width) + this.financeCalc.ControlSize.Width;
        var heigt = (this.maximumClientSize.Height - this.controlSize.Height) + this.financeCalc.ControlSize.Height;

        var size = new System.Drawing.Size(width, heigt);

        this.MinimumSize = size;
        this.MaximumSize = size;
        this.Size = size;
      }
      else
      {
        this.menuMotorFinanceView.Checked = true;

        this.financeCalc.View = Resources.Strings.MotorCalcView;

        var size = this.maximumClientSize;

        this.MinimumSize = size;
        this.MaximumSize = size;
        this.Size = size;
      }
    }
  }
}
