/*
 * Shows and edits a vehicle's buy-at-gate figures: fees, finance owing, financier and vendor bank
 * account. When the base form binds a DOVehicle, BindFormData recalculates the vehicle summary for
 * the base currency and tax status FMSTGST10. It then shows the purchase cost with its GST in the
 * vendor label and copies the four stored values into their input controls. On accept, Fill copies
 * the controls back onto the base form's CurrentDataObject before the dialog closes with OK. The
 * vehicle given to the constructor is passed to the AppFormBase constructor.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.Common;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Resources;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Controls.Dialog
{
    /// <summary>
    /// The BuyAtGateDialog is used to enter the vehicle's buy at gate details.
    /// </summary>
    public class BuyAtGateDialog : AppFormBase
    {
        #region Non-designer generated variable declarations

        /// <summary>
        /// Designer container; Dispose releases it only when one has been assigned.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Backing store for StockNo; starts at 0 and changes only through the property setter.
        /// </summary>
        private int stockNo;

        #endregion

        /// <summary>
        /// This is required by Windows.Forms Designer
        /// </summary>
        public BuyAtGateDialog()
        {
            //
            // Required for Windows.Forms Class Composition Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// BuyAtGateDialog
        /// </summary>
        /// <param name="userContext"></param>
        /// <param name="vehicle"></param>
        public BuyAtGateDialog(ApplicationUserContext userContext, DOVehicle vehicle)
            : base(userContext, vehicle)
        {
            //
            // Required for Windows.Forms Class Composition Designer support
            //
            InitializeComponent();
            // Runs after the designer controls are created; the parameterless designer constructor
            // skips this step and has no user context or vehicle.
            InitializeComponentApp();
        }

        #region auto generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit Dispose call, following the standard
            // disposing pattern; base.Dispose runs in both cases.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows.Forms auto generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOk = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.btnCancel = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.mainPanel = new System.Windows.Forms.Panel();
            this.groupBox1 = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            this.lblVendorHeader = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.textBuyAtGateFees = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.lblVendor = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.panel1 = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            this.textBuyAtGateVendorBankAcc = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.groupBox2 = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            this.textBuyAtGateFinancier = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.textBuyAtGateFinanceOwing = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.mainPanel.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Caption = "OK";
            this.btnOk.Location = new System.Drawing.Point(92, 277);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(96, 28);
            this.btnOk.TabIndex = 4;
            // 
            // btnCancel
            // 
            this.btnCancel.Caption = "Cancel";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(195, 277);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(96, 28);
            this.btnCancel.TabIndex = 5;
            // 
            // mainPanel
            // 
            this.mainPanel.Controls.Add(this.groupBox1);
            this.mainPanel.Controls.Add(this.panel1);
            this.mainPanel.Controls.Add(this.groupBox2);
            this.mainPanel.Controls.Add(this.btnCancel);
            this.mainPanel.Controls.Add(this.btnOk);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(384, 321);
            this.mainPanel.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblVendorHeader);
            this.groupBox1.Controls.Add(this.textBuyAtGateFees);
            this.groupBox1.Controls.Add(this.lblVendor);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(360, 83);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Buy at Gate Fees";
            // 
            // lblVendorHeader
            // 
            this.lblVendorHeader.Caption = "Vendor";
            this.lblVendorHeader.ImageSize = new System.Drawing.Size(0, 0);
            this.lblVendorHeader.Location = new System.Drawing.Point(6, 29);
            this.lblVendorHeader.Name = "labelVendorHeader";
            this.lblVendorHeader.Size = new System.Drawing.Size(91, 18);
            this.lblVendorHeader.TabIndex = 6;
            this.lblVendorHeader.TabStop = false;
            // 
            // textBuyAtGateFees
            // 
            this.textBuyAtGateFees.Caption = "Buy at Gate Fees";
            this.textBuyAtGateFees.CaptionWidth = 150;
            this.textBuyAtGateFees.Location = new System.Drawing.Point(6, 56);
            this.textBuyAtGateFees.Name = "textBuyAtGateFees";
            this.textBuyAtGateFees.Size = new System.Drawing.Size(329, 26);
            this.textBuyAtGateFees.TabIndex = 2;
            this.textBuyAtGateFees.TextBoxHeight = 23;
            // 
            // lblVendor
            // 
            this.lblVendor.Caption = "Inc GST";
            this.lblVendor.ImageSize = new System.Drawing.Size(0, 0);
            this.lblVendor.Location = new System.Drawing.Point(155, 29);
            this.lblVendor.Name = "labelVendor";
            this.lblVendor.Size = new System.Drawing.Size(185, 18);
            this.lblVendor.TabIndex = 5;
            this.lblVendor.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.textBuyAtGateVendorBankAcc);
            this.panel1.Location = new System.Drawing.Point(12, 194);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(360, 66);
            this.panel1.TabIndex = 3;
            this.panel1.TabStop = false;
            this.panel1.Text = "Vendor Details";
            // 
            // textBuyAtGateVendorBankAcc
            // 
            this.textBuyAtGateVendorBankAcc.Caption = "Vendor Bank Account";
            this.textBuyAtGateVendorBankAcc.CaptionWidth = 150;
            this.textBuyAtGateVendorBankAcc.Location = new System.Drawing.Point(6, 32);
            this.textBuyAtGateVendorBankAcc.Name = "textBuyAtGateVendorBankAcc";
            this.textBuyAtGateVendorBankAcc.Size = new System.Drawing.Size(329, 27);
            this.textBuyAtGateVendorBankAcc.TabIndex = 0;
            this.textBuyAtGateVendorBankAcc.TextBoxHeight = 30;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.textBuyAtGateFinancier);
            this.groupBox2.Controls.Add(this.textBuyAtGateFinanceOwing);
            this.groupBox2.Location = new System.Drawing.Point(12, 101);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(360, 100);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Loan Payout Details";
            // 
            // textBuyAtGateFinancier
            // 
            this.textBuyAtGateFinancier.Caption = "Financier";
            this.textBuyAtGateFinancier.CaptionWidth = 150;
            this.textBuyAtGateFinancier.Location = new System.Drawing.Point(6, 60);
            this.textBuyAtGateFinancier.Name = "textBuyAtGateFinancier";
            this.textBuyAtGateFinancier.Size = new System.Drawing.Size(329, 27);
            this.textBuyAtGateFinancier.TabIndex = 1;
            this.textBuyAtGateFinancier.TextBoxHeight = 30;
            // 
            // textBuyAtGateFinanceOwing
            // 
            this.textBuyAtGateFinanceOwing.Caption = "Finance Owing Amount";
            this.textBuyAtGateFinanceOwing.CaptionWidth = 150;
            this.textBuyAtGateFinanceOwing.Location = new System.Drawing.Point(6, 29);
            this.textBuyAtGateFinanceOwing.Name = "textBuyAtGateFinanceOwing";
            this.textBuyAtGateFinanceOwing.Size = new System.Drawing.Size(329, 26);
            this.textBuyAtGateFinanceOwing.TabIndex = 0;
            this.textBuyAtGateFinanceOwing.TextBoxHeight = 23;
            // 
            // BuyAtGateDialog
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(384, 321);
            this.Controls.Add(this.mainPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(400, 450);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(130, 174);
            this.Name = "BuyAtGateDialog";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Text = "Buy at Gate";
            this.mainPanel.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #endregion

        #region auto generated propertis

        /// <summary>
        ///  Returns the ApplicationUserContext
        /// </summary>
        public new ApplicationUserContext DialogUserContext
        {
            // Declared with 'new', so it hides the base member: callers typed as BuyAtGateDialog
            // get CurrentUserContext, while callers using the base type get the base
            // implementation.
            get { return CurrentUserContext; }
        }

        #endregion

        #region designer generated controls

        /// <summary>
        /// Unlike btnCancel, btnOk has no DialogResult of its own, so the OK result is set in
        /// OnFormAccept, not by the button.
        /// </summary>
        private AppButton btnOk;
        private AppButton btnCancel;
        private Panel mainPanel;
        private AppGroupBox panel1;
        private AppDecimalBox textBuyAtGateFees;
        private AppDecimalBox textBuyAtGateFinanceOwing;
        private AppLabel lblVendorHeader;
        private AppLabel lblVendor;
        private AppGroupBox groupBox1;
        private AppTextBox textBuyAtGateVendorBankAcc;
        private AppGroupBox groupBox2;
        private AppTextBox textBuyAtGateFinancier;

        #endregion

        #region Public Properties

        /// <summary>
        /// Plain get/set over stockNo with no validation; any int, including 0 or a negative value,
        /// is kept.
        /// </summary>
        public int StockNo
        {
            get { return stockNo; }
            set { stockNo = value; }
        }

        #endregion

        /// <summary>
        /// Called before the form closes, once the form's DialogResult has been set.
        ///	Allows us to cancel the closure of the form.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Called after the form has been validated, effectively delaying the save of the data
        /// if asynchronous commands have been executed.  This method allows the derived classes
        /// to perform some action
        /// </summary>
        protected override void OnFormAccept()
        {
            // With no user context the method does nothing: nothing is filled, DialogResult stays
            // unset and the form stays open.
            if (this.CurrentUserContext != null)
            {
                // Fill runs before Close so the entered values are already on the current data
                // object when the caller reads it after the dialog returns.
                this.Fill();
                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Returns a localized Form caption for the current data object.
        /// </summary>
        /// <param name="dataObject"></param>
        /// <returns></returns>
        protected override string GetFormCaption(DOBase dataObject)
        {
            // Fixed caption; the data object passed in is ignored.
            return "Buy at Gate";
        }

        /// <summary>
        /// Anything other than a DOVehicle leaves every control at its designer default, including
        /// the "Inc GST" vendor label.
        /// </summary>
        protected override void BindFormData(DOBase doBase)
        {
            var model = doBase as DOVehicle;
            if (model != null)
            {
                var bfVehicle = this.GetBFVehicle(this.CurrentUserContext);
                var bfEnvironment = this.GetBFEnvironment(this.CurrentUserContext);
                var configGeneral = bfEnvironment.SelectConfigGeneral();

                // The summary amounts read below are taken after this recalculation for the base
                // currency and the FMSTGST10 tax status.
                bfVehicle.CalculateSummary(model, configGeneral.BaseCurrency, TaxStatusEnum.FMSTGST10);

                var summaryPurchaseCostsAmountStr = bfEnvironment.GetCurrencyTaxDisplay(configGeneral.BaseCurrency, TaxStatusEnum.FMSTGST10, model.SummaryPurchaseCostsAmount, CurrencyTaxDisplayOptions.EntireEx);
                // The GST suffix uses plain string.Format, so the tax amount gets its default
                // ToString rather than the currency display used above; a tax amount of 150
                // appends " [GST: 150]".
                summaryPurchaseCostsAmountStr += string.Format(" [GST: {0}]", model.SummaryPurchaseCostsTaxAmount);

                lblVendor.Caption = summaryPurchaseCostsAmountStr;

                this.textBuyAtGateFees.Value = model.BuyAtGateFees;
                this.textBuyAtGateFinanceOwing.Value = model.BuyAtGateFinanceOwing;
                this.textBuyAtGateFinancier.Value = model.BuyAtGateFinancier;
                this.textBuyAtGateVendorBankAcc.Value = model.BuyAtGateVendorBankAcc;
            }
        }

        /// <summary>
        /// Writes to CurrentDataObject, not to the object given to BindFormData; if that object is
        /// not a DOVehicle, nothing is written.
        /// </summary>
        protected void Fill()
        {
            var model = this.CurrentDataObject as DOVehicle;
            if( model != null )
            {
                model.BuyAtGateFees = textBuyAtGateFees.Value;
                model.BuyAtGateFinanceOwing = this.textBuyAtGateFinanceOwing.Value;
                model.BuyAtGateFinancier = textBuyAtGateFinancier.Value;
                model.BuyAtGateVendorBankAcc = textBuyAtGateVendorBankAcc.Value;
            }
        }
    }
}
