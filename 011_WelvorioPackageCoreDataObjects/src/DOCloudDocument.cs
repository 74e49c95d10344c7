/*
 * Serializable data object whose DatabaseField attributes map each stored property to a column of
 * the same name. Its Id always reads as Guid.Empty, and its Caption is the blob file path.
 * FileCategoryCaption comes from FileCategoryLookup, which is not a mapped field and must be
 * assigned separately.
 */
#region Using

using System;
using GarveRo.Core.Common;
using GarveRo.Core.DataObjects;

#endregion

namespace Welvorio.Package.Core.DataObjects
{
    [Serializable]
    [DatabaseTable(DatabaseTypes.ApplicationName)]
    public sealed class DOCloudDocument : DOBaseCustom
    {
        public DOCloudDocument()
            : this(true)
        {
            
        }

        public DOCloudDocument(bool init)
            : base(init)
        {
            // Runs after the base constructor with the same init flag; the parameterless
            // constructor passes true.
            Initialize(init);
        }

        public override Guid Id
        {
            get { return Guid.Empty; }
            // The setter discards the value, so assigning an Id has no effect.
            set { }
        }

        public override string Caption
        {
            get { return BlobFilePath; }
        }

        [DatabaseField("BlobFilePath")]
        public string BlobFilePath { get; set; }
        [DatabaseField("LastModified")]
        public DateTime LastModified { get; set; }
        [DatabaseField("Length")]
        public long Length { get; set; }
        [DatabaseField("LengthCaption")]
        public string LengthCaption { get; set; }
        [DatabaseField("FileCategory")]
        public DocumentCategory FileCategory { get; set; }
        [DatabaseField("FileDesc")]
        public string FileDesc { get; set; }
        [DatabaseField("CreatedBy")]
        public string CreatedBy { get; set; }
        [DatabaseField("FileContent")]
        public byte[] FileContent { get; set; }
        [DatabaseField("Url")]
        public string Url { get; set; }

        public DOLookupInternal FileCategoryLookup { get; set; }

        public string FileCategoryCaption
        {
            get
            {
                if (FileCategoryLookup != null)
                    return FileCategoryLookup.Caption;

                // Without a lookup, the caption is an empty string rather than null.
                return string.Empty;
            }
        }
    }
}
