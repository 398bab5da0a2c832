using System;

namespace Gartenia.Api.FileExchange.Client.Api
{
    /// <summary>
    /// Represents the health endpoint of the API
    /// </summary>
    public class HealthApi
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="HealthApi"/> class
        /// </summary>
        public HealthApi(Gartenia.Api.FileExchange.Client.Client.Configuration configuration)
        {
            if (configuration == null) throw new ArgumentNullException("configuration");

            this.Configuration = Gartenia.Api.FileExchange.Client.Client.Configuration.MergeConfigurations(
                Gartenia.Api.FileExchange.Client.Client.GlobalConfiguration.Instance,
                configuration
            );
            this.Client = new Gartenia.Api.FileExchange.Client.Client.ApiClient(this.Configuration.BasePath);
            this.ExceptionFactory = Gartenia.Api.FileExchange.Client.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// The client for accessing this underlying API synchronously.
        /// </summary>
        public Gartenia.Api.FileExchange.Client.Client.ISynchronousClient Client { get; set; }

        /// <summary>
        /// Gets or sets the configuration object
        /// </summary>
        public Gartenia.Api.FileExchange.Client.Client.IReadableConfiguration Configuration { get; set; }

        /// <summary>
        /// Provides a factory method hook for the creation of exceptions.
        /// </summary>
        public Gartenia.Api.FileExchange.Client.Client.ExceptionFactory ExceptionFactory { get; set; }

        /// <summary>
        /// Answers when the service is up and the caller is authorised
        /// </summary>
        /// <exception cref="Gartenia.Api.FileExchange.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>string</returns>
        public string Health()
        {
            Gartenia.Api.FileExchange.Client.Client.RequestOptions localVarRequestOptions = new Gartenia.Api.FileExchange.Client.Client.RequestOptions();

            string[] _accepts = new string[] {
                "text/plain", 
                "application/json", 
                "text/json"
            };

            var localVarAccept = Gartenia.Api.FileExchange.Client.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarAccept != null) localVarRequestOptions.HeaderParameters.Add("Accept", localVarAccept);

            if (!String.IsNullOrEmpty(this.Configuration.Username) || !String.IsNullOrEmpty(this.Configuration.Password) && !localVarRequestOptions.HeaderParameters.ContainsKey("Authorization"))
                localVarRequestOptions.HeaderParameters.Add("Authorization", "Basic " + Gartenia.Api.FileExchange.Client.Client.ClientUtils.Base64Encode(this.Configuration.Username + ":" + this.Configuration.Password));

            // make the HTTP request
            var localVarResponse = this.Client.Get<string>("/health", localVarRequestOptions, this.Configuration);
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("Health", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse.Data;
        }
    }
}
