using GarveRo.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Controls.Dialog
{
    /// <summary>
    /// The pick-from-a-collection dialog of the sale form (015 PassengerSaleForm: a trade appraisal
    /// of the opportunity): the general search dialog, whose picked objects come back in
    /// SelectedObjects. The sale form listens to CommandInvoked as it does for its other dialogs;
    /// picking raises no command.
    /// </summary>
    public class CollectionSearchDialog : GeneralSearchDialog
    {
        public CollectionSearchDialog(ApplicationUserContext userContext, DOBase parent, string caption, DOBaseCollection objects)
            : base(userContext, parent, caption, objects)
        {
        }

        public event CommandInvokedEventHandler CommandInvoked;
    }
}
