/*
 * Represents an attribute record of a vehicle in the VehicleAttrib table, keyed by VehicleId,
 * AttribType and SourceId. Additional named values are kept as XML inside the inherited Comment
 * string. CommentData parses Comment into a cached XmlDocument and parses again whenever Comment
 * has changed since the last parse. Each named getter reads the text of a child node of the root
 * element. Each setter creates the root and child nodes if needed, writes the text and serialises
 * the whole document back into Comment. Static helpers map the three Total360 image attribute
 * types to sequence numbers 1 to 3.
 */
using System;
using System.Xml;
using GarveRo.Core.DataObjects;
using Welvorio.Utilities.Common.Constants;

namespace Welvorio.Package.Core.DataObjects
{
	[Serializable]
    [DatabaseTable("VehicleAttrib")]
	public sealed class DOVehicleAttrib : DOBaseCustom
	{
		public const string FilterVehicle = "VehicleId = {0}";
		/// <summary>
		/// {0} takes the contents of an IN list of attribute types and {1} a date. The subquery
		/// keeps vehicles attached to sales dated on or before that date, subject to fixed type and
		/// status codes.
		/// </summary>
		public const string FilterTypeVehicleSaleDate = "AttribType in ({0}) and VehicleId in (SELECT sv.[VehicleId] FROM [SaleVehicle] sv INNER JOIN [Sale] s ON sv.[SaleId] = s.[SaleId] WHERE sv.[SaleVehicleType] = 0 and s.[RecordType] = 0 and s.[SaleStatusEnum] != 2 and s.[SaleDate] <= {1})";
		/// <summary>
		/// Each placeholder extends an IN list that already contains a fixed default. {1} adds one
		/// attribute type next to type 0, and {2} adds one source id next to the fixed id literal.
		/// </summary>
		public const string FilterVehiclesTypeSource = "VehicleId in ({0}) and AttribType in (0,{1}) and SourceId in ('00000000-0000-0000-0000-000000000000',{2})";
		/// <summary>
		/// CHARINDEX searches the raw Comment column, which holds the XML text. A match can
		/// therefore come from tag names as well as node values.
		/// </summary>
		public const string FilterCommentTypeSource = "CHARINDEX({0}, Comment) > 0 and AttribType in (0,{1}) and SourceId in ('00000000-0000-0000-0000-000000000000',{2})";
		
		/// <summary>
		/// Delegates with init = true, so a parameterless construction always runs initialisation.
		/// </summary>
		public DOVehicleAttrib()
			: this(true)
		{
		}

		public DOVehicleAttrib(bool init)
			: base(init)
		{
			Initialize(init);
		}

		/// <summary>
		/// Id forwards to VehicleAttribId, so identity writes also go through StopPersistence and
		/// dirty marking.
		/// </summary>
		public override Guid Id
		{
			get
			{
				return VehicleAttribId;
			}
			set
			{
				VehicleAttribId = value;
			}
		}

		public override string Caption
		{
			get
			{
				// This is just a general display string
				return string.Empty;
			}
		}

		private Guid _VehicleAttribId;

		[DatabaseField("VehicleAttribId", IsGuid = true)]
		public Guid VehicleAttribId
		{
			get
			{
				return _VehicleAttribId;
			}
			set
			{
				if (StopPersistence(_VehicleAttribId, value))
					return;

				_VehicleAttribId = value;

				SetPersistenceStatusDirty();
			}
		}

		private Guid _VehicleId;

		[DatabaseField("VehicleId")]
		public Guid VehicleId
		{
			get
			{
				return _VehicleId;
			}
			set
			{
				if (StopPersistence(_VehicleId, value))
					return;

				_VehicleId = value;

				SetPersistenceStatusDirty();
			}
		}

		private VehicleAttributeType _AttribType;

		[DatabaseField("AttribType")]
		public VehicleAttributeType AttribType
		{
			get
			{
				return _AttribType;
			}
			set
			{
				if (StopPersistence(_AttribType, value))
					return;

				_AttribType = value;

				SetPersistenceStatusDirty();
			}
		}

		private Guid _SourceId;

		[DatabaseField("SourceId")]
		public Guid SourceId
		{
			get
			{
				return _SourceId;
			}
			set
			{
				if (StopPersistence(_SourceId, value))
					return;

				_SourceId = value;

				SetPersistenceStatusDirty();
			}
		}

		// xmldocument holding the comment of the vehicle attribute if any attributes are required to store that cannot go in the comment structure
		private string _oldVehicleComment;
		/// <summary>
		/// This document is parsed from Comment, and _oldVehicleComment records the Comment text it
		/// was built from, so a change to Comment can be detected.
		/// </summary>
		private XmlDocument _vehicleCommentXmlDocument;

		private XmlDocument CommentData
		{
			get
			{
				// The document is rebuilt when there is no cache yet, or when Comment differs from
				// the text last parsed. A null or empty Comment gives a document with no root
				// element, and malformed XML makes LoadXml throw an XmlException.
				if (_vehicleCommentXmlDocument == null || _oldVehicleComment != Comment)
				{
					_vehicleCommentXmlDocument = new XmlDocument();
					if (!string.IsNullOrEmpty(Comment))
					{
						_vehicleCommentXmlDocument.LoadXml(Comment);
					}
					_oldVehicleComment = Comment;
				}

				return _vehicleCommentXmlDocument;
			}
		}

		/// <summary>
		/// The name is evaluated as XPath relative to the root element, so it matches a direct
		/// child of that name. The result is null when there is no root or no such child.
		/// </summary>
		private string GetVehicleAttribNodeValue(string nodeName)
		{
			if (CommentData.DocumentElement != null)
			{
				XmlNode node = CommentData.DocumentElement.SelectSingleNode(nodeName);
				if (node != null)
				{
					return node.InnerText;
				}
			}

			return null;
		}

		/// <summary>
		/// The root element, named by Strings.GetGen_69, and the named child are created on first
		/// use. Setting InnerText escapes the value, so any string survives the round trip.
		/// </summary>
		private void SetVehicleAttribNode(string nodeName, string value)
		{
			XmlNode commentNode = CommentData.DocumentElement;

			if (commentNode == null)
			{
				commentNode = CommentData.CreateElement(Strings.GetGen_69());
				CommentData.AppendChild(commentNode);
			}

			XmlNode node = CommentData.DocumentElement.SelectSingleNode(nodeName);
			if (node == null)
			{
				node = CommentData.CreateElement(nodeName);
				commentNode.AppendChild(node);
			}
			node.InnerText = value;
			// The serialised XML is recorded in _oldVehicleComment before Comment is assigned. The
			// next CommentData read then sees the two as equal and reuses the cached document
			// instead of parsing again.
			_oldVehicleComment = CommentData.OuterXml;

			Comment = _oldVehicleComment;
		}

		public long PribeLiaListingId
		{
			get
			{
				// A missing node or text that does not parse as a long gives 0.
				long tmp = 0;
				long.TryParse(GetVehicleAttribNodeValue(Strings.GetGen_111()), out tmp);
				return tmp;
			}
			set { SetVehicleAttribNode(Strings.GetGen_111(), value.ToString()); }
		}

		public string PribeLiaCategory
		{
			get { return GetVehicleAttribNodeValue(Strings.GetGen_105()); }
			set { SetVehicleAttribNode(Strings.GetGen_105(), value); }
		}

		public string PribeLiaCategoryCaption
		{
			get { return GetVehicleAttribNodeValue(Strings.GetGen_112()); }
			set { SetVehicleAttribNode(Strings.GetGen_112(), value); }
		}

		public string[] PribeLiaAllowedAttributeNames
		{
			get
			{
				string nodeValue = GetVehicleAttribNodeValue(Strings.GetGen_106());
				if (!string.IsNullOrEmpty(nodeValue))
				{
					// Values are split on ',' and empty entries are dropped. A missing or empty
					// node gives a zero-length array.
					return nodeValue.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
				}
				return new string[0];
			}
			// The setter joins with the separator from Strings.GetGen_193. An empty array is
			// stored as an empty node, which the getter then reads back as an empty array.
			set { SetVehicleAttribNode(Strings.GetGen_106(), (value.Length > 0) ? string.Join(Strings.GetGen_193(), value) : string.Empty ); }
		}

		public ExportVehicleDuration PribeLiaExportVehicleDuration
		{
			get
			{
				ExportVehicleDuration returnValue = ExportVehicleDuration.Unset;
				int tmp;
				// Any parsable integer is cast to the enum, even one that is not a defined member.
				// A missing or non-numeric node stays Unset.
				if (Int32.TryParse(GetVehicleAttribNodeValue(Strings.GetGen_47()), out tmp))
					returnValue = (ExportVehicleDuration) tmp;
				return returnValue;
			}
			set { SetVehicleAttribNode(Strings.GetGen_47(), ((int)value).ToString()); }
		}

		public DateTime PribeLiaEndDate
		{
			get
			{
				DateTime tmpEndDate;
				// A missing or unparsable node gives GeneralConstants.MinimumDate. The setter
				// writes value.ToString() and the getter uses DateTime.TryParse, both with the
				// current culture.
				return DateTime.TryParse(GetVehicleAttribNodeValue(Strings.GetGen_22()), out tmpEndDate) ? tmpEndDate : GeneralConstants.MinimumDate;
			}
			set { SetVehicleAttribNode(Strings.GetGen_22(), value.ToString()); }
		}

		/// <summary>
		/// Returns true for exactly the three Total360 image types and false for every other type.
		/// </summary>
		public static bool IsTotal360AttributeType(VehicleAttributeType attribType)
		{
			return attribType == VehicleAttributeType.Total360Image1 ||
				   attribType == VehicleAttributeType.Total360Image2 ||
				   attribType == VehicleAttributeType.Total360Image3;
		}

		/// <summary>
		/// Image1 maps to 1, Image2 to 2 and Image3 to 3. Any other type gives 0.
		/// </summary>
		public static int GetTotal360ImageSequence(VehicleAttributeType attribType)
		{
			if (attribType == VehicleAttributeType.Total360Image1) return 1;
			if (attribType == VehicleAttributeType.Total360Image2) return 2;
			if (attribType == VehicleAttributeType.Total360Image3) return 3;
			return 0;
		}

		/// <summary>
		/// A new array is returned on each call, so callers can change it without affecting later
		/// calls.
		/// </summary>
		public static VehicleAttributeType[] GetTotal360ImageAttributeTypes()
		{
			return new VehicleAttributeType[]
					{
						VehicleAttributeType.Total360Image1,
						VehicleAttributeType.Total360Image2,
						VehicleAttributeType.Total360Image3
					};
		}

        public Guid Total360FileRef
        {
            get
            {
                // A missing node or text that is not a valid Guid gives Guid.Empty.
                Guid tmpGuid = Guid.Empty;
                Guid.TryParse(GetVehicleAttribNodeValue(Strings.GetGen_91()), out tmpGuid);
                return tmpGuid;
            }
            set { SetVehicleAttribNode(Strings.GetGen_91(), value.ToString()); }
        }

		public string Total360FullImageUrl
		{
			get { return GetVehicleAttribNodeValue(Strings.GetGen_93()); }
			set { SetVehicleAttribNode(Strings.GetGen_93(), value); }
		}

		public string Total360ThumbUrl
		{
			get { return GetVehicleAttribNodeValue(Strings.GetGen_92()); }
			set { SetVehicleAttribNode(Strings.GetGen_92(), value); }
		}

		public string Total360ViewerUrl
		{
			get { return GetVehicleAttribNodeValue(Strings.GetGen_94()); }
			set { SetVehicleAttribNode(Strings.GetGen_94(), value); }
		}

        /// <summary>
        /// The mapping data is stored as plain node text. Even if it contains markup, it is escaped
        /// on write and returned unchanged on read.
        /// </summary>
        public string ExportSpecMappingData
        {
            get { return GetVehicleAttribNodeValue(Strings.GetGen_88()); }
            set { SetVehicleAttribNode(Strings.GetGen_88(), value); }
        }
	}
}
