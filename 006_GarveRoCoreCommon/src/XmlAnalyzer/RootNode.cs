/*
 * Exposes the base class's category lookups on the document element. It is the entry point that
 * CategoryItemPropertyXmlAnalyzer.GetRoot hands out, and callers descend from it to categories,
 * then to items and properties.
 */
using System.Xml;

namespace GarveRo.Core.Common.XmlAnalyzer
{
    /// <summary>
    /// Returned structure after executing Get functions to an XML engine for a document root node.
    /// </summary>
    public class RootNode : CategoryItemPropertyNode
	{
        /// <summary>
        /// Wraps the node it is given; GetRoot passes the DocumentElement, which is null for an
        /// empty document, so every lookup then returns null.
        /// </summary>
        public RootNode(XmlNode xmlNode)
            : base(xmlNode)
        {
        }

        /// <summary>
        /// All six methods delegate unchanged to the matching base Impl methods, with the same
        /// argument order.
        /// </summary>
        public CategoryNode GetCategoryByType(string typeAttribute)
        {
            return base.GetCategoryByTypeImpl(typeAttribute);
        }

        public CategoryNode[] GetCategoriesByType(string typeAttribute)
        {
            return base.GetCategoriesByTypeImpl(typeAttribute);
        }

        public CategoryNode GetCategoryByValue(string valueAttribute)
        {
            return base.GetCategoryByValueImpl(valueAttribute);
        }

        public CategoryNode[] GetCategoriesByValue(string valueAttribute)
        {
            return base.GetCategoriesByValueImpl(valueAttribute);
        }

        public CategoryNode GetCategoryByTypeByValue(string typeAttribute, string valueAttribute)
        {
            return base.GetCategoryByTypeByValueImpl(typeAttribute, valueAttribute);
        }

        public CategoryNode[] GetCategoriesByTypeByValue(string typeAttribute, string valueAttribute)
        {
            return base.GetCategoriesByTypeByValueImpl(typeAttribute, valueAttribute);
        }
    }
}
