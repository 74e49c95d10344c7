namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Stored codes: 10 is the primary (poster, first) image and 20 a further image; the other spellings name the same two.
    /// </summary>
    public enum AttachmentType
    {
        None = 0,
        Primary = 10,
        PrimaryImage = Primary,
        Main = Primary,
        Poster = Primary,
        ClassDefault = Primary,
        ImageMax = Primary,
        ImageType1 = Primary,
        Image = 20,
        Gallery = Image,
        Photo = Image,
        PhotoOther = Image,
        Interior = Image,
        Thumb = 30,
        // The attachment list (012 AppAttachmentList.ReSequenceImages) marks its first image the
        // Thumbnail and the others MediumImage: the primary image and the further images, which the
        // vehicle's image list is read by (DOVehicleAttachment.FilterVehicleImageThumbs, 10 and 20).
        Thumbnail = Primary,
        MediumImage = Image,
        Swatch = 50
    }
}
