using System;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Controls.Dialog
{
    /// <summary>
    /// Picks one or more vehicles in the sold state SearchSoldState, found by SearchQuery when set;
    /// SelectedVehicleIds holds their ids.
    /// </summary>
    public class VehicleSearchDialog : GeneralSearchDialog
    {
        public VehicleSearchDialog(ApplicationUserContext userContext)
            : base(userContext, null, "Vehicles", null)
        {
            SearchQuery = string.Empty;
        }

        public VehicleSoldState SearchSoldState { get; set; }

        public string SearchQuery { get; set; }

        public Guid[] SelectedVehicleIds
        {
            get { return SelectedIds; }
        }

        protected override void OnLoad(EventArgs e)
        {
            SetObjects(new BFVehicle(CurrentUserContext).SearchVehicles(VehicleView.None, SearchQuery ?? string.Empty, VehicleSearchField.AllFields, Guid.Empty, Guid.Empty, SearchSoldState));
            base.OnLoad(e);
        }
    }
}
