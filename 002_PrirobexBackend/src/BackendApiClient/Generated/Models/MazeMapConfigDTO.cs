using System.Collections.Generic;
using Newtonsoft.Json;
using Microsoft.Rest;
using Microsoft.Rest.Serialization;

namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    /// <summary>
    /// Represent server side maze map config
    /// </summary>
    public partial class MazeMapConfigDTO
    {
        /// <summary>
        /// Initializes a new instance of the MazeMapConfigDTO class.
        /// </summary>
        public MazeMapConfigDTO()
        {
            // Every list and reference here is null until it is set.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the MazeMapConfigDTO class.
        /// </summary>
        public MazeMapConfigDTO(string mazeMapStartUrlSv = default(string), string mazeMapStartUrlEn = default(string), IList<MazeMapCampus> campuses = default(IList<MazeMapCampus>), MazeMapPrivacyPolicy privacyPolicy = default(MazeMapPrivacyPolicy), IList<string> chooseCampusInfoSv = default(IList<string>), IList<string> chooseCampusInfoEn = default(IList<string>))
        {
            MazeMapStartUrlSv = mazeMapStartUrlSv;
            MazeMapStartUrlEn = mazeMapStartUrlEn;
            // Campuses may be null or empty, so callers must check it before listing campuses.
            Campuses = campuses;
            PrivacyPolicy = privacyPolicy;
            // The Swedish and English info lists are separate, and nothing here enforces that they
            // have equal lengths or a matching order.
            ChooseCampusInfoSv = chooseCampusInfoSv;
            ChooseCampusInfoEn = chooseCampusInfoEn;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting
        /// defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets maze map default start url
        /// </summary>
        [JsonProperty(PropertyName = "MazeMapStartUrlSv")]
        public string MazeMapStartUrlSv { get; set; }

        /// <summary>
        /// Gets or sets maze map default english start url
        /// </summary>
        [JsonProperty(PropertyName = "MazeMapStartUrlEn")]
        public string MazeMapStartUrlEn { get; set; }

        /// <summary>
        /// Gets or sets maze map list of Campus
        /// </summary>
        [JsonProperty(PropertyName = "Campuses")]
        public IList<MazeMapCampus> Campuses { get; set; }

        /// <summary>
        /// Gets or sets privacy policy
        /// </summary>
        [JsonProperty(PropertyName = "PrivacyPolicy")]
        public MazeMapPrivacyPolicy PrivacyPolicy { get; set; }

        /// <summary>
        /// Gets or sets a list of Swedish equals of each campus url to
        /// distinguish language specific urls
        /// </summary>
        [JsonProperty(PropertyName = "ChooseCampusInfoSv")]
        public IList<string> ChooseCampusInfoSv { get; set; }

        /// <summary>
        /// Gets or sets a list of English equals of each campus url to
        /// distinguish language specific urls
        /// </summary>
        [JsonProperty(PropertyName = "ChooseCampusInfoEn")]
        public IList<string> ChooseCampusInfoEn { get; set; }

    }
}
