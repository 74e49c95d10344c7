using System;
using System.Data.Common;
using GarveRo.Core.Common;
using GarveRo.Core.Common.Constants;
using GarveRo.Core.DataObjects.Utilities;
using GarveRo.Core.Common.Cryptography;


namespace GarveRo.Core.DataObjects
{
    #region Enum ObjectPersistenceStatus

	/// <summary>
	/// The persistence status of a data object.
	/// </summary>
	[Serializable()]
	public enum ObjectPersistenceStatus
	{
		/// <summary>
		/// These numbers are what StopPersistence's enum path compares, and they also decide which
		/// value InitializePersistenceFields uses as the default.
		/// </summary>
		New		= 0,
		Clean	= 1,
		Dirty	= 2,
	}

    #endregion


	#region Interfaces

    /// <summary>
    /// Interface to indicate a Data Object is part of a tree structure.
    /// </summary>
	public interface IDOTree
	{
		DOBaseCollection Branches { get; }
    }


    /// <summary>
    /// Interface to indicate a Data Object is a branch of a tree structure.
    /// </summary>
	public interface IDOBranch
	{
		/// <summary>
		/// The owning tree object, with TreeId as its identifier.
		/// </summary>
		DOBase Tree { get; set; }
		Guid TreeId { get; set; }
    }

    /// <summary>
    /// Interface to indicate a Data Object has a sequence property.
    /// </summary>
    public interface IDOSequence
    {
        int Sequence { get; set; }
    }
	#endregion
}
