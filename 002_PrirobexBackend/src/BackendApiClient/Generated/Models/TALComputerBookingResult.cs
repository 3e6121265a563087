using Newtonsoft.Json;
using Microsoft.Rest;
using System.Text.Json.Serialization;

namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    using Models;

    public partial class TALComputerBookingResult
    {
        /// <summary>
        /// Initializes a new instance of the TALComputerBookingResult class.
        /// </summary>
        public TALComputerBookingResult()
        {
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the TALComputerBookingResult class.
        /// </summary>
        public TALComputerBookingResult(TALComputerBookingResultCode computerBookingResultCode = default(TALComputerBookingResultCode))
        {
            // A missing argument leaves the code null, so check it before reading its Name.
            ComputerBookingResultCode = computerBookingResultCode;
            CustomInit();
        }

        /// <summary>
        /// Customized init values for the instance
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// The JSON key is fixed at "ComputerBookingResultCode", and the nested object carries its
        /// code string under Name.
        /// </summary>
        [JsonPropertyAttribute(PropertyName = "ComputerBookingResultCode")]
        public TALComputerBookingResultCode ComputerBookingResultCode { get; set; }

    }
}
