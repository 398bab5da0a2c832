/*
 * Tests the worker service end to end through the settings file at Settings.DataPath and the log
 * messages it writes. Each test starts with that file deleted, saves settings or leaves none,
 * starts the worker, stops it, and then checks the folders, the reloaded settings and the recorded
 * log lines. The logger factory hands out itself, so every message from any category ends up in
 * one queue.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Gartenia.Tools.TachoSync.Models;
using Gartenia.Tools.TachoSync.Service;
using Microsoft.Extensions.Logging;
using Xunit;

namespace Tests
{
    public class WorkerServiceTests
    {
        /// <summary>
        /// Keeps every message logged through it.
        /// </summary>
        class RecordingLoggerFactory : ILoggerFactory, ILogger
        {
            /// <summary>
            /// A concurrent queue lets the worker enqueue messages from its own threads while the
            /// test thread polls the queue.
            /// </summary>
            internal readonly ConcurrentQueue<string> Messages = new ConcurrentQueue<string>();

            /// <summary>
            /// Returning the same instance for every category sends all messages into one queue.
            /// </summary>
            public ILogger CreateLogger(string categoryName) => this;
            public void AddProvider(ILoggerProvider provider) { }
            public void Dispose() { }
            public IDisposable BeginScope<TState>(TState state) => null;
            public bool IsEnabled(LogLevel logLevel) => true;
            public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception exception, Func<TState, Exception, string> formatter)
                => Messages.Enqueue(formatter(state, exception));
        }

        public WorkerServiceTests()
        {
            // xUnit builds a new instance for each test, so each test starts without saved
            // settings. The directory is created first because File.Delete throws when the
            // directory is missing.
            System.IO.Directory.CreateDirectory(Path.GetDirectoryName(Settings.DataPath));
            File.Delete(Settings.DataPath);
        }

        [Fact]
        public async Task SyncsTheSavedAccountAndSavesTheOffsetsOnStop()
        {
            var company = StandIn.Company("a.ddd", "b.ddd");
            var fallbackCompany = StandIn.Company();
            var downloadFolder = ContainerTransferTests.NewFolder();
            var uploadFolder = ContainerTransferTests.NewFolder();
            File.WriteAllText(Path.Combine(uploadFolder, "up.ddd"), "up");
            var account = ContainerTransferTests.Account(StandIn.Password, company, downloadFolder, uploadFolder, fallbackCompany);
            // A short interval, so that an account skipped by a slow first health check is taken
            // up again at the next tick.
            new Settings { UpdateInterval = TimeSpan.FromSeconds(1), AccountSettings = new List<TachoSyncAccountSettings> { account } }.Save();
            var loggerFactory = new RecordingLoggerFactory();
            var worker = new WorkerService(loggerFactory);

            await worker.StartAsync(CancellationToken.None);
            var stopwatch = Stopwatch.StartNew();
            // This waits until one message ends with "downloaded" and another with "uploaded",
            // giving up after 30 seconds without failing; a timeout shows up in the assertions
            // below.
            while (!(loggerFactory.Messages.Any(m => m.EndsWith("downloaded")) && loggerFactory.Messages.Any(m => m.EndsWith("uploaded"))) && stopwatch.Elapsed < TimeSpan.FromSeconds(30))
            {
                await Task.Delay(100);
            }
            await worker.StopAsync(CancellationToken.None);

            Assert.Equal(new[] { "a.ddd", "b.ddd" }, System.IO.Directory.GetFiles(downloadFolder).Select(Path.GetFileName).OrderBy(n => n));
            Assert.Empty(System.IO.Directory.GetFiles(uploadFolder));
            Assert.Equal("up", File.ReadAllText(Path.Combine(StandIn.DataFolder, fallbackCompany, "up.ddd")));
            // Reloading from disk checks the offset that was saved, not the worker's copy in
            // memory.
            Assert.Equal(2, Settings.Load().AccountSettings.Single().CompanyOffsets[company]);
        }

        [Fact]
        public async Task WithoutConfigurationOnlyWarns()
        {
            var loggerFactory = new RecordingLoggerFactory();
            var worker = new WorkerService(loggerFactory);

            await worker.StartAsync(CancellationToken.None);
            await worker.StopAsync(CancellationToken.None);

            Assert.Contains(loggerFactory.Messages, m => m.StartsWith("Configuration not found"));
            // Without settings, the worker must log the warning, must not log its starting message
            // and must not create a settings file.
            Assert.DoesNotContain("Worker-service starting.", loggerFactory.Messages);
            Assert.False(File.Exists(Settings.DataPath));
        }
    }
}
