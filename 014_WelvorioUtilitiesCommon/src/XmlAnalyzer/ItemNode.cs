/*
 * Wraps an item element. It finds child items and properties by type, value or both, reads and
 * sets its own type and value attributes, appends item or property children and clears its
 * children, in each case through the matching protected base method. Items can nest, so an item
 * may hold both items and properties.
 */
using System.Xml;

namespace Welvorio.Utilities.Common.XmlAnalyzer
{
    public class ItemNode : CategoryItemPropertyNode
    {

        /// <summary>
        /// Stored as given; a null node makes lookups return null.
        /// </summary>
        public ItemNode(XmlNode xmlNode) : base(xmlNode) { 
            
        }

        
        /// <summary>
        /// Looks only at direct item children of this element.
        /// </summary>
        public ItemNode GetItemByType(string typeAttribute)
        {
            return GetItemByTypeImpl(typeAttribute);

        }

      
        public ItemNode[] GetItemsByType(string typeAttribute)
        {
            return GetItemsByTypeImpl(typeAttribute);

        }

     
        public ItemNode GetItemByValue(string valueAttribute)
        {
            return GetItemByValueImpl(valueAttribute);


        }


       
        public ItemNode[] GetItemsByValue(string valueAttribute)
        {
            return GetItemsByValueImpl(valueAttribute);
        }


       
        public ItemNode GetItemByTypeByValue(string typeAttribute, string valueAttribute)
        {
            return GetItemByTypeByValueImpl(typeAttribute, valueAttribute);

        }


       
        public ItemNode[] GetItemsByTypeByValue(string typeAttribute, string valueAttribute)
        {

            return GetItemsByTypeByValueImpl(typeAttribute, valueAttribute);
        }


      
        /// <summary>
        /// Every direct property child, with no filter on type or value.
        /// </summary>
        public PropertyNode[] GetProperties()
        {
            return GetPropertiesImpl();
        }

      
        /// <summary>
        /// First direct property child with this type, or null.
        /// </summary>
        public PropertyNode GetPropertyByType(string typeAttribute)
        {

            return GetPropertyByTypeImpl(typeAttribute);
        }



      
        public PropertyNode[] GetPropertiesByType(string typeAttribute)
        {
            return GetPropertiesByTypeImpl(typeAttribute);

        }



     
        public PropertyNode GetPropertyByValue(string valueAttribute)
        {
            return GetPropertyByValueImpl(valueAttribute);


        }

       
        public PropertyNode[] GetPropertiesByValue(string valueAttribute)
        {
            return GetPropertiesByValueImpl(valueAttribute);
        }


      
        public PropertyNode GetPropertyByTypeByValue(string typeAttribute, string valueAttribute)
        {
            return GetPropertyByTypeByValueImpl(typeAttribute, valueAttribute);

        }


      
        public PropertyNode[] GetPropertiesByTypeByValue(string typeAttribute, string valueAttribute)
        {

            return GetPropertiesByTypeByValueImpl(typeAttribute, valueAttribute);
        }


       
        /// <summary>
        /// Reads the type attribute of this item; null when absent.
        /// </summary>
        public string GetNodeType()
        {
            return GetItemTypeImpl();
        }



    
        public string GetNodeValue()
        {
            return GetItemValueImpl();
        }


      
        public void setType(string attributeValue)
        {
            setItemTypeImpl(attributeValue);
        }

        
        /// <summary>
        /// Creates the value attribute if missing, otherwise overwrites it.
        /// </summary>
        public void setValue(string attributeValue)
        {
            setItemValueImpl(attributeValue);

        }

      
        public ItemNode AddItemNode(string nodeType, string nodeValue)
        {
            return AddItemNodeImpl(nodeType, nodeValue);

        }

     
        /// <summary>
        /// Appends a property child with type and value set and returns it wrapped.
        /// </summary>
        public PropertyNode AddPropertyNode(string nodeType, string nodeValue)
        {
            return AddPropertyNodeImpl(nodeType, nodeValue);
        }



       
        /// <summary>
        /// Clears all child nodes, both items and properties.
        /// </summary>
        public void removeNodes()
        {
            removeNodesImpl();
        }
    }
}
