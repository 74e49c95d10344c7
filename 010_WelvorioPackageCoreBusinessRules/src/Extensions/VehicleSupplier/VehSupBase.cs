/*
 * Shared base for vehicle supplier extensions that merges freshly imported holds with the stored
 * ones and saves the changes in a single call. SaveResults looks up each import by extension spec
 * and reference through FindVehicleImpHold.
 */
using System;
using System.Collections.Generic;

using Welvorio.Utilities.Common.Events;
using GarveRo.Core.Common.Constants;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.Package.Core.BusinessRules.Extensions.VehicleSupplier
{
	public abstract class VehSupBase : ExtensionBase
	{
        #region Constructor
		protected VehSupBase(UserSessionContextBase userSession, DOExtenSpec extenSpec, ProgressEventHandler progressEventHandler) 
			: base(userSession, extenSpec, progressEventHandler)
		{
		}
        #endregion

        #region Implementation
        protected void SaveResults(DOBaseCollection result)
        {
            // Stored holds are loaded once, before the loop. Holds queued for saving during the
            // loop are not added to this list.
            DOBaseCollection holds = this.CurrentBRVehicle.SelectVehicleImpHolds(true);

            DOBaseCollection savedHolds = new DOBaseCollection();
            foreach (DOVehicleImpHold importVehicleHold in result)
            {
                DOVehicleImpHold holdVehicleHold = this.FindVehicleImpHold(holds, importVehicleHold.ExtenSpecId, importVehicleHold.Reference);
                if (holdVehicleHold != null)
                {
                    // Unchanged holds are skipped. A changed hold overwrites a stored one that is
                    // New or ReadyToImport. It overwrites a Failed or Imported one only in Update
                    // or UpdateAll mode; any other status or mode leaves the stored hold as it is.
                    if (importVehicleHold.IsDifferent(holdVehicleHold))
                    {
                        if (holdVehicleHold.ImportStatus == VehicleImpHoldStatus.New || holdVehicleHold.ImportStatus == VehicleImpHoldStatus.ReadyToImport)
                        {
                            importVehicleHold.CopyTo(holdVehicleHold);
                            savedHolds.Add(holdVehicleHold);
                        }
                        else if ((holdVehicleHold.ImportStatus == VehicleImpHoldStatus.Failed || holdVehicleHold.ImportStatus == VehicleImpHoldStatus.Imported) &&
                                 (this.ExtenSpec.VehSupParamImportVehicleProcessingMode == ImportVehicleProcessingMode.Update || this.ExtenSpec.VehSupParamImportVehicleProcessingMode == ImportVehicleProcessingMode.UpdateAll))
                        {
                            importVehicleHold.CopyTo(holdVehicleHold);
                            savedHolds.Add(holdVehicleHold);
                            // The status is set after CopyTo, so ReadyToImport is the status that
                            // gets saved.
                            holdVehicleHold.ImportStatus = VehicleImpHoldStatus.ReadyToImport;
                        }
                    }
                }
                else
                {
                    // An import with no stored match is saved as a new hold.
                    savedHolds.Add(importVehicleHold);
                }
            }

            // All queued holds are saved in one call, even when the list is empty.
            this.CurrentBRVehicle.SaveVehicleImpHolds(null, savedHolds);
        }
        protected DOVehicleImpHold FindVehicleImpHold(DOBaseCollection vehicleImpHolds, Guid extenSpecId, string reference)
        {
            foreach (DOVehicleImpHold vehicleImpHold in vehicleImpHolds)
            {
                // The reference match is exact and case-sensitive. The first match wins, and null
                // means no match.
                if (vehicleImpHold.ExtenSpecId == extenSpecId && vehicleImpHold.Reference == reference)
                {
                    return vehicleImpHold;
                }
            }
            return null;
        }
        #endregion
	}
}
