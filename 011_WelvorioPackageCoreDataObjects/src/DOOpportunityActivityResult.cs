/*
 * Extends an opportunity activity with extra values that take part in its persistence tracking,
 * plus a link to the entity the activity came from and read-only views for display. Each tracked
 * setter first passes the old and new values to StopPersistence. Only when that returns false does
 * it store the value and then call SetPersistenceStatusDirty, so a stopped assignment leaves both
 * the field and the dirty status as they were. The source link skips this tracking, and SourceSale
 * and SourceOpportunityActivity are typed views over it. StartDay and IconActivityType are
 * computed on every read from StartDate and ActivityType.
 */
using GarveRo.Core.Common;
using GarveRo.Core.DataObjects;
using System;
using System.Resources;

namespace Welvorio.Package.Core.DataObjects
{
    using System;

    /// <summary>
    /// DOOpportunityActivityResult class.
    /// </summary>
    [Serializable]
    [DatabaseTable("")]
    public class DOOpportunityActivityResult : DOOpportunityActivity
    {
        #region Class Properties

        #region Declarations

        /// <summary>
        /// String VehicleSale field.
        /// </summary>
        private string vehicleSale;

        /// <summary>
        /// String VehicleCustomer field.
        /// </summary>
        private string vehicleCustomer;

        /// <summary>
        /// Int32 CustomInt10 field.
        /// </summary>
        private int customInt10;

        /// <summary>
        /// Byte() Image1 field.
        /// </summary>
        private byte[] image1;

        /// <summary>
        /// Byte() Image2 field.
        /// </summary>
        private byte[] image2;

        /// <summary>
        /// Byte() Image3 field.
        /// </summary>
        private byte[] image3;

        /// <summary>
        /// Byte() Image4 field.
        /// </summary>
        private byte[] image4;

        /// <summary>
        /// Byte() Image5 field.
        /// </summary>
        private byte[] image5;

        /// <summary>
        /// Byte() Image6 field.
        /// </summary>
        private byte[] image6;

        /// <summary>
        /// Byte() Image7 field.
        /// </summary>
        private byte[] image7;

        /// <summary>
        /// Byte() Image8 field.
        /// </summary>
        private byte[] image8;

        /// <summary>
        /// Guid CustomId1 field.
        /// </summary>
        private Guid customId1;

        /// <summary>
        /// The DOBase SourceEntity property source.
        /// </summary>
        private DOBase sourceEntity;

        #endregion

        #region Methods        

        /// <summary>
        /// DOOpportunityActivityResult constructor.
        /// </summary>
        public DOOpportunityActivityResult()
            : this(true)
        {            
        }

        /// <summary>
        /// DOOpportunityActivityResult constructor.
        /// </summary>
        /// <param name="init">Indicates if the object initialization should be performed.</param>
        public DOOpportunityActivityResult(bool init)
            : base(init)
        {
            // Runs after the base constructor has already received the same flag, so the base
            // class's Initialize is invoked again with it; the parameterless constructor reaches
            // this point with init set to true.
            base.Initialize(init);
        }

        #endregion

        #region Properties        

        /// <summary>
        /// VehicleSale: System.String. (false)
        /// </summary>
        [DatabaseField("VehicleSale")]
        public string VehicleSale
        {
            get
            {
                return this.vehicleSale;
            }

            set
            {
                // When StopPersistence returns true the setter exits early: the new value is
                // discarded, the old one stays, and the object is not marked dirty.
                if (this.StopPersistence(this.vehicleSale, value))
                {
                    return;
                }

                // The value is stored before the dirty call, so the object holds the new value by
                // the time its status changes.
                this.vehicleSale = value;
                this.SetPersistenceStatusDirty();                
            }
        }

        /// <summary>
        /// VehicleCustomer: System.String. (false)
        /// </summary>
        [DatabaseField("VehicleCustomer")]
        public string VehicleCustomer
        {
            get
            {
                return this.vehicleCustomer;
            }

            // Like VehicleSale, this property names its column through DatabaseField; CustomInt10
            // and every property after it carry no such attribute, though their setters follow the
            // same pattern.
            set
            {
                if (this.StopPersistence(this.vehicleCustomer, value))
                {
                    return;
                }

                this.vehicleCustomer = value;
                this.SetPersistenceStatusDirty();                
            }
        }       

        /// <summary>
        /// CustomInt10: System.Int32. (false)
        /// </summary>
        public int CustomInt10
        {
            get
            {
                return this.customInt10;
            }

            set
            {
                // The backing field is private and no constructor here assigns it, so it reads 0
                // until this setter accepts a value; customId1 likewise starts as Guid.Empty.
                if (this.StopPersistence(this.customInt10, value))
                {
                    return;
                }

                this.customInt10 = value;
                this.SetPersistenceStatusDirty();                
            }
        }       

        /// <summary>
        /// Image1: System.Byte[]. (false)
        /// </summary>
        public byte[] Image1
        {
            get
            {
                return this.image1;
            }

            set
            {
                // Arrays are reference types, so the setter hands StopPersistence the two array
                // references and, if accepted, keeps the caller's own array rather than a copy.
                if (this.StopPersistence(this.image1, value))
                {
                    return;
                }

                // Later changes made inside the stored array do not pass through this setter, so
                // they never mark the object dirty; only assigning a different array reference (or
                // null) does.
                this.image1 = value;
                this.SetPersistenceStatusDirty();                
            }
        }       

        /// <summary>
        /// Image2: System.Byte[]. (false)
        /// </summary>
        public byte[] Image2
        {
            get
            {
                return this.image2;
            }

            set
            {
                // Image1 through Image8 are independent slots handled identically, and none of the
                // setters checks the array's length or content.
                if (this.StopPersistence(this.image2, value))
                {
                    return;
                }

                this.image2 = value;
                this.SetPersistenceStatusDirty();                
            }
        }       

        /// <summary>
        /// Image3: System.Byte[]. (false)
        /// </summary>
        public byte[] Image3
        {
            get
            {
                return this.image3;
            }

            set
            {
                if (this.StopPersistence(this.image3, value))
                {
                    return;
                }

                this.image3 = value;
                this.SetPersistenceStatusDirty();                
            }
        }       

        /// <summary>
        /// Image4: System.Byte[]. (false)
        /// </summary>
        public byte[] Image4
        {
            get
            {
                return this.image4;
            }

            set
            {
                if (this.StopPersistence(this.image4, value))
                {
                    return;
                }

                this.image4 = value;
                this.SetPersistenceStatusDirty();                
            }
        }       

        /// <summary>
        /// Image5: System.Byte[]. (false)
        /// </summary>
        public byte[] Image5
        {
            get
            {
                return this.image5;
            }

            set
            {
                if (this.StopPersistence(this.image5, value))
                {
                    return;
                }

                this.image5 = value;
                this.SetPersistenceStatusDirty();                
            }
        }       

        /// <summary>
        /// Image6: System.Byte[]. (false)
        /// </summary>
        public byte[] Image6
        {
            get
            {
                return this.image6;
            }

            set
            {
                if (this.StopPersistence(this.image6, value))
                {
                    return;
                }

                this.image6 = value;
                this.SetPersistenceStatusDirty();                
            }
        }       

        /// <summary>
        /// Image7: System.Byte[]. (false)
        /// </summary>
        public byte[] Image7
        {
            get
            {
                return this.image7;
            }

            set
            {
                if (this.StopPersistence(this.image7, value))
                {
                    return;
                }

                this.image7 = value;
                this.SetPersistenceStatusDirty();                
            }
        }       

        /// <summary>
        /// Image8: System.Byte[]. (false)
        /// </summary>
        public byte[] Image8
        {
            get
            {
                return this.image8;
            }

            set
            {
                if (this.StopPersistence(this.image8, value))
                {
                    return;
                }

                this.image8 = value;
                this.SetPersistenceStatusDirty();                
            }
        }       

        /// <summary>
        /// CustomId1: System.Guid. (false)
        /// </summary>
        public Guid CustomId1
        {
            get
            {
                return this.customId1;
            }

            set
            {
                // Guid is a value type, so the old and new values reach StopPersistence as copies
                // and the stored value cannot be changed later from outside.
                if (this.StopPersistence(this.customId1, value))
                {
                    return;
                }

                this.customId1 = value;
                this.SetPersistenceStatusDirty();                
            }
        }       

        /// <summary>
        /// The StartDay System.DateTime property source.
        /// </summary>
        public DateTime StartDay
        {
            get
            {
                // Date keeps the day and Kind of StartDate but sets the time to midnight, so a
                // start at 14:30 and one at 09:00 on the same day give equal StartDay values;
                // there is no setter.
                return this.StartDate.Date;
            }
        }

        public DOBase SourceEntity
        {
            // Unlike the tracked properties, this pair never calls StopPersistence or
            // SetPersistenceStatusDirty, so linking a source entity leaves the persistence status
            // unchanged.
            get
            {
                return this.sourceEntity;
            }

            set
            {
                // Any DOBase, or null, is accepted; the typed properties below only interpret what
                // was stored here.
                this.sourceEntity = value;
            }
        }
        
        public DOSale SourceSale
        {
            get
            {
                // The as cast gives null when no source is set or when the source is not a DOSale,
                // so callers must check for null instead of expecting an exception.
                return this.SourceEntity as DOSale;
            }
        }

        public DOOpportunityActivity SourceOpportunityActivity
        {
            get
            {
                // Because this class itself derives from DOOpportunityActivity, a result instance
                // stored as the source is also returned here; any other DOBase gives null.
                return this.SourceEntity as DOOpportunityActivity;
            }
        }

        public string IconActivityType
        {
            get
            {
                // Maps the activity type to a relative icon path for display; the path is only
                // returned, never checked for an existing file.
                switch (this.ActivityType)
                {
                    case OpportunityActivityType.FinanceCalc:
                        {
                            return @".\Icons\18x18\finance-calculation.png";
                        }

                    case OpportunityActivityType.FinanceApp:
                        {
                            return @".\Icons\18x18\finance-law.png";
                        }

                    case OpportunityActivityType.Quote:
                        {
                            return @".\Icons\18x18\document-quote-second.png";
                        }

                    case OpportunityActivityType.TestDrive:
                        {
                            return @".\Icons\18x18\steering-wheel.png";
                        }

                    case OpportunityActivityType.Enquiry:
                        {
                            return @".\Icons\18x18\phone-1-active.png";
                        }

                    // Feedback and IncomingEmail return the same icon path, so a displayed icon
                    // alone does not tell these two types apart.
                    case OpportunityActivityType.Feedback:
                        {
                            return @".\Icons\18x18\mail-closed-small.png";
                        }

                    case OpportunityActivityType.Sale:
                        {
                            return @".\Icons\18x18\bookmark-3-small.png";
                        }

                    case OpportunityActivityType.FollowUp:
                        {
                            return @".\Icons\18x18\flag-1-small.png";
                        }

                    case OpportunityActivityType.PriceMyTrade:
                        {
                            return @".\Icons\18x18\alarm.png";
                        }

                    case OpportunityActivityType.Note:
                        {
                            return @".\Icons\18x18\calendar-small-note.png";
                        }

                    case OpportunityActivityType.OutgoingEmail:
                        {
                            return @".\Icons\18x18\mail-open.png";
                        }

                    case OpportunityActivityType.IncomingEmail:
                        {
                            return @".\Icons\18x18\mail-closed-small.png";
                        }

                    case OpportunityActivityType.VehicleWanted:
                        {
                            return @".\Icons\18x18\car.png";
                        }

                    case OpportunityActivityType.OutgoingSMS:
                        {
                            return @".\Icons\18x18\mobile-phone-signal.png";
                        }

                    // OutgoingSMS and IncomingSMS also share one path, the same as the outgoing
                    // case just above.
                    case OpportunityActivityType.IncomingSMS:
                        {
                            return @".\Icons\18x18\mobile-phone-signal.png";
                        }

                    default:
                        {
                            // Any type not listed above, including a numeric value with no named
                            // member, falls through to null, so callers that show the icon must
                            // handle a missing path.
                            return null;
                        }
                }
            }
        }

        #endregion

        #endregion
    }
}
