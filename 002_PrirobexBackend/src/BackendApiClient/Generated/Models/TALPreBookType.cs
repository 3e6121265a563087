using Microsoft.Rest;
using Newtonsoft.Json;
using System;

namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    /// <summary>
    /// Enum-like container class that specifies how the student can book an
    /// examination.
    /// </summary>
    public class TALPreBookType
    {
        /// <summary>
        /// Initializes a new instance of the TALPreBookType class.
        /// </summary>
        public TALPreBookType()
        {
        }

        /// <summary>
        /// Initializes a new instance of the TALPreBookType class.
        /// </summary>
        public TALPreBookType(string name = null)
        {
            Name = name;
        }

        [JsonProperty(PropertyName = "Name")]
        public string Name { get; set; }

        /// <summary>
        /// This compares by Name, not by reference, because deserialized instances are new objects
        /// and never these static fields. The string comparison is case-sensitive, and a null Name
        /// gives false.
        /// </summary>
        public bool IsMaxPlats => Name == MaxPlats.Name;

        public static readonly TALPreBookType MaxPlats = new TALPreBookType("MaxPlats");
        public static readonly TALPreBookType NotRegistered = new TALPreBookType("NotRegistered");
        public static readonly TALPreBookType MissingPrerequisites = new TALPreBookType("MissingPrerequisites");

    }
}
