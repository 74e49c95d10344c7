/*
 * Lists the poster records and handles every action on them. The ListAction grid raises events and
 * commands, and each handler resolves the row to a DOLookupExternal. The handler then either acts
 * on it here (delete, toggle active, add or remove the poster on vehicles in bulk) or stores it in
 * the shared context and navigates to the edit step. WizardOpening loads the view and reselects
 * the context's CurrentEntity, so a record just edited stays selected. The bulk commands require
 * the SuperAttachmentImages right, ask for confirmation, and then load, change and save each
 * unsold current-stock vehicle one at a time.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.Utilities.BusinessUtilities.Events;

namespace Welvorio.RichClient.MC3Desktop.Administration.VehiclePoster
{
	/// <summary>
	/// Summary description for WizardStepVehiclePosterList.
	/// </summary>
	public class WizardStepVehiclePosterList : AppWizardStepBase<DOLookupExternal>
	{
		#region Windows Form Designer generated code

		/// <summary>
		/// Grid whose events (add, edit, delete, activate, load, command) are all wired to handlers
		/// in InitializeComponent.
		/// </summary>
		private ListAction _lstAction;
		private System.ComponentModel.IContainer components;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this._lstAction = new Welvorio.RichClient.MC3Controls.Wizard.ListAction();
            this.SuspendLayout();
            // 
            // _lstAction
            // 
            this._lstAction.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lstAction.Location = new System.Drawing.Point(0, 0);
            this._lstAction.Name = "_lstAction";
            this._lstAction.Size = new System.Drawing.Size(400, 208);
            this._lstAction.TabIndex = 0;
            this._lstAction.ClickDelete += new Welvorio.Utilities.BusinessUtilities.Events.DataObjectEventHandler(this._lstAction_ClickDelete);
            this._lstAction.ClickEdit += new Welvorio.Utilities.BusinessUtilities.Events.DataObjectEventHandler(this._lstAction_ClickEdit);
            this._lstAction.LoadList += new Welvorio.Utilities.BusinessUtilities.Events.DataObjectEventHandler(this._lstAction_LoadList);
            this._lstAction.ClickActivate += new Welvorio.Utilities.BusinessUtilities.Events.DataObjectEventHandler(this._lstAction_ClickActivate);
            this._lstAction.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this._lstAction_Command);
            this._lstAction.ClickAdd += new System.EventHandler(this._lstAction_ClickAdd);
            this.Controls.Add(this._lstAction);
            this.Name = "WizardStepVehiclePosterList";
            this.Size = new System.Drawing.Size(400, 208);
            this.ResumeLayout(false);

		}
		#endregion
        #region Constructors/Destructors

        public WizardStepVehiclePosterList()
            : base()
        {
            this.InitializeComponent();
        }

        public WizardStepVehiclePosterList(ApplicationUserContext userContext, WizardContextVehiclePoster wizContextVehiclePoster)
            : base(userContext, wizContextVehiclePoster)
        {
            this.InitializeComponent();
        }

        #endregion

        #region Public Properties

        public override string StepTitle
        {
            get { return "Vehicle Poster Images"; }
        }

        #endregion

        #region Public Methods

        public override void WizardOpening(AppWizardButton vizWizardButton)
        {
            // The view must be initialised with its definition before RefreshView can fill it with
            // rows.
            _lstAction.InitializeView(CurrentUserContext, ViewDefinitionSource.Internal, "LookupExternalPoster", null);

            this.RefreshView();

            // Selecting after the refresh lets the selection land on a row that is already loaded.
            _lstAction.SelectedObject = this.WizContext.CurrentEntity;
        }

        public override void WizardOpened(AppWizardButton vizWizardButton)
        {
            // Next is hidden because this step leaves only through grid actions; Cancel is
            // relabelled Close.
            this.WizContext.OnWizardButtonSetVisible(AppWizardButton.Next, false);
            this.WizContext.OnWizardButtonSetCaption(AppWizardButton.Cancel, "Close");
        }

        #endregion

        #region Other Methods

        private void RefreshView()
        {
            BFEnvironment bfEnvironment = GetBFEnvironment(this.CurrentUserContext);

            // Loads only the VehiclePoster collection with VehicleClass.None, the same values Add
            // uses to create records, so a new poster appears here once it is saved.
            _lstAction.RefreshView(bfEnvironment.SelectLookupExternalCollectionAdmin(VehicleClass.None, LookupExternalCollection.VehiclePoster));
        }

        private void Add()
        {
            BFEnvironment bfEnvironment = GetBFEnvironment(this.CurrentUserContext);

            // A new, unsaved record; it reaches the store only when the edit step's Next saves it.
            this.WizContext.CurrentEntity = bfEnvironment.CreateLookupExternal(VehicleClass.None, LookupExternalCollection.VehiclePoster);
            
            this.WizContext.CurrentOperationId = (int)WizardContextVehiclePoster.OperationId.Add;

            // The entity and the operation must be set before navigating, because the edit step
            // binds CurrentEntity as soon as it opens.
            this.WizContext.OnNavigateWizardStep((int)WizardContextVehiclePoster.StepId.EntityEdit);
        }

        private void Edit(DOLookupExternal entity)
        {
            // The same object shown in the list is handed to the edit step, which fills it in
            // place.
            this.WizContext.CurrentEntity = entity;

            this.WizContext.CurrentOperationId = (int)WizardContextVehiclePoster.OperationId.Edit;

            this.WizContext.OnNavigateWizardStep((int)WizardContextVehiclePoster.StepId.EntityEdit);
        }

        private void del(DOLookupExternal entity)
        {
            // Asks with the poster's Name; answering No leaves the record untouched.
            string sMessage = $@"Delete Vehicle Poster '{entity.Name}'?";
            if (ShowMessage("Confirm", sMessage, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                BFEnvironment bfEnvironment = GetBFEnvironment(this.CurrentUserContext);

                bfEnvironment.DeleteLookupExternal(entity);
            }
        }

        private void Activate(DOLookupExternal entity)
        {
            BFEnvironment bfEnvironment = GetBFEnvironment(this.CurrentUserContext);

            // Flips Active and saves at once, with no confirmation; for example, an active poster
            // becomes inactive after one click.
            entity.Active = !entity.Active;
            bfEnvironment.SaveLookupExternal(null, entity);
        }

        private void _lstAction_ClickAdd(object s, EventArgs e)
        {
            Add();
        }

        private void _lstAction_ClickDelete(object s, DataObjectEventArgs e)
        {
            // Rows whose data object is not a DOLookupExternal are ignored.
            DOLookupExternal entity = e.DataObject as DOLookupExternal;
            if (entity != null)
            {
                del(entity);
            }
        }

        private void _lstAction_ClickEdit(object s, DataObjectEventArgs e)
        {
            DOLookupExternal entity = e.DataObject as DOLookupExternal;
            if (entity != null)
            {
                Edit(entity);
            }
        }

        private void _lstAction_ClickActivate(object s, DataObjectEventArgs e)
        {
            DOLookupExternal entity = e.DataObject as DOLookupExternal;
            if (entity != null)
            {
                Activate(entity);
            }
        }

        private void _lstAction_LoadList(object s, DataObjectEventArgs e)
        {
            // Reloads the rows from the facade whenever the grid asks for its list.
            this.RefreshView();
        }

        private void _lstAction_Command(object sender, CommandEventArgs e)
        {
            // Add is checked before the id test because adding has no row and so no id.
            if (e.Command.Equals(CommandOption.Add))
            {
                this.Add();
                return;
            }

            // Every other command needs a row id; a command with an empty id does nothing.
            if (e.Id != Guid.Empty)
            {
                DOLookupExternal entity;
                BFEnvironment bfEnvironment = GetBFEnvironment(this.CurrentUserContext);
                // The record is fetched again by id rather than taken from the grid row.
                entity = bfEnvironment.SelectLookupExternal(e.Id);

                if (e.Command.Equals(CommandOption.Edit))
                {
                    this.Edit(entity);
                    return;
                }
                if (e.Command.Equals(CommandOption.ClickDelete))
                {
                    this.del(entity);
                    // The view is refreshed whether or not the user confirmed the delete.
                    this.RefreshView();
                    return;
                }
                if (e.Command.Equals(CommandOption.InsertVehiclePosters))
                {
                    // The right is checked before any prompt, so a user without it gets a
                    // SecurityException and is never asked.
                    if (!this.HasSecurityRight(SecurityRight.SuperAttachmentImages))
                    {
                        throw new SecurityException("You do not have the security right required to perform this action.");
                    }

                    DOConfigImage configImage = bfEnvironment.SelectConfigImage();
                    // The prompt shows the configured VehImageLimit, which also decides below
                    // which vehicles are touched.
                    string sMessage = $@"Do you wish to add the Poster Image '{entity.Caption}' to the first {configImage.VehImageLimit} images of all vehicles?";
                    if (ShowMessage("Confirm", sMessage, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // The previous cursor is restored in finally even if a save throws;
                        // vehicles saved before the failure stay saved.
                        Cursor prevCursor = Cursor.Current;
                        try
                        {
                            Cursor.Current = Cursors.WaitCursor;

                            BFVehicle bfVehicle = base.GetBFVehicle(this.CurrentUserContext);

                            DOBaseCollection filter = bfVehicle.SearchVehicles(VehicleView.AllCurrentStock, string.Empty, VehicleSearchField.AllFields, Guid.Empty, Guid.Empty, VehicleSoldState.Unsold);
                            // Only vehicles with fewer attachments than the limit are processed;
                            // with a limit of 5, a vehicle with 3 is handled and one with 5 is
                            // skipped.
                            foreach (DOVehicleResult vehRes in filter.GetItems<DOVehicleResult>(vr => vr.AttachmentCount < configImage.VehImageLimit))
                            {
                                DOVehicle veh = bfVehicle.SelectVehicle(vehRes.VehicleId, true);
                                // Images must be loaded before VehicleImages can be searched and
                                // counted.
                                bfVehicle.PopulateVehicleImages(veh, false);

                                // The copy is taken before any change so that SaveVehicle receives
                                // the unchanged state next to the edited one.
                                DOVehicle vehOrig = veh.Copy() as DOVehicle;

                                DOVehicleAttachment attachment = veh.VehicleImages.GetFirstItem<DOVehicleAttachment>(a => a.PosterId == entity.LookupExternalId);
                                // Vehicles that already carry this poster are skipped, so running
                                // the command again adds no duplicates.
                                if (attachment == null)
                                {
                                    attachment = bfVehicle.CreateVehicleImage(veh, entity.LookupExternalId, false);
                                    attachment.PosterId = entity.LookupExternalId;
                                    attachment.FileName = entity.Name + ".regular.jpg";
                                    attachment.Name = attachment.FileName;
                                    // The poster goes after the existing images: with 3 images it
                                    // gets sequence 4 and type Interior, while on a vehicle with
                                    // none it gets sequence 1 and becomes Primary.
                                    attachment.Sequence = (veh.VehicleImages.Count + 1);
                                    attachment.AttachmentType = (attachment.Sequence == 1 ? AttachmentType.Primary : AttachmentType.Interior);

                                    veh.VehicleImages.Add(attachment);

                                    // Each vehicle is saved separately, and only when an
                                    // attachment was added.
                                    bfVehicle.SaveVehicle(vehOrig, veh);
                                }
                            }
                        }
                        finally
                        {
                            Cursor.Current = prevCursor;
                        }
                    }
                }
                else if (e.Command.Equals(CommandOption.RemoveVehiclePosters))
                {
                    if (!this.HasSecurityRight(SecurityRight.SuperAttachmentImages))
                    {
                        throw new SecurityException("You do not have the security right required to perform this action.");
                    }

                    DOConfigImage configImage = bfEnvironment.SelectConfigImage();
                    // Unlike the insert, removal goes through every unsold current-stock vehicle,
                    // with no attachment-count filter.
                    string sMessage = $@"Do you wish to remove the Poster Image '{entity.Caption}' from all vehicle images?";
                    if (ShowMessage("Confirm", sMessage, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        Cursor prevCursor = Cursor.Current;
                        try
                        {
                            Cursor.Current = Cursors.WaitCursor;

                            BFVehicle bfVehicle = base.GetBFVehicle(this.CurrentUserContext);

                            DOBaseCollection filter = bfVehicle.SearchVehicles(VehicleView.AllCurrentStock, string.Empty, VehicleSearchField.AllFields, Guid.Empty, Guid.Empty, VehicleSoldState.Unsold);
                            foreach (DOVehicleResult vehRes in filter)
                            {
                                DOVehicle veh = bfVehicle.SelectVehicle(vehRes.VehicleId, true);
                                bfVehicle.PopulateVehicleImages(veh, false);

                                DOVehicle vehOrig = veh.Copy() as DOVehicle;

                                // Only the first attachment linked to the poster is removed on
                                // each run.
                                DOVehicleAttachment attachment = veh.VehicleImages.GetFirstItem<DOVehicleAttachment>(a => a.PosterId == entity.LookupExternalId);
                                if (attachment != null)
                                {
                                    // Recording the attachment in VehicleImagesDeleted as well as
                                    // taking it out of VehicleImages hands the removal to
                                    // SaveVehicle.
                                    veh.VehicleImagesDeleted.Add(attachment);
                                    veh.VehicleImages.Remove(attachment);

                                    // Update Vehicle Image sequence and attachment type
                                    for (int n = 0; n < veh.VehicleImages.Count; n++)
                                    {
                                        DOAttachmentBase attach = (DOAttachmentBase)veh.VehicleImages[n];
                                        if (attach.Sequence != (n + 1))
                                        {
                                            attach.Sequence = (n + 1);
                                        }

                                        if (n == 0)
                                        {
                                            if (attach.AttachmentType != AttachmentType.Primary)
                                            {
                                                attach.AttachmentType = AttachmentType.Primary;
                                            }
                                        }
                                        else
                                        {
                                            if (attach.AttachmentType != AttachmentType.Interior)
                                            {
                                                attach.AttachmentType = AttachmentType.Interior;
                                            }
                                        }
                                    }

                                    // The vehicle is saved only when the poster was found on it,
                                    // so other vehicles are left unchanged.
                                    bfVehicle.SaveVehicle(vehOrig, veh);
                                }
                            }
                        }
                        finally
                        {
                            Cursor.Current = prevCursor;
                        }
                    }
                }
            }
        }

        #endregion
    }
}
