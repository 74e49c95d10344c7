namespace Welvorio.RichClient.MC3Controls.View.Base
{
    /// <summary>
    /// Holder of the texts that the export tab names: hidden resources the source does not hold,
    /// so each is empty. InventoryViewAllCaption is also the command that an export monitor form
    /// raises when its run has ended, named by its own name.
    /// </summary>
    internal static class ApplicationIni
    {
        internal static string CreateNewExportCaption() => string.Empty;
        internal static string CreateNewExportDescription() => string.Empty;
        internal static string ExportCreatingTitle() => string.Empty;
        internal static string ExportCreatingMsg() => string.Empty;
        internal static string InventoryViewAllCaption() => "InventoryViewAll";
    }
}
