// Part of the backend stand-in (see Program.cs): the schedule. Course events and student groups (with
// sub-groups) are searched; the criteria a student saves pick the events of "my schedule", which the schedule
// proxy also serves as iCal under the student's schedule key, and as a plain page in place of TimeEdit.
using System.Globalization;
using System.Net;
using System.Text;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Prirobex.Backend.BackendApiClient.Generated.Models;

namespace Prirobex.Stubs.Backend;

internal static class ScheduleRoutes
{
    public static void Map(WebApplication app, BackendState state)
    {
        var schedule = state.Data.Schedule;

        app.MapGet("/api/schedule/courseevents/search", (HttpContext context, string? searchTerm, int? skip, int? take) => Locked(state, context, student =>
        {
            var found = schedule.CourseEvents.Where(c => Matches(searchTerm, c.CourseCode, c.CourseNameSv, c.CourseNameEn)).OrderBy(c => c.CourseCode).ToList();
            var page = found.Skip(skip ?? 0).Take(take ?? 20).Select(c => CourseEventWithGroups(state, c, student)).ToList();
            return Http.Json(new GenericRestResponseDTOSBCourseEventWithGroupsDTOObject { Metadata = ExamRoutes.Metadata(skip ?? 0, page.Count, take ?? 20, found.Count), Results = page });
        }));

        // A main group is found by its own or a sub-group's code or name, and comes with its sub-groups.
        app.MapGet("/api/schedule/studentgroups/search", (HttpContext context, string? searchTerm, int? skip, int? take) => Locked(state, context, student =>
        {
            var found = schedule.StudentGroups.Where(g => g.ParentGroupId == null)
                .Where(g => schedule.StudentGroups.Any(m => (m == g || m.ParentGroupId == g.GroupId) && Matches(searchTerm, m.GroupCode, m.GroupNameSv, m.GroupNameEn)))
                .OrderBy(g => g.GroupCode).ToList();
            var page = found.Skip(skip ?? 0).Take(take ?? 20).ToList();
            var results = page.SelectMany(g => new[] { g }.Concat(schedule.StudentGroups.Where(s => s.ParentGroupId == g.GroupId))).Select(g => GroupWithCourseEvents(state, g, student)).ToList();
            return Http.Json(new GenericRestResponseDTOSBStudentGroupWithCourseEventsDTOObject { Metadata = ExamRoutes.Metadata(skip ?? 0, page.Count, take ?? 20, found.Count), Results = results });
        }));

        app.MapGet("/api/schedule/criteria", (HttpContext context) => Locked(state, context, student => Http.Json(Criteria(state, student))));

        // Saving replaces all of the student's criteria; ids that name nothing are dropped.
        app.MapPost("/api/schedule/criteria", async (HttpContext context) =>
        {
            var criteria = await Http.ReadAsync<SBCriteriaDTO>(context.Request);
            return Locked(state, context, student =>
            {
                student.Criteria = (criteria?.Criteria ?? new List<SBCriterionDTO>()).Select(c => new CriterionData
                    {
                        IsGroupFirst = c.IsGroupFirst == true,
                        CourseEvents = (c.CriterionCourseEvents ?? new List<SBCriterionCourseEventDTO>()).Select(x => x.ExtId).Where(id => schedule.CourseEvents.Any(ce => ce.ExtID == id)).Distinct().ToList(),
                        StudentGroups = (c.CriterionStudentGroups ?? new List<SBCriterionStudentGroupDTO>()).Select(x => x.ExtId).Where(id => schedule.StudentGroups.Any(g => g.ExtId == id)).Distinct().ToList()
                    })
                    .Where(c => c.IsGroupFirst ? c.StudentGroups.Any() : c.CourseEvents.Any())
                    .ToList();
                student.ScheduleUrlKey ??= Guid.NewGuid().ToString("N");
                return Http.Json(Criteria(state, student));
            });
        });

        // refresh=True makes the schedule address when the student has none yet.
        app.MapGet("/api/schedule/url", (HttpContext context, string? refresh) => Locked(state, context, student =>
        {
            if (string.Equals(refresh, "true", StringComparison.OrdinalIgnoreCase))
            {
                student.ScheduleUrlKey ??= Guid.NewGuid().ToString("N");
            }

            return Http.Json(new SBGetScheduleUrlResponse { ScheduleUrl = student.ScheduleUrlKey == null ? null : $"{Http.BaseUrl(context.Request)}api/scheduleproxy/v1/ical/{student.ScheduleUrlKey}" });
        }));

        app.MapGet("/api/schedule/v2/me", (HttpContext context) => Locked(state, context, student =>
        {
            var events = MyEvents(state, student).Select(e => Event(state, e, context.Request)).ToList();
            return Http.Json(new GenericRestResponseDTOScheduleEventObject { Metadata = ExamRoutes.Metadata(0, events.Count, events.Count, events.Count), Results = events });
        }));

        app.MapGet("/api/schedule/events/{eventId}", (HttpContext context, string eventId) => Locked(state, context, student =>
        {
            var item = state.Events.FirstOrDefault(e => e.Id == eventId);
            return item == null ? Results.NotFound() : Http.Json(Event(state, item, context.Request));
        }));

        app.MapGet("/api/scheduleproxy/v1/ical/{key}", (string key) =>
        {
            var student = state.StudentForScheduleKey(key);
            if (student == null)
            {
                return Results.NotFound();
            }

            lock (state.Sync)
            {
                return Results.Text(ICal(state, student), "text/calendar; charset=utf-8");
            }
        });

        app.MapGet("/api/scheduleproxy/v1/timeeditredirect/{key}", (HttpRequest request, string key) =>
            state.StudentForScheduleKey(key) == null ? Results.NotFound() : Results.Redirect($"{Http.BaseUrl(request)}timeedit/schedule/{key}"));

        app.MapGet("/timeedit/schedule/{key}", (string key) =>
        {
            var student = state.StudentForScheduleKey(key);
            if (student == null)
            {
                return Results.NotFound();
            }

            lock (state.Sync)
            {
                var rows = MyEvents(state, student).Select(e => $"<tr><td>{e.Start:yyyy-MM-dd HH:mm}-{e.End:HH:mm}</td><td>{WebUtility.HtmlEncode(Summary(state, e))}</td><td>{WebUtility.HtmlEncode(RoomName(state, e))}</td></tr>");
                return Results.Content($"<html><head><meta charset=\"utf-8\"><title>Schema</title></head><body><h1>Schema</h1><table>{string.Concat(rows)}</table></body></html>", "text/html; charset=utf-8");
            }
        });
    }

    private static IResult Locked(BackendState state, HttpContext context, Func<StudentState, IResult> handler)
    {
        lock (state.Sync)
        {
            return handler(Http.Student(context));
        }
    }

    private static bool Matches(string? term, params string[] values)
    {
        return string.IsNullOrWhiteSpace(term) || values.Any(v => v.Contains(term.Trim(), StringComparison.OrdinalIgnoreCase));
    }

    private static SBCourseEventStatus Status(StudentState student, string courseEventExtId)
    {
        return student.Data.CourseEventStatus.GetValueOrDefault(courseEventExtId) switch
        {
            "Linked" => SBCourseEventStatus.Linked,
            "Proposed" => SBCourseEventStatus.Proposed,
            "Unknown" => SBCourseEventStatus.Unknown,
            _ => SBCourseEventStatus.Unlinked
        };
    }

    private static SBStudentGroupDTO Group(BackendState state, StudentGroupData group, StudentState student)
    {
        return new SBStudentGroupDTO
        {
            GroupId = group.GroupId,
            ParentGroupId = group.ParentGroupId,
            ExtId = group.ExtId,
            GroupCode = group.GroupCode,
            GroupNameSv = group.GroupNameSv,
            GroupNameEn = group.GroupNameEn,
            IsSubGroup = group.ParentGroupId != null,
            HasBookings = state.Events.Any(e => e.Data.Groups.Contains(group.ExtId)),
            IsRegisteredOnProgram = student.Data.ProgramGroups.Contains(group.ExtId)
        };
    }

    private static SBCourseEventWithGroupsDTO CourseEventWithGroups(BackendState state, CourseEventData courseEvent, StudentState student)
    {
        var dto = new SBCourseEventWithGroupsDTO
        {
            StudentGroups = state.Data.Schedule.StudentGroups.Where(g => g.CourseEvents.Contains(courseEvent.ExtID)).Select(g => Group(state, g, student)).ToList()
        };
        Fill(state, dto, courseEvent, student);
        return dto;
    }

    private static SBStudentGroupWithCourseEventsDTO GroupWithCourseEvents(BackendState state, StudentGroupData group, StudentState student)
    {
        var g = Group(state, group, student);
        return new SBStudentGroupWithCourseEventsDTO
        {
            GroupId = g.GroupId, ParentGroupId = g.ParentGroupId, ExtId = g.ExtId, GroupCode = g.GroupCode, GroupNameSv = g.GroupNameSv, GroupNameEn = g.GroupNameEn,
            IsSubGroup = g.IsSubGroup, HasBookings = g.HasBookings, IsRegisteredOnProgram = g.IsRegisteredOnProgram,
            CourseEvents = state.Data.Schedule.CourseEvents.Where(c => group.CourseEvents.Contains(c.ExtID)).Select(c =>
            {
                var dto = new SBCourseEventDTO();
                Fill(state, dto, c, student);
                return dto;
            }).ToList()
        };
    }

    private static void Fill(BackendState state, SBCourseEventDTO dto, CourseEventData c, StudentState student)
    {
        var status = Status(student, c.ExtID);
        dto.ExtID = c.ExtID;
        dto.CourseCode = c.CourseCode;
        dto.CourseNameSv = c.CourseNameSv;
        dto.CourseNameEn = c.CourseNameEn;
        dto.Campus = new SBCampus { Name = c.Campus };
        dto.Pace = c.Pace;
        dto.Semester = c.Semester;
        dto.StartWeek = c.StartWeek;
        dto.EndWeek = c.EndWeek;
        dto.Form = c.Form;
        dto.CourseTime = c.CourseTime;
        dto.Turn = c.Turn;
        dto.Status = status;
        dto.IsProposed = status == SBCourseEventStatus.Proposed;
        dto.HasBookings = state.Events.Any(e => e.Data.CourseEvent == c.ExtID);
    }

    private static void Fill(BackendState state, SBCourseEventWithGroupsDTO dto, CourseEventData c, StudentState student)
    {
        var plain = new SBCourseEventDTO();
        Fill(state, plain, c, student);
        dto.ExtID = plain.ExtID; dto.CourseCode = plain.CourseCode; dto.CourseNameSv = plain.CourseNameSv; dto.CourseNameEn = plain.CourseNameEn;
        dto.Campus = plain.Campus; dto.Pace = plain.Pace; dto.Semester = plain.Semester; dto.StartWeek = plain.StartWeek; dto.EndWeek = plain.EndWeek;
        dto.Form = plain.Form; dto.CourseTime = plain.CourseTime; dto.Turn = plain.Turn; dto.Status = plain.Status; dto.IsProposed = plain.IsProposed; dto.HasBookings = plain.HasBookings;
    }

    /// <summary>
    /// The student's saved criteria with the course events and groups they and the student's programme and
    /// course registrations name (a group comes with its parent and sub-groups).
    /// </summary>
    private static SBStudentGroupAndCourseEventsDTO Criteria(BackendState state, StudentState student)
    {
        var schedule = state.Data.Schedule;
        var courseEventIds = student.Data.CourseEventStatus.Keys.Concat(student.Criteria.SelectMany(c => c.CourseEvents)).ToHashSet();
        var groupIds = student.Data.ProgramGroups.Concat(student.Criteria.SelectMany(c => c.StudentGroups)).ToHashSet();
        var groups = schedule.StudentGroups.Where(g => groupIds.Contains(g.ExtId)).ToList();
        groups = schedule.StudentGroups.Where(g => groups.Any(x => x == g || x.ParentGroupId == g.GroupId || g.ParentGroupId == x.GroupId)).ToList();
        var lin = Guid.TryParse(student.Data.Lin, out var parsed) ? parsed : (Guid?)null;
        return new SBStudentGroupAndCourseEventsDTO
        {
            CourseEvents = schedule.CourseEvents.Where(c => courseEventIds.Contains(c.ExtID)).Select(c => CourseEventWithGroups(state, c, student)).ToList(),
            StudentGroups = groups.Select(g => GroupWithCourseEvents(state, g, student)).ToList(),
            SavedCriteria = student.Criteria.Select((c, i) => new SBCriterionDTO
            {
                Id = i + 1,
                Nr = i + 1,
                IsGroupFirst = c.IsGroupFirst,
                NorEduPersonLIN = lin,
                CriterionCourseEvents = c.CourseEvents.Select(id => schedule.CourseEvents.First(ce => ce.ExtID == id))
                    .Select(ce => new SBCriterionCourseEventDTO { CriterionId = i + 1, ExtId = ce.ExtID, DisplayNameSv = $"{ce.CourseCode} {ce.CourseNameSv}", DisplayNameEn = $"{ce.CourseCode} {ce.CourseNameEn}" }).ToList(),
                CriterionStudentGroups = c.StudentGroups.Select(id => schedule.StudentGroups.First(g => g.ExtId == id))
                    .Select(g => new SBCriterionStudentGroupDTO { CriterionId = i + 1, ExtId = g.ExtId, GroupCode = g.GroupCode, DisplayNameSv = g.GroupNameSv, DisplayNameEn = g.GroupNameEn, GroupId = g.GroupId, ParentGroupId = g.ParentGroupId, IsSubGroup = g.ParentGroupId != null }).ToList()
            }).ToList(),
            ScheduleUrlKey = student.ScheduleUrlKey
        };
    }

    /// <summary>
    /// A group also takes part in its parent group's events.
    /// </summary>
    private static HashSet<string> WithParents(BackendState state, IEnumerable<string> groupExtIds)
    {
        var groups = state.Data.Schedule.StudentGroups;
        var result = groupExtIds.ToHashSet();
        foreach (var group in groups.Where(g => result.Contains(g.ExtId) && g.ParentGroupId != null).ToList())
        {
            result.UnionWith(groups.Where(p => p.GroupId == group.ParentGroupId).Select(p => p.ExtId));
        }

        return result;
    }

    /// <summary>
    /// A course criterion takes the course's events (only its chosen groups' events when it names groups); a
    /// group criterion takes the group's events (only of its chosen courses when it names courses).
    /// </summary>
    private static List<ScheduleEventItem> MyEvents(BackendState state, StudentState student)
    {
        return state.Events.Where(e => student.Criteria.Any(c => c.IsGroupFirst
                ? e.Data.Groups.Any(WithParents(state, c.StudentGroups.Take(1)).Contains) && (c.CourseEvents.Count == 0 || c.CourseEvents.Contains(e.Data.CourseEvent))
                : c.CourseEvents.Contains(e.Data.CourseEvent) && (c.StudentGroups.Count == 0 || e.Data.Groups.Any(WithParents(state, c.StudentGroups).Contains))))
            .ToList();
    }

    private static string Summary(BackendState state, ScheduleEventItem e)
    {
        var courseEvent = state.Data.Schedule.CourseEvents.FirstOrDefault(c => c.ExtID == e.Data.CourseEvent);
        return $"{courseEvent?.CourseCode} {e.Data.ActivitySv}".Trim();
    }

    private static List<RoomData> Rooms(BackendState state, ScheduleEventItem e) =>
        new[] { e.Data.Room }.Concat(e.Data.OtherRooms).Select(id => state.Data.Rooms.FirstOrDefault(r => r.ExtId == id)).OfType<RoomData>().ToList();

    private static string RoomName(BackendState state, ScheduleEventItem e) => string.Join(", ", Rooms(state, e).Select(r => r.Name).DefaultIfEmpty(e.Data.Room));

    /// <summary>
    /// Each room carries the address of its campus map page (the stand-in's map site) with the room named.
    /// </summary>
    private static ScheduleEvent Event(BackendState state, ScheduleEventItem e, HttpRequest request)
    {
        var courseEvent = state.Data.Schedule.CourseEvents.FirstOrDefault(c => c.ExtID == e.Data.CourseEvent);
        return new ScheduleEvent
        {
            EventId = e.Id,
            StartDateTimeString = Http.Format(e.Start),
            EndDateTimeString = Http.Format(e.End),
            Summary = Summary(state, e),
            Comment = "",
            Information = "",
            TeachingActivities = new List<ScheduleEventTeachingActivity> { new() { TimeEditId = "ta-" + e.Data.ActivityEn.ToLowerInvariant().Replace(' ', '-'), Code = e.Data.ActivitySv, NameSv = e.Data.ActivitySv, NameEn = e.Data.ActivityEn } },
            Rooms = Rooms(state, e).Select(room => new ScheduleEventRoom
            {
                TimeEditId = room.ExtId, Code = room.Name, NameSv = room.Name, NameEn = room.Name, BuildingName = room.Building, CampusName = state.Data.RoomBooking.Campuses.FirstOrDefault(c => c.Code == room.Campus)?.Title ?? room.Campus,
                MapUrl = $"{Http.BaseUrl(request)}maps/{room.Campus}?room={Uri.EscapeDataString(room.ExtId)}"
            }).ToList(),
            StudentGroups = state.Data.Schedule.StudentGroups.Where(g => e.Data.Groups.Contains(g.ExtId)).Select(g => new ScheduleEventStudentGroup { TimeEditId = g.ExtId, Code = g.GroupCode, NameSv = g.GroupNameSv, NameEn = g.GroupNameEn }).ToList(),
            CourseEvents = courseEvent == null ? new List<ScheduleEventCourseEvent>() : new List<ScheduleEventCourseEvent>
            {
                new() { TimeEditId = courseEvent.ExtID, Code = courseEvent.CourseCode, CourseCode = courseEvent.CourseCode, Campus = courseEvent.Campus, NameSv = courseEvent.CourseNameSv, NameEn = courseEvent.CourseNameEn }
            },
            CourseCodes = courseEvent == null ? new List<string>() : new List<string> { courseEvent.CourseCode },
            Teachers = new List<ScheduleEventTeacher> { new() { EvdevanId = e.Data.Teacher.ToLowerInvariant().Replace(' ', '.'), DisplayName = e.Data.Teacher } },
            VideoConf = e.Data.VideoConfUrl == null ? null : new ScheduleEventVideoConf { Url = e.Data.VideoConfUrl, Password = e.Data.VideoConfPassword }
        };
    }

    private static string ICal(BackendState state, StudentState student)
    {
        static string Utc(DateTime local) => DateTime.SpecifyKind(local, DateTimeKind.Local).ToUniversalTime().ToString("yyyyMMdd'T'HHmmss'Z'", CultureInfo.InvariantCulture);
        static string Text(string value) => value.Replace("\\", "\\\\").Replace(";", "\\;").Replace(",", "\\,").Replace("\n", "\\n");

        var ical = new StringBuilder();
        ical.Append("BEGIN:VCALENDAR\r\nVERSION:2.0\r\nPRODID:-//Prirobex backend stand-in//Schedule//SV\r\nCALSCALE:GREGORIAN\r\nMETHOD:PUBLISH\r\n");
        ical.Append($"X-WR-CALNAME:{Text($"Schema {student.Data.GivenName} {student.Data.FamilyName}")}\r\n");
        foreach (var e in MyEvents(state, student))
        {
            ical.Append("BEGIN:VEVENT\r\n");
            ical.Append($"UID:{e.Id}@prirobex-backend-stand-in\r\n");
            ical.Append($"DTSTAMP:{Utc(DateTime.Now)}\r\n");
            ical.Append($"DTSTART:{Utc(e.Start)}\r\nDTEND:{Utc(e.End)}\r\n");
            ical.Append($"SUMMARY:{Text(Summary(state, e))}\r\n");
            ical.Append($"LOCATION:{Text(RoomName(state, e))}\r\n");
            ical.Append($"DESCRIPTION:{Text(e.Data.Teacher)}\r\n");
            ical.Append("END:VEVENT\r\n");
        }

        ical.Append("END:VCALENDAR\r\n");
        return ical.ToString();
    }
}
