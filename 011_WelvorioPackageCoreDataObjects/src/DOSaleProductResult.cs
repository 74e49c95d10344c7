/*
 * Subclass of DOSaleProduct that adds no members; its constructors only forward the init flag and
 * call Initialize.
 */
using System;
using GarveRo.Core.DataObjects;
using GarveRo.Resources;
namespace Welvorio.Package.Core.DataObjects
{
	[Serializable()]
	[DatabaseTable("")]
	public class DOSaleProductResult : DOSaleProduct
	{
		public DOSaleProductResult() : this(true)
		{
		}

		public DOSaleProductResult(bool init) : base(init)
		{
			Initialize(init);
		}

	}
}
