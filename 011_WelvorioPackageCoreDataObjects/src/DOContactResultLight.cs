using System;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>Performance light version of DOContactResult.</summary>
    [Serializable]
    [DatabaseTable("")]
    public sealed class DOContactResultLight : DOBase
    {
        Guid _ContactId;
        ContactType _ContactType;
        Guid _AccountOwnerId;
        String _FirstName;
        String _LastName;
        String _Phone;
        String _DirectDial;
        String _Mobile;
        String _PrimaryEmail;
        Guid _PhysicalCityId;
        ContactClass _ContactClass;
        Int32 _RowCnt;
        Int32 _OpportunityCount;
        SalesStatus _SalesStatus;
        DateTime _BirthDate;
        String _LicenseNo;
        DateTime _LastSaleDate;

        /// <summary>Initializes a new instance of the DOContactResultLight class.</summary>
        public DOContactResultLight()
            : this(true)
        {
        }

        /// <summary>Initializes a new instance of the DOContactResultLight class.</summary>
        ///
        /// <param name="init">true to initialise the default value.</param>
        public DOContactResultLight(bool init)
            : base(init)
        {
            // Initialize runs after the base constructor so this class's defaults apply last.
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
                // When ContactClass has its default value the inherited Name is used; otherwise
                // first and last name are joined with a space, so a null part leaves a stray
                // space.
                if (this.ContactClass == default(ContactClass))
                    return this.Name;

                return this.FirstName + Chars.Space + this.LastName;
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
                // Unchanged values return early and do not mark the record dirty.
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

        /// <summary>Gets or sets the class of the contact.</summary>
        ///
        /// <value>The class of the contact.</value>
        [DatabaseField("ContactClass")]
        public ContactClass ContactClass
        {
            get
            {
                return _ContactClass;
            }
            set
            {
                if (this.StopPersistence(_ContactClass, value))
                    return;

                _ContactClass = value;

                this.SetPersistenceStatusDirty();
            }
        }

        /// <summary>Gets or sets the number of rows.</summary>
        ///
        /// <value>The number of rows.</value>
        [DatabaseField("RowCnt")]
        public Int32 RowCnt
        {
            get
            {
                return _RowCnt;
            }
            set
            {
                if (this.StopPersistence(_RowCnt, value))
                    return;

                _RowCnt = value;

                this.SetPersistenceStatusDirty();
            }
        }

        /// <summary>Gets or sets the number of opportunities.</summary>
        ///
        /// <value>The number of opportunities.</value>
        [DatabaseField("OpportunityCount")]
        public Int32 OpportunityCount
        {
            get
            {
                return _OpportunityCount;
            }
            set
            {
                if (this.StopPersistence(_OpportunityCount, value))
                    return;

                _OpportunityCount = value;

                this.SetPersistenceStatusDirty();
            }
        }

        /// <summary>Gets or sets the sales status.</summary>
        ///
        /// <value>The sales status.</value>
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

        /// <summary>Gets or sets the license number.</summary>
        ///
        /// <value>The license number.</value>
        [DatabaseField("LicenseNo")]
        public String LicenseNo
        {
            get
            {
                return _LicenseNo;
            }
            set
            {
                if (this.StopPersistence(_LicenseNo, value))
                    return;

                _LicenseNo = value;

                this.SetPersistenceStatusDirty();
            }
        }

        /// <summary>Gets or sets the last sale date.</summary>
        ///
        /// <value>The last sale date.</value>
        [DatabaseField("LastSaleDate")]
        public DateTime LastSaleDate
        {
            get
            {
                return _LastSaleDate;
            }
            set
            {
                if (this.StopPersistence(_LastSaleDate, value))
                    return;

                _LastSaleDate = value;

                this.SetPersistenceStatusDirty();
            }
        }
    }
}
