using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.Common.Exceptions;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.Common.Events;

namespace Welvorio.RichClient.MC3Controls.View.Base
{
    // The members the views share with the forms: security and licence checks, status text, images.
    public partial class AppViewBase
    {
        /// <summary>Command a view raises when the user changed its values.</summary>
        public const string CommandChanged = "CommandChanged";
        public const string CommandFindSupplier = "CommandFindSupplier";
        public const string CommandQuickCategory = "CommandQuickCategory";

        private DOLicense cachedLicense;

        /// <summary>The licence, read once per view through the licensing facade.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DOLicense CachedLicense
        {
            get
            {
                if (cachedLicense == null)
                    cachedLicense = GetBFLicensing(CurrentUserContext).SelectLicence();
                return cachedLicense;
            }
        }

        public bool HasSecurityRight(SecurityRight securityRight)
        {
            return GetBFCompany(CurrentUserContext).HasSecurityRight(securityRight);
        }

        public bool HasSecurityRight(Guid securityRightId)
        {
            return GetBFCompany(CurrentUserContext).HasSecurityRight(securityRightId);
        }

        public bool SecurityScopeHasDealership(Guid dealershipId)
        {
            return GetBFCompany(CurrentUserContext).SecurityScopeHasDealership(dealershipId);
        }

        /// <summary>Hidden UI text number id; none is decoded, each is empty.</summary>
        protected string GetCaption(int id)
        {
            return string.Empty;
        }

        protected string GetCaption(string text)
        {
            return text ?? string.Empty;
        }

        /// <summary>The image of a vehicle class; the images' resource file is not in the source, so it is blank.</summary>
        protected Bitmap GetVehicleBitmap(VehicleClass vehicleClass)
        {
            return new Bitmap(16, 16);
        }

        protected Bitmap GetVehicleBitmapLarge(VehicleClass vehicleClass)
        {
            return new Bitmap(32, 32);
        }

        /// <summary>Enables or disables the item added for command; does nothing when there is none.</summary>
        protected void SetMenuItemEnabled(ToolStripItemCollection items, string command, bool enabled)
        {
            ToolStripItem item = MenuItems.Find(items, command);
            if (item != null)
                item.Enabled = enabled;
        }

        protected void SetMenuItemEnabled(ToolStripItem item, bool enabled)
        {
            if (item != null)
                item.Enabled = enabled;
        }

        /// <summary>False when a load starts, true when it is shown.</summary>
        protected void SetNavigationMessage(bool loaded)
        {
            SetNavigationMessage(this, new BooleanEventArgs(loaded));
        }

        /// <summary>Shows text as the status; null clears it.</summary>
        protected void SetNavigationMessage(string text)
        {
            OnStatusChanged(this, new TextEventArgs(text ?? string.Empty));
        }

        public DialogResult ShowMessage(Exception exception)
        {
            var validation = exception as ValidationException;
            if (validation != null)
                return ShowMessage(string.IsNullOrEmpty(validation.ExceptionTitle) ? Text : validation.ExceptionTitle, validation.Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return ShowMessage(Text, exception.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
