/*
 * Models booking results as a class of named values instead of an enum; each static field is an
 * instance whose Name is the string used in JSON. It derives from ResultCodeBase and hands Name to
 * it through the CodeName override. Construction with a non-null name runs CustomInitCore from the
 * base class, and construction without one skips it. Because Name is an open string, a result name
 * not listed here can still be carried as an instance.
 */
using Newtonsoft.Json;
using Microsoft.Rest;
using System.Text.Json.Serialization;

namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    using Models;

    public partial class TALBookingResultCode : ResultCodeBase
    {
        /// <summary>
        /// These static instances are built in the order written, before the type is first used.
        /// Each goes through the string constructor, so each one runs CustomInitCore.
        /// </summary>
        public static readonly TALBookingResultCode DoneBookedStudent = new TALBookingResultCode("DoneBookedStudent");
        public static readonly TALBookingResultCode DonePreBookedStudent = new TALBookingResultCode("DonePreBookedStudent");
        public static readonly TALBookingResultCode ErrorStudentDoesNotExistInLadok = new TALBookingResultCode("ErrorStudentDoesNotExistInLadok");
        public static readonly TALBookingResultCode ErrorExaminationDoesNotExist = new TALBookingResultCode("ErrorExaminationDoesNotExist");
        public static readonly TALBookingResultCode ErrorAlreadyBooked = new TALBookingResultCode("ErrorAlreadyBooked");
        public static readonly TALBookingResultCode ErrorExaminationIsCancelled = new TALBookingResultCode("ErrorExaminationIsCancelled");
        public static readonly TALBookingResultCode ErrorExaminationIsToEarlyForBooking = new TALBookingResultCode("ErrorExaminationIsToEarlyForBooking");
        public static readonly TALBookingResultCode ErrorExaminationIsToLateforBooking = new TALBookingResultCode("ErrorExaminationIsToLateforBooking");
        public static readonly TALBookingResultCode ErrorBookedLimited = new TALBookingResultCode("ErrorBookedLimited");
        public static readonly TALBookingResultCode ErrorBookedResultcode = new TALBookingResultCode("ErrorBookedResultcode");
        public static readonly TALBookingResultCode ErrorBookedNotAllowed = new TALBookingResultCode("ErrorBookedNotAllowed");
        public static readonly TALBookingResultCode ErrorBookedMaxPlats = new TALBookingResultCode("ErrorBookedMaxPlats");
        public static readonly TALBookingResultCode ErrorAlreadyPrebooked = new TALBookingResultCode("ErrorAlreadyPrebooked");
        public static readonly TALBookingResultCode ConfirmPreBookedStudent = new TALBookingResultCode("ConfirmPreBookedStudent");
        public static readonly TALBookingResultCode ErrorNotRegisteredStudent = new TALBookingResultCode("ErrorNotRegisteredStudent");
        public static readonly TALBookingResultCode ConfirmPreBookNotRegisteredStudent = new TALBookingResultCode("ConfirmPreBookNotRegisteredStudent");
        public static readonly TALBookingResultCode DonePreBookedNotRegisteredStudent = new TALBookingResultCode("DonePreBookedNotRegisteredStudent");
        public static readonly TALBookingResultCode ErrorMissingPrerequisitesStudent = new TALBookingResultCode("ErrorMissingPrerequisitesStudent");
        public static readonly TALBookingResultCode ConfirmPreBookMissingPrerequisitesStudent = new TALBookingResultCode("ConfirmPreBookMissingPrerequisitesStudent");
        public static readonly TALBookingResultCode DonePreBookedMissingPrerequisitesStudent = new TALBookingResultCode("DonePreBookedMissingPrerequisitesStudent");
        public static readonly TALBookingResultCode ErrorTooOldVersionUpdatePrirobex = new TALBookingResultCode("ErrorTooOldVersionUpdatePrirobex");
        public static readonly TALBookingResultCode InternalError = new TALBookingResultCode("InternalError");
        /// <summary>
        /// Initializes a new instance of the TALBookingResultCode class.
        /// </summary>
        public TALBookingResultCode()
        {
          // Name is still null at this point, so CustomInit returns without calling
          // CustomInitCore. Writing new TALBookingResultCode() selects this constructor over the
          // one with an optional name, because C# prefers the candidate with no omitted optional
          // arguments.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the TALBookingResultCode class.
        /// </summary>
        public TALBookingResultCode(string name = default(string))
        {
            // Name is assigned before CustomInit so that its null check sees the passed value; if
            // the two lines were swapped, no named code would run CustomInitCore.
            Name = name;
            CustomInit();
        }

        /// <summary>
        /// Customized initiation
        /// </summary>
        private void CustomInit()
        {
            // Example: new TALBookingResultCode("Ok") reaches CustomInitCore. An instance from the
            // parameterless constructor whose Name is set later never does, because CustomInit
            // runs only from the constructors.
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
                // Returns Name unchanged, so changing Name after construction also changes what
                // ResultCodeBase sees as the code name.
                return this.Name; 
            }
        }

    }
}
