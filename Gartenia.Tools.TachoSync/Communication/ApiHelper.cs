/*
 * Builds the client configuration for the file exchange API from saved credentials and optional
 * proxy settings. The base address comes from the FILEEXCHANGE_API_URL environment variable when
 * it is set. Authentication is either username and password or a bearer header, depending on
 * whether the credentials hold a token.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Reflection;
using Gartenia.Api.FileExchange.Client.Client;
using Gartenia.Tools.TachoSync.Models;

namespace Gartenia.Tools.TachoSync.Communication
{
    public static class ApiHelper
    {
        /// <summary>
        /// Read once from the entry assembly's name and sent as the user agent on every
        /// configuration built here.
        /// </summary>
        static readonly string UserAgent = Assembly.GetEntryAssembly().GetName().Name;

        public static Configuration BuildConfiguration(Credentials tachowebCredentials, ProxySettings proxySettings = null)
        {
            var apiConfiguration = new Configuration
            {
                BasePath = Environment.GetEnvironmentVariable("FILEEXCHANGE_API_URL") ?? "https://api.fileexchange.example/FileExchange.rest/v2/",
                UserAgent = UserAgent,
                DefaultHeaders = new Dictionary<string, string> { { "X-ClientId", "YOUR_CLIENT_ID" } }
            };

            // Without a token the client uses username and password. In the other branch, reading
            // Token.AccessToken can itself send a refresh request when the access token has
            // expired but the refresh token has not.
            if (tachowebCredentials.Token is null)
            {
                apiConfiguration.Username = tachowebCredentials.Username;
                apiConfiguration.Password = tachowebCredentials.Password;
            }
            else
            {
                apiConfiguration.DefaultHeaders.Add(HttpRequestHeader.Authorization.ToString(), "Bearer " + tachowebCredentials.Token.AccessToken);
            }

            // The explicit conversion gives null when the settings are null or disabled, so no
            // proxy is set in that case.
            apiConfiguration.Proxy = (WebProxy)proxySettings;

            return apiConfiguration;
        }
    }
}
