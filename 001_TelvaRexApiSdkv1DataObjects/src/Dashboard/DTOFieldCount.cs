/*
 * A name paired with an integer count, used in DTODealershipDNP lists.
 */
namespace TelvaRex.Api.Sdk.v1.DataObjects.Dashboard
{
    public class DTOFieldCount
    {
        public string FieldName { get; set; }
        public int Count { get; set; }
    }
}
