namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public partial class CheckboxItemDTO
    {
        /// <summary>
        /// Initializes a new instance of the CheckboxItemDTO class.
        /// </summary>
        public CheckboxItemDTO()
        {
          // All fields start as null.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the CheckboxItemDTO class.
        /// </summary>
        public CheckboxItemDTO(string id = default(string), LocalizedStringDTO title = default(LocalizedStringDTO), LocalizedStringDTO description = default(LocalizedStringDTO), LocalizedStringDTO link = default(LocalizedStringDTO))
        {
            // The JSON name is the upper-case "ID", so changing it would break matching with the
            // service. Nothing here enforces uniqueness across items.
            ID = id;
            Title = title;
            Description = description;
            // Link is a localized string object, not a URL type, so its contents are not validated
            // here.
            Link = link;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like
        /// setting defaults
        /// </summary>
        partial void CustomInit();

        [JsonProperty(PropertyName = "ID")]
        public string ID { get; set; }

        [JsonProperty(PropertyName = "Title")]
        public LocalizedStringDTO Title { get; set; }

        [JsonProperty(PropertyName = "Description")]
        public LocalizedStringDTO Description { get; set; }

        [JsonProperty(PropertyName = "Link")]
        public LocalizedStringDTO Link { get; set; }

    }
}
