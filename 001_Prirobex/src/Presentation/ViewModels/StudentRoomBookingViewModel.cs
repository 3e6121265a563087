/*
 * Wraps a student room booking for display. Room fields and the booking id pass straight through.
 * The date label is localized once in the constructor, while TimeLabel asks the mapper to build
 * the interval string from start and end on every read.
 */
using Prirobex.Business.Models;
using Prirobex.I18n;
using Prirobex.Presentation.Mappers;
using Prirobex.Presentation.Services;

namespace Prirobex.Presentation.ViewModels;

public class StudentRoomBookingViewModel
{
    private readonly StudentRoomBooking _studentRoomBooking;
    private readonly RoomBookingDateTimeMapper _roomBookingDateTimeMapper;

    public StudentRoomBookingViewModel(StudentRoomBooking studentRoomBooking, RoomBookingDateTimeMapper roomBookingDateTimeMapper, DateTimeLocalizationService dateTimeLocalizationService)
    {
        _studentRoomBooking = studentRoomBooking;
        _roomBookingDateTimeMapper = roomBookingDateTimeMapper;
        DateLabel = dateTimeLocalizationService.ToDisplayDateString(studentRoomBooking.StartDateTime);
    }

    public int? BookingId => _studentRoomBooking.BookingId;
    public string RoomName => _studentRoomBooking.Room.Name;
    public string RoomExtId => _studentRoomBooking.Room.ExtId;
    public LocalizedString DateLabel { get; }
    public string TimeLabel => _roomBookingDateTimeMapper.MapToIntervalString(_studentRoomBooking.StartDateTime, _studentRoomBooking.EndDateTime);
    public string? MapUrl => _studentRoomBooking.Room.MapUrl;
}
