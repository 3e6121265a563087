using Newtonsoft.Json;
using Microsoft.Rest;
using Microsoft.Rest.Serialization;

namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    public partial class GetCourseEvaluationsResult
    {
        /// <summary>
        /// Initializes a new instance of the GetCourseEvaluationsResult class.
        /// </summary>
        public GetCourseEvaluationsResult()
        {
            // ResultCode keeps its default value until the JSON sets it. A reply without
            // "ResultCode" leaves that default in place.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the GetCourseEvaluationsResult class.
        /// </summary>
        public GetCourseEvaluationsResult(GetCourseEvaluationsResultCode resultCode = default(GetCourseEvaluationsResultCode))
        {
            ResultCode = resultCode;
            // CustomInit runs after ResultCode is assigned.
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting
        /// defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// The JSON key is "ResultCode" in PascalCase, so a renamed server field would leave this
        /// at its default silently.
        /// </summary>
        [JsonProperty(PropertyName = "ResultCode")]
        public GetCourseEvaluationsResultCode ResultCode { get; set; }

    }
}
