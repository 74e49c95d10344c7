/*
 * Adds a free-text Category string to the nested application extra type.
 */
namespace DorsaFen.Api.Sdk.v1.DataObjects.Dealbuilder
{
    public class DTOApplicationExtraDealbuilder : Application.DTOApplicationBase.DTOApplicationExtra
    {
        public string Category { get; set; }
    }
}
