/*
 * Bundles a logger, an account name and a cancellation token into one read-only object, so they
 * travel together as a single argument.
 */
using Microsoft.Extensions.Logging;
using System.Threading;

namespace Gartenia.Tools.TachoSync
{
    internal class CommonParameters
    {
        internal ILogger Logger { get; }
        internal string AccountName { get; }
        internal CancellationToken CancellationToken { get; }

        /// <summary>
        /// Nothing is null-checked here; the retry factory logs through Logger with ?. so it
        /// tolerates a null logger.
        /// </summary>
        internal CommonParameters(ILogger logger, string accountName, CancellationToken cancellationToken)
        {
            this.Logger = logger;
            this.AccountName = accountName;
            this.CancellationToken = cancellationToken;
        }
    }
}
