namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    public partial class CBTrafficInformation
    {
        /// <summary>
        /// Initializes a new instance of the CBTrafficInformation class.
        /// </summary>
        public CBTrafficInformation()
        {
          // Summary, Details and Periods all start as null.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the CBTrafficInformation class.
        /// </summary>
        public CBTrafficInformation(string summary = default(string), string details = default(string), System.Collections.Generic.IList<CBTrafficInformationPeriod> periods = default(System.Collections.Generic.IList<CBTrafficInformationPeriod>))
        {
            Summary = summary;
            Details = details;
            // A notice may have no periods, either null or empty. Callers decide whether that
            // means it always applies.
            Periods = periods;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like
        /// setting defaults
        /// </summary>
        partial void CustomInit();

        [JsonProperty(PropertyName = "Summary")]
        public string Summary { get; set; }

        [JsonProperty(PropertyName = "Details")]
        public string Details { get; set; }

        [JsonProperty(PropertyName = "Periods")]
        public System.Collections.Generic.IList<CBTrafficInformationPeriod> Periods { get; set; }

    }
}
