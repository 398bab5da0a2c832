using System.Collections.Generic;
using System.Linq;
using System.Net;

namespace Gartenia.Api.FileExchange.Client.Client
{
    /// <summary>
    /// The settings of an API class: address, credentials, headers, proxy and timeout.
    /// </summary>
    public class Configuration : IReadableConfiguration
    {
        /// <summary>
        /// A status of 400 or more gives an ApiException with that code, carrying a Retry-After
        /// header in its Data; no answer at all gives code 0 with the transport's error text.
        /// </summary>
        public static readonly ExceptionFactory DefaultExceptionFactory = (methodName, response) =>
        {
            var status = (int)response.StatusCode;
            if (status >= 400)
            {
                var exception = new ApiException(status, string.Format("Error calling {0}: {1}", methodName, response.RawContent));
                if (response.Headers.TryGetValue("Retry-After", out IList<string> retryAfter))
                {
                    exception.Data["Retry-After"] = retryAfter.First();
                }
                return exception;
            }
            if (status == 0)
            {
                return new ApiException(status, response.ErrorText);
            }
            return null;
        };

        public string BasePath { get; set; }
        public string UserAgent { get; set; }
        public IDictionary<string, string> DefaultHeaders { get; set; } = new Dictionary<string, string>();
        public string Username { get; set; }
        public string Password { get; set; }
        public WebProxy Proxy { get; set; }
        public int Timeout { get; set; } = 100000;

        /// <summary>
        /// Values set in second win over those of first; the default headers of both are kept.
        /// </summary>
        public static IReadableConfiguration MergeConfigurations(IReadableConfiguration first, IReadableConfiguration second)
        {
            var headers = new Dictionary<string, string>(first.DefaultHeaders);
            foreach (var header in second.DefaultHeaders)
            {
                headers[header.Key] = header.Value;
            }

            return new Configuration
            {
                BasePath = second.BasePath ?? first.BasePath,
                UserAgent = second.UserAgent ?? first.UserAgent,
                DefaultHeaders = headers,
                Username = second.Username ?? first.Username,
                Password = second.Password ?? first.Password,
                Proxy = second.Proxy ?? first.Proxy,
                Timeout = second.Timeout
            };
        }
    }
}
