/*
 * Extends the opportunity object with extra read-only columns (customer name, last activity, last
 * vehicle and RowCnt) that are filled from a result set. Its presentation properties combine those
 * columns with lookup references into captions and resource icon keys. The references themselves
 * are not persisted and must be assigned by the loader. ContainsString matches query terms against
 * the inherited Name, Comment and Description texts, requiring every term to match. A separate
 * IComparer orders opportunities by OpenDate and then by OpportNo.
 */
using System;
using System.Collections;
using GarveRo.Core.DataObjects;
using Welvorio.Utilities.Common.Text;
using System.Collections.Generic;

namespace Welvorio.Package.Core.DataObjects
{
    [Serializable]
    [DatabaseTable("")]
    public class DOOpportunityResult : DOOpportunity
    {

        #region " Constructors "

        public DOOpportunityResult () : this (true) {}

        /// <summary>
        /// The DOOpportunity constructor this chains to already calls Initialize with the same
        /// flag, so Initialize runs again here once the derived part is constructed.
        /// </summary>
        public DOOpportunityResult (bool init) : base (init)
        {
            base.Initialize(init);
        }

        #endregion


        #region " Properties "

        /// <summary>
        /// The column properties below use the same StopPersistence and dirty-marking setter
        /// pattern as the base class.
        /// </summary>
        [DatabaseField("CustomerName")]
        public string CustomerName
        {
            get { return customerName; }
            set { if (StopPersistence(customerName, value)) return; customerName = value; SetPersistenceStatusDirty(); }
        } private string customerName;

        [DatabaseField("LastActivityId")]
        public Guid LastActivityId
        {
            get { return lastActivityId; }
            set { if (StopPersistence(lastActivityId, value)) return; lastActivityId = value; SetPersistenceStatusDirty(); }
        } private Guid lastActivityId;

        [DatabaseField("LastActivityType")]
        public OpportunityActivityType LastActivityType
        {
            get { return lastActivityType; }
            set { if (StopPersistence(lastActivityType, value)) return; lastActivityType = value; SetPersistenceStatusDirty(); }
        } private OpportunityActivityType lastActivityType;

        [DatabaseField("LastActivityNo")]
        public int LastActivityNo
        {
            get { return lastActivityNo; }
            set { if (StopPersistence(lastActivityNo, value)) return; lastActivityNo = value; SetPersistenceStatusDirty(); }
        } private int lastActivityNo;

        [DatabaseField("LastActivityStartDate")]
        public DateTime LastActivityStartDate
        {
            get { return lastActivityStartDate; }
            set { if (StopPersistence(lastActivityStartDate, value)) return; lastActivityStartDate = value; SetPersistenceStatusDirty(); }
        } private DateTime lastActivityStartDate;

        [DatabaseField("LastVehicleId")]
        public Guid LastVehicleId
        {
            get { return lastVehicleId; }
            set { if (StopPersistence(lastVehicleId, value)) return; lastVehicleId = value; SetPersistenceStatusDirty(); }
        } private Guid lastVehicleId;

        [DatabaseField("LastVehicleStockNo")]
        public int LastVehicleStockNo
        {
            get { return lastVehicleStockNo; }
            set { if (StopPersistence(lastVehicleStockNo, value)) return; lastVehicleStockNo = value; SetPersistenceStatusDirty(); }
        } private int lastVehicleStockNo;

        [DatabaseField("LastVehicleRegNo")]
        public string LastVehicleRegNo
        {
            get { return lastVehicleRegNo; }
            set { if (StopPersistence(lastVehicleRegNo, value)) return; lastVehicleRegNo = value; SetPersistenceStatusDirty(); }
        } private string lastVehicleRegNo;

        [DatabaseField("LastVehicleManuYear")]
        public int LastVehicleManuYear
        {
            get { return lastVehicleManuYear; }
            set { if (StopPersistence(lastVehicleManuYear, value)) return; lastVehicleManuYear = value; SetPersistenceStatusDirty(); }
        } private int lastVehicleManuYear;

        [DatabaseField("LastVehicleManuId")]
        public Guid LastVehicleManuId
        {
            get { return lastVehicleManuId; }
            set { if (StopPersistence(lastVehicleManuId, value)) return; lastVehicleManuId = value; SetPersistenceStatusDirty(); }
        } private Guid lastVehicleManuId;

        [DatabaseField("LastVehicleModelId")]
        public Guid LastVehicleModelId
        {
            get { return lastVehicleModelId; }
            set { if (StopPersistence(lastVehicleModelId, value)) return; lastVehicleModelId = value; SetPersistenceStatusDirty(); }
        } private Guid lastVehicleModelId;

        [DatabaseField("LastVehicleVariantId")]
        public Guid LastVehicleVariantId
        {
            get { return lastVehicleVariantId; }
            set { if (StopPersistence(lastVehicleVariantId, value)) return; lastVehicleVariantId = value; SetPersistenceStatusDirty(); }
        } private Guid lastVehicleVariantId;

        [DatabaseField("RowCnt")]
        public int RowCnt
        {
            get { return rowCnt; }
            set { if (StopPersistence(rowCnt, value)) return; rowCnt = value; SetPersistenceStatusDirty(); }
        } private int rowCnt;



        /// <summary>
        /// Like the base class references, these lookups have no DatabaseField attribute, and
        /// assigning them does not mark the object dirty.
        /// </summary>
        public DOLookupExternal LastVehicleManufacturer
        {
            get { return lastVehicleManufacturer;}
            set { lastVehicleManufacturer = value;}
        } private DOLookupExternal lastVehicleManufacturer;

        public DOLookupExternal LastVehicleModel
        {
            get { return lastVehicleModel; }
            set { lastVehicleModel = value; }
        } private DOLookupExternal lastVehicleModel;


        public DOLookupExternal LastVehicleVariant
        {
            get { return lastVehicleVariant; }
            set { lastVehicleVariant = value; }
        } private DOLookupExternal lastVehicleVariant;
        #endregion


        #region " Presentation Properties "

        public string LastVehicleCaption
        {
            get
            {
                // Empty when LastVehicleId is Guid.Empty. Otherwise the stock number and the
                // combined manufacturer, model and variant text fill the resource format string,
                // so an unset LastVehicleStockNo shows as 0.
                return LastVehicleId == Guid.Empty ? string.Empty : string.Format(Resources.OpportLastVehicleCaritas, LastVehicleStockNo, LastVehicleManuModelVariantCaption);
            }
        }

        /// <summary>
        /// Joins the captions that are available with ", " and never adds a leading separator.
        /// </summary>
        public string LastVehicleManuModelVariantCaption
        {
            get
            {
                string lastVehicleManuModelVariantCaption = string.Empty;

                // The manufacturer caption is appended even when it is empty. An empty caption
                // leaves the length at 0, so the model that follows gets no comma before it.
                if (LastVehicleManufacturer != null)
                    lastVehicleManuModelVariantCaption += LastVehicleManufacturer.Caption;

                // Example: manufacturer caption "A", model null and variant "X" give "A, X". With
                // only a model "M" the result is "M".
                if (LastVehicleModel != null && !string.IsNullOrEmpty(LastVehicleModel.Caption))
                {
                    if (lastVehicleManuModelVariantCaption.Length > 0)
                        lastVehicleManuModelVariantCaption += ", ";

                    lastVehicleManuModelVariantCaption += LastVehicleModel.Caption;
                }
                if (LastVehicleVariant != null && !string.IsNullOrEmpty(LastVehicleVariant.Caption))
                {
                    if (lastVehicleManuModelVariantCaption.Length > 0)
                        lastVehicleManuModelVariantCaption += ", ";

                    lastVehicleManuModelVariantCaption += LastVehicleVariant.Caption;
                }

                return lastVehicleManuModelVariantCaption;
            }
        }

        public string LastActivityTypeCaption
        {
            get
            {
                return ActivityTypeCaption(this.LastActivityType);
            }
        }

        /// <summary>
        /// Maps an activity type to its localized caption. Any type without a case, including
        /// values added to the enum later, yields an empty string. It is protected so derived
        /// classes can caption other activity types the same way.
        /// </summary>
        protected string ActivityTypeCaption(OpportunityActivityType activityType)
        {
            string lastActivityTypeCaption = string.Empty;

            switch (activityType)
            {
                case OpportunityActivityType.TestDrive:
                    lastActivityTypeCaption = Resources.OpportActivityTestDrive;
                    break;
                case OpportunityActivityType.PriceMyTrade:
                    lastActivityTypeCaption = Resources.OpportActivityPriceMyTrade;
                    break;
                case OpportunityActivityType.Enquiry:
                    lastActivityTypeCaption = Resources.OpportActivityEnquiry;
                    break;
                case OpportunityActivityType.Feedback:
                    lastActivityTypeCaption = Resources.OpportActivityFeedback;
                    break;
                case OpportunityActivityType.FollowUp:
                    lastActivityTypeCaption = Resources.OpportActivityFollowUp;
                    break;
                case OpportunityActivityType.Sale:
                    lastActivityTypeCaption = Resources.OpportActivitySale;
                    break;
                case OpportunityActivityType.Quote:
                    lastActivityTypeCaption = Resources.OpportActivityQuote;
                    break;
                case OpportunityActivityType.FinanceApp:
                    lastActivityTypeCaption = Resources.OpportActivityFinanceApp;
                    break;
                case OpportunityActivityType.FinanceCalc:
                    lastActivityTypeCaption = Resources.OpportActivityFinanceCalc;
                    break;
                case OpportunityActivityType.Note:
                    lastActivityTypeCaption = Resources.OpportActivityNote;
                    break;
                case OpportunityActivityType.OutgoingEmail:
                    lastActivityTypeCaption = Resources.OpportActivityOutgoingEmail;
                    break;
                case OpportunityActivityType.IncomingEmail:
                    lastActivityTypeCaption = Resources.OpportActivityIncomingEmail;
                    break;
                case OpportunityActivityType.OutgoingSMS:
                    lastActivityTypeCaption = Resources.OpportActivityOutgoingSMS;
                    break;
                case OpportunityActivityType.IncomingSMS:
                    lastActivityTypeCaption = Resources.OpportActivityIncomingSMS;
                    break;
                case OpportunityActivityType.VehicleWanted:
                    lastActivityTypeCaption = Resources.OpportActivityVehicleWanted;
                    break;
            }
            return lastActivityTypeCaption;
        }

        public string LastActivityCaption
        {
            get
            {
                string lastActivityCaption = string.Empty;

                // With no last activity id the caption is empty, even when LastActivityType or
                // LastActivityNo hold values.
                if (LastActivityId != Guid.Empty)
                {
                    lastActivityCaption += this.LastActivityTypeCaption;
                    // Example: a type caption of "Note" with LastActivityNo 12 gives "Note #12",
                    // and with LastActivityNo 0 gives just "Note".
                    if (LastActivityNo > 0)
                        lastActivityCaption += " #" + LastActivityNo.ToString();
                }
                return lastActivityCaption;
            }
        }

        /// <summary>
        /// Removes the time of day, so activities that start on the same date compare equal here.
        /// An unset start date yields DateTime.MinValue.
        /// </summary>
        public DateTime LastActivityStartDay
        {
            get{return LastActivityStartDate.Date;}
        }

        public string IconOpportProbability
        {
            get
            {
                switch (Probability)
                {
                    case OpportunityProbabilityEnum.OneStar:
                        return Resources.IconOpportProbability1;
                    case OpportunityProbabilityEnum.TwoStars:
                        return Resources.IconOpportProbability2;
                    case OpportunityProbabilityEnum.ThreeStars:
                        return Resources.IconOpportProbability3;
                    case OpportunityProbabilityEnum.FourStars:
                        return Resources.IconOpportProbability4;
                    case OpportunityProbabilityEnum.FiveStars:
                        return Resources.IconOpportProbability5;
                    // NoStars and any value outside the five listed star counts share the
                    // zero-star icon.
                    case OpportunityProbabilityEnum.NoStars:
                    default:
                        return Resources.IconOpportProbability0;
                }
            }
        }

        public string IconStatusEnum
        {
            get
            {
                // Only Won and Lost have their own icons; every other status, Open included, shows
                // the open icon.
                switch (this.StatusEnum)
                {
                    case OpportunityStatus.Won:
                        return Resources.IconOpportStatusWon;
                    case OpportunityStatus.Lost:
                        return Resources.IconOpportStatusLost;
                    default:
                        return Resources.IconOpportStatusOpen;
                }
            }
        }
        #endregion


        #region " Methods "

        /// <summary>
        /// Every term must match (a logical AND), and the loop stops at the first term that fails.
        /// An empty array returns true, and a null array throws on reading Length.
        /// </summary>
        public bool ContainsString(string[] queryOptions)
        {
            var containsString = true;
            for (var i = 0; i < queryOptions.Length && containsString; i++)
            {
                containsString = containsString && ContainsString(queryOptions[i]);
            }
            return containsString;
        }


        /// <summary>
        /// Passes the term and three inherited text fields to StringHelper.ContainsString and
        /// returns its answer unchanged.
        /// </summary>
        public bool ContainsString(string queryOption)
        {
            return StringHelper.ContainsString(queryOption,
                                               this.Name,
                                               this.Comment,
                                               this.Description);
        }
        #endregion
    }

    /// <summary>
    /// Non-generic comparer for sorting collections that hold opportunities. Derived types such as
    /// DOOpportunityResult qualify through the is checks.
    /// </summary>
    public class OpportunityOpenDateComparer : IComparer
    {
        public int Compare(object object1, object object2)
        {
            // If either argument is not a DOOpportunity, null included, the pair counts as equal
            // and 0 is returned.
            if (object1 is DOOpportunity && object2 is DOOpportunity)
            {
                DOOpportunity super1 = (DOOpportunity)object1;
                DOOpportunity super2 = (DOOpportunity)object2;
                // Sorts ascending by OpenDate, so the earliest opportunity comes first.
                if (super1.OpenDate != super2.OpenDate)
                {
                    return super1.OpenDate.CompareTo(super2.OpenDate);
                }
                else
                {
                    // Ties on OpenDate are broken by OpportNo. Example: two opportunities opened
                    // at the same moment with numbers 5 and 7 compare negative, so number 5 sorts
                    // first.
                    return super1.OpportNo.CompareTo(super2.OpportNo);
                }
            }
            else
                return 0;
        }
    }
}
