/*
 * Maps a row of the AppRefreshToken table: the token's own Guid, the client and contact it was
 * issued for, issue and expiry times, the protected ticket text and a device id. Persisted setters
 * use the same StopPersistence check and dirty mark as the other data objects.
 * TokenReferenceUnhashed carries no column attribute and is held only on the instance. The filter
 * constants select tokens by id, expired tokens for one client and contact, a live token by
 * Reference, or tokens by device or contact.
 */
using System;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
    [Serializable] [DatabaseTable("AppRefreshToken")]
    public sealed class DOAppRefreshToken : DOBaseCustom
    {
        public const string FilterAppRefreshToken  = "AppRefreshTokenId = {0}";
        /// <summary>
        /// Picks tokens for one client and contact whose ExpiryDate is strictly before {2}; a token
        /// expiring exactly at {2} is not matched here but is matched by the &gt;= test in
        /// FilterAppRefreshReference.
        /// </summary>
        public const string FilterAppRefreshTokensExpired  = "AppClientId = {0} and ContactId = {1} and ExpiryDate < {2}";
        /// <summary>
        /// Reference is a base class column, not declared in this class; the &gt;= test keeps only
        /// tokens still valid at time {1}, including the exact expiry instant.
        /// </summary>
        public const string FilterAppRefreshReference  = "Reference = {0} and ExpiryDate >= {1}";
        public const string FilterAppRefreshDeviceId = "DeviceId = {0}";
        public const string FilterAppRefreshTokensContactId  = "ContactId = {0}";
        /// <summary>
        /// {0} is placed inside the parentheses as one piece of text, so the caller must supply an
        /// already joined, comma-separated id list.
        /// </summary>
        public const string FilterRefreshTokensContactIds  = "ContactId in ({0})";

        private Guid   _appRefreshTokenId;
        private Guid   _appClientId;
        private Guid   _contactId;
        private DateTime _issueDate;
        private DateTime _expiryDate;
        private string _protectedTicket;
        private string _deviceId;
        private string _tokenReferenceUnhashed;

        public DOAppRefreshToken()
            : this(true)
        {
        }

        public DOAppRefreshToken(bool init)
            : base(init)
        {
            Initialize(init);
        }


        /// <summary>
        /// Id reads and writes AppRefreshTokenId, so it shares that setter's check and dirty mark.
        /// </summary>
        public override Guid Id { get => AppRefreshTokenId; set => AppRefreshTokenId = value; }


        [DatabaseField("AppRefreshTokenId", IsGuid = true)]
        public Guid AppRefreshTokenId
        {
            get { return _appRefreshTokenId; }
            set
            {
                if (StopPersistence(_appRefreshTokenId, value)) { return; }
                _appRefreshTokenId = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("AppClientId")]
        public Guid AppClientId
        {
            get { return _appClientId; }
            set
            {
                if (StopPersistence(_appClientId, value)) { return; }
                _appClientId = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("ContactId")]
        public Guid ContactId
        {
            get { return _contactId; }
            set
            {
                if (StopPersistence(_contactId, value)) { return; }
                _contactId = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("IssueDate")]
        public DateTime IssueDate
        {
            get { return _issueDate; }
            set
            {
                if (StopPersistence(_issueDate, value)) { return; }
                _issueDate = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("ExpiryDate")]
        public DateTime ExpiryDate
        {
            get { return _expiryDate; }
            set
            {
                if (StopPersistence(_expiryDate, value)) { return; }
                _expiryDate = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("ProtectedTicket")]
        public string ProtectedTicket
        {
            get { return _protectedTicket; }
            set
            {
                if (StopPersistence(_protectedTicket, value)) { return; }
                _protectedTicket = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("DeviceId")]
        public string DeviceId
        {
            get { return _deviceId; }
            set
            {
                if (StopPersistence(_deviceId, value)) { return; }
                _deviceId = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Has no DatabaseField attribute, and its setter skips StopPersistence and
        /// SetPersistenceStatusDirty, so assigning it never marks the token as changed.
        /// </summary>
        public string TokenReferenceUnhashed
        {
            get { return _tokenReferenceUnhashed; }
            set { _tokenReferenceUnhashed = value; }
        }
    }
}
