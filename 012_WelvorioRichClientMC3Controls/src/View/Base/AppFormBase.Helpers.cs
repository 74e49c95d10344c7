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

        /// <summary>
        /// Whether the record on the form has changes not yet saved: the views' edits are filled
        /// in first; a record that was never saved counts as changed.
        /// </summary>
        protected bool GetFormChangedStatus()
        {
            if (CurrentDataObject == null)
                return false;
            Fill(CurrentDataObject);
            return CurrentDataObject.PersistenceStatus != GarveRo.Core.DataObjects.ObjectPersistenceStatus.Clean;
        }

        /// <summary>
        /// The form icon of a vehicle: its class's image, or the application icon where the class
        /// has none (the images' resource file is not in the source).
        /// </summary>
        protected System.Drawing.Icon GetVehicleIcon(Welvorio.Package.Core.DataObjects.DOVehicle vehicle)
        {
            System.Drawing.Bitmap bitmap;
            switch (vehicle.VehicleClass)
            {
                case Welvorio.Package.Core.DataObjects.VehicleClass.GoodsVehicle: bitmap = Welvorio.Utilities.Common.Resources.ClientImages.IconGoodsVehicle; break;
                case Welvorio.Package.Core.DataObjects.VehicleClass.Motorcycle: bitmap = Welvorio.Utilities.Common.Resources.ClientImages.IconMotorcycle; break;
                case Welvorio.Package.Core.DataObjects.VehicleClass.Caravan: bitmap = Welvorio.Utilities.Common.Resources.ClientImages.IconCaravan; break;
                case Welvorio.Package.Core.DataObjects.VehicleClass.Motorhome: bitmap = Welvorio.Utilities.Common.Resources.ClientImages.IconMotorhome; break;
                case Welvorio.Package.Core.DataObjects.VehicleClass.Machine: bitmap = Welvorio.Utilities.Common.Resources.ClientImages.IconMachine; break;
                case Welvorio.Package.Core.DataObjects.VehicleClass.Boat: bitmap = Welvorio.Utilities.Common.Resources.ClientImages.IconBoat; break;
                default: bitmap = Welvorio.Utilities.Common.Resources.ClientImages.IconPassengerVehicle; break;
            }
            return bitmap != null ? System.Drawing.Icon.FromHandle(bitmap.GetHicon()) : Welvorio.Utilities.Common.Resources.ClientImages.IconMC3;
        }
    }
}
