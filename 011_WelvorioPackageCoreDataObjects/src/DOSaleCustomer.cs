using System;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
	/// <summary>
	/// A contact and/or company involved in a sale transaction.
	/// </summary>
	[Serializable]
	[DatabaseTableAttribute("SaleCustomer")]
	public class DOSaleCustomer : DOBaseCustom
	{
		/// <summary>
		/// The id.
		/// </summary>
		private Guid _SaleCustomerId = Guid.Empty;

		/// <summary>
		/// The related Sale Id.
		/// </summary>
		private Guid _SaleId = Guid.Empty;

		/// <summary>
		/// The customer Id.
		/// </summary>
		private Guid _ContactId = Guid.Empty;

		/// <summary>
		/// The related Company Id.
		/// </summary>
		private Guid _CompanyId = Guid.Empty;

		/// <summary>
		/// The the display sequence for when contacts are displayed in a list.
		/// </summary>
		private int _Sequence;

		/// <summary>
		/// A customer object to the sale customer.
		/// </summary>
		private DOContactBase _Customer;

		/// <summary>
		/// Filter text for one sale's customers, ordered by Sequence so they come back in display
		/// order.
		/// </summary>
		public const string FilterSale = "SaleId = {0} order by Sequence";
		/// <summary>
		/// {0} takes a list of sale ids already joined for an in clause. Rows come back ordered by
		/// Sequence across all the listed sales.
		/// </summary>
		public const string FilterSaleIds = "SaleId in ({0}) order by Sequence";
		/// <summary>
		/// The one id list is matched against both ContactId and CompanyId, so ids of either kind
		/// may be mixed in it.
		/// </summary>
		public const string FilterCustomerIds = "ContactId in ({0}) or CompanyId in ({0})";
		
		/// <summary>
		/// The base constructor.
		/// </summary>
		public DOSaleCustomer()
			: this(true)
		{
		}

		/// <summary>
		/// A Welvorio constructor.
		/// </summary>
		/// <param name="init">False if the system should init for a property to property copy.</param>
		public DOSaleCustomer(bool init)
			: base(init)
		{
			// Runs after the base constructor, so this object's own setup always follows the base
			// setup for the same init flag.
			this.Initialize(init);
		}

		/// <summary>
		/// The generic Id maps straight onto SaleCustomerId, so setting either one goes through the
		/// same persistence check.
		/// </summary>
		public override Guid Id
		{
			get
			{
				return this.SaleCustomerId;
			}
			set
			{
				this.SaleCustomerId = value;
			}
		}
		
		/// <summary>
		/// Empty until a Customer object has been assigned. ContactId and CompanyId alone do not
		/// produce a caption.
		/// </summary>
		public override string Caption
		{
			get
			{
				return this.Customer != null ? this.Customer.Caption : string.Empty;
			}
		}
		
		/// <summary>
		/// Owning Id.
		/// </summary>
		[DatabaseFieldAttribute("SaleCustomerId", IsGuid = true)]
		public Guid SaleCustomerId
		{
			get
			{
				return this._SaleCustomerId;
			}
			set
			{
				// When StopPersistence reports that nothing needs storing, the value is left as it
				// is and the record is not marked dirty.
				if (this.StopPersistence(this._SaleCustomerId, value))
				{
					return;
				}
				this._SaleCustomerId = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// The related Sale Id.
		/// </summary>
		[DatabaseFieldAttribute("SaleId")]
		public Guid SaleId
		{
			get
			{
				return this._SaleId;
			}
			set
			{
				if (this.StopPersistence(this._SaleId, value))
				{
					return;
				}
				this._SaleId = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// The Contact Id.
		/// </summary>
		[DatabaseFieldAttribute("ContactId")]
		public Guid ContactId
		{
			get
			{
				return this._ContactId;
			}
			set
			{
				if (this.StopPersistence(this._ContactId, value))
				{
					return;
				}
				this._ContactId = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// The related Company Id.
		/// </summary>
		[DatabaseFieldAttribute("CompanyId")]
		public Guid CompanyId
		{
			get
			{
				return this._CompanyId;
			}
			set
			{
				if (this.StopPersistence(this._CompanyId, value))
				{
					return;
				}
				this._CompanyId = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// The the display sequence for when contacts are displayed in a list.
		/// </summary>
		[DatabaseFieldAttribute("Sequence")]
		public int Sequence
		{
			get
			{
				return this._Sequence;
			}
			set
			{
				if (this.StopPersistence(this._Sequence, value))
				{
					return;
				}
				this._Sequence = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Prefers the contact. The company id is returned only when ContactId is Guid.Empty, and
		/// Guid.Empty comes back when both are unset.
		/// </summary>
		public Guid CustomerId
		{
			get { return this.ContactId != Guid.Empty ? this.ContactId : this.CompanyId; }
		}

		/// <summary>
		/// The customer involved in the sale.
		/// </summary>
		public DOContactBase Customer
		{
			get
			{
				return this._Customer;
			}
			set
			{
				this._Customer = value;
			}
		}

		/// <summary>
		/// The customer's phone.
		/// </summary>
		public string Phone
		{
			// Each contact property below returns an empty string while Customer is null, so
			// callers need no null check.
			get { return this.Customer != null ? this.Customer.Phone : string.Empty; }
		}

		public string DirectDial
		{
			get { return this.Customer != null ? this.Customer.DirectDial : string.Empty; }
		}

		/// <summary>
		/// The customer's mobile.
		/// </summary>
		public string Mobile
		{
			get { return this.Customer != null ? this.Customer.Mobile : string.Empty; }
		}

		/// <summary>
		/// The customer's email.
		/// </summary>
		public string PrimaryEmail
		{
			get { return this.Customer != null ? this.Customer.PrimaryEmail : string.Empty; }
		}

		/// <summary>
		/// The customer's name.
		/// </summary>
		public string CustomerName
		{
			get { return this.Customer != null ? this.Customer.Name : string.Empty; }
		}

		/// <summary>
		/// The customer's address, in a single line.
		/// </summary>
		public string CustomerPhysicalAddressSingleLine
		{
			get { return this.Customer != null ? this.Customer.PhysicalAddressSingleLine : string.Empty; }
		}

		/// <summary>
		/// The customer's address, city caption.
		/// </summary>
		public string CustomerPhysicalAddressCityCaption
		{
			get { return this.Customer != null ? this.Customer.PhysicalCityCaption : string.Empty; }
		}
	}
}
