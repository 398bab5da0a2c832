/*
 * Contract for the task-returning GET and POST requests that ApiClient implements; each takes a
 * path, the request's options, the configuration for that call and an optional cancellation token.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Gartenia.Api.FileExchange.Client.Client
{
    /// <summary>
    /// Makes HTTP requests as tasks.
    /// </summary>
    public interface IAsynchronousClient
    {
        Task<ApiResponse<T>> GetAsync<T>(string path, RequestOptions options, IReadableConfiguration configuration, CancellationToken cancellationToken = default(CancellationToken));

        Task<ApiResponse<T>> PostAsync<T>(string path, RequestOptions options, IReadableConfiguration configuration, CancellationToken cancellationToken = default(CancellationToken));
    }
}
