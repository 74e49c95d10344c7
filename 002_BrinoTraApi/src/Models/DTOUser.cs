/*
 * Holds a user's ID, username, names and email address for JSON exchange through Newtonsoft.Json,
 * each property bound to a camelCase key. Values are stored as given with no format checks. UserID
 * is int? here, unlike the Guid UserId in DTOMc3AccountDataPasswordReset, so the two are not
 * interchangeable.
 */
using Microsoft.Rest;
using BrinoTra.Api;
using BrinoTra.Api.Models;
using Newtonsoft.Json;

namespace BrinoTra.Api.Models
{
    public class DTOUser
    {
        public DTOUser() { }
        public DTOUser(int? userID = default(int?), string username = default(string), string firstName = default(string), string lastName = default(string), string emailAddress = default(string))
        {
            UserID = userID;
            Username = username;
            FirstName = firstName;
            LastName = lastName;
            EmailAddress = emailAddress;
        }
        [JsonProperty(PropertyName = "userID")]
        public int? UserID { get; set; }
        [JsonProperty(PropertyName = "username")]
        public string Username { get; set; }
        [JsonProperty(PropertyName = "firstName")]
        public string FirstName { get; set; }
        [JsonProperty(PropertyName = "lastName")]
        public string LastName { get; set; }
        [JsonProperty(PropertyName = "emailAddress")]
        public string EmailAddress { get; set; }
    }
}
