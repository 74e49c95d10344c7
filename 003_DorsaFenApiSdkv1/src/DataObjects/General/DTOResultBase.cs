/*
 * Carries a total result count, inherited by DTOFinAppResults and DTOFinAppActionResults.
 */
namespace DorsaFen.Api.Sdk.v1.DataObjects.General
{
    public class DTOResultBase
    {
        public int TotalResults { get; set; }
    }
}
