/*
 * Sets the working directory to the executable's folder, then picks a mode from the first
 * argument: "--install" passes the remaining arguments to InstallService, "--uninstall" calls
 * UninstallService, and anything else runs a generic host as a Windows service with NLog logging
 * and WorkerService as its background job. BuildInstaller assembles a transacted installer that
 * registers the entry assembly as an automatically starting service under the LocalSystem account.
 */
using System;
using System.Configuration.Install;
using System.IO;
using System.Linq;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using NLog.Extensions.Logging;
using Gartenia.Tools.TachoSync.Models;
using System.Reflection;
using System.ServiceProcess;
using Directory = System.IO.Directory;

namespace Gartenia.Tools.TachoSync.Service
{
    partial class Program : System.Diagnostics.Process
    {

        static public void Main(string[] args)
        {
            // Relative paths then resolve next to the executable rather than against whatever
            // directory the process was started from.
            Directory.SetCurrentDirectory(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));

            // Only the first argument is checked, with an exact case-sensitive match; for
            // "--install /x" InstallService receives just ["/x"].
            if (args.Length != 0 && args[0].Equals("--install"))
            {
                InstallService(args.Skip(1).ToArray());
            }
            else if(args.Length != 0 && args[0].Equals("--uninstall"))
            { 
                UninstallService();
            }
            else
            {
                StartHost(args);
            }
        }

        protected static void StartHost(string[] args)
        {
            try
            {
                // Run blocks until the host shuts down; an OperationCanceledException raised
                // during shutdown is swallowed so Main simply returns.
                Host.CreateDefaultBuilder(args)
                .UseWindowsService()
                .ConfigureServices((services) =>
                {
                    services.AddLogging(loggingBuilder => loggingBuilder.AddNLog());
                    // The host calls StartAsync on this worker when it starts and StopAsync when
                    // it stops.
                    services.AddHostedService<TachoSync.Service.WorkerService>();
                })
                .Build()
                .Run();
            }
            catch (OperationCanceledException)
            { }
        }

        private static System.Configuration.Install.Installer BuildInstaller(params string[] args)
        {
            // service path must be quoted because it may contain whitespace
            var serviceArgs = new string[] { "/assemblypath=\"" + Assembly.GetEntryAssembly().Location + "\"" };
            // Caller arguments follow the assembly path, so for args ["/x"] the context receives
            // the quoted assemblypath entry and then "/x".
            var arguments = serviceArgs.Concat(args).ToArray();

            var serviceInstaller = new ServiceInstaller
            {
                ServiceName = "Norvovik-TachoSync",
               
                StartType = ServiceStartMode.Automatic,
            };

            var processInstaller = new ServiceProcessInstaller
            {
                Account = ServiceAccount.LocalSystem,
            };

            // Both installers run inside one transaction, so if either fails the completed steps
            // are rolled back.
            return new TransactedInstaller
            {
                Installers =
                {
                    processInstaller,
                    serviceInstaller,
                    
                },
                Context = new InstallContext(null, arguments),
                
            };
        }


        /// <summary>
        /// Uninstalling comes first so the following install does not collide with an existing
        /// registration.
        /// </summary>
        private static void ReinstallService(string[] args)
        {
            // If the service already exists, remove it and install it again
            UninstallService();
            InstallService(args);
        }
    }
}
