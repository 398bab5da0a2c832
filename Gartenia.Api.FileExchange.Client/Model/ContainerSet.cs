using System.Collections.Generic;
using Newtonsoft.Json;

namespace Gartenia.Api.FileExchange.Client.Model
{
    /// <summary>
    /// The containers a listing returns.
    /// </summary>
    public class ContainerSet
    {
        [JsonProperty(PropertyName = "containers")]
        public List<Container> Containers { get; set; }
    }
}
