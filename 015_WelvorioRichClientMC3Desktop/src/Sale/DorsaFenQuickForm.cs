/*
 * Shows a form for one sale that, on save, sets the sale's finance amount, submits the sale to a
 * finance provider, and then opens or shows the external link that comes back. The constructor
 * with a user context hands the sale to the base form, which calls the overridden GetFormCaption,
 * Persist, BindFormData and OnFormCancel hooks. TemporaryFieldBoolean1 on the sale picks the
 * caption wording. It also decides whether the link is opened with the system's default handler or
 * shown in a dialog.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using Microsoft.Win32;
using Welvorio.Utilities;
using Welvorio.Utilities.BusinessUtilities;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;
using GarveRo.Core.DataObjects;
using GarveRo.Core.Common;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.Contact;
using Welvorio.RichClient.MC3Controls.Dialog;

using Welvorio.RichClient.MC3Controls.View.Sale;
using Welvorio.RichClient.MC3Desktop.Sale;


namespace Welvorio.RichClient.MC3Desktop.Sale
{
    public class DorsaFenQuickForm : AppFormBase
    {
        #region Fields
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Panel pnlButtons;
        private Welvorio.RichClient.MC3Controls.View.Base.AppButton ctlBtnCancel;
        private Welvorio.RichClient.MC3Controls.View.Base.AppButton ctlBtnOkay;
        private Welvorio.RichClient.MC3Controls.View.Sale.DorsaFenQuickBasics ctlDorsaFenQuickBasics;


        #endregion

        #region Constructor
        /// <summary>
        /// Parameterless constructor used by the Windows Forms designer; it builds the controls but
        /// binds no sale.
        /// </summary>
        public DorsaFenQuickForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Order matters: InitializeComponent must create the controls before InitializeForm and
        /// InitializeComponentApp run against them.
        /// </summary>
        public DorsaFenQuickForm(ApplicationUserContext userContext, DOSale finApp) : base(userContext, finApp)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            InitializeForm();

            InitializeComponentApp();
        }
        #endregion

        #region InitializeForm
        private void InitializeForm()
        {
        }
        #endregion

        #region Protected Members

        /// <summary>
        /// Assumes the bound object is a DOSale; TemporaryFieldBoolean1 true picks the quick title
        /// and false the full title, placed between the begin and end tokens.
        /// </summary>
        protected override string GetFormCaption(DOBase dataObject)
        {
            return StringTokens.FC_QUICK_FORM_HD_TITLE_BEG + ((dataObject as DOSale).TemporaryFieldBoolean1 ? StringTokens.FC_QUICK_FORM_HD_TITLE_QUICK : StringTokens.FC_QUICK_FORM_HD_TITLE_FULL) + StringTokens.FC_QUICK_FORM_HD_TITLE_END;
        }

        /// <summary>
        /// Any exception from the submit call propagates to the caller, while the finally block
        /// still restores the default cursor.
        /// </summary>
        protected override void Persist(DOBase originalDataObject, DOBase currentDataObject)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                DOSale sale = currentDataObject as DOSale;

                // A bound object that is not a DOSale leaves Persist doing nothing.
                if (sale != null)
                {
                    // The finance amount is overwritten with 2500 on every save, replacing
                    // whatever the form held, before the sale is submitted.
                    sale.SaleFinance.FinAmount = 2500;
                    GetBFDealbuilder(CurrentUserContext).SubmitToFinanceProvider(sale, ExtenSpecKey.PrimeFinance, false);

                    Uri link;
                    // The link must parse as an absolute URI; a relative or empty
                    // FriendlyExternalSystemId falls through to the error message below.
                    if (Uri.TryCreate(sale.FriendlyExternalSystemId, UriKind.Absolute, out link))
                    {
                        if (sale.TemporaryFieldBoolean1)
                        {
                            // Hands the link to the operating system's default handler instead of
                            // showing it inside the application.
                            Process.Start(link.ToString());
                        }
                        else
                        {
                            // This lookup object exists only to give the message dialog its name
                            // and description.
                            DOLookupExternal lookupExternal = new DOLookupExternal() { Name = StringTokens.FC_QUICK_LOOKUP_EXTERNAL_NAME, Description = StringTokens.FC_QUICK_LOOKUP_EXTERNAL_DESC };

                            CustomMessageDialog dialog = new CustomMessageDialog(CurrentUserContext, lookupExternal);
                            dialog.AddMessage(link.ToString());
                            dialog.Height = 300;
                            dialog.ShowDialog(this);
                        }
                        
                    }
                    else
                    {
                        ShowMessage(StringTokens.ERROR_T, StringTokens.FC_QUICK_ERROR_URL_VALIDATE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                }

            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        protected override void OnFormCancel()
        {
			// Clears the changed flag first, so the base cancel handling sees no unsaved edits.
			ResetFormChangedStatus();

            base.OnFormCancel();
        }

        protected override void BindFormData(DOBase dataObject)
        {
            base.BindFormData(dataObject);
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);

            // Puts focus on the first-name field each time the form is activated, including on
            // return from another window.
            this.ctlDorsaFenQuickBasics.FocusFirstName();
        }

        #endregion

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlMain = new System.Windows.Forms.Panel();
            this.ctlDorsaFenQuickBasics = new Welvorio.RichClient.MC3Controls.View.Sale.DorsaFenQuickBasics();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.ctlBtnCancel = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.ctlBtnOkay = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.pnlMain.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.ctlDorsaFenQuickBasics);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(3, 3);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Padding = new System.Windows.Forms.Padding(3);
            this.pnlMain.Size = new System.Drawing.Size(683, 202);
            this.pnlMain.TabIndex = 0;
            // 
            // ctlDorsaFenQuickBasics
            // 
            this.ctlDorsaFenQuickBasics.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlDorsaFenQuickBasics.Location = new System.Drawing.Point(3, 3);
            this.ctlDorsaFenQuickBasics.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ctlDorsaFenQuickBasics.Name = "ctlDorsaFenQuickBasics";
            this.ctlDorsaFenQuickBasics.Size = new System.Drawing.Size(677, 196);
            this.ctlDorsaFenQuickBasics.TabIndex = 1;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.ctlBtnCancel);
            this.pnlButtons.Controls.Add(this.ctlBtnOkay);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(3, 205);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(683, 35);
            this.pnlButtons.TabIndex = 1;
            // 
            // ctlBtnCancel
            // 
            this.ctlBtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlBtnCancel.Caption = "Cancel";
            this.ctlBtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ctlBtnCancel.Location = new System.Drawing.Point(575, 3);
            this.ctlBtnCancel.Name = "ctlBtnCancel";
            this.ctlBtnCancel.Size = new System.Drawing.Size(93, 28);
            this.ctlBtnCancel.TabIndex = 3;
            // 
            // ctlBtnOkay
            // 
            this.ctlBtnOkay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlBtnOkay.Caption = "Okay";
            this.ctlBtnOkay.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ctlBtnOkay.Location = new System.Drawing.Point(475, 3);
            this.ctlBtnOkay.Name = "ctlBtnOkay";
            this.ctlBtnOkay.Size = new System.Drawing.Size(93, 28);
            this.ctlBtnOkay.TabIndex = 2;
            // 
            // DorsaFenQuickForm
            // 
            this.AcceptButton = this.ctlBtnOkay;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ctlBtnCancel;
            this.ClientSize = new System.Drawing.Size(689, 243);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlButtons);
            this.MaximumSize = new System.Drawing.Size(705, 282);
            this.MinimumSize = new System.Drawing.Size(705, 282);
            this.Name = "DorsaFenQuickForm";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Text = "eDealer.com Deal Approval";
            this.pnlMain.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
