/*
 * Exposes import, export, extension, advert, workshop and accounting operations by handing every
 * call straight to one BRInterface business rules object. That object is built on first use from
 * the inherited CurrentUserSession and then kept for the life of the facade, so all calls through
 * one facade instance share it. No method adds checks, caching or conversion: arguments, out
 * parameters, params arrays and return values pass through unchanged. Null handling, exceptions
 * and persistence are therefore whatever BRInterface does. The only call order needed is to
 * construct the facade with a session before calling anything.
 */
using System;
using System.Security.Principal;

using GarveRo.Core.BusinessFacade;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataObjects;

using Welvorio.Utilities.Common.Events;

using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessRules;
using Welvorio.Package.Core.DataObjects.PribeLia;
using GarveRo.Core.Common.Exceptions;
using Welvorio.Package.Core.BusinessRules.Extensions;

namespace Welvorio.Package.Core.BusinessFacade
{
	/// <summary>
	/// Business facade for all import/export functionality.
	/// </summary>
	public class BFInterface : BFBase
	{
		#region Constructors

		/// <summary>
		/// Instantiate the export facade.
		/// </summary>
		/// <param name="userSession">The user session relating to the requesting user.</param>
		public BFInterface(UserSessionContextBase userSession) : base(userSession)
		{
		}

		#endregion

		#region Private Properties

		/// <summary>
		/// Backing field for the rules object; it stays null until the _BRInterface property is
		/// first read.
		/// </summary>
		private BRInterface _brInterface;
		/// <summary>
		/// Every facade method reads this property rather than the field, so the rules object
		/// exists before any delegated call runs.
		/// </summary>
		private BRInterface _BRInterface
		{
			get
			{
				// The null test means the rules object is created only once; later reads return
				// the same instance, so any state BRInterface holds carries over between calls on
				// this facade.
				if (_brInterface == null)
				{
					// CurrentUserSession is read at this moment, so the rules object stays bound
					// to the session the facade holds on first access.
					_brInterface = new BRInterface(CurrentUserSession);
				}
				return _brInterface;
			}
		}

		#endregion

		#region Page Methods

		/// <summary>
		/// includeId is forwarded as given; which specs it adds to the result is decided in
		/// BRInterface.
		/// </summary>
		public DOBaseCollection SelectExportSpecs(Guid includeId)
		{
			return _BRInterface.SelectExportSpecs(includeId);
		}

		/// <summary>
		/// Two overloads look up an export spec either by Guid or by ExtenSpecKey; both return the
		/// rules layer's object directly.
		/// </summary>
		public DOExportSpec SelectExportSpec(Guid id)
		{
			return _BRInterface.SelectExportSpec(id);
		}

		public DOExportSpec SelectExportSpec(ExtenSpecKey extenSpecKey)
		{
			return _BRInterface.SelectExportSpec(extenSpecKey);
		}

		/// <summary>
		/// The previous and edited objects are handed over together and unchanged; any comparison
		/// between them happens in BRInterface.
		/// </summary>
		public void SaveExportSpec(DOExportSpec oldObject, DOExportSpec newObject)
		{
			_BRInterface.SaveExportSpec(oldObject, newObject);
		}

		public string ReplaceWildCards(DOExportSpec exportSpec, DOVehicle exportVehicle, string input, ExportVehicleField contextField)
        {
			return _BRInterface.ReplaceWildCards(exportSpec, exportVehicle, input, contextField);
		}

		/// <summary>
		/// The single-argument overload returns only the collection, without the description or the
		/// vehicles excluded by the limit.
		/// </summary>
		public DOBaseCollection SelectExportVehicles(DOExportSpec exportSpec)
		{
			return _BRInterface.SelectExportVehicles(exportSpec);
		}


		/// <summary>
		/// The out values exportDesc and limitExcludedVehicles are assigned by the rules call
		/// itself; this method only relays them.
		/// </summary>
		public DOBaseCollection SelectExportVehicles(DOExportSpec exportSpec, out string exportDesc, out DOBaseCollection limitExcludedVehicles)
		{
			return _BRInterface.SelectExportVehicles(exportSpec, out exportDesc, out limitExcludedVehicles);
		}


		/// <summary>
		/// The credentials come back only through the out parameters. exportSpec comes last, after
		/// the outs, and keeps that position in the rules call.
		/// </summary>
		public void GetDataSyncExportCredentials(ExportSpecProvider exportSpecProvider, DOContactExtDealership dealership, out string username, out string password, DOExportSpec exportSpec)
		{
			_BRInterface.GetDataSyncExportCredentials(exportSpecProvider, dealership, out username, out password, exportSpec);
		}

		public DOPribeLiaDealershipDetail GetAutobaseDealershipDetails(DOContactExtDealership dealership)
		{
			return _BRInterface.GetAutobaseDealershipDetails(dealership);
		}

		public string GetAutobaseProductCode(DOContactExtDealership dealership, PribeLiaProductType productType)
		{
			return _BRInterface.GetAutobaseProductCode(dealership, productType);
		}

		/// <summary>
		/// This method takes a DOCompany, whereas the neighbouring dealership methods take
		/// DOContactExtDealership.
		/// </summary>
		public void PerformAutobaseDealershipDataSyncPull(DOCompany dealership)
		{
			_BRInterface.PerformAutobaseDealershipDataSyncPull(dealership);
		}

		/// <summary>
		/// persistChanges is forwarded unchanged; whether the allocations are saved is decided in
		/// BRInterface.
		/// </summary>
		public void PerformExportIntelligentVehicleAllocations(ExportSpecProvider exportSpecProvider, DOBaseCollection companies, DOBaseCollection vehicles, DOBaseCollection originalVehicles, bool persistChanges)
		{
			_BRInterface.PerformExportIntelligentVehicleAllocations(exportSpecProvider, companies, vehicles, originalVehicles, persistChanges);
		}

		#region Packages

		/// <summary>
		/// The first overload takes a package type; the second takes a product, a length and a
		/// quantity, all forwarded in the same order.
		/// </summary>
		public void UpgradeAutobasePackage(DOContactExtDealership dealership, PribeLiaPackageType package)
		{
			_BRInterface.UpgradeAutobasePackage(dealership, package);
		}

		public void UpgradeAutobasePackage(DOContactExtDealership dealership, PribeLiaProductType package, PribeLiaPackageLengthType packageLength, int quantity)
		{
			_BRInterface.UpgradeAutobasePackage(dealership, package, packageLength, quantity);
		}

		/// <summary>
		/// The price depends only on the product and the quantity passed on; no dealership is
		/// involved in this call.
		/// </summary>
		public DOPribeLiaProductPrice GetAutobasePackagePrice(PribeLiaProductType product, int quantity)
		{
			return _BRInterface.GetAutobasePackagePrice(product, quantity);
		}

		/// <summary>
		/// The handler is passed through so the rules layer can report progress to the caller; this
		/// facade raises no events of its own.
		/// </summary>
		public void RunExport(DOExportSpec exportSpec, ProgressEventHandler progressEventHandler)
		{
			_BRInterface.RunExport(exportSpec, progressEventHandler);
		}

		#endregion

		#region Import

		public DOImportSpec SelectImportSpec()
		{
			return _BRInterface.SelectImportSpec();
		}

		/// <summary>
		/// Progress and message handlers are distinct parameters and are forwarded in the same
		/// positions, so swapping them at the call site changes which callback receives which
		/// events.
		/// </summary>
		public void RunImport(DOImportSpec importSpec, ProgressEventHandler progressEventHandler, ProgressEventHandler messageEventHandler)
		{
			_BRInterface.RunImport(importSpec, progressEventHandler, messageEventHandler);
		}
        #endregion Import
        #region Extensions

		/// <summary>
		/// The two overloads select an extension spec either by Guid or by ExtenSpecKey.
		/// </summary>
		public DOExtenSpec SelectExtensionSpec(Guid id)
		{
			return _BRInterface.SelectExtensionSpec(id);
		}

		public DOExtenSpec SelectExtensionSpec(ExtenSpecKey extenKey)
		{
			return _BRInterface.SelectExtensionSpec(extenKey);
		}

		public DOBaseCollection SelectExtensionSpecs(ExtenSpecType extenType, bool includeInactive)
		{
			return _BRInterface.SelectExtensionSpecs(extenType, includeInactive);
		}

		public DOBaseCollection SelectExtensionSpecs(bool includeInactive)
		{
			return _BRInterface.SelectExtensionSpecs(includeInactive);
		}

		/// <summary>
		/// This overload adds forceCacheRefreshCheck to the includeInactive-only overload; both
		/// flags are forwarded as given.
		/// </summary>
		public DOBaseCollection SelectExtensionSpecs(bool includeInactive, bool forceCacheRefreshCheck)
		{
			return _BRInterface.SelectExtensionSpecs( includeInactive, forceCacheRefreshCheck);
		}

		public void SaveExtensionSpec(DOExtenSpec oldObject, DOExtenSpec newObject)
		{
			_BRInterface.SaveExtensionSpec(oldObject, newObject);
		}


		/// <summary>
		/// Because of params, a call with no extra arguments passes an empty array, and the array
		/// is forwarded as a single object.
		/// </summary>
		public DOBaseCollection RunExtensionSpec(DOExtenSpec extenSpec, ExtenServiceType extenServiceType, params object[] extenParams)
		{
			return _BRInterface.RunExtensionSpec(extenSpec, extenServiceType, extenParams);
		}

		/// <summary>
		/// These overloads pick the spec by key or by spec type instead of by object; the arguments
		/// are passed on in the same way.
		/// </summary>
		public DOBaseCollection RunExtensionSpec(ExtenSpecKey extenSpecKey, ExtenServiceType extenServiceType, params object[] extenParams)
		{
			return _BRInterface.RunExtensionSpec(extenSpecKey, extenServiceType, extenParams);
		}

		public DOBaseCollection RunExtensionSpec(ExtenSpecType extenSpecType, ExtenServiceType extenServiceType, params object[] extenParams)
		{
			return _BRInterface.RunExtensionSpec(extenSpecType, extenServiceType, extenParams);
		}

        /// <summary>
        /// Returns the rules layer's ExtensionBase for the key, without running it.
        /// </summary>
        public ExtensionBase CreateExtension(ExtenSpecKey extenSpecKey)
        {
            return _BRInterface.CreateExtension(extenSpecKey);
        }

        #endregion

        #region Local Import/Export
        /// <summary>
        /// The exported content comes back as the byte array built by the rules layer; entityFilter
        /// is forwarded as an int without interpretation here.
        /// </summary>
        public byte[] RunLocalExport(EntityType entityType, int entityFilter, ProgressEventHandler progressEventHandler)
        {
            return _BRInterface.RunLocalExport(entityType, entityFilter, progressEventHandler);
        }

        /// <summary>
        /// Raw file bytes go in and the rules layer's string result comes back; progress is
        /// reported through the handler.
        /// </summary>
        public string RunLocalImport(EntityType entityType, byte[] fileBytes, ProgressEventHandler progressEventHandler)
        {
            return _BRInterface.RunLocalImport(entityType, fileBytes, progressEventHandler);
        }
        #endregion

        #region Adverts

        /// <summary>
        /// CreateAdvertSpec and CreateAdvert return new objects from the rules layer; saving them
        /// is a separate SaveAdvertSpec or SaveAdvert call.
        /// </summary>
        public DOAdvertSpec CreateAdvertSpec()
        {
            return _BRInterface.CreateAdvertSpec();
        }

        public DOAdvertSpec SelectAdvertSpec(Guid id)
        {
            return _BRInterface.SelectAdvertSpec(id);
        }

        public DOBaseCollection SelectAdvertSpecs(Guid includeId, bool includeInactive)
        {
            return _BRInterface.SelectAdvertSpecs(includeId, includeInactive);
        }

        public void SaveAdvertSpec(DOAdvertSpec oldObject, DOAdvertSpec newObject)
        {
            _BRInterface.SaveAdvertSpec(oldObject, newObject);
        }

        public void DeleteAdvertSpec(DOAdvertSpec advertSpec)
        {
            _BRInterface.DeleteAdvertSpec(advertSpec);
        }

        public DOAdvert CreateAdvert(DOAdvertSpec advertSpec)
        {
            return _BRInterface.CreateAdvert(advertSpec);
        }

        /// <summary>
        /// recursive is forwarded unchanged; how much of the advert's related data it loads is
        /// decided in BRInterface.
        /// </summary>
        public DOAdvert SelectAdvert(Guid id, bool recursive)
        {
            return _BRInterface.SelectAdvert(id, recursive);
        }

        /// <summary>
        /// The query text and the spec Guid are passed on together; this method applies no
        /// filtering of its own.
        /// </summary>
        public DOBaseCollection SearchAdverts(string query, Guid advertSpecId)
        {
            return _BRInterface.SearchAdverts(query, advertSpecId);
        }

        public void SaveAdvert(DOAdvert oldObject, DOAdvert newObject)
        {
            _BRInterface.SaveAdvert(oldObject, newObject);
        }

        public void DeleteAdvert(DOAdvert advert)
        {
            _BRInterface.DeleteAdvert(advert);
        }
		#endregion Adverts

		#region Workshop
		/// <summary>
		/// The task and the progress handler go to the rules layer, which does the workshop
		/// synchronisation.
		/// </summary>
		public void SyncWorkshop(DOTask task, ProgressEventHandler progressEventHandler)
        {
            _BRInterface.SyncWorkshop(task, progressEventHandler);
        }

		
		#endregion

		#region Accounting Integration
		/// <summary>
		/// Returns the rules layer's ExtensionBase for Xero; no extension is run by this call.
		/// </summary>
		public ExtensionBase GetXeroApp()
        {
            return _BRInterface.GetXeroApp();
        }
		/// <summary>
		/// Both flags are forwarded unchanged; whether cached account values are refreshed is
		/// decided in BRInterface.
		/// </summary>
		public DOBaseCollection GetXeroAccounts(bool includeEmpty, bool refreshCachedValues)
        {
            return _BRInterface.GetXeroAccounts(includeEmpty, refreshCachedValues);
        }
		#endregion
		#endregion
	}
}
