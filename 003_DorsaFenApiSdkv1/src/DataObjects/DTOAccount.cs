/*
 * Extends the account creation fields with a customer number and a list of integer account type
 * codes.
 */
using System.Collections.Generic;

namespace DorsaFen.Api.Sdk.v1.DataObjects
{
    public class DTOAccount : DTOAccountCreate
    {
        public string CustomerNumber
        {
            get; set;
        }

        public List<int> AccountTypes
        {
            get; set;
        }
    }
}
