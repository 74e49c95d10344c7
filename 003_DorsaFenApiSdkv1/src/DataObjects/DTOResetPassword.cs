/*
 * Carries a reset code with a new password and its confirmation; this class does not compare the
 * two.
 */
namespace DorsaFen.Api.Sdk.v1.DataObjects
{
    public class DTOResetPassword
    {
        public string ResetCode
        {
            get; set;
        }

        public string NewPassword
        {
            get; set;
        }

        public string ConfirmPassword
        {
            get; set;
        }
    }
}
