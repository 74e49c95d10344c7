/*
 * A divider between menu entries that can be shown in the menu, the toolbar, or both.
 */
namespace Welvorio.Utilities.Common.Resources.ClientMenus
{
	public class ClientMenuNodeSeparator : ClientMenuBase
	{
		#region Fields
		
		private bool showInToolbar;
		private bool showInMenu;

		#endregion
		
		#region Constructors / Destructors

		/// <summary>
		/// As with ClientMenuNodeItem, a separator appears in the menu but not in the toolbar
		/// unless the XML says otherwise.
		/// </summary>
		public ClientMenuNodeSeparator()
		{
			ShowInToolbar = false;
			ShowInMenu = true;
		}

		#endregion
		
		#region Accessors / Mutators

		public override ClientMenuType MenuType
		{
			get
			{
				return ClientMenuType.MenuSeparator;
			}
		}
	
		public bool ShowInToolbar
		{
			get
			{
				return showInToolbar;
			}
			set
			{
				showInToolbar = value;
			}
		}

		public bool ShowInMenu
		{
			get
			{
				return showInMenu;
			}
			set
			{
				showInMenu = value;
			}
		}

		#endregion
	}
}
