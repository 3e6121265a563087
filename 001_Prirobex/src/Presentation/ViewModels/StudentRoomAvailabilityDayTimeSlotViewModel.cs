/*
 * Wraps one available time slot for display, exposing its start and end and an interval string
 * built by the mapper.
 */
using Prirobex.Business.Models;
using Prirobex.Presentation.Mappers;

namespace Prirobex.Presentation.ViewModels;

public class StudentRoomAvailabilityDayTimeSlotViewModel
{
    private readonly StudentRoomAvailabilityDayTimeSlot _timeSlot;
    private readonly RoomBookingDateTimeMapper         _roomBookingDateTimeMapper;

    public DateTime Start => _timeSlot.Start;
    public DateTime End => _timeSlot.End;

    /// <summary>
    /// Recomputed from the wrapped slot on every read; nothing is cached.
    /// </summary>
    public string DisplayTime => _roomBookingDateTimeMapper.MapToIntervalString(_timeSlot.Start, _timeSlot.End);

    public StudentRoomAvailabilityDayTimeSlotViewModel(StudentRoomAvailabilityDayTimeSlot timeSlot, RoomBookingDateTimeMapper roomBookingDateTimeMapper)
    {
        _timeSlot = timeSlot;
        _roomBookingDateTimeMapper = roomBookingDateTimeMapper;
    }
}
