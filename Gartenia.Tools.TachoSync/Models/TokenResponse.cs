/*
 * Maps the JSON reply of the token endpoint onto properties, using the names given in
 * JsonProperty. Fields missing from the reply keep their defaults: null for text and zero for the
 * lifetimes in seconds. Token turns those zero lifetimes into an already expired token.
 */
using Newtonsoft.Json;

namespace Gartenia.Tools.TachoSync.Models
{
    public class TokenResponse
    {
        [JsonProperty(PropertyName = "access_token")]
        public string AccessToken { get; set; }
        
        [JsonProperty(PropertyName = "expires_in")]
        public int ExpiresIn { get; set; }
        
        [JsonProperty(PropertyName = "refresh_token")]
        public string RefreshToken { get; set; }
        
        [JsonProperty(PropertyName = "refresh_expires_in")]
        public int RefreshExpiration { get; set; }
        
        [JsonProperty(PropertyName = "error")]
        public string Error { get; set; }
        
        [JsonProperty(PropertyName = "error_description")]
        public string ErrorDescription { get; set; }
    }
}
