using System;
using GarveRo.Core.BusinessRules;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.Common.Text;

namespace Welvorio.Package.Core.BusinessRules
{
	/// <summary>
	/// Products and product families. All products are read once into the finance cache and every
	/// change to a product clears it (NotifyProductUpdate); lists are taken from the cached copy.
	/// A family is the products of one preferred supplier and reference.
	/// </summary>
	public partial class BRTrade : BRBase
	{
		private const string KeyProducts = "BRTrade.Products";

		#region Products

		public DOProduct CreateProduct(ProductClass productClass, ProductSubClass productSubClass)
		{
			DOConfigGeneral configGeneral = this.GeneralRules().SelectConfigGeneral();

			DOProduct product = new DOProduct();
			product.ProductClass = productClass;
			product.ProductSubClass = productSubClass;
			product.PurCurrencyId = configGeneral.BaseCurrencyId;
			product.SaleCurrencyId = configGeneral.BaseCurrencyId;
			return product;
		}

		/// <summary>
		/// A new, unsaved product with the values of the given one.
		/// </summary>
		public DOProduct CopyProduct(DOProduct targetObject)
		{
			return (DOProduct)targetObject.Copy(true);
		}

		/// <summary>
		/// The products of the class, of any sub class, active and inactive, with their related
		/// records and price displays loaded (the product family wizard's products show them).
		/// </summary>
		public DOBaseCollection SelectProductsAdmin(ProductClass productClass)
		{
			DOBaseCollection products = this.SelectAllProducts().GetItems(o => ((DOProduct)o).ProductClass == productClass);
			foreach (DOProduct product in products)
				this.PopulateProduct(product);
			return products;
		}

		/// <summary>
		/// The products of the class and sub class, active and inactive, with their related records
		/// and price displays loaded (the product wizard's list shows them).
		/// </summary>
		public DOBaseCollection SelectProductsAdmin(ProductClass productClass, ProductSubClass productSubClass)
		{
			DOBaseCollection products = this.SelectAllProducts().GetItems(o => ((DOProduct)o).ProductClass == productClass && ((DOProduct)o).ProductSubClass == productSubClass);
			foreach (DOProduct product in products)
				this.PopulateProduct(product);
			return products;
		}

		/// <summary>
		/// The active products of the class and sub class, with the product includeId even when it
		/// is inactive; with includeNone a blank product (empty id) comes first.
		/// </summary>
		public DOBaseCollection SelectProducts(ProductClass productClass, ProductSubClass productSubClass, Guid includeId, bool includeNone)
		{
			DOBaseCollection products = this.SelectProductsAdmin(productClass, productSubClass).GetActiveItems(includeId);
			if (includeNone)
			{
				DOProduct none = new DOProduct();
				none.ProductId = Guid.Empty;
				none.ProductClass = productClass;
				none.ProductSubClass = productSubClass;
				products.Insert(0, none);
			}
			return products;
		}

		/// <summary>
		/// Null when no product has this id.
		/// </summary>
		public DOProduct SelectProduct(Guid id)
		{
			return (DOProduct)this.SelectAllProducts().Get(id);
		}

		public void SetActiveProduct(DOProduct product, bool active)
		{
			this.DataAccess.SetActive(product, active, false);
			this.NotifyProductUpdate();
		}

		public void SaveProduct(DOProduct oldObject, DOProduct newObject)
		{
			var transId = DataAccess.BeginTransaction();
			try
			{
				DataAccess.Save(oldObject, newObject);
				DataAccess.CommitTransaction(transId);
				NotifyProductUpdate();
			}
			catch
			{
				DataAccess.RollbackTransaction(transId);
				throw;
			}
		}

		public void DeleteProduct(DOProduct product)
		{
			var transId = DataAccess.BeginTransaction();
			try
			{
				DataAccess.Delete(product);
				DataAccess.CommitTransaction(transId);
				NotifyProductUpdate();
			}
			catch
			{
				DataAccess.RollbackTransaction(transId);
				throw;
			}
		}

		/// <summary>
		/// Loads the preferred supplier, category and part, and the purchase and sale prices' displays (the sale price's as a sale product's).
		/// </summary>
		public void PopulateProduct(DOProduct product)
		{
			product.PrefSupplier = product.PrefSupplierId != Guid.Empty ? this.ContactRules.SelectSupplier(product.PrefSupplierId) : null;
			product.Category = this.GeneralRules().SelectLookupExternal(product.CategoryId);
			product.Part = product.PartId != Guid.Empty ? this.BRProducts.SelectPart(product.PartId) : null;
			product.PurCurrencyDisplay = BR.GetCurrencyTaxDisplay(BR.SelectCurrency(product.PurCurrencyId), product.PurTaxStatusEnum, product.PurAmount, CurrencyTaxDisplayOptions.Standard);
			product.SaleCurrencyDisplay = BR.GetCurrencyTaxDisplay(BR.SelectCurrency(product.SaleCurrencyId), product.SaleTaxStatusEnum, product.SaleAmount, CurrencyTaxDisplayOptions.Standard);
		}

		/// <summary>
		/// The active products of the class (None and Undefined are General's, the sale forms' general search), not the none
		/// product (empty id), whose caption, name, reference, description or variant holds every
		/// word of the query (any product for an empty query), with their related records loaded.
		/// </summary>
		public DOBaseCollection SearchProducts(ProductClass productClass, string query)
		{
			string[] words = (query ?? string.Empty).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			DOBaseCollection products = this.SelectAllProducts().GetItems<DOProduct>(o => o.ProductClass == productClass && o.ProductId != Guid.Empty && o.Active
				&& Array.TrueForAll(words, w => w.ContainsString(o.FullCaption, o.Name, o.Reference, o.Description, o.ProductVariant)));
			foreach (DOProduct product in products)
				this.PopulateProduct(product);
			return products;
		}

		/// <summary>
		/// As SearchProducts(productClass, query); the sale and vehicle being sold do not narrow
		/// the products offered.
		/// </summary>
		public DOBaseCollection SearchProducts(ProductClass productClass, DOSale sale, DOVehicle vehicle, string query)
		{
			return this.SearchProducts(productClass, query);
		}

		/// <summary>
		/// Every product, from the finance cache (read again after NotifyProductUpdate, or each
		/// time when caching is disabled). Callers get their own collection of the cached objects.
		/// </summary>
		private DOBaseCollection SelectAllProducts()
		{
			string cacheKey = this.GetKey(KeyProducts);
			DOBaseCollection products = this.CacheMode != CacheMode.Disabled ? FinanceCache.GetCollection(cacheKey) : null;
			if (products == null)
			{
				products = this.DataAccess.Select(typeof(DOProduct));
				if (this.CacheMode != CacheMode.Disabled)
					FinanceCache.SetCollection(cacheKey, products, this.DataAccess.CurrentDateTime);
			}
			return products.GetAllItems();
		}

		/// <summary>
		/// Clears the cached products, so the next read sees the change.
		/// </summary>
		private void NotifyProductUpdate()
		{
			FinanceCache.Invalidate(this.GetKey(KeyProducts));
		}

		#endregion

		#region Product families

		public DOProductFamily CreateProductFamily()
		{
			return new DOProductFamily();
		}

		public DOBaseCollection SelectProductFamiliesAdmin(ProductClass productClass)
		{
			return this.PopulateProductFamily(this.SelectProductsAdmin(productClass));
		}

		public DOBaseCollection SelectProductFamiliesAdmin(ProductClass productClass, ProductSubClass productSubClass)
		{
			return this.PopulateProductFamily(this.SelectProductsAdmin(productClass, productSubClass));
		}

		/// <summary>
		/// The families of the active products, with the family of includeProductId even when that
		/// product is inactive; with includeNone a blank family comes first.
		/// </summary>
		public DOBaseCollection SelectProductFamilies(ProductClass productClass, ProductSubClass productSubClass, Guid includeProductId, bool includeNone)
		{
			DOBaseCollection productFamilies = this.PopulateProductFamily(this.SelectProductsAdmin(productClass, productSubClass).GetActiveItems(includeProductId));
			if (includeNone)
			{
				DOProductFamily none = new DOProductFamily();
				none.Id = Guid.Empty;
				productFamilies.Insert(0, none);
			}
			return productFamilies;
		}

		/// <summary>
		/// The family with this id (a family takes the id of its first product) or that holds the
		/// product with this id; null when none.
		/// </summary>
		public DOProductFamily SelectProductFamily(Guid id)
		{
			DOBaseCollection productFamilies = this.PopulateProductFamily(this.SelectAllProducts());
			return (DOProductFamily)productFamilies.Get(id)
				?? productFamilies.GetFirstItem<DOProductFamily>(o => o.Products.Contains(id));
		}

		/// <summary>
		/// A new family keyed by the product's preferred supplier and reference, with the id of
		/// the product.
		/// </summary>
		private DOProductFamily GetProductFamily(DOProduct product)
		{
			DOProductFamily productFamily = new DOProductFamily();
			productFamily.Id = product.ProductId;
			productFamily.PrefSupplierId = product.PrefSupplierId;
			productFamily.PrefSupplier = product.PrefSupplier ?? (product.PrefSupplierId != Guid.Empty ? this.ContactRules.SelectSupplier(product.PrefSupplierId) : null);
			productFamily.Reference = product.Reference;
			productFamily.Active = false;
			return productFamily;
		}

		#endregion
	}
}
