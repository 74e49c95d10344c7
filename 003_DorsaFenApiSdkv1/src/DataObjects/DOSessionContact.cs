/*
 * Carries a contact's email address, password and first and last name as four settable strings,
 * each null until assigned.
 */
namespace DorsaFen.Api.Sdk.v1.DataObjects
{
    public class DOSessionContact
    {
        public string EmailAddress
        {
            get; set;
        }

        public string Password
        {
            get; set;
        }

        public string FirstName
        {
            get; set;
        }

        public string LastName
        {
            get; set;
        }
    }
}
