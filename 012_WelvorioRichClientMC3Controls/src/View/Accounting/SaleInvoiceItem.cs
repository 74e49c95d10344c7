using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Controls.View.Accounting
{
    /// <summary>
    /// One line of a sale invoice (SaleInvoiceItems): a select box, the catalog number, the item,
    /// the quantity and the selling price with its tax, in the columns of the list's header.
    /// </summary>
    public class SaleInvoiceItem : AppViewBase
    {
        private AppCheckBox checkBoxSelected;
        private AppTextBox textBoxReference;
        private AppTextBox textBoxName;
        private AppTextBox textBoxQuantity;
        private AppCurrencyTaxBox currencyTaxBoxPrice;

        /// <summary>Raised when the user changes a value of the line.</summary>
        public event EventHandler ValueChanged;

        public SaleInvoiceItem()
        {
            checkBoxSelected = new AppCheckBox { Location = new Point(0, 2), Size = new Size(24, 22) };
            textBoxReference = new AppTextBox { ShowCaption = false, Location = new Point(30, 0), Size = new Size(122, 24) };
            textBoxName = new AppTextBox { ShowCaption = false, Location = new Point(152, 0), Size = new Size(360, 24) };
            textBoxQuantity = new AppTextBox { ShowCaption = false, Location = new Point(512, 0), Size = new Size(66, 24) };
            currencyTaxBoxPrice = new AppCurrencyTaxBox { ShowCaption = false, Location = new Point(578, 0), Size = new Size(170, 24) };
            foreach (AppEditibleControlBase control in new AppEditibleControlBase[] { textBoxReference, textBoxName, textBoxQuantity, currencyTaxBoxPrice })
            {
                control.ValueChanged += OnLineValueChanged;
            }
            Controls.AddRange(new Control[] { checkBoxSelected, textBoxReference, textBoxName, textBoxQuantity, currencyTaxBoxPrice });
            Size = new Size(750, 26);
        }

        /// <summary>The invoice line shown, as the last Bind gave it.</summary>
        public DOAccSaleInvoiceItem CurrentInvoiceItem { get; private set; }

        /// <summary>True for the trailing blank line, whose entry adds another.</summary>
        public bool IsLastItem { get; set; }

        /// <summary>True when the line is ticked for removal.</summary>
        public bool IsSelected => checkBoxSelected.Value;

        public override void Initialize(ApplicationUserContext userContext)
        {
            base.Initialize(userContext);
            currencyTaxBoxPrice.Initialize(userContext);
        }

        public override void Bind(DOBase doBase)
        {
            if (doBase is DOAccSaleInvoiceItem item)
            {
                try
                {
                    IsBinding = true;
                    CurrentInvoiceItem = item;
                    textBoxReference.Value = item.Reference;
                    textBoxName.Value = item.Name;
                    textBoxQuantity.Value = item.UnitQty.ToString(CultureInfo.CurrentCulture);
                    currencyTaxBoxPrice.TaxStatusEnum = item.UnitTaxStatusEnum;
                    currencyTaxBoxPrice.TaxRate = item.UnitTaxRate;
                    currencyTaxBoxPrice.Value = item.UnitAmount;
                    currencyTaxBoxPrice.TaxAmount = item.UnitTaxAmount;
                }
                finally
                {
                    IsBinding = false;
                }
            }
        }

        public override void Fill(DOBase doBase)
        {
            if (doBase is DOAccSaleInvoiceItem item)
            {
                item.Reference = textBoxReference.Value;
                item.Name = textBoxName.Value;
                // A quantity that doesn't read as a number keeps the line's quantity.
                if (decimal.TryParse(textBoxQuantity.Value, NumberStyles.Number, CultureInfo.CurrentCulture, out decimal quantity))
                {
                    item.UnitQty = quantity;
                }
                item.UnitTaxStatusEnum = currencyTaxBoxPrice.TaxStatusEnum;
                item.UnitTaxRate = currencyTaxBoxPrice.TaxRate;
                item.UnitAmount = currencyTaxBoxPrice.Value;
                item.UnitTaxAmount = currencyTaxBoxPrice.TaxAmount;
            }
        }

        private void OnLineValueChanged(object sender, EventArgs e)
        {
            if (!IsBinding)
            {
                ValueChanged?.Invoke(this, e);
            }
        }
    }
}
