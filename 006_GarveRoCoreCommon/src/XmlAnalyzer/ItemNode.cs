using System.Xml;

namespace GarveRo.Core.Common.XmlAnalyzer
{
    /// <summary>
    /// Returned structure after executing Get functions to an XML engine for a items node.
    /// </summary>
    public class ItemNode : CategoryItemPropertyNode
	{
        /// <summary>
        /// Initializes a new instance of the <see cref="ItemNode"/> class.
        /// </summary>
        /// <param name="xmlNode">The XML node.</param>
        public ItemNode(XmlNode xmlNode)
            : base(xmlNode)
        {
        }


        /// <summary>
        /// Item lookups start at this item and return nested items.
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
        /// Returns every property under this item; an empty array when none exists.
        /// </summary>
        public PropertyNode[] GetProperties()
        {
            return base.GetPropertiesImpl();
        }

        public PropertyNode GetPropertyByType(string typeAttribute)
        {
            return base.GetPropertyByTypeImpl(typeAttribute);
        }

        public PropertyNode[] GetPropertiesByType(string typeAttribute)
        {
            return base.GetPropertiesByTypeImpl(typeAttribute);
        }

        public PropertyNode GetPropertyByValue(string valueAttribute)
        {
            return base.GetPropertyByValueImpl(valueAttribute);
        }

        public PropertyNode[] GetPropertiesByValue(string valueAttribute)
        {
            return base.GetPropertiesByValueImpl(valueAttribute);
        }

        /// <summary>
        /// The arguments are swapped here because the base method takes the value first.
        /// </summary>
        public PropertyNode GetPropertyByTypeByValue(string typeAttribute, string valueAttribute)
        {
            return base.GetPropertyByTypeByValueImpl(valueAttribute, typeAttribute);
        }

        /// <summary>
        /// Same swap as the single-result form.
        /// </summary>
        public PropertyNode[] GetPropertiesByTypeByValue(string typeAttribute, string valueAttribute)
        {
            return base.GetPropertiesByTypeByValueImpl(valueAttribute, typeAttribute);
        }


        /// <summary>
        /// Get current node's type attribute value.
        /// </summary>
        public string GetNodeType()
        {
            return base.GetItemTypeImpl();
        }

        /// <summary>
        /// Get current node's value attribute value.
        /// </summary>
        public string GetNodeValue()
        {
            return base.GetItemValueImpl();
        }


        /// <summary>
        /// Set current node's type attribute value.
        /// </summary>
        public void setType(string attributeValue)
        {
            // The type attribute must already exist on this node.
            base.setItemTypeImpl(attributeValue);
        }

        /// <summary>
        /// Set current node's value attribute value.
        /// </summary>
        public void setValue(string attributeValue)
        {
            base.setItemValueImpl(attributeValue);
        }


        /// <summary>
        /// Create item node and append this node to current node.
        /// </summary>
        public ItemNode AddItemNode(string nodeType, string nodeValue)
        {
            return base.AddItemNodeImpl(nodeType, nodeValue);
        }

        /// <summary>
        /// Create property node and append this node to current node.
        /// </summary>
        public PropertyNode AddPropertyNode(string nodeType, string nodeValue)
        {
            return base.AddPropertyNodeImpl(nodeType, nodeValue);
        }


        /// <summary>
        /// Remove child node of the current node.
        /// </summary>
        public void removeNodes()
        {
            // Removes all children of this item, including its properties.
            base.removeNodesImpl();
        }
    }
}
