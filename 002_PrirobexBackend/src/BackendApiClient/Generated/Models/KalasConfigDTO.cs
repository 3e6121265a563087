using Newtonsoft.Json;
using Microsoft.Rest;
using Microsoft.Rest.Serialization;

namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    /// <summary>
    /// Represent server side kalas config data
    /// </summary>
    public partial class KalasConfigDTO
    {
        /// <summary>
        /// Initializes a new instance of the KalasConfigDTO class.
        /// </summary>
        public KalasConfigDTO()
        {
            // KalasPeriod and the links stay null until the JSON sets them.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the KalasConfigDTO class.
        /// </summary>
        public KalasConfigDTO(KalasPeriodDTO kalasPeriod = default(KalasPeriodDTO), string kalasPdfProgramResourceLink = default(string), string kalasPdfProgramEnResourceLink = default(string), string kalasPdfProgramUpdated = default(string))
        {
            // KalasPeriod may be null, so callers must check it before reading the start and end
            // dates.
            KalasPeriod = kalasPeriod;
            KalasPdfProgramResourceLink = kalasPdfProgramResourceLink;
            KalasPdfProgramEnResourceLink = kalasPdfProgramEnResourceLink;
            // The updated date arrives as a string, and callers must parse it themselves. A null
            // or malformed value is not rejected here.
            KalasPdfProgramUpdated = kalasPdfProgramUpdated;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting
        /// defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets kalas weeks
        /// </summary>
        [JsonProperty(PropertyName = "KalasPeriod")]
        public KalasPeriodDTO KalasPeriod { get; set; }

        /// <summary>
        /// Gets or sets pdf program resource link
        /// </summary>
        [JsonProperty(PropertyName = "KalasPdfProgramResourceLink")]
        public string KalasPdfProgramResourceLink { get; set; }

        /// <summary>
        /// Gets or sets pdf program resource link
        /// </summary>
        [JsonProperty(PropertyName = "KalasPdfProgramEnResourceLink")]
        public string KalasPdfProgramEnResourceLink { get; set; }

        /// <summary>
        /// Gets or sets pdf program updated date
        /// </summary>
        [JsonProperty(PropertyName = "KalasPdfProgramUpdated")]
        public string KalasPdfProgramUpdated { get; set; }

    }
}
