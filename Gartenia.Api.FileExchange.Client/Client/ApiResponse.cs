using System.Net;

namespace Gartenia.Api.FileExchange.Client.Client
{
    /// <summary>
    /// What an exception factory reads of a response, whatever its data type.
    /// </summary>
    public interface IApiResponse
    {
        HttpStatusCode StatusCode { get; }
        Multimap<string, string> Headers { get; }
        string RawContent { get; }
        string ErrorText { get; }
    }

    /// <summary>
    /// A response with its status, headers, deserialized data and raw content.
    /// </summary>
    public class ApiResponse<T> : IApiResponse
    {
        public HttpStatusCode StatusCode { get; }
        public Multimap<string, string> Headers { get; }
        public T Data { get; }
        public string RawContent { get; }

        /// <summary>
        /// The transport's error when no answer came; "TimedOut" for a request that timed out.
        /// </summary>
        public string ErrorText { get; set; }

        public ApiResponse(HttpStatusCode statusCode, Multimap<string, string> headers, T data, string rawContent)
        {
            StatusCode = statusCode;
            Headers = headers;
            Data = data;
            RawContent = rawContent;
        }
    }
}
