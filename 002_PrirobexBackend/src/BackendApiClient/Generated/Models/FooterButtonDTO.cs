namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// Footer button whose title and link are both localized strings, so each can differ by
    /// language.
    /// </summary>
    public class FooterButtonDTO
    {
        /// <summary>
        /// Initializes a new instance of the FooterButtonDTO class.
        /// </summary>
        public FooterButtonDTO()
        {
        }

        /// <summary>
        /// Initializes a new instance of the FooterButtonDTO class.
        /// </summary>
        public FooterButtonDTO(LocalizedStringDTO title = default(LocalizedStringDTO), LocalizedStringDTO link = default(LocalizedStringDTO))
        {
            // Either value may be null when not given.
            Title = title;
            Link = link;
        }

        [JsonProperty(PropertyName = "Title")]
        public LocalizedStringDTO Title { get; set; }

        [JsonProperty(PropertyName = "Link")]
        public LocalizedStringDTO Link { get; set; }

    }
}
