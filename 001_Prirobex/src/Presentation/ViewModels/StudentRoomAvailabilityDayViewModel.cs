/*
 * Wraps one day of room availability for display, with a localized date label, an empty message
 * and the day's slots, each wrapped in a slot view model.
 */
using Prirobex.Business.Models;
using Prirobex.I18n;
using Prirobex.Presentation.Mappers;
using Prirobex.Presentation.Services;
using System.Linq;

namespace Prirobex.Presentation.ViewModels;

public class StudentRoomAvailabilityDayViewModel
{
    private readonly StudentRoomAvailabilityDay _day;

    public LocalizedString DateLabel { get; }

    public List<StudentRoomAvailabilityDayTimeSlotViewModel> AvailableTimeSlots { get; }

    /// <summary>
    /// Taken from the day model, not from the count of AvailableTimeSlots.
    /// </summary>
    public bool IsEmpty => _day.IsEmpty;

    public LocalizedString EmptyMessage { get; }

    public StudentRoomAvailabilityDayViewModel(StudentRoomAvailabilityDay day, RoomBookingDateTimeMapper roomBookingDateTimeMapper, DateTimeLocalizationService dateTimeLocalizationService)
    {
        _day = day;
        DateLabel = dateTimeLocalizationService.ToDisplayDateString(day.Date, true);
        // Built from the day's two message strings, EmptyMessageSv and EmptyMessageEn.
        EmptyMessage = I18N.Translate(_day.EmptyMessageSv, _day.EmptyMessageEn);

        // Slots are wrapped once at construction into a new list, which does not follow later
        // changes to the day's slots.
        AvailableTimeSlots = _day.AvailableTimeSlots
            .Select(slot => new StudentRoomAvailabilityDayTimeSlotViewModel(slot, roomBookingDateTimeMapper))
            .ToList();
    }
}
