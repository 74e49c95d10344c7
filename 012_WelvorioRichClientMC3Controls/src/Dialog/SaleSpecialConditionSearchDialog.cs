using System;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Controls.Dialog
{
    /// <summary>
    /// Picks special conditions to paste into a sale's notes, written from its caller (the sale
    /// form's special-condition command): the collection search dialog over the special conditions
    /// that the sale form's new-condition command creates (LookupExternalCollection.SpecialCondition);
    /// the picked conditions come back in SelectedObjects. (The search view of its own,
    /// PassengerSaleSpecialConditionSearch, reads a named view definition that no rule builds.)
    /// </summary>
    public class SaleSpecialConditionSearchDialog : CollectionSearchDialog
    {
        public SaleSpecialConditionSearchDialog(ApplicationUserContext userContext, DOBase parent)
            : base(userContext, parent, "Special Conditions", new BFEnvironment(userContext).SelectLookupExternalCollection(VehicleClass.None, LookupExternalCollection.SpecialCondition, Guid.Empty, false))
        {
        }
    }
}
