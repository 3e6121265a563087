/*
 * Groups the configuration lists for faculties, departments and localities with a TalMessages
 * object, each mapped to a JSON key of the same name. The second constructor assigns all four
 * before calling CustomInit. Any value not given, or absent from the JSON, stays null.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Microsoft.Rest;
using System.Text.Json.Serialization;

namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    using Models;

    public partial class TALConfigDTO
    {
        /// <summary>
        /// Initializes a new instance of the TALConfigDTO class.
        /// </summary>
        public TALConfigDTO()
        {
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the TALConfigDTO class.
        /// </summary>
        public TALConfigDTO(IList<TALFacultyDTO> faculties = default(IList<TALFacultyDTO>), IList<TALDepartmentDTO> departments = default(IList<TALDepartmentDTO>), IList<TALLocalityDTO> localities = default(IList<TALLocalityDTO>), TalMessages messages = default(TalMessages))
        {
            Faculties = faculties;
            Departments = departments;
            Localities = localities;
            Messages = messages;
            CustomInit();
        }

        /// <summary>
        /// Customized init values for the instance
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// The three lists are held side by side with no cross-checks here, and each may be null or
        /// empty.
        /// </summary>
        [JsonPropertyAttribute(PropertyName = "Faculties")]
        public IList<TALFacultyDTO> Faculties { get; set; }

        [JsonPropertyAttribute(PropertyName = "Departments")]
        public IList<TALDepartmentDTO> Departments { get; set; }

        [JsonPropertyAttribute(PropertyName = "Localities")]
        public IList<TALLocalityDTO> Localities { get; set; }

        /// <summary>
        /// Null when the JSON has no Messages key.
        /// </summary>
        [JsonPropertyAttribute(PropertyName = "Messages")]
        public TalMessages Messages { get; set; }

    }
}
