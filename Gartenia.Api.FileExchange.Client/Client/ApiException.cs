using System;

namespace Gartenia.Api.FileExchange.Client.Client
{
    /// <summary>
    /// A failed API call: ErrorCode is the HTTP status, or 0 when no answer came.
    /// </summary>
    public class ApiException : Exception
    {
        public int ErrorCode { get; set; }

        public ApiException(int errorCode, string message) : base(message)
        {
            this.ErrorCode = errorCode;
        }
    }
}
