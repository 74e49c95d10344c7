namespace Welvorio.RichClient.MC3Desktop.Tools
{
  /// <summary>
  /// Holder of the profit calculator's texts; their resource file is not in the source, so each text holds what its name says. P2 is the number format the margin is shown in, not a text.
  /// </summary>
  internal static class VehicleProfitCalculatorForm_lit
  {
    internal static string CVF => "Cvf";
    internal static string Close => "Close";
    internal static string Cost => "Cost";
    internal static string Cost_of_Purchase__Domestic_ => "Cost of purchase (domestic)";
    internal static string Cost_of_Purchase__Import_ => "Cost of purchase (import)";
    internal static string Cost_of_Purchase__Overseas_ => "Cost of purchase (overseas)";
    internal static string Costs_amount_ => "Costs amount";
    internal static string Expected_expense_amount_ => "Expected expense amount";
    internal static string Gross_profit_ => "Gross profit";
    internal static string Gross_without_tax_ => "Gross without tax";
    internal static string InStock => "In stock";
    internal static string Net_profit_ => "Net profit";
    internal static string Net_without_tax__ => "Net without tax";
    internal static string Profit => "Profit";
    internal static string Tax_status_for_display => "Tax status for display";
    internal static string Vehicle_profit_calculator => "Vehicle profit calculator";
    internal static string P2 => "P2";
  }
}
