using System;

namespace Gartenia.Api.FileExchange.Client.Client
{
    /// <summary>
    /// Turns a response into the exception the named operation throws, or null when it succeeded.
    /// </summary>
    public delegate Exception ExceptionFactory(string methodName, IApiResponse response);
}
