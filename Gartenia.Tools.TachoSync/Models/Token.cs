/*
 * Holds an access token, its refresh token and the two expiry moments. The moments are kept as
 * absolute UTC times, so the remaining lifetimes keep counting down while the token sits in the
 * saved file. Reading AccessToken refreshes the token in place when it has expired but the refresh
 * token has not. Both token strings are saved encrypted through Cryptography.
 */
using System;
using System.Runtime.Serialization;
using Gartenia.Tools.TachoSync.Serialization;
using RestSharp;
using Newtonsoft.Json;

namespace Gartenia.Tools.TachoSync.Models
{
    [Serializable]
    public class Token : ISerializable
    {
        /// <summary>
        /// Absolute UTC moments; ExpiresIn and RefreshExpiration convert them to and from seconds
        /// counted from now.
        /// </summary>
        DateTime tokenExpiration;
        DateTime refreshExpiration;

        private string accessToken;
        /// <summary>
        /// A refresh runs when the access token has expired but the refresh token is still valid;
        /// if the reply has no access token, or is empty or unparsable, the stored one becomes null.
        /// </summary>
        public string AccessToken 
        {
            //Methode, die bevor zugriff aufgerufen wird
            get 
            {
                //Abfrage überprüft ob Accesstoken abgelaufen ist und ob Refreshtoken noch gültig ist
                if (DateTime.UtcNow > tokenExpiration && DateTime.UtcNow < refreshExpiration)
                {
                    // The expiry moments stay unchanged when the reply has no access token. Each
                    // later read therefore sends the request again, until the refresh token's
                    // moment has passed.
                    var request = new RestRequest("/protocol/openid-connect/token", Method.POST);
                    request.AddHeader("Content-Type", "application/x-www-form-urlencoded");
                    request.AddParameter("application/x-www-form-urlencoded", "grant_type=refresh_token" +
                                                                              "&client_id=YOUR_CLIENT_ID" +
                                                                              "&refresh_token=" + RefreshToken, ParameterType.RequestBody);
                    var client = new RestClient(Environment.GetEnvironmentVariable("FILEEXCHANGE_AUTH_URL") ?? "https://auth.fileexchange.example/realms/main");
                    var response = client.Execute(request);

                    // An empty or unparsable reply counts as a reply without an access token.
                    TokenResponse tokenResponse = null;
                    try
                    {
                        tokenResponse = JsonConvert.DeserializeObject<TokenResponse>(response.Content);
                    }
                    catch (JsonException)
                    {
                    }

                    this.accessToken = tokenResponse?.AccessToken;
                    if (this.accessToken != null)
                    {
                        ExpiresIn = tokenResponse.ExpiresIn;
                        RefreshToken = tokenResponse.RefreshToken;
                        RefreshExpiration = tokenResponse.RefreshExpiration;
                    }
                }
                return accessToken; 
            }
            set => accessToken = value;
        }

        public int ExpiresIn
        {
            // Seconds left, negative once expired. Set to 300 and read 240 seconds later, it gives
            // 60; read 400 seconds later, it gives -100. The cast drops fractions toward zero.
            get => (int)(tokenExpiration - DateTime.UtcNow).TotalSeconds;
            set => tokenExpiration = DateTime.UtcNow.AddSeconds(value);
        }

        public string RefreshToken { get; set; }

        public int RefreshExpiration
        {
            get => (int)(refreshExpiration - DateTime.UtcNow).TotalSeconds;
            set => refreshExpiration = DateTime.UtcNow.AddSeconds(value);
        }

        public Token(TokenResponse tokenResponse)
        {
            // A reply without lifetimes leaves both at zero, so both moments equal the creation
            // time. The token then counts as expired almost at once, and no refresh is possible.
            AccessToken = tokenResponse.AccessToken;
            RefreshToken = tokenResponse.RefreshToken;
            RefreshExpiration = tokenResponse.RefreshExpiration;
            ExpiresIn = tokenResponse.ExpiresIn;
        }
        
        private Token(SerializationInfo info, StreamingContext context)
        {
            tokenExpiration = info.GetDateTime("tokenExpiration");
            refreshExpiration = info.GetDateTime("refreshExpiration");
            // A token saved as null comes back as an empty string, because Cryptography encrypts
            // null as an empty string.
            accessToken = Cryptography.Decode((byte[])info.GetValue("accessToken", typeof(byte[])));
            RefreshToken = Cryptography.Decode((byte[])info.GetValue("RefreshToken", typeof(byte[])));
        }

        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.SerializationFormatter)]
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("tokenExpiration", tokenExpiration);
            info.AddValue("refreshExpiration", refreshExpiration);
            info.AddValue("accessToken", Cryptography.Encode(accessToken));
            info.AddValue("RefreshToken", Cryptography.Encode(RefreshToken));
        }
    }
}
