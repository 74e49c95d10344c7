/*
 * Holds the fields read from a driver licence, each as a plain get/set pair with no checks. The
 * properties have lower-case, underscored names and no JsonProperty attributes, so by default
 * Newtonsoft.Json uses those names unchanged as the JSON keys.
 */
using Newtonsoft.Json;

namespace Welvorio.Package.Core.DataObjects.DTI
{
    public class DTIDriverLicence
    {
        private LicenceVersion _version;
        public LicenceVersion version { get { return _version; } set { _version = value; } }

        private string _surname;
        public string surname { get { return _surname; } set { _surname = value; } }

        private string _first_names;
        public string first_names { get { return _first_names; } set { _first_names = value; } }

        private string _middle_names;
        public string middle_names { get { return _middle_names; } set { _middle_names = value; } }

        /// <summary>
        /// Date of birth is kept as text; nothing here parses it or checks its format.
        /// </summary>
        private string _dob;
        public string dob { get { return _dob; } set { _dob = value; } }

        private string _licence_no;
        public string licence_no { get { return _licence_no; } set { _licence_no = value; } }

        /// <summary>
        /// A plain string, separate from the version property, which is of type LicenceVersion.
        /// </summary>
        private string _licence_version;
        public string licence_version { get { return _licence_version; } set { _licence_version = value; } }

        private string _address;
        public string address { get { return _address; } set { _address = value; } }

        private string _suburb;
        public string suburb { get { return _suburb; } set { _suburb = value; } }

        private string _city;
        public string city { get { return _city; } set { _city = value; } }

        private string _postcode;
        public string postcode { get { return _postcode; } set { _postcode = value; } }

        private string _conditions;
        public string conditions {  get { return _conditions; } set {  _conditions = value; } }
    }
}
