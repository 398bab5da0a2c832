/*
 * Sends every file of each upload folder of an account through StoreContainer and deletes the
 * local file once the call returns a result, so a file stays in place for a later run until it is
 * stored.
 */
using System.IO;
using System.Linq;
using System.Threading;
using Gartenia.Api.FileExchange.Client.Api;
using Gartenia.Tools.TachoSync.Models;
using Microsoft.Extensions.Logging;

namespace Gartenia.Tools.TachoSync.Communication
{
    /// <summary>
    /// Stores the files of the account's upload folders and deletes each one once it is stored.
    /// </summary>
    public class ContainerUploader : ContainerTransfer
    {
        public ContainerUploader(Settings settings, CancellationToken cancellationToken, ILoggerFactory loggerFactory)
            : base(settings, cancellationToken, loggerFactory)
        {
        }

        private protected override void Transfer(TachoSyncAccountSettings account, ContainerApi api, CommonParameters commons)
        {
            // Folders with a null or empty path are skipped.
            foreach (var uploadPath in account.UploadPaths.Where(o => !string.IsNullOrEmpty(o.Path)))
            {
                // Only files directly in the folder are taken, not those in subfolders.
                foreach (var file in System.IO.Directory.GetFiles(uploadPath.Path))
                {
                    var storedName = RestartableTaskFactory<string>.Start(() => api.StoreContainer("2", File.ReadAllBytes(file), account.FallbackCompanyIdent, Path.GetFileName(file)), commons).GetAwaiter().GetResult();
                    if (storedName == null)
                    {
                        // A null result means cancellation; this file and the remaining ones are
                        // kept for the next run.
                        return;
                    }
                    // Deleted only after the store call returns, so a failure thrown by it leaves
                    // the file in the folder.
                    File.Delete(file);
                    Logger.LogInformation("{0}: {1} uploaded", account.Name, file);
                }
            }
        }
    }
}
