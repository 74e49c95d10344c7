/*
 * Represents one stored record of a vehicle id moving from one company id to another on a transfer
 * date, mapped to the VehicleComHis table. The Guid and date properties carry DatabaseField
 * attributes and route every change through StopPersistence and SetPersistenceStatusDirty.
 * FromCompany, ToCompany, Vehicle and CreatedByContact are plain in-memory references with no link
 * to the Id fields. The filter constants are where-clause templates for loading rows by vehicle or
 * by a transfer-date range, and the Caption helpers read the related objects once they have been
 * set.
 */
#region Using Directives

using System;
using GarveRo.Core.DataObjects;

#endregion

namespace Welvorio.Package.Core.DataObjects
{
    [Serializable, DatabaseTable("VehicleComHis")]
    public sealed class DOVehicleComHis : DOBaseCustom
    {
        #region Constants

        /// <summary>
        /// Composite-format templates: FilterVehicle takes a single value as {0}, while
        /// FilterVehicles expects {0} to be a list ready for an SQL in clause.
        /// </summary>
        public const string FilterVehicle = "VehicleId = {0}";
        public const string FilterVehicles = "VehicleId in ({0})";

        /// <summary>
        /// SQL between includes both ends, so rows dated exactly on {0} or on {1} match.
        /// </summary>
        public const string FilterTransferDate = "TransferDate between {0} and {1}";

        #endregion

        #region Constructors

        public DOVehicleComHis()
            : this(true)
        {
        }

        /// <summary>
        /// Calls the base constructor with the flag, then Initialize with it; the parameterless
        /// constructor passes true.
        /// </summary>
        public DOVehicleComHis(bool init)
            : base(init)
        {
            this.Initialize(init);
        }

        #endregion

        #region Properties

        public override Guid Id
        {
            get { return VehicleComHisId; }
            set { VehicleComHisId = value; }
        }

        public override string Caption
        {
            // Fixed resource text, independent of the record's state or any of its fields.
            get { return Resources.VehicleCommissionHistory; }
        }

        [DatabaseField("VehicleComHisId", IsGuid = true)]
        public Guid VehicleComHisId
        {
            get { return this.vehicleComHisIdField; }
            set
            {
                // Each persisted setter stores the value and marks the object dirty only when
                // StopPersistence returns false; otherwise the assignment is dropped silently.
                if (this.StopPersistence(this.vehicleComHisIdField, value)) return;
                this.vehicleComHisIdField = value;
                this.SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("VehicleId")]
        public Guid VehicleId
        {
            get { return this.vehicleIdField; }
            set
            {
                if (this.StopPersistence(this.vehicleIdField, value)) return;
                this.vehicleIdField = value;
                this.SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("FromCompanyId")]
        public Guid FromCompanyId
        {
            get { return this.fromCompanyIdField; }
            set
            {
                if (this.StopPersistence(this.fromCompanyIdField, value)) return;
                this.fromCompanyIdField = value;
                this.SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("ToCompanyId")]
        public Guid ToCompanyId
        {
            get { return this.toCompanyIdField; }
            set
            {
                if (this.StopPersistence(this.toCompanyIdField, value)) return;
                this.toCompanyIdField = value;
                this.SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("TransferDate")]
        public DateTime TransferDate
        {
            get { return this.transferDateField; }
            set
            {
                if (this.StopPersistence(this.transferDateField, value)) return;
                this.transferDateField = value;
                this.SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Setting this reference leaves FromCompanyId unchanged, and changing FromCompanyId does
        /// not clear or reload it; nothing here keeps the two in step.
        /// </summary>
        public DOContactBase FromCompany
        {
            get { return this.fromCompanyField; }
            set { this.fromCompanyField = value; }
        }
        public string FromCompanyCaption
        {
            get
            {
                // Returns an empty string while the related company object is unset, so display
                // code never receives null from this helper.
                if (this.FromCompany == null)
                {
                    return string.Empty;
                }

                return this.FromCompany.Caption;
            }
        }

        public DOContactBase ToCompany
        {
            get { return this.toCompanyField; }
            set { this.toCompanyField = value; }
        }
        public string ToCompanyCaption
        {
            get
            {
                if (this.ToCompany == null)
                {
                    return string.Empty;
                }

                return this.ToCompany.Caption;
            }
        }

        public DOVehicle Vehicle
        {
            get { return this.vehicleField; }
            set { this.vehicleField = value; }
        }

        /// <summary>
        /// CreatedByContact is typed DOContact, narrower than the DOContactBase used for the two
        /// company references, and no Id property in this class corresponds to it.
        /// </summary>
        public DOContact CreatedByContact
        {
            get { return this.createdByContactField; }
            set { this.createdByContactField = value; }
        }
        public string CreatedByCaption
        {
            get
            {
                if (this.CreatedByContact == null)
                {
                    return string.Empty;
                }

                return this.CreatedByContact.Caption;
            }
        }
        #endregion

        #region Member Variables

        private Guid vehicleComHisIdField = Guid.Empty;
        private Guid vehicleIdField = Guid.Empty;
        private Guid fromCompanyIdField = Guid.Empty;
        private Guid toCompanyIdField = Guid.Empty;
        private DateTime transferDateField = DateTime.MinValue;

        private DOContactBase fromCompanyField = null;
        private DOContactBase toCompanyField = null;
        private DOVehicle vehicleField = null;
        private DOContact createdByContactField = null;
        #endregion

    }
}
