/*
 * Identifies a contact by account id and contact id and carries their user name, email address and
 * first and last name.
 */
namespace DorsaFen.Api.Sdk.v1.DataObjects
{
    public class DTOContact
    {
        public int AccountId
        {
            get; set;
        }

        public int ContactId
        {
            get; set;
        }

        public string UserName
        {
            get; set;
        }

        public string EmailAddress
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
