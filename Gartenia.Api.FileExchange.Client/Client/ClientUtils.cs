using System;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Gartenia.Api.FileExchange.Client.Client
{
    /// <summary>
    /// Helpers the API classes build their requests with.
    /// </summary>
    public static class ClientUtils
    {
        /// <summary>
        /// JSON when offered, else the first type; null when there is none.
        /// </summary>
        public static string SelectHeaderContentType(string[] contentTypes)
        {
            if (contentTypes.Length == 0)
            {
                return null;
            }
            return contentTypes.FirstOrDefault(IsJsonMime) ?? contentTypes[0];
        }

        /// <summary>
        /// JSON when accepted, else all types joined; null when there is none.
        /// </summary>
        public static string SelectHeaderAccept(string[] accepts)
        {
            if (accepts.Length == 0)
            {
                return null;
            }
            return accepts.Contains("application/json", StringComparer.OrdinalIgnoreCase) ? "application/json" : string.Join(",", accepts);
        }

        /// <summary>
        /// A DateTimeOffset is written in ISO 8601, anything else in the invariant culture.
        /// </summary>
        public static string ParameterToString(object obj)
        {
            if (obj is DateTimeOffset dateTimeOffset)
            {
                return dateTimeOffset.ToString("o", CultureInfo.InvariantCulture);
            }
            return Convert.ToString(obj, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The value as the one entry of a multimap under its name.
        /// </summary>
        public static Multimap<string, string> ParameterToMultiMap(string collectionFormat, string name, object value)
        {
            var parameters = new Multimap<string, string>();
            parameters.Add(name, ParameterToString(value));
            return parameters;
        }

        public static string Base64Encode(string text)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
        }

        private static bool IsJsonMime(string mime)
        {
            return mime.IndexOf("json", StringComparison.OrdinalIgnoreCase) >= 0;
        }
    }
}
