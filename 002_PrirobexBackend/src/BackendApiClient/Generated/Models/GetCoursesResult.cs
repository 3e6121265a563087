using Newtonsoft.Json;
using Microsoft.Rest;
using Microsoft.Rest.Serialization;

namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    public partial class GetCoursesResult
    {
        /// <summary>
        /// Initializes a new instance of the GetCoursesResult class.
        /// </summary>
        public GetCoursesResult()
        {
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the GetCoursesResult class.
        /// </summary>
        public GetCoursesResult(GetCoursesResultCode getCoursesResultCode = default(GetCoursesResultCode))
        {
            // The property and the enum type share a name, so "this." makes clear that the
            // property is being assigned.
            this.GetCoursesResultCode = getCoursesResultCode;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting
        /// defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// The key matches the property name exactly. If the key is absent, the enum keeps its
        /// default value.
        /// </summary>
        [JsonProperty(PropertyName = "GetCoursesResultCode")]
        public GetCoursesResultCode GetCoursesResultCode { get; set; }

    }
}
