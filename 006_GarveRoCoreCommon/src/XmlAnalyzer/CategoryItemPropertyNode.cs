/*
 * Wraps one XmlNode and gives subclasses typed lookups, attribute access and child creation over
 * category, item and property elements. Each lookup builds an XPath string from a node name, a
 * bracketed predicate on one or two attributes and a quoted value. It runs that string relative to
 * the wrapped node and wraps each match in a new CategoryNode, ItemNode or PropertyNode over the
 * same underlying XML. Edits through any wrapper therefore change the owning XmlDocument directly.
 * With a null wrapped node, every lookup and getter returns null, while setters, additions and
 * removal need a real node.
 */
using System.Xml;

namespace GarveRo.Core.Common.XmlAnalyzer
{
    /// <summary>
    /// Generic treatment structure for category, item, property node.
    /// </summary>
    public class CategoryItemPropertyNode
    {
        //Default names
        private const string ITEM_NODE = "item";
        private const string CATEGORY_NODE = "category";
        private const string PROPERTY_NODE = "property";

        //Attributes names
        private const string TYPE_ATTRIBUTE = "type";
        private const string VALUE_ATTRIBUTE = "value";

        /// <summary>
        /// The only state; wrappers hold no copy, so two wrappers over one XmlNode see each other's
        /// changes.
        /// </summary>
        private XmlNode _xmlNode;

        /// <summary>
        /// Protected, so only derived classes create wrappers; null is accepted and stored as is.
        /// </summary>
        protected CategoryItemPropertyNode(XmlNode xmlNode)
        {
            this.setXmlNode(xmlNode);
        }

        #region Get Category

        /// <summary>
        /// Returns the first matching category in document order, or null when nothing matches or
        /// no node is wrapped.
        /// </summary>
        protected CategoryNode GetCategoryByTypeImpl(string typeAttribute)
        {
            XmlNode categoryNode = this.getSingleNode(ItemCategoryPropertyNodeConstant.CategoryNode, ItemCategoryPropertyNodeConstant.TypeAttribute, typeAttribute);

            if (categoryNode == null) return null;
            return new CategoryNode(categoryNode);
        }

        /// <summary>
        /// Returns null only when no node is wrapped; with a node but no matches it returns an
        /// empty array, so callers must tell the two apart.
        /// </summary>
        protected CategoryNode[] GetCategoriesByTypeImpl(string typeAttribute)
        {
            XmlNodeList categoryNodeList = this.getNodes(ItemCategoryPropertyNodeConstant.CategoryNode, ItemCategoryPropertyNodeConstant.TypeAttribute, typeAttribute);

            if (categoryNodeList == null) return null;

            // Each match gets its own new wrapper; the array is a snapshot whose length does not
            // change when the XML is edited later.
            CategoryNode[] categoryNodes = new CategoryNode[categoryNodeList.Count];
            for (int i = 0; i < categoryNodeList.Count; i++)
            {
                categoryNodes[i] = new CategoryNode(categoryNodeList[i]);
            }
            return categoryNodes;
        }

        /// <summary>
        /// Matches on the value attribute alone; the type attribute may hold anything or be absent.
        /// </summary>
        protected CategoryNode GetCategoryByValueImpl(string valueAttribute)
        {
            XmlNode categoryNode = this.getSingleNode(ItemCategoryPropertyNodeConstant.CategoryNode, ItemCategoryPropertyNodeConstant.ValueAttribute, valueAttribute);

            if (categoryNode == null) return null;
            return new CategoryNode(categoryNode);
        }

        protected CategoryNode[] GetCategoriesByValueImpl(string valueAttribute)
        {
            XmlNodeList categoryNodeList = this.getNodes(ItemCategoryPropertyNodeConstant.CategoryNode, ItemCategoryPropertyNodeConstant.ValueAttribute, valueAttribute);

            if (categoryNodeList == null) return null;

            CategoryNode[] categoryNodes = new CategoryNode[categoryNodeList.Count];
            for (int i = 0; i < categoryNodeList.Count; i++)
            {
                categoryNodes[i] = new CategoryNode(categoryNodeList[i]);
            }
            return categoryNodes;
        }

        /// <summary>
        /// Both attributes must appear in the predicate, type first, then value, joined by
        /// NodeConnector.
        /// </summary>
        protected CategoryNode GetCategoryByTypeByValueImpl(string typeAttribute, string valueAttribute)
        {
            XmlNode categoryNode = this.getSingleNode(ItemCategoryPropertyNodeConstant.CategoryNode, ItemCategoryPropertyNodeConstant.TypeAttribute, typeAttribute, ItemCategoryPropertyNodeConstant.ValueAttribute, valueAttribute);

            if (categoryNode == null) return null;
            return new CategoryNode(categoryNode);
        }

        /// <summary>
        /// Returns every category that satisfies the two-attribute predicate, and still returns
        /// null only when no node is wrapped.
        /// </summary>
        protected CategoryNode[] GetCategoriesByTypeByValueImpl(string typeAttribute, string valueAttribute)
        {
            XmlNodeList categoryNodeList = this.getNodes(ItemCategoryPropertyNodeConstant.CategoryNode, ItemCategoryPropertyNodeConstant.TypeAttribute, typeAttribute, ItemCategoryPropertyNodeConstant.ValueAttribute, valueAttribute);

            if (categoryNodeList == null) return null;

            CategoryNode[] categoryNodes = new CategoryNode[categoryNodeList.Count];
            for (int i = 0; i < categoryNodeList.Count; i++)
            {
                categoryNodes[i] = new CategoryNode(categoryNodeList[i]);
            }
            return categoryNodes;
        }

        #endregion Get Category

        #region Get Items

        /// <summary>
        /// The item lookups mirror the category ones and differ only in node name and wrapper type;
        /// CategoryNode and ItemNode both expose them.
        /// </summary>
        protected ItemNode GetItemByTypeImpl(string typeAttribute)
        {
            XmlNode itemNode = this.getSingleNode(ItemCategoryPropertyNodeConstant.ItemNode, ItemCategoryPropertyNodeConstant.TypeAttribute, typeAttribute);

            if (itemNode == null) return null;
            return new ItemNode(itemNode);
        }

        protected ItemNode[] GetItemsByTypeImpl(string typeAttribute)
        {
            XmlNodeList itemNodeList = this.getNodes(ItemCategoryPropertyNodeConstant.ItemNode, ItemCategoryPropertyNodeConstant.TypeAttribute, typeAttribute);
            if (itemNodeList == null) return null;

            ItemNode[] itemNodes = new ItemNode[itemNodeList.Count];
            for (int i = 0; i < itemNodeList.Count; i++)
            {
                itemNodes[i] = new ItemNode(itemNodeList[i]);
            }
            return itemNodes;
        }

        protected ItemNode GetItemByValueImpl(string valueAttribute)
        {
            XmlNode itemNode = this.getSingleNode(ItemCategoryPropertyNodeConstant.ItemNode, ItemCategoryPropertyNodeConstant.ValueAttribute, valueAttribute);

            if (itemNode == null) return null;
            return new ItemNode(itemNode);
        }

        protected ItemNode[] GetItemsByValueImpl(string valueAttribute)
        {
            XmlNodeList itemNodeList = this.getNodes(ItemCategoryPropertyNodeConstant.ItemNode, ItemCategoryPropertyNodeConstant.ValueAttribute, valueAttribute);
            if (itemNodeList == null) return null;

            ItemNode[] itemNodes = new ItemNode[itemNodeList.Count];
            for (int i = 0; i < itemNodeList.Count; i++)
            {
                itemNodes[i] = new ItemNode(itemNodeList[i]);
            }

            return itemNodes;
        }

        protected ItemNode GetItemByTypeByValueImpl(string typeAttribute, string valueAttribute)
        {
            XmlNode itemNode = this.getSingleNode(ItemCategoryPropertyNodeConstant.ItemNode, ItemCategoryPropertyNodeConstant.TypeAttribute, typeAttribute, ItemCategoryPropertyNodeConstant.ValueAttribute, valueAttribute);

            if (itemNode == null) return null;
            return new ItemNode(itemNode);
        }

        protected ItemNode[] GetItemsByTypeByValueImpl(string typeAttribute, string valueAttribute)
        {
            XmlNodeList itemNodeList = this.getNodes(ItemCategoryPropertyNodeConstant.ItemNode, ItemCategoryPropertyNodeConstant.TypeAttribute, typeAttribute, ItemCategoryPropertyNodeConstant.ValueAttribute, valueAttribute);

            if (itemNodeList == null) return null;

            ItemNode[] itemNodes = new ItemNode[itemNodeList.Count];
            for (int i = 0; i < itemNodeList.Count; i++)
            {
                itemNodes[i] = new ItemNode(itemNodeList[i]);
            }

            return itemNodes;
        }

        /// <summary>
        /// The custom path is appended to the item node name unchanged and unquoted, so it must
        /// itself be valid XPath continuing that name.
        /// </summary>
        protected ItemNode GetItemByCustomPathImpl(string path)
        {
            XmlNode itemNode = this.getSingleNode(ItemCategoryPropertyNodeConstant.ItemNode, path);

            if (itemNode == null) return null;
            return new ItemNode(itemNode);
        }

        /// <summary>
        /// Like the single form, but returns all matches of the item name plus path, or an empty
        /// array when none match.
        /// </summary>
        protected ItemNode[] GetItemsByCustomPathImpl(string path)
        {
            XmlNodeList itemNodeList = this.getNodes(ItemCategoryPropertyNodeConstant.ItemNode, path);
            if (itemNodeList == null) return null;

            ItemNode[] itemNodes = new ItemNode[itemNodeList.Count];
            for (int i = 0; i < itemNodeList.Count; i++)
            {
                itemNodes[i] = new ItemNode(itemNodeList[i]);
            }

            return itemNodes;
        }

        #endregion Get Items

        #region Get Properties

        /// <summary>
        /// Matches property nodes by name alone, with no attribute filter.
        /// </summary>
        public PropertyNode[] GetPropertiesImpl()
        {
            XmlNodeList propertyNodeList = this.getNodes(ItemCategoryPropertyNodeConstant.PropertyNode);
            if (propertyNodeList == null) return null;

            PropertyNode[] propertyNodes = new PropertyNode[propertyNodeList.Count];
            for (int i = 0; i < propertyNodeList.Count; i++)
            {
                propertyNodes[i] = new PropertyNode(propertyNodeList[i]);
            }

            return propertyNodes;
        }

        /// <summary>
        /// The property lookups follow the same single-or-array and null rules as the category
        /// ones.
        /// </summary>
        protected PropertyNode GetPropertyByTypeImpl(string typeAttribute)
        {
            XmlNode propertyNode = this.getSingleNode(ItemCategoryPropertyNodeConstant.PropertyNode, ItemCategoryPropertyNodeConstant.TypeAttribute, typeAttribute);

            if (propertyNode == null) return null;
            return new PropertyNode(propertyNode);
        }

        protected PropertyNode[] GetPropertiesByTypeImpl(string typeAttribute)
        {
            XmlNodeList propertyNodeList = this.getNodes(ItemCategoryPropertyNodeConstant.PropertyNode, ItemCategoryPropertyNodeConstant.TypeAttribute, typeAttribute);
            if (propertyNodeList == null) return null;

            PropertyNode[] propertyNodes = new PropertyNode[propertyNodeList.Count];
            for (int i = 0; i < propertyNodeList.Count; i++)
            {
                propertyNodes[i] = new PropertyNode(propertyNodeList[i]);
            }

            return propertyNodes;
        }

        protected PropertyNode GetPropertyByValueImpl(string valueAttribute)
        {
            XmlNode propertyNode = this.getSingleNode(ItemCategoryPropertyNodeConstant.PropertyNode, ItemCategoryPropertyNodeConstant.ValueAttribute, valueAttribute);

            if (propertyNode == null) return null;
            return new PropertyNode(propertyNode);
        }

        protected PropertyNode[] GetPropertiesByValueImpl(string valueAttribute)
        {
            XmlNodeList propertyNodeList = this.getNodes(ItemCategoryPropertyNodeConstant.PropertyNode, ItemCategoryPropertyNodeConstant.ValueAttribute, valueAttribute);
            if (propertyNodeList == null) return null;

            PropertyNode[] propertyNodes = new PropertyNode[propertyNodeList.Count];
            for (int i = 0; i < propertyNodeList.Count; i++)
            {
                propertyNodes[i] = new PropertyNode(propertyNodeList[i]);
            }

            return propertyNodes;
        }

        /// <summary>
        /// Takes value before type, the reverse of the category and item versions, and builds the
        /// predicate in that order; ItemNode and PropertyNode swap their arguments when calling it.
        /// </summary>
        protected PropertyNode GetPropertyByTypeByValueImpl(string valueAttribute, string typeAttribute)
        {
            XmlNode propertyNode = this.getSingleNode(ItemCategoryPropertyNodeConstant.PropertyNode, ItemCategoryPropertyNodeConstant.ValueAttribute, valueAttribute, ItemCategoryPropertyNodeConstant.TypeAttribute, typeAttribute);

            if (propertyNode == null) return null;
            return new PropertyNode(propertyNode);
        }

        /// <summary>
        /// Uses the same value-first argument order as GetPropertyByTypeByValueImpl.
        /// </summary>
        protected PropertyNode[] GetPropertiesByTypeByValueImpl(string valueAttribute, string typeAttribute)
        {
            XmlNodeList propertyNodeList = this.getNodes(ItemCategoryPropertyNodeConstant.PropertyNode, ItemCategoryPropertyNodeConstant.ValueAttribute, valueAttribute, ItemCategoryPropertyNodeConstant.TypeAttribute, typeAttribute);

            if (propertyNodeList == null) return null;

            PropertyNode[] propertyNodes = new PropertyNode[propertyNodeList.Count];
            for (int i = 0; i < propertyNodeList.Count; i++)
            {
                propertyNodes[i] = new PropertyNode(propertyNodeList[i]);
            }

            return propertyNodes;
        }

        #endregion Get Properties

        #region Node actions

        /// <summary>
        /// Every getNodes and getSingleNode overload checks for a null wrapped node first and
        /// returns null instead of querying.
        /// </summary>
        private XmlNodeList getNodes(string node)
        {
            if (this.getXmlNode() == null) return null;
            return this.getXmlNode().SelectNodes(node);
        }

        /// <summary>
        /// Builds the query as node name, open brace, attribute, comparison, value, close brace.
        /// The value is quoted as an XPath literal.
        /// </summary>
        private XmlNodeList getNodes(string node, string attribute, string valueAttribute)
        {
            if (this.getXmlNode() == null) return null;
            return this.getXmlNode().SelectNodes(node + ItemCategoryPropertyNodeConstant.NodeOpenBrace + attribute + ItemCategoryPropertyNodeConstant.NodeContains + toXPathLiteral(valueAttribute) + ItemCategoryPropertyNodeConstant.NodeCloseBrace);
        }

        /// <summary>
        /// Adds a second attribute test after NodeConnector inside the same brackets; each value
        /// passes through toXPathLiteral, but attribute names are inserted as given.
        /// </summary>
        private XmlNodeList getNodes(string node, string attribute, string valueAttribute, string attribute2, string valueAttribute2)
        {
            if (this.getXmlNode() == null) return null;
            return this.getXmlNode().SelectNodes(node + ItemCategoryPropertyNodeConstant.NodeOpenBrace + attribute + ItemCategoryPropertyNodeConstant.NodeContains + toXPathLiteral(valueAttribute) + ItemCategoryPropertyNodeConstant.NodeConnector + attribute2 + ItemCategoryPropertyNodeConstant.NodeContains + toXPathLiteral(valueAttribute2) + ItemCategoryPropertyNodeConstant.NodeCloseBrace);
        }

        private XmlNodeList getNodes(string node, string path)
        {
            if (this.getXmlNode() == null) return null;
            return this.getXmlNode().SelectNodes(node + path);
        }

        /// <summary>
        /// SelectSingleNode returns the first node in document order that satisfies the expression,
        /// or null.
        /// </summary>
        private XmlNode getSingleNode(string node, string attribute, string valueAttribute)
        {
            if (this.getXmlNode() == null) return null;
            return this.getXmlNode().SelectSingleNode(node + ItemCategoryPropertyNodeConstant.NodeOpenBrace + attribute + ItemCategoryPropertyNodeConstant.NodeContains + toXPathLiteral(valueAttribute) + ItemCategoryPropertyNodeConstant.NodeCloseBrace);
        }

        /// <summary>
        /// Builds the same two-test expression as the five-argument getNodes but stops at the first
        /// match.
        /// </summary>
        private XmlNode getSingleNode(string node, string attribute, string valueAttribute, string attribute2, string valueAttribute2)
        {
            if (this.getXmlNode() == null) return null;
            return this.getXmlNode().SelectSingleNode(node + ItemCategoryPropertyNodeConstant.NodeOpenBrace + attribute + ItemCategoryPropertyNodeConstant.NodeContains + toXPathLiteral(valueAttribute) + ItemCategoryPropertyNodeConstant.NodeConnector + attribute2 + ItemCategoryPropertyNodeConstant.NodeContains + toXPathLiteral(valueAttribute2) + ItemCategoryPropertyNodeConstant.NodeCloseBrace);
        }

        /// <summary>
        /// Wraps a value as an XPath string literal, which has no escape sequence. Text without an
        /// apostrophe goes in single quotes, and text with an apostrophe but no double quote goes
        /// in double quotes. Text with both is split at each apostrophe into concat pieces, so
        /// a'b"c becomes concat('a',"'",'b"c').
        /// </summary>
        private static string toXPathLiteral(string value)
        {
            // A null value concatenates as nothing and yields an empty literal.
            if (value == null || !value.Contains("'"))
            {
                return "'" + value + "'";
            }
            if (!value.Contains("\""))
            {
                return "\"" + value + "\"";
            }
            // Each apostrophe closes the current single-quoted piece, inserts a double-quoted
            // apostrophe and opens a new piece, so double quotes inside the pieces stay literal.
            return "concat('" + value.Replace("'", "',\"'\",'") + "')";
        }

        /// <summary>
        /// Single-match form of the custom path query, used by GetItemByCustomPathImpl.
        /// </summary>
        private XmlNode getSingleNode(string node, string path)
        {
            if (this.getXmlNode() == null) return null;
            return this.getXmlNode().SelectSingleNode(node + path);
        }

        #endregion Node actions

        #region Get general from node attributes

        /// <summary>
        /// The six Get...TypeImpl and Get...ValueImpl methods read the same two attribute names
        /// whatever the node kind; the kind shows only in the method's name.
        /// </summary>
        protected string GetCategoryTypeImpl()
        {
            return this.getAttributeValue(ItemCategoryPropertyNodeConstant.TypeAttribute);
        }

        protected string GetCategoryValueImpl()
        {
            return this.getAttributeValue(ItemCategoryPropertyNodeConstant.ValueAttribute);
        }

        protected string GetItemTypeImpl()
        {
            return this.getAttributeValue(ItemCategoryPropertyNodeConstant.TypeAttribute);
        }

        protected string GetItemValueImpl()
        {
            return this.getAttributeValue(ItemCategoryPropertyNodeConstant.ValueAttribute);
        }

        protected string GetPropertyTypeImpl()
        {
            return this.getAttributeValue(ItemCategoryPropertyNodeConstant.TypeAttribute);
        }

        protected string GetPropertyValueImpl()
        {
            return this.getAttributeValue(ItemCategoryPropertyNodeConstant.ValueAttribute);
        }

        /// <summary>
        /// Reads any attribute by name and returns the same null results as the fixed getters.
        /// </summary>
        public string GetExtendedAttribute(string attributeName)
        {
            return this.getAttributeValue(attributeName);
        }

        /// <summary>
        /// Returns null both when no node is wrapped and when the attribute is absent, so callers
        /// cannot tell those two cases apart.
        /// </summary>
        private string getAttributeValue(string attribute)
        {
            if (this.getXmlNode() == null || this.getXmlNode().Attributes[attribute] == null)
            {
                return null;
            }
            return this.getXmlNode().Attributes[attribute].InnerText;
        }

        #endregion Get general from node attributes

        #region Set general to node attributes

        /// <summary>
        /// The setters are counterparts of the getters above and write the same two attribute names
        /// for every node kind; they require a wrapped node.
        /// </summary>
        protected void setCategoryTypeImpl(string attributeValue)
        {
            this.setAttributeValue(ItemCategoryPropertyNodeConstant.TypeAttribute, attributeValue);
        }

        protected void setCategoryValueImpl(string attributeValue)
        {
            this.setAttributeValue(ItemCategoryPropertyNodeConstant.ValueAttribute, attributeValue);
        }

        protected void setItemTypeImpl(string attributeValue)
        {
            this.setAttributeValue(ItemCategoryPropertyNodeConstant.TypeAttribute, attributeValue);
        }

        protected void setItemValueImpl(string attributeValue)
        {
            this.setAttributeValue(ItemCategoryPropertyNodeConstant.ValueAttribute, attributeValue);
        }

        protected void setPropertyTypeImpl(string attributeValue)
        {
            this.setAttributeValue(ItemCategoryPropertyNodeConstant.TypeAttribute, attributeValue);
        }

        protected void setPropertyValueImpl(string attributeValue)
        {
            this.setAttributeValue(ItemCategoryPropertyNodeConstant.ValueAttribute, attributeValue);
        }

        /// <summary>
        /// Writes any attribute by name and creates it when missing.
        /// </summary>
        public void setExtendedAttribute(string attributeName, string attributeValue)
        {
            this.setAttributeValue(attributeName, attributeValue);
        }

        /// <summary>
        /// A missing attribute is created. Value is used, so the text is stored literally.
        /// </summary>
        private void setAttributeValue(string attribute, string attributeValue)
        {
            if (this.getXmlNode().Attributes[attribute] == null)
            {
                this.getXmlNode().Attributes.Append(this.getXmlNode().OwnerDocument.CreateAttribute(attribute));
            }
            this.getXmlNode().Attributes[attribute].Value = attributeValue;
        }

        #endregion Set general to node attributes

        #region Create/Remove specific node from current node

        /// <summary>
        /// Appends a new category child carrying both attributes and returns a wrapper over the
        /// node actually inserted.
        /// </summary>
        protected CategoryNode AddCategoryNodeImpl(string nodeType, string nodeValue)
        {
            return new CategoryNode(this.appendNode(ItemCategoryPropertyNodeConstant.CategoryNode, ItemCategoryPropertyNodeConstant.TypeAttribute,
                nodeType, ItemCategoryPropertyNodeConstant.ValueAttribute, nodeValue));
        }

        /// <summary>
        /// Item and property children are added the same way; which kinds a node can add depends
        /// only on which subclass exposes the call.
        /// </summary>
        protected ItemNode AddItemNodeImpl(string nodeType, string nodeValue)
        {
            return new ItemNode(this.appendNode(ItemCategoryPropertyNodeConstant.ItemNode, ItemCategoryPropertyNodeConstant.TypeAttribute,
                nodeType, ItemCategoryPropertyNodeConstant.ValueAttribute, nodeValue));
        }

        protected PropertyNode AddPropertyNodeImpl(string nodeType, string nodeValue)
        {
            return new PropertyNode(this.appendNode(ItemCategoryPropertyNodeConstant.PropertyNode, ItemCategoryPropertyNodeConstant.TypeAttribute,
                nodeType, ItemCategoryPropertyNodeConstant.ValueAttribute, nodeValue));
        }

        /// <summary>
        /// Creates the element and both attributes through the wrapped node's OwnerDocument,
        /// because nodes from another document cannot be appended. The wrapped node must therefore
        /// belong to a document, since an XmlDocument itself has no OwnerDocument. The new element
        /// goes after any existing children.
        /// </summary>
        private XmlNode appendNode(string typeNode, string typeAttrName, string typeAttrValue, string valueAttrName, string valueAttrValue)
        {
            // CreateElement with a plain name gives an element in no namespace, whatever namespace
            // the parent uses.
            XmlElement node = this.getXmlNode().OwnerDocument.CreateElement(typeNode);

            XmlAttribute typeAttr = this.getXmlNode().OwnerDocument.CreateAttribute(typeAttrName);
            // Value is used, so the text is stored literally.
            typeAttr.Value = typeAttrValue;
            XmlAttribute valueAttr = this.getXmlNode().OwnerDocument.CreateAttribute(valueAttrName);
            valueAttr.Value = valueAttrValue;

            // Type is appended before value, so serialized output lists the attributes in that
            // order.
            node.Attributes.Append(typeAttr);
            node.Attributes.Append(valueAttr);

            return this.getXmlNode().AppendChild(node);
        }

        /// <summary>
        /// Removes every child node, including text and comment nodes, but leaves the node's own
        /// attributes in place.
        /// </summary>
        protected void removeNodesImpl()
        {
            // FirstChild is re-read on each pass, since each removal moves the next child into
            // first place; the loop ends when none remain.
            while (this.getXmlNode().FirstChild != null)
            {
                this.getXmlNode().RemoveChild(this.getXmlNode().FirstChild);
            }
        }

        #endregion Create/Remove node from specific node

        /// <summary>
        /// Accessors over the single field; every member of this class reaches the node through
        /// getXmlNode.
        /// </summary>
        private XmlNode getXmlNode()
        {
            return this._xmlNode;
        }

        private void setXmlNode(XmlNode xmlNode)
        {
            this._xmlNode = xmlNode;
        }
    }
}
