using System.Windows.Forms;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.RichClient.MC3Controls.View.Base
{
    public partial class AppViewBase
    {
        /// <summary>Validation look that the view designers set on the view itself.</summary>
        public ControlValidationStatus ValidationStatus { get; set; }

        /// <summary>Enables the menu item raising command only when the user holds the right.</summary>
        protected void SetMenuItemEnabled(ToolStripItemCollection items, string command, SecurityRight securityRight)
        {
            SetMenuItemEnabled(items, command, HasSecurityRight(securityRight));
        }
    }
}
