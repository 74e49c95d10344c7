using System.Xml;

namespace GarveRo.Core.Common.XmlAnalyzer
{
    /// <summary>
    /// Returned structure after executing Get functions to an XML engine for a property node.
    /// </summary>
    public class PropertyNode : CategoryItemPropertyNode
	{
        /// <summary>
        /// Initializes a new instance of the <see cref="PropertyNode"/> class.
        /// </summary>
        /// <param name="xmlNode">The XML node.</param>
        public PropertyNode(XmlNode xmlNode)
            : base(xmlNode)
        {
        }


        /// <summary>
        /// Property lookups start at this property and return nested properties.
        /// </summary>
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
        /// The arguments are swapped because the base method takes the value first.
        /// </summary>
        public PropertyNode GetPropertyByTypeByValue(string typeAttribute, string valueAttribute)
        {
            return base.GetPropertyByTypeByValueImpl(valueAttribute, typeAttribute);
        }

        public PropertyNode[] GetPropertiesByTypeByValue(string typeAttribute, string valueAttribute)
        {
            return base.GetPropertiesByTypeByValueImpl(valueAttribute, typeAttribute);
        }


        /// <summary>
        /// Get current node's type attribute value.
        /// </summary>
        public string GetNodeType()
        {
            return base.GetPropertyTypeImpl();
        }

        /// <summary>
        /// Get current node's value attribute value.
        /// </summary>
        public string GetNodeValue()
        {
            return base.GetPropertyValueImpl();
        }


        /// <summary>
        /// Set current node's type attribute value.
        /// </summary>
        public void setType(string attributeValue)
        {
            // The type attribute must already exist on this node.
            base.setPropertyTypeImpl(attributeValue);
        }

        /// <summary>
        /// Set current node's value attribute value.
        /// </summary>
        public void setValue(string attributeValue)
        {
            base.setPropertyValueImpl(attributeValue);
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
            // Removes all children of this property node.
            base.removeNodesImpl();
        }
	}
}
