using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Gartenia.Api.FileExchange.Client.Api;
using Gartenia.Tools.TachoSync.Models;
using Microsoft.Extensions.Logging;

namespace Gartenia.Tools.TachoSync.Communication
{
    /// <summary>
    /// Runs one transfer at a time in the background over every account of the settings; the
    /// derived classes do the account's part.
    /// </summary>
    public abstract class ContainerTransfer
    {
        private readonly CancellationToken cancellationToken;
        private int isRunning;

        protected Settings Settings { get; }
        protected ILogger Logger { get; }

        /// <summary>
        /// True from the start of a run until it has ended.
        /// </summary>
        public bool IsRunning => Volatile.Read(ref isRunning) != 0;

        protected ContainerTransfer(Settings settings, CancellationToken cancellationToken, ILoggerFactory loggerFactory)
        {
            Settings = settings;
            this.cancellationToken = cancellationToken;
            Logger = loggerFactory.CreateLogger(GetType());
        }

        /// <summary>
        /// Starts a run in the background, or returns at once while a run is still going.
        /// </summary>
        public Task RunAsync()
        {
            if (Interlocked.CompareExchange(ref isRunning, 1, 0) != 0)
            {
                return Task.CompletedTask;
            }
            return Task.Run(() =>
            {
                try
                {
                    Run();
                }
                finally
                {
                    Volatile.Write(ref isRunning, 0);
                }
            });
        }

        private void Run()
        {
            foreach (var account in Settings?.AccountSettings ?? Enumerable.Empty<TachoSyncAccountSettings>())
            {
                if (cancellationToken.IsCancellationRequested)
                {
                    return;
                }
                try
                {
                    account.Credentials.ProxySettings = Settings.ProxySettings;
                    account.Credentials.Logger = Logger;
                    if (!account.Credentials.IsValid)
                    {
                        Logger.LogWarning("{0}: credentials are not valid, account skipped", account.Name);
                        continue;
                    }
                    var api = new ContainerApi(ApiHelper.BuildConfiguration(account.Credentials, Settings.ProxySettings));
                    Transfer(account, api, new CommonParameters(Logger, account.Name, cancellationToken));
                }
                catch (Exception exception)
                {
                    Logger.LogError(exception, "{0}: transfer failed", account.Name);
                }
            }
        }

        /// <summary>
        /// Transfers the account's containers; every API call goes through RestartableTaskFactory,
        /// whose null result means the run was cancelled.
        /// </summary>
        private protected abstract void Transfer(TachoSyncAccountSettings account, ContainerApi api, CommonParameters commons);
    }
}
