using System;
using System.Collections;
using System.Collections.Generic;

using GarveRo.Core.Common.Constants;
using GarveRo.Core.Common.Cryptography;


namespace GarveRo.Core.DataObjects.Utilities
{
	#region class DataObjectCache

	/// <summary>
	/// Class to cache data objects.
	/// </summary>
	public class DataObjectCache
	{
		#region Private Fields

		// Separator placed between the query values and the connection string of a key
		private const string KeySalt = "KEY_SALT_PLACEHOLDER";

		// Base cache lists
		private SortedList _cache;
		/// <summary>
		/// The creation, expiration and hit lists are keyed the same way as _cache and kept in step
		/// by SetCacheHelper and Invalidate(string).
		/// </summary>
		private SortedList<string, DateTime> _cacheCreation;
		private SortedList<string, DateTime> _cacheExpiration;
		private SortedList<string, DateTime> _cacheHit;

        // Object locks
        private readonly object _cacheResourceLock = new object();
        /// <summary>
        /// Each list has its own lock, so a reader can see the value set but not yet its expiry or
        /// creation time.
        /// </summary>
        private readonly object _cacheCreationResourceLock = new object();
        private readonly object _cacheExpirationResourceLock = new object();
        private readonly object _cacheHitResourceLock = new object();

		#endregion


        #region Constructors

		/// <summary>
		/// Creates an instance of DataObjectCache.
		/// </summary>
		public DataObjectCache()
		{
			Invalidate();
		}

		#endregion


        #region Public methods

		/// <summary>
		/// Generates a unique key for an object based on the database connection string and its query parameters.
		/// </summary>
		/// <param name="connectionString">The database connection string of the cached object.</param>
		/// <param name="values">The query parameter values of the cached object.</param>
		/// <returns>A unique key for the cached object.</returns>
		public static string GetKey(string connectionString, params object[] values)
		{
			// Each value is prefixed with its length, so ("ab","c") and ("a","bc") produce
			// different keys. Null values count as empty text.
			System.Text.StringBuilder valueText = new System.Text.StringBuilder();
			foreach (object value in values)
			{
				string text = Convert.ToString(value);
				valueText.Append(text.Length).Append(':').Append(text);
			}
			return String.Concat(valueText.ToString(), KeySalt, connectionString);
		}

		/// <summary>
		/// Accessor for pulling cached values.
		/// </summary>
		public DOBase GetObject(string key)
		{
			object cachedObject = null;
			lock (_cacheResourceLock)
			{
				// The non-generic SortedList returns null for a missing key, and a null key
				// throws.
				cachedObject = _cache[key];
			}

			if (cachedObject == null)
				return null;

			// A cached collection under this key makes the cast throw InvalidCastException.
			return (DOBase)cachedObject;
		}

		/// <summary>
		/// Accessor for pulling cached values.
		/// </summary>
		public DOBaseCollection GetCollection(string key)
		{
			object cachedObject = null;
			lock (_cacheResourceLock)
			{
				cachedObject = _cache[key];
			}

			if (cachedObject == null)
				return null;

			return (DOBaseCollection)cachedObject;
		}

		/// <summary>
		/// These overloads check expiry; the one-argument ones return entries even after they
		/// expire.
		/// </summary>
		public DOBase GetObject(string key, DateTime currentDateTime)
		{
			return (DOBase)GetPersistedObject(key, currentDateTime);
		}

		public DOBaseCollection GetCollection(string key, DateTime currentDateTime)
		{
			return (DOBaseCollection)GetPersistedObject(key, currentDateTime);
		}

		private object GetPersistedObject(string key, DateTime currentDateTime)
		{
			object cachedObject = null;
			lock (_cacheResourceLock)
			{
				cachedObject = _cache[key];
			}

			object expirationObject = null;
			lock (_cacheExpirationResourceLock)
			{
				if (_cacheExpiration.ContainsKey(key))
					expirationObject = _cacheExpiration[key];
			}

			// The lookup was done outside the lock; an entry removed in between can still be
			// returned.
			if (cachedObject == null)
				return null;

			// Expiry is exclusive: an entry is served only while its expiry is strictly later than
			// currentDateTime, and is never removed here.
			if (expirationObject == null || (DateTime)expirationObject > currentDateTime)
				return cachedObject;

			return null;
		}

		/// <summary>
		/// Accessor for pulling the cache creation time.
		/// </summary>
		public DateTime GetCacheCreation(string key)
		{
            lock (_cacheCreationResourceLock)
			{
				if (_cacheCreation.ContainsKey(key))
					return (DateTime)_cacheCreation[key];

				// DateTime.MinValue marks a missing key.
				return DateTime.MinValue;
			}
		}

		/// <summary>
		/// Accessor for pulling the cache hit time.
		/// </summary>
		public DateTime GetCacheHit(string key)
		{
            lock (_cacheHitResourceLock)
            {
                if (_cacheHit.ContainsKey(key))
                    return (DateTime)_cacheHit[key];

                return DateTime.MinValue;
            }
		}

		/// <summary>
		/// Sets a cached value.  Caches indefinitely.
		/// </summary>
        public void SetObject(string key, DOBase val, DateTime nowDateTime)
        {
            // DateTime.MaxValue as the expiry means the entry never expires, since no
            // currentDateTime can exceed it.
            SetObject(key, val, DateTime.MaxValue, nowDateTime);
        }

		/// <summary>
		/// Sets a cached value.  Caches indefinitely.
		/// </summary>
        public void SetCollection(string key, DOBaseCollection val, DateTime nowDateTime)
        {
            SetCollection(key, val, DateTime.MaxValue, nowDateTime);
        }

		/// <summary>
		/// Sets a cached value.
		/// </summary>
		public void SetObject(string key, DOBase val, DateTime expiryDateTime, DateTime nowDateTime)
		{
			SetCacheHelper(key, val, expiryDateTime, nowDateTime);
		}

		/// <summary>
		/// Sets a cached value.
		/// </summary>
		public void SetCollection(string key, DOBaseCollection val, DateTime expiryDateTime, DateTime nowDateTime)
		{
            SetCacheHelper(key, val, expiryDateTime, nowDateTime);
		}

        /// <summary>
        /// Setting a key again replaces its value and times but keeps its last hit time.
        /// </summary>
        private void SetCacheHelper(string key, object val, DateTime expiryDateTime, DateTime nowDateTime)
        {
            lock (_cacheResourceLock)
            {
                _cache[key] = val;
            }
            lock (_cacheExpirationResourceLock)
            {
                _cacheExpiration[key] = expiryDateTime;
            }
            lock (_cacheCreationResourceLock)
            {
                _cacheCreation[key] = nowDateTime;
            }
        }

		/// <summary>
		/// Sets the cache hit time.
		/// </summary>
		public void SetCacheHit(string key, DateTime hitDateTime)
		{
            lock (_cacheHitResourceLock)
			{
				_cacheHit[key] = hitDateTime;
			}
		}

		/// <summary>
		/// Invalidates the entire cache.
		/// </summary>
		public void Invalidate()
		{
			// The lists are replaced while holding every list lock.
			lock (_cacheResourceLock)
			lock (_cacheExpirationResourceLock)
			lock (_cacheCreationResourceLock)
			lock (_cacheHitResourceLock)
			{
				_cache = new SortedList();
				_cacheCreation = new SortedList<string, DateTime>();
				_cacheExpiration = new SortedList<string, DateTime>();
				_cacheHit = new SortedList<string, DateTime>();
			}
		}

		/// <summary>
		/// Invalidates a cached value.
		/// </summary>
		public void Invalidate(string key)
		{
            // Removing a missing key does nothing in any of the four lists.
            lock (_cacheResourceLock)
            {
                if (_cache.ContainsKey(key))
                    _cache.Remove(key);
            }
            lock (_cacheCreationResourceLock)
            {
                if (_cacheCreation.ContainsKey(key))
                    _cacheCreation.Remove(key);
            }
            lock (_cacheExpirationResourceLock)
            {
                if (_cacheExpiration.ContainsKey(key))
                    _cacheExpiration.Remove(key);
            }
            lock (_cacheHitResourceLock)
            {
                if (_cacheHit.ContainsKey(key))
                    _cacheHit.Remove(key);
            }
		}

        #endregion
    }

	#endregion
}
