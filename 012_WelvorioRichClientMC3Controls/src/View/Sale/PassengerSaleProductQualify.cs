using System.Windows.Forms;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.RichClient.MC3Controls.View.Base;
using GarveRo.Core.DataObjects;

namespace Welvorio.RichClient.MC3Controls.View.Sale
{
    /// <summary>
    /// The PassengerSaleProductQualify screen
    /// </summary>
    public partial class PassengerSaleProductQualify : AppViewBase
    {
        #region Properties
        /// <summary>
		/// Gets and sets the CurrentValidationReqs.
		/// </summary>		
		public DOConfigForm CurrentValidationReqs 
		{ 
			get { return mvvmConfigDO; } 
			// The setter stores the value as given, with no null check and no change notification,
			// so anything already showing the old requirements form keeps it until it reads again.
			set { mvvmConfigDO = value; } 
		}
        /// <summary>
        /// Gets and sets the CurrentSaleProduct.
        /// </summary>		
        public DOSaleProduct CurrentSaleProduct
        {
            get { return mvvmDOSaleProduct; }
            set { mvvmDOSaleProduct = value; }
        }
        /// <summary>
        /// Gets and sets the OriginalSaleProduct.
        /// </summary>
        public DOSaleProduct OriginalSaleProduct 
		{ 
			get { return mvvmDOSaleProductResult; } 
			// The original product has its own field, so setting the current product never changes
			// it.
			set { mvvmDOSaleProductResult = value; } 
		}
        /// <summary>
        /// Gets and sets the CurrentSaleVehicle.
        /// </summary>
        public DOSaleVehicle CurrentSaleVehicle
        {
            get { return mvvmDOSaleVehicle; }
            set { mvvmDOSaleVehicle = value; }
        }
        /// <summary>
        /// Gets and sets the ParentWizContext.
        /// </summary>
        public AppWizardContextBase<DOBaseCollection> ParentWizContext
        {
            get { return wizardContext; }
            // The wizard context is assigned, not checked, so a null here reaches every later use.
            set { wizardContext = value; }
        }
        #endregion
    }
}
