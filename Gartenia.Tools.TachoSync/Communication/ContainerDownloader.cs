/*
 * Fetches, for each company of an account, the containers past that company's saved offset, writes
 * each one into the download folder under its own file name, then advances the offset by the count
 * received. A null result from the restartable call ends the account's transfer.
 */
using System.IO;
using System.Threading;
using Gartenia.Api.FileExchange.Client.Api;
using Gartenia.Api.FileExchange.Client.Model;
using Gartenia.Tools.TachoSync.Models;
using Microsoft.Extensions.Logging;

namespace Gartenia.Tools.TachoSync.Communication
{
    /// <summary>
    /// Downloads each company's containers that are new since its offset into the account's
    /// download folder.
    /// </summary>
    public class ContainerDownloader : ContainerTransfer
    {
        public ContainerDownloader(Settings settings, CancellationToken cancellationToken, ILoggerFactory loggerFactory)
            : base(settings, cancellationToken, loggerFactory)
        {
        }

        private protected override void Transfer(TachoSyncAccountSettings account, ContainerApi api, CommonParameters commons)
        {
            foreach (var companyIdent in account.Companies.Keys)
            {
                // A company with no saved offset starts at 0, since TryGetValue leaves the out
                // value at its default.
                account.CompanyOffsets.TryGetValue(companyIdent, out int offset);
                var containerSet = RestartableTaskFactory<ContainerSet>.Start(() => api.GetCompaniesContainer(companyIdent, offset: offset, format: Settings.ContainerFormat), commons).GetAwaiter().GetResult();
                // Null means the run was cancelled; returning leaves the offsets of this and later
                // companies as they were.
                if (containerSet == null)
                {
                    return;
                }
                foreach (var container in containerSet.Containers)
                {
                    // An existing file of the same name is overwritten. If a write throws, the
                    // offset below is not advanced, so the same containers are fetched again next
                    // run; offset 5 with 3 containers written gives 8.
                    File.WriteAllBytes(Path.Combine(account.DownloadPath.Path, container.FileName), container.Content);
                }
                // The offset is saved with the settings, so the next run starts after these.
                account.CompanyOffsets[companyIdent] = offset + containerSet.Containers.Count;
                Logger.LogInformation("{0}: {1} container(s) of {2} downloaded", account.Name, containerSet.Containers.Count, companyIdent);
            }
        }
    }
}
