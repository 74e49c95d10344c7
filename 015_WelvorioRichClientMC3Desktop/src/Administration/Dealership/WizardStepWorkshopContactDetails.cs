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
	/// Wizard step for the dealership's workshop contacts. It is reached from the contact details
	/// step only when the dealership has a service department.
	/// </summary>
	public class WizardStepWorkshopContactDetails : AppWizardStepBase<DOCompany>
	{
		#region Constructor, VariableDeclaration, Dispose
        private Welvorio.RichClient.MC3Controls.View.Administration.WorkshopContactDetails workshopContactDetails1;
        private System.ComponentModel.IContainer components;
		
		/// <summary>
		/// constructor only for visual studio designer
		/// </summary>
		public WizardStepWorkshopContactDetails() : base()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// constructor to be used normally
		/// </summary>
		public WizardStepWorkshopContactDetails(ApplicationUserContext userContext, WizardContextDealership wizContextDealership) : 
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
            this.workshopContactDetails1 = new Welvorio.RichClient.MC3Controls.View.Administration.WorkshopContactDetails();
			this.SuspendLayout();
			// 
            // workshopContactDetails1
			// 
            this.workshopContactDetails1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.workshopContactDetails1.Location = new System.Drawing.Point(0, 0);
            this.workshopContactDetails1.Name = Strings.SURNAME_NAME;
            this.workshopContactDetails1.Size = new System.Drawing.Size(607, 350);
            this.workshopContactDetails1.TabIndex = 1;
            //
            // WizardStepWorkshopContactDetails
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.workshopContactDetails1);
            this.Name = "WizardStepWorkshopContactDetails";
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
                return Strings.STEP_TITLE_DEALERSHIP_WORKSHOPCONTACTDETAILS;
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
            // The view is initialized with the user context before Bind loads the entity into it.
            workshopContactDetails1.Initialize(CurrentUserContext);
			// The view is bound on every open, so the fields show whatever earlier steps wrote
			// into the shared entity.
			workshopContactDetails1.Bind(WizContext.CurrentEntity);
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
            // The fields are copied into the entity before leaving, so the input survives
            // navigation. Nothing is saved here; the save happens on the extension step.
            workshopContactDetails1.Fill(WizContext.CurrentEntity);
            // Step 6 is the finance and insurance details step.
            return 6;
        }

        /// <summary>
        /// Called when the 'Back' button has been pressed
        /// </summary>
        /// <returns></returns>
        public override int Back()
		{
			// The fields are written back on Back as well, so moving backwards loses no input.
			workshopContactDetails1.Fill(WizContext.CurrentEntity);

            // Step 4 is the dealership contact details step.
            return 4;
		}

		/// <summary>
		/// Called when the form has been closed (or aborted)
		/// </summary>
		/// <param name="e"></param>
		/// <returns></returns>
		public override int Close(CancelEventArgs e)
		{
			// Returning 0 adds nothing to closing this step.
			return 0;
		}
        #endregion
        #endregion Option

    }
}
