/*
 * Maps the JSON keys "vfel" and "safety" to two label strings. DOFuelSaverResponseRoot decodes
 * each string from base64, starting after its first comma, into an image.
 */
using Newtonsoft.Json;

namespace Welvorio.Package.Core.DataObjects.FuelSaver
{
    public class DOFuelSaverResponseLabels
    {
        [JsonProperty(PropertyName = "vfel")]
        public string Economy { get; set; }

        [JsonProperty(PropertyName = "safety")]
        public string Safety { get; set; }
    }
}
