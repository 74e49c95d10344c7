/*
 * Holds general configuration as a row of the ConfigGeneral table: base currency and tax settings,
 * time zone, outgoing mail settings, storage switches and tokens, and several enum and flag
 * values. Every DatabaseField property uses one setter pattern: StopPersistence is consulted
 * first, and only when it returns false is the field stored and the object marked dirty.
 * BaseCurrency, BaseTaxStatus and BaseTimeZoneInfo are plain in-memory slots with no mapping and
 * no dirty marking. Two bool properties read and write single bits of OutgoingMailFlags through
 * private helpers, so a flag change is persisted through the OutgoingMailFlags setter.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
    [Serializable, DatabaseTable("ConfigGeneral")]
    [SuppressMessage("Microsoft.StyleCop.CSharp.MaintainabilityRules", "SA1402:FileMayOnlyContainASingleClass", Justification = "Reviewed. Suppression is OK here.")]
    public sealed class DOConfigGeneral : DOBaseCustom
    {
        /// <summary>
        /// Filter fragment selecting rows whose Active column equals 1.
        /// </summary>
        public const string FilterActive = "Active = 1";

        /// <summary>
        /// Backing fields for the mapped properties below, changed in this class through their
        /// setters.
        /// </summary>
        private Guid _configGeneralId;
        private Guid _baseCurrencyId;
        private Guid _baseTaxStatusId;
        private decimal _prevTaxRate;
        private decimal _baseTaxRate;
        private string _baseTimeZone;
        private string _mailServer;
        private string _mailUserName;
        private string _mailPassword;
        private string _mailFrom;
        private string _mailBCC;
        private int _mailFlags;
        private bool _storageEnable;
        private string _storageToken;
        private string _storageTokenMarketing;
        private string _storageTokenSignature;
        private bool _storageResourceEnable;
        private string _storageTokenPublic;
        private VehicleClass _defaultVehicleClass;
        private SandboxMode _sandboxMode;
        private string _licence;
        private string _expiryDate;
        private FeatureFlags _featureFeatureFlags;
        private ConfigFlags _configFlags;
        /// <summary>
        /// Related objects and a resolved TimeZoneInfo, held beside their key fields; nothing here
        /// keeps them in step with BaseCurrencyId, BaseTaxStatusId or BaseTimeZone.
        /// </summary>
        private DOCurrency _baseCurrency;
        private DOTaxStatus _baseTaxStatus;
        private TimeZoneInfo _baseTimeZoneInfo;

        public DOConfigGeneral()
            : this(true)
        {
        }

        public DOConfigGeneral(bool init)
            : base(init)
        {
            Initialize(init);
        }

        /// <summary>
        /// Id is an alias for ConfigGeneralId, so assigning Id goes through the same persistence
        /// check and dirty marking.
        /// </summary>
        public override Guid Id
        {
            get => ConfigGeneralId;
            set => ConfigGeneralId = value;
        }

        [DatabaseField("ConfigGeneralId", IsGuid = true)]
        public Guid ConfigGeneralId
        {
            get => _configGeneralId;
            set
            {
                // When StopPersistence returns true, the setter exits early: the old value stays
                // and the persistence status is not touched. The same order holds in every mapped
                // setter below.
                if (StopPersistence(_configGeneralId, value)) return;
                _configGeneralId = value;
                // Runs after the assignment, so the object is flagged as changed only when a new
                // value has been stored.
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Key of the base currency; BaseCurrency is a separate object reference that this setter
        /// does not update.
        /// </summary>
        [DatabaseField("BaseCurrencyId")]
        public Guid BaseCurrencyId
        {
            get => _baseCurrencyId;
            set
            {
                if (StopPersistence(_baseCurrencyId, value)) return;
                _baseCurrencyId = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Key of the base tax status; BaseTaxStatus is set independently of it.
        /// </summary>
        [DatabaseField("BaseTaxStatusId")]
        public Guid BaseTaxStatusId
        {
            get => _baseTaxStatusId;
            set
            {
                if (StopPersistence(_baseTaxStatusId, value)) return;
                _baseTaxStatusId = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// PrevTaxRate and BaseTaxRate are independent decimals; neither setter copies the other,
        /// so keeping the previous rate is up to the caller.
        /// </summary>
        [DatabaseField("PrevTaxRate")]
        public decimal PrevTaxRate
        {
            get => _prevTaxRate;
            set
            {
                if (StopPersistence(_prevTaxRate, value)) return;
                _prevTaxRate = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("BaseTaxRate")]
        public decimal BaseTaxRate
        {
            get => _baseTaxRate;
            set
            {
                if (StopPersistence(_baseTaxRate, value)) return;
                _baseTaxRate = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Time zone is kept as a string; BaseTimeZoneInfo holds any resolved TimeZoneInfo and is
        /// not derived from this value here.
        /// </summary>
        [DatabaseField("BaseTimeZone")]
        public string BaseTimeZone
        {
            get => _baseTimeZone;
            set
            {
                if (StopPersistence(_baseTimeZone, value)) return;
                _baseTimeZone = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Property names differ from their backing field names (OutgoingMailServer stores into
        /// _mailServer, for example); the DatabaseField attribute gives the column name.
        /// </summary>
        [DatabaseField("OutgoingMailServer")]
        public string OutgoingMailServer
        {
            get => _mailServer;
            set
            {
                if (StopPersistence(_mailServer, value)) return;
                _mailServer = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("OutgoingMailServerUsername")]
        public string OutgoingMailServerUsername
        {
            get => _mailUserName;
            set
            {
                if (StopPersistence(_mailUserName, value)) return;
                _mailUserName = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("OutgoingMailServerPassword")]
        public string OutgoingMailServerPassword
        {
            get => _mailPassword;
            set
            {
                if (StopPersistence(_mailPassword, value)) return;
                _mailPassword = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("OutgoingMailFrom")]
        public string OutgoingMailFrom
        {
            get => _mailFrom;
            set
            {
                if (StopPersistence(_mailFrom, value)) return;
                _mailFrom = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("OutgoingMailBCC")]
        public string OutgoingMailBCC
        {
            get => _mailBCC;
            set
            {
                if (StopPersistence(_mailBCC, value)) return;
                _mailBCC = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Bit set that OutgoingMailFlagsEnableSSL and OutgoingMailFlagsUseInternalSettings read
        /// and write; those wrappers leave the other bits as they are.
        /// </summary>
        [DatabaseField("OutgoingMailFlags")]
        public int OutgoingMailFlags
        {
            get => _mailFlags;
            set
            {
                if (StopPersistence(_mailFlags, value)) return;
                _mailFlags = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("StorageEnable")]
        public bool StorageEnable
        {
            get => _storageEnable;
            set
            {
                if (StopPersistence(_storageEnable, value)) return;
                _storageEnable = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("StorageToken")]
        public string StorageToken
        {
            get => _storageToken;
            set
            {
                if (StopPersistence(_storageToken, value)) return;
                _storageToken = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("StorageTokenMarketing")]
        public string StorageTokenMarketing
        {
            get => _storageTokenMarketing;
            set
            {
                if (StopPersistence(_storageTokenMarketing, value)) return;
                _storageTokenMarketing = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("StorageTokenSignature")]
        public string StorageTokenSignature
        {
            get => _storageTokenSignature;
            set
            {
                if (StopPersistence(_storageTokenSignature, value)) return;
                _storageTokenSignature = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("StorageResourceEnable")]
        public bool StorageResourceEnable
        {
            get => _storageResourceEnable;
            set
            {
                if (StopPersistence(_storageResourceEnable, value)) return;
                _storageResourceEnable = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("StorageTokenPublic")]
        public string StorageTokenPublic
        {
            get => _storageTokenPublic;
            set
            {
                if (StopPersistence(_storageTokenPublic, value)) return;
                _storageTokenPublic = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("DefaultVehicleClass")]
        public VehicleClass DefaultVehicleClass
        {
            get => _defaultVehicleClass;
            set
            {
                if (StopPersistence(_defaultVehicleClass, value)) return;
                _defaultVehicleClass = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("SandboxMode")]
        public SandboxMode SandboxMode
        {
            get => _sandboxMode;
            set
            {
                if (StopPersistence(_sandboxMode, value)) return;
                _sandboxMode = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("Licence")]
        public string Licence
        {
            get => _licence;
            set
            {
                if (StopPersistence(_licence, value)) return;
                _licence = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Stored as a string, not a DateTime, so no date parsing or validation happens on
        /// assignment.
        /// </summary>
        [DatabaseField("ExpiryDate")]
        public string ExpiryDate
        {
            get => _expiryDate;
            set
            {
                if (StopPersistence(_expiryDate, value)) return;
                _expiryDate = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Flag enums are stored whole, and combining or clearing individual bits is left to
        /// callers, unlike OutgoingMailFlags, which has bit helpers.
        /// </summary>
        [DatabaseField("FeatureFlags")]
        public FeatureFlags FeatureFlags
        {
            get => _featureFeatureFlags;
            set
            {
                if (StopPersistence(_featureFeatureFlags, value)) return;
                _featureFeatureFlags = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("ConfigFlags")]
        public ConfigFlags ConfigFlags
        {
            get => _configFlags;
            set
            {
                if (StopPersistence(_configFlags, value)) return;
                _configFlags = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Unmapped and assigned directly, so setting it neither consults StopPersistence nor marks
        /// the object dirty.
        /// </summary>
        public DOCurrency BaseCurrency
        {
            get => _baseCurrency;
            set => _baseCurrency = value;
        }

        public DOTaxStatus BaseTaxStatus
        {
            get => _baseTaxStatus;
            set => _baseTaxStatus = value;
        }

        /// <summary>
        /// Uses the same unmapped pattern as BaseCurrency; setting it does not change BaseTimeZone.
        /// </summary>
        public TimeZoneInfo BaseTimeZoneInfo
        {
            get => _baseTimeZoneInfo;
            set => _baseTimeZoneInfo = value;
        }

        /// <summary>
        /// True only when bit 1 is set in OutgoingMailFlags: with flags 3 it is true, and with
        /// flags 2 it is false.
        /// </summary>
        public bool OutgoingMailFlagsEnableSSL
        {
            get => GetEnumFlag(OutgoingMailFlags, (int)FlagOutgoingMail.EnableSsl);
            // Rewrites OutgoingMailFlags through its setter, so the change passes StopPersistence
            // and marks the object dirty. For example, turning SSL off with flags 3 stores 3 & ~1
            // = 2.
            set => OutgoingMailFlags = SetEnumFlag(OutgoingMailFlags, (int)FlagOutgoingMail.EnableSsl, value);
        }

        /// <summary>
        /// Reads bit 2: with flags 1 it is false, and with flags 3 it is true.
        /// </summary>
        public bool OutgoingMailFlagsUseInternalSettings
        {
            get => GetEnumFlag(OutgoingMailFlags, (int)FlagOutgoingMail.UseInternalSettings);
            // Turning it on with flags 1 stores 1 | 2 = 3, leaving the SSL bit intact.
            set => OutgoingMailFlags = SetEnumFlag(OutgoingMailFlags, (int)FlagOutgoingMail.UseInternalSettings, value);
        }

        private bool GetEnumFlag(int value, int mask)
        {   //// The bool flags are at bit positions 0, 1, 2 ... i.e. - 1, 2, 4, 8, etc...    
            // Requires every bit of mask to be set, so with value 2 and mask 3 the result is false
            // even though one bit matches. A mask of 0 returns true for any value.
            return (value & mask) == mask;
        }

        /// <summary>
        /// Returns a new int rather than changing state; callers assign the result back to
        /// OutgoingMailFlags.
        /// </summary>
        private int SetEnumFlag(int value, int mask, bool flag)
        {
            if (flag)
            {
                // OR sets the mask bits and keeps the rest. Setting a bit that is already set
                // returns the same value, which the setter then passes to StopPersistence.
                return value | mask;
            }
            else
            {
                // AND with the complement clears only the mask bits; for example, value 7 with
                // mask 2 gives 7 & ~2 = 5.
                return value & ~mask;
            }
        }

        /// <summary>
        /// Bit values for OutgoingMailFlags; each is a distinct power of two, so the two settings
        /// never overlap.
        /// </summary>
        private enum FlagOutgoingMail
        {
            EnableSsl = 1,
            UseInternalSettings = 2
        }
    }
}
