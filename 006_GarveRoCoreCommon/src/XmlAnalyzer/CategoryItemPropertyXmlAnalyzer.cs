using System.IO;
using System.Text;
using System.Xml;

namespace GarveRo.Core.Common.XmlAnalyzer
{
	/// <summary>
	/// Generic analyzer on category, item and property xml.
	/// </summary>
    public class CategoryItemPropertyXmlAnalyzer
	{
		#region Enums, Constants, Delegates, Events, Interfaces
		#endregion Enums, Constants, Delegates, Events, Interfaces

		#region Fields
        private XmlDocument _xmlDoc;
		#endregion Fields

        /// <summary>
        /// Initializes a new instance of the <see cref="CategoryItemPropertyXmlAnalyzer"/> class.
        /// </summary>
        /// <param name="xml">The XML.</param>
        public CategoryItemPropertyXmlAnalyzer(string xml)
		{
			// Each constructor owns a fresh document except the one taking an existing
			// XmlDocument, which shares it with the caller, so edits show up there too.
			this.setXmlDoc(new XmlDocument());
			// Throws if the string is not well-formed XML.
			this.getXmlDoc().LoadXml(xml);
		}

        /// <summary>
        /// Initializes a new instance of the <see cref="CategoryItemPropertyXmlAnalyzer"/> class.
        /// </summary>
        /// <param name="xmlReader">The XML reader.</param>
        public CategoryItemPropertyXmlAnalyzer(XmlReader xmlReader)
		{
			this.setXmlDoc(new XmlDocument());
			this.getXmlDoc().Load(xmlReader);
		}

        /// <summary>
        /// Initializes a new instance of the <see cref="CategoryItemPropertyXmlAnalyzer"/> class.
        /// </summary>
        /// <param name="textReader">The text reader.</param>
        public CategoryItemPropertyXmlAnalyzer(TextReader textReader)
		{
			this.setXmlDoc(new XmlDocument());
			this.getXmlDoc().Load(textReader);
		}

        /// <summary>
        /// Initializes a new instance of the <see cref="CategoryItemPropertyXmlAnalyzer"/> class.
        /// </summary>
        /// <param name="stream">The stream.</param>
        public CategoryItemPropertyXmlAnalyzer(Stream stream)
		{
			this.setXmlDoc(new XmlDocument());
			this.getXmlDoc().Load(stream);
		}

        /// <summary>
        /// Initializes a new instance of the <see cref="CategoryItemPropertyXmlAnalyzer"/> class.
        /// </summary>
        /// <param name="doc">The doc.</param>
        public CategoryItemPropertyXmlAnalyzer(XmlDocument doc)
		{
			this.setXmlDoc(doc);
		}

        /// <summary>
        /// Initializes a new instance of the <see cref="CategoryItemPropertyXmlAnalyzer"/> class.
        /// </summary>
        public CategoryItemPropertyXmlAnalyzer()
		{
			// Empty document: GetRoot wraps a null element until content is loaded, and its
			// lookups then return null.
			this.setXmlDoc(new XmlDocument());
		}

		#region Methods

        /// <summary>
        /// Returns document root node.
        /// </summary>
        public RootNode GetRoot()
        {
            // A new wrapper is built on each call; wrappers over the same element all see the same
            // live nodes.
            return new RootNode(this.getXmlDoc().DocumentElement);
        }

        /// <summary>
        /// Returns analyzer's xml as byte array.
        /// </summary>
		public byte[] GetXmlByteArray() 
		{
			// Encoded as UTF-8 without a byte order mark, from a copy whose XML declaration, if
			// any, names UTF-8 so that it matches the bytes.
			XmlDocument copy = (XmlDocument)this.getXmlDoc().CloneNode(true);
			XmlDeclaration declaration = copy.FirstChild as XmlDeclaration;
			if (declaration != null)
			{
				declaration.Encoding = "utf-8";
			}
			return System.Text.Encoding.UTF8.GetBytes(copy.InnerXml);
		}

        /// <summary>
        /// Returns analyzer's xml as string.
        /// </summary>
        public string GetXmlString()
		{
			return this.getXmlDoc().InnerXml;
		}
		#endregion Methods

        private XmlDocument getXmlDoc()
        {
            return this._xmlDoc;
        }

        private void setXmlDoc(XmlDocument value)
        {
            this._xmlDoc = value;
        }
    }
}
