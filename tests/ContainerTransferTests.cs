using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Gartenia.Tools.TachoSync.Communication;
using Gartenia.Tools.TachoSync.Models;
using Microsoft.Extensions.Logging.Abstractions;
using Xunit;

namespace Tests
{
    public class ContainerTransferTests
    {
        /// <summary>
        /// A new, empty folder under the temp path, named with a GUID so that tests don't share
        /// one.
        /// </summary>
        internal static string NewFolder()
            => System.IO.Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "transfer-" + Guid.NewGuid().ToString("N"))).FullName;

        internal static TachoSyncAccountSettings Account(string password, string company, string downloadFolder, string uploadFolder, string fallbackCompanyIdent)
        {
            var account = new TachoSyncAccountSettings(
                new Credentials { Username = StandIn.User, Password = password },
                new Gartenia.Tools.TachoSync.Models.Directory(downloadFolder),
                new List<Gartenia.Tools.TachoSync.Models.Directory> { new Gartenia.Tools.TachoSync.Models.Directory(uploadFolder) })
            {
                FallbackCompanyIdent = fallbackCompanyIdent
            };
            // The company ident is used both as the key and as the display name.
            account.Companies.Add(company, company);
            return account;
        }

        static Task Download(TachoSyncAccountSettings account)
            => new ContainerDownloader(new Settings { AccountSettings = new List<TachoSyncAccountSettings> { account } }, CancellationToken.None, NullLoggerFactory.Instance).RunAsync();

        static Task Upload(TachoSyncAccountSettings account)
            => new ContainerUploader(new Settings { AccountSettings = new List<TachoSyncAccountSettings> { account } }, CancellationToken.None, NullLoggerFactory.Instance).RunAsync();

        [Fact]
        public async Task SecondDownloadFetchesOnlyNewContainers()
        {
            // c.json has another format and is expected not to be downloaded.
            var company = StandIn.Company("a.ddd", "b.ddd", "c.json");
            var downloadFolder = NewFolder();
            var account = Account(StandIn.Password, company, downloadFolder, null, null);

            await Download(account);
            var first = System.IO.Directory.GetFiles(downloadFolder).Select(Path.GetFileName).OrderBy(n => n).ToList();
            // Written now, while StandIn.Company dated a and b an hour back, so d sorts after them
            // and falls beyond the two containers already fetched.
            File.WriteAllText(Path.Combine(StandIn.DataFolder, company, "d.ddd"), "d");
            // Emptying the download folder makes the second listing show only what the second pass
            // fetched.
            System.IO.Directory.Delete(downloadFolder, true);
            System.IO.Directory.CreateDirectory(downloadFolder);
            await Download(account);

            Assert.Equal(new[] { "a.ddd", "b.ddd" }, first);
            Assert.Equal(new[] { "d.ddd" }, System.IO.Directory.GetFiles(downloadFolder).Select(Path.GetFileName));
            // Three containers fetched in all, two in the first pass and one in the second, give
            // offset 3 for the company.
            Assert.Equal(3, account.CompanyOffsets[company]);
        }

        [Fact]
        public async Task AccountWithWrongPasswordDownloadsNothing()
        {
            var company = StandIn.Company("a.ddd");
            var downloadFolder = NewFolder();
            var account = Account("wrong", company, downloadFolder, null, null);

            await Download(account);

            Assert.Empty(System.IO.Directory.GetFiles(downloadFolder));
            Assert.Empty(account.CompanyOffsets);
        }

        [Fact]
        public async Task UploadStoresFilesUnderTheFallbackCompanyAndRemovesThem()
        {
            var company = StandIn.Company();
            var uploadFolder = NewFolder();
            File.WriteAllText(Path.Combine(uploadFolder, "x.ddd"), "x");
            File.WriteAllText(Path.Combine(uploadFolder, "y.ddd"), "y");

            await Upload(Account(StandIn.Password, company, null, uploadFolder, company));

            Assert.Empty(System.IO.Directory.GetFiles(uploadFolder));
            Assert.Equal("x", File.ReadAllText(Path.Combine(StandIn.DataFolder, company, "x.ddd")));
            Assert.Equal("y", File.ReadAllText(Path.Combine(StandIn.DataFolder, company, "y.ddd")));
        }

        [Fact]
        public async Task UploadWithoutFallbackCompanyLeavesTheFile()
        {
            var uploadFolder = NewFolder();
            File.WriteAllText(Path.Combine(uploadFolder, "x.ddd"), "x");

            await Upload(Account(StandIn.Password, StandIn.Company(), null, uploadFolder, null));

            Assert.Single(System.IO.Directory.GetFiles(uploadFolder));
        }
    }
}
