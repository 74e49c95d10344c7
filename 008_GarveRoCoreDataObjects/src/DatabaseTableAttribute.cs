using System;

namespace GarveRo.Core.DataObjects
{
	/// <summary>
	/// Names the table a data object is stored in; an empty name means it has no table.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class DatabaseTableAttribute : Attribute
	{
		public DatabaseTableAttribute(string tableName)
		{
			TableName = tableName;
		}

		public string TableName { get; private set; }
	}
}
