/*
 * Holds one staged vehicle import row mapped to the VehicleImpHold table, with a typed property
 * for each column plus unmapped properties for related objects and display captions. Each mapped
 * setter passes the old and new value to StopPersistence. Unless that call returns true, the
 * setter stores the value and calls SetPersistenceStatusDirty, so the base class tracks the
 * change. Captions are worked out on each read from the mapped fields and from the related objects
 * that callers attach. ImportFields builds an ordered string snapshot that IsDifferent compares
 * position by position. CopyTo pushes values onto another instance through its tracked setters,
 * and the ContainsString overloads match search terms against a fixed list of field values.
 */
using System;
using Welvorio.Utilities.Common.Text;

namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// The class is sealed and serializable. The DatabaseTable attribute binds it to the
    /// VehicleImpHold table, and each DatabaseField attribute below names the column its property
    /// maps to. That column is not always named after the backing field: ImportStatus is stored in
    /// m_VehicleImpHoldStatus, and PurchaseTypeEnum in m_VehiclePurchaseType.
    /// </summary>
    [Serializable]
    [GarveRo.Core.DataObjects.DatabaseTable("VehicleImpHold")]
    public sealed class DOVehicleImpHold : DOBaseCustom
    {
        /// <summary>
        /// Filter fragment that selects rows whose ImportStatus column holds either 100 or 200. It
        /// has no placeholder, so it can be used without formatting.
        /// </summary>
        public const string FilterUnprocessed = "ImportStatus in (100, 200)";
        /// <summary>
        /// Format pattern with one {0} placeholder. Filled with string.Format and a date value, it
        /// selects rows whose CreatedDate is on or after that date.
        /// </summary>
        public const string FilterCreatedSince = "CreatedDate >= {0}"; //Create from Date
        /// <summary>
        /// Both placeholders are {0}, so one string.Format argument fills them both, selecting rows
        /// created before the date but modified on or after it. Given the same date d, this filter
        /// and FilterCreatedSince never match the same row, because one needs CreatedDate &gt;= d
        /// and the other CreatedDate &lt; d.
        /// </summary>
        public const string FilterModifiedSince = "CreatedDate < {0} and ModifiedDate >= {0}"; //Update from Date

        /// <summary>
        /// Delegates to the flag overload with true, so a default-constructed object always takes
        /// the initialising path.
        /// </summary>
        public DOVehicleImpHold()
            : this(true)
        {
        }

        /// <summary>
        /// The flag goes first to the base constructor and then to Initialize. Because C# runs the
        /// base constructor before this body, Initialize always runs after the base setup has
        /// finished.
        /// </summary>
        public DOVehicleImpHold(bool init)
            : base(init)
        {
            Initialize(init);
        }

        /// <summary>
        /// Maps the base identifier onto VehicleImpHoldId. Writing Id therefore goes through the
        /// same StopPersistence check and dirty marking as writing VehicleImpHoldId directly.
        /// </summary>
        public override Guid Id
        {
            get
            {
                return this.VehicleImpHoldId;
            }
            set
            {
                this.VehicleImpHoldId = value;
            }
        }

        private Guid m_VehicleImpHoldId;

        /// <summary>
        /// Primary key column. It is the only DatabaseField here that sets IsGuid = true; the other
        /// Guid columns below leave it unset.
        /// </summary>
        [GarveRo.Core.DataObjects.DatabaseField("VehicleImpHoldId", IsGuid = true)]
        public Guid VehicleImpHoldId
        {
            get
            {
                return this.m_VehicleImpHoldId;
            }
            set
            {
                // Setter pattern shared by every mapped property: StopPersistence gets the current
                // and incoming value, and when it returns true the setter exits before storing
                // anything, so neither the field nor the dirty status changes. Otherwise the value
                // is stored first and SetPersistenceStatusDirty is called second, so the object is
                // flagged only once the new value is in place.
                if (StopPersistence(this.m_VehicleImpHoldId, value))
                    return;
                this.m_VehicleImpHoldId = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Foreign key column. The unmapped ExtenSpec object further down is held separately, and
        /// setting either one does not update the other.
        /// </summary>
        private Guid m_ExtenSpecId;

        [GarveRo.Core.DataObjects.DatabaseField("ExtenSpecId")]
        public Guid ExtenSpecId
        {
            get
            {
                return this.m_ExtenSpecId;
            }
            set
            {
                if (StopPersistence(this.m_ExtenSpecId, value))
                    return;
                this.m_ExtenSpecId = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Raw import payload. It is not in ImportFields, so IsDifferent ignores it, and CopyTo
        /// does not transfer it, but ContainsString searches it first.
        /// </summary>
        private string m_ImportData;

        [GarveRo.Core.DataObjects.DatabaseField("ImportData")]
        public string ImportData
        {
            get
            {
                return this.m_ImportData;
            }
            set
            {
                if (StopPersistence(this.m_ImportData, value))
                    return;
                this.m_ImportData = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Backs the ImportStatus property. FilterUnprocessed tests this column in queries, and
        /// ImportStatusCaption turns the enum into text.
        /// </summary>
        private Package.Core.DataObjects.VehicleImpHoldStatus m_VehicleImpHoldStatus;

        [GarveRo.Core.DataObjects.DatabaseField("ImportStatus")]
        public Package.Core.DataObjects.VehicleImpHoldStatus ImportStatus
        {
            get
            {
                return this.m_VehicleImpHoldStatus;
            }
            set
            {
                if (StopPersistence(this.m_VehicleImpHoldStatus, value))
                    return;
                this.m_VehicleImpHoldStatus = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Guid that stays Guid.Empty until assigned. IsDifferent does not compare it and CopyTo
        /// does not copy it.
        /// </summary>
        private Guid m_VehicleId;

        [GarveRo.Core.DataObjects.DatabaseField("VehicleId")]
        public Guid VehicleId
        {
            get
            {
                return this.m_VehicleId;
            }
            set
            {
                if (StopPersistence(this.m_VehicleId, value))
                    return;
                this.m_VehicleId = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// As an enum field it starts at the member whose numeric value is zero. Like VehicleId, it
        /// is outside ImportFields and CopyTo.
        /// </summary>
        private Package.Core.DataObjects.VehicleClass m_VehicleClass;

        [GarveRo.Core.DataObjects.DatabaseField("VehicleClass")]
        public Package.Core.DataObjects.VehicleClass VehicleClass
        {
            get
            {
                return this.m_VehicleClass;
            }
            set
            {
                if (StopPersistence(this.m_VehicleClass, value))
                    return;
                this.m_VehicleClass = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Manu, Model and Variant are joined by ManuModelCaption, which skips any of them that is
        /// null or empty.
        /// </summary>
        private string m_Manu;

        [GarveRo.Core.DataObjects.DatabaseField("Manu")]
        public string Manu
        {
            get
            {
                return this.m_Manu;
            }
            set
            {
                if (StopPersistence(this.m_Manu, value))
                    return;
                this.m_Manu = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// A null Model and an empty Model give the same ManuModelCaption, yet IsDifferent treats
        /// them as different strings.
        /// </summary>
        private string m_Model;

        [GarveRo.Core.DataObjects.DatabaseField("Model")]
        public string Model
        {
            get
            {
                return this.m_Model;
            }
            set
            {
                if (StopPersistence(this.m_Model, value))
                    return;
                this.m_Model = value;
                SetPersistenceStatusDirty();
            }
        }

        private string m_Variant;

        [GarveRo.Core.DataObjects.DatabaseField("Variant")]
        public string Variant
        {
            get
            {
                return this.m_Variant;
            }
            set
            {
                if (StopPersistence(this.m_Variant, value))
                    return;
                this.m_Variant = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// VINChassisCode reads this value's Length without a null check, so the caption needs a
        /// non-null ChassisNo.
        /// </summary>
        private string m_ChassisNo;

        [GarveRo.Core.DataObjects.DatabaseField("ChassisNo")]
        public string ChassisNo
        {
            get
            {
                return this.m_ChassisNo;
            }
            set
            {
                if (StopPersistence(this.m_ChassisNo, value))
                    return;
                this.m_ChassisNo = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Separate column from ChassisNo. VINChassisCode is built from ChassisNo only, and Vin is
        /// in none of ImportFields, CopyTo or the search list.
        /// </summary>
        private string m_Vin;
        [GarveRo.Core.DataObjects.DatabaseField("Vin")]
        public string Vin
        {
            get
            {
                return this.m_Vin;
            }
            set
            {
                if (StopPersistence(this.m_Vin, value))
                    return;
                this.m_Vin = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Compared by IsDifferent, copied by CopyTo and searched by ContainsString, all as plain
        /// text.
        /// </summary>
        private string m_EngineNo;

        [GarveRo.Core.DataObjects.DatabaseField("EngineNo")]
        public string EngineNo
        {
            get
            {
                return this.m_EngineNo;
            }
            set
            {
                if (StopPersistence(this.m_EngineNo, value))
                    return;
                this.m_EngineNo = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// ExtColorCaption returns this value as is, or empty text when it is null.
        /// </summary>
        private string m_ExtColor1;

        [GarveRo.Core.DataObjects.DatabaseField("ExtColor1")]
        public string ExtColor1
        {
            get
            {
                return this.m_ExtColor1;
            }
            set
            {
                if (StopPersistence(this.m_ExtColor1, value))
                    return;
                this.m_ExtColor1 = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Last entry in ImportFields and the last value CopyTo assigns. It is compared and
        /// searched as its ToString text, so an unset 0 takes part as the string "0".
        /// </summary>
        private int m_DoorNo;

        [GarveRo.Core.DataObjects.DatabaseField("DoorNo")]
        public int DoorNo
        {
            get
            {
                return this.m_DoorNo;
            }
            set
            {
                if (StopPersistence(this.m_DoorNo, value))
                    return;
                this.m_DoorNo = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Mapped and dirty-tracked, but absent from ImportFields, CopyTo and the search list, so a
        /// change here alone leaves IsDifferent false.
        /// </summary>
        private int m_SeatNo;

        [GarveRo.Core.DataObjects.DatabaseField("SeatNo")]
        public int SeatNo
        {
            get
            {
                return this.m_SeatNo;
            }
            set
            {
                if (StopPersistence(this.m_SeatNo, value))
                    return;
                this.m_SeatNo = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Paired with EngineSizeUnitId. EngineSizeCaption shows any value of zero or more, so an
        /// unset 0 still produces text.
        /// </summary>
        private int m_EngineSize;

        [GarveRo.Core.DataObjects.DatabaseField("EngineSize")]
        public int EngineSize
        {
            get
            {
                return this.m_EngineSize;
            }
            set
            {
                if (StopPersistence(this.m_EngineSize, value))
                    return;
                this.m_EngineSize = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// The Guid.Empty initialiser matches the default the field would get anyway. The caption
        /// text for the unit comes from the unmapped EngineSizeUnit lookup, not from this id.
        /// </summary>
        private Guid m_EngineSizeUnitId = Guid.Empty;

        [GarveRo.Core.DataObjects.DatabaseField("EngineSizeUnitId")]
        public Guid EngineSizeUnitId
        {
            get
            {
                return this.m_EngineSizeUnitId;
            }
            set
            {
                if (StopPersistence(this.m_EngineSizeUnitId, value))
                    return;
                this.m_EngineSizeUnitId = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// FuelType1 and Transmission are compared, copied and searched as raw strings. Null takes
        /// part in IsDifferent as null, not as empty text.
        /// </summary>
        private string m_FuelType1;

        [GarveRo.Core.DataObjects.DatabaseField("FuelType1")]
        public string FuelType1
        {
            get
            {
                return this.m_FuelType1;
            }
            set
            {
                if (StopPersistence(this.m_FuelType1, value))
                    return;
                this.m_FuelType1 = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// TransmissionCaption turns null here into empty text. TransTypeId and TransGears are
        /// separate columns that CopyTo transfers alongside it.
        /// </summary>
        private string m_Transmission;

        [GarveRo.Core.DataObjects.DatabaseField("Transmission")]
        public string Transmission
        {
            get
            {
                return this.m_Transmission;
            }
            set
            {
                if (StopPersistence(this.m_Transmission, value))
                    return;
                this.m_Transmission = value;
                SetPersistenceStatusDirty();
            }
        }

        private string m_DriveSystem;

        [GarveRo.Core.DataObjects.DatabaseField("DriveSystem")]
        public string DriveSystem
        {
            get
            {
                return this.m_DriveSystem;
            }
            set
            {
                if (StopPersistence(this.m_DriveSystem, value))
                    return;
                this.m_DriveSystem = value;
                SetPersistenceStatusDirty();
            }
        }

        private string m_Turbo;

        [GarveRo.Core.DataObjects.DatabaseField("Turbo")]
        public string Turbo
        {
            get
            {
                return this.m_Turbo;
            }
            set
            {
                if (StopPersistence(this.m_Turbo, value))
                    return;
                this.m_Turbo = value;
                SetPersistenceStatusDirty();
            }
        }

        private Guid m_TransTypeId;

        [GarveRo.Core.DataObjects.DatabaseField("TransTypeId")]
        public Guid TransTypeId
        {
            get
            {
                return this.m_TransTypeId;
            }
            set
            {
                if (StopPersistence(this.m_TransTypeId, value))
                    return;
                this.m_TransTypeId = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Compared and searched as its ToString text, so 0 gears appears as "0".
        /// </summary>
        private int m_TransGears;

        [GarveRo.Core.DataObjects.DatabaseField("TransGears")]
        public int TransGears
        {
            get
            {
                return this.m_TransGears;
            }
            set
            {
                if (StopPersistence(this.m_TransGears, value))
                    return;
                this.m_TransGears = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Stored status id. OdometerCaption does not read it; it reads the Member of the attached
        /// OdometerStatus lookup, which must be set for that caption to show anything.
        /// </summary>
        private Guid m_OdoStatusId = Guid.Empty;

        [GarveRo.Core.DataObjects.DatabaseField("OdoStatusId")]
        public Guid OdoStatusId
        {
            get
            {
                return this.m_OdoStatusId;
            }
            set
            {
                if (StopPersistence(this.m_OdoStatusId, value))
                    return;
                this.m_OdoStatusId = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// OdometerCaption formats this integer with the Text_7 format string when OdometerUnit is
        /// set, and with plain ToString otherwise.
        /// </summary>
        private int m_OdoReading;

        [GarveRo.Core.DataObjects.DatabaseField("OdoReading")]
        public int OdoReading
        {
            get
            {
                return this.m_OdoReading;
            }
            set
            {
                if (StopPersistence(this.m_OdoReading, value))
                    return;
                this.m_OdoReading = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Compared and copied as an id only. The caption text for the unit comes from the
        /// OdometerUnit lookup.
        /// </summary>
        private Guid m_OdoUnitId;

        [GarveRo.Core.DataObjects.DatabaseField("OdoUnitId")]
        public Guid OdoUnitId
        {
            get
            {
                return this.m_OdoUnitId;
            }
            set
            {
                if (StopPersistence(this.m_OdoUnitId, value))
                    return;
                this.m_OdoUnitId = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Defaults to DateTime.MinValue. ImportFields turns it into text with ToShortDateString,
        /// which follows the current culture; within one IsDifferent call both sides use the same
        /// culture.
        /// </summary>
        private DateTime m_OdoDate;

        [GarveRo.Core.DataObjects.DatabaseField("OdoDate")]
        public DateTime OdoDate
        {
            get
            {
                return this.m_OdoDate;
            }
            set
            {
                if (StopPersistence(this.m_OdoDate, value))
                    return;
                this.m_OdoDate = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Not in ImportFields or CopyTo, so a change to it alone does not make IsDifferent return
        /// true.
        /// </summary>
        private bool m_OdoCertified;

        [GarveRo.Core.DataObjects.DatabaseField("OdoCertified")]
        public bool OdoCertified
        {
            get
            {
                return this.m_OdoCertified;
            }
            set
            {
                if (StopPersistence(this.m_OdoCertified, value))
                    return;
                this.m_OdoCertified = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// ImportFields holds this value as a short date, so a change in the time of day alone goes
        /// unseen by IsDifferent. ContainsString uses the full ToString text instead.
        /// </summary>
        private DateTime m_VesselDepartDate;

        [GarveRo.Core.DataObjects.DatabaseField("VesselDepartDate")]
        public DateTime VesselDepartDate
        {
            get
            {
                return this.m_VesselDepartDate;
            }
            set
            {
                if (StopPersistence(this.m_VesselDepartDate, value))
                    return;
                this.m_VesselDepartDate = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Sits near the end of ImportFields, after InspectSheet, rather than next to
        /// VesselDepartDate. The order only has to agree between the two arrays IsDifferent
        /// compares, and it always does, since both come from the same property.
        /// </summary>
        private DateTime m_VesselArrivalDate;

        [GarveRo.Core.DataObjects.DatabaseField("VesselArrivalDate")]
        public DateTime VesselArrivalDate
        {
            get
            {
                return this.m_VesselArrivalDate;
            }
            set
            {
                if (StopPersistence(this.m_VesselArrivalDate, value))
                    return;
                this.m_VesselArrivalDate = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// DeliveryPort and VesselName are compared, copied and searched as raw strings.
        /// </summary>
        private string m_DeliveryPort;

        [GarveRo.Core.DataObjects.DatabaseField("DeliveryPort")]
        public string DeliveryPort
        {
            get
            {
                return this.m_DeliveryPort;
            }
            set
            {
                if (StopPersistence(this.m_DeliveryPort, value))
                    return;
                this.m_DeliveryPort = value;
                SetPersistenceStatusDirty();
            }
        }

        private string m_VesselName;

        [GarveRo.Core.DataObjects.DatabaseField("VesselName")]
        public string VesselName
        {
            get
            {
                return this.m_VesselName;
            }
            set
            {
                if (StopPersistence(this.m_VesselName, value))
                    return;
                this.m_VesselName = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Plain integer year, 0 when unset. It is compared and searched as its ToString text.
        /// </summary>
        private int m_RegYear;

        [GarveRo.Core.DataObjects.DatabaseField("RegYear")]
        public int RegYear
        {
            get
            {
                return this.m_RegYear;
            }
            set
            {
                if (StopPersistence(this.m_RegYear, value))
                    return;
                this.m_RegYear = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Free text that takes part in comparison, copying and search. IsDifferent matches it
        /// exactly, so a change in letter case or spacing counts as a difference.
        /// </summary>
        private string m_Features;

        [GarveRo.Core.DataObjects.DatabaseField("Features")]
        public string Features
        {
            get
            {
                return this.m_Features;
            }
            set
            {
                if (StopPersistence(this.m_Features, value))
                    return;
                this.m_Features = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Source string for ImageNames, which splits it on the first read. It is also compared and
        /// copied as one whole string.
        /// </summary>
        private string m_ImageNameCSV;

        [GarveRo.Core.DataObjects.DatabaseField("ImageNameCSV")]
        public string ImageNameCSV
        {
            get
            {
                return this.m_ImageNameCSV;
            }
            set
            {
                if (StopPersistence(this.m_ImageNameCSV, value))
                    return;
                this.m_ImageNameCSV = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// AuctionSheet and InspectSheet are compared and copied, but are not in the ContainsString
        /// list.
        /// </summary>
        private string m_AuctionSheet;

        [GarveRo.Core.DataObjects.DatabaseField("AuctionSheet")]
        public string AuctionSheet
        {
            get
            {
                return this.m_AuctionSheet;
            }
            set
            {
                if (StopPersistence(this.m_AuctionSheet, value))
                    return;
                this.m_AuctionSheet = value;
                SetPersistenceStatusDirty();
            }
        }

        private string m_InspectSheet;

        [GarveRo.Core.DataObjects.DatabaseField("InspectSheet")]
        public string InspectSheet
        {
            get
            {
                return this.m_InspectSheet;
            }
            set
            {
                if (StopPersistence(this.m_InspectSheet, value))
                    return;
                this.m_InspectSheet = value;
                SetPersistenceStatusDirty();
            }
        }
        
        /// <summary>
        /// Supplier name as text. The SupplierContactId column and the unmapped SupplierContact
        /// object are held separately, and ExtenSpecCaption reads only the object's Caption.
        /// </summary>
        private string m_sSupplier;
        [GarveRo.Core.DataObjects.DatabaseField("Supplier")]
        public string Supplier
        {
            get
            {
                return this.m_sSupplier;
            }
            set
            {
                if (StopPersistence(this.m_sSupplier, value))
                    return;
                this.m_sSupplier = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Not copied by CopyTo and not in ImportFields, but ContainsString searches it through its
        /// ToString text.
        /// </summary>
        private DateTime m_dPurchaseDate;
        [GarveRo.Core.DataObjects.DatabaseField("PurchaseDate")]
        public DateTime PurchaseDate
        {
            get
            {
                return this.m_dPurchaseDate;
            }
            set
            {
                if (StopPersistence(this.m_dPurchaseDate, value))
                    return;
                this.m_dPurchaseDate = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// CopyTo transfers PurchaseAmount, FreightAmount, ComplianceAmount, TaxAmount, the three
        /// tax status enums, PurchaseCurrencyId and ExchangeRate. None of them is in ImportFields,
        /// so IsDifferent can return false for two objects whose amounts differ.
        /// </summary>
        private decimal m_decPurchaseAmount;
        [GarveRo.Core.DataObjects.DatabaseField("PurchaseAmount")]
        public decimal PurchaseAmount
        {
            get
            {
                return this.m_decPurchaseAmount;
            }
            set
            {
                if (StopPersistence(this.m_decPurchaseAmount, value))
                    return;
                this.m_decPurchaseAmount = value;
                SetPersistenceStatusDirty();
            }
        }
                
        /// <summary>
        /// Copied by CopyTo, but not compared and not searched.
        /// </summary>
        private Guid m_PurchaseCurrencyId;
        [GarveRo.Core.DataObjects.DatabaseField("PurchaseCurrencyId")]
        public Guid PurchaseCurrencyId
        {
            get
            {
                return this.m_PurchaseCurrencyId;
            }
            set
            {
                if (StopPersistence(this.m_PurchaseCurrencyId, value))
                    return;
                this.m_PurchaseCurrencyId = value;
                SetPersistenceStatusDirty();
            }
        }

        private TaxStatusEnum m_PurchaseTaxStatusEnum;
        [GarveRo.Core.DataObjects.DatabaseField("PurchaseTaxStatusEnum")]
        public TaxStatusEnum PurchaseTaxStatusEnum
        {
            get
            {
                return this.m_PurchaseTaxStatusEnum;
            }
            set
            {
                if (StopPersistence(this.m_PurchaseTaxStatusEnum, value))
                    return;
                this.m_PurchaseTaxStatusEnum = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Decimal defaulting to 0. It is copied but neither compared nor searched.
        /// </summary>
        private decimal m_ExchangeRate;
        [GarveRo.Core.DataObjects.DatabaseField("ExchangeRate")]
        public decimal ExchangeRate
        {
            get
            {
                return this.m_ExchangeRate;
            }
            set
            {
                if (StopPersistence(this.m_ExchangeRate, value))
                    return;
                this.m_ExchangeRate = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// FreightAmount and ComplianceAmount are searched as ToString text, which follows the
        /// current culture's number format.
        /// </summary>
        private decimal m_FreightAmount;
        [GarveRo.Core.DataObjects.DatabaseField("FreightAmount")]
        public decimal FreightAmount
        {
            get
            {
                return this.m_FreightAmount;
            }
            set
            {
                if (StopPersistence(this.m_FreightAmount, value))
                    return;
                this.m_FreightAmount = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Enum starting at its zero-valued member. Each tax status travels with its amount in
        /// CopyTo.
        /// </summary>
        private TaxStatusEnum m_FreightTaxStatusEnum;
        [GarveRo.Core.DataObjects.DatabaseField("FreightTaxStatusEnum")]
        public TaxStatusEnum FreightTaxStatusEnum
        {
            get
            {
                return this.m_FreightTaxStatusEnum;
            }
            set
            {
                if (StopPersistence(this.m_FreightTaxStatusEnum, value))
                    return;
                this.m_FreightTaxStatusEnum = value;
                SetPersistenceStatusDirty();
            }
        }
                
        private decimal m_ComplianceAmount;
        [GarveRo.Core.DataObjects.DatabaseField("ComplianceAmount")]
        public decimal ComplianceAmount
        {
            get
            {
                return this.m_ComplianceAmount;
            }
            set
            {
                if (StopPersistence(this.m_ComplianceAmount, value))
                    return;
                this.m_ComplianceAmount = value;
                SetPersistenceStatusDirty();
            }
        }

        private TaxStatusEnum m_ComplianceTaxStatusEnum;
        [GarveRo.Core.DataObjects.DatabaseField("ComplianceTaxStatusEnum")]
        public TaxStatusEnum ComplianceTaxStatusEnum
        {
            get
            {
                return this.m_ComplianceTaxStatusEnum;
            }
            set
            {
                if (StopPersistence(this.m_ComplianceTaxStatusEnum, value))
                    return;
                this.m_ComplianceTaxStatusEnum = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Copied by CopyTo, but missing from both ImportFields and the search list.
        /// </summary>
        private decimal m_TaxAmount;
        [GarveRo.Core.DataObjects.DatabaseField("TaxAmount")]
        public decimal TaxAmount
        {
            get
            {
                return this.m_TaxAmount;
            }
            set
            {
                if (StopPersistence(this.m_TaxAmount, value))
                    return;
                this.m_TaxAmount = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// VehicleStatusDesc and AuctionGrade sit at the end of ImportFields, take part in search,
        /// and are copied.
        /// </summary>
        private string m_VehicleStatusDesc;
        [GarveRo.Core.DataObjects.DatabaseField("VehicleStatusDesc")]
        public string VehicleStatusDesc
        {
            get
            {
                return this.m_VehicleStatusDesc;
            }
            set
            {
                if (StopPersistence(this.m_VehicleStatusDesc, value))
                    return;
                this.m_VehicleStatusDesc = value;
                SetPersistenceStatusDirty();
            }
        }

        private string m_AuctionGrade;
        [GarveRo.Core.DataObjects.DatabaseField("AuctionGrade")]
        public string AuctionGrade
        {
            get
            {
                return this.m_AuctionGrade;
            }
            set
            {
                if (StopPersistence(this.m_AuctionGrade, value))
                    return;
                this.m_AuctionGrade = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Written out as Guid.Empty, which is what the field would hold by default. Only this id
        /// is mapped; the SupplierContact object is not.
        /// </summary>
        private Guid m_SupplierContactId = Guid.Empty;
        [GarveRo.Core.DataObjects.DatabaseField("SupplierContactId")]
        public Guid SupplierContactId
        {
            get
            {
                return this.m_SupplierContactId;
            }
            set
            {
                if (StopPersistence(this.m_SupplierContactId, value))
                    return;
                this.m_SupplierContactId = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// The property named PurchaseTypeEnum maps to that column but holds a VehiclePurchaseType.
        /// The unmapped PurchaseType lookup further down is a different member of a different type.
        /// </summary>
        private VehiclePurchaseType m_VehiclePurchaseType;
        [GarveRo.Core.DataObjects.DatabaseField("PurchaseTypeEnum")]
        public VehiclePurchaseType PurchaseTypeEnum
        {
            get
            {
                return this.m_VehiclePurchaseType;
            }
            set
            {
                if (StopPersistence(this.m_VehiclePurchaseType, value))
                    return;
                this.m_VehiclePurchaseType = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// IntColor1 and every mapped property after it, down to Dealership, are stored and
        /// dirty-tracked. None of them is in ImportFields, CopyTo or the ContainsString list, so
        /// they never affect IsDifferent, are never transferred and are never searched.
        /// </summary>
        private string m_sIntColor1;

        [GarveRo.Core.DataObjects.DatabaseField("IntColor1")]
        public string IntColor1
        {
            get
            {
                return this.m_sIntColor1;
            }
            set
            {
                if (StopPersistence(this.m_sIntColor1, value))
                    return;
                this.m_sIntColor1 = value;
                SetPersistenceStatusDirty();
            }
        }

        private string m_sBodyStyle;
        [GarveRo.Core.DataObjects.DatabaseField("BodyStyle")]
        public string BodyStyle
        {
            get
            {
                return this.m_sBodyStyle;
            }
            set
            {
                if (StopPersistence(this.m_sBodyStyle, value))
                    return;
                this.m_sBodyStyle = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Defaults to DateTime.MinValue until assigned.
        /// </summary>
        private DateTime m_dDateOnYard;
         [GarveRo.Core.DataObjects.DatabaseField("DateOnYard")]
        public DateTime DateOnYard
        {
            get
            {
                return this.m_dDateOnYard;
            }
            set
            {   
                if (StopPersistence(this.m_dDateOnYard, value))
                    return;
                this.m_dDateOnYard = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Decimal that defaults to 0.
        /// </summary>
        private decimal m_decWheelSize;
        [GarveRo.Core.DataObjects.DatabaseField("WheelSize")]
        public decimal WheelSize
        {
            get
            {
                return this.m_decWheelSize;
            }
            set
            {
                if (StopPersistence(this.m_decWheelSize, value))
                    return;
                this.m_decWheelSize = value;
                SetPersistenceStatusDirty();
            }
        }

        private string m_sInteriorTrim;
        [GarveRo.Core.DataObjects.DatabaseField("InteriorTrim")]
        public string InteriorTrim
        {
            get
            {
                return this.m_sInteriorTrim;
            }
            set
            {
                if (StopPersistence(this.m_sInteriorTrim, value))
                    return;
                this.m_sInteriorTrim = value;
                SetPersistenceStatusDirty();
            }
        }

        private string m_sSeatMaterial;
        [GarveRo.Core.DataObjects.DatabaseField("SeatMaterial")]
        public string SeatMaterial
        {
            get
            {
                return this.m_sSeatMaterial;
            }
            set
            {
                if (StopPersistence(this.m_sSeatMaterial, value))
                    return;
                this.m_sSeatMaterial = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// AirBagNo and CylinderNo are plain integers with no range check, so any int value is
        /// stored.
        /// </summary>
        private int m_nAirBagNo;
        [GarveRo.Core.DataObjects.DatabaseField("AirBagNo")]
        public int AirBagNo
        {
            get
            {
                return this.m_nAirBagNo;
            }
            set
            {
                if (StopPersistence(this.m_nAirBagNo, value))
                    return;
                this.m_nAirBagNo = value;
                SetPersistenceStatusDirty();
            }
        }

        private string m_sEngineType;
        [GarveRo.Core.DataObjects.DatabaseField("EngineType")]
        public string EngineType
        {
            get
            {
                return this.m_sEngineType;
            }
            set
            {
                if (StopPersistence(this.m_sEngineType, value))
                    return;
                this.m_sEngineType = value;
                SetPersistenceStatusDirty();
            }
        }

        private int m_nCylinderNo;
        [GarveRo.Core.DataObjects.DatabaseField("CylinderNo")]
        public int CylinderNo
        {
            get
            {
                return this.m_nCylinderNo;
            }
            set
            {
                if (StopPersistence(this.m_nCylinderNo, value))
                    return;
                this.m_nCylinderNo = value;
                SetPersistenceStatusDirty();
            }
        }

        private decimal m_decRetailPriceAmount;
        [GarveRo.Core.DataObjects.DatabaseField("RetailPriceAmount")]
        public decimal RetailPriceAmount
        {
            get
            {
                return this.m_decRetailPriceAmount;
            }
            set
            {
                if (StopPersistence(this.m_decRetailPriceAmount, value))
                    return;
                this.m_decRetailPriceAmount = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Free-text column, distinct from ImportStatus, which holds the enum that
        /// FilterUnprocessed tests.
        /// </summary>
        private string m_sStatus;
        [GarveRo.Core.DataObjects.DatabaseField("Status")]
        public string Status
        {
            get
            {
                return this.m_sStatus;
            }
            set
            {
                if (StopPersistence(this.m_sStatus, value))
                    return;
                this.m_sStatus = value;
                SetPersistenceStatusDirty();
            }
        }

        private string m_sCustomField1;
        [GarveRo.Core.DataObjects.DatabaseField("CustomField1")]
        public string CustomField1
        {
            get
            {
                return this.m_sCustomField1;
            }
            set
            {
                if (StopPersistence(this.m_sCustomField1, value))
                    return;
                this.m_sCustomField1 = value;
                SetPersistenceStatusDirty();
            }
        }

        private string m_sShortDesc;
        [GarveRo.Core.DataObjects.DatabaseField("ShortDesc")]
        public string ShortDesc
        {
            get
            {
                return this.m_sShortDesc;
            }
            set
            {
                if (StopPersistence(this.m_sShortDesc, value))
                    return;
                this.m_sShortDesc = value;
                SetPersistenceStatusDirty();
            }
        }

        private string m_sDealership;
        [GarveRo.Core.DataObjects.DatabaseField("Dealership")]
        public string Dealership
        {
            get
            {
                return this.m_sDealership;
            }
            set
            {
                if (StopPersistence(this.m_sDealership, value))
                    return;
                this.m_sDealership = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Unmapped reference with a plain setter. Assigning it neither calls
        /// SetPersistenceStatusDirty nor changes SupplierContactId, so keeping the two in step is
        /// the caller's job.
        /// </summary>
        private Welvorio.Package.Core.DataObjects.DOContactBase m_SupplierContact;
        public Welvorio.Package.Core.DataObjects.DOContactBase SupplierContact
        {
            get
            {
                return this.m_SupplierContact;
            }
            set
            {
                this.m_SupplierContact = value;
            }
        }

        /// <summary>
        /// Unmapped like SupplierContact. ExtenSpecCaption reads it and returns empty text while it
        /// is null.
        /// </summary>
        private Welvorio.Package.Core.DataObjects.DOExtenSpec m_ExtenSpec;
        public Welvorio.Package.Core.DataObjects.DOExtenSpec ExtenSpec
        {
            get
            {
                return this.m_ExtenSpec;
            }
            set
            {
                this.m_ExtenSpec = value;
            }
        }

        /// <summary>
        /// Returns empty text when ExtenSpec is null, and otherwise its Caption. If SupplierContact
        /// is also set, Text_8, the contact's Caption and Text_9 are appended in that order. For
        /// example, a spec caption S and a contact caption C give S + Text_8 + C + Text_9.
        /// </summary>
        public string ExtenSpecCaption
        {
            get
            {
                if (this.ExtenSpec != null)
                {
                    if (this.SupplierContact != null)
                        return this.ExtenSpec.Caption + GlobalizedStrings.DVehicleImpHoldTexts_Text_8.Value + this.SupplierContact.Caption + GlobalizedStrings.DVehicleImpHoldTexts_Text_9.Value;
                    return this.ExtenSpec.Caption;
                }
                return string.Empty;

            }
        }



        /// <summary>
        /// Enum ToString gives the member name, or the number as text when the value matches no
        /// defined member. It does not go through GlobalizedStrings.
        /// </summary>
        public string ImportStatusCaption
        {
            get
            {
                return this.ImportStatus.ToString();
            }
        }



        /// <summary>
        /// Supplies the unit caption for EngineSizeCaption. It is unmapped and independent of
        /// EngineSizeUnitId.
        /// </summary>
        private Welvorio.Package.Core.DataObjects.DOLookupInternal m_EngineSizeUnit;
        public Welvorio.Package.Core.DataObjects.DOLookupInternal EngineSizeUnit
        {
            get
            {
                return this.m_EngineSizeUnit;
            }
            set
            {
                this.m_EngineSizeUnit = value;
            }
        }

        /// <summary>
        /// When set, OdometerCaption uses its Caption as the unit text beside the formatted
        /// reading.
        /// </summary>
        private Welvorio.Package.Core.DataObjects.DOLookupInternal m_OdometerUnit;
        public Welvorio.Package.Core.DataObjects.DOLookupInternal OdometerUnit
        {
            get
            {
                return this.m_OdometerUnit;
            }
            set
            {
                this.m_OdometerUnit = value;
            }
        }

        /// <summary>
        /// Drives OdometerCaption: null gives empty text, and its Member decides between showing
        /// the reading and showing the status caption.
        /// </summary>
        private Welvorio.Package.Core.DataObjects.DOLookupInternal m_OdometerStatus;
        public Welvorio.Package.Core.DataObjects.DOLookupInternal OdometerStatus
        {
            get
            {
                return this.m_OdometerStatus;
            }
            set
            {
                this.m_OdometerStatus = value;
            }
        }


        /// <summary>
        /// Unmapped lookup, unrelated in this class to the PurchaseTypeEnum column.
        /// </summary>
        private Welvorio.Package.Core.DataObjects.DOLookupInternal m_PurchaseType;
        public Welvorio.Package.Core.DataObjects.DOLookupInternal PurchaseType
        {
            get
            {
                return this.m_PurchaseType;
            }

            set
            {
                this.m_PurchaseType = value;
            }
        }


        /// <summary>
        /// Appends each non-empty part and inserts Text_3 only when text is already there, so no
        /// separator comes first or last. With Manu A, Model empty and Variant B, the result is A +
        /// Text_3 + B; with all three empty, it is empty text.
        /// </summary>
        public string ManuModelCaption
        {
            get
            {
                string returnValue = string.Empty;
                if (!string.IsNullOrEmpty(this.Manu))
                {
                    returnValue = returnValue + this.Manu;
                }
                if (!string.IsNullOrEmpty(this.Model))
                {
                    if (returnValue.Length > 0)
                        returnValue = returnValue + GlobalizedStrings.DVehicleImpHoldTexts_Text_3.Value;
                    returnValue = returnValue + this.Model;
                }
                if (!string.IsNullOrEmpty(this.Variant))
                {
                    if (returnValue.Length > 0)
                        returnValue = returnValue + GlobalizedStrings.DVehicleImpHoldTexts_Text_3.Value;
                    returnValue = returnValue + this.Variant;

                }
                return returnValue;
            }
        }

        /// <summary>
        /// Turns a null ExtColor1 into empty text. Any other value, including an empty string, is
        /// returned unchanged.
        /// </summary>
        public string ExtColorCaption
        {
            get
            {
                if (this.ExtColor1 != null)
                    return this.ExtColor1;
                return string.Empty;
            }
        }

        /// <summary>
        /// Once ChassisNo has five or more characters, keeps only the last five behind the Text_4
        /// prefix. For ABCDE12345 (length 10), Substring(5) gives 12345 and the result is Text_4 +
        /// 12345. Exactly five characters give the prefix plus the whole value, and shorter values
        /// come back unchanged with no prefix.
        /// </summary>
        public string VINChassisCode
        {
            get
            {
                if (this.ChassisNo.Length < 5)
                    return this.ChassisNo;
                return GlobalizedStrings.DVehicleImpHoldTexts_Text_4.Value + this.ChassisNo.Substring(this.ChassisNo.Length - 5);
            }
        }

        /// <summary>
        /// Any size of zero or more produces text. With EngineSizeUnit set, the size and the unit's
        /// Caption go to the Text_5 format pattern; otherwise the bare number is returned. Only a
        /// negative size gives empty text.
        /// </summary>
        public string EngineSizeCaption
        {
            get
            {
                if (this.EngineSize >= 0)
                {
                    if (this.EngineSizeUnit != null)
                        return string.Format(GlobalizedStrings.DVehicleImpHoldTexts_Text_5.Value, this.EngineSize, this.EngineSizeUnit.Caption); ;
                    return this.EngineSize.ToString(); ;
                }
                else
                    return string.Empty;
            }
        }

        /// <summary>
        /// Turns a null Transmission into empty text; any other value is returned unchanged.
        /// </summary>
        public string TransmissionCaption
        {
            get
            {
                if (this.Transmission != null)
                    return this.Transmission;
                return string.Empty;
            }
        }

        /// <summary>
        /// Three outcomes: with no OdometerStatus lookup, empty text. A status whose Member equals
        /// the numeric value of VehicleOdometerStatus.Accurrate shows the reading. Any other status
        /// shows the status Caption in place of the number. The reading is first formatted with
        /// Text_7 and then placed into the Text_5 pattern with the unit caption when OdometerUnit
        /// is set.
        /// </summary>
        public string OdometerCaption
        {
            get
            {
                if (this.OdometerStatus != null)
                {
                    // Member is compared as an int, so the enum value is cast to its underlying
                    // number before the test.
                    if (this.OdometerStatus.Member == (int)Welvorio.Package.Core.DataObjects.VehicleOdometerStatus.Accurrate)
                    {
                        if (this.OdometerUnit != null)
                            return string.Format(GlobalizedStrings.DVehicleImpHoldTexts_Text_5.Value,
                                                this.OdoReading.ToString(GlobalizedStrings.DVehicleImpHoldTexts_Text_7.Value),
                                                this.OdometerUnit.Caption);
                        return this.OdoReading.ToString();
                    }
                    else
                    {
                        return this.OdometerStatus.Caption;

                    }

                }
                else
                    return string.Empty;
            }
        }

        /// <summary>
        /// Cache for ImageNames; null means the split has not been done yet.
        /// </summary>
        string[] m_ImageNames;
        /// <summary>
        /// On first access, splits ImageNameCSV on the Text_Comma separator and keeps the array;
        /// later reads return that same array even if ImageNameCSV has changed since.
        /// RemoveEmptyEntries drops blank parts, so a&lt;sep&gt;&lt;sep&gt;b yields two names.
        /// ImageNameCSV must be non-null at the first read for Split to run.
        /// </summary>
        public string[] ImageNames
        {
            get
            {
                if (this.m_ImageNames == null)
                {
                    this.m_ImageNames = this.ImageNameCSV.Split(new string[] { GlobalizedStrings.Text_Comma.Value }, StringSplitOptions.RemoveEmptyEntries);
                }
                return this.m_ImageNames;
            }
        }

        /// <summary>
        /// Goes through ImageNames, so the first call also fills the cache.
        /// </summary>
        public int ImageCount
        {
            get
            {
                return this.ImageNames.Length;
            }
        }

        /// <summary>
        /// Unmapped display text set by callers. Nothing in this class computes it, and setting it
        /// does not mark the object dirty.
        /// </summary>
        private string m_PurchasePriceDisplay;
        public string PurchasePriceDisplay
        {
            get
            {
                return this.m_PurchasePriceDisplay;
            }

            set
            {
                this.m_PurchasePriceDisplay = value;
            }
        }



        /// <summary>
        /// Builds a new array on each read: the inherited Name, Reference, Comment and Description,
        /// then 28 values declared in this class, for 32 entries. Numbers and ids become text
        /// through ToString, dates through ToShortDateString. IsDifferent relies on the position of
        /// each value, so adding or removing an entry changes both sides of the comparison at once.
        /// </summary>
        public string[] ImportFields
        {
            get
            {
                return new string[] {
                this.Name,
                this.Reference,
                this.Comment,
                this.Description,
                this.Manu,
                this.Model,
                this.Variant,
                this.ChassisNo,
                this.EngineNo,
                this.ExtColor1,
                this.EngineSize.ToString(),
                this.EngineSizeUnitId.ToString(),
                this.FuelType1,
                this.Transmission,
                this.TransTypeId.ToString(),
                this.TransGears.ToString(),
                this.OdoStatusId.ToString(),
                this.OdoReading.ToString(),
                this.OdoUnitId.ToString(),
                this.OdoDate.ToShortDateString(),
                this.VesselDepartDate.ToShortDateString(),
                this.DeliveryPort,
                this.VesselName,
                this.RegYear.ToString(),
                this.Features,
                this.ImageNameCSV,
                this.AuctionSheet,
                this.InspectSheet,
                this.VesselArrivalDate.ToShortDateString(),
                this.VehicleStatusDesc,
                this.AuctionGrade,
                this.DoorNo.ToString()
                };
            }
        }

        /// <summary>
        /// Compares the two snapshots index by index with string equality and returns true at the
        /// first mismatch. Null against null counts as equal, while null against an empty string
        /// differs. Both arrays come from ImportFields, so their lengths always match; a null
        /// argument throws NullReferenceException when its ImportFields is read.
        /// </summary>
        public bool IsDifferent(DOVehicleImpHold vehicleImportHold2)
        {
            string[] myFields = this.ImportFields;
            string[] compareFields = vehicleImportHold2.ImportFields;
            for (int i = 0; i < myFields.Length; i++)
            {
                if (myFields[i] != compareFields[i])
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Assigns through the target's setters, so each value passes the target's StopPersistence
        /// check and may mark it dirty. Id, ImportStatus, ImportData, PurchaseDate and the other
        /// unlisted columns keep their values on the target. Unlike IsDifferent, it also carries
        /// the purchase, freight, compliance, tax and exchange-rate values.
        /// </summary>
        public void CopyTo(DOVehicleImpHold vehicleImportHold2)
        {
            vehicleImportHold2.Name = this.Name;
            vehicleImportHold2.Reference = this.Reference;
            vehicleImportHold2.Comment = this.Comment;
            vehicleImportHold2.Description = this.Description;
            vehicleImportHold2.Manu = this.Manu;
            vehicleImportHold2.Model = this.Model;
            vehicleImportHold2.Variant = this.Variant;
            vehicleImportHold2.ChassisNo = this.ChassisNo;
            vehicleImportHold2.EngineNo = this.EngineNo;
            vehicleImportHold2.ExtColor1 = this.ExtColor1;
            vehicleImportHold2.EngineSize = this.EngineSize;
            vehicleImportHold2.EngineSizeUnitId = this.EngineSizeUnitId;
            vehicleImportHold2.FuelType1 = this.FuelType1;
            vehicleImportHold2.Transmission = this.Transmission;
            vehicleImportHold2.TransTypeId = this.TransTypeId;
            vehicleImportHold2.TransGears = this.TransGears;
            vehicleImportHold2.OdoStatusId = this.OdoStatusId;
            vehicleImportHold2.OdoReading = this.OdoReading;
            vehicleImportHold2.OdoUnitId = this.OdoUnitId;
            vehicleImportHold2.OdoDate = this.OdoDate;
            vehicleImportHold2.VesselDepartDate = this.VesselDepartDate;
            vehicleImportHold2.DeliveryPort = this.DeliveryPort;
            vehicleImportHold2.VesselName = this.VesselName;
            vehicleImportHold2.RegYear = this.RegYear;
            vehicleImportHold2.Features = this.Features;
            vehicleImportHold2.ImageNameCSV = this.ImageNameCSV;
            vehicleImportHold2.AuctionSheet = this.AuctionSheet;
            vehicleImportHold2.InspectSheet = this.InspectSheet;
            vehicleImportHold2.PurchaseAmount = this.PurchaseAmount;
            vehicleImportHold2.PurchaseTaxStatusEnum = this.PurchaseTaxStatusEnum;
            vehicleImportHold2.PurchaseCurrencyId = this.PurchaseCurrencyId;
            vehicleImportHold2.FreightAmount = this.FreightAmount;
            vehicleImportHold2.FreightTaxStatusEnum = this.FreightTaxStatusEnum;
            vehicleImportHold2.ComplianceAmount = this.ComplianceAmount;
            vehicleImportHold2.ComplianceTaxStatusEnum = this.ComplianceTaxStatusEnum;
            vehicleImportHold2.TaxAmount = this.TaxAmount;
            vehicleImportHold2.ExchangeRate = this.ExchangeRate;
            vehicleImportHold2.VesselArrivalDate = this.VesselArrivalDate;
            vehicleImportHold2.VehicleStatusDesc = this.VehicleStatusDesc;
            vehicleImportHold2.AuctionGrade = this.AuctionGrade;
            vehicleImportHold2.DoorNo = this.DoorNo;
        }

        /// <summary>
        /// Every option must match. The loop stops at the first option that fails, and an empty
        /// array returns true because the loop body never runs. A null array throws when its Length
        /// is read.
        /// </summary>
        public bool ContainsString(string[] queryOptions)
        {
            bool returnValue = true;

            for (int index = 0; index < queryOptions.Length && returnValue; index++)
            {
                // The loop condition guarantees returnValue is true on entry, so this line simply
                // stores the result for the single option.
                returnValue = returnValue && ContainsString(queryOptions[index]);
            }

            return returnValue;
        }

        /// <summary>
        /// Tests one option against the raw ImportData and a fixed list of field values, with
        /// numbers, amounts and dates passed as their culture-dependent ToString text. How a match
        /// is decided, including for null entries, is left to StringHelper.ContainsString.
        /// </summary>
        public bool ContainsString(string queryOption)
        {
            return StringHelper.ContainsString(queryOption, new string[] {
                        this.ImportData,   this.Manu,
                        this.Model, this.Variant, this.ChassisNo,
                        this.EngineNo, this.ExtColor1, this.DoorNo.ToString(),
                        this.EngineSize.ToString(), this.FuelType1, this.Transmission,
                        this.TransGears.ToString(), this.OdoReading.ToString(), this.VesselDepartDate.ToString(),
                        this.VesselArrivalDate.ToString(), this.DeliveryPort, this.VesselName,
                        this.RegYear.ToString(), this.Features, this.PurchaseDate.ToString(),
                        this.PurchaseAmount.ToString(), this.FreightAmount.ToString(), this.ComplianceAmount.ToString(),
                        this.VehicleStatusDesc, this.AuctionGrade
                    });
        }
    }
}
