/*
 * Presents a fixed-size dialog around an embedded PassengerSaleProductQuote view control that
 * shows a product quote for a sale product. The constructor stores the quote and validation
 * requirements and copies both to the child view, whose controls are sized on Load and focused on
 * Shown. The caption names the product's supplier when one is found. Persist checks the
 * immobilizer confirmation, runs the child's validation and issues a Save command, and it keeps
 * the dialog open if any of these steps throws. A close without an OK result asks the user to
 * confirm first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using GarveRo.Core.Common.Exceptions;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.Sale;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Package.Core.DataObjects.DTI;

namespace Welvorio.RichClient.MC3Desktop.Sale
{
    /// <summary>
    /// Form wrapper around the quote view control of the same name; unlike the provider dialog, it
    /// also exposes the quote itself.
    /// </summary>
    public class PassengerSaleProductQuote : AppFormBase
    {
        public PassengerSaleProductQuote()
        {
            InitializeComponent();
        }

        public PassengerSaleProductQuote(ApplicationUserContext userContext, DOSaleProduct saleProduct,
            WorkflowAction workflowAction, DOConfigForm validationReqs, DTIProductQuote quote)
            : base(userContext, saleProduct)
        {
            // InitializeComponent creates passengerSaleProductQuote, so it must come before the
            // assignments to the child.
            InitializeComponent();
            _workflowAction = workflowAction;
            CurrentValidationReqs = validationReqs;
            ProductQuote = quote;
            // The child gets the quote only here; setting ProductQuote later changes this form's
            // field, not the child's copy.
            passengerSaleProductQuote.ProductQuote = ProductQuote;
            passengerSaleProductQuote.CurrentValidationReqs = validationReqs;

            this.InitializeComponentApp();
            // The Load and Shown pair works as in the provider dialog: sizing before the first
            // display, focus after it.
            this.Load += new EventHandler(PassengerSaleProductReinstatedQuote_Load);
            this.Shown += new EventHandler(PassengerSaleProductReinstatedQuote_Shown);
        }

        protected override string GetFormCaption(DOBase dataObject)
        {
            // Default caption, kept when there is no sale product, no product reference or no
            // supplier.
            string caption = Strings.PassengerSaleProductWindow_Caption_DeriveUnconfirmed;

            DOSaleProduct saleProduct = dataObject as DOSaleProduct;
            if (saleProduct != null && saleProduct.Product.ProductRefEnum != ProductRefEnum.None)
            {
                // Looks up the supplier by product reference through a new BFDealerzone facade for
                // the current user; a null result leaves the default caption.
                DOContactBase supplier = new BFDealerzone(this.CurrentUserContext).GetInsuranceProductSupplier(saleProduct.Product.ProductRefEnum);
                string ptype = string.Empty;
                // Only GW-class products get the Ptype prefix; for other classes the prefix stays
                // empty.
                if (saleProduct.Product.ProductClass == ProductClass.GW)
                    ptype = Strings.Ptype;

                // Example: a GW product with supplier caption S gives Ptype + ProductFrom + S, and
                // a non-GW product gives ProductFrom + S; with a null supplier, even a GW product
                // keeps the default caption.
                if (supplier != null)
                    caption = ptype + Strings.PassengerSaleProductWindow_Caption_ProductFrom + supplier.Caption;
            }

            return caption;
        }

        void PassengerSaleProductReinstatedQuote_Load(object sender, EventArgs e)
        {
            this.passengerSaleProductQuote.ResizeControls();
        }

        void PassengerSaleProductReinstatedQuote_Shown(object sender, EventArgs e)
        {
            this.passengerSaleProductQuote.FocusControls();
        }

        protected override void Persist(DOBase originalDataObject, DOBase currentDataObject)
        {
            // Saves the cursor so that the finally block restores it whether the steps succeed or
            // throw.
            Cursor ori = Cursor.Current;

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                DOSaleProduct curDataObject = currentDataObject as DOSaleProduct;

                // Fails only when IsImmobilizerRequired is exactly true and IsImmobilizerConfirmed
                // is anything other than true, and it runs before the child validation.
                if (curDataObject.MviFields.IsImmobilizerRequired == true && curDataObject.MviFields.IsImmobilizerConfirmed != true)
                    throw new ValidationException(Strings.RequireImmobilizerCheck);

                // Child validation runs before Save is issued, so a throw here means no Save
                // command is sent.
                passengerSaleProductQuote.PerformValidation();
                // Save goes through the same InvokeCommand path that the child's own commands use.
                this.InvokeCommand(this, new CommandEventArgs(ButtonCommands.Save));
            }
            catch
            {
                // On any failure, DialogResult is reset to None so the modal dialog stays open,
                // and the original exception is rethrown unchanged.
                this.DialogResult = DialogResult.None;
                throw;
            }
            finally
            {
                Cursor.Current = ori;
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // As in the provider dialog, any close without an OK result asks first, and only a Yes
            // answer lets it close.
            if (this.DialogResult != DialogResult.OK)
            {
                if (this.ShowMessage(
                            Strings.DialogResultMessageTitle_Cancel,
                            Strings.DialogResultMessage_Cancel,
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    e.Cancel = true;
                }
            }
        }

        private WorkflowAction CurrentWorkflowAction
        {
            get { return this._workflowAction; }
            set { this._workflowAction = value; }
        }

        private DOConfigForm CurrentValidationReqs
        {
            get { return this.vldrPSPInsurance; }
            set { this.vldrPSPInsurance = value; }
        }

        /// <summary>
        /// Public quote held on the form; the child view received its own reference in the
        /// constructor.
        /// </summary>
        public DTIProductQuote ProductQuote
        {
            get
            {
                return this._productQuote;
            }
            set
            {
                this._productQuote = value;
            }
        }

        /// <summary>
        /// Wired in InitializeComponent to the child's CommandInvoked event; passes the sender and
        /// arguments unchanged to InvokeCommand.
        /// </summary>
        private void passengerSaleProductQuote_CommandInvoked(object sender, CommandEventArgs e)
        {
            this.InvokeCommand(sender, e);
        }

        /// <summary>
        /// Starts false; the OK caption follows the flag only after the setter runs, so it shows
        /// the designer text until then.
        /// </summary>
        bool m_DisableRegisterSaleProduct = false;

        public bool DisableRegisterSaleProduct
        {
            get
            {
                return this.m_DisableRegisterSaleProduct;
            }
            set
            {
                this.m_DisableRegisterSaleProduct = value;
                this.DisonableRegisterSaleProductLabel();
            }
        }

        private void DisonableRegisterSaleProductLabel()
        {
            // Only the OK button caption changes here: Accept when the flag is true, RegisterSale
            // when it is false.
            if (this.DisableRegisterSaleProduct)
            {
                this.appButtonOK.Caption = Strings.Accept;
            }
            else
            {
                this.appButtonOK.Caption = Strings.RegisterSale;
            }
        }

        protected void InvokeCommand(object sender, CommandEventArgs e)
        {
            DOSaleProduct serviceProduct = this.CurrentDataObject as DOSaleProduct;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Container components are disposed only on an explicit dispose, not on the finalizer
            // path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    
      #region Windows Form Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.appButtonCancel = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.appButtonOK = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.passengerSaleProductQuote = new Welvorio.RichClient.MC3Controls.View.Sale.PassengerSaleProductQuote();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.appButtonCancel);
            this.pnlButtons.Controls.Add(this.appButtonOK);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(3, 510);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(566, 36);
            this.pnlButtons.TabIndex = 0;
            // 
            // appButtonCancel
            // 
            this.appButtonCancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.appButtonCancel.Caption = "Cancel";
            this.appButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.appButtonCancel.Location = new System.Drawing.Point(465, 3);
            this.appButtonCancel.Name = "appButtonCancel";
            this.appButtonCancel.Size = new System.Drawing.Size(93, 28);
            this.appButtonCancel.TabIndex = 1;
            // 
            // appButtonOK
            // 
            this.appButtonOK.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.appButtonOK.Caption = "Accept";
            this.appButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.appButtonOK.Location = new System.Drawing.Point(365, 3);
            this.appButtonOK.Name = "appButtonOK";
            this.appButtonOK.Size = new System.Drawing.Size(93, 28);
            this.appButtonOK.TabIndex = 0;
            // 
            // passengerSaleProductQuote
            // 
            this.passengerSaleProductQuote.CurrentSaleProduct = null;
            this.passengerSaleProductQuote.CurrentSaleVehicle = null;
            this.passengerSaleProductQuote.CurrentValidationReqs = null;
            this.passengerSaleProductQuote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.passengerSaleProductQuote.Location = new System.Drawing.Point(3, 3);
            this.passengerSaleProductQuote.Name = "passengerSaleProductQuote";
            this.passengerSaleProductQuote.ProductQuote = null;
            this.passengerSaleProductQuote.SelectedProductPremium = ((decimal)(0));
            this.passengerSaleProductQuote.Size = new System.Drawing.Size(566, 507);
            this.passengerSaleProductQuote.TabIndex = 1;
            this.passengerSaleProductQuote.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.passengerSaleProductQuote_CommandInvoked);
            // 
            // PassengerSaleProductQuote
            // 
            this.AcceptButton = this.appButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.appButtonCancel;
            this.ClientSize = new System.Drawing.Size(572, 580);
            this.Controls.Add(this.passengerSaleProductQuote);
            this.Controls.Add(this.pnlButtons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MaximumSize = new System.Drawing.Size(572, 630);
            this.MinimumSize = new System.Drawing.Size(572, 630);
            this.Name = "PassengerSaleProductQuote";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);

      }
      #endregion

        /// <summary>
        /// Backing fields for the workflow action, the validation requirements and the quote, all
        /// set in the constructor.
        /// </summary>
        private WorkflowAction _workflowAction;
        private DOConfigForm vldrPSPInsurance;
        private DTIProductQuote _productQuote;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlButtons;
        private Welvorio.RichClient.MC3Controls.View.Base.AppButton appButtonCancel;
        private Welvorio.RichClient.MC3Controls.View.Base.AppButton appButtonOK;
        /// <summary>
        /// The embedded quote view control, which gets the form's quote and requirements in the
        /// constructor.
        /// </summary>
        private Welvorio.RichClient.MC3Controls.View.Sale.PassengerSaleProductQuote passengerSaleProductQuote;
    }
}
