using System;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Sale;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Controls.Dialog
{
    /// <summary>
    /// Picks one or more products of a class, offered for the sale (and vehicle) when given, in the
    /// product search view (ProductSearch, its class and vehicle set before it is initialized, the
    /// sale bound); SelectedProducts holds the highlighted rows and SelectedProductIds their ids.
    /// The view's commands are raised as CommandInvoked.
    /// </summary>
    public class ProductSearchDialog : TextSearchDialog
    {
        public ProductSearchDialog(ApplicationUserContext userContext, DOSale sale, ProductClass productClass)
            : this(userContext, sale, null, productClass)
        {
        }

        public ProductSearchDialog(ApplicationUserContext userContext, DOSale sale, DOVehicle vehicle, ProductClass productClass)
            : this(userContext, sale, new ProductSearch { CurrentProductClass = productClass, CurrentVehicle = vehicle })
        {
        }

        private ProductSearchDialog(ApplicationUserContext userContext, DOSale sale, ProductSearch searchView)
            : base(userContext, sale, "Products", searchView, () => searchView.SelectedProducts, null)
        {
        }

        public Guid[] SelectedProductIds
        {
            get { return SelectedObjects.Ids; }
        }

        public GarveRo.Core.DataObjects.DOBaseCollection SelectedProducts
        {
            get { return SelectedObjects; }
        }
    }
}
