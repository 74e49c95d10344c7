/*
 * Pairs an email address with a flag for remembering the device.
 */
namespace Welvorio.Package.Core.DataObjects.DTI
{
    public class DTIMfaInformation
    {
        public string Email { get; set; }
        public bool RememberDevice { get; set; }
    }
}
