/*
 * Migrates vehicle images as a queue processor. When the general config enables storage resources,
 * it loads the vehicles picked for blob image migration, reloads each vehicle's images and saves
 * them back without changing modified-by or modified date. It writes progress and an estimated
 * time to the console, runs each vehicle under a Polly retry policy and turns any exception that
 * escapes into the returned text.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using GarveRo.Core.Common.DTO;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Polly;

namespace Welvorio.Package.Core.BusinessRules.QueueProcessors.Implementation
{
    public class VehicleImageMigrationProcessor : BaseQueueProcessor, IQueueProcessorType
	{
		public VehicleImageMigrationProcessor(UserSessionContextBase userSession)
			: base(userSession, GeneralQueueItemType)
		{
			// Do Nothing
		}

		public VehicleImageMigrationProcessor(UserSessionContextBase userSession, IConnectionAdapter connectionAdapter)
			: base(userSession, connectionAdapter, GeneralQueueItemType)
		{
			// Do Nothing
		}

		public override GeneralQueueItemType GetPayloadProcessorType()
		{
			return GeneralQueueItemType;
		}

		public static GeneralQueueItemType GeneralQueueItemType
		{
			get { return GeneralQueueItemType.VehicleImageMigration; }
		}

		public override string ProcessDataPayload(DTOGeneralQueueItem queueItem, CancellationToken cancellationToken)
		{
			var result = string.Empty;

			// After a failed try it retries up to 5 times, waiting 2^attempt seconds (2, 4, 8, 16
			// and 32). If the last retry fails, the exception reaches the catch and the remaining
			// vehicles are skipped.
			var time = Policy
				.Handle<Exception>()
				.WaitAndRetry(5, x => TimeSpan.FromSeconds(Math.Pow(2, x)));

			
			try
			{
				Console.WriteLine("Import images started...");

				var configGeneral = CurrentBREnvironment.SelectConfigGeneral();

				if (configGeneral.StorageResourceEnable)
				{
					Stopwatch timer = new Stopwatch();
					timer.Start();

					var vehicles = CurrentBRVehicle.SelectVehiclesForBlobImageMigration();

					int totalVehicles = vehicles.Count;

					// Loop through the vehicles...
					for (int i = vehicles.Count - 1; i >= 0; i--)
					{
						// The loop runs from the end, so RemoveAt(i) drops the finished vehicle
						// without shifting indexes still to come. A retry reruns this whole body
						// for the same i.
						time.Execute(()=>
						{

							var vehicle = vehicles[i] as DOVehicle;

							// The divisor counts vehicles done so far, including this one. For
							// example, at i=90 of 100 with 50 s elapsed, the average is 5 s. With
							// 91 vehicles still listed, the estimate is 91 × 5 / 60 ≈ 7.6 minutes.
							double averageTime = timer.Elapsed.TotalSeconds / (totalVehicles - i);

							Console.WriteLine($"Vehicle {totalVehicles - i} of {totalVehicles} - Vehicle ID: {vehicle.VehicleId}. Estimated time required: {((vehicles.Count * averageTime) / 60)} minutes");

							// Populate the vehicles images
							CurrentBRVehicle.PopulateVehicleImages(vehicle, true, false);

							// Loop through the images associated with this vehicle and set the modified/modified by to not be updated when this object is saved to the database
							foreach (DOBase vehicleImage in vehicle.VehicleImages)
								vehicleImage.DoNotUpdateModifiedByOrDate = true;

							// Save the vehicle
							CurrentBRVehicle.SaveVehicleImages(vehicle, vehicle);

							// Remove it from the list of vehicles
							vehicles.RemoveAt(i);
						});
					}

					Console.WriteLine($"Operation took {timer.Elapsed.TotalMinutes} minutes");
				}
			}
			catch (Exception e)
			{
				result = result + base.GetExceptionDetails(e);
			}

			// The result stays empty unless an exception reached the catch.
			return result;
		}

		public override string FinalizeDataPayload(DTOGeneralQueueItem queueItem, CancellationToken cancellationToken)
		{
			// finalize the processing

			return base.FinalizeDataPayload(queueItem, cancellationToken);
		}
	}
}
