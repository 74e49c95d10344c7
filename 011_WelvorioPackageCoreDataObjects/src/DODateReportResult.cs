/*
 * Holds one row of a date report: a year, a month and a count, read from the lower-case columns
 * year, month and count. Identity, audit and status members come fixed from DOBaseOverride, so
 * only these three values vary between rows.
 */
using System;

using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
	[Serializable]
	[DatabaseTable("DODateReportResult")]
	public sealed class DODateReportResult : DOBaseOverride
	{
		int _year, _month, _count;

		public DODateReportResult() : this(true)
		{
		}

		public DODateReportResult(bool init) : base(init)
		{
			Initialize(init);
		}

		[DatabaseField("year")]
		public int Year
		{
			get { return _year; }
			set
			{
				if(this.StopPersistence(_year, value)) { return; }
				_year = value;
				this.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("month")]
		public int Month
		{
			get { return _month; }
			set
			{
				if(this.StopPersistence(_month, value)) { return; }
				_month = value;
				this.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("count")]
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
