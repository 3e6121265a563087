namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public partial class BookRoomResult
    {
        /// <summary>
        /// Initializes a new instance of the BookRoomResult class.
        /// </summary>
        public BookRoomResult()
        {
          // BookRoomResultCode is a class, so a default-constructed result has a null code rather
          // than a default enum value.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the BookRoomResult class.
        /// </summary>
        public BookRoomResult(string evdevanId = default(string), string roomExtId = default(string), string startDateTimeString = default(string), string endDateTimeString = default(string), StudentRoomBookingDTO booking = default(StudentRoomBookingDTO), BookRoomResultCode bookRoomResultCode = default(BookRoomResultCode), string errorSv = default(string), string errorEn = default(string))
        {
            // Identifiers and times are echoed as strings; parsing the start and end times is left
            // to the caller.
            EvdevanId = evdevanId;
            RoomExtId = roomExtId;
            StartDateTimeString = startDateTimeString;
            EndDateTimeString = endDateTimeString;
            // Booking may be null, for example when the code reports an error instead of a made
            // booking.
            Booking = booking;
            BookRoomResultCode = bookRoomResultCode;
            // Error texts come in Swedish and English; either can be null even when the code is
            // not Success.
            ErrorSv = errorSv;
            ErrorEn = errorEn;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting
        /// defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "EvdevanId")]
        public string EvdevanId { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "RoomExtId")]
        public string RoomExtId { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "StartDateTimeString")]
        public string StartDateTimeString { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "EndDateTimeString")]
        public string EndDateTimeString { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "Booking")]
        public StudentRoomBookingDTO Booking { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "BookRoomResultCode")]
        public BookRoomResultCode BookRoomResultCode { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "ErrorSv")]
        public string ErrorSv { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "ErrorEn")]
        public string ErrorEn { get; set; }

    }
}
