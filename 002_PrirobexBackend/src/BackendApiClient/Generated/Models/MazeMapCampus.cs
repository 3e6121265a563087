using Newtonsoft.Json;
using Microsoft.Rest;
using Microsoft.Rest.Serialization;

namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    /// <summary>
    /// Represent server side maze map campus
    /// </summary>
    public partial class MazeMapCampus
    {
        /// <summary>
        /// Initializes a new instance of the MazeMapCampus class.
        /// </summary>
        public MazeMapCampus()
        {
            // Coordinates and zoom stay null until they are set.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the MazeMapCampus class.
        /// </summary>
        public MazeMapCampus(string id = default(string), string nameSv = default(string), string nameEn = default(string), string startUrlSv = default(string), string startUrlEn = default(string), double? longitude = default(double?), double? latitude = default(double?), double? zoom = default(double?))
        {
            Id = id;
            NameSv = nameSv;
            NameEn = nameEn;
            StartUrlSv = startUrlSv;
            StartUrlEn = startUrlEn;
            // The constructor takes longitude before latitude. Passing the arguments positionally
            // in the other order silently swaps the coordinates.
            Longitude = longitude;
            Latitude = latitude;
            Zoom = zoom;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting
        /// defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets unique campus id
        /// </summary>
        [JsonProperty(PropertyName = "Id")]
        public string Id { get; set; }

        /// <summary>
        /// Gets or sets campus name in Swedish
        /// </summary>
        [JsonProperty(PropertyName = "NameSv")]
        public string NameSv { get; set; }

        /// <summary>
        /// Gets or sets campus name in English
        /// </summary>
        [JsonProperty(PropertyName = "NameEn")]
        public string NameEn { get; set; }

        /// <summary>
        /// Gets or sets campus url for Swedish language
        /// </summary>
        [JsonProperty(PropertyName = "StartUrlSv")]
        public string StartUrlSv { get; set; }

        /// <summary>
        /// Gets or sets campus url for English language
        /// </summary>
        [JsonProperty(PropertyName = "StartUrlEn")]
        public string StartUrlEn { get; set; }

        /// <summary>
        /// Gets or sets campus longitude for maze map url
        /// </summary>
        [JsonProperty(PropertyName = "Longitude")]
        public double? Longitude { get; set; }

        /// <summary>
        /// Gets or sets campus latitude for maze map url
        /// </summary>
        [JsonProperty(PropertyName = "Latitude")]
        public double? Latitude { get; set; }

        /// <summary>
        /// Gets or sets campus zoom for when opening in maze map
        /// </summary>
        [JsonProperty(PropertyName = "Zoom")]
        public double? Zoom { get; set; }

    }
}
