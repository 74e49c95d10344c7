/*
 * Edits a product tied to a part, with a quantity, supplier, category, purchase and sale prices
 * and a hidden markup setting, moving values between the controls and a DOProduct. Bind loads the
 * lists and values under the IsBinding flag so the change handlers stay quiet. It also keeps the
 * bound product in Product_ for those handlers. Choosing a part copies its supplier, reference,
 * description, category and unit prices into the form, asking first if the form already holds
 * data; a later quantity change offers, after a delay, to scale the prices by it. The add-new
 * entries of the supplier and category lists first Fill the product and then raise a command.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Threading;

using GarveRo.Core.Common;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.Common.Thread;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Controls.View.Administration
{
  public class Product : AppViewBase
  {
    #region Fields

    private AppTextBox txtReference;
    private AppTextBox txtDescription;
    private AppComboBox cboPreferredSupplier;
    /// <summary>
    /// Captioned Retail Price, but Bind and Fill move the product's Sale fields through it.
    /// </summary>
    private AppCurrencyTaxBox numPurchasePrice;
    /// <summary>
    /// Captioned Purchase Price, but Bind and Fill move the product's Pur fields through it.
    /// </summary>
    private AppCurrencyTaxBox numRetailPrice;
    private AppComboBox cboPart;
    private AppDecimalBox numPartQty;
    private AppComboBox cboCategory;
    /// <summary>
    /// Hidden at design time, yet Bind and Fill still move the markup amount and method through
    /// this box and cboProfitMarkupMethod.
    /// </summary>
    private AppDecimalBox numProfitMarkupPercent;
    private AppComboBox cboProfitMarkupMethod;

    private IContainer components;

    private DebounceDispatcher _partDispatcher = new DebounceDispatcher();

    #endregion Fields

    #region Properties

    /// <summary>
    /// The product from the last Bind; the change and add-new handlers do nothing until it is set.
    /// </summary>
    private DOProduct Product_
    {
      get;
      set;
    }

    /// <summary>
    /// Part id as bound; an empty value marks a product that had no part, the only case where
    /// picking a part defaults the quantity to one.
    /// </summary>
    private Guid NewPartId
    {
      get;
      set;
    }

    /// <summary>
    /// Last quantity that PartQtyChanged has seen, so the price prompt appears only when the
    /// quantity actually differs.
    /// </summary>
    private decimal OldPartQty
    {
      get;
      set;
    }

    #endregion Properties

    #region Instance constructors

    public Product()
    {
      InitializeComponent();
    }
    #endregion

    #region Methods

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      txtReference = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
      txtDescription = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
      cboPreferredSupplier = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
      numPurchasePrice = new Welvorio.RichClient.MC3Controls.View.Base.AppCurrencyTaxBox();
      numRetailPrice = new Welvorio.RichClient.MC3Controls.View.Base.AppCurrencyTaxBox();
      cboPart = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
      numPartQty = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
      cboCategory = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
      numProfitMarkupPercent = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
      cboProfitMarkupMethod = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
      SuspendLayout();
      // 
      // txtReference
      // 
      txtReference.Caption = "Reference";
      txtReference.Location = new System.Drawing.Point(3, 103);
      txtReference.Name = "txtReference";
      txtReference.Size = new System.Drawing.Size(420, 22);
      txtReference.TabIndex = 3;
      // 
      // txtDescription
      // 
      txtDescription.Caption = "Description";
      txtDescription.Location = new System.Drawing.Point(3, 131);
      txtDescription.Multiline = true;
      txtDescription.Name = "txtDescription";
      txtDescription.Size = new System.Drawing.Size(420, 52);
      txtDescription.TabIndex = 4;
      txtDescription.TextBoxHeight = 50;
      // 
      // cboPreferredSupplier
      // 
      cboPreferredSupplier.Caption = "Preferred Supplier";
      cboPreferredSupplier.DropDownWidth = 280;
      cboPreferredSupplier.IncludeAddNew = true;
      cboPreferredSupplier.Location = new System.Drawing.Point(3, 75);
      cboPreferredSupplier.Name = "cboPreferredSupplier";
      cboPreferredSupplier.Size = new System.Drawing.Size(420, 22);
      cboPreferredSupplier.TabIndex = 2;
      cboPreferredSupplier.AddNewSelected += new System.EventHandler(CboPreferredSupplierAddNewSelected);
      // 
      // numPurchasePrice
      // 
      numPurchasePrice.Caption = "Retail Price";
      numPurchasePrice.Location = new System.Drawing.Point(3, 245);
      numPurchasePrice.LockCurrency = true;
      numPurchasePrice.Name = "numPurchasePrice";
      numPurchasePrice.Size = new System.Drawing.Size(420, 22);
      numPurchasePrice.TabIndex = 7;
      numPurchasePrice.TextBoxHeight = 24;
      // 
      // numRetailPrice
      // 
      numRetailPrice.Caption = "Purchase Price";
      numRetailPrice.Location = new System.Drawing.Point(3, 217);
      numRetailPrice.LockCurrency = true;
      numRetailPrice.Name = "numRetailPrice";
      numRetailPrice.Size = new System.Drawing.Size(420, 22);
      numRetailPrice.TabIndex = 6;
      numRetailPrice.TextBoxHeight = 24;
      // 
      // cboPart
      // 
      cboPart.Caption = "Part";
      cboPart.Description = "Description";
      cboPart.DropDownWidth = 280;
      cboPart.Location = new System.Drawing.Point(3, 3);
      cboPart.Name = "cboPart";
      cboPart.ShowDescription = true;
      cboPart.Size = new System.Drawing.Size(420, 38);
      cboPart.TabIndex = 0;
      cboPart.ValueChanged += new System.EventHandler(CboPartValueChanged);
      // 
      // numPartQty
      // 
      numPartQty.BlankValue = 0m;
      numPartQty.Caption = "Quantity";
      numPartQty.CaptionWidth = 60;
      numPartQty.Location = new System.Drawing.Point(143, 47);
      numPartQty.Name = "numPartQty";
      numPartQty.Precision = 2;
      numPartQty.Size = new System.Drawing.Size(280, 22);
      numPartQty.TabIndex = 1;
      numPartQty.ValueChanged += new System.EventHandler(NumPartQtyValueChanged);
      // 
      // cboCategory
      // 
      cboCategory.Caption = "Category";
      cboCategory.DropDownWidth = 280;
      cboCategory.IncludeAddNew = true;
      cboCategory.Location = new System.Drawing.Point(3, 189);
      cboCategory.Name = "cboCategory";
      cboCategory.Size = new System.Drawing.Size(420, 22);
      cboCategory.TabIndex = 5;
      cboCategory.AddNewSelected += new System.EventHandler(CboCategoryAddNewSelected);
      // 
      // numProfitMarkupPercent
      // 
      numProfitMarkupPercent.Caption = "Mark Up %";
      numProfitMarkupPercent.CaptionWidth = 62;
      numProfitMarkupPercent.Location = new System.Drawing.Point(301, 273);
      numProfitMarkupPercent.Name = "numProfitMarkupPercent";
      numProfitMarkupPercent.Precision = 4;
      numProfitMarkupPercent.Size = new System.Drawing.Size(122, 22);
      numProfitMarkupPercent.TabIndex = 16;
      numProfitMarkupPercent.TextBoxHeight = 20;
      numProfitMarkupPercent.Visible = false;
      // 
      // cboProfitMarkupMethod
      // 
      cboProfitMarkupMethod.Caption = "Profit calc. method";
      cboProfitMarkupMethod.DropDownWidth = 152;
      cboProfitMarkupMethod.Location = new System.Drawing.Point(3, 273);
      cboProfitMarkupMethod.Name = "cboProfitMarkupMethod";
      cboProfitMarkupMethod.Size = new System.Drawing.Size(292, 22);
      cboProfitMarkupMethod.TabIndex = 15;
      cboProfitMarkupMethod.Visible = false;
      // 
      // Product
      // 
      AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      Controls.Add(numProfitMarkupPercent);
      Controls.Add(cboProfitMarkupMethod);
      Controls.Add(cboCategory);
      Controls.Add(numPartQty);
      Controls.Add(cboPart);
      Controls.Add(numPurchasePrice);
      Controls.Add(numRetailPrice);
      Controls.Add(cboPreferredSupplier);
      Controls.Add(txtDescription);
      Controls.Add(txtReference);
      Name = "Product";
      Size = new System.Drawing.Size(577, 339);
      ResumeLayout(false);
    }

    public override void Initialize(ApplicationUserContext userContext)
    {
      base.Initialize(userContext);
      // The two currency tax boxes receive the user context separately from the base view.
      numRetailPrice.Initialize(userContext);
      numPurchasePrice.Initialize(userContext);
    }

    /// <summary>
    /// Loads the lists, keeping the product's own part, supplier and category, and shows the
    /// product the way Fill reads it back.
    /// </summary>
    public override void Bind(DOBase doBase)
    {
      var doP = doBase as DOProduct;

      if (doP != null)
      {
        try
        {
          // IsBinding keeps the ValueChanged handlers from reacting while values are set in code;
          // the finally block clears it even if loading throws.
          IsBinding = true;
          Product_ = doP;
          NewPartId = doP.PartId;
          OldPartQty = doP.PartQty;

          BFEnvironment bfE = GetBFEnvironment(CurrentUserContext);
          cboPart.SetItems(GetBFPart(CurrentUserContext).SelectParts(doP.PartId, false, true));
          cboPart.SelectedGuid = doP.PartId;
          numPartQty.Value = doP.PartQty;
          cboPreferredSupplier.SetItems(GetBFCompany(CurrentUserContext).SelectSuppliers(SalesStatus.SaleExtras, doP.PrefSupplierId, true));
          // The list is fetched with the current supplier id. If it still lacks that supplier and
          // the product carries the object, the supplier is added so the stored selection can be
          // shown.
          if (!cboPreferredSupplier.Contains(doP.PrefSupplierId) && doP.PrefSupplier != null)
          {
            cboPreferredSupplier.AddItem(doP.PrefSupplier);
          }
          cboPreferredSupplier.SelectedGuid = doP.PrefSupplierId;
          txtReference.Value = doP.Reference;
          txtDescription.Value = doP.Description;
          cboCategory.SetItems(bfE.SelectLookupExternalCollection(VehicleClass.None, LookupExternalCollection.Category, doP.CategoryId, true));
          // Same fallback as for the supplier list, applied to the category.
          if (!cboCategory.Contains(doP.CategoryId) && doP.Category != null)
          {
            cboCategory.AddItem(doP.Category);
          }
          cboCategory.SelectedGuid = doP.CategoryId;
          numRetailPrice.CurrencyId = doP.PurCurrencyId;
          numRetailPrice.TaxStatusEnum = doP.PurTaxStatusEnum;
          numRetailPrice.Value = doP.PurAmount;
          numRetailPrice.TaxAmount = doP.PurTaxAmount;
          numPurchasePrice.CurrencyId = doP.SaleCurrencyId;
          numPurchasePrice.TaxStatusEnum = doP.SaleTaxStatusEnum;
          numPurchasePrice.Value = doP.SaleAmount;
          numPurchasePrice.TaxAmount = doP.SaleTaxAmount;
          DOBaseCollection taxStatuses = bfE.SelectTaxStatus(doP.SaleComTaxStatusEnum, false);
          cboProfitMarkupMethod.SetItems(taxStatuses);
          // The markup combo is selected by Id, so the stored enum is matched to the first
          // DOTaxStatus with the same TaxStatusEnum; with no match, the selection stays as
          // SetItems left it.
          DOTaxStatus markupMethod = taxStatuses.GetFirstItem<DOTaxStatus>(item => item.TaxStatusEnum == doP.SaleComTaxStatusEnum);
          if (markupMethod != null)
          {
            cboProfitMarkupMethod.SelectedGuid = markupMethod.Id;
          }
          numProfitMarkupPercent.Value = doP.SaleComTaxAmount;
          EnableFields();
        }
        finally
        {
          IsBinding = false;
        }
      }
    }

    public override void Fill(DOBase doBase)
    {
      var doP = doBase as DOProduct;

      if (doP != null)
      {
        doP.PartId = cboPart.SelectedGuid;
        doP.PartQty = numPartQty.Value;
        doP.PrefSupplierId = cboPreferredSupplier.SelectedGuid;
        doP.Reference = txtReference.Value;
        doP.Description = txtDescription.Value;
        doP.CategoryId = cboCategory.SelectedGuid;
        doP.PurCurrencyId = numRetailPrice.CurrencyId;
        doP.PurTaxStatusEnum = numRetailPrice.TaxStatusEnum;
        doP.PurAmount = numRetailPrice.Value;
        doP.PurTaxAmount = numRetailPrice.TaxAmount;
        doP.SaleCurrencyId = numPurchasePrice.CurrencyId;
        doP.SaleTaxStatusEnum = numPurchasePrice.TaxStatusEnum;
        doP.SaleAmount = numPurchasePrice.Value;
        doP.SaleTaxAmount = numPurchasePrice.TaxAmount;
        // Only the TaxStatusEnum of the selected DOTaxStatus is stored on the product.
        var taxStatusEnum = (DOTaxStatus)cboProfitMarkupMethod.SelectedValue;
        doP.SaleComTaxStatusEnum = taxStatusEnum.TaxStatusEnum;
        doP.SaleComTaxAmount = numProfitMarkupPercent.Value;
      }
    }

    #endregion


    #region Event Methods

    private void CboPartValueChanged(object sender, EventArgs e)
    {
      // Ignored while binding and before any product has been bound.
      if (!IsBinding && Product_ != null)
      {
        DOPart doPart = cboPart.SelectedValue as DOPart;

        if (doPart != null && doPart.PartId != Guid.Empty)
        {
          var boolFlag = false;

          // The form counts as empty when supplier and category are unselected, reference and
          // description are blank after trimming, and both prices are 0; only then is it
          // overwritten without asking.
          if (cboPreferredSupplier.SelectedGuid == Guid.Empty && txtReference.Value.Trim().Length == 0 && txtDescription.Value.Trim().Length == 0 && cboCategory.SelectedGuid == Guid.Empty && numRetailPrice.Value == 0m && numPurchasePrice.Value == 0m)
          {
            boolFlag = true;
          }

          else if (ShowMessage("Question", "Data exists in the product's form. Modify it anyway?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
          {
            boolFlag = true;
          }

          if (boolFlag)
          {
            if (!cboPreferredSupplier.Contains(doPart.PrefSupplierId) && doPart.PrefSupplier != null)
            {
              cboPreferredSupplier.AddItem(doPart.PrefSupplier);
            }

            // Selected only when present, so a part whose supplier object is missing leaves the
            // current choice in place.
            if (cboPreferredSupplier.Contains(doPart.PrefSupplierId))
            {
              cboPreferredSupplier.SelectedGuid = (doPart.PrefSupplierId);
            }
            txtReference.Value = doPart.Reference;
            txtDescription.Value = doPart.Description;

            // For a part whose category is not AccExportActive, the category list is reloaded with
            // the active entries plus that category, so the category can still be selected.
            if (doPart.Category != null && !doPart.Category.AccExportActive)
            {
              DOBaseCollection lookups = GetBFEnvironment(CurrentUserContext).SelectLookupExternalCollection(VehicleClass.None, LookupExternalCollection.Category, doPart.CategoryId, true).GetItems<DOLookupExternal>(item => item.AccExportActive || item.Id == doPart.CategoryId);
              cboCategory.SetItems(lookups);
            }
            cboCategory.SelectedGuid = (doPart.CategoryId);
            var bfE = GetBFEnvironment(CurrentUserContext);
            // Prices are copied at unit amounts, and each tax amount is recalculated from the
            // box's tax status, value and rate.
            numRetailPrice.TaxStatusEnum = (doPart.PurTaxStatusEnum);
            numRetailPrice.Value = doPart.PurAmount;
            numRetailPrice.TaxAmount = bfE.CalculateTax(numRetailPrice.TaxStatusEnum, numRetailPrice.Value, numRetailPrice.TaxRate, numRetailPrice.TaxAmount);
            numPurchasePrice.TaxStatusEnum = (doPart.SaleTaxStatusEnum);
            numPurchasePrice.Value = doPart.SaleAmount;
            numPurchasePrice.TaxAmount = bfE.CalculateTax(numPurchasePrice.TaxStatusEnum, numPurchasePrice.Value, numPurchasePrice.TaxRate, numPurchasePrice.TaxAmount);
          }

          // Runs whether or not the form was overwritten. OldPartQty is set to 1 before the box,
          // so a PartQtyChanged queued by this change finds 1 equal to 1 and raises no prompt.
          if (NewPartId == Guid.Empty && numPartQty.Value == 0m)
          {
            OldPartQty = decimal.One;
            numPartQty.Value = decimal.One;
          }
        }
        else
        {
          // No real part is selected, so the quantity is cleared to 0.
          numPartQty.Value = 0m;
        }
        EnableFields();
      }
    }

    private void CboPreferredSupplierAddNewSelected(object sender, EventArgs e)
    {
      if (!IsBinding && Product_ != null)
      {
        // Fill first saves what has been typed into Product_, so the product object holds the
        // current form when the Edit1 command is raised.
        Fill(Product_);
        var cea = new CommandEventArgs(EditMode.Edit1);
        OnCommandInvoked(sender, cea);
      }
    }

    private void NumPartQtyValueChanged(object sender, EventArgs e)
    {
      if (!IsBinding)
      {
        // Each quantity change hands PartQtyChanged to _partDispatcher with 750 and
        // ApplicationIdle priority instead of prompting directly.
        _partDispatcher.Debounce(750, PartQtyChanged, null, DispatcherPriority.ApplicationIdle, null);
      }
    }

    private void CboCategoryAddNewSelected(object sender, EventArgs e)
    {
      if (!IsBinding && Product_ != null)
      {
        // Same as the supplier case, but with an Edit3 command.
        Fill(Product_);
        var cea = new CommandEventArgs(EditMode.Edit3);
        OnCommandInvoked(sender, cea);
      }
    }

    private void EnableFields()
    {
      // Quantity can be edited only while a part is selected.
      numPartQty.Enabled = (cboPart.SelectedGuid != Guid.Empty);
    }

    private void PartQtyChanged(Object dummy)
    {
      if (Product_ != null)
      {
        DOPart doPart = cboPart.SelectedValue as DOPart;

        // Prompts only for a real part whose quantity differs from OldPartQty. On Yes, each price
        // becomes unit amount times quantity: PurAmount 12.50 with quantity 3 puts 37.50 in
        // numRetailPrice, and the tax is recalculated.
        if (doPart != null && doPart.PartId != Guid.Empty && OldPartQty != numPartQty.Value && ShowMessage("Question", "Update part quantity and prices to the form fields?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
          var bfE = GetBFEnvironment(CurrentUserContext);
          numRetailPrice.TaxStatusEnum = doPart.PurTaxStatusEnum;
          numRetailPrice.Value = doPart.PurAmount * numPartQty.Value;
          numRetailPrice.TaxAmount = bfE.CalculateTax(numRetailPrice.TaxStatusEnum, numRetailPrice.Value, numRetailPrice.TaxRate, numRetailPrice.TaxAmount);
          numPurchasePrice.TaxStatusEnum = doPart.SaleTaxStatusEnum;
          numPurchasePrice.Value = doPart.SaleAmount * numPartQty.Value;
          numPurchasePrice.TaxAmount = bfE.CalculateTax(numPurchasePrice.TaxStatusEnum, numPurchasePrice.Value, numPurchasePrice.TaxRate, numPurchasePrice.TaxAmount);
        }
      }
      // Updated whatever the answer, so declining is not asked again for the same quantity.
      OldPartQty = numPartQty.Value;
    }

    #endregion
  }
}
