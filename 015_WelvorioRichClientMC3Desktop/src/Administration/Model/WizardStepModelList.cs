/*
 * Shows lookup records as a tree for the wizard's current vehicle class, built from collection
 * 2110, and lets the user add, edit, delete or toggle records through a TreeAction control. The
 * collection of the selected node decides what the buttons do: a 2110 node allows only Add, which
 * creates a 2111 child; a 2111 node allows all actions, with Add creating a 2112 child; a 2112
 * node allows everything but Add. Add and edit write the record and operation into the shared
 * WizardContextModel and navigate to its EntityEdit step. The tree is rebuilt on opening, on the
 * LoadTree event and after a delete issued as a command.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Welvorio.Utilities.Common;
using Welvorio.Utilities.BusinessUtilities.Events;

using GarveRo.Core.DataObjects;

using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;

using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.RichClient.MC3Controls.Wizard;

using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Desktop.Administration.Model
{
    /// <summary>
    /// Summary description for WizardStepModelList.
    /// </summary>
    public class WizardStepModelList : AppWizardStepBase<DOLookupExternal>
    {
        #region Private Members

        /// <summary>
        /// Collection codes compared against each node's Collection to find its level; 2110 records
        /// are passed as parents when creating 2111 records, and 2111 records as parents of 2112
        /// records.
        /// </summary>
        private const int ManufacturerCollection = 2110;
        private const int ModelCollection = 2111;
        private const int SubModelCollection = 2112;

        private Welvorio.RichClient.MC3Controls.Wizard.TreeAction vTreeAction;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

		#endregion

        #region Public Methods

        /// <summary>
        /// Create a new step page.
        /// </summary>
        public WizardStepModelList()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The wizard context passed here is the one whose CurrentEntity and CurrentOperationId the
        /// add and edit handlers write.
        /// </summary>
        public WizardStepModelList(ApplicationUserContext userContext, WizardContextModel wizContextModel)
            : base(userContext, wizContextModel)
        {
            this.InitializeComponent();
        }

        #endregion

        #region Protected Items

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
			// components is never assigned in InitializeComponent, so the null check keeps Dispose
			// from failing.
			if ( disposing && components != null )
			{
				components.Dispose();
			}
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.vTreeAction = new Welvorio.RichClient.MC3Controls.Wizard.TreeAction();
            this.SuspendLayout();
            // 
            // TreeAction
            // 
            this.vTreeAction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vTreeAction.Location = new System.Drawing.Point(0, 0);
            this.vTreeAction.Name = abw.ado.Re();
            this.vTreeAction.Size = new System.Drawing.Size(400, 208);
            this.vTreeAction.TabIndex = 0;
            this.vTreeAction.ClickDelete += new DataObjectEventHandler(this.OnTreeActionButtonClicked_Delete);
            this.vTreeAction.ClickEdit += new DataObjectEventHandler(this.OnTreeActionButtonClicked_Edit);
            this.vTreeAction.LoadTree += new DataObjectEventHandler(this.OnLoadModels);
            this.vTreeAction.ClickActivate += new DataObjectEventHandler(this.OnTreeActionButtonClicked_Activate);
            this.vTreeAction.ClickAdd += new DataObjectEventHandler(this.OnTreeActionButtonClicked_Add);
            this.vTreeAction.DataObjectCommandInvoked += new DataObjectEventHandler(this.OnDataObjectCommandInvoked);
            this.vTreeAction.ValueChanged += new DataObjectEventHandler(this.OnSelectedObjectChanged);
            this.Controls.Add(this.vTreeAction);
            this.Name = abw.ado.RF();
            this.Size = new System.Drawing.Size(400, 208);
            this.ResumeLayout(false);

        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Returns the step title.
        /// </summary>
        public override string StepTitle
        {
            get
            {
                return abw.ado.RB();
            }
        }

        #endregion

        #region Wizard Events

        /// <summary>
        /// Called before the page is opened.
        /// </summary>
        /// <param name="vizWizardButton">Which button was used to Open the page.</param>        
        public override void WizardOpening(AppWizardButton vizWizardButton)
        {
            // The tree is rebuilt before the selection is set; CurrentEntity still holds the
            // record last added or edited.
            this.FillTree();
            this.vTreeAction.SelectedObject = this.WizContext.CurrentEntity;
        }

        /// <summary>
        /// Called after the page is opened, before it is displayed.
        /// </summary>
        /// <param name="vizWizardButton">Which button was used to Open the page.</param>        
        public override void WizardOpened(AppWizardButton vizWizardButton)
        {
            //control which buttons are visible on the wz for this step
            this.WizContext.OnWizardButtonSetVisible(AppWizardButton.Next, false);
            // Next and Back are hidden on this step; leaving it for the edit step happens through
            // the add and edit handlers.
            this.WizContext.OnWizardButtonSetVisible(AppWizardButton.Back, false);
            this.WizContext.OnWizardButtonSetCaption(AppWizardButton.Cancel, abw.ado.fG());
        }

        #endregion

        #region Private Methods
        private void FillTree()
        {
            BFEnvironment bfEnv = this.GetBFEnvironment(this.CurrentUserContext);
            // Only collection 2110 is requested from the facade and handed to BuildTree.
            this.vTreeAction.BuildTree(bfEnv.SelectLookupExternalCollectionAdmin(this.WizContext.CurrentVehicleClass, (LookupExternalCollection)ManufacturerCollection));

        }
        #endregion

        #region User Events
        private void OnTreeActionButtonClicked_Add(DOLookupExternal dataObject)
        {
            BFEnvironment bfEnv = this.GetBFEnvironment(this.CurrentUserContext);
            // The selected node becomes the parent of the new record and its collection picks the
            // child collection: a selected 2110 record yields a new 2111 record under it, a
            // selected 2111 record a new 2112 one. Any other collection, such as 2112, falls
            // through and nothing happens, matching Add being disabled for 2112 nodes.
            if ((int)dataObject.Collection == ManufacturerCollection)
            {
                this.WizContext.CurrentEntity = bfEnv.CreateLookupExternal(this.WizContext.CurrentVehicleClass, (LookupExternalCollection)ModelCollection, dataObject);
                // Entity and operation id are set before OnNavigateWizardStep so they are in the
                // context when the EntityEdit step is reached.
                this.WizContext.CurrentOperationId = (int)WizardContextModel.OperationId.Add;
                this.WizContext.OnNavigateWizardStep((int)WizardContextModel.StepId.EntityEdit);
            }
            else if ((int)dataObject.Collection == ModelCollection)
            {
                this.WizContext.CurrentEntity = bfEnv.CreateLookupExternal(this.WizContext.CurrentVehicleClass, (LookupExternalCollection)SubModelCollection, dataObject);
                this.WizContext.CurrentOperationId = (int)WizardContextModel.OperationId.Add;
                this.WizContext.OnNavigateWizardStep((int)WizardContextModel.StepId.EntityEdit);
            }
        }

        private void OnTreeActionButtonClicked_Edit(DOLookupExternal dataObject)
        {
            this.WizContext.CurrentEntity = dataObject;
            this.WizContext.CurrentOperationId = (int)WizardContextModel.OperationId.Edit;
            this.WizContext.OnNavigateWizardStep((int)WizardContextModel.StepId.EntityEdit);
        }

        private void OnTreeActionButtonClicked_Delete(DOLookupExternal dataObject)
        {
            String sMessage = string.Format(abw.ado.qA(),
                                            dataObject.Name);

            // Only Yes deletes. The tree is not rebuilt here; the command handler calls FillTree
            // afterwards.
            if (this.ShowMessage(abw.ado.az(),
                            sMessage,
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Exclamation) == DialogResult.Yes)
            {
                this.GetBFEnvironment(this.CurrentUserContext).DeleteLookupExternal(dataObject);
            }
        }


        private void OnTreeActionButtonClicked_Activate(DOLookupExternal dataObject)
        {
            // Sends the opposite of the current Active value, so each click flips the record
            // between active and inactive.
            this.GetBFEnvironment(this.CurrentUserContext).SetActiveLookupExternal(dataObject, !dataObject.Active);
        }

        /// <summary>
        /// Runs on the tree's ValueChanged event and sets the buttons for the selected node's
        /// level; a null or non-DOLookupExternal selection leaves them as they were, as does any
        /// collection other than the three codes.
        /// </summary>
        private void OnSelectedObjectChanged(object sender, DataObjectEventArgs e)
        {
            DOLookupExternal lookupExternal = e.DataObject as DOLookupExternal;
            if (lookupExternal != null)
            {
                if ((int)lookupExternal.Collection == ManufacturerCollection)
                {
                    // 2110 nodes can only receive children; edit, delete and activate are switched
                    // off for them.
                    this.vTreeAction.AddButton.Enabled = true;
                    this.vTreeAction.AddButton.Caption = abw.ado.Rf();
                    this.vTreeAction.EditButton.Enabled = false;
                    this.vTreeAction.DeleteButton.Enabled = false;
                    this.vTreeAction.ActivateButton.Enabled = false;

                }
                else if ((int)lookupExternal.Collection == ModelCollection)
                {
                    this.vTreeAction.AddButton.Enabled = true;
                    // A 2111 node allows every action; Add gets a caption of its own here, since
                    // it now creates a 2112 record.
                    this.vTreeAction.AddButton.Caption = abw.ado.RG();
                    this.vTreeAction.EditButton.Enabled = true;
                    this.vTreeAction.DeleteButton.Enabled = true;
                    this.vTreeAction.ActivateButton.Enabled = true;
                }
                else if ((int)lookupExternal.Collection == SubModelCollection)
                {
                    // 2112 is the deepest level handled, so Add is disabled; its caption is left
                    // as the last branch set it.
                    this.vTreeAction.AddButton.Enabled = false;
                    this.vTreeAction.EditButton.Enabled = true;
                    this.vTreeAction.DeleteButton.Enabled = true;
                    this.vTreeAction.ActivateButton.Enabled = true;
                }
            }
        }

        /// <summary>
        /// These event wrappers share names with the typed handlers; overload resolution on the
        /// argument types routes each call to the DOLookupExternal version, and the as-cast drops
        /// events whose DataObject is null or of another type.
        /// </summary>
        private void OnTreeActionButtonClicked_Add(object sender, DataObjectEventArgs e)
        {
            DOLookupExternal lookupExternal = e.DataObject as DOLookupExternal;
            if (lookupExternal != null)
                this.OnTreeActionButtonClicked_Add(lookupExternal);
        }

        private void OnTreeActionButtonClicked_Edit(object sender, DataObjectEventArgs e)
        {
            DOLookupExternal lookupExternal = e.DataObject as DOLookupExternal;
            if (lookupExternal != null)
                this.OnTreeActionButtonClicked_Edit(lookupExternal);
        }

        private void OnTreeActionButtonClicked_Delete(object sender, DataObjectEventArgs e)
        {
            DOLookupExternal lookupExternal = e.DataObject as DOLookupExternal;
            if (lookupExternal != null)
                this.OnTreeActionButtonClicked_Delete(lookupExternal);
        }

        private void OnTreeActionButtonClicked_Activate(object sender, DataObjectEventArgs e)
        {
            DOLookupExternal lookupExternal = e.DataObject as DOLookupExternal;
            if (lookupExternal != null)
                this.OnTreeActionButtonClicked_Activate(lookupExternal);
        }

        private void OnLoadModels(object sender, DataObjectEventArgs e)
        {
            // The event data is ignored; any LoadTree request rebuilds the whole tree from
            // collection 2110.
            this.FillTree();
        }

        private void OnDataObjectCommandInvoked(object sender, DataObjectEventArgs e)
        {
            // Commands use the record carried by the event; there is no lookup by id, and both
            // branches require it to be a DOLookupExternal.
            DOLookupExternal lookupExternal = e.DataObject as DOLookupExternal;

            if (e.Command.Equals(abw.ado.LH()) && lookupExternal != null)
            {
                this.OnTreeActionButtonClicked_Edit(lookupExternal);
            }

            // Checked separately from the edit branch; after the delete prompt the tree is rebuilt
            // whether or not the user confirmed.
            if (e.Command.Equals(abw.ado.qa()) && lookupExternal != null)
            {
                this.OnTreeActionButtonClicked_Delete(lookupExternal);
                this.FillTree();
            }
        }

        #endregion
    }
}
