namespace Welvorio.RichClient.MC3Desktop.Properties
{
    using System.Drawing;

    // Images of the trader acquisition form (Tools/DealerzoneTraderAcquisitionForm); they are not in the source, so each is null.
    internal static partial class Resources
    {
        internal static Bitmap ResultsIcon => null;
        internal static Bitmap ReverseIcon => null;
        internal static Bitmap RegularIcon => null;
        internal static Bitmap car_clear => null;
    }
}
