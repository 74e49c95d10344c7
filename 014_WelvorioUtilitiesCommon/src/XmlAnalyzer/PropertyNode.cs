/*
 * Wraps a property element. It looks up nested property children by type, value or both, reads and
 * sets its own type and value attributes, appends further property children and clears its
 * children, each through the matching protected base method.
 */
using System;
using System.Xml;

namespace Welvorio.Utilities.Common.XmlAnalyzer
{
    public class PropertyNode : CategoryItemPropertyNode
    {
        /// <summary>
        /// Stored as given, without a null check.
        /// </summary>
        public PropertyNode(XmlNode xmlNode) : base(xmlNode) { 
            
        }



     
        /// <summary>
        /// Only direct property children are searched; the first match in document order is
        /// returned, or null.
        /// </summary>
        public PropertyNode GetPropertyByType(string typeAttribute)
        {

            return GetPropertyByTypeImpl(typeAttribute);
        }


       
        /// <summary>
        /// Empty array when no child matches.
        /// </summary>
        public PropertyNode[] GetPropertiesByType(string typeAttribute)
        {
            return GetPropertiesByTypeImpl(typeAttribute);

        }

        /**
         * use GetNodeValue() for returning the String value
         * 
         */
      
        public PropertyNode GetPropertyByValue(string valueAttribute)
        {
            // Returns the first child whose value attribute equals the argument.
            return GetPropertyByValueImpl(valueAttribute);


        }

        /**
         * use GetNodeValue() for returning the String value
         * 
         */
      
        public PropertyNode[] GetPropertiesByValue(string valueAttribute)
        {
            // Every child with this value attribute, in document order.
            return GetPropertiesByValueImpl(valueAttribute);
        }


      
        public PropertyNode GetPropertyByTypeByValue(string typeAttribute, string valueAttribute)
        {
            return GetPropertyByTypeByValueImpl(typeAttribute, valueAttribute);

        }

        /**
         * use GetNodeValue() for returning the String value
         * 
         */
      
        public PropertyNode[] GetPropertiesByTypeByValue(string typeAttribute, string valueAttribute)
        {

            return GetPropertiesByTypeByValueImpl(typeAttribute, valueAttribute);
        }


        /**
        * gets the type of the node returns String
        */
   
        public string GetNodeType()
        {
            // Null when the type attribute is absent.
            return GetPropertyTypeImpl();
        }

        /**
         * gets the String-value of the node
         */
        
        public string GetNodeValue()
        {
            return GetPropertyValueImpl();
        }

        /**
         * sets the object-type of the node
         */
        
        public void setType(string attributeValue)
        {
            // Creates the type attribute if missing.
            setPropertyTypeImpl(attributeValue);
        }

        /**
         * sets the object-value of the node 
        */
        
        public void setValue(string attributeValue)
        {
            setPropertyValueImpl(attributeValue);

        }

    
       
        public PropertyNode AddPropertyNode(string nodeType, string nodeValue)
        {
            // The new property becomes the last child of this one.
            return AddPropertyNodeImpl(nodeType, nodeValue);
        }



       
        public void removeNodes()
        {
            // Removes all child nodes, leaving attributes intact.
            removeNodesImpl();
        }
    }
}
