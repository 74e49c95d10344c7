namespace Welvorio.RichClient.MC3Controls.View.Administration
{
    /// <summary>
    /// Members of internal lookup lists that the administration views name by number.
    /// </summary>
    internal static partial class LookupInternal
    {
        /// <summary>The task roles (LookupInternalCollection.TaskRole) a task plan can assign to.</summary>
        internal enum TaskRole
        {
            None = 0,
            ServiceTechnician = 10,
            ServiceServiceWriter = 20
        }

        /// <summary>
        /// The account code category (LookupExternalCollection.AccExportCategory, its Code the
        /// category's number) whose items get codes of their own: the finance terms profit, the only
        /// category the configuration loads items for (its arrears reasons).
        /// </summary>
        internal const int ItemsCode = (int)Welvorio.Package.Core.DataObjects.AccExportCategory.ProfitFinanceTerms;

        /// <summary>
        /// The discount category whose discounts come from this program rather than an import
        /// key. No category of AccExportCategory is one (the invoice discount is exported under
        /// Revenue, whose account it reads), so this is a number no category holds.
        /// </summary>
        internal const int WelvoRioDiscountCode = 15900;
    }
}
