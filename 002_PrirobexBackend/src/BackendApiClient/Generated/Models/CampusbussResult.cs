namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public partial class CampusbussResult
    {
        /// <summary>
        /// Initializes a new instance of the CampusbussResult class.
        /// </summary>
        public CampusbussResult()
        {
          // The result code starts null here, so a missing code must not be read as success.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the CampusbussResult class.
        /// </summary>
        public CampusbussResult(CampusbussResultCode resultCode = default(CampusbussResultCode))
        {
            // Only the code is carried; any extra detail about a failure is not part of this type.
            ResultCode = resultCode;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting
        /// defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "ResultCode")]
        public CampusbussResultCode ResultCode { get; set; }

    }
}
