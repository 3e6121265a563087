/*
 * Bundles the settings for student room booking: the campus and building lists, plus limits on
 * booking hours, on counts and on how far ahead bookings may go. All numeric settings are
 * nullable, so a key absent from the JSON leaves null instead of 0, and a caller must choose its
 * own fallback. The object is filled either by setting properties after the parameterless
 * constructor or through the second constructor. That constructor assigns each of its thirteen
 * arguments before CustomInit runs.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Microsoft.Rest;
using System.Text.Json.Serialization;

namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    using Models;

    public partial class StudentRoomBookingConfigDTO
    {
        /// <summary>
        /// Initializes a new instance of the StudentRoomBookingConfigDTO class.
        /// </summary>
        public StudentRoomBookingConfigDTO()
        {
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the StudentRoomBookingConfigDTO class.
        /// </summary>
        public StudentRoomBookingConfigDTO(IList<CampusDTO> campuses = default(IList<CampusDTO>), IList<BuildingDTO> buildings = default(IList<BuildingDTO>), int? bookingNotBeforeHourOfDay = default(int?), int? bookingNotAfterHourOfDay = default(int?), int? bookingStartMinute = default(int?), int? maxNumberOfBookingsPerDay = default(int?), double? maxNumberOfBookedHoursPerDay = default(double?), int? numberOfForwardBookingDays = default(int?), int? newTimeSlotsReleasedTimeHour = default(int?), int? newTimeSlotsReleasedTimeMinute = default(int?), string timeEditStudentBookingLoginUrl = default(string), string bookingInfoUrlSv = default(string), string bookingInfoUrlEn = default(string))
        {
            Campuses = campuses;
            Buildings = buildings;
            BookingNotBeforeHourOfDay = bookingNotBeforeHourOfDay;
            BookingNotAfterHourOfDay = bookingNotAfterHourOfDay;
            BookingStartMinute = bookingStartMinute;
            MaxNumberOfBookingsPerDay = maxNumberOfBookingsPerDay;
            MaxNumberOfBookedHoursPerDay = maxNumberOfBookedHoursPerDay;
            NumberOfForwardBookingDays = numberOfForwardBookingDays;
            NewTimeSlotsReleasedTimeHour = newTimeSlotsReleasedTimeHour;
            NewTimeSlotsReleasedTimeMinute = newTimeSlotsReleasedTimeMinute;
            TimeEditStudentBookingLoginUrl = timeEditStudentBookingLoginUrl;
            BookingInfoUrlSv = bookingInfoUrlSv;
            BookingInfoUrlEn = bookingInfoUrlEn;
            CustomInit();
        }

        /// <summary>
        /// Customized init values for the instance
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Campuses and Buildings are separate lists that this type itself does not join, and
        /// either list can be null.
        /// </summary>
        [JsonPropertyAttribute(PropertyName = "Campuses")]
        public IList<CampusDTO> Campuses { get; set; }

        [JsonPropertyAttribute(PropertyName = "Buildings")]
        public IList<BuildingDTO> Buildings { get; set; }

        /// <summary>
        /// Hours are plain integers. No range such as 0 to 23 is checked here, and nothing ensures
        /// that BookingNotBeforeHourOfDay is below BookingNotAfterHourOfDay.
        /// </summary>
        [JsonPropertyAttribute(PropertyName = "BookingNotBeforeHourOfDay")]
        public int? BookingNotBeforeHourOfDay { get; set; }

        [JsonPropertyAttribute(PropertyName = "BookingNotAfterHourOfDay")]
        public int? BookingNotAfterHourOfDay { get; set; }

        [JsonPropertyAttribute(PropertyName = "BookingStartMinute")]
        public int? BookingStartMinute { get; set; }

        [JsonPropertyAttribute(PropertyName = "MaxNumberOfBookingsPerDay")]
        public int? MaxNumberOfBookingsPerDay { get; set; }

        /// <summary>
        /// A double rather than an int, so a limit such as 1.5 hours can be stored, unlike the
        /// integer count in MaxNumberOfBookingsPerDay.
        /// </summary>
        [JsonPropertyAttribute(PropertyName = "MaxNumberOfBookedHoursPerDay")]
        public double? MaxNumberOfBookedHoursPerDay { get; set; }

        [JsonPropertyAttribute(PropertyName = "NumberOfForwardBookingDays")]
        public int? NumberOfForwardBookingDays { get; set; }

        /// <summary>
        /// Hour and minute are two separate nullable values. A caller that builds one time of day
        /// from them, for example 7 and 30 into 07:30, must handle either being null.
        /// </summary>
        [JsonPropertyAttribute(PropertyName = "NewTimeSlotsReleasedTimeHour")]
        public int? NewTimeSlotsReleasedTimeHour { get; set; }

        [JsonPropertyAttribute(PropertyName = "NewTimeSlotsReleasedTimeMinute")]
        public int? NewTimeSlotsReleasedTimeMinute { get; set; }

        /// <summary>
        /// Stored as plain text; none of the three URL strings is checked to be a well-formed
        /// address.
        /// </summary>
        [JsonPropertyAttribute(PropertyName = "TimeEditStudentBookingLoginUrl")]
        public string TimeEditStudentBookingLoginUrl { get; set; }

        [JsonPropertyAttribute(PropertyName = "BookingInfoUrlSv")]
        public string BookingInfoUrlSv { get; set; }

        [JsonPropertyAttribute(PropertyName = "BookingInfoUrlEn")]
        public string BookingInfoUrlEn { get; set; }

    }
}
