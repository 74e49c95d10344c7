/*
 * Stores one odometer reading of a vehicle, mapped to the VehicleOdoHis table, with the reading,
 * its unit id and the reading date as persisted fields. Persisted setters skip the assignment when
 * StopPersistence returns true and otherwise mark the object dirty. OdometerUnit and
 * CreatedByContact are in-memory references used only for display. OdometerCaption formats the
 * reading and adds the unit caption when the unit object is present.
 */
#region Using Directives

using System;
using GarveRo.Core.DataObjects;

#endregion

namespace Welvorio.Package.Core.DataObjects
{
    [Serializable, DatabaseTable("VehicleOdoHis")]
    public sealed class DOVehicleOdoHis : DOBaseCustom
    {
        #region Constants

        /// <summary>
        /// Composite-format where-clause templates; FilterVehicles expects {0} to hold a list ready
        /// for an SQL in clause.
        /// </summary>
        public const string FilterVehicle = "VehicleId = {0}";
        public const string FilterVehicles = "VehicleId in ({0})";

        #endregion

        #region Constructors

        public DOVehicleOdoHis()
            : this(true)
        {
        }

        /// <summary>
        /// Calls the base constructor and then Initialize with the same flag; the parameterless
        /// form passes true.
        /// </summary>
        public DOVehicleOdoHis(bool init)
            : base(init)
        {
            this.Initialize(init);
        }

        #endregion

        #region Properties

        public override Guid Id
        {
            get { return VehicleOdoHisId; }
            set { VehicleOdoHisId = value; }
        }

        public override string Caption
        {
            get 
            {
                // Picks Resources.NewVehicleOdometerHistory for a New object and
                // Resources.VehicleOdometerHistory otherwise, passing each through string.Format
                // with no arguments.
                if (this.PersistenceStatus == ObjectPersistenceStatus.New)
                {
                    return string.Format(Resources.NewVehicleOdometerHistory);
                }
                else
                {
                    return string.Format(Resources.VehicleOdometerHistory);
                }
            }
        }

        [DatabaseField("VehicleOdoHisId", IsGuid = true)]
        public Guid VehicleOdoHisId
        {
            get { return this.vehicleOdoHisIdField; }
            set
            {
                if (this.StopPersistence(this.vehicleOdoHisIdField, value)) return;
                this.vehicleOdoHisIdField = value;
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

        /// <summary>
        /// OdoReading is an int, so readings are whole numbers, and OdometerCaption formats it with
        /// Resources.NumberFormatID.
        /// </summary>
        [DatabaseField("OdoReading")]
        public int OdoReading
        {
            get { return this.odoReadingField; }
            set
            {
                if (this.StopPersistence(this.odoReadingField, value)) return;
                this.odoReadingField = value;
                this.SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("OdoUnitId")]
        public Guid OdoUnitId
        {
            get { return this.odoUnitIdField; }
            set
            {
                if (this.StopPersistence(this.odoUnitIdField, value)) return;
                this.odoUnitIdField = value;
                this.SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("OdoDate")]
        public DateTime OdoDate
        {
            get { return this.odoDateField; }
            set
            {
                if (this.StopPersistence(this.odoDateField, value)) return;
                this.odoDateField = value;
                this.SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Assigning OdometerUnit leaves OdoUnitId unchanged and does not mark the object dirty;
        /// nothing here keeps the unit id and the unit object in step.
        /// </summary>
        public DOLookupInternal OdometerUnit
        {
            get { return this.odometerUnitField; }
            set { this.odometerUnitField = value; }
        }
        public string OdometerCaption
        {
            get 
            {
                // With a unit loaded, a reading of 12345 becomes Resources.OdoReadingOdoUnit
                // filled with the formatted number and the unit's Caption; without a unit, only
                // the formatted number is returned.
                if (this.OdometerUnit != null)
                {
                    return string.Format(Resources.OdoReadingOdoUnit, this.OdoReading.ToString(Resources.NumberFormatID), this.OdometerUnit.Caption);
                }
                else
                {
                    return this.OdoReading.ToString(Resources.NumberFormatID);
                }
            }
        }

        public DOContactBase CreatedByContact
        {
            get { return this.createdByContactField; }
            set { this.createdByContactField = value; }
        }
        public string CreatedByCaption
        {
            get
            {
                // Returns an empty string while no creator contact is attached, so display code
                // need not test for null.
                if (this.CreatedByContact == null)
                {
                    return string.Empty;
                }

                return this.CreatedByContact.Caption;
            }
        }

        #endregion

        #region Member Variables

        private Guid vehicleOdoHisIdField = Guid.Empty;
        private Guid vehicleIdField = Guid.Empty;
        /// <summary>
        /// Fields start at zero, Guid.Empty and DateTime.MinValue, so a fresh object's
        /// OdometerCaption shows a formatted 0 until a reading is set.
        /// </summary>
        private int odoReadingField = 0;
        private Guid odoUnitIdField = Guid.Empty;
        private DateTime odoDateField = DateTime.MinValue;

        private DOLookupInternal odometerUnitField = null;
        private DOContactBase createdByContactField = null;
        #endregion

    }
}
