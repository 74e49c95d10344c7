/*
 * Keeps a user session and a connection string for subclasses; the session is fixed at
 * construction, while the connection string can change later.
 */
using GarveRo.Core.Common.Session;


namespace GarveRo.Core.BusinessFacade
{
    public class BFBase
    {
        private UserSessionContextBase _currentUserSession;
        private string _currentConnectionString;

        /// <summary>
        /// Leaves the connection string null until a subclass sets CurrentConnectionString.
        /// </summary>
        public BFBase(UserSessionContextBase userSession)
        {
            this._currentUserSession = userSession;
        }

        public BFBase(UserSessionContextBase userSession,
            string currentConnectionString)
        {
            this._currentUserSession = userSession;
            this._currentConnectionString = currentConnectionString;
        }

        /// <summary>
        /// There is no setter, so the session cannot be replaced after construction.
        /// </summary>
        protected UserSessionContextBase CurrentUserSession 
        {
            get { return _currentUserSession; }
        }

        protected string CurrentConnectionString
        {
            set
            {
                _currentConnectionString = value;
            }
            get
            {
                return _currentConnectionString;
            }
        }
    }
}
