using System;
using System.Collections.Generic;
using GarveRo.Core.BusinessRules;
using GarveRo.Core.DataObjects;
using GarveRo.Core.DataAccess;
using Welvorio.Package.Core.DataObjects;
using GarveRo.Core.Common.Exceptions;
using Welvorio.Package.Core.DataAccess;
using GarveRo.Core.Common;
using Welvorio.Utilities.Common.Constants;
using Welvorio.Utilities.Common;
using Welvorio.Utilities.Common.Resources;

namespace Welvorio.Package.Core.BusinessRules
{
    /// <summary>
    /// A business rule component for the Environment entity.
    /// </summary>
    public partial class BREnvironment : BRBase
    {
        /// <summary>
        /// Creates a lookup ext image object to use
        /// </summary>
        /// <param name="collection">lookup ext image collection</param>
        /// <returns>lookup ext image object</returns>
        public DOLookupExtImage CreateLookupExtImage(LookupExtImageCollection collection)
        {
            // No other fields are set; the caller fills in the rest before saving.
            DOLookupExtImage dataObject = new DOLookupExtImage();
            dataObject.Collection = collection;

            return dataObject;
        }
        
        /// <summary>
        /// Selects The lookup ext image collection, for admin
        /// </summary>
        /// <param name="collection">lookup ext image collection</param>
        /// <returns>lookup ext image collection</returns>
        public DOBaseCollection SelectLookupExtImageCollectionAdmin(LookupExtImageCollection collection)
        {
            // The admin view passes includeAll, so inactive images are shown as well as active
            // ones, but the blank entry is still removed.
            return SelectLookupExtImageCollection(collection, Guid.Empty, true, false);
        }

        /// <summary>
        /// Selects The lookup ext image collection
        /// </summary>
        /// <param name="collection">lookup ext image collection</param>
        /// <param name="includeId">Guid of the lookup ext image to include (can be Guid.Empty)</param>
        /// <param name="includeNone">Include blank</param>
        /// <returns>lookup ext image collection</returns>
        public DOBaseCollection SelectLookupExtImageCollection(LookupExtImageCollection collection, Guid includeId, bool includeNone)
        {
            return SelectLookupExtImageCollection(collection, includeId, false, includeNone);
        }

        /// <summary>
        /// Selects The lookup ext image collection
        /// </summary>
        /// <param name="collection">lookup ext image collection</param>
        /// <param name="includeId">Guid of the lookup ext image to include (can be Guid.Empty)</param>
        /// <param name="includeAll">Include all</param>
        /// <param name="includeNone">Include blank</param>
        /// <returns>lookup ext image collection</returns>
        private DOBaseCollection SelectLookupExtImageCollection(LookupExtImageCollection collection, Guid includeId, bool includeAll, bool includeNone)
        {
            DOBaseCollection lookupExtImageCollection = SelectLookupExtImageCollection(collection);

            if (!includeNone)
            {
                // The entry with the empty Guid is the blank "none" option; it is removed unless
                // the caller asks for a blank choice.
                lookupExtImageCollection.Remove(Guid.Empty);
            }

            if (!includeAll)
            {
                // The inactive filter runs after the blank entry is removed, so includeId cannot
                // bring the blank entry back once it has been removed.
                lookupExtImageCollection = lookupExtImageCollection.GetActiveItems(includeId);
            }

            return lookupExtImageCollection;
        }

        /// <summary>
        /// Selects the lookup ext image
        /// </summary>
        /// <param name="id">The lookup ext image id</param>
        /// <returns>lookup ext image</returns>
        public DOLookupExtImage SelectLookupExtImage(Guid id)
        {
            // The search covers every collection and both active and inactive images; if nothing
            // matches, the result is whatever Get returns for a missing id.
            return (DOLookupExtImage)SelectLookupExtImageCollection().Get(id);
        }

        /// <summary>
        /// Set the lookup ext image active status
        /// </summary>
        /// <param name="lookupExtImage">The lookup ext image</param>
        /// <param name="active">The active status</param>
        public void SetActiveLookupExtImage(DOLookupExtImage lookupExtImage, Boolean active)
        {
            // The cache is cleared right away so the new status is visible without waiting for the
            // timed check.
            Dbe.SetActive(lookupExtImage, active, false);
            InvalidateLookupExtImageCache();
        }
        
        /// <summary>
        /// Saves a lookup ext image
        /// </summary>
        /// <param name="oldObject">Old DOLookupExtImage object</param>
        /// <param name="newObject">DOLookupExtImage object</param>
        public void SaveLookupExtImage(DOLookupExtImage oldObject, DOLookupExtImage newObject)
        {
            Boolean beginTransaction = Dbe.BeginTransaction();

            try
            {
                Dbe.Save(oldObject, newObject);
                Dbe.CommitTransaction(beginTransaction);
                InvalidateLookupExtImageCache();
            }
            catch
            {
                Dbe.RollbackTransaction(beginTransaction);
                throw;
            }
        }

        /// <summary>
        /// Delete a lookup ext image
        /// </summary>
        /// <param name="lookupExtImage">DOLookupExtImage object</param>
        public void DeleteLookupExtImage(DOLookupExtImage lookupExtImage)
        {
            Boolean beginTransaction = Dbe.BeginTransaction();

            try
            {
                Dbe.Delete(lookupExtImage);
                Dbe.CommitTransaction(beginTransaction);
                InvalidateLookupExtImageCache();
            }
            catch
            {
                Dbe.RollbackTransaction(beginTransaction);
                throw;
            }
        }

        /// <summary>
        /// Selects the lookup ext image
        /// </summary>
        /// <param name="collection">The collection</param>
        /// <returns>lookup ext image</returns>
        private DOBaseCollection SelectLookupExtImageCollection(LookupExtImageCollection collection)
        {
            DOBaseCollection lookupExtImageCollection = new DOBaseCollection();

            foreach (DOLookupExtImage dataObject in SelectLookupExtImageCollection())
            {
                // Images in the Common collection are shared, so they appear in every collection's
                // list as well as in the requested one.
                if (dataObject.Collection == collection || dataObject.Collection == LookupExtImageCollection.Common)
                {
                    lookupExtImageCollection.Add(dataObject);
                }
            }

            return lookupExtImageCollection;
        }

        /// <summary>
        /// Selects the lookup ext image cache collection
        /// </summary>
        /// <returns>lookup ext image cache collection</returns>
        private DOBaseCollection SelectLookupExtImageCollection()
        {
            String key = GetKey(nameof(SelectLookupExtImageCollection));

            Boolean forceReload = false;

            if (base.CacheMode != CacheMode.Disabled)
            {
                // Check modified date, is it the lastest?
                DateTime cacheHit = ((DABase)Dbe).CurrentDateTime;

                // This uses CacheSecondsUser instead of the licence interval that report specs
                // use, so image changes made outside this class show up on a different schedule.
                if (BRBase.EnvironmentCache.GetCacheHit(key).AddSeconds(CacheSecondsUser) < cacheHit)
                {
                    DateTime lastCacheDate = BRBase.EnvironmentCache.GetCacheCreation(key);
                    DateTime lastModifiedDate = this.GetLookupExtImageLatestDate();

                    // A reload happens only when an image has a modified date later than the
                    // cache creation. Deleting an image is picked up only through the cache being
                    // cleared.
                    forceReload = lastModifiedDate > lastCacheDate;
                    
                    // Update cache hit date
                    BRBase.EnvironmentCache.SetCacheHit(key, cacheHit);
                }
            }

            DOBaseCollection lookupExtImageCollection = BRBase.EnvironmentCache.GetCollection(key);
                
            if (lookupExtImageCollection == null || forceReload)
            {
                // The ordering by collection and then sequence decides the order of every list
                // filtered from this cache.
                lookupExtImageCollection = Dbe.SelectOrderBy(typeof(DOLookupExtImage), "Collection, Sequence");

                BRBase.EnvironmentCache.SetCollection(key, lookupExtImageCollection, ((DABase)Dbe).CurrentDateTime);
            }

            // A copy is returned so that Remove and GetActiveItems on the result do not change the
            // cached collection.
            return lookupExtImageCollection.GetAllItems();
        }

        /// <summary>
        /// Get the lastest lookup ext image date
        /// </summary>
        /// <returns>The latest date</returns>
        private DateTime GetLookupExtImageLatestDate()
        {
            DOLookupExtImage dataObject = (DOLookupExtImage)Dbe.SelectWhereSingleObject(typeof(DOLookupExtImage), DOLookupExtImage.FilterLastModified);

            if (dataObject != null)
            {
                return dataObject.ModifiedDate;
            }

            return DateTime.MinValue;
        }

        /// <summary>
        /// Invalidates the lookup ext image cache
        /// </summary>
        private void InvalidateLookupExtImageCache()
        {
            String key = this.GetKey(nameof(SelectLookupExtImageCollection));

            BRBase.EnvironmentCache.Invalidate(key);
        }
    }
}
