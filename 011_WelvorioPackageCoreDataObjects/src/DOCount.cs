/*
 * Holds one Count column from a query result; Id is always Guid.Empty and ignores assignments, and
 * Caption falls back to the base Name.
 */
using System;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
	[Serializable]
	[DatabaseTable("_")]
	public class DOCount : DOBase
	{
		int _count;

		public DOCount() : this(true) { }

		public DOCount(bool init) : base(init) { this.Initialize(init); }

		public override Guid Id { get { return Guid.Empty; } set { } }

		public override string Caption { get { return this.Name; } }

		[DatabaseField("Count")]
		public int Count
		{
			get { return _count; }
			set
			{
				if(this.StopPersistence(_count, value)) { return; }
				_count = value;
				this.SetPersistenceStatusDirty();
			}
		}
	}
}
