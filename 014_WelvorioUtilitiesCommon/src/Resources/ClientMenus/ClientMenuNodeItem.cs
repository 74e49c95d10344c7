/*
 * One command entry in a menu, with captions, a command name, an image, a shortcut and flags for
 * where and how it appears.
 */
namespace Welvorio.Utilities.Common.Resources.ClientMenus
{
	public class ClientMenuNodeItem : ClientMenuBase
	{
		#region Fields

		private string caption;
		private string shortCaption;
		private string command;
		private string image;
		private string shortcut;
		private bool showInToolbar;
		private bool showInMenu;
		private bool isDefault;
		private bool isDelete;

		#endregion
	
		#region Constructors / Destructors

		/// <summary>
		/// These defaults apply when the XML leaves a flag out or empty: shown in menus, hidden
		/// from toolbars, not default, not delete.
		/// </summary>
		public ClientMenuNodeItem()
		{
			IsDefault = false;
			IsDelete = false;
			ShowInToolbar = false;
			ShowInMenu = true;
		}

		#endregion
	
		#region Accessors / Mutators

		public override ClientMenuType MenuType
		{
			get
			{
				return ClientMenuType.MenuItem;
			}
		}
	
		/// <summary>
		/// The analyzer copies Caption, ShortCaption, Command, Image and Shortcut straight from the
		/// XML attributes with no empty check, unlike the boolean flags.
		/// </summary>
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

		public string ShortCaption
		{
			get
			{
				return shortCaption;
			}
			set
			{
				shortCaption = value;
			}
		}

		public string Command
		{
			get
			{
				return command;
			}
			set
			{
				command = value;
			}
		}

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

		public string Shortcut
		{
			get
			{
				return shortcut;
			}
			set
			{
				shortcut = value;
			}
		}

		/// <summary>
		/// The analyzer sets this true only when the attribute is exactly "True". Any other
		/// non-empty text, such as "true", sets it false.
		/// </summary>
		public bool IsDefault
		{
			get
			{
				return isDefault;
			}
			set
			{
				isDefault = value;
			}
		}

		public bool IsDelete
		{
			get
			{
				return isDelete;
			}
			set
			{
				isDelete = value;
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
