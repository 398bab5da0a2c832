/*
 * Declares the container operations as a contract, each in four forms: a blocking call that
 * returns only the result, a WithHttpInfo call that returns the whole ApiResponse, and
 * task-returning versions of both that also take a CancellationToken. Five operations read
 * containers and return a ContainerSet, whose Containers list holds a file name and its bytes per
 * entry; the sixth stores raw bytes and returns a string. Optional parameters default to null, so
 * a caller names only those it needs, as ContainerDownloader does with offset and format.
 */
using System;

namespace Gartenia.Api.FileExchange.Client.Api
{
    /// <summary>
    /// The container operations of the API, in blocking and async forms
    /// </summary>
    public interface IContainerApi
    {
        /// <summary>
        /// Lists a company's containers, with offset and limit for paging, from and till for a time
        /// window and format, all optional and null by default. ContainerDownloader keeps one
        /// offset per company and advances it by the number of containers returned, so a call with
        /// offset 0 that gets 3 containers is followed next time by one with offset 3.
        /// </summary>
        Gartenia.Api.FileExchange.Client.Model.ContainerSet GetCompaniesContainer(string companyIdent, int? offset = null, int? limit = null, DateTimeOffset? from = null, DateTimeOffset? till = null, string format = null);
        /// <summary>
        /// Same request as GetCompaniesContainer, but the result is the ApiResponse itself, so the
        /// caller can read StatusCode, Headers, RawContent and ErrorText beside Data.
        /// </summary>
        Gartenia.Api.FileExchange.Client.Client.ApiResponse<Gartenia.Api.FileExchange.Client.Model.ContainerSet> GetCompaniesContainerWithHttpInfo(string companyIdent, int? offset = null, int? limit = null, DateTimeOffset? from = null, DateTimeOffset? till = null, string format = null);
        /// <summary>
        /// Task form of GetCompaniesContainer; the token defaults to none, so a caller that passes
        /// nothing cannot cancel the call.
        /// </summary>
        System.Threading.Tasks.Task<Gartenia.Api.FileExchange.Client.Model.ContainerSet> GetCompaniesContainerAsync(string companyIdent, int? offset = null, int? limit = null, DateTimeOffset? from = null, DateTimeOffset? till = null, string format = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>
        /// Task form of the WithHttpInfo call, giving the full ApiResponse once the task completes.
        /// </summary>
        System.Threading.Tasks.Task<Gartenia.Api.FileExchange.Client.Client.ApiResponse<Gartenia.Api.FileExchange.Client.Model.ContainerSet>> GetCompaniesContainerWithHttpInfoAsync(string companyIdent, int? offset = null, int? limit = null, DateTimeOffset? from = null, DateTimeOffset? till = null, string format = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>
        /// Lists driver containers of one company with the same paging, window and format
        /// parameters as the company listing; no single driver is named here.
        /// </summary>
        Gartenia.Api.FileExchange.Client.Model.ContainerSet GetDriversContainer(string companyIdent, int? offset = null, int? limit = null, DateTimeOffset? from = null, DateTimeOffset? till = null, string format = null);
        Gartenia.Api.FileExchange.Client.Client.ApiResponse<Gartenia.Api.FileExchange.Client.Model.ContainerSet> GetDriversContainerWithHttpInfo(string companyIdent, int? offset = null, int? limit = null, DateTimeOffset? from = null, DateTimeOffset? till = null, string format = null);
        System.Threading.Tasks.Task<Gartenia.Api.FileExchange.Client.Model.ContainerSet> GetDriversContainerAsync(string companyIdent, int? offset = null, int? limit = null, DateTimeOffset? from = null, DateTimeOffset? till = null, string format = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        System.Threading.Tasks.Task<Gartenia.Api.FileExchange.Client.Client.ApiResponse<Gartenia.Api.FileExchange.Client.Model.ContainerSet>> GetDriversContainerWithHttpInfoAsync(string companyIdent, int? offset = null, int? limit = null, DateTimeOffset? from = null, DateTimeOffset? till = null, string format = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>
        /// Asks for the latest container of one driver, named by company and driver ident; it takes
        /// no offset, limit or time window, only the optional format, and still returns a
        /// ContainerSet, so the answer is read from its Containers list.
        /// </summary>
        Gartenia.Api.FileExchange.Client.Model.ContainerSet GetLatestDriverContainer(string companyIdent, string driverIdent, string format = null);
        Gartenia.Api.FileExchange.Client.Client.ApiResponse<Gartenia.Api.FileExchange.Client.Model.ContainerSet> GetLatestDriverContainerWithHttpInfo(string companyIdent, string driverIdent, string format = null);
        System.Threading.Tasks.Task<Gartenia.Api.FileExchange.Client.Model.ContainerSet> GetLatestDriverContainerAsync(string companyIdent, string driverIdent, string format = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        System.Threading.Tasks.Task<Gartenia.Api.FileExchange.Client.Client.ApiResponse<Gartenia.Api.FileExchange.Client.Model.ContainerSet>> GetLatestDriverContainerWithHttpInfoAsync(string companyIdent, string driverIdent, string format = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>
        /// The vehicle counterpart of GetLatestDriverContainer, naming the vehicle by vehicleIdent.
        /// </summary>
        Gartenia.Api.FileExchange.Client.Model.ContainerSet GetLatestVehicleContainer(string companyIdent, string vehicleIdent, string format = null);
        Gartenia.Api.FileExchange.Client.Client.ApiResponse<Gartenia.Api.FileExchange.Client.Model.ContainerSet> GetLatestVehicleContainerWithHttpInfo(string companyIdent, string vehicleIdent, string format = null);
        System.Threading.Tasks.Task<Gartenia.Api.FileExchange.Client.Model.ContainerSet> GetLatestVehicleContainerAsync(string companyIdent, string vehicleIdent, string format = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        System.Threading.Tasks.Task<Gartenia.Api.FileExchange.Client.Client.ApiResponse<Gartenia.Api.FileExchange.Client.Model.ContainerSet>> GetLatestVehicleContainerWithHttpInfoAsync(string companyIdent, string vehicleIdent, string format = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>
        /// Lists vehicle containers of one company, with the same optional paging, window and
        /// format as the other listings.
        /// </summary>
        Gartenia.Api.FileExchange.Client.Model.ContainerSet GetVehiclesContainer(string companyIdent, int? offset = null, int? limit = null, DateTimeOffset? from = null, DateTimeOffset? till = null, string format = null);
        Gartenia.Api.FileExchange.Client.Client.ApiResponse<Gartenia.Api.FileExchange.Client.Model.ContainerSet> GetVehiclesContainerWithHttpInfo(string companyIdent, int? offset = null, int? limit = null, DateTimeOffset? from = null, DateTimeOffset? till = null, string format = null);
        System.Threading.Tasks.Task<Gartenia.Api.FileExchange.Client.Model.ContainerSet> GetVehiclesContainerAsync(string companyIdent, int? offset = null, int? limit = null, DateTimeOffset? from = null, DateTimeOffset? till = null, string format = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        System.Threading.Tasks.Task<Gartenia.Api.FileExchange.Client.Client.ApiResponse<Gartenia.Api.FileExchange.Client.Model.ContainerSet>> GetVehiclesContainerWithHttpInfoAsync(string companyIdent, int? offset = null, int? limit = null, DateTimeOffset? from = null, DateTimeOffset? till = null, string format = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>
        /// Stores one container given as raw bytes; xApiVersion and body are required,
        /// fallbackCompanyIdent and fileName may be null. ContainerUploader passes a file's bytes
        /// and its name without directory, and deletes the file once a result comes back.
        /// </summary>
        string StoreContainer(string xApiVersion, byte[] body, string fallbackCompanyIdent = null, string fileName = null);
        /// <summary>
        /// Same store request, with the string result in Data beside the status and headers.
        /// </summary>
        Gartenia.Api.FileExchange.Client.Client.ApiResponse<string> StoreContainerWithHttpInfo(string xApiVersion, byte[] body, string fallbackCompanyIdent = null, string fileName = null);
        /// <summary>
        /// Task forms of the store call, cancellable through the token.
        /// </summary>
        System.Threading.Tasks.Task<string> StoreContainerAsync(string xApiVersion, byte[] body, string fallbackCompanyIdent = null, string fileName = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        System.Threading.Tasks.Task<Gartenia.Api.FileExchange.Client.Client.ApiResponse<string>> StoreContainerWithHttpInfoAsync(string xApiVersion, byte[] body, string fallbackCompanyIdent = null, string fileName = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
    }
}
