using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.Common.Constants;

namespace Welvorio.RichClient.MC3Controls.View.Administration
{
    /// <summary>
    /// Names the command that a list view raises when rows of a target object are opened or
    /// deleted; the host switches on these names. Targets whose rows the host opens or deletes
    /// raise the ViewCommands value of that branch; the others the prefix and the target's name.
    /// </summary>
    public static class ViewCommandHelper
    {
        public const string RowSelectCommandPrefix = "ViewRowSelect_";
        public const string RowDeleteCommandPrefix = "ViewRowDelete_";

        public static string TargetObjectRowSelectCommand(NavigationContainerTargetObject targetObject, NavigationContainerTargetObjectContext targetObjectContext)
        {
            // The account code categories (and their items) are opened for edit by the account codes form.
            if (targetObject == NavigationContainerTargetObject.LookupExternal && targetObjectContext == NavigationContainerTargetObjectContext.AccExportCategory)
                return ViewCommands.AccountingExportCategoryEdit;
            // The contact search dialog's rows are picked (the dialog's OK), not opened.
            if (targetObject == NavigationContainerTargetObject.Contact && targetObjectContext == NavigationContainerTargetObjectContext.SearchDialog)
                return RowSelectCommandPrefix + targetObject;
            switch (targetObject)
            {
                case NavigationContainerTargetObject.Vehicle: return ViewCommands.VehicleEdit;
                case NavigationContainerTargetObject.Contact: return ViewCommands.ContactEdit;
                case NavigationContainerTargetObject.Sale: return ViewCommands.SaleEdit;
                case NavigationContainerTargetObject.Opportunity: return ViewCommands.OpportunityEdit;
                case NavigationContainerTargetObject.OpportunityActivity: return ViewCommands.OpportunityActivityEdit;
                case NavigationContainerTargetObject.CompanyEmployee: return ViewCommands.ContactEmployeeEdit;
                case NavigationContainerTargetObject.VehicleExpense: return ViewCommands.VehicleExpenseEdit;
                case NavigationContainerTargetObject.VehicleExpensePayment: return ViewCommands.VehicleExpensePaymentEdit;
            }
            return RowSelectCommandPrefix + targetObject;
        }

        public static string TargetObjectRowDeleteCommand(NavigationContainerTargetObject targetObject, NavigationContainerTargetObjectContext targetObjectContext)
        {
            switch (targetObject)
            {
                case NavigationContainerTargetObject.Vehicle: return ViewCommands.VehicleDelete;
                case NavigationContainerTargetObject.Contact: return ViewCommands.ContactDelete;
                case NavigationContainerTargetObject.Sale: return ViewCommands.SaleDelete;
                case NavigationContainerTargetObject.OpportunityActivity: return ViewCommands.OpportunityActivityDelete;
                case NavigationContainerTargetObject.VehicleExpense: return ViewCommands.VehicleExpenseDelete;
                case NavigationContainerTargetObject.VehicleExpensePayment: return ViewCommands.VehicleExpensePaymentDelete;
            }
            return RowDeleteCommandPrefix + targetObject;
        }
    }
}
