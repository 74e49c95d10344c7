/*
 * Passes one data object to handlers, optionally with its parent object and a command string. All
 * three can only be set by the constructors. Any constructor that omits one leaves it null, so
 * handlers may get a null Command or DataObjectParent.
 */
namespace Welvorio.Utilities.BusinessUtilities.Events
{
  #region Dependencies

  using System; 
  using GarveRo.Core.DataObjects;

  #endregion
  public class DataObjectEventArgs : EventArgs
  {
    #region Constructors

    public DataObjectEventArgs()
      : base()
    {
    }

    public DataObjectEventArgs(DOBase dataObject)
    {
      this.DataObject = dataObject;
    }

    public DataObjectEventArgs(DOBase dataObject, string command)
    {
      this.DataObject = dataObject;
      this.Command = command;
    }

    /// <summary>
    /// This overload and the (dataObject, command) one differ only in the type of the second
    /// argument. A call with a literal null there matches both, so it fails to compile unless the
    /// null is cast.
    /// </summary>
    public DataObjectEventArgs(DOBase dataObject, DOBase dataObjectParent)
    {
      this.DataObject = dataObject;
      this.DataObjectParent = dataObjectParent;
    }

    public DataObjectEventArgs(DOBase dataObject, DOBase dataObjectParent, string command)
    {
      this.DataObject = dataObject;
      this.DataObjectParent = dataObjectParent;
      this.Command = command;
    }

    #endregion

    #region Property Methods

    public string Command { get; private set; }

    public DOBase DataObject { get; private set; }

    public DOBase DataObjectParent { get; private set; }

    #endregion
  }
}
