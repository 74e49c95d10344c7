namespace Welvorio.RichClient.MC3Controls.View.Sale
{
    /// <summary>
    /// Commands that a sale workflow row (PassengerSaleWorkflowItem) sends to its host. Each carries
    /// its own name, so that they stay distinct, but Print: the print command the combined row
    /// (PassengerSaleWorkflowItemMulti) raises too, which the workflow form handles for both.
    /// </summary>
    internal static class ClientCommandManager
    {
        internal const string ClientCommand_Generic_SaleProduct_Lost = "ClientCommand_Generic_SaleProduct_Lost";
        internal const string ClientCommand_Generic_SaleProduct_UnApprove = "ClientCommand_Generic_SaleProduct_UnApprove";
        internal const string ClientCommand_Generic_SaleProduct_UnLost = "ClientCommand_Generic_SaleProduct_UnLost";
        internal const string ClientCommand_Generic_SaleProduct_Print = "WorkflowItemPrintDocumentClicked";
        internal const string ClientCommand_Generic_SaleProduct_Approve = "ClientCommand_Generic_SaleProduct_Approve";
    }
}
