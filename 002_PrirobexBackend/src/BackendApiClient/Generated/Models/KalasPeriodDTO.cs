using Newtonsoft.Json;
using Microsoft.Rest;
using Microsoft.Rest.Serialization;

namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    /// <summary>
    /// Represent server side kalas week
    /// </summary>
    public partial class KalasPeriodDTO
    {
        /// <summary>
        /// Initializes a new instance of the KalasPeriodDTO class.
        /// </summary>
        public KalasPeriodDTO()
        {
            // This constructor leaves both dates null until deserialization fills them.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the KalasPeriodDTO class.
        /// </summary>
        public KalasPeriodDTO(string kalasStartDate = default(string), string kalasEndDate = default(string))
        {
            // The dates are kept as raw strings with no check that the start date comes before the
            // end date.
            KalasStartDate = kalasStartDate;
            KalasEndDate = kalasEndDate;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting
        /// defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets kalas start date
        /// </summary>
        [JsonProperty(PropertyName = "KalasStartDate")]
        public string KalasStartDate { get; set; }

        /// <summary>
        /// Gets or sets kalas end date
        /// </summary>
        [JsonProperty(PropertyName = "KalasEndDate")]
        public string KalasEndDate { get; set; }

    }
}
