/*
 * Room booking settings: campus and building lists, which stay null when absent, and numeric
 * limits and times that fall back to zero when the keys are unset.
 */
namespace Prirobex.Commons.Config;

public class RoomBookingConfig
{
    public static readonly string ConfigName = "RoomBooking";

    public List<RoomBookingCampus>? Campuses { get; set; }
    public List<RoomBookingBuilding>? Buildings { get; set; }

    /// <summary>
    /// In local time
    /// </summary>
    public int BookingNotBeforeHourOfDay { get; set; }

    /// <summary>
    /// In local time
    /// </summary>
    public int BookingNotAfterHourOfDay { get; set; }

    public int BookingStartMinute { get; set; }
    public int MaxNumberOfBookingsPerDay { get; set; }
    /// <summary>
    /// A double, so the daily limit can be fractional, such as 1.5 hours.
    /// </summary>
    public double MaxNumberOfBookedHoursPerDay { get; set; }

    public int NumberOfForwardBookingDays { get; set; }
    /// <summary>
    /// Read together with NewTimeSlotsReleasedTimeMinute; both are 0 when unset.
    /// </summary>
    public int NewTimeSlotsReleasedTimeHour { get; set; }
    public int NewTimeSlotsReleasedTimeMinute { get; set; }

    public string? TimeEditStudentBookingLoginUrl { get; set; }

    public string? BookingInfoUrlSv { get; set; }
    public string? BookingInfoUrlEn { get; set; }
}

public class RoomBookingCampus
{
    public string? Code { get; set; }
    public string? Title { get; set; }
    /// <summary>
    /// An int, so campuses lacking this value all get 0.
    /// </summary>
    public int Order { get; set; }
}

public class RoomBookingBuilding
{
    public string? Title { get; set; }
    public string? CampusCode { get; set; }
}
