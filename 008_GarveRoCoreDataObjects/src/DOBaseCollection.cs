using System;
using System.Collections.Generic;

namespace GarveRo.Core.DataObjects
{
	/// <summary>
	/// Collection of data objects, found by Id.
	/// </summary>
	[Serializable]
	public class DOBaseCollection : DOBaseGenericCollection, IEnumerable<DOBase>
	{
		private readonly DOBase _owner;

		/// <summary>
		/// Errors gathered while the collection was built (for example, from several providers).
		/// </summary>
		public string ErrorMessages { get; set; }

		public DOBaseCollection()
		{
		}

		/// <summary>
		/// A collection of the branches of owner: each branch added gets owner as its Tree.
		/// </summary>
		public DOBaseCollection(DOBase owner)
		{
			_owner = owner;
		}

		public new DOBase this[int index]
		{
			get { return (DOBase)this.List[index]; }
			set { this.List[index] = value; }
		}

		/// <summary>
		/// The first object with the given Id, or else the first branch with it at any depth of a
		/// tree here, or null when none has it.
		/// </summary>
		public DOBase Get(Guid id)
		{
			foreach (DOBase dataObject in this.List)
			{
				if (dataObject.Id == id)
					return dataObject;
			}

			foreach (DOBase dataObject in this.List)
			{
				DOBase branch = dataObject is IDOTree ? ((IDOTree)dataObject).Branches.Get(id) : null;
				if (branch != null)
					return branch;
			}

			return null;
		}

		/// <summary>
		/// True when an object with the given Id is in the collection.
		/// </summary>
		public bool Contains(Guid id)
		{
			return Get(id) != null;
		}

		/// <summary>
		/// The Ids of the objects, in collection order.
		/// </summary>
		public Guid[] Ids
		{
			get { return GetElements<DOBase, Guid>(dataObject => dataObject.Id); }
		}

		/// <summary>
		/// The Ids of the objects separated by commas.
		/// </summary>
		public string CsvIds
		{
			get { return string.Join(",", Ids); }
		}

		/// <summary>
		/// The captions of the objects separated by commas.
		/// </summary>
		public string Caption
		{
			get { return string.Join(", ", GetElements<DOBase, string>(dataObject => dataObject.Caption)); }
		}

		/// <summary>
		/// Puts the object in place of every object with its Id; it is added at the end.
		/// </summary>
		public void Replace(DOBase dataObject)
		{
			Remove(dataObject.Id);
			Add(dataObject);
		}

		/// <summary>
		/// Removes every object with the given Id.
		/// </summary>
		public void Remove(Guid id)
		{
			for (int i = this.Count - 1; i >= 0; i--)
			{
				if (this[i].Id == id)
					this.RemoveAt(i);
			}
		}

		/// <summary>
		/// A new collection of the objects of type T that match, in collection order.
		/// </summary>
		public DOBaseCollection<T> GetItems<T>(Func<T, bool> match) where T : DOBase
		{
			DOBaseCollection<T> items = new DOBaseCollection<T>();
			foreach (DOBase dataObject in this.List)
			{
				if (dataObject is T && match((T)dataObject))
					items.Add(dataObject);
			}

			return items;
		}

		public DOBaseCollection GetItems(Func<DOBase, bool> match)
		{
			return GetItems<DOBase>(match);
		}

		/// <summary>
		/// The objects whose Id is one of ids, in collection order; none for a null ids.
		/// </summary>
		public DOBaseCollection Get(Guid[] ids)
		{
			return GetItems(dataObject => ids != null && Array.IndexOf(ids, dataObject.Id) >= 0);
		}

		/// <summary>
		/// The first object of type T that matches, or null when none does.
		/// </summary>
		public T GetFirstItem<T>(Func<T, bool> match) where T : DOBase
		{
			foreach (DOBase dataObject in this.List)
			{
				if (dataObject is T && match((T)dataObject))
					return (T)dataObject;
			}

			return null;
		}

		public DOBase GetFirstItem(Func<DOBase, bool> match)
		{
			return GetFirstItem<DOBase>(match);
		}

		/// <summary>
		/// The value that selector gives for each object, in collection order; every object
		/// must be a T.
		/// </summary>
		public TResult[] GetElements<T, TResult>(Func<T, TResult> selector) where T : DOBase
		{
			return GetElements(selector, false);
		}

		/// <summary>
		/// As GetElements, each distinct value once when distinct is set.
		/// </summary>
		public TResult[] GetElements<T, TResult>(Func<T, TResult> selector, bool distinct) where T : DOBase
		{
			List<TResult> values = new List<TResult>();
			foreach (DOBase dataObject in this.List)
			{
				TResult value = selector((T)dataObject);
				if (!distinct || !values.Contains(value))
					values.Add(value);
			}

			return values.ToArray();
		}

		public Guid[] GetIds<T>(Func<T, Guid> selector) where T : DOBase
		{
			return GetElements(selector);
		}

		/// <summary>
		/// A collection of the objects that selector gives for each object, skipping nulls.
		/// </summary>
		public DOBaseCollection GetDataObjects<T>(Func<T, DOBase> selector) where T : DOBase
		{
			DOBaseCollection dataObjects = new DOBaseCollection();
			foreach (DOBase dataObject in this.List)
				dataObjects.Add(selector((T)dataObject));
			return dataObjects;
		}

		public DOBaseCollection GetActiveItems()
		{
			return GetItems(dataObject => dataObject.Active);
		}

		/// <summary>
		/// The active objects, and the object with includeId even when it is inactive.
		/// </summary>
		public DOBaseCollection GetActiveItems(Guid includeId)
		{
			return GetItems(dataObject => dataObject.Active || dataObject.Id == includeId);
		}

		public DOBaseCollection GetActiveItems(Guid[] includeIds)
		{
			return GetItems(dataObject => dataObject.Active || (includeIds != null && Array.IndexOf(includeIds, dataObject.Id) >= 0));
		}

		public DOBaseCollection GetInactiveItems()
		{
			return GetItems(dataObject => !dataObject.Active);
		}

		/// <summary>
		/// A new collection of every object, each tree followed by its branches at every depth.
		/// </summary>
		public DOBaseCollection GetAllItems()
		{
			DOBaseCollection allItems = new DOBaseCollection();
			foreach (DOBase dataObject in this.List)
			{
				allItems.Add(dataObject);
				IDOTree tree = dataObject as IDOTree;
				if (tree != null)
					allItems.Add(tree.Branches.GetAllItems());
			}

			return allItems;
		}

		/// <summary>
		/// Moves each branch whose TreeId names an object of this collection into that object's
		/// Branches, so only the roots stay here. Without recursive, a branch is moved only
		/// under a root, and branches of branches stay at the top.
		/// </summary>
		public void BuildTree(bool recursive)
		{
			DOBaseCollection roots = new DOBaseCollection();
			foreach (DOBase dataObject in this.List)
			{
				DOBase parent = GetTree(dataObject);
				IDOTree tree = parent as IDOTree;
				if (tree == null || (!recursive && GetTree(parent) != null))
					roots.Add(dataObject);
				else if (!tree.Branches.Contains(dataObject.Id))
					tree.Branches.Add(dataObject);
			}

			this.Set(roots);
		}

		private DOBase GetTree(DOBase dataObject)
		{
			IDOBranch branch = dataObject as IDOBranch;
			return (branch == null || branch.TreeId == Guid.Empty) ? null : Get(branch.TreeId);
		}

		/// <summary>
		/// A new collection of the objects whose Id is not in other.
		/// </summary>
		public DOBaseCollection Subtract(DOBaseCollection other)
		{
			return GetItems(dataObject => !other.Contains(dataObject.Id));
		}

		/// <summary>
		/// The Ids of this collection that are not in ids.
		/// </summary>
		public Guid[] Subtract(Guid[] ids)
		{
			List<Guid> remainder = new List<Guid>();
			foreach (Guid id in Ids)
			{
				if (Array.IndexOf(ids, id) < 0)
					remainder.Add(id);
			}

			return remainder.ToArray();
		}

		/// <summary>
		/// Adds the objects of other whose Id is not here yet.
		/// </summary>
		public void Merge(DOBaseCollection other)
		{
			foreach (DOBase dataObject in other)
			{
				if (!Contains(dataObject.Id))
					Add(dataObject);
			}
		}

		/// <summary>
		/// The Ids found in only one of this collection and ids.
		/// </summary>
		public Guid[] Difference(Guid[] ids)
		{
			List<Guid> difference = new List<Guid>();
			foreach (Guid id in Ids)
			{
				if (Array.IndexOf(ids, id) < 0)
					difference.Add(id);
			}
			foreach (Guid id in ids)
			{
				if (!Contains(id))
					difference.Add(id);
			}

			return difference.ToArray();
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

		/// <summary>
		/// Adds each object of a list (the sale workflow view passes LINQ results), skipping nulls as Add does.
		/// </summary>
		public void Add(IEnumerable<DOBase> dataObjects)
		{
			foreach (DOBase dataObject in dataObjects)
				this.Add((DOBaseGeneric)dataObject);
		}

		IEnumerator<DOBase> IEnumerable<DOBase>.GetEnumerator()
		{
			foreach (DOBase dataObject in this.List)
				yield return dataObject;
		}

		protected override void OnInsertComplete(int index, object value)
		{
			IDOBranch branch = value as IDOBranch;
			if (_owner != null && branch != null)
				branch.Tree = _owner;
		}

		/// <summary>
		/// The first object of the collection, or null when it is empty.
		/// </summary>
		public DOBase First => this.Count > 0 ? this[0] : null;
	}

	/// <summary>
	/// The result of GetItems&lt;T&gt;: a collection whose objects are all of type T, so that
	/// foreach gives them as T.
	/// </summary>
	[Serializable]
	public class DOBaseCollection<T> : DOBaseCollection where T : DOBase
	{
		public new IEnumerator<T> GetEnumerator()
		{
			foreach (T dataObject in this.List)
				yield return dataObject;
		}
	}
}
