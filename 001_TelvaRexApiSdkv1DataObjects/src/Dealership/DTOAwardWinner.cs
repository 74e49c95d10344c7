using System.Linq;

namespace TelvaRex.Api.Sdk.v1.DataObjects.Dealership
{
    /// <summary>
    /// Award information from admin-edits table
    /// </summary>
    public class DTOAwardWinner : DTOAwardWinnerPublic
    {
        /// <summary>
        /// WinnerId and DealershipId are internal and are kept off the public base type.
        /// </summary>
        public int WinnerId { get; set; }
        public int DealershipId { get; set; }
    }
}
