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
            // A refused sign-in does not throw; it gives a token whose AccessToken is null.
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
            // Zero seconds left marks the token as expired, so IsValid has to fetch a replacement
            // rather than accept it.
            expired.ExpiresIn = 0;
            var credentials = new Credentials { Username = StandIn.User, Password = StandIn.Password, Token = expired };

            Assert.True(credentials.IsValid);
            Assert.NotSame(expired, credentials.Token);
            Assert.True(credentials.Token.ExpiresIn > 0);
        }

        [Fact]
        public void IsValidRenewsAnExpiredTokenThroughTheProxy()
        {
            var expired = Credentials.GetAuthToken(StandIn.User, StandIn.Password, null);
            expired.ExpiresIn = 0;
            var port = new System.Uri(StandIn.Server.AuthUrl).Port;
            var credentials = new Credentials { Username = StandIn.User, Password = StandIn.Password, Token = expired, ProxySettings = new ProxySettings { IsEnabled = true, Address = "127.0.0.1", Port = port } };
            // Only the proxy reaches the sign-in service under this name.
            System.Environment.SetEnvironmentVariable("FILEEXCHANGE_AUTH_URL", $"http://auth.fileexchange.example:{port}/realms/main");
            try
            {
                Assert.True(credentials.IsValid);
                Assert.NotSame(expired, credentials.Token);
            }
            finally
            {
                System.Environment.SetEnvironmentVariable("FILEEXCHANGE_AUTH_URL", StandIn.Server.AuthUrl);
            }
        }

        [Fact]
        public void AFailedSignInOrRefreshGivesNoAccessToken()
        {
            var authUrl = StandIn.Server.AuthUrl;
            try
            {
                // An empty and an unparsable reply of the sign-in service.
                foreach (var reply in new[] { "HTTP/1.1 502 Bad Gateway\r\nContent-Length: 0\r\n\r\n", "HTTP/1.1 502 Bad Gateway\r\nContent-Type: text/html\r\nContent-Length: 6\r\n\r\n<html>" })
                {
                    // ExpiresIn -1 makes the access token stale, so reading AccessToken goes to
                    // the failing service and must give null instead of the old value or an
                    // exception.
                    var expired = new Token(new TokenResponse { AccessToken = "old", ExpiresIn = -1, RefreshToken = "refresh", RefreshExpiration = 60 });
                    // Each Answering listener replies to one request only, so every call gets a
                    // listener of its own.
                    System.Environment.SetEnvironmentVariable("FILEEXCHANGE_AUTH_URL", StandIn.Answering(reply));
                    Assert.Null(expired.AccessToken);

                    expired = new Token(new TokenResponse { AccessToken = "old", ExpiresIn = -1, RefreshToken = "refresh", RefreshExpiration = 60 });
                    System.Environment.SetEnvironmentVariable("FILEEXCHANGE_AUTH_URL", StandIn.Answering(reply));
                    Assert.False(new Credentials { Username = StandIn.User, Password = StandIn.Password, Token = expired }.IsValid);

                    System.Environment.SetEnvironmentVariable("FILEEXCHANGE_AUTH_URL", StandIn.Answering(reply));
                    // A first sign-in with the right password must also give no access token when
                    // the service fails.
                    Assert.Null(Credentials.GetAuthToken(StandIn.User, StandIn.Password, null).AccessToken);
                }
            }
            finally
            {
                System.Environment.SetEnvironmentVariable("FILEEXCHANGE_AUTH_URL", authUrl);
            }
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
                // FreePort releases the port it found, so nothing listens there and the proxy
                // check must fail.
                Assert.False(new ProxySettings { IsEnabled = true, Address = "127.0.0.1", Port = StandIn.FreePort() }.IsValid());
            }
            finally
            {
                System.Environment.SetEnvironmentVariable("FILEEXCHANGE_API_URL", StandIn.Server.ApiUrl);
            }
        }
    }
}
