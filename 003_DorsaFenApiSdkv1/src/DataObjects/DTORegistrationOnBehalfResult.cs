/*
 * Returns the token reference produced by registering a contact on behalf.
 */
namespace DorsaFen.Api.Sdk.v1.DataObjects
{
    public class DTORegistrationOnBehalfResult
    {
        public string TokenRef { get; set; }
    }
}
