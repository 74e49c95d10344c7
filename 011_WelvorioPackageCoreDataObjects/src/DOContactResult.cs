using System;
using GarveRo.Core.DataObjects;
using Welvorio.Utilities.Common.Text;

namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>Result of DOContactResult.</summary>
    [Serializable]
    [DatabaseTable("")]
    public sealed class DOContactResult : DOBase
    {
        Guid _ContactId;
        ContactType _ContactType;
        SalesStatus _SalesStatus;
        Guid _AccountOwnerId;
        String _FirstName;
        String _LastName;
        String _MiddleName;
        String _PreferredName;
        String _Username;
        String _Phone;
        String _DirectDial;
        String _Mobile;
        String _PrimaryEmail;
        DateTime _BirthDate;
        Guid _PhysicalCityId;
        DOContact _AccountOwner;
        DOLookupExternal _PhysicalCity;

        /// <summary>Initializes a new instance of the DOContactResult class.</summary>
        public DOContactResult()
            : this(true)
        {
        }

        /// <summary>Initializes a new instance of the DOContactResult class.</summary>
        ///
        /// <param name="init">true to initialise the default value.</param>
        public DOContactResult(bool init)
            : base(init)
        {
            // Initialize runs after the base constructor so this class's defaults override the
            // base ones.
            this.Initialize(init);
        }

        /// <summary>Gets or sets the class’s unqiue identifier.</summary>
        ///
        /// <value>The identifier.</value>
        public override Guid Id
        {
            get
            {
                return this.ContactId;
            }
            set
            {
                this.ContactId = value;
            }
        }

        /// <summary>Gets the caption.</summary>
        ///
        /// <value>The caption.</value>
        public override string Caption
        {
            get
            {
                // Caption uses the inherited Name, not the first and last name fields.
                return this.Name;
            }
        }

        /// <summary>Gets or sets the identifier of the contact.</summary>
        ///
        /// <value>The identifier of the contact.</value>
        [DatabaseField("ContactId")]
        public Guid ContactId
        {
            get
            {
                return _ContactId;
            }
            set
            {
                // If StopPersistence returns true the setter returns early without storing the
                // value or marking the record dirty.
                if (this.StopPersistence(_ContactId, value))
                    return;

                _ContactId = value;

                this.SetPersistenceStatusDirty();
            }
        }

        /// <summary>Gets or sets the type of the contact.</summary>
        ///
        /// <value>The type of the contact.</value>
        [DatabaseField("ContactType")]
        public ContactType ContactType
        {
            get
            {
                return _ContactType;
            }
            set
            {
                if (this.StopPersistence(_ContactType, value))
                    return;

                _ContactType = value;

                this.SetPersistenceStatusDirty();
            }
        }

        /// <summary>Gets or sets the status of the sales.</summary>
        ///
        /// <value>The status of the sales.</value>
        [DatabaseField("SalesStatus")]
        public SalesStatus SalesStatus
        {
            get
            {
                return _SalesStatus;
            }
            set
            {
                if (this.StopPersistence(_SalesStatus, value))
                    return;

                _SalesStatus = value;

                this.SetPersistenceStatusDirty();
            }
        }

        /// <summary>Gets or sets the identifier of the account owner.</summary>
        ///
        /// <value>The identifier of the account owner.</value>
        [DatabaseField("AccountOwnerId")]
        public Guid AccountOwnerId
        {
            get
            {
                return _AccountOwnerId;
            }
            set
            {
                if (this.StopPersistence(_AccountOwnerId, value))
                    return;

                _AccountOwnerId = value;

                this.SetPersistenceStatusDirty();
            }
        }

        /// <summary>Gets or sets the first name.</summary>
        ///
        /// <value>The first name.</value>
        [DatabaseField("FirstName")]
        public String FirstName
        {
            get
            {
                return _FirstName;
            }
            set
            {
                if (this.StopPersistence(_FirstName, value))
                    return;

                _FirstName = value;

                this.SetPersistenceStatusDirty();
            }
        }

        /// <summary>Gets or sets the name of the last.</summary>
        ///
        /// <value>The name of the last.</value>
        [DatabaseField("LastName")]
        public String LastName
        {
            get
            {
                return _LastName;
            }
            set
            {
                if (this.StopPersistence(_LastName, value))
                    return;

                _LastName = value;

                this.SetPersistenceStatusDirty();
            }
        }

        /// <summary>Gets or sets the name of the middle.</summary>
        ///
        /// <value>The name of the middle.</value>
        [DatabaseField("MiddleName")]
        public String MiddleName
        {
            get
            {
                return _MiddleName;
            }
            set
            {
                if (this.StopPersistence(_MiddleName, value))
                    return;

                _MiddleName = value;

                this.SetPersistenceStatusDirty();
            }
        }

        /// <summary>Gets or sets the name of the preferred.</summary>
        ///
        /// <value>The name of the preferred.</value>
        [DatabaseField("PreferredName")]
        public String PreferredName
        {
            get
            {
                return _PreferredName;
            }
            set
            {
                if (this.StopPersistence(_PreferredName, value))
                    return;

                _PreferredName = value;

                this.SetPersistenceStatusDirty();
            }
        }

        /// <summary>Gets or sets the username.</summary>
        ///
        /// <value>The username.</value>
        [DatabaseField("Username")]
        public String Username
        {
            get
            {
                return _Username;
            }
            set
            {
                if (this.StopPersistence(_Username, value))
                    return;

                _Username = value;

                this.SetPersistenceStatusDirty();
            }
        }

        /// <summary>Gets or sets the phone.</summary>
        ///
        /// <value>The phone.</value>
        [DatabaseField("Phone")]
        public String Phone
        {
            get
            {
                return _Phone;
            }
            set
            {
                if (this.StopPersistence(_Phone, value))
                    return;

                _Phone = value;

                this.SetPersistenceStatusDirty();
            }
        }

        /// <summary>Gets or sets the direct dial.</summary>
        ///
        /// <value>The direct dial.</value>
        [DatabaseField("DirectDial")]
        public String DirectDial
        {
            get
            {
                return _DirectDial;
            }
            set
            {
                if (this.StopPersistence(_DirectDial, value))
                    return;

                _DirectDial = value;

                this.SetPersistenceStatusDirty();
            }
        }

        /// <summary>Gets or sets the mobile.</summary>
        ///
        /// <value>The mobile.</value>
        [DatabaseField("Mobile")]
        public String Mobile
        {
            get
            {
                return _Mobile;
            }
            set
            {
                if (this.StopPersistence(_Mobile, value))
                    return;

                _Mobile = value;

                this.SetPersistenceStatusDirty();
            }
        }

        /// <summary>Gets or sets the primary email.</summary>
        ///
        /// <value>The primary email.</value>
        [DatabaseField("PrimaryEmail")]
        public String PrimaryEmail
        {
            get
            {
                return _PrimaryEmail;
            }
            set
            {
                if (this.StopPersistence(_PrimaryEmail, value))
                    return;

                _PrimaryEmail = value;

                this.SetPersistenceStatusDirty();
            }
        }

        /// <summary>Gets or sets the birth date.</summary>
        ///
        /// <value>The birth date.</value>
        [DatabaseField("BirthDate")]
        public DateTime BirthDate
        {
            get
            {
                return _BirthDate;
            }
            set
            {
                if (this.StopPersistence(_BirthDate, value))
                    return;

                _BirthDate = value;

                this.SetPersistenceStatusDirty();
            }
        }

        /// <summary>Gets or sets the identifier of the physical city.</summary>
        ///
        /// <value>The identifier of the physical city.</value>
        [DatabaseField("PhysicalCityId")]
        public Guid PhysicalCityId
        {
            get
            {
                return _PhysicalCityId;
            }
            set
            {
                if (this.StopPersistence(_PhysicalCityId, value))
                    return;

                _PhysicalCityId = value;

                this.SetPersistenceStatusDirty();
            }
        }

        /// <summary>Gets or sets the account owner.</summary>
        ///
        /// <value>The account owner.</value>
        public DOContact AccountOwner
        {
            // AccountOwner and PhysicalCity are loaded objects, not database fields, so setting
            // them never marks the record dirty.
            get
            {
                return _AccountOwner;
            }
            set
            {
                _AccountOwner = value;
            }
        }

        /// <summary>Gets the name of the account owner.</summary>
        ///
        /// <value>The name of the account owner.</value>
        public String AccountOwnerName
        {
            get
            {
                // A missing owner gives an empty string rather than null, so callers can display
                // the value directly.
                if (this.AccountOwner == null)
                    return String.Empty;
                
                return this.AccountOwner.Caption;
            }
        }

        /// <summary>Gets or sets the physical city.</summary>
        ///
        /// <value>The physical city.</value>
        public DOLookupExternal PhysicalCity
        {
            get
            {
                return _PhysicalCity;
            }
            set
            {
                _PhysicalCity = value;
            }
        }

        /// <summary>Gets the name of the physical city.</summary>
        ///
        /// <value>The name of the physical city.</value>
        public String PhysicalCityCaption
        {
            get
            {
                // A missing city gives an empty string rather than null.
                if (this.PhysicalCity == null)
                    return String.Empty;

                return this.PhysicalCity.Caption;
            }
        }

        /// <summary>Query if this object contains string array.</summary>
        /// <param name="queryOptions">Options for controlling the query.</param>
        /// <returns>true if string, false if not.</returns>
        public Boolean ContainsString(string[] queryOptions)
        {
            // Every term must match, as an AND. An empty array returns true, and the loop stops at
            // the first term that fails.
            var containsString = true;
            for (int index = 0; index < queryOptions.Length && containsString; index++)
            {
                containsString = containsString && this.ContainsString(queryOptions[index]);
            }

            return containsString;
        }

        /// <summary>Query if this object contains string.</summary>
        /// <param name="queryOption">Options for controlling the query.</param>
        /// <returns>true if string, false if not.</returns>
        public Boolean ContainsString(String queryOption)
        {
            // Spaces are stripped from Phone and Mobile so "09 123 4567" matches "091234567".
            // DirectDial is not stripped. Phone and Mobile must be non-null, since Replace is
            // called on them directly.
            return StringHelper.ContainsString(queryOption, 
                Name, Reference, Comment, Description, FirstName, LastName, MiddleName, PreferredName, Username, Phone.Replace(Chars.Space, string.Empty), Mobile.Replace(Chars.Space, string.Empty), DirectDial, PrimaryEmail);
        }
    }
}
