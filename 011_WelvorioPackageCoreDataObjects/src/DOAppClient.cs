/*
 * Maps one row of the AppClient table to an object holding a client's settings: its secret,
 * authentication type, refresh token lifetimes and usage, allowed origins and IP addresses as
 * text, a minimum app version and a parent client Guid. Each persisted property setter first
 * passes the old and new value to the base StopPersistence helper. When that returns true the
 * assignment is dropped; otherwise the field is stored and the object is marked dirty through
 * SetPersistenceStatusDirty. The Id override routes through AppClientId, so both follow the same
 * rule. The filter constants are format strings for a caller to fill.
 */
using System;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
    [Serializable] [DatabaseTable("AppClient")]
    public sealed class DOAppClient : DOBaseCustom
    {
        public const string OrderByName                = "Name";
        /// <summary>
        /// {0} is filled by the caller with the client Guid; the text is only a condition, not a
        /// whole query.
        /// </summary>
        public const string FilterAppClient            = "AppClientId = {0}";
        /// <summary>
        /// Matches every row whose ModifiedDate equals the latest in the table, so two clients
        /// saved with the same timestamp both come back; on an empty table max gives null and no
        /// row matches.
        /// </summary>
        public const string FilterLastModified         = "ModifiedDate = (select max(ModifiedDate) from AppClient)";

        private Guid   _appClientId;
        private string _consumerSecret;
        private AuthenticationType _authenticationType;
        private int    _absoluteRefreshTokenLifetime;
        private int    _slidingRefreshTokenLifetime;
        private RefreshTokenUsage _refreshTokenUsage;
        private RefreshTokenExpirationType _refreshTokenExpirationType;
        private bool   _updateAccessTokenClaimsOnRefresh;
        private string _allowedOriginCsv;
        private string  _allowedIpAddressCsv;
        private string  _minClientAppVersion;
        private Guid _parentAppClientId;
     
        public DOAppClient()
            : this(true)
        {
        }

        public DOAppClient(bool init)
            : base(init)
        {
            // Runs after the base constructor has already received the same flag; the
            // parameterless constructor passes true.
            Initialize(init);
        }

        public override Guid Id
        {
            get => AppClientId;
            // Setting Id goes through the AppClientId setter, so it can be refused by
            // StopPersistence and marks the object dirty like any other column.
            set => AppClientId = value;
        }

        [DatabaseField("AppClientId", IsGuid = true)]
        public Guid AppClientId
        {
            get => _appClientId;
            set
            {
                // When StopPersistence returns true the field keeps its old value and no dirty
                // mark is set; every setter in this class repeats this check, and without it every
                // assignment would mark the object dirty.
                if (StopPersistence(_appClientId, value)) { return; }
                _appClientId = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("ConsumerSecret")]
        public string ConsumerSecret
        {
            get => _consumerSecret;
            set
            {
                if (StopPersistence(_consumerSecret, value)) { return; }
                _consumerSecret = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("AuthenticationType")]
        public AuthenticationType AuthenticationType
        {
            get => _authenticationType;
            set
            {
                if (StopPersistence(_authenticationType, value)) { return; }
                _authenticationType = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("AbsoluteRefreshTokenLifetime")]
        public int AbsoluteRefreshTokenLifetime
        {
            get => _absoluteRefreshTokenLifetime;
            set
            {
                if (StopPersistence(_absoluteRefreshTokenLifetime, value)) { return; }
                _absoluteRefreshTokenLifetime = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("SlidingRefreshTokenLifetime")]
        public int SlidingRefreshTokenLifetime
        {
            get => _slidingRefreshTokenLifetime;
            set
            {
                if (StopPersistence(_slidingRefreshTokenLifetime, value)) { return; }
                _slidingRefreshTokenLifetime = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("RefreshTokenUsage")]
        public RefreshTokenUsage RefreshTokenUsage
        {
            get => _refreshTokenUsage;
            set
            {
                if (StopPersistence(_refreshTokenUsage, value)) { return; }
                _refreshTokenUsage = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("RefreshTokenExpirationType")]
        public RefreshTokenExpirationType RefreshTokenExpirationType
        {
            get => _refreshTokenExpirationType;
            set
            {
                if (StopPersistence(_refreshTokenExpirationType, value)) { return; }
                _refreshTokenExpirationType = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("UpdateAccessTokenClaimsOnRefresh")]
        public bool UpdateAccessTokenClaimsOnRefresh
        {
            get => _updateAccessTokenClaimsOnRefresh;
            set
            {
                if (StopPersistence(_updateAccessTokenClaimsOnRefresh, value)) { return; }
                _updateAccessTokenClaimsOnRefresh = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("AllowedOriginCsv")]
        public string AllowedOriginCsv
        {
            get => _allowedOriginCsv;
            set
            {
                // The list is stored and compared as one string; nothing in this class splits or
                // checks its entries.
                if (StopPersistence(_allowedOriginCsv, value)) { return; }
                _allowedOriginCsv = value;
                SetPersistenceStatusDirty();

            }
        }

        [DatabaseField("AllowedIpAddressCsv")]
        public string AllowedIpAddressCsv
        {
            get => _allowedIpAddressCsv;
            set
            {
                if (StopPersistence(_allowedIpAddressCsv, value)) { return; }
                _allowedIpAddressCsv = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("MinClientAppVersion")]
        public string MinClientAppVersion
        {
            get => _minClientAppVersion;
            set
            {
                if (StopPersistence(_minClientAppVersion, value)) { return; }
                _minClientAppVersion = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("ParentAppClientId")]
        public Guid ParentAppClientId
        {
            get => _parentAppClientId;
            set
            {
                // Only AppClientId carries IsGuid = true; this Guid column is declared without it.
                if (StopPersistence(_parentAppClientId, value)) { return; }
                _parentAppClientId = value;
                SetPersistenceStatusDirty();
            }
        }
    }
}
