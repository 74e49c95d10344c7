/*
 * Gives the contact and opportunity views their button and logo images through static getters that
 * return null on each read. A control handed one shows no image, and code that reads a member such
 * as Width or Size from one throws NullReferenceException.
 */
using System.Drawing;

namespace Welvorio.RichClient.MC3Controls.Properties
{
    /// <summary>
    /// Images of the contact and opportunity views (View/Contact, View/Opportunity), whose resource
    /// file is not in the source. Nothing is supplied: images are null.
    /// </summary>
    public partial class Resources
    {
        /// <summary>
        /// Each run of names below holds one image per button state, so with all of them null a
        /// button's look never changes as it is hovered, focused, clicked or disabled.
        /// </summary>
        internal static Bitmap DropDownArrow => null;
        internal static Bitmap DropDownArrowClicked => null;
        internal static Bitmap DropDownArrowDisabled => null;
        internal static Bitmap DropDownArrowFocused => null;
        internal static Bitmap DropDownArrowHover => null;
        internal static Bitmap GridOffClicked => null;
        internal static Bitmap GridOffDisabled => null;
        internal static Bitmap GridOffFocused => null;
        internal static Bitmap GridOffHover => null;
        internal static Bitmap GridOffNormal => null;
        internal static Bitmap ContactExtensionDealershipAdConnectApply_48x => null;
        internal static Bitmap AdvertGoogle_48x => null;
        internal static Bitmap AdvertFacebook_48x => null;
        internal static Bitmap TargetDemographics_48x48 => null;
        internal static Bitmap GoogleAdConnect_48x48 => null;
        internal static Bitmap FaceBookAdConnect_48x48 => null;
        internal static Bitmap Autobase => null;
        internal static Bitmap SelectorAddArrow => null;
        internal static Bitmap SelectorClickedArrow => null;
        internal static Bitmap SelectorDisabledArrow => null;
        internal static Bitmap SelectorFocusedArrow => null;
        internal static Bitmap SelectorHoverArrow => null;
    }
}
