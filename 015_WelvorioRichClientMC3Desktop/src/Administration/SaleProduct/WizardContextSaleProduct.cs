/*
 * Drives a wizard over a collection of sale products, with one step for each entity, indexed by
 * the current step id. Every step is the same edit step, and the wizard starts at index 0. Each
 * step's title comes from the sale product at the current index: a product-class label joined with
 * a supplier fetched from the dealer facade. When no supplier is found, the title falls back to a
 * generic caption.
 */
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.RichClient.MC3Controls.View.Sale;
using Welvorio.RichClient.MC3Controls.View.Administration.CreditProduct;

using Welvorio.RichClient.MC3Desktop.ClientSideRuleEngine;
using Welvorio.RichClient.MC3Desktop.Resources;
using Welvorio.RichClient.MC3Desktop.Services.Dealer;
using Welvorio.RichClient.MC3Desktop.Services.DTI;
using Welvorio.RichClient.MC3Desktop.Controller;
using Welvorio.RichClient.MC3Desktop.Views.View;
using Welvorio.RichClient.MC3Desktop.Quote;
using WizardStep = Welvorio.RichClient.MC3Controls.Wizard.AppWizardStepBase<GarveRo.Core.DataObjects.DOBaseCollection>;
using Welvorio.RichClient.MC3Desktop.UI.Desktop;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.BusinessUtilities;

namespace Welvorio.RichClient.MC3Desktop.Administration.SaleProduct
{
    public class WizardContextSaleProduct : AppWizardContextBase<DOBaseCollection>
    {
        public enum OperationId { Add = 0, Edit }        

        public enum StepId { MVI=0, MBI, GAP, PPI };
       

        public WizardContextSaleProduct(ApplicationUserContext userContext, DOBaseCollection saleProducts, DOConfigForm configForm)
            : base(userContext, saleProducts, configForm)
        {
            
        }

        public override string EntityTitle
        {
            get
            {
                // Unless both a known product reference and a supplier are found, the title stays
                // as this generic caption.
                string productName = Captions.SaleProductsButtonCaption;

                //get supplier name
                DOSaleProduct saleproduct = Entities[CurrentStepId] as DOSaleProduct;
                // A missing entity, an entity that is not a DOSaleProduct, or an Unspecified
                // product reference skips the supplier lookup entirely.
                if (saleproduct != null && saleproduct.Product.ProductRefEnum != ProductRefEnum.Unspecified)
                {
                    DOContactBase supplier = new BFDealerzone(CurrentUserContext).GetInsuranceProductSupplier(saleproduct.Product.ProductRefEnum);
                    string type = string.Empty;

                    // Classes not listed here leave type empty, so the title would start with a
                    // space before the "for" caption.
                    switch (saleproduct.Product.ProductClass)
                    {
                        case ProductClass.GAP:
                            type = Captions.GapInsurance;
                            break;
                        case ProductClass.VSA:
                            type = saleproduct.Product.Caption;
                            break;
                        case ProductClass.MBI:
                            type = Captions.Mbi;
                            break;
                        case ProductClass.MVI:
                            type = saleproduct.Product.Caption;
                            break;
                    }

                    if (supplier != null)
                    {
                        // For example, a GAP product whose supplier caption is S produces
                        // Captions.GapInsurance + " " + Captions.For + " S".
                        productName = type + " " + Captions.For + " " + supplier.Caption;
                    }
                }

                return productName;
            }
        }

        protected override WizardStep CreateStep(int stepId)
        {
            // stepId is ignored, so every index gets a fresh instance of the same edit step, which
            // then reads CurrentStepId itself to pick its entity.
            return new WizardStepSaleProductEdit(CurrentUserContext, this);
        }

        protected override int FirstStepId
        {
            // Step ids double as indexes into Entities, so starting at 0 opens the wizard on the
            // first sale product.
            get { return 0; }
        }
      

    
    }
}
