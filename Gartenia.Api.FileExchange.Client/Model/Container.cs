using Newtonsoft.Json;

namespace Gartenia.Api.FileExchange.Client.Model
{
    /// <summary>
    /// One container file: its name and its bytes, sent as base64.
    /// </summary>
    public class Container
    {
        [JsonProperty(PropertyName = "fileName")]
        public string FileName { get; set; }

        [JsonProperty(PropertyName = "content")]
        public byte[] Content { get; set; }
    }
}
