using Newtonsoft.Json;
using Microsoft.Rest;
using System.Text.Json.Serialization;

namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    using Models;

    public partial class TALComputerUnbookingResult
    {
        /// <summary>
        /// Initializes a new instance of the TALComputerUnbookingResult class.
        /// </summary>
        public TALComputerUnbookingResult()
        {
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the TALComputerUnbookingResult class.
        /// </summary>
        public TALComputerUnbookingResult(TALComputerUnbookingResultCode computerUnbookingResultCode = default(TALComputerUnbookingResultCode))
        {
            ComputerUnbookingResultCode = computerUnbookingResultCode;
            CustomInit();
        }

        /// <summary>
        /// Customized init values for the instance
        /// </summary>
        partial void CustomInit();

        [JsonPropertyAttribute(PropertyName = "ComputerUnbookingResultCode")]
        public TALComputerUnbookingResultCode ComputerUnbookingResultCode { get; set; }

    }
}
