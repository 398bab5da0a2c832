using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Mime;
using Gartenia.Api.FileExchange.Client.Client;
using Gartenia.Api.FileExchange.Client.Model;
using RestSharp;
using Polly;

namespace Gartenia.Api.FileExchange.Client.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public class VehicleApi : IVehicleApi, IVehicleApiSync, IApiAccessor, IVehicleApiAsync
    {
        /// <summary>
        /// This default returns null for every response, so no call would throw on an error status.
        /// Every constructor replaces it with Configuration.DefaultExceptionFactory, so this
        /// default only holds if a caller later sets the property back.
        /// </summary>
        private Gartenia.Api.FileExchange.Client.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="VehicleApi"/> class
        /// using Configuration.Default
        /// </summary>
        /// <returns></returns>
        public VehicleApi() : this((string) null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VehicleApi"/> class
        /// using Configuration.Default
        /// </summary>
        /// <returns></returns>
        public VehicleApi(String basePath)
        {
            // The global instance supplies the defaults, and only BasePath is overridden. A null
            // basePath, which the parameterless constructor passes, leaves the base path to the
            // merge.
            Configuration = Gartenia.Api.FileExchange.Client.Client.Configuration.MergeConfigurations(
                Gartenia.Api.FileExchange.Client.Client.GlobalConfiguration.Instance,
                new Gartenia.Api.FileExchange.Client.Client.Configuration {BasePath = basePath}
            );
            // The synchronous and asynchronous clients are separate ApiClient instances built from
            // the same merged base path. Changing one does not affect the other.
            Client = new ApiClient(Configuration.BasePath);
            AsynchronousClient = new ApiClient(Configuration.BasePath);
            // This replaces the null-returning field default, so error responses can raise
            // exceptions.
            ExceptionFactory = Gartenia.Api.FileExchange.Client.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VehicleApi"/> class
        /// </summary>
        /// <returns></returns>
        public VehicleApi(Gartenia.Api.FileExchange.Client.Client.Configuration configuration)
        {
            // The null check runs before the merge. Without it, the merge would receive null and
            // fail with a less direct error.
            if (configuration == null) throw new ArgumentNullException("configuration");

            // The caller's configuration is layered over the global instance, so settings the
            // caller leaves unset fall back to the global ones.
            Configuration = Gartenia.Api.FileExchange.Client.Client.Configuration.MergeConfigurations(
                Gartenia.Api.FileExchange.Client.Client.GlobalConfiguration.Instance,
                configuration
            );
            Client = new ApiClient(Configuration.BasePath);
            AsynchronousClient = new ApiClient(Configuration.BasePath);
            ExceptionFactory = Gartenia.Api.FileExchange.Client.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VehicleApi"/> class
        /// using a Configuration object and client instance.
        /// </summary>
        /// <param name="client">The client interface for synchronous API access.</param>
        /// <param name="asyncClient">The client interface for asynchronous API access.</param>
        /// <param name="configuration">The configuration object.</param>
        public VehicleApi(ISynchronousClient client, IAsynchronousClient asyncClient,
            IReadableConfiguration configuration)
        {
            // Injected clients and configuration are used exactly as given. Unlike the other
            // constructors, this one does not merge with GlobalConfiguration.Instance.
            if (client == null) throw new ArgumentNullException("client");
            if (asyncClient == null) throw new ArgumentNullException("asyncClient");
            if (configuration == null) throw new ArgumentNullException("configuration");

            Client = client;
            AsynchronousClient = asyncClient;
            // Credentials and base path for every call come from this object. The base path the
            // clients use is whatever they were built with, because the clients are not rebuilt
            // from it.
            Configuration = configuration;
            // This constructor also installs the default factory, so injected clients still get
            // exceptions for failed responses.
            ExceptionFactory = Gartenia.Api.FileExchange.Client.Client.Configuration.DefaultExceptionFactory;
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
            // The value is read from Configuration on each call, so it reflects a later
            // replacement of the Configuration property. It does not reflect the base path inside
            // already-built clients.
            return this.Configuration.BasePath;
        }

        /// <summary>
        /// Gets or sets the configuration object
        /// </summary>
        /// <value>An instance of the Configuration</value>
        public IReadableConfiguration Configuration { get; set; }

        /// <summary>
        /// Provides a factory method hook for the creation of exceptions.
        /// </summary>
        public Gartenia.Api.FileExchange.Client.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // A multicast delegate would run every handler but return only the last handler's
                // exception, which would hide the others. The getter refuses such a delegate
                // instead of picking one.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    // This throws from the getter. Any API call that reads ExceptionFactory after
                    // the response arrives fails here, even though the request already went out.
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }

                return _exceptionFactory;
            }
            // The setter accepts null and multicast delegates. Null turns off
            // response-to-exception mapping for every call. A multicast delegate is only rejected
            // at the next read.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Gets the latest vehicle container The container contains vehicle data from our database.  The latest container is set in cache for the defined time. This call is  limited to once every 10 seconds per customer - If a new request is made  within that period, the previous container is returned. If the client does  not support gzip, this service is very demanding in terms of network capacity.  Gzip should therefore be supported and will be used by default. A gzipped 7MB result is 500KB.  The container formats are JSON, XML, XML+GZipped, Text, Text+GZipped and jQuery Treeview (for direct implementation)  If no format Accept header is set we deliver JSON. 
        /// </summary>
        /// <exception cref="Gartenia.Api.FileExchange.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="companyIdent">Ident of the customer</param>
        /// <param name="vehicleIdent">Identifier of the vehicle</param>
        /// <param name="format">Output of the container JSON, XML or XMLGZ.     XML, XMLGZ and hg formats uses Gartenia containerformat.     hgml2 is a custom format.     (optional, default to JSON)</param>
        /// <returns>ContainerSet</returns>
        public ContainerSet GetLatestVehicleContainer(string companyIdent, string vehicleIdent, string format = null)
        {
            // Only Data is kept from the response. Status code and headers are dropped, so callers
            // who need them must use the WithHttpInfo variant.
            ApiResponse<ContainerSet> localVarResponse =
                GetLatestVehicleContainerWithHttpInfo(companyIdent, vehicleIdent, format);
            // Data can be null when the factory lets a response through without a body.
            return localVarResponse.Data;
        }

        /// <summary>
        /// Gets the latest vehicle container The container contains vehicle data from our database.  The latest container is set in cache for the defined time. This call is  limited to once every 10 seconds per customer - If a new request is made  within that period, the previous container is returned. If the client does  not support gzip, this service is very demanding in terms of network capacity.  Gzip should therefore be supported and will be used by default. A gzipped 7MB result is 500KB.  The container formats are JSON, XML, XML+GZipped, Text, Text+GZipped and jQuery Treeview (for direct implementation)  If no format Accept header is set we deliver JSON. 
        /// </summary>
        /// <exception cref="Gartenia.Api.FileExchange.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="companyIdent">Ident of the customer</param>
        /// <param name="vehicleIdent">Identifier of the vehicle</param>
        /// <param name="format">Output of the container JSON, XML or XMLGZ.     XML, XMLGZ and hg formats uses Gartenia containerformat.     hgml2 is a custom format.     (optional, default to JSON)</param>
        /// <returns>ApiResponse of ContainerSet</returns>
        public ApiResponse<ContainerSet> GetLatestVehicleContainerWithHttpInfo(string companyIdent,
            string vehicleIdent, string format = null)
        {
            // verify the required parameter 'companyIdent' is set
            if (companyIdent == null)
                throw new ApiException(400,
                    "Missing required parameter 'companyIdent' when calling VehicleApi->GetLatestVehicleContainer");
            // verify the required parameter 'vehicleIdent' is set
            if (vehicleIdent == null)
                throw new ApiException(400,
                    "Missing required parameter 'vehicleIdent' when calling VehicleApi->GetLatestVehicleContainer");

            // The braces are placeholders filled from PathParameters by name. The keys added below
            // must match "companyIdent" and "vehicleIdent" exactly.
            var localVarPath = "/companies/{companyIdent}/vehicles/{vehicleIdent}/containers/latest";

            var localVarPathParam = new RequestOptions();
            String[] localVarHttpContentTypes = new String[] {};
            // The content-type list is empty because these GET requests send no body. A
            // Content-Type header is added only if the helper returns one for the empty list.
            String localVarHttpContentType = Gartenia.Api.FileExchange.Client.Client.ClientUtils.SelectHeaderContentType(localVarHttpContentTypes);
            if (localVarHttpContentType != null) localVarPathParam.HeaderParameters.Add("Content-Type", localVarHttpContentType);

            // to determine the Accept header
            String[] localVarHttpHeaderAccepts = new String[]
            {
                "text/plain",
                "application/json",
                "text/json"
            };
            // These three media types are offered to the server. The helper chooses which one goes
            // into the Accept header.
            String localVarHttpHeaderAccept = Gartenia.Api.FileExchange.Client.Client.ClientUtils.SelectHeaderAccept(localVarHttpHeaderAccepts);
            // With no Accept value, the header is left off and the server picks the response type.
            if (localVarHttpHeaderAccept != null) localVarPathParam.HeaderParameters.Add("Accept", localVarHttpHeaderAccept);

            // This adds the value that fills the companyIdent placeholder in the path.
            if (companyIdent != null)
                localVarPathParam.PathParameters.Add("companyIdent",
                    Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToString(companyIdent)); // path parameter
            // This adds the value that fills the vehicleIdent placeholder in the path.
            if (vehicleIdent != null)
                localVarPathParam.PathParameters.Add("vehicleIdent",
                    Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToString(vehicleIdent)); // path parameter
            // Format is sent only when given. A null value omits the query parameter so the server
            // default applies, which is JSON according to the doc.
            if (format != null) localVarPathParam.QueryParameters.Add(Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToMultiMap("", "format", format)); // query parameter

            // The header is added when either the username or the password is non-empty. A
            // username "fleet" with an empty password still sends Basic credentials encoded from
            // "fleet:". A null part concatenates as an empty string.
            if ((!string.IsNullOrEmpty(this.Configuration.Username) || !string.IsNullOrEmpty(this.Configuration.Password)) && !localVarPathParam.HeaderParameters.ContainsKey("Authorization"))
                localVarPathParam.HeaderParameters.Add("Authorization", "Basic " + Gartenia.Api.FileExchange.Client.Client.ClientUtils.Base64Encode(this.Configuration.Username + ":" + this.Configuration.Password));

            // make the HTTP request
            ApiResponse<ContainerSet> localVarResponse = Client.Get<ContainerSet>(localVarPath, localVarPathParam ,this.Configuration);

            // The property getter runs here and can throw InvalidOperationException for a
            // multicast factory, after the request has completed. A null factory skips mapping,
            // and the raw response is returned whatever its status.
            if (ExceptionFactory != null)
            {
                // The operation name passed here is what the factory sees. Keep it equal to the
                // public method name so any per-operation handling matches.
                Exception exception = ExceptionFactory("GetLatestVehicleContainer", localVarResponse);
                // A null result means the factory accepted the response, so it is returned to the
                // caller.
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Gets the latest vehicle container The container contains vehicle data from our database.  The latest container is set in cache for the defined time. This call is  limited to once every 10 seconds per customer - If a new request is made  within that period, the previous container is returned. If the client does  not support gzip, this service is very demanding in terms of network capacity.  Gzip should therefore be supported and will be used by default. A gzipped 7MB result is 500KB.  The container formats are JSON, XML, XML+GZipped, Text, Text+GZipped and jQuery Treeview (for direct implementation)  If no format Accept header is set we deliver JSON. 
        /// </summary>
        /// <exception cref="Gartenia.Api.FileExchange.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="companyIdent">Ident of the customer</param>
        /// <param name="vehicleIdent">Identifier of the vehicle</param>
        /// <param name="format">Output of the container JSON, XML or XMLGZ.     XML, XMLGZ and hg formats uses Gartenia containerformat.     hgml2 is a custom format.     (optional, default to JSON)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ContainerSet</returns>
        public async System.Threading.Tasks.Task<ContainerSet> GetLatestVehicleContainerAsync(string companyIdent,
            string vehicleIdent, string format = null, System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
        {
            // ConfigureAwait(false) avoids resuming on the caller's synchronization context, which
            // reduces deadlock risk when callers block on the task.
            ApiResponse<ContainerSet> localVarResponse =
                await GetLatestVehicleContainerWithHttpInfoAsync(companyIdent, vehicleIdent, format, cancellationToken).ConfigureAwait(false);
            // Status and headers are discarded here, as in the synchronous wrapper.
            return localVarResponse.Data;
        }

        /// <summary>
        /// Gets the latest vehicle container The container contains vehicle data from our database.  The latest container is set in cache for the defined time. This call is  limited to once every 10 seconds per customer - If a new request is made  within that period, the previous container is returned. If the client does  not support gzip, this service is very demanding in terms of network capacity.  Gzip should therefore be supported and will be used by default. A gzipped 7MB result is 500KB.  The container formats are JSON, XML, XML+GZipped, Text, Text+GZipped and jQuery Treeview (for direct implementation)  If no format Accept header is set we deliver JSON. 
        /// </summary>
        /// <exception cref="Gartenia.Api.FileExchange.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="companyIdent">Ident of the customer</param>
        /// <param name="vehicleIdent">Identifier of the vehicle</param>
        /// <param name="format">Output of the container JSON, XML or XMLGZ.     XML, XMLGZ and hg formats uses Gartenia containerformat.     hgml2 is a custom format.     (optional, default to JSON)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (ContainerSet)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<ContainerSet>> GetLatestVehicleContainerWithHttpInfoAsync(
            string companyIdent, string vehicleIdent, string format = null, System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
        {
            // verify the required parameter 'companyIdent' is set
            if (companyIdent == null)
                throw new ApiException(400,
                    "Missing required parameter 'companyIdent' when calling VehicleApi->GetLatestVehicleContainer");
            // verify the required parameter 'vehicleIdent' is set
            if (vehicleIdent == null)
                throw new ApiException(400,
                    "Missing required parameter 'vehicleIdent' when calling VehicleApi->GetLatestVehicleContainer");

            // The placeholder names must match the PathParameters keys below.
            var localVarPath = "/companies/{companyIdent}/vehicles/{vehicleIdent}/containers/latest";

            var localVarPathParam = new RequestOptions();
            String[] localVarHttpContentTypes = new String[] {};
            String localVarHttpContentType = Gartenia.Api.FileExchange.Client.Client.ClientUtils.SelectHeaderContentType(localVarHttpContentTypes);
            if (localVarHttpContentType != null) localVarPathParam.HeaderParameters.Add("Content-Type", localVarHttpContentType);

            // to determine the Accept header
            String[] localVarHttpHeaderAccepts = new String[]
            {
                "text/plain",
                "application/json",
                "text/json"
            };
            String localVarHttpHeaderAccept = Gartenia.Api.FileExchange.Client.Client.ClientUtils.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null) localVarPathParam.HeaderParameters.Add("Accept", localVarHttpHeaderAccept);

            if (companyIdent != null)
                localVarPathParam.PathParameters.Add("companyIdent",
                    Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToString(companyIdent)); // path parameter
            if (vehicleIdent != null)
                localVarPathParam.PathParameters.Add("vehicleIdent",
                    Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToString(vehicleIdent)); // path parameter
            // Omitting format leaves the choice to the server, the same as in the synchronous
            // call.
            if (format != null) localVarPathParam.QueryParameters.Add(Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToMultiMap("", "format", format)); // query parameter

            // This is the same rule as the synchronous variant: one non-empty credential is enough
            // to send "Basic " plus the Base64 of "username:password".
            if ((!string.IsNullOrEmpty(this.Configuration.Username) || !string.IsNullOrEmpty(this.Configuration.Password)) && !localVarPathParam.HeaderParameters.ContainsKey("Authorization"))
                localVarPathParam.HeaderParameters.Add("Authorization", "Basic " + Gartenia.Api.FileExchange.Client.Client.ClientUtils.Base64Encode(this.Configuration.Username + ":" + this.Configuration.Password));

            // make the HTTP request
            ApiResponse<ContainerSet> localVarResponse = await AsynchronousClient.GetAsync<ContainerSet>(localVarPath, localVarPathParam , this.Configuration, cancellationToken).ConfigureAwait(false);

            // The async path applies the same factory check as the sync path. Any exception
            // surfaces from the awaited task.
            if (ExceptionFactory != null)
            {
                // The async variant passes the same operation name as the sync one, so a factory
                // cannot tell the two apart.
                Exception exception = ExceptionFactory("GetLatestVehicleContainer", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Gets requested vehicle  To use this call you need Customer service read permissions and a valid response key.
        /// </summary>
        /// <exception cref="Gartenia.Api.FileExchange.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="companyIdent">Ident of the customer</param>
        /// <param name="vehicleIdent">Identifier of the vehicle</param>
        /// <returns>Vehicle</returns>
        public Vehicle GetVehicle(string companyIdent, string vehicleIdent)
        {
            // Only the deserialized vehicle is returned from the full response.
            ApiResponse<Vehicle> localVarResponse = GetVehicleWithHttpInfo(companyIdent, vehicleIdent);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Gets requested vehicle  To use this call you need Customer service read permissions and a valid response key.
        /// </summary>
        /// <exception cref="Gartenia.Api.FileExchange.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="companyIdent">Ident of the customer</param>
        /// <param name="vehicleIdent">Identifier of the vehicle</param>
        /// <returns>ApiResponse of Vehicle</returns>
        public ApiResponse<Vehicle> GetVehicleWithHttpInfo(string companyIdent, string vehicleIdent)
        {
            // verify the required parameter 'companyIdent' is set
            if (companyIdent == null)
                throw new ApiException(400,
                    "Missing required parameter 'companyIdent' when calling VehicleApi->GetVehicle");
            // verify the required parameter 'vehicleIdent' is set
            if (vehicleIdent == null)
                throw new ApiException(400,
                    "Missing required parameter 'vehicleIdent' when calling VehicleApi->GetVehicle");

            // The path parameters below fill these placeholders. A key mismatch would leave a
            // placeholder unfilled.
            var localVarPath = "/companies/{companyIdent}/vehicles/{vehicleIdent}";

            var localVarPathParam = new RequestOptions();
            String[] localVarHttpContentTypes = new String[] {};
            String localVarHttpContentType = Gartenia.Api.FileExchange.Client.Client.ClientUtils.SelectHeaderContentType(localVarHttpContentTypes);
            if (localVarHttpContentType != null) localVarPathParam.HeaderParameters.Add("Content-Type", localVarHttpContentType);

            // to determine the Accept header
            String[] localVarHttpHeaderAccepts = new String[]
            {
                "text/plain",
                "application/json",
                "text/json"
            };
            String localVarHttpHeaderAccept = Gartenia.Api.FileExchange.Client.Client.ClientUtils.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null) localVarPathParam.HeaderParameters.Add("Accept", localVarHttpHeaderAccept);

            if (companyIdent != null)
                localVarPathParam.PathParameters.Add("companyIdent",
                    Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToString(companyIdent)); // path parameter
            if (vehicleIdent != null)
                localVarPathParam.PathParameters.Add("vehicleIdent",
                    Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToString(vehicleIdent)); // path parameter

            // The Authorization header is added only when credentials are configured. Without it,
            // the request goes out unauthenticated and the server decides the outcome.
            if ((!string.IsNullOrEmpty(this.Configuration.Username) || !string.IsNullOrEmpty(this.Configuration.Password)) && !localVarPathParam.HeaderParameters.ContainsKey("Authorization"))
                localVarPathParam.HeaderParameters.Add("Authorization", "Basic " + Gartenia.Api.FileExchange.Client.Client.ClientUtils.Base64Encode(this.Configuration.Username + ":" + this.Configuration.Password));

            // make the HTTP request
            ApiResponse<Vehicle> localVarResponse = Client.Get<Vehicle>(localVarPath, localVarPathParam ,this.Configuration);

            if (ExceptionFactory != null)
            {
                // A null factory lets failed responses through as ordinary return values.
                Exception exception = ExceptionFactory("GetVehicle", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Gets requested vehicle  To use this call you need Customer service read permissions and a valid response key.
        /// </summary>
        /// <exception cref="Gartenia.Api.FileExchange.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="companyIdent">Ident of the customer</param>
        /// <param name="vehicleIdent">Identifier of the vehicle</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of Vehicle</returns>
        public async System.Threading.Tasks.Task<Vehicle> GetVehicleAsync(string companyIdent, string vehicleIdent, System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
        {
            // This awaits without capturing the context, the same as the other async wrappers.
            ApiResponse<Vehicle> localVarResponse = await GetVehicleWithHttpInfoAsync(companyIdent, vehicleIdent, cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Gets requested vehicle  To use this call you need Customer service read permissions and a valid response key.
        /// </summary>
        /// <exception cref="Gartenia.Api.FileExchange.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="companyIdent">Ident of the customer</param>
        /// <param name="vehicleIdent">Identifier of the vehicle</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (Vehicle)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Vehicle>> GetVehicleWithHttpInfoAsync(string companyIdent,
            string vehicleIdent, System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
        {
            // verify the required parameter 'companyIdent' is set
            if (companyIdent == null)
                throw new ApiException(400,
                    "Missing required parameter 'companyIdent' when calling VehicleApi->GetVehicle");
            // verify the required parameter 'vehicleIdent' is set
            if (vehicleIdent == null)
                throw new ApiException(400,
                    "Missing required parameter 'vehicleIdent' when calling VehicleApi->GetVehicle");

            // This is the same path as the synchronous GetVehicle and must stay in step with it.
            var localVarPath = "/companies/{companyIdent}/vehicles/{vehicleIdent}";

            var localVarPathParam = new RequestOptions();
            String[] localVarHttpContentTypes = new String[] {};
            String localVarHttpContentType = Gartenia.Api.FileExchange.Client.Client.ClientUtils.SelectHeaderContentType(localVarHttpContentTypes);
            if (localVarHttpContentType != null) localVarPathParam.HeaderParameters.Add("Content-Type", localVarHttpContentType);

            // to determine the Accept header
            String[] localVarHttpHeaderAccepts = new String[]
            {
                "text/plain",
                "application/json",
                "text/json"
            };
            String localVarHttpHeaderAccept = Gartenia.Api.FileExchange.Client.Client.ClientUtils.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null) localVarPathParam.HeaderParameters.Add("Accept", localVarHttpHeaderAccept);

            if (companyIdent != null)
                localVarPathParam.PathParameters.Add("companyIdent",
                    Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToString(companyIdent)); // path parameter
            if (vehicleIdent != null)
                localVarPathParam.PathParameters.Add("vehicleIdent",
                    Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToString(vehicleIdent)); // path parameter

            // Credentials are read from Configuration at call time, so changing the Configuration
            // property affects the next request.
            if ((!string.IsNullOrEmpty(this.Configuration.Username) || !string.IsNullOrEmpty(this.Configuration.Password)) && !localVarPathParam.HeaderParameters.ContainsKey("Authorization"))
                localVarPathParam.HeaderParameters.Add("Authorization", "Basic " + Gartenia.Api.FileExchange.Client.Client.ClientUtils.Base64Encode(this.Configuration.Username + ":" + this.Configuration.Password));

            // make the HTTP request
            ApiResponse<Vehicle> localVarResponse = await AsynchronousClient.GetAsync<Vehicle>(localVarPath, localVarPathParam , this.Configuration, cancellationToken).ConfigureAwait(false);

            if (ExceptionFactory != null)
            {
                // The name matches the synchronous GetVehicle for the same reason.
                Exception exception = ExceptionFactory("GetVehicle", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Get Vehicle Idents Returns an array of Vehicles idents. Max 500.   To get rest of vehicles information please use following calls: /Vehicles?idents[]={idents}   Please note: All parameters are required. 
        /// </summary>
        /// <exception cref="Gartenia.Api.FileExchange.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="companyIdent">Ident of the customer</param>
        /// <param name="filter">Filter options, see filter(optional)</param>
        /// <param name="orderBy">Order by (optional)</param>
        /// <param name="offset">The starting point in the collection (optional)</param>
        /// <param name="limit">The total number of items you want per page - Max 500 (optional)</param>
        /// <param name="count">Optional. Query returns total count  from the same query as main request - without specified skip and take statements, will have performance impact: Use this parameter on your first request, and then on paging, use next / prev urls - or remove count parameter. (optional, default to false)</param>
        /// <returns>List<string></returns>
        public List<string> GetVehicleIdents(string companyIdent, string filter = null, string orderBy = null, int? offset = null, int? limit = null, bool? count = null)
        {
            // The list may be null if the response carried no body and no exception was raised.
            ApiResponse<List<string>> localVarResponse =
                GetVehicleIdentsWithHttpInfo(companyIdent, filter, orderBy, offset, limit, count);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Get Vehicle Idents Returns an array of Vehicles idents. Max 500.   To get rest of vehicles information please use following calls: /Vehicles?idents[]={idents}   Please note: All parameters are required. 
        /// </summary>
        /// <exception cref="Gartenia.Api.FileExchange.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="companyIdent">Ident of the customer</param>
        /// <param name="filter">Filter options, see filter(optional)</param>
        /// <param name="orderBy">Order by (optional)</param>
        /// <param name="offset">The starting point in the collection (optional)</param>
        /// <param name="limit">The total number of items you want per page - Max 500 (optional)</param>
        /// <param name="count">Optional. Query returns total count  from the same query as main request - without specified skip and take statements, will have performance impact: Use this parameter on your first request, and then on paging, use next / prev urls - or remove count parameter. (optional, default to false)</param>
        /// <returns>ApiResponse of List<string></returns>
        public ApiResponse<List<string>> GetVehicleIdentsWithHttpInfo(string companyIdent, string filter = null, string orderBy = null, int? offset = null, int? limit = null, bool? count = null)
        {
            // verify the required parameter 'companyIdent' is set
            if (companyIdent == null)
                throw new ApiException(400,
                    "Missing required parameter 'companyIdent' when calling VehicleApi->GetVehicleIdents");

            // The ":ident" suffix is part of the path text, not a parameter. It selects the
            // identifier listing, as opposed to ":full" in GetVehicles.
            var localVarPath = "/companies/{companyIdent}/vehicles:ident";

            var localVarPathParam = new RequestOptions();
            String[] localVarHttpContentTypes = new String[] {};
            String localVarHttpContentType = Gartenia.Api.FileExchange.Client.Client.ClientUtils.SelectHeaderContentType(localVarHttpContentTypes);
            if (localVarHttpContentType != null) localVarPathParam.HeaderParameters.Add("Content-Type", localVarHttpContentType);

            // to determine the Accept header
            String[] localVarHttpHeaderAccepts = new String[]
            {
                "text/plain",
                "application/json",
                "text/json"
            };
            String localVarHttpHeaderAccept = Gartenia.Api.FileExchange.Client.Client.ClientUtils.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null) localVarPathParam.HeaderParameters.Add("Accept", localVarHttpHeaderAccept);

            if (companyIdent != null)
                localVarPathParam.PathParameters.Add("companyIdent",
                    Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToString(companyIdent)); // path parameter
            // Each filter is sent only when non-null. An empty string is still sent as an empty
            // value, which is not the same as omitting it.
            if (filter != null) localVarPathParam.QueryParameters.Add(Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToMultiMap("", "filter", filter)); // query parameter
            if (orderBy != null) localVarPathParam.QueryParameters.Add(Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToMultiMap("", "orderBy", orderBy)); // query parameter
            // Offset and limit are passed through unchecked. The documented maximum of 500 per
            // page is not enforced here, so larger values reach the server as given.
            if (offset != null) localVarPathParam.QueryParameters.Add(Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToMultiMap("", "offset", offset)); // query parameter
            if (limit != null) localVarPathParam.QueryParameters.Add(Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToMultiMap("", "limit", limit)); // query parameter
            // Count is sent only when set. The doc advises sending it on the first page only,
            // because it costs extra work on the server.
            if (count != null) localVarPathParam.QueryParameters.Add(Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToMultiMap("", "count", count)); // query parameter

            // The Basic credentials are built the same way here as in every other call. Keep the
            // rule identical across methods so behavior does not depend on which endpoint is used.
            if ((!string.IsNullOrEmpty(this.Configuration.Username) || !string.IsNullOrEmpty(this.Configuration.Password)) && !localVarPathParam.HeaderParameters.ContainsKey("Authorization"))
                localVarPathParam.HeaderParameters.Add("Authorization", "Basic " + Gartenia.Api.FileExchange.Client.Client.ClientUtils.Base64Encode(this.Configuration.Username + ":" + this.Configuration.Password));

            // make the HTTP request
            ApiResponse<List<string>> localVarResponse = Client.Get<List<string>>(localVarPath, localVarPathParam ,this.Configuration);

            if (ExceptionFactory != null)
            {
                // A factory that returns null for an error status lets that response reach the
                // caller with whatever Data was deserialized.
                Exception exception = ExceptionFactory("GetVehicleIdents", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Get Vehicle Idents Returns an array of Vehicles idents. Max 500.   To get rest of vehicles information please use following calls: /Vehicles?idents[]={idents}   Please note: All parameters are required. 
        /// </summary>
        /// <exception cref="Gartenia.Api.FileExchange.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="companyIdent">Ident of the customer</param>
        /// <param name="filter">Filter options, see filter(optional)</param>
        /// <param name="orderBy">Order by (optional)</param>
        /// <param name="offset">The starting point in the collection (optional)</param>
        /// <param name="limit">The total number of items you want per page - Max 500 (optional)</param>
        /// <param name="count">Optional. Query returns total count  from the same query as main request - without specified skip and take statements, will have performance impact: Use this parameter on your first request, and then on paging, use next / prev urls - or remove count parameter. (optional, default to false)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of List<string></returns>
        public async System.Threading.Tasks.Task<List<string>> GetVehicleIdentsAsync(string companyIdent, string filter = null, string orderBy = null, int? offset = null, int? limit = null, bool? count = null, System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
        {
            // The cancellation token is passed through to the HTTP call.
            ApiResponse<List<string>> localVarResponse =
                await GetVehicleIdentsWithHttpInfoAsync(companyIdent, filter, orderBy, offset, limit, count, cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Get Vehicle Idents Returns an array of Vehicles idents. Max 500.   To get rest of vehicles information please use following calls: /Vehicles?idents[]={idents}   Please note: All parameters are required. 
        /// </summary>
        /// <exception cref="Gartenia.Api.FileExchange.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="companyIdent">Ident of the customer</param>
        /// <param name="filter">Filter options, see filter(optional)</param>
        /// <param name="orderBy">Order by (optional)</param>
        /// <param name="offset">The starting point in the collection (optional)</param>
        /// <param name="limit">The total number of items you want per page - Max 500 (optional)</param>
        /// <param name="count">Optional. Query returns total count  from the same query as main request - without specified skip and take statements, will have performance impact: Use this parameter on your first request, and then on paging, use next / prev urls - or remove count parameter. (optional, default to false)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (List<string>)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<string>>> GetVehicleIdentsWithHttpInfoAsync(string companyIdent, string filter = null, string orderBy = null, int? offset = null, int? limit = null, bool? count = null, System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
        {
            // verify the required parameter 'companyIdent' is set
            if (companyIdent == null)
                throw new ApiException(400,
                    "Missing required parameter 'companyIdent' when calling VehicleApi->GetVehicleIdents");

            // This is the same literal path as the synchronous GetVehicleIdents.
            var localVarPath = "/companies/{companyIdent}/vehicles:ident";

            var localVarPathParam = new RequestOptions();
            String[] localVarHttpContentTypes = new String[] {};
            String localVarHttpContentType = Gartenia.Api.FileExchange.Client.Client.ClientUtils.SelectHeaderContentType(localVarHttpContentTypes);
            if (localVarHttpContentType != null) localVarPathParam.HeaderParameters.Add("Content-Type", localVarHttpContentType);

            // to determine the Accept header
            String[] localVarHttpHeaderAccepts = new String[]
            {
                "text/plain",
                "application/json",
                "text/json"
            };
            String localVarHttpHeaderAccept = Gartenia.Api.FileExchange.Client.Client.ClientUtils.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null) localVarPathParam.HeaderParameters.Add("Accept", localVarHttpHeaderAccept);

            if (companyIdent != null)
                localVarPathParam.PathParameters.Add("companyIdent",
                    Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToString(companyIdent)); // path parameter
            // Null filters are left out, so the server applies its own defaults.
            if (filter != null) localVarPathParam.QueryParameters.Add(Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToMultiMap("", "filter", filter)); // query parameter
            if (orderBy != null) localVarPathParam.QueryParameters.Add(Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToMultiMap("", "orderBy", orderBy)); // query parameter
            // No range check is done on the client. Out-of-range paging values are left to the
            // server.
            if (offset != null) localVarPathParam.QueryParameters.Add(Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToMultiMap("", "offset", offset)); // query parameter
            if (limit != null) localVarPathParam.QueryParameters.Add(Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToMultiMap("", "limit", limit)); // query parameter
            // Count is sent only when non-null, and false is sent explicitly as a value.
            if (count != null) localVarPathParam.QueryParameters.Add(Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToMultiMap("", "count", count)); // query parameter

            // The Basic header rule here matches the synchronous GetVehicleIdents.
            if ((!string.IsNullOrEmpty(this.Configuration.Username) || !string.IsNullOrEmpty(this.Configuration.Password)) && !localVarPathParam.HeaderParameters.ContainsKey("Authorization"))
                localVarPathParam.HeaderParameters.Add("Authorization", "Basic " + Gartenia.Api.FileExchange.Client.Client.ClientUtils.Base64Encode(this.Configuration.Username + ":" + this.Configuration.Password));

            // make the HTTP request
            ApiResponse<List<string>> localVarResponse = await AsynchronousClient.GetAsync<List<string>>(localVarPath, localVarPathParam , this.Configuration, cancellationToken).ConfigureAwait(false);

            if (ExceptionFactory != null)
            {
                // The same name is used as in the synchronous variant.
                Exception exception = ExceptionFactory("GetVehicleIdents", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Get Vehicle Idents This method is deprecated, please use /vehicles:indents   To use this call you need Customer service read permissions and a valid response key. Deprecated - please use /vehicles:ident instead 
        /// </summary>
        /// <exception cref="Gartenia.Api.FileExchange.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="companyIdent">Ident of the customer</param>
        /// <param name="aliasContains">Filters vehicles on ident and  alias.  containing this text (optional)</param>
        /// <param name="licenceNumberContains">Filters vehicles on ident and  licencenumber  containing this text (optional)</param>
        /// <param name="vinContains">Filters vehicles on ident and  vin  containing this text (optional)</param>
        /// <param name="hasGpsTransmitter">Filters on whether or not a GPS transmitter is installed in any of the vehicles (optional)</param>
        /// <param name="includeInactive">Include vehicles that are not active (optional, default to false)</param>
        /// <param name="externalNameContains">Filters vehicles on ident and external name  containing this text (optional)</param>
        /// <returns>List<string></returns>
        [Obsolete]
        public List<string> GetVehicleIdentsLegacy(string companyIdent, string aliasContains = null, string licenceNumberContains = null, string vinContains = null, bool? hasGpsTransmitter = null, bool? includeInactive = null, string externalNameContains = null)
        {
            // This forwards every filter unchanged to the legacy endpoint.
            ApiResponse<List<string>> localVarResponse = GetVehicleIdentsLegacyWithHttpInfo(companyIdent, aliasContains, licenceNumberContains, vinContains, hasGpsTransmitter, includeInactive, externalNameContains);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Get Vehicle Idents This method is deprecated, please use /vehicles:indents   To use this call you need Customer service read permissions and a valid response key. Deprecated - please use /vehicles:ident instead 
        /// </summary>
        /// <exception cref="Gartenia.Api.FileExchange.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="companyIdent">Ident of the customer</param>
        /// <param name="aliasContains">Filters vehicles on ident and  alias.  containing this text (optional)</param>
        /// <param name="licenceNumberContains">Filters vehicles on ident and  licencenumber  containing this text (optional)</param>
        /// <param name="vinContains">Filters vehicles on ident and  vin  containing this text (optional)</param>
        /// <param name="hasGpsTransmitter">Filters on whether or not a GPS transmitter is installed in any of the vehicles (optional)</param>
        /// <param name="includeInactive">Include vehicles that are not active (optional, default to false)</param>
        /// <param name="externalNameContains">Filters vehicles on ident and external name  containing this text (optional)</param>
        /// <returns>ApiResponse of List<string></returns>
        [Obsolete]
        public ApiResponse<List<string>> GetVehicleIdentsLegacyWithHttpInfo(string companyIdent, string aliasContains = null, string licenceNumberContains = null, string vinContains = null, bool? hasGpsTransmitter = null, bool? includeInactive = null, string externalNameContains = null)
        {
            // verify the required parameter 'companyIdent' is set
            if (companyIdent == null)
                throw new ApiException(400,
                    "Missing required parameter 'companyIdent' when calling VehicleApi->GetVehicleIdentsLegacy");

            // This is the plain collection path without a suffix. The legacy identifier listing is
            // served here, not at ":ident".
            var localVarPath = "/companies/{companyIdent}/vehicles";

            var localVarPathParam = new RequestOptions();
            String[] localVarHttpContentTypes = new String[] {};
            String localVarHttpContentType = Gartenia.Api.FileExchange.Client.Client.ClientUtils.SelectHeaderContentType(localVarHttpContentTypes);
            if (localVarHttpContentType != null) localVarPathParam.HeaderParameters.Add("Content-Type", localVarHttpContentType);

            // to determine the Accept header
            String[] localVarHttpHeaderAccepts = new String[]
            {
                "text/plain",
                "application/json",
                "text/json"
            };
            String localVarHttpHeaderAccept = Gartenia.Api.FileExchange.Client.Client.ClientUtils.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null) localVarPathParam.HeaderParameters.Add("Accept", localVarHttpHeaderAccept);

            if (companyIdent != null)
                localVarPathParam.PathParameters.Add("companyIdent",
                    Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToString(companyIdent)); // path parameter
            // Each legacy filter is added only when non-null, so unset filters do not restrict the
            // result.
            if (aliasContains != null) localVarPathParam.QueryParameters.Add(Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToMultiMap("", "aliasContains", aliasContains)); // query parameter
            if (licenceNumberContains != null) localVarPathParam.QueryParameters.Add(Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToMultiMap("", "licenceNumberContains", licenceNumberContains)); // query parameter
            if (vinContains != null) localVarPathParam.QueryParameters.Add(Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToMultiMap("", "vinContains", vinContains)); // query parameter
            // The nullable booleans distinguish "not sent" from false. Only non-null values become
            // query parameters.
            if (hasGpsTransmitter != null) localVarPathParam.QueryParameters.Add(Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToMultiMap("", "hasGpsTransmitter", hasGpsTransmitter)); // query parameter
            if (includeInactive != null) localVarPathParam.QueryParameters.Add(Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToMultiMap("", "includeInactive", includeInactive)); // query parameter
            if (externalNameContains != null) localVarPathParam.QueryParameters.Add(Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToMultiMap("", "externalNameContains", externalNameContains)); // query parameter

            // The legacy endpoint uses the same Basic header rule as the current ones.
            if ((!string.IsNullOrEmpty(this.Configuration.Username) || !string.IsNullOrEmpty(this.Configuration.Password)) && !localVarPathParam.HeaderParameters.ContainsKey("Authorization"))
                localVarPathParam.HeaderParameters.Add("Authorization", "Basic " + Gartenia.Api.FileExchange.Client.Client.ClientUtils.Base64Encode(this.Configuration.Username + ":" + this.Configuration.Password));

            // make the HTTP request
            ApiResponse<List<string>> localVarResponse = Client.Get<List<string>>(localVarPath, localVarPathParam ,this.Configuration);

            if (ExceptionFactory != null)
            {
                // Legacy calls report under their own operation name, separate from
                // GetVehicleIdents.
                Exception exception = ExceptionFactory("GetVehicleIdentsLegacy", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Get Vehicle Idents This method is deprecated, please use /vehicles:indents   To use this call you need Customer service read permissions and a valid response key. Deprecated - please use /vehicles:ident instead 
        /// </summary>
        /// <exception cref="Gartenia.Api.FileExchange.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="companyIdent">Ident of the customer</param>
        /// <param name="aliasContains">Filters vehicles on ident and  alias.  containing this text (optional)</param>
        /// <param name="licenceNumberContains">Filters vehicles on ident and  licencenumber  containing this text (optional)</param>
        /// <param name="vinContains">Filters vehicles on ident and  vin  containing this text (optional)</param>
        /// <param name="hasGpsTransmitter">Filters on whether or not a GPS transmitter is installed in any of the vehicles (optional)</param>
        /// <param name="includeInactive">Include vehicles that are not active (optional, default to false)</param>
        /// <param name="externalNameContains">Filters vehicles on ident and external name  containing this text (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of List<string></returns>
        [Obsolete]
        public async System.Threading.Tasks.Task<List<string>> GetVehicleIdentsLegacyAsync(string companyIdent, string aliasContains = null, string licenceNumberContains = null, string vinContains = null, bool? hasGpsTransmitter = null, bool? includeInactive = null, string externalNameContains = null, System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
        {
            // The token and all filters are forwarded unchanged.
            ApiResponse<List<string>> localVarResponse = await GetVehicleIdentsLegacyWithHttpInfoAsync(companyIdent, aliasContains, licenceNumberContains, vinContains, hasGpsTransmitter, includeInactive, externalNameContains, cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Get Vehicle Idents This method is deprecated, please use /vehicles:indents   To use this call you need Customer service read permissions and a valid response key. Deprecated - please use /vehicles:ident instead 
        /// </summary>
        /// <exception cref="Gartenia.Api.FileExchange.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="companyIdent">Ident of the customer</param>
        /// <param name="aliasContains">Filters vehicles on ident and  alias.  containing this text (optional)</param>
        /// <param name="licenceNumberContains">Filters vehicles on ident and  licencenumber  containing this text (optional)</param>
        /// <param name="vinContains">Filters vehicles on ident and  vin  containing this text (optional)</param>
        /// <param name="hasGpsTransmitter">Filters on whether or not a GPS transmitter is installed in any of the vehicles (optional)</param>
        /// <param name="includeInactive">Include vehicles that are not active (optional, default to false)</param>
        /// <param name="externalNameContains">Filters vehicles on ident and external name  containing this text (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (List<string>)</returns>
        [Obsolete]
        public async System.Threading.Tasks.Task<ApiResponse<List<string>>> GetVehicleIdentsLegacyWithHttpInfoAsync(string companyIdent, string aliasContains = null, string licenceNumberContains = null, string vinContains = null, bool? hasGpsTransmitter = null, bool? includeInactive = null, string externalNameContains = null, System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
        {
            // verify the required parameter 'companyIdent' is set
            if (companyIdent == null)
                throw new ApiException(400,
                    "Missing required parameter 'companyIdent' when calling VehicleApi->GetVehicleIdentsLegacy");

            // This is the same path as the synchronous legacy call.
            var localVarPath = "/companies/{companyIdent}/vehicles";

            var localVarPathParam = new RequestOptions();
            String[] localVarHttpContentTypes = new String[] {};
            String localVarHttpContentType = Gartenia.Api.FileExchange.Client.Client.ClientUtils.SelectHeaderContentType(localVarHttpContentTypes);
            if (localVarHttpContentType != null) localVarPathParam.HeaderParameters.Add("Content-Type", localVarHttpContentType);

            // to determine the Accept header
            String[] localVarHttpHeaderAccepts = new String[]
            {
                "text/plain",
                "application/json",
                "text/json"
            };
            String localVarHttpHeaderAccept = Gartenia.Api.FileExchange.Client.Client.ClientUtils.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null) localVarPathParam.HeaderParameters.Add("Accept", localVarHttpHeaderAccept);

            if (companyIdent != null)
                localVarPathParam.PathParameters.Add("companyIdent",
                    Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToString(companyIdent)); // path parameter
            // The null handling for the legacy filters matches the synchronous variant.
            if (aliasContains != null) localVarPathParam.QueryParameters.Add(Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToMultiMap("", "aliasContains", aliasContains)); // query parameter
            if (licenceNumberContains != null) localVarPathParam.QueryParameters.Add(Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToMultiMap("", "licenceNumberContains", licenceNumberContains)); // query parameter
            if (vinContains != null) localVarPathParam.QueryParameters.Add(Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToMultiMap("", "vinContains", vinContains)); // query parameter
            // A null value omits the parameter, while false is sent and may narrow the result.
            if (hasGpsTransmitter != null) localVarPathParam.QueryParameters.Add(Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToMultiMap("", "hasGpsTransmitter", hasGpsTransmitter)); // query parameter
            if (includeInactive != null) localVarPathParam.QueryParameters.Add(Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToMultiMap("", "includeInactive", includeInactive)); // query parameter
            if (externalNameContains != null) localVarPathParam.QueryParameters.Add(Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToMultiMap("", "externalNameContains", externalNameContains)); // query parameter

            // This is the same credential rule as the synchronous legacy call.
            if ((!string.IsNullOrEmpty(this.Configuration.Username) || !string.IsNullOrEmpty(this.Configuration.Password)) && !localVarPathParam.HeaderParameters.ContainsKey("Authorization"))
                localVarPathParam.HeaderParameters.Add("Authorization", "Basic " + Gartenia.Api.FileExchange.Client.Client.ClientUtils.Base64Encode(this.Configuration.Username + ":" + this.Configuration.Password));

            // make the HTTP request
            ApiResponse<List<string>> localVarResponse = await AsynchronousClient.GetAsync<List<string>>(localVarPath, localVarPathParam , this.Configuration, cancellationToken).ConfigureAwait(false);

            if (ExceptionFactory != null)
            {
                // The name matches the synchronous legacy call.
                Exception exception = ExceptionFactory("GetVehicleIdentsLegacy", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Get Vehicles This method returns vehicles. Vehicles endpoint is paginated, to get next results use &#x60;next&#x60; property in pagination. Results are default sorted by Ident. Max 500 items per page.  There is a limit of 20 requests per minute per client - If this limit is exceeded the API returns &#x60;429 to many requests&#x60; in response. Will also respond with &#x60;429 to many requests&#x60;    &#x60;Retry-After&#x60; in response. Default Retry is 15 seconds if it is not specified by the host.   To use this call you need Vehicle service read permissions and a valid response key.   Include count should only be set on the first page, as we don&#39;t use it on the consecutive calls, this is to increase efficiency. Additionally, count parameter is not cached.  
        /// </summary>
        /// <exception cref="Gartenia.Api.FileExchange.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="companyIdent">Ident of the customer</param>
        /// <param name="filter">Filter options, see filter(optional)</param>
        /// <param name="orderBy">Order by, see filter(optional)</param>
        /// <param name="offset">The offset of the first item in the collection(optional)</param>
        /// <param name="limit">The total number of items you want per page - Max 500 (optional)</param>
        /// <param name="count">Optional. Query returns total count  from the same query as main request - without specified skip and take statements, will have performance impact (This feature is deprecated, could ) (optional, default to false)</param>
        /// <returns>List<Vehicle></returns>
        public List<Vehicle> GetVehicles(string companyIdent, string filter = null, string orderBy = null, int? offset = null, int? limit = null, bool? count = null)
        {
            // A single page is returned. Callers page through results with offset and limit.
            ApiResponse<List<Vehicle>> localVarResponse =
                GetVehiclesWithHttpInfo(companyIdent, filter, orderBy, offset, limit, count);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Get Vehicles This method returns vehicles. Vehicles endpoint is paginated, to get next results use &#x60;next&#x60; property in pagination. Results are default sorted by Ident. Max 500 items per page.  There is a limit of 20 requests per minute per client - If this limit is exceeded the API returns &#x60;429 to many requests&#x60; in response. Will also respond with &#x60;429 to many requests&#x60;    &#x60;Retry-After&#x60; in response. Default Retry is 15 seconds if it is not specified by the host.   To use this call you need Vehicle service read permissions and a valid response key.   Include count should only be set on the first page, as we don&#39;t use it on the consecutive calls, this is to increase efficiency. Additionally, count parameter is not cached.  
        /// </summary>
        /// <exception cref="Gartenia.Api.FileExchange.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="companyIdent">Ident of the customer</param>
        /// <param name="filter">Filter options, see filter(optional)</param>
        /// <param name="orderBy">Order by, see filter(optional)</param>
        /// <param name="offset">The offset of the first item in the collection(optional)</param>
        /// <param name="limit">The total number of items you want per page - Max 500 (optional)</param>
        /// <param name="count">Optional. Query returns total count  from the same query as main request - without specified skip and take statements, will have performance impact (This feature is deprecated, could ) (optional, default to false)</param>
        /// <returns>ApiResponse of List<Vehicle></returns>
        public ApiResponse<List<Vehicle>> GetVehiclesWithHttpInfo(string companyIdent, string filter = null, string orderBy = null, int? offset = null, int? limit = null, bool? count = null)
        {
            // verify the required parameter 'companyIdent' is set
            if (companyIdent == null)
                throw new ApiException(400,
                    "Missing required parameter 'companyIdent' when calling VehicleApi->GetVehicles");

            // The ":full" suffix selects whole vehicle records on the same collection that
            // ":ident" lists as identifiers.
            var localVarPath = "/companies/{companyIdent}/vehicles:full";

            var localVarPathParam = new RequestOptions();
            String[] localVarHttpContentTypes = new String[] {};
            String localVarHttpContentType = Gartenia.Api.FileExchange.Client.Client.ClientUtils.SelectHeaderContentType(localVarHttpContentTypes);
            if (localVarHttpContentType != null) localVarPathParam.HeaderParameters.Add("Content-Type", localVarHttpContentType);

            // to determine the Accept header
            String[] localVarHttpHeaderAccepts = new String[]
            {
                "text/plain",
                "application/json",
                "text/json"
            };
            String localVarHttpHeaderAccept = Gartenia.Api.FileExchange.Client.Client.ClientUtils.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null) localVarPathParam.HeaderParameters.Add("Accept", localVarHttpHeaderAccept);

            if (companyIdent != null)
                localVarPathParam.PathParameters.Add("companyIdent",
                    Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToString(companyIdent)); // path parameter
            // Filter and order are sent only when given. Results then fall back to the server's
            // order, which the doc gives as by Ident.
            if (filter != null) localVarPathParam.QueryParameters.Add(Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToMultiMap("", "filter", filter)); // query parameter
            if (orderBy != null) localVarPathParam.QueryParameters.Add(Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToMultiMap("", "orderBy", orderBy)); // query parameter
            // Paging values go through unchecked. For the next page, the doc points to the
            // pagination "next" property rather than computing offsets.
            if (offset != null) localVarPathParam.QueryParameters.Add(Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToMultiMap("", "offset", offset)); // query parameter
            if (limit != null) localVarPathParam.QueryParameters.Add(Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToMultiMap("", "limit", limit)); // query parameter
            // Count is sent whenever it is set. The doc asks for it on the first page only.
            if (count != null) localVarPathParam.QueryParameters.Add(Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToMultiMap("", "count", count)); // query parameter

            // The credential rule matches the other calls. The Authorization header is added only
            // if none is already present in these request options.
            if ((!string.IsNullOrEmpty(this.Configuration.Username) || !string.IsNullOrEmpty(this.Configuration.Password)) && !localVarPathParam.HeaderParameters.ContainsKey("Authorization"))
                localVarPathParam.HeaderParameters.Add("Authorization", "Basic " + Gartenia.Api.FileExchange.Client.Client.ClientUtils.Base64Encode(this.Configuration.Username + ":" + this.Configuration.Password));

            // make the HTTP request
            ApiResponse<List<Vehicle>> localVarResponse = Client.Get<List<Vehicle>>(localVarPath, localVarPathParam ,this.Configuration);

            if (ExceptionFactory != null)
            {
                // A rate-limited response is handed to the factory like any other. Whether it
                // throws depends on the factory.
                Exception exception = ExceptionFactory("GetVehicles", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Get Vehicles This method returns vehicles. Vehicles endpoint is paginated, to get next results use &#x60;next&#x60; property in pagination. Results are default sorted by Ident. Max 500 items per page.  There is a limit of 20 requests per minute per client - If this limit is exceeded the API returns &#x60;429 to many requests&#x60; in response. Will also respond with &#x60;429 to many requests&#x60;    &#x60;Retry-After&#x60; in response. Default Retry is 15 seconds if it is not specified by the host.   To use this call you need Vehicle service read permissions and a valid response key.   Include count should only be set on the first page, as we don&#39;t use it on the consecutive calls, this is to increase efficiency. Additionally, count parameter is not cached.  
        /// </summary>
        /// <exception cref="Gartenia.Api.FileExchange.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="companyIdent">Ident of the customer</param>
        /// <param name="filter">Filter options, see filter(optional)</param>
        /// <param name="orderBy">Order by, see filter(optional)</param>
        /// <param name="offset">The offset of the first item in the collection(optional)</param>
        /// <param name="limit">The total number of items you want per page - Max 500 (optional)</param>
        /// <param name="count">Optional. Query returns total count  from the same query as main request - without specified skip and take statements, will have performance impact (This feature is deprecated, could ) (optional, default to false)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of List<Vehicle></returns>
        public async System.Threading.Tasks.Task<List<Vehicle>> GetVehiclesAsync(string companyIdent, string filter = null, string orderBy = null, int? offset = null, int? limit = null, bool? count = null, System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
        {
            // The token reaches the async client, so cancellation can stop the request.
            ApiResponse<List<Vehicle>> localVarResponse =
                await GetVehiclesWithHttpInfoAsync(companyIdent, filter, orderBy, offset, limit, count, cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Get Vehicles This method returns vehicles. Vehicles endpoint is paginated, to get next results use &#x60;next&#x60; property in pagination. Results are default sorted by Ident. Max 500 items per page.  There is a limit of 20 requests per minute per client - If this limit is exceeded the API returns &#x60;429 to many requests&#x60; in response. Will also respond with &#x60;429 to many requests&#x60;    &#x60;Retry-After&#x60; in response. Default Retry is 15 seconds if it is not specified by the host.   To use this call you need Vehicle service read permissions and a valid response key.   Include count should only be set on the first page, as we don&#39;t use it on the consecutive calls, this is to increase efficiency. Additionally, count parameter is not cached.  
        /// </summary>
        /// <exception cref="Gartenia.Api.FileExchange.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="companyIdent">Ident of the customer</param>
        /// <param name="filter">Filter options, see filter(optional)</param>
        /// <param name="orderBy">Order by, see filter(optional)</param>
        /// <param name="offset">The offset of the first item in the collection(optional)</param>
        /// <param name="limit">The total number of items you want per page - Max 500 (optional)</param>
        /// <param name="count">Optional. Query returns total count  from the same query as main request - without specified skip and take statements, will have performance impact (This feature is deprecated, could ) (optional, default to false)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (List<Vehicle>)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<Vehicle>>> GetVehiclesWithHttpInfoAsync(string companyIdent, string filter = null, string orderBy = null, int? offset = null, int? limit = null, bool? count = null, System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
        {
            // verify the required parameter 'companyIdent' is set
            if (companyIdent == null)
                throw new ApiException(400,
                    "Missing required parameter 'companyIdent' when calling VehicleApi->GetVehicles");

            // This is the same path as the synchronous GetVehicles.
            var localVarPath = "/companies/{companyIdent}/vehicles:full";

            var localVarPathParam = new RequestOptions();
            String[] localVarHttpContentTypes = new String[] {};
            String localVarHttpContentType = Gartenia.Api.FileExchange.Client.Client.ClientUtils.SelectHeaderContentType(localVarHttpContentTypes);
            if (localVarHttpContentType != null) localVarPathParam.HeaderParameters.Add("Content-Type", localVarHttpContentType);

            // to determine the Accept header
            String[] localVarHttpHeaderAccepts = new String[]
            {
                "text/plain",
                "application/json",
                "text/json"
            };
            String localVarHttpHeaderAccept = Gartenia.Api.FileExchange.Client.Client.ClientUtils.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null) localVarPathParam.HeaderParameters.Add("Accept", localVarHttpHeaderAccept);

            if (companyIdent != null)
                localVarPathParam.PathParameters.Add("companyIdent",
                    Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToString(companyIdent)); // path parameter
            // The optional parameters are handled the same way as in the synchronous GetVehicles.
            if (filter != null) localVarPathParam.QueryParameters.Add(Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToMultiMap("", "filter", filter)); // query parameter
            if (orderBy != null) localVarPathParam.QueryParameters.Add(Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToMultiMap("", "orderBy", orderBy)); // query parameter
            if (offset != null) localVarPathParam.QueryParameters.Add(Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToMultiMap("", "offset", offset)); // query parameter
            if (limit != null) localVarPathParam.QueryParameters.Add(Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToMultiMap("", "limit", limit)); // query parameter
            // Count is sent only when non-null.
            if (count != null) localVarPathParam.QueryParameters.Add(Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToMultiMap("", "count", count)); // query parameter

            // The credential rule here matches the synchronous GetVehicles.
            if ((!string.IsNullOrEmpty(this.Configuration.Username) || !string.IsNullOrEmpty(this.Configuration.Password)) && !localVarPathParam.HeaderParameters.ContainsKey("Authorization"))
                localVarPathParam.HeaderParameters.Add("Authorization", "Basic " + Gartenia.Api.FileExchange.Client.Client.ClientUtils.Base64Encode(this.Configuration.Username + ":" + this.Configuration.Password));

            // make the HTTP request
            ApiResponse<List<Vehicle>> localVarResponse = await AsynchronousClient.GetAsync<List<Vehicle>>(localVarPath, localVarPathParam , this.Configuration, cancellationToken).ConfigureAwait(false);

            if (ExceptionFactory != null)
            {
                // The name matches the synchronous GetVehicles.
                Exception exception = ExceptionFactory("GetVehicles", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Gets all vehicles within from and till.  Vehicles are included if the vehicle is connected to one or more of the forms in the date range. Form is temporally relevant if Start or End is within the Start and End property of the form  The container formats are JSON, XML, XML+GZipped, Text, Text+GZipped and jQuery Treeview (for direct implementation) 
        /// </summary>
        /// <exception cref="Gartenia.Api.FileExchange.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="companyIdent">Ident of the customer</param>
        /// <param name="offset">The offset of the first item in the collection(optional, default to 0)</param>
        /// <param name="limit">The total number of items you want per page - Max 500 (optional, default to 500)</param>
        /// <param name="from">Start date for range (optional)</param>
        /// <param name="till">End date for range (optional)</param>
        /// <param name="format">Output of the container JSON, XML or XMLGZ.     XML, XMLGZ and hg formats uses Gartenia containerformat.     hgml2 is a custom format.     (optional, default to JSON)</param>
        /// <returns>ContainerSet</returns>
        public ContainerSet GetVehiclesContainer(string companyIdent, int? offset = null, int? limit = null, DateTimeOffset? from = null, DateTimeOffset? till = null, string format = null)
        {
            // Only the container set is kept from the response.
            ApiResponse<ContainerSet> localVarResponse =
                GetVehiclesContainerWithHttpInfo(companyIdent, offset, limit, from, till, format);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Gets all vehicles within from and till.  Vehicles are included if the vehicle is connected to one or more of the forms in the date range. Form is temporally relevant if Start or End is within the Start and End property of the form  The container formats are JSON, XML, XML+GZipped, Text, Text+GZipped and jQuery Treeview (for direct implementation) 
        /// </summary>
        /// <exception cref="Gartenia.Api.FileExchange.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="companyIdent">Ident of the customer</param>
        /// <param name="offset">The offset of the first item in the collection(optional, default to 0)</param>
        /// <param name="limit">The total number of items you want per page - Max 500 (optional, default to 500)</param>
        /// <param name="from">Start date for range (optional)</param>
        /// <param name="till">End date for range (optional)</param>
        /// <param name="format">Output of the container JSON, XML or XMLGZ.     XML, XMLGZ and hg formats uses Gartenia containerformat.     hgml2 is a custom format.     (optional, default to JSON)</param>
        /// <returns>ApiResponse of ContainerSet</returns>
        public ApiResponse<ContainerSet> GetVehiclesContainerWithHttpInfo(string companyIdent, int? offset = null, int? limit = null, DateTimeOffset? from = null, DateTimeOffset? till = null, string format = null)
        {
            // verify the required parameter 'companyIdent' is set
            if (companyIdent == null)
                throw new ApiException(400,
                    "Missing required parameter 'companyIdent' when calling VehicleApi->GetVehiclesContainer");

            // This path has no vehicle segment, because it returns containers for many vehicles at
            // once, filtered by the query parameters below.
            var localVarPath = "/companies/{companyIdent}/vehicles/containers";

            var localVarPathParam = new RequestOptions();
            String[] localVarHttpContentTypes = new String[] {};
            String localVarHttpContentType = Gartenia.Api.FileExchange.Client.Client.ClientUtils.SelectHeaderContentType(localVarHttpContentTypes);
            if (localVarHttpContentType != null) localVarPathParam.HeaderParameters.Add("Content-Type", localVarHttpContentType);

            // to determine the Accept header
            String[] localVarHttpHeaderAccepts = new String[]
            {
                "text/plain",
                "application/json",
                "text/json"
            };
            String localVarHttpHeaderAccept = Gartenia.Api.FileExchange.Client.Client.ClientUtils.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null) localVarPathParam.HeaderParameters.Add("Accept", localVarHttpHeaderAccept);

            if (companyIdent != null)
                localVarPathParam.PathParameters.Add("companyIdent",
                    Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToString(companyIdent)); // path parameter
            // Offset and limit are omitted when null. The doc gives server defaults of 0 and 500.
            if (offset != null) localVarPathParam.QueryParameters.Add(Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToMultiMap("", "offset", offset)); // query parameter
            if (limit != null) localVarPathParam.QueryParameters.Add(Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToMultiMap("", "limit", limit)); // query parameter
            // The date bounds are converted by ParameterToMultiMap. Either bound may be given
            // alone or left out.
            if (from != null) localVarPathParam.QueryParameters.Add(Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToMultiMap("", "from", from)); // query parameter
            if (till != null) localVarPathParam.QueryParameters.Add(Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToMultiMap("", "till", till)); // query parameter
            // The container format is a query parameter here, not an Accept value.
            if (format != null) localVarPathParam.QueryParameters.Add(Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToMultiMap("", "format", format)); // query parameter

            // Credentials are attached as in every other call.
            if ((!string.IsNullOrEmpty(this.Configuration.Username) || !string.IsNullOrEmpty(this.Configuration.Password)) && !localVarPathParam.HeaderParameters.ContainsKey("Authorization"))
                localVarPathParam.HeaderParameters.Add("Authorization", "Basic " + Gartenia.Api.FileExchange.Client.Client.ClientUtils.Base64Encode(this.Configuration.Username + ":" + this.Configuration.Password));

            // make the HTTP request
            ApiResponse<ContainerSet> localVarResponse = Client.Get<ContainerSet>(localVarPath, localVarPathParam ,this.Configuration);

            if (ExceptionFactory != null)
            {
                // The exception factory sees the full response before any data is returned.
                Exception exception = ExceptionFactory("GetVehiclesContainer", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Gets all vehicles within from and till.  Vehicles are included if the vehicle is connected to one or more of the forms in the date range. Form is temporally relevant if Start or End is within the Start and End property of the form  The container formats are JSON, XML, XML+GZipped, Text, Text+GZipped and jQuery Treeview (for direct implementation) 
        /// </summary>
        /// <exception cref="Gartenia.Api.FileExchange.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="companyIdent">Ident of the customer</param>
        /// <param name="offset">The offset of the first item in the collection(optional, default to 0)</param>
        /// <param name="limit">The total number of items you want per page - Max 500 (optional, default to 500)</param>
        /// <param name="from">Start date for range (optional)</param>
        /// <param name="till">End date for range (optional)</param>
        /// <param name="format">Output of the container JSON, XML or XMLGZ.     XML, XMLGZ and hg formats uses Gartenia containerformat.     hgml2 is a custom format.     (optional, default to JSON)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ContainerSet</returns>
        public async System.Threading.Tasks.Task<ContainerSet> GetVehiclesContainerAsync(string companyIdent, int? offset = null, int? limit = null, DateTimeOffset? from = null, DateTimeOffset? till = null, string format = null, System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
        {
            // Parameters and the token are forwarded unchanged.
            ApiResponse<ContainerSet> localVarResponse = await GetVehiclesContainerWithHttpInfoAsync(companyIdent, offset, limit, from, till, format, cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Gets all vehicles within from and till.  Vehicles are included if the vehicle is connected to one or more of the forms in the date range. Form is temporally relevant if Start or End is within the Start and End property of the form  The container formats are JSON, XML, XML+GZipped, Text, Text+GZipped and jQuery Treeview (for direct implementation) 
        /// </summary>
        /// <exception cref="Gartenia.Api.FileExchange.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="companyIdent">Ident of the customer</param>
        /// <param name="offset">The offset of the first item in the collection(optional, default to 0)</param>
        /// <param name="limit">The total number of items you want per page - Max 500 (optional, default to 500)</param>
        /// <param name="from">Start date for range (optional)</param>
        /// <param name="till">End date for range (optional)</param>
        /// <param name="format">Output of the container JSON, XML or XMLGZ.     XML, XMLGZ and hg formats uses Gartenia containerformat.     hgml2 is a custom format.     (optional, default to JSON)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (ContainerSet)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<ContainerSet>> GetVehiclesContainerWithHttpInfoAsync(string companyIdent, int? offset = null, int? limit = null, DateTimeOffset? from = null, DateTimeOffset? till = null, string format = null, System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
        {
            // verify the required parameter 'companyIdent' is set
            if (companyIdent == null)
                throw new ApiException(400,
                    "Missing required parameter 'companyIdent' when calling VehicleApi->GetVehiclesContainer");

            // This is the same path as the synchronous container call.
            var localVarPath = "/companies/{companyIdent}/vehicles/containers";

            var localVarPathParam = new RequestOptions();
            String[] localVarHttpContentTypes = new String[] {};
            String localVarHttpContentType = Gartenia.Api.FileExchange.Client.Client.ClientUtils.SelectHeaderContentType(localVarHttpContentTypes);
            if (localVarHttpContentType != null) localVarPathParam.HeaderParameters.Add("Content-Type", localVarHttpContentType);

            // to determine the Accept header
            String[] localVarHttpHeaderAccepts = new String[]
            {
                "text/plain",
                "application/json",
                "text/json"
            };
            String localVarHttpHeaderAccept = Gartenia.Api.FileExchange.Client.Client.ClientUtils.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null) localVarPathParam.HeaderParameters.Add("Accept", localVarHttpHeaderAccept);

            if (companyIdent != null)
                localVarPathParam.PathParameters.Add("companyIdent",
                    Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToString(companyIdent)); // path parameter
            // Null paging values are omitted, so the server defaults apply.
            if (offset != null) localVarPathParam.QueryParameters.Add(Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToMultiMap("", "offset", offset)); // query parameter
            if (limit != null) localVarPathParam.QueryParameters.Add(Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToMultiMap("", "limit", limit)); // query parameter
            // The date bounds are sent independently. The client does not check that "from" is
            // before "till".
            if (from != null) localVarPathParam.QueryParameters.Add(Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToMultiMap("", "from", from)); // query parameter
            if (till != null) localVarPathParam.QueryParameters.Add(Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToMultiMap("", "till", till)); // query parameter
            // Format is omitted when null, as in the synchronous call.
            if (format != null) localVarPathParam.QueryParameters.Add(Gartenia.Api.FileExchange.Client.Client.ClientUtils.ParameterToMultiMap("", "format", format)); // query parameter

            // Credentials are attached as in the synchronous container call.
            if ((!string.IsNullOrEmpty(this.Configuration.Username) || !string.IsNullOrEmpty(this.Configuration.Password)) && !localVarPathParam.HeaderParameters.ContainsKey("Authorization"))
                localVarPathParam.HeaderParameters.Add("Authorization", "Basic " + Gartenia.Api.FileExchange.Client.Client.ClientUtils.Base64Encode(this.Configuration.Username + ":" + this.Configuration.Password));

            // make the HTTP request
            ApiResponse<ContainerSet> localVarResponse = await AsynchronousClient.GetAsync<ContainerSet>(localVarPath, localVarPathParam , this.Configuration, cancellationToken).ConfigureAwait(false);

            if (ExceptionFactory != null)
            {
                // The name matches the synchronous container call.
                Exception exception = ExceptionFactory("GetVehiclesContainer", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

    }
}
