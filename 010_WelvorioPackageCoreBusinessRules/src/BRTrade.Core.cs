using System;
using GarveRo.Core.BusinessRules;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess;
using Welvorio.Package.Core.DataAccess;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.Package.Core.BusinessRules
{
	/// <summary>
	/// Constructors and helpers of the trade business rules: its data access and the environment,
	/// contact and vehicle rules that the other BRTrade partials call. Each helper is created on
	/// first use with this instance's session, connection adapter and modes.
	/// </summary>
	public partial class BRTrade : BRBase
	{
		#region Constructors

		public BRTrade(UserSessionContextBase userSession)
			: this(userSession, null)
		{
		}

		public BRTrade(UserSessionContextBase userSession, IConnectionAdapter connectionAdapter)
			: base(userSession, connectionAdapter)
		{
		}

		#endregion

		#region Data access

		private DATrade dataAccess;

		/// <summary>
		/// Created on first use with the base time zone from the general configuration; if reading
		/// it throws, with a null time zone (as BREnvironment does).
		/// </summary>
		private DATrade DataAccess
		{
			get
			{
				if (this.dataAccess == null)
				{
					try
					{
						this.dataAccess = new DATrade(this.CurrentUserSession, this.CurrentConnectionAdapter, this.GeneralRules().SelectConfigGeneral().BaseTimeZoneInfo);
					}
					catch
					{
						this.dataAccess = new DATrade(this.CurrentUserSession, this.CurrentConnectionAdapter, null);
					}
				}
				return this.dataAccess;
			}
		}

		private DATrade DA => this.DataAccess;
		private DATrade DataAccessProvider => this.DataAccess;

		#endregion

		#region Business rule helpers

		private BREnvironment generalRules;

		private BREnvironment GeneralRules()
		{
			if (this.generalRules == null)
			{
				this.generalRules = new BREnvironment(this.CurrentUserSession, this.CurrentConnectionAdapter);
				this.generalRules.CacheMode = this.CacheMode;
				this.generalRules.OperatingMode = this.OperatingMode;
			}
			return this.generalRules;
		}

		private BREnvironment ConfigRules() => this.GeneralRules();
		private BREnvironment NewTradeAccessor() => this.GeneralRules();
		private BREnvironment BR => this.GeneralRules();
		private BREnvironment LookupBR => this.GeneralRules();
		private BREnvironment BaseRules => this.GeneralRules();
		private BREnvironment BRSite => this.GeneralRules();
		private BREnvironment m_DataAccess => this.GeneralRules();

		private BRCompany contactRules;

		private BRCompany ContactRules
		{
			get
			{
				if (this.contactRules == null)
				{
					this.contactRules = new BRCompany(this.CurrentUserSession, this.CurrentConnectionAdapter);
					this.contactRules.CacheMode = this.CacheMode;
					this.contactRules.OperatingMode = this.OperatingMode;
				}
				return this.contactRules;
			}
		}

		private BRCompany BRContact => this.ContactRules;

		private BRVehicle vehicleRules;

		private BRVehicle VehicleRules()
		{
			if (this.vehicleRules == null)
			{
				this.vehicleRules = new BRVehicle(this.CurrentUserSession, this.CurrentConnectionAdapter);
				this.vehicleRules.CacheMode = this.CacheMode;
				this.vehicleRules.OperatingMode = this.OperatingMode;
			}
			return this.vehicleRules;
		}

		#endregion
	

		#region Sales and products

		public DOSale SelectSale(Guid id, bool recursive)
		{
			return this.SelectSale(id, recursive, false);
		}

		/// <summary>
		/// Null when no sale has this id; with recursive, its related records are loaded by PopulateSale.
		/// </summary>
		public DOSale SelectSale(Guid id, bool recursive, bool bypassProductCache)
		{
			DOSale sale = (DOSale)this.DataAccess.SelectById(typeof(DOSale), id);
			if (sale != null && recursive)
				this.PopulateSale(sale, bypassProductCache);
			return sale;
		}

		public DOSale SelectSale(int saleNo, bool recursive)
		{
			DOSale sale = (DOSale)this.DataAccess.SelectWhereSingleObject(typeof(DOSale), DOSale.FilterSaleNo, saleNo);
			if (sale != null && recursive)
				this.PopulateSale(sale);
			return sale;
		}

		/// <summary>
		/// The vehicle's line of that type on a sale record (not a quote or other record type); null when none.
		/// </summary>
		public DOSaleVehicle SelectSaleVehicle(DOVehicle vehicle, SaleVehicleType saleVehicleType)
		{
			return (DOSaleVehicle)this.DataAccess.SelectWhereSingleObject(typeof(DOSaleVehicle), DOSaleVehicle.FilterVehicleSaleType, vehicle.Id, (int)saleVehicleType);
		}

		public DOProduct SelectProduct(Guid id)
		{
			return (DOProduct)this.DataAccess.SelectById(typeof(DOProduct), id);
		}

		#endregion
	}
}
