// Stand-in for the FileExchange REST service and its sign-in service, which can't be had here.
// It is not the real service: it serves the calls this project makes from a folder of container
// files (<data>/<company>/..., drivers/<driver>/ and vehicles/<vehicle>/ below it) and signs in
// the users named on its command line. The README says how to start it.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using Newtonsoft.Json.Linq;

namespace Stubs
{
    public class FileExchangeServer : IDisposable
    {
        const string ApiPath = "/FileExchange.rest/v2/";
        const string TokenPath = "/realms/main/protocol/openid-connect/token";
        const int AccessTokenLifetime = 300;
        const int RefreshTokenLifetime = 1800;

        readonly HttpListener listener = new HttpListener();
        readonly object gate = new object();
        readonly string dataFolder;
        readonly IDictionary<string, string> users;
        readonly ConcurrentDictionary<string, DateTime> accessTokens = new ConcurrentDictionary<string, DateTime>();
        readonly ConcurrentDictionary<string, DateTime> refreshTokens = new ConcurrentDictionary<string, DateTime>();

        public string ApiUrl { get; }
        public string AuthUrl { get; }

        /// <summary>
        /// Usage: FileExchangeServer &lt;port&gt; &lt;dataFolder&gt; &lt;user&gt;:&lt;password&gt; [...]
        /// </summary>
        static void Main(string[] args)
        {
            var users = args.Skip(2).Select(a => a.Split(new[] { ':' }, 2)).ToDictionary(p => p[0], p => p[1]);
            using (var server = new FileExchangeServer(int.Parse(args[0]), args[1], users))
            {
                server.Start();
                Console.WriteLine("API:     " + server.ApiUrl);
                Console.WriteLine("Sign-in: " + server.AuthUrl);
                Thread.Sleep(Timeout.Infinite);
            }
        }

        public FileExchangeServer(int port, string dataFolder, IDictionary<string, string> users)
        {
            this.dataFolder = dataFolder;
            this.users = users;
            ApiUrl = $"http://127.0.0.1:{port}{ApiPath}";
            AuthUrl = $"http://127.0.0.1:{port}/realms/main";
            // Any host, so that a request sent to it as a proxy for another host is answered too.
            listener.Prefixes.Add($"http://*:{port}/");
        }

        public void Start()
        {
            listener.Start();
            Task.Run(async () =>
            {
                while (listener.IsListening)
                {
                    var context = await listener.GetContextAsync();
                    var _ = Task.Run(() => Handle(context));
                }
            });
        }

        public void Dispose()
        {
            listener.Close();
        }

        void Handle(HttpListenerContext context)
        {
            var request = context.Request;
            var response = context.Response;
            try
            {
                var path = request.Url.AbsolutePath;
                if (request.HttpMethod == "POST" && path == TokenPath)
                {
                    SignIn(request, response);
                }
                else if (!path.StartsWith(ApiPath))
                {
                    Send(response, 404, "text/plain", "Not found");
                }
                else if (!IsAuthorised(request.Headers["Authorization"]))
                {
                    Send(response, 401, "text/plain", "Unauthorized");
                }
                else
                {
                    // One call at a time, so that a listing never reads a file being stored.
                    lock (gate)
                    {
                        Api(request, response, path.Substring(ApiPath.Length));
                    }
                }
            }
            catch (Exception e)
            {
                Send(response, 500, "text/plain", e.Message);
            }
        }

        /// <summary>
        /// grant_type=password with a known user, or refresh_token with an unexpired refresh token
        /// issued here, gives new tokens.
        /// </summary>
        void SignIn(HttpListenerRequest request, HttpListenerResponse response)
        {
            string body;
            using (var reader = new StreamReader(request.InputStream))
            {
                body = reader.ReadToEnd();
            }
            var form = HttpUtility.ParseQueryString(body);
            var granted = form["grant_type"] == "password"
                ? users.TryGetValue(form["username"] ?? string.Empty, out string password) && password == form["password"]
                : form["grant_type"] == "refresh_token" && IsUnexpired(refreshTokens, form["refresh_token"]);
            if (!granted)
            {
                Send(response, 401, "application/json", new JObject { ["error"] = "invalid_grant", ["error_description"] = "Invalid user credentials" }.ToString());
                return;
            }

            var accessToken = Guid.NewGuid().ToString("N");
            var refreshToken = Guid.NewGuid().ToString("N");
            accessTokens[accessToken] = DateTime.UtcNow.AddSeconds(AccessTokenLifetime);
            refreshTokens[refreshToken] = DateTime.UtcNow.AddSeconds(RefreshTokenLifetime);
            Send(response, 200, "application/json", new JObject
            {
                ["access_token"] = accessToken,
                ["expires_in"] = AccessTokenLifetime,
                ["refresh_token"] = refreshToken,
                ["refresh_expires_in"] = RefreshTokenLifetime
            }.ToString());
        }

        bool IsAuthorised(string authorization)
        {
            if (authorization == null)
            {
                return false;
            }
            if (authorization.StartsWith("Bearer "))
            {
                return IsUnexpired(accessTokens, authorization.Substring("Bearer ".Length));
            }
            if (authorization.StartsWith("Basic "))
            {
                var pair = Encoding.UTF8.GetString(Convert.FromBase64String(authorization.Substring("Basic ".Length))).Split(new[] { ':' }, 2);
                return pair.Length == 2 && users.TryGetValue(pair[0], out string password) && password == pair[1];
            }
            return false;
        }

        static bool IsUnexpired(ConcurrentDictionary<string, DateTime> tokens, string token)
            => token != null && tokens.TryGetValue(token, out DateTime expiration) && expiration > DateTime.UtcNow;

        void Api(HttpListenerRequest request, HttpListenerResponse response, string route)
        {
            var query = request.QueryString;
            var listing = Regex.Match(route, "^companies/([^/]+)/((drivers|vehicles)/)?containers$");
            var latest = Regex.Match(route, "^companies/([^/]+)/((drivers|vehicles)/[^/]+)/containers/latest$");
            if (request.HttpMethod == "GET" && route == "health")
            {
                Send(response, 200, "text/plain", "Healthy");
            }
            else if (request.HttpMethod == "GET" && route == "version")
            {
                Send(response, 200, "text/plain", "2");
            }
            else if (request.HttpMethod == "GET" && (listing.Success || latest.Success))
            {
                var match = listing.Success ? listing : latest;
                var company = Uri.UnescapeDataString(match.Groups[1].Value);
                if (!Directory.Exists(Path.Combine(dataFolder, company)))
                {
                    Send(response, 404, "text/plain", "Unknown company " + company);
                    return;
                }

                var files = Files(Path.Combine(dataFolder, company, Uri.UnescapeDataString(match.Groups[2].Value)), query["format"] ?? "JSON");
                if (latest.Success)
                {
                    if (files.Count == 0)
                    {
                        Send(response, 404, "text/plain", "No container");
                        return;
                    }
                    files = new List<FileInfo> { files.Last() };
                }
                else
                {
                    IEnumerable<FileInfo> selected = files;
                    if (query["from"] != null)
                    {
                        var from = DateTimeOffset.Parse(query["from"], CultureInfo.InvariantCulture).UtcDateTime;
                        selected = selected.Where(f => f.LastWriteTimeUtc > from);
                    }
                    if (query["till"] != null)
                    {
                        var till = DateTimeOffset.Parse(query["till"], CultureInfo.InvariantCulture).UtcDateTime;
                        selected = selected.Where(f => f.LastWriteTimeUtc < till);
                    }
                    selected = selected.Skip(int.Parse(query["offset"] ?? "0"));
                    if (query["limit"] != null)
                    {
                        selected = selected.Take(int.Parse(query["limit"]));
                    }
                    files = selected.ToList();
                }

                var containers = files.Select(f => new JObject { ["fileName"] = f.Name, ["content"] = File.ReadAllBytes(f.FullName) });
                Send(response, 200, "application/json", new JObject { ["containers"] = new JArray(containers) }.ToString());
            }
            else if (request.HttpMethod == "POST" && route == "containers")
            {
                // A real service reads the company from the container; this one always needs the
                // fallback company.
                if (request.Headers["x-api-version"] == null || query["fileName"] == null || query["fallbackCompanyIdent"] == null)
                {
                    Send(response, 400, "text/plain", "x-api-version, fileName and fallbackCompanyIdent are required");
                    return;
                }

                var folder = Path.Combine(dataFolder, query["fallbackCompanyIdent"]);
                Directory.CreateDirectory(folder);
                using (var file = File.Create(Path.Combine(folder, query["fileName"])))
                {
                    request.InputStream.CopyTo(file);
                }
                Send(response, 200, "text/plain", query["fileName"]);
            }
            else
            {
                Send(response, 404, "text/plain", "Not found");
            }
        }

        /// <summary>
        /// The files of that format below the folder, oldest first, then by name.
        /// </summary>
        static List<FileInfo> Files(string folder, string format)
        {
            if (!Directory.Exists(folder))
            {
                return new List<FileInfo>();
            }
            return new DirectoryInfo(folder).EnumerateFiles("*", SearchOption.AllDirectories)
                .Where(f => f.Extension.Equals("." + format, StringComparison.OrdinalIgnoreCase))
                .OrderBy(f => f.LastWriteTimeUtc).ThenBy(f => f.Name, StringComparer.Ordinal)
                .ToList();
        }

        static void Send(HttpListenerResponse response, int status, string contentType, string text)
        {
            var bytes = Encoding.UTF8.GetBytes(text);
            response.StatusCode = status;
            response.ContentType = contentType;
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.Close();
        }
    }
}
