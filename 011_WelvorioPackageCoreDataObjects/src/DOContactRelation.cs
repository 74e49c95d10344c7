using System;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
	/// <summary>
	/// Stores a relationship between a contact and another contact or company.
	/// </summary>
	[Serializable]
	[DatabaseTableAttribute("ContactRelation")]
	public sealed class DOContactRelation : DOBaseCustom
	{
		/// <summary>
		/// Filter text for every active relation that names the given id on either side, as contact
		/// or as company. The same {0} is used in all four slots, so the caller passes one id once.
		/// </summary>
		public const string FilterRelation = "(Contact1Id = {0} or Company1Id = {0} or Contact2Id = {0} or Company2Id = {0}) and Active = 1";

		/// <summary>
		/// The contact relation id itself.
		/// </summary>
		private Guid _ContactRelationId;

		/// <summary>
		/// The First Contact Id.
		/// </summary>
		private Guid _Contact1Id;

		/// <summary>
		/// The First Company Id.
		/// </summary>
		private Guid _Company1Id;

		/// <summary>
		/// The Second Contact Id.
		/// </summary>
		private Guid _Contact2Id;

		/// <summary>
		/// The Second Company Id.
		/// </summary>
		private Guid _Company2Id;

		/// <summary>
		/// The type of relationship between the base contact and the second contact (Parent, Spouse, etc.)
		/// </summary>
		private RelationType _RelationType;

		/// <summary>
		/// The second Contact
		/// </summary>
		private DOContact _SecondContact;

		/// <summary>
		/// The second Company
		/// </summary>
		private DOCompany _SecondCompany;

		/// <summary>
		/// The base constructor.
		/// </summary>
		public DOContactRelation()
			: this(true)
		{
		}

		/// <summary>
		/// A Welvorio constructor.
		/// </summary>
		/// <param name="init">False if the system should init for a property to property copy.</param>
		public DOContactRelation(bool init)
			: base(init)
		{
			// Runs after the base constructor, so this object's own setup always follows the base
			// setup for the same init flag.
			this.Initialize(init);
		}

		/// <summary>
		/// The generic Id maps straight onto ContactRelationId, so setting either one goes through
		/// the same persistence check.
		/// </summary>
		public override Guid Id
		{
			get
			{
				return this.ContactRelationId;
			}
			set
			{
				this.ContactRelationId = value;
			}
		}

		public override string Caption
		{
			get
			{
				var returnValue = string.Empty;
				// A related contact takes precedence over a related company. With neither loaded,
				// the caption is empty rather than null.
				if (this.SecondContact != null)
				{
					returnValue = this.SecondContact.Caption;
				}
				else if (this.SecondCompany != null)
				{
					returnValue = this.SecondCompany.Caption;
				}
				return returnValue;
			}
		}

		/// <summary>
		/// Owning Id.
		/// </summary>
		[DatabaseFieldAttribute("ContactRelationId", IsGuid = true)]
		public Guid ContactRelationId
		{
			get
			{
				return this._ContactRelationId;
			}
			set
			{
				// When StopPersistence reports that nothing needs storing, the value is left as it
				// is and the record is not marked dirty.
				if (this.StopPersistence(this._ContactRelationId, value))
				{
					return;
				}
				this._ContactRelationId = value;
				// The record is marked dirty only after the new value is stored, so a save sees
				// the changed value.
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// The base Contact Id.
		/// </summary>
		[DatabaseFieldAttribute("Contact1Id")]
		public Guid Contact1Id
		{
			get
			{
				return this._Contact1Id;
			}
			set
			{
				if (this.StopPersistence(this._Contact1Id, value))
				{
					return;
				}
				this._Contact1Id = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// The base Company Id.
		/// </summary>
		[DatabaseFieldAttribute("Company1Id")]
		public Guid Company1Id
		{
			get
			{
				return this._Company1Id;
			}
			set
			{
				if (this.StopPersistence(this._Company1Id, value))
				{
					return;
				}
				this._Company1Id = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// The second Contact Id.
		/// </summary>
		[DatabaseFieldAttribute("Contact2Id")]
		public Guid Contact2Id
		{
			get
			{
				return this._Contact2Id;
			}
			set
			{
				if (this.StopPersistence(this._Contact2Id, value))
				{
					return;
				}
				this._Contact2Id = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// The second Company Id.
		/// </summary>
		[DatabaseFieldAttribute("Company2Id")]
		public Guid Company2Id
		{
			get
			{
				return this._Company2Id;
			}
			set
			{
				if (this.StopPersistence(this._Company2Id, value))
				{
					return;
				}
				this._Company2Id = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// The type of relationship between the base contact and the second contact (Parent, Spouse, etc.)
		/// </summary>
		[DatabaseFieldAttribute("RelationType")]
		public RelationType RelationType
		{
			get
			{
				return this._RelationType;
			}
			set
			{
				if (this.StopPersistence(this._RelationType, value))
				{
					return;
				}
				this._RelationType = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Returns whichever contact id on the record is set and differs from the given one,
		/// checking Contact1Id first. For example, with Contact1Id = A and Contact2Id = B, passing
		/// A gives B and passing B gives A. Guid.Empty comes back when neither side qualifies,
		/// including when both sides equal the given id.
		/// </summary>
		public Guid GetSecondContactId(Guid firstContactId)
		{
			if (this.Contact1Id != Guid.Empty && this.Contact1Id != firstContactId)
			{
				return this.Contact1Id;
			}
			if (this.Contact2Id != Guid.Empty && this.Contact2Id != firstContactId)
			{
				return this.Contact2Id;
			}
			return Guid.Empty;
		}
		/// <summary>
		/// Same rule as GetSecondContactId, applied to the company ids. Company1Id is checked
		/// first, and Guid.Empty comes back when nothing else qualifies.
		/// </summary>
		public Guid GetSecondCompanyId(Guid firstCompanyId)
		{
			if (this.Company1Id != Guid.Empty && this.Company1Id != firstCompanyId)
			{
				return this.Company1Id;
			}
			if (this.Company2Id != Guid.Empty && this.Company2Id != firstCompanyId)
			{
				return this.Company2Id;
			}
			return Guid.Empty;
		}

		/// <summary>
		/// The second Contact, if one exists.  This can be null if no contact exists.
		/// </summary>
		public DOContact SecondContact
		{
			get
			{
				return this._SecondContact;
			}
			set
			{
				this._SecondContact = value;
			}
		}

		/// <summary>
		/// The second Company.
		/// </summary>
		public DOCompany SecondCompany
		{
			get
			{
				return this._SecondCompany;
			}
			set
			{
				this._SecondCompany = value;
			}
		}

		/// <summary>
		/// The related contact's First Name.
		/// </summary>
		public string BaseFirstName
		{
			get
			{
				return this.SecondContact != null ? this.SecondContact.FirstName : string.Empty;
			}
		}

		/// <summary>
		/// The related contact's Name.
		/// </summary>
		public string BaseName
		{
			get
			{
				// Contact first, then company, then an empty string. The same order is used by
				// BaseDirectDial and BaseMobile.
				if (this.SecondContact != null)
				{
					return this.SecondContact.Name;
				}
				if (this.SecondCompany != null)
				{
					return this.SecondCompany.Name;
				}
				return string.Empty;
			}
		}

		/// <summary>
		/// The related contact's Work Phone Number.
		/// </summary>
		public string BaseDirectDial
		{
			get
			{
				if (this.SecondContact != null)
				{
					return this.SecondContact.DirectDial;
				}
				if (this.SecondCompany != null)
				{
					return this.SecondCompany.DirectDial;
				}
				return string.Empty;
			}
		}

		/// <summary>
		/// The related contact's Mobile Number.
		/// </summary>
		public string BaseMobile
		{
			get
			{
				if (this.SecondContact != null)
				{
					return this.SecondContact.Mobile;
				}
				if (this.SecondCompany != null)
				{
					return this.SecondCompany.Mobile;
				}
				return string.Empty;
			}
		}
	}
}
