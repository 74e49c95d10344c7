/*
 * Implements the single wizard step used for every sale product, wrapping a view that fills the
 * step. WizardOpening binds the entity at WizContext.CurrentStepId to the view, and WizardOpened
 * enables Back and relabels Next from that index and the entity count. Next copies the view back
 * into the entity and moves to the following index. On the last entity, Next instead registers the
 * whole collection with the dealer facade, optionally forces the sale after a referral prompt, and
 * closes the form. Back also copies the view back before stepping down one index. The shared state
 * is the context's Entities collection and CurrentStepId, which every override reads.
 */
using System;

using GarveRo.Core.DataObjects.Collections;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.DataObjects.DTI;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.RichClient.MC3Controls.View.Sale;

using Welvorio.RichClient.MC3Desktop.Controller;
using Welvorio.RichClient.MC3Desktop.Services.DTI;
using Welvorio.RichClient.MC3Desktop.Resources;
using Welvorio.RichClient.MC3Desktop.Views.Wizard;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Desktop.Administration.SaleProduct
{
    public class WizardStepSaleProductEdit : AppWizardStepBase<DOBaseCollection>
    {
        /// <summary>
        /// Edits the entity bound in WizardOpening or Bind; Fill writes its values back into that
        /// entity on Next and Back.
        /// </summary>
        private PassengerSaleProductQualify appPassengerSaleProduct;
        private System.ComponentModel.IContainer components = null;

        #region Constructors
        public WizardStepSaleProductEdit()
        {
            #region Controls

            InitializeComponent();

            #endregion
        }

        /// <summary>
        /// Used by the context's CreateStep; the base keeps the context, which is then reachable as
        /// WizContext.
        /// </summary>
        public WizardStepSaleProductEdit(ApplicationUserContext userContext, WizardContextSaleProduct wizContextSaleProduct)
            : base (userContext, wizContextSaleProduct)
        {


            #region Controls

            InitializeComponent();

           

            #endregion

        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Besides layout, this forwards the view's CommandInvoked to this step and runs
        /// ResizeControls on Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.appPassengerSaleProduct = new PassengerSaleProductQualify();
            this.SuspendLayout();
            
            this.appPassengerSaleProduct.CurrentSaleProduct = null;
            this.appPassengerSaleProduct.CurrentSaleVehicle = null;
            this.appPassengerSaleProduct.CurrentValidationReqs = null;
            this.appPassengerSaleProduct.Dock = System.Windows.Forms.DockStyle.Fill;
            this.appPassengerSaleProduct.Location = new System.Drawing.Point(0, 0);
            this.appPassengerSaleProduct.Name = "appPassengerSaleProduct";
            this.appPassengerSaleProduct.OriginalSaleProduct = null;
            this.appPassengerSaleProduct.Size = new System.Drawing.Size(869, 818);
            this.appPassengerSaleProduct.TabIndex = 0;
            this.appPassengerSaleProduct.CommandInvoked += new CommandInvokedEventHandler(CallParentCommandInvoked);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.appPassengerSaleProduct);
            this.Name = "WizardStepSaleProductEdit";
            this.Size = new System.Drawing.Size(869, 818);
            this.ResumeLayout(false);
            this.Load += new System.EventHandler(this.WizardStepBase_Resize);
            this.VisibleChanged += new EventHandler(WizardStepSaleProductEdit_VisibleChanged);
            this.Enter += new System.EventHandler(InvokeCommand);
        }

        #endregion

        private void InvokeCommand(object sender, System.EventArgs e)
        {
        }

        #region Command Handling
      
        /// <summary>
        /// Re-raises the view's commands as this step's own CommandInvoked event, so listeners on
        /// the step receive them.
        /// </summary>
        private void CallParentCommandInvoked(object sender, CommandEventArgs e)
        {
            OnCommandInvoked(sender, e);
        }

        #endregion
        /// <see cref="Welvorio.RichClient.MC3Controls.Wizard.AppWizardStepBase.StepTitle">
        public override string StepTitle
        {
            get
            {
                // Because EntityTitle reads the entity at CurrentStepId, the title follows
                // whichever sale product is showing.
                return WizContext.EntityTitle;
            }
        }

        #region IWizardStep Members     
        
        /// <see cref="Welvorio.RichClient.MC3Controls.Wizard.AppWizardStepBase<DOBaseCollection>.WizardOpening">
        public override void WizardOpening(AppWizardButton vizWizardButton)
        {
            // display wait cursor while everything loads - redirect method calls below as applicable
            System.Windows.Forms.Cursor oCursor = System.Windows.Forms.Cursor.Current;
            try
            {
                // The previous cursor is restored in the finally block even if Initialize or Bind
                // throws.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                // Initialize runs before Bind so the view has the user context when it receives
                // the entity.
                appPassengerSaleProduct.Initialize(this.CurrentUserContext);

                DOBase currentSaleProduct = WizContext.Entities[WizContext.CurrentStepId];

                appPassengerSaleProduct.CurrentSaleProductIndex = WizContext.CurrentStepId;

                appPassengerSaleProduct.Bind(currentSaleProduct);
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = oCursor;
            }
        }

        /// <see cref="Welvorio.RichClient.MC3Controls.Wizard.AppWizardStepBase<DOBaseCollection>.WizardOpened">
        public override void WizardOpened(AppWizardButton vizWizardButton)
        {
            //disable the back button if we're on the first step
            WizContext.OnWizardButtonSetEnabled(AppWizardButton.btnBack, false);

            // Back stays disabled unless there are several entities and this is not index 0, and
            // Next becomes Finish on the last index. For example, with 3 entities, index 2 enables
            // Back and shows Finish, while index 0 leaves Back disabled and Next unchanged.
            if (WizContext.Entities.Count > 1 )
            {
                  if (WizContext.CurrentStepId > 0)
                    WizContext.OnWizardButtonSetEnabled(AppWizardButton.btnBack, true);

                  if (WizContext.CurrentStepId == (WizContext.Entities.Count - 1))
                      WizContext.OnWizardButtonSetCaption(AppWizardButton.btnNext, Captions.GeneralFinish);                 
            }
            else
            {
                // With one entity, the only step is both first and last, so Back is off and Next
                // reads Finish.
                WizContext.OnWizardButtonSetEnabled(AppWizardButton.btnBack, false);
                WizContext.OnWizardButtonSetCaption(AppWizardButton.btnNext, Captions.GeneralFinish);   
            }
        }

        /// <see cref="Welvorio.RichClient.MC3Controls.Wizard.AppWizardStepBase<DOBaseCollection>.Next">
        public override int Next()
        {
            GetBFTrade(CurrentUserContext);

            DOBase currentSaleProduct = WizContext.Entities[WizContext.CurrentStepId];

            // Filling first means validation and registration see the user's latest edits to this
            // entity.
            appPassengerSaleProduct.Fill(currentSaleProduct);

            if (WizContext.CurrentStepId <= WizContext.Entities.Count)
            {
                //need to check validation requirements
                appPassengerSaleProduct.Validate();

                    // This branch is the last entity: with 2 entities, index 1 registers
                    // everything, while index 0 returns 1.
                    if  ((WizContext.CurrentStepId + 1) == WizContext.Entities.Count)
                    {

                        BFDealerzone bfDealerzone = GetBFDealerzone(CurrentUserContext);

                        // The whole collection is sent, not only the current entity, asking to
                        // continue to a quote; a null result is handled in the else branch.
                        DTIProductQuote productQuoter = bfDealerzone.RegisterSaleProducts(WizContext.Entities, WorkflowAction.ContinueToReceiveQuote);

                        if (productQuoter != null)
                        {
                            // Because of the &&, the yes/no prompt only appears when a referral is
                            // required, and a forced sale happens only on Yes.
                            if (productQuoter.RequiresReferral
                                && ShowMessage(Captions.MessageBoxVSCCQ,
                                    productQuoter.ReferredMessage + Environment.NewLine + Environment.NewLine + Captions.MessageBoxVSCCQ2, 
                                    System.Windows.Forms.MessageBoxButtons.YesNo, 
                                    System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                            {
                                // When the quote's product list for this class came back empty,
                                // the first sale product of class MVI has its amount and tax
                                // zeroed before forcing the sale.
                                if (productQuoter != null && productQuoter.MviQuote != null 
                                    && productQuoter.MviQuote.Products != null && productQuoter.MviQuote.Products.Count == 0)
                                {

                                    DOSaleProduct saleProductMVI = WizContext.Entities.GetFirstItem<DOSaleProduct>(unit => unit.ProductClass == ProductClass.MVI);

                                    if (saleProductMVI != null)
                                    {
                                        saleProductMVI.SaleAmount = 0;
                                        saleProductMVI.SaleTaxAmount = 0;
                                    }

                                }

                                // The result replaces productQuoter and may be null, which is why
                                // the next check uses ?.
                                productQuoter = bfDealerzone.RegisterSaleProducts(WizContext.Entities, WorkflowAction.ForceSell);
                                
                            }

                            // A general message is shown and the form closed; without one the form
                            // stays open and Next returns -1.
                            if (!String.IsNullOrWhiteSpace(productQuoter?.GeneralMessage))
                            {
                                ShowMessage( Captions.WrapUpPASTitle,
                                             productQuoter.GeneralMessage,
                                             System.Windows.Forms.MessageBoxButtons.OK,
                                             System.Windows.Forms.MessageBoxIcon.Information);

                                System.Windows.Forms.Form f = this.FindForm();
                                f.Close();
                            }
                        }
                        else // We didn't get anything back from dti.
                        {
                            // With no result at all, the form closes with DialogResult OK.
                            System.Windows.Forms.Form f = this.FindForm();
                            f.DialogResult = System.Windows.Forms.DialogResult.OK;
                            f.Close();

                        }
                    }
                    else
                    {
                       return WizContext.CurrentStepId + 1;
                    }
            }

            // On the last entity, every branch ends here with -1 rather than a step index.
            return -1;
        }

        /// <see cref="Welvorio.RichClient.MC3Controls.Wizard.AppWizardStepBase<DOBaseCollection>.Back">
        public override int Back()
        {
            DOBase currentSaleProduct = WizContext.Entities[WizContext.CurrentStepId];

            appPassengerSaleProduct.Fill(currentSaleProduct);

            // Index 0 would yield -1, but WizardOpened keeps Back disabled there.
            return WizContext.CurrentStepId - 1 ;
        }

        /// <see cref="Welvorio.RichClient.MC3Controls.Wizard.AppWizardStepBase<DOBaseCollection>.Close">
        public override int Close(System.ComponentModel.CancelEventArgs e)
        {
            return -1;
        }

        /// <see cref="Welvorio.RichClient.MC3Controls.Wizard.AppWizardStepBase<DOBaseCollection>.Bind">
        public override void Bind(Framework.Core.DataObjects.DOBase doBase)
        {
            // Passes the entity straight to the hosted view.
            appPassengerSaleProduct.Bind(doBase);
        }

        #endregion      

        private void WizardStepBase_Resize(object sender, EventArgs e)
        {
            // Wired to Load in InitializeComponent, so the view's controls are sized once the step
            // loads.
            appPassengerSaleProduct.ResizeControls();
        }

        private void WizardStepSaleProductEdit_VisibleChanged(object sender, EventArgs e)
        {
        }
      
     }
}
