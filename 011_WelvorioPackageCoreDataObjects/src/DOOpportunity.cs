/*
 * Maps one row of the Opport table onto a persisted data object. Each column property keeps its
 * value in a private field, and its setter asks StopPersistence before storing a new value and
 * marking the object dirty through SetPersistenceStatusDirty. Beside the columns it holds related
 * contacts and lookups that are not persisted, and several of these have Caption wrappers that
 * give an empty string when the reference is unset. Display values are derived from the stored
 * state: a warning colour from StatusEnum and NextActDate, and a caption that depends on
 * PersistenceStatus. The integer ProgressEnum column is also used as a bit set, read and written
 * through HasProgressFlag and SetProgressFlag.
 */
using System;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
    [Serializable]
    [DatabaseTable("Opport")]
    public class DOOpportunity : DOBaseCustom
    {
        #region " Fields & Constants "

        /// <summary>
        /// Filter template with three placeholders: customer id, status value, and a company value.
        /// The company value is compared both with the fixed GUID literal and with CompanyId, so
        /// passing a value equal to that literal matches rows of any company. Matches come back
        /// newest OpenDate first.
        /// </summary>
        public const string FilterCustomerStatusLatest = "CustomerId = {0} and StatusEnum = {1} and ('00000000-0000-0000-0000-000000000000' = {2} OR CompanyId = {2}) order by OpenDate desc";

        #endregion
        #region " Constructors "

        /// <summary>
        /// The parameterless form always initializes, by passing true to the flagged constructor.
        /// </summary>
        public DOOpportunity () : this (true) {}

        public DOOpportunity (bool init) : base (init)
        {
            // Runs the inherited Initialize with the same flag after the base constructor has
            // finished, so field setup happens only once the object is fully constructed.
            base.Initialize(init);
        }

        #endregion


        #region " Properties "

        /// <summary>
        /// Only Open opportunities get a colour, and it is based on how many days ago NextActDate
        /// fell. Every other status, and an Open one whose next action is at most one day overdue,
        /// yields null.
        /// </summary>
        public override string  DisplayColor
        {
 	        get 
	        { 
                switch(StatusEnum)
                {
                    case OpportunityStatus.Open:
                        // Uses local time. An unset NextActDate is DateTime.MinValue, so the day
                        // count is huge and an Open opportunity with no next action shows red.
                        double days = (System.DateTime.Now - NextActDate).TotalDays;
                        // Example: a next action due 2.5 days ago gives days = 2.5, which is not
                        // above 3 but is above 1, so the colour is orange. A date in the future
                        // gives a negative count and falls through to null.
                        if(days > 3)
                            return Resources.LimeColorRed;
                        else if (days > 1)
                            return Resources.LimeColorOrange;
                        break;
                }             
                return null;
            }
        }
        /// <summary>
        /// Alias for the key column. Setting Id goes through the OpportId setter, so the same
        /// persistence check and dirty marking apply.
        /// </summary>
        public override Guid Id
        {
            get { return this.OpportId; }
            set { OpportId = value; }
        }

        public override string Caption
        {
            get
            {
                // Only objects that are not New get the caption formatted with OpportNo; a new
                // object shows the fixed opportunity caption instead.
                if (this.PersistenceStatus != ObjectPersistenceStatus.New)
                    return string.Format(Resources.CustomerCaption, OpportNo);
                else
                    return Resources.OpportCaption;
            }
        }

        [DatabaseField("OpportId", IsGuid = true)]
        public Guid OpportId
        {
            get { return opportId; }
            // Every column setter follows this pattern: when StopPersistence returns true for the
            // old and new values, the setter returns without storing or marking dirty; otherwise
            // it stores the value and flags the object as changed.
            set { if (StopPersistence(opportId, value)) return; opportId = value; SetPersistenceStatusDirty(); }
        } private Guid opportId;

        [DatabaseField("CustomerId")]
        public Guid CustomerId
        {
            get { return customerId; }
            set { if (StopPersistence(customerId, value)) return; customerId = value; SetPersistenceStatusDirty(); }
        } private Guid customerId;

        [DatabaseField("OpenDate")]
        public DateTime OpenDate
        {
            get { return openDate; }
            set { if (StopPersistence(openDate, value)) return; openDate = value; SetPersistenceStatusDirty(); }
        } private DateTime openDate;

        [DatabaseField("OpportNo")]
        public int OpportNo
        {
            get { return opportNo; }
            set { if (StopPersistence(opportNo, value)) return; opportNo = value; SetPersistenceStatusDirty(); }
        } private int opportNo;

        [DatabaseField("OriginEnum")]
        public OpportunityOrigin OriginEnum
        {
            get { return originEnum; }
            set { if (StopPersistence(originEnum, value)) return; originEnum = value; SetPersistenceStatusDirty(); }
        } private OpportunityOrigin originEnum;

        [DatabaseField("ReferralMethodId")]
        public Guid ReferralMethodId
        {
            get { return referralMethodId; }
            set { if (StopPersistence(referralMethodId, value)) return; referralMethodId = value; SetPersistenceStatusDirty(); }
        } private Guid referralMethodId;

        [DatabaseField("Probability")]
        public OpportunityProbabilityEnum Probability
        {
            get { return probability; }
            set { if (StopPersistence(probability, value)) return; probability = value; SetPersistenceStatusDirty(); }
        } private OpportunityProbabilityEnum probability;

        [DatabaseField("EstValue")]
        public decimal EstValue
        {
            get { return estValue; }
            set { if (StopPersistence(estValue, value)) return; estValue = value; SetPersistenceStatusDirty(); }
        } private decimal estValue;

        /// <summary>
        /// Read by DisplayColor; only the Open value produces a colour.
        /// </summary>
        [DatabaseField("StatusEnum")]
        public OpportunityStatus StatusEnum
        {
            get { return statusEnum; }
            set { if (StopPersistence(statusEnum, value)) return; statusEnum = value; SetPersistenceStatusDirty(); }
        } private OpportunityStatus statusEnum;

        [DatabaseField("StatusControlEnum")]
        public OpportunityStatusControl StatusControlEnum
        {
            get { return statusControlEnum; }
            set { if (StopPersistence(statusControlEnum, value)) return; statusControlEnum = value; SetPersistenceStatusDirty(); }
        } private OpportunityStatusControl statusControlEnum;

        [DatabaseField("ClosedDate")]
        public DateTime ClosedDate
        {
            get { return closedDate; }
            set { if (StopPersistence(closedDate, value)) return; closedDate = value; SetPersistenceStatusDirty(); }
        } private DateTime closedDate;

        [DatabaseField("AutoClosedDate")]
        public DateTime AutoClosedDate
        {
            get { return autoClosedDate; }
            set { if (StopPersistence(autoClosedDate, value)) return; autoClosedDate = value; SetPersistenceStatusDirty(); }
        } private DateTime autoClosedDate;

        [DatabaseField("ClosedReasonId")]
        public Guid ClosedReasonId
        {
            get { return closedReasonId; }
            set { if (StopPersistence(closedReasonId, value)) return; closedReasonId = value; SetPersistenceStatusDirty(); }
        } private Guid closedReasonId;

        [DatabaseField("CompanyId")]
        public Guid CompanyId
        {
            get { return companyId; }
            set { if (StopPersistence(companyId, value)) return; companyId = value; SetPersistenceStatusDirty(); }
        } private Guid companyId;

        [DatabaseField("OrigSalesPersonId")]
        public Guid OrigSalesPersonId
        {
            get { return origSalesPersonId; }
            set { if (StopPersistence(origSalesPersonId, value)) return; origSalesPersonId = value; SetPersistenceStatusDirty(); }
        } private Guid origSalesPersonId;

        [DatabaseField("SalesPersonId")]
        public Guid SalesPersonId
        {
            get { return salesPersonId; }
            set { if (StopPersistence(salesPersonId, value)) return; salesPersonId = value; SetPersistenceStatusDirty(); }
        } private Guid salesPersonId;

        [DatabaseField("NextActId")]
        public Guid NextActId
        {
            get { return nextActId; }
            set { if (StopPersistence(nextActId, value)) return; nextActId = value; SetPersistenceStatusDirty(); }
        } private Guid nextActId;

        /// <summary>
        /// Compared against the current time in DisplayColor. Left unset it keeps
        /// DateTime.MinValue.
        /// </summary>
        [DatabaseField("NextActDate")]
        public DateTime NextActDate
        {
            get { return nextActDate; }
            set { if (StopPersistence(nextActDate, value)) return; nextActDate = value; SetPersistenceStatusDirty(); }
        } private DateTime nextActDate;

        [DatabaseField("CustomField1")]
        public string CustomField1
        {
            get { return customField1; }
            set { if (StopPersistence(customField1, value)) return; customField1 = value; SetPersistenceStatusDirty(); }
        } private string customField1;

        [DatabaseField("CustomField2")]
        public string CustomField2
        {
            get { return customField2; }
            set { if (StopPersistence(customField2, value)) return; customField2 = value; SetPersistenceStatusDirty(); }
        } private string customField2;

        [DatabaseField("CustomField3")]
        public string CustomField3
        {
            get { return customField3; }
            set { if (StopPersistence(customField3, value)) return; customField3 = value; SetPersistenceStatusDirty(); }
        } private string customField3;

        [DatabaseField("CustomField4")]
        public string CustomField4
        {
            get { return customField4; }
            set { if (StopPersistence(customField4, value)) return; customField4 = value; SetPersistenceStatusDirty(); }
        } private string customField4;

        [DatabaseField("CustomField5")]
        public string CustomField5
        {
            get { return customField5; }
            set { if (StopPersistence(customField5, value)) return; customField5 = value; SetPersistenceStatusDirty(); }
        } private string customField5;

        [DatabaseField("CustomField6")]
        public string CustomField6
        {
            get { return customField6; }
            set { if (StopPersistence(customField6, value)) return; customField6 = value; SetPersistenceStatusDirty(); }
        } private string customField6;

        /// <summary>
        /// Persisted as a plain integer, but treated as a combination of OpportunityProgressFlags
        /// bits by the methods at the end of the class.
        /// </summary>
        [DatabaseField("ProgressEnum")]
        public int ProgressEnum
        {
            get { return progressEnum; }
            set { if (StopPersistence(progressEnum, value)) return; progressEnum = value; SetPersistenceStatusDirty(); }
        } private int progressEnum;
        
        
        /// <summary>
        /// The related objects from here on have no DatabaseField attribute and plain setters, so
        /// assigning them neither persists anything nor marks the object dirty. Whoever loads the
        /// opportunity must fill them in.
        /// </summary>
        public DOContactBase Company
        {
            get { return company; }
            set { company = value; }
        } private DOContactBase company;

        public DOContactBase Customer
        {
            get { return customer; }
            set { customer = value; }
        } private DOContactBase customer;

        /// <summary>
        /// Created empty on first read, so callers never receive null. There is no setter.
        /// </summary>
        public DOBaseCollection Activities
        {
            get { if (activities == null) activities = new DOBaseCollection(); return activities; }
        } private DOBaseCollection activities;

        public DOLookupInternal OpportOrigin
        {
            get { return opportOrigin; }
            set { opportOrigin = value; }
        } private DOLookupInternal opportOrigin;

        /// <summary>
        /// Returns an empty string rather than null while the lookup is unset. The other Caption
        /// wrappers below follow the same rule.
        /// </summary>
        public string OpportOriginCaption
        {
            get
            {
                if(OpportOrigin == null)
                {
                    return string.Empty;
                }
                else
                {
                    return OpportOrigin.Caption;
                }
            }
        }

        public DOLookupExternal ReferralMethod
        {
            get { return referralMethod; }
            set { referralMethod = value; }
        } private DOLookupExternal referralMethod;

        public string ReferralMethodCaption
        {
            get
            {
                if (ReferralMethod == null)
                {
                    return string.Empty;
                }
                else
                {
                    return ReferralMethod.Caption;
                }
            }
        }

        public DOLookupExternal ClosedReason
        {
            get { return closedReason; }
            set { closedReason = value; }
        } private DOLookupExternal closedReason;

        public string ClosedReasonCaption
        {
            get
            {
                if (ClosedReason == null)
                {
                    return string.Empty;
                }
                else
                {
                    return ClosedReason.Caption;
                }
            }
        }

        public DOContact SalesPerson
        {
            get { return salesPerson; }
            set { salesPerson = value; }
        } private DOContact salesPerson;

        public string SalesPersonCaption
        {
            get
            {
                if (SalesPerson == null)
                {
                    return string.Empty;
                }
                else
                {
                    return SalesPerson.Caption;
                }
            }
        }

        public DOLookupExternal NextAct 
        {
            get { return nextAct; }
            set { nextAct = value; }
        } private DOLookupExternal nextAct;

        public string NextActCaption
        {
            get 
            {
                if (NextAct == null)
                {
                    return string.Empty;
                }
                else
                {
                    return NextAct.Caption;
                }
            }
        }

        public string[] CustomFieldValues
        {
            // Builds a new array on every read, so changing an element of the returned array does
            // not write back to the fields.
            get { return new string[] { CustomField1, CustomField2, CustomField3, CustomField4, CustomField5, CustomField6 }; }
            set
            {
                // A null array is ignored and leaves every custom field unchanged.
                if (value != null)
                {
                    // Only positions present in the array are copied, and elements past the sixth
                    // are ignored. Example: a two-element array sets CustomField1 and CustomField2
                    // and leaves fields 3 to 6 as they were. Each assignment goes through the
                    // normal setter, so unchanged values follow the StopPersistence rule.
                    if(value.Length > 0)
                        CustomField1 = value[0];
                    if(value.Length > 1)
                        CustomField2 = value[1];
                    if(value.Length > 2)
                        CustomField3 = value[2];
                    if(value.Length > 3)
                        CustomField4 = value[3];
                    if(value.Length > 4)
                        CustomField5 = value[4];
                    if(value.Length > 5)
                        CustomField6 = value[5];
                }
            }
        }
        #endregion


        #region " Methods "

        /// <summary>
        /// Writes back through the ProgressEnum setter, so a change marks the object dirty.
        /// </summary>
        public void SetProgressFlag(OpportunityProgressFlags flag, bool value)
        {
            this.ProgressEnum = SetMaskValue(this.ProgressEnum, (int)flag, value);
        }

        /// <summary>
        /// A flag made of several bits counts as present only when all of its bits are set.
        /// </summary>
        public bool HasProgressFlag(OpportunityProgressFlags flag)
        {
            return HasMaskValue(this.ProgressEnum, (int)flag);
        }

        private bool HasMaskValue(int field, int value)
        {
            // True when every bit of value is set in field. Example: field 0b0110 with value
            // 0b0100 gives true, and with value 0b0101 gives false. A value of 0 is always true.
            return ((field & value) == value) ? true : false;
        }

        private int SetMaskValue(int field, int value, bool set)
        {
            // Setting ORs the bits in and clearing ANDs with the complement. Example: field 0b0101
            // with value 0b0010 set gives 0b0111, while clearing value 0b0100 gives 0b0001. Bits
            // outside value are never touched.
            return (set == true) ? (field | value) : (field & (~value));
        }
        #endregion
    }
}
