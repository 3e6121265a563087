namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public partial class CourseEvaluationConfigDTO
    {
        /// <summary>
        /// Initializes a new instance of the CourseEvaluationConfigDTO
        /// class.
        /// </summary>
        public CourseEvaluationConfigDTO()
        {
          // All fields start as null, including DismissWarningTimeoutDays.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the CourseEvaluationConfigDTO
        /// class.
        /// </summary>
        /// <param name="dismissWarningTimeoutDays">Number of days that the
        /// app should wait before displaying the warning again once the user
        /// has dismissed it.</param>
        public CourseEvaluationConfigDTO(string generalDisclaimerSv = default(string), string generalDisclaimerEn = default(string), string shortGeneralDisclaimerSv = default(string), string shortGeneralDisclaimerEn = default(string), string vfuDisclaimerSv = default(string), string vfuDisclaimerEn = default(string), string readMoreUrlSv = default(string), string readMoreUrlEn = default(string), int? dismissWarningTimeoutDays = default(int?), string evaliuateContactEmail = default(string))
        {
            // Sv and En texts are independent. One language may be set while the other is null.
            GeneralDisclaimerSv = generalDisclaimerSv;
            GeneralDisclaimerEn = generalDisclaimerEn;
            ShortGeneralDisclaimerSv = shortGeneralDisclaimerSv;
            ShortGeneralDisclaimerEn = shortGeneralDisclaimerEn;
            VfuDisclaimerSv = vfuDisclaimerSv;
            VfuDisclaimerEn = vfuDisclaimerEn;
            ReadMoreUrlSv = readMoreUrlSv;
            ReadMoreUrlEn = readMoreUrlEn;
            // The timeout is nullable, and nothing prevents zero or negative values. Null means
            // the service sent no value.
            DismissWarningTimeoutDays = dismissWarningTimeoutDays;
            // The parameter and property keep the spelling "Evaliuate", which matches the JSON
            // name. Correcting the PropertyName would break the wire contract.
            EvaliuateContactEmail = evaliuateContactEmail;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like
        /// setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets the general disclaimer displayed on all courses (SV)
        /// </summary>
        [JsonProperty(PropertyName = "GeneralDisclaimerSv")]
        public string GeneralDisclaimerSv { get; set; }

        /// <summary>
        /// Gets or sets the general disclaimer displayed on all courses (EN)
        /// </summary>
        [JsonProperty(PropertyName = "GeneralDisclaimerEn")]
        public string GeneralDisclaimerEn { get; set; }

        /// <summary>
        /// Gets or sets the short general disclaimer displayed on all
        /// courses (SV)
        /// </summary>
        [JsonProperty(PropertyName = "ShortGeneralDisclaimerSv")]
        public string ShortGeneralDisclaimerSv { get; set; }

        /// <summary>
        /// Gets or sets the short general disclaimer displayed on all
        /// courses (EN)
        /// </summary>
        [JsonProperty(PropertyName = "ShortGeneralDisclaimerEn")]
        public string ShortGeneralDisclaimerEn { get; set; }

        /// <summary>
        /// Gets or sets the disclaimer displayed on courses that are
        /// evaluated by VFU
        /// </summary>
        [JsonProperty(PropertyName = "VfuDisclaimerSv")]
        public string VfuDisclaimerSv { get; set; }

        /// <summary>
        /// Gets or sets the disclaimer displayed on courses that are
        /// evaluated by VFU
        /// </summary>
        [JsonProperty(PropertyName = "VfuDisclaimerEn")]
        public string VfuDisclaimerEn { get; set; }

        /// <summary>
        /// Gets or sets the url displayed to link to more information about
        /// the course evaluation (SV)
        /// </summary>
        [JsonProperty(PropertyName = "ReadMoreUrlSv")]
        public string ReadMoreUrlSv { get; set; }

        /// <summary>
        /// Gets or sets the url displayed to link to more information about
        /// the course evaluation (EN)
        /// </summary>
        [JsonProperty(PropertyName = "ReadMoreUrlEn")]
        public string ReadMoreUrlEn { get; set; }

        /// <summary>
        /// Gets or sets number of days that the app should wait before
        /// displaying the warning again once the user has dismissed it.
        /// </summary>
        [JsonProperty(PropertyName = "DismissWarningTimeoutDays")]
        public int? DismissWarningTimeoutDays { get; set; }

        /// <summary>
        /// Gets or sets the mail adress to use for questions about the
        /// evaluation process
        /// </summary>
        [JsonProperty(PropertyName = "EvaliuateContactEmail")]
        public string EvaliuateContactEmail { get; set; }

    }
}
