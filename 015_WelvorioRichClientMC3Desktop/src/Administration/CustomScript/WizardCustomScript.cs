/*
 * Sets up the custom script administration wizard. The wizard form creates a context, and the
 * context decides which step control to show for a step number; it starts on the list step. Steps
 * move by returning or requesting a StepId value cast to an integer, and the context builds the
 * matching step in CreateStep. In the shown steps, the list opens the edit step and the edit step
 * returns to the list. OperationId values record whether the current entity is being added or
 * edited.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Desktop.Administration.CustomScript
{
    public class WizardCustomScript : AppWizardBase<DOLookupExternal>
    {
        // ---------------------------------------------------------------------
        private IContainer components = null;

        // ---------------------------------------------------------------------
        public WizardCustomScript()
        {
            // This constructor only builds the layout and creates no wizard context.
            InitializeComponent();
        }

        // ---------------------------------------------------------------------
        public WizardCustomScript(
            ApplicationUserContext userContext,
            VehicleClass vehicleClass
            )
            : base(userContext, new WizardContextCustomScript(userContext, vehicleClass))
        {
            // The context was already created in the base call, from the same user context and
            // vehicle class.
            InitializeComponent();
        }

        // ---------------------------------------------------------------------
        protected override void Dispose(
            bool disposing
            )
        {
            // components is never assigned in this class, so the check keeps Dispose from touching
            // a null container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            AutoScaleBaseSize = new Size(5, 13);
            Text = AdministrationResources.Z65054;
            ClientSize = new Size(592, 366);
            Name = "WizardCustomScript";
        }

        #endregion
    }

    public class WizardContextCustomScript : AppWizardContextBase<DOLookupExternal>
    {
        // ---------------------------------------------------------------------
        public WizardContextCustomScript(
            ApplicationUserContext userContext,
            VehicleClass vehicleClass
            )
            : base(userContext, vehicleClass)
        {}

        // ---------------------------------------------------------------------
        #region overrides of AppWizardContextBase<DOLookupExternal>
        protected override AppWizardStepBase<DOLookupExternal> CreateStep(Int32 stepId)
        {
            // A fresh step control is built for each requested id, and each one is given this
            // context so every step shares the same current entity and operation.
            switch (stepId)
            {
                case (Int32)StepId.EntityList:
                    return new WizardStepCustomScriptList(CurrentUserContext, this);
                case (Int32)StepId.EntityEdit:
                    return new WizardStepCustomScriptEdit(CurrentUserContext, this);
                default:
                    // Any id outside StepId builds no step.
                    return null;
            }
        }

        protected override Int32 FirstStepId
        {
            // The wizard opens on the list, so an entity is chosen there before any edit step
            // runs.
            get { return (Int32)StepId.EntityList; }
        }
        #endregion overrides of AppWizardContextBase<DOLookupExternal>

        // ---------------------------------------------------------------------
        // Step Identifiers
        // ---------------------------------------------------------------------
        public enum StepId
        {
            /// <summary>
            /// With implicit values, EntityList is 0 and EntityEdit is 1. Steps return these
            /// integers, so reordering the members changes where navigation goes.
            /// </summary>
            EntityList,
            EntityEdit
        }

        public enum OperationId
        {
            /// <summary>
            /// Add is 0 and Edit is 1. These values are stored in the context's CurrentOperationId.
            /// </summary>
            Add,
            Edit
        }
    }
}
