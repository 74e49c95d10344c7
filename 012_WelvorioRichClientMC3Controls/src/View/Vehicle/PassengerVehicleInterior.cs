/*
 * Edits a vehicle's interior details: interior colour, the trim lookup held in
 * appCBInteriorFeatures, seat count and material, the audio band expander flag, airbag count and a
 * checked list of interior features. Bind loads lookups for the vehicle's class, selects the
 * stored values, and enables the view unless the vehicle facade reports the vehicle read-only.
 * Fill writes the controls back. The bound vehicle is kept privately so the add-new and Add
 * handlers can Fill it before raising a command, which the two-argument Bind answers by binding
 * the new item into the matching combo box.
 */
using System;
using Welvorio.Utilities.BusinessUtilities.Events;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Controls.View.Vehicle
{
	public partial class PassengerVehicleInterior : AppViewBase
	{
		public PassengerVehicleInterior()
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

                // Without the right, the three combo boxes lose their add-new entry and the Add
                // button is disabled; the check box and number boxes stay editable either way.
                if (!HasSecurityRight(SecurityRight.VehiclesFunctionsAddOtherLookups))
                {
                    appCBInterior.IncludeAddNew = false;
                    appCBInteriorFeatures.IncludeAddNew = false;
                    appCBSeatMaterial.IncludeAddNew = false;
                    appBAdd.Enabled = false;
                }

				// appCBInteriorFeatures is filled from the interior trim collection and holds
				// IntTrimId, not the checked feature list.
				appCBInterior.SetItems(bfEnvironment.SelectLookupExternalCollection(doVehicle.VehicleClass, LookupExternalCollection.VehicleColorInterior, doVehicle.IntColor1Id, true));
				appCBInteriorFeatures.SetItems(bfEnvironment.SelectLookupExternalCollection(doVehicle.VehicleClass, LookupExternalCollection.VehicleInteriorTrim, doVehicle.IntTrimId, true));
				appCBSeatMaterial.SetItems(bfEnvironment.SelectLookupExternalCollection(doVehicle.VehicleClass, LookupExternalCollection.VehicleSeatMaterial, doVehicle.SeatMaterialId, true));
				appCkInteriorFeatures.SetItems(bfEnvironment.SelectLookupExternalCollection(doVehicle.VehicleClass, LookupExternalCollection.VehicleInteriorFeatures, doVehicle.InteriorFeatureIds, false));

				appCBInterior.SelectedGuid = doVehicle.IntColor1Id;
				appCBInteriorFeatures.SelectedGuid = doVehicle.IntTrimId;
				appDBNoSeats.Value = doVehicle.SeatNo;
				appCBSeatMaterial.SelectedGuid = doVehicle.SeatMaterialId;
				appCKAudioExpander.Value = doVehicle.AudioFlagsBandExpander;
				appDBAirbagNo.Value = doVehicle.AirbagNo;
				appCkInteriorFeatures.SelectedGuids = doVehicle.InteriorFeatureIds;

				// Set both ways so a view rebound from a read-only vehicle becomes editable again.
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
		/// Only the three combo-box commands are handled here; AddInteriorFeatures and any other
		/// string change nothing. Command must not be null.
		/// </summary>
		public override void Bind(DOBase doBase, string command)
		{
			if (doBase is DOVehicle doVehicle)
			{
				if (command.Equals("VehicleIntColor1"))
				{
					appCBInterior.BindItem(doVehicle.IntColor1);
				}
				else if (command.Equals("VehicleIntTrim"))
				{
					appCBInteriorFeatures.BindItem(doVehicle.IntTrim);
				}
				else if (command.Equals("VehicleSeatMaterial"))
				{
					appCBSeatMaterial.BindItem(doVehicle.SeatMaterial);
				}
			}
		}

		public override void Fill(DOBase doBase)
		{
			if (doBase is DOVehicle doVehicle)
			{
				doVehicle.IntColor1Id = appCBInterior.SelectedGuid;
				doVehicle.IntTrimId = appCBInteriorFeatures.SelectedGuid;
				// The seat and airbag counts are truncated to int, so 5.7 becomes 5, and values
				// outside the int range throw OverflowException.
				doVehicle.SeatNo = (int)appDBNoSeats.Value;
				doVehicle.SeatMaterialId = appCBSeatMaterial.SelectedGuid;
				doVehicle.AudioFlagsBandExpander = appCKAudioExpander.Value;
				doVehicle.AirbagNo = (int)appDBAirbagNo.Value;
				doVehicle.InteriorFeatureIds = appCkInteriorFeatures.SelectedGuids;
			}
		}

		private void appCBInterior_AddNewSelected(object sender, EventArgs e)
		{
			// Skipped during a bind or before a vehicle is stored; otherwise the current edits are
			// written first so the command's handler works on up-to-date data.
			if (!IsBinding && doVehicle != null)
			{
				Fill(doVehicle);
				CommandEventArgs args = new CommandEventArgs("VehicleIntColor1");
				OnCommandInvoked(sender, args);
			}
		}

		private void appCBInteriorTrim_AddNewSelected(object sender, EventArgs e)
		{
			if (!IsBinding && doVehicle != null)
			{
				Fill(doVehicle);
				CommandEventArgs args = new CommandEventArgs("VehicleIntTrim");
				OnCommandInvoked(sender, args);
			}
		}

		private void appCBSeatMaterial_AddNewSelected(object sender, EventArgs e)
		{
			if (!IsBinding && doVehicle != null)
			{
				Fill(doVehicle);
				CommandEventArgs args = new CommandEventArgs("VehicleSeatMaterial");
				OnCommandInvoked(sender, args);
			}
		}

		/// <summary>
		/// Raises AddInteriorFeatures after the same Fill step as the add-new handlers.
		/// </summary>
		private void AddAssemblyButton_Click(object sender, EventArgs e)
		{
			if (!IsBinding && doVehicle != null)
			{
				Fill(doVehicle);
				CommandEventArgs args = new CommandEventArgs("AddInteriorFeatures");
				OnCommandInvoked(sender, args);
			}
		}

		/// <summary>
		/// Per-control disabling that Bind's view-level Enabled does not undo.
		/// </summary>
		public void SetDisabled()
		{
			appCBInterior.Enabled = false;
			appCBInteriorFeatures.Enabled = false;
			appDBNoSeats.Enabled = false;
			appCBSeatMaterial.Enabled = false;
			appCKAudioExpander.Enabled = false;
			appDBAirbagNo.Enabled = false;
			appCkInteriorFeatures.SetDisabled();
			appBAdd.Enabled = false;
		}
	}
}
