/*
 * Carries an attachment command, optionally the id of who posted it, and either one attachment or
 * a collection of them to attachment event handlers. The command and poster id can only be set
 * through the constructors. The raiser fills Attachment or Attachments afterwards.
 */
namespace Welvorio.Utilities.BusinessUtilities.Events
{
  #region Dependencies

  using System; 
  using Welvorio.Package.Core.DataObjects;
  using GarveRo.Core.DataObjects;

  #endregion

  public class AttachmentEventArgs : EventArgs
  {
    #region Constructors

    /// <summary>
    /// Leaves AttachmentCommand at its default value, the first member Create, and PosterId at
    /// Guid.Empty.
    /// </summary>
    public AttachmentEventArgs()
      : base()
    {
    }

    public AttachmentEventArgs(AttachmentCommandEnum attachmentCommand)
      : base()
    {
      this.AttachmentCommand = attachmentCommand;
    }

    public AttachmentEventArgs(AttachmentCommandEnum attachmentCommand, Guid posterId)
      : base()
    {
      this.AttachmentCommand = attachmentCommand;
      this.PosterId = posterId;
    }

    #endregion

    #region Property Methods

    public AttachmentCommandEnum AttachmentCommand { get; private set; }

    public Guid PosterId { get; private set; }

    public DOAttachmentBase Attachment { get; set; }

    public DOBaseCollection Attachments { get; set; }

    #endregion
  }
}
