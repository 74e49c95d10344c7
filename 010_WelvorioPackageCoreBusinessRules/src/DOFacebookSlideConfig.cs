/*
 * Describes one Facebook advert slide: its number, slide type and image index. It also holds an
 * optional overlay, a blob reference and two caption lines, each with a type and text.
 */
namespace Welvorio.Package.Core.BusinessRules
{
    public class DOFacebookSlideConfig
    {
        public int SlideNumber { get; set; }
        public AdvertFacebookSlideType SlideType { get; set; }
        public int ImageIndex { get; set; }
        public string OverlayUrl { get; set; }
        public string BlobRef { get; set; }
        public AdvertFacebookCaptionType CaptionType { get; set; }
        public string CaptionDescription { get; set; }
        public AdvertFacebookCaptionType CaptionTypeLine2 { get; set; }
        public string CaptionDescriptionLine2 { get; set; }
        /// <summary>
        /// A whitespace-only URL counts as no overlay. OverlayBytes is set separately and is not
        /// checked here.
        /// </summary>
        public bool HasOverlayUrl { get { return !string.IsNullOrWhiteSpace(this.OverlayUrl); } }
        public byte[] OverlayBytes { get; set; }
    }
}
