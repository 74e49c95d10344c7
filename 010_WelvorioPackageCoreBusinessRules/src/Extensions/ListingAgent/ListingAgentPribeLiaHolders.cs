/*
 * Keeps the PribeLia listing agent's fixed English texts as read-only static properties; each
 * getter returns the same literal on every call, and the texts with {0} or {1} slots are format
 * strings that need that many arguments.
 */
namespace Welvorio.Package.Core.BusinessRules.Extensions.ListingAgent
{
    /// <summary>
    /// Holder of the named strings that the PribeLia listing agent names as ResourceUtilities, each under its working value.
    /// </summary>
    internal static class ResourceUtilities
    {
        internal static string DataObjectNotFound => "The export specification could not be found.";
        /// <summary>
        /// Takes one argument in {0}; passing this text to string.Format with no argument throws a
        /// FormatException.
        /// </summary>
        internal static string ExtenSpecNotFound => "The PribeLia extension is not set up for {0}.";
        /// <summary>
        /// This text and the two below it each put one value after the colon.
        /// </summary>
        internal static string PribeLiaCertificate => "Pribe lia certificate: {0}";
        internal static string PribeLiaCertificateBack => "Pribe lia certificate back: {0}";
        internal static string PribeLiaExportItemNotAvailable => "The vehicle of this export item is no longer available.";
        internal static string PribeLiaInvalidAdvertPrice => "The vehicle needs a retail price above zero to be listed.";
        internal static string PribeLiaInvalidCreate => "The vehicle is already listed on PribeLia; change or relist it instead.";
        internal static string PribeLiaInvalidExportCategory => "Select a PribeLia category for the vehicle.";
        internal static string PribeLiaInvalidFuelType => "Select the vehicle's fuel type.";
        /// <summary>
        /// {0} takes the listing ID that the message reports as not valid.
        /// </summary>
        internal static string PribeLiaInvalidListingId => "The PribeLia listing ID {0} is not valid.";
        internal static string PribeLiaInvalidManuYear => "Enter the vehicle's manufacture year.";
        internal static string PribeLiaInvalidModel => "Select the vehicle's model.";
        internal static string PribeLiaInvalidOdometer => "Enter the vehicle's odometer reading.";
        internal static string PribeLiaInvalidPribeLiaListingId => "The vehicle has no PribeLia listing ID; list it first.";
        internal static string PribeLiaInvalidTransmission => "Select the vehicle's transmission.";
        /// <summary>
        /// {0} takes the vehicle class that cannot be listed.
        /// </summary>
        internal static string PribeLiaInvalidVehicleClass => "A vehicle of class {0} cannot be listed on PribeLia.";
        internal static string PribeLiaSummarySheet => "Pribe lia summary sheet: {0}";
        /// <summary>
        /// Needs two arguments: the position and then the total, so 3 and 10 give "Updating vehicle
        /// 3 of 10...".
        /// </summary>
        internal static string ToolProgressTemplate => "Updating vehicle {0} of {1}...";
        internal static string UpdateCompleted => "Update completed";
    }
}
