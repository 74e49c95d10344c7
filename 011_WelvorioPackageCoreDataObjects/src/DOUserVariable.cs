/*
 * Maps one UserVariable table row that holds a single text Variable keyed by user, Category and
 * SubCategory. Setters follow the StopPersistence check and dirty flag pattern, and Id forwards to
 * UserVariableId. The typed getters parse Variable and return a default instead of throwing on bad
 * text. The filter constants are templates whose placeholders callers fill.
 */
using System;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
	[Serializable]	
	[DatabaseTableAttribute("UserVariable")]
	public sealed class DOUserVariable : DOBaseCustom
	{
		#region private member variables
		/// <summary>
		/// Backs UserVariableId.
		/// </summary>
		private Guid userVariable;
		private Guid userId;
		private UserVariableCategory category;
		private UserVariableSubCategory subCategory;
		private string variable;
		#endregion

		#region filters and sorts
		/// <summary>
		/// Matches the given user's rows and also rows whose UserId is the literal id in the list.
		/// FilterLastModified applies the same set, so it finds the latest change across both.
		/// </summary>
		public const string FilterUser					= "UserId in ({0}, '00000000-0000-0000-0000-000000000000')";
		public const string FilterLastModified			= "ModifiedDate = (select max(ModifiedDate) from UserVariable where UserId in ({0}, '00000000-0000-0000-0000-000000000000'))";
		/// <summary>
		/// Placeholders take Category, SubCategory and Name in that order, limited to the literal
		/// UserId.
		/// </summary>
		public const string FilterSystemVariable		= "UserId = '00000000-0000-0000-0000-000000000000' and Category = {0} and SubCategory = {1} and Name = {2}";
		/// <summary>
		/// Only the given user's own rows, without the shared all-zero UserId rows.
		/// </summary>
		public const string FieldNameUserId				= "UserId = {0}";
		#endregion
		
		#region constructor
		public DOUserVariable() : this(true)
		{
		}
		public DOUserVariable(bool init) : base(init)
		{
			Initialize(init);
		}
		#endregion

		#region DOBase methods
		public override Guid Id
		{
			get {return UserVariableId;}
			set {UserVariableId = value;}
		}
		#endregion

		#region properties
		#region UserVariableId
		[DatabaseFieldAttribute("UserVariableId", IsGuid=true)]
		public Guid UserVariableId
		{
			get {return userVariable;}
			set 
			{
				if (StopPersistence(userVariable, value))
					return;

				userVariable = value;
				SetPersistenceStatusDirty();
			}
		}
		#endregion
		#region UserId
		[DatabaseFieldAttribute("UserId")]
		public Guid UserId
		{
			get {return userId;}
			set 
			{
				if (StopPersistence(userId, value))
					return;

				userId = value;
				SetPersistenceStatusDirty();
			}
		}
		#endregion
		#region Category
		[DatabaseFieldAttribute("Category")]
		public UserVariableCategory Category
		{
			get {return category;}
			set 
			{
				if (StopPersistence(category, value))
					return;

				category = value;
				SetPersistenceStatusDirty();
			}
		}
		#endregion
		#region SubCategory
		[DatabaseFieldAttribute("SubCategory")]
		public UserVariableSubCategory SubCategory
		{
			get {return subCategory;}
			set 
			{
				if (StopPersistence(subCategory, value))
					return;

				subCategory = value;
				SetPersistenceStatusDirty();
			}
		}
		#endregion
		#region Variable
		[DatabaseFieldAttribute("Variable")]
		public string Variable
		{
			get {return variable;}
			set 
			{
				if (StopPersistence(variable, value))
					return;

				variable = value;
				SetPersistenceStatusDirty();
			}
		}
		#endregion
		#endregion

		#region public methods
		public Guid GetGuidVariable()
		{
			var returnValue = Guid.Empty;
			try
			{
				// Any failure of the Guid constructor, including a null Variable, is caught and
				// yields Guid.Empty.
				returnValue = new Guid(Variable);
			}
			catch {}

			return returnValue;
		}

		public bool GetBooleanVariable()
		{
			var returnValue = false;
			// Accepts 'True' or 'false' in any case; other text or null gives false.
			bool.TryParse(Variable, out returnValue);
			return returnValue;
		}

		public int GetIntVariable()
		{
			var returnValue = 0;
			// Decimals, overflow and null give 0.
			int.TryParse(Variable, out returnValue);
			return returnValue;
		}

		public DateTime GetDateTimeVariable()
		{
			var returnValue = DateTime.MinValue;
			// Unlike the fixed-format system settings of DOLookupExternal, this uses the current
			// culture and its formats, so the same text may parse differently on different
			// machines. A failed parse leaves DateTime.MinValue.
			DateTime.TryParse(Variable, out returnValue);
			return returnValue;
		}
		#endregion
	}
}
