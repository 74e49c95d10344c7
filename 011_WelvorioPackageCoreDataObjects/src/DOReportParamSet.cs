/*
 * Maps one row of the ReportParamSet table to an object that points to a report spec by
 * ReportSpecId and carries a set type and a Sequence number. Each mapped setter asks
 * StopPersistence first. If that call returns true, the setter changes nothing. Otherwise it
 * stores the value and marks the object dirty. The ReportSpec reference is held only in memory and
 * is not tied to ReportSpecId.
 */
namespace Welvorio.Package.Core.DataObjects
{
	using System;
    using GarveRo.Core.DataObjects;

	[DatabaseTable("ReportParamSet")]
	[Serializable]
	public sealed class DOReportParamSet : DOBaseCustom
	{
		/// <summary>
		/// Filter text that also carries an order clause, so matching rows come back sorted by
		/// Sequence.
		/// </summary>
		public const string FilterActive = "Active = 1 order by Sequence";

		private Guid _reportParamSetId;
		private Guid _reportSpecId;
		private ReportParamSetType _paramSetType;
		private int _sequence;
		/// <summary>
		/// Not mapped and not dirty-tracked, so assigning it neither changes ReportSpecId nor marks
		/// the object for saving.
		/// </summary>
		DOReportSpec _reportSpec;

		public DOReportParamSet() : this(true)
		{
		}

		public DOReportParamSet(bool init) : 
			base(init)
		{
			// Runs after the base constructor, so the fields of this class are set up once the
			// base has handled the same flag.
			Initialize(init);
		}

		/// <summary>
		/// Reads and writes go through ReportParamSetId, so setting Id gets the same
		/// StopPersistence check and dirty marking.
		/// </summary>
		public override Guid Id
		{
			get{ return this.ReportParamSetId; }
			set{ this.ReportParamSetId = value; }
		}

		#region Properties
		[DatabaseField("ReportParamSetId", IsGuid = true)]
		public Guid ReportParamSetId
		{
			get { return _reportParamSetId; }
			set
			{
				// When StopPersistence returns true, the setter returns before storing, so both
				// the field and the dirty status stay as they were.
				if(StopPersistence(_reportParamSetId, value))
				{
					return;
				}
				_reportParamSetId = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("ReportSpecId")]
		public Guid ReportSpecId
		{
			get { return _reportSpecId; }
			set
			{
				if (StopPersistence(_reportSpecId, value))
				{
					return;
				}
				_reportSpecId = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("ParamSetType")]
		public ReportParamSetType ParamSetType
		{
			get { return _paramSetType; }
			set
			{
				if (StopPersistence(_paramSetType, value))
				{
					return;
				}
				_paramSetType = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("Sequence")]
		public int Sequence
		{
			get { return _sequence; }
			set
			{
				if (StopPersistence(_sequence, value))
				{
					return;
				}
				_sequence = value;
				SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Plain holder with no DatabaseField attribute, so the spec object is not saved with this
		/// row.
		/// </summary>
		public DOReportSpec ReportSpec
		{
			get { return _reportSpec; }
			set { _reportSpec = value; }
		}
		#endregion
	}
}
