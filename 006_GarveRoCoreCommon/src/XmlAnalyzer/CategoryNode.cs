using System.Xml;

namespace GarveRo.Core.Common.XmlAnalyzer
{
    /// <summary>
    /// Returned structure after executing Get functions to an XML engine for a category node.
    /// </summary>
    public class CategoryNode : CategoryItemPropertyNode
	{
        /// <summary>
        /// Initializes a new instance of the <see cref="CategoryNode"/> class.
        /// </summary>
        /// <param name="xmlNode">The XML node.</param>
        public CategoryNode(XmlNode xmlNode)
            : base(xmlNode)
        {
        }

        /// <summary>
        /// Category lookups start at this category and return nested categories.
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



        /// <summary>
        /// Item lookups start at this category; they do not search inside nested categories unless
        /// the built query reaches them.
        /// </summary>
        public ItemNode GetItemByType(string typeAttribute)
        {
            return base.GetItemByTypeImpl(typeAttribute);
        }

        public ItemNode[] GetItemsByType(string typeAttribute)
        {
            return base.GetItemsByTypeImpl(typeAttribute);
        }

        public ItemNode GetItemByValue(string valueAttribute)
        {
            return base.GetItemByValueImpl(valueAttribute);
        }

        public ItemNode[] GetItemsByValue(string valueAttribute)
        {
            return base.GetItemsByValueImpl(valueAttribute);
        }

        public ItemNode GetItemByTypeByValue(string typeAttribute, string valueAttribute)
        {
            return base.GetItemByTypeByValueImpl(typeAttribute, valueAttribute);
        }

        public ItemNode[] GetItemsByTypeByValue(string typeAttribute, string valueAttribute)
        {
            return base.GetItemsByTypeByValueImpl(typeAttribute, valueAttribute);
        }

        /// <summary>
        /// The path is appended after the item node name; see GetItemByCustomPathImpl.
        /// </summary>
        public ItemNode GetItemByCustomPath(string path)
        {
            return base.GetItemByCustomPathImpl(path);
        }

        public ItemNode[] GetItemsByCustomPath(string path)
        {
            return base.GetItemsByCustomPathImpl(path);
        }


        /// <summary>
        /// Get current node's type attribute value.
        /// </summary>
        public string GetNodeType()
        {
            return base.GetCategoryTypeImpl();
        }

        /// <summary>
        /// Get current node's value attribute value.
        /// </summary>
        public string GetNodeValue()
        {
            return base.GetCategoryValueImpl();
        }


        /// <summary>
        /// Set current node's type attribute value.
        /// </summary>
        public void setType(string attributeValue)
        {
            // The type attribute must already exist on this node.
            base.setCategoryTypeImpl(attributeValue);
        }

        /// <summary>
        /// Set current node's value attribute value.
        /// </summary>
        public void setValue(string attributeValue)
        {
            base.setCategoryValueImpl(attributeValue);
        }


        /// <summary>
        /// Create category node and append this node to current node.
        /// </summary>
        public CategoryNode AddCategoryNode(string nodeType, string nodeValue)
        {
            return base.AddCategoryNodeImpl(nodeType, nodeValue);
        }

        /// <summary>
        /// Create item node and append this node to current node.
        /// </summary>
        public ItemNode AddItemNode(string nodeType, string nodeValue)
        {
            return base.AddItemNodeImpl(nodeType, nodeValue);
        }


        /// <summary>
        /// Remove child node of the current node.
        /// </summary>
        public void removeNodes()
        {
            // Removes all children, nested categories and items alike.
            base.removeNodesImpl();
        }
    }
}
