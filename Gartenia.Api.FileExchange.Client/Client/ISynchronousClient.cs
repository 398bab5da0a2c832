/*
 * Contract for blocking GET and POST requests, which HealthApi's Health call makes through its
 * Client property.
 */
namespace Gartenia.Api.FileExchange.Client.Client
{
    /// <summary>
    /// Makes blocking HTTP requests.
    /// </summary>
    public interface ISynchronousClient
    {
        ApiResponse<T> Get<T>(string path, RequestOptions options, IReadableConfiguration configuration);

        ApiResponse<T> Post<T>(string path, RequestOptions options, IReadableConfiguration configuration);
    }
}
