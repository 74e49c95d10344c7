/*
 * Represents one notification as JSON. It holds a Guid? identifier, creation and display-window
 * dates, category fields, descriptive text, content with its content type, a help URL and a read
 * flag. Every property maps to a camelCase key through JsonProperty and is null when the key is
 * absent. The class only stores values and applies no rules of its own.
 */
using Newtonsoft.Json;

namespace Elbelio.Api.Models
{
    public class DTONotification
    {
        /// <summary>
        /// Empty Constructor
        /// </summary>
        public DTONotification() { }

        /// <summary>
        /// Full Constructor
        /// </summary>
        public DTONotification(System.Guid? notificationId = null , System.DateTime? createdDate = null , System.DateTime? startDate = null , System.DateTime? endDate = null , string contentType = null , string notificationCategoryId = null , string notificationCategory = null , string notificationCategoryIcon = null , string name = null , string reference = null , string description = null , string content = null , string helpUrl = null , bool? isRead = null )
        {
            
            // The constructor assigns each argument directly, so any parameter left out, such as
            // isRead, stays null rather than false.
            NotificationId = notificationId;
            
            CreatedDate = createdDate;
            
            StartDate = startDate;
            
            EndDate = endDate;
            
            ContentType = contentType;
            
            NotificationCategoryId = notificationCategoryId;
            
            NotificationCategory = notificationCategory;
            
            NotificationCategoryIcon = notificationCategoryIcon;
            
            Name = name;
            
            Reference = reference;
            
            Description = description;
            
            Content = content;
            
            HelpUrl = helpUrl;
            
            IsRead = isRead;
            
        }

        [JsonProperty(PropertyName = "notificationId")]
        public System.Guid? NotificationId { get; set; }

        [JsonProperty(PropertyName = "createdDate")]
        public System.DateTime? CreatedDate { get; set; }

        /// <summary>
        /// StartDate and EndDate are stored independently. Nothing here checks that the start
        /// precedes the end or that the current time falls between them.
        /// </summary>
        [JsonProperty(PropertyName = "startDate")]
        public System.DateTime? StartDate { get; set; }

        [JsonProperty(PropertyName = "endDate")]
        public System.DateTime? EndDate { get; set; }

        /// <summary>
        /// ContentType is a free string kept beside Content. This class does not interpret it or
        /// check that Content matches it.
        /// </summary>
        [JsonProperty(PropertyName = "contentType")]
        public string ContentType { get; set; }

        /// <summary>
        /// NotificationCategoryId is a string, not a Guid? like NotificationId, so any text in the
        /// JSON is accepted for it.
        /// </summary>
        [JsonProperty(PropertyName = "notificationCategoryId")]
        public string NotificationCategoryId { get; set; }

        [JsonProperty(PropertyName = "notificationCategory")]
        public string NotificationCategory { get; set; }

        [JsonProperty(PropertyName = "notificationCategoryIcon")]
        public string NotificationCategoryIcon { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "reference")]
        public string Reference { get; set; }

        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        [JsonProperty(PropertyName = "content")]
        public string Content { get; set; }

        [JsonProperty(PropertyName = "helpUrl")]
        public string HelpUrl { get; set; }

        /// <summary>
        /// IsRead is bool?, so a notification whose JSON lacks the key reads as null, and a test
        /// for == false does not match it.
        /// </summary>
        [JsonProperty(PropertyName = "isRead")]
        public bool? IsRead { get; set; }

    }
}
