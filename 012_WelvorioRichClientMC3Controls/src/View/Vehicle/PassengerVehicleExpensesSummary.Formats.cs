namespace Welvorio.RichClient.MC3Controls.View.Vehicle
{
    // Formats and captions that the expense summary tab asks for.
    public partial class PassengerVehicleExpensesSummary
    {
        /// <summary>Format of a tax amount caption: the amount with two decimals.</summary>
        private static string GetTaxAmountFormat()
        {
            return "{0:N2}";
        }

        /// <summary>Format of the net-to-gross ratio: a percentage with one decimal.</summary>
        private static string GetRatioFormat()
        {
            return "P1";
        }

        /// <summary>Caption of the profit of a sold vehicle, from the resource holder.</summary>
        private static string GetSoldProfitCaption()
        {
            return Properties.Resources.ExpensesSummarySoldProfitCaption;
        }

        /// <summary>Caption of the expected profit of a vehicle still in stock.</summary>
        private static string GetUnsoldProfitCaption()
        {
            return Properties.Resources.ExpensesSummaryUnsoldProfitCaption;
        }
    }
}
