/*
 * Wraps one XML node and gives typed access to its category, item and property child elements,
 * each of which carries type and value attributes. Queries build an XPath expression relative to
 * the wrapped node and run it through the private Select helpers, then wrap every matching node in
 * the matching subclass. The helpers return null when no node is wrapped. Attribute getters and
 * setters act on the wrapped node itself, and the insert methods append a new child element with
 * both attributes set. The subclasses expose the protected members that fit their level of the
 * tree.
 */
using System.Linq;
using System.Xml;

namespace Welvorio.Utilities.Common.XmlAnalyzer
{
    public class CategoryItemPropertyNode
    {
        /// <summary>
        /// Element and attribute names for the three levels; all three element kinds share the same
        /// type and value attribute names, so the getters for any level read the same attributes.
        /// </summary>
        private const string CATEGORY_NODE_NODE = "category";
        private const string CATEGORY_TYPE_ATTRIBUTE= "type";
        private const string CATEGORY_VALUE_ATTRIBUTE = "value";
        private const string ITEM_NODE_NODE = "item";
        private const string ITEM_TYPE_ATTRIBUTE = "type";
        private const string ITEM_VALUE_ATTRIBUTE = "value";
        private const string PROPERTY_NODE_NODE = "property";
        private const string PROPERTY_TYPE_ATTRIBUTE = "type";
        private const string PROPERTY_VALUE_ATTRIBUTE = "value";


        /// <summary>
        /// The wrapped node; it may be null, in which case the query helpers and the getters return
        /// null.
        /// </summary>
        private XmlNode currentNode;

        /// <summary>
        /// Protected so only the subclasses construct it; the node is stored as given, without a
        /// null check.
        /// </summary>
        protected CategoryItemPropertyNode(XmlNode xmlNode)
        {
            CurrentNode = xmlNode;
        }

        /*
         CATEGORIES
             */
        protected CategoryNode GetCategoryByTypeImpl(string typeAttribute)
        {
            // A bare element name in XPath is relative to the wrapped node, so this finds only
            // direct category children; the first match in document order wins.
            XmlNode myNode = SelectSingleNode(CATEGORY_NODE_NODE, CATEGORY_TYPE_ATTRIBUTE, typeAttribute);

            // SelectSingleNode yields null when nothing matches, and the helper yields null when
            // no node is wrapped; both reach this branch.
            if (myNode == null)
            {
                return null;
            }

            return new CategoryNode(myNode);
        }

        protected CategoryNode[] GetCategoriesByTypeImpl(string typeAttribute)
        {
            // Matches every direct category child whose type attribute equals the argument.
            XmlNodeList myNodeList = SelectNodes(CATEGORY_NODE_NODE, CATEGORY_TYPE_ATTRIBUTE, typeAttribute);

            // Null only when no node is wrapped; with no match SelectNodes returns an empty list,
            // and the method returns an empty array.
            if (myNodeList == null)
            {
                return null;
            }


            // One wrapper per matching node, kept in document order.
            CategoryNode[] myCategoryNodes = new CategoryNode[myNodeList.Count];

            for (int i = 0; i < myNodeList.Count; i++)
            {
                myCategoryNodes[i] = new CategoryNode(myNodeList[i]);
            }

            return myCategoryNodes;
        }

        protected CategoryNode GetCategoryByValueImpl(string valueAttribute)
        {
            // Same as the type lookup, but on the value attribute.
            XmlNode myNode = SelectSingleNode(CATEGORY_NODE_NODE, CATEGORY_VALUE_ATTRIBUTE, valueAttribute);

            if (myNode == null)
            {
                return null;
            }

            return new CategoryNode(myNode);
        }

        protected CategoryNode[] GetCategoriesByValueImpl(string valueAttribute)
        {

            // Each match is wrapped in a new CategoryNode over the same underlying node, so edits
            // through it change this document.
            XmlNodeList myNodeList = SelectNodes(CATEGORY_NODE_NODE, CATEGORY_VALUE_ATTRIBUTE, valueAttribute);

            if (myNodeList == null)
            {
                return null;
            }

            CategoryNode[] myCategoryNodes = new CategoryNode[myNodeList.Count];

            for (int i = 0; i < myNodeList.Count; i++)
            {
                myCategoryNodes[i] = new CategoryNode(myNodeList[i]);
            }

            return myCategoryNodes;
        }

        protected CategoryNode GetCategoryByTypeByValueImpl(string typeAttribute, string valueAttribute)
        {

            // Both attributes must match. The type and value are quoted as XPath literals before
            // they are spliced into the expression.
            XmlNode myNode = SelectSingleNode(CATEGORY_NODE_NODE, CATEGORY_TYPE_ATTRIBUTE, typeAttribute, CATEGORY_VALUE_ATTRIBUTE, valueAttribute);

            if (myNode == null)
            {
                return null;
            }

            return new CategoryNode(myNode);
        }

        protected CategoryNode[] GetCategoriesByTypeByValueImpl(string typeAttribute, string valueAttribute)
        {
            // Both attributes must match on each returned child; a child that matches only one of
            // them is left out.
            XmlNodeList myNodeList = SelectNodes(CATEGORY_NODE_NODE, CATEGORY_TYPE_ATTRIBUTE, typeAttribute, CATEGORY_VALUE_ATTRIBUTE, valueAttribute);

            if (myNodeList == null)
            {
                return null;
            }

            CategoryNode[] myCategoryNodes = new CategoryNode[myNodeList.Count];

            for (int i = 0; i < myNodeList.Count; i++)
            {
                myCategoryNodes[i] = new CategoryNode(myNodeList[i]);
            }

            return myCategoryNodes;
        }

        /*
         ITEMS
             */


        protected ItemNode GetItemByTypeImpl(string typeAttribute)
        {
            // Looks among the direct item children of the wrapped node, whatever level that node
            // is.
            XmlNode myNode = SelectSingleNode(ITEM_NODE_NODE, ITEM_TYPE_ATTRIBUTE, typeAttribute);

            if (myNode == null)
            {
                return null;
            }

            return new ItemNode(myNode);
        }

        protected ItemNode[] GetItemsByTypeImpl(string typeAttribute)
        {
            // Empty array when no item child has this type.
            XmlNodeList myNodeList = SelectNodes(ITEM_NODE_NODE, ITEM_TYPE_ATTRIBUTE, typeAttribute);

            if (myNodeList == null)
            {
                return null;
            }


            ItemNode[] myItemNodes = new ItemNode[myNodeList.Count];

            for (int i = 0; i < myNodeList.Count; i++)
            {
                myItemNodes[i] = new ItemNode(myNodeList[i]);
            }
            return myItemNodes;
        }

        protected ItemNode GetItemByValueImpl(string valueAttribute)
        {
            // First direct item child whose value attribute equals the argument, else null.
            XmlNode myNode = SelectSingleNode(ITEM_NODE_NODE, ITEM_VALUE_ATTRIBUTE, valueAttribute);

            if (myNode == null)
            {
                return null;
            }

            return new ItemNode(myNode);
        }

        protected ItemNode[] GetItemsByValueImpl(string valueAttribute)
        {
            XmlNodeList myNodeList = SelectNodes(ITEM_NODE_NODE, ITEM_VALUE_ATTRIBUTE, valueAttribute);

            if (myNodeList == null)
            {
                return null;
            }

            ItemNode[] myItemNodes = new ItemNode[myNodeList.Count];

            for (int i = 0; i < myNodeList.Count; i++)
            {
                myItemNodes[i] = new ItemNode(myNodeList[i]);
            }

            return myItemNodes;
        }

        protected ItemNode GetItemByTypeByValueImpl(string typeAttribute, string valueAttribute)
        {

            // Both type and value must match; the first such item child is returned.
            XmlNode myNode = SelectSingleNode(ITEM_NODE_NODE, ITEM_TYPE_ATTRIBUTE, typeAttribute, ITEM_VALUE_ATTRIBUTE, valueAttribute);

            if (myNode == null)
            {
                return null;
            }

            return new ItemNode(myNode);
        }

        protected ItemNode[] GetItemsByTypeByValueImpl(string typeAttribute, string valueAttribute)
        {
            // Every item child matching both attributes, in document order.
            XmlNodeList myNodeList = SelectNodes(ITEM_NODE_NODE, ITEM_TYPE_ATTRIBUTE, typeAttribute, ITEM_VALUE_ATTRIBUTE, valueAttribute);

            if (myNodeList == null)
            {
                return null;
            }

            ItemNode[] myItemNodes = new ItemNode[myNodeList.Count];

            for (int i = 0; i < myNodeList.Count; i++)
            {
                myItemNodes[i] = new ItemNode(myNodeList[i]);
            }

            return myItemNodes;
        }

        protected ItemNode GetItemByCustomPathImpl(string path)
        {
            // The custom path is appended to "item" with no separator and is not quoted, so it
            // must start with a predicate or a step. For example "[@type='a']" gives
            // "item[@type='a']". An invalid expression makes SelectSingleNode throw an
            // XPathException.
            XmlNode myNode = SelectSingleNode(ITEM_NODE_NODE, path);

            if (myNode == null)
            {
                return null;
            }

            return new ItemNode(myNode);
        }

        protected ItemNode[] GetItemsByCustomPathImpl(string path)
        {
            // Same splicing as the single lookup; every node the combined expression selects is
            // wrapped as an ItemNode.
            XmlNodeList myNodeList = SelectNodes(ITEM_NODE_NODE, path);

            if (myNodeList == null)
            {
                return null;
            }

            ItemNode[] myItemNodes = new ItemNode[myNodeList.Count];

            for (int i = 0; i < myNodeList.Count; i++)
            {
                myItemNodes[i] = new ItemNode(myNodeList[i]);
            }

            return myItemNodes;
        }

        /*
         PROPERTIES
             */
        public PropertyNode[] GetPropertiesImpl()
        {
            // No filter: every direct property child, in document order.
            XmlNodeList myNodeList = SelectNodes(PROPERTY_NODE_NODE);

            if (myNodeList == null)
            {
                return null;
            }

            PropertyNode[] myPropertyNodes = new PropertyNode[myNodeList.Count];

            for (int i = 0; i < myNodeList.Count; i++)
            {
                myPropertyNodes[i] = new PropertyNode(myNodeList[i]);
            }

            return myPropertyNodes;
        }

        protected PropertyNode GetPropertyByTypeImpl(string typeAttribute)
        {

            // First direct property child whose type attribute equals the argument.
            XmlNode myNode = SelectSingleNode(PROPERTY_NODE_NODE, PROPERTY_TYPE_ATTRIBUTE, typeAttribute);

            if (myNode == null)
            {
                return null;
            }

            return new PropertyNode(myNode);
        }

        protected PropertyNode[] GetPropertiesByTypeImpl(string typeAttribute)
        {
            XmlNodeList myNodeList = SelectNodes(PROPERTY_NODE_NODE, PROPERTY_TYPE_ATTRIBUTE, typeAttribute);

            if (myNodeList == null)
            {
                return null;
            }

            PropertyNode[] myPropertyNodes = new PropertyNode[myNodeList.Count];

            for (int i = 0; i < myNodeList.Count; i++)
            {
                myPropertyNodes[i] = new PropertyNode(myNodeList[i]);
            }

            return myPropertyNodes;
        }

        protected PropertyNode GetPropertyByValueImpl(string valueAttribute)
        {
            // First property child with this value attribute, else null.
            XmlNode myNode = SelectSingleNode(PROPERTY_NODE_NODE, PROPERTY_VALUE_ATTRIBUTE, valueAttribute);

            if (myNode == null)
            {
                return null;
            }


            return new PropertyNode(myNode);
        }

        protected PropertyNode[] GetPropertiesByValueImpl(string valueAttribute)
        {

            XmlNodeList myNodeList = SelectNodes(PROPERTY_NODE_NODE, PROPERTY_VALUE_ATTRIBUTE, valueAttribute);

            if (myNodeList == null)
            {
                return null;
            }

            PropertyNode[] myPropertyNodes = new PropertyNode[myNodeList.Count];

            for (int i = 0; i < myNodeList.Count; i++)
            {
                myPropertyNodes[i] = new PropertyNode(myNodeList[i]);
            }

            return myPropertyNodes;
        }

        protected PropertyNode GetPropertyByTypeByValueImpl(string valueAttribute, string typeAttribute)
        {
            // Both attributes must match; the first matching property child is returned.
            XmlNode myNode = SelectSingleNode(PROPERTY_NODE_NODE, PROPERTY_VALUE_ATTRIBUTE, valueAttribute, PROPERTY_TYPE_ATTRIBUTE, typeAttribute);

            if (myNode == null)
            {
                return null;
            }

            return new PropertyNode(myNode);
        }

        protected PropertyNode[] GetPropertiesByTypeByValueImpl(string valueAttribute, string typeAttribute)
        {

            XmlNodeList myNodeList = SelectNodes(PROPERTY_NODE_NODE, PROPERTY_VALUE_ATTRIBUTE, valueAttribute, PROPERTY_TYPE_ATTRIBUTE, typeAttribute);

            if (myNodeList == null)
            {
                return null;
            }

            PropertyNode[] myPropertyNodes = new PropertyNode[myNodeList.Count];

            for (int i = 0; i < myNodeList.Count; i++)
            {
                myPropertyNodes[i] = new PropertyNode(myNodeList[i]);
            }

            return myPropertyNodes;
        }

        /*
         SNIPPETS
             */

        private XmlNodeList SelectNodes(string path)
        {
            // Unfiltered form used for the property list; the path reaches XPath as given.
            if (CurrentNode == null)
            {
                return null;
            }

            return CurrentNode.SelectNodes(path);
        }

        private XmlNodeList SelectNodes(string path, string attribute, string valueOfAttribute)
        {
            if (CurrentNode == null)
            {
                return null;
            }

            // Builds a predicate such as "category[@type='x']". Values are quoted as XPath literals.
            return CurrentNode.SelectNodes(path + "[@" + attribute + "=" + ToXPathLiteral(valueOfAttribute) + "]");
        }

        private XmlNodeList SelectNodes(string path, string attribute, string valueOfAttribute, string attribute2, string valueOfAttribute2)
        {
            if (CurrentNode == null)
            {
                return null;
            }

            // Joins the two tests with XPath "and", for example category[@type='a' and
            // @value='b'].
            return CurrentNode.SelectNodes(path + "[@" + attribute + "=" + ToXPathLiteral(valueOfAttribute) + " and @" + attribute2 + "=" + ToXPathLiteral(valueOfAttribute2) + "]");

        }

        private XmlNodeList SelectNodes(string path, string customPath)
        {
            if (CurrentNode == null)
            {
                return null;
            }

            // Plain concatenation of the element name and the caller's path; nothing is quoted
            // here.
            return CurrentNode.SelectNodes(path + customPath);
        }

        private XmlNode SelectSingleNode(string path, string attribute, string valueOfAttribute)
        {

            if (CurrentNode == null)
            {
                return null;
            }

            // Returns the first node in document order that the expression selects, or null.
            return CurrentNode.SelectSingleNode(path + "[@" + attribute + "=" + ToXPathLiteral(valueOfAttribute) + "]");
        }

        private XmlNode SelectSingleNode(string path, string attribute, string valueOfAttribute, string attribute2, string valueOfAttribute2)
        {
            if (CurrentNode == null)
            {
                return null;
            }

            return CurrentNode.SelectSingleNode(path + "[@" + attribute + "=" + ToXPathLiteral(valueOfAttribute) + " and @" + attribute2 + "=" + ToXPathLiteral(valueOfAttribute2) + "]");
        }

        private XmlNode SelectSingleNode(string path, string customPath)
        {
            if (CurrentNode == null)
            {
                return null;
            }

            // As in the list form, the custom path is used unquoted.
            return CurrentNode.SelectSingleNode(path + customPath);
        }

        /// <summary>
        /// Picks a quoting that XPath 1.0 can parse, since it has no escape inside literals. A
        /// value with no single quotes gets single quotes. A value with single but no double quotes
        /// gets double quotes. Otherwise it becomes a concat of single-quoted pieces, with each
        /// single quote supplied as "'". Example: a'b"c gives concat('a',"'",'b"c'). Null is quoted
        /// as '', like an empty string.
        /// </summary>
        private static string ToXPathLiteral(string value)
        {
            if (value == null || !value.Contains("'"))
            {
                return "'" + value + "'";
            }
            if (!value.Contains("\""))
            {
                return "\"" + value + "\"";
            }
            return "concat('" + value.Replace("'", "',\"'\",'") + "')";
        }

        /*
         ATTRIBUTE-GETTER
             */

        protected string GetCategoryTypeImpl()
        {
            // Reads the type attribute of the wrapped node itself, not of a child.
            return GetAttribute(CATEGORY_TYPE_ATTRIBUTE);
        }
        protected string GetCategoryValueImpl()
        {
            return GetAttribute(CATEGORY_VALUE_ATTRIBUTE);
        }


        protected string GetItemTypeImpl()
        {
            return GetAttribute(ITEM_TYPE_ATTRIBUTE);
        }
        protected string GetItemValueImpl()
        {
            return GetAttribute(ITEM_VALUE_ATTRIBUTE);
        }


        protected string GetPropertyTypeImpl()
        {
            return GetAttribute(PROPERTY_TYPE_ATTRIBUTE);
        }
        protected string GetPropertyValueImpl()
        {
            return GetAttribute(PROPERTY_VALUE_ATTRIBUTE);
        }


        /// <summary>
        /// Reads any attribute by name, so callers can reach attributes besides type and value.
        /// </summary>
        public string GetExtendedAttribute(string attributeName)
        {
            return GetAttribute(attributeName);
        }
        private string GetAttribute(string attributeName)
        {

            // Null when no node is wrapped or the attribute is absent, so an absent attribute and
            // an empty one can be told apart.
            if (CurrentNode == null || CurrentNode.Attributes[attributeName] == null)
            {
                return null;
            }

            // InnerText of an attribute is its value text.
            return CurrentNode.Attributes[attributeName].InnerText;
        }


        /*
         ATTRIBUTE-SETTER
             */

        protected void setCategoryTypeImpl(string attributeValue)
        {
            // Writes the type attribute on the wrapped node, creating it if needed.
            SetAttribute(CATEGORY_TYPE_ATTRIBUTE, attributeValue);
        }
        protected void setCategoryValueImpl(string attributeValue)
        {
            SetAttribute(CATEGORY_VALUE_ATTRIBUTE, attributeValue);
        }


        protected void setItemTypeImpl(string attributeValue)
        {
            SetAttribute(ITEM_TYPE_ATTRIBUTE, attributeValue);
        }

        protected void setItemValueImpl(string attributeValue)
        {
            SetAttribute(ITEM_VALUE_ATTRIBUTE, attributeValue);
        }

        protected void setPropertyTypeImpl(string attributeValue)
        {
            SetAttribute(PROPERTY_TYPE_ATTRIBUTE, attributeValue);
        }

        protected void setPropertyValueImpl(string attributeValue)
        {
            SetAttribute(PROPERTY_VALUE_ATTRIBUTE, attributeValue);
        }


        /// <summary>
        /// Sets any attribute by name through the same create-or-update path.
        /// </summary>
        public void setExtendedAttribute(string attributeName, string attributeValue)
        {
            SetAttribute(attributeName, attributeValue);
        }

        /// <summary>
        /// This updates an existing attribute, or creates it when it is absent. A null wrapped
        /// node throws here, whereas the getters return null.
        /// </summary>
        private void SetAttribute(string attributeName, string attributeValue)
        {
            // Assigning Value stores the text literally; markup characters are escaped on output.
            XmlAttribute attribute = CurrentNode.Attributes[attributeName];
            if (attribute == null)
            {
                // A new attribute is appended after the node's existing attributes.
                attribute = CurrentNode.OwnerDocument.CreateAttribute(attributeName);
                CurrentNode.Attributes.Append(attribute);
            }
            attribute.Value = attributeValue;
        }


        /*
         NODE-INSERTING
             */


        protected CategoryNode AddCategoryNodeImpl(string nodeType, string nodeValue)
        {
            // Appends a category child carrying type, then value, and wraps it.
            XmlNode myNode = AddXmlNode(CATEGORY_NODE_NODE, CATEGORY_TYPE_ATTRIBUTE, nodeType, CATEGORY_VALUE_ATTRIBUTE, nodeValue);
            return new CategoryNode(myNode);

        }

        protected ItemNode AddItemNodeImpl(string nodeType, string nodeValue)
        {
            XmlNode myNode = AddXmlNode(ITEM_NODE_NODE, ITEM_TYPE_ATTRIBUTE, nodeType, ITEM_VALUE_ATTRIBUTE, nodeValue);
            return new ItemNode(myNode);
        }

        protected PropertyNode AddPropertyNodeImpl(string nodeType, string nodeValue)
        {
            XmlNode myNode = AddXmlNode(PROPERTY_NODE_NODE, PROPERTY_TYPE_ATTRIBUTE, nodeType, PROPERTY_VALUE_ATTRIBUTE, nodeValue);
            return new PropertyNode(myNode);
        }

        private XmlNode AddXmlNode(string nodeName, string attribute1Name, string attribute1Value, string attribute2Name, string attribute2Value)
        {

            // Elements and attributes are created by the document that owns the wrapped node
            // before they are appended to it.
            XmlElement newElem = CurrentNode.OwnerDocument.CreateElement(nodeName);

            XmlAttribute attr1 = CurrentNode.OwnerDocument.CreateAttribute(attribute1Name);
            attr1.Value = attribute1Value;

            XmlAttribute attr2 = CurrentNode.OwnerDocument.CreateAttribute(attribute2Name);
            attr2.Value = attribute2Value;

            // Type goes first, then value, so the new element serialises as <name type="..."
            // value="..."/>.
            newElem.Attributes.Append(attr1);
            newElem.Attributes.Append(attr2);

            // The new element becomes the last child; AppendChild returns it, and the callers wrap
            // that node.
            return CurrentNode.AppendChild(newElem);
        }

        protected void removeNodesImpl()
        {
            // ChildNodes is live, so it is copied to a list first; removing while enumerating it
            // directly could skip nodes. All children go, including text and comments, while the
            // node's own attributes stay.
            foreach (XmlNode node in CurrentNode.ChildNodes.Cast<XmlNode>().ToList())
            {
                CurrentNode.RemoveChild(node);
            }
        }

        /// <summary>
        /// Private accessor over the field; it is assigned only in the constructor, so a wrapper
        /// never moves to another node.
        /// </summary>
        private XmlNode CurrentNode
        {
            get
            {
                return this.currentNode;
            }
            set
            {
                this.currentNode = value;
            }
        }
    }
}
