/*
 * Builds ClientMenuNode trees from a menu XML document read through
 * CategoryItemPropertyXmlAnalyzer. Menus are items in the MenuCollection category, found by name
 * or, for views, by matching target object, context and hit-test type. The private recursive
 * builder first builds a menu's Parent, if it has one. It then lays the item's own attributes and
 * properties over it, recursing for submenus, merges and parameter references. Each public call
 * creates a SortedList of "Argument" entries that is shared across that call's whole recursion, so
 * a "Parameter" property can pull in the menu registered under its name.
 */
using System.Collections;
using System.Xml;
using Welvorio.Utilities.Common.XmlAnalyzer;

namespace Welvorio.Utilities.Common.Resources.ClientMenus
{
	public partial class ClientMenusAnalyzer : CategoryItemPropertyXmlAnalyzer
	{
		#region Constructors / Destructors

		public ClientMenusAnalyzer( XmlDocument doc ) : base( doc )
		{
		}

		#endregion
		#region Accessors / Mutators
	
		/// <summary>
		/// Returns the Image attribute of the named menu item, or null when no item of that name
		/// exists.
		/// </summary>
		public string GetIcon( string name )
		{
			ItemNode formItem = GetRoot().GetCategoryByType( menusCategoryValue ).GetItemByValue( name ); 

			if ( formItem == null )
			{
				return null;
			}
			else
			{
				return formItem.GetExtendedAttribute( imageValue );
			}
		}

        public ClientMenuNode GetClientMenu( string targetObject, string targetObjectContext, string hitTestType )
        {
            // Builds an attribute predicate. For example, "Grid", "Main" and "Cell" become
            // [@TargetObject='Grid' and @TargetObjectContext='Main' and @HitTestType='Cell'], so
            // all three must match.
            string viewChoiceItemPath = string.Format( viewItemPathFormatStr, targetObjectValue, targetObject, targetObjectContextValue, targetObjectContext, hitTestTypeValue, hitTestType );

            ItemNode viewItem = GetRoot().GetCategoryByType( menusCategoryValue ).GetItemByCustomPath( viewChoiceItemPath );

            if ( viewItem == null )
            {
                return null;
            }
            else
            {
                // Each top-level request gets a fresh registry, so Argument entries from one
                // request never reach another.
                SortedList ancestors = new SortedList();

                return GetClientMenu( viewItem, ancestors );
            }
        }

        public ClientMenuNode GetClientMenu( string name )
        {
            ItemNode formItem = GetRoot().GetCategoryByType( menusCategoryValue ).GetItemByValue( name ); 

            if ( formItem == null )
            {
                return null;
            }
            else
            {
                SortedList ancestors = new SortedList();

                return GetClientMenu( formItem, ancestors );
            }
        }

        /// <summary>
        /// Resolves a menu name during recursion and reuses the caller's registry, for Parent, Menu
        /// and Merge references. An unknown name returns null, and callers then add nothing.
        /// </summary>
        private ClientMenuNode GetClientMenu( string name, SortedList ancestors )
		{
			ItemNode item = GetRoot().GetCategoryByType( menusCategoryValue ).GetItemByValue( name ); 

			if ( item == null )
			{
				return null;
			}
			else
			{
                return GetClientMenu( item, ancestors );
			}
		}
		
        /// <summary>
        /// Builds inherited content from Parent first, then applies this item's overrides, then its
        /// properties in document order, so inherited children come before the item's own.
        /// </summary>
        private ClientMenuNode GetClientMenu( ItemNode item, SortedList ancestors )
        {
            ClientMenuNode node = new ClientMenuNode();

            node.Value = item.GetNodeValue(); ;
            node.Parent = item.GetExtendedAttribute( parentValue );

            // Example: item "X" with Parent "Base", where Base holds entries A and B and X holds
            // C, yields children A, B, C.
            if ( node.Parent != null && node.Parent.Length > 0 )
            {
                // Argument children are registered before the parent is built, so Parameter
                // properties inside the parent can resolve to them.
                foreach ( ItemNode itemChild in item.GetItemsByType( ancestorValue ) )
                {
                    ancestors[ itemChild.GetNodeValue() ] = itemChild;
                }

                // The parent's node replaces this one, so Value and Parent end up as the parent's.
                // If the parent name is unknown, the node built here is kept.
                node = GetClientMenu( node.Parent, ancestors ) ?? node;
            }
			
            string tempCaption;

            // Each override below applies only when non-empty, so an item keeps the parent's
            // caption, target object, context and hit-test type when it leaves them out.
            tempCaption = item.GetExtendedAttribute( captionValue );

            if ( tempCaption != null && tempCaption.Length > 0 )
            {
                node.Caption = tempCaption;
            }

            string tempTargetObject;

            tempTargetObject = item.GetExtendedAttribute( targetObjectValue );

            if ( tempTargetObject != null && tempTargetObject.Length > 0 )
            {
                node.TargetObject = tempTargetObject;
            }

            string tempTargetObjectContext;

            tempTargetObjectContext = item.GetExtendedAttribute( targetObjectContextValue );

            if ( tempTargetObjectContext != null && tempTargetObjectContext.Length > 0 )
            {
                node.TargetObjectContext = tempTargetObjectContext;
            }

            string tempHitTestType;

            tempHitTestType = item.GetExtendedAttribute( hitTestTypeValue );

            if ( tempHitTestType != null && tempHitTestType.Length > 0 )
            {
                node.HitTestType = tempHitTestType;
            }

            // Property types are matched by exact string, and a property of any other type is
            // ignored.
            foreach ( PropertyNode property in item.GetProperties() )
            {
                if ( property.GetNodeType().Equals( itemPropertyTypeValue ) )
                {
                    ClientMenuNodeItem childItem = GetClientMenuNodeItem( property );

                    node.Children.Add( childItem );
                }
                else if ( property.GetNodeType().Equals( separatorPropertyTypeValue ) )
                {
                    ClientMenuNodeSeparator separator = GetClientMenuNodeSeparator( property );

                    node.Children.Add( separator );
                }
                else if ( property.GetNodeType().Equals( menuPropertyTypeValue ) )
                {
                    // A submenu is added as one nested child node, and an unknown name adds
                    // nothing.
                    ClientMenuNode childNode = GetClientMenu( property.GetNodeValue(), ancestors );

                    if ( childNode != null )
                    {
                        childNode.Image = property.GetExtendedAttribute( imageValue );

                        node.Children.Add( childNode );
                    }
                }else if ( property.GetNodeType().Equals( mergePropertyTypeValue ) )
                {
                    ClientMenuNode mergedNode = GetClientMenu( property.GetNodeValue(), ancestors );

                    if ( mergedNode != null )
                    {
                        // Merge copies the other menu's children into this level instead of
                        // nesting it, which drops the merged menu's own caption and target fields.
                        node.Children.AddRange( mergedNode.Children );
                    }
                }
                else if ( property.GetNodeType().Equals( ancestorValue ) )
                {
                    // Registers this property under its value. A later entry with the same value
                    // replaces the earlier one.
                    ancestors[ property.GetNodeValue() ] = property;
                }
                else if ( property.GetNodeType().Equals( argumentPropertyTypeValue ) )
                {
                    // With no entry registered under this name, the property adds nothing.
                    ItemNode ancestor = ( ItemNode ) ancestors[ property.GetNodeValue() ];

                    if ( ancestor != null )
                    {
                        // The registered entry is built as a full menu, and, as with Merge, only
                        // its children are appended.
                        ClientMenuNode mergedNode = GetClientMenu( ancestor, ancestors );

                        if ( mergedNode != null )
                        {
                            node.Children.AddRange( mergedNode.Children );
                        }
                    }
                }
            }

            return node;
        }

		/// <summary>
		/// Flags change from the constructor defaults only when the attribute is present and
		/// non-empty, and only the exact text "True" counts as true.
		/// </summary>
		private ClientMenuNodeSeparator GetClientMenuNodeSeparator( PropertyNode property )
		{
			ClientMenuNodeSeparator result = new ClientMenuNodeSeparator();

			string tempShowInMenu;
			tempShowInMenu = property.GetExtendedAttribute( showInMenuValue );
							
			if ( tempShowInMenu != null && tempShowInMenu.Length > 0 )
			{
				result.ShowInMenu = tempShowInMenu.Equals( bool.TrueString );
			}

			string tempShowInToolbar;
			tempShowInToolbar = property.GetExtendedAttribute( showInToolbarValue );
							
			if ( tempShowInToolbar != null && tempShowInToolbar.Length > 0 )
			{
				result.ShowInToolbar = tempShowInToolbar.Equals( bool.TrueString );
			}

			return result;
		}

		private ClientMenuNodeItem GetClientMenuNodeItem( PropertyNode property )
		{
			ClientMenuNodeItem result = new ClientMenuNodeItem();

			// Text attributes are copied as read, with no empty check.
			result.Caption = property.GetExtendedAttribute( captionValue );
			result.ShortCaption = property.GetExtendedAttribute( shortCaptionValue );
			result.Command = property.GetExtendedAttribute( commandValue );
			result.Image = property.GetExtendedAttribute( imageValue );
			result.Shortcut = property.GetExtendedAttribute( shortcutValue );
            
			string tempIsDefault;
			tempIsDefault = property.GetExtendedAttribute( isDefaultValue );
							
			if ( tempIsDefault != null && tempIsDefault.Length > 0 )
			{
				result.IsDefault = tempIsDefault.Equals( bool.TrueString );
			}
			
			string tempIsDelete;
			tempIsDelete = property.GetExtendedAttribute( isDeleteValue );
							
			if ( tempIsDelete != null && tempIsDelete.Length > 0 )
			{
				result.IsDelete = tempIsDelete.Equals( bool.TrueString );
			}

			string tempShowInMenu;
			tempShowInMenu = property.GetExtendedAttribute( showInMenuValue );
							
			if ( tempShowInMenu != null && tempShowInMenu.Length > 0 )
			{
				result.ShowInMenu = tempShowInMenu.Equals( bool.TrueString );
			}

			string tempShowInToolbar;
			tempShowInToolbar = property.GetExtendedAttribute( showInToolbarValue );
							
			if ( tempShowInToolbar != null && tempShowInToolbar.Length > 0 )
			{
				result.ShowInToolbar = tempShowInToolbar.Equals( bool.TrueString );
			}

			return result;
		}

		#endregion
		#region Attributes
	
		/// <summary>
		/// Category, attribute and property-type names expected in the menu XML.
		/// </summary>
		private const string menusCategoryValue = "MenuCollection";
		private const string menuPropertyTypeValue = "Menu";
		private const string captionValue = "Caption";
		private const string parentValue = "Parent";
		private const string imageValue = "Image";
		private const string targetObjectValue = "TargetObject";
		private const string targetObjectContextValue = "TargetObjectContext";
		private const string hitTestTypeValue = "HitTestType";
		private const string viewItemPathFormatStr = "[@{0}='{1}' and @{2}='{3}' and @{4}='{5}']";

		private const string itemPropertyTypeValue = "Item";
		private const string shortCaptionValue = "ShortCaption";
		private const string commandValue = "Command";
		private const string shortcutValue = "Shortcut";
		private const string isDefaultValue = "IsDefault";
		private const string isDeleteValue = "IsDelete";
		private const string showInToolbarValue = "ShowInToolbar";
		private const string showInMenuValue = "ShowInMenu";

		private const string separatorPropertyTypeValue = "Separator";
		
		private const string mergePropertyTypeValue = "Merge";
		/// <summary>
		/// The "Parameter" type looks up entries registered by items and properties of type
		/// "Argument".
		/// </summary>
		private const string argumentPropertyTypeValue = "Parameter";
		private const string ancestorValue = "Argument";
	
		#endregion
	}
}
