/*
 * Adds a password and a list of integer role codes to the contact fields for creating a contact.
 */
using System.Collections.Generic;

namespace DorsaFen.Api.Sdk.v1.DataObjects
{
    public class DTOContactCreate : DTOContact
    {
        public string Password
        {
            get; set;
        }

        public List<int> UserRoles
        {
            get; set;
        }
    }
}
