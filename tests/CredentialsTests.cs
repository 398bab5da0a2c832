using Gartenia.Tools.TachoSync.Models;
using Xunit;

namespace Tests
{
    public class CredentialsTests
    {
        [Fact]
        public void GetAuthTokenSignsInOnlyWithTheRightPassword()
        {
            var token = Credentials.GetAuthToken(StandIn.User, StandIn.Password, null);
            var refused = Credentials.GetAuthToken(StandIn.User, "wrong", null);

            Assert.NotNull(token.AccessToken);
            Assert.True(token.ExpiresIn > 0);
            Assert.Null(refused.AccessToken);
        }

        [Fact]
        public void IsValidOnlyForTheRightPassword()
        {
            Assert.True(new Credentials { Username = StandIn.User, Password = StandIn.Password }.IsValid);
            Assert.False(new Credentials { Username = StandIn.User, Password = "wrong" }.IsValid);
        }

        [Fact]
        public void IsValidRenewsAnExpiredToken()
        {
            var expired = Credentials.GetAuthToken(StandIn.User, StandIn.Password, null);
            expired.ExpiresIn = 0;
            var credentials = new Credentials { Username = StandIn.User, Password = StandIn.Password, Token = expired };

            Assert.True(credentials.IsValid);
            Assert.NotSame(expired, credentials.Token);
            Assert.True(credentials.Token.ExpiresIn > 0);
        }

        [Fact]
        public void ProxyIsValidWhenDisabledOrWhenItAnswers()
        {
            // A loopback address never goes through a proxy, so the service is named by a host
            // that only the proxy can reach.
            var port = new System.Uri(StandIn.Server.ApiUrl).Port;
            System.Environment.SetEnvironmentVariable("FILEEXCHANGE_API_URL", $"http://api.fileexchange.example:{port}/FileExchange.rest/v2/");
            try
            {
                Assert.True(new ProxySettings { IsEnabled = false }.IsValid());
                Assert.True(new ProxySettings { IsEnabled = true, Address = "127.0.0.1", Port = port }.IsValid());
                Assert.False(new ProxySettings { IsEnabled = true, Address = "127.0.0.1", Port = StandIn.FreePort() }.IsValid());
            }
            finally
            {
                System.Environment.SetEnvironmentVariable("FILEEXCHANGE_API_URL", StandIn.Server.ApiUrl);
            }
        }
    }
}
