using Welvorio.Package.Core.DataObjects;

namespace Welvorio.RichClient.MC3Controls.View.Base
{
    public partial class AppViewBase
    {
        /// <summary>Custom scripts belong to the application settings, so only a user with that right may edit them.</summary>
        public bool GetIsCustomScriptEnabled()
        {
            return HasSecurityRight(SecurityRight.AdminAppSettings);
        }
    }
}
