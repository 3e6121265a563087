// Part of the backend stand-in (see Program.cs): exam registration (TAL v3). Each exam occurrence has a
// registration period, optional max number of places, rooms, a locality and its related occurrences; the
// student's registrations, pre-registrations, computer requests and special needs change its state.
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Prirobex.Backend.BackendApiClient.Generated.Models;

namespace Prirobex.Stubs.Backend;

internal static class ExamRoutes
{
    public static GenericRestResponseDTOMetadataObject Metadata(long offset, long count, long limit, long total)
    {
        return new GenericRestResponseDTOMetadataObject { Resultset = new GenericRestResponseDTOMetadataResultset(count, offset, limit, total) };
    }

    public static void Map(WebApplication app, BackendState state)
    {
        app.MapGet("/api/tal/exams/me", (HttpContext context) => Locked(state, context, (student, now) =>
        {
            var booked = state.Data.Exams.Where(e => student.ExamBookings.ContainsKey(e.EventId)).ToList();
            var suggested = state.Data.Exams
                .Where(e => student.Data.RegisteredCourses.Contains(e.CourseCode) && state.Day(e.Day) >= now.Date)
                .Where(e => !student.ExamBookings.ContainsKey(e.EventId) && !student.PreBookings.ContainsKey(e.EventId))
                .Where(e => !booked.Any(b => b.CourseCode == e.CourseCode && b.TestCode == e.TestCode));
            return Http.Json(new TALMyExamsV3DTO
            {
                BookedExams = Exams(state, booked, student, now, true),
                PreBookings = Exams(state, state.Data.Exams.Where(e => student.PreBookings.ContainsKey(e.EventId)), student, now, true),
                SuggestedExams = Exams(state, suggested, student, now, false)
            });
        }));

        app.MapGet("/api/tal/exams/me/special_needs", (HttpContext context) => Locked(state, context, (student, now) =>
        {
            var termins = student.Data.SpecialNeedTermins.Select(t => new TALSpecialNeedTermin
            {
                LABEL = t.Label,
                STARTDATE = Http.TalDate(state.Day(t.StartDay)),
                ENDDATE = Http.TalDate(state.Day(t.EndDay)),
                SpecialNeeds = t.SpecialNeeds.Select(n => new TALSpecialNeed
                {
                    SPECIALNEEDID = n.SpecialNeedId,
                    SPECIALNEEDSTUDENTID = n.SpecialNeedStudentId,
                    MASTERSPECIALNEEDID = n.MasterSpecialNeedId,
                    LABEL = n.Label,
                    SVTEXT = n.SvText,
                    ENTEXT = n.EnText,
                    HASEXTRATEXT = n.ExtraText != null,
                    EXTRATEXT = n.ExtraText,
                    ORDERNR = n.OrderNr,
                    GrantsExtendedTime = n.ExtendedTimeMinutes > 0,
                    STARTDATE = Http.TalDate(state.Day(t.StartDay)),
                    ENDDATE = Http.TalDate(state.Day(t.EndDay))
                }).ToList()
            }).ToList();
            return Http.Json(new GenericRestResponseDTOTALSpecialNeedTerminObject { Metadata = Metadata(0, termins.Count, termins.Count, termins.Count), Results = termins });
        }));

        app.MapGet("/api/tal/exams/search", (HttpContext context, string? searchQuery, int? skip, int? take) => Locked(state, context, (student, now) =>
        {
            var query = (searchQuery ?? "").Trim();
            var found = state.Data.Exams
                .Where(e => e.CourseCode.Contains(query, StringComparison.OrdinalIgnoreCase) || e.CourseNameSv.Contains(query, StringComparison.OrdinalIgnoreCase) || e.CourseNameEn.Contains(query, StringComparison.OrdinalIgnoreCase))
                .OrderBy(e => e.CourseCode).ThenBy(e => e.Day).ThenBy(e => e.EventId)
                .ToList();
            var page = found.Skip(skip ?? 0).Take(take ?? 20).ToList();
            return Http.Json(new GenericRestResponseDTOTALExamDTOObject { Metadata = Metadata(skip ?? 0, page.Count, take ?? 20, found.Count), Results = Exams(state, page, student, now, false) });
        }));

        app.MapGet("/api/tal/exams/{eventId:int}", (HttpContext context, int eventId, bool? skipSpecialNeeds) => Locked(state, context, (student, now) =>
        {
            var exam = Find(state, eventId);
            if (exam == null)
            {
                return Results.NotFound();
            }

            var occurrences = Occurrences(state, exam).ToList();
            return Http.Json(new GenericRestResponseDTOTALExamDTOObject { Metadata = Metadata(0, occurrences.Count, occurrences.Count, occurrences.Count), Results = Exams(state, occurrences, student, now, skipSpecialNeeds != true) });
        }));

        app.MapPost("/api/tal/exams/{eventId:int}/book", (HttpContext context, int eventId) => Locked(state, context, (student, now) =>
        {
            var exam = Find(state, eventId);
            var result = new TALBookingResult { Registered = exam != null && student.Data.RegisteredCourses.Contains(exam.CourseCode) };
            result.BookingResultCode = BookingClosedCode(state, exam, now)
                                       ?? (result.Registered != true ? TALBookingResultCode.ErrorNotRegisteredStudent : null)
                                       ?? (student.Data.MissingPrerequisites.Contains(exam!.CourseCode) ? TALBookingResultCode.ErrorMissingPrerequisitesStudent : null)
                                       ?? (student.ExamBookings.ContainsKey(eventId) ? TALBookingResultCode.ErrorAlreadyBooked : null);
            if (result.BookingResultCode == null && IsFull(state, exam!))
            {
                result.BookingResultCode = TALBookingResultCode.ErrorBookedMaxPlats;
                result.OtherExamSuggestions = Exams(state, Occurrences(state, exam!).Where(o => o != exam && !IsFull(state, o) && RegistrationClosed(state, o, now) == null), student, now, false);
            }

            var limiting = Occurrences(state, exam).Where(o => o != exam && student.ExamBookings.ContainsKey(o.EventId)).ToList();
            if (result.BookingResultCode == null && limiting.Any())
            {
                result.BookingResultCode = TALBookingResultCode.ErrorBookedLimited;
                result.LimitingExams = Exams(state, limiting, student, now, false);
            }

            if (result.BookingResultCode == null)
            {
                result.BookingResultCode = TALBookingResultCode.DoneBookedStudent;
                student.ExamBookings[eventId] = now;
                student.PreBookings.Remove(eventId);
            }

            return Http.Json(new GenericRestResponseDTOTALExamDTOTALBookingResult { Metadata = new GenericRestResponseDTOMetadataTALBookingResult { CustomResult = result }, Results = Exams(state, Occurrences(state, exam), student, now, true) });
        }));

        app.MapPost("/api/tal/exams/{eventId:int}/prebook", async (HttpContext context, int eventId) =>
        {
            var booking = await Http.ReadAsync<TALExamBookingDTO>(context.Request);
            var type = booking?.TalPreBookType?.Name ?? TALPreBookType.MaxPlats.Name;
            return Locked(state, context, (student, now) =>
            {
                var exam = Find(state, eventId);
                var registered = exam != null && student.Data.RegisteredCourses.Contains(exam.CourseCode);
                var code = BookingClosedCode(state, exam, now)
                           ?? (student.ExamBookings.ContainsKey(eventId) ? TALBookingResultCode.ErrorAlreadyBooked : null)
                           ?? (student.PreBookings.ContainsKey(eventId) ? TALBookingResultCode.ErrorAlreadyPrebooked : null);
                if (code == null)
                {
                    code = type == TALPreBookType.NotRegistered.Name ? (registered ? TALBookingResultCode.ErrorBookedNotAllowed : TALBookingResultCode.DonePreBookedNotRegisteredStudent)
                        : type == TALPreBookType.MissingPrerequisites.Name ? TALBookingResultCode.DonePreBookedMissingPrerequisitesStudent
                        : !registered ? TALBookingResultCode.ErrorNotRegisteredStudent
                        : !IsFull(state, exam!) ? TALBookingResultCode.ErrorBookedNotAllowed
                        : TALBookingResultCode.DonePreBookedStudent;
                    if (code.Name!.StartsWith("Done"))
                    {
                        student.PreBookings[eventId] = type;
                    }
                }

                var result = new TALBookingResult { BookingResultCode = code, Registered = registered };
                return Http.Json(new GenericRestResponseDTOTALExamDTOTALBookingResult { Metadata = new GenericRestResponseDTOMetadataTALBookingResult { CustomResult = result }, Results = Exams(state, Occurrences(state, exam), student, now, true) });
            });
        });

        app.MapPost("/api/tal/exams/{eventId:int}/unbook", (HttpContext context, int eventId) => Locked(state, context, (student, now) =>
        {
            var exam = Find(state, eventId);
            var code = exam == null ? TALUnbookingResultCode.ErrorExaminationDoesNotExist
                : !student.ExamBookings.ContainsKey(eventId) && !student.PreBookings.ContainsKey(eventId) ? TALUnbookingResultCode.ErrorAlreadyUnbooked
                : exam.IsCancelled ? TALUnbookingResultCode.ErrorExaminationIsCancelled
                : now.Date > state.Day(exam.RegistrationEndDay) ? TALUnbookingResultCode.ErrorExaminationIsToLateforUnbooking
                : TALUnbookingResultCode.DoneUnbookedStudent;
            if (code == TALUnbookingResultCode.DoneUnbookedStudent)
            {
                student.ExamBookings.Remove(eventId);
                student.PreBookings.Remove(eventId);
                student.ComputerRequests.Remove(eventId);
                student.SavedSpecialNeeds.Remove(eventId);
            }

            return Http.Json(new GenericRestResponseDTOTALExamDTOTALUnbookingResult { Metadata = new GenericRestResponseDTOMetadataTALUnbookingResult { CustomResult = new TALUnbookingResult { UnbookingResultCode = code } }, Results = Exams(state, Occurrences(state, exam), student, now, true) });
        }));

        app.MapPost("/api/tal/exams/{eventId:int}/computer/book", (HttpContext context, int eventId) => Locked(state, context, (student, now) =>
        {
            var exam = Find(state, eventId);
            var code = exam == null || !exam.IsDigital || !student.ExamBookings.ContainsKey(eventId) ? TALComputerBookingResultCode.ErrorBookedNotAllowed
                : exam.IsCancelled || now.Date > state.Day(exam.RegistrationEndDay) ? TALComputerBookingResultCode.ErrorContactExaminationService
                : student.ComputerRequests.Contains(eventId) ? TALComputerBookingResultCode.Ok
                : ComputersLeft(state, exam) <= 0 ? TALComputerBookingResultCode.ErrorNoComputerAvailable
                : TALComputerBookingResultCode.Ok;
            if (code == TALComputerBookingResultCode.Ok)
            {
                student.ComputerRequests.Add(eventId);
            }

            return Http.Json(new GenericRestResponseDTOTALExamDTOTALComputerBookingResult { Metadata = new GenericRestResponseDTOMetadataTALComputerBookingResult { CustomResult = new TALComputerBookingResult { ComputerBookingResultCode = code } }, Results = Exams(state, Occurrences(state, exam), student, now, true) });
        }));

        app.MapPost("/api/tal/exams/{eventId:int}/computer/unbook", (HttpContext context, int eventId) => Locked(state, context, (student, now) =>
        {
            var exam = Find(state, eventId);
            var code = exam == null || !student.ComputerRequests.Contains(eventId) || now.Date > state.Day(exam.RegistrationEndDay)
                ? TALComputerUnbookingResultCode.ErrorBookedNotAllowed
                : TALComputerUnbookingResultCode.Ok;
            if (code == TALComputerUnbookingResultCode.Ok)
            {
                student.ComputerRequests.Remove(eventId);
            }

            return Http.Json(new GenericRestResponseDTOTALExamDTOTALComputerUnbookingResult { Metadata = new GenericRestResponseDTOMetadataTALComputerUnbookingResult { CustomResult = new TALComputerUnbookingResult { ComputerUnbookingResultCode = code } }, Results = Exams(state, Occurrences(state, exam), student, now, true) });
        }));

        app.MapPost("/api/tal/exams/{eventId:int}/special_needs", async (HttpContext context, int eventId) =>
        {
            var request = await Http.ReadAsync<TALSaveExamSpecialNeedsDTO>(context.Request);
            var wanted = request?.SpecialNeedsForExamination?.Select(n => n.SPECIALNEEDSTUDENTID).OfType<int>().Distinct().ToList() ?? new List<int>();
            return Locked(state, context, (student, now) =>
            {
                var exam = Find(state, eventId);
                var possible = exam == null ? new List<int>() : PossibleSpecialNeeds(state, exam, student).Select(n => n.SpecialNeedStudentId).ToList();
                // A need offered only at some localities can't be saved for an exam elsewhere; the others still are.
                var valid = exam == null ? possible : PossibleSpecialNeeds(state, exam, student).Where(n => n.Localities.Count == 0 || n.Localities.Contains(exam.Locality)).Select(n => n.SpecialNeedStudentId).ToList();
                var code = exam == null ? TALSaveExamSpecialNeedsResultCode.InternalError
                    : !student.ExamBookings.ContainsKey(eventId) && !student.PreBookings.ContainsKey(eventId) ? TALSaveExamSpecialNeedsResultCode.ErrorNoBooking
                    : exam.IsCancelled ? TALSaveExamSpecialNeedsResultCode.ErrorExaminationIsCancelled
                    : now.Date > state.Day(exam.RegistrationEndDay) ? TALSaveExamSpecialNeedsResultCode.ErrorExaminationIsClosedForBooking
                    : !possible.Any() ? TALSaveExamSpecialNeedsResultCode.ErrorNoSpecialNeedsTimePeriod
                    : wanted.Except(valid).Any() ? TALSaveExamSpecialNeedsResultCode.WarnSpecialNeedNotValidForStudentAndExaminationSomeMightHaveBeenSaved
                    : TALSaveExamSpecialNeedsResultCode.Saved;
                if (code == TALSaveExamSpecialNeedsResultCode.Saved || code == TALSaveExamSpecialNeedsResultCode.WarnSpecialNeedNotValidForStudentAndExaminationSomeMightHaveBeenSaved)
                {
                    student.SavedSpecialNeeds[eventId] = wanted.Intersect(valid).ToList();
                }

                return Http.Json(new GenericRestResponseDTOTALExamDTOTALSaveExamSpecialNeedsResult { Metadata = new GenericRestResponseDTOMetadataTALSaveExamSpecialNeedsResult { CustomResult = new TALSaveExamSpecialNeedsResult { SaveExamSpecialNeedsResultCode = code } }, Results = Exams(state, Occurrences(state, exam), student, now, true) });
            });
        });
    }

    private static IResult Locked(BackendState state, HttpContext context, Func<StudentState, DateTime, IResult> handler)
    {
        lock (state.Sync)
        {
            return handler(Http.Student(context), Http.Now(context));
        }
    }

    private static ExamData? Find(BackendState state, int eventId) => state.Data.Exams.FirstOrDefault(e => e.EventId == eventId);

    /// <summary>
    /// The exam first, then the other occurrences of the same test.
    /// </summary>
    private static IEnumerable<ExamData> Occurrences(BackendState state, ExamData? exam)
    {
        return exam == null ? Enumerable.Empty<ExamData>() : new[] { exam }.Concat(state.Data.Exams.Where(e => e != exam && exam.RelatedExamIds.Contains(e.EventId)));
    }

    private enum Closed { Missing, Cancelled, TooEarly, TooLate }

    /// <summary>
    /// Why an exam can't be registered for now, or null when its registration is open.
    /// </summary>
    private static Closed? RegistrationClosed(BackendState state, ExamData? exam, DateTime now)
    {
        return exam == null ? Closed.Missing
            : exam.IsCancelled ? Closed.Cancelled
            : now.Date < state.Day(exam.RegistrationStartDay) ? Closed.TooEarly
            : now.Date > state.Day(exam.RegistrationEndDay) ? Closed.TooLate
            : null;
    }

    private static TALBookingResultCode? BookingClosedCode(BackendState state, ExamData? exam, DateTime now)
    {
        return RegistrationClosed(state, exam, now) switch
        {
            Closed.Missing => TALBookingResultCode.ErrorExaminationDoesNotExist,
            Closed.Cancelled => TALBookingResultCode.ErrorExaminationIsCancelled,
            Closed.TooEarly => TALBookingResultCode.ErrorExaminationIsToEarlyForBooking,
            Closed.TooLate => TALBookingResultCode.ErrorExaminationIsToLateforBooking,
            _ => null
        };
    }

    private static int Booked(BackendState state, ExamData exam) => exam.OtherBookings + state.Students.Count(s => s.ExamBookings.ContainsKey(exam.EventId));

    private static bool IsFull(BackendState state, ExamData exam) => exam.MaxNumber > 0 && Booked(state, exam) >= exam.MaxNumber;

    private static int ComputersLeft(BackendState state, ExamData exam) => exam.Computers - exam.OtherComputerRequests - state.Students.Count(s => s.ComputerRequests.Contains(exam.EventId));

    /// <summary>
    /// The student's special needs from the terms that cover the exam's date.
    /// </summary>
    private static IEnumerable<SpecialNeedData> PossibleSpecialNeeds(BackendState state, ExamData exam, StudentState student)
    {
        var date = state.Day(exam.Day);
        return student.Data.SpecialNeedTermins.Where(t => state.Day(t.StartDay) <= date && date <= state.Day(t.EndDay)).SelectMany(t => t.SpecialNeeds);
    }

    private static List<TALExamDTO> Exams(BackendState state, IEnumerable<ExamData> exams, StudentState student, DateTime now, bool withSpecialNeeds)
    {
        return exams.Select(e => Exam(state, e, student, now, withSpecialNeeds)).ToList();
    }

    /// <summary>
    /// An exam occurrence as this student sees it now. The special-needs lists are given for the student's
    /// registrations, and for other occurrences only when asked for.
    /// </summary>
    private static TALExamDTO Exam(BackendState state, ExamData exam, StudentState student, DateTime now, bool withSpecialNeeds)
    {
        var open = RegistrationClosed(state, exam, now) == null;
        var booked = student.ExamBookings.TryGetValue(exam.EventId, out var bookedAt);
        var preBooked = student.PreBookings.TryGetValue(exam.EventId, out var preBookType);
        var registration = booked || preBooked;
        var possible = PossibleSpecialNeeds(state, exam, student).ToList();
        var saved = student.SavedSpecialNeeds.TryGetValue(exam.EventId, out var ids) ? ids : new List<int>();
        var requesting = student.ComputerRequests.Contains(exam.EventId);
        return new TALExamDTO
        {
            EVENTID = exam.EventId,
            COURSECODE = exam.CourseCode,
            TESTCODE = exam.TestCode,
            KURSBENAMNS = exam.CourseNameSv,
            KURSBENAMNE = exam.CourseNameEn,
            PROVBENAMNS = exam.TestNameSv,
            PROVBENAMNE = exam.TestNameEn,
            KURSPOANG = exam.CourseCredits,
            PROVPOANG = exam.TestCredits,
            KURSFAKULTET = exam.Faculty,
            KURSINST = exam.Department,
            LOCALITY = exam.Locality,
            STUDENTINFO = exam.StudentInfo ?? "",
            DATUM = Http.TalDate(state.Day(exam.Day)),
            STARTDATE = Http.TalDate(state.Day(exam.RegistrationStartDay)),
            ENDDATE = Http.TalDate(state.Day(exam.RegistrationEndDay)),
            TIMEFROM = exam.TimeFrom,
            TIMETO = exam.TimeTo,
            GROUPNR = 0,
            ISFINAL = exam.IsFinal,
            ISFIRSTTIMER = 0,
            IsFirstTimerExamination = false,
            IsCachable = false,
            IsCancelled = exam.IsCancelled,
            NEDLAGD = exam.IsCancelled ? "J" : "N",
            MAXNUMBER = exam.MaxNumber,
            NumberOfSeatsLeft = exam.MaxNumber > 0 ? Math.Max(0, exam.MaxNumber - Booked(state, exam)) : null,
            IsFullyBooked = IsFull(state, exam),
            AssignedRooms = exam.Rooms.Select(r => new TALExamAssignedRoomDTO { IsPremises = true, Room = r }).ToList(),
            LOCALE = booked ? exam.Rooms[state.Students.IndexOf(student) % exam.Rooms.Count] : null,
            RelatedExamIds = exam.RelatedExamIds.Select(i => (int?)i).ToList(),
            IsBookable = open,
            IsBookableInFuture = !exam.IsCancelled && now.Date < state.Day(exam.RegistrationStartDay),
            IsUnbookable = registration && open,
            IsPnrBooked = booked,
            PnrBookedDateTimeString = booked ? Http.Format(bookedAt) : null,
            PNR = booked ? student.Data.Pnr : null,
            IsPnrPreBooked = preBooked,
            PreBookedType = preBooked ? new TALPreBookType(preBookType) : null,
            IsDigitalExamination = exam.IsDigital,
            ShowRequestComputer = exam.IsDigital && booked,
            IsPnrRequestingComputer = requesting,
            CanRequestComputer = exam.IsDigital && booked && open,
            PnrPossibleSpecialNeedStudentIdResult = registration || withSpecialNeeds ? possible.Select(n => (int?)n.SpecialNeedStudentId).ToList() : null,
            PnrSavedSpecialNeedStudentIdResult = registration ? saved.Select(i => (int?)i).ToList() : null,
            PnrExtendedTimeInMinutes = registration ? possible.Where(n => saved.Contains(n.SpecialNeedStudentId)).Select(n => n.ExtendedTimeMinutes).DefaultIfEmpty(0).Max() : null
        };
    }
}
