/*
 * Holds an account's current spend alongside its total monthly budget, both as decimals.
 */
namespace Welvorio.Package.Core.BusinessRules
{
    public class DOAccountMonthlySpend
    {

        public decimal TotalCurrentSpend { get; set; }

        public decimal TotalMonthlyBudget { get; set; }
    }
}
