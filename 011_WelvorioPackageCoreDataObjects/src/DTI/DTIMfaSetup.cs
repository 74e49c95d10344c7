/*
 * Pairs a manual entry key with a URL for a QR code setup image.
 */
namespace Welvorio.Package.Core.DataObjects.DTI
{
    public class DTIMfaSetup
    {
        public string ManualEntryKey { get; set; }
        public string QrCodeSetupImageUrl { get; set; }
    }
}
