using System;

namespace GarveRo.Core.Common.Session;

/// <summary>Basic user session context contains minimally needed to analyze user session and perform authentication
///     tasks.</summary>
[Serializable]
public class UserSessionContextBase : MarshalByRefObject
{
    /// <summary>
    /// Parameterless constructor leaves StartTime and SessionGuid at their defaults, so a session
    /// built this way has no start time and an empty ID until they are set.
    /// </summary>
    public UserSessionContextBase()
    {
    }

    /// <summary>Greedy constructor specifies all properties.</summary>
    private UserSessionContextBase(Guid ownerId, Guid ownerCompanyId, bool isAuthenticated, string encryptionKey,
        string connectionString, UserInterface userInterface)
    {
        // StartTime is stored in UTC, and each constructor chained here gets a fresh SessionGuid,
        // including the copy constructor.
        StartTime = DateTime.Now.ToUniversalTime();
        SessionGuid = Guid.NewGuid();
        OwnerId = ownerId;
        OwnerCompanyId = ownerCompanyId;
        IsAuthenticated = isAuthenticated;
        EncryptionKey = encryptionKey;
        ConnectionString = connectionString;
        UserInterface = userInterface;
    }

    /// <summary>Basic constructor sets numerous defaults.</summary>
    public UserSessionContextBase(Guid ownerId, Guid ownerCompanyId, string encryptionKey, string connectionString,
        UserInterface userInterface) : this(ownerId, ownerCompanyId, true, encryptionKey, connectionString,
        userInterface)
    {
    }

    /// <summary>Constructor for unauthenticated user.</summary>
    public UserSessionContextBase(string encryptionKey, string connectionString, UserInterface userInterface)
        : this(Guid.Empty, Guid.Empty, false, encryptionKey, connectionString, userInterface)
    {
    }

    /// <summary>Initialize only interface, copy other properties from another session.</summary>
    public UserSessionContextBase(UserSessionContextBase userSessionBase, UserInterface userInterface)
        : this(userSessionBase.OwnerId, userSessionBase.OwnerCompanyId, userSessionBase.IsAuthenticated,
            userSessionBase.EncryptionKey, userSessionBase.ConnectionString, userInterface)
    {
    }

    /// <summary>The time the user session started.</summary>
    public DateTime StartTime { get; set; }

    /// <summary>The unique ID of this user session.</summary>
    public Guid SessionGuid { get; set; }

    /// <summary>True when either the session started and the user was authenticated or the session has changed to an authenticated user.</summary>
    public bool IsAuthenticated { get; set; }

    /// <summary>The OwnerId of the USER who is attached to this session or Guid.Empty if one is not attached or authenticated.</summary>
    public Guid OwnerId { get; set; }

    /// <summary>ID of company owned by the (AUTHENTICATED) User of this session or Guid.Empty if user is not authenticated.</summary>
    public Guid OwnerCompanyId { get; set; }

    /// <summary>
    /// Carried through every constructor as given; the copy constructor passes the source session's
    /// key unchanged.
    /// </summary>
    public string EncryptionKey { get; set; }

    /// <summary>Optional connection string passed to stored procedure schema loaders and other entity method.</summary>
    public string ConnectionString { get; set; }

    /// <summary>Represents the user interface that owns this user session.</summary>
    public UserInterface UserInterface { get; set; }

    /// <summary>Indicates whether the user should have full CAM (Database User) rights.</summary>
    public bool IsDatabaseUser { get; set; }

    /// <summary>
    ///     When the Welvorio session is forwarded to another user host, records the IP address of the original computer.
    /// </summary>
    public string ForwardedIpAddress { get; set; }

    /// <summary>
    ///     The interfaces may be instantiated for a "test" mode session where certain actions should be taken this flag indicates
    ///     the active session is a test session
    /// </summary>
    public bool IsTestModeSession { get; set; }

    public Guid ClientId { get; set; }
}
