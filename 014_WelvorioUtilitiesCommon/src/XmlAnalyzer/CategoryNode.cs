/*
 * Wraps a category element and exposes the base-class operations a category needs. It finds child
 * categories and items by type, value or both, reads and sets its own type and value attributes,
 * appends category or item children and clears all its children. Each method passes its arguments
 * straight to the matching protected base method.
 */
using System.Xml;

namespace Welvorio.Utilities.Common.XmlAnalyzer
{
    public class CategoryNode : CategoryItemPropertyNode
    {
        /// <summary>
        /// The node is kept as given; a null node makes queries return null and edits throw.
        /// </summary>
        public CategoryNode(XmlNode xmlNode) : base(xmlNode) { 
        
        }

   
        /// <summary>
        /// Searches direct category children only, not deeper descendants; null when none matches.
        /// </summary>
        public CategoryNode GetCategoryByType(string typeAttribute)
        {

            return GetCategoryByTypeImpl(typeAttribute);
        }

   
        /// <summary>
        /// Empty array when none matches; null only when no node is wrapped.
        /// </summary>
        public CategoryNode[] GetCategoriesByType(string typeAttribute)
        {
            return GetCategoriesByTypeImpl(typeAttribute);

        }

  
        public CategoryNode GetCategoryByValue(string valueAttribute)
        {

            return GetCategoryByValueImpl(valueAttribute);

        }

 
        public CategoryNode[] GetCategoriesByValue(string valueAttribute)
        {

            return GetCategoriesByValueImpl(valueAttribute);

        }

 
        public CategoryNode GetCategoryByTypeByValue(string typeAttribute, string valueAttribute)
        {

            return GetCategoryByTypeByValueImpl(typeAttribute, valueAttribute);

        }

    
        public CategoryNode[] GetCategoriesByTypeByValue(string typeAttribute, string valueAttribute)
        {

            return GetCategoriesByTypeByValueImpl(typeAttribute, valueAttribute);

        }


 
        /// <summary>
        /// Item children are searched the same way as category children.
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
        /// The path is appended to the item element name unquoted, so it usually starts with a
        /// predicate.
        /// </summary>
        public ItemNode GetItemByCustomPath(string path)
        {

            return GetItemByCustomPathImpl(path);
        }


   
        public ItemNode[] GetItemsByCustomPath(string path)
        {

            return GetItemsByCustomPathImpl(path);
        }


       
        /// <summary>
        /// Reads this element's own type attribute; null when it is absent.
        /// </summary>
        public string GetNodeType()
        {
            return GetCategoryTypeImpl();
        }


      
        public string GetNodeValue()
        {
            return GetCategoryValueImpl();
        }


       
        /// <summary>
        /// Adds the type attribute when the element lacks it.
        /// </summary>
        public void setType(string attributeValue)
        {
            setCategoryTypeImpl(attributeValue);
        }

     
        public void setValue(string attributeValue)
        {
            setCategoryValueImpl(attributeValue);

        }


  
        /// <summary>
        /// The new category is appended as the last child and returned wrapped, ready for further
        /// nesting.
        /// </summary>
        public CategoryNode AddCategoryNode(string nodeType, string nodeValue)
        {
            return AddCategoryNodeImpl(nodeType, nodeValue);

        }


     
        public ItemNode AddItemNode(string nodeType, string nodeValue)
        {
            return AddItemNodeImpl(nodeType, nodeValue);
        }


      
        /// <summary>
        /// Removes every child node, categories and items alike, but keeps this element's
        /// attributes.
        /// </summary>
        public void removeNodes()
        {
            removeNodesImpl();
        }
    }
}
