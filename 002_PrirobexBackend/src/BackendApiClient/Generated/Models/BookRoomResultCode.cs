namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// A ResultCode indicating if the errors occured in the InternalTranlator,
    /// FatalError
    /// </summary>
    public partial class BookRoomResultCode : ResultCodeBase
    {
        /// <summary>
        /// Initializes a new instance of the BookRoomResultCode class.
        /// </summary>
        public BookRoomResultCode()
        {
          // A code built this way has a null Name, so the guarded init below skips CustomInitCore
          // until Name is set some other way.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the BookRoomResultCode class.
        /// </summary>
        public BookRoomResultCode(string name = default(string))
        {
            // Name must be set before CustomInit runs, because that init checks Name to decide
            // whether to run the base-class setup.
            Name = name;
            CustomInit();
        }

        /// <summary>
        /// This is a real private method rather than a partial stub, so it always runs from both
        /// constructors.
        /// </summary>
        private void CustomInit()
        {
            // Skipped for a null Name; deserialization through the parameterless constructor
            // therefore never calls CustomInitCore even after Name is filled.
            if (this.Name != null) { this.CustomInitCore(); }
        }

        /// <summary>
        /// Gets or sets the Name value, made non-virtual to directly support
        /// SerializationUtil.NullSafeReadString
        /// </summary>
        [JsonProperty(PropertyName = "Name")]
        public string Name { get; set; }

        /// <summary>
        /// </summary>
        protected override string CodeName
        {
            // CodeName reads straight from Name, so any base-class comparison or lookup follows
            // whatever string the server sent.
            get { return Name; }
        }

        /// <summary>
        /// Gets the BookRoomResultCode Success.
        /// </summary>
        public static readonly BookRoomResultCode Success = new BookRoomResultCode("Success");

        /// <summary>
        /// Gets the BookRoomResultCode ErrorUserNotFound.
        /// </summary>
        public static readonly BookRoomResultCode ErrorUserNotFound = new BookRoomResultCode("ErrorUserNotFound");

        /// <summary>
        /// Gets the BookRoomResultCode ErrorRoomNotFound.
        /// </summary>
        public static readonly BookRoomResultCode ErrorRoomNotFound = new BookRoomResultCode("ErrorRoomNotFound");

        /// <summary>
        /// Gets the BookRoomResultCode ErrorNotBookableByStudents.
        /// </summary>
        public static readonly BookRoomResultCode ErrorNotBookableByStudents = new BookRoomResultCode("ErrorNotBookableByStudents");

        /// <summary>
        /// Gets the BookRoomResultCode ErrorRoomNotBookableBefore7.
        /// </summary>
        public static readonly BookRoomResultCode ErrorRoomNotBookableBefore7 = new BookRoomResultCode("ErrorRoomNotBookableBefore7");

        /// <summary>
        /// Gets the BookRoomResultCode ErrorRoomNotBookableAfter22.
        /// </summary>
        public static readonly BookRoomResultCode ErrorRoomNotBookableAfter22 = new BookRoomResultCode("ErrorRoomNotBookableAfter22");

        /// <summary>
        /// Gets the BookRoomResultCode ErrorTooLateToBook.
        /// </summary>
        public static readonly BookRoomResultCode ErrorTooLateToBook = new BookRoomResultCode("ErrorTooLateToBook");

        /// <summary>
        /// Gets the BookRoomResultCode ErrorTooLateToRebook.
        /// </summary>
        public static readonly BookRoomResultCode ErrorTooLateToRebook = new BookRoomResultCode("ErrorTooLateToRebook");

        /// <summary>
        /// Gets the BookRoomResultCode ErrorTooEarlyToBook48H.
        /// </summary>
        public static readonly BookRoomResultCode ErrorTooEarlyToBook48H = new BookRoomResultCode("ErrorTooEarlyToBook48H");

        /// <summary>
        /// Gets the BookRoomResultCode ErrorTooEarlyToBook14D.
        /// </summary>
        public static readonly BookRoomResultCode ErrorTooEarlyToBook14D = new BookRoomResultCode("ErrorTooEarlyToBook14D");

        /// <summary>
        /// Gets the BookRoomResultCode ErrorReachedMax4Bookings.
        /// </summary>
        public static readonly BookRoomResultCode ErrorReachedMax4Bookings = new BookRoomResultCode("ErrorReachedMax4Bookings");

        /// <summary>
        /// Gets the BookRoomResultCode ErrorReachedMax4HBooked.
        /// </summary>
        public static readonly BookRoomResultCode ErrorReachedMax4HBooked = new BookRoomResultCode("ErrorReachedMax4HBooked");

        /// <summary>
        /// Gets the BookRoomResultCode ErrorBookingShouldBeMax4H.
        /// </summary>
        public static readonly BookRoomResultCode ErrorBookingShouldBeMax4H = new BookRoomResultCode("ErrorBookingShouldBeMax4H");

        /// <summary>
        /// Gets the BookRoomResultCode ErrorGenericError.
        /// </summary>
        public static readonly BookRoomResultCode ErrorGenericError = new BookRoomResultCode("ErrorGenericError");

        /// <summary>
        /// Gets the BookRoomResultCode ErrorTimeEditError.
        /// </summary>
        public static readonly BookRoomResultCode ErrorTimeEditError = new BookRoomResultCode("ErrorTimeEditError");

        /// <summary>
        /// Gets the BookRoomResultCode ErrorUnknownError.
        /// </summary>
        public static readonly BookRoomResultCode ErrorUnknownError = new BookRoomResultCode("ErrorUnknownError");

        /// <summary>
        /// Gets the BookRoomResultCode InternalError.
        /// </summary>
        public static readonly BookRoomResultCode InternalError = new BookRoomResultCode("InternalError");

    }
}
