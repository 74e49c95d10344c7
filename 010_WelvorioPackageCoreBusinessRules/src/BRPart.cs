/*
 * Applies the business rules for parts: it creates parts with tax defaults, reads them through a
 * shared cached collection, saves and deletes them inside transactions, and searches them and
 * their usage through stored procedures. Data access and the collaborating business-rule objects
 * are created lazily and share this instance's session and connection adapter. The cached part
 * list is reloaded only when it is missing, or when the user timeout has passed and the newest
 * part modification is later than the cache's creation. Any save or delete that commits clears the
 * cache, so the next read rebuilds it.
 */
using System;
using System.Collections.Generic;
using GarveRo.Core.BusinessRules;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataAccess;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.Package.Core.BusinessRules
{
	public class BRPart : BRBase
	{
		/// <summary>
		/// Holds the DAPart property's instance once created; building it reads the general config,
		/// so it also creates BREnvironment.
		/// </summary>
		DAPart _daPart;
		BREnvironment _brEnvironment;
		BRCompany _brCompany;
		BRTrade _brTrade;
		BRVehicle _brVehicle;
		BRInterface _brInterface;

		/// <summary>
		/// Passes a null connection adapter, leaving the base class to decide which connection to
		/// use.
		/// </summary>
		public BRPart(UserSessionContextBase userSession)
			: this(userSession, null)
		{
		}

		public BRPart(UserSessionContextBase userSession, IConnectionAdapter connectionAdapter)
			: base(userSession, connectionAdapter)
		{
		}

		DAPart DAPart
		{
			get
			{
				if (_daPart == null)
				{
					_daPart = new DAPart(CurrentUserSession, CurrentConnectionAdapter, BREnvironment.SelectConfigGeneral().BaseTimeZoneInfo);
				}
				return _daPart;
			}
		}

		/// <summary>
		/// Each business-rule property below builds its object on first access and copies CacheMode
		/// and OperatingMode as they are at that moment. Later changes to this instance's modes do
		/// not reach objects already built.
		/// </summary>
		BREnvironment BREnvironment
		{
			get
			{
				if (_brEnvironment == null)
				{
					_brEnvironment = new BREnvironment(CurrentUserSession, CurrentConnectionAdapter)
					{
						CacheMode = CacheMode,
						OperatingMode = OperatingMode
					};
				}
				return _brEnvironment;
			}
		}

		BRCompany BRCompany
		{
			get
			{
				if (_brCompany == null)
				{
					_brCompany = new BRCompany(CurrentUserSession, CurrentConnectionAdapter)
					{
						CacheMode = CacheMode,
						OperatingMode = OperatingMode
					};
				}
				return _brCompany;
			}
		}

		BRTrade BRTrade
		{
			get
			{
				if (_brTrade == null)
				{
					_brTrade = new BRTrade(CurrentUserSession, CurrentConnectionAdapter)
					{
						CacheMode = CacheMode,
						OperatingMode = OperatingMode
					};
				}
				return _brTrade;
			}
		}

		BRVehicle BRVehicle
		{
			get
			{
				if (_brVehicle == null)
				{
					_brVehicle = new BRVehicle(CurrentUserSession, CurrentConnectionAdapter)
					{
						CacheMode = CacheMode,
						OperatingMode = OperatingMode
					};
				}
				return _brVehicle;
			}
		}

		BRInterface BRInterface
		{
			get
			{
				if (_brInterface == null)
				{
					_brInterface = new BRInterface(CurrentUserSession, CurrentConnectionAdapter)
					{
						CacheMode = CacheMode,
						OperatingMode = OperatingMode
					};
				}
				return _brInterface;
			}
		}

		#region Parts

		/// <summary>
		/// Nothing is saved here. Purchase and sale tax status both start as the base tax status
		/// from the general config.
		/// </summary>
		public DOPart CreatePart()
		{
			var part = new DOPart();

			// Get defaults
			var configGeneral = BREnvironment.SelectConfigGeneral();
			part.PurTaxStatusEnum = configGeneral.BaseTaxStatus.TaxStatusEnum;
			part.SaleTaxStatusEnum = configGeneral.BaseTaxStatus.TaxStatusEnum;

			return part;
		}

		public DOPart SelectPart(Guid id)
		{
			return (DOPart)DAPart.Get(id);
		}

		/// <summary>
		/// Reads from the cached list in selectParts. Unless includeNone is set, the item keyed by
		/// Guid.Empty is removed. Unless includeInactive is set, includeId is passed to
		/// GetActiveItems.
		/// </summary>
		public DOBaseCollection SelectParts(Guid includeId, bool includeInactive, bool includeNone)
		{
			var parts = selectParts();

			// Remove unselected items
			if (!includeNone)
			{
				parts.Remove(Guid.Empty);
			}
			if (!includeInactive)
			{
				parts = parts.GetActiveItems(includeId);
			}
			return parts;
		}

		void populateValues(DOPart doPart)
		{
			populateValues(doPart, true);
		}

		/// <summary>
		/// Suppliers and dealerships are loaded one by one only when the object is not already set,
		/// its id is not empty and populateContacts is true. Category and both tax statuses are
		/// always reloaded. The list builders pass false because they attach contacts from lists
		/// they have already fetched.
		/// </summary>
		private void populateValues(DOPart doPart, bool populateContacts)
		{
			// Get supplier
			if (doPart.PrefSupplier == null && doPart.PrefSupplierId != Guid.Empty && populateContacts)
			{
				doPart.PrefSupplier = BRCompany.SelectSupplier(doPart.PrefSupplierId);
			}

			// Get dealership 
			if (doPart.Dealership == null && doPart.DealershipId != Guid.Empty && populateContacts)
			{
				doPart.Dealership = BRCompany.SelectDealership(doPart.DealershipId);
			}

			// Get supporting information
		    doPart.Category = BREnvironment.SelectLookupExternal(doPart.CategoryId);
			doPart.PurTaxStatus = BREnvironment.SelectTaxStatus(doPart.PurTaxStatusEnum);
			doPart.SaleTaxStatus = BREnvironment.SelectTaxStatus(doPart.SaleTaxStatusEnum);
		}


		// Save
		public void SavePart(DOPart oldObject, DOPart newObject)
		{
			var transactionStarted = DAPart.BeginTransaction();
			try
			{
				// Save part
				DAPart.Save(oldObject, newObject);

				// Save part stocktake record
				DAPart.Save(oldObject?.PartStocktakes, newObject.PartStocktakes);

				// Commit!
				DAPart.CommitTransaction(transactionStarted);

				// Clear off cache
				invalidateCache();
			}
			catch
			{
				// If there was a problem, need to roll back
				DAPart.RollbackTransaction(transactionStarted);

				// Rethrow exception
				throw;
			}
		}


		// Delete
		public void DeletePart(DOPart part)
		{
			var transactionStarted = DAPart.BeginTransaction();
			try
			{
				// Delete part
				DAPart.Delete(part);

				// Commit Changes
				DAPart.CommitTransaction(transactionStarted);

				// Clear off cache
				invalidateCache();
			}
			catch
			{
				// If there was a problem, need to roll back
				DAPart.RollbackTransaction(transactionStarted);

				// Rethrow
				throw;
			}
		}

		/// <summary>
		/// The procedure is scoped to the session's owner. Suppliers and dealerships are fetched
		/// once as whole lists and matched to each result by id, which avoids a query for every
		/// part.
		/// </summary>
		public DOBaseCollection SearchParts(Guid dealershipId, Guid supplierId, string query, bool includeInactive)
		{
			var parts = DAPart.ExecuteProcedureCollection(typeof(DOPartResult), BRSQLServerDynamicRoutines.SearchParts, CurrentUserSession.OwnerId, dealershipId, supplierId, query, includeInactive);
			var dealerships = BRCompany.SelectDealerships(Guid.Empty, true);
			var suppliers = populateSearchPartsResultList(parts);
			foreach (DOPartResult part in parts)
			{
				if (part.PrefSupplierId != Guid.Empty)
				{
					part.PrefSupplier = (DOContactBase)suppliers.Get(part.PrefSupplierId);
				}
				if (part.DealershipId != Guid.Empty)
				{
					part.Dealership = (DOContactBase)dealerships.Get(part.DealershipId);
				}
				populateValues(part, false);
			}
			return parts;
		}

		#endregion Parts

		#region Caching

		/// <summary>
		/// Example: if CacheSecondsUser is 60 and the last hit was at 10:00:00, a call at 10:00:30
		/// uses the cache unchecked. A call at 10:01:10 looks up the newest modified date; if that
		/// is 10:00:50 and the cache was created at 10:00:00, the list reloads. The hit time is
		/// reset either way. With CacheMode Disabled, the check is skipped and the list loads only
		/// when the cache returns nothing.
		/// </summary>
		private DOBaseCollection selectParts()
		{
			var cacheKey = GetKey("Parts");
			var refresh = false;

			if (CacheMode != CacheMode.Disabled)
			{
				// Check cache hit date against user timeout
				var currentDateTime = DAPart.CurrentDateTime;
				if (EnvironmentCache.GetCacheHit(cacheKey).AddSeconds(CacheSecondsUser) < currentDateTime)
				{
					// If surpassed user timeout, compare modified date of last record
					var cacheDateTime = EnvironmentCache.GetCacheCreation(cacheKey);
					var modifiedDateTime = findModifiedDateTime();
					refresh = modifiedDateTime > cacheDateTime;

					// Update cache hit time
					EnvironmentCache.SetCacheHit(cacheKey, currentDateTime);
				}
			}

			// Get collection from cache
			var parts = EnvironmentCache.GetCollection(cacheKey);
			if (parts == null || refresh)
			{
				// Get live collection
				parts = DAPart.SelectOrderBy(typeof(DOPart), DOPart.OrderByName);
				var dealerships = BRCompany.SelectDealerships(Guid.Empty, true);
				var suppliers = populateSearchPartsResultList(parts);
				foreach (DOPart part in parts)
				{
					if (part.PrefSupplierId != Guid.Empty)
					{
						part.PrefSupplier = (DOContactBase)suppliers.Get(part.PrefSupplierId);
					}
					if (part.DealershipId != Guid.Empty)
					{
						part.Dealership = (DOContactBase)dealerships.Get(part.DealershipId);
					}
					populateValues(part, false);
				}

				// Add collection to cache
				EnvironmentCache.SetCollection(cacheKey, parts, DAPart.CurrentDateTime);
			}

			// Return everything from cache
			return parts.GetAllItems();
		}

		/// <summary>
		/// The parameter holds parts. It gathers their preferred supplier ids and starts from the
		/// full supplier list, including inactive ones. Any ids still unmatched are fetched as
		/// contact bases and appended, so parts whose supplier is not in that list still resolve.
		/// </summary>
		private DOBaseCollection populateSearchPartsResultList(DOBaseCollection dealers)
		{
			var suppliersToGet = new List<Guid>();
			foreach (DOPart dod in dealers)
			{
				if (dod.PrefSupplierId != Guid.Empty)
				{
					suppliersToGet.Add(dod.PrefSupplierId);
				}
			}

			var items = BRCompany.SelectSuppliers(SalesStatus.Undefined, Guid.Empty, true);
			foreach (DOContactBase ccb in items)
			{
				if (suppliersToGet.Contains(ccb.Id))
				{
					suppliersToGet.Remove(ccb.Id);
				}
			}
			if (suppliersToGet.Count > 0)
			{
				var supplierBases = BRCompany.SelectContactBases(suppliersToGet.ToArray(), false);
				if (supplierBases != null && supplierBases.Count > 0)
				{
					items.Add(supplierBases);
				}
			}

			return items;
		}

		/// <summary>
		/// Returns DateTime.MinValue when no part matches, so an empty table never forces a refresh
		/// in selectParts.
		/// </summary>
		private DateTime findModifiedDateTime()
		{
			var part = (DOPart)DAPart.SelectWhereSingleObject(typeof(DOPart), DOPart.FilterLastModified);
			if (part != null)
			{
				return part.ModifiedDate;
			}
			return DateTime.MinValue;
		}

		/// <summary>
		/// Uses the same "Parts" key as selectParts.
		/// </summary>
		private void invalidateCache()
		{
			// Remove data from collection
			var cacheKey = GetKey("Parts");
			EnvironmentCache.Invalidate(cacheKey);
		}

		#endregion

		#region Parts Stocktakes

		/// <summary>
		/// The new stocktake is not saved here. It records the part's current stock quantity and
		/// the data layer's current time, and it is written when it is part of the PartStocktakes
		/// that SavePart saves.
		/// </summary>
		public DOPartStocktake CreatePartStocktake(DOPart part)
		{
			var stocktake = new DOPartStocktake();

			// Defaults
			stocktake.PartId = part.PartId;
			stocktake.StockQty = part.StockQty;
			stocktake.StockDate = DAPart.CurrentDateTime;

			return stocktake;
		}

        /// <summary>
        /// Scoped to the session's owner, like SearchParts.
        /// </summary>
        public DOBaseCollection SearchPartUsage(Guid partId)
        {
            return DAPart.ExecuteProcedureCollection(typeof(DOPartUsage), BRSQLServerDynamicRoutines.SearchPartUsages, CurrentUserSession.OwnerId, partId);
        }

        #endregion
    }
}
