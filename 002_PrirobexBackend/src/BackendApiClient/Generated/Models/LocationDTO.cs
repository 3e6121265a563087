using Newtonsoft.Json;
using Microsoft.Rest;
using Microsoft.Rest.Serialization;

namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    /// <summary>
    /// Represent server side location
    /// </summary>
    public partial class LocationDTO
    {
        /// <summary>
        /// Initializes a new instance of the LocationDTO class.
        /// </summary>
        public LocationDTO()
        {
            // All values are nullable. A missing coordinate stays null, not 0, and 0 would be a
            // real position.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the LocationDTO class.
        /// </summary>
        public LocationDTO(double? accuracy = default(double?), double? bearing = default(double?), double? latitude = default(double?), double? longitude = default(double?), double? speed = default(double?))
        {
            Accuracy = accuracy;
            Bearing = bearing;
            // Latitude and longitude are separate nullable values, so a reply may carry one
            // without the other.
            Latitude = latitude;
            Longitude = longitude;
            Speed = speed;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting
        /// defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets get accuracy.
        /// </summary>
        [JsonProperty(PropertyName = "Accuracy")]
        public double? Accuracy { get; set; }

        /// <summary>
        /// Gets or sets gets the direction of travel.
        /// </summary>
        [JsonProperty(PropertyName = "Bearing")]
        public double? Bearing { get; set; }

        /// <summary>
        /// Gets or sets gets latitude.
        /// </summary>
        [JsonProperty(PropertyName = "Latitude")]
        public double? Latitude { get; set; }

        /// <summary>
        /// Gets or sets gets longitude.
        /// </summary>
        [JsonProperty(PropertyName = "Longitude")]
        public double? Longitude { get; set; }

        /// <summary>
        /// Gets or sets gets speed.
        /// </summary>
        [JsonProperty(PropertyName = "Speed")]
        public double? Speed { get; set; }

    }
}
