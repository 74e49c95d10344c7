using System;

namespace GarveRo.Core.DataObjects
{
	/// <summary>
	/// Maps a property of a data object to the column PropertyName of its table; IsGuid marks
	/// the key column.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class DatabaseFieldAttribute : Attribute
	{
		public DatabaseFieldAttribute(string propertyName)
		{
			PropertyName = propertyName;
		}

		public string PropertyName { get; private set; }

		public bool IsGuid { get; set; }
	}
}
