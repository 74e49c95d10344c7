using System;
using System.Drawing;
using System.Linq;
using System.IO;
using Newtonsoft.Json;

namespace Welvorio.Package.Core.DataObjects.FuelSaver
{
    /// <summary>
    /// Top-level reply from the fuel saver service. Details and Labels stay null when the reply
    /// leaves those keys out.
    /// </summary>
    public class DOFuelSaverResponseRoot
    {
        /// <summary>
        /// the status of the jsar returned from the fuelsaver API: success | fail | error
        /// </summary>
        [JsonProperty(PropertyName = "status")]
        public string Status { get; set; }

        [JsonProperty(PropertyName = "details")]
        public DOFuelSaverResponseDetail Details { get; set; }

        [JsonProperty(PropertyName = "labels")]
        public DOFuelSaverResponseLabels Labels { get; set; }

        [JsonProperty(PropertyName = "message")]
        public string Message { get; set; }

        [JsonProperty(PropertyName = "label_id")]
        public string LabelId { get; set; }

        /// <summary>
        /// Labels must be set before calling this, since Labels.Economy is read without a null
        /// check.
        /// </summary>
        public Image GetEconomyImage() => this.GetLabelImageFromResponse(Labels.Economy);

        /// <summary>
        /// Labels must be set before calling this, since Labels.Safety is read without a null
        /// check.
        /// </summary>
        public Image GetSafetyImage() => this.GetLabelImageFromResponse(Labels.Safety);

        /// <summary>
        /// Turns a base64 label string into an image, or returns null when the string is null or
        /// empty.
        /// </summary>
        private Image GetLabelImageFromResponse(string splashScreen)
        {
            // Decoding starts just after the first comma. With no comma, IndexOf gives
            // -1, so decoding starts at index 0. Text that is not valid base64 makes
            // Convert.FromBase64String throw a FormatException. The MemoryStream is left open
            // because Image.FromStream needs its stream for the life of the image.
            if (splashScreen != null && splashScreen.Length > 0)
                return Image.FromStream(new MemoryStream(Convert.FromBase64String(splashScreen.Substring(splashScreen.IndexOf(",") + 1))));
            return null;
        }
    }
}
