using System;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Controls.Dialog
{
    /// <summary>
    /// Picks one or more products of a class, offered for the sale (and vehicle) when given;
    /// SelectedProducts holds them and SelectedProductIds their ids.
    /// </summary>
    public class ProductSearchDialog : GeneralSearchDialog
    {
        public ProductSearchDialog(ApplicationUserContext userContext, DOSale sale, ProductClass productClass)
            : this(userContext, sale, null, productClass)
        {
        }

        public ProductSearchDialog(ApplicationUserContext userContext, DOSale sale, DOVehicle vehicle, ProductClass productClass)
            : base(userContext, sale, "Products", new BFTrade(userContext).SearchProducts(productClass, sale, vehicle, string.Empty))
        {
        }

        public event CommandInvokedEventHandler CommandInvoked;

        public Guid[] SelectedProductIds
        {
            get { return SelectedIds; }
        }

        public GarveRo.Core.DataObjects.DOBaseCollection SelectedProducts
        {
            get { return SelectedObjects; }
        }
    }
}
