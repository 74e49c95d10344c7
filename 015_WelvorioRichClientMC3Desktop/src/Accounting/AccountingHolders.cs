using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.RichClient.MC3Controls.View.Tools;
using Welvorio.Utilities.Common;

namespace Welvorio.RichClient.MC3Desktop.Accounting
{
    /// <summary>
    /// Holder of the accounting forms' message texts, whose resource file is not in the source:
    /// each is the plain words of its key's last part.
    /// </summary>
    internal static class MessageResourceManager
    {
        internal static string GetMessage(string key) => key.Substring(key.LastIndexOf('.') + 1).ToCamelCaseSpaced();
    }

    /// <summary>
    /// The commands the exported-items form answers, under the names its views raise them: a row
    /// of the exported items opened, and a system event's content asked for.
    /// </summary>
    internal static class CommandNames
    {
        internal static readonly string Zoom = ViewCommandHelper.TargetObjectRowSelectCommand(NavigationContainerTargetObject.AccExportItem, NavigationContainerTargetObjectContext.None);
        internal const string ViewErrors = SystemEventSearch.ViewContentCommand;
        // The run-export form's commands: AccExportInvoices' export button (with its items), its re-load
        // button and its exclude menu item; Save and Apply (the exclusion saved) under their own names.
        internal const string AccountingRunExport = "ViewAccount";
        internal const string Refresh = "ReloadItems";
        internal const string ExcludeFromExport = "ExcludeEllipsis";
        internal const string Save = "Save";
        internal const string Apply = "Apply";
    }
}
