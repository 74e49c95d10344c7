/*
 * Groups and sorts sale collections for display, works out a sale's overall workflow and signing
 * status, decides which sale products take part in workflow or batch submission, validates a sale,
 * and builds text blocks that describe inventory and trade products. GroupSales first loads any
 * related data that a grouping or ordering key needs, sorts with up to three comparers, and then
 * stamps each sale with a group id and caption. CalculateWorkflowStatus runs CompareSaleProducts,
 * which filters products through IsWorkflowEnabled, then sets the status and finishes with
 * CalculateSigningRequestWorkflowStatus. Both GetDiscontinuedSaleProductsCaption overloads build
 * their lines through AddDiscontinuedLine, and the whole-sale overload also uses
 * AppendVehicleHeading to write at most one heading per vehicle group.
 */
using GarveRo.Core.BusinessRules;
using System;
using System.Collections;
using System.Collections.Generic;
using GarveRo.Core.Common;
using GarveRo.Core.DataObjects;
using GarveRo.Core.DataAccess;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.DataAccess;
using System.Linq;
namespace Welvorio.Package.Core.BusinessRules
{
	public partial class BRTrade:BRBase
	{
		/// <summary>
		/// Sorts the collection in place and then sets GroupById and GroupByCaption on every sale
		/// in it. A null collection is ignored. The outside, grouping and ordering comparers go to
		/// CompoundComparer in that order, so the caller's comparer comes first.
		/// </summary>
		public void GroupSales(DOBaseCollection sales, IComparer outsideComparer, SaleGroupBy groupBy, SaleOrderBy orderBy)
		{
			if (sales != null)
			{
				IComparer groupByComparer = null;
				IComparer orderByComparer = null;
				// Records which related data PopulateSales has already loaded during this call, so
				// each kind is fetched at most once. For example, groupBy Model with orderBy
				// DaysInStock loads PrimarySalePartiesVehicle in the grouping branch, and the flag
				// then makes the DaysInStock branch skip a second load.
				var additionalData = SaleData.None;
				if(groupBy == SaleGroupBy.SalesPerson)
				{
					groupByComparer = new SaleResultSalesPersonComparer();
				}
				else if(groupBy == SaleGroupBy.UserGroup)
				{
					groupByComparer = new SaleResultBusinessManagerComparer();
				}
				else if(groupBy == SaleGroupBy.Company)
				{
					groupByComparer = new SaleResultCompanyComparer();
				}
				else if(groupBy == SaleGroupBy.VehicleSupplier)
				{
					if(!additionalData.HasFlag(SaleData.PrimarySaleVehicle))
					{
						// Loads the primary sale vehicle data onto all sales before they are
						// sorted, so the supplier grouping has it when the comparer runs.
						this.PopulateSales(sales, SaleData.PrimarySaleVehicle);
						additionalData |= SaleData.PrimarySaleVehicle;
					}
					groupByComparer = new SaleResultVehicleSupplierNameOrTradeComparer();
				}
				else if(groupBy == SaleGroupBy.CustomField1)
				{
					groupByComparer = new SaleResultCustomField1Comparer();
				}
				else if(groupBy == SaleGroupBy.Model)
				{
					if(!additionalData.HasFlag(SaleData.PrimarySalePartiesVehicle))
					{
						// Model, ModelVariant, PurchaseType, Appraiser and BodyStyle all read
						// sale.PrimarySaleVehicle later in this method, so each of them loads the
						// parties-and-vehicle data before comparing.
						this.PopulateSales(sales, SaleData.PrimarySalePartiesVehicle);
						additionalData |= SaleData.PrimarySalePartiesVehicle;
					}
					groupByComparer = new SaleResultMakeModelComparer();
				}
                else if (groupBy == SaleGroupBy.ModelVariant)
                {
                    if (!additionalData.HasFlag(SaleData.PrimarySalePartiesVehicle))
                    {
                        this.PopulateSales(sales, SaleData.PrimarySalePartiesVehicle);
                        additionalData |= SaleData.PrimarySalePartiesVehicle;
                    }
                    groupByComparer = new SaleResultMakeModelVariantComparer();
                }
				else if(groupBy == SaleGroupBy.Status)
				{
					groupByComparer = new SaleResultSaleStatusComparer();
				}
				else if(groupBy == SaleGroupBy.Delivery)
				{
					groupByComparer = new SaleResultDeliveryStatusComparer();
				}
				else if(groupBy == SaleGroupBy.ReferralMethod)
				{
					groupByComparer = new SaleReferralMethodComparer();
				}
				else if(groupBy == SaleGroupBy.PurchaseType)
				{
					if (!additionalData.HasFlag(SaleData.PrimarySalePartiesVehicle))
					{
						this.PopulateSales(sales, SaleData.PrimarySalePartiesVehicle);
						additionalData |= SaleData.PrimarySalePartiesVehicle;
					}
					groupByComparer = new SaleResultPurchaseTypeComparer();
				}
				else if(groupBy == SaleGroupBy.Appraiser)
				{
					if (!additionalData.HasFlag(SaleData.PrimarySalePartiesVehicle))
					{
						this.PopulateSales(sales, SaleData.PrimarySalePartiesVehicle);
						additionalData |= SaleData.PrimarySalePartiesVehicle;
					}
					// Fills in a missing Appraiser contact from the admin user list, keyed by
					// AppraisedBy. This way the Appraiser object is present before
					// AppraiserCaption is read for sorting and for captions. Sales with no primary
					// vehicle are skipped here and again in the key selector.
					foreach (DOSale sale in sales)
					{
						if(sale.PrimarySaleVehicle != null)
						{
							if(sale.PrimarySaleVehicle.Appraiser == null)
							{
								sale.PrimarySaleVehicle.Appraiser = (DOContactBase) UserRules().SelectUsersAdmin().Get(sale.PrimarySaleVehicle.AppraisedBy);
							}
						}
					}

					// The grouping key is the appraiser caption text, and a sale with no primary
					// vehicle yields a null key.
					groupByComparer = new GenericPropertyComparer<DOSale, string>(x =>
					{
						if(x.PrimarySaleVehicle == null) return null;
						return x.PrimarySaleVehicle.AppraiserCaption;
					}, false);
				}
				else if(groupBy == SaleGroupBy.Financier)
				{
					// Financier grouping reads sale.SaleFinance and its FinCompany, so the finance
					// data is loaded before the comparer and the caption loop use it.
					if (!additionalData.HasFlag(SaleData.SaleFinance))
					{
						this.PopulateSales(sales, SaleData.SaleFinance);
						additionalData |= SaleData.SaleFinance;
					}
                    groupByComparer = new SaleFinancierComparer();
				}
				else if (groupBy == SaleGroupBy.BodyStyle)
				{
					if (!additionalData.HasFlag(SaleData.PrimarySalePartiesVehicle))
					{
						this.PopulateSales(sales, SaleData.PrimarySalePartiesVehicle);
						additionalData |= SaleData.PrimarySalePartiesVehicle;
					}

					groupByComparer = new GenericPropertyComparer<DOSale, string>(x =>
					{
						if(x.PrimarySaleVehicle == null) return null;
						return x.PrimarySaleVehicle.BodyStyleCaption;
					}, false);
				}
				else if(groupBy == SaleGroupBy.SaleType)
				{
					// SaleType needs no extra data. The key is the enum member's name as a string,
					// not its numeric value.
					groupByComparer = new GenericPropertyComparer<DOSale, string>(x =>
					{
						return x.SaleTypeEnum.ToString();
					}, false);
				}

				// An orderBy value other than the three handled here leaves orderByComparer null.
				if(orderBy == SaleOrderBy.SaleDate)
				{
					orderByComparer = new SaleSaleDateComparer();
				}
				else if(orderBy == SaleOrderBy.AccountingDate)
				{
					orderByComparer =  new SaleEffectiveAccountingDateComparer();
				}
				else if(orderBy == SaleOrderBy.DaysInStock)
				{
					if (!additionalData.HasFlag(SaleData.PrimarySalePartiesVehicle))
					{
						this.PopulateSales(sales, SaleData.PrimarySalePartiesVehicle);
						additionalData |= SaleData.PrimarySalePartiesVehicle;
					}
					// The key is the vehicle's ageing in days, and a sale with no primary vehicle
					// counts as 0 days.
					orderByComparer = new GenericPropertyComparer<DOSale, int>(x =>
					{
						if(x.PrimarySaleVehicle == null) return 0;
						return x.PrimarySaleVehicle.VehicleAgeingElapsedDays;
					}, false);
				}

				// Sorting happens only when at least one comparer exists. With no outside
				// comparer, grouping or ordering, the collection keeps its current order.
				if(outsideComparer != null || groupByComparer != null || orderByComparer != null)
				{
					sales.Sort(new CompoundComparer(new[] { outsideComparer, groupByComparer, orderByComparer }));
				}

				// Captions are assigned after sorting, and each branch mirrors the grouping chosen
				// above. For the vehicle-based groupings and Financier, a sale whose vehicle or
				// finance is null is not assigned here and keeps whatever id and caption it
				// already carried, unless the final empty-caption check replaces them.
				foreach(DOSale sale in sales)
				{
					if(groupBy == SaleGroupBy.SalesPerson)
					{
						sale.GroupById = sale.SalesPersonId.ToString();
						sale.GroupByCaption = sale.SalesPersonCaption;
					}
					else if(groupBy == SaleGroupBy.UserGroup)
					{
						sale.GroupById = sale.BusManagerId.ToString();
						sale.GroupByCaption = sale.BusManagerCaption;
					}
					else if(groupBy == SaleGroupBy.Company)
					{
						sale.GroupById = sale.CompanyId.ToString();
						sale.GroupByCaption = sale.CompanyCaption;
					}
					else if(groupBy == SaleGroupBy.VehicleSupplier)
					{
						// The supplier name serves as both id and caption, so suppliers with the
						// same name share one group.
						sale.GroupById = sale.PurchaseSupplierNameOrTrade;
						sale.GroupByCaption = sale.PurchaseSupplierNameOrTrade;
					}
					else if(groupBy == SaleGroupBy.CustomField1)
					{
						sale.GroupById = sale.CustomField1;
						sale.GroupByCaption = sale.CustomField1;
					}
					else if(groupBy == SaleGroupBy.Model)
					{
						if(sale.PrimarySaleVehicle != null)
						{
							// Model and ModelVariant differ only in which vehicle caption property
							// is used as both the id and the caption.
							sale.GroupById = sale.PrimarySaleVehicle.ManuModelNoVariantCaption;
							sale.GroupByCaption = sale.PrimarySaleVehicle.ManuModelNoVariantCaption;
						}
					}
                    else if (groupBy == SaleGroupBy.ModelVariant)
                    {
                        if (sale.PrimarySaleVehicle != null)
                        {
                            sale.GroupById = sale.PrimarySaleVehicle.ManuModelCaption;
                            sale.GroupByCaption = sale.PrimarySaleVehicle.ManuModelCaption;
                        }
                    }
					else if(groupBy == SaleGroupBy.Status)
					{
						sale.GroupById = sale.SaleStatusEnum.ToString();
						sale.GroupByCaption = sale.SaleStatusCaption;
					}
					else if(groupBy == SaleGroupBy.Delivery)
					{
						sale.GroupById = sale.DelStatusEnum.ToString();
						sale.GroupByCaption = sale.DeliveryStatusCaption;
					}
					else if(groupBy == SaleGroupBy.ReferralMethod)
					{
						sale.GroupById = sale.ReferralMethodId.ToString();
						sale.GroupByCaption = sale.ReferralMethodCaption;
					}
					else if(groupBy == SaleGroupBy.PurchaseType)
					{
						if(sale.PrimarySaleVehicle != null)
						{
							sale.GroupById = sale.PrimarySaleVehicle.PurchaseTypeCaption;
							sale.GroupByCaption = sale.PrimarySaleVehicle.PurchaseTypeCaption;
						}
					}
					else if(groupBy == SaleGroupBy.Appraiser)
					{
						if(sale.PrimarySaleVehicle != null)
						{
							// The id is the appraiser's user id and the caption is the appraiser's
							// display name.
							sale.GroupById = sale.PrimarySaleVehicle.AppraisedBy.ToString();
							sale.GroupByCaption = sale.PrimarySaleVehicle.AppraiserCaption;
						}
					}
					else if(groupBy == SaleGroupBy.Financier)
					{
						if(sale.SaleFinance != null)
						{
							// A financier id of Guid.Empty gets the N/A label instead of
							// FinCompany.Name. Because that caption is non-empty, such sales form
							// their own N/A group rather than falling into Unassigned.
							sale.GroupById = sale.SaleFinance.FinCompanyId.ToString();
							if(sale.SaleFinance.FinCompanyId != Guid.Empty)
								sale.GroupByCaption = sale.SaleFinance.FinCompany.Name;
							else
								sale.GroupByCaption = Dictionary.LBL_N_A;
						}
					}
					else if (groupBy == SaleGroupBy.BodyStyle)
					{
						if (sale.PrimarySaleVehicle != null)
						{
							sale.GroupById = sale.PrimarySaleVehicle.BodyStyleId.ToString();
							sale.GroupByCaption = sale.PrimarySaleVehicle.BodyStyleCaption;
						}
					}
					else if(groupBy == SaleGroupBy.SaleType)
					{
							// The SaleType group uses the enum name for both the id and the
							// caption, matching the key used when sorting.
							sale.GroupById = sale.SaleTypeEnum.ToString();
							sale.GroupByCaption = sale.SaleTypeEnum.ToString();
					}
					else
					{
						// Grouping None, or any value not handled above, clears both fields. The
						// check below then turns them into Unassigned, so every sale ends up in
						// one Unassigned group.
						sale.GroupById = string.Empty;
						sale.GroupByCaption = string.Empty;
					}
					// Any sale whose caption is null or empty moves to the shared Unassigned
					// group, with its id overwritten too. For example, two sales with different
					// BodyStyleIds but blank BodyStyleCaptions end up in the same group.
					if(sale.GroupByCaption == null || sale.GroupByCaption.Length == 0)
					{
						sale.GroupById = Dictionary.LBL_UNASSIGNED;
						sale.GroupByCaption = Dictionary.LBL_UNASSIGNED;
					}
				}
			}
		}

		/// <summary>
		/// Sets the sale's overall workflow status from its products and from the DorsaFen
		/// application state, then refreshes the signing status. An in-progress status wins over
		/// completed, and completed wins over None. newSale and its SaleProducts must be non-null;
		/// oldSale may be null.
		/// </summary>
		public void CalculateWorkflowStatus(DOSale oldSale, DOSale newSale)
		{
			DOBaseCollection addedSaleProducts;
			DOBaseCollection changedSaleProducts;
			DOBaseCollection unchangedSaleProducts;

			// With a null oldSale, every workflow-enabled product in newSale is treated as added.
			// newSale.SaleProducts is iterated, so it must be non-null.
			CompareSaleProducts(oldSale, newSale, out addedSaleProducts, out changedSaleProducts, out unchangedSaleProducts);

			var hasInProgressStatus = false;
			var hasCompletedStatus = false;
			// When set to false, product statuses are skipped entirely. Both flags then stay false
			// and the sale becomes None.
			var calculateProduceWorkflowStatus = true;

			// DorsaFen Settlement affects the sale workflow status and each product workflow status individually
			if(newSale.ExternalSystemProviderType == ExtenSpecKey.DorsaFen)
			{
				// Reloads the external status lookup when it is missing or points at a different
				// id than ExternalSystemStatusId, so the code parsed below matches the current
				// status id.
				if(newSale.ExternalSystemStatus == null || newSale.ExternalSystemStatus.LookupExternalId != newSale.ExternalSystemStatusId)
				{
					newSale.ExternalSystemStatus = GeneralRules().SelectLookupExternal(newSale.ExternalSystemStatusId);
				}

				// A code that does not parse as an integer leaves the enum at its default zero
				// value. C# allows casting any parsed integer to the enum, even one with no named
				// member.
				var externalSystemApplicationStatusType = default(DorsaFenApplicationStatusType);
				if (int.TryParse(newSale.ExternalSystemStatus.Code, out int statusCode))
                {
					externalSystemApplicationStatusType = (DorsaFenApplicationStatusType)statusCode;
                }

				// Check DorsaFen applications status
				if (newSale.IsTermSheetConfirmedOrSubsequent(externalSystemApplicationStatusType))
				{
					// Once the application reaches term-sheet-confirmed or a later state, the
					// finance workflow status counts alongside the products. Changed marks the
					// sale as in progress, Existing marks it as completed, and any other value
					// adds nothing.
					if (newSale.FinanceWorkflowStatusEnum == WorkflowStatus.Changed)
					{
						hasInProgressStatus = true;
					}
					else if (newSale.FinanceWorkflowStatusEnum == WorkflowStatus.Existing)
					{
						hasCompletedStatus = true;
					}
				}
				else
				{
					calculateProduceWorkflowStatus = false;
				}
			}

			// Calculate workflow status for each product
			if (calculateProduceWorkflowStatus)
			{
				foreach (DOSaleProduct saleProduct in newSale.SaleProducts)
				{
					if (saleProduct.ProductClass != ProductClass.SecuritiesAndProtection)
					{
						// Each product outside SecuritiesAndProtection contributes to the result.
						// Changed or Added marks in progress, Existing marks completed, and other
						// statuses add nothing. For example, one Existing product and one Added
						// product give the sale Changed, because in progress is checked first.
						if (saleProduct.WorkflowStatusEnum == WorkflowStatus.Changed || saleProduct.WorkflowStatusEnum == WorkflowStatus.Added)
						{
							hasInProgressStatus = true;
						}
						else if (saleProduct.WorkflowStatusEnum == WorkflowStatus.Existing)
						{
							hasCompletedStatus = true;
						}
					}
				}
			}

			if (hasInProgressStatus)
			{
				newSale.WorkflowStatusEnum = WorkflowStatus.Changed;
			}
			else if (hasCompletedStatus)
			{
				newSale.WorkflowStatusEnum = WorkflowStatus.Existing;
			}
			else
			{
				newSale.WorkflowStatusEnum = WorkflowStatus.None;
			}

            CalculateSigningRequestWorkflowStatus(newSale);
		}

		private void CalculateSigningRequestWorkflowStatus(DOSale sale)
        {
            // Resets the status to None first, so a sale with no active signing request does not
            // keep an earlier value.
            sale.SigningStatusEnum = DocumentSignatureWorkflowStatus.None;
            var signingWorkflow = GetCurrentActiveSigningRequest(sale, false);
			if (signingWorkflow != null)
			{
				sale.SigningStatusEnum = signingWorkflow.WorkflowStatus;
			}
		}

		/// <summary>
		/// Pairs products between the two sale versions by ProductClass and VehicleId through
		/// GetSaleProduct. On the new side, a workflow-enabled product with no old match goes to
		/// added, and a match with a different ProductId goes to changed. On the old side, a
		/// workflow-enabled product with no new match goes to unchangedSaleProducts. Matches that
		/// keep the same ProductId are collected nowhere.
		/// </summary>
		private void CompareSaleProducts(DOSale oldSale, DOSale newSale, out DOBaseCollection addedSaleProducts, out DOBaseCollection changedSaleProducts, out DOBaseCollection unchangedSaleProducts)
		{
			addedSaleProducts = new DOBaseCollection();
			changedSaleProducts = new DOBaseCollection();
			unchangedSaleProducts = new DOBaseCollection();

			// Check the new Sale Products
			foreach (DOSaleProduct newSaleProduct in newSale.SaleProducts)
			{
				if (IsWorkflowEnabled(newSaleProduct) && newSaleProduct.ProductClass != ProductClass.SecuritiesAndProtection)
				{
					DOSaleProduct oldSaleProduct = null;
					if (oldSale != null)
					{
						oldSaleProduct = oldSale.GetSaleProduct(newSaleProduct.ProductClass, newSaleProduct.VehicleId);
					}

					if (oldSaleProduct == null)
					{
						addedSaleProducts.Add(newSaleProduct);
					}
					else if (newSaleProduct.ProductId != oldSaleProduct.ProductId)
					{
						changedSaleProducts.Add(newSaleProduct);
					}
					else if (newSaleProduct.SaleProductId != oldSaleProduct.SaleProductId)
					{
						var newStatus = newSaleProduct.WorkflowStatusEnum;
						var oldStatus = oldSaleProduct.WorkflowStatusEnum;
					}
				}
			}

			// Check the removed Sale Products
			if (oldSale != null)
			{
				foreach (DOSaleProduct oldSaleProduct in oldSale.SaleProducts)
				{
					if (IsWorkflowEnabled(oldSaleProduct))
					{
						var newSaleProduct = newSale.GetSaleProduct(oldSaleProduct.ProductClass, oldSaleProduct.VehicleId);
						if (newSaleProduct == null)
						{
							unchangedSaleProducts.Add(oldSaleProduct);
						}
					} 
				}
			}
		}

		/// <summary>
		/// Trade-in vehicles always qualify. Finance, add-on, changed-indemnity and
		/// buy-back/change-over products qualify only for the ProductRefEnum values listed. Every
		/// other class, and add-on sub-classes other than AddOns and AddOnPacks, return false.
		/// saleProduct.Product is dereferenced for those classes, so it must be loaded.
		/// </summary>
		public bool IsWorkflowEnabled(DOSaleProduct saleProduct)
		{
			if (saleProduct.ProductClass == ProductClass.TradeInVehicle)
			{
				return true;
			}
			else if (saleProduct.ProductClass == ProductClass.FinanceProduct)
			{
				if (
					 saleProduct.Product.ProductRefEnum == ProductRefEnum.FinanceLease ||
					 saleProduct.Product.ProductRefEnum == ProductRefEnum.FinanceDeferredPeriod ||
					 saleProduct.Product.ProductRefEnum == ProductRefEnum.FinanceLoan ||
					 saleProduct.Product.ProductRefEnum == ProductRefEnum.FinanceDealerFinanced ||
					 saleProduct.Product.ProductRefEnum == ProductRefEnum.FinanceBalloon
				)
				{
					return true;
				}
			}
			else if (saleProduct.ProductClass == ProductClass.AddOnProduct)
			{
				if (saleProduct.ProductSubClass == ProductSubClass.AddOns)
				{
					if (
						 saleProduct.Product.ProductRefEnum == ProductRefEnum.AddedOns ||
						 saleProduct.Product.ProductRefEnum == ProductRefEnum.ExtendedWarranty ||
						 saleProduct.Product.ProductRefEnum == ProductRefEnum.PurchasePrice ||
						 saleProduct.Product.ProductRefEnum == ProductRefEnum.PreInstalledOptions ||
						 saleProduct.Product.ProductRefEnum == ProductRefEnum.AccessoriesDealer ||
						 saleProduct.Product.ProductRefEnum == ProductRefEnum.PreInstalledPackDefault
					)
					{
						return true;
					}
				}
				else if (saleProduct.ProductSubClass == ProductSubClass.AddOnPacks)
				{
					if (
						 saleProduct.Product.ProductRefEnum == ProductRefEnum.AddOnsPackDefault ||
						 saleProduct.Product.ProductRefEnum == ProductRefEnum.ExtendedWarrantyPackDefault ||
						 saleProduct.Product.ProductRefEnum == ProductRefEnum.PurchasePricePackDefault ||
						 saleProduct.Product.ProductRefEnum == ProductRefEnum.PreInstalledPackDefault ||
						 saleProduct.Product.ProductRefEnum == ProductRefEnum.AccessoryPackDefault
					)
					{
						return true;
					}
				}
			}
			else if (saleProduct.ProductClass == ProductClass.ChangedIndemnityPolicyVariation)
			{
				if (
					 saleProduct.Product.ProductRefEnum == ProductRefEnum.ChangedIndemnityPolicyVariation ||
					 saleProduct.Product.ProductRefEnum == ProductRefEnum.MechanicalBreakdownInsurance ||
					 saleProduct.Product.ProductRefEnum == ProductRefEnum.GapInsurance ||
					 saleProduct.Product.ProductRefEnum == ProductRefEnum.PaymentProtectionInsurance ||
					 saleProduct.Product.ProductRefEnum == ProductRefEnum.ComprehensiveInsurance
				)
				{
					return true;
				}
			}
			else if (saleProduct.ProductClass == ProductClass.BuyBackAndChangeOver)
			{
				if (
					 saleProduct.Product.ProductRefEnum == ProductRefEnum.ChangeOver ||
					 saleProduct.Product.ProductRefEnum == ProductRefEnum.BuyBack
				)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Covers a narrower set than IsWorkflowEnabled, with no trade-in or buy-back classes and
		/// fewer references per class. For example, FinanceLoan and FinanceBalloon are
		/// workflow-enabled but return false here.
		/// </summary>
		public bool IsBatchSubmissionEnabled(DOSaleProduct saleProduct)
		{
			if (saleProduct.ProductClass == ProductClass.FinanceProduct)
			{
				if (
					 saleProduct.Product.ProductRefEnum == ProductRefEnum.FinanceLease ||
					 saleProduct.Product.ProductRefEnum == ProductRefEnum.FinanceDeferredPeriod ||
					 saleProduct.Product.ProductRefEnum == ProductRefEnum.FinanceDealerFinanced
				)
				{
					return true;
				}
			}
			else if (saleProduct.ProductClass == ProductClass.AddOnProduct)
			{
				if (saleProduct.ProductSubClass == ProductSubClass.AddOns)
				{
					if (
						 saleProduct.Product.ProductRefEnum == ProductRefEnum.AddedOns ||
						 saleProduct.Product.ProductRefEnum == ProductRefEnum.ExtendedWarranty ||
						 saleProduct.Product.ProductRefEnum == ProductRefEnum.PreInstalledOptions
					)
					{
						return true;
					}
				}
				else if (saleProduct.ProductSubClass == ProductSubClass.AddOnPacks)
				{
					if (
						 saleProduct.Product.ProductRefEnum == ProductRefEnum.AddOnsPackDefault ||
						 saleProduct.Product.ProductRefEnum == ProductRefEnum.ExtendedWarrantyPackDefault ||
						 saleProduct.Product.ProductRefEnum == ProductRefEnum.PreInstalledPackDefault
					)
					{
						return true;
					}
				}
			}
			else if (saleProduct.ProductClass == ProductClass.ChangedIndemnityPolicyVariation)
			{
				if (
					 saleProduct.Product.ProductRefEnum == ProductRefEnum.ChangedIndemnityPolicyVariation ||
					 saleProduct.Product.ProductRefEnum == ProductRefEnum.MechanicalBreakdownInsurance ||
					 saleProduct.Product.ProductRefEnum == ProductRefEnum.PaymentProtectionInsurance
				)
				{
					return true;
				}
			}

			return false;
		}

		public DOSaleProduct SelectSaleProduct(Guid id, bool recursive)
		{
			// Returns null when no sale product has this id. With recursive set, it also populates
			// the product's related data and loads its parent sale recursively.
			var saleProduct = (DOSaleProduct) TradeData().SelectById(typeof(DOSaleProduct), id);

			if (recursive && saleProduct != null)
			{
				PopulateSaleProduct(saleProduct);
				saleProduct.Sale = SelectSale(saleProduct.SaleId, true);
			}

			return saleProduct;
		}

		/// <summary>
		/// Returns the validation messages joined into one string, with an empty string meaning no
		/// issues. The whole check is skipped for the ElbelioOnly edition.
		/// </summary>
		public string ValidateSale(DOSale originalSale, DOSale currentSale)
		{
			var messages = string.Empty;
			var brLicensing = new BRLicensing(CurrentUserSession);
			var license = brLicensing.SelectLicence();

			// The edition check decides whether any validation runs at all. For ElbelioOnly the
			// result is always an empty string.
			if (license.ElbelioEdition != ElbelioEdition.ElbelioOnly)
			{
				// A non-zero unallocated balance produces a message only when the add-on product
				// found by GetSaleProduct has a calculated sale price. Otherwise the balance is
				// not reported. The message is followed by a blank line so the accounting-date
				// messages start separately.
				if (currentSale.SummaryBalanceUnallocated != 0)
				{
					var configGeneral = GeneralRules().SelectConfigGeneral();
					var baseCurrency = configGeneral.BaseCurrency.DisplayString;
					var unallocatedAmount = currentSale.SummaryBalanceUnallocated;
					
					var saleProduct = currentSale.GetSaleProduct(ProductClass.AddOnProduct);
					if (saleProduct != null && saleProduct.Product.HasCalculatedSalePrice)
					{
						messages += string.Format(Dictionary.MSG_SALE_BALANCE_UNALLOCATED, baseCurrency, unallocatedAmount);
						messages += Environment.NewLine + Environment.NewLine;
					}
				}
				// The accounting-date messages are appended whether or not a balance message was
				// produced.
				messages += AccountingRules().ValidateAccountngDate(originalSale, currentSale);
			}

			return messages;
		}

		/// <summary>
		/// Groups the sale's products by SaleVehicleId and writes one tagged block per inventory or
		/// trade-in product, with a vehicle heading before the first block of each group. Other
		/// product classes add nothing, and a sale with none of these products returns an empty
		/// string.
		/// </summary>
		public string GetDiscontinuedSaleProductsCaption(DOSale sale)
		{
			var content = string.Empty;
			foreach (var items in sale.SaleProducts.GroupBy(x => ((DOSaleProduct)x).SaleVehicleId))
			{
				// set once this vehicle's heading has been added
				var vehicleHeadingAdded = false;
				foreach (DOSaleProduct saleProduct in items.ToList())
				{
					switch(saleProduct.ProductClass)
					{
						// Compose inventory product sale text
						case ProductClass.Inventory:
							// Inventory appears only when its purchase or sale amount is positive,
							// so a zero-amount inventory line leaves no block and no heading.
							if (saleProduct.PurAmount > 0 || saleProduct.SaleAmount > 0)
							{
								var inventoryContent = new List<string>();
								vehicleHeadingAdded = AppendVehicleHeading(vehicleHeadingAdded, sale, items.Key, inventoryContent);
								AddDiscontinuedLine(inventoryContent, Dictionary.LBL_VEHICLE, true);
								AddDiscontinuedLine(inventoryContent, Dictionary.LBL_INVENTORY, true);
								AddDiscontinuedLine(inventoryContent, Dictionary.LBL_VEHICLE, true);
								
								// Converts the purchase amount into a tax-excluded total and its
								// tax, written through the labels as total, plus, tax and closing
								// bracket. This overload shows only purchase figures for
								// inventory, while the vehicle-specific overload also adds sale
								// and profit.
								GeneralRules().CalculateCurrencyTax(saleProduct.PurTaxStatusEnum, saleProduct.PurAmount, saleProduct.PurTaxAmount, TaxStatusEnum.Excluded, out var totalAmount, out var taxAmount);
								AddDiscontinuedLine(inventoryContent, totalAmount.ToString(Dictionary.FORMAT_COMMAL_NUMBERS) + Dictionary.LBL_PLUS + taxAmount.ToString(Dictionary.FORMAT_COMMAL_NUMBERS) + Dictionary.LBL_CLOSE_BRACKET, true);
								
								if (saleProduct.CustomFieldsCleanVehicle.IsIncludedInSalePrice)
								{
									AddDiscontinuedLine(inventoryContent, Dictionary.LBL_EXCLUDED, true);
								}
								// Each block is joined line by line and followed by a blank line,
								// so a non-empty result always ends with two newlines.
								content += string.Join(Environment.NewLine, inventoryContent) + Environment.NewLine + Environment.NewLine;
							}
							break;

						// Compose trade product sale text
						case ProductClass.TradeInVehicle:
							// Trade-in products are always included whatever their amounts, unlike
							// inventory. They show the product caption and then cost and sale
							// figures, each split into tax-excluded total and tax.
							var tradeContent = new List<string>();
      
							vehicleHeadingAdded = AppendVehicleHeading(vehicleHeadingAdded, sale, items.Key, tradeContent);
							AddDiscontinuedLine(tradeContent, Dictionary.LBL_VEHICLE, true);
							AddDiscontinuedLine(tradeContent, Dictionary.LBL_TRADE, true);
							AddDiscontinuedLine(tradeContent, Dictionary.LBL_VEHICLE, true);
							AddDiscontinuedLine(tradeContent, saleProduct.Caption, true);
							
							GeneralRules().CalculateCurrencyTax(saleProduct.PurTaxStatusEnum, saleProduct.PurAmount, saleProduct.PurTaxAmount, TaxStatusEnum.Excluded, out var costTotalAmount, out var costTaxAmount);
							AddDiscontinuedLine(tradeContent, Dictionary.LBL_AMOUNT_COST + costTotalAmount.ToString(Dictionary.FORMAT_COMMAL_NUMBERS) + Dictionary.LBL_PLUS + costTaxAmount.ToString(Dictionary.FORMAT_COMMAL_NUMBERS) + Dictionary.LBL_CLOSE_BRACKET, true);
							GeneralRules().CalculateCurrencyTax(saleProduct.SaleTaxStatusEnum, saleProduct.SaleAmount, saleProduct.SaleTaxAmount, TaxStatusEnum.Excluded, out var saleTotalAmount, out var saleTaxAmount);
							AddDiscontinuedLine(tradeContent, Dictionary.LBL_AMOUNT_SALE + saleTotalAmount.ToString(Dictionary.FORMAT_COMMAL_NUMBERS) + Dictionary.LBL_PLUS + saleTaxAmount.ToString(Dictionary.FORMAT_COMMAL_NUMBERS) + Dictionary.LBL_CLOSE_BRACKET, true);
							content += string.Join(Environment.NewLine, tradeContent) + Environment.NewLine + Environment.NewLine;
							break;
						default:
							break;
					}
				}
			}

			return content;
		}

		/// <summary>
		/// Covers only the products whose SaleVehicleId equals vehicleId. It writes no vehicle
		/// heading and does not tag its lines, and both inventory and trade-in blocks include cost,
		/// sale and profit figures. It returns an empty string when nothing matches.
		/// </summary>
		public string GetDiscontinuedSaleProductsCaption(DOSale sale, Guid vehicleId)
		{
			string result = string.Empty;

			foreach (DOSaleProduct saleProduct in sale.SaleProducts.GetItems<DOSaleProduct>(saleProductFilter => saleProductFilter.SaleVehicleId == vehicleId))
			{
				// Generate inventory product sale text
				if (saleProduct.ProductClass == ProductClass.Inventory)
				{
					// As in the other overload, inventory with neither a positive purchase nor a
					// positive sale amount produces no block.
					if (saleProduct.PurAmount > 0 || saleProduct.SaleAmount > 0)
					{
						var inventoryContent = new List<string>();
						
						AddDiscontinuedLine(inventoryContent, Dictionary.LBL_VEHICLE, false);
						AddDiscontinuedLine(inventoryContent, Dictionary.LBL_INVENTORY, false);
						AddDiscontinuedLine(inventoryContent, Dictionary.LBL_VEHICLE, false);
						GeneralRules().CalculateCurrencyTax(saleProduct.PurTaxStatusEnum, saleProduct.PurAmount, saleProduct.PurTaxAmount, TaxStatusEnum.Excluded, out var costTotalAmount, out var costTaxAmount);
						AddDiscontinuedLine(inventoryContent, Dictionary.LBL_AMOUNT_COST + costTotalAmount.ToString(Dictionary.FORMAT_COMMAL_NUMBERS) + Dictionary.LBL_PLUS + costTaxAmount.ToString(Dictionary.FORMAT_COMMAL_NUMBERS) + Dictionary.LBL_CLOSE_BRACKET, false);
						GeneralRules().CalculateCurrencyTax(saleProduct.SaleTaxStatusEnum, saleProduct.SaleAmount, saleProduct.SaleTaxAmount, TaxStatusEnum.Excluded, out var saleTotalAmount, out var saleTaxAmount);
						AddDiscontinuedLine(inventoryContent, Dictionary.LBL_AMOUNT_SALE + saleTotalAmount.ToString(Dictionary.FORMAT_COMMAL_NUMBERS) + Dictionary.LBL_PLUS + saleTaxAmount.ToString(Dictionary.FORMAT_COMMAL_NUMBERS) + Dictionary.LBL_CLOSE_BRACKET, false);
						GeneralRules().CalculateCurrencyTax(saleProduct.ProfitTaxStatusEnum, saleProduct.ProfitAmount, saleProduct.ProfitTaxAmount, TaxStatusEnum.Excluded, out var profitTotalAmount, out var profitTaxAmount);
						AddDiscontinuedLine(inventoryContent, Dictionary.LBL_AMOUNT_PROFIT + profitTotalAmount.ToString(Dictionary.FORMAT_COMMAL_NUMBERS) + Dictionary.LBL_PLUS + profitTaxAmount.ToString(Dictionary.FORMAT_COMMAL_NUMBERS) + Dictionary.LBL_CLOSE_BRACKET, false);
						
						if (saleProduct.CustomFieldsCleanVehicle.IsIncludedInSalePrice)
						{
							AddDiscontinuedLine(inventoryContent, Dictionary.LBL_EXCLUDED, false);
						}
						result += string.Join(Environment.NewLine, inventoryContent) + Environment.NewLine + Environment.NewLine;
					}
				}

				// Generate trade product sale text
				if (saleProduct.ProductClass == ProductClass.TradeInVehicle)
				{
					var tradeContent = new List<string>();

					AddDiscontinuedLine(tradeContent, Dictionary.LBL_VEHICLE, false);
					AddDiscontinuedLine(tradeContent, Dictionary.LBL_TRADE, false);
					AddDiscontinuedLine(tradeContent, Dictionary.LBL_VEHICLE, false);
					AddDiscontinuedLine(tradeContent, saleProduct.Caption, false);
					GeneralRules().CalculateCurrencyTax(saleProduct.PurTaxStatusEnum, saleProduct.PurAmount, saleProduct.PurTaxAmount, TaxStatusEnum.Excluded, out var costTotalAmount, out var costTaxAmount);
					AddDiscontinuedLine(tradeContent, Dictionary.LBL_AMOUNT_COST + costTotalAmount.ToString(Dictionary.FORMAT_COMMAL_NUMBERS) + Dictionary.LBL_PLUS + costTaxAmount.ToString(Dictionary.FORMAT_COMMAL_NUMBERS) + Dictionary.LBL_CLOSE_BRACKET, false);
					GeneralRules().CalculateCurrencyTax(saleProduct.SaleTaxStatusEnum, saleProduct.SaleAmount, saleProduct.SaleTaxAmount, TaxStatusEnum.Excluded, out var saleTotalAmount, out var saleTaxAmount);
					AddDiscontinuedLine(tradeContent, Dictionary.LBL_AMOUNT_SALE + saleTotalAmount.ToString(Dictionary.FORMAT_COMMAL_NUMBERS) + Dictionary.LBL_PLUS + saleTaxAmount.ToString(Dictionary.FORMAT_COMMAL_NUMBERS) + Dictionary.LBL_CLOSE_BRACKET, false);
					GeneralRules().CalculateCurrencyTax(saleProduct.ProfitTaxStatusEnum, saleProduct.ProfitAmount, saleProduct.ProfitTaxAmount, TaxStatusEnum.Excluded, out var profitTotalAmount, out var profitTaxAmount);
					AddDiscontinuedLine(tradeContent, Dictionary.LBL_AMOUNT_PROFIT + profitTotalAmount.ToString(Dictionary.FORMAT_COMMAL_NUMBERS) + Dictionary.LBL_PLUS + profitTaxAmount.ToString(Dictionary.FORMAT_COMMAL_NUMBERS) + Dictionary.LBL_CLOSE_BRACKET, false);
					result += string.Join(Environment.NewLine, tradeContent) + Environment.NewLine + Environment.NewLine;
				}

			}
			return result;
		}

		private void AddDiscontinuedLine(List<string> content, string line, bool tagChange = false)
        {
			// With tagChange set, the LBL_MSC_TAG_X label is prefixed to the line. The parameter
			// defaults to false.
			content.Add((tagChange ? Dictionary.LBL_MSC_TAG_X : string.Empty) + line);
        }

		/// <summary>
		/// Writes the heading only when exist is false and returns true in every case. The caller's
		/// flag is therefore set after the first call for a group, even when no matching sale
		/// vehicle was found and no heading was added. saleVehicle.Vehicle is dereferenced, so it
		/// must be loaded.
		/// </summary>
		private bool AppendVehicleHeading(bool exist, DOSale sale, Guid saleVehicleId, List<string> list)
		{
			if (!exist)
			{
				var saleVehicle = sale.SaleVehicles.GetFirstItem<DOSaleVehicle>(saleVehAux => saleVehAux.VehicleId == saleVehicleId);
				if (saleVehicle != null)
				{
					// The heading is added as a single list entry with embedded newlines, and its
					// trailing newline plus the join separator put a blank line before the first
					// product line.
					list.Add(Dictionary.LBL_VEHICLE + Environment.NewLine + saleVehicle.Vehicle.Caption + Environment.NewLine + Dictionary.LBL_VEHICLE + Environment.NewLine);
				}
			}
			return true;
		}
	}
}
