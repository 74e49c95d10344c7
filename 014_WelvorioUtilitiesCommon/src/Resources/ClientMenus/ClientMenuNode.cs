/*
 * A menu in the built tree holds its name, caption, image, parent name and view-matching fields,
 * plus an ordered list of child entries. ClientMenusAnalyzer fills it from the XML.
 */
using System.Collections;

namespace Welvorio.Utilities.Common.Resources.ClientMenus
{
	public class ClientMenuNode : ClientMenuBase
	{
        #region Fields

		private string item;
		private string caption;
		private string image;
		private string parent;
		private string targetObject;
		private string targetObjectContext;
		private string hitTestType;
		/// <summary>
		/// Holds ClientMenuNodeItem, ClientMenuNodeSeparator and nested ClientMenuNode entries in
		/// document order. Merged menus add their children here directly rather than as one nested
		/// node.
		/// </summary>
		private ArrayList children;

        #endregion

        #region Constructors / Destructors

		public ClientMenuNode()
		{
			// The list starts empty but non-null, so the analyzer can add children without a
			// check.
			Children = new ArrayList();
		}

		#endregion

		#region Accessors / Mutators

		public override ClientMenuType MenuType
		{
			get
			{
				return ClientMenuType.Menu;
			}
		}

		public string Value
		{
			get
			{
				return item;
			}
			set
			{
				item = value;
			}
		}
	
		
		public string Caption
		{
			get
			{
				return caption;
			}
			set
			{
				caption = value;
			}
		}
		
		/// <summary>
		/// For a submenu, this comes from the Image attribute of the Menu property that references
		/// it.
		/// </summary>
		public string Image
		{
			get
			{
				return image;
			}
			set
			{
				image = value;
			}
		}
		
		public string Parent
		{
			get
			{
				return parent;
			}
			set
			{
				parent = value;
			}
		}

		public string TargetObject
		{
			get
			{
				return targetObject;
			}
			set
			{
				targetObject = value;
			}
		}

		public string TargetObjectContext
		{
			get
			{
				return targetObjectContext;
			}
			set
			{
				targetObjectContext = value;
			}
		}
	
		public string HitTestType
		{
			get
			{
				return hitTestType;
			}
			set
			{
				hitTestType = value;
			}
		}
	
		public ArrayList Children
		{
			get
			{
				return children;
			}
			set
			{
				children = value;
			}
		}

		#endregion
	}
}
