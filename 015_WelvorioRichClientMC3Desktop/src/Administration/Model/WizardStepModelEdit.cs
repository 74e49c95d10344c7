/*
 * Provides the wizard's edit step, which has one editor for vehicle models and one for vehicle
 * variants. Both fill the same area, so opening the step hides both and then shows and binds only
 * the one matching the current entity's collection. Next copies that editor's values into the
 * entity and then saves it.
 */
namespace Welvorio.RichClient.MC3Desktop.Administration.Model
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using Welvorio.Package.Core.BusinessFacade;
    using Welvorio.Package.Core.DataObjects;
    using Welvorio.RichClient.MC3Controls.View.Administration;
    using Welvorio.RichClient.MC3Controls.Wizard;
    using Welvorio.Utilities.BusinessUtilities.Session;
    using global::Resources;

    public class WizardStepModelEdit : AppWizardStepBase<DOLookupExternal>
    {
        private VehicleModel Model;
        private VehicleVariant Variant;
        private IContainer components;

        public WizardStepModelEdit()
        {
            this.InitializeComponent();
        }

        public WizardStepModelEdit(ApplicationUserContext userContext, WizardContextModel wizContextModel) : base(userContext, wizContextModel)
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both editors fill the whole step at the same position, so which one the user sees
        /// depends only on the Visible flags set in WizardOpened.
        /// </summary>
        private void InitializeComponent()
        {
            this.Model = new VehicleModel();
            this.Variant = new VehicleVariant();
            base.SuspendLayout();
            this.Model.Dock = DockStyle.Fill;
            this.Model.Location = new System.Drawing.Point(0, 0);
            this.Model.Name = StringTable.CachedString1774();
            this.Model.Size = new System.Drawing.Size(560, 0xdd);
            this.Model.TabIndex = 0;
            this.Variant.Dock = DockStyle.Fill;
            this.Variant.Location = new System.Drawing.Point(0, 0);
            this.Variant.Name = StringTable.CachedString1775();
            this.Variant.Size = new System.Drawing.Size(560, 0xdd);
            this.Variant.TabIndex = 0;
            base.Controls.Add(this.Model);
            base.Controls.Add(this.Variant);
            base.Name = StringTable.CachedString1776();
            base.Size = new System.Drawing.Size(560, 0xdd);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// The step expects an entity to be set, because it reads CurrentEntity.Collection without
        /// a null check. Only the matching editor fills the entity, so the save sees the edited
        /// values.
        /// </summary>
        public override int Next()
        {
            BFEnvironment environment = base.GetBFEnvironment(base.CurrentUserContext);
            if (base.WizContext.CurrentEntity.Collection == LookupExternalCollection.VehicleModel)
            {
                this.Model.Fill(base.WizContext.CurrentEntity);
            }
            else if (base.WizContext.CurrentEntity.Collection == LookupExternalCollection.VehicleVariant)
            {
                this.Variant.Fill(base.WizContext.CurrentEntity);
            }
            // The save call is made for every collection, including one that matches neither
            // editor; in that case the entity is saved without any editor filling it.
            environment.SaveLookupExternal(null, base.WizContext.CurrentEntity);
            return 0;
        }

        /// <summary>
        /// Returns 0 and leaves the event arguments unchanged.
        /// </summary>
        public override int Close(CancelEventArgs e)
        {
            return 0;
        }

        public override void WizardOpened(AppWizardButton vizWizardButton)
        {
            // Back is disabled, as on the other edit steps (this step has no Back of its own); Next saves.
            base.WizContext.OnWizardButtonSetEnabled(AppWizardButton.Back, false);
            base.WizContext.OnWizardButtonSetCaption(AppWizardButton.Back, StringTable.CachedString1712());
            // Both editors are hidden first so that one left visible by an earlier entity cannot
            // remain on screen. If neither collection matches, both stay hidden.
            this.Model.Visible = false;
            this.Variant.Visible = false;
            if (base.WizContext.CurrentEntity.Collection == LookupExternalCollection.VehicleModel)
            {
                this.Model.Visible = true;
                // Initialize runs before Bind for each editor.
                this.Model.Initialize(base.CurrentUserContext);
                this.Model.Bind(base.WizContext.CurrentEntity);
            }
            else if (base.WizContext.CurrentEntity.Collection == LookupExternalCollection.VehicleVariant)
            {
                this.Variant.Visible = true;
                this.Variant.Initialize(base.CurrentUserContext);
                this.Variant.Bind(base.WizContext.CurrentEntity);
            }
        }

        /// <summary>
        /// The title is empty when the collection is neither model nor variant.
        /// </summary>
        public override string StepTitle
        {
            get
            {
                string str = string.Empty;
                if (base.WizContext.CurrentEntity.Collection == LookupExternalCollection.VehicleModel)
                {
                    str = StringTable.CachedString1768();
                }
                else if (base.WizContext.CurrentEntity.Collection == LookupExternalCollection.VehicleVariant)
                {
                    str = StringTable.CachedString1765();
                }
                return str;
            }
        }
    }
}
