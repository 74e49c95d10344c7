/*
 * Describes one vehicle's part in an export run: the action to take, a classified flag, the cost,
 * an account balance, and a success flag with accumulated comments, all mapped to columns with no
 * backing table. Most read-only properties forward to the attached Vehicle or its ExportAttribute.
 * They fall back to 0 or an empty string when either is missing, so nothing beyond the persisted
 * fields works until Vehicle is assigned. Captions for display are derived from ExportAction,
 * ExportActionLookup, ExportCost and IsClassified. AddComment builds ResultComment as one line per
 * call.
 */
using System;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
    [Serializable]
    [DatabaseTable("")]
    public class DOExportVehicle : DOBase
    {
        /// <summary>
        /// Delegates with init = true, so a parameterless construction always runs initialisation.
        /// </summary>
        public DOExportVehicle()
            : this(true)
        {
        }

        public DOExportVehicle(bool init)
            : base(init)
        {
            Initialize(init);
        }

        /// <summary>
        /// Id forwards to ExportVehicleId, so identity writes also go through StopPersistence and
        /// dirty marking.
        /// </summary>
        public override Guid Id
        {
            get
            {
                return ExportVehicleId;
            }
            set
            {
                ExportVehicleId = value;
            }
        }

        public override string Caption
        {
            get
            {
                // The caption is the vehicle's caption, or empty when no vehicle is attached.
                return Vehicle != null ? Vehicle.Caption : string.Empty;
            }
        }

        /// <summary>
        /// Each export action selects a message string. RecreateListing and Relist share the same
        /// message, and any other action value returns null.
        /// </summary>
        public override string DisplayColor
        {
            get
            {
                switch (ExportAction)
                {
                    case ExportVehicleAction.NewListing:
                        return Language.Strings.GetMsg_1143();
                    case ExportVehicleAction.RecreateListing:
                        return Language.Strings.GetMsg_1236();
                    case ExportVehicleAction.Relist:
                        return Language.Strings.GetMsg_1236();
                    case ExportVehicleAction.Withdraw:
                        return Language.Strings.GetMsg_1146();
                    default:
                        return null;
                }

            }
        }

        private Guid _exportVehicleId;

        [DatabaseField("ExportVehicleId", IsGuid = true)]
        public Guid ExportVehicleId
        {
            get
            {
                return _exportVehicleId;
            }
            set
            {
                if (StopPersistence(_exportVehicleId, value))
                    return;

                _exportVehicleId = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// ExportAction chooses DisplayColor. ExportActionCaption does not use it and reads
        /// ExportActionLookup instead.
        /// </summary>
        private ExportVehicleAction _exportAction;

        [DatabaseField("ExportAction")]
        public ExportVehicleAction ExportAction
        {
            get
            {
                return _exportAction;
            }
            set
            {
                if (StopPersistence(_exportAction, value))
                    return;

                _exportAction = value;
                SetPersistenceStatusDirty();
            }
        }

        private bool _isClassified;

        [DatabaseField("IsClassified")]
        public bool IsClassified
        {
            get
            {
                return _isClassified;
            }
            set
            {
                if (StopPersistence(_isClassified, value))
                    return;

                _isClassified = value;
                SetPersistenceStatusDirty();
            }
        }

        private decimal _exportCost;

        [DatabaseField("ExportCost")]
        public decimal ExportCost
        {
            get
            {
                return _exportCost;
            }
            set
            {
                if (StopPersistence(_exportCost, value))
                    return;

                _exportCost = value;
                SetPersistenceStatusDirty();
            }
        }

        private decimal _accountBalance;

        [DatabaseField("AccountBalance")]
        public decimal AccountBalance
        {
            get
            {
                return _accountBalance;
            }
            set
            {
                if (StopPersistence(_accountBalance, value))
                    return;

                _accountBalance = value;
                SetPersistenceStatusDirty();
            }
        }

        private bool _resultSuccess;

        [DatabaseField("ResultSuccess")]
        public bool ResultSuccess
        {
            get
            {
                return _resultSuccess;
            }
            set
            {
                if (StopPersistence(_resultSuccess, value))
                    return;

                _resultSuccess = value;
                SetPersistenceStatusDirty();
            }
        }

        private string _resultComment;

        [DatabaseField("ResultComment")]
        public string ResultComment
        {
            get
            {
                return _resultComment;
            }
            set
            {
                if (StopPersistence(_resultComment, value))
                    return;

                _resultComment = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// The vehicle is not persisted, and every forwarding property below reads through it.
        /// </summary>
        public DOVehicle Vehicle { get; set; }

        public int StockNo
        {
            get
            {
                return Vehicle != null ? Vehicle.StockNo : 0;
            }
        }

        public int ManuYear
        {
            get
            {
                return Vehicle != null ? Vehicle.ManuYear : 0;
            }
        }

        public string ManuModelCaption
        {
            get
            {
                return Vehicle != null ? Vehicle.ManuModelCaption : string.Empty;
            }
        }

        public string ExtColorCaption
        {
            get
            {
                return Vehicle != null ? Vehicle.ExtColorCaption : string.Empty;
            }
        }

        public string RegNo
        {
            get
            {
                return Vehicle != null ? Vehicle.RegNo : string.Empty;
            }
        }

        public int OdoReading
        {
            get
            {
                return Vehicle != null ? Vehicle.OdoReading : 0;
            }
        }

        public string OdometerCaption
        {
            get
            {
                return Vehicle != null ? Vehicle.OdometerCaption : string.Empty;
            }
        }

        public decimal RetailSalePriceAmount
        {
            get
            {
                return Vehicle != null ? Vehicle.RetailSalePriceAmount : 0;
            }
        }

        public string RetailSalePriceDisplay
        {
            get
            {
                return Vehicle != null ? Vehicle.RetailSalePriceDisplay : string.Empty;
            }
        }

        /// <summary>
        /// The three listing properties need both Vehicle and its ExportAttribute to be present. If
        /// either is missing, the id is 0 and the category texts are empty.
        /// </summary>
        public long PribeLiaListingId
        {
            get
            {
                return Vehicle != null && Vehicle.ExportAttribute != null ? Vehicle.ExportAttribute.PribeLiaListingId : 0;
            }
        }

        public string PribeLiaCategory
        {
            get
            {
                return Vehicle != null && Vehicle.ExportAttribute != null ? Vehicle.ExportAttribute.PribeLiaCategory : string.Empty;
            }
        }

        public string PribeLiaCategoryCaption
        {
            get
            {
                return Vehicle != null && Vehicle.ExportAttribute != null ? Vehicle.ExportAttribute.PribeLiaCategoryCaption : string.Empty;
            }
        }

        public string CleanVehicleText
        {
            get
            {
                return Vehicle != null ? Vehicle.CleanVehicleText : string.Empty;
            }
        }

        /// <summary>
        /// The lookup is attached separately and is not derived from ExportAction here. Without it,
        /// ExportActionCaption is empty.
        /// </summary>
        public DOLookupInternal ExportActionLookup { get; set; }

        public string ExportActionCaption
        {
            get
            {
                return ExportActionLookup != null ? ExportActionLookup.Caption : string.Empty;
            }
        }

        public string ExportCostCaption
        {
            get
            {
                // Only a positive cost is formatted, using the format string from
                // Strings.GetLbl_256. A zero or negative cost gives an empty caption.
                return ExportCost > 0 ? ExportCost.ToString(Strings.GetLbl_256()) : string.Empty;
            }
        }

        /// <summary>
        /// The listing is typed as object, so callers have to cast it to whatever they stored.
        /// </summary>
        public object Listing { get; set; }

        public string IsClassifiedCaption
        {
            // The caption switches between two fixed strings depending on IsClassified.
            get {return IsClassified ? Language.Strings.GetGen_33() :Language.Strings.GetGen_34(); }
        }

        /// <summary>
        /// A null comment is ignored. A newline separator is added only when ResultComment already
        /// has text, and one trailing Environment.NewLine is stripped from the new comment. For
        /// example, with ResultComment "A" and comment "B" + NewLine, the result is "A" + NewLine +
        /// "B". When ResultComment is null, the comment alone becomes the value. An empty comment
        /// added to existing text still appends a newline.
        /// </summary>
        public void AddComment(string comment)
        {
            if (comment != null)
            {
                if (ResultComment != null && ResultComment.Length > 0)
                    ResultComment += Environment.NewLine;

                if (comment.EndsWith(Environment.NewLine))
                    comment = comment.Substring(0, comment.Length - Environment.NewLine.Length);

                ResultComment += comment;
            }
        }
    }
}
