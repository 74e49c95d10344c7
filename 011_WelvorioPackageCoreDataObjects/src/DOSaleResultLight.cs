/*
 * Holds one sale result row: the sale number, status and type, company, salesperson, four dates,
 * vehicle and customer details, and several integer counts. Id is an alias of SaleId. Most setters
 * follow one order: ask StopPersistence first and return if it says to, otherwise store the value
 * and call SetPersistenceStatusDirty. CompanyName, CompanyCode and the two DOLookupInternal
 * properties SaleStatus and SaleType have plain setters instead. The lookup properties carry no
 * DatabaseField attribute, so the status and type come from the row only as the SaleStatusEnum and
 * SaleTypeEnum values and their captions.
 */
using System;
using System.Data.SqlClient;
using System.Xml.Serialization;
using Welvorio;
using GarveRo.Core.DataObjects;
using Welvorio.Utilities;
using Welvorio.Utilities.Common;
using Welvorio.Utilities.Common.Exceptions;
using Newtonsoft.Json;

namespace Welvorio.Package.Core.DataObjects
{
  [Serializable()]
  [DatabaseTable("")]
  public class DOSaleResultLight : DOBaseCustom
  {
    #region Instance Variables

    private Guid _saleId;
    private int _saleNo;
    /// <summary>
    /// The lookup object, the enum and the caption for status are three separate fields, and the
    /// same holds for type; no setter here copies one into another, so they can disagree.
    /// </summary>
    private DOLookupInternal _saleStatus;
    private SaleStatus _saleStatusEnum;
    private string _saleStatusCaption;
    private SaleType _saleTypeEnum;
    private DOLookupInternal _saleType;
    private string _saleTypeCaption;
    private Guid _companyId;
    private string _companyName;
    private string _companyCode;
    private Guid _salesPersonId;
    private string _salesPersonName;
    private DateTime _saleDate;
    private DateTime _settleDate;
    private DateTime _accDate;
    private DateTime _effectiveAccountingDate;
    private Guid _vehicleId;
    private string _vehicleSale;
    private string _vehiclePurchase;
    private string _customerName;
    private Guid _customerId;
    /// <summary>
    /// These integer columns are read as given for each row; this class computes none of them from
    /// its other values.
    /// </summary>
    private int _rowCnt;
    private int _customerCount;
    private int _vehicleSaleCount;
    private int _vehiclePurchaseCount;
    private int _financeExists;
    private int _vehicleSaleYear;
    private string _vehicleSaleMake;
    private string _vehicleSaleModel;
    private string _vehicleSaleVariant;
    private int _vehicleSaleStockNo;

    #endregion

    #region Construction

    /// <summary>
    ///   The constructor for the class.
    /// </summary>
    public DOSaleResultLight()
      : this(true)
    {
    }

    /// <summary>
    ///   The constructor for the class.
    /// </summary>
    /// <param name="init">This is use to specify to the constructor to initialize the foreign objects.</param>
    public DOSaleResultLight(bool init)
      : base(init)
    {
      // Initialize runs after the DOBaseCustom constructor, with the same init flag passed to
      // both.
      Initialize(init);
    }

    #endregion

    #region Properties

    #region Id

    public override Guid Id
    {
      // Setting Id goes through the SaleId setter, so it gets the StopPersistence check and the
      // dirty marking.
      get { return this.SaleId; }
      set { this.SaleId = value; }
    }

    #endregion

    #region SaleId

    /// <summary>
    /// SaleId is the only field in this class whose DatabaseField attribute sets IsGuid.
    /// </summary>
    [DatabaseField("SaleId", IsGuid = true)]
    public Guid SaleId
    {
      get { return _saleId; }
      set
      {
        // When StopPersistence returns true for the old and new values, the setter returns before
        // either the field or the persistence status changes.
        if (StopPersistence(_saleId, value)) return;

        _saleId = value;
        // Runs only after the field has been assigned, so a skipped assignment never marks the
        // object dirty.
        SetPersistenceStatusDirty();
      }
    }

    #endregion

    #region SaleNo

    [DatabaseField("SaleNo")]
    public int SaleNo
    {
      get { return _saleNo; }
      set
      {
        if (StopPersistence(_saleNo, value)) return;

        _saleNo = value;
        SetPersistenceStatusDirty();
      }
    }

    #endregion

    #region SaleStatus

    /// <summary>
    /// Without a DatabaseField attribute and with a plain setter, this is not bound to a column by
    /// attribute, and assigning it leaves persistence status alone.
    /// </summary>
    public DOLookupInternal SaleStatus
    {
      get { return _saleStatus; }
      set { _saleStatus = value; }
    }

    #endregion

    #region SaleStatusEnum

    /// <summary>
    /// Here the type SaleStatus is the enum, not the DOLookupInternal property of the same name; C#
    /// reads the name as a type in this position.
    /// </summary>
    [DatabaseField("SaleStatusEnum")]
    public SaleStatus SaleStatusEnum
    {
      get 
      {
        return _saleStatusEnum; 
      }
      set
      {
        if (StopPersistence(_saleStatusEnum, value)) return;
        // Unlike the other setters, this one has no blank line after the StopPersistence check,
        // but its order is the same.
        _saleStatusEnum = value;
        SetPersistenceStatusDirty();
      }
    }

    #endregion

    #region SaleStatusCaption

    [DatabaseField("SaleStatusCaption")]
    public string SaleStatusCaption
    {
      get { return _saleStatusCaption; }
      set
      {
        if (StopPersistence(_saleStatusCaption, value)) return;

        _saleStatusCaption = value;
        SetPersistenceStatusDirty();
      }
    }

    #endregion

    #region SaleTypeEnum

    /// <summary>
    /// As with SaleStatusEnum, SaleType in the type position names the enum, not the lookup
    /// property declared below.
    /// </summary>
    [DatabaseField("SaleTypeEnum")]  
    public SaleType SaleTypeEnum
    {
      get { return _saleTypeEnum; }
      set
      {
        if (StopPersistence(_saleTypeEnum, value)) return;

        _saleTypeEnum = value;
        SetPersistenceStatusDirty();
      }
    }

    #endregion

    #region SaleType 

    /// <summary>
    /// Like SaleStatus, this has no DatabaseField attribute and a plain setter, and it is not kept
    /// in step with SaleTypeEnum or SaleTypeCaption.
    /// </summary>
    public DOLookupInternal SaleType
    {
      get { return _saleType; }
      set { _saleType = value; }
    }

    #endregion

    #region SaleTypeCaption

    [DatabaseField("SaleTypeCaption")] 
    public string SaleTypeCaption
    {
      get { return _saleTypeCaption; }
      set
      {
        if (StopPersistence(_saleTypeCaption, value)) return;

        _saleTypeCaption = value;
        SetPersistenceStatusDirty();
      }
    }

    #endregion

    #region CompanyId

    [DatabaseField("CompanyId")]
    public Guid CompanyId
    {
      get { return _companyId; }
      set
      {
        // CompanyId is change-tracked, while the company name and code below are not, so changing
        // only the name or code does not mark the object dirty.
        if (StopPersistence(_companyId, value)) return;

        _companyId = value;
        SetPersistenceStatusDirty();
      }
    }

    #endregion

    #region CompanyName

    [DatabaseField("CompanyName")]
    public string CompanyName
    {
      get { return _companyName; }
      // Plain setter with no StopPersistence or dirty marking, unlike CompanyId.
      set { _companyName = value; }
    }

    #endregion

    #region CompanyCode

    [DatabaseField("CompanyCode")]
    public string CompanyCode
    {
      get { return _companyCode; }
      // Plain setter like CompanyName; a value assigned here leaves persistence status unchanged.
      set { _companyCode = value; }
    }

    #endregion

    #region SalesPersonId

    [DatabaseField("SalesPersonId")]
    public Guid SalesPersonId
    {
      get { return _salesPersonId; }
      set
      {
        if (StopPersistence(_salesPersonId, value)) return;

        _salesPersonId = value;
        SetPersistenceStatusDirty();
      }
    }

    #endregion

    #region SalesPersonName

    [DatabaseField("SalesPersonName")] 
    public string SalesPersonName
    {
      get { return _salesPersonName; }
      set
      {
        // Unlike CompanyName, the salesperson name is change-tracked, together with SalesPersonId.
        if (StopPersistence(_salesPersonName, value)) return;

        _salesPersonName = value;
        SetPersistenceStatusDirty();
      }
    }

    #endregion

    #region SaleDate

    /// <summary>
    /// SaleDate, SettleDate, AccDate and EffectiveAccountingDate are four independent columns; this
    /// class derives none of them from another.
    /// </summary>
    [DatabaseField("SaleDate")]
    public DateTime SaleDate
    {
      get { return _saleDate; }
      set
      {
        if (StopPersistence(_saleDate, value)) return;

        _saleDate = value;
        SetPersistenceStatusDirty();
      }
    }

    #endregion

    #region SettleDate

    [DatabaseField("SettleDate")]
    public DateTime SettleDate
    {
      get { return _settleDate; }
      set
      {
        if (StopPersistence(_settleDate, value)) return;

        _settleDate = value;
        SetPersistenceStatusDirty();
      }
    }

    #endregion

    #region AccDate

    [DatabaseField("AccDate")]
    public DateTime AccDate
    {
      get { return _accDate; }
      set
      {
        if (StopPersistence(_accDate, value)) return;

        _accDate = value;
        SetPersistenceStatusDirty();
      }
    }

    #endregion

    #region EffectiveAccountingDate

    [DatabaseField("EffectiveAccountingDate")]
    public DateTime EffectiveAccountingDate
    {
      get { return _effectiveAccountingDate; }
      set
      {
        // Tracked like the other dates; the setter does no check of how this date relates to
        // AccDate.
        if (StopPersistence(_effectiveAccountingDate, value)) return;

        _effectiveAccountingDate = value;
        SetPersistenceStatusDirty();
      }
    }

    #endregion

    #region VehicleId

    [DatabaseField("VehicleId")]
    public Guid VehicleId
    {
      get { return _vehicleId; }
      set
      {
        if (StopPersistence(_vehicleId, value)) return;

        _vehicleId = value;
        SetPersistenceStatusDirty();
      }
    }

    #endregion

    #region VehicleSale

    /// <summary>
    /// VehicleSale and VehiclePurchase are text columns that are separate from the VehicleSaleCount
    /// and VehiclePurchaseCount integers further down.
    /// </summary>
    [DatabaseField("VehicleSale")] 
    public string VehicleSale
    {
      get { return _vehicleSale; }
      set
      {
        if (StopPersistence(_vehicleSale, value)) return;

        _vehicleSale = value;
        SetPersistenceStatusDirty();
      }
    }

    #endregion

    #region VehiclePurchase

    [DatabaseField("VehiclePurchase")] 
    public string VehiclePurchase
    {
      get { return _vehiclePurchase; }
      set
      {
        if (StopPersistence(_vehiclePurchase, value)) return;

        _vehiclePurchase = value;
        SetPersistenceStatusDirty();
      }
    }

    #endregion

    #region CustomerName

    [DatabaseField("CustomerName")]
    public string CustomerName
    {
      get { return _customerName; }
      set
      {
        if (StopPersistence(_customerName, value)) return;

        _customerName = value;
        SetPersistenceStatusDirty();
      }
    }

    #endregion

    #region CustomerId

    [DatabaseField("CustomerId")]
    public Guid CustomerId
    {
      get { return _customerId; }
      set
      {
        // Tracked like CustomerName; the id and the name are set separately and are not checked
        // against each other.
        if (StopPersistence(_customerId, value)) return;

        _customerId = value;
        SetPersistenceStatusDirty();
      }
    }

    #endregion

    #region RowCnt

    [DatabaseField("RowCnt")]
    public int RowCnt
    {
      get { return _rowCnt; }
      set
      {
        // RowCnt is a plain integer column read for each row; nothing in this class computes or
        // checks it against the number of objects.
        if (StopPersistence(_rowCnt, value)) return;

        _rowCnt = value;
        SetPersistenceStatusDirty();
      }
    }

    #endregion

    #region CustomerCount

    [DatabaseField("CustomerCount")]
    public int CustomerCount
    {
      get { return _customerCount; }
      set
      {
        if (StopPersistence(_customerCount, value)) return;

        _customerCount = value;
        SetPersistenceStatusDirty();
      }
    }

    #endregion

    #region VehicleSaleCount

    [DatabaseField("VehicleSaleCount")]
    public int VehicleSaleCount
    {
      get { return _vehicleSaleCount; }
      set
      {
        if (StopPersistence(_vehicleSaleCount, value)) return;

        _vehicleSaleCount = value;
        SetPersistenceStatusDirty();
      }
    }

    #endregion

    #region VehiclePurchaseCount

    [DatabaseField("VehiclePurchaseCount")]
    public int VehiclePurchaseCount
    {
      get { return _vehiclePurchaseCount; }
      set
      {
        if (StopPersistence(_vehiclePurchaseCount, value)) return;

        _vehiclePurchaseCount = value;
        SetPersistenceStatusDirty();
      }
    }

    #endregion

    #region FinanceExists

    [DatabaseField("FinanceExists")]
    public int FinanceExists
    {
      get { return _financeExists; }
      set
      {
        // Held as an int rather than a bool, so callers test it as a number; the setter does not
        // limit it to any range.
        if (StopPersistence(_financeExists, value)) return;

        _financeExists = value;
        SetPersistenceStatusDirty();
      }
    }

    #endregion

    #region VehicleSaleYear

    /// <summary>
    ///   This property sets/gets the VehicleSaleYear.
    /// </summary>
    [DatabaseField("VehicleSaleYear")]
    public int VehicleSaleYear
    {
      get { return _vehicleSaleYear; }
      set
      {
        // The year, make, model, variant and stock number of the sold vehicle are kept as separate
        // columns; unlike DOOpportunityResultLight, no joined caption is built from them here.
        if (StopPersistence(_vehicleSaleYear, value)) return;

        _vehicleSaleYear = value;
        SetPersistenceStatusDirty();
      }
    }

    #endregion

    #region VehicleSaleMake

    /// <summary>
    ///   This property sets/gets the VehicleSaleMake.
    /// </summary>
    [DatabaseField("VehicleSaleMake")]
    public string VehicleSaleMake
    {
      get { return _vehicleSaleMake; }
      set
      {
        if (StopPersistence(_vehicleSaleMake, value)) return;

        _vehicleSaleMake = value;
        SetPersistenceStatusDirty();
      }
    }

    #endregion

    #region VehicleSaleModel

    /// <summary>
    ///   This property sets/gets the VehicleSaleModel.
    /// </summary>
    [DatabaseField("VehicleSaleModel")]
    public string VehicleSaleModel
    {
      get { return _vehicleSaleModel; }
      set
      {
        if (StopPersistence(_vehicleSaleModel, value)) return;

        _vehicleSaleModel = value;
        SetPersistenceStatusDirty();
      }
    }

    #endregion

    #region VehicleSaleVariant

    /// <summary>
    ///   This property sets/gets the VehicleSaleVariant.
    /// </summary>
    [DatabaseField("VehicleSaleVariant")]
    public string VehicleSaleVariant
    {
      get { return _vehicleSaleVariant; }
      set
      {
        if (StopPersistence(_vehicleSaleVariant, value)) return;

        _vehicleSaleVariant = value;
        SetPersistenceStatusDirty();
      }
    }

    #endregion

    #region VehicleSaleStockNo

    /// <summary>
    ///   This property sets/gets the VehicleSaleStockNo.
    /// </summary>
    [DatabaseField("VehicleSaleStockNo")]
    public int VehicleSaleStockNo
    {
      get { return _vehicleSaleStockNo; }
      set
      {
        // Stored as an int; like the other fields, an equal value can be skipped by
        // StopPersistence and then leaves the object as it was.
        if (StopPersistence(_vehicleSaleStockNo, value)) return;

        _vehicleSaleStockNo = value;
        SetPersistenceStatusDirty();
      }
    }

    #endregion

    #endregion
  }
}
