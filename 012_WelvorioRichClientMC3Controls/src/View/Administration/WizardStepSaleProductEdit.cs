/*
 * Hosts a PassengerSaleProductQualify view as one wizard step that walks through the sale products
 * in WizContext.Entities, one entity per CurrentStepId. WizardOpening binds the current entity
 * into the view, and WizardOpened sets the Back and Next buttons for that position. Next and Back
 * fill the view back into the same entity before moving. On the last entity, Next sends the whole
 * collection to the dealerzone facade as a quote, may register it after a referral confirmation,
 * and closes the host form. Commands raised by the view are passed on through OnCommandInvoked.
 */
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.DataObjects.DTI;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.Sale;
using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.Utilities.BusinessUtilities;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Welvorio.RichClient.MC3Controls.View.Administration
{
    public class WizardStepSaleProductEdit : AppWizardStepBase<DOBaseCollection>
    {
        public WizardStepSaleProductEdit()
        {
            InternalInitializeComponent();
        }

        public WizardStepSaleProductEdit(ApplicationUserContext userContext, WizardContextSaleProduct wizContextSaleProduct) : base(userContext, wizContextSaleProduct)
        {
            InternalInitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InternalInitializeComponent()
        {
            _saleProductQualify = new PassengerSaleProductQualify();

            SuspendLayout();

            // _saleProductQualify
            _saleProductQualify.CurrentSaleProduct = null;
            _saleProductQualify.CurrentSaleVehicle = null;
            _saleProductQualify.CurrentValidationReqs = null;
            _saleProductQualify.Dock = DockStyle.Fill;
            _saleProductQualify.Location = new Point(0, 0);
            _saleProductQualify.Name = "_saleProductQualify";
            _saleProductQualify.OriginalSaleProduct = null;
            _saleProductQualify.Size = new Size(869, 818);
            _saleProductQualify.TabIndex = 0;
            _saleProductQualify.CommandInvoked += SaleProductQualify_CommandInvoked;

            // WizardStepSaleProductEdit
            AutoScaleDimensions = new SizeF(6F, 13F);
            Controls.Add(_saleProductQualify);
            Name = "WizardStepSaleProductEdit";
            Size = new Size(869, 818);
            ResumeLayout(false);
            Load += WizardStepSaleProductEdit_Load;
        }

        private void WizardStepSaleProductEdit_Load(object sender, EventArgs e)
        {
            _saleProductQualify.ResizeControls();
        }

        private void SaleProductQualify_CommandInvoked(object sender, CommandEventArgs e)
        {
            OnCommandInvoked(sender, e);
        }

        public override string StepTitle => WizContext.EntityTitle;

        /// <summary>
        /// Initialize and the parent context are set before Bind, so the view has its user context
        /// and the wizard's config form when it binds the entity at CurrentStepId.
        /// </summary>
        public override void WizardOpening(AppWizardButton vizWizardButton)
        {
            Cursor.Current = Cursors.WaitCursor;

            _saleProductQualify.Initialize(CurrentUserContext);
            var saleProduct = WizContext.Entities[WizContext.CurrentStepId];
            _saleProductQualify.ParentWizContext = WizContext;
            // The view asks for the fields the wizard was opened with.
            _saleProductQualify.CurrentValidationReqs = WizContext.ConfigForm;
            _saleProductQualify.Bind(saleProduct);
        }

        /// <summary>
        /// Back starts disabled and is enabled only when there are several entities and this one is
        /// not the first. Next gets the Format_NEXT caption on the last entity, or when there is
        /// only one. With 3 entities at step 2, Back is enabled and Next gets that caption; at step
        /// 0, Back stays disabled.
        /// </summary>
        public override void WizardOpened(AppWizardButton vizWizardButton)
        {
            WizContext.OnWizardButtonSetEnabled(AppWizardButton.Back, false);

            if (WizContext.Entities.Count > 1)
            {
                if (WizContext.CurrentStepId > 0)
                    WizContext.OnWizardButtonSetEnabled(AppWizardButton.Back, true);

                if (WizContext.CurrentStepId == WizContext.Entities.Count - 1)
                    WizContext.OnWizardButtonSetCaption(AppWizardButton.Next, Provider.LayoutManager.Format_NEXT);
            }
            else
            {
                WizContext.OnWizardButtonSetEnabled(AppWizardButton.Back, false);
                WizContext.OnWizardButtonSetCaption(AppWizardButton.Next, Provider.LayoutManager.Format_NEXT);
            }
        }

        public DOConfigForm GetStepCurrentValidationReqs()
        {
            return _saleProductQualify.CurrentValidationReqs;
        }

        /// <summary>
        /// Returns the index of the next step, or -1 when the step does not move because the last
        /// entity was processed. With 2 entities, step 0 fills and validates entity 0 and returns
        /// 1; at step 1, CurrentStepId + 1 == Count holds and the quote is requested.
        /// </summary>
        public override int Next()
        {
            Cursor.Current = Cursors.WaitCursor;

            var bfTrade = GetBFTrade(CurrentUserContext);
            var saleProduct = WizContext.Entities[WizContext.CurrentStepId];
            // The view is filled into the entity before validation and registration so that both
            // see the user's latest edits.
            _saleProductQualify.Fill(saleProduct);
            if (WizContext.CurrentStepId <= WizContext.Entities.Count)
            {
                _saleProductQualify.ValidateStep();

                if (WizContext.CurrentStepId + 1 == WizContext.Entities.Count)
                {
                    var bfDealerzone = GetBFDealerzone(CurrentUserContext);
                    var productquote = bfDealerzone.RegisterSaleProducts(WizContext.Entities, WorkflowAction.Quote);

                    if (productquote != null)
                    {
                        // Register runs only when the quote needs referral and the user answers
                        // Yes; a No answer, or a quote without referral, keeps the Quote result.
                        if (productquote.RequiresReferral && ShowMessage(Provider.LayoutManager.Caption_QuoteReferralNotice, productquote.ReferredMessage + Environment.NewLine + Environment.NewLine + Provider.LayoutManager.Message_ConfirmProceed, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // When the quote came back with no products, any other-cover insurance
                            // product has its sale and tax amounts set to zero before the Register
                            // call.
                            if (productquote?.MviQuote?.Products?.Count == 0)
                            {
                                var firstOrDefault = WizContext.Entities.GetFirstItem<DOSaleProduct>(c => c.ProductClass == ProductClass.OtherCoverInsuranceProduct);

                                if (firstOrDefault != null)
                                {
                                    firstOrDefault.SaleAmount = 0;
                                    firstOrDefault.SaleTaxAmount = 0;
                                }
                            }
                            productquote = bfDealerzone.RegisterSaleProducts(WizContext.Entities, WorkflowAction.Register);
                        }
                        // A GeneralMessage is shown and the form is closed without setting its
                        // DialogResult, unlike the null-quote path below, which closes with OK.
                        if (!String.IsNullOrWhiteSpace(productquote?.GeneralMessage))
                        {
                            ShowMessage(Provider.LayoutManager.Caption_WarrantyRules, productquote.GeneralMessage, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            FindForm().Close();
                        }
                    }
                    else
                    {
                        var form = FindForm();
                        form.DialogResult = DialogResult.OK;
                        form.Close();
                    }
                }
                else
                {
                    return WizContext.CurrentStepId + 1;
                }
            }
            return -1;
        }

        /// <summary>
        /// Saves the view's edits into the current entity without validating, then returns the
        /// previous index.
        /// </summary>
        public override int Back()
        {
            var saleProduct = WizContext.Entities[WizContext.CurrentStepId];
            _saleProductQualify.Fill(saleProduct);

            return WizContext.CurrentStepId - 1;
        }

        public override int Close(CancelEventArgs e)
        {
            return -1;
        }

        public override void Bind(DOBase doBase)
        {
            _saleProductQualify.Bind(doBase);
        }

        private IContainer components;

        private PassengerSaleProductQualify _saleProductQualify;
    }
}
