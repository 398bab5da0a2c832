using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Gartenia.Api.FileExchange.Client.Api;
using Gartenia.Api.FileExchange.Client.Client;
using Stubs;

namespace Tests
{
    /// <summary>
    /// One stand-in server for all tests, with user alice:secret; the address settings point at it.
    /// Each test uses a company folder of its own.
    /// </summary>
    static class StandIn
    {
        internal static readonly string User = "alice";
        internal static readonly string Password = "secret";
        internal static readonly string DataFolder = Path.Combine(Path.GetTempPath(), "standin-" + Guid.NewGuid().ToString("N"));
        internal static readonly FileExchangeServer Server = Start();

        // What Answering accepts stays open until the test run is over, so that no garbage
        // collection closes a connection that is left without an answer.
        static readonly List<TcpClient> Accepted = new List<TcpClient>();

        static FileExchangeServer Start()
        {
            var server = new FileExchangeServer(FreePort(), DataFolder, new Dictionary<string, string> { { User, Password } });
            server.Start();
            Environment.SetEnvironmentVariable("FILEEXCHANGE_API_URL", server.ApiUrl);
            Environment.SetEnvironmentVariable("FILEEXCHANGE_AUTH_URL", server.AuthUrl);
            // The first request of a run is slow while both sides compile, and under Mono a
            // synchronous request waits for a free pool thread; a warm start and enough threads keep
            // the one-second health check of the tests from timing out.
            ThreadPool.SetMinThreads(16, 16);
            new HealthApi(new Configuration { BasePath = server.ApiUrl, Username = User, Password = Password }).Health();
            return server;
        }

        internal static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// A new company folder with the given files, written oldest first a minute apart.
        /// </summary>
        internal static string Company(params string[] relativePaths)
        {
            var company = "C" + Guid.NewGuid().ToString("N");
            var time = DateTime.UtcNow.AddHours(-1);
            Directory.CreateDirectory(Path.Combine(DataFolder, company));
            foreach (var relativePath in relativePaths)
            {
                var path = Path.Combine(DataFolder, company, relativePath);
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllText(path, relativePath);
                File.SetLastWriteTimeUtc(path, time = time.AddMinutes(1));
            }
            return company;
        }

        /// <summary>
        /// A local listener that answers the first request with the raw reply, or never when it is
        /// null; gives its address.
        /// </summary>
        internal static string Answering(string rawReply)
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Task.Run(() =>
            {
                var client = listener.AcceptTcpClient();
                lock (Accepted) Accepted.Add(client);
                var stream = client.GetStream();
                stream.Read(new byte[8192], 0, 8192);
                if (rawReply != null)
                {
                    var bytes = Encoding.ASCII.GetBytes(rawReply);
                    stream.Write(bytes, 0, bytes.Length);
                    client.Close();
                }
            });
            return $"http://127.0.0.1:{((IPEndPoint)listener.LocalEndpoint).Port}/";
        }
    }
}
