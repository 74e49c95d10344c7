using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Microsoft.Practices.TransientFaultHandling;

namespace GarveRo.Core.DataAccess.ConnectionAdapter.MicrosoftSql
{
	public class Custom_SqlDatabaseTransientErrorDetectionStrategy : ITransientErrorDetectionStrategy
	{
		/// <summary>
		/// SQL Server error numbers treated as passing faults, such as a database being moved,
		/// throttled or not yet online.
		/// </summary>
		private static List<int> transientErrorNumbers = new List<int>(new int[]
		{
			// 4060 : Cannot open database "x" requested by the login. The login failed.
			// 
			// There are two main causes of 4060:
			// A) We are establishing the initial connection
			// B) The database is actually still being spun-up (online) (according to Microsoft if you do
			//    get an "unavailable" message like this, it does mean is being spun up ASAP)

			4060,

			10928, 10929, 40197, 40501, 40544, 40549, 40550, 40551, 40552, 40553, 40613
		});

		public bool IsTransient(Exception exc)
		{
			return IsTransientStatic(exc);
		}
		/// <summary>
		/// Anything other than a SqlException whose Number is in the list is reported as permanent
		/// and not retried.
		/// </summary>
		public static bool IsTransientStatic(Exception exc)
		{
			bool retValue = false;

			if( exc is SqlException )
			{
				var sqlExc = exc as SqlException;

				if( transientErrorNumbers.Contains(sqlExc.Number) )
				{
					retValue = true;
				}
			}

			return retValue;
		}
	}
}
