/*
 * Extends the base user session context with an owner contact and an owner company, which callers
 * set after construction. Each constructor passes straight through to the base, except the
 * two-argument form, which fixes the interface to SmartClient. The class is marked serializable,
 * so the added properties go along when it is serialized.
 */
namespace Welvorio.Utilities.BusinessUtilities.Session
{
  #region Dependencies

  using System; 
  using Welvorio.Package.Core.DataObjects;
  using GarveRo.Core.Common.Session;

  #endregion

  [Serializable]
  public partial class ApplicationUserContext : UserSessionContextBase
  {
    #region Constructors

    public ApplicationUserContext()
      : base()
    {
    }

    /// <summary>
    /// Program.cs checks a connection with this form, as ConnectionStringDialog does with the
    /// SmartClient interface.
    /// </summary>
    public ApplicationUserContext(string encryptionKey, string connectionString)
      : this(encryptionKey, connectionString, UserInterface.SmartClient)
    {
    }

    public ApplicationUserContext(string encryptionKey, string connectionString, 
      UserInterface userInterface)
      : base(encryptionKey, connectionString, userInterface)
    {
    }

    /// <summary>
    /// Builds a context from an existing one for a given interface; what is taken over is decided
    /// by the base constructor.
    /// </summary>
    public ApplicationUserContext(UserSessionContextBase userSessionContextBase, 
      UserInterface userInterface)
      : base(userSessionContextBase, userInterface)
    {
    }

    #endregion

    #region Property Methods

    public DOContactBase OwnerContact { get; set; }

    public DOContactBase OwnerCompany { get; set; }

    #endregion
  }
}
