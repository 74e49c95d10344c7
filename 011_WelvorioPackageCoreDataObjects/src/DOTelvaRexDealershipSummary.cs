/*
 * Holds a dealership's rating summary for display: a public id, overall rating, review count and
 * WouldRecommentPercent, all as plain fields without column attributes or dirty tracking. Id is
 * always Guid.Empty and ignores assignment, and Caption is always empty.
 */
using System;

using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
	[Serializable]
	[DatabaseTable("")]
	public sealed class DOTelvaRexDealershipSummary : DOBaseCustom
	{
		string _telvaRexPublicId;
		decimal _overallRating;
		int _reviewCount;
		int _wouldRecommentPercent;
		
		public DOTelvaRexDealershipSummary() : this(true)
		{
		}

		public DOTelvaRexDealershipSummary(bool init) : base(init)
		{
			Initialize(init);
		}

		public override System.Guid Id
		{
			get { return Guid.Empty; }
			set { }
		}

		public override string Caption
		{
			get { return string.Empty; }
		}

		public string TelvaRexPublicId
		{
			get { return _telvaRexPublicId; }
			set { _telvaRexPublicId = value; }
		}

		public decimal OverallRating
		{
			get { return _overallRating; }
			set { _overallRating = value; }
		}

		public int ReviewCount
		{
			get { return _reviewCount; }
			set { _reviewCount = value; }
		}

		public int WouldRecommentPercent
		{
			get { return _wouldRecommentPercent; }
			set { _wouldRecommentPercent = value; }
		}
	}
}
