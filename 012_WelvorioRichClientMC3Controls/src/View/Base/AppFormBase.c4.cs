using System.Drawing;
using System.Windows.Forms;

namespace Welvorio.RichClient.MC3Controls.View.Base
{
    public partial class AppFormBase
    {
        /// <summary>
        /// Takes the record as it now stands as the unchanged state, so the form no longer counts
        /// as having changes.
        /// </summary>
        protected void ResetFormChangedStatus()
        {
            OriginalDataObject = CurrentDataObject != null ? CurrentDataObject.Copy() : null;
        }

        /// <summary>The command a dialog closed with (Retry), which its opener (e.g. the opportunity form) reads to carry it out.</summary>
        public string CurrentCommand { get; set; }

        /// <summary>Enables the menu item only when the user holds the right (as the views do); the activities form's add menu.</summary>
        protected void SetMenuItemEnabled(ToolStripItem item, Welvorio.Package.Core.DataObjects.SecurityRight securityRight)
        {
            if (item != null)
                item.Enabled = HasSecurityRight(securityRight);
        }

        /// <summary>Adds a tool drop-down button (image, tooltip) whose menu items the caller adds; the opportunity activity forms' signing menu.</summary>
        protected ToolStripDropDownButton AddToolDropDown(ToolStripItemCollection items, Image image, string toolTip)
        {
            var item = new ToolStripDropDownButton(null, image) { ToolTipText = toolTip, DisplayStyle = ToolStripItemDisplayStyle.Image };
            items.Add(item);
            return item;
        }
    }
}
