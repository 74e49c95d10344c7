namespace Welvorio.RichClient.MC3Desktop.Tools
{
  /// <summary>
  /// Holder of the profit calculator's texts; their resource file is not in the source, so each
  /// text is empty. P2 is the number format the margin is shown in, not a text.
  /// </summary>
  internal static class VehicleProfitCalculatorForm_lit
  {
    internal static string CVF => string.Empty;
    internal static string Close => string.Empty;
    internal static string Cost => string.Empty;
    internal static string Cost_of_Purchase__Domestic_ => string.Empty;
    internal static string Cost_of_Purchase__Import_ => string.Empty;
    internal static string Cost_of_Purchase__Overseas_ => string.Empty;
    internal static string Costs_amount_ => string.Empty;
    internal static string Expected_expense_amount_ => string.Empty;
    internal static string Gross_profit_ => string.Empty;
    internal static string Gross_without_tax_ => string.Empty;
    internal static string InStock => string.Empty;
    internal static string Net_profit_ => string.Empty;
    internal static string Net_without_tax__ => string.Empty;
    internal static string Profit => string.Empty;
    internal static string Tax_status_for_display => string.Empty;
    internal static string Vehicle_profit_calculator => string.Empty;
    internal static string P2 => "P2";
  }
}
