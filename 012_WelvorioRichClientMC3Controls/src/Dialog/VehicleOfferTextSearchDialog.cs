using System;
using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Controls.Dialog
{
    /// <summary>
    /// Picks one or more offer texts (the vehicle form's export tab: inserted into the offer text) (SelectedObjects). Its Add button raises CommandInvoked with the
    /// vehicle form's UIMenuItems.VehicleExportOfferNew, so the form can create a new text; the list is read again
    /// afterwards.
    /// </summary>
    public class VehicleOfferTextSearchDialog : GeneralSearchDialog
    {
        public event CommandInvokedEventHandler CommandInvoked;

        public VehicleOfferTextSearchDialog(ApplicationUserContext userContext, DOBase parent)
            : base(userContext, parent, "Offer Texts", SelectTexts(userContext))
        {
            Button addButton = new Button { Text = "Add", Location = new Point(90, 6) };
            addButton.Click += (s, e) =>
            {
                if (CommandInvoked != null)
                    CommandInvoked(this, new CommandEventArgs(UIMenuItems.VehicleExportOfferNew));
                SetObjects(SelectTexts(CurrentUserContext));
            };
            ((Control)AcceptButton).Parent.Controls.Add(addButton);
        }

        private static DOBaseCollection SelectTexts(ApplicationUserContext userContext)
        {
            return new BFEnvironment(userContext).SelectLookupExternalCollection(VehicleClass.None, LookupExternalCollection.VehicleOfferText, Guid.Empty, false);
        }
    }
}
