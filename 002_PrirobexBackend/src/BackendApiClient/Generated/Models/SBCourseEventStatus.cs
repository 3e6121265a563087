namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// Defines values for SBCourseEventStatus.
    /// Possible values include: 'Linked', 'Proposed', 'Unlinked', 'Unknown'
    /// </summary>
    public class SBCourseEventStatus : ResultCodeBase
    {
        /// <summary>
        /// Initializes a new instance of the SBCourseEventStatus class.
        /// </summary>
        public SBCourseEventStatus()
        {
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the SBCourseEventStatus class.
        /// </summary>
        public SBCourseEventStatus(string name = default(string))
        {
            Name = name;
            // Must come after Name is assigned, because CustomInit only calls CustomInitCore when
            // Name is non-null.
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        private void CustomInit()
        {
            // Name is still null when the parameterless constructor runs, so CustomInitCore is
            // skipped there and does not run when the JSON deserializer sets Name afterwards.
            if (Name != null)
            {
                CustomInitCore();
            }
        }

        /// <summary>
        /// Gets or sets name of the resultcode
        /// </summary>
        [JsonProperty(PropertyName = "Name")]
        public string Name { get; set; }

        /// <summary>
        /// The base class reads the code through CodeName, so it always reflects the current Name.
        /// </summary>
        protected override string CodeName
        {
            get { return Name; }
        }



        /// <summary>
        /// Each shared instance is built with a non-null name, so CustomInitCore runs for it.
        /// </summary>
        public static readonly SBCourseEventStatus Linked = new SBCourseEventStatus("Linked");
        public static readonly SBCourseEventStatus Proposed = new SBCourseEventStatus("Proposed");
        public static readonly SBCourseEventStatus Unlinked = new SBCourseEventStatus("Unlinked");
        public static readonly SBCourseEventStatus Unknown = new SBCourseEventStatus("Unknown");
    }
}
