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

        /// <summary>
        /// A vehicle's row: its stock number, VIN and year, make and model (the vehicle's own
        /// caption is a hidden format, so empty).
        /// </summary>
        protected override string ItemText(GarveRo.Core.DataObjects.DOBase item)
        {
            DOVehicle vehicle = item as DOVehicle;
            if (vehicle == null)
                return base.ItemText(item);
            return string.Join("  ", new string[] { vehicle.StockNo.ToString(), vehicle.VIN, vehicle.YearManuModelCaption }).Trim();
        }

        protected override void OnLoad(EventArgs e)
        {
            SetObjects(new BFVehicle(CurrentUserContext).SearchVehicles(VehicleView.None, SearchQuery ?? string.Empty, VehicleSearchField.AllFields, Guid.Empty, Guid.Empty, SearchSoldState));
            base.OnLoad(e);
        }
    }
}
