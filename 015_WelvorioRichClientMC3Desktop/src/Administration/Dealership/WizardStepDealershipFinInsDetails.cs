using System.ComponentModel;
using System.Windows.Forms;
using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.RichClient.MC3Controls.View.Administration;

using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities;
using Welvorio.Utilities.BusinessUtilities.Session;


using Welvorio.Utilities.Common;

namespace Welvorio.RichClient.MC3Desktop.Administration.Dealership
{
    /// <summary>
    /// Finance and insurance details step. It is reached from the workshop step or straight from
    /// the contact details step.
    /// </summary>
    public class WizardStepDealershipFinInsDetails : AppWizardStepBase<DOCompany>
    {
        #region Constructor, VariableDeclaration, Dispose
        private Welvorio.RichClient.MC3Controls.View.Administration.DealershipFinInsDetails dealershipFinInsDetails1;
		private System.ComponentModel.IContainer components;
		
		/// <summary>
		/// constructor only for visual studio designer
		/// </summary>
        public WizardStepDealershipFinInsDetails() : base()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// constructor to be used normally
		/// </summary>
        public WizardStepDealershipFinInsDetails(ApplicationUserContext userContext, WizardContextDealership wizContextDealership) : 
			base(userContext, wizContextDealership)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) 
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            this.dealershipFinInsDetails1 = new Welvorio.RichClient.MC3Controls.View.Administration.DealershipFinInsDetails();
			this.SuspendLayout();
			// 
            // dealershipFinInsDetails1
			// 
            this.dealershipFinInsDetails1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dealershipFinInsDetails1.Location = new System.Drawing.Point(0, 0);
            this.dealershipFinInsDetails1.Name = Strings.SURNAME_NAME;
            this.dealershipFinInsDetails1.Size = new System.Drawing.Size(607, 350);
            this.dealershipFinInsDetails1.TabIndex = 1;
            //
            // WizardStepDealershipFinInsDetails
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.dealershipFinInsDetails1);
            this.Name = "WizardStepDealershipFinInsDetails";
            this.Size = new System.Drawing.Size(607, 350);
            this.ResumeLayout(false);
		}
        #endregion Constructor, VariableDeclaration, Dispose

        #region Wizard
        #region	Public Properties
        public override string StepTitle
        {
            get
            {
                return Strings.STEP_TITLE_DEALERSHIP_FINANCE_INSURANCEDETAILS;
            }
        }
        #endregion Public Properties
        #region Optional Protected 'Wizard' Methods/Properties

        /// <summary>
        /// Called when the step has been opened
        /// </summary>
        /// <param name="vizWizardButton"></param>
        public override void WizardOpened(AppWizardButton vizWizardButton)
        {
            // Initialize runs before Bind on every open, so the view reflects the entity's current
            // state.
            dealershipFinInsDetails1.Initialize(CurrentUserContext);
            dealershipFinInsDetails1.Bind(WizContext.CurrentEntity);
        }
        #endregion Optional Protected 'Wizard' Methods/Properties

        #region Optional Protected 'Step' Methods/Properties
        /// <summary>
        /// Called when the 'Next' button has been pressed
        /// Must return the 'Step' we need to navigate or '0' to stay on this step
        /// </summary>
        /// <returns></returns>
        public override int Next()
        {
            // The fields are copied into the entity before moving on. Nothing is persisted until
            // the extension step.
            dealershipFinInsDetails1.Fill(WizContext.CurrentEntity);
            // Step 7 is the finance and insurance display step.
            return 7;
        }

        /// <summary>
        /// Called when the 'Back' button has been pressed
        /// </summary>
        /// <returns></returns>
        public override int Back()
        {
            dealershipFinInsDetails1.Fill(WizContext.CurrentEntity);

			// Back must mirror the forward route from contact details. With a service department
			// the workshop step (5) was visited; without one it was skipped, so Back goes to
			// contact details (4).
			if (WizContext.CurrentEntity.SalesStatusHasServiceDepartment)
			{
				return 5;
			}
			return 4;
		}

        /// <summary>
        /// Called when the form has been closed (or aborted)
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int Close(CancelEventArgs e)
        {
            return 0;
        }
        #endregion
        #endregion Option
    }
}
