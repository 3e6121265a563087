namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public partial class CampusbussV2Result
    {
        /// <summary>
        /// Initializes a new instance of the CampusbussV2Result class.
        /// </summary>
        public CampusbussV2Result()
        {
          // With this constructor ResultCode keeps the enum's default, its zero value, until it is
          // set.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the CampusbussV2Result class.
        /// </summary>
        /// <param name="resultCode">Whether the request was a success or a
        /// failure, and what went wrong</param>
        public CampusbussV2Result(CampusbussV2ResultCode resultCode = default(CampusbussV2ResultCode))
        {
            // ResultCode is not nullable. A response that omits the field deserializes to the
            // enum's zero value rather than failing.
            ResultCode = resultCode;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Whether the request was a success or a failure, and what went
        /// wrong
        /// </summary>
        [JsonProperty(PropertyName = "ResultCode")]
        public CampusbussV2ResultCode ResultCode { get; set; }

    }
}
