/*
 * Describes one movement of a part: the entity type that caused it, its date, quantity and
 * description. It is used for grid display and in-memory calculation. DOPart.QuantityOnHand reads
 * UsageEntityType, UsageDate and UsageQty from items of this type. UsageEntityTypeCaption turns
 * the entity type into display text. Setters follow the same change-tracked guard as the other
 * data objects.
 */
using System;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
	[Serializable]
	[DatabaseTable("")] //Only used for grid and in memory
	public class DOPartUsage : DOBaseCustom
	{
		#region Construction and Destruction
		public DOPartUsage()
			: this(true) { }

		public DOPartUsage(bool init)
			: base(init)
		{ 
			Initialize(init); 
		}	
		#endregion
		#region Properties
		public override Guid Id
		{
			get { return PartUsageId; }
			set { PartUsageId = value; }
		
		}

		private Guid mPartUsageId;
		[DatabaseField("PartUsageId", IsGuid=true)]
		public Guid PartUsageId
		{
			get { return mPartUsageId; }
			set
			{
				if (StopPersistence(mPartUsageId , value))
					return;

				mPartUsageId = value;
				SetPersistenceStatusDirty();
			}
		}

		private Guid mParentId;
		[DatabaseField("ParentId")]
		public Guid ParentId
		{
			get { return mParentId; }
			set 
			{
				if (StopPersistence(mParentId , value ))
					return;

				mParentId = value;
				SetPersistenceStatusDirty(); 
			}
		}

		private EntityType mUsageEntityType;
		[DatabaseField("UsageEntityType")]
		public EntityType UsageEntityType
		{
			get { return mUsageEntityType; }
			set
			{
				if (StopPersistence(mUsageEntityType , value ))
					return;

				mUsageEntityType = value;
				SetPersistenceStatusDirty(); 
			}
		}

		private DateTime mUsageDate;
		[DatabaseField("UsageDate")]
		public DateTime UsageDate
		{
			get { return mUsageDate; }
			set
			{
				if (StopPersistence(mUsageDate , value ))
					return;

				mUsageDate = value;
				SetPersistenceStatusDirty(); 
			}
		}

		/// <summary>
		/// Added as stored to DOPart.QuantityOnHand for the invoice, expense and sale entity types,
		/// so its sign decides whether stock rises or falls.
		/// </summary>
		private decimal mUsageQty;
		[DatabaseField("UsageQty")]      
		public decimal UsageQty
		{
			get { return mUsageQty; }
			set 
			{
				if (StopPersistence(mUsageQty, value))
					return;

				mUsageQty = value;
				SetPersistenceStatusDirty(); 
			}
		}

		private string mUsageDesc;
		[DatabaseField("UsageDesc")]
		public string UsageDesc
		{
			get { return mUsageDesc; }
			set 
			{
				if (StopPersistence(mUsageDesc, value))
					return;

				mUsageDesc = value;
				SetPersistenceStatusDirty(); 
			}
		}
		/// <summary>
		/// Maps five entity types to their caption constants; any other value gives an empty
		/// string. PartStocktake gets a caption here even though DOPart.QuantityOnHand leaves those
		/// usages out of its sum.
		/// </summary>
		public string UsageEntityTypeCaption
		{
			get
			{
				switch (UsageEntityType)
				{
					case EntityType.VehicleExpense:
						return Constants.PartUsages_EntityType_VehicleExpense;
					case EntityType.SaleProduct:
						return Constants.PartUsages_EntityType_SaleProduct;
					case EntityType.PartStocktake:
						return Constants.PartUsages_EntityType_PartStocktake;
					case EntityType.AccPurchaseInvoice:
						return Constants.PartUsages_EntityType_AccPurchaseInvoice;
					case EntityType.AccSaleInvoice:
						return Constants.PartUsages_EntityType_AccSaleInvoice;
					default:
						return String.Empty;
				}
			}
		}
		#endregion
	}
}
