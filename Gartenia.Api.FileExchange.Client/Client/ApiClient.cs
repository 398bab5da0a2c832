/*
 * Carries out the requests the API classes describe: each Get or Post, blocking or async, creates
 * a fresh RestClient from the stored base path and the call's configuration, turns the
 * RequestOptions into a RestRequest, executes it and wraps the RestSharp response in an
 * ApiResponse. Apart from the base path, nothing is kept between calls.
 */
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using RestSharp;

namespace Gartenia.Api.FileExchange.Client.Client
{
    /// <summary>
    /// Makes the HTTP requests of the API classes through RestSharp.
    /// </summary>
    public class ApiClient : ISynchronousClient, IAsynchronousClient
    {
        /// <summary>
        /// Set once by the constructor; every RestClient points at it, so a configuration's
        /// BasePath is not read again per call.
        /// </summary>
        private readonly string _baseUrl;

        public ApiClient(string basePath)
        {
            _baseUrl = basePath;
        }

        /// <summary>
        /// The four request methods differ only in HTTP method and in blocking or awaiting;
        /// ConfigureAwait(false) keeps the async continuation off the caller's synchronization
        /// context.
        /// </summary>
        public ApiResponse<T> Get<T>(string path, RequestOptions options, IReadableConfiguration configuration)
            => ToApiResponse<T>(NewClient(configuration).Execute(NewRequest(Method.GET, path, options, configuration)));

        public ApiResponse<T> Post<T>(string path, RequestOptions options, IReadableConfiguration configuration)
            => ToApiResponse<T>(NewClient(configuration).Execute(NewRequest(Method.POST, path, options, configuration)));

        public async Task<ApiResponse<T>> GetAsync<T>(string path, RequestOptions options, IReadableConfiguration configuration, CancellationToken cancellationToken = default(CancellationToken))
            => ToApiResponse<T>(await NewClient(configuration).ExecuteAsync(NewRequest(Method.GET, path, options, configuration), cancellationToken).ConfigureAwait(false));

        public async Task<ApiResponse<T>> PostAsync<T>(string path, RequestOptions options, IReadableConfiguration configuration, CancellationToken cancellationToken = default(CancellationToken))
            => ToApiResponse<T>(await NewClient(configuration).ExecuteAsync(NewRequest(Method.POST, path, options, configuration), cancellationToken).ConfigureAwait(false));

        /// <summary>
        /// Takes user agent, proxy and timeout in milliseconds from the configuration of this one
        /// call.
        /// </summary>
        private RestClient NewClient(IReadableConfiguration configuration)
        {
            return new RestClient(_baseUrl)
            {
                UserAgent = configuration.UserAgent,
                Proxy = configuration.Proxy,
                Timeout = configuration.Timeout
            };
        }

        private static RestRequest NewRequest(Method method, string path, RequestOptions options, IReadableConfiguration configuration)
        {
            var request = new RestRequest(path, method);
            foreach (var pathParameter in options.PathParameters)
            {
                // Each path value fills the {placeholder} of the same name.
                request.AddUrlSegment(pathParameter.Key, pathParameter.Value);
            }
            foreach (var queryParameter in options.QueryParameters)
            {
                // Every value of a key becomes its own query parameter, so a key holding a and b
                // is sent twice.
                foreach (var value in queryParameter.Value)
                {
                    request.AddQueryParameter(queryParameter.Key, value);
                }
            }
            // Configuration default headers are added first, then the request's own header values,
            // one by one.
            foreach (var header in configuration.DefaultHeaders)
            {
                request.AddHeader(header.Key, header.Value);
            }
            foreach (var header in options.HeaderParameters)
            {
                foreach (var value in header.Value)
                {
                    request.AddHeader(header.Key, value);
                }
            }
            if (options.Data != null)
            {
                // The body goes out with the first Content-Type header value as its type, so a
                // request with Data must set that header; without it the dictionary lookup throws
                // KeyNotFoundException.
                request.AddParameter(options.HeaderParameters["Content-Type"][0], options.Data, ParameterType.RequestBody);
            }
            return request;
        }

        /// <summary>
        /// A string answer is returned as it came, a JSON answer deserialized; a request that timed
        /// out has the error text "TimedOut".
        /// </summary>
        private static ApiResponse<T> ToApiResponse<T>(IRestResponse response)
        {
            var headers = new Multimap<string, string>();
            foreach (var header in response.Headers)
            {
                headers.Add(header.Name, header.Value?.ToString());
            }

            T data = default(T);
            // A string result takes the raw content unchanged, even for a JSON answer; other types
            // are deserialized only when the content type contains json, otherwise they stay
            // default, such as null for a class.
            if (typeof(T) == typeof(string))
            {
                data = (T)(object)response.Content;
            }
            else if (response.ContentType != null && response.ContentType.Contains("json"))
            {
                data = JsonConvert.DeserializeObject<T>(response.Content);
            }

            // Status and raw content are kept whatever the data came out as, so an exception
            // factory can still read them.
            return new ApiResponse<T>(response.StatusCode, headers, data, response.Content)
            {
                ErrorText = response.ResponseStatus == ResponseStatus.TimedOut ? response.ResponseStatus.ToString() : response.ErrorMessage
            };
        }
    }
}
