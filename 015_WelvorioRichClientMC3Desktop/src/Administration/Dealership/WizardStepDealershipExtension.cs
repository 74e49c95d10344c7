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
	/// Last step of the dealership wizard. It collects the extension data and is the only step
	/// shown that saves the company.
	/// </summary>
	public class WizardStepDealershipExtension : AppWizardStepBase<DOCompany>
	{
		#region Constructor, VariableDeclaration, Dispose
        private Welvorio.RichClient.MC3Controls.View.Administration.DealershipExtension dealershipExtension1;
        private System.ComponentModel.IContainer components;
		
		/// <summary>
		/// constructor only for visual studio designer
		/// </summary>
        public WizardStepDealershipExtension() : base()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// constructor to be used normally
		/// </summary>
        public WizardStepDealershipExtension(ApplicationUserContext userContext, WizardContextDealership wizContextDealership) : 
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
            this.dealershipExtension1 = new Welvorio.RichClient.MC3Controls.View.Administration.DealershipExtension();
			this.SuspendLayout();
			// 
			// dealershipExtension1
			// 
            this.dealershipExtension1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dealershipExtension1.Location = new System.Drawing.Point(0, 0);
            this.dealershipExtension1.Name = Strings.SURNAME_NAME;
            this.dealershipExtension1.Size = new System.Drawing.Size(607, 350);
            this.dealershipExtension1.TabIndex = 1;
            this.dealershipExtension1.CreateFormCommandInvoked += new Welvorio.RichClient.MC3Controls.View.Base.CreateFormCommandInvokedEventHandler(ExtensionView_CreateFormCommandInvoked);
			// 
            // WizardStepDealershipExtension
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.dealershipExtension1);
			this.Name = "WizardStepDealershipExtension";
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
                return Strings.STEP_TITLE_DEALERSHIP_EXTENSION_VIEW;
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
            // On this final step the Next button acts as Update and triggers the save.
            WizContext.OnWizardButtonSetCaption(AppWizardButton.Next, Strings.BUTTON_CAPTION_UPDATE);
			// The view is initialized before the entity is bound, as on the other steps.
			dealershipExtension1.Initialize(CurrentUserContext);
            dealershipExtension1.Bind(WizContext.CurrentEntity);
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
            // The view is filled into the entity first, so the save includes this step's changes
            // together with everything earlier steps wrote into the same entity.
            BFCompany biz = GetBFCompany(CurrentUserContext);
            dealershipExtension1.Fill(WizContext.CurrentEntity);
			// The company is saved with null as the first argument. The entity carries the data
			// from all steps.
			biz.SaveCompany(null, WizContext.CurrentEntity);
            // Returning 0 keeps the wizard on this step after the save.
            return 0;
        }

        /// <summary>
        /// Called when the 'Back' button has been pressed
        /// </summary>
        /// <returns></returns>
        public override int Back()
		{
            dealershipExtension1.Fill(WizContext.CurrentEntity);
            // Step 7 is the finance and insurance display step.
            return 7;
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

        /// <summary>
        /// Creates the form requested by the command
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        private Welvorio.RichClient.MC3Controls.View.Base.AppFormBase ExtensionView_CreateFormCommandInvoked(object sender, Welvorio.Utilities.BusinessUtilities.Events.CommandEventArgs e)
        {
            // Forms requested by the extension view are created through Home with the current
            // user's context.
            return Home.CreateForm(CurrentUserContext, e);
        }
        #endregion Option
		#endregion Wizard
	}
}
