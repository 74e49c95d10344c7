namespace Welvorio.Utilities.BusinessUtilities.Events
{
  #region Dependencies

  #endregion

  /// <summary>
  /// Tells attachment handlers which action to take; values follow declaration order, so adding
  /// members in the middle shifts later ones.
  /// </summary>
  public enum AttachmentCommandEnum
  {
    Create,
    Load,
    Save,
    CopyToDocuments,
    MoveToDocuments,
    Delete,
    Clear,
    // Commands of the attachment list (012 AppAttachmentList) as the vehicle form (015
    // VehicleFormBase) names them; the list's own names stand for the same commands.
    LinkCreate,
    LinkRefresh,
    DocumentUpload,
    UnlinkDelete,
    DocumentDeleteAll,
    ImageAdd = Save,
    DocumentDelete = Delete,
    Add = LinkCreate,
    Refresh = LinkRefresh,
    SaveAll = DocumentUpload,
    Export = UnlinkDelete,
    Edit = DocumentDeleteAll
  }

  /// <summary>
  /// Handler signatures mirror the standard sender plus arguments pattern, one per argument class.
  /// </summary>
  public delegate void AttachmentEventHandler(object sender, AttachmentEventArgs e);

  public delegate void CommandInvokedEventHandler(object sender, CommandEventArgs e);

  public delegate void DataObjectEventHandler(object sender, DataObjectEventArgs e);

  public delegate void DataObjectCollectionEventHandler(object sender, DataObjectCollectionEventArgs e);

  public delegate void ObjectEventHandler(object sender, ObjectEventArgs e);
}
