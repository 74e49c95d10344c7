/*
 * Extends the part with a QuantityOnHand value read as its own result field, plus effective and
 * caption forms that blank it for non-diminishing parts. This QuantityOnHand hides the computed
 * one on DOPart rather than overriding it. Code holding a DOPart reference still gets the
 * usage-based sum, while code holding a DOPartResult gets the stored value.
 */
using System;
using GarveRo.Core.Common.Constants;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
	[Serializable]
	[DatabaseTable("")]
	public class DOPartResult : DOPart
	{
		#region Construction and Destruction
		public DOPartResult()
			: this(true) { }

		public DOPartResult(bool init)
			: base(init) { Initialize(init); }
		#endregion
		#region Properties
		private decimal mQuantityOnHand;
		[DatabaseField("QuantityOnHand")]
		public decimal QuantityOnHand
		{
			get { return mQuantityOnHand; }
			set
			{
				if (StopPersistence(mQuantityOnHand, value))
					return;

				mQuantityOnHand = value;
				SetPersistenceStatusDirty();
			}
		}
		public decimal QuantityOnHandEffective
		{
			get 
			{
				if (PartGeneralFlagsNonDiminishing)
					return decimal.Zero;
				return QuantityOnHand;
			}
		}
		public string QuantityOnHandCaption
		{
			get 
			{
				if (PartGeneralFlagsNonDiminishing)
					return string.Empty;
				return QuantityOnHand.ToString(GeneralConstants.NumberFormatQuantitiesDecimals0);
			}
		}
		#endregion
	}
}
