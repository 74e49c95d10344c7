using Framework = GarveRo;
using System;
using System.Windows.Forms;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.Common.Thread;

namespace Welvorio.RichClient.MC3Controls.View.Sale
{
    public class PassengerSaleProduct : AppViewBase
    {
        private const int SystemProviderTypeGems = 302000;

        private System.Windows.Forms.Panel pnlControl;
        private Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox grpDetail;
        private Welvorio.RichClient.MC3Controls.View.Base.AppCurrencyTaxBox cteSalePrice;
        private Welvorio.RichClient.MC3Controls.View.Base.AppCurrencyTaxBox ctePurchasePrice;
        private Welvorio.RichClient.MC3Controls.View.Base.AppTextBox txtReference;
        private Welvorio.RichClient.MC3Controls.View.Base.AppTextBox txtComment;
        private Welvorio.RichClient.MC3Controls.View.Base.AppComboBox cboSupplier;
        private Welvorio.RichClient.MC3Controls.View.Base.AppComboBox cboPart;
        private Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox decQuantity;
        private Welvorio.RichClient.MC3Controls.View.Base.AppComboBox cboCategory;
        private Welvorio.RichClient.MC3Controls.View.Base.AppTextBox txtDescription;
        private System.ComponentModel.IContainer components;

        public PassengerSaleProduct()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if ((disposing) && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlControl = new System.Windows.Forms.Panel();
            this.grpDetail = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            this.cboCategory = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.decQuantity = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.cboPart = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.cboSupplier = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.txtReference = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.txtDescription = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.ctePurchasePrice = new Welvorio.RichClient.MC3Controls.View.Base.AppCurrencyTaxBox();
            this.cteSalePrice = new Welvorio.RichClient.MC3Controls.View.Base.AppCurrencyTaxBox();
            this.txtComment = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.pnlControl.SuspendLayout();
            this.grpDetail.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlControl
            // 
            this.pnlControl.Controls.Add(this.grpDetail);
            this.pnlControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlControl.Location = new System.Drawing.Point(0, 0);
            this.pnlControl.Name = "pnlControl";
            this.pnlControl.Size = new System.Drawing.Size(850, 418);
            this.pnlControl.TabIndex = 0;
            // 
            // grpDetail
            // 
            this.grpDetail.Controls.Add(this.txtComment);
            this.grpDetail.Controls.Add(this.cboCategory);
            this.grpDetail.Controls.Add(this.decQuantity);
            this.grpDetail.Controls.Add(this.cboPart);
            this.grpDetail.Controls.Add(this.cboSupplier);
            this.grpDetail.Controls.Add(this.txtDescription);
            this.grpDetail.Controls.Add(this.txtReference);
            this.grpDetail.Controls.Add(this.ctePurchasePrice);
            this.grpDetail.Controls.Add(this.cteSalePrice);
            this.grpDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpDetail.Location = new System.Drawing.Point(0, 0);
            this.grpDetail.Name = "grpDetail";
            this.grpDetail.Size = new System.Drawing.Size(850, 418);
            this.grpDetail.TabIndex = 0;
            this.grpDetail.TabStop = false;
            this.grpDetail.Text = "Product";
            // 
            // cboCategory
            // 
            this.cboCategory.Caption = "Category";
            this.cboCategory.IncludeAddNew = true;
            this.cboCategory.Location = new System.Drawing.Point(20, 216);
            this.cboCategory.Name = "cboCategory";
            this.cboCategory.Size = new System.Drawing.Size(420, 22);
            this.cboCategory.TabIndex = 5;
            this.cboCategory.AddNewSelected += new System.EventHandler(this.OnCategoryIncludeSelected);
            // 
            // decQuantity
            // 
            this.decQuantity.BlankValue = 0;
            this.decQuantity.Caption = "Quantity";
            this.decQuantity.CaptionWidth = 60;
            this.decQuantity.Location = new System.Drawing.Point(160, 74);
            this.decQuantity.Name = "decQuantity";
            this.decQuantity.Precision = 2;
            this.decQuantity.Size = new System.Drawing.Size(280, 22);
            this.decQuantity.TabIndex = 1;
            this.decQuantity.ValueChanged += new System.EventHandler(this.OnFieldValueChanged);
            // 
            // cboPart
            // 
            this.cboPart.Caption = "Product";
            this.cboPart.Description = "Description";
            this.cboPart.Location = new System.Drawing.Point(20, 30);
            this.cboPart.Name = "cboPart";
            this.cboPart.ShowDescription = true;
            this.cboPart.Size = new System.Drawing.Size(420, 38);
            this.cboPart.TabIndex = 0;
            this.cboPart.ValueChanged += new System.EventHandler(this.OnPartValueChanged);
            // 
            // cboSupplier
            // 
            this.cboSupplier.Caption = "Supplier";
            this.cboSupplier.IncludeAddNew = true;
            this.cboSupplier.Location = new System.Drawing.Point(20, 102);
            this.cboSupplier.Name = "cboSupplier";
            this.cboSupplier.Size = new System.Drawing.Size(420, 22);
            this.cboSupplier.TabIndex = 2;
            this.cboSupplier.AddNewSelected += new System.EventHandler(this.OnSupplierIncludeSelected);
            this.cboSupplier.ValueChanged += new System.EventHandler(this.OnFieldValueChanged);
            // 
            // txtReference
            // 
            this.txtReference.Caption = "Reference";
            this.txtReference.Location = new System.Drawing.Point(20, 130);
            this.txtReference.Name = "txtReference";
            this.txtReference.Size = new System.Drawing.Size(420, 22);
            this.txtReference.TabIndex = 3;
            // 
            // txtDescription
            // 
            this.txtDescription.Caption = "Description";
            this.txtDescription.Location = new System.Drawing.Point(20, 158);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(420, 52);
            this.txtDescription.TabIndex = 4;
            this.txtDescription.TextBoxHeight = 50;
            // 
            // ctePurchasePrice
            // 
            this.ctePurchasePrice.Caption = "Purchase";
            this.ctePurchasePrice.Location = new System.Drawing.Point(20, 272);
            this.ctePurchasePrice.LockCurrency = true;
            this.ctePurchasePrice.Name = "ctePurchasePrice";
            this.ctePurchasePrice.Size = new System.Drawing.Size(420, 22);
            this.ctePurchasePrice.TabIndex = 7;
            this.ctePurchasePrice.TextBoxHeight = 24;
            // 
            // cteSalePrice
            // 
            this.cteSalePrice.Caption = "Sale";
            this.cteSalePrice.Location = new System.Drawing.Point(20, 300);
            this.cteSalePrice.LockCurrency = true;
            this.cteSalePrice.Name = "cteSalePrice";
            this.cteSalePrice.Size = new System.Drawing.Size(420, 22);
            this.cteSalePrice.TabIndex = 8;
            this.cteSalePrice.TextBoxHeight = 24;
            // 
            // txtComment
            // 
            this.txtComment.Caption = "Comment";
            this.txtComment.Location = new System.Drawing.Point(20, 244);
            this.txtComment.Name = "txtComment";
            this.txtComment.Size = new System.Drawing.Size(420, 22);
            this.txtComment.TabIndex = 6;
            // 
            // AirPassengerItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.pnlControl);
            this.Name = "AirPassengerItem";
            this.Size = new System.Drawing.Size(850, 418);
            this.pnlControl.ResumeLayout(false);
            this.grpDetail.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Package.Core.DataObjects.DOSaleProduct _saleProduct;
        private Guid _partId;
        private decimal _partQty;

        private Package.Core.DataObjects.DOSaleProduct saleProduct
        {
            get
            {
                return _saleProduct;
            }

            set
            {
                _saleProduct = value;
            }
        }

        private Guid partId
        {
            get
            {
                return _partId;
            }

            set
            {
                _partId = value;
            }
        }

        private decimal partQty
        {
            get
            {
                return _partQty;
            }

            set
            {
                _partQty = value;
            }
        }

        public override void Bind(Framework.Core.DataObjects.DOBase doBase)
        {
            Package.Core.DataObjects.DOSaleProduct doSaleProduct = doBase as Package.Core.DataObjects.DOSaleProduct;

            if (doSaleProduct != null)
            {
                try
                {
                    IsBinding = true;
                    saleProduct = doSaleProduct;

                    Package.Core.BusinessFacade.BFPart bfPart = GetBFPart(CurrentUserContext);

                    cboPart.SetItems(bfPart.SelectParts(doSaleProduct.PartId, false, true));

                    Package.Core.BusinessFacade.BFCompany bfCompany = GetBFCompany(CurrentUserContext);

                    cboSupplier.SetItems(bfCompany.SelectSuppliers(Package.Core.DataObjects.SalesStatus.Potential, doSaleProduct.SupplierId, true));

                    Package.Core.BusinessFacade.BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);

                    cboCategory.SetItems(bfEnvironment.SelectLookupExternalCollection(Package.Core.DataObjects.VehicleClass.NA,
                                                                                      Package.Core.DataObjects.LookupExternalCollection.SalesPartCategory,
                                                                                      doSaleProduct.CategoryId, true));

                    cboPart.SelectedGuid         = doSaleProduct.PartId;
                    decQuantity.Value            = doSaleProduct.PartQty;
                    partQty                      = doSaleProduct.PartQty;
                    cboSupplier.SelectedGuid     = doSaleProduct.SupplierId;
                    txtReference.Value           = doSaleProduct.Reference;
                    txtDescription.Value         = doSaleProduct.Description;
                    cboCategory.SelectedGuid     = doSaleProduct.CategoryId;
                    txtComment.Value             = doSaleProduct.Comment;

                    ctePurchasePrice.Initialize(CurrentUserContext);
                    ctePurchasePrice.CurrencyId           = doSaleProduct.PurCurrencyId;
                    ctePurchasePrice.TaxStatusEnum        = doSaleProduct.PurTaxStatusEnum;
                    ctePurchasePrice.TaxRate              = doSaleProduct.PurTaxRate;
                    ctePurchasePrice.Value                =  doSaleProduct.PurAmount;
                    ctePurchasePrice.TaxAmount            =  doSaleProduct.PurTaxAmount;

                    cteSalePrice.Initialize(CurrentUserContext);
                    cteSalePrice.CurrencyId              = doSaleProduct.SaleCurrencyId;
                    cteSalePrice.TaxStatusEnum           = doSaleProduct.SaleTaxStatusEnum;
                    cteSalePrice.TaxRate                 = doSaleProduct.SaleTaxRate;
                    cteSalePrice.Value                   =  doSaleProduct.SaleAmount;
                    cteSalePrice.TaxAmount               =  doSaleProduct.SaleTaxAmount;

                    if ((int)saleProduct.Sale.ExternalSystemProviderType == SystemProviderTypeGems)
                    {
                        cteSalePrice.Enabled = false;
                        txtReference.Enabled = false;
                        txtDescription.Enabled = false;
                        cboPart.Enabled = false;
                    }

                    SetStateForControls();
                }
                finally
                {
                    IsBinding = false;
                }
            }
        }

        public override void Fill(Framework.Core.DataObjects.DOBase doBase)
        {
            Package.Core.DataObjects.DOSaleProduct doSaleProduct = doBase as Package.Core.DataObjects.DOSaleProduct;

            if (doSaleProduct != null)
            {
                doSaleProduct.PartId                    = cboPart.SelectedGuid;
                doSaleProduct.PartQty                   = decQuantity.Value;
                doSaleProduct.SupplierId                = cboSupplier.SelectedGuid;
                doSaleProduct.Reference                 = txtReference.Value;
                doSaleProduct.Description               = txtDescription.Value;
                doSaleProduct.CategoryId                = cboCategory.SelectedGuid;
                doSaleProduct.Comment                   = txtComment.Value;

                doSaleProduct.PurCurrencyId             = ctePurchasePrice.CurrencyId;
                doSaleProduct.PurTaxStatusEnum          = ctePurchasePrice.TaxStatusEnum;
                doSaleProduct.PurTaxRate                = ctePurchasePrice.TaxRate;
                doSaleProduct.PurAmount                 = ctePurchasePrice.Value;
                doSaleProduct.PurTaxAmount              = ctePurchasePrice.TaxAmount;

                doSaleProduct.SaleCurrencyId            = cteSalePrice.CurrencyId;
                doSaleProduct.SaleTaxStatusEnum         = cteSalePrice.TaxStatusEnum;
                doSaleProduct.SaleTaxRate               = cteSalePrice.TaxRate;
                doSaleProduct.SaleAmount                = cteSalePrice.Value;
                doSaleProduct.SaleTaxAmount             = cteSalePrice.TaxAmount;
            }
        }

        private void OnPartValueChanged(object sender, EventArgs e)
        {
            if ((!IsBinding) && (saleProduct != null))
            {
                Package.Core.DataObjects.DOPart doPart = cboPart.SelectedValue as Package.Core.DataObjects.DOPart;

                if ((doPart != null) && (doPart.PartId != Guid.Empty))
                {
                    bool applyPartValues = false;

                    if ((cboSupplier.SelectedGuid == Guid.Empty) &&
                        (txtReference.Value.Trim().Length == 0) &&
                        (txtDescription.Value.Trim().Length == 0) &&
                        (cboCategory.SelectedGuid == Guid.Empty) &&
                        (ctePurchasePrice.Value == 0) &&
                        (cteSalePrice.Value == 0))
                    {
                        applyPartValues = true;
                    }
                    else if (ShowMessage(Properties.Resources.Messages_ConfirmCommon_LblNewValues,
                                         Properties.Resources.PassengerSaleProduct_ReplaceDetailConfirmYesNo_LblInformation,
                                         MessageBoxButtons.YesNo,
                                         MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        applyPartValues = true;
                    }

                    if (applyPartValues)
                    {
                        if ((!cboSupplier.Contains(doPart.PrefSupplierId)) && (doPart.PrefSupplier != null))
                        {
                            cboSupplier.AddItem(doPart.PrefSupplier);
                        }

                        if (cboSupplier.Contains(doPart.PrefSupplierId))
                        {
                            cboSupplier.SelectedGuid = doPart.PrefSupplierId;
                        }

                        txtReference.Value     = doPart.Reference;
                        txtDescription.Value   = doPart.Description;
                        cboCategory.SelectedGuid = doPart.CategoryId;

                        Package.Core.BusinessFacade.BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);

                        ctePurchasePrice.TaxStatusEnum   = doPart.PurTaxStatusEnum;
                        ctePurchasePrice.Value           = doPart.PurAmount;
                        ctePurchasePrice.TaxAmount       = bfEnvironment.CalculateTax(ctePurchasePrice.TaxStatusEnum, ctePurchasePrice.Value, ctePurchasePrice.TaxRate, ctePurchasePrice.TaxAmount);

                        cteSalePrice.TaxStatusEnum       = doPart.SaleTaxStatusEnum;
                        cteSalePrice.Value               = doPart.SaleAmount;
                        cteSalePrice.TaxAmount           = bfEnvironment.CalculateTax(cteSalePrice.TaxStatusEnum, cteSalePrice.Value, cteSalePrice.TaxRate, cteSalePrice.TaxAmount);
                    }

                    if ((partId == Guid.Empty) && (decQuantity.Value == 0))
                    {
                        partQty       = 1;
                        decQuantity.Value = 1;
                    }
                }
                else
                {
                    decQuantity.Value = 0;
                }

                SetStateForControls();
            }
        }

        private void OnSupplierIncludeSelected(object sender, EventArgs e)
        {
            if ((!IsBinding) && (saleProduct != null))
            {
                Fill(saleProduct);
                Utilities.BusinessUtilities.Events.CommandEventArgs commandEventArgs = new Utilities.BusinessUtilities.Events.CommandEventArgs(Properties.Resources.PassengerSaleProduct_SupplierIncludeSelected_AppCommandEventHandler);
                OnCommandInvoked(sender, commandEventArgs);
            }
        }

        private DebounceDispatcher debounceDispatcher = new DebounceDispatcher();

        private void OnFieldValueChanged(object sender, EventArgs e)
        {
            if (!IsBinding)
            {
                debounceDispatcher.Debounce(750, OnFieldValueChanged, null, System.Windows.Threading.DispatcherPriority.ApplicationIdle, null);
            }
        }

        private void OnCategoryIncludeSelected(object sender, EventArgs e)
        {
            if ((!IsBinding) && (saleProduct != null))
            {
                Fill(saleProduct);
                Utilities.BusinessUtilities.Events.CommandEventArgs commandEventArgs = new Utilities.BusinessUtilities.Events.CommandEventArgs(Properties.Resources.PassengerSaleProduct_CategoryIncludeSelected_AppCommandEventHandler);
                OnCommandInvoked(sender, commandEventArgs);
            }
        }
       
        private void SetStateForControls()
        {
            decQuantity.Enabled = (cboPart.SelectedGuid != Guid.Empty);
        }

        private void OnFieldValueChanged(object sender)
        {
            if (saleProduct != null)
            {
                Package.Core.DataObjects.DOPart doPart = cboPart.SelectedValue as Package.Core.DataObjects.DOPart;

                if ((doPart != null) && (doPart.PartId != Guid.Empty) && (partQty != decQuantity.Value) && (ShowMessage(Properties.Resources.Messages_ConfirmCommon_LblNewValues,
                                    Properties.Resources.PassengerSaleProduct_ReplaceAmounts_LblInformation,
                                    MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Question) == DialogResult.Yes))
                {
                    Package.Core.BusinessFacade.BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);

                    ctePurchasePrice.TaxStatusEnum = doPart.PurTaxStatusEnum;
                    ctePurchasePrice.Value = (doPart.PurAmount * decQuantity.Value);
                    ctePurchasePrice.TaxAmount = bfEnvironment.CalculateTax(ctePurchasePrice.TaxStatusEnum, ctePurchasePrice.Value, ctePurchasePrice.TaxRate, ctePurchasePrice.TaxAmount);

                    cteSalePrice.TaxStatusEnum = doPart.SaleTaxStatusEnum;
                    cteSalePrice.Value = (doPart.SaleAmount * decQuantity.Value);
                    cteSalePrice.TaxAmount = bfEnvironment.CalculateTax(cteSalePrice.TaxStatusEnum, cteSalePrice.Value, cteSalePrice.TaxRate, cteSalePrice.TaxAmount);
                }
            }

            partQty = decQuantity.Value;
        }
    }
}
