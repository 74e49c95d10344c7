/*
 * Shows a vehicle's interior color, berth count and interior features in a combo box, a number box
 * and a checked list, and writes the edited values back to the vehicle on Fill. Bind loads the
 * lookup items for the vehicle's class and applies the current selections. It turns off add-new
 * and Update when the user lacks the lookup right, and disables the whole view for read-only
 * vehicles. Both event handlers first copy the current input into the vehicle stored by Bind, then
 * raise a command, so the receiver sees the edited values.
 */
namespace Welvorio.RichClient.MC3Controls.View.Vehicle
{
  using System;
  using Welvorio.RichClient.MC3Controls.View.Base;
  using GarveRo.Core.Common;
  using GarveRo.Core.DataObjects;
  using Package.Core.BusinessFacade;
  using Package.Core.DataObjects;
  using Utilities.BusinessUtilities.Events;
  using Utilities.Common;

  public partial class CaravanInterior: AppViewBase
  {
    /// <summary>
    /// Vehicle from the last Bind that matched; the handlers do nothing while this is null.
    /// </summary>
    private DOVehicle mDOVehicle;

    public CaravanInterior() => InitializeComponent();

    public override void Bind(DOBase doBase)
    {
      if (doBase is DOVehicle doVehicle)
      {
        this.mDOVehicle = doVehicle;

        BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);
        BFVehicle bfVehicle = GetBFVehicle(CurrentUserContext);

        if (!HasSecurityRight(SecurityRight.VehiclesFunctionsAddOtherLookups))
        {
          this.acb1.IncludeAddNew = false;
          this.ab1.Enabled = false;
        }
        // The item lists are loaded before the selections are assigned below, and the vehicle's
        // current ids are passed along with the lookup request.
        this.acb1.SetItems(bfEnvironment.SelectLookupExternalCollection(doVehicle.VehicleClass, LookupExternalCollection.VehicleColorInterior,
          doVehicle.IntColor1Id, true));
        this.aclb1.SetItems(bfEnvironment.SelectLookupExternalCollection(doVehicle.VehicleClass, LookupExternalCollection.VehicleInteriorFeatures,
          doVehicle.InteriorFeatureIds, false));
        this.acb1.SelectedGuid = doVehicle.IntColor1Id;
        this.ndb1.Value = doVehicle.BerthNo;
        this.aclb1.SelectedGuids = doVehicle.InteriorFeatureIds;

        if (bfVehicle.IsVehicleReadOnly(doVehicle))
        {
          Enabled = false;
        }
        else
        {
          Enabled = true;
        }
      }
    }

    /// <summary>
    /// Reacts only to the interior-color-added command, adding the vehicle's IntColor1 to the combo
    /// list.
    /// </summary>
    public override void Bind(DOBase doBase, string command)
    {
      if (doBase is DOVehicle doVehicle && command.Equals(VisualEvents.VISUAL_EVENT_INTERIOR_COLOR_ADDED))
      {
        this.acb1.BindItem(doVehicle.IntColor1);
      }
    }

    public override void Fill(DOBase doBase)
    {
      if (doBase is DOVehicle doVehicle)
      {
        doVehicle.IntColor1Id = this.acb1.SelectedGuid;
        // The cast truncates any fraction; the box is configured with zero precision.
        doVehicle.BerthNo = (int)this.ndb1.Value;
        doVehicle.InteriorFeatureIds = this.aclb1.SelectedGuids;
      }
    }

    private void OnInteriorColorAddNew(object sender,
      EventArgs  e)
    {
      if (!IsBinding && this.mDOVehicle != null)
      {
        // Storing edits first keeps them from being lost when the command handler works on the
        // vehicle.
        Fill(this.mDOVehicle);

        CommandEventArgs args = new CommandEventArgs(VisualEvents.VISUAL_EVENT_INTERIOR_COLOR_ADDED);

        OnCommandInvoked(sender, args);
      }
    }

    private void OnUpdateClicked(object sender,
      EventArgs  e)
    {
      if (!IsBinding && this.mDOVehicle != null)
      {
        Fill(this.mDOVehicle);

        CommandEventArgs args = new CommandEventArgs(VisualEvents.VISUAL_EVENT_UPDATE_UI);

        OnCommandInvoked(sender, args);
      }
    }

    /// <summary>
    /// Switches off each input separately instead of setting the view's Enabled as Bind does.
    /// </summary>
    public void SetDisabled()
    {
      this.acb1.Enabled = false;
      this.ndb1.Enabled = false;
      this.aclb1.SetDisabled();
      this.ab1.Enabled = false;
    }
  }
}
