/*
 * Holds one application configuration payload as a flat set of nullable switches and text values,
 * which Newtonsoft.Json maps by the exact names given in each JsonProperty attribute. Either
 * constructor fills it. The parameterless one leaves every property null for a deserializer to set
 * afterwards, while the parameterized one copies each argument straight into its property. Both
 * end by calling the partial CustomInit hook. No property here validates, trims or defaults its
 * value, so consumers receive exactly what the payload or the caller supplied.
 */
namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public partial class AppConfigDTO
    {
        /// <summary>
        /// Initializes a new instance of the AppConfigDTO class.
        /// </summary>
        public AppConfigDTO()
        {
          // The partial hook runs before any property has a value. When Json.NET builds the object
          // through this constructor it assigns properties only afterwards, so any CustomInit
          // implementation sees nulls here, and any default it sets can later be overwritten by
          // the payload.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the AppConfigDTO class.
        /// </summary>
        public AppConfigDTO(bool? isInAppFeedbackEnabled = default(bool?), string inAppFeedbackContactEmail = default(string), string driftInfoUrl = default(string), string googleCalendarAddCalendarUrl = default(string), string googleCalendarHelpAddCalendarUrlEn = default(string), string googleCalendarHelpAddCalendarUrlSv = default(string), string mapsMobileWebSiteUrlEn = default(string), string mapsMobileWebSiteUrlSv = default(string), string examMapsWebSiteUrlTemplate = default(string), string examFallbackMapsWebSiteUrlTemplate = default(string), string examDigitalExamInfoUrlSv = default(string), string examDigitalExamInfoUrlEn = default(string), string mapsDocumentsWebSiteUrlEn = default(string), string mapsDocumentsWebSiteUrlSv = default(string), bool? isStudyResultsEnabled = default(bool?), bool? isCampusbussEnabled = default(bool?), bool? isStudentRoomBookingEnabled = default(bool?), bool? isCourseEvaluationEnabled = default(bool?), bool? isOldPoiMapEnabled = default(bool?), bool? isOldFacilitiesMapEnabled = default(bool?), bool? isMazeMap2022Enabled = default(bool?))
        {
            // Every flag is bool?, so three states survive: true, false, and null when the
            // argument is omitted or the JSON field is absent. Code reading these must decide how
            // null is treated rather than assume false.
            IsInAppFeedbackEnabled = isInAppFeedbackEnabled;
            // Strings are stored as given, with no format check; default(string) makes an omitted
            // argument null, not empty.
            InAppFeedbackContactEmail = inAppFeedbackContactEmail;
            DriftInfoUrl = driftInfoUrl;
            GoogleCalendarAddCalendarUrl = googleCalendarAddCalendarUrl;
            // Language variants come as separate En and Sv properties rather than one localized
            // value, so choosing between them is left to the consumer. Each member of a pair can
            // be null independently of the other.
            GoogleCalendarHelpAddCalendarUrlEn = googleCalendarHelpAddCalendarUrlEn;
            GoogleCalendarHelpAddCalendarUrlSv = googleCalendarHelpAddCalendarUrlSv;
            MapsMobileWebSiteUrlEn = mapsMobileWebSiteUrlEn;
            MapsMobileWebSiteUrlSv = mapsMobileWebSiteUrlSv;
            // Template values are kept verbatim; nothing in this class fills in any placeholder
            // they contain.
            ExamMapsWebSiteUrlTemplate = examMapsWebSiteUrlTemplate;
            ExamFallbackMapsWebSiteUrlTemplate = examFallbackMapsWebSiteUrlTemplate;
            ExamDigitalExamInfoUrlSv = examDigitalExamInfoUrlSv;
            ExamDigitalExamInfoUrlEn = examDigitalExamInfoUrlEn;
            MapsDocumentsWebSiteUrlEn = mapsDocumentsWebSiteUrlEn;
            MapsDocumentsWebSiteUrlSv = mapsDocumentsWebSiteUrlSv;
            // Each argument maps to exactly one property of the same name, so calling this
            // constructor with no arguments yields the same all-null state as the parameterless
            // one. For example, new AppConfigDTO() and new AppConfigDTO(isStudyResultsEnabled:
            // null) differ in nothing.
            IsStudyResultsEnabled = isStudyResultsEnabled;
            IsCampusbussEnabled = isCampusbussEnabled;
            IsStudentRoomBookingEnabled = isStudentRoomBookingEnabled;
            IsCourseEvaluationEnabled = isCourseEvaluationEnabled;
            IsOldPoiMapEnabled = isOldPoiMapEnabled;
            IsOldFacilitiesMapEnabled = isOldFacilitiesMapEnabled;
            IsMazeMap2022Enabled = isMazeMap2022Enabled;
            // CustomInit comes last so that an implementing declaration sees every argument
            // already assigned. If no other part of this partial class implements it, the call
            // does nothing. Moving it above the assignments would let those assignments overwrite
            // whatever it set.
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting
        /// defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// </summary>
        [JsonProperty(PropertyName = "IsInAppFeedbackEnabled")]
        public bool? IsInAppFeedbackEnabled { get; set; }

        /// <summary>
        /// </summary>
        [JsonProperty(PropertyName = "InAppFeedbackContactEmail")]
        public string InAppFeedbackContactEmail { get; set; }

        /// <summary>
        /// </summary>
        [JsonProperty(PropertyName = "DriftInfoUrl")]
        public string DriftInfoUrl { get; set; }

        /// <summary>
        /// </summary>
        [JsonProperty(PropertyName = "GoogleCalendarAddCalendarUrl")]
        public string GoogleCalendarAddCalendarUrl { get; set; }

        /// <summary>
        /// </summary>
        [JsonProperty(PropertyName = "GoogleCalendarHelpAddCalendarUrlEn")]
        public string GoogleCalendarHelpAddCalendarUrlEn { get; set; }

        /// <summary>
        /// </summary>
        [JsonProperty(PropertyName = "GoogleCalendarHelpAddCalendarUrlSv")]
        public string GoogleCalendarHelpAddCalendarUrlSv { get; set; }

        /// <summary>
        /// </summary>
        [JsonProperty(PropertyName = "MapsMobileWebSiteUrlEn")]
        public string MapsMobileWebSiteUrlEn { get; set; }

        /// <summary>
        /// </summary>
        [JsonProperty(PropertyName = "MapsMobileWebSiteUrlSv")]
        public string MapsMobileWebSiteUrlSv { get; set; }

        /// <summary>
        /// </summary>
        [JsonProperty(PropertyName = "ExamMapsWebSiteUrlTemplate")]
        public string ExamMapsWebSiteUrlTemplate { get; set; }

        /// <summary>
        /// </summary>
        [JsonProperty(PropertyName = "ExamFallbackMapsWebSiteUrlTemplate")]
        public string ExamFallbackMapsWebSiteUrlTemplate { get; set; }

        /// <summary>
        /// </summary>
        [JsonProperty(PropertyName = "ExamDigitalExamInfoUrlSv")]
        public string ExamDigitalExamInfoUrlSv { get; set; }

        /// <summary>
        /// </summary>
        [JsonProperty(PropertyName = "ExamDigitalExamInfoUrlEn")]
        public string ExamDigitalExamInfoUrlEn { get; set; }

        /// <summary>
        /// </summary>
        [JsonProperty(PropertyName = "MapsDocumentsWebSiteUrlEn")]
        public string MapsDocumentsWebSiteUrlEn { get; set; }

        /// <summary>
        /// </summary>
        [JsonProperty(PropertyName = "MapsDocumentsWebSiteUrlSv")]
        public string MapsDocumentsWebSiteUrlSv { get; set; }

        /// <summary>
        /// </summary>
        [JsonProperty(PropertyName = "IsStudyResultsEnabled")]
        public bool? IsStudyResultsEnabled { get; set; }

        /// <summary>
        /// </summary>
        [JsonProperty(PropertyName = "IsCampusbussEnabled")]
        public bool? IsCampusbussEnabled { get; set; }

        /// <summary>
        /// </summary>
        [JsonProperty(PropertyName = "IsStudentRoomBookingEnabled")]
        public bool? IsStudentRoomBookingEnabled { get; set; }

        /// <summary>
        /// </summary>
        [JsonProperty(PropertyName = "IsCourseEvaluationEnabled")]
        public bool? IsCourseEvaluationEnabled { get; set; }

        /// <summary>
        /// </summary>
        [JsonProperty(PropertyName = "IsOldPoiMapEnabled")]
        public bool? IsOldPoiMapEnabled { get; set; }

        /// <summary>
        /// </summary>
        [JsonProperty(PropertyName = "IsOldFacilitiesMapEnabled")]
        public bool? IsOldFacilitiesMapEnabled { get; set; }

        /// <summary>
        /// </summary>
        [JsonProperty(PropertyName = "IsMazeMap2022Enabled")]
        public bool? IsMazeMap2022Enabled { get; set; }

    }
}
