namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// Course level with its names in Swedish and English; either name may be null.
    /// </summary>
    public class CourseLevelInfoDTO
    {
        /// <summary>
        /// Initializes a new instance of the CourseLevelInfoDTO class.
        /// </summary>
        public CourseLevelInfoDTO()
        {
        }

        /// <summary>
        /// Initializes a new instance of the CourseLevelInfoDTO class.
        /// </summary>
        public CourseLevelInfoDTO(int? levelCode = default(int?), string levelNameSv = default(string), string levelNameEn = default(string))
        {
            // No checks are made; a null LevelCode means the server sent none.
            LevelCode = levelCode;
            LevelNameSv = levelNameSv;
            LevelNameEn = levelNameEn;
        }

        /// <summary>
        /// Nullable, so a missing code is told apart from a code of 0.
        /// </summary>
        [JsonProperty(PropertyName = "LevelCode")]
        public int? LevelCode { get; set; }

        [JsonProperty(PropertyName = "LevelNameSv")]
        public string LevelNameSv { get; set; }

        [JsonProperty(PropertyName = "LevelNameEn")]
        public string LevelNameEn { get; set; }

    }
}
