/*
 * Holds one address returned by the DTI address auto-complete. Newtonsoft fills most properties
 * from lowercase JSON keys through their JsonProperty attributes. Caption, used through the DOBase
 * base class, is never stored: it reads SingleLineAddress, which builds on StreetNumberAndName, so
 * all three always reflect the current field values. Construction passes the init flag to the base
 * constructor first, then to Initialize.
 */
using System;
using GarveRo.Core.DataObjects;
using Newtonsoft.Json;

namespace Welvorio.Package.Core.DataObjects.DTI
{
    /// <summary>
    /// Data object wrapper to handle the DTI address auto-complete.
    /// </summary>
    public class DTIAddress : DOBase
    {
        #region Member Variables

        /// <summary>
        /// Has no JSON mapping of its own and is reached only through the Id override.
        /// </summary>
        private Guid _id;
        private string _street_number;
        private string _street; 
        private string _locality;
        private string _city;
        private string _region; 
        private string _postcode;
        private string _country;
        private string _meshblock;
        private float _lon;
        private float _lat;
        /// <summary>
        /// Kept exactly as received; SingleLineAddress builds its own text and never reads this
        /// value.
        /// </summary>
        private string _formatted;
        private bool _iserror;

        #endregion

        #region Constructors

        /// <summary>
        /// A parameterless construction always takes the init path with true.
        /// </summary>
        public DTIAddress() : this(true)
        {

        }

        public DTIAddress(bool init) : base(init)
        {
            // This runs only after base(init) has finished, and it gets the same flag.
            Initialize(init); 
        }

        #endregion

        #region Overrides - DOBase Implementation

        public override Guid Id { get { return _id; } set { _id = value; } }
        /// <summary>
        /// Read-only and rebuilt on every read, so later changes to the address parts show up in
        /// Caption without any refresh.
        /// </summary>
        public override string Caption { get { return SingleLineAddress; } }

        #endregion

        #region Public Properties

        [JsonProperty("street_number")]
        public string StreetNumber
        {
            get { return _street_number; }
            set { _street_number = value; }
        }

        [JsonProperty("street")]
        public string Street
        {
            get { return _street; }
            set { _street = value; }
        }

        [JsonProperty("locality")]
        public string Locality
        {
            get { return _locality; }
            set { _locality = value; }
        }

        [JsonProperty("city")]
        public string City
        {
            get { return _city; }
            set { _city = value; }
        }

        [JsonProperty("region")]
        public string Region
        {
            get { return _region; }
            set { _region = value; }
        }

        [JsonProperty("postcode")]
        public string PostCode
        {
            get { return _postcode; }
            set { _postcode = value; }
        }

        [JsonProperty("country")]
        public string Country
        {
            get { return _country; }
            set { _country = value; }
        }

        [JsonProperty("meshblock")]
        public string MeshBlock
        {
            get { return _meshblock; }
            set { _meshblock = value; }
        }

        [JsonProperty("lon")]
        public float Longitude
        {
            get { return _lon; }
            set { _lon = value; }
        }

        [JsonProperty("lat")]
        public float Latitude
        {
            get { return _lat; }
            set { _lat = value; }
        }

        [JsonProperty("formatted")]
        public string Formatted
        {
            get { return _formatted; }
            set { _formatted = value; }
        }

        /// <summary>
        /// Has no JsonProperty attribute, so Newtonsoft uses the property name IsError as its key.
        /// </summary>
        public bool IsError
        {
            get { return _iserror; }
            set { _iserror = value; }
        }

        #endregion

        #region Read Only Properties

        public string StreetNumberAndName
        {
            get
            {
                // Starts empty rather than null, so the result is an empty string when both parts
                // are missing.
                var str = string.Empty;

                if (!string.IsNullOrEmpty(StreetNumber))
                {
                    str += StreetNumber;
                }

                if (!string.IsNullOrEmpty(Street))
                {
                    // A ", " is added only if the number is already there: "12" and "Main St" give
                    // "12, Main St", while a missing number gives just "Main St".
                    str += (str.Length > 0 ? ", " : string.Empty) + Street;
                }

                return str;
            }
        }

        /// <summary>
        /// Adds Locality, City and Country in that order and skips any that are null or empty.
        /// Region, PostCode, MeshBlock and the coordinates are never included. For example, number
        /// "12", street "Main St", no locality, city "Springfield" and country "NZ" give "12, Main
        /// St, Springfield, NZ".
        /// </summary>
        public string SingleLineAddress
        {
            get
            {
                var str = StreetNumberAndName;

                if (!string.IsNullOrEmpty(Locality))
                {
                    str += (str.Length > 0 ? ", " : string.Empty) + Locality;
                }

                if (!string.IsNullOrEmpty(City))
                {
                    str += (str.Length > 0 ? ", " : string.Empty) + City;
                }

                if (!string.IsNullOrEmpty(Country))
                {
                    str += (str.Length > 0 ? ", " : string.Empty) + Country;
                }

                return str;
            }
        }

        #endregion
    }
}
