/*
 * Pairs a returned TokenRef string with the numeric CompanyId it belongs to.
 */
using System;

namespace Photo360.Api.Sdk.v1.DataObjects
{
    public class DTORegistrationOnBehalfResult
    {
        public String TokenRef { get; set; }
        public Int32 CompanyId { get; set; }
    }
}
