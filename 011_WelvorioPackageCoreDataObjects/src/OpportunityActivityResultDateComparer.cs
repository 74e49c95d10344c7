/*
 * Orders opportunity activity results by start date, and the constructor's flag chooses whether
 * later dates sort first.
 */
namespace Welvorio.Package.Core.DataObjects;

using System;
using System.Collections;

using GarveRo.Core.DataObjects;

/// <summary>
/// Compares opportunity activity results by start date,
/// ascending or descending.
/// </summary>
public class OpportunityActivityResultDateComparer : IComparer
{
	public OpportunityActivityResultDateComparer(bool descending)
	{
		mDescending = descending;
	}

	public int Compare(object object1, object object2)
	{
		DOOpportunityActivityResult item1 = object1 as DOOpportunityActivityResult;
		DOOpportunityActivityResult item2 = object2 as DOOpportunityActivityResult;

		if (item1 != null && item2 != null)
		{
			// Multiplying by -1 reverses the order, so a day-earlier item that gives a negative
			// result ascending gives a positive one descending.
			return (mDescending ? -1 : 1) * item1.StartDate.CompareTo(item2.StartDate);
		}
		// Nulls and objects of other types compare as equal, so they get no defined place in a
		// sort.
		return 0;
	}

	private bool mDescending;
}
