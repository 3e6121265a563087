namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public partial class CBTrafficInformationPeriod
    {
        /// <summary>
        /// Initializes a new instance of the CBTrafficInformationPeriod
        /// class.
        /// </summary>
        public CBTrafficInformationPeriod()
        {
          // Both bounds start as null.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the CBTrafficInformationPeriod
        /// class.
        /// </summary>
        public CBTrafficInformationPeriod(string fromDateTime = default(string), string toDateTime = default(string))
        {
            // The bounds are raw strings. Nothing checks that From precedes To, or that either one
            // is present, so an open-ended period is possible.
            FromDateTime = fromDateTime;
            ToDateTime = toDateTime;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like
        /// setting defaults
        /// </summary>
        partial void CustomInit();

        [JsonProperty(PropertyName = "FromDateTime")]
        public string FromDateTime { get; set; }

        [JsonProperty(PropertyName = "ToDateTime")]
        public string ToDateTime { get; set; }

    }
}
