using Newtonsoft.Json;
using Microsoft.Rest;
using Microsoft.Rest.Serialization;

namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    public partial class GetNewsResult
    {
        /// <summary>
        /// Initializes a new instance of the GetNewsResult class.
        /// </summary>
        public GetNewsResult()
        {
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the GetNewsResult class.
        /// </summary>
        public GetNewsResult(GetNewsResultCode resultCode = default(GetNewsResultCode))
        {
            // ResultCode is assigned before CustomInit so CustomInit can inspect it.
            ResultCode = resultCode;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting
        /// defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// A missing key leaves the enum at its default value rather than raising an error.
        /// </summary>
        [JsonProperty(PropertyName = "ResultCode")]
        public GetNewsResultCode ResultCode { get; set; }

    }
}
