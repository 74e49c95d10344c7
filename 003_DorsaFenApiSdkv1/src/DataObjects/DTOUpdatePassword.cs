/*
 * Holds the old password and a new password with its confirmation; no comparison happens here.
 */
namespace DorsaFen.Api.Sdk.v1.DataObjects
{
    public class DTOUpdatePassword
    {
        public string OldPassword
        {
            get; set;
        }
        public string NewPassword
        {
            get; set;
        }
        public string ConfirmNewPassword
        {
            get; set;
        }
    }
}
