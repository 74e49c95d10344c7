/*
 * Result for one file, identified by FileClientRef, carrying the several URLs under which it can
 * be reached.
 */
using System;

namespace Photo360.Api.Sdk.v1.DataObjects
{
    public class DTOFileResult
    {
        public Guid FileClientRef { get; set; }
        public String FriendlyUrl { get; set; }
        public String StaticUrl { get; set; }
        public String GenericViewerBaseUrl { get; set; }
        public String ThumbnailUrl { get; set; }
    }
}
