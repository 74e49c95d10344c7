using System;
using System.Collections.Generic;
using System.Linq;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.DataObjects.PribeLia;
using L = Welvorio.Package.Core.BusinessRules.DealerzoneService;

namespace Welvorio.Package.Core.BusinessRules
{
    /// <summary>
    /// The members of BRDealerzone that the business facade calls: what the provider of a sale
    /// product offers (insurance and finance companies, makes, models and variants) for its order,
    /// and the price of an Autobase (PribeLia) product.
    /// </summary>
    public partial class BRDealerzone
    {
        public DOBaseCollection GetProductInsuranceCompanies(DOSaleProduct saleProduct)
        {
            return ToLookups(Service.ProductOrderGetAvailableInsuranceCompanies_V2(CreateSaleProductOrder(saleProduct)));
        }

        public DOBaseCollection GetProductFinanceCompanies(DOSaleProduct saleProduct)
        {
            return ToLookups(Service.ProductOrderGetAvailableFinanceCompanies_V2(CreateSaleProductOrder(saleProduct)));
        }

        public DOBaseCollection GetProductMakes(DOSaleProduct saleProduct)
        {
            return ToLookups(Service.ProductOrderGetAvailableMakesForProduct_V2(CreateSaleProductOrder(saleProduct)).Select(e => e.Make).Distinct());
        }

        public DOBaseCollection GetProductModels(DOSaleProduct saleProduct, string make)
        {
            L.DOProductOrder order = CreateSaleProductOrder(saleProduct);
            order.VehicleMake = make;
            return ToLookups(Service.ProductOrderGetAvailableModelsForProduct_V2(order).Where(e => e.Make == make).Select(e => e.Model).Distinct());
        }

        /// <summary>
        /// Name is the variant's name and Reference its provider id.
        /// </summary>
        public DOBaseCollection GetProductVariants(DOSaleProduct saleProduct, string make, string model)
        {
            L.DOProductOrder order = CreateSaleProductOrder(saleProduct);
            L.DOProductOrderMakeModel makeModel = new L.DOProductOrderMakeModel { Make = make, Model = model };
            DOBaseCollection result = new DOBaseCollection();
            foreach (L.DOProductOrderVariant variant in Service.ProductOrderGetAvailableVariants_V2(order, makeModel) ?? new L.DOProductOrderVariant[0])
            {
                result.Add(new Welvorio.Package.Core.DataObjects.DOLookupExternal { Name = variant.Name, Reference = variant.Id });
            }
            return result;
        }

        /// <summary>
        /// The price the Dealerzone service quotes for the quantity of the Autobase (PribeLia)
        /// product.
        /// </summary>
        public DOPribeLiaProductPrice GetPribeLiaProductPrice(PribeLiaProductType product, int quantity)
        {
            L.DTOPribeLiaPricing pricing = Service.GetPribeLiaProductPrice((L.PribeLiaProductType)(int)product, quantity);
            return new DOPribeLiaProductPrice { ProductType = product, Price = pricing.Price, Quantity = quantity };
        }

        /// <summary>
        /// The provider's order for the sale product, filled from its sale, product and the sale's
        /// primary vehicle.
        /// </summary>
        private L.DOProductOrder CreateSaleProductOrder(DOSaleProduct saleProduct)
        {
            L.DOProductOrder order = Service.CreateProductOrder(GetProviderProductOrderType(saleProduct.Product.ProductRefEnum));
            PopulateProductOrder(order, saleProduct.Sale, saleProduct.Sale.PrimarySaleVehicle, saleProduct.Product, saleProduct, L.ProductOrderStatus.None);
            return order;
        }

        private static DOBaseCollection ToLookups(IEnumerable<string> names)
        {
            DOBaseCollection result = new DOBaseCollection();
            foreach (string name in names ?? new string[0])
            {
                result.Add(new Welvorio.Package.Core.DataObjects.DOLookupExternal { Name = name, Reference = name });
            }
            return result;
        }
    }
}
