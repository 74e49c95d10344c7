/*
 * Loads or takes an XmlDocument and hands out a RootNode over its document element, through which
 * the tree is queried and edited in place. The document can then be read back as a string or as
 * UTF-8 bytes.
 */
using System;
using System.Text;
using System.Xml;

namespace Welvorio.Utilities.Common.XmlAnalyzer
{
    public class CategoryItemPropertyXmlAnalyzer
    {
        private XmlDocument doc;

        public CategoryItemPropertyXmlAnalyzer(String xml)
        {

            CurrentDocument = new XmlDocument();
            // LoadXml throws XmlException when the text is not well-formed XML.
            CurrentDocument.LoadXml(xml);

        }

        public CategoryItemPropertyXmlAnalyzer(System.Xml.XmlReader xmlReader)
        {

            CurrentDocument = new XmlDocument();
            CurrentDocument.Load(xmlReader);

        }

        public CategoryItemPropertyXmlAnalyzer(System.IO.TextReader textReader)
        {

            CurrentDocument = new XmlDocument();
            CurrentDocument.Load(textReader);

        }

        public CategoryItemPropertyXmlAnalyzer(System.IO.Stream stream)
        {

            CurrentDocument = new XmlDocument();
            CurrentDocument.Load(stream);

        }

        public CategoryItemPropertyXmlAnalyzer(XmlDocument doc)
        {

            // The given document is used as is, not copied, so edits made through the nodes show
            // in the caller's document.
            CurrentDocument = doc;

        }

        public CategoryItemPropertyXmlAnalyzer()
        {
            // Starts empty; with no document element, GetRoot wraps null and every query on it
            // returns null.
            CurrentDocument = new XmlDocument();
        }


        public RootNode GetRoot()
        {
            // Each call builds a new wrapper over the current document element.
            return new RootNode(CurrentDocument.DocumentElement);
        }

        public Byte[] GetXmlByteArray()
        {
            // Serialises InnerXml of a copy whose XML declaration, if any, names UTF-8 so that it
            // matches the bytes, which are always UTF-8.
            XmlDocument copy = (XmlDocument)CurrentDocument.CloneNode(true);
            // Only a declaration that is the document's first child is rewritten.
            XmlDeclaration declaration = copy.FirstChild as XmlDeclaration;
            if (declaration != null)
            {
                declaration.Encoding = "utf-8";
            }
            return Encoding.UTF8.GetBytes(copy.InnerXml);
        }
        public string GetXmlString()
        {
            // Returned as stored, declaration included, without the UTF-8 rewrite applied to the
            // byte form.
            return CurrentDocument.InnerXml;
        }

        private XmlDocument CurrentDocument
        {
            get
            {
                return this.doc;
            }
            set
            {
                this.doc = value;
            }
        }
    }
}
