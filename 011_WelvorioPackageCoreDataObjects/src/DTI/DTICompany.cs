/*
 * Holds a company record: identity, contact details, tax and business numbers, a contact person
 * and two addresses. Each address is kept both as five flat strings and as an optional DTIAddress
 * object. Both constructors finish by setting the ten flat address strings to empty, so they read
 * as "" rather than null until assigned. The PhysicalAddress and PostalAddress properties tie the
 * two forms together. Setting one copies its parts into the flat strings and stores the object.
 * Reading one before it is set builds a new DTIAddress from the flat strings.
 */
using System;
using GarveRo.Core.DataObjects;
using Newtonsoft.Json;

namespace Welvorio.Package.Core.DataObjects.DTI
{
    public class DTICompany : DOBase
    {
        
        #region construtors

        /// <summary>
        /// Passes true to the other constructor, which already empties the address strings, so the
        /// EmptyValues call here sets them to empty a second time.
        /// </summary>
        public DTICompany() : this(true)
        {
            this.EmptyValues();
        }

        /// <summary>
        /// Runs base(init), then Initialize(init), then EmptyValues, so the address strings end up
        /// empty whatever the first two steps left in them.
        /// </summary>
        public DTICompany(bool init) : base(init)
        {
            Initialize(init);
            this.EmptyValues();
        }

        /// <summary>
        /// Sets only the physical and postal address strings; NZBN, EmailAddress, Phone, the
        /// contact names and the other strings keep their default of null.
        /// </summary>
        private void EmptyValues()
        {
            PhysicalAddress1 = string.Empty;
            PhysicalCity = string.Empty;
            PhysicalCountry = string.Empty;
            PhysicalPostCode = string.Empty;
            PhysicalSuburb = string.Empty;

            PostalAddress1 = string.Empty;
            PostalCity = string.Empty;
            PostalCountry = string.Empty;
            PostalPostCode = string.Empty;
            PostalSuburb = string.Empty;
        }

        #endregion

        private Guid _Id;
        private string _NZBN;
        private string _EmailAddress;
        private string _PhysicalAddress1;
        private string _PhysicalSuburb;
        private string _PhysicalCity;
        private string _PhysicalPostCode;
        private string _PhysicalCountry;
        private string _PostalAddress1;
        private string _PostalSuburb;
        private string _PostalCity;
        private string _PostalPostCode;
        private string _PostalCountry;
        private string _Phone;
        private string _Website;
        private string _TaxNumber;
        private bool _IsError;
        private Salutation _ContactPerson_Saluation;
        private string _ContactPerson_FirstName;
        private string _ContactPerson_MiddleName;
        private string _ContactPerson_LastName;
        private string _TradingName;
        private bool _IsSoleTrader;
        /// <summary>
        /// Null until the PhysicalAddress setter runs; while it is null, the getter builds its
        /// result from the flat Physical strings.
        /// </summary>
        private DTIAddress _PhysicalAddress;
        private DTIAddress _PostalAddress;

        public override Guid Id { get { return _Id; } set { _Id = value;} }

        /// <summary>
        /// The caption is Name, not TradingName.
        /// </summary>
        public override string Caption { get { return this.Name; } }
        public string NZBN { get { return _NZBN; } set { _NZBN = value;} }
        public string EmailAddress { get { return _EmailAddress; } set { _EmailAddress = value;} }
        public string PhysicalAddress1 { get { return _PhysicalAddress1; } set { _PhysicalAddress1 = value;} }
        public string PhysicalSuburb { get { return _PhysicalSuburb; } set { _PhysicalSuburb = value;} }
        public string PhysicalCity { get { return _PhysicalCity; } set { _PhysicalCity = value;} }
        public string PhysicalPostCode { get { return _PhysicalPostCode; } set { _PhysicalPostCode = value;} }
        public string PhysicalCountry { get { return _PhysicalCountry; } set { _PhysicalCountry = value;} }
        public string PostalAddress1 { get { return _PostalAddress1; } set { _PostalAddress1 = value;} }
        public string PostalSuburb { get { return _PostalSuburb; } set { _PostalSuburb = value;} }
        public string PostalCity { get { return _PostalCity; } set { _PostalCity = value;} }
        public string PostalPostCode { get { return _PostalPostCode; } set { _PostalPostCode = value;} }
        public string PostalCountry { get { return _PostalCountry; } set { _PostalCountry = value;} }
        public string Phone { get { return _Phone; } set { _Phone = value;} }
        public string Website { get { return _Website; } set { _Website = value;} }
        public string TaxNumber { get { return _TaxNumber; } set { _TaxNumber = value;} }
        public bool IsError { get { return _IsError; } set { _IsError = value;} }
        public Salutation ContactPerson_Saluation { get { return _ContactPerson_Saluation; } set { _ContactPerson_Saluation = value;} }
        public string ContactPerson_FirstName { get { return _ContactPerson_FirstName; } set { _ContactPerson_FirstName = value;} }
        public string ContactPerson_MiddleName { get { return _ContactPerson_MiddleName; } set { _ContactPerson_MiddleName = value;} }
        public string ContactPerson_LastName { get { return _ContactPerson_LastName; } set { _ContactPerson_LastName = value;} }
        public string TradingName { get { return _TradingName; } set { _TradingName = value;} }
        public bool IsSoleTrader { get { return _IsSoleTrader; } set { _IsSoleTrader = value;} }

        public DTIAddress PhysicalAddress
        {
            get
            {
                // With nothing stored, each read returns a new DTIAddress, so edits to that
                // returned object are not kept. For example, with PhysicalCity set to "Hamilton",
                // the result has City "Hamilton". Once an object is stored it is returned as is,
                // and later writes to the flat Physical strings do not change it.
                return _PhysicalAddress != null ? _PhysicalAddress : new DTIAddress()
                {
                    Street = PhysicalAddress1,
                    Locality = PhysicalSuburb,
                    City = PhysicalCity,
                    PostCode = PhysicalPostCode,
                    Country = PhysicalCountry
                };
            }
            // Copies the five parts into the flat strings, then keeps the object. A null value
            // throws NullReferenceException at value.Street before anything changes.
            set
            {
                PhysicalAddress1 = value.Street;
                PhysicalSuburb = value.Locality;
                PhysicalCity = value.City;
                PhysicalPostCode = value.PostCode;
                PhysicalCountry = value.Country;
                _PhysicalAddress = value;
            }
        }

        public DTIAddress PostalAddress
        {
            get
            {
                // Works like PhysicalAddress, using the Postal strings and the stored postal
                // object.
                return _PostalAddress != null ? _PostalAddress : new DTIAddress()
                {
                    Street = PostalAddress1,
                    Locality = PostalSuburb,
                    City = PostalCity,
                    PostCode = PostalPostCode,
                    Country = PostalCountry
                };
            }
            // Uses the same order as the physical setter: the flat Postal strings first, then the
            // stored object. A null value throws at value.Street.
            set
            {
                PostalAddress1 = value.Street;
                PostalSuburb = value.Locality;
                PostalCity = value.City;
                PostalPostCode = value.PostCode;
                PostalCountry = value.Country;
                _PostalAddress = value;
            }
        }
    }
}
