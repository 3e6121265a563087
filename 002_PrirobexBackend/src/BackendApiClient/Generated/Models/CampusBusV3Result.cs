namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public partial class CampusBusV3Result
    {
        /// <summary>
        /// Initializes a new instance of the CampusBusV3Result class.
        /// </summary>
        public CampusBusV3Result()
        {
          // ResultCode stays at the enum's zero value unless CustomInit changes it.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the CampusBusV3Result class.
        /// </summary>
        /// <param name="resultCode">Whether the request was a success or a
        /// failure, and what went wrong</param>
        public CampusBusV3Result(CampusBusV3ResultCode resultCode = default(CampusBusV3ResultCode))
        {
            // Because the type is a non-nullable enum, an absent JSON field and an explicit zero
            // value cannot be told apart.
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
        public CampusBusV3ResultCode ResultCode { get; set; }

    }
}
