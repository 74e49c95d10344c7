namespace Welvorio.RichClient.MC3Controls.View.Base
{
    /// <summary>
    /// Holder of the texts that the export tab names: resources the source does not hold,
    /// so each holds what its name says. InventoryViewAllCaption is also the command that an export monitor form
    /// raises when its run has ended, named by its own name.
    /// </summary>
    internal static class ApplicationIni
    {
        internal static string CreateNewExportCaption() => "Create new export";
        internal static string CreateNewExportDescription() => "Create new export description";
        internal static string ExportCreatingTitle() => "Export creating";
        internal static string ExportCreatingMsg() => "Export creating";
        internal static string InventoryViewAllCaption() => "InventoryViewAll";
    }
}
