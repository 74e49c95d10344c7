/*
 * Lets an admin reset a contact's password, carrying the admin's own current password and a
 * confirmed new one.
 */
namespace DorsaFen.Api.Sdk.v1.DataObjects
{
    public class DTOResetPasswordAdmin
    {
        public int ContactId { get; set; }

        public string CurrentAdminPassword { get; set; }

        public string NewPassword { get; set; }

        public string ConfirmNewPassword { get; set; }
    }
}
