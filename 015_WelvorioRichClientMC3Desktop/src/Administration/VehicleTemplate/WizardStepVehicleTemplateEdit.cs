/*
 * Hosts the VehicleTemplate editing view as the wizard's edit step. On opening it disables Back,
 * relabels Next as "Save" and binds the view to the context's current entity. Next copies the
 * edits into the entity, saves OriginalEntity and CurrentEntity through BFVehicle and returns to
 * the list, while Close returns without saving. Commands raised inside the view are passed up to
 * the wizard between a Fill and a new Bind.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Desktop.Administration.VehicleTemplate
{
    public class WizardStepVehicleTemplateEdit : AppWizardStepBase<DOVehicleTemplate>
    {
        #region Fields (2) 

        /// <summary>
        /// The type is written with its full name, as the class name stands here.
        /// </summary>
        private Welvorio.RichClient.MC3Controls.View.Administration.VehicleTemplate m_viewEdit;
        private IContainer components;
        #endregion Fields 

        #region Constructors (2) 

        public WizardStepVehicleTemplateEdit()
        {
            InitializeComponent();
        }

        public WizardStepVehicleTemplateEdit(ApplicationUserContext userContext, WizardContextVehicleTemplate wizContextVehicleTemplate)
            :
            base(userContext, wizContextVehicleTemplate)
        {
            InitializeComponent();
        }

        #endregion Constructors 

        #region Properties (1) 

        public override string StepTitle
        {
            get
            {
                return "Present Vehicle Template";
            }
        }
        #endregion Properties 

        #region Methods (4) 

        // Protected Methods (1) 

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Public Methods (3) 

        public override void WizardOpened(AppWizardButton vizWizardButton)
        {
            // Back is disabled rather than hidden, so the step is left through Save or Close.
            WizContext.OnWizardButtonSetEnabled(AppWizardButton.Back, false);
            WizContext.OnWizardButtonSetCaption(AppWizardButton.Next, "Save");
            m_viewEdit.Initialize(CurrentUserContext);
            m_viewEdit.Bind(WizContext.CurrentEntity);
        }

        public override int Next()
        {
            BFVehicle bfVehicleTemplate = GetBFVehicle(CurrentUserContext);

            // Fill runs first so that the saved entity holds the edits made in the view.
            m_viewEdit.Fill(WizContext.CurrentEntity);

            // On Add, the list step clears OriginalEntity before this save.
            bfVehicleTemplate.SaveVehicleTemplate(WizContext.OriginalEntity, WizContext.CurrentEntity);

            return (int)WizardContextVehicleTemplate.StepId.EntityList;
        }

        public override int Close(CancelEventArgs e)
        {
            // Close returns to the list without Fill or a save, so the view's edits are not saved.
            return (int)WizardContextVehicleTemplate.StepId.EntityList;
        }

        // Private Methods (2) 

        private void InitializeComponent()
        {
            this.m_viewEdit = new Welvorio.RichClient.MC3Controls.View.Administration.VehicleTemplate();
            this.SuspendLayout();
            // 
            // m_viewEdit
            // 
            this.m_viewEdit.Dock = DockStyle.Fill;
            this.m_viewEdit.Location = new Point(0, 0);
            this.m_viewEdit.Name = "m_viewEdit";
            this.m_viewEdit.Size = new Size(560, 221);
            this.m_viewEdit.TabIndex = 0;
            this.m_viewEdit.CommandInvoked += new CommandInvokedEventHandler(InvokeCommand);
            // 
            // WizardStepEdit
            // 
            this.Controls.Add(this.m_viewEdit);
            this.Name = "WizardStepEdit";
            this.Size = new Size(560, 221);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The order matters. Fill puts the current edits into the entity before the command
        /// handler sees it, and Bind afterwards shows any change the handler made to the entity,
        /// such as a newly attached vehicle.
        /// </summary>
        private void InvokeCommand(object sender, CommandEventArgs e)
        {
            m_viewEdit.Fill(WizContext.CurrentEntity);
            OnCommandInvoked(sender, e);
            m_viewEdit.Bind(WizContext.CurrentEntity);
        }
        #endregion Methods 
    }
}
