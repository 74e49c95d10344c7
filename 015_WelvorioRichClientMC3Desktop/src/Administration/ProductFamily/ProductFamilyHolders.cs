using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Desktop.Administration.ProductFamily
{
    /// <summary>
    /// Commands of the product family wizard's edit step, joined to those its family view
    /// (012 View/Administration/ProductFamily) raises: add, edit, activate and deactivate a product,
    /// and add a supplier (the wizard's new-supplier command). Copy and delete, which the view does
    /// not raise, carry their own names.
    /// </summary>
    internal static class CommandName
    {
        public const string DataObject_New = AppCommand.AddSupplier;
        public const string Breakdown_New = AppCommand.Add;
        public const string Breakdown_Edit = AppCommand.Edit;
        public const string Breakdown_Activate = AppCommand.Activate;
        public const string Breakdown_Deactivate = AppCommand.Deactivate;
        public const string Breakdown_Copy = "Breakdown_Copy";
        public const string Breakdown_Delete = "Breakdown_Delete";
    }

    /// <summary>
    /// Commands of the product family list: Add, and the commands its grid raises when a family row
    /// is opened (edit) or deleted.
    /// </summary>
    internal static class CommandOption
    {
        public const string Add = AppCommand.Add;
        public static readonly string Edit = ViewCommandHelper.TargetObjectRowSelectCommand(NavigationContainerTargetObject.ProductFamily, NavigationContainerTargetObjectContext.None);
        public static readonly string ClickDelete = ViewCommandHelper.TargetObjectRowDeleteCommand(NavigationContainerTargetObject.ProductFamily, NavigationContainerTargetObjectContext.None);
    }

    /// <summary>Holder of the product family wizard's titles, whose resource file is not in the source; each text holds what its callers show.</summary>
    internal static class Global
    {
        public static string MCProductFamily => "Breakdown insurance";
        public static string MCPreAssembly => "Payment insurance";
    }
}
