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
    /// Read-only style display step for finance and insurance. It sits between the finance and
    /// insurance details step and the extension step.
    /// </summary>
    public class WizardStepDealershipFinInsDisplay : AppWizardStepBase<DOCompany>
    {
        #region Constructor, VariableDeclaration, Dispose
        private Welvorio.RichClient.MC3Controls.View.Administration.DealershipFinInsDisplay dealershipFinInsDisplay1;
		private System.ComponentModel.IContainer components;
		
		/// <summary>
		/// constructor only for visual studio designer
		/// </summary>
        public WizardStepDealershipFinInsDisplay() : base()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// constructor to be used normally
		/// </summary>
        public WizardStepDealershipFinInsDisplay(ApplicationUserContext userContext, WizardContextDealership wizContextDealership) : 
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
            this.dealershipFinInsDisplay1 = new Welvorio.RichClient.MC3Controls.View.Administration.DealershipFinInsDisplay();
			this.SuspendLayout();
			// 
            // dealershipFinInsDisplay1
			// 
            this.dealershipFinInsDisplay1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dealershipFinInsDisplay1.Location = new System.Drawing.Point(0, 0);
            this.dealershipFinInsDisplay1.Name = Strings.SURNAME_NAME;
            this.dealershipFinInsDisplay1.Size = new System.Drawing.Size(607, 350);
            this.dealershipFinInsDisplay1.TabIndex = 1;
            //
            // WizardStepDealershipFinInsDisplay
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.dealershipFinInsDisplay1);
            this.Name = "WizardStepDealershipFinInsDisplay";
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
                return Strings.STEP_TITLE_DEALERSHIP_FININSDISPLAY;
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
            // The view is initialized with the user context before the shared dealership entity is
            // bound to it.
            dealershipFinInsDisplay1.Initialize(CurrentUserContext);
            dealershipFinInsDisplay1.Bind(WizContext.CurrentEntity);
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
            // The view's values are written into the shared entity before moving on. Saving is
            // left to the extension step.
            dealershipFinInsDisplay1.Fill(WizContext.CurrentEntity);
            // Step 8 is the extension step, where the save happens.
            return 8;
        }

        /// <summary>
        /// Called when the 'Back' button has been pressed
        /// </summary>
        /// <returns></returns>
        public override int Back()
        {
            // The view's values are written to the entity here too, so going back keeps them.
            dealershipFinInsDisplay1.Fill(WizContext.CurrentEntity);

            // Step 6 is the finance and insurance details step, one before this one.
            return 6;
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
