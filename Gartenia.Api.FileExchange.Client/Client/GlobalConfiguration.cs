namespace Gartenia.Api.FileExchange.Client.Client
{
    /// <summary>
    /// The configuration that every API class merges its own over.
    /// </summary>
    public static class GlobalConfiguration
    {
        public static IReadableConfiguration Instance { get; set; } = new Configuration();
    }
}
