/*
 * Maps one TaxStatus table row: an id, a TaxStatusEnum and a Code that may list several
 * comma-separated codes. Setters follow the StopPersistence check and dirty flag pattern, and Id
 * forwards to TaxStatusId. IsMatchCode and EditString read the code list the same way as
 * DOCurrency does. The static CanSupportNumericAmount classifies enum values without needing an
 * instance.
 */
using System;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
	[Serializable]	
	[DatabaseTableAttribute("TaxStatus")]
	public sealed class DOTaxStatus : DOBaseCustom
	{
		#region private member variables
		private Guid taxStatusId;
		private TaxStatusEnum taxStatusEnum;
		private string code;
		#endregion

		#region filters and sorts
		public const string FilterId		= "TaxStatusId = {0}";
		#endregion

		#region constructor
		public DOTaxStatus() : this(true)
		{
		}
		public DOTaxStatus(bool init) : base(init)
		{
			Initialize(init);
		}
		#endregion

		#region DOBase methods
		public override Guid Id
		{
			get {return TaxStatusId;}
			set {TaxStatusId = value;}
		}
		#endregion

		#region properties
		#region TaxStatusId
		[DatabaseFieldAttribute("TaxStatusId", IsGuid=true)]
		public Guid TaxStatusId
		{
			get {return taxStatusId;}
			set 
			{
				if (StopPersistence(taxStatusId, value))
					return;

				taxStatusId = value;
				SetPersistenceStatusDirty();
			}
		}
		#endregion
		#region TaxStatusEnum
		[DatabaseFieldAttribute("TaxStatusEnum")]
		public TaxStatusEnum TaxStatusEnum
		{
			get {return taxStatusEnum;}
			set 
			{
				if (StopPersistence(taxStatusEnum, value))
					return;

				taxStatusEnum = value;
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
		#region IsMatchCode
		public bool IsMatchCode(string code)
		{	// Compare a string to see if it matches with any of the values of the comma-separated Code
			// Both sides are trimmed and compared ignoring case, so Code 'GST, VAT' matches '
			// vat'. A blank entry such as ' ' survives RemoveEmptyEntries and matches a blank
			// candidate.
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
				// The first entry comes back untrimmed, so ' GST,VAT' gives ' GST'.
				string[] codes = Code.Split(new Char[] { (char)',' }, StringSplitOptions.RemoveEmptyEntries);
				return (codes.Length > 0) ? codes[0] : string.Empty;
			}
		}
		#endregion

		public static bool CanSupportNumericAmount(TaxStatusEnum taxStatusEnum)
		{
			// True for exactly the eight values listed. Any other TaxStatusEnum value, including
			// any new member, gives false until it is listed here.
			return (taxStatusEnum == TaxStatusEnum.Inclusive || taxStatusEnum == TaxStatusEnum.Exclusive 
				|| taxStatusEnum == TaxStatusEnum.Zero || taxStatusEnum == TaxStatusEnum.Exempt 
				|| taxStatusEnum == TaxStatusEnum.NotRegistered || taxStatusEnum == TaxStatusEnum.OverrideInclusive 
				|| taxStatusEnum == TaxStatusEnum.OverrideExclusive || taxStatusEnum == TaxStatusEnum.TaxAmount);
		}
		#endregion
	}
}
