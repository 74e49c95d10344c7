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
	/// Contact details step. Its Next and Back branch on flags of the entity, so some steps are
	/// skipped depending on the dealership.
	/// </summary>
	public class WizardStepDealershipContactDetails : AppWizardStepBase<DOCompany>
    {
        #region Constructor, VariableDeclaration, Dispose
        private Welvorio.RichClient.MC3Controls.View.Administration.DealershipContactDetails dealershipContactDetails1;
        private System.ComponentModel.IContainer components;
		
		/// <summary>
		/// constructor only for visual studio designer
		/// </summary>
        public WizardStepDealershipContactDetails() : base()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// constructor to be used normally
		/// </summary>
        public WizardStepDealershipContactDetails(ApplicationUserContext userContext, WizardContextDealership wizContextDealership) : 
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
            this.dealershipContactDetails1 = new Welvorio.RichClient.MC3Controls.View.Administration.DealershipContactDetails();
			this.SuspendLayout();
			// 
			// DealershipContactDetails1
			// 
            this.dealershipContactDetails1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dealershipContactDetails1.Location = new System.Drawing.Point(0, 0);
            this.dealershipContactDetails1.Name = Strings.SURNAME_NAME;
            this.dealershipContactDetails1.Size = new System.Drawing.Size(607, 350);
            this.dealershipContactDetails1.TabIndex = 1;
			// 
			// WizardStepDealershipContactDetails
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.dealershipContactDetails1);
            this.Name = Strings.DEALERSHIP_CONTACTDETAILS_WIZARDSTEP_NAME;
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
                return Strings.STEP_TITLE_DEALERSHIP_CONTACTDETAILS;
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
            // The view is initialized before the entity is bound.
            dealershipContactDetails1.Initialize(CurrentUserContext);
			dealershipContactDetails1.Bind(WizContext.CurrentEntity);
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
            // The view's values are copied into the entity before the flag checks, since later
            // steps and the branch below read from that entity.
            dealershipContactDetails1.Fill(WizContext.CurrentEntity);
			// The workshop contacts step (5) is only for dealerships with a service department.
			// Others go straight to finance and insurance details (6).
			if (WizContext.CurrentEntity.SalesStatusHasServiceDepartment)
			{
				return 5;
			}
				return 6;
        }

        /// <summary>
        /// Called when the 'Back' button has been pressed
        /// </summary>
        /// <returns></returns>
        public override int Back()
		{
			dealershipContactDetails1.Fill(WizContext.CurrentEntity);
			// Back mirrors the forward route. When IsSameAddress is set the postal step was
			// skipped, so Back returns to the physical address (2); otherwise it returns to the
			// postal address (3).
			if (WizContext.CurrentEntity.IsSameAddress)
			{
				return 2;
			}
			return 3;
		}

		/// <summary>
		/// Called when the form has been closed (or aborted)
		/// </summary>
		/// <param name="e"></param>
		/// <returns></returns>
		public override int Close(CancelEventArgs e)
		{
			// Returns 0, so this step adds no special handling to closing the form.
			return 0;
		}
        #endregion
        #endregion Option
    }
}
