/*
 * Root client of the backend API. The constructor wires the credentials, builds one
 * operation-group object per API area, each holding a reference back to this client, and sets up
 * the JSON settings. Every group's methods call SendAsync, which builds the URL from BaseUri,
 * route and query values, adds headers, credentials and body, and sends through the HttpClient
 * inherited from ServiceClient. It then either throws or returns the deserialised body. BaseUri,
 * the credentials and the settings are shared state, read on every request from any group.
 */
namespace Prirobex.Backend.BackendApiClient.Generated
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Net.Http;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;
    using Microsoft.Rest;
    using Microsoft.Rest.Serialization;
    using Newtonsoft.Json;

    /// <summary>
    /// Root client of the Prirobex backend API. Every operation group sends its requests through
    /// this client's HttpClient, base address and credentials.
    /// </summary>
    public partial class PriroBexProxy : ServiceClient<PriroBexProxy>, IPriroBexProxy
    {
        /// <summary>
        /// Base address used by the constructors that take none. Set by the host before such a
        /// client is built; it has no value of its own.
        /// </summary>
        public static Uri DefaultBaseUri { get; set; }

        /// <summary>
        /// Settable at any time; SendAsync reads it on each request, so a change redirects later
        /// calls of all groups. It is null when DefaultBaseUri was unset, and that fails only at
        /// the first send.
        /// </summary>
        public Uri BaseUri { get; set; }

        public JsonSerializerSettings SerializationSettings { get; private set; }

        public JsonSerializerSettings DeserializationSettings { get; private set; }

        /// <summary>
        /// SendAsync gives this a chance to alter each outgoing request before it is sent.
        /// </summary>
        public ServiceClientCredentials Credentials { get; private set; }

        /// <summary>
        /// The operation groups below are created once in the constructor, and all of them send
        /// through this client.
        /// </summary>
        public virtual ICampusbuss Campusbuss { get; private set; }
        public virtual ICampusbussV2 CampusbussV2 { get; private set; }
        public virtual ICampusbussV3 CampusbussV3 { get; private set; }
        public virtual IConfig Config { get; private set; }
        public virtual ICourseEvaluation CourseEvaluation { get; private set; }
        public virtual IError Error { get; private set; }
        public virtual IHome Home { get; private set; }
        public virtual ILog Log { get; private set; }
        public virtual INagios Nagios { get; private set; }
        public virtual INews News { get; private set; }
        public virtual IPublicModel PublicModel { get; private set; }
        public virtual ISchedule Schedule { get; private set; }
        public virtual IScheduleProxy ScheduleProxy { get; private set; }
        public virtual IStudentRoomBooking StudentRoomBooking { get; private set; }
        public virtual IStudentServices StudentServices { get; private set; }
        public virtual ITAL TAL { get; private set; }
        public virtual ITALV2 TALV2 { get; private set; }
        public virtual ITALV3 TALV3 { get; private set; }
        public virtual IVmwareTest VmwareTest { get; private set; }

        /// <summary>
        /// Initializes a new instance of the PriroBexProxy client on <see cref="DefaultBaseUri"/>.
        /// </summary>
        public PriroBexProxy(ServiceClientCredentials credentials, params DelegatingHandler[] handlers)
            : this(DefaultBaseUri, credentials, handlers)
        {
        }

        /// <summary>
        /// Initializes a new instance of the PriroBexProxy client.
        /// </summary>
        public PriroBexProxy(Uri baseUri, ServiceClientCredentials credentials, params DelegatingHandler[] handlers)
            : base(handlers)
        {
            BaseUri = baseUri;
            // Credentials are required, and the null check runs before they are handed this
            // client.
            Credentials = credentials ?? throw new ArgumentNullException(nameof(credentials));
            // Gives the credentials this client before any request can be made.
            Credentials.InitializeServiceClient(this);
            Campusbuss = new Campusbuss(this);
            CampusbussV2 = new CampusbussV2(this);
            CampusbussV3 = new CampusbussV3(this);
            Config = new Config(this);
            CourseEvaluation = new CourseEvaluation(this);
            Error = new Error(this);
            Home = new Home(this);
            Log = new Log(this);
            Nagios = new Nagios(this);
            News = new News(this);
            PublicModel = new PublicModel(this);
            Schedule = new Schedule(this);
            ScheduleProxy = new ScheduleProxy(this);
            StudentRoomBooking = new StudentRoomBooking(this);
            StudentServices = new StudentServices(this);
            TAL = new TAL(this);
            TALV2 = new TALV2(this);
            TALV3 = new TALV3(this);
            VmwareTest = new VmwareTest(this);
            // Settings for request bodies: indented output, ISO dates in UTC, null members
            // omitted, read-only members skipped by the contract resolver, and TimeSpan values
            // written as ISO 8601 durations.
            SerializationSettings = new JsonSerializerSettings
            {
                Formatting = Formatting.Indented,
                DateFormatHandling = DateFormatHandling.IsoDateFormat,
                DateTimeZoneHandling = DateTimeZoneHandling.Utc,
                NullValueHandling = NullValueHandling.Ignore,
                ReferenceLoopHandling = ReferenceLoopHandling.Serialize,
                ContractResolver = new ReadOnlyJsonContractResolver(),
                Converters = new List<JsonConverter> { new Iso8601TimeSpanConverter() }
            };
            // Settings for reading responses, with the same rules but no indentation; JSON nulls
            // are ignored, so target properties keep their defaults.
            DeserializationSettings = new JsonSerializerSettings
            {
                DateFormatHandling = DateFormatHandling.IsoDateFormat,
                DateTimeZoneHandling = DateTimeZoneHandling.Utc,
                NullValueHandling = NullValueHandling.Ignore,
                ReferenceLoopHandling = ReferenceLoopHandling.Serialize,
                ContractResolver = new ReadOnlyJsonContractResolver(),
                Converters = new List<JsonConverter> { new Iso8601TimeSpanConverter() }
            };
        }

        /// <summary>
        /// Sends one operation's request: the route relative to BaseUri with its query values
        /// (null ones left out), the app version and custom headers, the credentials and the JSON
        /// body. A non-success status throws HttpOperationException; otherwise the body, if any,
        /// is deserialised into T.
        /// </summary>
        internal async Task<HttpOperationResponse<T>> SendAsync<T>(HttpMethod method, string path, string xPrirobexClientAppVersion, object body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken, params (string Name, object Value)[] query)
        {
            if (BaseUri == null)
            {
                // The check sits here rather than in the constructor, so a client built without a
                // base address fails only when a request is attempted.
                throw new ValidationException(ValidationRules.CannotBeNull, nameof(BaseUri));
            }
            var baseUrl = BaseUri.AbsoluteUri;
            // A trailing slash is forced before the relative route is resolved, since without it
            // the last base segment would be replaced: base path /app and route api/config give
            // /app/api/config, not /api/config.
            var url = new Uri(new Uri(baseUrl + (baseUrl.EndsWith("/") ? "" : "/")), path).ToString();
            // Null query values are dropped, bools become lowercase true or false, and other
            // values use the invariant culture; values are escaped but names are not, so limit 5
            // with a null when gives limit=5.
            var queryParameters = query.Where(x => x.Value != null)
                .Select(x => x.Name + "=" + Uri.EscapeDataString(x.Value is bool b ? (b ? "true" : "false") : Convert.ToString(x.Value, CultureInfo.InvariantCulture)))
                .ToList();
            if (queryParameters.Count > 0)
            {
                // The query is appended only when at least one value is left, so no bare question
                // mark ends the URL.
                url += "?" + string.Join("&", queryParameters);
            }

            var httpRequest = new HttpRequestMessage(method, url);
            if (xPrirobexClientAppVersion != null)
            {
                // The header is added without validation, so the version string is sent as given;
                // a null version means no header.
                httpRequest.Headers.TryAddWithoutValidation("X-prirobex-client-app-version", xPrirobexClientAppVersion);
            }
            if (customHeaders != null)
            {
                foreach (var header in customHeaders)
                {
                    // Removing first makes a custom header replace any earlier value of the same
                    // name, the app version header included, instead of adding to it.
                    httpRequest.Headers.Remove(header.Key);
                    httpRequest.Headers.TryAddWithoutValidation(header.Key, header.Value);
                }
            }

            // The body is kept as a string so that a failure can report exactly what was sent.
            string requestContent = null;
            if (body != null)
            {
                requestContent = SafeJsonConvert.SerializeObject(body, SerializationSettings);
                httpRequest.Content = new StringContent(requestContent, Encoding.UTF8, "application/json");
            }
            if (Credentials != null)
            {
                // Cancellation is checked before the credentials step, before the send and after
                // it, so a cancelled call stops without doing further work.
                cancellationToken.ThrowIfCancellationRequested();
                await Credentials.ProcessHttpRequestAsync(httpRequest, cancellationToken).ConfigureAwait(false);
            }

            cancellationToken.ThrowIfCancellationRequested();
            var httpResponse = await HttpClient.SendAsync(httpRequest, cancellationToken).ConfigureAwait(false);
            cancellationToken.ThrowIfCancellationRequested();
            // The body is read before the status is checked, so an error can carry the server's
            // response text.
            var responseContent = httpResponse.Content == null ? null : await httpResponse.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
            if (!httpResponse.IsSuccessStatusCode)
            {
                var ex = new HttpOperationException($"Operation returned an invalid status code '{httpResponse.StatusCode}'")
                {
                    Request = new HttpRequestMessageWrapper(httpRequest, requestContent),
                    Response = new HttpResponseMessageWrapper(httpResponse, responseContent)
                };
                // The request and response are disposed before throwing; the wrappers built above
                // hold the request body text and the response text.
                httpRequest.Dispose();
                httpResponse.Dispose();
                throw ex;
            }

            // On success the live request and response stay in the result, so releasing them falls
            // to whoever receives it.
            var result = new HttpOperationResponse<T> { Request = httpRequest, Response = httpResponse };
            // An empty body leaves Body at the default of T, such as null for a DTO, instead of
            // failing.
            if (!string.IsNullOrEmpty(responseContent))
            {
                try
                {
                    result.Body = SafeJsonConvert.DeserializeObject<T>(responseContent, DeserializationSettings);
                }
                catch (JsonException ex)
                {
                    httpRequest.Dispose();
                    httpResponse.Dispose();
                    // Malformed JSON becomes a SerializationException carrying the raw response
                    // text, thrown after both messages are disposed.
                    throw new SerializationException("Unable to deserialize the response.", responseContent, ex);
                }
            }
            return result;
        }
    }
}
