// Part of the backend stand-in (see Program.cs): student room booking. Rooms are bookable by the hour inside
// their opening hours and the booking window of the config; a slot is taken by a booking or by a scheduled
// event in the room. A room's map address is its campus's map page (see CampusBusRoutes), naming the room.
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Prirobex.Backend.BackendApiClient.Generated.Models;

namespace Prirobex.Stubs.Backend;

internal static class RoomBookingRoutes
{
    public static void Map(WebApplication app, BackendState state)
    {
        var config = state.Data.RoomBooking;

        app.MapGet("/api/studentroombooking/bookings", (HttpContext context) =>
        {
            lock (state.Sync)
            {
                var bookings = MyBookings(state, Http.Student(context), Http.Now(context), Http.BaseUrl(context.Request));
                return Http.Json(new GenericRestResponseDTOStudentRoomBookingDTOObject { Metadata = ExamRoutes.Metadata(0, bookings.Count, bookings.Count, bookings.Count), Results = bookings });
            }
        });

        app.MapPost("/api/studentroombooking/v2/rooms/find", async (HttpContext context) =>
        {
            var query = await Http.ReadAsync<FindStudentRoomsQueryV2DTO>(context.Request) ?? new FindStudentRoomsQueryV2DTO();
            var now = Http.ParseLocal(query.OverrideDateTimeString) ?? Http.Now(context);
            var start = Http.ParseLocal(query.StartDateTimeString);
            var end = Http.ParseLocal(query.EndDateTimeString) ?? start?.AddHours(1);
            if (start == null || end <= start)
            {
                return Results.BadRequest();
            }

            lock (state.Sync)
            {
                var student = Http.Student(context);
                var matching = state.Data.Rooms
                    .Where(r => query.Campuses == null || query.Campuses.Count == 0 || query.Campuses.Contains(r.Campus))
                    .Where(r => query.Buildings == null || query.Buildings.Count == 0 || query.Buildings.Contains(r.Building))
                    .Where(r => IsFree(state, r, start.Value, end.Value, now))
                    .OrderBy(r => config.Campuses.FindIndex(c => c.Code == r.Campus)).ThenBy(r => r.Building).ThenBy(r => r.Name)
                    .ToList();
                var skipped = matching.Count(r => query.SkipRoomsExtIds?.Contains(r.ExtId) == true);
                var page = matching.Where(r => query.SkipRoomsExtIds?.Contains(r.ExtId) != true).Take(query.Limit ?? 10)
                    .Select(r => Room(state, r, Slots(state, r, start.Value.Date).Where(s => s >= start.Value.Date + TimeSpan.FromHours(start.Value.Hour)), student, now, start, end, Http.BaseUrl(context.Request)))
                    .ToList();
                return Http.Json(new GenericRestResponseDTOStudentRoomDTOFindRoomsResult
                {
                    Metadata = new GenericRestResponseDTOMetadataFindRoomsResult { Resultset = new GenericRestResponseDTOMetadataResultset(page.Count, skipped, query.Limit ?? 10, matching.Count) },
                    Results = page
                });
            }
        });

        app.MapGet("/api/studentroombooking/rooms/{roomExtId}", (HttpContext context, string roomExtId) =>
        {
            lock (state.Sync)
            {
                var room = state.Data.Rooms.FirstOrDefault(r => r.ExtId == roomExtId);
                if (room == null)
                {
                    return Results.NotFound();
                }

                var now = Http.Now(context);
                var slots = Enumerable.Range(0, config.NumberOfForwardBookingDays).SelectMany(d => Slots(state, room, now.Date.AddDays(d)));
                return Http.Json(Room(state, room, slots, Http.Student(context), now, null, null, Http.BaseUrl(context.Request)));
            }
        });

        app.MapPost("/api/studentroombooking/book", async (HttpContext context) =>
        {
            var request = await Http.ReadAsync<StudentRoomBookingDTO>(context.Request) ?? new StudentRoomBookingDTO();
            lock (state.Sync)
            {
                var student = Http.Student(context);
                var now = Http.Now(context);
                var start = Http.ParseLocal(request.StartDateTimeString);
                var end = Http.ParseLocal(request.EndDateTimeString);
                var (code, booking) = Book(state, student, request.RoomExtId, start, end, now, Http.BaseUrl(context.Request));
                var result = new BookRoomResult(student.Data.LiUid, request.RoomExtId, request.StartDateTimeString, request.EndDateTimeString, booking, code,
                    code == BookRoomResultCode.Success ? null : ErrorSv(code), code == BookRoomResultCode.Success ? null : ErrorEn(code));
                var bookings = MyBookings(state, student, now, Http.BaseUrl(context.Request));
                return Http.Json(new GenericRestResponseDTOStudentRoomBookingDTOBookRoomResult
                {
                    Metadata = new GenericRestResponseDTOMetadataBookRoomResult(new GenericRestResponseDTOMetadataResultset(bookings.Count, 0, bookings.Count, bookings.Count), result),
                    Results = bookings
                });
            }
        });

        app.MapPost("/api/studentroombooking/unbook", async (HttpContext context) =>
        {
            var request = await Http.ReadAsync<StudentRoomBookingDTO>(context.Request) ?? new StudentRoomBookingDTO();
            lock (state.Sync)
            {
                var student = Http.Student(context);
                var now = Http.Now(context);
                var booking = request.BookingId != null
                    ? state.RoomBookings.FirstOrDefault(b => b.Id == request.BookingId && (request.RoomExtId == null || b.RoomExtId == request.RoomExtId))
                    : state.RoomBookings.Where(b => b.RoomExtId == request.RoomExtId && b.Student == student && b.End > now).MinBy(b => b.Start);
                UnbookRoomResultCode code;
                if (state.Data.Rooms.All(r => r.ExtId != request.RoomExtId) && booking == null)
                {
                    code = UnbookRoomResultCode.ErrorRoomNotFound;
                }
                else if (booking == null)
                {
                    code = UnbookRoomResultCode.ErrorBookingNotFound;
                }
                else if (booking.Student == null)
                {
                    code = UnbookRoomResultCode.ErrorNotAllowedBookingNotStudentBooking;
                }
                else if (booking.Student != student)
                {
                    code = UnbookRoomResultCode.ErrorNotAllowedBookingDoesNotBelongToUnbooker;
                }
                else if (booking.Start <= now)
                {
                    code = UnbookRoomResultCode.ErrorTooLateToUnbook;
                }
                else
                {
                    code = UnbookRoomResultCode.Success;
                    state.RoomBookings.Remove(booking);
                }

                var bookings = MyBookings(state, student, now, Http.BaseUrl(context.Request));
                var result = new UnbookRoomResult(student.Data.LiUid, request.RoomExtId, booking == null ? null : Booking(state, booking, now, Http.BaseUrl(context.Request)), code,
                    code == UnbookRoomResultCode.Success ? null : $"Avbokningen gick inte: {code.Name}", code == UnbookRoomResultCode.Success ? null : $"The booking could not be cancelled: {code.Name}");
                return Http.Json(new GenericRestResponseDTOStudentRoomBookingDTOUnbookRoomResult
                {
                    Metadata = new GenericRestResponseDTOMetadataUnbookRoomResult(new GenericRestResponseDTOMetadataResultset(bookings.Count, 0, bookings.Count, bookings.Count), result),
                    Results = bookings
                });
            }
        });
    }

    private static (BookRoomResultCode Code, StudentRoomBookingDTO? Booking) Book(BackendState state, StudentState student, string? roomExtId, DateTime? start, DateTime? end, DateTime now, string baseUrl)
    {
        var config = state.Data.RoomBooking;
        var room = state.Data.Rooms.FirstOrDefault(r => r.ExtId == roomExtId);
        if (room == null)
        {
            return (BookRoomResultCode.ErrorRoomNotFound, null);
        }

        if (start == null || end == null || end <= start || start.Value.Date != end.Value.AddTicks(-1).Date)
        {
            return (BookRoomResultCode.ErrorGenericError, null);
        }

        var hours = (end.Value - start.Value).TotalHours;
        if (hours > config.MaxNumberOfBookedHoursPerDay)
        {
            return (BookRoomResultCode.ErrorBookingShouldBeMax4H, null);
        }

        if (start.Value.TimeOfDay < TimeSpan.FromHours(config.BookingNotBeforeHourOfDay))
        {
            return (BookRoomResultCode.ErrorRoomNotBookableBefore7, null);
        }

        if (end.Value - end.Value.Date > TimeSpan.FromHours(config.BookingNotAfterHourOfDay))
        {
            return (BookRoomResultCode.ErrorRoomNotBookableAfter22, null);
        }

        if (start.Value.AddMinutes(config.BookingStartMinute) <= now)
        {
            return (BookRoomResultCode.ErrorTooLateToBook, null);
        }

        if (!IsReleased(state, start.Value.Date, now))
        {
            return (BookRoomResultCode.ErrorTooEarlyToBook48H, null);
        }

        if (!IsOpen(room, start.Value, end.Value))
        {
            return (BookRoomResultCode.ErrorNotBookableByStudents, null);
        }

        if (Occupied(state, room.ExtId).Any(o => o.Start < end && start < o.End))
        {
            return (BookRoomResultCode.ErrorTimeEditError, null);
        }

        var sameDay = state.RoomBookings.Where(b => b.Student == student && b.Start.Date == start.Value.Date).ToList();
        if (sameDay.Count >= config.MaxNumberOfBookingsPerDay)
        {
            return (BookRoomResultCode.ErrorReachedMax4Bookings, null);
        }

        if (sameDay.Sum(b => (b.End - b.Start).TotalHours) + hours > config.MaxNumberOfBookedHoursPerDay)
        {
            return (BookRoomResultCode.ErrorReachedMax4HBooked, null);
        }

        return (BookRoomResultCode.Success, Booking(state, state.AddRoomBooking(room.ExtId, start.Value, end.Value, student), now, baseUrl));
    }

    private static string ErrorSv(BookRoomResultCode code) =>
        code == BookRoomResultCode.ErrorTimeEditError ? "Lokalen är redan bokad under den tiden." :
        code == BookRoomResultCode.ErrorReachedMax4Bookings ? "Du har redan det högsta antalet bokningar den dagen." :
        code == BookRoomResultCode.ErrorReachedMax4HBooked || code == BookRoomResultCode.ErrorBookingShouldBeMax4H ? "Du kan boka högst 4 timmar per dag." :
        code == BookRoomResultCode.ErrorNotBookableByStudents ? "Lokalen är stängd under den tiden." :
        $"Bokningen gick inte: {code.Name}";

    private static string ErrorEn(BookRoomResultCode code) =>
        code == BookRoomResultCode.ErrorTimeEditError ? "The room is already booked at that time." :
        code == BookRoomResultCode.ErrorReachedMax4Bookings ? "You already have the maximum number of bookings that day." :
        code == BookRoomResultCode.ErrorReachedMax4HBooked || code == BookRoomResultCode.ErrorBookingShouldBeMax4H ? "You can book at most 4 hours a day." :
        code == BookRoomResultCode.ErrorNotBookableByStudents ? "The room is closed at that time." :
        $"The booking failed: {code.Name}";

    /// <summary>
    /// The last bookable day's slots are released at NewTimeSlotsReleasedTime the day before.
    /// </summary>
    private static bool IsReleased(BackendState state, DateTime day, DateTime now)
    {
        var config = state.Data.RoomBooking;
        var daysAhead = (day.Date - now.Date).Days;
        return daysAhead >= 0 && (daysAhead < config.NumberOfForwardBookingDays - 1 ||
                                  (daysAhead == config.NumberOfForwardBookingDays - 1 && now.TimeOfDay >= new TimeSpan(config.NewTimeSlotsReleasedTimeHour, config.NewTimeSlotsReleasedTimeMinute, 0)));
    }

    private static bool IsOpen(RoomData room, DateTime start, DateTime end)
    {
        return (room.OpenWeekends || !BackendState.IsWeekend(start)) && start.TimeOfDay >= room.Opens && end - start.Date <= room.Closes;
    }

    private static IEnumerable<(DateTime Start, DateTime End, RoomBooking? Booking)> Occupied(BackendState state, string roomExtId)
    {
        return state.RoomBookings.Where(b => b.RoomExtId == roomExtId).Select(b => (b.Start, b.End, (RoomBooking?)b))
            .Concat(state.Events.Where(e => e.Data.Room == roomExtId || e.Data.OtherRooms.Contains(roomExtId)).Select(e => (e.Start, e.End, (RoomBooking?)null)));
    }

    /// <summary>
    /// A room is found when every hour of the asked time is open and free and can still be booked.
    /// </summary>
    private static bool IsFree(BackendState state, RoomData room, DateTime start, DateTime end, DateTime now)
    {
        var config = state.Data.RoomBooking;
        return IsOpen(room, start, end) && start.TimeOfDay >= TimeSpan.FromHours(config.BookingNotBeforeHourOfDay) &&
               end - start.Date <= TimeSpan.FromHours(config.BookingNotAfterHourOfDay) && start.AddMinutes(config.BookingStartMinute) > now &&
               IsReleased(state, start.Date, now) && !Occupied(state, room.ExtId).Any(o => o.Start < end && start < o.End);
    }

    /// <summary>
    /// The hour slots of a room on a day: inside its opening hours and the config's booking hours.
    /// </summary>
    private static IEnumerable<DateTime> Slots(BackendState state, RoomData room, DateTime day)
    {
        var config = state.Data.RoomBooking;
        if (BackendState.IsWeekend(day) && !room.OpenWeekends)
        {
            yield break;
        }

        var first = Math.Max(config.BookingNotBeforeHourOfDay, (int)Math.Ceiling(room.Opens.TotalHours));
        var last = Math.Min(config.BookingNotAfterHourOfDay, (int)Math.Floor(room.Closes.TotalHours));
        for (var hour = first; hour < last; hour++)
        {
            yield return day.Date.AddHours(hour);
        }
    }

    private static StudentRoomDTO Room(BackendState state, RoomData room, IEnumerable<DateTime>? slots, StudentState? student, DateTime now, DateTime? queryStart, DateTime? queryEnd, string baseUrl)
    {
        var occupied = Occupied(state, room.ExtId).ToList();
        var config = state.Data.RoomBooking;
        return new StudentRoomDTO
        {
            ExtId = room.ExtId,
            Name = room.Name,
            Campus = config.Campuses.FirstOrDefault(c => c.Code == room.Campus)?.Title ?? room.Campus,
            Building = room.Building,
            Latitude = room.Latitude,
            Longitude = room.Longitude,
            Size = room.Size,
            Comment = room.Comment,
            MapUrl = baseUrl + "maps/" + room.Campus + "?room=" + Uri.EscapeDataString(room.ExtId),
            DoesNotMatchQuery = false,
            Availabilities = slots?.Select(start =>
            {
                var end = start.AddHours(1);
                var taken = occupied.Where(o => o.Start < end && start < o.End).ToList();
                var mine = taken.Where(o => o.Booking?.Student != null && o.Booking.Student == student).Select(o => (int?)o.Booking!.Id).ToList();
                return new TimespanDTO
                {
                    StartDateTimeString = Http.Format(start),
                    EndDateTimeString = Http.Format(end),
                    DaysToStartDate = (start.Date - now.Date).Days,
                    Available = !taken.Any() && start.AddMinutes(config.BookingStartMinute) > now && IsReleased(state, start.Date, now),
                    BookedByMe = mine.Any(),
                    BookedByMeBookingIds = mine,
                    DoesMatchQuery = queryStart != null && start >= queryStart && end <= queryEnd
                };
            }).ToList()
        };
    }

    private static StudentRoomBookingDTO Booking(BackendState state, RoomBooking booking, DateTime now, string baseUrl)
    {
        var room = state.Data.Rooms.First(r => r.ExtId == booking.RoomExtId);
        return new StudentRoomBookingDTO(booking.Id, booking.Student?.Data.LiUid, booking.RoomExtId, Http.Format(booking.Start), Http.Format(booking.End), "", Room(state, room, null, booking.Student, now, null, null, baseUrl));
    }

    private static List<StudentRoomBookingDTO> MyBookings(BackendState state, StudentState student, DateTime now, string baseUrl)
    {
        return state.RoomBookings.Where(b => b.Student == student && b.End > now).OrderBy(b => b.Start).Select(b => Booking(state, b, now, baseUrl)).ToList();
    }
}
