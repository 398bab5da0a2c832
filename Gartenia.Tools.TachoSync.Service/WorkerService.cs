/*
 * Runs the periodic synchronisation as a hosted background job. The constructor loads Settings and
 * builds a downloader and an uploader that share one cancellation token owned here; StartAsync
 * enables a timer only when settings loaded, and each tick starts a download pass and an upload
 * pass. StopAsync saves settings, halts and disposes the timer, cancels the shared token, then
 * waits until neither worker reports IsRunning.
 */
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Gartenia.Tools.TachoSync.Models;
using Gartenia.Tools.TachoSync.Communication;

namespace Gartenia.Tools.TachoSync.Service
{
    class WorkerService : IHostedService
    {
        private readonly CancellationTokenSource cancellationTokenSource = new CancellationTokenSource();
        private readonly ILogger<WorkerService> logger;
        private readonly Settings settings;
        private readonly Timer timer;
        private readonly ContainerDownloader containerDownloader;
        private readonly ContainerUploader containerUploader;

        public WorkerService(ILoggerFactory loggerFactory)
        {
            logger = loggerFactory.CreateLogger<WorkerService>();
            logger.LogInformation($"service started");

            // The handler is attached to a static event, so it is added again each time a
            // WorkerService is constructed.
            Credentials.PasswordDecryptionFailed += (o, e) => logger.LogError($"could not decrypt passwords from config. Please fix this by updating the passwords using the Configurator.");

            try
            {
                settings = Settings.Load();
            }
            catch (Exception exception)
            {
                logger.LogError(exception, $"Error loading configuration:");

                // Each nested cause is logged on its own, walking the chain until an exception has
                // no inner exception.
                while (exception.InnerException != null)
                {
                    exception = exception.InnerException;
                    logger.LogError(exception, String.Empty);
                }
            }
            
            // A due time of Timeout.Infinite creates the timer disabled; it fires only after
            // StartAsync calls Change.
            timer = new Timer(DoWork, null, Timeout.Infinite, 0);
            containerDownloader = new ContainerDownloader(settings, cancellationTokenSource.Token, loggerFactory);
            containerUploader = new ContainerUploader(settings, cancellationTokenSource.Token, loggerFactory);
        
        }

        
        public Task StartAsync(CancellationToken stoppingToken)
        {
            // When loading failed, settings stays null, the timer is never enabled, and the worker
            // only logs a warning.
            if (settings == null) {
                logger.LogWarning($"Configuration not found. Please configure using TachoSync-Configurator before starting the TachoSync-Service");
            } else {
                logger.LogInformation("Worker-service starting.");
                // A due time of zero fires the first tick immediately, then repeats every
                // UpdateInterval.
                timer.Change(TimeSpan.Zero, settings.UpdateInterval);
            }

            return Task.CompletedTask;
        }

        private void DoWork(object state)
        {
            // The RunAsync calls are not awaited, so the callback returns once both are invoked;
            // StopAsync tracks their completion through IsRunning.
            containerDownloader.RunAsync();
            containerUploader.RunAsync();
        }

        public async Task StopAsync(CancellationToken stoppingToken)
        {
            logger.LogInformation($"Worker-service is stopping.");
            
            // The null-conditional skips saving when configuration never loaded.
            settings?.Save();

            timer?.Change(Timeout.Infinite, 0);
            timer?.Dispose();

            
            // Cancellation reaches both workers through the token they received in the
            // constructor.
            cancellationTokenSource.Cancel();

            // Polls once per second without consulting stoppingToken, so shutdown waits until both
            // workers clear IsRunning.
            while (containerDownloader.IsRunning || containerUploader.IsRunning)
            {
                await Task.Delay(1000);
            }
            

            logger.LogInformation($"Worker-service stopped.");
        }
    }
}
