/*
 * Drives an add-or-edit wizard over a DOBaseCollection of sale products, passing the user context,
 * the collection and the config form to AppWizardContextBase. It names StepId.MVI as the first
 * step. Every step it creates is the same edit step, bound to this context. Its title comes from
 * the entity at the current step, with a supplier contact looked up through BFDealerzone.
 */
using System.Windows.Forms;

using Welvorio.Utilities.BusinessUtilities.Session;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessRules;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.RichClient.MC3Controls.Wizard;

namespace Welvorio.RichClient.MC3Controls.View.Administration {
    public class WizardContextSaleProduct:
        AppWizardContextBase<DOBaseCollection> {

        #region OperationId

        /// <summary>
        /// The values are explicit, so they map to fixed integers when cast.
        /// </summary>
        public enum OperationId {
            Add = 0,
            Edit = 1
        }

        #endregion OperationId

        #region StepId

        /// <summary>
        /// The wizard works with int step ids, so FirstStepId casts this enum to int.
        /// </summary>
        public enum StepId {
            MVI = 0,
            MBI = 1,
            GAP = 2,
            PPI = 3
        }

        #endregion StepId

        #region Constructors
        
        public WizardContextSaleProduct(ApplicationUserContext userContext, DOBaseCollection saleProducts, DOConfigForm configForm) :
            base(userContext, saleProducts, configForm) {
        }
        #endregion Constructors

        #region Properties

        public override string EntityTitle {
            get {
                // This fallback is returned when the current entity is not a DOSaleProduct, when
                // its ProductRefEnum is None, or when no supplier contact is found.
                string entityTitle = "Test Variable";

                if (Entities[CurrentStepId] is DOSaleProduct saleProduct) {

                    if (saleProduct.Product.ProductRefEnum != ProductRefEnum.None) {
                        DOContactBase lender = new BFDealerzone((GarveRo.Core.Common.Session.UserSessionContextBase)CurrentUserContext).GetInsuranceProductSupplier(saleProduct.Product.ProductRefEnum);
                        string serviceType = string.Empty;
                        // Any product class not listed leaves serviceType empty, so the title then
                        // begins with a space.
                        switch (saleProduct.Product.ProductClass) {
                            case ProductClass.Add_On2:
                                serviceType = "ADD_ON";
                                break;
                            case ProductClass.Extended_Warranty:
                                serviceType = saleProduct.Product.Caption;
                                break;
                            case ProductClass.GAP:
                                serviceType = "GAP";
                                break;
                            case ProductClass.PPI:
                                serviceType = "PPI";
                                break;
                        }
                        // For example, a GAP product whose supplier caption is X gives "GAP Entity
                        // title Doe X".
                        if (lender != null) {
                            return serviceType + " Entity title Doe "+lender.Caption;
                        }
                    }
                }
                return entityTitle;
            }
        }

        protected override int FirstStepId {
            get {
                return (int)StepId.MVI;
            }
        }
        #endregion Properties

        #region Methods
        /// <summary>
        /// stepId is ignored, so each call returns a new WizardStepSaleProductEdit bound to this
        /// context.
        /// </summary>
        protected override AppWizardStepBase<DOBaseCollection> CreateStep(int stepId) {
            return new WizardStepSaleProductEdit(CurrentUserContext, this);
        }
        #endregion Methods
    }
}
