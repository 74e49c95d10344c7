/*
 * Holds the inputs for a vehicle matching search: a target value per attribute, a numeric scale
 * for each numeric attribute, the ranking method and paging. All properties are plain fields with
 * no database mapping or dirty marking, in line with the in-memory table marker. Defaults are
 * applied only by the parameterless constructor. Calling the bool constructor directly leaves
 * numbers at zero, strings and scales null, and enums at their zero value.
 */
using System;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
	[Serializable]
	[DatabaseTable("")]  //Only used for grid and in memory
	public class DOVehicleMatchCriteria : DOBaseCustom
	{
		#region Construction and Destruction
		public DOVehicleMatchCriteria()
			: this(true)
		{
			// Numeric targets start at -1, while enum criteria start at their None members and
			// text criteria at empty strings.
			this.Year = -1;
			// Each scale takes six decimal values and a RateMethod. The year, odometer, seat, door
			// and engine-size scales use RateMethod.Amount.
			this.YearMatchScale = new DOVehicleMatchNumericScale(Decimal.Zero, Decimal.One, 0.95M, Decimal.Zero, Decimal.One, 1.02M, RateMethod.Amount);
			this.Odometer = -1;
			this.OdometerUnit = VehicleOdometerUnit.Kilometer;
			this.OdometerMatchScale = new DOVehicleMatchNumericScale(5000, 5000, 1.01M, 5000, 2500, 0.95M, RateMethod.Amount);
			this.Manufacturer = String.Empty;
			this.Model = String.Empty;
			this.Variant = String.Empty;
			this.BodyStyle = VehicleBodyStyle.None;
			this.SeatNo = -1;
			// The seat and door scales are built from identical arguments but are separate
			// instances, so a default change must be made on both lines.
			this.SeatNoMatchScale = new DOVehicleMatchNumericScale(Decimal.Zero, Decimal.One, 0.85M, Decimal.One, Decimal.One, 0.85M, RateMethod.Amount);
			this.DoorNo = -1;
			this.DoorNoMatchScale = new DOVehicleMatchNumericScale(Decimal.Zero, Decimal.One, 0.85M, Decimal.One, Decimal.One, 0.85M, RateMethod.Amount);
			this.EngineSize = -1;
			this.EngineSizeUnit = VehicleEngineSizeUnit.CublicCentimeter;
			this.EngineSizeMatchScale = new DOVehicleMatchNumericScale(50, 100, 0.80M, 50, 100, 0.80M, RateMethod.Amount);
			this.EngineType1 = VehicleEngineType.None;
			this.FuelType1 = VehicleFuelType.None;
			this.Transmission = VehicleTransmissionType.None;
			this.PriceAmount = -1;
			// Price is the only criterion whose scale uses RateMethod.Percent rather than Amount.
			this.PriceAmountMatchScale = new DOVehicleMatchNumericScale(15, 5, 0.90M, Decimal.Zero, 5, 0.90M, RateMethod.Percent);
			this.RankingMethod = VehicleMatchRankingMethod.Relevance;
			this.RankingMethodBandSize = 0.25M;
			// PageNo and PageSize are plain ints with no range check, so zero or negative values
			// pass through unchanged.
			this.PageNo = 0;
			this.PageSize = 10;
		}

		public DOVehicleMatchCriteria(bool init)
			: base(init) 
		{ 
			Initialize(init); 
		}	
		#endregion
		#region Properties
		private Guid mId;
		/// <summary>
		/// Id uses a private field only. It is not tied to any database key and stays Guid.Empty
		/// unless assigned.
		/// </summary>
		public override Guid Id
		{
			get { return mId; }
			set { mId = value; }
		}

		// Matching Criteria Properties

		private int mYear;
		public int Year
		{
			get { return mYear; }
			set { mYear = value; }
		}

		private DOVehicleMatchNumericScale mYearMatchScale;
		public DOVehicleMatchNumericScale YearMatchScale
		{
			get { return mYearMatchScale; }
			set { mYearMatchScale = value; }
		}

		private int mOdometer;
		public int Odometer
		{
			get { return mOdometer; }
			set { mOdometer = value; }
		}

		private VehicleOdometerUnit mOdometerUnit;
		public VehicleOdometerUnit OdometerUnit
		{
			get { return mOdometerUnit; }
			set { mOdometerUnit = value; }
		}

		private DOVehicleMatchNumericScale mOdometerMatchScale;
		public DOVehicleMatchNumericScale OdometerMatchScale
		{
			get { return mOdometerMatchScale; }
			set { mOdometerMatchScale = value; }
		}

		/// <summary>
		/// Manufacturer, Model and Variant start as empty strings under the parameterless
		/// constructor, but their setters accept null.
		/// </summary>
		private string mManufacturer;
		public string Manufacturer
		{
			get { return mManufacturer; }
			set { mManufacturer = value; }
		}

		private string mModel;
		public string Model
		{
			get { return mModel; }
			set { mModel = value; }
		}

		private string mVariant;
		public string Variant
		{
			get { return mVariant; }
			set { mVariant = value; }
		}

		private VehicleBodyStyle mBodyStyle;
		public VehicleBodyStyle BodyStyle
		{
			get { return mBodyStyle; }
			set { mBodyStyle = value; }
		}

		private int mSeatNo;
		public int SeatNo
		{
			get { return mSeatNo; }
			set { mSeatNo = value; }
		}

		private DOVehicleMatchNumericScale mSeatNoMatchScale;
		public DOVehicleMatchNumericScale SeatNoMatchScale
		{
			get { return mSeatNoMatchScale; }
			set { mSeatNoMatchScale = value; }
		}

		private int mDoorNo;
		public int DoorNo
		{
			get { return mDoorNo; }
			set { mDoorNo = value; }
		}

		private DOVehicleMatchNumericScale mDoorNoMatchScale;
		public DOVehicleMatchNumericScale DoorNoMatchScale
		{
			get { return mDoorNoMatchScale; }
			set { mDoorNoMatchScale = value; }
		}

		private int mEngineSize;
		public int EngineSize
		{
			get { return mEngineSize; }
			set { mEngineSize = value; }
		}

		private VehicleEngineSizeUnit mEngineSizeUnit;
		public VehicleEngineSizeUnit EngineSizeUnit
		{
			get { return mEngineSizeUnit; }
			set { mEngineSizeUnit = value; }
		}

		private DOVehicleMatchNumericScale mEngineSizeMatchScale;
		public DOVehicleMatchNumericScale EngineSizeMatchScale
		{
			get { return mEngineSizeMatchScale; }
			set { mEngineSizeMatchScale = value; }
		}

		private VehicleEngineType mEngineType1;
		public VehicleEngineType EngineType1
		{
			get { return mEngineType1; }
			set { mEngineType1 = value; }
		}

		private VehicleFuelType mFuelType1;
		public VehicleFuelType FuelType1
		{
			get { return mFuelType1; }
			set { mFuelType1 = value; }
		}

		private VehicleTransmissionType mTransmission;
		public VehicleTransmissionType Transmission
		{
			get { return mTransmission; }
			set { mTransmission = value; }
		}

		private decimal mPriceAmount;
		public decimal PriceAmount
		{
			get { return mPriceAmount; }
			set { mPriceAmount = value; }
		}

		private DOVehicleMatchNumericScale mPriceAmountMatchScale;
		public DOVehicleMatchNumericScale PriceAmountMatchScale
		{
			get { return mPriceAmountMatchScale; }
			set { mPriceAmountMatchScale = value; }
		}

		// Matching Ranking Method

		private VehicleMatchRankingMethod mRankingMethod;
		public VehicleMatchRankingMethod RankingMethod
		{
			get { return mRankingMethod; }
			set { mRankingMethod = value; }
		}
		
		private decimal mRankingMethodBandSize;
		public decimal RankingMethodBandSize
		{
			get { return mRankingMethodBandSize; }
			set { mRankingMethodBandSize = value; }
		}

		// Paging Controls

		private int mPageNo;
		public int PageNo
		{
			get { return mPageNo; }
			set { mPageNo = value; }
		}

		private int mPageSize;
		public int PageSize
		{
			get { return mPageSize; }
			set { mPageSize = value; }
		}
		#endregion
	}
}
