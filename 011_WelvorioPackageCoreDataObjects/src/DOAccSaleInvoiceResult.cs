namespace Welvorio.Package.Core.DataObjects;

using System;

using GarveRo.Core.Common;
using GarveRo.Core.DataObjects;

/// <summary>
/// This object represents a database data object named
/// "DOAccSaleInvoiceResult" in the package Core.
/// </summary>
[Serializable]
[DatabaseTable("")]
public class DOAccSaleInvoiceResult : DOAccSaleInvoice
{
	/// <summary>
	/// Name of the sale invoice search procedure (db/schema.sql).
	/// </summary>
	public static string PROCEDURE_SearchSaleInvoices => "SearchSaleInvoices";

#region Public Constructors

	/// <summary>
	/// Initializes a data object of class DOAccSaleInvoiceResult.
	/// </summary>
	public DOAccSaleInvoiceResult()
	: this(true)
	{
	}

	/// <summary>
	/// Initializes a data object of class DOAccSaleInvoiceResult.
	/// </summary>
	/// <param name="init">Define attributes of this object to their initial values.</param>
	public DOAccSaleInvoiceResult(bool init)
	: base(init)
	{
		// Initialize is called again so the fields redeclared in this class are initialised
		// alongside the base invoice.
		Initialize(init);
	}
#endregion

#region Public Properties
	/// <summary>
	/// Gets or sets the persistent value of the ItemTotalExclAmount
	/// property.
	/// </summary>
	[DatabaseField("ItemTotalExclAmount")]
	public override decimal ItemTotalExclAmount
	{
		// These overrides keep their own backing fields, so the base class's stored values are
		// hidden behind these properties for result rows.
		get
		{
			return mItemTotalExclAmount;
		}

		set
		{
			// When StopPersistence returns true the value is kept and the object is not marked
			// dirty.
			if (StopPersistence(mItemTotalExclAmount, value))
				return;
			mItemTotalExclAmount = value;
			SetPersistenceStatusDirty();
		}
	}

	/// <summary>
	/// Gets or sets the persistent value of the ItemTotalTaxAmount
	/// property.
	/// </summary>
	[DatabaseField("ItemTotalTaxAmount")]
	public override decimal ItemTotalTaxAmount
	{
		get
		{
			return mItemTotalTaxAmount;
		}

		set
		{
			if (StopPersistence(mItemTotalTaxAmount, value))
				return;
			mItemTotalTaxAmount = value;
			SetPersistenceStatusDirty();
		}
	}

	/// <summary>
	/// Gets or sets the persistent value of the ExpenseTotalExclAmount
	/// property.
	/// </summary>
	[DatabaseField("ExpenseTotalExclAmount")]
	public override decimal ExpenseTotalExclAmount
	{
		get
		{
			return mExpenseTotalExclAmount;
		}

		set
		{
			if (StopPersistence(mExpenseTotalExclAmount, value))
				return;
			mExpenseTotalExclAmount = value;
			SetPersistenceStatusDirty();
		}
	}

	/// <summary>
	/// Gets or sets the persistent value of the ExpenseTotalTaxAmount
	/// property.
	/// </summary>
	[DatabaseField("ExpenseTotalTaxAmount")]
	public override decimal ExpenseTotalTaxAmount
	{
		get
		{
			return mExpenseTotalTaxAmount;
		}

		set
		{
			if (StopPersistence(mExpenseTotalTaxAmount, value))
				return;
			mExpenseTotalTaxAmount = value;
			SetPersistenceStatusDirty();
		}
	}

	/// <summary>
	/// Gets or sets the persistent value of the PaymentTotalAmount
	/// property.
	/// </summary>
	[DatabaseField("PaymentTotalAmount")]
	public override decimal PaymentTotalAmount
	{
		get
		{
			return mPaymentTotalAmount;
		}

		set
		{
			if (StopPersistence(mPaymentTotalAmount, value))
				return;
			mPaymentTotalAmount = value;
			SetPersistenceStatusDirty();
		}
	}

	/// <summary>
	/// Gets or sets the persistent value of the PaymentLatestDate
	/// property.
	/// </summary>
	[DatabaseField("PaymentLatestDate")]
	public override DateTime PaymentLatestDate
	{
		get
		{
			return mPaymentLatestDate;
		}

		set
		{
			if (StopPersistence(mPaymentLatestDate, value))
				return;
			mPaymentLatestDate = value;
			SetPersistenceStatusDirty();
		}
	}

#endregion

#region Private Variables

	private decimal mItemTotalExclAmount;
	
	private decimal mItemTotalTaxAmount;
	
	private decimal mExpenseTotalExclAmount;
	
	private decimal mExpenseTotalTaxAmount;
	
	private decimal mPaymentTotalAmount;
	
	private DateTime mPaymentLatestDate;

#endregion
}
