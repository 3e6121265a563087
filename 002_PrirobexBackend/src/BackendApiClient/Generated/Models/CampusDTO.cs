namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public partial class CampusDTO
    {
        /// <summary>
        /// Initializes a new instance of the CampusDTO class.
        /// </summary>
        public CampusDTO()
        {
          // All three fields start as null.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the CampusDTO class.
        /// </summary>
        public CampusDTO(string name = default(string), string displayName = default(string), int? order = default(int?))
        {
            Name = name;
            DisplayName = displayName;
            // Order is nullable. A campus sent without it has no position, and sorting code must
            // place nulls explicitly.
            Order = order;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        [JsonProperty(PropertyName = "Name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "DisplayName")]
        public string DisplayName { get; set; }

        /// <summary>
        /// Order is null when the field is absent, not zero.
        /// </summary>
        [JsonProperty(PropertyName = "Order")]
        public int? Order { get; set; }

    }
}
