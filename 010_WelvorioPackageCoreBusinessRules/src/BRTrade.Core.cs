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

		/// <summary>
		/// Backing field of the ImageHelper property (BRTrade.OpportunityActivities.cs).
		/// </summary>
		private Welvorio.Utilities.Common.Text.ImageHelper byr;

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
		private BRCompany SecurityBR => this.ContactRules;

		private BRPart partRules;

		private BRPart BRProducts
		{
			get
			{
				if (this.partRules == null)
				{
					this.partRules = new BRPart(this.CurrentUserSession, this.CurrentConnectionAdapter);
					this.partRules.CacheMode = this.CacheMode;
					this.partRules.OperatingMode = this.OperatingMode;
				}
				return this.partRules;
			}
		}

		private BRVehicle BRVehicle => this.VehicleRules();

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

		/// <summary>
		/// Creates a business rule helper on first use with this instance's session, connection
		/// adapter and modes, and keeps it in the given field.
		/// </summary>
		private T Rules<T>(ref T rules, Func<UserSessionContextBase, IConnectionAdapter, T> create) where T : BRBase
		{
			if (rules == null)
			{
				rules = create(this.CurrentUserSession, this.CurrentConnectionAdapter);
				rules.CacheMode = this.CacheMode;
				rules.OperatingMode = this.OperatingMode;
			}
			return rules;
		}

		private BRScriptContext scriptRules;
		private BRWorkflow workflowRules;
		private BRInterface interfaceRules;
		private BRAccounting accountingRules;

		/// <summary>
		/// Runs the event scripts of the configuration.
		/// </summary>
		private BRScriptContext ScriptRules => this.Rules(ref this.scriptRules, (u, c) => new BRScriptContext(u, c));
		private BRScriptContext BRScripting => this.ScriptRules;
		private BRScriptContext EventScriptAccess => this.ScriptRules;
		private BRScriptContext BREventScript => this.ScriptRules;
		private BRScriptContext Event => this.ScriptRules;

		private BRWorkflow WorkflowRules => this.Rules(ref this.workflowRules, (u, c) => new BRWorkflow(u, c));
		private BRInterface InterfaceRules => this.Rules(ref this.interfaceRules, (u, c) => new BRInterface(u, c));
		private BRAccounting AccountingRules() => this.Rules(ref this.accountingRules, (u, c) => new BRAccounting(u, c));
		private BRAccounting ExporterDABroker => this.AccountingRules();
		private BRCompany UserRules() => this.ContactRules;
		private DATrade TradeData() => this.DataAccess;

		/// <summary>
		/// The rules of the other areas that a sale save works with, by area.
		/// </summary>
		private RuleFactory BusinessRuleFactory => new RuleFactory(this);

		private sealed class RuleFactory
		{
			private readonly BRTrade trade;

			public RuleFactory(BRTrade trade)
			{
				this.trade = trade;
			}

			public BRCompany ContactBase => this.trade.ContactRules;
			public BRVehicle Vehicle => this.trade.VehicleRules();
			public BRWorkflow TaskBase => this.trade.WorkflowRules;
			public BRInterface ExtenSpecChecksBase => this.trade.InterfaceRules;
		}

		/// <summary>
		/// Stops a change while the system is read-only, i.e. while the licence does not validate
		/// (expired maintenance agreement, or a sandbox licence on a live database).
		/// </summary>
		private void IsSystemReadOnly()
		{
			BRLicensing licensing = new BRLicensing(this.CurrentUserSession, this.CurrentConnectionAdapter);
			licensing.ValidateLicence();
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
		/// The sale with the highest sale number; null when there are no sales.
		/// </summary>
		public DOSale SelectSaleLatestSaleNo(bool recursive)
		{
			DOSale sale = (DOSale)this.DataAccess.SelectWhereSingleObject(typeof(DOSale), DOSale.FilterLatestSaleNumber);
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

		/// <summary>The first customer of the sale by sequence; null when none.</summary>
		public DOSaleCustomer SelectSaleCustomerPrimary(Guid saleId) { return (DOSaleCustomer)this.DataAccess.SelectWhereSingleObject(typeof(DOSaleCustomer), DOSaleCustomer.FilterSale, saleId); }

		#endregion
	}
}
