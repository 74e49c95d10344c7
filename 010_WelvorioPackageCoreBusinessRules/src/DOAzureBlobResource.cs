/*
 * Describes a single blob in a storage container: its location, name, modification time and
 * content type. It also holds resource metadata for type, reference and dealership short code.
 */
using System;

namespace Welvorio.Package.Core.BusinessRules
{
    public class DOAzureBlobResource
    {
        public string Container { get; set; }
        public Uri Uri { get; set; }
        public string Name { get; set; }
        public DateTime LastModified { get; set; }
        public bool IsDirectory { get; set; }
        public string Meta_ResourceReference { get; set; }
        public BlobMetaType Meta_ResourceType { get; set; }
        public string Meta_ResourceTypeValue { get; set; }
        public string Meta_ResourceDealershipShortCode { get; set; }
        public string ContentType { get; set; }
    }
}
