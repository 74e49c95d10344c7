/*
 * Defines a data object of fee, tax-status, interest and reference-id properties, plus a comparer
 * that orders these objects by Sequence and then by Caption. Every property with a DatabaseField
 * attribute uses the same setter: the StopPersistence check comes first, and
 * SetPersistenceStatusDirty runs only if the value is stored. Sequence is state that several
 * members share: the comparer, DisplayOptions (0 shows a hyphen) and FrequentlyUsed (0 means true)
 * all read it. Caption comes from the attached Supplier when one is set. MoneyOutMode is an int
 * bit mask, and GetSaleMoneyOutMode and SetSaleMoneyOutMode test and change it through two private
 * mask helpers.
 */
using System;
using System.Collections;
using Newtonsoft.Json;

using GarveRo.Core.Common;
using GarveRo.Core.DataObjects;
using Welvorio.Utilities.Common;

namespace Welvorio.Package.Core.DataObjects
{
	/// <summary>
	/// Sorts in ascending Sequence order and breaks ties with a string CompareTo on Caption. For
	/// example, Sequence 0 against Sequence 2 returns -1, so the 0 entry comes first; two entries
	/// with Sequence 1 fall back to comparing their captions.
	/// </summary>
	public class ContactExtFinSequenceComparer : IComparer
	{
		#region IComparer Members

		/// <summary>
		/// If either argument is null or is not a DOContactExtFin, the as casts yield null and the
		/// method returns 0, so the pair is treated as equal.
		/// </summary>
		public int Compare(object object1, object object2)
		{
			DOContactExtFin contactExtFin1 = object1 as DOContactExtFin;
			DOContactExtFin contactExtFin2 = object2 as DOContactExtFin;

			if (contactExtFin1 != null && contactExtFin2 != null)
			{
				if (contactExtFin1.Sequence == contactExtFin2.Sequence)
				{
					// Caption is the supplier's caption, or a default text when no supplier is
					// set; see the Caption property below.
					return contactExtFin1.Caption.CompareTo(contactExtFin2.Caption);
				}
				return contactExtFin1.Sequence.CompareTo(contactExtFin2.Sequence);
			}
			return 0;
		}

		#endregion
	}

	/// <summary>
	/// A serializable data object mapped to the ContactExtFin table, with each persisted property
	/// naming its column in a DatabaseField attribute.
	/// </summary>
	[Serializable]
    [DatabaseTableAttribute("ContactExtFin")]
    public sealed class DOContactExtFin : DOBaseCustom         		
	{

        /// <summary>
        /// These are format strings for filter text. FilterContact takes a single id in {0}, and
        /// FilterContacts takes a list that is already joined for the in clause, e.g.
        /// string.Format(FilterContacts, joinedIds).
        /// </summary>
        public const string FilterContact = "ContactId = {0}";
        public const string FilterContacts = "ContactId in ({0})";

        private Guid	contactExtFinId;			//^Attribute instance member
		private	Guid	contactId;
		private	TaxStatusEnum	costSecRegTaxStatusEnum;
		private	decimal	costSecRegFee;
		private	TaxStatusEnum	costEstTaxStatusEnum;
		private	decimal	costEstFee;
		private	TaxStatusEnum	costReferralTaxStatusEnum;
		private	decimal	costReferralFee;
		private	int	interestCount;
		private	Guid	interestPeriodId;
		private	decimal	interestRate;
		private	decimal	adminFee;
		private	Guid	adminFeePeriodId;
		private	TaxStatusEnum	adminTaxStatusEnum;
		private	decimal	lateInterestRate;
		private	decimal	buyCostSecRegFee;
		private	TaxStatusEnum	buyCostSecRegTaxStatusEnum;
		private	decimal	buyCostEstFee;
		private	TaxStatusEnum	buyCostEstTaxStatusEnum;
		private	decimal	buyCostReferralFee;
		private	TaxStatusEnum	buyCostReferralTaxStatusEnum;
		private	decimal	buyInterestRate;
		private	decimal	buyAdminFee;
		private	TaxStatusEnum	buyAdminTaxStatusEnum;
		/// <summary>
		/// Holds a combination of SaleMoneyOutMode flag bits, which the helpers at the end of the
		/// class read and change.
		/// </summary>
		private	int	moneyOutMode;
		/// <summary>
		/// A value of 0 marks the standard entry; DisplayOptions, FrequentlyUsed and the comparer
		/// all depend on this field.
		/// </summary>
		private	int	sequence;
		private	Guid	vehicleInsuranceId;
		private	Guid	breakdownInsuranceId;
		private	Guid	vehicleServicePlanId;
		private	Guid	equityInsuranceId;
		private	Guid	paymentInsuranceId;
		private	int	paymentInsuranceBenefitValue;
		private	bool	paymentInsuranceIsJoint;
		/// <summary>
		/// Supplier has no DatabaseField attribute, and its setter does not mark the object dirty;
		/// it only supplies the text for Caption.
		/// </summary>
		private	DOContactBase	supplier;
		//----Basic Methods----------		
		public DOContactExtFin() : this(true)		{			}
		/// <summary>
		/// The parameterless constructor passes true, and the flag goes both to the base
		/// constructor and to Initialize.
		/// </summary>
		public DOContactExtFin(bool init) : base(init)
		{ Initialize(init);        }

		
		/// <summary>
		/// Uses the same Sequence == 0 test as FrequentlyUsed, so ShowHyphen and FrequentlyUsed
		/// being true always go together.
		/// </summary>
		public override DisplayOptions DisplayOptions
		{
			get 
			{ 
				// If Sequence is not 0, then we want to show the identity value. Otherwise, show a hyphen.
				// Sequence == 0 means It is standard cost.
				return Sequence == 0 ? DisplayOptions.ShowHyphen : DisplayOptions.ShowIdentity;
			}
		}

		/// <summary>
		/// Id reads and writes through the ContactExtFinId property, so assigning Id is subject to
		/// the same StopPersistence check and dirty marking.
		/// </summary>
		public override Guid Id { get { return ContactExtFinId; } set { ContactExtFinId = value; } }

		public override string Caption 
		{ 
			get 
			{ 
				// Falls back to the default caption text whenever Supplier is null, so the getter
				// never dereferences a missing supplier.
				if (Supplier != null)
					return Supplier.Caption; 
				else 
					return EncodedStrings.ContactExtFinDefaultCaption(); 
			} 
		}
		//----Properties----------		

		[DatabaseField("ContactExtFinId", IsGuid=true)]
		public Guid ContactExtFinId
		{
			get
			{
				return contactExtFinId;
			}
			set
			{
				// If StopPersistence returns true, the new value is discarded and the dirty status
				// is left alone. Otherwise the field is assigned and SetPersistenceStatusDirty is
				// called. Every setter below repeats this shape.
				if (this.StopPersistence(contactExtFinId, value))
                	return;

				contactExtFinId = value;
				SetPersistenceStatusDirty();
			} 
		}

		/// <summary>
		/// ContactId is the column that the FilterContact and FilterContacts strings test.
		/// </summary>
		[DatabaseField("ContactId")]
		public Guid ContactId
		{
			get
			{
				return contactId;
			}
			set
			{
				if (this.StopPersistence(contactId, value))
                	return;

				contactId = value;
				SetPersistenceStatusDirty();
			} 
		}

		[DatabaseField("CostSecRegTaxStatusEnum")]
		public TaxStatusEnum CostSecRegTaxStatusEnum
		{
			get
			{
				return costSecRegTaxStatusEnum;
			}
			set
			{
				if (this.StopPersistence(costSecRegTaxStatusEnum, value))
                	return;

				costSecRegTaxStatusEnum = value;
				SetPersistenceStatusDirty();
			} 
		}

		[DatabaseField("CostSecRegFee")]
		public decimal CostSecRegFee
		{
			get
			{
				return costSecRegFee;
			}
			set
			{
				if (this.StopPersistence(costSecRegFee, value))
                	return;

				costSecRegFee = value;
				SetPersistenceStatusDirty();
			} 
		}

		[DatabaseField("CostEstTaxStatusEnum")]
		public TaxStatusEnum CostEstTaxStatusEnum
		{
			get
			{
				return costEstTaxStatusEnum;
			}
			set
			{
				if (this.StopPersistence(costEstTaxStatusEnum, value))
                	return;

				costEstTaxStatusEnum = value;
				SetPersistenceStatusDirty();
			} 
		}

		[DatabaseField("CostEstFee")]
		public decimal CostEstFee
		{
			get
			{
				return costEstFee;
			}
			set
			{
				if (this.StopPersistence(costEstFee, value))
                	return;

				costEstFee = value;
				SetPersistenceStatusDirty();
			} 
		}

		[DatabaseField("CostReferralTaxStatusEnum")]
		public TaxStatusEnum CostReferralTaxStatusEnum
		{
			get
			{
				return costReferralTaxStatusEnum;
			}
			set
			{
				if (this.StopPersistence(costReferralTaxStatusEnum, value))
                	return;

				costReferralTaxStatusEnum = value;
				SetPersistenceStatusDirty();
			} 
		}

		[DatabaseField("CostReferralFee")]
		public decimal CostReferralFee
		{
			get
			{
				return costReferralFee;
			}
			set
			{
				if (this.StopPersistence(costReferralFee, value))
                	return;

				costReferralFee = value;
				SetPersistenceStatusDirty();
			} 
		}

		[DatabaseField("InterestCount")]
		public int InterestCount
		{
			get
			{
				return interestCount;
			}
			set
			{
				if (this.StopPersistence(interestCount, value))
                	return;

				interestCount = value;
				SetPersistenceStatusDirty();
			} 
		}

		[DatabaseField("InterestPeriodId")]
		public Guid InterestPeriodId
		{
			get
			{
				return interestPeriodId;
			}
			set
			{
				if (this.StopPersistence(interestPeriodId, value))
                	return;

				interestPeriodId = value;
				SetPersistenceStatusDirty();
			} 
		}

		[DatabaseField("InterestRate")]
		public decimal InterestRate
		{
			get
			{
				return interestRate;
			}
			set
			{
				if (this.StopPersistence(interestRate, value))
                	return;

				interestRate = value;
				SetPersistenceStatusDirty();
			} 
		}

		[DatabaseField("AdminFee")]
		public decimal AdminFee
		{
			get
			{
				return adminFee;
			}
			set
			{
				if (this.StopPersistence(adminFee, value))
                	return;

				adminFee = value;
				SetPersistenceStatusDirty();
			} 
		}

		[DatabaseField("AdminFeePeriodId")]
		public Guid AdminFeePeriodId
		{
			get
			{
				return adminFeePeriodId;
			}
			set
			{
				if (this.StopPersistence(adminFeePeriodId, value))
                	return;

				adminFeePeriodId = value;
				SetPersistenceStatusDirty();
			} 
		}

		[DatabaseField("AdminTaxStatusEnum")]
		public TaxStatusEnum AdminTaxStatusEnum
		{
			get
			{
				return adminTaxStatusEnum;
			}
			set
			{
				if (this.StopPersistence(adminTaxStatusEnum, value))
                	return;

				adminTaxStatusEnum = value;
				SetPersistenceStatusDirty();
			} 
		}

		[DatabaseField("LateInterestRate")]
		public decimal LateInterestRate
		{
			get
			{
				return lateInterestRate;
			}
			set
			{
				if (this.StopPersistence(lateInterestRate, value))
                	return;

				lateInterestRate = value;
				SetPersistenceStatusDirty();
			} 
		}

		[DatabaseField("BuyCostSecRegFee")]
		public decimal BuyCostSecRegFee
		{
			get
			{
				return buyCostSecRegFee;
			}
			set
			{
				if (this.StopPersistence(buyCostSecRegFee, value))
                	return;

				buyCostSecRegFee = value;
				SetPersistenceStatusDirty();
			} 
		}

		[DatabaseField("BuyCostSecRegTaxStatusEnum")]
		public TaxStatusEnum BuyCostSecRegTaxStatusEnum
		{
			get
			{
				return buyCostSecRegTaxStatusEnum;
			}
			set
			{
				if (this.StopPersistence(buyCostSecRegTaxStatusEnum, value))
                	return;

				buyCostSecRegTaxStatusEnum = value;
				SetPersistenceStatusDirty();
			} 
		}

		[DatabaseField("BuyCostEstFee")]
		public decimal BuyCostEstFee
		{
			get
			{
				return buyCostEstFee;
			}
			set
			{
				if (this.StopPersistence(buyCostEstFee, value))
                	return;

				buyCostEstFee = value;
				SetPersistenceStatusDirty();
			} 
		}

		[DatabaseField("BuyCostEstTaxStatusEnum")]
		public TaxStatusEnum BuyCostEstTaxStatusEnum
		{
			get
			{
				return buyCostEstTaxStatusEnum;
			}
			set
			{
				if (this.StopPersistence(buyCostEstTaxStatusEnum, value))
                	return;

				buyCostEstTaxStatusEnum = value;
				SetPersistenceStatusDirty();
			} 
		}

		[DatabaseField("BuyCostReferralFee")]
		public decimal BuyCostReferralFee
		{
			get
			{
				return buyCostReferralFee;
			}
			set
			{
				if (this.StopPersistence(buyCostReferralFee, value))
                	return;

				buyCostReferralFee = value;
				SetPersistenceStatusDirty();
			} 
		}

		[DatabaseField("BuyCostReferralTaxStatusEnum")]
		public TaxStatusEnum BuyCostReferralTaxStatusEnum
		{
			get
			{
				return buyCostReferralTaxStatusEnum;
			}
			set
			{
				if (this.StopPersistence(buyCostReferralTaxStatusEnum, value))
                	return;

				buyCostReferralTaxStatusEnum = value;
				SetPersistenceStatusDirty();
			} 
		}

		[DatabaseField("BuyInterestRate")]
		public decimal BuyInterestRate
		{
			get
			{
				return buyInterestRate;
			}
			set
			{
				if (this.StopPersistence(buyInterestRate, value))
                	return;

				buyInterestRate = value;
				SetPersistenceStatusDirty();
			} 
		}

		[DatabaseField("BuyAdminFee")]
		public decimal BuyAdminFee
		{
			get
			{
				return buyAdminFee;
			}
			set
			{
				if (this.StopPersistence(buyAdminFee, value))
                	return;

				buyAdminFee = value;
				SetPersistenceStatusDirty();
			} 
		}

		[DatabaseField("BuyAdminTaxStatusEnum")]
		public TaxStatusEnum BuyAdminTaxStatusEnum
		{
			get
			{
				return buyAdminTaxStatusEnum;
			}
			set
			{
				if (this.StopPersistence(buyAdminTaxStatusEnum, value))
                	return;

				buyAdminTaxStatusEnum = value;
				SetPersistenceStatusDirty();
			} 
		}

		/// <summary>
		/// Assigning MoneyOutMode directly replaces every flag at once, whereas SetSaleMoneyOutMode
		/// changes only the bits of the flag it is given.
		/// </summary>
		[DatabaseField("MoneyOutMode")]
		public int MoneyOutMode
		{
			get
			{
				return moneyOutMode;
			}
			set
			{
				if (this.StopPersistence(moneyOutMode, value))
                	return;

				moneyOutMode = value;
				SetPersistenceStatusDirty();
			} 
		}

		/// <summary>
		/// Changing Sequence moves the object within ContactExtFinSequenceComparer order, and
		/// moving between 0 and non-zero flips both DisplayOptions and FrequentlyUsed.
		/// </summary>
		[DatabaseField("Sequence")]
		public int Sequence
		{
			get
			{
				return sequence;
			}
			set
			{
				if (this.StopPersistence(sequence, value))
                	return;

				sequence = value;
				SetPersistenceStatusDirty();
			} 
		}

		[DatabaseField("VehicleInsuranceId")]
		public Guid VehicleInsuranceId
		{
			get
			{
				return vehicleInsuranceId;
			}
			set
			{
				if (this.StopPersistence(vehicleInsuranceId, value))
                	return;

				vehicleInsuranceId = value;
				SetPersistenceStatusDirty();
			} 
		}

		[DatabaseField("BreakdownInsuranceId")]
		public Guid BreakdownInsuranceId
		{
			get
			{
				return breakdownInsuranceId;
			}
			set
			{
				if (this.StopPersistence(breakdownInsuranceId, value))
                	return;

				breakdownInsuranceId = value;
				SetPersistenceStatusDirty();
			} 
		}

		[DatabaseField("VehicleServicePlanId")]
		public Guid VehicleServicePlanId
		{
			get
			{
				return vehicleServicePlanId;
			}
			set
			{
				if (this.StopPersistence(vehicleServicePlanId, value))
                	return;

				vehicleServicePlanId = value;
				SetPersistenceStatusDirty();
			} 
		}

		[DatabaseField("EquityInsuranceId")]
		public Guid EquityInsuranceId
		{
			get
			{
				return equityInsuranceId;
			}
			set
			{
				if (this.StopPersistence(equityInsuranceId, value))
                	return;

				equityInsuranceId = value;
				SetPersistenceStatusDirty();
			} 
		}

		[DatabaseField("PaymentInsuranceId")]
		public Guid PaymentInsuranceId
		{
			get
			{
				return paymentInsuranceId;
			}
			set
			{
				if (this.StopPersistence(paymentInsuranceId, value))
                	return;

				paymentInsuranceId = value;
				SetPersistenceStatusDirty();
			} 
		}

		[DatabaseField("PaymentInsuranceBenefitValue")]
		public int PaymentInsuranceBenefitValue
		{
			get
			{
				return paymentInsuranceBenefitValue;
			}
			set
			{
				if (this.StopPersistence(paymentInsuranceBenefitValue, value))
                	return;

				paymentInsuranceBenefitValue = value;
				SetPersistenceStatusDirty();
			} 
		}

		[DatabaseField("PaymentInsuranceIsJoint")]
		public bool PaymentInsuranceIsJoint
		{
			get
			{
				return paymentInsuranceIsJoint;
			}
			set
			{
				if (this.StopPersistence(paymentInsuranceIsJoint, value))
                	return;

				paymentInsuranceIsJoint = value;
				SetPersistenceStatusDirty();
			} 
		}

		
		public DOContactBase Supplier
		{
			get { return supplier; }
			set { supplier = value; }
		}

        /// <summary>
        /// This is a helper to easy detect if it is frequeny used
        /// </summary>
        public bool FrequentlyUsed
        {
            // Returns true exactly when DisplayOptions returns ShowHyphen.
            get
            {
            	// if the sequence is 0, It's flagged to frequently used item.
                return Sequence == 0;
            }
        }

        #region [AC3] Expense charge customize feature
        // This is an generic method to detect bit mask fields. True if direction field and test field mask is logical true
        private bool TestMask(int directionMask, int testMask)
        {
            // True only when every bit of testMask is also set in directionMask. For example,
            // direction 5 (binary 101) with test 4 gives 4 == 4, which is true; with test 6
            // (binary 110) it gives 5 & 6 = 4, which is not 6, so false. A testMask of 0 is always
            // true.
            return (directionMask & testMask) == testMask;
        }

        // This is an generic method to modify bit mask fields. Only modify if direction field and test field is logical true
        private int SetMask(int directionMask, int testMask, bool value)
        {
            // When value is true the bits are ORed in; when false they are cleared, and all other
            // bits are kept. For example, SetMask(5, 2, true) gives 7, and SetMask(5, 4, false)
            // gives 1.
            if (value)
                return directionMask | testMask;
            else
                return directionMask & ~testMask;
        }

        /// <summary>
        /// This is a helper to perform test for money out mode
        /// </summary>
        /// <param name="saleMoneyOutMode"></param>
        public bool GetSaleMoneyOutMode(SaleMoneyOutMode saleMoneyOutMode)
        {
            // The enum is cast to int. A flag value that combines several bits returns true only
            // when all of them are set, and a flag whose int value is 0 always returns true.
            return TestMask(this.MoneyOutMode, (int)saleMoneyOutMode);
        }

        /// <summary>
        /// This is a helper to modify the money out mode field. But It does not check for client side modify authority 
        /// </summary>
        /// <param name="saleMoneyOutMode">Accept SaleMoneyOutMode flag for direct interchange,</param>
        public void SetSaleMoneyOutMode(SaleMoneyOutMode saleMoneyOutMode, bool value)
        {
            // Writes back through the MoneyOutMode property, so the StopPersistence check and
            // dirty marking apply as for any other assignment. For example, mode 3 with flag 1
            // cleared becomes 2.
            this.MoneyOutMode = this.SetMask(this.MoneyOutMode, (int)saleMoneyOutMode, value);
        }
        #endregion
    }
}
