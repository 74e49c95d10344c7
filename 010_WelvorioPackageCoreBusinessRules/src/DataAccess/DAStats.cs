/*
 * Holds the statistics query names and the label of the summing row. Each Sql* constant takes its
 * text from a DOSystemStat filter, so the where condition itself is kept on the data object and
 * these names only point to it.
 */
using System;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.Package.Core.DataAccess
{
	public class DAStats : DAPackageBase
	{
		/// <summary>Page name of the row that sums the pages below the threshold.</summary>
		public const string OTHERS = "(others)";
		public const string SqlSelectLastSystemStat = DOSystemStat.FilterLastStat;
		public const string SqlSelectSystemStat = DOSystemStat.FilterSelectByCategory;
		public const string SqlSelectSystemStatWithDates = DOSystemStat.FilterSelectByCategoryAndDate;
		public const string SqlSelectVehicleSystemStat = DOSystemStat.FilterSelectByVehicleAndCategory;

		public DAStats(UserSessionContextBase userSession, IConnectionAdapter connectionAdapter, TimeZoneInfo timeZoneInfo)
			: base(userSession, connectionAdapter, timeZoneInfo)
		{
		}
	}
}
