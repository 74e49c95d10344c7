/*
 * A modal editor for the currency, tax status, value, tax amount and tax rate held by an
 * AppCurrencyTaxBox handed to the constructor. The constructor stores the box, builds the layout
 * and calls BindComponentToControls, which loads the box's values and fills the tax-rate menu from
 * the general configuration. Later changes to the status, the value or the chosen rate update
 * which controls are enabled and recompute the tax amount through the business environment. The
 * IsBinding flag holds these handlers back while binding. The box is written back only on accept,
 * which closes the dialog with OK; cancelling leaves the box unchanged.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Session;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using System.Windows.Forms.VisualStyles;

namespace Welvorio.RichClient.MC3Controls.Dialog
{
	public class CurrencyTaxDialog : AppFormBase
	{
		private AppButton cancelButton;
        private AppButton acceptButton;
		private Panel controlPanel;
		private AppDecimalBox taxAmountBox;
		private AppComboBox lockCurrenctyStatusCombobox;
		private AppComboBox lockCurrenctyCurrencyCombobox;
		private AppDecimalBox lockCurrenctyValueBox;
        private AppSplitButton taxRateCAppSplitButton;
		private System.Windows.Forms.ContextMenuStrip taxRateContextMenu;
		private System.ComponentModel.IContainer components;
        private AppCurrencyTaxBox lockCurrenctyCurrencyTaxBox;
        /// <summary>
        /// The rate chosen from the menu or loaded from the box; it is shown on the split button,
        /// passed to CalculateTax and written back on accept.
        /// </summary>
        private decimal taxRate;

        public ApplicationUserContext DialogUserContext
        {
            get
            {
                return this.CurrentUserContext;
            }
        }

		/// <summary>
		/// Builds only the designer layout: no tax box is stored and nothing is bound.
		/// </summary>
		public CurrencyTaxDialog()
		{
            InitializeComponent();
		}

        /// <summary>
        /// The box must be stored before BindComponentToControls runs, because binding and
        /// GetFormCaption read from it.
        /// </summary>
        public CurrencyTaxDialog(ApplicationUserContext userContext, AppCurrencyTaxBox currencyTaxBox) : base(userContext, null)
        {
            LockCurrenctyCurrencyTaxBox = currencyTaxBox;
            InitializeComponent();
            InitializeComponentApp();

            BindComponentToControls();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container owns the tax-rate context menu, so disposing it releases that menu.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

		#region Windows Form Designer generated code

		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.cancelButton = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.acceptButton = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.controlPanel = new System.Windows.Forms.Panel();
            this.taxRateCAppSplitButton = new Welvorio.RichClient.MC3Controls.View.Base.AppSplitButton();
            this.taxRateContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.taxAmountBox = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.lockCurrenctyStatusCombobox = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.lockCurrenctyCurrencyCombobox = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.lockCurrenctyValueBox = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.controlPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // acceptButton
            // 
            this.acceptButton.Caption = "Accept";
            this.acceptButton.Location = new System.Drawing.Point(269, 82);
            this.acceptButton.Name = "acceptButton";
            this.acceptButton.Size = new System.Drawing.Size(96, 26);
            this.acceptButton.TabIndex = 4;
            // 
            // cancelButton
            // 
            this.cancelButton.Caption = "Cancel";
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(372, 82);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(96, 26);
            this.cancelButton.TabIndex = 5;
            // 
            // controlPanel
            // 
            this.controlPanel.Controls.Add(this.taxRateCAppSplitButton);
            this.controlPanel.Controls.Add(this.taxAmountBox);
            this.controlPanel.Controls.Add(this.lockCurrenctyStatusCombobox);
            this.controlPanel.Controls.Add(this.lockCurrenctyCurrencyCombobox);
            this.controlPanel.Controls.Add(this.lockCurrenctyValueBox);
            this.controlPanel.Controls.Add(this.cancelButton);
            this.controlPanel.Controls.Add(this.acceptButton);
            this.controlPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlPanel.Location = new System.Drawing.Point(0, 0);
            this.controlPanel.Name = "controlPanel";
            this.controlPanel.Size = new System.Drawing.Size(484, 119);
            this.controlPanel.TabIndex = 0;
            // 
            // taxRateCAppSplitButton
            // 
            this.taxRateCAppSplitButton.AlwaysDropDown = true;
            this.taxRateCAppSplitButton.ClickedImage = null;
            this.taxRateCAppSplitButton.ContextMenuStrip = this.taxRateContextMenu;
            this.taxRateCAppSplitButton.DisabledImage = null;
            this.taxRateCAppSplitButton.FocusedImage = null;
            this.taxRateCAppSplitButton.HoverImage = null;
            this.taxRateCAppSplitButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.taxRateCAppSplitButton.ImageKey = null;
            this.taxRateCAppSplitButton.Location = new System.Drawing.Point(14, 82);
            this.taxRateCAppSplitButton.Name = "taxRateCAppSplitButton";
            this.taxRateCAppSplitButton.NormalImage = null;
            this.taxRateCAppSplitButton.Size = new System.Drawing.Size(144, 26);
            this.taxRateCAppSplitButton.TabIndex = 8;
            this.taxRateCAppSplitButton.Text = "Tax Rate: 0";
            this.taxRateCAppSplitButton.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.taxRateCAppSplitButton.UseVisualStyleBackColor = true;
            // 
            // taxRateContextMenu
            // 
            this.taxRateContextMenu.Name = "taxRateContextMenu";
            this.taxRateContextMenu.Size = new System.Drawing.Size(61, 4);
            // 
            // taxAmountBox
            // 
            this.taxAmountBox.Caption = "Tax Amount";
            this.taxAmountBox.CaptionHeight = 26;
            this.taxAmountBox.CaptionWidth = 96;
            this.taxAmountBox.DockCaption = System.Windows.Forms.DockStyle.Top;
            this.taxAmountBox.Location = new System.Drawing.Point(372, 10);
            this.taxAmountBox.Name = "taxAmountBox";
            this.taxAmountBox.Size = new System.Drawing.Size(96, 53);
            this.taxAmountBox.TabIndex = 3;
            this.taxAmountBox.TextBoxHeight = 23;
            // 
            // lockCurrenctyStatusCombobox
            // 
            this.lockCurrenctyStatusCombobox.Caption = "Tax Status";
            this.lockCurrenctyStatusCombobox.CaptionHeight = 26;
            this.lockCurrenctyStatusCombobox.CaptionWidth = 120;
            this.lockCurrenctyStatusCombobox.DockCaption = System.Windows.Forms.DockStyle.Top;
            this.lockCurrenctyStatusCombobox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lockCurrenctyStatusCombobox.Location = new System.Drawing.Point(245, 10);
            this.lockCurrenctyStatusCombobox.Name = "lockCurrenctyStatusCombobox";
            this.lockCurrenctyStatusCombobox.Size = new System.Drawing.Size(120, 53);
            this.lockCurrenctyStatusCombobox.TabIndex = 2;
            this.lockCurrenctyStatusCombobox.ValueChanged += new System.EventHandler(lockCurrenctyStatus_valueChanged);
            // 
            // lockCurrenctyCurrencyCombobox
            // 
            this.lockCurrenctyCurrencyCombobox.Caption = "Currency";
            this.lockCurrenctyCurrencyCombobox.CaptionHeight = 26;
            this.lockCurrenctyCurrencyCombobox.CaptionWidth = 120;
            this.lockCurrenctyCurrencyCombobox.DockCaption = System.Windows.Forms.DockStyle.Top;
            this.lockCurrenctyCurrencyCombobox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lockCurrenctyCurrencyCombobox.Location = new System.Drawing.Point(14, 10);
            this.lockCurrenctyCurrencyCombobox.Name = "lockCurrenctyCurrencyCombobox";
            this.lockCurrenctyCurrencyCombobox.Size = new System.Drawing.Size(120, 53);
            this.lockCurrenctyCurrencyCombobox.TabIndex = 0;
            // 
            // lockCurrenctyValueBox
            // 
            this.lockCurrenctyValueBox.Caption = "Value";
            this.lockCurrenctyValueBox.CaptionHeight = 26;
            this.lockCurrenctyValueBox.CaptionWidth = 96;
            this.lockCurrenctyValueBox.DockCaption = System.Windows.Forms.DockStyle.Top;
            this.lockCurrenctyValueBox.Location = new System.Drawing.Point(142, 10);
            this.lockCurrenctyValueBox.Name = "lockCurrenctyValueBox";
            this.lockCurrenctyValueBox.Size = new System.Drawing.Size(96, 53);
            this.lockCurrenctyValueBox.TabIndex = 1;
            this.lockCurrenctyValueBox.TextBoxHeight = 23;
            this.lockCurrenctyValueBox.ValueChanged += new System.EventHandler(currencyValueField_valueChanged);
            // 
            // CurrencyTaxDialog
            // 
            this.AcceptButton = this.acceptButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(484, 119);
            this.Controls.Add(this.controlPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(500, 158);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(500, 158);
            this.Name = "CurrencyTaxDialog";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.controlPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private AppCurrencyTaxBox LockCurrenctyCurrencyTaxBox
        {
            get
            {
                return this.lockCurrenctyCurrencyTaxBox;

            }

            set
            {
                this.lockCurrenctyCurrencyTaxBox = value;
            }
        }
        private decimal TaxRate
        {
            get
            {
                return this.taxRate;
            }

            set
            {
                this.taxRate = value;
            }
        }

        /// <summary>
        /// Changing the status re-evaluates which controls are enabled and recalculates the tax;
        /// events raised while binding sets the selection are ignored.
        /// </summary>
        private void lockCurrenctyStatus_valueChanged(object sender, EventArgs e)
        {
            if (!IsBinding)
            {
                AdjustComponentVisibility();
                CalculateTax();
            }
        }

        /// <summary>
        /// Same reaction as a status change, so the tax amount follows each edit of the value.
        /// </summary>
        private void currencyValueField_valueChanged(object sender, EventArgs e)
        {
            if (!IsBinding)
            {
                AdjustComponentVisibility();
                CalculateTax();
            }
        }

        /// <summary>
        /// The clicked item's Tag holds the rate set in BindComponentToControls. For example, a Tag
        /// of 20 sets TaxRate to 20 and the button reads "Tax Rate: 20". If the Tag text does not
        /// parse, the -1 is discarded and the previous rate stays, but the tax is still
        /// recalculated.
        /// </summary>
        private void taxRate_Selected(object sender, EventArgs e)
        {
            if (!IsBinding)
            {
                decimal newRate = -1;

                if (decimal.TryParse(((ToolStripItem)sender).Tag.ToString(), out newRate))
                {
                    this.TaxRate = newRate;
                }

                AdjustComponentVisibility();
                CalculateTax();
            }
        }

        #region Events and Overrides
        /// <summary>
        /// The empty override means the base class closing logic is not run for this dialog.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
		{
		}

		/// <summary>
		/// Without a user context, accept does nothing and the dialog stays open. The values are
		/// saved before DialogResult is set, so a caller reading the box after OK sees the edits.
		/// </summary>
		protected override void OnFormAccept()
		{
			if (this.CurrentUserContext == null)
				return;

            SaveToControls();

            this.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Close();
		}
        #endregion

        #region Methods
        /// <summary>
        /// Trailing "Tax::" is cut from the box caption. For example, "Freight Tax::" gives end 8
        /// and returns "Freight ". A caption that is exactly "Tax::" gives end 0 and is returned
        /// whole, as is any caption not ending in "Tax::".
        /// </summary>
        protected override string GetFormCaption(DOBase dataObject)
        {
            System.Diagnostics.Debug.Assert(this.LockCurrenctyCurrencyTaxBox != null);
            
            int end = 0;
            if (this.LockCurrenctyCurrencyTaxBox.Caption.EndsWith("Tax::"))
            {
                end = this.LockCurrenctyCurrencyTaxBox.Caption.LastIndexOf("Tax::");
            }

            if (end == 0)
            {
                return this.LockCurrenctyCurrencyTaxBox.Caption;
            }

            return this.LockCurrenctyCurrencyTaxBox.Caption.Substring(0, end);
        }

        private void BindComponentToControls()
        {
            try
            {
                // Set inside the try so the finally block clears it even if loading throws.
                IsBinding = true;

                 BFEnvironment bf = GetBFEnvironment(CurrentUserContext);

                DOBaseCollection currencies = bf.SelectCurrencies(this.LockCurrenctyCurrencyTaxBox.CurrencyId, false);
                DOBaseCollection taxStatuses = bf.SelectTaxStatus(this.LockCurrenctyCurrencyTaxBox.TaxStatusEnum, false);                

                DOBaseCollection tmpDOBaseCollection = new DOBaseCollection();

                // if we don't allow non-numeric status types strip them out of the list
                foreach (DOTaxStatus taxStatus in taxStatuses)
                {
                    // Statuses without a numeric amount are kept only when the box enables them;
                    // numeric statuses are always kept.
                    if(!DOTaxStatus.CanSupportNumericAmount(taxStatus.TaxStatusEnum))
                    {
                        if (this.LockCurrenctyCurrencyTaxBox.EnableNonNumericAmount)
                        {
                            tmpDOBaseCollection.Add(taxStatus);
                        }
                        
                        continue;
                    }

                    tmpDOBaseCollection.Add(taxStatus);
                }          

                // The lists are filled first, because the selections below refer to these entries.
                this.lockCurrenctyCurrencyCombobox.SetItems(currencies);
                this.lockCurrenctyStatusCombobox.SetItems(tmpDOBaseCollection);

                this.lockCurrenctyCurrencyCombobox.SelectedGuid = this.LockCurrenctyCurrencyTaxBox.CurrencyId;
                this.lockCurrenctyValueBox.Value = this.LockCurrenctyCurrencyTaxBox.Value;

                // The status is matched by enum, not by id. If the box's status was filtered out
                // above, nothing is selected.
                foreach (DOTaxStatus taxStatus in tmpDOBaseCollection)
                {
                    if (taxStatus.TaxStatusEnum == this.LockCurrenctyCurrencyTaxBox.TaxStatusEnum)
                    {
                        this.lockCurrenctyStatusCombobox.SelectedGuid = taxStatus.TaxStatusId;
                    }
                }

                // The stored amount is shown as is; no recalculation happens while binding.
                this.taxAmountBox.Value = this.LockCurrenctyCurrencyTaxBox.TaxAmount;
                this.TaxRate = this.LockCurrenctyCurrencyTaxBox.TaxRate;

                // The currency can then no longer be changed here, though its id is still copied
                // back on accept.
                if (this.LockCurrenctyCurrencyTaxBox.LockCurrency)
                {   
                    lockCurrenctyCurrencyCombobox.Enabled = false;
                }

                // The menu is rebuilt each time: the base rate is always added, and the previous
                // rate only when it is zero or more.
                taxRateContextMenu.Items.Clear();

                DOConfigGeneral config = bf.SelectConfigGeneral();

                ToolStripMenuItem item = new ToolStripMenuItem();
                item.Text = string.Format("Tax Rate: {0}", config.BaseTaxRate);
                item.Tag = config.BaseTaxRate;
                item.Click += new EventHandler(taxRate_Selected);

                taxRateContextMenu.Items.Add(item);

                if (config.PrevTaxRate >= 0)
                {
                    ToolStripMenuItem item2 = new ToolStripMenuItem();
                    item2.Text = string.Format("Tax Rate: {0}", config.PrevTaxRate);
                    item2.Tag = config.PrevTaxRate;
                    item2.Click += new EventHandler(taxRate_Selected);

                    taxRateContextMenu.Items.Add(item2);
                }

                // Runs while IsBinding is still true, so the enabled states match the loaded
                // status without triggering a tax calculation.
                AdjustComponentVisibility();
            }
            finally
            {
                IsBinding = false;
            }   
        }

        /// <summary>
        /// Copies the edited values back into the box. The status enum is written only when a
        /// status is selected; otherwise the box keeps its old status.
        /// </summary>
        private void SaveToControls()
        {
            this.LockCurrenctyCurrencyTaxBox.CurrencyId = this.lockCurrenctyCurrencyCombobox.SelectedGuid;
            this.LockCurrenctyCurrencyTaxBox.Value = this.lockCurrenctyValueBox.Value;

            DOTaxStatus status = this.lockCurrenctyStatusCombobox.SelectedValue as DOTaxStatus;
           
            if (status != null)
            {
                this.LockCurrenctyCurrencyTaxBox.TaxStatusEnum = status.TaxStatusEnum;
            }

            this.LockCurrenctyCurrencyTaxBox.TaxAmount = this.taxAmountBox.Value;
            this.LockCurrenctyCurrencyTaxBox.TaxRate = this.TaxRate;
        }

        /// <summary>
        /// The value box is enabled only for statuses that support a numeric amount, and the tax
        /// amount box only for Inclusive or Exclusive. With no status selected, the enabled states
        /// stay as they are, but the button caption is still refreshed.
        /// </summary>
        private void AdjustComponentVisibility()
        {
            DOTaxStatus status = this.lockCurrenctyStatusCombobox.SelectedValue as DOTaxStatus;

            if(status != null)
            {
                if (!DOTaxStatus.CanSupportNumericAmount(status.TaxStatusEnum))
                {
                    this.lockCurrenctyValueBox.Enabled = false;
                }
                else
                {
                    this.lockCurrenctyValueBox.Enabled = true;
                }

                if (status.TaxStatusEnum == TaxStatusEnum.Inclusive || status.TaxStatusEnum == TaxStatusEnum.Exclusive)
                {
                    this.taxAmountBox.Enabled = true;
                }
                else
                {
                 this.taxAmountBox.Enabled = false;
                }
            }

            this.taxRateCAppSplitButton.Text = string.Format("Tax Rate: {0}", this.TaxRate);
        }

        private void CalculateTax()
        {
            DOTaxStatus status = this.lockCurrenctyStatusCombobox.SelectedValue as DOTaxStatus;

            if (status != null)
            {
                if (!DOTaxStatus.CanSupportNumericAmount(status.TaxStatusEnum))
                {
                    // For a non-numeric status the value is cleared first, so the calculation
                    // below receives 0.
                    this.lockCurrenctyValueBox.Value = 0;
                }

                // Tax is recalculated for every status: Inclusive and Exclusive from the rate (the
                // user can adjust the enabled box afterwards), the others give their fixed amount.
                // The current box value is passed in as well.
                BFEnvironment bf = GetBFEnvironment(CurrentUserContext);

                // The result overwrites the tax amount box, so a manual edit there is replaced on
                // the next change of status, value or rate.
                this.taxAmountBox.Value = bf.CalculateTax(status.TaxStatusEnum, lockCurrenctyValueBox.Value, this.TaxRate, this.taxAmountBox.Value);
            }
        }
        #endregion
    }
}
