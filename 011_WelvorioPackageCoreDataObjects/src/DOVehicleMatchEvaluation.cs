/*
 * Carries the outcome of matching one vehicle against the criteria: a decimal evaluation per
 * attribute, the vehicle itself, and similarity, certainty and match factors. Nothing is computed
 * here. Every property is a plain field filled by callers, with no database mapping or change
 * tracking. Numbers default to zero and Vehicle to null until set.
 */
using System;
using GarveRo.Core.Common.Constants;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
	[Serializable]
	[DatabaseTable("")] //Only used for grid and in memory
	public class DOVehicleMatchEvaluation : DOBaseCustom
	{
		#region Construction and Destruction
		public DOVehicleMatchEvaluation()
			: this(true) { }

		public DOVehicleMatchEvaluation(bool init)
			: base(init)
		{
			Initialize(init);
		}
		#endregion
		#region Properties
		private Guid mId;
		/// <summary>
		/// Id is a free-standing Guid, separate from the attached vehicle's id, and nothing here
		/// keeps the two equal.
		/// </summary>
		public override Guid Id
		{
			get { return mId; }
			set { mId = value; }
		}

		/// <summary>
		/// The evaluation fields line up with the criteria attributes from year through price;
		/// Model and Variant have no separate field here.
		/// </summary>
		private decimal mYearEvaluation;
		public decimal YearEvaluation
		{
			get { return mYearEvaluation; }
			set { mYearEvaluation = value; }
		}

		private decimal mOdometerEvaluation;
		public decimal OdometerEvaluation
		{
			get { return mOdometerEvaluation; }
			set { mOdometerEvaluation = value; }
		}

		private decimal mManuEvaluation;
		public decimal ManuEvaluation
		{
			get { return mManuEvaluation; }
			set { mManuEvaluation = value; }
		}

		private decimal mBodyStyleEvaluation;
		public decimal BodyStyleEvaluation
		{
			get { return mBodyStyleEvaluation; }
			set { mBodyStyleEvaluation = value; }
		}

		private decimal mSeatNoEvaluation;
		public decimal SeatNoEvaluation
		{
			get { return mSeatNoEvaluation; }
			set { mSeatNoEvaluation = value; }
		}

		private decimal mDoorNoEvaluation;
		public decimal DoorNoEvaluation
		{
			get { return mDoorNoEvaluation; }
			set { mDoorNoEvaluation = value; }
		}

		private decimal mEngineSizeEvaluation;
		public decimal EngineSizeEvaluation
		{
			get { return mEngineSizeEvaluation; }
			set { mEngineSizeEvaluation = value; }
		}

		private decimal mEngineType1Evaluation;
		public decimal EngineType1Evaluation
		{
			get { return mEngineType1Evaluation; }
			set { mEngineType1Evaluation = value; }
		}

		private decimal mFuelType1Evaluation;
		public decimal FuelType1Evaluation
		{
			get { return mFuelType1Evaluation; }
			set { mFuelType1Evaluation = value; }
		}

		private decimal mTransmissionEvaluation;
		public decimal TransmissionEvaluation
		{
			get { return mTransmissionEvaluation; }
			set { mTransmissionEvaluation = value; }
		}

		private decimal mPriceAmountEvaluation;
		public decimal PriceAmountEvaluation
		{
			get { return mPriceAmountEvaluation; }
			set { mPriceAmountEvaluation = value; }
		}

		/// <summary>
		/// Can be null, for example when only scores have been set, so readers should check before
		/// using it.
		/// </summary>
		private DOVehicle mVehicle;
		public DOVehicle Vehicle
		{
			get { return mVehicle; }
			set { mVehicle = value; }
		}

		/// <summary>
		/// The three factors are stored independently. Nothing here derives MatchFactor from the
		/// other two or from the attribute evaluations.
		/// </summary>
		private decimal mSimilarityFactor;
		public decimal SimilarityFactor
		{
			get { return mSimilarityFactor; }
			set { mSimilarityFactor = value; }
		}

		private decimal mCertaintyFactor;
		public decimal CertaintyFactor
		{
			get { return mCertaintyFactor; }
			set { mCertaintyFactor = value; }
		}

		private decimal mMatchFactor;
		public decimal MatchFactor
		{
			get { return mMatchFactor; }
			set { mMatchFactor = value; }
		}
		#endregion
	}
}
