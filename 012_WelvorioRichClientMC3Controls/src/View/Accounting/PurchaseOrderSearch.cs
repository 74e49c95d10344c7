/*
 * A purchase order search screen hosted as a view. Initialize loads the lookup lists into the
 * filter combos and sets up the results grid, and Bind records an optional supplier contact or
 * vehicle, enables buttons by security right and restores saved filter values. PopulateForm runs
 * the search from the current filter values and that supplier, then refreshes the grid. Buttons
 * and grid context-menu commands both go through HandleCommandInvoked into ExecuteCommand, which
 * acts on the highlighted rows. Initialize must run before Bind or a search, because the combos
 * have no items until it does.
 */
namespace Welvorio.RichClient.MC3Controls.View.Accounting
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Drawing;
  using System.Linq;
  using System.Text;
  using System.Windows.Forms;
  using Welvorio.RichClient.MC3Controls.View.Base;
  using Welvorio.RichClient.MC3Controls.View.Administration;
  using Welvorio.Package.Core.BusinessFacade;
  using Welvorio.Package.Core.DataObjects;
  using GarveRo.Core.DataObjects;
  using Welvorio.RichClient.MC3Controls.Dialog;
  using Welvorio.Utilities.Common.Constants;
  using Welvorio.Utilities.BusinessUtilities.Session;
  using Welvorio.Utilities.Common.Text;
  using Welvorio.Utilities.BusinessUtilities.Events;

  /// <summary>
  /// Holds the bound supplier contact or vehicle between calls. They filter every search and seed
  /// new orders, so the view's state is the filter controls plus those two properties.
  /// </summary>
  public class PurchaseOrderSearch : AppViewBase
  {
    private AppGroupBox appGroupBoxPurchaseOrderResults;
    private Panel panelMain;
    private Panel panelBottom;
    private AppButton appButtonCancelOrder;
    private Panel panelHeader;
    private Panel panelResults;
    private ViewContainer viewContainerAccPurchaseOrderResult;
    private AppButton appButtonSearch;
    private AppTextBox appTextBoxSearch;
    private AppComboBox appComboBoxStatus;
    private AppButton appButtonClear;
    private AppComboBox appComboBoxDateRange;
    private AppButton appButtonCancel;
    private Panel panelFooter;
    private AppButton appButtonApprove;
    private AppButton appButtonPrint;
    private AppButton appButtonNew;
    private AppButton appButtonEmail;
    private AppComboBox appComboBoxSearch;
    private AppComboBox appComboBoxInvoicedStatus;
    private IContainer disposeWithComponent = null;
    /// <summary>
    /// Set by Bind only for contacts whose type is not User. Its Id narrows the search, and it is
    /// passed to CreatePurchaseOrder. While null, PopulateForm sends Guid.Empty.
    /// </summary>
    private DOContactBase SupplierContact { get; set; }
    /// <summary>
    /// Set by Bind when a vehicle is bound. It is used the same way as SupplierContact in searches
    /// and new orders, with Guid.Empty sent while null.
    /// </summary>
    private DOVehicle SupplierVehicle { get; set; }
    /// <summary>
    /// These two keep the host form's own accept and cancel buttons while focus is inside the
    /// filter header, so panelHeader_Leave can put them back.
    /// </summary>
    private IButtonControl DefaultAcceptButton { get; set; }
    private IButtonControl DefaultCancelButton { get; set; }

    public PurchaseOrderSearch()
      : base()
    {
      this.InitializeComponent();
    }

    /// <summary>
    /// Shows or hides the footer panel that holds the Cancel button. InitializeComponent starts it
    /// hidden, so a host must set this to true to offer a close button.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
      Browsable(false)]
    public bool ShowCancel
    {
      get
      {
        return this.panelFooter.Visible;
      }
      set
      {
        this.panelFooter.Visible = value;
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (this.disposeWithComponent != null))
      {
        this.disposeWithComponent.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout: a header strip of filters docked top, a button strip docked bottom, and
    /// the results group box filling the rest. The group box is added to panelMain before the two
    /// strips; WinForms docks in reverse z-order, so the Fill control gets only the space left
    /// between them. The grid allows multi-select and raises CommandInvoked into this view. The
    /// date range combo gets no items here; it is filled only when the status changes to Approved
    /// or Cancelled.
    /// </summary>
    private void InitializeComponent()
    {
      // Create controls
      this.appGroupBoxPurchaseOrderResults = new AppGroupBox();
      this.panelResults = new Panel();
      this.viewContainerAccPurchaseOrderResult = new ViewContainer();
      this.panelBottom = new Panel();
      this.appButtonEmail = new AppButton();
      this.appButtonNew = new AppButton();
      this.appButtonPrint = new AppButton();
      this.appButtonApprove = new AppButton();
      this.panelFooter = new Panel();
      this.appButtonCancel = new AppButton();
      this.appButtonCancelOrder = new AppButton();
      this.panelMain = new Panel();
      this.panelHeader = new Panel();
      this.appComboBoxInvoicedStatus = new AppComboBox();
      this.appComboBoxSearch = new AppComboBox();
      this.appComboBoxDateRange = new AppComboBox();
      this.appButtonClear = new AppButton();
      this.appComboBoxStatus = new AppComboBox();
      this.appTextBoxSearch = new AppTextBox();
      this.appButtonSearch = new AppButton();
      this.appGroupBoxPurchaseOrderResults.SuspendLayout();
      this.panelResults.SuspendLayout();
      this.panelBottom.SuspendLayout();
      this.panelFooter.SuspendLayout();
      this.panelMain.SuspendLayout();
      this.panelHeader.SuspendLayout();
      this.SuspendLayout();

      // appGroupBoxPurchaseOrderResults
      this.appGroupBoxPurchaseOrderResults.Controls.Add(this.panelResults);
      this.appGroupBoxPurchaseOrderResults.Dock = DockStyle.Fill;
      this.appGroupBoxPurchaseOrderResults.Location = new Point(0, 30);
      this.appGroupBoxPurchaseOrderResults.Name = "appGroupBoxPurchaseOrderResults";
      this.appGroupBoxPurchaseOrderResults.Size = new Size(850, 358);
      this.appGroupBoxPurchaseOrderResults.TabIndex = 1;
      this.appGroupBoxPurchaseOrderResults.TabStop = false;
      this.appGroupBoxPurchaseOrderResults.Text = "Results";

      // panelResults
      this.panelResults.Controls.Add(this.viewContainerAccPurchaseOrderResult);
      this.panelResults.Dock = DockStyle.Fill;
      this.panelResults.Location = new Point(3, 16);
      this.panelResults.Name = "panelResults";
      this.panelResults.Padding = new Padding(3);
      this.panelResults.Size = new Size(844, 339);
      this.panelResults.TabIndex = 0;

      // viewContainerAccPurchaseOrderResult
      this.viewContainerAccPurchaseOrderResult.BorderStyle = BorderStyle.FixedSingle;
      this.viewContainerAccPurchaseOrderResult.Dock = DockStyle.Fill;
      this.viewContainerAccPurchaseOrderResult.Location = new Point(3, 3);
      this.viewContainerAccPurchaseOrderResult.MultiSelect = true;
      this.viewContainerAccPurchaseOrderResult.Name = "viewContainerAccPurchaseOrderResult";
      this.viewContainerAccPurchaseOrderResult.Size = new Size(838, 333);
      this.viewContainerAccPurchaseOrderResult.TabIndex = 0;
      this.viewContainerAccPurchaseOrderResult.CommandInvoked += new CommandInvokedEventHandler(this.this_CommandInvoked);

      // panelBottom
      this.panelBottom.Controls.Add(this.appButtonEmail);
      this.panelBottom.Controls.Add(this.appButtonNew);
      this.panelBottom.Controls.Add(this.appButtonPrint);
      this.panelBottom.Controls.Add(this.appButtonApprove);
      this.panelBottom.Controls.Add(this.panelFooter);
      this.panelBottom.Controls.Add(this.appButtonCancelOrder);
      this.panelBottom.Dock = DockStyle.Bottom;
      this.panelBottom.Location = new Point(0, 388);
      this.panelBottom.Name = "panelBottom";
      this.panelBottom.Size = new Size(850, 30);
      this.panelBottom.TabIndex = 2;

      // appButtonEmail
      this.appButtonEmail.Caption = "Email";
      this.appButtonEmail.Location = new Point(218, 3);
      this.appButtonEmail.Name = "appButtonEmail";
      this.appButtonEmail.Size = new Size(100, 24);
      this.appButtonEmail.TabIndex = 2;
      this.appButtonEmail.Click += new EventHandler(this.appButtonEmail_Click);

      // appButtonNew
      this.appButtonNew.Caption = "&New";
      this.appButtonNew.Location = new Point(6, 3);
      this.appButtonNew.Name = "appButtonNew";
      this.appButtonNew.Size = new Size(100, 24);
      this.appButtonNew.TabIndex = 0;
      this.appButtonNew.Click += new EventHandler(this.appButtonNew_Click);

      // appButtonPrint
      this.appButtonPrint.Caption = "&Print";
      this.appButtonPrint.Location = new Point(112, 3);
      this.appButtonPrint.Name = "appButtonPrint";
      this.appButtonPrint.Size = new Size(100, 24);
      this.appButtonPrint.TabIndex = 1;
      this.appButtonPrint.Click += new EventHandler(this.appButtonPrint_Click);

      // appButtonApprove
      this.appButtonApprove.Caption = "&Approve";
      this.appButtonApprove.Location = new Point(324, 3);
      this.appButtonApprove.Name = "appButtonApprove";
      this.appButtonApprove.Size = new Size(100, 24);
      this.appButtonApprove.TabIndex = 3;
      this.appButtonApprove.Click += new EventHandler(this.appButtonApprove_Click);

      // panelFooter
      this.panelFooter.Controls.Add(this.appButtonCancel);
      this.panelFooter.Dock = DockStyle.Right;
      this.panelFooter.Location = new Point(760, 0);
      this.panelFooter.Name = "panelFooter";
      this.panelFooter.Size = new Size(90, 30);
      this.panelFooter.TabIndex = 5;
      this.panelFooter.Visible = false;

      // appButtonCancel
      this.appButtonCancel.Caption = "&Cancel";
      this.appButtonCancel.DialogResult = DialogResult.Cancel;
      this.appButtonCancel.Location = new Point(4, 3);
      this.appButtonCancel.Name = "appButtonCancel";
      this.appButtonCancel.Size = new Size(80, 24);
      this.appButtonCancel.TabIndex = 0;
      this.appButtonCancel.Click += new EventHandler(this.appButtonCancel_Click);

      // appButtonCancelOrder
      this.appButtonCancelOrder.Caption = "Cancel Order";
      this.appButtonCancelOrder.Location = new Point(430, 3);
      this.appButtonCancelOrder.Name = "appButtonCancelOrder";
      this.appButtonCancelOrder.Size = new Size(100, 24);
      this.appButtonCancelOrder.TabIndex = 4;
      this.appButtonCancelOrder.Click += new EventHandler(this.appButtonCancelOrder_Click);

      // panelMain
      this.panelMain.Controls.Add(this.appGroupBoxPurchaseOrderResults);
      this.panelMain.Controls.Add(this.panelBottom);
      this.panelMain.Controls.Add(this.panelHeader);
      this.panelMain.Dock = DockStyle.Fill;
      this.panelMain.Location = new Point(0, 0);
      this.panelMain.Name = "panelMain";
      this.panelMain.Size = new Size(850, 418);
      this.panelMain.TabIndex = 0;

      // panelHeader
      this.panelHeader.Controls.Add(this.appComboBoxInvoicedStatus);
      this.panelHeader.Controls.Add(this.appComboBoxSearch);
      this.panelHeader.Controls.Add(this.appComboBoxDateRange);
      this.panelHeader.Controls.Add(this.appButtonClear);
      this.panelHeader.Controls.Add(this.appComboBoxStatus);
      this.panelHeader.Controls.Add(this.appTextBoxSearch);
      this.panelHeader.Controls.Add(this.appButtonSearch);
      this.panelHeader.Dock = DockStyle.Top;
      this.panelHeader.Location = new Point(0, 0);
      this.panelHeader.Name = "panelHeader";
      this.panelHeader.Size = new Size(850, 30);
      this.panelHeader.TabIndex = 0;
      this.panelHeader.Enter += new EventHandler(this.panelHeader_Enter);
      this.panelHeader.Leave += new EventHandler(this.panelHeader_Leave);

      // appComboBoxInvoicedStatus
      this.appComboBoxInvoicedStatus.Caption = "Status";
      this.appComboBoxInvoicedStatus.CaptionWidth = 36;
      this.appComboBoxInvoicedStatus.Key = "AccPurchaseOrderInvoicedStatus";
      this.appComboBoxInvoicedStatus.Location = new Point(550, 3);
      this.appComboBoxInvoicedStatus.Name = "appComboBoxInvoicedStatus";
      this.appComboBoxInvoicedStatus.ShowCaption = false;
      this.appComboBoxInvoicedStatus.Size = new Size(100, 24);
      this.appComboBoxInvoicedStatus.TabIndex = 4;

      // appComboBoxSearch
      this.appComboBoxSearch.Caption = "Status";
      this.appComboBoxSearch.CaptionWidth = 36;
      this.appComboBoxSearch.Key = ExternalConstants.LookupInternal_AccPurchaseOrderSearchField_PurchaseOrderNo;
      this.appComboBoxSearch.Location = new Point(212, 3);
      this.appComboBoxSearch.Name = "appComboBoxSearch";
      this.appComboBoxSearch.ShowCaption = false;
      this.appComboBoxSearch.Size = new Size(100, 24);
      this.appComboBoxSearch.TabIndex = 1;

      // appComboBoxDateRange
      this.appComboBoxDateRange.Caption = "Status";
      this.appComboBoxDateRange.CaptionWidth = 36;
      this.appComboBoxDateRange.Location = new Point(424, 3);
      this.appComboBoxDateRange.Name = "appComboBoxDateRange";
      this.appComboBoxDateRange.ShowCaption = false;
      this.appComboBoxDateRange.Size = new Size(120, 24);
      this.appComboBoxDateRange.TabIndex = 3;

      // appButtonClear
      this.appButtonClear.Caption = "Clear";
      this.appButtonClear.Location = new Point(696, 3);
      this.appButtonClear.Name = "appButtonClear";
      this.appButtonClear.Size = new Size(44, 24);
      this.appButtonClear.TabIndex = 6;
      this.appButtonClear.Click += new EventHandler(this.appButtonClear_Click);

      // appComboBoxStatus
      this.appComboBoxStatus.Caption = "Status";
      this.appComboBoxStatus.CaptionWidth = 36;
      this.appComboBoxStatus.Key = ExternalConstants.LookupInternal_AccPurchaseOrderSearchField_Status;
      this.appComboBoxStatus.Location = new Point(318, 3);
      this.appComboBoxStatus.Name = "appComboBoxStatus";
      this.appComboBoxStatus.ShowCaption = false;
      this.appComboBoxStatus.Size = new Size(100, 24);
      this.appComboBoxStatus.TabIndex = 2;
      this.appComboBoxStatus.ValueChanged += new EventHandler(this.appComboBoxStatus_ValueChanged);

      // appTextBoxSearch
      this.appTextBoxSearch.Caption = "Search";
      this.appTextBoxSearch.CaptionWidth = 60;
      this.appTextBoxSearch.Location = new Point(6, 3);
      this.appTextBoxSearch.Name = "appTextBoxSearch";
      this.appTextBoxSearch.Size = new Size(200, 24);
      this.appTextBoxSearch.TabIndex = 0;

      // appButtonSearch
      this.appButtonSearch.Caption = "Go";
      this.appButtonSearch.Location = new Point(656, 3);
      this.appButtonSearch.Name = "appButtonSearch";
      this.appButtonSearch.Size = new Size(34, 24);
      this.appButtonSearch.TabIndex = 5;
      this.appButtonSearch.Click += new EventHandler(this.appButtonSearch_Click);

      // PurchaseOrderSearch
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.Controls.Add(this.panelMain);
      this.Name = "PurchaseOrderSearch";
      this.Size = new Size(850, 418);
      this.appGroupBoxPurchaseOrderResults.ResumeLayout(false);
      this.panelResults.ResumeLayout(false);
      this.panelBottom.ResumeLayout(false);
      this.panelFooter.ResumeLayout(false);
      this.panelMain.ResumeLayout(false);
      this.panelHeader.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    /// <summary>
    /// base.Initialize runs first because every lookup below goes through CurrentUserContext.
    /// </summary>
    public override void Initialize(ApplicationUserContext userContext)
    {
      base.Initialize(userContext);

      var companyBF = this.GetBFCompany(this.CurrentUserContext);
      var environmentBF = this.GetBFEnvironment(this.CurrentUserContext);
      var configContainer = environmentBF.SelectConfigContainer();

      // The search-field combo has no blank entry, so one search mode is always selected.
      this.appComboBoxSearch.SetItems(environmentBF.SelectLookupInternalCollection(LookupInternalCollection.PurchaseOrderSearchField, Guid.Empty, false));
      // A blank lookup with Guid.Empty and an empty name is put first, so the user can pick no
      // status. The same is done for the invoiced status list below.
      DOBaseCollection statusCollection = new DOBaseCollection();
      DOLookupInternal blank = new DOLookupInternal();
      blank.LookupInternalId = Guid.Empty;
      blank.Name = "";
      statusCollection.Add(blank);
      statusCollection.Add(environmentBF.SelectLookupInternalCollection(LookupInternalCollection.PurchaseOrderStatus, Guid.Empty, false));
      this.appComboBoxStatus.SetItems(statusCollection);
      // The default status is the configured AccPurchaseOrderDefaultStatus member, turned into its
      // lookup Guid. The Clear button restores the same value.
      this.appComboBoxStatus.SelectedGuid = environmentBF.SelectLookupInternal(LookupInternalCollection.PurchaseOrderStatus, (int)configContainer.AccPurchaseOrderDefaultStatus).Id;
      DOBaseCollection invoicedStatusCollection = new DOBaseCollection();
      blank = new DOLookupInternal();
      blank.LookupInternalId = Guid.Empty;
      blank.Name = "";
      invoicedStatusCollection.Add(blank);
      invoicedStatusCollection.Add(environmentBF.SelectLookupInternalCollection(LookupInternalCollection.PurchaseOrderInvoicedStatus, Guid.Empty, false));
      this.appComboBoxInvoicedStatus.SetItems(invoicedStatusCollection);
      this.appComboBoxInvoicedStatus.SelectedGuid = Guid.Empty;
      // The grid columns come from the MainPurchaseOrder definition in class code.
      this.viewContainerAccPurchaseOrderResult.InitializeView(userContext, ViewDefinitionSource.ClassCode, ViewDefinitions.MainPurchaseOrder, null);
      // This is subscribed here rather than in InitializeComponent, so context-menu items are
      // gated by security rights only once Initialize has run.
      this.viewContainerAccPurchaseOrderResult.CommandMenuCreated += new CommandMenuCreatedEventHandler(viewContainer_CommandMenuCreated);
    }

    /// <summary>
    /// A contact is checked before a vehicle, so only one of the two is taken per call. Neither
    /// property is cleared, so a value bound earlier stays in force for later searches.
    /// </summary>
    public override void Bind(DOBase doBase)
    {
      DOContactBase doContactBase = doBase as DOContactBase;
      DOVehicle doVehicle = doBase as DOVehicle;
      if (doContactBase != null)
      {
        if (doContactBase.ContactType != ContactType.User)
        {
          this.SupplierContact = doContactBase;
        }
      }
      else if (doVehicle != null)
      {
        this.SupplierVehicle = doVehicle;
      }

      // Each button follows one security right. Email uses the Print right, which matches the
      // context-menu gating in viewContainer_CommandMenuCreated.
      this.appButtonNew.Enabled = this.HasSecurityRight(SecurityRight.AccountingPurchaseOrdersFunctionsCreate);
      this.appButtonPrint.Enabled = this.HasSecurityRight(SecurityRight.AccountingPurchaseOrdersFunctionsPrint);
      this.appButtonEmail.Enabled = this.HasSecurityRight(SecurityRight.AccountingPurchaseOrdersFunctionsPrint);
      this.appButtonApprove.Enabled = this.HasSecurityRight(SecurityRight.AccountingPurchaseOrdersFunctionsApprove);
      this.appButtonCancelOrder.Enabled = this.HasSecurityRight(SecurityRight.AccountingPurchaseOrdersFunctionsCancel);

      // Restores the filter values saved under "PurchaseOrderSearch", the same key
      // appButtonSearch_Click saves under after a search.
      DODictionary results = this.SelectUserVariableFields("PurchaseOrderSearch");
      this.ApplyUserVariableField(results, this);
    }

    //Allows the search to be initiated without prior user input
    public void PopulateForm()
    {
      // The combo members are cast straight to their enums. The date range member is passed even
      // when that combo is disabled, and the seventh argument is always Guid.Empty.
      DOBaseCollection results = this.GetBFAccounting(this.CurrentUserContext).SearchPurchaseOrders(((PurchaseOrderStatus)this.appComboBoxStatus.SelectedMember),
                  (PurchaseOrderInvoicedStatus)this.appComboBoxInvoicedStatus.SelectedMember, this.appTextBoxSearch.Value, (PurchaseOrderSearchField)this.appComboBoxSearch.SelectedMember, (this.SupplierVehicle == null) ? Guid.Empty : this.SupplierVehicle.Id, (this.SupplierContact == null) ? Guid.Empty : this.SupplierContact.Id, Guid.Empty, (TaskDueDate)this.appComboBoxDateRange.SelectedMember);
      this.viewContainerAccPurchaseOrderResult.RefreshView(results);
    }

    /// <summary>
    /// While focus is in the filter header, Enter triggers Go and Escape triggers Clear. FindForm
    /// must return a form here, since its result is used without a null check.
    /// </summary>
    private void panelHeader_Enter(object sender, System.EventArgs e)
    {
      //Add OK button
      this.DefaultAcceptButton = this.FindForm().AcceptButton;
      this.DefaultCancelButton = this.FindForm().CancelButton;
      this.FindForm().AcceptButton = this.appButtonSearch;
      this.FindForm().CancelButton = this.appButtonClear;
    }

    /// <summary>
    /// Puts back the buttons captured on Enter, so the host form's defaults apply again outside the
    /// header.
    /// </summary>
    private void panelHeader_Leave(object sender, System.EventArgs e)
    {
      //Remove OK button
      this.FindForm().AcceptButton = this.DefaultAcceptButton;
      this.FindForm().CancelButton = this.DefaultCancelButton;
    }

    /// <summary>
    /// The selected Guid is looked up back to its lookup row. This is how the enum member behind
    /// the chosen status is found.
    /// </summary>
    private void appComboBoxStatus_ValueChanged(object sender, System.EventArgs e)
    {
      BFEnvironment environmentBF = this.GetBFEnvironment(this.CurrentUserContext);
      DOLookupInternal statusMode = environmentBF.SelectLookupInternal(this.appComboBoxStatus.SelectedGuid);
      // The date range filter is offered only for the Approved and Cancelled statuses. For any
      // other status, or the blank entry (no lookup), it is disabled but keeps its last list and selection.
      if (statusMode != null && (statusMode.Member == (int)PurchaseOrderStatus.Approved || statusMode.Member == (int)PurchaseOrderStatus.Cancelled))
      {
        // SetItems is given a copy made with Copy(false), not the collection returned by the
        // lookup call.
        DOBaseCollection dateRange = environmentBF.SelectLookupInternalCollection(LookupInternalCollection.TaskDueDate, Guid.Empty, false).Copy(false);
        this.appComboBoxDateRange.SetItems(dateRange);
        this.appComboBoxDateRange.Enabled = true;
      }
      else
      {
        this.appComboBoxDateRange.Enabled = false;
      }
    }

    /// <summary>
    /// The cursor is reset in finally, so it returns to normal even if the search throws.
    /// </summary>
    private void appButtonSearch_Click(object sender, System.EventArgs e)
    {
      try
      {
        Cursor.Current = Cursors.WaitCursor;
        // The search runs before the text is normalised below, so it uses the text exactly as
        // typed.
        this.PopulateForm();

        //Validate invoice search and compile list of invalid entries
        if ((int)this.appComboBoxSearch.SelectedMember == (int)PurchaseOrderSearchField.OrderNoList)
        {
          if (this.appTextBoxSearch.Value.Length > 0 && !this.appTextBoxSearch.Value.EndsWith(ExternalConstants.gROUP_VALUE_SEPERATOR))
          {
            this.appTextBoxSearch.Value += $"{ExternalConstants.gROUP_VALUE_SEPERATOR}";
            this.appTextBoxSearch.SelectionStart = this.appTextBoxSearch.Value.Length;
            this.appTextBoxSearch.SelectionLength = 0;
          }
          //Search for each invoice no
          List<int> invalidInvoiceNos = new List<int>();

          // Each parsed number is looked for by OrderNo among the rows now in the grid. For
          // example, if 101 and 105 are typed and only 101 is returned, the warning lists 105.
          int[] invoices = this.appTextBoxSearch.Value.ToIntArray();
          for (int i = 0; i < invoices.Length; i++)
          {
            int invoice = invoices[i];
            DOAccPurchaseOrder found = this.viewContainerAccPurchaseOrderResult.GetObjects().GetFirstItem(delegate (DOAccPurchaseOrder doPO)
            {
              return doPO.OrderNo == invoice;
            });
            if (found == null)
            {
              invalidInvoiceNos.Add(invoice);
            }
          }
          if(invalidInvoiceNos.Count > 0)
          {
            this.ShowMessage(ApplicationText.AppTitleInvalidPONo, $"Invalid Invoice No(s) - '{StringHelper.ToCSVSentence(invalidInvoiceNos.ToArray())}' were not included in the list", MessageBoxButtons.OK, MessageBoxIcon.Warning);
          }
        }

        // Filter values are saved only when the search completes. If PopulateForm throws, this
        // line is skipped.
        this.SaveUserVariableFields(this, "PurchaseOrderSearch");
      }
      finally
      {
        Cursor.Current = Cursors.Default;
      }
    }

    /// <summary>
    /// Resets the filters to their Initialize defaults, but leaves the search-field mode as it is.
    /// </summary>
    private void appButtonClear_Click(object sender, System.EventArgs e)
    {
      BFEnvironment environmentBF = this.GetBFEnvironment(this.CurrentUserContext);
      var configContainer = environmentBF.SelectConfigContainer();
      this.appTextBoxSearch.Value = string.Empty;
      this.appComboBoxStatus.SelectedGuid = environmentBF.SelectLookupInternal(LookupInternalCollection.PurchaseOrderStatus, (int)configContainer.AccPurchaseOrderDefaultStatus).Id;
      // DueAnyDate is chosen only if the date range combo holds it. The combo stays empty until
      // Approved or Cancelled has been selected at least once.
      Guid noDateRange = environmentBF.SelectLookupInternal(LookupInternalCollection.TaskDueDate, (int)TaskDueDate.DueAnyDate).Id;
      if (this.appComboBoxDateRange.Contains(noDateRange))
      {
        this.appComboBoxDateRange.SelectedGuid = noDateRange;
      }
      this.appComboBoxInvoicedStatus.SelectedGuid = Guid.Empty;
      this.appTextBoxSearch.Focus();
    }

    /// <summary>
    /// Runs each time the grid builds its context menu. Every command item is enabled or disabled
    /// by the same right as its matching button, and ReviewToolStrip then runs on the finished
    /// menu.
    /// </summary>
    private void viewContainer_CommandMenuCreated(ContextMenuStrip contextMenu, Guid[] guids, Guid highlightedGuid)
    {
      this.SetMenuItemEnabled(contextMenu.Items, ApplicationText.AppMenuView, SecurityRight.AccountingPurchaseOrders);
      this.SetMenuItemEnabled(contextMenu.Items, ApplicationText.AppButtonNew, SecurityRight.AccountingPurchaseOrdersFunctionsCreate);
      this.SetMenuItemEnabled(contextMenu.Items, ApplicationText.AccPurchaseOrderMenuPrint, SecurityRight.AccountingPurchaseOrdersFunctionsPrint);
      this.SetMenuItemEnabled(contextMenu.Items, ApplicationText.AccPurchaseOrderMenuEmail, SecurityRight.AccountingPurchaseOrdersFunctionsPrint);
      this.SetMenuItemEnabled(contextMenu.Items, ApplicationText.AccPurchaseOrderMenuApprove, SecurityRight.AccountingPurchaseOrdersFunctionsApprove);
      this.SetMenuItemEnabled(contextMenu.Items, ApplicationText.AccPurchaseOrderMenuCancel, SecurityRight.AccountingPurchaseOrdersFunctionsCancel);
      this.ReviewToolStrip(contextMenu);
    }

    /// <summary>
    /// Each bottom button raises the same command text as its context-menu item, so both paths
    /// reach the same branch in ExecuteCommand.
    /// </summary>
    private void appButtonNew_Click(object sender, System.EventArgs e)
    {
      CommandEventArgs newArgs = new CommandEventArgs(ApplicationText.AppButtonNew);
      this.HandleCommandInvoked(this, newArgs);
    }

    private void appButtonPrint_Click(object sender, System.EventArgs e)
    {
      CommandEventArgs newArgs = new CommandEventArgs(ApplicationText.AccPurchaseOrderMenuPrint);
      this.HandleCommandInvoked(this, newArgs);
    }

    private void appButtonEmail_Click(object sender, System.EventArgs e)
    {
      CommandEventArgs newArgs = new CommandEventArgs(ApplicationText.AccPurchaseOrderMenuEmail);
      this.HandleCommandInvoked(this, newArgs);
    }

    private void appButtonApprove_Click(object sender, System.EventArgs e)
    {
      CommandEventArgs newArgs = new CommandEventArgs(ApplicationText.AccPurchaseOrderMenuApprove);
      this.HandleCommandInvoked(this, newArgs);
    }

    private void appButtonCancelOrder_Click(object sender, System.EventArgs e)
    {
      CommandEventArgs newArgs = new CommandEventArgs(ApplicationText.AccPurchaseOrderMenuCancel);
      this.HandleCommandInvoked(this, newArgs);
    }

    /// <summary>
    /// Closes the host form. The button also carries DialogResult.Cancel for a modal host.
    /// </summary>
    private void appButtonCancel_Click(object sender, System.EventArgs e)
    {
      this.FindForm().Close();
    }

    /// <summary>
    /// Forwards commands chosen from the grid's context menu into the shared handler.
    /// </summary>
    private void this_CommandInvoked(object sender, CommandEventArgs e)
    {
      this.HandleCommandInvoked(sender, e);
    }

    /// <summary>
    /// Passes a form-creation request from an open PurchaseOrderForm up through
    /// OnCreateFormCommandInvoked and returns the form it gives back.
    /// </summary>
    private AppFormBase HandleCreateFormCommandInvoked(object sender, CommandEventArgs e)
    {
      return this.OnCreateFormCommandInvoked(sender, e);
    }

    /// <summary>
    /// Shows the wait cursor for the whole command, including any modal dialogs it opens, and
    /// resets it even when the command throws.
    /// </summary>
    private void HandleCommandInvoked(object sender, CommandEventArgs e)
    {
      try
      {
        Cursor.Current = Cursors.WaitCursor;
        this.ExecuteCommand(sender, e);
      }
      finally
      {
        Cursor.Current = Cursors.Default;
      }
    }

    /// <summary>
    /// Chooses a branch by comparing the command text to the ApplicationText entries, and ignores
    /// any text that matches none of them. View acts on the single highlighted row; every other
    /// command acts on all highlighted rows.
    /// </summary>
    private void ExecuteCommand(object sender, CommandEventArgs e)
    {
      BFAccounting accountingBF = this.GetBFAccounting(this.CurrentUserContext);

      if (e.Command == ApplicationText.AppButtonNew)
      {
        this.HandleNewCommand();
      }
      else if (e.Command == ApplicationText.AppMenuView)
      {
        this.HandleViewCommand((DOAccPurchaseOrderResult)this.viewContainerAccPurchaseOrderResult.GetHighlightedObject());
      }
      else if (e.Command == ApplicationText.AccPurchaseOrderMenuPrint)
      {
        this.HandlePrintCommand(this.viewContainerAccPurchaseOrderResult.GetHighlightedObjects());
      }
      else if (e.Command == ApplicationText.AccPurchaseOrderMenuEmail)
      {
        this.HandleEmailCommand(this.viewContainerAccPurchaseOrderResult.GetHighlightedObjects());
      }
      else if (e.Command == ApplicationText.AccPurchaseOrderMenuApprove)
      {
        this.HandleApproveCommand(this.viewContainerAccPurchaseOrderResult.GetHighlightedObjects());
      }
      else if (e.Command == ApplicationText.AccPurchaseOrderMenuCancel)
      {
        this.HandleCancelCommand(this.viewContainerAccPurchaseOrderResult.GetHighlightedObjects());
      }
    }

    //Builds a list of PO's to print or email for search field invoice numbers, keeping only the POs whose number matches a searched number
    private DOBaseCollection GetPOForExactInvoices(DOBaseCollection selectedPOCollection)
    {
      // Outside order-number-list mode, the collection is returned unchanged. In that mode, the
      // result follows the order of the typed numbers. For example, typing 105 then 101 while 101,
      // 102 and 105 are selected gives 105 and 101, and 102 is dropped.
      if ((int)this.appComboBoxSearch.SelectedMember == (int)PurchaseOrderSearchField.OrderNoList)
      {
        DOBaseCollection poList = new DOBaseCollection();
        int[] invoices = this.appTextBoxSearch.Value.ToIntArray();
        for (int i = 0; i < invoices.Length; i++)
        {
          int invoice = invoices[i];
          DOAccPurchaseOrder found = selectedPOCollection.GetFirstItem(delegate (DOAccPurchaseOrder doPO)
          {
            return doPO.OrderNo == invoice;
          });
          if (found != null)
          {
            poList.Add(found);
          }
        }
        selectedPOCollection = poList;
      }
      return selectedPOCollection;
    }

    /// <summary>
    /// The new order is seeded from whatever supplier vehicle or contact Bind recorded; either may
    /// be null. The grid is refreshed only when the dialog returns OK.
    /// </summary>
    private void HandleNewCommand()
    {
      BFAccounting accountingBF = this.GetBFAccounting(this.CurrentUserContext);

      DOAccPurchaseOrder newPO = accountingBF.CreatePurchaseOrder(this.SupplierVehicle, this.SupplierContact);
      PurchaseOrderForm purchaseOrderForm = new PurchaseOrderForm(this.CurrentUserContext, newPO);
      purchaseOrderForm.CreateFormCommandInvoked += new CreateFormCommandInvokedEventHandler(HandleCreateFormCommandInvoked);
      if (purchaseOrderForm.ShowDialog(this) == DialogResult.OK)
      {
        this.PopulateForm();
      }
    }

    /// <summary>
    /// Grid rows are result objects, so the full order is reloaded by Id before editing. A null
    /// highlight does nothing.
    /// </summary>
    private void HandleViewCommand(DOAccPurchaseOrderResult selectedPO)
    {
      if (selectedPO != null)
      {
        BFAccounting accountingBF = this.GetBFAccounting(this.CurrentUserContext);
        DOAccPurchaseOrder purchaseOrder = accountingBF.SelectPurchaseOrder(selectedPO.Id, true);
        PurchaseOrderForm purchaseOrderForm = new PurchaseOrderForm(this.CurrentUserContext, purchaseOrder);
        purchaseOrderForm.CreateFormCommandInvoked += new CreateFormCommandInvokedEventHandler(HandleCreateFormCommandInvoked);
        if (purchaseOrderForm.ShowDialog(this) == DialogResult.OK)
        {
          this.PopulateForm();
        }
      }
    }

    /// <summary>
    /// If any selected order is not Approved, the whole print is stopped at the first such order,
    /// and its number is shown. The orders are then reloaded by Id, narrowed to the typed numbers,
    /// and sent to the order report through the host form. If the host is not an AppFormBase,
    /// nothing is launched.
    /// </summary>
    private void HandlePrintCommand(DOBaseCollection selectedPOCollection)
    {
      if (selectedPOCollection != null && selectedPOCollection.Count > 0)
      {
        //Validate POs to print
        foreach (DOAccPurchaseOrder doPO in selectedPOCollection)
        {
          if ((int)doPO.OrderStatus != (int)PurchaseOrderStatus.Approved)
          {
            this.ShowMessage(ApplicationText.AccPurchaseOrderTitle, $"Cannot print \"{doPO.OrderNo}\".  Its order status has to be 'Approved'.", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            return;
          }
        }

        DOBaseCollection selectedPOs = this.GetBFAccounting(this.CurrentUserContext).SelectPurchaseOrders(selectedPOCollection.Ids, true);
        selectedPOs = this.GetPOForExactInvoices(selectedPOs);
        DOReportSpec reportSpec = this.GetBFEnvironment(this.CurrentUserContext).SelectReportSpec(ExternalConstants.ReportSpecId_AccPurchaseOrder);
        AppFormBase appForm = this.FindForm() as AppFormBase;
        if (appForm != null)
        {
          appForm.CommandReportLaunchPurchaseOrder(reportSpec, selectedPOs);
        }
      }
    }

    /// <summary>
    /// Applies the same Approved check as printing before anything is built.
    /// </summary>
    private void HandleEmailCommand(DOBaseCollection selectedPOCollection)
    {
      if (selectedPOCollection != null && selectedPOCollection.Count > 0)
      {
        //Validate POs to email
        foreach (DOAccPurchaseOrder doPO in selectedPOCollection)
        {
          if ((int)doPO.OrderStatus != (int)PurchaseOrderStatus.Approved)
          {
            this.ShowMessage(ApplicationText.AccPurchaseOrderTitle, $"Cannot email \"{doPO.OrderNo}\".  Its order status has to be 'Approved'.", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            return;
          }
        }

        //Check if >= 2 PO suppliers selected
        Guid[] supplierIds = selectedPOCollection.GetElements<DOAccPurchaseOrderResult, Guid>(delegate (DOAccPurchaseOrderResult doPO)
        {
          return ((DOAccPurchaseOrder)doPO).SupplierId;
        }, true);
        if (supplierIds.Length > 1)
        {
          DialogResult result = this.ShowMessage(ApplicationText.AccPurchaseOrderTitle, $"Do you want to email selected {selectedPOCollection.Count} Purchase Orders to different email recipient of each supplier on each email?", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
          if (result != DialogResult.Yes)
          {
            return;
          }
        }

        BFAccounting accountingBF = this.GetBFAccounting(this.CurrentUserContext);
        DOBaseCollection pos = accountingBF.SelectPurchaseOrders(selectedPOCollection.Ids, true);
        pos = GetPOForExactInvoices(pos);

        DOBaseCollection emailParams = new DOBaseCollection();
        // The attachment parameter holds the reloaded orders after the exact-number filter, not
        // the raw grid selection.
        emailParams.Add(new DOReportParam { Name = ExternalConstants.ReportParam_PurchaseOrderIds, ParamValue = pos });

        EmailMessageDialog emailDialog = new EmailMessageDialog(this.CurrentUserContext);
        emailDialog.AddAttachment(ExternalConstants.ReportParam_PurchaseOrderIds, ExternalConstants.ReportSpecId_AccPurchaseOrder, emailParams);
        // The recipient is set from the first supplier id gathered above.
        emailDialog.AddMailTo(supplierIds[0]);

        // The reply-to address comes from the first order in the reloaded, filtered collection.
        var replyEmail = accountingBF.SelectPurchaseOrderReplyToEmailOverride((DOAccPurchaseOrder)pos.First);
        emailDialog.AddMailReplyTo(replyEmail);

        StringBuilder bodyText = new StringBuilder("Hi,\r\nPlease find attached" + (selectedPOCollection.Count == 0 ? " a" : string.Empty) + " purchase order" + (selectedPOCollection.Count > 0 ? "s" : string.Empty) + ".").AppendLine().AppendLine();

        BFCompany companyBF = this.GetBFCompany(this.CurrentUserContext);
        BFVehicle vehicleBF = this.GetBFVehicle(this.CurrentUserContext);

        // The body is grouped by dealership legal name, taken from the grid selection rather than
        // the filtered collection used for the attachment.
        var posBySupplier = selectedPOCollection.Cast<DOAccPurchaseOrder>().ToList().GroupBy(doPO => doPO.Dealership.LegalName);
        var invoiceList = new List<string>();
        foreach (IGrouping<string, DOAccPurchaseOrder> posBySupp in posBySupplier)
        {
          // A dealership heading with its phone and web details is written only when the selection
          // spans more than one dealership.
          if (posBySupplier.Count() > 1)
          {
            var doPO = posBySupp.ToList().First();
            bodyText.AppendLine(doPO.Dealership.LegalName);
            List<string> contactDetails = new List<string>();
            if (!string.IsNullOrWhiteSpace(doPO.Dealership.Phone))
              contactDetails.Add($"Phone {doPO.Dealership.Phone}");
            if (!string.IsNullOrWhiteSpace(doPO.Dealership.Website))
              contactDetails.Add($"Web {doPO.Dealership.Website}");
            if (contactDetails.Count > 0)
              bodyText.AppendLine(string.Join(",", contactDetails));
            bodyText.AppendLine();
          }

          // Each order adds a block of order details and vehicle details. The vehicle is loaded by
          // VehicleId when the order has none attached.
          foreach (DOAccPurchaseOrder doPO in posBySupp)
          {
            DOContact doUserInvertedBy = companyBF.SelectUser(doPO.CreatedBy);
            if (doPO.Vehicle == null)
              doPO.Vehicle = vehicleBF.SelectVehicle(doPO.VehicleId, false);

            bodyText.AppendLine("========================================================")
              .AppendLine($"Invoice No. {doPO.OrderNo}")
              .AppendLine("Order Date: " + doPO.OrderDate.ToString("dd MMM yyyy"))
              .AppendLine("Description: " + doPO.Description)
              .AppendLine("Amount: " + doPO.OrderAmount.ToString("c"))
              .AppendLine("Inverted By: " + doUserInvertedBy.FirstName + " " + doUserInvertedBy.Name)
              .AppendLine("========================================================")
              .AppendLine("Vehicle: " + doPO.Vehicle.YearManuModelCaption)
              .AppendLine($"Stock #: {doPO.Vehicle.StockNo}")
              .AppendLine("Chassis #: " + doPO.Vehicle.ChassisNo)
              .AppendLine("VIN #: " + doPO.Vehicle.VIN)
              .AppendLine("Rego #: " + doPO.Vehicle.RegNo);
          }
          bodyText.AppendLine("========================================================").AppendLine();

          // Each dealership adds one subject entry, such as "101,102 - Name", with its order
          // numbers joined by commas.
          string supplierInvoiceNos = string.Join(",", posBySupp.Select(p => p.OrderNo.ToString()));
          invoiceList.Add(supplierInvoiceNos + " - " + posBySupp.Key);
        }

        // With one dealership, the sign-off adds "Purchasing" and that dealership's name and
        // contacts. With several, only the user's first name is added, because each dealership was
        // already named above.
        if (posBySupplier.Count() == 1)
        {
          DOAccPurchaseOrder doPO = (DOAccPurchaseOrder)selectedPOCollection.First;
          bodyText.AppendLine("Thank you.").AppendLine().AppendLine(this.CurrentUserContext.OwnerContact.FirstName).AppendLine("Purchasing").AppendLine(doPO.Dealership.LegalName);
          List<string> contactDetails = new List<string>();
          if (!string.IsNullOrWhiteSpace(doPO.Dealership.Phone))
            contactDetails.Add($"Phone {doPO.Dealership.Phone}");
          if (!string.IsNullOrWhiteSpace(doPO.Dealership.Website))
            contactDetails.Add($"Web {doPO.Dealership.Website}");
          if (contactDetails.Count > 0)
            bodyText.AppendLine(string.Join(",", contactDetails));
        }
        else
        {
          DOAccPurchaseOrder doPO = (DOAccPurchaseOrder)selectedPOCollection.First;
          bodyText.AppendLine("Thank you.").AppendLine().AppendLine(this.CurrentUserContext.OwnerContact.FirstName);
        }


        // The subject joins the per-dealership entries with commas.
        emailDialog.AddMailSubject("Purchase Order No" + (selectedPOCollection.Count > 0 ? "s" : string.Empty) + " for Invoice No" + string.Join(",", invoiceList));
        emailDialog.AddMailBody(bodyText.ToString());
        // The confirmation message appears only when the email dialog returns OK.
        if (emailDialog.ShowDialog(this) == DialogResult.OK)
        {
          this.ShowMessage(ApplicationText.AppTarget, ApplicationText.DialogEmailDispatchedMessage, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
      }
    }

    /// <summary>
    /// After the user confirms, each selected order is approved by Id in turn. The finally block
    /// refreshes the grid even when one approval throws, so orders approved before the failure show
    /// their new status. The exception still propagates to HandleCommandInvoked.
    /// </summary>
    private void HandleApproveCommand(DOBaseCollection selectedPOCollection)
    {
      if (selectedPOCollection != null && selectedPOCollection.Count > 0)
      {
        DialogResult result = this.ShowMessage(ApplicationText.AccPurchaseOrderTitle, $"Are you sure you want to approve the selected {selectedPOCollection.Count} Purchase Orders?", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
        if (result == DialogResult.Yes)
        {
          try
          {
            BFAccounting accountingBF = this.GetBFAccounting(this.CurrentUserContext);
            foreach (DOAccPurchaseOrderResult purchaseOrder in selectedPOCollection)
            {
              accountingBF.ApprovePurchaseOrder(purchaseOrder.Id);
            }
          }
          finally
          {
            this.PopulateForm();
          }
        }
      }
    }

    /// <summary>
    /// Mirrors HandleApproveCommand, but calls CancelPurchaseOrder. It uses the same confirmation
    /// step, the same per-Id loop and the same refresh in finally.
    /// </summary>
    private void HandleCancelCommand(DOBaseCollection selectedPOCollection)
    {
      if (selectedPOCollection != null && selectedPOCollection.Count > 0)
      {
        DialogResult result = this.ShowMessage(ApplicationText.AccPurchaseOrderTitle, $"Are you sure you want to cancel the selected {selectedPOCollection.Count} Purchase Orders?", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
        if (result == DialogResult.Yes)
        {
          try
          {
            BFAccounting accountingBF = this.GetBFAccounting(this.CurrentUserContext);
            foreach (DOAccPurchaseOrderResult purchaseOrder in selectedPOCollection)
            {
              accountingBF.CancelPurchaseOrder(purchaseOrder.Id);
            }
          }
          finally
          {
            this.PopulateForm();
          }
        }
      }
    }
  }
}
