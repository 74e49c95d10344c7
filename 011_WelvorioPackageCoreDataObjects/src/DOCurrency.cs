/*
 * Maps one Currency table row to typed properties, each bound to its column by
 * DatabaseFieldAttribute. Every persisted setter first asks StopPersistence whether to ignore the
 * assignment. Otherwise it stores the value and calls SetPersistenceStatusDirty, and Id forwards
 * to CurrencyId, so it takes the same path. Code can hold several comma-separated codes:
 * IsMatchCode checks a candidate against all of them and EditString returns the first.
 */
using System;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
	[Serializable]	
	[DatabaseTableAttribute("Currency")]
	public sealed class DOCurrency : DOBaseCustom
	{
		#region private member variables
		private Guid currencyId;
		private Guid countryId;
		private string code;
		private decimal exchangeRate;
		private bool autoUpdate;
		#endregion

		#region filters and sorts
		public const string FilterId			= "CurrencyId = {0}";
		/// <summary>
		/// Matches every row that shares the table's latest ModifiedDate, so ties return more than
		/// one row.
		/// </summary>
		public const string FilterLastModified	= "ModifiedDate = (select max(ModifiedDate) from Currency)";
		public const string CODE_NZD = "NZD";
		#endregion

		#region constructor
		public DOCurrency() : this(true)
		{
		}
		public DOCurrency(bool init) : base(init)
		{
			Initialize(init);
		}
		#endregion

		#region DOBase methods
		public override Guid Id
		{
			get {return CurrencyId;}
			set {CurrencyId = value;}
		}
		#endregion

		#region properties
		#region CurrencyId
		[DatabaseFieldAttribute("CurrencyId", IsGuid=true)]
		public Guid CurrencyId
		{
			get {return currencyId;}
			set 
			{
				// A true result leaves the field unchanged and skips the dirty flag.
				if (StopPersistence(currencyId, value))
					return;

				currencyId = value;
				SetPersistenceStatusDirty();
			}
		}
		#endregion
		#region CountryId
		[DatabaseFieldAttribute("CountryId")]
		public Guid CountryId
		{
			get {return countryId;}
			set 
			{
				if (StopPersistence(countryId, value))
					return;

				countryId = value;
				SetPersistenceStatusDirty();
			}
		}
		#endregion
		#region Code
		[DatabaseFieldAttribute("Code")]
		public string Code
		{
			get {return code;}
			set 
			{
				if (StopPersistence(code, value))
					return;

				code = value;
				SetPersistenceStatusDirty();
			}
		}
		#endregion
		#region ExchangeRate
		[DatabaseFieldAttribute("ExchangeRate")]
		public decimal ExchangeRate
		{
			get {return exchangeRate;}
			set 
			{
				if (StopPersistence(exchangeRate, value))
					return;

				exchangeRate = value;
				SetPersistenceStatusDirty();
			}
		}
		#endregion
		#region AutoUpdate
		[DatabaseFieldAttribute("AutoUpdate")]
		public bool AutoUpdate
		{
			get {return autoUpdate;}
			set 
			{
				if (StopPersistence(autoUpdate, value))
					return;

				autoUpdate = value;
				SetPersistenceStatusDirty();
			}
		}
		#endregion
		#region IsMatchCode
		public bool IsMatchCode(string code)
		{	// Compare a string to see if it matches with any of the values of the comma-separated Code
			// Entries are trimmed only at comparison. RemoveEmptyEntries drops gaps such as ',,'
			// but keeps blank entries, so Code 'NZD, ,AUD' holds ' ', which trims to empty and
			// matches a blank candidate. For example, Code 'NZD, AUD' with candidate ' aud '
			// matches the second entry. A null Code or a null candidate throws.
			string[] codes = Code.Split(new Char[] { (char)',' }, StringSplitOptions.RemoveEmptyEntries);
			foreach (string c in codes)
			{
				if (code.Trim().Equals(c.Trim(), StringComparison.InvariantCultureIgnoreCase)) 
					return true;
			}
			return false;
		}
		#endregion
		#region DisplayString
		public string DisplayString
		{
			get {return Reference;}
		}
		#endregion
		#region EditString
		public string EditString
		{
			get {	// Return the first value of the comma-separated Code
				// The entry is not trimmed: Code ' NZD,AUD' gives ' NZD', and an empty Code gives
				// string.Empty.
				string[] codes = Code.Split(new Char[] { (char)',' }, StringSplitOptions.RemoveEmptyEntries);
				return (codes.Length > 0) ? codes[0] : string.Empty;
			}
		}
		#endregion
		#region AutoUpdateCaption
		public string AutoUpdateCaption
		{
			get	
			{
				if (AutoUpdate==false) return LL.NO;
				return LL.YES;
			}
		}
		#endregion
		#endregion
	}
}
