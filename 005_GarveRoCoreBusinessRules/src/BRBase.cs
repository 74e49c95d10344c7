using GarveRo.Core.Common.Locking;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess;
using GarveRo.Core.DataObjects.Utilities;
using System.Net;

namespace GarveRo.Core.BusinessRules
{
  /// <summary>
  /// Base class for all business object classes in the GarveRo.Core.DataObjects namespace.
  /// Provides members that provide a common framework for business object interaction
  /// with a data source provider using GarveRo.Core.DataAccess.
  /// </summary>
  public class BRBase
  {
    #region Properties

    /// <summary>
    /// Gets or sets the user session associated with this business object.
    /// </summary>
    /// <value>The user session context.</value>
    public UserSessionContextBase CurrentUserSession { get; set; }

    /// <summary>
    /// Holds the connection adapter that represents the current database connection.
    /// </summary>
    private IConnectionAdapter currentConnectionAdapter;

    /// <summary>
    /// Gets or sets the current connection adapter.
    /// </summary>
    /// <value>The current connection adapter.</value>
    protected IConnectionAdapter CurrentConnectionAdapter
    {
      get
      {
        // Created on first read from the session; reading this before CurrentUserSession is set
        // passes a null session to the factory. Assigning null through the setter makes the next
        // read build a fresh adapter.
        if (this.currentConnectionAdapter == null)
        {
          this.currentConnectionAdapter = ConnectionFactory.CreateConnectionAdapter(this.CurrentUserSession);
        }

        return this.currentConnectionAdapter;
      }

      set
      {
        this.currentConnectionAdapter = value;
      }
    }

    /// <summary>
    /// Gets or sets the connection adapter created from a separately supplied connection string.
    /// </summary>
    /// <value>The external connection adapter.</value>
    protected IConnectionAdapter ExternalConnectionAdapter { get; set; }

    /// <summary>
    /// Gets or sets the seconds a transaction-specific cache entry will live.
    /// </summary>
    /// <value>The cache seconds- transaction.</value>
    public int CacheSecondsTransaction { get; set; } = 30;

    /// <summary>
    /// Gets or sets the seconds an export-specific cache entry will live.
    /// </summary>
    public int CacheSecondsExport { get; set; } = 60;

    /// <summary>
    /// Gets or sets the seconds a user-specific cache entry will live.
    /// </summary>
    public int CacheSecondsUser { get; set; } = 600;

    /// <summary>
    /// Gets or sets the seconds a licence-specific cache entry will live.
    /// </summary>
    public int CacheSecondsLicence { get; set; } = 3600;

    /// <summary>
    /// Gets the seconds a config-specific cache entry will live.
    /// </summary>
    public int CacheSecondsConfig
    {
      get
      {
        // Throws NullReferenceException when CurrentUserSession is null, so this is only valid
        // after a session has been supplied.
        switch (this.CurrentUserSession.UserInterface)
        {
          case UserInterface.None:
          case UserInterface.Unknown:
            // Sessions with no identified client keep config for 43200 seconds, the same as the
            // fallback below.
            return 43200;  // 12 hours

          case UserInterface.API:
          case UserInterface.Batch:
          case UserInterface.Loader:
          case UserInterface.Queue:
            // Non-interactive clients refresh config after 3600 seconds, a twelfth of the
            // interactive lifetime.
            return 3600;  // 1 hour
        }

        // Any client type not listed above, including interactive ones, falls through to 43200
        // seconds (12 hours).
        return 43200;  // 12 hours
      }
    }

    /// <summary>
    /// Gets or sets the cache mode.
    /// </summary>
    public CacheMode CacheMode { get; set; } = CacheMode.Normal;

    /// <summary>
    /// Gets or sets the custom operating mode of the system.
    /// </summary>
    public OperatingMode OperatingMode { get; set; } = OperatingMode.Normal;

    /// <summary>
    /// Static, so one monitor is shared by every instance and every subclass in the process; locks
    /// taken by name are seen across all business objects.
    /// </summary>
    private static readonly NamedMonitor currentNamedLocker = new NamedMonitor();

    /// <summary>
    /// Gets the shared named monitor used for locking.
    /// </summary>
    protected NamedMonitor CurrentNamedLocker
    {
      get
      {
        return BRBase.currentNamedLocker;
      }
    }

    /// <summary>
    /// Holds data reads related to environment tables.
    /// </summary>
    private static DataObjectCache environmentCache;

    /// <summary>
    /// Gets the environment cache.
    /// </summary>
    protected static DataObjectCache EnvironmentCache
    {
      get
      {
        // Lazy creation is atomic here: if two threads reach this at once, only the first cache
        // stored is kept and both get it. The same holds for every shared cache below.
        if (BRBase.environmentCache == null)
        {
          // Each cache is static, so entries are shared by all sessions and connections; keys from
          // GetKey carry the connection string to keep databases apart.
          System.Threading.Interlocked.CompareExchange(ref BRBase.environmentCache, new DataObjectCache(), null);
        }

        return BRBase.environmentCache;
      }
    }

    /// <summary>
    /// Holds data reads related to vehicle tables.
    /// </summary>
    private static DataObjectCache vehicleCache;

    /// <summary>
    /// Gets the vehicle cache.
    /// </summary>
    protected static DataObjectCache VehicleCache
    {
      get
      {
        if (BRBase.vehicleCache == null)
        {
          System.Threading.Interlocked.CompareExchange(ref BRBase.vehicleCache, new DataObjectCache(), null);
        }

        return BRBase.vehicleCache;
      }
    }

    /// <summary>
    /// Holds data reads related to finance tables.
    /// </summary>
    private static DataObjectCache financeCache;

    /// <summary>
    /// Gets the finance cache.
    /// </summary>
    protected static DataObjectCache FinanceCache
    {
      get
      {
        if (BRBase.financeCache == null)
        {
          System.Threading.Interlocked.CompareExchange(ref BRBase.financeCache, new DataObjectCache(), null);
        }

        return BRBase.financeCache;
      }
    }

    /// <summary>
    /// Holds data reads related to company/contact tables.
    /// </summary>
    private static DataObjectCache companyCache;

    /// <summary>
    /// Gets the company cache.
    /// </summary>
    protected static DataObjectCache CompanyCache
    {
      get
      {
        if (BRBase.companyCache == null)
        {
          System.Threading.Interlocked.CompareExchange(ref BRBase.companyCache, new DataObjectCache(), null);
        }

        return BRBase.companyCache;
      }
    }

    /// <summary>
    /// Holds data reads related to interface tables.
    /// </summary>
    private static DataObjectCache interfaceCache;

    /// <summary>
    /// Gets the interface cache.
    /// </summary>
    protected static DataObjectCache InterfaceCache
    {
      get
      {
        if (BRBase.interfaceCache == null)
        {
          System.Threading.Interlocked.CompareExchange(ref BRBase.interfaceCache, new DataObjectCache(), null);
        }

        return BRBase.interfaceCache;
      }
    }

    /// <summary>
    /// Holds data reads related to CMS tables.
    /// </summary>
    private static DataObjectCache cmsCache;

    /// <summary>
    /// Gets the CMS cache.
    /// </summary>
    protected static DataObjectCache CMSCache
    {
      get
      {
        if (BRBase.cmsCache == null)
        {
          System.Threading.Interlocked.CompareExchange(ref BRBase.cmsCache, new DataObjectCache(), null);
        }

        return BRBase.cmsCache;
      }
    }

    /// <summary>
    /// Holds data reads related to licence control table reads.
    /// </summary>
    private static DataObjectCache licenceCache;

    /// <summary>
    /// Gets the licence cache.
    /// </summary>
    protected static DataObjectCache LicenceCache
    {
      get
      {
        if (BRBase.licenceCache == null)
        {
          System.Threading.Interlocked.CompareExchange(ref BRBase.licenceCache, new DataObjectCache(), null);
        }

        return BRBase.licenceCache;
      }
    }

    /// <summary>
    /// Holds the dealer zone cache.
    /// </summary>
    private static DataObjectCache dealerzoneCache;

    /// <summary>
    /// Gets the dealer zone cache.
    /// </summary>
    protected static DataObjectCache DealerzoneCache
    {
      get
      {
        if (BRBase.dealerzoneCache == null)
        {
          System.Threading.Interlocked.CompareExchange(ref BRBase.dealerzoneCache, new DataObjectCache(), null);
        }

        return BRBase.dealerzoneCache;
      }
    }

    /// <summary>
    /// Holds the telvarex cache.
    /// </summary>
    private static DataObjectCache telvaRexCache;

    /// <summary>
    /// Gets the telvarex cache.
    /// </summary>
    protected static DataObjectCache TelvaRexCache
    {
      get
      {
        if (BRBase.telvaRexCache == null)
        {
          System.Threading.Interlocked.CompareExchange(ref BRBase.telvaRexCache, new DataObjectCache(), null);
        }

        return BRBase.telvaRexCache;
      }
    }

    /// <summary>
    /// Holds the API cache.
    /// </summary>
    private static DataObjectCache apiCache;

    /// <summary>
    /// Gets the API cache.
    /// </summary>
    protected static DataObjectCache APICache
    {
      get
      {
        if (BRBase.apiCache == null)
        {
          System.Threading.Interlocked.CompareExchange(ref BRBase.apiCache, new DataObjectCache(), null);
        }

        return BRBase.apiCache;
      }
    }

    #endregion

    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="BRBase"/> class with a supplied connection adapter.
    /// </summary>
    /// <param name="userSession">Current user session context.</param>
    /// <param name="connectionAdapter">Connection adapter to use for this class' requests.</param>
    public BRBase(UserSessionContextBase userSession, IConnectionAdapter connectionAdapter)
    {
      this.CurrentUserSession = userSession;
      // Goes through the setter, so a null adapter here is not kept; it is rebuilt from the
      // session on first read.
      this.CurrentConnectionAdapter = connectionAdapter;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="BRBase"/> class with a customized connection string.
    /// </summary>
    /// <remarks>
    /// This constructor is often used in multi-database environments that require specific logic to
    /// migrate data from a legacy system to specific conduits instead of invoking BO methods using reflection.
    /// </remarks>
    /// <param name="userSession">Current user session context.</param>
    /// <param name="connectionString">Different connection string to use for this class' requests.</param>
    public BRBase(UserSessionContextBase userSession, string connectionString)
    {
      this.CurrentUserSession = userSession;
      // The supplied connection string is used only for the external adapter; the current adapter
      // still targets the session's own database, so subclasses can read from one and write to the
      // other.
      this.ExternalConnectionAdapter = ConnectionFactory.CreateConnectionAdapter(userSession, connectionString);
      // Created eagerly, unlike the lazy path in the CurrentConnectionAdapter getter, so a null
      // session is passed straight to the factory here.
      this.CurrentConnectionAdapter = ConnectionFactory.CreateConnectionAdapter(userSession);
    }
    #endregion

    #region Methods

    #region KeyGen

    /// <summary>
    /// Gets a key value based on the current user's connection string and the supplied object values.
    /// </summary>
    /// <param name="values">the values to use in the key</param>
    /// <returns>key value as a string</returns>
    public string GetKey(params object[] values)
    {
      // Keys are scoped by the session's connection string, so the same values read against two
      // databases give different keys in the shared caches. Throws when CurrentUserSession is
      // null.
      return this.GetKey(this.CurrentUserSession.ConnectionString, values);
    }

    /// <summary>
    /// Gets a key value based on the supplied connection string and the supplied object values.
    /// </summary>
    /// <param name="connectionString">connection string to user for key</param>
    /// <param name="values">the values to use in the key</param>
    /// <returns>key value as a string</returns>
    private string GetKey(string connectionString, params object[] values)
    {
      // All key building is delegated to DataObjectCache so that keys built here match keys built
      // elsewhere against the same caches.
      return DataObjectCache.GetKey(connectionString, values);
    }
    #endregion

    /// <summary>
    /// Gets the default web proxy from the computer environment.
    /// </summary>
    /// <returns>Web proxy if found, else null.</returns>
    protected IWebProxy GetDefaultProxy()
    {
      // Returns the process-wide default proxy; callers should expect null when none is
      // configured, as the summary states.
      return WebRequest.DefaultWebProxy;
    }

    #endregion
  }
}
