/*
 * Groups a user Guid with two strings for JSON exchange through Newtonsoft.Json, each property
 * bound to a camelCase key. The strings are stored exactly as given, with no encryption or
 * decryption in this type, and UserId stays null when its key is absent.
 */
using Microsoft.Rest;
using BrinoTra.Api;
using BrinoTra.Api.Models;
using Newtonsoft.Json;

namespace BrinoTra.Api.Models
{
    public class DTOMc3AccountDataPasswordReset
    {
        public DTOMc3AccountDataPasswordReset() { }
        public DTOMc3AccountDataPasswordReset(System.Guid? userId = default(System.Guid?), string encryptedConnectionString = default(string), string encryptionKey = default(string))
        {
            UserId = userId;
            EncryptedConnectionString = encryptedConnectionString;
            EncryptionKey = encryptionKey;
        }
        [JsonProperty(PropertyName = "userId")]
        public System.Guid? UserId { get; set; }
        [JsonProperty(PropertyName = "encryptedConnectionString")]
        public string EncryptedConnectionString { get; set; }
        [JsonProperty(PropertyName = "encryptionKey")]
        public string EncryptionKey { get; set; }
    }
}
