/*
 * Extends DOOpportunityResult with extra result columns: reason, origin and referral captions,
 * customer contact details, the salespeople on the next and last activities, the next activity,
 * and a set of values about the last vehicle. Each of these columns is bound by its DatabaseField
 * attribute. Its setter assigns the field directly, with no StopPersistence check and no
 * SetPersistenceStatusDirty call, so filling these values does not change persistence status
 * through these setters. The computed properties at the end build display values from these
 * columns and from members inherited from DOOpportunityResult. They give a joined vehicle caption,
 * the next activity's type caption, and aliases for the opportunity id and the last activity
 * caption.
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
  public class DOOpportunityResultLight : DOOpportunityResult
  {
    #region Instance Variables

    /// <summary>
    /// Backing fields for the columns below; being private, each one is written here only through
    /// its own property setter.
    /// </summary>
    private string _reasonCaption;
    private string _opportOriginCaption;
    private string _referralMethodCaption;
    private string _customerEmail;
    private string _customerPhone;
    private string _opportunitySalesPersonName;
    private Guid _nextActivitySalesPersonId;
    private string _nextActivitySalesPersonName;
    private Guid _lastActivitySalesPersonId;
    private string _lastActivitySalesPersonName;
    private string _nextActCaption;
    private Guid _nextActivityId;
    /// <summary>
    /// Stored as the OpportunityActivityType enum; NextActivityTypeCaption turns it into text on
    /// each read.
    /// </summary>
    private OpportunityActivityType _nextActivityType;
    /// <summary>
    /// The manufacturer, model and variant captions are kept apart here and are joined only by
    /// LastVehicleManuModelVariantCaption.
    /// </summary>
    private string _lastVehicleManufacturerCaption;
    private string _lastVehicleModelCaption;
    private string _lastVehicleVariantCaption;
    private Guid _lastVehicleThumbnailId;
    private DateTime _lastVehicleThumbnailModified;
    private string _lastVehicleThumbnailUrl;
    private Guid _lastVehicleStatusId;
    private string _lastVehicleStatusCaption;
    private decimal _lastVehicleRetailPriceAmount;
    private decimal _lastVehicleRetailSpecialPriceAmount;
    private string _lastVehicleFuelTypeCaption;
    private string _lastVehicleTransmissionCaption;
    private int _lastVehicleOdoReading;

    #endregion

    #region Construction

    /// <summary>
    ///   The constructor for the class.
    /// </summary>
    public DOOpportunityResultLight()
      : this(true)
    {
    }

    /// <summary>
    ///   The constructor for the class.
    /// </summary>
    /// <param name="init">This is use to specify to the constructor to initialize the foreign objects.</param>
    public DOOpportunityResultLight(bool init)
      : base(init)
    {
      // Initialize runs after the DOOpportunityResult constructor, with the same init flag passed
      // to both.
      Initialize(init);
    }

    #endregion

    #region Properties

    #region ReasonCaption

    /// <summary>
    ///   This property sets/gets the ReasonCaption for the DOOpportunity.
    /// </summary>
    [DatabaseField("ReasonCaption")]
    public string ReasonCaption
    {
      get { return _reasonCaption; }
      // Like every setter in this class, this stores the value as given, so a null or duplicate
      // assignment simply overwrites the field and leaves persistence status untouched.
      set { _reasonCaption = value; }
    }

    #endregion

    #region OpportOriginCaption

    /// <summary>
    ///   This property sets/gets the OpportOriginCaption for the DOOpportunity.
    /// </summary>
    [DatabaseField("OpportOriginCaption")]
    public string OpportOriginCaption
    {
      get { return _opportOriginCaption; }
      set { _opportOriginCaption = value; }
    }

    #endregion

    #region ReferralMethodCaption

    [DatabaseField("ReferralMethodCaption")]
    public string ReferralMethodCaption
    {
      get { return _referralMethodCaption; }
      set { _referralMethodCaption = value; }
    }

    #endregion

    #region CustomerEmail  

    [DatabaseField("CustomerEmail")]
    public string CustomerEmail
    {
      get { return _customerEmail; }
      set { _customerEmail = value; }
    }

    #endregion

    #region CustomerPhone

    [DatabaseField("CustomerPhone")]
    public string CustomerPhone
    {
      get { return _customerPhone; }
      set { _customerPhone = value; }
    }

    #endregion

    #region OpportunitySalesPersonName    

    [DatabaseField("OpportunitySalesPersonName")]
    public string OpportunitySalesPersonName
    {
      get { return _opportunitySalesPersonName; }
      set { _opportunitySalesPersonName = value; }
    }

    #endregion

    #region NextActivitySalesPersonId 

    /// <summary>
    ///   Gets or sets the NextActivitySalesPersonId for the DOOpportunity.
    /// </summary>
    [DatabaseField("NextActivitySalesPersonId")]
    public Guid NextActivitySalesPersonId
    {
      // The next and last activity each carry their own salesperson id and name pair, separate
      // from OpportunitySalesPersonName; this class does not keep any of them in step.
      get { return _nextActivitySalesPersonId; }
      set { _nextActivitySalesPersonId = value; }
    }

    #endregion

    #region NextActivitySalesPersonName 

    /// <summary>
    ///   Gets or sets the NextActivitySalesPersonName for the DOOpportunity.
    /// </summary> 
    [DatabaseField("NextActivitySalesPersonName")]
    public string NextActivitySalesPersonName
    {
      get { return _nextActivitySalesPersonName; }
      set { _nextActivitySalesPersonName = value; }
    }

    #endregion

    #region LastActivitySalesPersonId  

    /// <summary>
    ///   Gets or sets the LastActivitySalesPersonId for the DOOpportunity.
    /// </summary>
    [DatabaseField("LastActivitySalesPersonId")]
    public Guid LastActivitySalesPersonId
    {
      get { return _lastActivitySalesPersonId; }
      set { _lastActivitySalesPersonId = value; }
    }

    #endregion

    #region LastActivitySalesPersonName   

    /// <summary>
    ///   Gets or sets the LastActivitySalesPersonName for the DOOpportunity.
    /// </summary> 
    [DatabaseField("LastActivitySalesPersonName")]
    public string LastActivitySalesPersonName
    {
      get { return _lastActivitySalesPersonName; }
      set { _lastActivitySalesPersonName = value; }
    }

    #endregion

    #region NextActCaption    

    [DatabaseField("NextActCaption")]
    public string NextActCaption
    {
      get { return _nextActCaption; }
      set { _nextActCaption = value; }
    }

    #endregion    

    #region NextActivityId    

    [DatabaseField("NextActivityId")]
    public Guid NextActivityId
    {
      get { return _nextActivityId; }
      set { _nextActivityId = value; }
    }

    #endregion

    #region NextActivityType  

    /// <summary>
    /// The column value is bound straight to the enum type; its caption is not stored but is
    /// computed by NextActivityTypeCaption.
    /// </summary>
    [DatabaseField("NextActivityType")]
    public OpportunityActivityType NextActivityType
    {
      get { return _nextActivityType; }
      set { _nextActivityType = value; }
    }

    #endregion

    #region LastVehicleManufacturerCaption   

    /// <summary>
    /// First of the three parts read by LastVehicleManuModelVariantCaption; a null or empty value
    /// is skipped there.
    /// </summary>
    [DatabaseField("LastVehicleManufacturerCaption")]
    public string LastVehicleManufacturerCaption
    {
      get { return _lastVehicleManufacturerCaption; }
      set { _lastVehicleManufacturerCaption = value; }
    }

    #endregion

    #region LastVehicleModelCaption    

    [DatabaseField("LastVehicleModelCaption")]
    public string LastVehicleModelCaption
    {
      get { return _lastVehicleModelCaption; }
      set { _lastVehicleModelCaption = value; }
    }

    #endregion

    #region LastVehicleVariantCaption   

    [DatabaseField("LastVehicleVariantCaption")]
    public string LastVehicleVariantCaption
    {
      get { return _lastVehicleVariantCaption; }
      set { _lastVehicleVariantCaption = value; }
    }

    #endregion    

    #region LastVehicleThumbnailId   

    /// <summary>
    /// The thumbnail id, modified time and URL are three independent columns; nothing here builds
    /// the URL from the id.
    /// </summary>
    [DatabaseField("LastVehicleThumbnailId")]
    public Guid LastVehicleThumbnailId
    {
      get { return _lastVehicleThumbnailId; }
      set { _lastVehicleThumbnailId = value; }
    }

    #endregion

    #region LastVehicleThumbnailModified   

    [DatabaseField("LastVehicleThumbnailModified")]
    public DateTime LastVehicleThumbnailModified
    {
      get { return _lastVehicleThumbnailModified; }
      set { _lastVehicleThumbnailModified = value; }
    }

    #endregion

    #region LastVehicleThumbnailUrl    

    [DatabaseField("LastVehicleThumbnailUrl")]
    public string LastVehicleThumbnailUrl
    {
      get { return _lastVehicleThumbnailUrl; }
      set { _lastVehicleThumbnailUrl = value; }
    }

    #endregion

    #region LastVehicleStatusId  

    [DatabaseField("LastVehicleStatusId")]
    public Guid LastVehicleStatusId
    {
      get { return _lastVehicleStatusId; }
      set { _lastVehicleStatusId = value; }
    }

    #endregion

    #region LastVehicleStatusCaption  

    [DatabaseField("LastVehicleStatusCaption")]
    public string LastVehicleStatusCaption
    {
      get { return _lastVehicleStatusCaption; }
      set { _lastVehicleStatusCaption = value; }
    }

    #endregion

    #region LastVehicleRetailPriceAmount  

    /// <summary>
    /// The retail price and the retail special price are held side by side; this class does not
    /// choose between them or compare them.
    /// </summary>
    [DatabaseField("LastVehicleRetailPriceAmount")]
    public decimal LastVehicleRetailPriceAmount
    {
      get { return _lastVehicleRetailPriceAmount; }
      set { _lastVehicleRetailPriceAmount = value; }
    }

    #endregion

    #region LastVehicleRetailSpecialPriceAmount 

    [DatabaseField("LastVehicleRetailSpecialPriceAmount")]
    public decimal LastVehicleRetailSpecialPriceAmount
    {
      get { return _lastVehicleRetailSpecialPriceAmount; }
      set { _lastVehicleRetailSpecialPriceAmount = value; }
    }

    #endregion

    #region LastVehicleFuelTypeCaption  

    [DatabaseField("LastVehicleFuelTypeCaption")]
    public string LastVehicleFuelTypeCaption
    {
      get { return _lastVehicleFuelTypeCaption; }
      set { _lastVehicleFuelTypeCaption = value; }
    }

    #endregion

    #region LastVehicleTransmissionCaption   

    [DatabaseField("LastVehicleTransmissionCaption")]
    public string LastVehicleTransmissionCaption
    {
      get { return _lastVehicleTransmissionCaption; }
      set { _lastVehicleTransmissionCaption = value; }
    }

    #endregion

    #region LastVehicleOdoReading

    /// <summary>
    /// Held as an int, so any fractional reading from the source must already be whole when it is
    /// assigned.
    /// </summary>
    [DatabaseField("LastVehicleOdoReading")]
    public int LastVehicleOdoReading
    {
      get { return _lastVehicleOdoReading; }
      set { _lastVehicleOdoReading = value; }
    }

    #endregion

    #region OpportunityId

    /// <summary>
    ///   Gets the OpportunityId for the DOOpportunity.
    /// </summary>
    public Guid OpportunityId
    {
      // Read-only alias of the inherited OpportId; it has no setter, so the id can be changed only
      // through OpportId.
      get { return OpportId; }
    }

    #endregion

    #region LastVehicleManuModelVariantCaption

    public string LastVehicleManuModelVariantCaption
    {
      get
      {
        // Builds the caption from the three vehicle captions in the order manufacturer, model,
        // variant, skipping any part that is null or empty.
        string caption = string.Empty;

        // A space is appended after the manufacturer and after the model so that the next part is
        // separated. For example, "A" with a null model and "X" gives "A " and then "A X".
        if (!string.IsNullOrEmpty(LastVehicleManufacturerCaption))
          caption = caption + LastVehicleManufacturerCaption + " ";

        if (!string.IsNullOrEmpty(LastVehicleModelCaption))
          caption = caption + LastVehicleModelCaption + " ";

        // The variant gets no trailing space because nothing follows it.
        if (!string.IsNullOrEmpty(LastVehicleVariantCaption))
          caption += LastVehicleVariantCaption;

        // TrimEnd removes the space that is left when the last part present is the manufacturer or
        // the model. For example, "A" alone gives "A " and then "A", and all three empty gives "".
        // It also trims any trailing whitespace inside the variant itself.
        return caption.TrimEnd();
      }
    }

    #endregion

    #region LastActivityTypeCaption

    /// <summary>
    ///   Gets the LastActivityCaption.
    /// </summary>
    public string LastActivityCaption
    {
      get
      {
        // Returns the inherited LastActivityTypeCaption, so both names always give the same text.
        return this.LastActivityTypeCaption;
      }
    }

    #endregion

    #region NextActivityTypeCaption

    public string NextActivityTypeCaption
    {
      get
      {
        // Passes NextActivityType to the inherited ActivityTypeCaption each time it is read, so
        // the text always follows the current enum value and is never cached.
        return this.ActivityTypeCaption(this.NextActivityType);
      }
    }

    #endregion    

    #endregion
  }
}
