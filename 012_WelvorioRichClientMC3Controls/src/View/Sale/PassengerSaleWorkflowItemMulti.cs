/*
 * Shows one workflow row for a group of sale products bound together, and takes the status it
 * displays from the first product. Bind stores the collection and calls RefreshForm, which builds
 * the description text and grows the control to fit the wrapped print caption. RefreshForm also
 * sets the icon, menu items and buttons for the Issued, RequestVoid and PullForRefund statuses, or
 * disables the buttons for any other status. Menu and button handlers either raise a command
 * carrying the whole collection for the host to act on, or, for the two refund items, change every
 * product's status, write a system event, refresh and then raise the command. SaleProducts must be
 * set and non-empty before RefreshForm or any handler runs, because they read element 0.
 */
using System;
using System.Windows.Forms;

using GarveRo.Core.DataObjects;

using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;

using Welvorio.Utilities.BusinessUtilities.Events;

using Welvorio.Utilities.Common.Resources;

using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Controls.View.Sale
{
  /// <summary>
  /// Workflow control for Multi Edit.
  /// </summary>
  public partial class PassengerSaleWorkflowItemMulti : AppViewBase
  {
    /// <summary>
    /// Products this row stands for; element 0 drives the displayed status and the split button,
    /// and every element is treated as a DOSaleProduct.
    /// </summary>
    private DOBaseCollection _saleProducts;

    #region Constructors

    // a default constructor is required for the designer
    /// <summary>
    /// Constructor.
    /// </summary>
    public PassengerSaleWorkflowItemMulti()
    {
      InitializeComponent();
      appBtnProductDocPrint.SetImage(ClientImages.IconPrint);
      // InitializeComponent leaves toolTip1 unassigned, so it is created here; RefreshForm calls
      // SetToolTip on it on every refresh.
      toolTip1 = new ToolTip();
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    public PassengerSaleWorkflowItemMulti(bool isLastItem)
      : this()
    {
    }

    #endregion Constructors

    #region Public Methods

    /// <summary>
    /// The setter only stores the collection and redraws nothing; Bind is the path that stores the
    /// collection and refreshes the display.
    /// </summary>
    public DOBaseCollection SaleProducts
    {
      get
      {
        return _saleProducts;
      }
      set
      {
        _saleProducts = value;
      }
    }

    /// <summary>
    /// Binds a DOBaseCollection to this User Control.
    /// </summary>
    /// <param name="doBaseCollection">The DOBaseCollection to bind to this View.</param>
    /// <param name="command">The command that resulted in this binding.</param>
    public override void Bind(DOBaseCollection doBaseCollection, string command)
    {
      // A null collection is ignored, so the previous products and display stay as they were.
      if (doBaseCollection != null)
      {
        try
        {
          // IsBinding stays true while the row redraws, and the finally block resets it even if
          // RefreshForm throws.
          IsBinding = true;
          SaleProducts = doBaseCollection;
          RefreshForm(false);
        }
        finally
        {
          IsBinding = false;
        }
      }
    }

    #endregion Public Methods

    #region Events

    #region Toolstrip widget events

    private void tsmiStatusRequestVoid_Click(object sender, EventArgs e)
    {
      // Request Void changes no status here; the host receives the edit command together with the
      // products.
      CommandEventArgs args = new CommandEventArgs("WorkflowItemEditClicked", SaleProducts);
      OnCommandInvoked(this, args);
    }

    private void tsmiStatusRequestRefund_Click(object sender, EventArgs e)
    {
      // Only a Yes answer changes anything; No leaves the status and display untouched.
      if (ShowMessage("Pull For Refund?", "Pull for refund selected sale products?"
                            + Environment.NewLine + Environment.NewLine
                          + "This action is irreversible.", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
      {
        // The status is set before the audit call because WriteAuditTrail records element 0's
        // current status; the refresh then redraws the menus before the host is told.
        SetWorkflowStatus(SaleProducts, WorkflowStatus.PullForRefund);
        WriteAuditTrail();

        RefreshForm(false);
        CommandEventArgs args = new CommandEventArgs("WorkflowItemRequestRefundClicked", SaleProducts);
        OnCommandInvoked(this, args);
      }
    }

    private void tsmiStatusIssueRefund_Click(object sender, EventArgs e)
    {
      // Accept Refund returns every product to Issued and follows the same status, audit, refresh,
      // command order as the refund request.
      SetWorkflowStatus(SaleProducts, WorkflowStatus.Issued);
      WriteAuditTrail();

      RefreshForm(false);
      CommandEventArgs args = new CommandEventArgs("WorkflowItemIssueRefundClicked", SaleProducts);
      OnCommandInvoked(this, args);
    }

    private void tsmiStatusIssueVoid_Click(object sender, EventArgs e)
    {
      CommandEventArgs args = new CommandEventArgs("WorkflowItemIssueVoidClicked", SaleProducts);
      OnCommandInvoked(this, args);
    }

    private void spbStatus_ButtonClick(object sender, EventArgs e)
    {
      // Decides from element 0: Issued or RequestVoid act like Request Void, PullForRefund acts
      // like Accept Void, and any other status does nothing.
      DOSaleProduct dosp = SaleProducts[0] as DOSaleProduct;
      if (dosp.WorkflowStatusEnum == WorkflowStatus.Issued || dosp.WorkflowStatusEnum == WorkflowStatus.RequestVoid)
      {
        tsmiStatusRequestVoid_Click(sender, e);
      }
      else
      {
        if (dosp.WorkflowStatusEnum == WorkflowStatus.PullForRefund)
        {
          tsmiStatusIssueVoid_Click(sender, e);
        }
      }
    }

    private void appBtnProductDocPrint_Click(object sender, EventArgs e)
    {
      CommandEventArgs args = new CommandEventArgs("WorkflowItemPrintDocumentClicked", SaleProducts);
      OnCommandInvoked(this, args);
    }
    #endregion Toolstrip widget events

    #endregion Events

    #region Private Methods

    private void SetWorkflowStatus(DOBaseCollection workflowItems, WorkflowStatus newStatus)
    {
      // Every item must be a DOSaleProduct; otherwise the foreach cast throws
      // InvalidCastException.
      foreach (DOSaleProduct dosp in workflowItems)
      {
        dosp.WorkflowStatusEnum = newStatus;
      }
    }

    private string BuildProductLine()
    {
      // The first product with a supplier is used. If none has one, the first product is used and
      // the supplier caption is left empty.
      DOSaleProduct insPassSaleProd = SaleProducts.GetFirstItem<DOSaleProduct>(sp => sp.Supplier != null) ?? SaleProducts[0] as DOSaleProduct;
      // Example: caption "Cover" and InsContractRef "P1" give "Cover─Insured:  ─Policy #: P1"; a
      // blank or whitespace reference leaves just "Cover─Insured: ".
      string prodDesc = (insPassSaleProd.Supplier != null ? insPassSaleProd.Supplier.Caption : String.Empty)
                        + "─Insured: ";
      if (!String.IsNullOrWhiteSpace(insPassSaleProd.InsContractRef))
      {
        prodDesc += " ─Policy #: " + insPassSaleProd.InsContractRef;
      }
      return prodDesc;
    }

    public void RefreshForm(bool isCanceled)
    {
      DOSaleProduct thisSaleProduct = SaleProducts[0] as DOSaleProduct;
      DOSale sale = thisSaleProduct.Sale;

      DOSaleProduct passengerVehicleSaleProd = SaleProducts.GetFirstItem<DOSaleProduct>(sp => sp.VehicleId != Guid.Empty);
      if (passengerVehicleSaleProd != null && passengerVehicleSaleProd.VehicleId != Guid.Empty)
      {
        DOSaleVehicle sv = passengerVehicleSaleProd.Sale.SaleVehicles.GetFirstItem<DOSaleVehicle>(sv2 => sv2.VehicleId == passengerVehicleSaleProd.VehicleId);
      }

      BFDealerzone bfDealerzone = base.GetBFDealerzone(CurrentUserContext);

      lblDescriptionRHS.Caption = BuildProductLine();
      lblDescriptionRHS.Font = base.GetFont(System.Drawing.FontStyle.Bold, 1f);
      // The tooltip is cleared on each refresh and is set again only in the RequestVoid case.
      toolTip1.SetToolTip(pnlIcon, string.Empty);

      bool isProdLineInsurance = false;
      // A product counts as insurance when its ProductRefEnum name starts with the dealer-zone
      // prefix; other products keep whatever print caption they already had.
      if (thisSaleProduct.Product.ProductRefEnum.ToString().StartsWith(bfDealerzone.GetInsurancePrefix()))
      {
        isProdLineInsurance = true;
        lblDescriptionRHS_Print.Caption = bfDealerzone.BuildInsuranceProductDescription(SaleProducts);
      }
      // The print label is resized to its word-wrapped text height plus 3 px, and the control
      // changes by the same difference. Example: with the label at 29 and measured text at 45, the
      // new height is 48 and the control grows from 88 to 107. Later refreshes measure from the
      // current height, so the growth does not pile up.
      int oldLblRhsHeight = lblDescriptionRHS_Print.Height;
      int newLblRhsHeight;
      using (System.Drawing.Graphics lblGraphics = lblDescriptionRHS_Print.CreateGraphics())
      {
      newLblRhsHeight = System.Windows.Forms.TextRenderer.MeasureText(lblGraphics, 
                                                                          lblDescriptionRHS_Print.Caption, 
                                                                          lblDescriptionRHS_Print.Font, 
                                                                          lblDescriptionRHS_Print.Size, 
                                                                          System.Windows.Forms.TextFormatFlags.WordBreak)
                                                                                .Height + 3;
      }
      lblDescriptionRHS_Print.Size = new System.Drawing.Size(lblDescriptionRHS_Print.Width, newLblRhsHeight);
      Size = new System.Drawing.Size(Size.Width, Height + (newLblRhsHeight - oldLblRhsHeight));

      // Re-enabled first because the PullForRefund branch may disable it for an insurance product
      // that has a contract reference.
      tsmiStatusIssueRefund.Enabled = true;
      if (thisSaleProduct.WorkflowStatusEnum == WorkflowStatus.Issued || thisSaleProduct.WorkflowStatusEnum == WorkflowStatus.RequestVoid)
      {
        pnlIcon.BackgroundImage = ClientImages.ImageForbidden;

        tsmiStatusRequestVoid.Visible = true;
        tsmiStatusRequestRefund.Visible = true;
        tsmiStatusIssueVoid.Visible = false;
        tsmiStatusIssueRefund.Visible = false;
        spbStatus.Text = "Issued";
        spbStatus.Enabled = true;
        appBtnProductDocPrint.Enabled = false;

        if (thisSaleProduct.WorkflowStatusEnum == WorkflowStatus.Issued)
        {
          pnlIcon.BackgroundImage = ClientImages.ImageForbidden;
          tsmiStatusRequestRefund.Enabled = true;

        }
        else if (thisSaleProduct.WorkflowStatusEnum == WorkflowStatus.RequestVoid)
        {
          // A pending void shows the pending icon, adds Accept Void to the menu, sets the tooltip
          // and blocks a refund request.
          pnlIcon.BackgroundImage = ClientImages.ImageForbiddenPending;
          tsmiStatusIssueVoid.Visible = true;
          toolTip1.SetToolTip(pnlIcon, "Request to void sent!");
          tsmiStatusRequestRefund.Enabled = false;
        }
      }
      else if (thisSaleProduct.WorkflowStatusEnum == WorkflowStatus.PullForRefund)
      {
        pnlIcon.BackgroundImage = ClientImages.ImageCheck;

        tsmiStatusRequestVoid.Visible = false;
        tsmiStatusRequestRefund.Visible = false;
        tsmiStatusIssueVoid.Visible = true;
        tsmiStatusIssueRefund.Visible = true;
        spbStatus.Text = "Ac&cept Void";
        spbStatus.Enabled = true;
        appBtnProductDocPrint.Enabled = false;
        // Print is offered only for insurance lines, and once a contract reference exists Accept
        // Refund stays disabled.
        if (isProdLineInsurance)
        {
          appBtnProductDocPrint.Enabled = true;

          if (!String.IsNullOrWhiteSpace(thisSaleProduct.InsContractRef))
          {
            tsmiStatusIssueRefund.Enabled = false;
          }
        }
      }
      else
      {
        // For any other status, menu visibility is left as the previous refresh set it; only the
        // icon and the two buttons change.
        pnlIcon.BackgroundImage = null;

        spbStatus.Enabled = false;
        appBtnProductDocPrint.Enabled = false;
      }
    }

    private void WriteAuditTrail()
    {
      // The vehicle comes from the first product that has a VehicleId; if none has one, null is
      // passed on.
      var saleProduct = SaleProducts.GetFirstItem<DOSaleProduct>(sp => sp.VehicleId != Guid.Empty);
      DOVehicle passengerVehicle = null;
      if (saleProduct != null)
      {
       passengerVehicle = (DOVehicle)saleProduct.Sale.SaleVehicles.Get(saleProduct.VehicleId);
      }

      WriteAuditTrail(((DOSaleProduct)SaleProducts[0]).Sale, passengerVehicle, BuildProductLine(), ((DOSaleProduct)SaleProducts[0]).WorkflowStatusEnum);
    }

    private void WriteAuditTrail(DOSale sale, DOVehicle passengerVehicle, string productLine, WorkflowStatus status)
    {
      // Writes an information event in the SaleWorkflow category, keyed by sale number, with
      // details like "Cover─Insured: ; New Status = Issued; <full sale description>".
      string saleFullDesc = base.GetBFTrade(CurrentUserContext).GetSaleFullDescription(sale);
      BFEnvironment bfe = base.GetBFEnvironment(CurrentUserContext);
      bfe.SaveSystemEvent(SystemEventType.Information, SystemEventCategory.SaleWorkflow, sale.SaleNo.ToString(),
                          string.Format("Sale No. : #{0}", sale.SaleNo),
                          string.Format("{0}; New Status = {1}; {2}", productLine, status.ToString(), saleFullDesc));
    }

    #endregion Private Methods
  }
}
