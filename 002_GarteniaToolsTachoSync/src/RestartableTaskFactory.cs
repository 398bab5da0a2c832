using Gartenia.Api.FileExchange.Client.Client;
using Microsoft.Extensions.Logging;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Gartenia.Tools.TachoSync
{
    internal static class RestartableTaskFactory<T> where T : class
    {
        internal static Task<T> Start(Func<T> function, CommonParameters commons)
        {
            Task<T> task = Create(function, commons);
            task.Start();
            return task;
        }

        private static Task<T> Create(Func<T> function, CommonParameters commons)
        {
            return new Task<T>(() =>
            {
                if (commons.CancellationToken.IsCancellationRequested)
                {
                    return null;
                }
                return Task.Factory.StartNew<T>(() =>
                {
                    if (commons.CancellationToken.IsCancellationRequested)
                    {
                        return null;
                    }
                    try
                    {
                        return function.Invoke();
                    }
                    catch (ApiException e) when (e.ErrorCode == 429)
                    {
                        commons.Logger?.LogError("{0}: reached request-limit", commons.AccountName);
                        if (!e.Data.Contains("Retry-After") || !int.TryParse(e.Data["Retry-After"] as string, out int retryAfterInSeconds))
                        {
                            retryAfterInSeconds = 59;
                        }
                        // Waits one second past the server's suggested delay, which gives 60
                        // seconds when no usable Retry-After is present. Cancellation ends the
                        // wait early without throwing.
                        DelayAsync(TimeSpan.FromSeconds(retryAfterInSeconds + 1), commons.CancellationToken).GetAwaiter().GetResult();
                        // Null marks the attempt as failed, so BuildChild starts another one.
                        // Because null means retry, a function that legitimately returns null is
                        // called again until cancelled.
                        return null;
                    }
                    catch (ApiException e) when (e.Message.Equals("TimedOut"))
                    {
                        commons.Logger?.LogWarning("{0}: timed out", commons.AccountName);
                        // A timeout always waits one full minute before the retry.
                        DelayAsync(TimeSpan.FromMinutes(1), commons.CancellationToken).GetAwaiter().GetResult();
                        return null;
                    }
                    catch
                    {
                        // Any other exception propagates, and BuildChild's read of Result then
                        // rethrows it wrapped in an AggregateException.
                        throw;
                    }
                }, TaskCreationOptions.AttachedToParent).ContinueWith<T>(t => BuildChild(t, function, commons), TaskContinuationOptions.AttachedToParent).GetAwaiter().GetResult();
            }, TaskCreationOptions.AttachedToParent);
        }

        private static T BuildChild(Task<T> predecessor, Func<T> function, CommonParameters commons)
        {
            // Each retry is a fresh task that the current one blocks on, so the chain of blocked
            // threads grows by one per failed attempt.
            if (predecessor.Result == null)
            {
                // Once cancellation is requested, null is returned to the caller instead of
                // retrying.
                if (!commons.CancellationToken.IsCancellationRequested)
                {
                    return Start(function, commons).GetAwaiter().GetResult();
                }
            }
            return predecessor.Result;
        }

		private static async Task DelayAsync(TimeSpan delay, CancellationToken cancellationToken)
		{
            try
            {
                await Task.Delay(delay, cancellationToken);
            }
            catch (TaskCanceledException)
            {
            }
        }
    }
}
