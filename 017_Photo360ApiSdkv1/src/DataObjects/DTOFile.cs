/*
 * Upload payload of file bytes, original name and type, tagged with a FileClientRef that each new
 * instance fills with a fresh Guid.
 */
using System;

namespace Photo360.Api.Sdk.v1.DataObjects
{
    public class DTOFile
    {
        public DTOFile()
        {
            FileClientRef = Guid.NewGuid();
        }
        public String OriginalFilename { get; set; }
        public Guid FileClientRef { get; set; }
        public byte[] FileBytes { get; set; }
        public FileType FileType { get; set; }
    }
}
