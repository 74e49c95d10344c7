using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.DataObjects.DTI;

namespace Welvorio.RichClient.MC3Controls.View.Base
{
    public partial class AppViewBase
    {
        /// <summary>
        /// Fills an address's street, suburb, post code, city and country controls from an address
        /// suggestion. A city or country the pickers don't list yet is added to the lookups first,
        /// so that the picker can select it.
        /// </summary>
        protected void PopulateAddress(DTIAddress address, AppTextBox addressTextBox, AppTextBox suburbTextBox,
            AppComboBox citySelector, AppTextBox postCodeTextBox, AppComboBox countrySelector)
        {
            addressTextBox.Value = address.StreetNumberAndName;
            suburbTextBox.Value = address.Locality;
            postCodeTextBox.Value = address.PostCode;

            BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);
            if (!string.IsNullOrEmpty(address.City))
            {
                if (!citySelector.Contains(address.City))
                {
                    DOLookupExternal city = bfEnvironment.CreateLookupExternal(VehicleClass.None, LookupExternalCollection.City);
                    city.Name = address.City;
                    bfEnvironment.SaveLookupExternal(null, city);
                    citySelector.AddItem(city);
                }
                citySelector.SelectItem(address.City);
            }
            if (!string.IsNullOrEmpty(address.Country))
            {
                if (!countrySelector.Contains(address.Country))
                {
                    DOCountry country = bfEnvironment.CreateCountry();
                    country.Name = address.Country;
                    bfEnvironment.SaveCountry(null, country);
                    countrySelector.AddItem(country);
                }
                countrySelector.SelectItem(address.Country);
            }
        }
    }
}
