/*
 * Passes a single untyped object to handlers. It can only be set by the constructor and is null
 * when the parameterless one is used.
 */
namespace Welvorio.Utilities.BusinessUtilities.Events
{
  #region Dependencies

  using System; 

  #endregion
  public class ObjectEventArgs : EventArgs
  {
    #region Constructors

    public ObjectEventArgs()
      : base() 
    {
    }

    public ObjectEventArgs(object obj)
    {
      this.Obj = obj;
    }

    #endregion

    #region Property Methods

    public object Obj { get; private set; }

    #endregion
  }

}
