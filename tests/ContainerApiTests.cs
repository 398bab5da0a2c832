using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Gartenia.Api.FileExchange.Client.Api;
using Gartenia.Api.FileExchange.Client.Client;
using Xunit;

namespace Tests
{
    public class ContainerApiTests
    {
        static ContainerApi Api(string password = null)
            => new ContainerApi(new Configuration { BasePath = StandIn.Server.ApiUrl, Username = StandIn.User, Password = password ?? StandIn.Password });

        [Fact]
        public void CompanyListingHonoursOffsetLimitAndFormat()
        {
            var company = StandIn.Company("a.ddd", "b.json", "c.DDD", "drivers/D1/d.ddd", "e.ddd");

            var all = Api().GetCompaniesContainer(company, format: "DDD");
            var page = Api().GetCompaniesContainer(company, offset: 1, limit: 2, format: "ddd");
            var json = Api().GetCompaniesContainer(company);

            Assert.Equal(new[] { "a.ddd", "c.DDD", "d.ddd", "e.ddd" }, all.Containers.Select(c => c.FileName));
            Assert.Equal(new[] { "c.DDD", "d.ddd" }, page.Containers.Select(c => c.FileName));
            Assert.Equal("b.json", json.Containers.Single().FileName);
        }

        [Fact]
        public void LatestDriverContainerIsTheNewest()
        {
            // other.ddd is written last but sits under D2, so it must not count; of D1's two
            // files, new.ddd has the later write time.
            var company = StandIn.Company("drivers/D1/old.ddd", "drivers/D1/new.ddd", "drivers/D2/other.ddd");

            var latest = Api().GetLatestDriverContainer(company, "D1", "DDD");

            Assert.Equal("new.ddd", latest.Containers.Single().FileName);
        }

        [Fact]
        public async Task StoredFileComesBackWithTheSameBytes()
        {
            var company = StandIn.Company();
            // Includes values above 127, which a lossy text round trip would change.
            var bytes = new byte[] { 0, 1, 2, 250, 251, 252 };

            var stored = await Api().StoreContainerAsync("2", bytes, company, "upload.ddd");
            var listed = await Api().GetCompaniesContainerAsync(company, format: "DDD");

            Assert.Equal("upload.ddd", stored);
            Assert.Equal(bytes, listed.Containers.Single().Content);
            Assert.True(File.Exists(Path.Combine(StandIn.DataFolder, company, "upload.ddd")));
        }

        [Fact]
        public void MissingRequiredParameterThrows400BeforeAnyRequest()
        {
            // The address has no listener, so a request that went out would fail with code 0.
            var api = new ContainerApi(new Configuration { BasePath = $"http://127.0.0.1:{StandIn.FreePort()}/" });

            Assert.Equal(400, Assert.Throws<ApiException>(() => api.GetCompaniesContainer(null)).ErrorCode);
            Assert.Equal(400, Assert.Throws<ApiException>(() => api.StoreContainer("2", null)).ErrorCode);
        }

        [Fact]
        public void WrongPasswordGives401()
        {
            var company = StandIn.Company("a.ddd");

            Assert.Equal(401, Assert.Throws<ApiException>(() => Api("wrong").GetCompaniesContainer(company)).ErrorCode);
        }

        [Fact]
        public void TooManyRequestsCarriesRetryAfter()
        {
            // A raw reply with no body; only the status line and the Retry-After header matter.
            var api = new ContainerApi(new Configuration { BasePath = StandIn.Answering("HTTP/1.1 429 Too Many Requests\r\nRetry-After: 7\r\nContent-Length: 0\r\n\r\n") });

            var exception = Assert.Throws<ApiException>(() => api.GetCompaniesContainer("ACME"));

            Assert.Equal(429, exception.ErrorCode);
            Assert.Equal("7", exception.Data["Retry-After"]);
        }

        [Fact]
        public void RequestWithoutAnswerTimesOut()
        {
            // Answering(null) accepts the connection and reads the request but never replies, so
            // only the 500 ms timeout ends the call.
            var api = new ContainerApi(new Configuration { BasePath = StandIn.Answering(null), Timeout = 500 });

            var exception = Assert.Throws<ApiException>(() => api.GetCompaniesContainer("ACME"));

            Assert.Equal(0, exception.ErrorCode);
            Assert.Equal("TimedOut", exception.Message);
        }
    }
}
