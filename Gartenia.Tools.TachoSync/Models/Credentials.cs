/*
 * Stores the login for one account and keeps it usable against the file exchange API. IsValid
 * renews the token when needed, either by a refresh or by a new password login, and then probes
 * the API's health endpoint with a configuration built by ApiHelper. Saving writes the username,
 * the password encrypted through Cryptography, and the Token. Loading decrypts them and raises
 * PasswordDecryptionFailed once per process if the password cannot be decrypted. Logger and
 * ProxySettings are not saved, so they have to be set again after loading.
 */
using System;
using System.Net;
using System.Runtime.Serialization;
using Gartenia.Api.FileExchange.Client.Api;
using Gartenia.Api.FileExchange.Client.Client;
using Gartenia.Tools.TachoSync.Communication;
using Gartenia.Tools.TachoSync.Serialization;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using RestSharp;

namespace Gartenia.Tools.TachoSync.Models
{
    [Serializable]
    public sealed class Credentials : ISerializable
    {
        /// <summary>
        /// Shared by every instance, so only the first failed password decryption in the process
        /// raises PasswordDecryptionFailed.
        /// </summary>
        static int decryptionErrorCount;

        public static EventHandler PasswordDecryptionFailed { get; set; }

        public ILogger Logger { get; set; }

        public string Username { get; set; }
        public string Password { get; set; }

        public Token Token { get; set; }

        /// <summary>
        /// Can only be set from outside; it is used for the token requests and the health probe.
        /// </summary>
        public ProxySettings ProxySettings { private get; set; }

        /// <summary>
        /// Reading this property has side effects. An expired access token is replaced through
        /// RefreshToken while the refresh token still has lifetime left, and otherwise through a
        /// new password login. For example, ExpiresIn -5 with RefreshExpiration 600 refreshes, and
        /// ExpiresIn -5 with RefreshExpiration -1 logs in again. Without a token nothing is
        /// renewed, and the health check uses username and password.
        /// </summary>
        public bool IsValid
        {
            get
            {
                if (this.Token != null)
                {
                    if (this.Token.ExpiresIn <= 0)
                    {
                        if (this.Token.RefreshExpiration <= 0)
                        {
                            this.Token = GetAuthToken(this.Username, this.Password, ProxySettings);
                        }
                        else
                        {
                            this.Token = RefreshToken( Token, ProxySettings);
                        }
                    }
                }
                return CheckHealth();
            }
        }

        /// <summary>
        /// Like GetAuthToken, this request uses the proxy settings.
        /// </summary>
        private Token RefreshToken(Token token, ProxySettings proxySettings)
        {

            var client = new RestClient(Environment.GetEnvironmentVariable("FILEEXCHANGE_AUTH_URL") ?? "https://auth.fileexchange.example/realms/main") { Proxy = (WebProxy)proxySettings };
            var request = new RestRequest("/protocol/openid-connect/token", Method.POST);
            request.AddHeader("content-type", "application/x-www-form-urlencoded");
            request.AddParameter("application/x-www-form-urlencoded", "grant_type=refresh_token" +
                                                                    "&client_id=YOUR_CLIENT_ID" +
                                                                    "&refresh_token=" + token.RefreshToken, ParameterType.RequestBody);
            var response = client.Execute(request);

            // An error reply still deserializes; the token then has a null access token and zero
            // lifetimes, as it has after an empty or unparsable reply.
            TokenResponse tokenResponse = null;
            try
            {
                tokenResponse = JsonConvert.DeserializeObject<TokenResponse>(response.Content);
            }
            catch (JsonException)
            {
            }

            // A failed refresh yields a token whose lifetimes are both zero. The following
            // CheckHealth then returns false, and the next IsValid read finds the refresh lifetime
            // used up and logs in with the password.
            return new Token(tokenResponse ?? new TokenResponse());
        }

        /// <summary>
        /// Logs in through the password grant; username and password are URL-escaped, and null
        /// counts as empty.
        /// </summary>
        public static Token GetAuthToken(string username, string password,  ProxySettings proxySettings)
        {
            var request = new RestRequest("/protocol/openid-connect/token", Method.POST);
            request.AddHeader("Content-Type", "application/x-www-form-urlencoded");
            request.AddParameter("application/x-www-form-urlencoded", "grant_type=password" +
                                                                      "&client_id=YOUR_CLIENT_ID" +
                                                                      "&password=" + Uri.EscapeDataString(password ?? string.Empty) +
                                                                      "&username=" + Uri.EscapeDataString(username ?? string.Empty), ParameterType.RequestBody);
            var client = new RestClient(Environment.GetEnvironmentVariable("FILEEXCHANGE_AUTH_URL") ?? "https://auth.fileexchange.example/realms/main") { Proxy = (WebProxy)proxySettings };
            var response = client.Execute(request);

            // An empty or unparsable reply gives a token without an access token, as a refusal does.
            TokenResponse tokenResponse = null;
            try
            {
                tokenResponse = JsonConvert.DeserializeObject<TokenResponse>(response.Content);
            }
            catch (JsonException)
            {
            }

            return new Token(tokenResponse ?? new TokenResponse());
        }

        private bool CheckHealth()
        {
            try
            {
                // Building the configuration first matters here. Reading Token.AccessToken inside
                // it may refresh an expired token and move ExpiresIn above zero before the check
                // below. If that refresh returns no access token, ExpiresIn stays at or below zero
                // and false is returned without sending a request.
                var apiConfiguration = ApiHelper.BuildConfiguration(this, ProxySettings);
                if (this.Token != null)
                {
                    if (this.Token.ExpiresIn <= 0)
                    {
                        return false;
                    }
                }

                // The timeout is set on this per-check configuration only, so it affects nothing
                // but the health probe.
                apiConfiguration.Timeout = 1000;
                new HealthApi(apiConfiguration).Health();
                return true;
            }
            catch (ApiException ae)
            {
                // The logged expiration times are computed back from the remaining seconds, so
                // they appear as absolute UTC times.
                var currentTime = DateTime.UtcNow;
                if (this.Token != null)
                {
                Logger?.LogError("Error: {error_message} token expiration date: {expiration_date} refresh expiration date: {refresh_expiration_date}", ae.Message, currentTime.AddSeconds(this.Token.ExpiresIn), currentTime.AddSeconds(this.Token.RefreshExpiration));
            }
                else
                {
                    Logger?.LogError("Error: {error_message}. Using Username {username}", ae.Message, this.Username);
                }
                return false;
            }
            catch
            {
                Logger?.LogError("Unhandled exception in CheckHealth()");
                return false;
            }
        }

        /// <summary>
        /// Encrypted through Cryptography; a null password is encrypted as an empty string, so it
        /// loads back as an empty string.
        /// </summary>
        private byte[] EncodedPassword
            => Cryptography.Encode(Password);

        public Credentials()
        {
        }

        private Credentials(SerializationInfo info, StreamingContext context)
        {
            Username = info.GetString("Username");
            Password = Decode((byte[])info.GetValue("EncodedPassword", typeof(byte[])));
            // A token entry that cannot be read is ignored, and Token stays null.
            try
            {
                this.Token = (Token)info.GetValue("Token", typeof(Token));
            }
            catch
            {
            }
        }

        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.SerializationFormatter)]
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("Username", Username);
            info.AddValue("EncodedPassword", EncodedPassword);
            info.AddValue("Token", this.Token);
        }

        /// <summary>
        /// A password that cannot be decrypted, such as one saved on another machine, loads as null
        /// rather than failing the whole load.
        /// </summary>
        private string Decode(byte[] data)
        {
            try
            {
                return Cryptography.Decode(data);
            }
            catch
            {
                if (decryptionErrorCount++ == 0)
                {
                    PasswordDecryptionFailed.Invoke(this, EventArgs.Empty);
                }
                return null;
            }
        }
    }
}
