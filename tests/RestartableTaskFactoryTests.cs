/*
 * Checks how RestartableTaskFactory handles 429 answers: the wait before a retry, which task the
 * retries run on, cancellation during the wait, and other errors passing through. TooManyRequests
 * builds the exception the client gives for a 429, with Retry-After in its Data, as the client
 * tests show.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Gartenia.Api.FileExchange.Client.Client;
using Gartenia.Tools.TachoSync;
using Xunit;

namespace Tests
{
    public class RestartableTaskFactoryTests
    {
        static ApiException TooManyRequests(string retryAfter)
        {
            var exception = new ApiException(429, "Too Many Requests");
            if (retryAfter != null)
            {
                exception.Data["Retry-After"] = retryAfter;
            }
            return exception;
        }

        [Fact]
        public async Task TooManyRequestsIsRetriedAfterRetryAfterPlusOneSecond()
        {
            var calls = 0;
            var stopwatch = Stopwatch.StartNew();

            // calls++ == 0 is true on the first call only, so one 429 with Retry-After 0 is
            // followed by a success; the wait of 0 + 1 second is checked with 0.1 s of slack.
            var result = await RestartableTaskFactory<string>.Start(() => calls++ == 0 ? throw TooManyRequests("0") : "value", new CommonParameters(null, "test", CancellationToken.None));

            Assert.Equal("value", result);
            Assert.Equal(2, calls);
            Assert.True(stopwatch.Elapsed >= TimeSpan.FromSeconds(0.9));
        }

        [Fact]
        public async Task RetriesRunInOneTaskInsteadOfANewBlockingTaskEach()
        {
            var tasks = new System.Collections.Generic.List<int?>();

            var result = await RestartableTaskFactory<string>.Start(() =>
            {
                tasks.Add(Task.CurrentId);
                // Attempts one and two throw; the third returns.
                return tasks.Count < 3 ? throw TooManyRequests("0") : "value";
            }, new CommonParameters(null, "test", CancellationToken.None));

            // The first attempt's task, then one for all retries.
            Assert.Equal("value", result);
            Assert.Equal(2, tasks.Distinct().Count());
        }

        [Fact]
        public async Task CancellationDuringTheWaitGivesNull()
        {
            var cancellation = new CancellationTokenSource(TimeSpan.FromMilliseconds(200));

            // Every attempt throws 429, so only the cancellation after 200 ms can end the waiting
            // and retrying, and it must give null rather than an exception.
            var result = await RestartableTaskFactory<string>.Start(() => throw TooManyRequests(null), new CommonParameters(null, "test", cancellation.Token));

            Assert.Null(result);
        }

        [Fact]
        public async Task OtherExceptionComesOut()
        {
            var task = RestartableTaskFactory<string>.Start(() => throw new ApiException(500, "Internal Server Error"), new CommonParameters(null, "test", CancellationToken.None));

            // Flatten unwraps nested AggregateExceptions so that InnerException is the
            // ApiException itself.
            var exception = await Assert.ThrowsAnyAsync<AggregateException>(() => task);
            Assert.Equal(500, Assert.IsType<ApiException>(exception.Flatten().InnerException).ErrorCode);
        }
    }
}
