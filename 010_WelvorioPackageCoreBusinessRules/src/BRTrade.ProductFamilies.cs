/*
 * Treats products that share a preferred supplier and a reference as one family. The families are
 * built on demand rather than loaded. Activate, save and delete act on every member product inside
 * a single transaction. NotifyProductUpdate runs only after the commit succeeds.
 */
using GarveRo.Core.Common;
using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.DataObjects;
using GarveRo.Core.DataAccess;
using GarveRo.Core.BusinessRules;
using Welvorio.Package.Core.DataAccess;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.Package.Core.BusinessRules
{
  public partial class BRTrade : BRBase
  {
    /// <summary>
    /// Families keep the order in which they are first seen. A family is active if any member is
    /// active. For example, two products with supplier S and reference "A", one inactive, form one
    /// active family.
    /// </summary>
    private DOBaseCollection PopulateProductFamily(DOBaseCollection products)
    {
      var productFamilies = new DOBaseCollection();

      foreach (DOProduct product in products)
      {
        var productFamily = GetProductFamily(productFamilies, product);
        if (productFamily == null)
        {
          productFamily = GetProductFamily(product);
          productFamilies.Add(productFamily);
        }
        productFamily.Products.Add(product);
        if (product.Active == true)
        {
          productFamily.Active = true;
        }
      }

      return productFamilies;
    }

    /// <summary>
    /// A linear search: a family matches only when both the supplier id and the reference are
    /// equal.
    /// </summary>
    private DOProductFamily GetProductFamily(DOBaseCollection productFamilies, DOProduct product)
    {
      foreach (DOProductFamily productFamily in productFamilies)
      {
        if (productFamily.PrefSupplierId == product.PrefSupplierId && productFamily.Reference == product.Reference)
        {
          return productFamily;
        }
      }

      return null;
    }

    public void SetActiveProductFamily(DOProductFamily productFamily, bool active)
    {
      // All products change or none do. Any failure rolls back and rethrows, and no notification
      // is sent.
      var transId = DataAccess.BeginTransaction();
      try
      {
        foreach (DOProduct product in productFamily.Products)
        {
          DataAccess.SetActive(product, active, false);
        }
        DataAccess.CommitTransaction(transId);
        NotifyProductUpdate();
      }
      catch
      {
        DataAccess.RollbackTransaction(transId);
        throw;
      }
    }

    public void SaveProductFamily(DOProductFamily oldObject, DOProductFamily newObject)
    {
      foreach (DOProduct product in newObject.Products)
      {
        // The family's supplier and reference are copied onto each member so the products still
        // group together the next time they are loaded.
        product.PrefSupplierId = newObject.PrefSupplierId;
        product.PrefSupplier = newObject.PrefSupplier;
        product.Reference = newObject.Reference;
      }

      var transId = DataAccess.BeginTransaction();
      try
      {
        // A null oldObject passes a null old collection, as for a family with no previous state.
        DataAccess.Save(oldObject != null ? oldObject.Products : null, newObject.Products);
        DataAccess.CommitTransaction(transId);
        NotifyProductUpdate();
      }
      catch
      {
        DataAccess.RollbackTransaction(transId);
        throw;
      }
    }

    public void DeleteProductFamily(DOProductFamily productFamily)
    {
      var transId = DataAccess.BeginTransaction();
      try
      {
        DataAccess.Delete(productFamily.Products);
        DataAccess.CommitTransaction(transId);
        NotifyProductUpdate();
      }
      catch
      {
        DataAccess.RollbackTransaction(transId);
        throw;
      }
    }
  }
}
