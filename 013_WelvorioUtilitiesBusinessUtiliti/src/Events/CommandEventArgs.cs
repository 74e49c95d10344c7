/*
 * Carries a command name to command handlers, with either a list of ids or a list of data objects.
 * The Guid constructors keep Id and Ids consistent: one id becomes a one-element array, and an
 * array gives its first element as Id. DataObject and DataObjects share one lazily created
 * collection.
 */
namespace Welvorio.Utilities.BusinessUtilities.Events
{
  #region Dependencies

  using System; 
  using GarveRo.Core.DataObjects;

  #endregion
  public class CommandEventArgs : EventArgs
  {
    #region Constructors

    public CommandEventArgs(string command)
      : base()
    {
      this.Command = command;
    }

    public CommandEventArgs(string command, DOBase dataObject)
    {
      this.Command = command;
      this.DataObject = dataObject;
    }

    public CommandEventArgs(string command, DOBaseCollection dataObjects)
    {
      this.Command = command;
      // DataObjects has no setter, so the given objects go into the shared collection through its
      // Set method.
      this.DataObjects.Set(dataObjects);
    }

    public CommandEventArgs(string command, Guid id)
    {
      this.Command = command;
      this.Id = id;
      this.Ids = new Guid[] { id };
    }

    public CommandEventArgs(string command, Guid[] ids)
    {
      this.Command = command;
      // Null or empty arrays give Guid.Empty. For example, new Guid[0] leaves Id empty and Ids as
      // that empty array, while null leaves Ids null.
      this.Id = ids != null && ids.Length != 0 ? ids[0] : Guid.Empty;
      this.Ids = ids;
    }

    #endregion

    #region Property Methods

    public string Command { get; private set; }

    public Guid Id { get; private set; }

    public Guid[] Ids { get; private set; }

    public DOBase DataObject
    {
      // Returns null while the collection is empty. Reading this creates the collection through
      // the DataObjects getter.
      get { return this.DataObjects.Count > 0 ? this.DataObjects[0] : null; }
      set { this.DataObjects.Set(value); }
    }

    public DOBaseCollection DataObjects
    {
      get
      {
        // Created on first access, so constructors that never touch it leave it null until
        // something reads it.
        if (this.dataObjects == null)
        {
          this.dataObjects = new DOBaseCollection();
        }
        
        return this.dataObjects;
      }
    }
    DOBaseCollection dataObjects = null;

    public string CustomField1 { get; set; }

    public string CustomField2 { get; set; }

    #endregion
  }

}
