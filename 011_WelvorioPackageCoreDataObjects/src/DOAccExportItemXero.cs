/*
 * Every column is a string property, so dates, quantities and amounts are held as text already
 * formatted by whatever fills the row; an unset column stays null.
 */
namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// The columns of a Xero bulk import CSV row, in file order; the property names are the header
    /// captions.
    /// </summary>
    public class DOAccExportItemXero
    {
        public string ContactName { get; set; }
        public string EmailAddress { get; set; }
        /// <summary>
        /// POAddressLine1 through POCountry carry the contact's postal address, one column for each
        /// part.
        /// </summary>
        public string POAddressLine1 { get; set; }
        public string POAddressLine2 { get; set; }
        public string POAddressLine3 { get; set; }
        public string POAddressLine4 { get; set; }
        public string POCity { get; set; }
        public string PORegion { get; set; }
        public string POPostalCode { get; set; }
        public string POCountry { get; set; }
        public string InvoiceNumber { get; set; }
        public string Reference { get; set; }
        /// <summary>
        /// Both dates are plain text, so their format is whatever the caller writes into them.
        /// </summary>
        public string InvoiceDate { get; set; }
        public string DueDate { get; set; }
        public string Description { get; set; }
        public string Quantity { get; set; }
        /// <summary>
        /// Quantity and UnitAmount are text too, so any rounding or decimal format must already be
        /// applied when they are set.
        /// </summary>
        public string UnitAmount { get; set; }
        public string AccountCode { get; set; }
        public string TaxType { get; set; }
        /// <summary>
        /// Two tracking name and option pairs follow the tax type; each pair gives a tracking
        /// category and the option chosen in it.
        /// </summary>
        public string TrackingName1 { get; set; }
        public string TrackingOption1 { get; set; }
        public string TrackingName2 { get; set; }
        public string TrackingOption2 { get; set; }
    }
}
