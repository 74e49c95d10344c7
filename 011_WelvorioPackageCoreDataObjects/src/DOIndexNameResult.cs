/*
 * Maps the ItemId and IndexName columns of the OpportCustomerIndex table onto a DOBase data
 * object. Id reads and writes through ItemId, so the base identity and the stored column are one
 * value, and Caption shows IndexName. Both setters use the same order: StopPersistence is asked
 * first, and only when it returns false is the field changed and the object marked dirty.
 */
using System;
using System.Data.SqlClient;
using System.Xml.Serialization;
using Welvorio;
using GarveRo.Core.DataObjects;
using Welvorio.Utilities;
using Welvorio.Utilities.Common;
using Welvorio.Utilities.Common.Exceptions;
using Newtonsoft.Json;

namespace Welvorio.Package.Core.DataObjects
{
  [Serializable()]
  [DatabaseTable("OpportCustomerIndex")]
  public class DOIndexNameResult : DOBase
  {
    #region Instance Variables

    private Guid _itemId;
    private string _indexName;

    #endregion

    #region Construction

    /// <summary>
    /// Chains to the bool constructor with true, so a default-built object always runs Initialize
    /// with init set.
    /// </summary>
    public DOIndexNameResult()
      : this(true)
    {
    }

    public DOIndexNameResult(bool init)
      : base(init)
    {
      // Runs only after the DOBase constructor has finished, and gets the same flag that was
      // passed to the base.
      Initialize(init);
    }

    #endregion

    #region Properties

    #region ID

    /// <summary>
    /// Setting Id goes through the ItemId setter, so it gets the same StopPersistence check and
    /// dirty marking.
    /// </summary>
    public override Guid Id
    {
      get { return ItemId; }
      set { ItemId = value; }
    }

    #endregion

    #region Caption

    /// <summary>
    ///   This property gets the Caption for this class.
    /// </summary>
    public override string Caption
    {
      get { return IndexName; }
    }

    #endregion

    #region ItemId

    /// <summary>
    ///   This property sets/gets the ItemId.
    /// </summary>
    [DatabaseField("ItemId")]
    public Guid ItemId
    {
      get { return _itemId; }
      set
      {
        if (StopPersistence(_itemId, value)) return;

        _itemId = value;
        SetPersistenceStatusDirty();
      }
    }

    #endregion

    #region IndexName

    /// <summary>
    ///   This property sets/gets the IndexName.
    /// </summary>
    [DatabaseField("IndexName")]
    public string IndexName
    {
      get { return _indexName; }
      set
      {
        if (StopPersistence(_indexName, value)) return;

        _indexName = value;
        SetPersistenceStatusDirty();
      }
    }

    #endregion

    #endregion    
  }
}
