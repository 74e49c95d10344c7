namespace Welvorio.Package.Core.DataObjects;

using System;
using System.Xml;

using el;
using GarveRo.Core.Common;
using GarveRo.Core.DataObjects;

/// <summary>
/// This object represents a database data object named
/// "DODataPayload" in the package Core.
/// </summary>
[Serializable]
[DatabaseTable("DataPayload")]
public class DODataPayload : DOBaseCustom
{

#region Public Constructors

	/// <summary>
	/// Initializes a data object of class DODataPayload.
	/// </summary>
	public DODataPayload()
	: this(true)
	{
	}

	/// <summary>
	/// Initializes a data object of class DODataPayload.
	/// </summary>
	/// <param name="init">Define attributes of this object to their initial values.</param>
	public DODataPayload(bool init)
	: base(init)
	{
		Initialize(init);
	}
	
#endregion

#region Public Properties

	public override Guid Id
	{
		// Id maps onto DataPayloadId so generic persistence code can key this payload.
		get { return DataPayloadId; }
		set { DataPayloadId = value; }
	}

	
	/// <summary>
	/// Gets or sets the persistent value of the DataPayloadId
	/// property.
	/// </summary>
	[DatabaseField("DataPayloadId", IsGuid = true)]
	public Guid DataPayloadId
	{
		get
		{
			return mDataPayloadId;
		}

		set
		{
			if (StopPersistence(mDataPayloadId, value))
				return;
			mDataPayloadId = value;
			SetPersistenceStatusDirty();
		}
	}

	/// <summary>
	/// Gets or sets the persistent value of the DataPayload
	/// property.
	/// </summary>
	[DatabaseField("DataPayload")]
	public string DataPayload
	{
		get
		{
			return mDataPayload;
		}

		set
		{
			if (StopPersistence(mDataPayload, value))
				return;
			mDataPayload = value;
			SetPersistenceStatusDirty();
		}
	}
	
	/// <summary>
	/// Gets or sets the persistent value of the DataHandle
	/// property.
	/// </summary>
	[DatabaseField("DataHandle")]
	public int DataHandle
	{
		get
		{
			return mDataHandle;
		}

		set
		{
			if (StopPersistence(mDataHandle, value))
				return;
			mDataHandle = value;
			SetPersistenceStatusDirty();
		}
	}
	
	/// <summary>
	/// Parsed once on first access and then cached; later changes to DataPayload do not reparse it,
	/// and bad or null XML makes LoadXml throw.
	/// </summary>
	private XmlDocument PayloadXmd
	{
		get
		{
			if (mPayloadXmd == null)
			{
				XmlDocument payloadXmd = new XmlDocument();
				// With a null resolver, external entities and DTDs in the stored payload are not
				// fetched.
				payloadXmd.XmlResolver = null;
				payloadXmd.LoadXml(DataPayload);
				mPayloadXmd = payloadXmd;
			}
			return mPayloadXmd;
		}
	}

	/// <summary>
	/// Gets the PayloadNode calculated property
	/// </summary>
	public XmlNode PayloadNode
	{
		get
		{
			// The selected node is cached too. Because PayloadXmd throws instead of returning
			// null, the null check does not handle unparsable payloads.
			if (mPayloadTag == null && PayloadXmd != null)
			{
				mPayloadTag = PayloadXmd.DocumentElement.SelectSingleNode(el.ez.DA());
			}
			return mPayloadTag;
		}
	}

	/// <summary>
	/// Gets the PayloadVersion calculated property
	/// </summary>
	public decimal PayloadVersion
	{
		get
		{
			if (PayloadNode != null)
			{
				// A missing or non-numeric version attribute yields zero, so zero also means no
				// version.
				XmlAttribute versionAttribute = PayloadNode.Attributes[el.ez.Da()];
				
				if (versionAttribute != null)
				{
					decimal versionValue = default(decimal);
					
					// decimal.TryParse uses the current culture, so a decimal separator in the
					// attribute is read according to that culture.
					if (decimal.TryParse(versionAttribute.Value, out versionValue))
					{
						return versionValue;
					}
				}
			}
			return decimal.Zero;
		}
	}

	/// <summary>
	/// Gets the PayloadCommand calculated property
	/// </summary>
	public int PayloadCommand
	{
		get
		{
			if (PayloadNode != null)
			{
				// A missing or non-integer command attribute yields zero.
				XmlAttribute commandAttribute = PayloadNode.Attributes[el.ez.DB()];

				if (commandAttribute != null)
				{
					int commandValue = 0;

					if (int.TryParse(commandAttribute.Value, out commandValue))
					{
						return commandValue;
					}
				}
			}
			return 0;
		}
	}

#endregion

#region Constants

	/// <summary>
	/// Constant for the FilterAll filter.
	/// </summary>
	public const string FilterAll = "DataPayloadId != '00000000-0000-0000-0000-000000000000' order by CreatedDate desc";

	/// <summary>
	/// Constant for the FilterIds filter.
	/// </summary>
	public const string FilterIds = "DataPayloadId in ({0})";

#endregion

#region Private Variables

	private Guid mDataPayloadId;
	
	private string mDataPayload;
	
	private int mDataHandle;
	
	private XmlDocument mPayloadXmd;
	
	private XmlNode mPayloadTag;

#endregion
}
