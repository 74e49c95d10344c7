using System;

namespace GarveRo.Core.DataObjects
{
	/// <summary>
	/// Collection of data objects, found by Id.
	/// </summary>
	[Serializable]
	public class DOBaseCollection : DOBaseGenericCollection
	{
		public new DOBase this[int index]
		{
			get { return (DOBase)this.List[index]; }
			set { this.List[index] = value; }
		}

		/// <summary>
		/// The first object with the given Id, or null when none has it.
		/// </summary>
		public DOBase Get(Guid id)
		{
			foreach (DOBase dataObject in this.List)
			{
				if (dataObject.Id == id)
					return dataObject;
			}

			return null;
		}

		public DOBaseCollection Copy()
		{
			return Copy(false);
		}

		/// <summary>
		/// A new collection holding a copy of each object; see DOBase.Copy(bool).
		/// </summary>
		public DOBaseCollection Copy(bool asNew)
		{
			DOBaseCollection copy = new DOBaseCollection();
			foreach (DOBase dataObject in this.List)
				copy.Add(dataObject.Copy(asNew));
			return copy;
		}
	}
}
