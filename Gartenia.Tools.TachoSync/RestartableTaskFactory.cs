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
                Func<T> attempt = () =>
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
                        // Null marks the attempt as failed, so BuildChild runs another one.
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
                        // Any other exception propagates and ends the retries; of the first
                        // attempt, BuildChild's read of Result rethrows it wrapped in an
                        // AggregateException.
                        throw;
                    }
                };
                return Task.Factory.StartNew<T>(attempt, TaskCreationOptions.AttachedToParent).ContinueWith<T>(t => BuildChild(t, attempt, commons), TaskContinuationOptions.AttachedToParent).GetAwaiter().GetResult();
            }, TaskCreationOptions.AttachedToParent);
        }

        private static T BuildChild(Task<T> predecessor, Func<T> attempt, CommonParameters commons)
        {
            // Each retry runs on this thread after the one before it, so no chain of blocked
            // threads builds up however often an attempt fails.
            var result = predecessor.Result;
            // Once cancellation is requested, null is returned to the caller instead of
            // retrying.
            while (result == null && !commons.CancellationToken.IsCancellationRequested)
            {
                result = attempt();
            }
            return result;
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
