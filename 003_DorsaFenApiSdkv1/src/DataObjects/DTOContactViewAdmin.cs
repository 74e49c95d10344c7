/*
 * Defines an admin view of a contact with an active flag, company name and role codes, and a page
 * of such views with a total count.
 */
using System.Collections.Generic;

namespace DorsaFen.Api.Sdk.v1.DataObjects
{
    public class DTOContactViewAdmin : DTOContact
    {
        public bool IsActive { get; set; }
        
        public string CompanyName { get; set; }
        
        public List<int> UserRoles { get; set; }
    }


    public class DTOContactViewResults
    {
        public int TotalResults { get; set; }
        
        public List<DTOContactViewAdmin> Contacts { get; set; }
    }
}
