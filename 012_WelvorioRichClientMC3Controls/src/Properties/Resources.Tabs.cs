/*
 * Supplies the tab strip's item images as static getters on the shared partial Resources class,
 * each returning null on every read. A null value is accepted by WinForms Image properties and
 * simply draws nothing, but reading Width, Height or Size from one throws NullReferenceException.
 */
using System.Drawing;

namespace Welvorio.RichClient.MC3Controls.Properties
{
    /// <summary>
    /// Images of the tab strip, whose resource file is not in the source. Nothing is supplied: the
    /// images are null, so the items show their text and colours only.
    /// </summary>
    public partial class Resources
    {
        /// <summary>
        /// Members are kept in ordinal alphabetical order. A new one must also use a name not
        /// declared in another part of Resources, because all the parts compile into one class and
        /// a repeated name fails to build.
        /// </summary>
        internal static Bitmap Activity16 => null;
        internal static Bitmap Appointment16 => null;
        internal static Bitmap Campaign16 => null;
        internal static Bitmap CampaignReport16 => null;
        internal static Bitmap CampaignTemplate16 => null;
        internal static Bitmap ClearSearch16 => null;
        internal static Bitmap Contacts48 => null;
        internal static Bitmap CustomerNote16 => null;
        internal static Bitmap DealerZone48 => null;
        internal static Bitmap Document16 => null;
        internal static Bitmap DorsaFen48 => null;
        internal static Bitmap Export48 => null;
        internal static Bitmap FinanceApp16 => null;
        internal static Bitmap Forward16 => null;
        internal static Bitmap Group16 => null;
        internal static Bitmap Home48 => null;
        internal static Bitmap ImportContacts16 => null;
        internal static Bitmap LeadQueue16 => null;
        internal static Bitmap NewContact16 => null;
        internal static Bitmap NewDeal16 => null;
        internal static Bitmap NewLead16 => null;
        internal static Bitmap NewOpportunity16 => null;
        internal static Bitmap Opportunities48 => null;
        internal static Bitmap OutTheBuilding16 => null;
        internal static Bitmap PendingActivities16 => null;
        internal static Bitmap Performance16 => null;
        internal static Bitmap Reports48 => null;
        internal static Bitmap RvListing16 => null;
        internal static Bitmap Sales48 => null;
        internal static Bitmap SalesDashboard16 => null;
        internal static Bitmap Task16 => null;
        internal static Bitmap TelvaRex48 => null;
        internal static Bitmap Vehicles48 => null;
    }
}
