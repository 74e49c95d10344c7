using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.RichClient.MC3Controls.View.Base
{
    public partial class AppViewBase
    {
        /// <summary>Binds a list (the host passes what the command found); by default it is ignored.</summary>
        public virtual void Bind(DOBaseCollection doBaseCollection, string command)
        {
        }

        /// <summary>Enables the item only when the user holds securityRight.</summary>
        protected void SetMenuItemEnabled(ToolStripItem item, SecurityRight securityRight)
        {
            SetMenuItemEnabled(item, HasSecurityRight(securityRight));
        }
    }
}
