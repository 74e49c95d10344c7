using System.Drawing;

namespace Welvorio.Utilities.Common.Resources
{
    /// <summary>
    /// The client's icons that a designer sets both as a button's image key and as its image (012's MailMessage).
    /// The empty icon is no key and no image.
    /// </summary>
    public static class Client
    {
        public static ClientIcon IconEmpty
        {
            get { return new ClientIcon(string.Empty, null); }
        }
    }

    /// <summary>An icon read as its image list key or as its image.</summary>
    public sealed class ClientIcon
    {
        private readonly string key;
        private readonly Image image;

        public ClientIcon(string key, Image image)
        {
            this.key = key;
            this.image = image;
        }

        public static implicit operator string(ClientIcon icon)
        {
            return icon.key;
        }

        public static implicit operator Image(ClientIcon icon)
        {
            return icon.image;
        }
    }
}
