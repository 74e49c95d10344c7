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
    /// Summary description for WizardStepDealershipPostalAddress.
    /// </summary>
    public class WizardStepDealershipPostalAddress : AppWizardStepBase<DOCompany>
    {
        #region Constructor, VariableDeclaration, Dispose

        /// <summary>
        /// Postal address step. It is only reached when the physical step found that the postal
        /// address differs.
        /// </summary>
        private Welvorio.RichClient.MC3Controls.View.Administration.PostalAddress postalAddress1;
        private System.ComponentModel.IContainer components;
        
        /// <summary>
        /// constructor only for visual studio designer
        /// </summary>
        public WizardStepDealershipPostalAddress() : base()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        /// <summary>
        /// constructor to be used normally
        /// </summary>
        public WizardStepDealershipPostalAddress(ApplicationUserContext userContext, WizardContextDealership wizContextDealership) : 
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
            this.postalAddress1 = new Welvorio.RichClient.MC3Controls.View.Administration.PostalAddress();
            this.SuspendLayout();
            // 
            // postalAddress1
            // 
            this.postalAddress1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.postalAddress1.Location = new System.Drawing.Point(0, 0);
            this.postalAddress1.Name = Strings.SURNAME_NAME;
            this.postalAddress1.Size = new System.Drawing.Size(607, 350);
            this.postalAddress1.TabIndex = 1;
            // 
            // WizardStepDealershipPostalAddress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.postalAddress1);
            this.Name = "WizardStepDealershipPostalAddress";
            this.Size = new System.Drawing.Size(607, 350);
            this.ResumeLayout(false);
        }
        #endregion Constructor, VariableDeclaration, Dispose

        #region Wizard
        #region Public Properties
        public override string StepTitle
        {
            get
            {
                return Strings.STEP_TITLE_DEALERSHIP_POSTALADDRESS;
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
            postalAddress1.Initialize(CurrentUserContext);
            // Binding happens on every open, so any change made on the physical address step is
            // visible here.
            postalAddress1.Bind(WizContext.CurrentEntity);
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
            // The postal fields are written into the shared entity before leaving. The save comes
            // later on the extension step.
            postalAddress1.Fill(WizContext.CurrentEntity);
            // Step 4 is the contact details step.
            return 4;
        }

        /// <summary>
        /// Called when the 'Back' button has been pressed
        /// </summary>
        /// <returns></returns>
        public override int Back()
        {
            // The fields are also filled on Back, so returning to the physical address keeps this
            // input.
            postalAddress1.Fill(WizContext.CurrentEntity);
            // Step 2 is the physical address step.
            return 2;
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
