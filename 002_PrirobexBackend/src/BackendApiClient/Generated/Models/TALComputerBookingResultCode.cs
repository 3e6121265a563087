using Newtonsoft.Json;
using Microsoft.Rest;
using System.Text.Json.Serialization;

namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    using Models;

    public partial class TALComputerBookingResultCode : ResultCodeBase
    {
        /// <summary>
        /// Ok, ErrorBookedNotAllowed and InternalError share names with codes on other result
        /// types, but these instances are still their own type.
        /// </summary>
        public static readonly TALComputerBookingResultCode Ok = new TALComputerBookingResultCode("Ok");
        public static readonly TALComputerBookingResultCode ErrorBookedNotAllowed = new TALComputerBookingResultCode("ErrorBookedNotAllowed");
        public static readonly TALComputerBookingResultCode ErrorNoComputerAvailable = new TALComputerBookingResultCode("ErrorNoComputerAvailable");
        public static readonly TALComputerBookingResultCode ErrorContactExaminationService = new TALComputerBookingResultCode("ErrorContactExaminationService");
        public static readonly TALComputerBookingResultCode InternalError = new TALComputerBookingResultCode("InternalError");
        /// <summary>
        /// Initializes a new instance of the TALComputerBookingResultCode class.
        /// </summary>
        public TALComputerBookingResultCode()
        {
          // Name is null on this path, so CustomInitCore does not run, and a Name set afterwards
          // through the setter does not trigger it.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the TALComputerBookingResultCode class.
        /// </summary>
        public TALComputerBookingResultCode(string name = default(string))
        {
            Name = name;
            CustomInit();
        }

        /// <summary>
        /// Customized initiation
        /// </summary>
        private void CustomInit()
        {
            // This guard keeps CustomInitCore from running while CodeName would return null.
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
            get 
            { 
                return this.Name; 
            }
        }

    }
}
