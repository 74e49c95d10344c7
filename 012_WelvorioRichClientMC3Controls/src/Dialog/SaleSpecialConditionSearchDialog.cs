using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Sale;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Controls.Dialog
{
    /// <summary>
    /// Picks special conditions to paste into a sale's notes, written from its caller (the sale
    /// form's special-condition command): the special conditions search view
    /// (PassengerSaleSpecialConditionSearch) in the text search dialog, without Add; OK, or opening a
    /// row, returns the highlighted conditions in SelectedObjects.
    /// </summary>
    public class SaleSpecialConditionSearchDialog : TextSearchDialog
    {
        public SaleSpecialConditionSearchDialog(ApplicationUserContext userContext, DOBase parent)
            : this(userContext, parent, new PassengerSaleSpecialConditionSearch())
        {
        }

        private SaleSpecialConditionSearchDialog(ApplicationUserContext userContext, DOBase parent, PassengerSaleSpecialConditionSearch searchView)
            : base(userContext, parent, "Special Conditions", searchView, () => searchView.SelectedObjects, null)
        {
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
