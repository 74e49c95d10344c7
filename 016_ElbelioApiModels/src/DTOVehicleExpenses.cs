/*
 * Carries a vehicle's expense list and its precomputed cost, price and profit summaries as a JSON
 * payload. Newtonsoft.Json maps each property to a camelCase name through its JsonProperty
 * attribute, so the wire names, not the C# names, are what senders and readers agree on. Every
 * value is nullable, and nothing here computes, checks or rounds a figure: the summaries and their
 * caption strings arrive already filled by whoever builds the object. An instance is made either
 * empty, for a deserializer to fill, or through the all-optional constructor, which only copies
 * its arguments into the matching properties.
 */
namespace Elbelio.Api.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// Holds no logic beyond storage. The parameterless constructor lets a deserializer such as
    /// Newtonsoft.Json create an empty instance and set properties one at a time, while the second
    /// constructor builds a filled instance in one call. All setters are public, so any holder can
    /// change a value after construction, and no member keeps two fields in step: a total is not
    /// recalculated when one of its parts changes.
    /// </summary>
    public class DTOVehicleExpenses
    {
        /// <summary>
        /// Initializes a new instance of the DTOVehicleExpenses class.
        /// </summary>
        public DTOVehicleExpenses()
        {

        }

        /// <summary>
        /// Initializes a new instance of the DTOVehicleExpenses class.
        /// </summary>
        public DTOVehicleExpenses(System.Guid? vehicleId = default(System.Guid?), string vehicleClass = default(string), IList<DTOVehicleExpense> expenses = default(IList<DTOVehicleExpense>), double? summaryPurchaseCostsImportAmount = default(double?), double? summaryPurchaseCostsImportTaxAmount = default(double?), double? summaryPurchaseCostsLocalAmount = default(double?), double? summaryPurchaseCostsLocalTaxAmount = default(double?), double? summaryStandardExpenseAmount = default(double?), double? summaryStandardExpenseTaxAmount = default(double?), double? summaryStandardExpenseAmountExact = default(double?), double? summaryStandardExpenseTaxAmountExact = default(double?), double? summaryStandardExpenseAmountEstimate = default(double?), double? summaryStandardExpenseTaxAmountEstimate = default(double?), double? summaryAfterSaleExpenseAmount = default(double?), double? summaryAfterSaleExpenseTaxAmount = default(double?), double? summaryAfterSaleExpenseAmountExact = default(double?), double? summaryAfterSaleExpenseTaxAmountExact = default(double?), double? summaryAfterSaleExpenseAmountEstimate = default(double?), double? summaryAfterSaleExpenseTaxAmountEstimate = default(double?), double? summaryPurchaseCostsAmount = default(double?), double? summaryPurchaseCostsTaxAmount = default(double?), double? summaryTotalCostsAmount = default(double?), double? summaryTotalCostsTaxAmount = default(double?), double? summaryGrossPriceAmount = default(double?), double? summaryGrossPriceTaxAmount = default(double?), string grossPriceDisplay = default(string), double? summaryNetPriceAmount = default(double?), double? summaryNetPriceTaxAmount = default(double?), double? summaryGrossTotalCostsAmount = default(double?), double? summaryGrossTotalCostsTaxAmount = default(double?), double? summaryNetTotalCostsAmount = default(double?), double? summaryNetTotalCostsTaxAmount = default(double?), double? summaryNetProfitAmount = default(double?), string summaryNetProfitAmountCaption = default(string), double? summaryNetProfitPercent = default(double?), string summaryNetProfitPercentCaption = default(string), double? summaryGrossProfitAmount = default(double?), string summaryGrossProfitAmountCaption = default(string), double? summaryGrossProfitPercent = default(double?), string summaryGrossProfitPercentCaption = default(string), double? summaryGrossProfitTaxAmount = default(double?), string summaryGrossProfitTaxAmountCaption = default(string), string summaryTotalCostsAmountCaption = default(string), string summaryTotalCostsTaxAmountCaption = default(string), string summaryImportPurchaseCostsAmountCaption = default(string), string summaryImportPurchaseCostsTaxAmountCaption = default(string), string summaryImportPurchaseCostsImportAmountCaption = default(string), string summaryImportPurchaseCostsLocalAmountCaption = default(string), string summaryLocalPurchaseCostsAmountCaption = default(string), string summaryLocalPurchaseCostsTaxAmountCaption = default(string), string summaryStandardExpenseAmountExactCaption = default(string), string summaryStandardExpenseAmountEstimateCaption = default(string), string summaryStandardExpenseAmountCaption = default(string), string summaryStandardExpenseTaxAmountCaption = default(string), string summaryGrossPriceNameCaption = default(string), string summaryGrossPriceAmountCaption = default(string), string summaryAfterSaleExpenseAmountCaption = default(string))
        {
            // Every parameter defaults to null, so a named call such as new
            // DTOVehicleExpenses(vehicleId: id) sets VehicleId and leaves the other 56 properties
            // null. Callers that pass arguments by position depend on the exact parameter order,
            // and most parameters share the type double? or string, so reordering them still
            // compiles but moves values into the wrong properties.
            VehicleId = vehicleId;
            // Renaming a C# property does not change the wire format, because each property's JSON
            // name is fixed by its JsonProperty attribute; changing that attribute string instead
            // changes what every sender and reader must use.
            VehicleClass = vehicleClass;
            // The list reference is stored as given, not copied, so changes made later through the
            // caller's list show up here. A null argument leaves Expenses null rather than empty,
            // so code reading it must test for null before enumerating.
            Expenses = expenses;
            // The purchase-cost figures come as amount and tax-amount pairs, split into an import
            // part and a local part. The constructor does not check that
            // SummaryPurchaseCostsAmount, set further down, equals any sum of these, so each value
            // is stored exactly as passed.
            SummaryPurchaseCostsImportAmount = summaryPurchaseCostsImportAmount;
            SummaryPurchaseCostsImportTaxAmount = summaryPurchaseCostsImportTaxAmount;
            SummaryPurchaseCostsLocalAmount = summaryPurchaseCostsLocalAmount;
            SummaryPurchaseCostsLocalTaxAmount = summaryPurchaseCostsLocalTaxAmount;
            // Standard expenses carry three amount and tax pairs: an overall one and separate
            // exact and estimate ones. No code here links them, so the overall figure is the sum
            // of the other two only if the producer makes it so.
            SummaryStandardExpenseAmount = summaryStandardExpenseAmount;
            SummaryStandardExpenseTaxAmount = summaryStandardExpenseTaxAmount;
            SummaryStandardExpenseAmountExact = summaryStandardExpenseAmountExact;
            SummaryStandardExpenseTaxAmountExact = summaryStandardExpenseTaxAmountExact;
            SummaryStandardExpenseAmountEstimate = summaryStandardExpenseAmountEstimate;
            SummaryStandardExpenseTaxAmountEstimate = summaryStandardExpenseTaxAmountEstimate;
            // After-sale expenses repeat the same three-way split as standard expenses, each again
            // as an amount plus a tax amount, and a null in any one slot has no effect on the
            // others.
            SummaryAfterSaleExpenseAmount = summaryAfterSaleExpenseAmount;
            SummaryAfterSaleExpenseTaxAmount = summaryAfterSaleExpenseTaxAmount;
            SummaryAfterSaleExpenseAmountExact = summaryAfterSaleExpenseAmountExact;
            SummaryAfterSaleExpenseTaxAmountExact = summaryAfterSaleExpenseTaxAmountExact;
            SummaryAfterSaleExpenseAmountEstimate = summaryAfterSaleExpenseAmountEstimate;
            SummaryAfterSaleExpenseTaxAmountEstimate = summaryAfterSaleExpenseTaxAmountEstimate;
            // The combined purchase-cost pair sits apart from its import and local parts, both in
            // the parameter list and in the JSON, and nothing here derives it from them.
            SummaryPurchaseCostsAmount = summaryPurchaseCostsAmount;
            SummaryPurchaseCostsTaxAmount = summaryPurchaseCostsTaxAmount;
            // Total costs are kept as a plain pair here and, further on, as gross and net
            // variants; these are separate properties with separate JSON names, so filling one
            // does not fill the others.
            SummaryTotalCostsAmount = summaryTotalCostsAmount;
            SummaryTotalCostsTaxAmount = summaryTotalCostsTaxAmount;
            // Gross and net prices each have an amount and a tax amount. Storage is double, so a
            // value such as 0.1 plus 0.2 is held as a binary approximation, and any rounding for
            // display of money is left to whoever reads this object.
            SummaryGrossPriceAmount = summaryGrossPriceAmount;
            SummaryGrossPriceTaxAmount = summaryGrossPriceTaxAmount;
            // Unlike the numeric price fields, GrossPriceDisplay is a string, so any formatting of
            // the gross price it holds is done before it reaches this object, and no code ties it
            // to SummaryGrossPriceAmount.
            GrossPriceDisplay = grossPriceDisplay;
            SummaryNetPriceAmount = summaryNetPriceAmount;
            SummaryNetPriceTaxAmount = summaryNetPriceTaxAmount;
            // Gross total costs and net total costs follow, each an amount and tax pair, kept
            // separate from the plain total-costs pair set above.
            SummaryGrossTotalCostsAmount = summaryGrossTotalCostsAmount;
            SummaryGrossTotalCostsTaxAmount = summaryGrossTotalCostsTaxAmount;
            SummaryNetTotalCostsAmount = summaryNetTotalCostsAmount;
            SummaryNetTotalCostsTaxAmount = summaryNetTotalCostsTaxAmount;
            // Profit figures start here, and from this point numbers are interleaved with caption
            // strings; each caption is an ordinary string property with no code binding it to the
            // number beside it.
            SummaryNetProfitAmount = summaryNetProfitAmount;
            SummaryNetProfitAmountCaption = summaryNetProfitAmountCaption;
            // The percent is stored as given with no scaling, so whether it is a fraction or a
            // whole-number percentage depends entirely on what the producer sends.
            SummaryNetProfitPercent = summaryNetProfitPercent;
            SummaryNetProfitPercentCaption = summaryNetProfitPercentCaption;
            SummaryGrossProfitAmount = summaryGrossProfitAmount;
            SummaryGrossProfitAmountCaption = summaryGrossProfitAmountCaption;
            // Gross profit mirrors net profit with an amount, a percent and a caption for each,
            // and the same no-scaling rule applies to its percent.
            SummaryGrossProfitPercent = summaryGrossProfitPercent;
            SummaryGrossProfitPercentCaption = summaryGrossProfitPercentCaption;
            // Gross profit also has a tax amount with its own caption, which net profit does not,
            // so code that treats both kinds of profit alike must allow for this extra pair.
            SummaryGrossProfitTaxAmount = summaryGrossProfitTaxAmount;
            SummaryGrossProfitTaxAmountCaption = summaryGrossProfitTaxAmountCaption;
            // From here to the end only caption strings are set. Several, such as the import and
            // local purchase-cost captions, have names that differ from the names of the amount
            // properties, so matching a caption to a number has to follow what the producer sends,
            // not the property names.
            SummaryTotalCostsAmountCaption = summaryTotalCostsAmountCaption;
            SummaryTotalCostsTaxAmountCaption = summaryTotalCostsTaxAmountCaption;
            SummaryImportPurchaseCostsAmountCaption = summaryImportPurchaseCostsAmountCaption;
            SummaryImportPurchaseCostsTaxAmountCaption = summaryImportPurchaseCostsTaxAmountCaption;
            // Import purchase costs have captions for their import and local amounts as well as
            // for the total and the tax, while local purchase costs below have only an amount
            // caption and a tax caption.
            SummaryImportPurchaseCostsImportAmountCaption = summaryImportPurchaseCostsImportAmountCaption;
            SummaryImportPurchaseCostsLocalAmountCaption = summaryImportPurchaseCostsLocalAmountCaption;
            SummaryLocalPurchaseCostsAmountCaption = summaryLocalPurchaseCostsAmountCaption;
            SummaryLocalPurchaseCostsTaxAmountCaption = summaryLocalPurchaseCostsTaxAmountCaption;
            // Standard expenses get captions for the exact, estimate, overall and tax amounts,
            // whereas after-sale expenses get only a single amount caption, set last.
            SummaryStandardExpenseAmountExactCaption = summaryStandardExpenseAmountExactCaption;
            SummaryStandardExpenseAmountEstimateCaption = summaryStandardExpenseAmountEstimateCaption;
            SummaryStandardExpenseAmountCaption = summaryStandardExpenseAmountCaption;
            SummaryStandardExpenseTaxAmountCaption = summaryStandardExpenseTaxAmountCaption;
            // The gross price has both a name caption and an amount caption, two separate strings
            // that may be set independently of each other and of GrossPriceDisplay.
            SummaryGrossPriceNameCaption = summaryGrossPriceNameCaption;
            SummaryGrossPriceAmountCaption = summaryGrossPriceAmountCaption;
            // This last assignment finishes the copy, and the constructor ends without validation.
            // An instance built here may therefore mix nulls and values in any combination,
            // exactly like one filled by a deserializer through the parameterless constructor.
            SummaryAfterSaleExpenseAmountCaption = summaryAfterSaleExpenseAmountCaption;
        }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "vehicleId")]
        public System.Guid? VehicleId { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "vehicleClass")]
        public string VehicleClass { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "expenses")]
        public IList<DTOVehicleExpense> Expenses { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "summaryPurchaseCostsImportAmount")]
        public double? SummaryPurchaseCostsImportAmount { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "summaryPurchaseCostsImportTaxAmount")]
        public double? SummaryPurchaseCostsImportTaxAmount { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "summaryPurchaseCostsLocalAmount")]
        public double? SummaryPurchaseCostsLocalAmount { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "summaryPurchaseCostsLocalTaxAmount")]
        public double? SummaryPurchaseCostsLocalTaxAmount { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "summaryStandardExpenseAmount")]
        public double? SummaryStandardExpenseAmount { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "summaryStandardExpenseTaxAmount")]
        public double? SummaryStandardExpenseTaxAmount { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "summaryStandardExpenseAmountExact")]
        public double? SummaryStandardExpenseAmountExact { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "summaryStandardExpenseTaxAmountExact")]
        public double? SummaryStandardExpenseTaxAmountExact { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "summaryStandardExpenseAmountEstimate")]
        public double? SummaryStandardExpenseAmountEstimate { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "summaryStandardExpenseTaxAmountEstimate")]
        public double? SummaryStandardExpenseTaxAmountEstimate { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "summaryAfterSaleExpenseAmount")]
        public double? SummaryAfterSaleExpenseAmount { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "summaryAfterSaleExpenseTaxAmount")]
        public double? SummaryAfterSaleExpenseTaxAmount { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "summaryAfterSaleExpenseAmountExact")]
        public double? SummaryAfterSaleExpenseAmountExact { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "summaryAfterSaleExpenseTaxAmountExact")]
        public double? SummaryAfterSaleExpenseTaxAmountExact { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "summaryAfterSaleExpenseAmountEstimate")]
        public double? SummaryAfterSaleExpenseAmountEstimate { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "summaryAfterSaleExpenseTaxAmountEstimate")]
        public double? SummaryAfterSaleExpenseTaxAmountEstimate { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "summaryPurchaseCostsAmount")]
        public double? SummaryPurchaseCostsAmount { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "summaryPurchaseCostsTaxAmount")]
        public double? SummaryPurchaseCostsTaxAmount { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "summaryTotalCostsAmount")]
        public double? SummaryTotalCostsAmount { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "summaryTotalCostsTaxAmount")]
        public double? SummaryTotalCostsTaxAmount { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "summaryGrossPriceAmount")]
        public double? SummaryGrossPriceAmount { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "summaryGrossPriceTaxAmount")]
        public double? SummaryGrossPriceTaxAmount { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "grossPriceDisplay")]
        public string GrossPriceDisplay { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "summaryNetPriceAmount")]
        public double? SummaryNetPriceAmount { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "summaryNetPriceTaxAmount")]
        public double? SummaryNetPriceTaxAmount { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "summaryGrossTotalCostsAmount")]
        public double? SummaryGrossTotalCostsAmount { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "summaryGrossTotalCostsTaxAmount")]
        public double? SummaryGrossTotalCostsTaxAmount { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "summaryNetTotalCostsAmount")]
        public double? SummaryNetTotalCostsAmount { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "summaryNetTotalCostsTaxAmount")]
        public double? SummaryNetTotalCostsTaxAmount { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "summaryNetProfitAmount")]
        public double? SummaryNetProfitAmount { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "summaryNetProfitAmountCaption")]
        public string SummaryNetProfitAmountCaption { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "summaryNetProfitPercent")]
        public double? SummaryNetProfitPercent { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "summaryNetProfitPercentCaption")]
        public string SummaryNetProfitPercentCaption { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "summaryGrossProfitAmount")]
        public double? SummaryGrossProfitAmount { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "summaryGrossProfitAmountCaption")]
        public string SummaryGrossProfitAmountCaption { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "summaryGrossProfitPercent")]
        public double? SummaryGrossProfitPercent { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "summaryGrossProfitPercentCaption")]
        public string SummaryGrossProfitPercentCaption { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "summaryGrossProfitTaxAmount")]
        public double? SummaryGrossProfitTaxAmount { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "summaryGrossProfitTaxAmountCaption")]
        public string SummaryGrossProfitTaxAmountCaption { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "summaryTotalCostsAmountCaption")]
        public string SummaryTotalCostsAmountCaption { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "summaryTotalCostsTaxAmountCaption")]
        public string SummaryTotalCostsTaxAmountCaption { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "summaryImportPurchaseCostsAmountCaption")]
        public string SummaryImportPurchaseCostsAmountCaption { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "summaryImportPurchaseCostsTaxAmountCaption")]
        public string SummaryImportPurchaseCostsTaxAmountCaption { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "summaryImportPurchaseCostsImportAmountCaption")]
        public string SummaryImportPurchaseCostsImportAmountCaption { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "summaryImportPurchaseCostsLocalAmountCaption")]
        public string SummaryImportPurchaseCostsLocalAmountCaption { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "summaryLocalPurchaseCostsAmountCaption")]
        public string SummaryLocalPurchaseCostsAmountCaption { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "summaryLocalPurchaseCostsTaxAmountCaption")]
        public string SummaryLocalPurchaseCostsTaxAmountCaption { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "summaryStandardExpenseAmountExactCaption")]
        public string SummaryStandardExpenseAmountExactCaption { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "summaryStandardExpenseAmountEstimateCaption")]
        public string SummaryStandardExpenseAmountEstimateCaption { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "summaryStandardExpenseAmountCaption")]
        public string SummaryStandardExpenseAmountCaption { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "summaryStandardExpenseTaxAmountCaption")]
        public string SummaryStandardExpenseTaxAmountCaption { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "summaryGrossPriceNameCaption")]
        public string SummaryGrossPriceNameCaption { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "summaryGrossPriceAmountCaption")]
        public string SummaryGrossPriceAmountCaption { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "summaryAfterSaleExpenseAmountCaption")]
        public string SummaryAfterSaleExpenseAmountCaption { get; set; }

    }
}
