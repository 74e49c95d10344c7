using System;
using System.Linq;
using GarveRo.Core.BusinessRules;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataAccess;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.Common.Events;
using Welvorio.Package.Core.BusinessRules.Extensions;

namespace Welvorio.Package.Core.BusinessRules
{
	/// <summary>
	/// Export specifications and extension specifications, and the running of extensions.
	/// </summary>
	public partial class BRInterface : BRBase
	{
		#region Constants

		private const string KeyExportSpecs = "BRInterface.ExportSpecs";
		private const string KeyExtensionSpecs = "BRInterface.ExtensionSpecs";

		#endregion

		#region Fields

		private DAInterface _daInterface;
		private BREnvironment _brEnvironment;

		#endregion

		#region Constructors

		public BRInterface(UserSessionContextBase userSession)
			: this(userSession, null)
		{
		}

		public BRInterface(UserSessionContextBase userSession, IConnectionAdapter connectionAdapter)
			: base(userSession, connectionAdapter)
		{
		}

		#endregion

		#region Properties

		private DAInterface DAInterface
		{
			get
			{
				if (_daInterface == null)
				{
					_daInterface = new DAInterface(CurrentUserSession, CurrentConnectionAdapter, BREnvironment.SelectConfigGeneral().BaseTimeZoneInfo);
				}
				return _daInterface;
			}
		}

		private BREnvironment BREnvironment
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

		#endregion

		#region Export Specs

		/// <summary>
		/// Active export specs, plus the one with includeId even when inactive.
		/// </summary>
		public DOBaseCollection SelectExportSpecs(Guid includeId)
		{
			return SelectExportSpecsAdmin().GetActiveItems(includeId);
		}

		public DOBaseCollection SelectExportSpecsAdmin()
		{
			return SelectCached(KeyExportSpecs, typeof(DOExportSpec), DOExportSpec.FilterLastModified, false);
		}

		public DOExportSpec SelectExportSpec(Guid id)
		{
			return (DOExportSpec)SelectExportSpecsAdmin().Get(id);
		}

		public DOExportSpec SelectExportSpec(ExtenSpecKey extenSpecKey)
		{
			return SelectExportSpecsAdmin().GetFirstItem<DOExportSpec>(e => e.ExtenKey == extenSpecKey);
		}

		public void SaveExportSpec(DOExportSpec oldObject, DOExportSpec newObject)
		{
			Save(oldObject, newObject, KeyExportSpecs);
		}

		#endregion

		#region Extension Specs

		public DOExtenSpec SelectExtensionSpec(Guid id)
		{
			return (DOExtenSpec)SelectExtensionSpecs(true).Get(id);
		}

		/// <summary>
		/// Null when no spec with that key is stored.
		/// </summary>
		public DOExtenSpec SelectExtensionSpec(ExtenSpecKey extenKey)
		{
			return SelectExtensionSpecs(true).GetFirstItem<DOExtenSpec>(e => e.ExtenKey == extenKey);
		}

		/// <summary>
		/// Specs whose type lookup has the given member (workshop specs keep their own type here).
		/// </summary>
		public DOBaseCollection SelectExtensionSpecs(ExtenSpecType extenType, bool includeInactive)
		{
			return SelectExtensionSpecs(includeInactive).GetItems<DOExtenSpec>(e => e.ExtenType != null && e.ExtenType.Member == (int)extenType);
		}

		public DOBaseCollection SelectExtensionSpecs(bool includeInactive)
		{
			return SelectExtensionSpecs(includeInactive, false);
		}

		/// <summary>
		/// forceCacheRefreshCheck compares the newest stored change with the cached list at once,
		/// rather than after the user cache time.
		/// </summary>
		public DOBaseCollection SelectExtensionSpecs(bool includeInactive, bool forceCacheRefreshCheck)
		{
			DOBaseCollection specs = SelectCached(KeyExtensionSpecs, typeof(DOExtenSpec), DOExtenSpec.FilterLastModified, forceCacheRefreshCheck);
			return includeInactive ? specs : specs.GetActiveItems();
		}

		public void SaveExtensionSpec(DOExtenSpec oldObject, DOExtenSpec newObject)
		{
			Save(oldObject, newObject, KeyExtensionSpecs);
		}

		#endregion

		#region Extensions

		/// <summary>
		/// Null when no spec with that key is stored.
		/// </summary>
		public ExtensionBase CreateExtension(ExtenSpecKey extenSpecKey)
		{
			DOExtenSpec extenSpec = SelectExtensionSpec(extenSpecKey);
			return extenSpec == null ? null : ExtensionFactory.CreateExtension(CurrentUserSession, extenSpec);
		}

		/// <summary>
		/// Runs one service of the spec's extension and returns what it collected. A progress
		/// handler among the parameters receives the extension's progress.
		/// </summary>
		public DOBaseCollection RunExtensionSpec(DOExtenSpec extenSpec, ExtenServiceType extenServiceType, params object[] extenParams)
		{
			DOBaseCollection result = new DOBaseCollection();
			ProgressEventHandler progressEventHandler = (extenParams ?? new object[0]).OfType<ProgressEventHandler>().FirstOrDefault();
			ExtensionBase extension = ExtensionFactory.CreateExtension(CurrentUserSession, extenSpec, progressEventHandler);
			if (extension == null)
			{
				throw new InvalidOperationException(string.Format("No extension is available for '{0}'.", extenSpec.Name));
			}
			extension.RunService(extenServiceType, result, extenParams);
			return result;
		}

		public DOBaseCollection RunExtensionSpec(ExtenSpecKey extenSpecKey, ExtenServiceType extenServiceType, params object[] extenParams)
		{
			DOExtenSpec extenSpec = SelectExtensionSpec(extenSpecKey);
			if (extenSpec == null)
			{
				throw new InvalidOperationException(string.Format("The extension '{0}' is not set up.", extenSpecKey));
			}
			return RunExtensionSpec(extenSpec, extenServiceType, extenParams);
		}

		/// <summary>
		/// Runs the first active spec of the type; an empty result when there is none.
		/// </summary>
		public DOBaseCollection RunExtensionSpec(ExtenSpecType extenSpecType, ExtenServiceType extenServiceType, params object[] extenParams)
		{
			DOExtenSpec extenSpec = SelectExtensionSpecs(extenSpecType, false).GetFirstItem<DOExtenSpec>(e => true);
			return extenSpec == null ? new DOBaseCollection() : RunExtensionSpec(extenSpec, extenServiceType, extenParams);
		}

		#endregion

		#region Helpers

		/// <summary>
		/// Reads the whole table through the interface cache. After the user cache time (or at once
		/// when forced) the newest stored change is compared with the cache and the list reloaded
		/// when newer. Extension specs get their type lookup, export specs their provider, persist
		/// type, format and filter lookups (the none entry where the id names no stored lookup).
		/// </summary>
		private DOBaseCollection SelectCached(string key, Type dataObjectType, string lastModifiedFilter, bool forceRefreshCheck)
		{
			string cacheKey = GetKey(key);
			bool refresh = false;
			DateTime currentDateTime = DAInterface.CurrentDateTime;
			if (forceRefreshCheck || InterfaceCache.GetCacheHit(cacheKey).AddSeconds(CacheSecondsUser) < currentDateTime)
			{
				DOBase last = DAInterface.SelectWhereSingleObject(dataObjectType, lastModifiedFilter);
				refresh = last != null && last.ModifiedDate > InterfaceCache.GetCacheCreation(cacheKey);
				InterfaceCache.SetCacheHit(cacheKey, currentDateTime);
			}

			DOBaseCollection list = InterfaceCache.GetCollection(cacheKey);
			if (list == null || refresh)
			{
				list = DAInterface.Select(dataObjectType);
				foreach (DOExtenSpec extenSpec in list.OfType<DOExtenSpec>())
				{
					extenSpec.ExtenType = SelectLookupOrNone(extenSpec.ExtenTypeId);
				}
				foreach (DOExportSpec exportSpec in list.OfType<DOExportSpec>())
				{
					exportSpec.SpecProvider = SelectLookupOrNone(exportSpec.SpecProviderId);
					exportSpec.PersistType = SelectLookupOrNone(exportSpec.PersistTypeId);
					exportSpec.FormatType = SelectLookupOrNone(exportSpec.FormatTypeId);
					exportSpec.DataFilter = SelectLookupOrNone(exportSpec.DataFilterId);
				}
				InterfaceCache.SetCollection(cacheKey, list, DAInterface.CurrentDateTime);
			}
			return list.GetAllItems();
		}

		/// <summary>
		/// The stored lookup; for an id that names none, the none entry (empty id, member 0).
		/// </summary>
		private DOLookupInternal SelectLookupOrNone(Guid id)
		{
			return BREnvironment.SelectLookupInternal(id) ?? new DOLookupInternal { Id = Guid.Empty };
		}

		private void Save(DOBase oldObject, DOBase newObject, string key)
		{
			bool transaction = DAInterface.BeginTransaction();
			try
			{
				DAInterface.Save(oldObject, newObject);
				DAInterface.CommitTransaction(transaction);
				InterfaceCache.Invalidate(GetKey(key));
			}
			catch
			{
				DAInterface.RollbackTransaction(transaction);
				throw;
			}
		}

		#endregion
	}
}
