/*
 * Hands one data-object collection to handlers. It can only be set by the constructor, so it stays
 * null when the parameterless constructor is used.
 */
namespace Welvorio.Utilities.BusinessUtilities.Events
{
  #region Dependencies

  using System; 
  using GarveRo.Core.DataObjects;

  #endregion
  public class DataObjectCollectionEventArgs : EventArgs
  {
    #region Constructors

    public DataObjectCollectionEventArgs()
      : base()
    {
    }

    public DataObjectCollectionEventArgs(DOBaseCollection dataObjectCollection)
    {
      this.DataObjectCollection = dataObjectCollection;
    }

    #endregion

    #region Property Methods

    public DOBaseCollection DataObjectCollection { get; private set; }

    #endregion
  }

}
