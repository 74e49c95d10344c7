using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Dialog.LookupExternalBasic;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Desktop.Administration.LookupColor
{
    /// <summary>
    /// A vehicle class's colours of the given colour collection, which the vehicle lookups form opens: the lookup list wizard on that collection.
    /// </summary>
    public class WizardLookupColor : WizardLookupExternalBasic
    {
        public WizardLookupColor(ApplicationUserContext userContext, VehicleClass vehicleClass, LookupExternalCollection collection)
            : base(userContext, vehicleClass, collection)
        {
        }
    }
}
