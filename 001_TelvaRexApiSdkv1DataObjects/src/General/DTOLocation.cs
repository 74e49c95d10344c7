namespace TelvaRex.Api.Sdk.v1.DataObjects.General
{
    /// <summary>
    /// Simple location (can be used as country, region, area)
    /// </summary>
    public class DTOLocation
    {
        /// <summary>
        /// Id of location used for searching
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Display name of location
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Id of parent location
        /// </summary>
        public int ParentId { get; set; }

        /// <summary>
        /// Meta 1 ** not used **
        /// </summary>
        public string Meta1 { get; set; }
    }
}
