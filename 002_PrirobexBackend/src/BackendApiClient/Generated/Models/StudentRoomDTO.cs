/*
 * Describes a bookable room with its location, free time spans and extras tied to a query.
 * Identity and labels are strings, coordinates are nullable doubles, and Availabilities is a list
 * of TimespanDTO that may be null or empty. DoesNotMatchQuery and DistanceToRequestor are
 * nullable, so a room sent without them reads as null rather than false or zero.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Microsoft.Rest;
using System.Text.Json.Serialization;

namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    using Models;

    public partial class StudentRoomDTO
    {
        /// <summary>
        /// Initializes a new instance of the StudentRoomDTO class.
        /// </summary>
        public StudentRoomDTO()
        {
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the StudentRoomDTO class.
        /// </summary>
        public StudentRoomDTO(string extId = default(string), string name = default(string), string campus = default(string), string building = default(string), double? latitude = default(double?), double? longitude = default(double?), string size = default(string), string comment = default(string), string mapUrl = default(string), IList<TimespanDTO> availabilities = default(IList<TimespanDTO>), bool? doesNotMatchQuery = default(bool?), double? distanceToRequestor = default(double?))
        {
            ExtId = extId;
            Name = name;
            Campus = campus;
            Building = building;
            Latitude = latitude;
            Longitude = longitude;
            Size = size;
            Comment = comment;
            MapUrl = mapUrl;
            Availabilities = availabilities;
            DoesNotMatchQuery = doesNotMatchQuery;
            DistanceToRequestor = distanceToRequestor;
            CustomInit();
        }

        /// <summary>
        /// Customized init values for the instance
        /// </summary>
        partial void CustomInit();

        [JsonPropertyAttribute(PropertyName = "ExtId")]
        public string ExtId { get; set; }

        [JsonPropertyAttribute(PropertyName = "Name")]
        public string Name { get; set; }

        [JsonPropertyAttribute(PropertyName = "Campus")]
        public string Campus { get; set; }

        [JsonPropertyAttribute(PropertyName = "Building")]
        public string Building { get; set; }

        /// <summary>
        /// Latitude and Longitude are checked neither for range nor as a pair, so one may be set
        /// while the other is null.
        /// </summary>
        [JsonPropertyAttribute(PropertyName = "Latitude")]
        public double? Latitude { get; set; }

        [JsonPropertyAttribute(PropertyName = "Longitude")]
        public double? Longitude { get; set; }

        /// <summary>
        /// Size is text, so it cannot be compared numerically without parsing.
        /// </summary>
        [JsonPropertyAttribute(PropertyName = "Size")]
        public string Size { get; set; }

        [JsonPropertyAttribute(PropertyName = "Comment")]
        public string Comment { get; set; }

        [JsonPropertyAttribute(PropertyName = "MapUrl")]
        public string MapUrl { get; set; }

        [JsonPropertyAttribute(PropertyName = "Availabilities")]
        public IList<TimespanDTO> Availabilities { get; set; }

        /// <summary>
        /// A bool? with three states: true, false, or null when the JSON left it out. Whether null
        /// counts as false is left to the caller.
        /// </summary>
        [JsonPropertyAttribute(PropertyName = "DoesNotMatchQuery")]
        public bool? DoesNotMatchQuery { get; set; }

        /// <summary>
        /// Nullable double; this type does not compute it and states no unit.
        /// </summary>
        [JsonPropertyAttribute(PropertyName = "DistanceToRequestor")]
        public double? DistanceToRequestor { get; set; }

    }
}
