namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public partial class BuildingDTO
    {
        /// <summary>
        /// Initializes a new instance of the BuildingDTO class.
        /// </summary>
        public BuildingDTO()
        {
          // Both fields start null when built through this constructor or from JSON that omits
          // them.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the BuildingDTO class.
        /// </summary>
        public BuildingDTO(string name = default(string), string campusName = default(string))
        {
            // Campus is carried by name only, so matching a building to a campus relies on the
            // exact string.
            Name = name;
            CampusName = campusName;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting
        /// defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "Name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "CampusName")]
        public string CampusName { get; set; }

    }
}
