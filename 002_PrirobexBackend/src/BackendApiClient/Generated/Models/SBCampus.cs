namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    /// <summary>
    /// The JSON key is fixed to "Name" by the attribute, so renaming the property does not change
    /// the wire format.
    /// </summary>
    public class SBCampus
    {
        /// <summary>
        /// Initializes a new instance of the SBCampus class.
        /// </summary>
        public SBCampus()
        {
        }

        /// <summary>
        /// Initializes a new instance of the SBCampus class.
        /// </summary>
        /// <param name="name">The name of the campus as displayed in the various
        /// campus selections.</param>
        public SBCampus(string name = default(string))
        {
            // Stored without checks, so null or empty passes through; new SBCampus() picks the
            // parameterless constructor instead.
            Name = name;
        }

        /// <summary>
        /// Gets or sets the name of the campus as displayed in the various
        /// campus selections.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute(PropertyName = "Name")]
        public string Name { get; set; }

    }
}
