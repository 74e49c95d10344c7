/*
 * Presents a fixed-size provider-selection dialog for a sale product, with the selection itself
 * done by an embedded PassengerSaleProductPreQualify view control. The constructor copies the
 * validation requirements and allowed product types to that child view. The Load and Shown events
 * let the child size and then focus its controls, and the child's commands are passed back through
 * InvokeCommand. Persist rejects acceptance while the sale product still has no product reference.
 * OnFormClosing asks for confirmation whenever the dialog is left without an OK result.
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
    /// Form wrapper around the view control of the same name in the MC3Controls Sale namespace,
    /// which is held in the field passengerSaleProductPreQualify.
    /// </summary>
    public class PassengerSaleProductPreQualify : AppFormBase
    {
        /// <summary>
        /// Builds only the designer layout, so the child view keeps the designer's null
        /// requirements and product types.
        /// </summary>
        public PassengerSaleProductPreQualify()
        {
            InitializeComponent();
        }

        public PassengerSaleProductPreQualify(ApplicationUserContext userContext, DOSaleProduct saleProduct,
            WorkflowAction workflowAction, DOConfigForm validationReqs, ProductRefEnum[] productRefEnums)
            : base(userContext, saleProduct)
        {
            // InitializeComponent must come first because it creates
            // passengerSaleProductPreQualify, which the following lines configure.
            InitializeComponent();
            _workflowAction = workflowAction;
            // The requirements and product types are kept on this form and also handed to the
            // child view, which works from its own properties.
            CurrentValidationReqs = validationReqs;

            passengerSaleProductPreQualify.CurrentValidationReqs = validationReqs;
            CurrentProviderProductTypes = productRefEnums;
            passengerSaleProductPreQualify.CurrentProviderProductTypes = productRefEnums;


            this.InitializeComponentApp();
            // Load fires before the first display, so the child can size its controls; Shown fires
            // after it, when focus can go to visible controls.
            this.Load += new EventHandler(PassengerSaleProductReinstatedQuote_Load);
            this.Shown += new EventHandler(PassengerSaleProductReinstatedQuote_Shown);
        }                

        protected override string GetFormCaption(DOBase dataObject)
        {
            // The caption is fixed, SelectProvider followed by an ellipsis, whatever data object
            // is passed.
            return Strings.SelectProvider + Strings.Ellipses;
        }

        void PassengerSaleProductReinstatedQuote_Load(object sender, EventArgs e)
        {
            this.passengerSaleProductPreQualify.ResizeControls();
        }

        void PassengerSaleProductReinstatedQuote_Shown(object sender, EventArgs e)
        {
            this.passengerSaleProductPreQualify.FocusControls();
        }

        protected override void Persist(DOBase originalDataObject, DOBase currentDataObject)
        {
            DOSaleProduct product = currentDataObject as DOSaleProduct;
            // ProductRefEnum.None counts as no product chosen; any other value passes without
            // further checks here.
            if (product.Product.ProductRefEnum == ProductRefEnum.None)
            {
                // Resetting DialogResult to None stops a modal dialog from closing on the OK
                // result, so the user stays on the selection after the exception.
                this.DialogResult = DialogResult.None;
                throw new ValidationException(Strings.SelectProvider + Strings.Ellipses);
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Any close without an OK result asks first, such as the Cancel button, Escape through
            // CancelButton or the title-bar close box; an OK result closes silently.
            if (this.DialogResult != DialogResult.OK)
            {
                if (this.ShowMessage(
                            Strings.DialogResultMessageTitle_Cancel,
                            Strings.DialogResultMessage_Cancel,
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    // Any answer other than Yes cancels the close and keeps the dialog open.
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
        /// Wraps the field allReg, kept alongside the copy given to the child view.
        /// </summary>
        private ProductRefEnum[] CurrentProviderProductTypes
        {
            get { return this.allReg; }
            set { this.allReg = value; }
        }

        /// <summary>
        /// Wired in InitializeComponent to the child view's CommandInvoked event; passes the sender
        /// and arguments unchanged to InvokeCommand.
        /// </summary>
        private void passengerSaleProduct_CommandInvoked(object sender, CommandEventArgs e)
        {
            this.InvokeCommand(sender, e);
        }

        /// <summary>
        /// Starts false, but the captions follow the flag only once the setter runs; until then the
        /// designer captions remain.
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
                // Setting the flag refreshes the captions immediately, even when the value is
                // unchanged.
                this.DisonableRegisterSaleProductLabel();
            }
        }

        private void DisonableRegisterSaleProductLabel()
        {
            // True shows the accept wording on both the message label and the OK button; false
            // shows the select-next message and the register-sale caption.
            if (this.DisableRegisterSaleProduct)
            {
                this.lblHaloMessage.Caption = Strings.SelectProductAccept;
                this.appButtonOK.Caption = Strings.Accept;
            }
            else
            {
                this.lblHaloMessage.Caption = Strings.SelectProductNext;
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
            // path where disposing is false.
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
          this.passengerSaleProductPreQualify = new Welvorio.RichClient.MC3Controls.View.Sale.PassengerSaleProductPreQualify();
          this.panel3 = new System.Windows.Forms.Panel();
          this.lblHaloMessage = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
          this.pnlButtons.SuspendLayout();
          this.panel3.SuspendLayout();
          this.SuspendLayout();
          // 
          // pnlButtons
          // 
          this.pnlButtons.Controls.Add(this.appButtonCancel);
          this.pnlButtons.Controls.Add(this.appButtonOK);
          this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
          this.pnlButtons.Location = new System.Drawing.Point(3, 72);
          this.pnlButtons.Name = "pnlButtons";
          this.pnlButtons.Size = new System.Drawing.Size(459, 36);
          this.pnlButtons.TabIndex = 0;
          // 
          // appButtonCancel
          // 
          this.appButtonCancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
          this.appButtonCancel.Caption = "Cancel";
          this.appButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
          this.appButtonCancel.Location = new System.Drawing.Point(358, 3);
          this.appButtonCancel.Name = "appButtonCancel";
          this.appButtonCancel.Size = new System.Drawing.Size(93, 28);
          this.appButtonCancel.TabIndex = 1;
          // 
          // appButtonOK
          // 
          this.appButtonOK.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
          this.appButtonOK.Caption = "Accept";
          this.appButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
          this.appButtonOK.Location = new System.Drawing.Point(258, 3);
          this.appButtonOK.Name = "appButtonOK";
          this.appButtonOK.Size = new System.Drawing.Size(93, 28);
          this.appButtonOK.TabIndex = 0;
          // 
          // passengerSaleProductPreQualify
          // 
          this.passengerSaleProductPreQualify.CurrentProviderProductTypes = null;
          this.passengerSaleProductPreQualify.CurrentSaleProduct = null;
          this.passengerSaleProductPreQualify.CurrentSaleVehicle = null;
          this.passengerSaleProductPreQualify.CurrentValidationReqs = null;
          this.passengerSaleProductPreQualify.Dock = System.Windows.Forms.DockStyle.Fill;
          this.passengerSaleProductPreQualify.Location = new System.Drawing.Point(3, 27);
          this.passengerSaleProductPreQualify.Name = "passengerSaleProductPreQualify";
          this.passengerSaleProductPreQualify.Size = new System.Drawing.Size(459, 45);
          this.passengerSaleProductPreQualify.TabIndex = 1;
          this.passengerSaleProductPreQualify.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.passengerSaleProduct_CommandInvoked);
          // 
          // panel3
          // 
          this.panel3.Controls.Add(this.lblHaloMessage);
          this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
          this.panel3.Location = new System.Drawing.Point(3, 3);
          this.panel3.Name = "panel3";
          this.panel3.Padding = new System.Windows.Forms.Padding(20, 10, 20, 10);
          this.panel3.Size = new System.Drawing.Size(459, 24);
          this.panel3.TabIndex = 0;
          // 
          // lblHaloMessage
          // 
          this.lblHaloMessage.Caption = "Please select and confirm the correct provider to continue";
          this.lblHaloMessage.Location = new System.Drawing.Point(15, 3);
          this.lblHaloMessage.Name = "lblHaloMessage";
          this.lblHaloMessage.Size = new System.Drawing.Size(309, 16);
          this.lblHaloMessage.TabIndex = 1;
          this.lblHaloMessage.TabStop = false;
          // 
          // PassengerSaleProductPreQualify
          // 
          this.AcceptButton = this.appButtonOK;
          this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.CancelButton = this.appButtonCancel;
          this.ClientSize = new System.Drawing.Size(465, 111);
          this.Controls.Add(this.passengerSaleProductPreQualify);
          this.Controls.Add(this.pnlButtons);
          this.Controls.Add(this.panel3);
          this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
          this.MaximizeBox = false;
          this.MaximumSize = new System.Drawing.Size(500, 150);
          this.MinimizeBox = false;
          this.Name = "PassengerSaleProductPreQualify";
          this.Padding = new System.Windows.Forms.Padding(3);
          this.ShowIcon = false;
          this.ShowInTaskbar = false;
          this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
          this.Text = "Select Provider";
          this.pnlButtons.ResumeLayout(false);
          this.panel3.ResumeLayout(false);
          this.ResumeLayout(false);

      }
      #endregion

        /// <summary>
        /// Backing field for CurrentWorkflowAction, set from the constructor argument.
        /// </summary>
        private WorkflowAction _workflowAction;
        /// <summary>
        /// Backing fields for CurrentValidationReqs and CurrentProviderProductTypes.
        /// </summary>
        private DOConfigForm vldrPSPInsurance;
        private ProductRefEnum[] allReg;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlButtons;
        private Welvorio.RichClient.MC3Controls.View.Base.AppButton appButtonCancel;
        private Welvorio.RichClient.MC3Controls.View.Base.AppButton appButtonOK;
        /// <summary>
        /// The embedded view control that does the actual selection, sharing the form's
        /// requirements and product types.
        /// </summary>
        private Welvorio.RichClient.MC3Controls.View.Sale.PassengerSaleProductPreQualify passengerSaleProductPreQualify;
        private System.Windows.Forms.Panel panel3;
        private Welvorio.RichClient.MC3Controls.View.Base.AppLabel lblHaloMessage;
    }
}
