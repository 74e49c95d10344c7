/*
 * Drives Dealerbase listing work for two service types. DealerbaseVersion_1_5 resolves the
 * extension spec, lookup, export spec and company configuration, then either builds request data
 * for one vehicle or a collection, or runs the portal sync and reports the collected export
 * errors. _syncVehicleWithDealerbase decides per vehicle between fetching the current listing and
 * pushing an update, reactivating the listing first when its status requires it.
 * _updateListingStatusAsync and _uploadImageFileAsync each wrap a single API call. API failures go
 * to _handleException with the vehicle instead of being rethrown, so callers see a null response
 * or false.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using GarveRo.Core.BusinessRules;
using GarveRo.Core.Common;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessRules.Extensions.ListingAgent.OpenAPIs;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.Common;
using Welvorio.Utilities.Common.Exceptions;
using Welvorio.Utilities.Common.Events;
using Polly;
using Polly.Retry;

namespace Welvorio.Package.Core.BusinessRules.Extensions.ListingAgent
{
	public partial class ListingAgentDealerbase : ListingAgentBase
	{
		/// <summary>
		/// Throws when the extension spec or company configuration is missing; a management type
		/// other than the two handled below does nothing further.
		/// </summary>
		public async Task DealerbaseVersion_1_5(ExtenServiceType managementType, object[] parameters, DOBaseCollection portalVehicles)
		{
			var extenSpec = CurrentBRInterface.SelectExtensionSpec(ExtenSpecKey.ListingAgent_Dealerbase);
			if (extenSpec == null)
			{
				throw new ApplicationInvalidOperationException(string.Format(AppResources.DealerbaseListingAgentNotSet, managementType));
			}

			var lookupInternal = CurrentBREnvironment.SelectLookupInternal(extenSpec.VehListParamPersistTypeId);
			var exportSpec = GetParameter(parameters, typeof(DOExportSpec)) as DOExportSpec;

			var doCompanies = _populateCompanies(exportSpec);

			// Rejects an empty company map, a null first entry, or a first entry with no
			// companies; subscription processing then uses only the first company of that first
			// entry.
			if (doCompanies.Count < 1 || doCompanies.First().Value == null || doCompanies.First().Value.Count < 1)
			{
				throw new ApplicationInvalidOperationException(AppResources.DealerbaseCompaniesConfigurationError);
			}

			if (managementType == ExtenServiceType.SubscriptionProcessing)
			{
				var lstVehicle = GetParameter(parameters, typeof(DOVehicleResult)) as DOVehicleResult;
				var lstVehicles = GetParameter(parameters, typeof(DOBaseCollection)) as DOBaseCollection;
				var company = doCompanies.First().Value.First();

				// One API client is created here and reused for every vehicle in the loop.
				var apiClient = await InitialiseApiClient(exportSpec, extenSpec, lookupInternal, company.ContactExtDealership);

				// When both a single vehicle and a collection are supplied, only the single
				// vehicle is processed.
				if (lstVehicle != null)
				{
					await _getVehicleRequestData(exportSpec, lstVehicle, extenSpec, lookupInternal, apiClient);
				}
				else if (lstVehicles != null)
				{
					foreach (DOVehicleResult vehicle in lstVehicles)
					{
						await _getVehicleRequestData(exportSpec, vehicle, extenSpec, lookupInternal, apiClient);
					}
				}
			}
			else if (managementType == ExtenServiceType.PublishToListingAgent)
			{
				var vehicles = exportSpec.ExportVehicles;
				var progressEventHandler = GetParameter(parameters, typeof(ProgressEventHandler)) as ProgressEventHandler;

				await _executePortalSyncAsync(exportSpec, extenSpec, vehicles, progressEventHandler, lookupInternal, portalVehicles, doCompanies);

				// Any entries left in _exportErrors after the sync are joined one per line into a
				// single warning dialog.
				if (_exportErrors.Count > 0)
				{
					MessageBox.Show(string.Join(Environment.NewLine, _exportErrors), AppResources.DealerbaseVehicleExportError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
		}

		private async Task<VehicleResponse> _syncVehicleWithDealerbase(DOExportSpec exportSpec, VehicleBaseResponse vehicleData, DOVehicle doVehicle, bool forceSync,
			DOExtenSpec extenSpec, DOLookupInternal lookupInternal, DealerbaseApiClientEx apiClient)
		{
			var stockNumber = vehicleData.StockNumber;
			// Built outside the try, so an exception while building the request reaches the caller
			// instead of _handleException.
			VehicleRequest vehicleRequest = await _getVehicleRequestData(exportSpec, (DOVehicleResult)doVehicle, extenSpec, lookupInternal, apiClient);
			VehicleResponse vehicleResponse = null;

			try
			{
				if (vehicleData.ShowOnPribeLia)
				{
					// With forceSync false and RecordModified=10, ModifiedDate=9, ReIntroDate=8,
					// the listing is current and is only fetched; ModifiedDate=11 would send the
					// update instead.
					if (!forceSync && !(vehicleData.RecordModified < doVehicle.ModifiedDate || vehicleData.RecordModified < doVehicle.ReIntroDate))
					{
						vehicleResponse = await apiClient.VehiclesGET2Async(vehicleData.StockNumber);
					}
					else
					{
						var status = vehicleData.ListingStatus.Status;

						// A status outside these six gets an Activate patch first; the PUT still
						// runs when activation returns false.
						if (status != ListingStatusEnum.Live
							&& status != ListingStatusEnum.InReview
							&& status != ListingStatusEnum.OnHold
							&& status != ListingStatusEnum.Pending
							&& status != ListingStatusEnum.Draft
							&& status != ListingStatusEnum.Scheduled)
						{
							await _updateListingStatusAsync(apiClient, stockNumber, ListingStatusActionEnum.Activate, doVehicle);
						}

						vehicleResponse = await apiClient.VehiclesPUTAsync(stockNumber, false, vehicleRequest);
					}
				}
				else
				{
					// No call is made here, so the response stays null and the failure text below
					// is appended as well.
					doVehicle.AppendValidationText(AppResources.DealerbaseVehicleExportCriteriaNotSatisfied, true);
				}

				// Not reached after an exception, because the catch handles that path separately.
				if (vehicleResponse == null)
				{
					doVehicle.AppendValidationText(AppResources.DealerbaseVehicleExportFailed, true);
				}
			}
			catch (Exception ex)
			{
				_handleException(ex, doVehicle, true);
			}

			return vehicleResponse;
		}

		/// <summary>
		/// Returns true only when the PATCH completes without throwing and returns a non-null
		/// response.
		/// </summary>
		protected async Task<bool> _updateListingStatusAsync(DealerbaseApiClientEx apiClient, string stockNumber, ListingStatusActionEnum statusEnum, DOVehicle vehicle)
		{
			try
			{
				var response = await apiClient.VehiclesPATCHAsync(stockNumber, new AuxiliaryDetails()
				{
					Status = statusEnum
				});

				if (response == null)
				{
					_handleException(string.Format(AppResources.DealerbaseVehicleListingChangeStatusFailed, statusEnum, vehicle.StockNo), vehicle);
					return false;
				}
			}
			catch (Exception ex)
			{
				_handleException(ex, vehicle, true);
				return false;
			}

			return true;
		}

		private async Task<ImageResponse> _uploadImageFileAsync(DOExportSpec exportSpec, int exportIndex, long imageID, DealerbaseApiClientEx apiClient,
			string stockNumber, byte[] buffer, DOVehicle vehicle)
		{
			ImageResponse vehicleImageResponse = null;

			try
			{
				// An id of 0 posts a new image at exportIndex; any other id replaces that existing
				// image.
				if (imageID == 0)
				{
					vehicleImageResponse = await apiClient.ImagesMultipartPOSTAsync(stockNumber, exportIndex, buffer);
				}
				else
				{
					vehicleImageResponse = await apiClient.ImagesMultipartPUTAsync(stockNumber, imageID, buffer);
				}
			}
			catch (Exception ex)
			{
				// On failure the message carries the export index and the exception text, and null
				// is returned.
				_handleException(string.Format(AppResources.DealerbaseUploadImageFailed, exportIndex, ex.Message.ToString()), vehicle);
			}

			return vehicleImageResponse;
		}
	}
}
