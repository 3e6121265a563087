/*
 * Builds a room's detail view: the room itself, via StudentRoomMapper, plus one availability entry
 * per day. Spans are grouped by day offset, and the available ones are merged into contiguous time
 * slots. Days missing up to the configured forward-booking horizon are filled with empty entries,
 * and the list is then sorted by offset. The injected clock decides which date offset 0 means, and
 * the booking config supplies the horizon and the release time shown on the last day.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prirobex.Backend.BackendApiClient.Generated.Models;
using Prirobex.Business.Models;
using Prirobex.Commons;
using Prirobex.Commons.Config;

namespace Prirobex.Business.Mappers;

public class StudentRoomDetailsMapper
{
    /// <summary>
    /// The no-slot message is used both for days that have spans but none available and for
    /// filled-in days other than the last.
    /// </summary>
    private const string EmptyMessageNoAvailableTimeSlotSv = "Inga lediga tider";
    private const string EmptyMessageNoAvailableTimeSlotEn = "No available time slot";

    private readonly IClock _clock;
    private readonly RoomBookingConfig _roomBookingConfig;

    public StudentRoomDetailsMapper(IClock clock, RoomBookingConfig roomBookingConfig)
    {
        _clock = clock;
        _roomBookingConfig = roomBookingConfig;
    }

    public StudentRoomDetails? Map(StudentRoomDTO? dto)
    {
        if (dto == null)
            return null;

        var studentRoom = StudentRoomMapper.Map(dto);

        return new StudentRoomDetails
        {
            StudentRoom = studentRoom,
            AvailabilityPerDay = MapAvailability(dto)
        };
    }


    /// <summary>
    /// Groups with a null offset are dropped, and a null Availabilities list starts the result
    /// empty. For example, with a horizon of 3 and spans only on offsets 0 and 2, offset 1 is
    /// filled in as empty. Offsets beyond the horizon that arrive in the data are kept.
    /// </summary>
    private List<StudentRoomAvailabilityDay> MapAvailability(StudentRoomDTO studentRoomDto)
    {
        var availabilityPerDay = studentRoomDto.Availabilities
            ?.GroupBy(x => x.DaysToStartDate)
            .Where(x => x.Key != null)
            .Select(CreateRoomAvailabilityDay)
            .ToList() ?? new List<StudentRoomAvailabilityDay>();

        AddEmptyDays(availabilityPerDay);

        // Sorting is needed because AddEmptyDays appends filled days at the end of the list.
        return availabilityPerDay.OrderBy(x => x.DaysToStartDate).ToList();
    }

    private StudentRoomAvailabilityDay CreateRoomAvailabilityDay(IGrouping<int?, TimespanDTO> grouping)
    {
        // The key is non-null here because MapAvailability filters out null keys before calling
        // this.
        var daysToStartDate = grouping.Key!.Value;
        // Only spans marked available form slots. A day whose spans are all taken gets no slots
        // and the no-slot messages, never the release-time message.
        var timeSlots = GroupTimeslots(grouping.Where(x => x.Available == true));
        var isEmpty = !timeSlots.Any();

        return new StudentRoomAvailabilityDay
        {
            DaysToStartDate = daysToStartDate,
            Date = GetDate(daysToStartDate),
            AvailableTimeSlots = timeSlots,
            IsEmpty = isEmpty,
            EmptyMessageSv = isEmpty ? EmptyMessageNoAvailableTimeSlotSv : null,
            EmptyMessageEn = isEmpty ? EmptyMessageNoAvailableTimeSlotEn : null,
        };
    }

    private static List<StudentRoomAvailabilityDayTimeSlot> GroupTimeslots(IEnumerable<TimespanDTO> timeSpans)
    {
        var timeSlots = new List<StudentRoomAvailabilityDayTimeSlot>();
        TimespanDTO? previous = null;

        foreach (var current in timeSpans)
        {
            // The ! and .Value require that every span's start string maps to a value; a null
            // result throws InvalidOperationException.
            var currentStartDateTime = DateTimeMapper.MapWithTimeZone(current.StartDateTimeString)!.Value;
            // A span opens a new slot unless it starts exactly where the previous available span
            // ended. For example, 08:00–08:30, 08:30–09:00 and 10:00–10:30 give two slots, with
            // 08:30 appended to the first. Input order is used as given, without sorting.
            if (previous == null || currentStartDateTime != DateTimeMapper.MapWithTimeZone(previous.EndDateTimeString))
            {
                timeSlots.Add(new StudentRoomAvailabilityDayTimeSlot(currentStartDateTime));
            }
            else
            {
                // Last() cannot fail here, because a non-null previous means an earlier iteration
                // already added a slot.
                timeSlots.Last().TimeSpans.Add(currentStartDateTime);
            }

            previous = current;
        }

        return timeSlots;
    }

    private void AddEmptyDays(List<StudentRoomAvailabilityDay> list)
    {
        var numberOfForwardBookingDays = _roomBookingConfig.NumberOfForwardBookingDays;
        // Hour and minute are zero-padded to two digits, so hour 7 and minute 5 give "07:05".
        var releaseTimeSlotTime =
            $"{_roomBookingConfig.NewTimeSlotsReleasedTimeHour:D2}:{_roomBookingConfig.NewTimeSlotsReleasedTimeMinute:D2}";
        // Only offsets 0 through NumberOfForwardBookingDays - 1 are checked. A horizon of 0 or
        // less adds nothing.
        for (var daysToStartDate = 0; daysToStartDate < numberOfForwardBookingDays; daysToStartDate++)
        {
            var isMissing = list.All(x => x.DaysToStartDate != daysToStartDate);
            if (isMissing == false)
                continue;

            // Only the final offset (horizon 3 → offset 2) shows the release time instead of the
            // no-slot message, and only when that day had no spans at all.
            var isLastDay = daysToStartDate + 1 >= numberOfForwardBookingDays;
            list.Add(new StudentRoomAvailabilityDay
            {
                DaysToStartDate = daysToStartDate,
                Date = GetDate(daysToStartDate),
                IsEmpty = true,
                AvailableTimeSlots = new List<StudentRoomAvailabilityDayTimeSlot>(),
                EmptyMessageSv = isLastDay ? $"Tider släpps kl {releaseTimeSlotTime}" : EmptyMessageNoAvailableTimeSlotSv,
                EmptyMessageEn = isLastDay ? $"Time slots are release at {releaseTimeSlotTime}" : EmptyMessageNoAvailableTimeSlotEn
            });
        }
    }

    private DateOnly GetDate(int daysToStartDate)
    {
        // Offsets count from the clock's current day, so offset 2 is the date two days after
        // today.
        return DateOnly.FromDateTime(_clock.Today).AddDays(daysToStartDate);
    }
}
