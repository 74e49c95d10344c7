/*
 * Edits the onward-billing options of a vehicle expense: whether the cost is billed on, to a cost
 * center or to a chosen party, with an amount and tax, and for Recurring or FleetMaintenance
 * expenses, an internal cost repeated over a count of months or years. Bind copies the expense
 * into the controls and Fill writes them back. The event handlers keep the enabled states in step
 * in between. The IsBinding flag is set during Bind and while a handler changes controls itself,
 * so the other handlers ignore those changes. Bind must run before any handler, because the
 * handlers read the expense that Bind stored.
 */
namespace Welvorio.RichClient.MC3Controls.View.Vehicle
{
  using System;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;

  using GarveRo.Core.DataObjects;
  using Welvorio.Package.Core.BusinessFacade;
  using Welvorio.Package.Core.DataObjects;
  using Welvorio.RichClient.MC3Controls.View.Base;
  using Welvorio.RichClient.MC3Controls.Dialog;


  public class PassengerVehicleExpenseAdvanced : AppViewBase
  {
    private Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox gbAdvanced;
    private Welvorio.RichClient.MC3Controls.View.Base.AppComboBox cmbRecurPeriod;

    private System.Windows.Forms.Panel pnlLeft;

    private System.Windows.Forms.Panel pnlRight;

    private System.Windows.Forms.Panel pnlSearch;

    /// <summary>
    /// Child indexes are set at the end so pnlRight sits in front of pnlLeft. WinForms docks from
    /// the back, so pnlLeft takes its 435 pixels on the left first, and the Fill panel gets the
    /// remaining width (850 - 435 = 415).
    /// </summary>
    private void InitializeComponent()
    {
      this.gbAdvanced = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
      this.cmbRecurPeriod = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
      this.ctSaleOrderTaxAmount = new Welvorio.RichClient.MC3Controls.View.Base.AppCurrencyTaxBox();
      this.nudRecurPeriodCount = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
      this.chkSaleOrder = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
      this.chkRecurInternal = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
      this.pnlSearch = new System.Windows.Forms.Panel();
      this.cmbSaleOrderParty = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
      this.rbInternal = new Welvorio.RichClient.MC3Controls.View.Base.AppRadioButton();
      this.rbContactOrder = new Welvorio.RichClient.MC3Controls.View.Base.AppRadioButton();
      this.pnlLeft = new System.Windows.Forms.Panel();
      this.pnlRight = new System.Windows.Forms.Panel();
      this.gbAdvanced.SuspendLayout();
      this.pnlSearch.SuspendLayout();
      this.pnlLeft.SuspendLayout();
      this.SuspendLayout();
      // 
      // gbAdvanced
      // 
      this.gbAdvanced.Controls.Add(this.cmbRecurPeriod);
      this.gbAdvanced.Controls.Add(this.ctSaleOrderTaxAmount);
      this.gbAdvanced.Controls.Add(this.nudRecurPeriodCount);
      this.gbAdvanced.Controls.Add(this.chkSaleOrder);
      this.gbAdvanced.Controls.Add(this.chkRecurInternal);
      this.gbAdvanced.Controls.Add(this.pnlSearch);
      this.gbAdvanced.Dock = System.Windows.Forms.DockStyle.Top;
      this.gbAdvanced.Location = new System.Drawing.Point(0, 0);
      this.gbAdvanced.Name = "gbAdvanced";
      this.gbAdvanced.Size = new System.Drawing.Size(435, 200);
      this.gbAdvanced.TabIndex = 0;
      this.gbAdvanced.TabStop = false;
      this.gbAdvanced.Text = "Advanced";
      // 
      // cmbRecurPeriod
      // 
      this.cmbRecurPeriod.Caption = "";
      this.cmbRecurPeriod.Location = new System.Drawing.Point(237, 170);
      this.cmbRecurPeriod.Name = "cmbRecurPeriod";
      this.cmbRecurPeriod.ShowCaption = false;
      this.cmbRecurPeriod.Size = new System.Drawing.Size(120, 26);
      this.cmbRecurPeriod.TabIndex = 2;
      // 
      // ctSaleOrderTaxAmount
      // 
      this.ctSaleOrderTaxAmount.Caption = "&Amount / Tax";
      this.ctSaleOrderTaxAmount.CaptionWidth = 120;
      this.ctSaleOrderTaxAmount.Description = "";
      this.ctSaleOrderTaxAmount.Enabled = false;
      this.ctSaleOrderTaxAmount.Location = new System.Drawing.Point(40, 118);
      this.ctSaleOrderTaxAmount.LockCurrency = true;
      this.ctSaleOrderTaxAmount.Name = "ctSaleOrderTaxAmount";
      this.ctSaleOrderTaxAmount.ShowDescription = true;
      this.ctSaleOrderTaxAmount.Size = new System.Drawing.Size(320, 47);
      this.ctSaleOrderTaxAmount.TabIndex = 3;
      this.ctSaleOrderTaxAmount.TextBoxHeight = 24;
      // 
      // nudRecurPeriodCount
      // 
      this.nudRecurPeriodCount.BlankValue = 0;
      this.nudRecurPeriodCount.Caption = "";
      this.nudRecurPeriodCount.Enabled = false;
      this.nudRecurPeriodCount.Location = new System.Drawing.Point(191, 170);
      this.nudRecurPeriodCount.Name = "nudRecurPeriodCount";
      this.nudRecurPeriodCount.Precision = 0;
      this.nudRecurPeriodCount.ShowCaption = false;
      this.nudRecurPeriodCount.Size = new System.Drawing.Size(40, 26);
      this.nudRecurPeriodCount.TabIndex = 1;
      this.nudRecurPeriodCount.TextBoxHeight = 24;
      // 
      // chkSaleOrder
      // 
      this.chkSaleOrder.Caption = "Bill to a party or cost center";
      this.chkSaleOrder.Location = new System.Drawing.Point(20, 30);
      this.chkSaleOrder.Name = "chkSaleOrder";
      this.chkSaleOrder.Size = new System.Drawing.Size(340, 18);
      this.chkSaleOrder.TabIndex = 0;
      this.chkSaleOrder.ValueChanged += new System.EventHandler(this.chkSaleOrder_ValueChanged);
      // 
      // chkRecurInternal
      // 
      this.chkRecurInternal.Caption = "Create internal cost";
      this.chkRecurInternal.Location = new System.Drawing.Point(40, 171);
      this.chkRecurInternal.Name = "chkRecurInternal";
      this.chkRecurInternal.Size = new System.Drawing.Size(150, 18);
      this.chkRecurInternal.TabIndex = 0;
      this.chkRecurInternal.ValueChanged += new System.EventHandler(this.chkRecurInternal_ValueChanged);
      // 
      // pnlSearch
      // 
      this.pnlSearch.Controls.Add(this.cmbSaleOrderParty);
      this.pnlSearch.Controls.Add(this.rbInternal);
      this.pnlSearch.Controls.Add(this.rbContactOrder);
      this.pnlSearch.Location = new System.Drawing.Point(40, 54);
      this.pnlSearch.Name = "pnlSearch";
      this.pnlSearch.Size = new System.Drawing.Size(320, 58);
      this.pnlSearch.TabIndex = 1;
      // 
      // cmbSaleOrderParty
      // 
      this.cmbSaleOrderParty.Caption = "";
      this.cmbSaleOrderParty.IncludeSearch = true;
      this.cmbSaleOrderParty.Location = new System.Drawing.Point(119, 27);
      this.cmbSaleOrderParty.Name = "cmbSaleOrderParty";
      this.cmbSaleOrderParty.ShowCaption = false;
      this.cmbSaleOrderParty.Size = new System.Drawing.Size(198, 26);
      this.cmbSaleOrderParty.TabIndex = 2;
      this.cmbSaleOrderParty.SearchSelected += new System.EventHandler(this.HandleSearchSelected);
      // 
      // rbInternal
      // 
      this.rbInternal.Caption = "Bill to cost center";
      this.rbInternal.Location = new System.Drawing.Point(3, 3);
      this.rbInternal.Name = "rbInternal";
      this.rbInternal.Size = new System.Drawing.Size(110, 18);
      this.rbInternal.TabIndex = 0;
      this.rbInternal.ValueChanged += new System.EventHandler(this.rbInternal_ValueChanged);
      // 
      // rbContactOrder
      // 
      this.rbContactOrder.Caption = "Bill to party";
      this.rbContactOrder.Location = new System.Drawing.Point(3, 27);
      this.rbContactOrder.Name = "rbContactOrder";
      this.rbContactOrder.Size = new System.Drawing.Size(110, 18);
      this.rbContactOrder.TabIndex = 1;
      this.rbContactOrder.ValueChanged += new System.EventHandler(this.rbContactOrder_ValueChanged);
      // 
      // pnlLeft
      // 
      this.pnlLeft.Controls.Add(this.gbAdvanced);
      this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
      this.pnlLeft.Location = new System.Drawing.Point(0, 0);
      this.pnlLeft.Name = "pnlLeft";
      this.pnlLeft.Size = new System.Drawing.Size(435, 450);
      this.pnlLeft.TabIndex = 0;
      // 
      // pnlRight
      // 
      this.pnlRight.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnlRight.Location = new System.Drawing.Point(435, 0);
      this.pnlRight.Name = "pnlRight";
      this.pnlRight.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
      this.pnlRight.Size = new System.Drawing.Size(415, 450);
      this.pnlRight.TabIndex = 0;
      // 
      // PassengerVehicleExpenseAdvanced
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
      this.Controls.Add(this.pnlRight);
      this.Controls.Add(this.pnlLeft);
      this.Name = "PassengerVehicleExpenseAdvanced";
      this.Size = new System.Drawing.Size(850, 450);
      this.Controls.SetChildIndex(this.pnlLeft, 0);
      this.Controls.SetChildIndex(this.pnlRight, 0);
      this.gbAdvanced.ResumeLayout(false);
      this.pnlSearch.ResumeLayout(false);
      this.pnlLeft.ResumeLayout(false);
      this.ResumeLayout(false);

    }


    private Welvorio.RichClient.MC3Controls.View.Base.AppRadioButton rbInternal;

    private Welvorio.RichClient.MC3Controls.View.Base.AppRadioButton rbContactOrder;

    private Welvorio.RichClient.MC3Controls.View.Base.AppComboBox cmbSaleOrderParty;

    private Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox nudRecurPeriodCount;

    private Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox chkSaleOrder;

    private Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox chkRecurInternal;

    private Welvorio.RichClient.MC3Controls.View.Base.AppCurrencyTaxBox ctSaleOrderTaxAmount;

    private IContainer components;

    /// <summary>
    /// Holds the expense given to the last successful Bind, which the handlers read. It stays null
    /// until Bind receives a DOVehicleExp.
    /// </summary>
    private DOVehicleExp doVehicleExp;

    public PassengerVehicleExpenseAdvanced()
    {
      this.InitializeComponent();
    }

    protected override void Dispose( bool disposing )
    {
      if( disposing && ( components != null ) )
        components.Dispose();
      base.Dispose( disposing );
    }

    private DOVehicleExp DOVehicleExp
    {
      get
      {
        return this.doVehicleExp;
      }
      set
      {
        this.doVehicleExp = value;
      }
    }

    /// <summary>
    /// Any other object type is ignored and leaves the controls untouched. IsBinding is cleared in
    /// finally, so an exception part way through does not leave the handlers silenced.
    /// </summary>
    public override void Bind( DOBase doBase )
    {
      DOVehicleExp doVehicleExp = doBase as DOVehicleExp;

      if( doVehicleExp != null )
      {
        try
        {
          this.IsBinding = true;
          this.DOVehicleExp = doVehicleExp;

          BFEnvironment bfEnvironment = base.GetBFEnvironment( base.CurrentUserContext );
          BFCompany bfCompany = base.GetBFCompany( base.CurrentUserContext );

          DOConfigGeneral doConfigGeneral = bfEnvironment.SelectConfigGeneral();

          // The default branch covers None and any unlisted mode. It still selects rbInternal, so
          // one radio button is always checked when the box is later ticked. Each case sets the
          // check box first and then the radio button.
          switch( doVehicleExp.SaleOrderMode )
          {
            default:
            this.chkSaleOrder.Value = false;
            rbInternal.Value        = true;
            break;

            case VehicleExpenseSaleOrderMode.VehicleSupplier:
            this.chkSaleOrder.Value = true;
            rbInternal.Value        = true;
            break;

            case VehicleExpenseSaleOrderMode.SpecificParty:
            this.chkSaleOrder.Value = true;
            rbContactOrder.Value    = true;
            break;
          }

          // The party list starts with at most the party stored on the expense. The search handler
          // adds others later, so Guid.Empty yields an empty list.
          DOBaseCollection parties = new DOBaseCollection();

          if( doVehicleExp.SaleOrderPartyId != Guid.Empty )
            parties.Add( bfCompany.SelectContactBase( doVehicleExp.SaleOrderPartyId, false ) );

          cmbSaleOrderParty.SetItems( parties );

          // Initialize runs before the other tax box properties are set. The currency is always
          // the configured base currency, not a value stored on the expense.
          ctSaleOrderTaxAmount.Initialize( base.CurrentUserContext );
          ctSaleOrderTaxAmount.CurrencyId   = doConfigGeneral.BaseCurrencyId;
          ctSaleOrderTaxAmount.TaxStatusEnum = doVehicleExp.SaleOrderTaxStatusEnum;
          ctSaleOrderTaxAmount.TaxRate       = doVehicleExp.SaleOrderTaxRate;
          ctSaleOrderTaxAmount.Value         = doVehicleExp.SaleOrderAmount;
          ctSaleOrderTaxAmount.TaxAmount     = doVehicleExp.SaleOrderTaxAmount;

          // Runs after the sale-order values are loaded, so the enabled states match the mode just
          // bound.
          UpdateControls();

          if( ( doVehicleExp.ExpenseType == VehicleExpenseType.Recurring ) ||
              ( doVehicleExp.ExpenseType == VehicleExpenseType.FleetMaintenance ) )
          {
            // A stored count of 0 leaves the box unticked. For example, a count of 3 with
            // RecurPeriod Month ticks it and shows 3 and Month.
            chkRecurInternal.Value = ( doVehicleExp.RecurPeriodCount > 0 );
            nudRecurPeriodCount.Value = ( decimal )doVehicleExp.RecurPeriodCount;

            // The period choices are limited to the lookup entries Month and Year.
            cmbRecurPeriod.SetItems( bfEnvironment.FilterLookupInternalCollection( bfEnvironment.SelectLookupInternalCollection( LookupInternalCollection.TimePeriod, Guid.Empty, false ), new[] { ( int )TimePeriod.Month, ( int )TimePeriod.Year } ) );
            cmbRecurPeriod.SelectedMember = ( int )doVehicleExp.RecurPeriod;

            UpdateRecurringTimePeriodControls();
          }
          else
          {
            chkRecurInternal.Visible = false;
            nudRecurPeriodCount.Visible = false;
            cmbRecurPeriod.Visible = false;
          }
        }
        finally
        {
          this.IsBinding = false;
        }
      }
    }

    /// <summary>
    /// With billing ticked, the mode comes from the radio buttons. The party id is written only for
    /// SpecificParty, and the amounts are copied from the tax box. With billing unticked, the mode
    /// becomes None and the party is cleared, but the sale amounts stay as they were.
    /// </summary>
    public override void Fill( DOBase doBase )
    {
      DOVehicleExp doVehicleExp = doBase as DOVehicleExp;

      if( doVehicleExp != null )
      {
        if( this.chkSaleOrder.Value )
        {
          if( this.rbInternal.Value )
          {
            doVehicleExp.SaleOrderMode = VehicleExpenseSaleOrderMode.VehicleSupplier;
          }
          else if( this.rbContactOrder.Value )
          {
            doVehicleExp.SaleOrderMode    = VehicleExpenseSaleOrderMode.SpecificParty;
            doVehicleExp.SaleOrderPartyId = this.cmbSaleOrderParty.SelectedGuid;
          }

          doVehicleExp.SaleOrderTaxStatusEnum = this.ctSaleOrderTaxAmount.TaxStatusEnum;
          doVehicleExp.SaleOrderTaxRate       = this.ctSaleOrderTaxAmount.TaxRate;
          doVehicleExp.SaleOrderAmount        = this.ctSaleOrderTaxAmount.Value;
          doVehicleExp.SaleOrderTaxAmount     = this.ctSaleOrderTaxAmount.TaxAmount;

          // These are the defaults when no recurrence applies. They are overwritten below only for
          // the two recurring expense types with the box ticked. The decimal count is truncated to
          // an int.
          doVehicleExp.RecurPeriod = TimePeriod.Year;
          doVehicleExp.RecurPeriodCount = 0;

          if( ( doVehicleExp.ExpenseType == VehicleExpenseType.Recurring ||
               ( doVehicleExp.ExpenseType == VehicleExpenseType.FleetMaintenance ) ) &&
              this.chkRecurInternal.Value )
          {
            doVehicleExp.RecurPeriodCount = ( int )this.nudRecurPeriodCount.Value;
            doVehicleExp.RecurPeriod      = ( TimePeriod )this.cmbRecurPeriod.SelectedMember;
          }
          return;
        }

        doVehicleExp.SaleOrderMode    = VehicleExpenseSaleOrderMode.None;
        doVehicleExp.SaleOrderPartyId = Guid.Empty;

        doVehicleExp.RecurPeriod = TimePeriod.Year;
        doVehicleExp.RecurPeriodCount = 0;
      }
    }

    /// <summary>
    /// Ticking with a zero sale amount pre-fills the tax box from the expense's own tax status,
    /// rate, base amount and tax amount. For example, a base amount of 100 with tax 20 shows 100 /
    /// 20. A non-zero amount the user already entered is kept.
    /// </summary>
    private void chkSaleOrder_ValueChanged( object sender, EventArgs e )
    {
      if( false == this.IsBinding )
      {
        try
        {
          // Set before the tax box is changed, so any change events raised by these writes are
          // ignored by the guarded handlers.
          this.IsBinding = true;

          if( ( this.chkSaleOrder.Value == true ) &&
              ( this.ctSaleOrderTaxAmount.Value == decimal.Zero ) )
          {
            this.ctSaleOrderTaxAmount.TaxStatusEnum   = this.DOVehicleExp.ExpenseTaxStatusEnum;
            this.ctSaleOrderTaxAmount.TaxRate         = this.DOVehicleExp.ExpenseTaxRate;
            this.ctSaleOrderTaxAmount.Value           = this.DOVehicleExp.BaseAmount;
            this.ctSaleOrderTaxAmount.TaxAmount       = this.DOVehicleExp.BaseTaxAmount;
          }

          this.UpdateControls();
        }
        finally
        {
          this.IsBinding = false;
        }
      }
    }

    private void rbInternal_ValueChanged( object sender, EventArgs e )
    {
      if( false == this.IsBinding )
      {
        this.UpdateControls();
      }
    }

    private void rbContactOrder_ValueChanged( object sender, EventArgs e )
    {
      if( false == this.IsBinding )
      {
        this.UpdateControls();
      }
    }

    /// <summary>
    /// Ticking is refused when the expense already has a sales invoice item. The box is reset
    /// inside the IsBinding guard, so this handler does not run again for its own reset.
    /// </summary>
    private void chkRecurInternal_ValueChanged(object sender, EventArgs e)
    {
      if( this.IsBinding == false )
      {
        try
        {
          this.IsBinding = true;

          if( this.chkRecurInternal.Value == true && this.DOVehicleExp.SalesInvoiceItem != null )
          {
            this.ShowMessage( "Warning", "The recurring internal cost cannot be logged against a sales invoice item. ", MessageBoxButtons.OK, MessageBoxIcon.Hand );
            this.chkRecurInternal.Value = false;
          }

          this.UpdateRecurringTimePeriodControls();
        }
        finally
        {
          this.IsBinding = false;
        }
      }
    }

    /// <summary>
    /// Only the first selected id is used. The contact is inserted at the top of the combo list and
    /// selected, so Fill picks up its id when the party mode is chosen.
    /// </summary>
    private void HandleSearchSelected( object sender, EventArgs e )
    {
      if( false == this.IsBinding )
      {
        // Only customers (Home's people and companies among them) can be searched for and picked.
        ContactSearchDialog contactSearchDialog = new ContactSearchDialog( base.CurrentUserContext, ContactType.Passenger | ContactType.Customer, ContactType.Passenger | ContactType.Customer );

        if( ( DialogResult.OK == contactSearchDialog.ShowDialog( this ) ) &&
            ( contactSearchDialog.SelectedCustomerIds.Length > 0 ) )
        {
          DOContactBase contactBase = base.GetBFCompany( base.CurrentUserContext ).SelectContactBase( contactSearchDialog.SelectedCustomerIds[0], true );

          if( contactBase != null )
          {
            this.cmbSaleOrderParty.InsertItem( 0, contactBase );
            this.cmbSaleOrderParty.SelectedGuid = contactBase.Id;
          }
        }
      }
    }

    /// <summary>
    /// The party combo is enabled only while the party radio button is checked. The count box and
    /// period box are not touched here; UpdateRecurringTimePeriodControls handles them.
    /// </summary>
    private void UpdateControls()
    {
      if( this.chkSaleOrder.Value )
      {
        this.rbInternal.Enabled        = true;
        this.rbContactOrder.Enabled    = true;
        this.cmbSaleOrderParty.Enabled = this.rbContactOrder.Value;
        this.ctSaleOrderTaxAmount.Enabled    = true;
        this.chkRecurInternal.Enabled  = true;

        return;
      }

      this.rbInternal.Enabled                = false;
      this.rbContactOrder.Enabled            = false;
      this.cmbSaleOrderParty.Enabled         = false;
      this.ctSaleOrderTaxAmount.Enabled            = false;
      this.chkRecurInternal.Enabled          = false;
    }

    /// <summary>
    /// Called from Bind and from the recurrence check box handler, so the count and period follow
    /// that box even while the box itself is disabled.
    /// </summary>
    private void UpdateRecurringTimePeriodControls()
    {
      this.nudRecurPeriodCount.Enabled = this.chkRecurInternal.Value;
      this.cmbRecurPeriod.Enabled      = this.chkRecurInternal.Value;
    }
  }
}
