/*
 * A single row control that edits one sale vehicle in a purchase list, with a selection box, stock
 * number link, caption, sale price and purchase fee currency-tax editors, an external id box and a
 * supplier search button. Bind stores the DOSaleVehicle in SaleVehicle, copies its values into the
 * editors and sets which controls are enabled. Fill copies the editor values back into a
 * DOSaleVehicle. The two editor change handlers call Fill on the stored SaleVehicle and then raise
 * ValueChanged, so SaleVehicle is the state that Bind and the handlers share.
 */
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Dialog;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Events;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Welvorio.RichClient.MC3Controls.View.Sale
{
  public class PassengerSaleVehiclePurchase : AppViewBase
  {
    /// <summary>
    /// Backing delegate for ValueChanged. The add and remove accessors swap it with a
    /// compare-exchange loop so that two threads subscribing at once cannot overwrite each other's
    /// handler.
    /// </summary>
    private EventHandler valueChangedHandler;
    public event EventHandler ValueChanged
    {
      add
      {
        var handler = valueChangedHandler;
        EventHandler comparand, newValue;
        do
        {
          comparand = handler;
          newValue = (EventHandler)Delegate.Combine(comparand, value);
          // CompareExchange stores newValue only if the field still equals comparand. If another
          // thread changed the field first, it returns that newer value and the loop combines
          // again from it.
          handler = System.Threading.Interlocked.CompareExchange(
            ref valueChangedHandler, newValue, comparand);
        } while (handler != comparand);
      }
      remove
      {
        var handler = valueChangedHandler;
        EventHandler comparand, newValue;
        do
        {
          comparand = handler;
          newValue = (EventHandler)Delegate.Remove(comparand, value);
          handler = System.Threading.Interlocked.CompareExchange(
            ref valueChangedHandler, newValue, comparand);
        } while (handler != comparand);
      }
    }
    private IContainer components = null;
    private AppCurrencyTaxBox salePriceEditor = null;
    private AppLabel captionLabel = null;
    private AppLabel stockNoLabel = null;
    private AppCurrencyTaxBox purchaseFeeEditor = null;
    private AppTextBox externalIdTextBox = null;
    private Panel borderPanel = null;
    private AppButton stockNoSearchButton = null;
    private AppCheckBox selectCheckBox = null;
    /// <summary>
    /// Null until Bind or the SaleVehicle setter assigns it. Both change handlers do nothing while
    /// it is null.
    /// </summary>
    DOSaleVehicle saleVehicleField = null;
    
    public PassengerSaleVehiclePurchase()
    {
      InitializeComponent();
    }
    /// <summary>
    /// The 1-pixel bordered panel acts as a separator below the row. The last row in a list hides
    /// it.
    /// </summary>
    public PassengerSaleVehiclePurchase(bool isLastItem) : this()
    {
      borderPanel.Visible = !isLastItem;
    }
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }
    private void InitializeComponent()
    {
      this.salePriceEditor = new Welvorio.RichClient.MC3Controls.View.Base.AppCurrencyTaxBox();
      this.selectCheckBox = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
      this.captionLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
      this.stockNoLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
      this.purchaseFeeEditor = new Welvorio.RichClient.MC3Controls.View.Base.AppCurrencyTaxBox();
      this.externalIdTextBox = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
      this.borderPanel = new System.Windows.Forms.Panel();
      this.stockNoSearchButton = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
      this.SuspendLayout();
      // 
      // _SalePriceEditor
      // 
      this.salePriceEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.salePriceEditor.Caption = "";
      this.salePriceEditor.CaptionWidth = 60;
      this.salePriceEditor.Location = new System.Drawing.Point(226, 5);
      this.salePriceEditor.LockCurrency = true;
      this.salePriceEditor.Name = "_SalePriceEditor";
      this.salePriceEditor.ShowCaption = false;
      this.salePriceEditor.Size = new System.Drawing.Size(141, 22);
      this.salePriceEditor.TabIndex = 3;
      this.salePriceEditor.TextBoxHeight = 24;
      this.salePriceEditor.ValueChanged += new System.EventHandler(this.SalePriceEditor_ValueChanged);
      // 
      // _Select
      // 
      this.selectCheckBox.Caption = "";
      this.selectCheckBox.Location = new System.Drawing.Point(3, 6);
      this.selectCheckBox.Name = "_Select";
      this.selectCheckBox.Size = new System.Drawing.Size(20, 22);
      this.selectCheckBox.TabIndex = 0;
      // 
      // _Caption
      // 
      this.captionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.captionLabel.ImageSize = new System.Drawing.Size(0, 0);
      this.captionLabel.Location = new System.Drawing.Point(90, 5);
      this.captionLabel.Name = "_Caption";
      this.captionLabel.Size = new System.Drawing.Size(132, 22);
      this.captionLabel.TabIndex = 2;
      this.captionLabel.TabStop = false;
      // 
      // _StockNo
      // 
      this.stockNoLabel.ImageSize = new System.Drawing.Size(0, 0);
      this.stockNoLabel.LinkTarget = null;
      this.stockNoLabel.Location = new System.Drawing.Point(30, 5);
      this.stockNoLabel.Name = "_StockNo";
      this.stockNoLabel.Size = new System.Drawing.Size(56, 22);
      this.stockNoLabel.TabIndex = 1;
      this.stockNoLabel.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.StockNo_CommandInvoked);
      // 
      // _PurchaseFeeEditor
      // 
      this.purchaseFeeEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.purchaseFeeEditor.Caption = "";
      this.purchaseFeeEditor.CaptionWidth = 60;
      this.purchaseFeeEditor.Location = new System.Drawing.Point(371, 5);
      this.purchaseFeeEditor.LockCurrency = true;
      this.purchaseFeeEditor.Name = "_PurchaseFeeEditor";
      this.purchaseFeeEditor.ShowCaption = false;
      this.purchaseFeeEditor.Size = new System.Drawing.Size(141, 22);
      this.purchaseFeeEditor.TabIndex = 4;
      this.purchaseFeeEditor.TextBoxHeight = 24;
      this.purchaseFeeEditor.ValueChanged += new System.EventHandler(this.PurchaseFeeEditor_ValueChanged);
      // 
      // _ExternalId
      // 
      this.externalIdTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.externalIdTextBox.Caption = "";
      this.externalIdTextBox.Location = new System.Drawing.Point(516, 5);
      this.externalIdTextBox.Name = "_ExternalId";
      this.externalIdTextBox.ShowCaption = false;
      this.externalIdTextBox.Size = new System.Drawing.Size(111, 22);
      this.externalIdTextBox.TabIndex = 5;
      // 
      // _Border
      // 
      this.borderPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.borderPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.borderPanel.ForeColor = System.Drawing.Color.Black;
      this.borderPanel.Location = new System.Drawing.Point(3, 30);
      this.borderPanel.Name = "_Border";
      this.borderPanel.Size = new System.Drawing.Size(654, 1);
      this.borderPanel.TabIndex = 14;
      // 
      // _StockNoSearch
      // 
      this.stockNoSearchButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.stockNoSearchButton.Caption = "...";
      this.stockNoSearchButton.Location = new System.Drawing.Point(633, 5);
      this.stockNoSearchButton.Name = "_StockNoSearch";
      this.stockNoSearchButton.Size = new System.Drawing.Size(24, 22);
      this.stockNoSearchButton.TabIndex = 6;
      this.stockNoSearchButton.Click += new System.EventHandler(this.StockNoSearch_Click);
      // 
      // PassengerSaleVehiclePurchase
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.Controls.Add(this.stockNoSearchButton);
      this.Controls.Add(this.borderPanel);
      this.Controls.Add(this.externalIdTextBox);
      this.Controls.Add(this.purchaseFeeEditor);
      this.Controls.Add(this.stockNoLabel);
      this.Controls.Add(this.captionLabel);
      this.Controls.Add(this.selectCheckBox);
      this.Controls.Add(this.salePriceEditor);
      this.Name = "PassengerSaleVehiclePurchase";
      this.Size = new System.Drawing.Size(660, 32);
      this.ResumeLayout(false);
    }
    public DOSaleVehicle SaleVehicle
    {
      get{return (saleVehicleField);}
      set{saleVehicleField = value;}
    }
    public bool Selected {get{return selectCheckBox.Value;}}
    /// <summary>
    /// Does nothing for objects that are not DOSaleVehicle. The lock steps run in a fixed order
    /// because each later step can override an earlier one. The deleted-sale lock runs last and
    /// wins.
    /// </summary>
    public override void Bind(DOBase doBase)
    {
      DOSaleVehicle saleVehicle = doBase as DOSaleVehicle;
      if (saleVehicle != null)
      {
        SaleVehicle = saleVehicle;
				BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);
				BFVehicle bfVehicle = GetBFVehicle(CurrentUserContext);
				BFTrade bfTrade = GetBFTrade(CurrentUserContext);
				DOConfigGeneral doConfigGeneral = bfEnvironment.SelectConfigGeneral();
        // Add Stock No
        stockNoLabel.Caption = saleVehicle.Vehicle.StockNo.ToString();
        // Add Caption
        captionLabel.Caption = saleVehicle.Vehicle.ManuModelCaption;
        // Add Sale Price
        salePriceEditor.Initialize(CurrentUserContext);
        // Both editors use the base currency from the general configuration, not a currency taken
        // from the vehicle.
        salePriceEditor.CurrencyId = doConfigGeneral.BaseCurrencyId;
        salePriceEditor.TaxStatusEnum = saleVehicle.SalePriceTaxStatusEnum;
        salePriceEditor.TaxRate = saleVehicle.SalePriceTaxRate;
        salePriceEditor.Value = saleVehicle.SalePriceAmount;
        salePriceEditor.TaxAmount = saleVehicle.SalePriceTaxAmount;
        // Add Purchase Fee
        purchaseFeeEditor.Initialize(CurrentUserContext);
        purchaseFeeEditor.CurrencyId = doConfigGeneral.BaseCurrencyId;
        purchaseFeeEditor.TaxStatusEnum = saleVehicle.Fee1TaxStatusEnum;
        purchaseFeeEditor.TaxRate = saleVehicle.Fee1TaxRate;
        purchaseFeeEditor.Value = saleVehicle.Fee1Amount;
        purchaseFeeEditor.TaxAmount = saleVehicle.Fee1TaxAmount;
        // Add External Id
        externalIdTextBox.Value = saleVehicle.Name;
        // Lock If Needed
        bool isVehicleReadOnly = bfVehicle.IsVehicleReadOnly(saleVehicle.Vehicle);
        if(isVehicleReadOnly)
        {
          selectCheckBox.Enabled = false;
          salePriceEditor.Enabled = false;
        }
				// Verify if Sale is Logically deleted
				bool blnLogicallyDeletedSale = bfTrade.IsSaleReadOnly(saleVehicle.Sale);
				// Is there and Sale external system applied?
				bool isExtSystemSale = false;
        // The sale's external status is loaded on demand when null, and its Code is parsed as an
        // integer application status. The sale counts as an external-system sale unless that
        // status is withdrawn or declined.
        if(saleVehicle.Sale.ExternalSystemProviderType == ExtenSpecKey.DorsaFen)
				{
					if(saleVehicle.Sale.ExternalSystemStatus == null)
					{
						saleVehicle.Sale.ExternalSystemStatus = bfEnvironment.SelectLookupExternal(saleVehicle.Sale.ExternalSystemStatusId);
					}
					DorsaFenApplicationStatusType applicationStatus = (DorsaFenApplicationStatusType)Convert.ToInt32(saleVehicle.Sale.ExternalSystemStatus.Code);
					if(!(saleVehicle.Sale.IsFinCentralWithdrawnDeclined(applicationStatus)))
						isExtSystemSale = true;
				}
				// Lock amounts if Sale is in External System
				if(!(GetBFCompany(CurrentUserContext).IsInternalIPAddress()))
				{
					// This runs only when the address is not internal. It enables the amounts for
					// ordinary sales and disables them for external-system sales. BindSetLocked
					// can re-enable the select box and price, so the read-only vehicle lock is
					// applied again right after it.
					BindSetLocked(!isExtSystemSale);
					if(isVehicleReadOnly)
					{
						selectCheckBox.Enabled = false;
						salePriceEditor.Enabled = false;
					}
				}
				// Lock if Sale is Logically Deleted
				if(blnLogicallyDeletedSale)
				{
					// The external id box is disabled only here, because BindSetLocked always
					// enables it.
					selectCheckBox.Enabled = false;
					salePriceEditor.Enabled = false;
					purchaseFeeEditor.Enabled = false;
					externalIdTextBox.Enabled = false;
				}
				// Test for PreOwned Trade
				bool isPreOwned = false;
				// A positive trade-in amount replaces the bound sale price. Its tax is computed as
				// a Fee at the base tax rate. An amount of zero or less leaves the bound price in
				// place.
				if (this.SaleVehicle.Sale.TradeInAmountTemp > 0)
				{
					this.salePriceEditor.Value = this.SaleVehicle.Sale.TradeInAmountTemp;
					decimal tradeTax = bfEnvironment.CalculateTax(TaxStatusEnum.Fee, this.SaleVehicle.Sale.TradeInAmountTemp, doConfigGeneral.BaseTaxRate, 0m);
					this.salePriceEditor.TaxAmount = tradeTax;
					isPreOwned = true;
				}
				// Test for Balloon
				if (this.SaleVehicle.Sale.EncumbranceAmountTemp > 0)
				{
					this.purchaseFeeEditor.Value = this.SaleVehicle.Sale.EncumbranceAmountTemp;
					decimal balloonTax = bfEnvironment.CalculateTax(TaxStatusEnum.Fee, this.SaleVehicle.Sale.EncumbranceAmountTemp, doConfigGeneral.BaseTaxRate, 0m);
					this.purchaseFeeEditor.TaxAmount = balloonTax;
					isPreOwned = true;
				}
				// After either override, Fill writes the new editor amounts into SaleVehicle. Then
				// two commands are raised so the container can update the trade-in and encumbrance
				// and refresh the financial summary.
				if (isPreOwned)
				{
					this.SaleVehicle.Sale.Prompt = string.Empty;
					this.Fill(this.SaleVehicle);
					CommandEventArgs e = new CommandEventArgs(CommandNames.PurchasedCheckUpdateTradeInAndEncumbrance);
					this.OnCommandInvoked(this, e);
					CommandEventArgs ex = new CommandEventArgs(CommandNames.FetchFinancialSummary);
					this.OnCommandInvoked(this, ex);
				}
      }
		}
		/// <summary>
		/// The value argument drives the select box, price and fee. The external id box is always
		/// enabled whatever value is passed.
		/// </summary>
		private void BindSetLocked(bool value)
		{
			selectCheckBox.Enabled = value;
			salePriceEditor.Enabled = value;
			externalIdTextBox.Enabled = true;
			purchaseFeeEditor.Enabled = value;
		}
    public override void Fill(DOBase doBase)
    {
      DOSaleVehicle saleVehicle = doBase as DOSaleVehicle;
      if (saleVehicle != null)
      {
        // Update Sale Price
        saleVehicle.SalePriceTaxStatusEnum = salePriceEditor.TaxStatusEnum;
        saleVehicle.SalePriceTaxRate = salePriceEditor.TaxRate;
        saleVehicle.SalePriceAmount = salePriceEditor.Value;
        saleVehicle.SalePriceTaxAmount = salePriceEditor.TaxAmount;
        // Update Purchase Fee
        saleVehicle.Fee1TaxStatusEnum = purchaseFeeEditor.TaxStatusEnum;
        saleVehicle.Fee1TaxRate = purchaseFeeEditor.TaxRate;
        saleVehicle.Fee1Amount = purchaseFeeEditor.Value;
        saleVehicle.Fee1TaxAmount = purchaseFeeEditor.TaxAmount;
        // Update External Id
        saleVehicle.Name = externalIdTextBox.Value;
      }
    }
    /// <summary>
    /// Skips the write-back while IsBinding is true, so values set during binding do not raise
    /// ValueChanged.
    /// </summary>
    private void SalePriceEditor_ValueChanged(object sender, EventArgs e)
    {
      if (!IsBinding && (SaleVehicle != null))
      {
	      Fill(SaleVehicle);
	      if (valueChangedHandler != null)
	      {
			    valueChangedHandler(sender, e);
	      }
      }
    }
    private void PurchaseFeeEditor_ValueChanged(object sender, EventArgs e)
    {
	    if (!IsBinding && (SaleVehicle != null))
	    {
				// The old fee is read before Fill runs, so it still holds the last value written
				// into the object. It is not yet the new editor value.
				decimal cFinAmountOld = SaleVehicle.Fee1Amount;
        // For DorsaFen sales, any change in the fee is added to the sale price. For example, an
        // old fee of 1000, a new fee of 1500 and a price of 20000 give a difference of 500, and
        // the price becomes 20500.
        if (SaleVehicle != null && SaleVehicle.Sale.ExternalSystemProviderType == ExtenSpecKey.DorsaFen)
        {           
					decimal cFinAmountNew = purchaseFeeEditor.Value;
					if (cFinAmountOld != cFinAmountNew)
					{
						decimal cFinAmountDiff = cFinAmountNew - cFinAmountOld;
						// The new price is formatted as a currency-tax display string and parsed
						// back into the editor, at the editor's own precision.
						string strPrice = GetBFEnvironment(CurrentUserContext).GetCurrencyTaxDisplay(salePriceEditor.Currency, salePriceEditor.TaxStatusEnum, salePriceEditor.Value + cFinAmountDiff, (decimal)salePriceEditor.Precision);
						salePriceEditor.ParseCurrencyTax(strPrice);
						salePriceEditor.Value = salePriceEditor.Value; //trigger to recalc tax
					}
				}
				Fill(SaleVehicle);
		    if (valueChangedHandler != null)
		    {
			    valueChangedHandler(sender, e);
		    }
	    }
    }
    private void StockNo_CommandInvoked(object sender, CommandEventArgs e)
    {
      // Asks the container to open the vehicle, passing the SaleVehicleId. SaleVehicle must
      // already be bound.
      CommandEventArgs args = new CommandEventArgs(CommandNames.ViewVehicle, SaleVehicle.SaleVehicleId);
      OnCommandInvoked(sender, args);
    }
    private void StockNoSearch_Click(object sender, EventArgs e)
    {
      // Lists in-stock suppliers. The caption of the first selected supplier becomes the external
      // id. If the dialog is cancelled or nothing is selected, the current value is kept.
      DOBaseCollection suppliers = GetBFCompany(CurrentUserContext).SelectSuppliers(SalesStatus.InStock, Guid.Empty, false);
      using (GeneralSearchDialog dlg = new GeneralSearchDialog(CurrentUserContext, null, Strings.SearchForSupplier, suppliers))
      {
        dlg.ShowSelectAll = false;
        if (dlg.ShowDialog(this) == DialogResult.OK && dlg.SelectedObjects != null && dlg.SelectedObjects.Count > 0)
          externalIdTextBox.Value = dlg.SelectedObjects[0].Caption;
      }
    }
  }
}
