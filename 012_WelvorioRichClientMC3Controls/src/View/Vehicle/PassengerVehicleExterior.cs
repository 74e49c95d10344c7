/*
 * Edits a vehicle's exterior details: two colours, sunroof, door count, wheel size, wheel
 * composition, tyre condition and a checked list of exterior features. Bind loads lookup lists for
 * the vehicle's class, selects the vehicle's stored ids, and enables the view unless the vehicle
 * facade reports the vehicle read-only. Fill copies the controls back onto a vehicle. The bound
 * vehicle is kept privately so the add-new and Add handlers can Fill it and raise a command, which
 * the two-argument Bind answers by putting the new item into the matching combo box.
 */
using System;
using Welvorio.Utilities.BusinessUtilities.Events;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Controls.View.Vehicle
{
	public partial class PassengerVehicleExterior : AppViewBase
    {
		public PassengerVehicleExterior()
		{
			InitializeComponent();
		}
        
        private DOVehicle doVehicle { get; set; }

		public override void Bind(DOBase doBase)
		{
			if (doBase is DOVehicle doVehicle)
			{
				this.doVehicle = doVehicle;
				BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);
				BFVehicle bfVehicle = GetBFVehicle(CurrentUserContext);

				// Without the right to add lookups, the five combo boxes lose their add-new entry
				// and the Add button is disabled; with it, the designer settings stay as they are.
				if (!HasSecurityRight(SecurityRight.VehiclesFunctionsAddOtherLookups))
				{
                    appCBColour.IncludeAddNew = false;
					appCBColourVariant.IncludeAddNew = false;
					appCBSunroof.IncludeAddNew = false;
					appCBWheelComposition.IncludeAddNew = false;
					appCBTyreCondition.IncludeAddNew = false;
                    appBAdd.Enabled = false;
                }

				// Each list is requested for the vehicle's class along with the field's current
				// id; both colour boxes use the exterior colour collection, one given the first
				// colour id and one the second.
				appCBColour.SetItems(bfEnvironment.SelectLookupExternalCollection(doVehicle.VehicleClass, LookupExternalCollection.VehicleColorExterior, doVehicle.ExtColor1Id, true));
				appCBColourVariant.SetItems(bfEnvironment.SelectLookupExternalCollection(doVehicle.VehicleClass, LookupExternalCollection.VehicleColorExterior, doVehicle.ExtColor2Id, true));
				appCBSunroof.SetItems(bfEnvironment.SelectLookupExternalCollection(doVehicle.VehicleClass, LookupExternalCollection.VehicleSunroof, doVehicle.SunroofId, true));
				appCBWheelComposition.SetItems(bfEnvironment.SelectLookupExternalCollection(doVehicle.VehicleClass, LookupExternalCollection.VehicleWheelComposition, doVehicle.WheelCompId, true));
				appCBTyreCondition.SetItems(bfEnvironment.SelectLookupExternalCollection(doVehicle.VehicleClass, LookupExternalCollection.VehicleTyreCondition, doVehicle.TyreConditionId, true));
				appCkExteriorFeatures.SetItems(bfEnvironment.SelectLookupExternalCollection(doVehicle.VehicleClass, LookupExternalCollection.VehicleExteriorFeatures, doVehicle.ExteriorFeatureIds, false));

				appCBColour.SelectedGuid = doVehicle.ExtColor1Id;
				appCBColourVariant.SelectedGuid = doVehicle.ExtColor2Id;
				appNUDoors.Value = doVehicle.DoorNo;
				appCBSunroof.SelectedGuid = doVehicle.SunroofId;
				// WheelSize is cast to decimal here and back to int in Fill, so a size of 17
				// round-trips as 17m and then 17.
				appNUWheelSize.Value = (decimal)doVehicle.WheelSize;
				appCBWheelComposition.SelectedGuid = doVehicle.WheelCompId;
				appCBTyreCondition.SelectedGuid = doVehicle.TyreConditionId;
				appCkExteriorFeatures.SelectedGuids = doVehicle.ExteriorFeatureIds;

				// Enabled is set in both branches because the view can be rebound to another
				// vehicle; setting it to true restores editing after a read-only one.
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
		/// Answers a command raised by the add-new handlers below: the string chooses which combo
		/// box gets the related object through BindItem, and any other string changes nothing.
		/// Equals is called on command, so command must not be null.
		/// </summary>
		public override void Bind(DOBase doBase, string command)
		{
			if (doBase is DOVehicle doVehicle)
			{
				if (command.Equals("VehicleExtColor1"))
				{
					appCBColour.BindItem(doVehicle.ExtColor1);
				}
				else if (command.Equals("VehicleExtColor2"))
				{
					appCBColourVariant.BindItem(doVehicle.ExtColor2);
				}
				else if (command.Equals("VehicleSunroof"))
				{
					appCBSunroof.BindItem(doVehicle.Sunroof);
				}
				else if (command.Equals("VehicleWheelComp"))
				{
					appCBWheelComposition.BindItem(doVehicle.WheelComp);
				}
				else if (command.Equals("VehicleTyreCondition"))
				{
					appCBTyreCondition.BindItem(doVehicle.TyreCondition);
				}
			}
		}

		public override void Fill(DOBase doBase)
		{
			if (doBase is DOVehicle doVehicle)
			{
				doVehicle.ExtColor1Id = appCBColour.SelectedGuid;
				doVehicle.ExtColor2Id = appCBColourVariant.SelectedGuid;
				// The decimal casts truncate toward zero, so 4.9 becomes 4, and they throw
				// OverflowException outside the int range.
				doVehicle.DoorNo = (int)appNUDoors.Value;
				doVehicle.SunroofId = appCBSunroof.SelectedGuid;
				doVehicle.WheelSize = (int)appNUWheelSize.Value;
				doVehicle.WheelCompId = appCBWheelComposition.SelectedGuid;
				doVehicle.TyreConditionId = appCBTyreCondition.SelectedGuid;
				doVehicle.ExteriorFeatureIds = appCkExteriorFeatures.SelectedGuids;
			}
		}

		private void appCBColour_AddNewSelected(object sender, EventArgs e)
		{
			// Does nothing while the base reports a bind in progress or before Bind has stored a
			// vehicle; otherwise the current edits go into the vehicle first, so whoever handles
			// the command sees them.
			if (!IsBinding && doVehicle != null)
			{
				Fill(doVehicle);
				CommandEventArgs args = new CommandEventArgs("VehicleExtColor1");
				OnCommandInvoked(sender, args);
			}
		}

		private void appCBColourVariant_AddNewSelected(object sender, EventArgs e)
		{
			if (!IsBinding && doVehicle != null)
			{
				Fill(doVehicle);
				CommandEventArgs args = new CommandEventArgs("VehicleExtColor2");
				OnCommandInvoked(sender, args);
			}
		}

		private void appCBSunroof_AddNewSelected(object sender, EventArgs e)
		{
			if (!IsBinding && doVehicle != null)
			{
				Fill(doVehicle);
				CommandEventArgs args = new CommandEventArgs("VehicleSunroof");
				OnCommandInvoked(sender, args);
			}
		}

		private void appCBWheelComposition_AddNewSelected(object sender, EventArgs e)
		{
			if (!IsBinding && doVehicle != null)
			{
				Fill(doVehicle);
				CommandEventArgs args = new CommandEventArgs("VehicleWheelComp");
				OnCommandInvoked(sender, args);
			}
		}

		private void appCBTyreCondition_AddNewSelected(object sender, EventArgs e)
		{
			if (!IsBinding && doVehicle != null)
			{
				Fill(doVehicle);
				CommandEventArgs args = new CommandEventArgs("VehicleTyreCondition");
				OnCommandInvoked(sender, args);
			}
		}

		/// <summary>
		/// Same pattern as the add-new handlers, raising AddExteriorFeatures for the checked list.
		/// </summary>
		private void appBAdd_Click(object sender, EventArgs e)
		{
			if (!IsBinding && doVehicle != null)
			{
				Fill(doVehicle);
				CommandEventArgs args = new CommandEventArgs("AddExteriorFeatures");
				OnCommandInvoked(sender, args);
			}
		}

		/// <summary>
		/// Disables each input separately; Bind sets only the view's own Enabled and does not reset
		/// these per-control flags.
		/// </summary>
		public void SetDisabled()
		{
			appCBColour.Enabled = false;
			appCBColourVariant.Enabled = false;
			appNUDoors.Enabled = false;
			appCBSunroof.Enabled = false;
			appNUWheelSize.Enabled = false;
			appCBWheelComposition.Enabled = false;
			appCBTyreCondition.Enabled = false;
			appCkExteriorFeatures.SetDisabled();
			appBAdd.Enabled = false;
        }
	}
}
