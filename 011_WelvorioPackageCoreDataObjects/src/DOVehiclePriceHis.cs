/*
 * A data object for a VehiclePriceHis row: a price record for one vehicle with four price slots
 * (retail, wholesale, Other1 and Other2), each kept as a tax status, an amount and a tax amount in
 * mapped columns. The Display strings and CreatedByContact have no DatabaseField attribute and use
 * plain setters, so they are not tracked for persistence. The computed members at the end treat a
 * positive Other1 amount as a special price when the retail tax status allows a numeric amount.
 * EffectiveRetailPriceAmount then reports the lower of the retail price and that special price.
 */
using System;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
	/// <summary>
	/// Data object wrapper class
	/// </summary>
	[Serializable, DatabaseTable("VehiclePriceHis")]
	public sealed class DOVehiclePriceHis : DOBaseCustom
	{
        /// <summary>
        /// {0} takes a single vehicle id.
        /// </summary>
        public const string FilterVehicle = "VehicleId = {0}";
        /// <summary>
        /// {0} takes an already formatted list of vehicle ids for the in clause.
        /// </summary>
        public const string FilterVehicles = "VehicleId in ({0})";

        /// <summary>
        /// Parameterless construction always passes init as true.
        /// </summary>
        public DOVehiclePriceHis() : this(true) { }

        public DOVehiclePriceHis(bool init)
            : base(init)
        {
            Initialize(init);
        }
        #region " Id "

        /// <summary>
        /// Id forwards to VehiclePriceHisId, so both share its dirty tracking.
        /// </summary>
        public override Guid Id 
        { 
            get 
            { 
                return this.VehiclePriceHisId; 
            }
            set 
            { 
                this.VehiclePriceHisId = value; 
            } 
        }

        #endregion

        #region "VehiclePriceHisId"
        private Guid vehiclePriceHisId;
		[DatabaseField("VehiclePriceHisId", IsGuid=true)]
		public Guid VehiclePriceHisId 
		{
			get { return this.vehiclePriceHisId; } 
			set 
			{
				// When StopPersistence returns true the field keeps its old value and the object
				// is not marked dirty; every mapped setter below follows this pattern.
				if (StopPersistence(this.vehiclePriceHisId,  value)) return;
				this.vehiclePriceHisId = value;
				SetPersistenceStatusDirty();
			}
		}
		#endregion

		#region "VehicleId"
		/// <summary>
		/// The vehicle this price record belongs to; FilterVehicle and FilterVehicles both match on
		/// this column.
		/// </summary>
		private Guid vehicleId;
		[DatabaseField("VehicleId")]
		public Guid VehicleId 
		{
			get { return this.vehicleId; } 
			set 
			{
				if (StopPersistence(this.vehicleId,  value)) return;
				this.vehicleId = value;
				SetPersistenceStatusDirty();
			}
		}
		#endregion

		#region "RetailPriceTaxStatusEnum"
		/// <summary>
		/// Each price slot pairs a TaxStatusEnum with its amounts; HasNumericRetailPrice looks only
		/// at the retail status.
		/// </summary>
		private TaxStatusEnum retailPriceTaxStatusEnum;
		[DatabaseField("RetailPriceTaxStatusEnum")]
		public TaxStatusEnum RetailPriceTaxStatusEnum 
		{
			get { return this.retailPriceTaxStatusEnum; } 
			set 
			{
				if (StopPersistence(this.retailPriceTaxStatusEnum,  value)) return;
				this.retailPriceTaxStatusEnum = value;
				SetPersistenceStatusDirty();
			}
		}
		#endregion

		#region "RetailPriceAmount"
		/// <summary>
		/// Amounts are decimals stored exactly as assigned; no tax is computed from the status
		/// here.
		/// </summary>
		private decimal retailPriceAmount;
		[DatabaseField("RetailPriceAmount")]
		public decimal RetailPriceAmount 
		{
			get { return this.retailPriceAmount; } 
			set 
			{
				if (StopPersistence(this.retailPriceAmount,  value)) return;
				this.retailPriceAmount = value;
				SetPersistenceStatusDirty();
			}
		}
		#endregion

		#region "RetailPriceTaxAmount"
		private decimal retailPriceTaxAmount;
		[DatabaseField("RetailPriceTaxAmount")]
		public decimal RetailPriceTaxAmount 
		{
			get { return this.retailPriceTaxAmount; } 
			set 
			{
				if (StopPersistence(this.retailPriceTaxAmount,  value)) return;
				this.retailPriceTaxAmount = value;
				SetPersistenceStatusDirty();
			}
		}
		#endregion

		#region "WholesalePriceTaxStatusEnum"
		private TaxStatusEnum wholesalePriceTaxStatusEnum;
		[DatabaseField("WholesalePriceTaxStatusEnum")]
		public TaxStatusEnum WholesalePriceTaxStatusEnum 
		{
			get { return this.wholesalePriceTaxStatusEnum; } 
			set 
			{
				if (StopPersistence(this.wholesalePriceTaxStatusEnum,  value)) return;
				this.wholesalePriceTaxStatusEnum = value;
				SetPersistenceStatusDirty();
			}
		}
		#endregion

		#region "WholesalePriceAmount"
		private decimal wholesalePriceAmount;
		[DatabaseField("WholesalePriceAmount")]
		public decimal WholesalePriceAmount 
		{
			get { return this.wholesalePriceAmount; } 
			set 
			{
				if (StopPersistence(this.wholesalePriceAmount,  value)) return;
				this.wholesalePriceAmount = value;
				SetPersistenceStatusDirty();
			}
		}
		#endregion

		#region "WholesalePriceTaxAmount"
		private decimal wholesalePriceTaxAmount;
		[DatabaseField("WholesalePriceTaxAmount")]
		public decimal WholesalePriceTaxAmount 
		{
			get { return this.wholesalePriceTaxAmount; } 
			set 
			{
				if (StopPersistence(this.wholesalePriceTaxAmount,  value)) return;
				this.wholesalePriceTaxAmount = value;
				SetPersistenceStatusDirty();
			}
		}
		#endregion

		#region "Other1PriceTaxStatusEnum"
		private TaxStatusEnum other1PriceTaxStatusEnum;
		[DatabaseField("Other1PriceTaxStatusEnum")]
		public TaxStatusEnum Other1PriceTaxStatusEnum 
		{
			get { return this.other1PriceTaxStatusEnum; } 
			set 
			{
				if (StopPersistence(this.other1PriceTaxStatusEnum,  value)) return;
				this.other1PriceTaxStatusEnum = value;
				SetPersistenceStatusDirty();
			}
		}
		#endregion

		#region "Other1PriceAmount"
		private decimal other1PriceAmount;
		[DatabaseField("Other1PriceAmount")]
		public decimal Other1PriceAmount 
		{
			get { return this.other1PriceAmount; } 
			set 
			{
				if (StopPersistence(this.other1PriceAmount,  value)) return;
				this.other1PriceAmount = value;
				SetPersistenceStatusDirty();
			}
		}
		#endregion

		#region "Other1PriceTaxAmount"
		private decimal other1PriceTaxAmount;
		[DatabaseField("Other1PriceTaxAmount")]
		public decimal Other1PriceTaxAmount 
		{
			get { return this.other1PriceTaxAmount; } 
			set 
			{
				if (StopPersistence(this.other1PriceTaxAmount,  value)) return;
				this.other1PriceTaxAmount = value;
				SetPersistenceStatusDirty();
			}
		}
		#endregion

		#region "Other2PriceTaxStatusEnum"
		private TaxStatusEnum other2PriceTaxStatusEnum;
		[DatabaseField("Other2PriceTaxStatusEnum")]
		public TaxStatusEnum Other2PriceTaxStatusEnum 
		{
			get { return this.other2PriceTaxStatusEnum; } 
			set 
			{
				if (StopPersistence(this.other2PriceTaxStatusEnum,  value)) return;
				this.other2PriceTaxStatusEnum = value;
				SetPersistenceStatusDirty();
			}
		}
		#endregion

		#region "Other2PriceAmount"
		private decimal other2PriceAmount;
		[DatabaseField("Other2PriceAmount")]
		public decimal Other2PriceAmount 
		{
			get { return this.other2PriceAmount; } 
			set 
			{
				if (StopPersistence(this.other2PriceAmount,  value)) return;
				this.other2PriceAmount = value;
				SetPersistenceStatusDirty();
			}
		}
		#endregion

		#region "Other2PriceTaxAmount"
		private decimal other2PriceTaxAmount;
		[DatabaseField("Other2PriceTaxAmount")]
		public decimal Other2PriceTaxAmount 
		{
			get { return this.other2PriceTaxAmount; } 
			set 
			{
				if (StopPersistence(this.other2PriceTaxAmount,  value)) return;
				this.other2PriceTaxAmount = value;
				SetPersistenceStatusDirty();
			}
		}
		#endregion

		#region "RetailPriceDisplay"
		/// <summary>
		/// Nothing in this class derives the display text from the amounts; it holds whatever was
		/// assigned.
		/// </summary>
		private string retailPriceDisplay;
		public string RetailPriceDisplay 
		{
			get { return this.retailPriceDisplay; } 
			set { this.retailPriceDisplay = value; }
		}
		#endregion

		#region "WholesalePriceDisplay"
		private string wholesalePriceDisplay;
		public string WholesalePriceDisplay 
		{
			get { return this.wholesalePriceDisplay; } 
			set { this.wholesalePriceDisplay = value; }
		}
		#endregion

		#region "Other1PriceDisplay"
		private string other1PriceDisplay;
		public string Other1PriceDisplay 
		{
			get { return this.other1PriceDisplay; } 
			set { this.other1PriceDisplay = value; }
		}
		#endregion

		#region "Other2PriceDisplay"
		private string other2PriceDisplay;
		public string Other2PriceDisplay 
		{
			get { return this.other2PriceDisplay; } 
			set { this.other2PriceDisplay = value; }
		}
		#endregion

		#region "CreatedByContact"
		/// <summary>
		/// Not mapped to a column and null until assigned; CreatedByCaption handles the null case.
		/// </summary>
		private DOContact createdByContact;
		public DOContact CreatedByContact 
		{
			get { return this.createdByContact; } 
			set { this.createdByContact = value; }
		}
		#endregion

        #region "CreatedByCaption"
		public string CreatedByCaption 
		{
			get
			{
				// With no contact the caption is an empty string, not null.
				if (this.CreatedByContact == null) 
				{
					return string.Empty;
				}
				else 
				{
					return this.CreatedByContact.Caption;
				}
			}
		}
        #endregion

        /// <summary>
        /// Delegates to DOTaxStatus.CanSupportNumericAmount, so whether the retail amount counts as
        /// a number depends on its tax status and not on the amount itself.
        /// </summary>
        public bool HasNumericRetailPrice() 
        {
            return DOTaxStatus.CanSupportNumericAmount(this.RetailPriceTaxStatusEnum);
        }

        public bool HasSpecialPrice 
        { 
            get 
            { 
                // Both conditions must hold: Other1 must be positive and the retail status must
                // allow a numeric amount, so an Other1 of 0 or less never counts as special.
                return (this.HasNumericRetailPrice() && (this.Other1PriceAmount > 0)); 
            } 
        }

        /// <summary>
        /// Worked cases: retail 20000 with Other1 18500 gives 18500; with Other1 21000 it gives
        /// 20000, since a higher special price never raises the result; with Other1 0 the
        /// comparison is skipped and retail is returned.
        /// </summary>
        public decimal EffectiveRetailPriceAmount
        {
            get
            {
                if (!this.HasSpecialPrice)
                {
                    // Without a special price the retail amount is returned even when its tax
                    // status is not numeric.
                    return this.RetailPriceAmount;
                }

                // The comparison is strict, but when Other1 equals retail both branches return the
                // same figure.
                if (this.Other1PriceAmount < this.RetailPriceAmount)
                {
                    return this.Other1PriceAmount;
                }

                return this.RetailPriceAmount;
            }
        }
    }
}
