using System;
using System.Linq;
using RestSharp;
using Gartenia.Api.FileExchange.Client.Client;
using Gartenia.Api.FileExchange.Client.Model;

namespace Gartenia.Api.FileExchange.Client.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public class ContainerApi : IContainerApi
    {
        /// <summary>
        /// This default returns null and so raises nothing. Every constructor replaces it with
        /// Configuration.DefaultExceptionFactory, so it is seen only when no constructor assignment
        /// runs.
        /// </summary>
        private Gartenia.Api.FileExchange.Client.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="ContainerApi"/> class
        /// using the global configuration
        /// </summary>
        public ContainerApi() : this((string)null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ContainerApi"/> class
        /// using the global configuration
        /// </summary>
        public ContainerApi(String basePath)
        {
            // The global settings are combined once, here, with a configuration that carries only
            // basePath. Every request reads the merged this.Configuration, not
            // GlobalConfiguration.Instance.
            this.Configuration = Gartenia.Api.FileExchange.Client.Client.Configuration.MergeConfigurations(
                Gartenia.Api.FileExchange.Client.Client.GlobalConfiguration.Instance,
                new Gartenia.Api.FileExchange.Client.Client.Configuration { BasePath = basePath }
            );
            // Both clients are built from the merged BasePath, not straight from the basePath
            // argument. They are two separate objects: blocking methods use only Client, and the
            // Async methods use only AsynchronousClient.
            this.Client = new Gartenia.Api.FileExchange.Client.Client.ApiClient(this.Configuration.BasePath);
            this.AsynchronousClient = new Gartenia.Api.FileExchange.Client.Client.ApiClient(this.Configuration.BasePath);
            this.ExceptionFactory = Gartenia.Api.FileExchange.Client.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ContainerApi"/> class
        /// </summary>
        public ContainerApi(Gartenia.Api.FileExchange.Client.Client.Configuration configuration)
        {
            // A null configuration is rejected with ArgumentNullException. Missing request
            // parameters are different: they raise ApiException with code 400 without sending
            // anything.
            if (configuration == null) throw new ArgumentNullException("configuration");

            // The caller's configuration is merged over the global one. this.Configuration
            // therefore holds the result of MergeConfigurations rather than the instance passed
            // in.
            this.Configuration = Gartenia.Api.FileExchange.Client.Client.Configuration.MergeConfigurations(
                Gartenia.Api.FileExchange.Client.Client.GlobalConfiguration.Instance,
                configuration
            );
            // As in the basePath constructor, both clients take the merged BasePath and are
            // independent of each other.
            this.Client = new Gartenia.Api.FileExchange.Client.Client.ApiClient(this.Configuration.BasePath);
            this.AsynchronousClient = new Gartenia.Api.FileExchange.Client.Client.ApiClient(this.Configuration.BasePath);
            ExceptionFactory = Gartenia.Api.FileExchange.Client.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ContainerApi"/> class
        /// using a Configuration object and client instance.
        /// </summary>
        /// <param name="client">An instance of ApiClient (optional)</param>
        /// <param name="asyncClient">An instance of ApiClient (optional)</param>
        /// <param name="configuration">A Configuration object (optional)</param>
        public ContainerApi(Gartenia.Api.FileExchange.Client.Client.ISynchronousClient client, Gartenia.Api.FileExchange.Client.Client.IAsynchronousClient asyncClient, Gartenia.Api.FileExchange.Client.Client.IReadableConfiguration configuration)
        {
            // This constructor does no merge with GlobalConfiguration.Instance. The given
            // configuration is used as is for credentials, GetBasePath and every request, and the
            // given clients carry all traffic.
            if (client == null) throw new ArgumentNullException("client");
            if (asyncClient == null) throw new ArgumentNullException("asyncClient");
            if (configuration == null) throw new ArgumentNullException("configuration");

            // Injected clients are stored as given. Client serves only the blocking methods and
            // asyncClient only the Async ones, so a mock of one leaves the other path untouched.
            this.Client = client;
            this.AsynchronousClient = asyncClient;
            this.Configuration = configuration;
            // The setter applies here too, so this constructor gets the same default error
            // handling as the others.
            this.ExceptionFactory = Gartenia.Api.FileExchange.Client.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// The client for accessing this underlying API asynchronously.
        /// </summary>
        public Gartenia.Api.FileExchange.Client.Client.IAsynchronousClient AsynchronousClient { get; set; }

        /// <summary>
        /// The client for accessing this underlying API synchronously.
        /// </summary>
        public Gartenia.Api.FileExchange.Client.Client.ISynchronousClient Client { get; set; }

        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        {
            // The base path is read from Configuration, not from Client or AsynchronousClient.
            // With injected or replaced clients, the value reported here and the clients' own base
            // may differ.
            return this.Configuration.BasePath;
        }

        /// <summary>
        /// Gets or sets the configuration object
        /// </summary>
        /// <value>An instance of the Configuration</value>
        public Gartenia.Api.FileExchange.Client.Client.IReadableConfiguration Configuration { get; set; }

        /// <summary>
        /// Provides a factory method hook for the creation of exceptions.
        /// </summary>
        public Gartenia.Api.FileExchange.Client.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // Invoking a multicast delegate yields only the last target's result, so an
                // exception built by an earlier target would be lost. The getter refuses such a
                // delegate instead. The setter still accepts one, so the InvalidOperationException
                // appears only at the next read. Every request method does that read after its
                // response has arrived.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            // Null is accepted and switches off error translation. The request methods test for
            // null and then return the response whatever its status code.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Returns all new .json containers for companies Returned containers can be requested and acknowledged on  /containers/{containerFileName}.  &#x60;containers&#x60; list will be empty when no container was written after &#x60;from&#x60; date
        /// </summary>
        /// <exception cref="Gartenia.Api.FileExchange.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="companyIdent"></param>
        /// <param name="offset">-Number of container to skip at start (defaults to 0) (optional)</param>
        /// <param name="limit">Maximum count of containers to return in list (optional)</param>
        /// <param name="from">Return only containers after this date (optional)</param>
        /// <param name="till">Return only containers before this date (optional)</param>
        /// <param name="format">Container format. Only JSON format is supported by now (optional, default to JSON)</param>
        /// <returns>ContainerSet</returns>
        public Gartenia.Api.FileExchange.Client.Model.ContainerSet GetCompaniesContainer(string companyIdent, int? offset = null, int? limit = null, DateTimeOffset? from = null, DateTimeOffset? till = null, string format = null)
        {
            Gartenia.Api.FileExchange.Client.Client.ApiResponse<Gartenia.Api.FileExchange.Client.Model.ContainerSet> localVarResponse = GetCompaniesContainerWithHttpInfo(companyIdent, offset, limit, from, till, format);
            // Status code and headers are dropped here; callers that need them use the
            // WithHttpInfo form. When ExceptionFactory is null or returns null, an error response
            // also reaches this line and its Data is returned as it stands.
            return localVarResponse.Data;
        }

        /// <summary>
        /// Returns all new .json containers for companies Returned containers can be requested and acknowledged on  /containers/{containerFileName}.  &#x60;containers&#x60; list will be empty when no container was written after &#x60;from&#x60; date
        /// </summary>
        /// <exception cref="Gartenia.Api.FileExchange.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="companyIdent"></param>
        /// <param name="offset">-Number of container to skip at start (defaults to 0) (optional)</param>
        /// <param name="limit">Maximum count of containers to return in list (optional)</param>
        /// <param name="from">Return only containers after this date (optional)</param>
        /// <param name="till">Return only containers before this date (optional)</param>
        /// <param name="format">Container format. Only JSON format is supported by now (optional, default to JSON)</param>
        /// <returns>ApiResponse of ContainerSet</returns>
        public Gartenia.Api.FileExchange.Client.Client.ApiResponse<Gartenia.Api.FileExchange.Client.Model.ContainerSet> GetCompaniesContainerWithHttpInfo(string companyIdent, int? offset = null, int? limit = null, DateTimeOffset? from = null, DateTimeOffset? till = null, string format = null)
        {
            // verify the required parameter 'companyIdent' is set
            if (companyIdent == null)
                throw new Gartenia.Api.FileExchange.Client.Client.ApiException(400, "Missing required parameter 'companyIdent' when calling ContainerApi->GetCompaniesContainer");

            // A fresh RequestOptions per call keeps headers and parameters of one request out of
            // the next. The Authorization test below depends on it starting without that header.
            Gartenia.Api.FileExchange.Client.Client.RequestOptions localVarRequestOptions = new Gartenia.Api.FileExchange.Client.Client.RequestOptions();

            // This GET sends no body, so no content type is offered. The null check below leaves
            // the header out when SelectHeaderContentType returns null.
            string[] _contentTypes = new string[] {
            };
            // The server may answer in any of these three types. SelectHeaderAccept picks the
            // header value, and a null result leaves Accept out.
            string[] _accepts = new string[] {
                "text/plain", 
                "application/json", 
                "text/json"
            };

            var localVarContentType = Gartenia.Api.FileExchange.Client.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);

            var localVarAccept = Gartenia.Api.FileExchange.Client.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarAccept != null) localVarRequestOptions.HeaderParameters.Add("Accept", localVarAccept);

            // The key must equal the {companyIdent} placeholder in the route passed to Get below.
            // An empty string passes the null check above and is still placed in the path.
            localVarRequestOptions.PathParameters.Add("companyIdent", Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToString(companyIdent)); // path parameter
            // Optional values go out only when non-null, so omitted ones fall back to the server's
            // defaults, which is offset 0 per the parameter doc. Zero is not null: offset 0 or
            // limit 0 is sent explicitly. Negative values are not checked here.
            if (offset != null)
                localVarRequestOptions.QueryParameters.Add(Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToMultiMap("", "offset", offset)); // query parameter
            if (limit != null)
                localVarRequestOptions.QueryParameters.Add(Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToMultiMap("", "limit", limit)); // query parameter
            // There is no check that from precedes till, so a reversed pair is sent as given and
            // the server decides the outcome. How the DateTimeOffset and its offset are written
            // into the query is up to ParameterToMultiMap.
            if (from != null)
                localVarRequestOptions.QueryParameters.Add(Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToMultiMap("", "from", from)); // query parameter
            if (till != null)
                localVarRequestOptions.QueryParameters.Add(Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToMultiMap("", "till", till)); // query parameter
            // format is passed through unchecked. Leaving it null lets the server apply its JSON
            // default.
            if (format != null)
                localVarRequestOptions.QueryParameters.Add(Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToMultiMap("", "format", format)); // query parameter
            // The && binds tighter than ||, so this reads as "Username set, or (Password set and
            // no Authorization header yet)". A non-empty Username adds the header without
            // consulting ContainsKey. The options object was created at the top of this method and
            // nothing above adds Authorization, so ContainsKey finds none either way. The
            // credential text is Username, a colon, then Password, and a null part concatenates as
            // empty text. So Username null with Password "p" encodes ":p", and Username "u" with
            // Password null encodes "u:". The Basic scheme splits at the first colon, so a colon
            // inside Username would move the rest of it into the password.
            if (!String.IsNullOrEmpty(this.Configuration.Username) || !String.IsNullOrEmpty(this.Configuration.Password) && !localVarRequestOptions.HeaderParameters.ContainsKey("Authorization"))
                localVarRequestOptions.HeaderParameters.Add("Authorization", "Basic " + Gartenia.Api.FileExchange.Client.Client.ClientUtils.Base64Encode(this.Configuration.Username + ":" + this.Configuration.Password));

            // make the HTTP request
            var localVarResponse = this.Client.Get<Gartenia.Api.FileExchange.Client.Model.ContainerSet>("/companies/{companyIdent}/containers", localVarRequestOptions, this.Configuration);
            // The getter runs here and again on the next line, so a multicast delegate set
            // meanwhile throws InvalidOperationException after the request has already completed.
            if (ExceptionFactory != null)
            {
                // The operation name is the factory's only clue to which call produced the
                // response. The async form passes the same name.
                Exception exception = ExceptionFactory("GetCompaniesContainer", localVarResponse);
                if (exception != null) throw exception;
            }

            // This is reached for every status the factory did not turn into an exception,
            // including error codes when it returns null.
            return localVarResponse;
        }

        /// <summary>
        /// Returns all new .json containers for companies Returned containers can be requested and acknowledged on  /containers/{containerFileName}.  &#x60;containers&#x60; list will be empty when no container was written after &#x60;from&#x60; date
        /// </summary>
        /// <exception cref="Gartenia.Api.FileExchange.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="companyIdent"></param>
        /// <param name="offset">-Number of container to skip at start (defaults to 0) (optional)</param>
        /// <param name="limit">Maximum count of containers to return in list (optional)</param>
        /// <param name="from">Return only containers after this date (optional)</param>
        /// <param name="till">Return only containers before this date (optional)</param>
        /// <param name="format">Container format. Only JSON format is supported by now (optional, default to JSON)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ContainerSet</returns>
        public async System.Threading.Tasks.Task<Gartenia.Api.FileExchange.Client.Model.ContainerSet> GetCompaniesContainerAsync(string companyIdent, int? offset = null, int? limit = null, DateTimeOffset? from = null, DateTimeOffset? till = null, string format = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // As an async method, a missing companyIdent comes back as a faulted task that throws
            // when awaited, not at the call itself. ConfigureAwait(false) means this await does
            // not resume on the caller's synchronization context.
            Gartenia.Api.FileExchange.Client.Client.ApiResponse<Gartenia.Api.FileExchange.Client.Model.ContainerSet> localVarResponse = await GetCompaniesContainerWithHttpInfoAsync(companyIdent, offset, limit, from, till, format, cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Returns all new .json containers for companies Returned containers can be requested and acknowledged on  /containers/{containerFileName}.  &#x60;containers&#x60; list will be empty when no container was written after &#x60;from&#x60; date
        /// </summary>
        /// <exception cref="Gartenia.Api.FileExchange.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="companyIdent"></param>
        /// <param name="offset">-Number of container to skip at start (defaults to 0) (optional)</param>
        /// <param name="limit">Maximum count of containers to return in list (optional)</param>
        /// <param name="from">Return only containers after this date (optional)</param>
        /// <param name="till">Return only containers before this date (optional)</param>
        /// <param name="format">Container format. Only JSON format is supported by now (optional, default to JSON)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (ContainerSet)</returns>
        public async System.Threading.Tasks.Task<Gartenia.Api.FileExchange.Client.Client.ApiResponse<Gartenia.Api.FileExchange.Client.Model.ContainerSet>> GetCompaniesContainerWithHttpInfoAsync(string companyIdent, int? offset = null, int? limit = null, DateTimeOffset? from = null, DateTimeOffset? till = null, string format = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // verify the required parameter 'companyIdent' is set
            if (companyIdent == null)
                throw new Gartenia.Api.FileExchange.Client.Client.ApiException(400, "Missing required parameter 'companyIdent' when calling ContainerApi->GetCompaniesContainer");

            // The null check above runs before cancellationToken is touched. A token that is
            // already cancelled still yields the missing-parameter ApiException rather than a
            // cancellation. The token reaches only GetAsync below.
            Gartenia.Api.FileExchange.Client.Client.RequestOptions localVarRequestOptions = new Gartenia.Api.FileExchange.Client.Client.RequestOptions();

            string[] _contentTypes = new string[] {
            };
            string[] _accepts = new string[] {
                "text/plain", 
                "application/json", 
                "text/json"
            };

            var localVarContentType = Gartenia.Api.FileExchange.Client.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);

            var localVarAccept = Gartenia.Api.FileExchange.Client.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarAccept != null) localVarRequestOptions.HeaderParameters.Add("Accept", localVarAccept);

            localVarRequestOptions.PathParameters.Add("companyIdent", Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToString(companyIdent)); // path parameter
            if (offset != null)
                localVarRequestOptions.QueryParameters.Add(Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToMultiMap("", "offset", offset)); // query parameter
            if (limit != null)
                localVarRequestOptions.QueryParameters.Add(Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToMultiMap("", "limit", limit)); // query parameter
            if (from != null)
                localVarRequestOptions.QueryParameters.Add(Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToMultiMap("", "from", from)); // query parameter
            if (till != null)
                localVarRequestOptions.QueryParameters.Add(Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToMultiMap("", "till", till)); // query parameter
            if (format != null)
                localVarRequestOptions.QueryParameters.Add(Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToMultiMap("", "format", format)); // query parameter
            // Same grouping as in the blocking form: a non-empty Username adds the header
            // unconditionally, and ContainsKey guards only the Password-only case on an options
            // object that holds no Authorization yet.
            if (!String.IsNullOrEmpty(this.Configuration.Username) || !String.IsNullOrEmpty(this.Configuration.Password) && !localVarRequestOptions.HeaderParameters.ContainsKey("Authorization"))
                localVarRequestOptions.HeaderParameters.Add("Authorization", "Basic " + Gartenia.Api.FileExchange.Client.Client.ClientUtils.Base64Encode(this.Configuration.Username + ":" + this.Configuration.Password));

            // make the HTTP request
            var localVarResponse = await this.AsynchronousClient.GetAsync<Gartenia.Api.FileExchange.Client.Model.ContainerSet>("/companies/{companyIdent}/containers", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);

            // The same name as the blocking form is passed, so a factory cannot tell blocking and
            // async calls apart.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetCompaniesContainer", localVarResponse);
                if (exception != null) throw exception;
            }

            // Error statuses the factory lets through are returned here inside the completed task.
            return localVarResponse;
        }

        /// <summary>
        /// Returns all new .json containers for drivers Returned containers can be requested and acknowledged on /containers/{containerFileName}.  &#x60;containers&#x60; list will be empty when no container was written after &#x60;from&#x60; date
        /// </summary>
        /// <exception cref="Gartenia.Api.FileExchange.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="companyIdent"></param>
        /// <param name="offset">-Number of container to skip at start (defaults to 0) (optional)</param>
        /// <param name="limit">Maximum count of containers to return in list (optional)</param>
        /// <param name="from">Return only containers after this date (optional)</param>
        /// <param name="till">Return only containers before this date (optional)</param>
        /// <param name="format">Container format. Only JSON format is supported by now (optional, default to JSON)</param>
        /// <returns>ContainerSet</returns>
        public Gartenia.Api.FileExchange.Client.Model.ContainerSet GetDriversContainer(string companyIdent, int? offset = null, int? limit = null, DateTimeOffset? from = null, DateTimeOffset? till = null, string format = null)
        {
            // This is a thin wrapper. Validation, headers and error handling all happen in
            // GetDriversContainerWithHttpInfo.
            Gartenia.Api.FileExchange.Client.Client.ApiResponse<Gartenia.Api.FileExchange.Client.Model.ContainerSet> localVarResponse = GetDriversContainerWithHttpInfo(companyIdent, offset, limit, from, till, format);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Returns all new .json containers for drivers Returned containers can be requested and acknowledged on /containers/{containerFileName}.  &#x60;containers&#x60; list will be empty when no container was written after &#x60;from&#x60; date
        /// </summary>
        /// <exception cref="Gartenia.Api.FileExchange.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="companyIdent"></param>
        /// <param name="offset">-Number of container to skip at start (defaults to 0) (optional)</param>
        /// <param name="limit">Maximum count of containers to return in list (optional)</param>
        /// <param name="from">Return only containers after this date (optional)</param>
        /// <param name="till">Return only containers before this date (optional)</param>
        /// <param name="format">Container format. Only JSON format is supported by now (optional, default to JSON)</param>
        /// <returns>ApiResponse of ContainerSet</returns>
        public Gartenia.Api.FileExchange.Client.Client.ApiResponse<Gartenia.Api.FileExchange.Client.Model.ContainerSet> GetDriversContainerWithHttpInfo(string companyIdent, int? offset = null, int? limit = null, DateTimeOffset? from = null, DateTimeOffset? till = null, string format = null)
        {
            // verify the required parameter 'companyIdent' is set
            if (companyIdent == null)
                throw new Gartenia.Api.FileExchange.Client.Client.ApiException(400, "Missing required parameter 'companyIdent' when calling ContainerApi->GetDriversContainer");

            Gartenia.Api.FileExchange.Client.Client.RequestOptions localVarRequestOptions = new Gartenia.Api.FileExchange.Client.Client.RequestOptions();

            string[] _contentTypes = new string[] {
            };
            string[] _accepts = new string[] {
                "text/plain", 
                "application/json", 
                "text/json"
            };

            var localVarContentType = Gartenia.Api.FileExchange.Client.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);

            var localVarAccept = Gartenia.Api.FileExchange.Client.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarAccept != null) localVarRequestOptions.HeaderParameters.Add("Accept", localVarAccept);

            // Only companyIdent goes into the path; the route /drivers/containers under the
            // company is what separates this listing from the company one. An empty companyIdent
            // passes the null check and is substituted as is.
            localVarRequestOptions.PathParameters.Add("companyIdent", Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToString(companyIdent)); // path parameter
            // As with the company listing, only non-null paging and date values are sent, and 0
            // counts as a value.
            if (offset != null)
                localVarRequestOptions.QueryParameters.Add(Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToMultiMap("", "offset", offset)); // query parameter
            if (limit != null)
                localVarRequestOptions.QueryParameters.Add(Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToMultiMap("", "limit", limit)); // query parameter
            if (from != null)
                localVarRequestOptions.QueryParameters.Add(Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToMultiMap("", "from", from)); // query parameter
            if (till != null)
                localVarRequestOptions.QueryParameters.Add(Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToMultiMap("", "till", till)); // query parameter
            if (format != null)
                localVarRequestOptions.QueryParameters.Add(Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToMultiMap("", "format", format)); // query parameter
            // && binds tighter than ||. A non-empty Username adds Authorization without the
            // ContainsKey test, and a null Username with a Password encodes as ":" plus the
            // password.
            if (!String.IsNullOrEmpty(this.Configuration.Username) || !String.IsNullOrEmpty(this.Configuration.Password) && !localVarRequestOptions.HeaderParameters.ContainsKey("Authorization"))
                localVarRequestOptions.HeaderParameters.Add("Authorization", "Basic " + Gartenia.Api.FileExchange.Client.Client.ClientUtils.Base64Encode(this.Configuration.Username + ":" + this.Configuration.Password));

            // make the HTTP request
            var localVarResponse = this.Client.Get<Gartenia.Api.FileExchange.Client.Model.ContainerSet>("/companies/{companyIdent}/drivers/containers", localVarRequestOptions, this.Configuration);
            if (ExceptionFactory != null)
            {
                // The name matches the one used by GetDriversContainerWithHttpInfoAsync, so both
                // forms look identical to the factory.
                Exception exception = ExceptionFactory("GetDriversContainer", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Returns all new .json containers for drivers Returned containers can be requested and acknowledged on /containers/{containerFileName}.  &#x60;containers&#x60; list will be empty when no container was written after &#x60;from&#x60; date
        /// </summary>
        /// <exception cref="Gartenia.Api.FileExchange.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="companyIdent"></param>
        /// <param name="offset">-Number of container to skip at start (defaults to 0) (optional)</param>
        /// <param name="limit">Maximum count of containers to return in list (optional)</param>
        /// <param name="from">Return only containers after this date (optional)</param>
        /// <param name="till">Return only containers before this date (optional)</param>
        /// <param name="format">Container format. Only JSON format is supported by now (optional, default to JSON)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ContainerSet</returns>
        public async System.Threading.Tasks.Task<Gartenia.Api.FileExchange.Client.Model.ContainerSet> GetDriversContainerAsync(string companyIdent, int? offset = null, int? limit = null, DateTimeOffset? from = null, DateTimeOffset? till = null, string format = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // The missing-parameter ApiException surfaces when the task is awaited, and the await
            // does not resume on the caller's synchronization context.
            Gartenia.Api.FileExchange.Client.Client.ApiResponse<Gartenia.Api.FileExchange.Client.Model.ContainerSet> localVarResponse = await GetDriversContainerWithHttpInfoAsync(companyIdent, offset, limit, from, till, format, cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Returns all new .json containers for drivers Returned containers can be requested and acknowledged on /containers/{containerFileName}.  &#x60;containers&#x60; list will be empty when no container was written after &#x60;from&#x60; date
        /// </summary>
        /// <exception cref="Gartenia.Api.FileExchange.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="companyIdent"></param>
        /// <param name="offset">-Number of container to skip at start (defaults to 0) (optional)</param>
        /// <param name="limit">Maximum count of containers to return in list (optional)</param>
        /// <param name="from">Return only containers after this date (optional)</param>
        /// <param name="till">Return only containers before this date (optional)</param>
        /// <param name="format">Container format. Only JSON format is supported by now (optional, default to JSON)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (ContainerSet)</returns>
        public async System.Threading.Tasks.Task<Gartenia.Api.FileExchange.Client.Client.ApiResponse<Gartenia.Api.FileExchange.Client.Model.ContainerSet>> GetDriversContainerWithHttpInfoAsync(string companyIdent, int? offset = null, int? limit = null, DateTimeOffset? from = null, DateTimeOffset? till = null, string format = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // verify the required parameter 'companyIdent' is set
            if (companyIdent == null)
                throw new Gartenia.Api.FileExchange.Client.Client.ApiException(400, "Missing required parameter 'companyIdent' when calling ContainerApi->GetDriversContainer");

            Gartenia.Api.FileExchange.Client.Client.RequestOptions localVarRequestOptions = new Gartenia.Api.FileExchange.Client.Client.RequestOptions();

            string[] _contentTypes = new string[] {
            };
            string[] _accepts = new string[] {
                "text/plain", 
                "application/json", 
                "text/json"
            };

            var localVarContentType = Gartenia.Api.FileExchange.Client.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);

            var localVarAccept = Gartenia.Api.FileExchange.Client.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarAccept != null) localVarRequestOptions.HeaderParameters.Add("Accept", localVarAccept);

            // An empty companyIdent passes the null check above and still fills the placeholder.
            localVarRequestOptions.PathParameters.Add("companyIdent", Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToString(companyIdent)); // path parameter
            if (offset != null)
                localVarRequestOptions.QueryParameters.Add(Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToMultiMap("", "offset", offset)); // query parameter
            if (limit != null)
                localVarRequestOptions.QueryParameters.Add(Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToMultiMap("", "limit", limit)); // query parameter
            if (from != null)
                localVarRequestOptions.QueryParameters.Add(Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToMultiMap("", "from", from)); // query parameter
            if (till != null)
                localVarRequestOptions.QueryParameters.Add(Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToMultiMap("", "till", till)); // query parameter
            if (format != null)
                localVarRequestOptions.QueryParameters.Add(Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToMultiMap("", "format", format)); // query parameter
            // Same operator grouping as the blocking form. Username alone decides whether the
            // header is added.
            if (!String.IsNullOrEmpty(this.Configuration.Username) || !String.IsNullOrEmpty(this.Configuration.Password) && !localVarRequestOptions.HeaderParameters.ContainsKey("Authorization"))
                localVarRequestOptions.HeaderParameters.Add("Authorization", "Basic " + Gartenia.Api.FileExchange.Client.Client.ClientUtils.Base64Encode(this.Configuration.Username + ":" + this.Configuration.Password));

            // make the HTTP request
            var localVarResponse = await this.AsynchronousClient.GetAsync<Gartenia.Api.FileExchange.Client.Model.ContainerSet>("/companies/{companyIdent}/drivers/containers", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);

            if (ExceptionFactory != null)
            {
                // This is reached only after the GET has completed. A multicast ExceptionFactory
                // makes the getter above throw instead.
                Exception exception = ExceptionFactory("GetDriversContainer", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Returns a driver&#39;s newest .json container written. Returned container can be requested and acknowledged on /containers/{containerFileName}.
        /// </summary>
        /// <exception cref="Gartenia.Api.FileExchange.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="companyIdent"></param>
        /// <param name="driverIdent"></param>
        /// <param name="format">Container format. Only JSON format is supported by now (optional, default to JSON)</param>
        /// <returns>ContainerSet</returns>
        public Gartenia.Api.FileExchange.Client.Model.ContainerSet GetLatestDriverContainer(string companyIdent, string driverIdent, string format = null)
        {
            // Returns a ContainerSet even though this route names only the newest container. Any
            // status or header detail is dropped here.
            Gartenia.Api.FileExchange.Client.Client.ApiResponse<Gartenia.Api.FileExchange.Client.Model.ContainerSet> localVarResponse = GetLatestDriverContainerWithHttpInfo(companyIdent, driverIdent, format);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Returns a driver&#39;s newest .json container written. Returned container can be requested and acknowledged on /containers/{containerFileName}.
        /// </summary>
        /// <exception cref="Gartenia.Api.FileExchange.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="companyIdent"></param>
        /// <param name="driverIdent"></param>
        /// <param name="format">Container format. Only JSON format is supported by now (optional, default to JSON)</param>
        /// <returns>ApiResponse of ContainerSet</returns>
        public Gartenia.Api.FileExchange.Client.Client.ApiResponse<Gartenia.Api.FileExchange.Client.Model.ContainerSet> GetLatestDriverContainerWithHttpInfo(string companyIdent, string driverIdent, string format = null)
        {
            // verify the required parameter 'companyIdent' is set
            if (companyIdent == null)
                throw new Gartenia.Api.FileExchange.Client.Client.ApiException(400, "Missing required parameter 'companyIdent' when calling ContainerApi->GetLatestDriverContainer");
            // verify the required parameter 'driverIdent' is set
            if (driverIdent == null)
                throw new Gartenia.Api.FileExchange.Client.Client.ApiException(400, "Missing required parameter 'driverIdent' when calling ContainerApi->GetLatestDriverContainer");

            // Both identifiers have already been checked for null only. Empty strings pass and are
            // substituted into the path as they are.
            Gartenia.Api.FileExchange.Client.Client.RequestOptions localVarRequestOptions = new Gartenia.Api.FileExchange.Client.Client.RequestOptions();

            string[] _contentTypes = new string[] {
            };
            string[] _accepts = new string[] {
                "text/plain", 
                "application/json", 
                "text/json"
            };

            var localVarContentType = Gartenia.Api.FileExchange.Client.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);

            var localVarAccept = Gartenia.Api.FileExchange.Client.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarAccept != null) localVarRequestOptions.HeaderParameters.Add("Accept", localVarAccept);

            // Both keys must match the {companyIdent} and {driverIdent} placeholders in the route
            // below, spelled exactly as there.
            localVarRequestOptions.PathParameters.Add("companyIdent", Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToString(companyIdent)); // path parameter
            localVarRequestOptions.PathParameters.Add("driverIdent", Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToString(driverIdent)); // path parameter
            // This route takes no offset, limit, from or till. format is the only optional value,
            // and it is sent only when non-null.
            if (format != null)
                localVarRequestOptions.QueryParameters.Add(Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToMultiMap("", "format", format)); // query parameter
            // && binds tighter than ||, so the ContainsKey test applies only when Username is
            // empty and Password is set.
            if (!String.IsNullOrEmpty(this.Configuration.Username) || !String.IsNullOrEmpty(this.Configuration.Password) && !localVarRequestOptions.HeaderParameters.ContainsKey("Authorization"))
                localVarRequestOptions.HeaderParameters.Add("Authorization", "Basic " + Gartenia.Api.FileExchange.Client.Client.ClientUtils.Base64Encode(this.Configuration.Username + ":" + this.Configuration.Password));

            // make the HTTP request
            var localVarResponse = this.Client.Get<Gartenia.Api.FileExchange.Client.Model.ContainerSet>("/companies/{companyIdent}/drivers/{driverIdent}/containers/latest", localVarRequestOptions, this.Configuration);
            if (ExceptionFactory != null)
            {
                // The factory sees "GetLatestDriverContainer" for both the blocking and async
                // forms.
                Exception exception = ExceptionFactory("GetLatestDriverContainer", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Returns a driver&#39;s newest .json container written. Returned container can be requested and acknowledged on /containers/{containerFileName}.
        /// </summary>
        /// <exception cref="Gartenia.Api.FileExchange.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="companyIdent"></param>
        /// <param name="driverIdent"></param>
        /// <param name="format">Container format. Only JSON format is supported by now (optional, default to JSON)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ContainerSet</returns>
        public async System.Threading.Tasks.Task<Gartenia.Api.FileExchange.Client.Model.ContainerSet> GetLatestDriverContainerAsync(string companyIdent, string driverIdent, string format = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // A null driverIdent or companyIdent surfaces when this task is awaited, not at the
            // call.
            Gartenia.Api.FileExchange.Client.Client.ApiResponse<Gartenia.Api.FileExchange.Client.Model.ContainerSet> localVarResponse = await GetLatestDriverContainerWithHttpInfoAsync(companyIdent, driverIdent, format, cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Returns a driver&#39;s newest .json container written. Returned container can be requested and acknowledged on /containers/{containerFileName}.
        /// </summary>
        /// <exception cref="Gartenia.Api.FileExchange.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="companyIdent"></param>
        /// <param name="driverIdent"></param>
        /// <param name="format">Container format. Only JSON format is supported by now (optional, default to JSON)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (ContainerSet)</returns>
        public async System.Threading.Tasks.Task<Gartenia.Api.FileExchange.Client.Client.ApiResponse<Gartenia.Api.FileExchange.Client.Model.ContainerSet>> GetLatestDriverContainerWithHttpInfoAsync(string companyIdent, string driverIdent, string format = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // verify the required parameter 'companyIdent' is set
            if (companyIdent == null)
                throw new Gartenia.Api.FileExchange.Client.Client.ApiException(400, "Missing required parameter 'companyIdent' when calling ContainerApi->GetLatestDriverContainer");
            // verify the required parameter 'driverIdent' is set
            if (driverIdent == null)
                throw new Gartenia.Api.FileExchange.Client.Client.ApiException(400, "Missing required parameter 'driverIdent' when calling ContainerApi->GetLatestDriverContainer");

            // The null checks above run before the token is used, so a cancelled token does not
            // mask a missing identifier.
            Gartenia.Api.FileExchange.Client.Client.RequestOptions localVarRequestOptions = new Gartenia.Api.FileExchange.Client.Client.RequestOptions();

            string[] _contentTypes = new string[] {
            };
            string[] _accepts = new string[] {
                "text/plain", 
                "application/json", 
                "text/json"
            };

            var localVarContentType = Gartenia.Api.FileExchange.Client.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);

            var localVarAccept = Gartenia.Api.FileExchange.Client.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarAccept != null) localVarRequestOptions.HeaderParameters.Add("Accept", localVarAccept);

            // Order of Add calls does not matter; each placeholder is matched by its key name.
            localVarRequestOptions.PathParameters.Add("companyIdent", Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToString(companyIdent)); // path parameter
            localVarRequestOptions.PathParameters.Add("driverIdent", Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToString(driverIdent)); // path parameter
            if (format != null)
                localVarRequestOptions.QueryParameters.Add(Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToMultiMap("", "format", format)); // query parameter
            // Same grouping as the blocking form. A set Username adds the header without the
            // ContainsKey test.
            if (!String.IsNullOrEmpty(this.Configuration.Username) || !String.IsNullOrEmpty(this.Configuration.Password) && !localVarRequestOptions.HeaderParameters.ContainsKey("Authorization"))
                localVarRequestOptions.HeaderParameters.Add("Authorization", "Basic " + Gartenia.Api.FileExchange.Client.Client.ClientUtils.Base64Encode(this.Configuration.Username + ":" + this.Configuration.Password));

            // make the HTTP request
            var localVarResponse = await this.AsynchronousClient.GetAsync<Gartenia.Api.FileExchange.Client.Model.ContainerSet>("/companies/{companyIdent}/drivers/{driverIdent}/containers/latest", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetLatestDriverContainer", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Returns a vehicle&#39;s newest .json container written. Returned container can be requested and acknowledged on /containers/{containerFileName}.
        /// </summary>
        /// <exception cref="Gartenia.Api.FileExchange.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="companyIdent"></param>
        /// <param name="vehicleIdent"></param>
        /// <param name="format">Container format. Only JSON format is supported by now (optional, default to JSON)</param>
        /// <returns>ContainerSet</returns>
        public Gartenia.Api.FileExchange.Client.Model.ContainerSet GetLatestVehicleContainer(string companyIdent, string vehicleIdent, string format = null)
        {
            // This is a thin wrapper; the status code and headers of the response are dropped.
            Gartenia.Api.FileExchange.Client.Client.ApiResponse<Gartenia.Api.FileExchange.Client.Model.ContainerSet> localVarResponse = GetLatestVehicleContainerWithHttpInfo(companyIdent, vehicleIdent, format);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Returns a vehicle&#39;s newest .json container written. Returned container can be requested and acknowledged on /containers/{containerFileName}.
        /// </summary>
        /// <exception cref="Gartenia.Api.FileExchange.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="companyIdent"></param>
        /// <param name="vehicleIdent"></param>
        /// <param name="format">Container format. Only JSON format is supported by now (optional, default to JSON)</param>
        /// <returns>ApiResponse of ContainerSet</returns>
        public Gartenia.Api.FileExchange.Client.Client.ApiResponse<Gartenia.Api.FileExchange.Client.Model.ContainerSet> GetLatestVehicleContainerWithHttpInfo(string companyIdent, string vehicleIdent, string format = null)
        {
            // verify the required parameter 'companyIdent' is set
            if (companyIdent == null)
                throw new Gartenia.Api.FileExchange.Client.Client.ApiException(400, "Missing required parameter 'companyIdent' when calling ContainerApi->GetLatestVehicleContainer");
            // verify the required parameter 'vehicleIdent' is set
            if (vehicleIdent == null)
                throw new Gartenia.Api.FileExchange.Client.Client.ApiException(400, "Missing required parameter 'vehicleIdent' when calling ContainerApi->GetLatestVehicleContainer");

            // Both identifiers have been checked for null only. An empty vehicleIdent is
            // substituted into the path as is.
            Gartenia.Api.FileExchange.Client.Client.RequestOptions localVarRequestOptions = new Gartenia.Api.FileExchange.Client.Client.RequestOptions();

            string[] _contentTypes = new string[] {
            };
            string[] _accepts = new string[] {
                "text/plain", 
                "application/json", 
                "text/json"
            };

            var localVarContentType = Gartenia.Api.FileExchange.Client.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);

            var localVarAccept = Gartenia.Api.FileExchange.Client.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarAccept != null) localVarRequestOptions.HeaderParameters.Add("Accept", localVarAccept);

            // The keys must equal the {companyIdent} and {vehicleIdent} placeholders in the route
            // below.
            localVarRequestOptions.PathParameters.Add("companyIdent", Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToString(companyIdent)); // path parameter
            localVarRequestOptions.PathParameters.Add("vehicleIdent", Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToString(vehicleIdent)); // path parameter
            if (format != null)
                localVarRequestOptions.QueryParameters.Add(Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToMultiMap("", "format", format)); // query parameter
            // && binds tighter than ||. Username alone is enough to add Authorization, built from
            // Username, a colon and Password.
            if (!String.IsNullOrEmpty(this.Configuration.Username) || !String.IsNullOrEmpty(this.Configuration.Password) && !localVarRequestOptions.HeaderParameters.ContainsKey("Authorization"))
                localVarRequestOptions.HeaderParameters.Add("Authorization", "Basic " + Gartenia.Api.FileExchange.Client.Client.ClientUtils.Base64Encode(this.Configuration.Username + ":" + this.Configuration.Password));

            // make the HTTP request
            var localVarResponse = this.Client.Get<Gartenia.Api.FileExchange.Client.Model.ContainerSet>("/companies/{companyIdent}/vehicles/{vehicleIdent}/containers/latest", localVarRequestOptions, this.Configuration);
            if (ExceptionFactory != null)
            {
                // Runs after the GET completes. A null factory returns the response regardless of
                // status.
                Exception exception = ExceptionFactory("GetLatestVehicleContainer", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Returns a vehicle&#39;s newest .json container written. Returned container can be requested and acknowledged on /containers/{containerFileName}.
        /// </summary>
        /// <exception cref="Gartenia.Api.FileExchange.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="companyIdent"></param>
        /// <param name="vehicleIdent"></param>
        /// <param name="format">Container format. Only JSON format is supported by now (optional, default to JSON)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ContainerSet</returns>
        public async System.Threading.Tasks.Task<Gartenia.Api.FileExchange.Client.Model.ContainerSet> GetLatestVehicleContainerAsync(string companyIdent, string vehicleIdent, string format = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // Errors from validation appear as a faulted task. The await does not resume on the
            // caller's context.
            Gartenia.Api.FileExchange.Client.Client.ApiResponse<Gartenia.Api.FileExchange.Client.Model.ContainerSet> localVarResponse = await GetLatestVehicleContainerWithHttpInfoAsync(companyIdent, vehicleIdent, format, cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Returns a vehicle&#39;s newest .json container written. Returned container can be requested and acknowledged on /containers/{containerFileName}.
        /// </summary>
        /// <exception cref="Gartenia.Api.FileExchange.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="companyIdent"></param>
        /// <param name="vehicleIdent"></param>
        /// <param name="format">Container format. Only JSON format is supported by now (optional, default to JSON)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (ContainerSet)</returns>
        public async System.Threading.Tasks.Task<Gartenia.Api.FileExchange.Client.Client.ApiResponse<Gartenia.Api.FileExchange.Client.Model.ContainerSet>> GetLatestVehicleContainerWithHttpInfoAsync(string companyIdent, string vehicleIdent, string format = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // verify the required parameter 'companyIdent' is set
            if (companyIdent == null)
                throw new Gartenia.Api.FileExchange.Client.Client.ApiException(400, "Missing required parameter 'companyIdent' when calling ContainerApi->GetLatestVehicleContainer");
            // verify the required parameter 'vehicleIdent' is set
            if (vehicleIdent == null)
                throw new Gartenia.Api.FileExchange.Client.Client.ApiException(400, "Missing required parameter 'vehicleIdent' when calling ContainerApi->GetLatestVehicleContainer");

            Gartenia.Api.FileExchange.Client.Client.RequestOptions localVarRequestOptions = new Gartenia.Api.FileExchange.Client.Client.RequestOptions();

            string[] _contentTypes = new string[] {
            };
            string[] _accepts = new string[] {
                "text/plain", 
                "application/json", 
                "text/json"
            };

            var localVarContentType = Gartenia.Api.FileExchange.Client.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);

            var localVarAccept = Gartenia.Api.FileExchange.Client.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarAccept != null) localVarRequestOptions.HeaderParameters.Add("Accept", localVarAccept);

            localVarRequestOptions.PathParameters.Add("companyIdent", Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToString(companyIdent)); // path parameter
            // A driver identifier placed here would still be sent. Nothing checks that the value
            // belongs to a vehicle.
            localVarRequestOptions.PathParameters.Add("vehicleIdent", Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToString(vehicleIdent)); // path parameter
            if (format != null)
                localVarRequestOptions.QueryParameters.Add(Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToMultiMap("", "format", format)); // query parameter
            // Same operator grouping as the blocking form.
            if (!String.IsNullOrEmpty(this.Configuration.Username) || !String.IsNullOrEmpty(this.Configuration.Password) && !localVarRequestOptions.HeaderParameters.ContainsKey("Authorization"))
                localVarRequestOptions.HeaderParameters.Add("Authorization", "Basic " + Gartenia.Api.FileExchange.Client.Client.ClientUtils.Base64Encode(this.Configuration.Username + ":" + this.Configuration.Password));

            // make the HTTP request
            var localVarResponse = await this.AsynchronousClient.GetAsync<Gartenia.Api.FileExchange.Client.Model.ContainerSet>("/companies/{companyIdent}/vehicles/{vehicleIdent}/containers/latest", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);

            if (ExceptionFactory != null)
            {
                // Same name as the blocking form, so the factory cannot tell them apart.
                Exception exception = ExceptionFactory("GetLatestVehicleContainer", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Returns all new .json containers for vehicles  Returned containers can be requested and acknowledged on /containers/{containerFileName}.  &#x60;containers&#x60; list will be empty when no container was written after &#x60;from&#x60; date
        /// </summary>
        /// <exception cref="Gartenia.Api.FileExchange.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="companyIdent"></param>
        /// <param name="offset">-Number of container to skip at start (defaults to 0) (optional)</param>
        /// <param name="limit">Maximum count of containers to return in list (optional)</param>
        /// <param name="from">Return only containers after this date (optional)</param>
        /// <param name="till">Return only containers before this date (optional)</param>
        /// <param name="format">Container format. Only JSON format is supported by now (optional, default to JSON)</param>
        /// <returns>ContainerSet</returns>
        public Gartenia.Api.FileExchange.Client.Model.ContainerSet GetVehiclesContainer(string companyIdent, int? offset = null, int? limit = null, DateTimeOffset? from = null, DateTimeOffset? till = null, string format = null)
        {
            // This is a thin wrapper over GetVehiclesContainerWithHttpInfo.
            Gartenia.Api.FileExchange.Client.Client.ApiResponse<Gartenia.Api.FileExchange.Client.Model.ContainerSet> localVarResponse = GetVehiclesContainerWithHttpInfo(companyIdent, offset, limit, from, till, format);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Returns all new .json containers for vehicles  Returned containers can be requested and acknowledged on /containers/{containerFileName}.  &#x60;containers&#x60; list will be empty when no container was written after &#x60;from&#x60; date
        /// </summary>
        /// <exception cref="Gartenia.Api.FileExchange.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="companyIdent"></param>
        /// <param name="offset">-Number of container to skip at start (defaults to 0) (optional)</param>
        /// <param name="limit">Maximum count of containers to return in list (optional)</param>
        /// <param name="from">Return only containers after this date (optional)</param>
        /// <param name="till">Return only containers before this date (optional)</param>
        /// <param name="format">Container format. Only JSON format is supported by now (optional, default to JSON)</param>
        /// <returns>ApiResponse of ContainerSet</returns>
        public Gartenia.Api.FileExchange.Client.Client.ApiResponse<Gartenia.Api.FileExchange.Client.Model.ContainerSet> GetVehiclesContainerWithHttpInfo(string companyIdent, int? offset = null, int? limit = null, DateTimeOffset? from = null, DateTimeOffset? till = null, string format = null)
        {
            // verify the required parameter 'companyIdent' is set
            if (companyIdent == null)
                throw new Gartenia.Api.FileExchange.Client.Client.ApiException(400, "Missing required parameter 'companyIdent' when calling ContainerApi->GetVehiclesContainer");

            Gartenia.Api.FileExchange.Client.Client.RequestOptions localVarRequestOptions = new Gartenia.Api.FileExchange.Client.Client.RequestOptions();

            string[] _contentTypes = new string[] {
            };
            string[] _accepts = new string[] {
                "text/plain", 
                "application/json", 
                "text/json"
            };

            var localVarContentType = Gartenia.Api.FileExchange.Client.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);

            var localVarAccept = Gartenia.Api.FileExchange.Client.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarAccept != null) localVarRequestOptions.HeaderParameters.Add("Accept", localVarAccept);

            // Only companyIdent is in the path; the /vehicles/containers route is what separates
            // this listing from the driver and company ones.
            localVarRequestOptions.PathParameters.Add("companyIdent", Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToString(companyIdent)); // path parameter
            // Only non-null paging and date values are sent, and zero is sent explicitly. from and
            // till are not compared with each other.
            if (offset != null)
                localVarRequestOptions.QueryParameters.Add(Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToMultiMap("", "offset", offset)); // query parameter
            if (limit != null)
                localVarRequestOptions.QueryParameters.Add(Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToMultiMap("", "limit", limit)); // query parameter
            if (from != null)
                localVarRequestOptions.QueryParameters.Add(Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToMultiMap("", "from", from)); // query parameter
            if (till != null)
                localVarRequestOptions.QueryParameters.Add(Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToMultiMap("", "till", till)); // query parameter
            if (format != null)
                localVarRequestOptions.QueryParameters.Add(Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToMultiMap("", "format", format)); // query parameter
            // && binds tighter than ||, so a non-empty Username adds the header without the
            // ContainsKey test.
            if (!String.IsNullOrEmpty(this.Configuration.Username) || !String.IsNullOrEmpty(this.Configuration.Password) && !localVarRequestOptions.HeaderParameters.ContainsKey("Authorization"))
                localVarRequestOptions.HeaderParameters.Add("Authorization", "Basic " + Gartenia.Api.FileExchange.Client.Client.ClientUtils.Base64Encode(this.Configuration.Username + ":" + this.Configuration.Password));

            // make the HTTP request
            var localVarResponse = this.Client.Get<Gartenia.Api.FileExchange.Client.Model.ContainerSet>("/companies/{companyIdent}/vehicles/containers", localVarRequestOptions, this.Configuration);
            if (ExceptionFactory != null)
            {
                // Reached after the response arrives. A null return leaves error statuses to the
                // caller.
                Exception exception = ExceptionFactory("GetVehiclesContainer", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Returns all new .json containers for vehicles  Returned containers can be requested and acknowledged on /containers/{containerFileName}.  &#x60;containers&#x60; list will be empty when no container was written after &#x60;from&#x60; date
        /// </summary>
        /// <exception cref="Gartenia.Api.FileExchange.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="companyIdent"></param>
        /// <param name="offset">-Number of container to skip at start (defaults to 0) (optional)</param>
        /// <param name="limit">Maximum count of containers to return in list (optional)</param>
        /// <param name="from">Return only containers after this date (optional)</param>
        /// <param name="till">Return only containers before this date (optional)</param>
        /// <param name="format">Container format. Only JSON format is supported by now (optional, default to JSON)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ContainerSet</returns>
        public async System.Threading.Tasks.Task<Gartenia.Api.FileExchange.Client.Model.ContainerSet> GetVehiclesContainerAsync(string companyIdent, int? offset = null, int? limit = null, DateTimeOffset? from = null, DateTimeOffset? till = null, string format = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // Validation errors surface when awaited, and the continuation does not resume on the
            // caller's context.
            Gartenia.Api.FileExchange.Client.Client.ApiResponse<Gartenia.Api.FileExchange.Client.Model.ContainerSet> localVarResponse = await GetVehiclesContainerWithHttpInfoAsync(companyIdent, offset, limit, from, till, format, cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Returns all new .json containers for vehicles  Returned containers can be requested and acknowledged on /containers/{containerFileName}.  &#x60;containers&#x60; list will be empty when no container was written after &#x60;from&#x60; date
        /// </summary>
        /// <exception cref="Gartenia.Api.FileExchange.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="companyIdent"></param>
        /// <param name="offset">-Number of container to skip at start (defaults to 0) (optional)</param>
        /// <param name="limit">Maximum count of containers to return in list (optional)</param>
        /// <param name="from">Return only containers after this date (optional)</param>
        /// <param name="till">Return only containers before this date (optional)</param>
        /// <param name="format">Container format. Only JSON format is supported by now (optional, default to JSON)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (ContainerSet)</returns>
        public async System.Threading.Tasks.Task<Gartenia.Api.FileExchange.Client.Client.ApiResponse<Gartenia.Api.FileExchange.Client.Model.ContainerSet>> GetVehiclesContainerWithHttpInfoAsync(string companyIdent, int? offset = null, int? limit = null, DateTimeOffset? from = null, DateTimeOffset? till = null, string format = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // verify the required parameter 'companyIdent' is set
            if (companyIdent == null)
                throw new Gartenia.Api.FileExchange.Client.Client.ApiException(400, "Missing required parameter 'companyIdent' when calling ContainerApi->GetVehiclesContainer");

            Gartenia.Api.FileExchange.Client.Client.RequestOptions localVarRequestOptions = new Gartenia.Api.FileExchange.Client.Client.RequestOptions();

            string[] _contentTypes = new string[] {
            };
            string[] _accepts = new string[] {
                "text/plain", 
                "application/json", 
                "text/json"
            };

            var localVarContentType = Gartenia.Api.FileExchange.Client.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);

            var localVarAccept = Gartenia.Api.FileExchange.Client.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarAccept != null) localVarRequestOptions.HeaderParameters.Add("Accept", localVarAccept);

            // An empty companyIdent passes the null check and still fills the placeholder.
            localVarRequestOptions.PathParameters.Add("companyIdent", Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToString(companyIdent)); // path parameter
            if (offset != null)
                localVarRequestOptions.QueryParameters.Add(Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToMultiMap("", "offset", offset)); // query parameter
            if (limit != null)
                localVarRequestOptions.QueryParameters.Add(Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToMultiMap("", "limit", limit)); // query parameter
            if (from != null)
                localVarRequestOptions.QueryParameters.Add(Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToMultiMap("", "from", from)); // query parameter
            if (till != null)
                localVarRequestOptions.QueryParameters.Add(Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToMultiMap("", "till", till)); // query parameter
            if (format != null)
                localVarRequestOptions.QueryParameters.Add(Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToMultiMap("", "format", format)); // query parameter
            // Same grouping as the blocking form.
            if (!String.IsNullOrEmpty(this.Configuration.Username) || !String.IsNullOrEmpty(this.Configuration.Password) && !localVarRequestOptions.HeaderParameters.ContainsKey("Authorization"))
                localVarRequestOptions.HeaderParameters.Add("Authorization", "Basic " + Gartenia.Api.FileExchange.Client.Client.ClientUtils.Base64Encode(this.Configuration.Username + ":" + this.Configuration.Password));

            // make the HTTP request
            var localVarResponse = await this.AsynchronousClient.GetAsync<Gartenia.Api.FileExchange.Client.Model.ContainerSet>("/companies/{companyIdent}/vehicles/containers", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);

            if (ExceptionFactory != null)
            {
                // The same name as the blocking form is passed.
                Exception exception = ExceptionFactory("GetVehiclesContainer", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Pushes a new container to be stored on the container service
        /// </summary>
        /// <exception cref="Gartenia.Api.FileExchange.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="xApiVersion">API version </param>
        /// <param name="body">Content to store - Content-Type: application/octet-stream</param>
        /// <param name="fallbackCompanyIdent">Fallback company indent for when companyIdent from container could not be matched (optional)</param>
        /// <param name="fileName">Container filename. Supported file types: *.json (optional)</param>
        /// <returns>string</returns>
        public string StoreContainer(string xApiVersion, byte[] body, string fallbackCompanyIdent = null, string fileName = null)
        {
            // Data is the response body as a string. The status code and headers are dropped here.
            Gartenia.Api.FileExchange.Client.Client.ApiResponse<string> localVarResponse = StoreContainerWithHttpInfo(xApiVersion, body, fallbackCompanyIdent, fileName);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Pushes a new container to be stored on the container service
        /// </summary>
        /// <exception cref="Gartenia.Api.FileExchange.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="xApiVersion">API version </param>
        /// <param name="body">Content to store - Content-Type: application/octet-stream</param>
        /// <param name="fallbackCompanyIdent">Fallback company indent for when companyIdent from container could not be matched (optional)</param>
        /// <param name="fileName">Container filename. Supported file types: *.json (optional)</param>
        /// <returns>ApiResponse of string</returns>
        public Gartenia.Api.FileExchange.Client.Client.ApiResponse<string> StoreContainerWithHttpInfo(string xApiVersion, byte[] body, string fallbackCompanyIdent = null, string fileName = null)
        {
            // verify the required parameter 'xApiVersion' is set
            if (xApiVersion == null)
                throw new Gartenia.Api.FileExchange.Client.Client.ApiException(400, "Missing required parameter 'xApiVersion' when calling ContainerApi->StoreContainer");
            // verify the required parameter 'body' is set
            if (body == null)
                throw new Gartenia.Api.FileExchange.Client.Client.ApiException(400, "Missing required parameter 'body' when calling ContainerApi->StoreContainer");

            // Both xApiVersion and body have already been checked for null. An empty byte array is
            // not null and is still set as the request data.
            Gartenia.Api.FileExchange.Client.Client.RequestOptions localVarRequestOptions = new Gartenia.Api.FileExchange.Client.Client.RequestOptions();

            // The body goes as raw bytes under application/octet-stream. Nothing here looks inside
            // it, and a .json name is conveyed only through the optional fileName query value.
            string[] _contentTypes = new string[] {
                "application/octet-stream"
            };
            // The reply is read as a string whichever of these three types the server picks.
            string[] _accepts = new string[] {
                "text/plain", 
                "application/json", 
                "text/json"
            };

            var localVarContentType = Gartenia.Api.FileExchange.Client.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);

            var localVarAccept = Gartenia.Api.FileExchange.Client.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarAccept != null) localVarRequestOptions.HeaderParameters.Add("Accept", localVarAccept);

            // Sent only when given. Per its doc the server falls back to it only when the
            // companyIdent inside the container cannot be matched, so it does not replace a
            // matching one.
            if (fallbackCompanyIdent != null)
                localVarRequestOptions.QueryParameters.Add(Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToMultiMap("", "fallbackCompanyIdent", fallbackCompanyIdent)); // query parameter
            // fileName is passed through unchecked; the .json restriction in its doc is not
            // enforced here.
            if (fileName != null)
                localVarRequestOptions.QueryParameters.Add(Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToMultiMap("", "fileName", fileName)); // query parameter
            // x-api-version is the only required header parameter. It is added before the
            // Authorization test, so that test still finds no Authorization key.
            localVarRequestOptions.HeaderParameters.Add("x-api-version", Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToString(xApiVersion)); // header parameter
            // The caller's array is handed to the options as the request data. The null check
            // above is the only validation it gets.
            localVarRequestOptions.Data = body;
            // && binds tighter than ||, so a set Username adds Authorization regardless of
            // ContainsKey. The x-api-version header added above does not affect this test.
            if (!String.IsNullOrEmpty(this.Configuration.Username) || !String.IsNullOrEmpty(this.Configuration.Password) && !localVarRequestOptions.HeaderParameters.ContainsKey("Authorization"))
                localVarRequestOptions.HeaderParameters.Add("Authorization", "Basic " + Gartenia.Api.FileExchange.Client.Client.ClientUtils.Base64Encode(this.Configuration.Username + ":" + this.Configuration.Password));

            // make the HTTP request
            var localVarResponse = this.Client.Post<string>("/containers", localVarRequestOptions, this.Configuration);
            // The factory runs only after the POST has been sent and answered. An exception thrown
            // here therefore says nothing about whether the container was stored. Calling again
            // sends the same bytes a second time.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("StoreContainer", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Pushes a new container to be stored on the container service
        /// </summary>
        /// <exception cref="Gartenia.Api.FileExchange.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="xApiVersion">API version </param>
        /// <param name="body">Content to store - Content-Type: application/octet-stream</param>
        /// <param name="fallbackCompanyIdent">Fallback company indent for when companyIdent from container could not be matched (optional)</param>
        /// <param name="fileName">Container filename. Supported file types: *.json (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of string</returns>
        public async System.Threading.Tasks.Task<string> StoreContainerAsync(string xApiVersion, byte[] body, string fallbackCompanyIdent = null, string fileName = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // A missing xApiVersion or body comes back as a faulted task rather than an exception
            // at the call.
            Gartenia.Api.FileExchange.Client.Client.ApiResponse<string> localVarResponse = await StoreContainerWithHttpInfoAsync(xApiVersion, body, fallbackCompanyIdent, fileName, cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Pushes a new container to be stored on the container service
        /// </summary>
        /// <exception cref="Gartenia.Api.FileExchange.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="xApiVersion">API version </param>
        /// <param name="body">Content to store - Content-Type: application/octet-stream</param>
        /// <param name="fallbackCompanyIdent">Fallback company indent for when companyIdent from container could not be matched (optional)</param>
        /// <param name="fileName">Container filename. Supported file types: *.json (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (string)</returns>
        public async System.Threading.Tasks.Task<Gartenia.Api.FileExchange.Client.Client.ApiResponse<string>> StoreContainerWithHttpInfoAsync(string xApiVersion, byte[] body, string fallbackCompanyIdent = null, string fileName = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // verify the required parameter 'xApiVersion' is set
            if (xApiVersion == null)
                throw new Gartenia.Api.FileExchange.Client.Client.ApiException(400, "Missing required parameter 'xApiVersion' when calling ContainerApi->StoreContainer");
            // verify the required parameter 'body' is set
            if (body == null)
                throw new Gartenia.Api.FileExchange.Client.Client.ApiException(400, "Missing required parameter 'body' when calling ContainerApi->StoreContainer");

            // Validation has already run, so neither a cancelled token nor a null body causes a
            // request to be sent.
            Gartenia.Api.FileExchange.Client.Client.RequestOptions localVarRequestOptions = new Gartenia.Api.FileExchange.Client.Client.RequestOptions();

            string[] _contentTypes = new string[] {
                "application/octet-stream"
            };
            string[] _accepts = new string[] {
                "text/plain", 
                "application/json", 
                "text/json"
            };

            var localVarContentType = Gartenia.Api.FileExchange.Client.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);

            var localVarAccept = Gartenia.Api.FileExchange.Client.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarAccept != null) localVarRequestOptions.HeaderParameters.Add("Accept", localVarAccept);

            if (fallbackCompanyIdent != null)
                localVarRequestOptions.QueryParameters.Add(Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToMultiMap("", "fallbackCompanyIdent", fallbackCompanyIdent)); // query parameter
            if (fileName != null)
                localVarRequestOptions.QueryParameters.Add(Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToMultiMap("", "fileName", fileName)); // query parameter
            localVarRequestOptions.HeaderParameters.Add("x-api-version", Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToString(xApiVersion)); // header parameter
            // An empty array passes the null check and is set as the request data.
            localVarRequestOptions.Data = body;
            // Same operator grouping as the blocking form: a non-empty Username alone adds the
            // header.
            if (!String.IsNullOrEmpty(this.Configuration.Username) || !String.IsNullOrEmpty(this.Configuration.Password) && !localVarRequestOptions.HeaderParameters.ContainsKey("Authorization"))
                localVarRequestOptions.HeaderParameters.Add("Authorization", "Basic " + Gartenia.Api.FileExchange.Client.Client.ClientUtils.Base64Encode(this.Configuration.Username + ":" + this.Configuration.Password));

            // make the HTTP request
            var localVarResponse = await this.AsynchronousClient.PostAsync<string>("/containers", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);

            if (ExceptionFactory != null)
            {
                // The upload has already been sent and answered when this runs, so an exception
                // here does not mean the container was not stored.
                Exception exception = ExceptionFactory("StoreContainer", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

    }
}
