using System.Collections.Generic;

namespace Gartenia.Api.FileExchange.Client.Client
{
    /// <summary>
    /// The parts of one request: path, query and header parameters and the body.
    /// </summary>
    public class RequestOptions
    {
        /// <summary>
        /// Values for the {placeholders} of the path.
        /// </summary>
        public Dictionary<string, string> PathParameters { get; set; } = new Dictionary<string, string>();

        public Multimap<string, string> QueryParameters { get; set; } = new Multimap<string, string>();

        public Multimap<string, string> HeaderParameters { get; set; } = new Multimap<string, string>();

        /// <summary>
        /// The body, sent with the Content-Type header parameter.
        /// </summary>
        public byte[] Data { get; set; }
    }
}
