namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// Defines the <see cref="BusLocationDto" />
    /// </summary>
    public partial class BusLocationV3Dto
    {
        /// <summary>
        /// Initializes a new instance of the BusLocationV3Dto class.
        /// </summary>
        public BusLocationV3Dto()
        {
          // Every reading is nullable, since a position report may lack accuracy, bearing or
          // speed.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the BusLocationV3Dto class.
        /// </summary>
        public BusLocationV3Dto(double? accuracy = default(double?), double? bearing = default(double?), double? latitude = default(double?), double? longitude = default(double?), double? speed = default(double?))
        {
            // Units for accuracy, bearing and speed are set by the server; this type only carries
            // the numbers.
            Accuracy = accuracy;
            Bearing = bearing;
            // A position is usable only when both latitude and longitude are non-null.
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
        /// Gets or sets the Accuracy.
        /// </summary>
        [JsonProperty(PropertyName = "Accuracy")]
        public double? Accuracy { get; set; }

        /// <summary>
        /// Gets or sets the Bearing.
        /// </summary>
        [JsonProperty(PropertyName = "Bearing")]
        public double? Bearing { get; set; }

        /// <summary>
        /// Gets or sets the Latitude.
        /// </summary>
        [JsonProperty(PropertyName = "Latitude")]
        public double? Latitude { get; set; }

        /// <summary>
        /// Gets or sets the Longitude.
        /// </summary>
        [JsonProperty(PropertyName = "Longitude")]
        public double? Longitude { get; set; }

        /// <summary>
        /// Gets or sets the Speed.
        /// </summary>
        [JsonProperty(PropertyName = "Speed")]
        public double? Speed { get; set; }

    }
}
