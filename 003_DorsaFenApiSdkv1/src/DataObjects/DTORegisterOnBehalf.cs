/*
 * Carries the ids and name details RegisterContactOnBehalf sends when registering a contact for
 * another party.
 */
using System;

namespace DorsaFen.Api.Sdk.v1.DataObjects
{
    public class DTORegisterOnBehalf
    {
        public string ExternalSystemId { get; set; }

        public string ApplicationId { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Username { get; set; }
    }
}
