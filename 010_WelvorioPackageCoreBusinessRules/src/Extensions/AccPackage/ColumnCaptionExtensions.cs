using System;
using System.Linq;

namespace Welvorio.Package.Core.BusinessRules.Extensions.AccPackage
{
	internal static class ColumnCaptionExtensions
	{
		/// <summary>
		/// The names of the type's public instance properties, in declaration order, as CSV column
		/// captions.
		/// </summary>
		internal static string[] GetColumnCaptions(this Type rowType)
		{
			return rowType.GetProperties().OrderBy(p => p.MetadataToken).Select(p => p.Name).ToArray();
		}
	}
}
