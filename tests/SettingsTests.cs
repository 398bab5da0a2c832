/*
 * Checks that Settings written with Save come back from Load with the account's credentials,
 * token, companies, offsets and folders. It also checks that a data file holding a type from
 * outside the assembly is refused and that a missing file gives null. Every test uses the one file
 * at Settings.DataPath, so the constructor, which xUnit runs before each test, removes that file
 * first.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Gartenia.Tools.TachoSync.Models;
using Xunit;

namespace Tests
{
    public class SettingsTests
    {
        public SettingsTests()
        {
            // File.Delete does nothing when the file is missing but throws when its folder is, so
            // the folder is made first.
            System.IO.Directory.CreateDirectory(Path.GetDirectoryName(Settings.DataPath));
            File.Delete(Settings.DataPath);
        }

        [Fact]
        public void SaveThenLoadGivesTheAccountBack()
        {
            var credentials = new Credentials { Username = StandIn.User, Password = StandIn.Password, Token = Credentials.GetAuthToken(StandIn.User, StandIn.Password, null) };
            // The second upload folder has an empty path and is expected to be dropped, leaving
            // only "up" after loading.
            var account = new TachoSyncAccountSettings(credentials, new Gartenia.Tools.TachoSync.Models.Directory("down"), new List<Gartenia.Tools.TachoSync.Models.Directory> { new Gartenia.Tools.TachoSync.Models.Directory("up"), new Gartenia.Tools.TachoSync.Models.Directory("") })
            {
                FallbackCompanyIdent = "F1"
            };
            account.Companies.Add("C1", "Company 1");
            account.CompanyOffsets.Add("C1", 5);

            new Settings { AccountSettings = new List<TachoSyncAccountSettings> { account } }.Save();
            var loaded = Settings.Load().AccountSettings.Single();

            // The password must come back, yet must not appear in the file as plain text.
            Assert.DoesNotContain(StandIn.Password, File.ReadAllText(Settings.DataPath));
            Assert.Equal(StandIn.User, loaded.Credentials.Username);
            Assert.Equal(StandIn.Password, loaded.Credentials.Password);
            Assert.Equal(credentials.Token.AccessToken, loaded.Credentials.Token.AccessToken);
            Assert.Equal(credentials.Token.RefreshToken, loaded.Credentials.Token.RefreshToken);
            Assert.Equal("F1", loaded.FallbackCompanyIdent);
            Assert.Equal("Company 1", loaded.Companies["C1"]);
            Assert.Equal(5, loaded.CompanyOffsets["C1"]);
            Assert.Equal("down", loaded.DownloadPath.Path);
            Assert.Equal("up", loaded.UploadPaths.Single().Path);
        }

        [Fact]
        public void TypeFromOutsideTheAssemblyIsRefused()
        {
            using (var stream = File.Create(Settings.DataPath))
            {
                // System.Version can be serialized but is not a type of this program, so Load must
                // refuse it instead of returning it.
                new BinaryFormatter().Serialize(stream, new System.Version(1, 0));
            }

            Assert.Throws<SerializationException>(() => Settings.Load());
        }

        [Fact]
        public void NoFileGivesNull()
        {
            Assert.Null(Settings.Load());
        }
    }
}
