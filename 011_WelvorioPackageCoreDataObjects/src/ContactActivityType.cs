namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// What was done to a contact's document; the signing rules record each step in the document
    /// audit log under this name.
    /// </summary>
    public enum ContactActivityType
    {
        DocumentEdit,
        DocumentSend
    }
}
