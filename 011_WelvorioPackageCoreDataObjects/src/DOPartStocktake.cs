/*
 * Represents a PartStocktake row: a dated stock quantity recorded against a part through PartId.
 * Its change-tracked setters use the same guard, store and mark-dirty form as DOPart. The class is
 * sealed, and Id forwards to PartStocktakeId.
 */
using System;
using GarveRo.Core.Common.Constants;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
	[Serializable]
	[DatabaseTable("PartStocktake")]
	public sealed class DOPartStocktake : DOBaseCustom
	{
		#region Construction and Destruction
		public DOPartStocktake()
			: this(true) { }

		public DOPartStocktake(bool init)
			: base(init)
		{ 
			Initialize(init); 
		}	
		#endregion
		/// <summary>
		/// Filter pattern for selecting the stocktakes of one part. Its {0} receives the part id
		/// text in the form the query needs.
		/// </summary>
		public const string FilterPart = "PartId = {0}";

		#region Properties
		public override Guid Id
		{
			get { return PartStocktakeId; }
			set { PartStocktakeId = value; }
		
		}

		public override string Caption
		{
			get
			{
				// The caption depends only on persistence status. New objects get the add text,
				// all others the edit text, with no part details included.
				if (PersistenceStatus == GarveRo.Core.DataObjects.ObjectPersistenceStatus.New)
					return String.Format(Constants.PartStocktake_BOFEditEntityAddCaption);
				else
					return String.Format(Constants.PartStocktake_BOFEditEntityEditCaption);
			}
		}

		private Guid mPartStocktakeId;
		[DatabaseField("PartStocktakeId", IsGuid=true)]
		public Guid PartStocktakeId
		{
			get { return mPartStocktakeId; }
			set
			{
				if (StopPersistence(mPartStocktakeId , value))
					return;

				mPartStocktakeId = value;
				SetPersistenceStatusDirty();
			}
		}

		private Guid mPartId;
		/// <summary>
		/// Links the stocktake to its part. Unlike the PartStocktakeId key, this field is not
		/// marked IsGuid.
		/// </summary>
		[DatabaseField("PartId")]
		public Guid PartId
		{
			get { return mPartId; }
			set 
			{
				if (StopPersistence(mPartId , value ))
					return;

				mPartId = value;
				SetPersistenceStatusDirty(); 
			}
		}

		private decimal mStockQty;
		[DatabaseField("StockQty")]      
		public decimal StockQty
		{
			get { return mStockQty; }
			set 
			{
				if (StopPersistence(mStockQty, value))
					return;

				mStockQty = value;
				SetPersistenceStatusDirty(); 
			}
		}

		private DateTime mStockDate;
		[DatabaseField("StockDate")]
		public DateTime StockDate
		{
			get { return mStockDate; }
			set
			{
				if (StopPersistence(mStockDate , value ))
					return;

				mStockDate = value;
				SetPersistenceStatusDirty(); 
			}
		}
		#endregion
	}
}
