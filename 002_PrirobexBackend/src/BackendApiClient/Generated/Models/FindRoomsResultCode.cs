/*
 * Carries a result code's Name, which Newtonsoft.Json serializes under the JSON key "Name".
 */
using Newtonsoft.Json;

namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    public partial class FindRoomsResultCode
    {
        public FindRoomsResultCode()
        {
            this.CustomInit();
        }

        public FindRoomsResultCode(string name = default(string))
        {
            this.Name = name;
            this.CustomInit();
        }

        [JsonProperty(PropertyName = "Name")]
        public string Name { get; set; }

        /// <summary>
        /// Both constructors call this hook last; if no implementing declaration exists, the
        /// compiler removes those calls.
        /// </summary>
        partial void CustomInit();
    }
}
