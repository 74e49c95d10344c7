using System;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.Package.Core.DataAccess
{
	public class DAVehicle : DAPackageBase
	{
		public const string SelectVehicleSclByStockNo = DOVehicle.FilterStockNumber;
		public const string SelectVehicleSclByAlternateStockNo = DOVehicle.FilteStockNumberAlternate;
		public const string SelectVehicleSclByHumanReadableId = DOVehicle.FilterHumanReadableString;
		public const string SelectVehicleScl = DOVehicle.FilterHumanReadableStringExact;
		public const string SelectVehicleByBulkVehicles = DOVehicle.FilterIds;

		public DAVehicle(UserSessionContextBase userSession, IConnectionAdapter connectionAdapter, TimeZoneInfo timeZoneInfo)
			: base(userSession, connectionAdapter, timeZoneInfo)
		{
		}
	}
}
