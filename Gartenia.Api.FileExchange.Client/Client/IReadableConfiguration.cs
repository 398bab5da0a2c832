using System.Collections.Generic;
using System.Net;

namespace Gartenia.Api.FileExchange.Client.Client
{
    /// <summary>
    /// The settings every request is made with.
    /// </summary>
    public interface IReadableConfiguration
    {
        string BasePath { get; }
        string UserAgent { get; }
        IDictionary<string, string> DefaultHeaders { get; }
        string Username { get; }
        string Password { get; }
        WebProxy Proxy { get; }

        /// <summary>
        /// Request timeout in milliseconds.
        /// </summary>
        int Timeout { get; }
    }
}
