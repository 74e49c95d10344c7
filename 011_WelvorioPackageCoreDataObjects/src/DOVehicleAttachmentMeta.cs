/*
 * Maps a row of the VehicleAttachment table onto a persistable object, and holds SQL where-clause
 * templates that select image attachments of active, non-deleted vehicles by sale state and by
 * change time. Each mapped property setter first asks the base class, through StopPersistence,
 * whether to skip the assignment. If it is not skipped, the setter stores the value and calls
 * SetPersistenceStatusDirty, which records that the object has changes to save. Id and Caption
 * override base members, so generic base-class code can reach the key and a display name.
 */
using System;
using System.Data.Common;
using GarveRo.Core.Common;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
  [Serializable]
  [DatabaseTable("VehicleAttachment")]
  public sealed class DOVehicleAttachmentMeta : DOBaseCustom
  {
    /// <summary>
    /// Callers fill the numbered placeholders. A vehicle qualifies if AdminFlags has bit 1 set or
    /// if CHARINDEX finds {0} inside its ExportSpecs. Its VehicleStatusId must also differ from
    /// {1}.
    /// </summary>
    public const string FilterUnsoldVehicleImage =
      "AttachmentType in (10,20) and VehicleId in (select VehicleId from Vehicle where RecordType = 0"
      + " and ((AdminFlags & 1 > 0) or (CHARINDEX({0}, ExportSpecs) > 0)) and Active = 1 and Deleted = 0"
      + " and VehicleStatusId != {1})";
    /// <summary>
    /// Uses the same vehicle test, but here VehicleStatusId must equal {1}. The vehicle must also
    /// appear on a sale line with SaleVehicleType 0 whose SaleDate is on or after {2}.
    /// </summary>
    public const string FilterSoldVehicleImage =
      "AttachmentType in (10,20) and VehicleId in (select VehicleId from Vehicle where RecordType = 0"
      + " and ((AdminFlags & 1 > 0) or (CHARINDEX({0}, ExportSpecs) > 0))"
      + " and Active = 1 and Deleted = 0 and VehicleStatusId = {1}"
      + " and VehicleId in (select sv.VehicleId from Sale s inner join SaleVehicle sv on s.SaleId = sv.SaleId"
      + " where sv.SaleVehicleType = 0 and SaleDate >= {2}))";
    /// <summary>
    /// Matches the sold filter, except that the sale is chosen by SaleStatusEnum = {2} instead of
    /// by a date cutoff.
    /// </summary>
    public const string FilterInProgressVehicleImage =
      "AttachmentType in (10,20) and VehicleId in (select VehicleId from Vehicle where RecordType = 0"
      + " and ((AdminFlags & 1 > 0) or (CHARINDEX({0}, ExportSpecs) > 0))"
      + " and Active = 1 and Deleted = 0 and VehicleStatusId = {1}"
      + " and VehicleId in (select sv.VehicleId from Sale s inner join SaleVehicle sv on s.SaleId = sv.SaleId"
      + " where sv.SaleVehicleType = 0 and SaleStatusEnum = {2}))";
    /// <summary>
    /// Has no export or status test and no placeholders, so it matches images of every active,
    /// non-deleted RecordType 0 vehicle.
    /// </summary>
    public const string FilterVehiclesImageThumbs =
      "AttachmentType in (10,20) and VehicleId in (select VehicleId from Vehicle where RecordType = 0"
      + " and Active = 1 and Deleted = 0)";
    /// <summary>
    /// The Modified variants add three change tests, any of which admits a row. The first passes if
    /// the attachment's ModifiedDate is after {2}. The second passes if the vehicle's ReIntroDate
    /// is after {2}. The third requires a PosterId check to pass and the vehicle row's ModifiedDate
    /// to be after {2}.
    /// </summary>
    public const string FilterUnsoldVehicleImageModified =
      "AttachmentType in (10,20) and VehicleId in (select VehicleId from Vehicle where RecordType = 0"
      + " and ((AdminFlags & 1 > 0) or (CHARINDEX({0}, ExportSpecs) > 0)) and Active = 1 and Deleted = 0"
      + " and VehicleStatusId != {1})"
      + " and (ModifiedDate > {2} or VehicleId in (select VehicleId from Vehicle where ReIntroDate > {2})"
      + " or (PosterId != '00000000-0000-0000-0000-000000000000'"
      + " and VehicleId in (select VehicleId from Vehicle where ModifiedDate > {2})))";
    /// <summary>
    /// {2} is already the change timestamp here, so the sale-date cutoff moves to {3}. Callers must
    /// therefore pass four arguments, in an order that differs from FilterSoldVehicleImage.
    /// </summary>
    public const string FilterSoldVehicleImageModified =
      "AttachmentType in (10,20) and VehicleId in (select VehicleId from Vehicle where RecordType = 0"
      + " and ((AdminFlags & 1 > 0) or (CHARINDEX({0}, ExportSpecs) > 0)) and Active = 1 and Deleted = 0 and VehicleStatusId = {1}"
      + " and VehicleId in (select sv.VehicleId from Sale s inner join SaleVehicle sv on s.SaleId = sv.SaleId"
      + " where sv.SaleVehicleType = 0 and SaleDate >= {3}))"
      + " and (ModifiedDate > {2} or VehicleId in (select VehicleId from Vehicle where ReIntroDate > {2})"
      + " or (PosterId != '00000000-0000-0000-0000-000000000000'"
      + " and VehicleId in (select VehicleId from Vehicle where ModifiedDate > {2})))";
    /// <summary>
    /// As in the sold variant, {2} is the change timestamp and the SaleStatusEnum value moves to
    /// {3}.
    /// </summary>
    public const string FilterInProgressVehicleImageModified =
      "AttachmentType in (10,20) and VehicleId in (select VehicleId from Vehicle where RecordType = 0"
      + " and ((AdminFlags & 1 > 0) or (CHARINDEX({0}, ExportSpecs) > 0)) and Active = 1 and Deleted = 0 and VehicleStatusId = {1}"
      + " and VehicleId in (select sv.VehicleId from Sale s inner join SaleVehicle sv on s.SaleId = sv.SaleId"
      + " where sv.SaleVehicleType = 0 and SaleStatusEnum = {3}))"
      + " and (ModifiedDate > {2} or VehicleId in (select VehicleId from Vehicle where ReIntroDate > {2})"
      + " or (PosterId != '00000000-0000-0000-0000-000000000000'"
      + " and VehicleId in (select VehicleId from Vehicle where ModifiedDate > {2})))";

    #region Field Declarations

    private Guid m_VehicleAttachmentId;
    private Guid m_ParentId;
    private Guid m_VehicleId;
    private AttachmentType m_AttachmentType;
    private string m_FileName;
    private Guid m_PosterId;
    private int m_Sequence;

    #endregion Field Declarations

    #region Construction

    /// <summary>
    /// Forwards true, so a parameterless construction behaves like new
    /// DOVehicleAttachmentMeta(true).
    /// </summary>
    public DOVehicleAttachmentMeta() : this(true)
    {}

    public DOVehicleAttachmentMeta(bool init) : base(init)
    {
      // Runs after the base constructor has received the same flag.
      Initialize(init);
    }

    #endregion Construction

    #region Properties

    public override Guid Id
    {
      // Id is an alias for the key. Setting it goes through the VehicleAttachmentId setter,
      // including its guard and dirty marking.
      get { return VehicleAttachmentId; }
      set { VehicleAttachmentId = value; }
    }

    public override string Caption
    {
      get { return Name; }
    }

    /// <summary>
    /// Only the key column carries IsGuid = true; the other Guid columns are mapped without it.
    /// </summary>
    [DatabaseField("VehicleAttachmentId", IsGuid = true)]
    public Guid VehicleAttachmentId
    {
      get { return m_VehicleAttachmentId; }

      set
      {
        // When StopPersistence returns true, both the field and the persistence status stay
        // unchanged. Every mapped setter below repeats this guard, then store, then mark-dirty
        // pattern.
        if (StopPersistence(m_VehicleAttachmentId, value))
        {
          return;
        }

        m_VehicleAttachmentId = value;
        SetPersistenceStatusDirty();
      }
    }

    [DatabaseField("ParentId")]
    public Guid ParentId
    {
      get { return m_ParentId; }

      set
      {
        if (StopPersistence(m_ParentId, value))
        {
          return;
        }

        m_ParentId = value;
        SetPersistenceStatusDirty();
      }
    }

    [DatabaseField("VehicleId")]
    public Guid VehicleId
    {
      get { return m_VehicleId; }

      set
      {
        if (StopPersistence(m_VehicleId, value))
        {
          return;
        }

        m_VehicleId = value;
        SetPersistenceStatusDirty();
      }
    }

    [DatabaseField("AttachmentType")]
    public AttachmentType AttachmentType
    {
      get { return m_AttachmentType; }

      set
      {
        if (StopPersistence(m_AttachmentType, value))
        {
          return;
        }

        m_AttachmentType = value;
        SetPersistenceStatusDirty();
      }
    }

    [DatabaseField("FileName")]
    public string FileName
    {
      get { return m_FileName; }

      set
      {
        // The string value is passed to the same guard as the other fields.
        if (StopPersistence(m_FileName, value))
        {
          return;
        }

        m_FileName = value;
        SetPersistenceStatusDirty();
      }
    }

    /// <summary>
    /// A guid identifying the person who originally posted this attachment.
    /// </summary>
    [DatabaseField("PosterId")]
    public Guid PosterId
    {
      get { return m_PosterId; }

      set
      {
        // A rejected assignment leaves PosterId unchanged, and PosterId is the column that the
        // Modified filters check.
        if (StopPersistence(m_PosterId, value))
        {
          return;
        }

        m_PosterId = value;
        SetPersistenceStatusDirty();
      }
    }

    [DatabaseField("Sequence")]
    public int Sequence
    {
      get { return m_Sequence; }

      set
      {
        // Sequence follows the same pattern; a value that StopPersistence rejects is neither
        // stored nor marked dirty.
        if (StopPersistence(m_Sequence, value))
        {
          return;
        }

        m_Sequence = value;
        SetPersistenceStatusDirty();
      }
    }

    #endregion Properties
  }
}
