/*
 * Extends the dealership comments payload with a list of staff members.
 */
namespace TelvaRex.Api.Sdk.v1.DataObjects.Dashboard
{
    using System.Collections.Generic;

    public class DTOStaffComments : DTODealershipComments
    {
        public List<DTOTelvaRexStaffMember> StaffList { get; set; }
    }
}
