/*
 * Hosts a PhysicalAddress view that fills the step and moves data between it and the wizard's
 * shared company entity. On opening, the view gets the user context and is bound to
 * WizContext.CurrentEntity. Next and Back both write the view's edits back into that entity before
 * returning a step number. Next picks the following step from IsSameAddress, and Back always
 * returns 1.
 */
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
    /// Summary description for WizardStepDealershipPhysicalAddress.
    /// </summary>
    public class WizardStepDealershipPhysicalAddress : AppWizardStepBase<DOCompany>
    {
        #region Constructor, VariableDeclaration, Dispose
        /// <summary>
        /// Child view. Bind shows the entity's data in it, and Fill copies its edits back into the
        /// entity.
        /// </summary>
        private Welvorio.RichClient.MC3Controls.View.Administration.PhysicalAddress physicalAddress1;
        private System.ComponentModel.IContainer components;
        
        /// <summary>
        /// constructor only for visual studio designer
        /// </summary>
        public WizardStepDealershipPhysicalAddress() : base()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        /// <summary>
        /// constructor to be used normally
        /// </summary>
        public WizardStepDealershipPhysicalAddress(ApplicationUserContext userContext, WizardContextDealership wizContextDealership) : 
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
            // The components container is not assigned in InitializeComponent, so this branch only
            // runs if it is set elsewhere.
            if (disposing && (components != null)) 
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.physicalAddress1 = new Welvorio.RichClient.MC3Controls.View.Administration.PhysicalAddress();
            this.SuspendLayout();
            // 
            // physicalAddress1
            // 
            this.physicalAddress1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.physicalAddress1.Location = new System.Drawing.Point(0, 0);
            this.physicalAddress1.Name = Strings.SURNAME_NAME;
            this.physicalAddress1.Size = new System.Drawing.Size(607, 350);
            this.physicalAddress1.TabIndex = 1;
            // 
            // WizardStepDealershipPhysicalAddress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.physicalAddress1);
            this.Name = "WizardStepDealershipPhysicalAddress";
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
                return Strings.STEP_TITLE_DEALERSHIP_PHYSICALADDRESS;
            }
        }
        #endregion Public Properties

        #region Optional Protected 'Wizard' Methods/Properties
        public override void WizardOpened(AppWizardButton vizWizardButton)
        {
            // Initialize runs before Bind, the same order every other shown step uses.
            physicalAddress1.Initialize(CurrentUserContext);
            physicalAddress1.Bind(WizContext.CurrentEntity);
        }
        #endregion Optional Protected 'Wizard' Methods/Properties

        #region Optional Protected 'Step' Methods/Properties
        public override int Next()
        {
            // Fill runs before the flag is read, so the check sees whatever this view wrote into
            // the entity.
            physicalAddress1.Fill(WizContext.CurrentEntity);

            // For example, if IsSameAddress is true, Next returns 4 and skips step 3.
            // WizardStepDealershipContactDetails.Back tests the same flag to return 2 or 3, so the
            // two steps must stay matched.
            if (WizContext.CurrentEntity.IsSameAddress)
            {
                return 4;
            }
            return 3;
        }

        public override int Back()
        {
            // Edits are saved on Back as well, so they are kept if the user returns to this page.
            physicalAddress1.Fill(WizContext.CurrentEntity);
            return 1;
            }

        public override int Close(CancelEventArgs e)
        {
            return 0;
        }
        #endregion
        #endregion Option
    }
}
