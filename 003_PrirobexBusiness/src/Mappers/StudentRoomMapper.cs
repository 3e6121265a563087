/*
 * Converts backend room DTOs into business rooms, including each room's availability spans with
 * their date strings converted by DateTimeMapper. The booking and details mappers reuse the
 * single-room overload. Both list overloads keep input order, but only the span list drops null
 * entries.
 */
using System.Collections.Generic;
using System.Linq;
using Prirobex.Backend.BackendApiClient.Generated.Models;
using Prirobex.Business.Models;

namespace Prirobex.Business.Mappers;

public static class StudentRoomMapper
{
    public static List<StudentRoom>? Map(IList<StudentRoomDTO> studentRooms)
    {
        if (studentRooms == null)
            return null;

        // Rooms map one to one, so the result has the same count as the input.
        return studentRooms.Select(Map).ToList();
    }

    public static StudentRoom Map(StudentRoomDTO room)
    {
        return new StudentRoom
        {
            ExtId = room.ExtId,
            Name = room.Name,
            Campus = room.Campus,
            Building = room.Building,
            Latitude = room.Latitude,
            Longitude = room.Longitude,
            Size = room.Size,
            Comment = room.Comment,
            MapUrl = room.MapUrl,
            Availabilities = Map(room.Availabilities),
            DoesNotMatchQuery = room.DoesNotMatchQuery,
            DistanceToRequester = room.DistanceToRequestor
        };
    }

    private static List<RoomAvailabilityTimeSpan>? Map(IList<TimespanDTO>? roomAvailabilities)
    {
        if (roomAvailabilities == null)
            return null;

        // Null spans map to null and OfType removes them, so the list can be shorter than its
        // input.
        return roomAvailabilities
            .Select(Map)
            .OfType<RoomAvailabilityTimeSpan>()
            .ToList();
    }

    /// <summary>
    /// BookedByMeBookingIds keeps only non-null ids through OfType&lt;int&gt;, so {1, null, 3}
    /// becomes [1, 3], and a null list stays null.
    /// </summary>
    public static RoomAvailabilityTimeSpan? Map(TimespanDTO? roomAvailability)
    {
        if (roomAvailability == null)
            return null;

        return new RoomAvailabilityTimeSpan
        {
            StartDateTime = DateTimeMapper.MapWithTimeZone(roomAvailability.StartDateTimeString),
            EndDateTime = DateTimeMapper.MapWithTimeZone(roomAvailability.EndDateTimeString),
            DaysToStartDate = roomAvailability.DaysToStartDate,
            Available = roomAvailability.Available,
            BookedByMe = roomAvailability.BookedByMe,
            BookedByMeBookingIds = roomAvailability.BookedByMeBookingIds?.OfType<int>().ToArray(),
            CommentSv = roomAvailability.CommentSv,
            CommentEn = roomAvailability.CommentEn,
            DoesMatchQuery = roomAvailability.DoesMatchQuery
        };
    }
}
