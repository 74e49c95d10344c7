/*
 * Provides a separator that satisfies IAppMenuItem so it can sit among AppMenuItem entries: it has
 * no command, is never a default or delete item, ignores assigned values, copies as a fresh
 * separator, and stops click registration from going further.
 */
using System;
using System.Windows.Forms;

namespace Welvorio.RichClient.MC3Controls.View.Base
{
    public class AppMenuSeparator : ToolStripSeparator, IAppMenuItem
    {
        public AppMenuSeparator()
        {
        }
 
		public string Command
		{
			get
			{
				return null;
			}
			set
			{
			}
		}

		public bool DefaultItem
		{
			get
			{
                return false;
			}
			set
			{
			}
		}

        public bool DeleteItem
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

		public IAppMenuItem Copy()
        {
            return new AppMenuSeparator();        
		}

		public void RegisterClickEventHandler(EventHandler clickEventHandler)
		{
		}
    }
}
