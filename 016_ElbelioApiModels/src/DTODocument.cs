using System;
using Microsoft.Rest;
using Newtonsoft.Json;
namespace Elbelio.Api.Models
{
    /// <summary>
    /// Document
    /// </summary>
    public class DTODocument
    {
        /// <summary>
        /// Initializes a new instance of the DTODocument class.
        /// </summary>
        public DTODocument()
        {
        }

        /// <summary>
        /// Initializes a new instance of the DTODocument class.
        /// </summary>
        /// <param name="documentURI">Document URI.</param>
        /// <param name="lastModified">Last modified date.</param>
        /// <param name="createdBy">Created by.</param>
        /// <param name="length">Length.</param>
        /// <param name="lengthCaption">Length caption.</param>
        /// <param name="fileDesc">File description.</param>
        /// <param name="fileCategory">File category.</param>
        /// <param name="fileCategoryCaption">File category caption.</param>
        /// <param name="fileName">File name.</param>
        /// <param name="mimeType">Mime type.</param>
        public DTODocument(string documentURI = default(string), System.DateTime? lastModified = default(System.DateTime?), string createdBy = default(string), int? length = default(int?), string lengthCaption = default(string), string fileDesc = default(string), int? fileCategory = default(int?), string fileCategoryCaption = default(string), string fileName = default(string), string mimeType = default(string))
        {
            // File metadata for a stored document. DocumentURI is a plain string and is never
            // parsed as a Uri here.
            DocumentURI = documentURI;
            // LastModified is read as a DateTime by Newtonsoft.Json. How the time zone is handled
            // depends on the serializer settings, not on this class.
            LastModified = lastModified;
            CreatedBy = createdBy;
            // Length is an int, so it cannot hold a size above int.MaxValue, which is about 2 GB.
            // LengthCaption is a separate text field and is not worked out from Length.
            Length = length;
            LengthCaption = lengthCaption;
            FileDesc = fileDesc;
            // FileCategory is a numeric code. FileCategoryCaption is its display text, set on its
            // own, so the two are not kept in step.
            FileCategory = fileCategory;
            FileCategoryCaption = fileCategoryCaption;
            FileName = fileName;
            // MimeType is stored as given and is never checked against FileName.
            MimeType = mimeType;
        }

        /// <summary>
        /// Gets or sets document URI.
        /// </summary>
        [JsonProperty(PropertyName = "documentURI")]
        public string DocumentURI { get; set; }

        /// <summary>
        /// Gets or sets last modified date.
        /// </summary>
        [JsonProperty(PropertyName = "lastModified")]
        public System.DateTime? LastModified { get; set; }

        /// <summary>
        /// Gets or sets created by.
        /// </summary>
        [JsonProperty(PropertyName = "createdBy")]
        public string CreatedBy { get; set; }

        /// <summary>
        /// Gets or sets length.
        /// </summary>
        [JsonProperty(PropertyName = "length")]
        public int? Length { get; set; }

        /// <summary>
        /// Gets or sets length caption.
        /// </summary>
        [JsonProperty(PropertyName = "lengthCaption")]
        public string LengthCaption { get; set; }

        /// <summary>
        /// Gets or sets file description.
        /// </summary>
        [JsonProperty(PropertyName = "fileDesc")]
        public string FileDesc { get; set; }

        /// <summary>
        /// Gets or sets file category.
        /// </summary>
        [JsonProperty(PropertyName = "fileCategory")]
        public int? FileCategory { get; set; }

        /// <summary>
        /// Gets or sets file category caption.
        /// </summary>
        [JsonProperty(PropertyName = "fileCategoryCaption")]
        public string FileCategoryCaption { get; set; }

        /// <summary>
        /// Gets or sets file name.
        /// </summary>
        [JsonProperty(PropertyName = "fileName")]
        public string FileName { get; set; }

        /// <summary>
        /// Gets or sets mime type.
        /// </summary>
        [JsonProperty(PropertyName = "mimeType")]
        public string MimeType { get; set; }
    }
}
