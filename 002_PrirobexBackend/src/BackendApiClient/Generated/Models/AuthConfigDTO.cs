/*
 * Carries the sign-in settings payload: four OAuth2 connection strings plus an optional warning
 * notice with per-language text, button label and button URL. Newtonsoft.Json maps all of them to
 * properties of the same names. The parameterless constructor serves deserialization and leaves
 * everything null; the other one assigns each argument unchanged and then calls the CustomInit
 * hook. No value is checked, so an absent host or client id reaches consumers as null.
 */
namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public partial class AuthConfigDTO
    {
        /// <summary>
        /// Initializes a new instance of the AuthConfigDTO class.
        /// </summary>
        public AuthConfigDTO()
        {
          // The hook runs before deserialization assigns any property, so at this point every
          // setting is still null.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the AuthConfigDTO class.
        /// </summary>
        public AuthConfigDTO(string oAuth2AdfsHost = default(string), string oAuth2ClientId = default(string), string oAuth2Resource = default(string), string oAuth2CallbackUrl = default(string), bool? isAdfsWarningEnabled = default(bool?), string adfsWarningTextEn = default(string), string adfsWarningTextSv = default(string), string adfsWarningButtonLabelEn = default(string), string adfsWarningButtonLabelSv = default(string), string adfsWarningButtonUrlEn = default(string), string adfsWarningButtonUrlSv = default(string))
        {
            // OAuth2 values are stored exactly as passed. Nothing here checks that the host or
            // callback is a well-formed URI, and an omitted argument leaves it null.
            OAuth2AdfsHost = oAuth2AdfsHost;
            OAuth2ClientId = oAuth2ClientId;
            OAuth2Resource = oAuth2Resource;
            OAuth2CallbackUrl = oAuth2CallbackUrl;
            // The switch is bool?, so null (field missing) stays distinguishable from an explicit
            // false. The six warning strings that follow are assigned whatever the switch says.
            IsAdfsWarningEnabled = isAdfsWarningEnabled;
            AdfsWarningTextEn = adfsWarningTextEn;
            AdfsWarningTextSv = adfsWarningTextSv;
            AdfsWarningButtonLabelEn = adfsWarningButtonLabelEn;
            AdfsWarningButtonLabelSv = adfsWarningButtonLabelSv;
            AdfsWarningButtonUrlEn = adfsWarningButtonUrlEn;
            AdfsWarningButtonUrlSv = adfsWarningButtonUrlSv;
            // Called after all eleven assignments so an implementing declaration can read or
            // adjust the final values; with no implementation the call does nothing.
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting
        /// defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// </summary>
        [JsonProperty(PropertyName = "OAuth2AdfsHost")]
        public string OAuth2AdfsHost { get; set; }

        /// <summary>
        /// </summary>
        [JsonProperty(PropertyName = "OAuth2ClientId")]
        public string OAuth2ClientId { get; set; }

        /// <summary>
        /// </summary>
        [JsonProperty(PropertyName = "OAuth2Resource")]
        public string OAuth2Resource { get; set; }

        /// <summary>
        /// </summary>
        [JsonProperty(PropertyName = "OAuth2CallbackUrl")]
        public string OAuth2CallbackUrl { get; set; }

        /// <summary>
        /// </summary>
        [JsonProperty(PropertyName = "IsAdfsWarningEnabled")]
        public bool? IsAdfsWarningEnabled { get; set; }

        /// <summary>
        /// </summary>
        [JsonProperty(PropertyName = "AdfsWarningTextEn")]
        public string AdfsWarningTextEn { get; set; }

        /// <summary>
        /// </summary>
        [JsonProperty(PropertyName = "AdfsWarningTextSv")]
        public string AdfsWarningTextSv { get; set; }

        /// <summary>
        /// </summary>
        [JsonProperty(PropertyName = "AdfsWarningButtonLabelEn")]
        public string AdfsWarningButtonLabelEn { get; set; }

        /// <summary>
        /// </summary>
        [JsonProperty(PropertyName = "AdfsWarningButtonLabelSv")]
        public string AdfsWarningButtonLabelSv { get; set; }

        /// <summary>
        /// </summary>
        [JsonProperty(PropertyName = "AdfsWarningButtonUrlEn")]
        public string AdfsWarningButtonUrlEn { get; set; }

        /// <summary>
        /// </summary>
        [JsonProperty(PropertyName = "AdfsWarningButtonUrlSv")]
        public string AdfsWarningButtonUrlSv { get; set; }

    }
}
