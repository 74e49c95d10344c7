/*
 * Adds a list of accounts to the shared result base; the list is null unless assigned.
 */
using System.Collections.Generic;
using DorsaFen.Api.Sdk.v1.DataObjects.General;

namespace DorsaFen.Api.Sdk.v1.DataObjects
{
    public class DTOAccountResults : DTOResultBase
    {
        public List<DTOAccount> Accounts
        {
            get; set;
        }
    }
}
