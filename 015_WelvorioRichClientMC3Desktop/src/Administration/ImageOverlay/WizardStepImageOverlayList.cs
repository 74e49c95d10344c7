/*
 * Lists the image overlays and acts on them. A ListAction control raises add, edit, delete,
 * activate, reload and command events. Each handler either places an entity and an operation in
 * the shared context and navigates to the edit step, or works directly through BFEnvironment. The
 * list is loaded from the ImageOverlay lookup collection when the step opens and whenever the
 * control asks for it. Command events can also copy an overlay, or set or clear an overlay slot on
 * all in-stock vehicles in one batch save.
 */
using System;

using Welvorio.RichClient.MC3Controls.Wizard;
using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Desktop.Administration.ImageOverlay
{
  /// <summary>
  /// Summary description for WizardStepImageOverlayList.
  /// </summary>
  public class WizardStepImageOverlayList : AppWizardStepBase<DOLookupExtImage>
  {
    /// <summary>
    /// Holds the list; every user action on this step arrives through its events.
    /// </summary>
    private ListAction listAction;
    private System.ComponentModel.IContainer components;

    #region Constructor Methods
    public WizardStepImageOverlayList()
    {
      this.InitializeComponent();
    }

    public WizardStepImageOverlayList( ApplicationUserContext userContext, WizardContextImageOverlay wizContextImageOverlay ) : base( userContext, wizContextImageOverlay )
    {
      this.InitializeComponent();
    }
    #endregion

    #region IDisposable implementation
    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if (this.components != null) 
        {
          this.components.Dispose();
        }
      }
      base.Dispose( disposing );
    }
    #endregion

    #region InitializeComponent
    private void InitializeComponent()
    {
      this.listAction = new ListAction();
      this.SuspendLayout();
      // 
      // listAction
      // 
      this.listAction.Dock = System.Windows.Forms.DockStyle.Fill;
      this.listAction.Location = new System.Drawing.Point(0, 0);
      this.listAction.Name = "listAction";
      this.listAction.Size = new System.Drawing.Size(400, 208);
      this.listAction.TabIndex = 0;
      // 
      // WizardStepImageOverlayList
      // 
      listAction.ClickDelete += new DataObjectEventHandler(this.listAction_ClickDelete);
      listAction.ClickEdit += new DataObjectEventHandler(this.listAction_ClickEdit);
      listAction.LoadList += new DataObjectEventHandler(this.listAction_LoadList);
      listAction.ClickActivate += new DataObjectEventHandler(this.listAction_ClickActivate);
      listAction.ClickAdd += new System.EventHandler(this.listAction_ClickAdd);
      listAction.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.listAction_PowerSearchCommand);
      this.Controls.Add(this.listAction);
      this.Name = "WizardStepImageOverlayList";
      this.Size = new System.Drawing.Size(400, 208);
      this.ResumeLayout(false);
    }
    #endregion

    #region #Properties
    public override string StepTitle
    {
      get { return "Manage Image Overlay"; }
    }
    #endregion

    #region #Wizard Methods
    public override void WizardOpening( AppWizardButton vizWizardButton )
    {
      // The view is set up before data is loaded, and the selection is set afterwards from
      // CurrentEntity. This lets a return from the edit step select the entity last worked on.
      this.listAction.InitializeView(this.CurrentUserContext, ViewDefinitionSource.Standard, "Image Overlay", null);
      this.RefreshView();
      this.listAction.SelectedObject = this.WizContext.CurrentEntity;
    }

    public override void WizardOpened( AppWizardButton vizWizardButton )
    {
      // Back and Next are hidden because this step moves only through the list's own actions;
      // Cancel becomes Close.
      this.WizContext.OnWizardButtonSetVisible(AppWizardButton.Back, false);
      this.WizContext.OnWizardButtonSetVisible(AppWizardButton.Next, false);
      this.WizContext.OnWizardButtonSetCaption(AppWizardButton.Cancel, "Close");
    }
    #endregion

    #region #Private Methods
    private void RefreshView()
    {
      BFEnvironment bfEnv = this.GetBFEnvironment(this.CurrentUserContext);
      // Fetches the ImageOverlay collection through SelectLookupExtImageCollectionAdmin and
      // replaces the list's contents with it. It runs on opening, on LoadList and after a command
      // delete.
      this.listAction.RefreshView(bfEnv.SelectLookupExtImageCollectionAdmin(LookupExtImageCollection.ImageOverlay));
    }

    private void CreateEntity()
    {
      BFEnvironment bfEnv = this.GetBFEnvironment(this.CurrentUserContext);
      // A new entity of the ImageOverlay collection is stored in the context and marked Add before
      // navigating, so the edit step finds it through CurrentEntity.
      this.WizContext.CurrentEntity = bfEnv.CreateLookupExtImage( LookupExtImageCollection.ImageOverlay );
      this.WizContext.CurrentOperationId = (int)WizardContextImageOverlay.OperationId.Add;
      this.WizContext.OnNavigateWizardStep( (int)WizardContextImageOverlay.StepId.EntityEdit );
    }

    private void EditEntity( DOLookupExtImage ent )
    {
      // The entity object itself goes into the context, so the edit step fills and saves this same
      // instance.
      this.WizContext.CurrentEntity = ent;
      this.WizContext.CurrentOperationId = (int)WizardContextImageOverlay.OperationId.Edit;
      this.WizContext.OnNavigateWizardStep((int) WizardContextImageOverlay.StepId.EntityEdit);
    }

    private void DeleteEntity( DOLookupExtImage ent )
    {
      string msg = string.Format("Are you sure you want to delete image overlay: {0}", ent.Name);
      // Nothing is deleted unless the user answers Yes. This method does not reload the list; the
      // command handler refreshes after calling it.
      if( this.ShowMessage("Confirm", msg, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation) == System.Windows.Forms.DialogResult.Yes )
      {
        BFEnvironment bfEnv = this.GetBFEnvironment(this.CurrentUserContext);
        bfEnv.DeleteLookupExtImage(ent);
      }
    }

    private void ActivateEntity( DOLookupExtImage ent )
    {
      BFEnvironment bfEnv = this.GetBFEnvironment(this.CurrentUserContext);
      // Toggle the state  of Active property of the selected business object
      ent.Active = !ent.Active;
      // The toggled flag is saved at once, with no confirmation and no list reload here.
      bfEnv.SaveLookupExtImage(null, ent);
    }
    #endregion

    #region #Event handling methods
    private void listAction_ClickAdd(object sender, EventArgs e)
    {
        this.CreateEntity();
    }

    private void listAction_ClickEdit(object sender, DataObjectEventArgs e)
    {
      // Only DOLookupExtImage payloads are handled; a null or different DataObject is ignored. The
      // delete and activate handlers below follow the same rule.
      DOLookupExtImage ent = e.DataObject as DOLookupExtImage;
      if( ent != null )
        this.EditEntity(ent);
    }

    private void listAction_ClickDelete(object sender, DataObjectEventArgs e)
    {
      DOLookupExtImage ent = e.DataObject as DOLookupExtImage;
      if( ent != null )
        this.DeleteEntity(ent);
    }

    private void listAction_ClickActivate(object sender, DataObjectEventArgs e)
    {
      DOLookupExtImage ent = e.DataObject as DOLookupExtImage;
      if( ent != null )
        this.ActivateEntity(ent);
    }


    private void listAction_LoadList(object sender, DataObjectEventArgs e)
    {
      this.RefreshView();
    }

    private void listAction_PowerSearchCommand(object sender, CommandEventArgs e)
    {
      // The Command string selects the action. New needs no selected row, so it is handled before
      // the Guid.Empty check.
      if (e.Command.Equals("New"))
      {
        this.CreateEntity();
        return;
      }
      // Every other command needs a selected overlay id; with Guid.Empty nothing happens.
      if (e.Id != System.Guid.Empty)
      {
        BFEnvironment bfEnv = this.GetBFEnvironment(this.CurrentUserContext);

        // The overlay is loaded again by id rather than taken from the list.
        DOLookupExtImage ent = bfEnv.SelectLookupExtImage(e.Id);
        if (e.Command.Equals("Copy"))
        {
          // The copy is renamed, for example 'Logo' becomes 'Logo (Copy)', and is opened in the
          // edit step under the Edit operation. It reaches storage only if it is saved there.
          DOLookupExtImage copy = ent.Copy(true) as DOLookupExtImage;
          copy.Name += " (Copy)";
          this.EditEntity(copy);
        }
        else if (e.Command.Equals("Edit"))
        {
          this.EditEntity(ent);
        }
        else if (e.Command.Equals("Delete"))
        {
          this.DeleteEntity(ent);
          // The refresh runs whether or not the user confirmed the delete.
          this.RefreshView();
        }
        else if (e.Command.Equals("Set Image Overlay 1") || e.Command.Equals("Clear Image Overlay 1"))
        {
          // The right is checked before the prompt, so a user without it gets a SecurityException
          // and never sees the warning.
          if (!this.HasSecurityRight(SecurityRight.AdminImageOverlayMan))
            throw new SecurityException("You do not have the security rights to edit the image overlay. You must have the \"Image Overlay Edit\" security right.");

          if (this.ShowMessage("Warning!", "This will alter all vehicles in your inventory. This operation may take a long time.\r\nAre you sure you want to perform this operation?", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
          {
            // The current cursor is kept so that the finally block can restore it even if the
            // search or the save throws.
            System.Windows.Forms.Cursor cursor = System.Windows.Forms.Cursor.Current;
            try
            {
              System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
              BFVehicle vehicleBf = this.GetBFVehicle(this.CurrentUserContext);
              // Gathers the ids of in-stock vehicles in the AllCurrentStock view, with empty
              // search text and Guid.Empty for both Guid arguments, then loads those vehicles.
              var vehicleIds = vehicleBf.SearchVehicles(VehicleView.AllCurrentStock, string.Empty, VehicleSearchField.All, Guid.Empty, Guid.Empty, VehicleSoldState.InStock);
              var oldVehicles = vehicleBf.SelectVehicles(vehicleIds.Ids, true);
              // newVehicles is taken from the loaded set before the loop, and both sets are passed
              // to SaveVehicles in a single call.
              var newVehicles = oldVehicles.Copy();
              foreach (DOVehicle newVehicle in oldVehicles)
              {
                // Set writes this overlay's id into Overlay1Id; Clear writes Guid.Empty.
                if (e.Command.Equals("Set Image Overlay 1"))
                  newVehicle.Overlay1Id = ent.Id;
                else if (e.Command.Equals("Clear Image Overlay 1"))
                  newVehicle.Overlay1Id = Guid.Empty;
              }
              vehicleBf.SaveVehicles( newVehicles, oldVehicles );
            }
            finally
            {
              System.Windows.Forms.Cursor.Current = cursor;
            }
          }
        }
        else if (e.Command.Equals("Set Image Overlay 2") || e.Command.Equals("Clear Image Overlay 2"))
        {
          // Same flow as the Overlay 1 branch, applied to Overlay2Id.
          if (!this.HasSecurityRight(SecurityRight.AdminImageOverlayMan))
            throw new SecurityException("You do not have the security rights to edit the image overlay. You must have the \"Image Overlay Edit\" security right.");

          if (this.ShowMessage("Warning!", "This will alter all vehicles in your inventory. This operation may take a long time.\r\nAre you sure you want to perform this operation?", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
          {
            System.Windows.Forms.Cursor cursor = System.Windows.Forms.Cursor.Current;
            try
            {
              System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
              BFVehicle vehicleBf = this.GetBFVehicle(this.CurrentUserContext);
              var vehicleIds = vehicleBf.SearchVehicles(VehicleView.AllCurrentStock, string.Empty, VehicleSearchField.All, Guid.Empty, Guid.Empty, VehicleSoldState.InStock);
              var oldVehicles = vehicleBf.SelectVehicles(vehicleIds.Ids, true);
              var newVehicles = oldVehicles.Copy();
              foreach (DOVehicle newVehicle in oldVehicles)
              {
                if (e.Command.Equals("Set Image Overlay 2"))
                  newVehicle.Overlay2Id = ent.Id;
                else if (e.Command.Equals("Clear Image Overlay 2"))
                  newVehicle.Overlay2Id = Guid.Empty;
              }
              vehicleBf.SaveVehicles(newVehicles, oldVehicles);
            }
            finally
            {
              System.Windows.Forms.Cursor.Current = cursor;
            }
          }
        }
      }
    }
    #endregion
  }
}
