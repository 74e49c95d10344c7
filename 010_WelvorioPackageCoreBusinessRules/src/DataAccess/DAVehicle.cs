/*
 * Vehicle data access: the constants take their where conditions from DOVehicle filters, and the
 * generic methods wrap DABase's Type-taking calls so callers give a type argument instead of
 * typeof.
 */
using System;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess;
using GarveRo.Core.DataObjects;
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

		/// <summary>
		/// T only selects the data object type; the result is DABase's untyped collection.
		/// </summary>
		public DOBaseCollection SelectWhere<T>(string whereCondition, params object[] args) where T : DOBase
		{
			return this.SelectWhere(typeof(T), whereCondition, args);
		}

		/// <summary>
		/// The cast throws InvalidCastException if DABase returns an object of another type; a null
		/// result passes through as null.
		/// </summary>
		public T SelectWhereSingleObject<T>(string whereCondition, params object[] args) where T : DOBase
		{
			return (T)this.SelectWhereSingleObject(typeof(T), whereCondition, args);
		}

		public DOBaseCollection ExecuteProcedureCollection<T>(string name, params object[] args) where T : DOBase
		{
			return this.ExecuteProcedureCollection(typeof(T), name, args);
		}
	}
}
