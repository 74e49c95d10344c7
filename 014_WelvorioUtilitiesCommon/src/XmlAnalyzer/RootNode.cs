/*
 * Wraps the document element handed out by the analyzer and exposes only category lookups, so the
 * tree is entered through its top-level category children.
 */
using System.Xml;

namespace Welvorio.Utilities.Common.XmlAnalyzer
{
    public class RootNode : CategoryItemPropertyNode
    {
        /// <summary>
        /// The analyzer passes DocumentElement, which is null for an empty document.
        /// </summary>
        public RootNode(XmlNode xmlNode) : base(xmlNode) {
        
        }


        /// <summary>
        /// Searches direct category children of the document element only.
        /// </summary>
        public CategoryNode GetCategoryByType(string typeAttribute)
        {

            return GetCategoryByTypeImpl(typeAttribute);
        }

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
    }
}
