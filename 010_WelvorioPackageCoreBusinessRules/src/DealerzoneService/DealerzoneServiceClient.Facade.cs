/*
 * Forwards six product-order and pricing requests to the Dealerzone service. Each method hands its
 * arguments unchanged to the channel that ClientBase builds from the binding and address given to
 * the constructor in the other half of this partial class. It then returns whatever the reply
 * deserializes to. Calls are synchronous, and no argument is checked here, so a null order goes to
 * the service as sent.
 */
namespace Welvorio.Package.Core.BusinessRules.DealerzoneService {
    
    
    /// <summary>
    /// The operations of IDealerzoneService that BRDealerzone.Facade calls, in the form of the
    /// generated ones.
    /// </summary>
    public partial class DealerzoneServiceClient {
        
        public string[] ProductOrderGetAvailableInsuranceCompanies_V2(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrder order) {
            return base.Channel.ProductOrderGetAvailableInsuranceCompanies_V2(order);
        }
        
        public string[] ProductOrderGetAvailableFinanceCompanies_V2(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrder order) {
            return base.Channel.ProductOrderGetAvailableFinanceCompanies_V2(order);
        }
        
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderMakeModel[] ProductOrderGetAvailableMakesForProduct_V2(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrder order) {
            return base.Channel.ProductOrderGetAvailableMakesForProduct_V2(order);
        }
        
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderMakeModel[] ProductOrderGetAvailableModelsForProduct_V2(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrder order) {
            return base.Channel.ProductOrderGetAvailableModelsForProduct_V2(order);
        }
        
        /// <summary>
        /// Both arguments travel in one request message, in the order the contract declares them.
        /// </summary>
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderVariant[] ProductOrderGetAvailableVariants_V2(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrder order, Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderMakeModel makeModel) {
            return base.Channel.ProductOrderGetAvailableVariants_V2(order, makeModel);
        }
        
        /// <summary>
        /// quantity is passed as given, so zero or negative counts reach the service unchecked.
        /// </summary>
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOPribeLiaPricing GetPribeLiaProductPrice(Welvorio.Package.Core.BusinessRules.DealerzoneService.PribeLiaProductType product, int quantity) {
            return base.Channel.GetPribeLiaProductPrice(product, quantity);
        }
    }
}
