/*
 * Describes an optional proxy with its address, port and login. It converts explicitly to a
 * WebProxy, which every outgoing request in these files uses, and the conversion yields null when
 * the proxy is off. IsValid tests the proxy with one request to the API's version endpoint. A null
 * port is saved as -1 and read back as null.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Runtime.Serialization;

namespace Gartenia.Tools.TachoSync.Models
{
    [Serializable]
    public class ProxySettings : ISerializable
    {
        public bool IsEnabled
        {
            get => isEnabled;
            // Turning the proxy off clears the address, port and login, so a disabled proxy is
            // saved without them.
            set
            {
                if (value == false)
                {
                    Address = null;
                    Port = null;
                    Credentials.Username = null;
                    Credentials.Password = null;
                }
                isEnabled = value;
            }
        }

        public string Address { get; set; }

        public int? Port { get; set; }

        public Credentials Credentials { get; } = new Credentials();

        private bool isEnabled;

        public ProxySettings()
        {
        }

        private ProxySettings(SerializationInfo info, StreamingContext context)
        {
            // Credentials already holds the initializer's empty instance at this point, so the
            // setter can clear its fields before the saved instance replaces it.
            IsEnabled = info.GetBoolean("IsEnabled");
            Address = info.GetString("Address");
            Credentials = (Credentials)info.GetValue("Credentials", typeof(Credentials));
            Port = info.GetInt32("Port");
            if (Port == -1)
            {
                Port = null;
            }
        }

        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.SerializationFormatter)]
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("IsEnabled", IsEnabled);
            info.AddValue("Address", Address);
            info.AddValue("Port", Port ?? -1);
            info.AddValue("Credentials", Credentials);
        }

        public bool IsValid()
        {
            if (!IsEnabled)
            {
                return true;
            }

            try
            {
                var handler = new HttpClientHandler { Proxy =  (WebProxy) this};
                using (var client = new HttpClient(handler))
                {
                    var result = client.GetAsync((Environment.GetEnvironmentVariable("FILEEXCHANGE_API_URL") ?? "https://api.fileexchange.example/FileExchange.rest/v2/") + "version").GetAwaiter().GetResult();
                    // The request carries no API credentials, so only a 401 Unauthorized status
                    // counts as proof that the proxy passed it on to the API. Any other status, or
                    // any exception, gives false.
                    return result.StatusCode == HttpStatusCode.Unauthorized;
                }
            }
            catch
            {
                return false;
            }
        }

        public static explicit operator WebProxy(ProxySettings proxySettings)
        {
            if (proxySettings == null || !proxySettings.IsEnabled)
            {
                return null;
            }
            // The port is appended to the address, so address A with port 8080 becomes A:8080.
            // Bypass on local is off and the bypass list is empty.
            return new WebProxy(proxySettings.Address + (proxySettings.Port.HasValue ? ":" + proxySettings.Port : string.Empty), false, new string[0],
                new NetworkCredential(proxySettings.Credentials.Username, proxySettings.Credentials.Password));
        }
    }
}
