using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.Common.Constants;

namespace Welvorio.RichClient.MC3Desktop.Administration.LookupColor
{
    /// <summary>
    /// A vehicle class's colours of the given colour collection, which the vehicle lookups form opens:
    /// listed in the ViewDefinitions.AdminLookupColor layout, added and edited in EditLookupColorDialog.
    /// </summary>
    public class WizardLookupColor : LookupListDialog
    {
        public WizardLookupColor(ApplicationUserContext userContext, VehicleClass vehicleClass, LookupExternalCollection collection)
            : base(userContext, vehicleClass, collection, ViewDefinitions.AdminLookupColor, "Colours", lookup => new EditLookupColorDialog(userContext, lookup))
        {
        }
    }
}
