using Welvorio.Package.Core.DataObjects;

namespace Welvorio.Package.Core.DataAccess
{
	/// <summary>
	/// Vehicle queries by name: the Select* members give where conditions of the data objects,
	/// the others give the names of the dbo.usp_ stored procedures.
	/// </summary>
	public static class dbo_usp
	{
		public const string SelectLatestStockNo = DOVehicle.FilterLatestStockNumber;

		public static string SelectUnsold() { return DOVehicle.FilterNotVehicleStatusId; }
		public static string SelectForBlobImageMigration() { return DOVehicle.FilterVehiclesForBlobMigration; }
		public static string SelectForVehicles() { return DOVehicleExp.FilterVehicles; }
		public static string SelectVehicleImages() { return DOVehicleAttachment.FilterVehiclesImageThumbs; }
		public static string SelectVehicleImagesFull() { return DOVehicleAttachment.FilterVehicleChildImages; }

		public static string SearchVehicles() { return "dbo.usp_SearchVehicles"; }
		public static string VehicleFindLight() { return "dbo.usp_VehicleFindLight"; }
		public static string VehicleMakeModelGet() { return "dbo.usp_VehicleMakeModelGet"; }
	}
}
