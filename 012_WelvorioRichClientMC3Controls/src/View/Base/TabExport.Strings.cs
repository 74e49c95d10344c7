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
        internal static string CreateNewExportDescription() => "Queues every listed export on the server";
        internal static string ExportCreatingTitle() => "Create new export";
        internal static string ExportCreatingMsg() => "The exports have been queued on the server.";
        internal static string InventoryViewAllCaption() => "InventoryViewAll";
    }
}
