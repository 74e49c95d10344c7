using System;
using System.Collections.Generic;
using System.Linq;
using GarveRo.Core.DataObjects;
using PribeLia.Sdk;
using PribeLia.Sdk.Dealer;
using PribeLia.Sdk.Purchase;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.DataObjects.PribeLia;

namespace Welvorio.Package.Core.BusinessRules
{
	/// <summary>
	/// The members of BRInterface that the business facade calls for the Autobase (PribeLia) dealer
	/// account: its details, product codes, package purchases and the pull of its settings.
	/// </summary>
	public partial class BRInterface
	{
		/// <summary>
		/// The dealer's account as the Autobase service holds it.
		/// </summary>
		public DOPribeLiaDealershipDetail GetAutobaseDealershipDetails(DOContactExtDealership dealership)
		{
			DODealerDetails details = CreateAutobaseClient(dealership).GetDealerDetails();
			if (details == null)
			{
				return null;
			}
			DOPribeLiaDealershipDetail result = new DOPribeLiaDealershipDetail();
			result.TradingName = details.TradingName;
			result.VehicleLimit = details.VehicleLimit;
			if (details.RateCard != null)
			{
				result.RateCard = new DOPribeLiaDealershipDetail.DOPribeLiaRateCard();
				result.RateCard.Package = (PribeLiaPackageType)(int)details.RateCard.Package;
				result.RateCard.Category = (PribeLiaCategoryType)(int)details.RateCard.Category;
			}
			result.Products = new List<DOPribeLiaDealershipDetail.DOPribeLiaProduct>();
			foreach (PribeLia.Sdk.Product.DOProduct product in details.Products ?? new List<PribeLia.Sdk.Product.DOProduct>())
			{
				result.Products.Add(new DOPribeLiaDealershipDetail.DOPribeLiaProduct { ProductCode = product.ProductCode, ProductName = product.ProductName, ProductCapacity = product.ProductCapacity });
			}
			return result;
		}

		/// <summary>
		/// The code the Autobase service sells the product under (empty for none).
		/// </summary>
		public string GetAutobaseProductCode(DOContactExtDealership dealership, PribeLiaProductType productType)
		{
			return DOProductPurchaseRequest.GetProductCode((DOProductPurchaseRequest.PackageType)(int)productType);
		}

		/// <summary>
		/// Buys the package's product (the PribeLiaProductType named after it with _Package: Basic_Package
		/// for Basic) for the dealer: one, with no end date.
		/// </summary>
		public void UpgradeAutobasePackage(DOContactExtDealership dealership, PribeLiaPackageType package)
		{
			PribeLiaProductType product;
			if (!Enum.TryParse(package + "_Package", out product))
				throw new ArgumentOutOfRangeException("package", package, "No Autobase product sells this package.");
			UpgradeAutobasePackage(dealership, product, PribeLiaPackageLengthType.Perpetual, 1);
		}

		public void UpgradeAutobasePackage(DOContactExtDealership dealership, PribeLiaProductType package, PribeLiaPackageLengthType packageLength, int quantity)
		{
			CreateAutobaseClient(dealership).PurchaseDealerProduct((DOProductPurchaseRequest.PackageType)(int)package, (PackageLengthType)(int)packageLength, quantity);
		}

		/// <summary>
		/// Takes the dealer's package, category, vehicle limit and product capacities from the
		/// Autobase service onto the dealership and saves it.
		/// </summary>
		public void PerformAutobaseDealershipDataSyncPull(DOCompany dealership)
		{
			DOContactExtDealership contactExt = dealership.ContactExtDealership;
			DOPribeLiaDealershipDetail details = GetAutobaseDealershipDetails(contactExt);
			if (details == null)
			{
				return;
			}
			DOCompany original = (DOCompany)dealership.Copy();
			if (details.RateCard != null)
			{
				contactExt.TMPackageType = details.RateCard.Package;
				contactExt.TMPackageCategory = details.RateCard.Category;
			}
			contactExt.TMVehicleLimit = details.VehicleLimit;
			contactExt.TMProductFeaturedLimit = GetAutobaseProductCapacity(contactExt, details, PribeLiaProductType.Featured);
			contactExt.TMProductSuperFeaturedLimit = GetAutobaseProductCapacity(contactExt, details, PribeLiaProductType.Super_Featured);
			contactExt.TMProductTopPicksLimit = GetAutobaseProductCapacity(contactExt, details, PribeLiaProductType.ShowroomTopPicks);
			new BRCompany(CurrentUserSession, CurrentConnectionAdapter).SaveCompany(original, dealership);
		}

		/// <summary>
		/// Sharing the listing products out among the dealerships' vehicles is the channel account
		/// manager's PerformIntelligentVehicleAllocations (IAdvertisingChannelAccountMan). No
		/// provider's account manager in this source holds one, so for each provider there is
		/// nothing to allocate: the vehicles keep the products they have, and with persistChanges
		/// the vehicles changed since their originals are saved.
		/// </summary>
		public void PerformExportIntelligentVehicleAllocations(ExportSpecProvider exportSpecProvider, DOBaseCollection companies, DOBaseCollection vehicles, DOBaseCollection originalVehicles, bool persistChanges)
		{
			if (!persistChanges)
			{
				return;
			}
			BRVehicle brVehicle = new BRVehicle(CurrentUserSession, CurrentConnectionAdapter);
			foreach (DOVehicle vehicle in vehicles)
			{
				if (vehicle.PersistenceStatus == ObjectPersistenceStatus.Dirty)
				{
					brVehicle.SaveVehicle(originalVehicles == null ? null : (DOVehicle)originalVehicles.Get(vehicle.Id), vehicle);
				}
			}
		}

		private int GetAutobaseProductCapacity(DOContactExtDealership dealership, DOPribeLiaDealershipDetail details, PribeLiaProductType productType)
		{
			string productCode = GetAutobaseProductCode(dealership, productType);
			DOPribeLiaDealershipDetail.DOPribeLiaProduct product = details.Products.FirstOrDefault(p => p.ProductCode == productCode);
			return product == null ? 0 : product.ProductCapacity;
		}

		/// <summary>
		/// A client signed in as the dealer (its Autobase username and password, stored encrypted
		/// with the session's key as the dealership's Autobase id form keeps them); the app's client
		/// id and secret are the system settings.
		/// </summary>
		private PribeLiaClient CreateAutobaseClient(DOContactExtDealership dealership)
		{
			DOConfigContainer config = BREnvironment.SelectConfigContainer();
			PribeLiaClient client = new PribeLiaClient(config.AccessKeyPribeLiaClientId, config.AccessKeyPribeLiaClientSecret, null);
			client.Login(Welvorio.Utilities.Common.Cryptography.Hashing.Decrypt(dealership.TMUsername, CurrentUserSession.EncryptionKey), Welvorio.Utilities.Common.Cryptography.Hashing.Decrypt(dealership.TMPassword, CurrentUserSession.EncryptionKey));
			return client;
		}
	}
}
