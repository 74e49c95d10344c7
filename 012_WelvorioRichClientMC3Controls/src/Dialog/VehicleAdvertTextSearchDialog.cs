using System;
using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Controls.Dialog
{
    /// <summary>
    /// Picks one or more active advert texts (SelectedObjects). Its Add button raises
    /// CommandInvoked with ActionCodes.ListAdd, so the caller can create a new text; the list is
    /// read again afterwards.
    /// </summary>
    public class VehicleAdvertTextSearchDialog : GeneralSearchDialog
    {
        public event CommandInvokedEventHandler CommandInvoked;

        public VehicleAdvertTextSearchDialog(ApplicationUserContext userContext, DOBase parent)
            : base(userContext, parent, "Advert Texts", SelectAdvertTexts(userContext))
        {
            Button addButton = new Button { Text = "Add", Location = new Point(90, 6) };
            addButton.Click += (s, e) =>
            {
                if (CommandInvoked != null)
                    CommandInvoked(this, new CommandEventArgs(ActionCodes.ListAdd));
                SetObjects(SelectAdvertTexts(CurrentUserContext));
            };
            ((Control)AcceptButton).Parent.Controls.Add(addButton);
        }

        private static DOBaseCollection SelectAdvertTexts(ApplicationUserContext userContext)
        {
            return new BFEnvironment(userContext).SelectLookupExternalCollection(VehicleClass.None, LookupExternalCollection.VehicleAdvertText, Guid.Empty, false);
        }
    }

    /// <summary>Commands that the search dialogs raise to their callers.</summary>
    public static class ActionCodes
    {
        public const string ListAdd = "ListAdd";
    }
}
