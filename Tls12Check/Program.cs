using System;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace Tls1_2Check {
    /// <summary>
    /// Console check: one HTTPS GET decides whether the machine negotiates TLS 1.2 by default;
    /// there is no retry and no explicit protocol setting.
    /// </summary>
    class Program {
        static void Main(string[] args) {
            // Welcome
            Console.WriteLine("Copyright GARTENIA GmbH 2020");
            Console.WriteLine("TLS 1.2 Checking Tool");
            Console.WriteLine();

            // Ask for confirmation
            ConsoleKeyInfo key;
            // Keys other than Y or N repeat the question; case does not matter because ConsoleKey
            // ignores Shift.
            do {
                Console.WriteLine("Do you want to start the TLS test? (Y/N)");
                key = Console.ReadKey();
                Console.WriteLine();
            } while ((key.Key != ConsoleKey.Y) && (key.Key != ConsoleKey.N));

            // Start Test or Exit
            if (key.Key == ConsoleKey.N) {
                Console.WriteLine("Exiting Application...");
                Thread.Sleep(3000); // 3 Seconds
            }
            else {
                using (var client = new HttpClient()) {
                    try {
                        // using a valid url
                        client.GetAsync("https://demo.docusign.net/restapi/v2.1").GetAwaiter().GetResult();
                        Console.WriteLine("Your system is correctly configured to use TLS 1.2 as default.");
                    }
                    catch (TaskCanceledException) {
                        // HttpClient reports its timeout as a cancellation.
                        Console.WriteLine("The test server did not answer in time; the TLS test could not be completed.");
                    }
                    catch (HttpRequestException exception) {
                        // A failed name resolution or connection says nothing about TLS. Any other
                        // wrapped inner exception is reported as a TLS problem; without one,
                        // nothing is printed and the user goes straight to the exit prompt.
                        var webException = exception.InnerException as WebException;
                        if (exception.InnerException is SocketException || webException?.Status == WebExceptionStatus.NameResolutionFailure || webException?.Status == WebExceptionStatus.ConnectFailure) {
                            Console.WriteLine("The test server could not be reached (" + exception.InnerException.Message + "); the TLS test could not be completed.");
                        }
                        else if (exception.InnerException != null) {
                            // Call Failed
                            Console.WriteLine("Your OS is not configured to use TLS 1.2 as default.");
                            Console.WriteLine("This application is build against .net Framework 4.7.1");

                            Console.WriteLine("Please consult: https://docs.microsoft.com/en-us/dotnet/framework/network-programming/tls");
                        }
                    }
                }

                Console.WriteLine();
                Console.WriteLine("Please press any key to exit this application.");
                Console.ReadKey();
            }
        }
    }
}
