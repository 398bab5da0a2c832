using System.Collections;

namespace Gartenia.Tools.TachoSync.Service
{
    partial class Program
    {
        /// <summary>
        /// Installs the service; the arguments are installer switches that follow the assembly path.
        /// </summary>
        private static void InstallService(string[] args)
        {
            using (var installer = BuildInstaller(args))
            {
                installer.Install(new Hashtable());
            }
        }

        private static void UninstallService()
        {
            using (var installer = BuildInstaller())
            {
                installer.Uninstall(null);
            }
        }
    }
}
