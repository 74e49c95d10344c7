using System;
using System.Windows.Forms;

namespace Welvorio.RichClient.MC3Controls.View.Base
{
    public partial class AppViewBase
    {
        /// <summary>Enables the item added for command when the user holds the right (or report access) with that id.</summary>
        protected void SetMenuItemEnabled(ToolStripItemCollection items, string command, Guid securityRightId)
        {
            SetMenuItemEnabled(items, command, HasSecurityRight(securityRightId));
        }
    }
}
