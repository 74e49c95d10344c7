namespace Welvorio.Utilities.Common.Resources
{
    /// <summary>
    /// Holder for the client string resources, whose resource file is not in the source.
    /// The texts are the words the advert forms show; the void string is the empty image key.
    /// </summary>
    public class ClientStrings
    {
        internal ClientStrings()
        {
        }

        public static string AdvertConfigMessage { get { return "{0} the {1} advert?"; } }
        public static string BidAmountError { get { return "Enter a cost per click greater than zero."; } }
        public static string Cancel { get { return "Cancel"; } }
        public static string DealSubmitCancelMessage { get { return "Cancel the advert?"; } }
        public static string GenericConfirmCaption { get { return "Confirm"; } }
        public static string Launch { get { return "Launch"; } }
        public static string MinimumBudgetError { get { return "The monthly budget must be at least ${0:#,##0.00}."; } }
        public static string Pause { get { return "Pause"; } }
        public static string Resume { get { return "Resume"; } }
        public static string VoidString { get { return string.Empty; } }
    }
}
