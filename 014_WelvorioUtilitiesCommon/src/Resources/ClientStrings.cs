namespace Welvorio.Utilities.Common.Resources
{
    /// <summary>
    /// Holder for the client string resources, whose resource file is not in the source.
    /// Nothing is supplied: every string is empty.
    /// </summary>
    public class ClientStrings
    {
        internal ClientStrings()
        {
        }

        public static string AdvertConfigMessage { get { return string.Empty; } }
        public static string BidAmountError { get { return string.Empty; } }
        public static string Cancel { get { return string.Empty; } }
        public static string DealSubmitCancelMessage { get { return string.Empty; } }
        public static string GenericConfirmCaption { get { return string.Empty; } }
        public static string Launch { get { return string.Empty; } }
        public static string MinimumBudgetError { get { return string.Empty; } }
        public static string Pause { get { return string.Empty; } }
        public static string Resume { get { return string.Empty; } }
        public static string VoidString { get { return string.Empty; } }
    }
}
