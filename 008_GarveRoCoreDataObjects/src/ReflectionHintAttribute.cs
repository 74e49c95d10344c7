using System;

namespace GarveRo.Core.DataObjects
{
	/// <summary>
	/// Copy = true makes DOBase.Copy copy the object or collection the property holds, rather
	/// than share it with the copy.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class ReflectionHintAttribute : Attribute
	{
		public bool Copy { get; set; }
	}
}
