namespace Welvorio.RichClient.MC3Desktop.Properties
{
    using System.Drawing;

    // Images of the vehicle check form (Tools/DealerzoneVehicleCheckForm); they are not in the source, so each is null.
    internal static partial class Resources
    {
        internal static Bitmap swap32x32 => null;
        internal static Bitmap html48x48 => null;
        internal static Bitmap browser48x48 => null;
        internal static Bitmap CheckVehicleIcon => null;
        internal static Bitmap Basic => null;
        internal static Bitmap drivewaycheck => null;
    }
}
