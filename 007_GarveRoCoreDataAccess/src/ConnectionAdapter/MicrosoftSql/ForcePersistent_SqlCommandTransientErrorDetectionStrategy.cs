/*
 * Classifies every exception as non-transient, so a retry policy built on it never retries.
 */
using System;
using Microsoft.Practices.TransientFaultHandling;

namespace GarveRo.Core.DataAccess.ConnectionAdapter.MicrosoftSql
{
	public class ForcePersistent_SqlCommandTransientErrorDetectionStrategy : ITransientErrorDetectionStrategy
	{
		public bool IsTransient(Exception exc)
		{
			return false;
		}
	}
}
