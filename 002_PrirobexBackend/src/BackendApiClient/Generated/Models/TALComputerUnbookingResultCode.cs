using Newtonsoft.Json;
using Microsoft.Rest;
using System.Text.Json.Serialization;

namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    using Models;

    public partial class TALComputerUnbookingResultCode : ResultCodeBase
    {
        /// <summary>
        /// There are only three codes here, and booking-side codes such as ErrorNoComputerAvailable
        /// have no counterpart.
        /// </summary>
        public static readonly TALComputerUnbookingResultCode Ok = new TALComputerUnbookingResultCode("Ok");
        public static readonly TALComputerUnbookingResultCode ErrorBookedNotAllowed = new TALComputerUnbookingResultCode("ErrorBookedNotAllowed");
        public static readonly TALComputerUnbookingResultCode InternalError = new TALComputerUnbookingResultCode("InternalError");
        /// <summary>
        /// Initializes a new instance of the TALComputerUnbookingResultCode class.
        /// </summary>
        public TALComputerUnbookingResultCode()
        {
          // With Name null, CustomInitCore is skipped, and setting Name afterwards does not run
          // it.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the TALComputerUnbookingResultCode class.
        /// </summary>
        public TALComputerUnbookingResultCode(string name = default(string))
        {
            Name = name;
            CustomInit();
        }

        /// <summary>
        /// Customized initiation
        /// </summary>
        private void CustomInit()
        {
            if(Name!=null)            
            {
                CustomInitCore();
                return;
            }

            return;
        }

        /// <summary>
        /// Name of the result code
        /// </summary>
        [JsonPropertyAttribute(PropertyName = "Name")]
        public string Name { get; set; }

        /// <summary>
        /// Name the result code is known by
        /// </summary>
        protected override string CodeName
        {
            // This returns Name as is, so it is null when Name was never assigned.
            get 
            { 
                return this.Name; 
            }
        }

    }
}
