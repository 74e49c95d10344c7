/*
 * Maps one LookupInternal table row that serves many fixed lookup lists, told apart by Collection.
 * Member holds an integer used as an enum value, or as a bit that DOLookupExternal's notification
 * masks test. DisplayOptions and Caption are overridden only for certain collections. For some
 * rows CustomField1 holds advertisement layout XML, parsed once into a cached document that the
 * GetAdvert methods query through AdvertisementPageStructure XPath templates. ParentId, Tree and
 * Branches form a tree the same way as in DOLookupExternal.
 */
using System;
using System.Drawing;
using System.Xml;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
	[Serializable]	
	[DatabaseTableAttribute("LookupInternal")]
	public sealed class DOLookupInternal : DOBaseCustom, IDOTree, IDOBranch
	{
		#region private member variables
		private Guid lookupInternalId;
		private Guid parentId;
		private LookupInternalCollection collection;
		private int member;
		private string customField1;
		private string customField2;
		private int sequence;
		private DOBaseCollection branches;
		private DOBase tree;
		/// <summary>
		/// Filled from CustomField1 on first use and then kept, so later changes to CustomField1 do
		/// not reach the GetAdvert methods.
		/// </summary>
		private XmlDocument xDoc;
		#endregion

		#region filters and sorts
		public const string OrderBySequence	= "[Sequence],[Name]";
		/// <summary>
		/// This filter and UniqueLookups split rows on the same two Collection values, one
		/// excluding them and one including them, and both sort by Sequence then Name.
		/// </summary>
		public const string SharedLookups	= "Collection not in (2130, 3010) ORDER BY [Sequence],[Name]";
		public const string UniqueLookups	= "Collection in (2130, 3010) ORDER BY [Sequence],[Name]";
		// Hidden string: not decoded, so the wildcard format is empty.
		private const string VehicleExportFieldWildcard = "";
		#endregion

		#region constructor
		public DOLookupInternal() : this(true)
		{
		}
		public DOLookupInternal(bool init) : base(init)
		{
			Initialize(init);
		}
		#endregion

		#region DOBase methods
		public override Guid Id
		{
			get {return LookupInternalId;}
			set {LookupInternalId = value;}
		}
		#endregion

		#region DisplayOptions
		// Override DisplayOptions for specific enums
		public override DisplayOptions DisplayOptions
		{
			get 
			{
				// Only VehicleSoldState rows with Member 10, 20, 30 or 40 switch to ShowName;
				// every other row keeps the base setting.
				if (Collection == LookupInternalCollection.VehicleSoldState) 
					if (Member == 10 || Member == 30 
						|| Member == 20 || Member == 40)
						return DisplayOptions.ShowName;

				return base.DisplayOptions;
			}
		}
		#endregion

		#region Caption
		// Override caption for specific lookups
		public override string Caption
		{
			// Both masks are checked for length because String.Replace throws ArgumentException
			// when the text to replace is empty. Other collections, or an empty mask, show Name
			// unchanged.
			get 
			{
				// Expense type names hold mask tokens that are replaced with the current culture's
				// wholesaler symbol and the vehicle symbol before display. The masks are hidden
				// strings; where they read empty there is no token to replace.
				if (Collection == LookupInternalCollection.VehicleExpenseType && LL.MASK_WHOLESALER_SYMBOL.Length > 0 && LL.MASK_VEHICLE_SYMBOL.Length > 0) 
					return Name.Replace(LL.MASK_WHOLESALER_SYMBOL, CultureData.Instance().WholesalerSymbol).Replace(LL.MASK_VEHICLE_SYMBOL, LL.VEHICLE_SYMBOL);
				return Name;
			}
		}
		#endregion

		#region properties
		#region LookupInternalId
		[DatabaseFieldAttribute("LookupInternalId", IsGuid=true)]
		public Guid LookupInternalId
		{
			get {return lookupInternalId;}
			set 
			{
				if (StopPersistence(lookupInternalId, value))
					return;

				lookupInternalId = value;
				SetPersistenceStatusDirty();
			}
		}
		#endregion
		#region ParentId
		[DatabaseFieldAttribute("ParentId")]
		public Guid ParentId
		{
			get {return parentId;}
			set 
			{
				if (StopPersistence(parentId, value))
					return;

				parentId = value;
				SetPersistenceStatusDirty();
			}
		}
		#endregion
		#region Collection
		[DatabaseFieldAttribute("Collection")]
		public LookupInternalCollection Collection
		{
			get {return collection;}
			set 
			{
				if (StopPersistence(collection, value))
					return;

				collection = value;
				SetPersistenceStatusDirty();
			}
		}
		#endregion
		#region Member
		[DatabaseFieldAttribute("Member")]
		public int Member
		{
			get {return member;}
			set 
			{
				if (StopPersistence(member, value))
					return;

				member = value;
				SetPersistenceStatusDirty();
			}
		}
		#endregion
		#region CustomField1
		[DatabaseFieldAttribute("CustomField1")]
		public string CustomField1
		{
			get {return customField1;}
			set 
			{
				if (StopPersistence(customField1, value))
					return;

				customField1 = value;
				SetPersistenceStatusDirty();
			}
		}
		#endregion
		#region CustomField2
		[DatabaseFieldAttribute("CustomField2")]
		public string CustomField2
		{
			get {return customField2;}
			set 
			{
				if (StopPersistence(customField2, value))
					return;

				customField2 = value;
				SetPersistenceStatusDirty();
			}
		}
		#endregion
		#region Sequence
		[DatabaseFieldAttribute("Sequence")]
		public int Sequence
		{
			get {return sequence;}
			set 
			{
				if (StopPersistence(sequence, value))
					return;

				sequence = value;
				SetPersistenceStatusDirty();
			}
		}
		#endregion
		#region IDOBase Members
		public DOBaseCollection Branches 
		{ 
			get
			{
				// Created lazily, passing this object to the collection, so every read returns the
				// same instance.
				if (branches == null) branches = new DOBaseCollection(this);
				return branches;
			}
		}

		public DOBase Tree 
		{ 
			get { return tree; }
			set { tree = value; }
		}

		public Guid TreeId 
		{ 
			// Forwards to ParentId, so setting it goes through ParentId's StopPersistence check
			// and dirty flag.
			get { return ParentId; }
			set { ParentId = value; }
		}
		#endregion

		#region IsBad
		/// <summary>
		/// Only description parser failure reasons can be flagged as bad; the flag is kept in CustomField1.
		/// </summary>
		public bool IsBad
		{
			// The match is ordinal, so only the exact text 'True' counts.
			get { return Collection == LookupInternalCollection.VehicleDescriptionParserFailure && CustomField1 == true.ToString(); }
		}
		#endregion

		#region FieldReference
		public string FieldReference
		{
			get { return LL.MERGE_DELIMITER + Reference + LL.MERGE_DELIMITER; }
		}
		#endregion
		#endregion


		#region private methods
		private XmlDocument AdvertDataDocument
		{
			get 
			{
				if (xDoc == null) 
				{
					// xDoc is assigned before LoadXml runs, so if the XML is malformed and LoadXml
					// throws, the document that failed to load stays cached and is not parsed
					// again on later calls.
					xDoc = new XmlDocument();
					xDoc.LoadXml(CustomField1);	
				}
				return xDoc;
			}
		}
		#endregion

		#region public methods
		public int GetAdvertPageCount()
		{
			return AdvertDataDocument.DocumentElement.SelectNodes(AdvertisementPageStructure.XmlXPath_Page).Count;
		}

		public int GetAdvertVehicleCount()
		{
			return AdvertDataDocument.DocumentElement.SelectNodes(AdvertisementPageStructure.XmlXPath_Vehicle).Count;
		}

		public int GetAdvertVehicleCount(int pageIdx)
		{
			// Callers pass zero-based indexes, and each is raised by one before being formatted
			// into the template, so pageIdx 0 is written as 1.
			return AdvertDataDocument.DocumentElement.SelectNodes(string.Format(AdvertisementPageStructure.XmlXPath_PageVehicle, (pageIdx +1))).Count;
		}
	
		public PointF GetAdvertVehicleLocation(int pageIdx, int vehicleIdx)
		{			
			// If no node matches, SelectSingleNode returns null and the attribute lookup throws
			// NullReferenceException; a missing attribute gives null and fails on the next line.
			XmlAttribute locationAttribute = AdvertDataDocument.DocumentElement.SelectSingleNode(string.Format(AdvertisementPageStructure.XmlXPath_PageVehicleN, (pageIdx+1), (vehicleIdx+1))).Attributes[AdvertisementPageStructure.VehicleLocation];
			// The value holds two numbers around CultureData's FloatComma: x is the text before
			// its first occurrence and y is all the text after it, both parsed with the current
			// culture. Without the separator, IndexOf returns -1 and Substring(0, -1) throws
			// ArgumentOutOfRangeException.
			float xLocation = float.Parse(locationAttribute.Value.Substring(0, locationAttribute.Value.IndexOf(CultureData.Instance().FloatComma)));
			float yLocation = float.Parse(locationAttribute.Value.Substring(locationAttribute.Value.IndexOf(CultureData.Instance().FloatComma)+ 1));
			return new PointF(xLocation, yLocation);
		}

		public SizeF GetAdvertVehicleSize(int pageIdx, int vehicleIdx)
		{			
			XmlAttribute sizeAttribute = AdvertDataDocument.DocumentElement.SelectSingleNode(string.Format(AdvertisementPageStructure.XmlXPath_PageVehicleN, (pageIdx+1), (vehicleIdx+1))).Attributes[AdvertisementPageStructure.VehicleSize];
			// Width and height come from the size attribute by the same split as the location
			// above.
			float width = float.Parse(sizeAttribute.Value.Substring(0, sizeAttribute.Value.IndexOf(CultureData.Instance().FloatComma)));
			float height = float.Parse(sizeAttribute.Value.Substring(sizeAttribute.Value.IndexOf(CultureData.Instance().FloatComma)+ 1));
			return new SizeF(width, height);
		}

		public string GetExportVehicleFieldWildcard()
		{
			// Member is cast to ExportVehicleField here, and to InsertField below, before being
			// formatted into the same template.
			return string.Format(VehicleExportFieldWildcard, (ExportVehicleField)Member);
		}

		public string GetInsertFieldWildcard()
		{
			return string.Format(VehicleExportFieldWildcard, (InsertField)Member);
		}
		#endregion
	}
}
