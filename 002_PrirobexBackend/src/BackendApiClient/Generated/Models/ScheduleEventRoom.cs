/*
 * Describes the room of a schedule event with seven string fields, mapped to JSON keys equal to
 * the property names through Newtonsoft.Json attributes. Nothing is validated or derived here, so
 * MapUrl and the name fields hold whatever text the JSON carried, and any key missing from the
 * JSON leaves its property null.
 */
using Newtonsoft.Json;
using Microsoft.Rest;
using System.Text.Json.Serialization;

namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    using Models;

    public partial class ScheduleEventRoom
    {
        /// <summary>
        /// Initializes a new instance of the ScheduleEventRoom class.
        /// </summary>
        public ScheduleEventRoom()
        {
          // The parameterless constructor leaves every property null; Newtonsoft.Json uses a
          // public parameterless constructor when one exists and then fills properties by key.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the ScheduleEventRoom class.
        /// </summary>
        public ScheduleEventRoom(string campusName = default(string), string buildingName = default(string), string mapUrl = default(string), string timeEditId = default(string), string code = default(string), string nameSv = default(string), string nameEn = default(string))
        {
            CampusName = campusName;
            BuildingName = buildingName;
            MapUrl = mapUrl;
            TimeEditId = timeEditId;
            Code = code;
            NameSv = nameSv;
            NameEn = nameEn;
            CustomInit();
        }

        /// <summary>
        /// Customized init values for the instance
        /// </summary>
        partial void CustomInit();

        [JsonPropertyAttribute(PropertyName = "CampusName")]
        public string CampusName { get; set; }

        [JsonPropertyAttribute(PropertyName = "BuildingName")]
        public string BuildingName { get; set; }

        /// <summary>
        /// Plain string; it is not checked to be a well-formed link.
        /// </summary>
        [JsonPropertyAttribute(PropertyName = "MapUrl")]
        public string MapUrl { get; set; }

        [JsonPropertyAttribute(PropertyName = "TimeEditId")]
        public string TimeEditId { get; set; }

        [JsonPropertyAttribute(PropertyName = "Code")]
        public string Code { get; set; }

        [JsonPropertyAttribute(PropertyName = "NameSv")]
        public string NameSv { get; set; }

        [JsonPropertyAttribute(PropertyName = "NameEn")]
        public string NameEn { get; set; }

    }
}
