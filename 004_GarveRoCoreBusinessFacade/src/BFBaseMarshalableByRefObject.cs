using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting;
using GarveRo.Core.Common.Session;
using System.Security.Permissions;

namespace GarveRo.Core.BusinessFacade
{
    public class BFBaseMarshalableByRefObject : MarshalByRefObject
    {
        /// <summary>
        /// This is set once Dispose has run, so later Dispose calls do nothing.
        /// </summary>
        bool _disposed;

        private UserSessionContextBase _currentUserSession;
        private string _currentConnectionString;

        // Finalizer.
        ~BFBaseMarshalableByRefObject()
        {
            // Do not re-create Dispose clean-up code here.
            // Calling Dispose(false) is optimal for readability and maintainability.
            Dispose(false);
        }

        public BFBaseMarshalableByRefObject(UserSessionContextBase userSession)
        {
            this._currentUserSession = userSession;
        }

        public BFBaseMarshalableByRefObject(UserSessionContextBase userSession,
            string currentConnectionString)
        {
            this._currentUserSession = userSession;
            this._currentConnectionString = currentConnectionString;
        }

        /// <summary>
        /// The default yields nothing, so Disconnect only releases this object; override it to
        /// return every remote object this one keeps.
        /// </summary>
        protected virtual IEnumerable<MarshalByRefObject> NestedMarshalByRefObjects
        {
            get
            {
                yield break;
            }
        }

        /// <summary>
        /// This method allows the lease for this object to disconnect. The object will get
        /// a new lease and will exist until the next disconnect (or some other event ends)
        /// 
        /// In addition, it is important to call Disconnect on any objects that this object
        /// has retained (via NestedMarshalByRefObjects), so that *their* leases also get
        /// disconnected.
        /// </summary>
        public virtual void Disconnect()
        {
            RemotingServices.Disconnect(this);

            // Since we retain some objects, we also need to disconnect those as well,
            // otherwise their leases would remain here, and never go away (because as
            // nested objects, a clone was happened while reconstructing this object over
            // the wire).

            foreach (var o in NestedMarshalByRefObjects)
            {
                // Each nested object holds its own lease, which is also infinite if it derives
                // from this class, so it must be disconnected separately.
                var nested = o as BFBaseMarshalableByRefObject;
                if (nested != null)
                    nested.Disconnect();
                else
                    RemotingServices.Disconnect(o);
            }
        }

        /// <summary>
        /// Returning null gives an infinite lease, so the object stays alive until Disconnect is
        /// called.
        /// </summary>
        [SecurityPermissionAttribute(SecurityAction.Demand, Flags = SecurityPermissionFlag.Infrastructure)]
        public sealed override object InitializeLifetimeService()
        {
            // By default, lease time is 5 minutes. Return null to make the lease infinite.
            return null;
        }

        // Public dispose entry point.
        // Do not make this method virtual.
        // A derived class should not be able to override this method.
        public void Dispose()
        {
            // Suppressing finalization keeps the finalizer from running Dispose(false) after this
            // call.
            GC.SuppressFinalize(this);
            // Dispose of unmanaged resources.
            Dispose(true);
        }

        // Dispose(bool disposing) executes in two distinct scenarios.
        // If disposing equals true, the method has been called directly
        // or indirectly by a user's code. Managed and unmanaged resources
        // can be disposed.
        // If disposing equals false, the method has been called by the
        // runtime from inside the finalizer and you should not reference
        // other objects. Only unmanaged resources can be disposed.
        protected virtual void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called.
            if (!this._disposed)
            {
                // This runs on both paths, so the finalizer also disconnects this object and its
                // nested objects.
                Disconnect();

                // Note disposing has been done.
                _disposed = true;
            }
        }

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
