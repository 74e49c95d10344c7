/*
 * Serves external and internal lookups, per-user variables, system events and report specs for the
 * environment rules. Lookups and user variables are read through BRBase.EnvironmentCache under
 * keys from GetKey. Every save or delete here that touches a cached type commits through Dbe first
 * and only then invalidates the matching key, so the next read reloads from the database. External
 * lookups and user variables also re-check the database for newer ModifiedDate values once the
 * configured number of seconds has passed since the last cache hit. Internal lookups are held as
 * two cached sets, merged under a lock on each read, and security rights are built from them with
 * report and export specs attached as branches.
 */
using GarveRo.Core.BusinessRules;
using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.DataAccess;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using System;
using System.Collections.Generic;

namespace Welvorio.Package.Core.BusinessRules
{
	public partial class BREnvironment: BRBase
	{
		#region Lookup External

		// Locks for the security rights and the internal lookup caches.
		private static readonly object bsl = new object();
		/// <summary>
		/// bsl is taken only in SelectSecurityRights and bsm only in GetLookupInternalItems;
		/// SelectSecurityRights reaches GetLookupInternalItems while holding bsl, so when both are
		/// held they are taken in the order bsl then bsm.
		/// </summary>
		private static readonly object bsm = new object();


		/// <summary>
		/// Normalises and checks a lookup before it is stored: generic collections lose their
		/// vehicle class, transmission references are cut to two characters, and the Code of the
		/// four vehicle collections must parse to a known enum value, as must the notification
		/// group for NotificationSend. Failures surface as ValidationException with an example of a
		/// valid code.
		/// </summary>
		private void ValidateLookupExternal(DOLookupExternal lookupExternal)
		{
			// Each generic enum value is cast to LookupExternalCollection for the comparison, so
			// this relies on the two enums sharing numeric values for these members.
			foreach (LookupExternalCollectionClassGeneric classGeneric in Enum.GetValues(typeof(LookupExternalCollectionClassGeneric)))
			{
				if (lookupExternal.Collection == (LookupExternalCollection)classGeneric)
				{
					lookupExternal.VehicleClass = VehicleClass.Unknown;
				}
			}
			// Example: a transmission lookup with Reference "ATX" (length 3) is stored with
			// Reference "AT"; references of two characters or fewer are left as they are.
			if (lookupExternal.Collection == (LookupExternalCollection)LookupExternalCollectionYearsGeneric.VehicleTransmission && lookupExternal.Reference.Length > 2)
			{
				lookupExternal.Reference = lookupExternal.Reference.Substring(0, 2);
			}
			if (lookupExternal.Collection == (LookupExternalCollection)LookupExternalCollectionYearsGeneric.VehicleTransmission)
			{
				VehicleTransmissionType transmissionType;
				// The bool returned by Enum.TryParse is not used; on failure it sets the out value
				// to the enum's default, and only the comparison with Unknown below decides
				// whether the code is rejected.
				Enum.TryParse(lookupExternal.Code, out transmissionType);
				if (transmissionType == VehicleTransmissionType.Unknown)
				{
					throw new ValidationException("Transmission type not recognised, enter a valid type e.g. \"AT\" for Automatic.");
				}
			}
			else if (lookupExternal.Collection == (LookupExternalCollection)LookupExternalCollectionYearsGeneric.VehicleEngine)
			{
				VehicleEngineType engineType;
				Enum.TryParse(lookupExternal.Code, out engineType);
				if (engineType == VehicleEngineType.Unknown)
				{
					throw new ValidationException("Engine type not recognised, enter a valid type e.g. \"I4\" for Inline 4.");
				}
			}
			else if (lookupExternal.Collection == (LookupExternalCollection)LookupExternalCollectionYearsGeneric.VehicleFuel)
			{
				VehicleFuelType fuelType;
				Enum.TryParse(lookupExternal.Code, out fuelType);
				if (fuelType == VehicleFuelType.Unknown)
				{
					throw new ValidationException("Fuel type not recognised, enter a valid type e.g. \"DI\" for Diesel.");
				}
			}
			else if (lookupExternal.Collection == (LookupExternalCollection)LookupExternalCollectionYearsGeneric.VehicleDrive)
			{
				VehicleDriveSystem driveSystem;
				Enum.TryParse(lookupExternal.Code, out driveSystem);
				if (driveSystem == VehicleDriveSystem.Unknown)
				{
					throw new ValidationException("Drive system not recognised, enter a valid type e.g. \"FWD\" for Front Wheel Drive.");
				}
			}
			else if (lookupExternal.Collection == LookupExternalCollection.NotificationSend
			&& lookupExternal.GetNotificationGroup() == NotificationGroup.Unknown)
			{
				throw new ValidationException("Notification not recognised, enter a valid type e.g. \"Email\" or \"SMS\".");
			}
			return;
		}

		/// <summary>
		/// The cache is invalidated only after the commit succeeds; on any exception the
		/// transaction is rolled back, the exception is rethrown and the cached lookups are left as
		/// they were.
		/// </summary>
		public void DeleteLookupExternal(DOLookupExternal lookupExternal)
		{
			bool transaction;
			transaction = Dbe.BeginTransaction();
			try
			{
				Dbe.Delete(lookupExternal);
				Dbe.CommitTransaction(transaction);
				InvalidateLookupExternalCache();
			}
			catch
			{
				Dbe.RollbackTransaction(transaction);
				throw;
			}
		}

		/// <summary>
		/// Builds a fresh collection of lookups in the given collection whose class matches, with
		/// VehicleClass.Any acting as a wildcard, plus every CommonLookups item whatever its class.
		/// Example: (Any, VehicleEngine) returns engine lookups of every class together with all
		/// common lookups.
		/// </summary>
		private DOBaseCollection FilterLookupExternalCache(VehicleClass vehicleClass, LookupExternalCollection collection)
		{
			DOBaseCollection result;
			result = new DOBaseCollection();
			foreach (DOLookupExternal lookupExternal in GetLookupExternalCache(true))
			{
				if ((lookupExternal.Collection == collection && (lookupExternal.VehicleClass == vehicleClass || vehicleClass == VehicleClass.Any)) || lookupExternal.Collection == LookupExternalCollection.CommonLookups) {
					result.Add(lookupExternal);
				}
			}
			return result;
		}

		/// <summary>
		/// Returns the cached external lookups, reloading them when they are missing or found
		/// stale. With CacheSecondsTransaction of 60 and a last hit 30 seconds ago, no query runs;
		/// after 65 seconds the newest ModifiedDate is read, the cache is marked expired only if
		/// that is later than the cache creation time, and the hit time is reset either way. Under
		/// CacheMode.NeverExpires only a missing entry, for example after
		/// InvalidateLookupExternalCache, causes a reload.
		/// </summary>
		private DOBaseCollection GetLookupExternalCache(bool allItems)
		{
			string key;
			bool expired;
			DOBaseCollection lookupExternalCollection;
			key = GetKey(EnvironmentCacheName.Lookups);
			expired = false;
			if ((base.CacheMode != CacheMode.NeverExpires))
			{
				DateTime now;
				now = Dbe.CurrentDateTime;
				if (((BRBase.EnvironmentCache.GetCacheHit(key).AddSeconds(base.CacheSecondsTransaction)) < now))
				{
					DateTime cacheCreation = BRBase.EnvironmentCache.GetCacheCreation(key);
					DateTime lastModified = GetLookupExternalLastModified();
					expired = (lastModified > cacheCreation);
					BRBase.EnvironmentCache.SetCacheHit(key, now);
				}
			}
			lookupExternalCollection = BRBase.EnvironmentCache.GetCollection(key);
			if (((lookupExternalCollection == null) || expired))
			{
				// On reload the items are taken in sequence order, which decides which item
				// GetFirstItem finds below.
				lookupExternalCollection = Dbe.SelectOrderBy(typeof(DOLookupExternal), DOLookupExternal.OrderBySequence);
				DOLookupExternal firstModified;
				firstModified = lookupExternalCollection.GetFirstItem<DOLookupExternal>(x => (x.ModifiedDate > DOBase.DataCreationDate));
				DOLookupInternal lookupMode;
				// Reloading external lookups also updates the LookupExternal entry of the internal
				// lookups: it becomes active and takes the name of the first external lookup
				// modified after DOBase.DataCreationDate when that item is applicable, and is
				// deactivated otherwise.
				lookupMode = GetLookupInternalItems(false).GetFirstItem<DOLookupInternal>(x => (x.Member == (int)LookupMode.LookupExternal));
				if ((lookupMode != null))
				{
					if (((firstModified != null) && firstModified.IsApplicable)) {
						lookupMode.Active = true;
						lookupMode.Name = firstModified.Name;
					}
					else {
						lookupMode.Active = false;
					}
				}
				// allItems true returns GetAllItems of the tree-built collection, false returns
				// the collection as cached; FilterLookupExternalCache uses the former.
				lookupExternalCollection.BuildTree(true);
				BRBase.EnvironmentCache.SetCollection(key, lookupExternalCollection, Dbe.CurrentDateTime);
			}
			if (allItems) {
				return lookupExternalCollection.GetAllItems();
			}
			return lookupExternalCollection;
		}

		/// <summary>
		/// DateTime.MinValue when no row is returned makes the caller's "lastModified &gt;
		/// cacheCreation" test false, so an empty table never marks the cache expired.
		/// </summary>
		private DateTime GetLookupExternalLastModified()
		{
			DOLookupExternal lookupExternal;
			lookupExternal = (DOLookupExternal)Dbe.SelectWhereSingleObject(typeof(DOLookupExternal), DOLookupExternal.FilterLastModified);
			if ((lookupExternal != null)) {
				return lookupExternal.ModifiedDate;
			}
			return DateTime.MinValue;
		}

		private void InvalidateLookupExternalCache()
		{
			string key;
			key = GetKey(EnvironmentCacheName.Lookups);
			BRBase.EnvironmentCache.Invalidate(key);
		}
		#endregion

		#region Lookup Internals

		/// <summary>
		/// Looks the id up across both merged internal sets, inactive items included; returns null
		/// for an unknown id, which the two callers below turn into string.Empty and 0.
		/// </summary>
		public DOLookupInternal SelectLookupInternal(Guid id)
		{
			DOLookupInternal lookupInternal;
			lookupInternal = (DOLookupInternal)GetLookupInternalItems(false).Get(id);
			return lookupInternal;
		}

		public string SelectLookupInternalCaption(Guid id)
		{
			DOLookupInternal lookupInternal;
			lookupInternal = SelectLookupInternal(id);
			if ((lookupInternal == null)) {
				return string.Empty;
			}
			return lookupInternal.Caption;
		}

		public int SelectLookupInternalEnum(Guid id)
		{
			DOLookupInternal lookupInternal;
			lookupInternal = SelectLookupInternal(id);
			if ((lookupInternal == null)) {
				return 0;
			}
			return lookupInternal.Member;
		}

		/// <summary>
		/// Searches the admin view (inactive items included, the Guid.Empty entry excluded) and
		/// returns the first item whose Member matches, or null when none does.
		/// </summary>
		public DOLookupInternal SelectLookupInternal(LookupInternalCollection collection, int member)
		{
			foreach (DOLookupInternal lookupInternal in SelectLookupInternalCollectionAdmin(collection))
			{
				if (lookupInternal.Member == member)
				{
					return lookupInternal;
				}
			}
			return null;
		}

		public DOBaseCollection SelectLookupInternalCollectionAdmin(LookupInternalCollection collection)
		{
			return GetLookupInternalCollection(collection, Guid.Empty, true, false);
		}

		/// <summary>
		/// Unlike the admin view this drops inactive items through GetActiveItems, which is handed
		/// includeId, and keeps the Guid.Empty entry only when includeNone is true.
		/// </summary>
		public DOBaseCollection SelectLookupInternalCollection(LookupInternalCollection collection, Guid includeId, bool includeNone)
		{
			return GetLookupInternalCollection(collection, includeId, false, includeNone);
		}

		private DOBaseCollection GetLookupInternalCollection(LookupInternalCollection collection, Guid includeId, bool includeInactive, bool includeNone)
		{
			// GetLookupInternalCacheByCollection builds a new collection on each call, so removing
			// the Guid.Empty entry here does not change the cached sets.
			DOBaseCollection DOLookupInternalCollection = GetLookupInternalCacheByCollection(collection);
			if ((!includeNone))
			{
				DOLookupInternalCollection.Remove(Guid.Empty);
			}
			if ((!includeInactive))
			{
				DOLookupInternalCollection = DOLookupInternalCollection.GetActiveItems(includeId);
			}
			return DOLookupInternalCollection;
		}

		/// <summary>
		/// Keeps the order of the input collection; an empty members array yields an empty result,
		/// and a member value listed twice adds the matching item twice.
		/// </summary>
		public DOBaseCollection FilterLookupInternalCollection(DOBaseCollection lookupInternalCollection, int[] members)
		{
			DOBaseCollection result;
			result = new DOBaseCollection();
			foreach (DOLookupInternal lookupInternal in lookupInternalCollection)
			{
				foreach (int member in members)
				{
					if (lookupInternal.Member == member)
					{
						result.Add(lookupInternal);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Builds the security-rights tree from the active internal rights and then attaches, as
		/// branches, the report specs behind each report right and all export specs under the
		/// Export right. The trade-in right gathers three spec types (list, columns and cards) into
		/// one branch set. The whole build runs under bsl.
		/// </summary>
		public DOBaseCollection SelectSecurityRights()
		{
			lock (bsl)
			{
				DOBaseCollection securityRights = GetLookupInternalCollection(LookupInternalCollection.SecurityRights, Guid.Empty, false, false);
				DOBaseCollection reportSpecs = GetLatestReportSpecCollection();
				AddReportSecurityRights(securityRights, SecurityRight.ReportROAListDetailRoad, SelectReportSpecs(reportSpecs, ReportSpecType.PROAListDetailRoad));
				AddReportSecurityRights(securityRights, SecurityRight.ReportROAListLineRoad, SelectReportSpecs(reportSpecs, ReportSpecType.PROAListLineRoad));
				AddReportSecurityRights(securityRights, SecurityRight.ReportROAListDetailPrint, SelectReportSpecs(reportSpecs, ReportSpecType.PROAListDetailPrint));
				AddReportSecurityRights(securityRights, SecurityRight.ReportROAListLinePrint, SelectReportSpecs(reportSpecs, ReportSpecType.PROAListLinePrint));
				AddReportSecurityRights(securityRights, SecurityRight.ReportROAListLocationRoad, SelectReportSpecs(reportSpecs, ReportSpecType.PROAListLocationRoad));
				AddReportSecurityRights(securityRights, SecurityRight.ReportROAListLocationPrint, SelectReportSpecs(reportSpecs, ReportSpecType.PROAListLocationPrint));
				DOBaseCollection tradeInReports = new DOBaseCollection();
				tradeInReports.Add(SelectReportSpecs(reportSpecs, ReportSpecType.PList));
				tradeInReports.Add(SelectReportSpecs(reportSpecs, ReportSpecType.PListColumns));
				tradeInReports.Add(SelectReportSpecs(reportSpecs, ReportSpecType.PListCards));
				AddReportSecurityRights(securityRights, SecurityRight.ReportTradeIn, tradeInReports);
				SetSecurityRightBranches(securityRights, SecurityRight.Export, Interface.SelectExportSpecs(Guid.Empty));
				return securityRights;
			}
		}

		/// <summary>
		/// Keeps specs whose SpecFunc is Unknown and every non-custom spec, so only custom specs
		/// that carry a function are left out of the branches.
		/// </summary>
		private void AddReportSecurityRights(DOBaseCollection securityRights, SecurityRight securityRight, DOBaseCollection reportSpecs)
		{
			DOBaseCollection applicableSpecs = new DOBaseCollection();
			foreach (DOReportSpec reportSpec in reportSpecs)
			{
				if (((reportSpec.SpecFunc == ReportSpecFunction.Unknown) || !reportSpec.IsCustom))
				{
					applicableSpecs.Add(reportSpec);
				}
			}
			SetSecurityRightBranches(securityRights, securityRight, applicableSpecs);
		}

		/// <summary>
		/// Walks the tree depth-first; each DOLookupInternal node whose Member equals the right has
		/// its Branches replaced by new nodes copying only Id and Name from the items, and nodes
		/// that do not match are searched recursively. A matching node is not searched further, and
		/// items of other types are skipped.
		/// </summary>
		private void SetSecurityRightBranches(DOBaseCollection securityRights, SecurityRight securityRight, DOBaseCollection items)
		{
			foreach (DOBase item in securityRights)
			{
				DOLookupInternal lookupInternal;
				lookupInternal = (item as DOLookupInternal);
				if (lookupInternal != null)
				{
					if ((lookupInternal.Member == (int)securityRight))
					{
						DOBaseCollection branches;
						branches = new DOBaseCollection();
						foreach (DOBase source in items)
						{
							DOLookupInternal branch;
							branch = new DOLookupInternal();
							branch.Id = source.Id;
							branch.Name = source.Name;
							branches.Add(branch);
						}
						lookupInternal.Branches.Set(branches);
					}
					else
					{
						SetSecurityRightBranches(lookupInternal.Branches, securityRight, items);
					}
				}
			}
		}

		/// <summary>
		/// Both internal cache keys are invalidated after the commit, since the saved item may
		/// belong to either the shared or the unique set.
		/// </summary>
		public void SaveLookupInternal(DOLookupInternal oldObject, DOLookupInternal newObject)
		{
			bool transaction;
			transaction = Dbe.BeginTransaction();
			try
			{
				Dbe.Save(oldObject, newObject);
				Dbe.CommitTransaction(transaction);
				InvalidateLookupInternalCache();
			}
			catch
			{
				Dbe.RollbackTransaction(transaction);
				throw;
			}
		}

		public void DeleteLookupInternal(DOLookupExternal lookupInternal)
		{
			bool transaction;
			transaction = Dbe.BeginTransaction();
			try
			{
				Dbe.Delete(lookupInternal);
				Dbe.CommitTransaction(transaction);
				InvalidateLookupInternalCache();
			}
			catch
			{
				Dbe.RollbackTransaction(transaction);
				throw;
			}
		}

		public DOLookupInternal GetLookupInternalCache(Guid id)
		{
			DOLookupInternal lookupInternal;
			lookupInternal = (DOLookupInternal)GetLookupInternalItems(false).Get(id);
			return lookupInternal;
		}

		/// <summary>
		/// Items whose Collection is LookupInternalCollection.Any are included for every requested
		/// collection.
		/// </summary>
		private DOBaseCollection GetLookupInternalCacheByCollection(LookupInternalCollection collection) {
			DOBaseCollection result;
			result = new DOBaseCollection();
			foreach (DOLookupInternal lookupInternal in GetLookupInternalItems(true))
			{
				if (((lookupInternal.Collection == collection) || (lookupInternal.Collection == LookupInternalCollection.Any))) {
					result.Add(lookupInternal);
				}
			}
			return result;
		}

		/// <summary>
		/// Merges the shared set and then the unique set into a new collection on every call; bsm
		/// makes the load-if-missing step in GetLookupInternalCacheCollection run for one caller at
		/// a time.
		/// </summary>
		private DOBaseCollection GetLookupInternalItems(bool allItems)
		{
			lock (bsm)
			{
				DOBaseCollection lookupInternalCollection;
				lookupInternalCollection = new DOBaseCollection();
				lookupInternalCollection.Add(GetLookupInternalCacheCollection(allItems, GetLookupInternalAllKey(), DOLookupInternal.SharedLookups));
				lookupInternalCollection.Add(GetLookupInternalCacheCollection(allItems, GetLookupInternalModifiedKey(), DOLookupInternal.UniqueLookups));
				return lookupInternalCollection;
			}
		}

		/// <summary>
		/// Unlike external lookups there is no time-based check here: a set is loaded from the
		/// database only when its key is absent, which happens after InvalidateLookupInternalCache.
		/// </summary>
		private DOBaseCollection GetLookupInternalCacheCollection(bool allItems, string key, string whereClause)
		{
			DOBaseCollection lookupInternalCollection;
			lookupInternalCollection = BRBase.EnvironmentCache.GetCollection(key);
			if ((lookupInternalCollection == null))
			{
				lookupInternalCollection = Dbe.SelectWhere(typeof(DOLookupInternal), whereClause);
				lookupInternalCollection.BuildTree(false);
				BRBase.EnvironmentCache.SetCollection(key, lookupInternalCollection, Dbe.CurrentDateTime);
			}
			if (allItems) {
				return lookupInternalCollection.GetAllItems();
			}
			return lookupInternalCollection;
		}

		private string GetLookupInternalAllKey()
		{
			return GetKey(EnvironmentCacheName.Lookups, DOLookupInternal.SharedLookups);
		}

		private string GetLookupInternalModifiedKey()
		{
			return GetKey(EnvironmentCacheName.Lookups, DOLookupInternal.UniqueLookups);
		}

		private void InvalidateLookupInternalCache()
		{
			BRBase.EnvironmentCache.Invalidate(GetLookupInternalAllKey());
			BRBase.EnvironmentCache.Invalidate(GetLookupInternalModifiedKey());
		}
		#endregion

		#region User Variables

		public DOUserVariable SelectUserVariable(UserVariableCategory category, UserVariableSubCategory subCategory)
		{
			return FindUserVariable(base.CurrentUserSession.OwnerId, category, subCategory, string.Empty);
		}

		public DOUserVariable SelectUserVariable(UserVariableCategory category, UserVariableSubCategory subCategory, string name)
		{
			return FindUserVariable(base.CurrentUserSession.OwnerId, category, subCategory, name);
		}

		/// <summary>
		/// Matches on category, sub-category and name (string.Empty for unnamed variables). A
		/// variable owned by userId wins over a default with an empty UserId; if several rows of
		/// the same kind match, the last one in cache order is returned, and null when nothing
		/// matches.
		/// </summary>
		private DOUserVariable FindUserVariable(Guid userId, UserVariableCategory category, UserVariableSubCategory subCategory, string name)
		{
			DOUserVariable defaultVariable = null;
			DOUserVariable userVariable = null;
			foreach (DOUserVariable variable in GetUserVariableCache())
			{
				if (variable.Category == category && variable.SubCategory == subCategory && variable.Name == name)
				{
					if (variable.UserId == userId)
					{
						userVariable = variable;
					}
					else if (variable.UserId == Guid.Empty)
					{
						defaultVariable = variable;
					}
				}
			}
			if (userVariable != null)
			{
				return userVariable;
			}
			return defaultVariable;
		}

		public void SaveUserVariable(UserVariableCategory category, UserVariableSubCategory subCategory, string variable)
		{
			StoreUserVariable(base.CurrentUserSession.OwnerId, category, subCategory, string.Empty, variable);
		}

		public void SaveUserVariable(UserVariableCategory category, UserVariableSubCategory subCategory, string name, string variable)
		{
			StoreUserVariable(base.CurrentUserSession.OwnerId, category, subCategory, name, variable);
		}

		/// <summary>
		/// Inserts a new row when no match is found, updates the match only when its value differs,
		/// and leaves the database and cache untouched when the value is unchanged.
		/// </summary>
		private void StoreUserVariable(Guid userId, UserVariableCategory category, UserVariableSubCategory subCategory, string name, string variable)
		{
			DOUserVariable existing;
			existing = FindUserVariable(userId, category, subCategory, name);
			if ((existing == null))
			{
				DOUserVariable userVariable;
				userVariable = new DOUserVariable();
				userVariable.UserId = userId;
				userVariable.Category = category;
				userVariable.SubCategory = subCategory;
				userVariable.Name = name;
				userVariable.Variable = variable;
				Dbe.Save(null, userVariable);
				InvalidateUserVariableCache();
			}
			else if ((existing.Variable != variable))
			{
				existing.Variable = variable;
				Dbe.Save(null, existing);
				InvalidateUserVariableCache();
			}
		}

		/// <summary>
		/// Queries the database directly rather than the cache, so rows for any user, not only the
		/// current session's owner, can be deleted.
		/// </summary>
		public void DeleteUserVariables(Guid userId)
		{
			DOBaseCollection userVariables = Dbe.SelectWhere(typeof(DOUserVariable), DOUserVariable.FieldNameUserId, userId);
			if (userVariables != null)
			{
				Dbe.Delete(userVariables);
				InvalidateUserVariableCache();
			}
		}

		public void DeleteUserVariables(UserVariableCategory category, UserVariableSubCategory subCategory)
		{
			RemoveUserVariables(base.CurrentUserSession.OwnerId, category, subCategory);
		}

		/// <summary>
		/// Only rows owned by userId are removed; default rows with an empty UserId stay. Nothing
		/// is deleted and the cache stays valid when no row matches.
		/// </summary>
		private void RemoveUserVariables(Guid userId, UserVariableCategory category, UserVariableSubCategory subCategory)
		{
			DOBaseCollection userVariables = new DOBaseCollection();
			foreach (DOUserVariable userVariable in GetUserVariableCache())
			{
				if (userVariable.Category == category && userVariable.SubCategory == subCategory && userVariable.UserId == userId)
				{
					userVariables.Add(userVariable);
				}
			}
			if (userVariables != null)
			{
				if (userVariables.Count > 0)
				{
					Dbe.Delete(userVariables);
					InvalidateUserVariableCache();
				}
			}
		}

		public void DeleteUserVariables(UserVariableCategory category, UserVariableSubCategory subCategory, string name)
		{
			RemoveUserVariables(base.CurrentUserSession.OwnerId, category, subCategory, name);
		}

		private void RemoveUserVariables(Guid userId, UserVariableCategory category, UserVariableSubCategory subCategory, string name)
		{
			DOBaseCollection userVariables = new DOBaseCollection();
			foreach (DOUserVariable userVariable in GetUserVariableCache())
			{
				if (userVariable.Category == category && userVariable.SubCategory == subCategory && userVariable.Name == name && userVariable.UserId == userId)
				{
					userVariables.Add(userVariable);
				}
			}
			if ((userVariables != null) && userVariables.Count > 0)
			{
				Dbe.Delete(userVariables);
				InvalidateUserVariableCache();
			}
		}

		/// <summary>
		/// Same staleness scheme as GetLookupExternalCache, timed by CacheSecondsUser. On reload
		/// only the rows matching DOUserVariable.FilterUser for the current session's owner are
		/// loaded, so the user lookups above search that set.
		/// </summary>
		private DOBaseCollection GetUserVariableCache()
		{
			string key;
			bool expired;
			DOBaseCollection userVariables;
			key = GetKey(EnvironmentCacheName.UserVariables);
			expired = false;
			if ((base.CacheMode != CacheMode.NeverExpires))
			{
				DateTime now;
				now = Dbe.CurrentDateTime;
				if ((BRBase.EnvironmentCache.GetCacheHit(key).AddSeconds(base.CacheSecondsUser) < now))
				{
					DateTime cacheCreation = BRBase.EnvironmentCache.GetCacheCreation(key);
					DateTime lastModified = GetUserVariableLastModified();
					expired = (lastModified > cacheCreation);
					BRBase.EnvironmentCache.SetCacheHit(key, now);
				}
			}
			userVariables = BRBase.EnvironmentCache.GetCollection(key);
			if (((userVariables == null) || expired))
			{
				userVariables = Dbe.SelectWhere(typeof(DOUserVariable), DOUserVariable.FilterUser, base.CurrentUserSession.OwnerId);
				BRBase.EnvironmentCache.SetCollection(key, userVariables, Dbe.CurrentDateTime);
			}
			return userVariables.GetAllItems();
		}

		private DateTime GetUserVariableLastModified()
		{
			DOUserVariable userVariable;
			userVariable = (DOUserVariable)Dbe.SelectWhereSingleObject(typeof(DOUserVariable), DOUserVariable.FilterLastModified, base.CurrentUserSession.OwnerId);
			if ((userVariable != null))
			{
				return userVariable.ModifiedDate;
			}
			return DateTime.MinValue;
		}

		private void InvalidateUserVariableCache()
		{
			string key;
			key = GetKey(EnvironmentCacheName.UserVariables);
			BRBase.EnvironmentCache.Invalidate(key);
		}

		#endregion

		#region System Event Management

		/// <summary>
		/// Builds the event without saving it. UserId comes from the application session, while
		/// UserName, DomainName and MachineName come from System.Environment, that is, the account
		/// and machine running the process.
		/// </summary>
		public DOSystemEvent CreateSystemEvent(SystemEventType eventType, SystemEventCategory eventCategory, string eventReference, string eventName, string eventDescription)
		{
			DOSystemEvent systemEvent;
			systemEvent = new DOSystemEvent();
			systemEvent.EventType = eventType;
			systemEvent.EventCategory = eventCategory;
			systemEvent.UserId = base.CurrentUserSession.OwnerId;
			systemEvent.UserName = Environment.UserName;
			systemEvent.DomainName = Environment.UserDomainName;
			systemEvent.MachineName = Environment.MachineName;
			systemEvent.Reference = eventReference;
			systemEvent.Name = eventName;
			systemEvent.Description = eventDescription;
			return systemEvent;
		}

		private void PopulateSystemEvents(DOBaseCollection systemEvents)
		{
			foreach (DOSystemEvent systemEvent in systemEvents)
			{
				PopulateSystemEvent(systemEvent);
			}
		}

		/// <summary>
		/// The category lookup uses SelectLookupInternal on the admin view, so categories that are
		/// now inactive still resolve.
		/// </summary>
		private void PopulateSystemEvent(DOSystemEvent systemEvent)
		{
			systemEvent.User = (DOContact)Company.SelectUsersAdmin().Get(systemEvent.UserId);
			systemEvent.EventCategoryLookup = SelectLookupInternal(LookupInternalCollection.SystemEventCategories, (int)systemEvent.EventCategory);
			return;
		}

		public void SaveSystemEvent(DOSystemEvent oldObject, DOSystemEvent newObject)
		{
			bool transaction;
			transaction = Dbe.BeginTransaction();
			try
			{
				Dbe.Save(oldObject, newObject);
				Dbe.CommitTransaction(transaction);
			}
			catch
			{
				Dbe.RollbackTransaction(transaction);
				throw;
			}
		}

		public void SaveSystemEvent(SystemEventType eventType, SystemEventCategory eventCategory, string eventReference, string eventName, string eventDescription)
		{
			DOSystemEvent systemEvent;
			systemEvent = CreateSystemEvent(eventType, eventCategory, eventReference, eventName, eventDescription);
			SaveSystemEvent(null, systemEvent);
		}

		/// <summary>
		/// Refused with a ValidationException when SandboxMode is enabled. endDate is passed one
		/// day later, so the range handed to the procedure reaches into the day after endDate; each
		/// result then gets its user and category lookup filled in.
		/// </summary>
		public DOBaseCollection SearchSystemEvents(SystemEventType eventType, SystemEventCategory eventCategory, string query, DateTime startDate, DateTime endDate)
		{
			DOConfigGeneral configGeneral;
			configGeneral = SelectConfigGeneral();
			if ((configGeneral.SandboxMode == SandboxMode.Enabled)) {
				throw new ValidationException("Logs search is disabled when 'Demo Mode' is enabled.");
			}
			DOBaseCollection DOSystemEventCollection;
			DOSystemEventCollection = Dbe.ExecuteProcedureCollection(typeof(DOSystemEventResult), "spSystemEventsSelect", base.CurrentUserSession.OwnerId, eventType, eventCategory, query, startDate, endDate.AddDays(1));
			PopulateSystemEvents(DOSystemEventCollection);
			return DOSystemEventCollection;
		}
		#endregion

		#region Report Spec Management

		/// <summary>
		/// New specs are marked custom, so they are the ones AddReportSecurityRights leaves out of
		/// the rights tree once they carry a report function.
		/// </summary>
		public DOReportSpec CreateReport(ReportSpecType reportSpecType)
		{
			DOReportSpec reportSpec;
			reportSpec = new DOReportSpec();
			reportSpec.SpecType = reportSpecType;
			reportSpec.IsCustom = true;
			reportSpec.MarginTop = int.MinValue;
			reportSpec.MarginBottom = int.MinValue;
			reportSpec.MarginLeft = int.MinValue;
			reportSpec.MarginRight = int.MinValue;
			return reportSpec;
		}

		/// <summary>
		/// A built-in, non-custom spec with a report function that is not applicable is swapped for
		/// the first spec returned by SelectReportSpecs for the same function, or null when that
		/// returns none; other specs, including custom ones, are returned as found.
		/// </summary>
		public DOReportSpec SelectReportSpec(Guid id)
		{
			DOReportSpec reportSpec;
			reportSpec = (DOReportSpec)GetLatestReportSpecCollection().Get(id);
			if ((reportSpec != null && reportSpec.SpecFunc != ReportSpecFunction.Unknown && !reportSpec.IsCustom && (reportSpec.IsApplicable == false)))
			{
				DOBaseCollection reportSpecs;
				reportSpecs = SelectReportSpecs(reportSpec.SpecFunc, Guid.Empty, false);
				reportSpec = ((reportSpecs.Count > 0) ? (DOReportSpec)reportSpecs[0] : null);
			}
			return reportSpec;
		}
		#endregion
	}
}
