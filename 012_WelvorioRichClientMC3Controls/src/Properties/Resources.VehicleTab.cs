/*
 * Provides the vehicle tab's action and menu images as static getters on the shared partial
 * Resources class. Each getter returns null without creating anything. Unlike GreenCircle, which
 * builds a new 20-pixel bitmap on every read, reading these allocates nothing and leaves nothing
 * to dispose.
 */
using System.Drawing;

namespace Welvorio.RichClient.MC3Controls.Properties
{
    /// <summary>
    /// Images of the vehicle tab, whose resource file is not in the source. Nothing is supplied: the
    /// images are null, so the items show their text only.
    /// </summary>
    public partial class Resources
    {
        internal static Bitmap Archive => null;
        internal static Bitmap BuyersGuide => null;
        internal static Bitmap CopyToMR1B => null;
        internal static Bitmap CreateAds => null;
        internal static Bitmap ExportMerchandising => null;
        internal static Bitmap ExportProvenCar => null;
        internal static Bitmap FinancialInfo => null;
        internal static Bitmap ITC => null;
        internal static Bitmap IconAction => null;
        internal static Bitmap JDIHistory => null;
        internal static Bitmap Pricing => null;
        internal static Bitmap PrintBOL => null;
        internal static Bitmap PrintTelvaRexLetter => null;
        internal static Bitmap PromoteMerchandising => null;
        internal static Bitmap ReProcessJDI => null;
        internal static Bitmap VehicleAuction => null;
        internal static Bitmap VehicleBackDeck => null;
        internal static Bitmap VehicleDetails => null;
        internal static Bitmap VehicleRentalLease => null;
        internal static Bitmap VehicleRetail => null;
        internal static Bitmap VehicleUsedWorkingFurther => null;
        internal static Bitmap VehicleWholesale => null;
        /// <summary>
        /// The INV-prefixed images form their own run after the vehicle action images. Static
        /// properties are reached by name, not by position, so the order of these lines can change
        /// freely.
        /// </summary>
        internal static Bitmap INVAppraisal => null;
        internal static Bitmap INVCreateNewOpportunity => null;
        internal static Bitmap INVFees => null;
        internal static Bitmap INVMMR => null;
        internal static Bitmap INVNewAppraisal => null;
        internal static Bitmap INVNewIntents => null;
        internal static Bitmap INVNewOppsNoOpp => null;
        internal static Bitmap INVOpenAppraisal => null;
        internal static Bitmap INVOpenOpportunity => null;
        internal static Bitmap INVOpenOpportunitySel => null;
        internal static Bitmap INVOpportunity => null;
        internal static Bitmap INVPrint => null;
        internal static Bitmap INVTradeIn => null;
        /// <summary>
        /// Refresh here is a static property of Resources, not a method, so it is read as
        /// Resources.Refresh and yields null like the rest.
        /// </summary>
        internal static Bitmap PrimaryToolStrip => null;
        internal static Bitmap Refresh => null;
    }
}
