/*
 * Gathers the app's configuration sections into one object deserialized from backend JSON, with
 * each section held in its own DTO type. Newtonsoft.Json maps each property to the key in its
 * JsonProperty attribute. A section absent from the payload leaves its property null, so consumers
 * must null-check each section before using it. Three campus bus sections sit side by side:
 * CampusbussConfig, CampusbussV2Config holding a BusStopDTO list, and CampusBusV3Config holding
 * BusStopV3Dto and BusCampusV3Dto lists.
 */
namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public partial class ConfigDTO
    {
        /// <summary>
        /// Initializes a new instance of the ConfigDTO class.
        /// </summary>
        public ConfigDTO()
        {
          // CustomInit runs before the deserializer fills the sections, so it cannot inspect them
          // from here.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the ConfigDTO class.
        /// </summary>
        public ConfigDTO(TALConfigDTO talConfig = default(TALConfigDTO), AppConfigDTO appConfig = default(AppConfigDTO), AuthConfigDTO authConfig = default(AuthConfigDTO), NewStudentPeriodDTO newStudentPeriod = default(NewStudentPeriodDTO), NewStudentConfDTO newStudentConfig = default(NewStudentConfDTO), KalasPeriodDTO kalasPeriod = default(KalasPeriodDTO), KalasConfigDTO kalasConfig = default(KalasConfigDTO), CampusbussConfigDTO campusbussConfig = default(CampusbussConfigDTO), CampusbussV2ConfigDTO campusbussV2Config = default(CampusbussV2ConfigDTO), CampusBusV3ConfigDto campusBusV3Config = default(CampusBusV3ConfigDto), StudentRoomBookingConfigDTO studentRoomBookingConfig = default(StudentRoomBookingConfigDTO), CourseEvaluationConfigDTO courseEvaluationConfig = default(CourseEvaluationConfigDTO), MazeMapConfigDTO mazeMapConfig = default(MazeMapConfigDTO))
        {
            // The talConfig parameter is stored in TalConfig, whose type is TALConfigDTO and whose
            // JSON key is TalConfig.
            TalConfig = talConfig;
            AppConfig = appConfig;
            AuthConfig = authConfig;
            NewStudentPeriod = newStudentPeriod;
            // NewStudentConfig is typed NewStudentConfDTO, a different class from the
            // NewStudentPeriodDTO above.
            NewStudentConfig = newStudentConfig;
            KalasPeriod = kalasPeriod;
            KalasConfig = kalasConfig;
            CampusbussConfig = campusbussConfig;
            CampusbussV2Config = campusbussV2Config;
            CampusBusV3Config = campusBusV3Config;
            StudentRoomBookingConfig = studentRoomBookingConfig;
            CourseEvaluationConfig = courseEvaluationConfig;
            MazeMapConfig = mazeMapConfig;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like
        /// setting defaults
        /// </summary>
        partial void CustomInit();

        [JsonProperty(PropertyName = "TalConfig")]
        public TALConfigDTO TalConfig { get; set; }

        [JsonProperty(PropertyName = "AppConfig")]
        public AppConfigDTO AppConfig { get; set; }

        [JsonProperty(PropertyName = "AuthConfig")]
        public AuthConfigDTO AuthConfig { get; set; }

        [JsonProperty(PropertyName = "NewStudentPeriod")]
        public NewStudentPeriodDTO NewStudentPeriod { get; set; }

        [JsonProperty(PropertyName = "NewStudentConfig")]
        public NewStudentConfDTO NewStudentConfig { get; set; }

        [JsonProperty(PropertyName = "KalasPeriod")]
        public KalasPeriodDTO KalasPeriod { get; set; }

        [JsonProperty(PropertyName = "KalasConfig")]
        public KalasConfigDTO KalasConfig { get; set; }

        [JsonProperty(PropertyName = "CampusbussConfig")]
        public CampusbussConfigDTO CampusbussConfig { get; set; }

        /// <summary>
        /// Key spellings differ between sections, Campusbuss for V2 and CampusBus for V3. The
        /// attribute strings must match the server's keys, because Newtonsoft.Json's fallback name
        /// matching ignores case but not spelling.
        /// </summary>
        [JsonProperty(PropertyName = "CampusbussV2Config")]
        public CampusbussV2ConfigDTO CampusbussV2Config { get; set; }

        [JsonProperty(PropertyName = "CampusBusV3Config")]
        public CampusBusV3ConfigDto CampusBusV3Config { get; set; }

        [JsonProperty(PropertyName = "StudentRoomBookingConfig")]
        public StudentRoomBookingConfigDTO StudentRoomBookingConfig { get; set; }

        [JsonProperty(PropertyName = "CourseEvaluationConfig")]
        public CourseEvaluationConfigDTO CourseEvaluationConfig { get; set; }

        [JsonProperty(PropertyName = "MazeMapConfig")]
        public MazeMapConfigDTO MazeMapConfig { get; set; }

    }
}
