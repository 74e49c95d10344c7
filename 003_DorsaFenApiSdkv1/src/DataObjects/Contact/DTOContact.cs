/*
 * Holds a first and last name; DTOFinAppAction uses it as CreatedByUser.
 */
namespace DorsaFen.Api.Sdk.v1.DataObjects.Contact
{
    public class DTOContact
    {

        public string FirstName { get; set; }
        public string LastName { get; set; }

    }
}
