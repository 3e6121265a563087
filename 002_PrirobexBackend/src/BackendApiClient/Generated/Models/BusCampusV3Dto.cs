namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// Co√≥rdenatesCampus
    /// </summary>
    public partial class BusCampusV3Dto
    {
        /// <summary>
        /// Initializes a new instance of the BusCampusV3Dto class.
        /// </summary>
        public BusCampusV3Dto()
        {
          // Id, coordinates and zoom are nullable; a missing value deserializes to null, not zero,
          // so map code must handle null.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the BusCampusV3Dto class.
        /// </summary>
        public BusCampusV3Dto(int? id = default(int?), string name = default(string), string startUrlEn = default(string), string startUrlSv = default(string), double? latitude = default(double?), double? longitude = default(double?), double? zoom = default(double?))
        {
            // Id is the key other types use to refer to a campus, such as the stop's campus id
            // field.
            Id = id;
            Name = name;
            StartUrlEn = startUrlEn;
            StartUrlSv = startUrlSv;
            // Latitude, longitude and zoom together give the starting map view for this campus.
            Latitude = latitude;
            Longitude = longitude;
            Zoom = zoom;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting
        /// defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// </summary>
        [JsonProperty(PropertyName = "Id")]
        public int? Id { get; set; }

        /// <summary>
        /// </summary>
        [JsonProperty(PropertyName = "Name")]
        public string Name { get; set; }

        /// <summary>
        /// </summary>
        [JsonProperty(PropertyName = "StartUrlEn")]
        public string StartUrlEn { get; set; }

        /// <summary>
        /// </summary>
        [JsonProperty(PropertyName = "StartUrlSv")]
        public string StartUrlSv { get; set; }

        /// <summary>
        /// </summary>
        [JsonProperty(PropertyName = "Latitude")]
        public double? Latitude { get; set; }

        /// <summary>
        /// </summary>
        [JsonProperty(PropertyName = "Longitude")]
        public double? Longitude { get; set; }

        /// <summary>
        /// </summary>
        [JsonProperty(PropertyName = "Zoom")]
        public double? Zoom { get; set; }

    }
}
