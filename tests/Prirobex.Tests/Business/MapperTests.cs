/*
 * Tests for the business mappers that turn backend DTOs into app models: room availability per
 * booking day, exam and room result codes, grouping of related exam sittings, booking results,
 * saved schedule criteria and schedule event responses. Each test builds DTOs by hand, runs one
 * mapper and asserts on the mapped model. Mappers that depend on the time get a FixedClock, so day
 * offsets and dates follow from the test alone. The two UnbookRoomResultCode enums share a name,
 * so the API one is aliased.
 */
using Microsoft.Extensions.Options;
using Prirobex.Backend.BackendApiClient.Generated.Models;
using Prirobex.Business.Mappers;
using Prirobex.Business.Models;
using Prirobex.Commons.Config;
using Prirobex.Tests.Backend;
using ApiUnbookRoomResultCode = Prirobex.Backend.BackendApiClient.Generated.Models.UnbookRoomResultCode;
using UnbookRoomResultCode = Prirobex.Business.Models.UnbookRoomResultCode;

namespace Prirobex.Tests.Business;

public class MapperTests
{
    /// <summary>
    /// Builds a one-hour span on the given day offset. For example, day 1 at hour 10 gives
    /// 2024-05-03T10:00 to 11:00 at +02:00. The day of month is written as one digit, so day stays
    /// within 0 to 7 here.
    /// </summary>
    private static TimespanDTO Span(int day, int hour, bool available = true) => new()
    {
        DaysToStartDate = day,
        Available = available,
        StartDateTimeString = $"2024-05-0{2 + day}T{hour:D2}:00:00+02:00",
        EndDateTimeString = $"2024-05-0{2 + day}T{hour + 1:D2}:00:00+02:00"
    };

    [Fact]
    public void RoomAvailabilityHasEveryBookingDayWithAdjacentSpansJoinedAndEmptyDaysExplained()
    {
        // The clock at 2024-05-02 09:00 with three forward booking days gives day offsets 0, 1 and
        // 2, that is May 2 to 4. The 07:05 release time appears in a message below.
        var mapper = new StudentRoomDetailsMapper(new FixedClock(new DateTime(2024, 5, 2, 9, 0, 0)),
            new RoomBookingConfig { NumberOfForwardBookingDays = 3, NewTimeSlotsReleasedTimeHour = 7, NewTimeSlotsReleasedTimeMinute = 5 });

        // Only day 1 has spans: available ones at 10, 11 and 13, and an unavailable one at 15.
        var days = mapper.Map(new StudentRoomDTO { ExtId = "R1", Availabilities = new List<TimespanDTO> { Span(1, 10), Span(1, 11), Span(1, 13), Span(1, 15, false) } })!.AvailabilityPerDay;

        Assert.Equal(new[] { 0, 1, 2 }, days.Select(x => x.DaysToStartDate));
        Assert.Equal(new DateOnly(2024, 5, 4), days[2].Date);
        // Days without spans are still listed, each with a message. Day 0 says there is no slot,
        // while the last bookable day (day 2) tells when slots are released.
        Assert.Equal((true, "No available time slot"), (days[0].IsEmpty, days[0].EmptyMessageEn));
        Assert.Equal((true, "Tider släpps kl 07:05"), (days[2].IsEmpty, days[2].EmptyMessageSv));
        Assert.Empty(days[2].AvailableTimeSlots);
        Assert.False(days[1].IsEmpty);
        // On day 1, the spans 10–11 and 11–12 touch and join into one slot of two spans, and 13–14
        // stands alone. The unavailable 15 o'clock span yields no slot, which gives counts 2 and
        // 1.
        Assert.Equal(new[] { 2, 1 }, days[1].AvailableTimeSlots.Select(x => x.TimeSpans.Count));
    }

    [Fact]
    public void ExamResultCodesMapToOneAppCodePerOutcome()
    {
        // "Already booked" and "already prebooked" count as done outcomes rather than errors.
        Assert.Equal(ExaminationRegisterResultCode.DoneBookedStudent, TalExamResultCodesMapper.Map(TALBookingResultCode.ErrorAlreadyBooked));
        Assert.Equal(ExaminationRegisterResultCode.ErrorExaminationIsToLateForBooking, TalExamResultCodesMapper.Map(TALBookingResultCode.ErrorExaminationIsToLateforBooking));
        Assert.Equal(ExaminationRegisterResultCode.DonePreBookedStudent, TalExamResultCodesMapper.Map(TALBookingResultCode.ErrorAlreadyPrebooked));
        Assert.Equal(ExaminationRegisterResultCode.DoesNotExist, TalExamResultCodesMapper.Map(TALBookingResultCode.ErrorBookedNotAllowed));
        // An unknown code maps to InternalError, and so does a null code below.
        Assert.Equal(ExaminationRegisterResultCode.InternalError, TalExamResultCodesMapper.Map(new TALBookingResultCode("Unheard")));
        Assert.Equal(ExaminationUnregisterResultCode.DoneUnbookedStudent, TalExamResultCodesMapper.Map(TALUnbookingResultCode.ErrorAlreadyUnbooked));
        Assert.Equal(ExaminationUnregisterResultCode.InternalError, TalExamResultCodesMapper.Map((TALUnbookingResultCode)null!));
        Assert.Equal(ExaminationComputerBookingResultCode.InternalError, TalExamResultCodesMapper.Map(TALComputerBookingResultCode.InternalError));
        Assert.Equal(ExaminationSaveSpecialNeedsResultCode.InternalError, TalExamResultCodesMapper.Map(TALSaveExamSpecialNeedsResultCode.InternalError));
        Assert.Equal(ExaminationSaveSpecialNeedsResultCode.InternalError, TalExamResultCodesMapper.Map((TALSaveExamSpecialNeedsResultCode)null!));

        // The unbook code is read from Metadata.CustomResult and carried into the business enum of
        // the same name.
        var unbooked = new StudentRoomBookingMapper().Map(new GenericRestResponseDTOStudentRoomBookingDTOUnbookRoomResult
        {
            Metadata = new GenericRestResponseDTOMetadataUnbookRoomResult { CustomResult = new UnbookRoomResult { UnbookRoomResultCode = ApiUnbookRoomResultCode.ErrorTooLateToUnbook } }
        })!;
        Assert.Equal(UnbookRoomResultCode.ErrorTooLateToUnbook, unbooked.UnbookRoomResultCode);
    }

    [Fact]
    public void SittingsListingTheirRelatedIdsInAnotherOrderStayOneExam()
    {
        // Each sitting lists the other, in opposite order. With grouping on related ids, both must
        // form one exam.
        var exams = TalExamMapper.Map(new List<TALExamDTO>
        {
            new() { EVENTID = 1001, RelatedExamIds = new List<int?> { 1001, 1002 } },
            new() { EVENTID = 1002, RelatedExamIds = new List<int?> { 1002, 1001 } }
        }, groupOnRelatedIds: true);

        // The grouped exam keeps its items in event id order, 1001 then 1002.
        Assert.Equal(new int?[] { 1001, 1002 }, exams.Single().Items.Select(x => x.EventId));
    }

    [Fact]
    public void ABookingResultCarriesTheBookedExamAndTheServersSuggestions()
    {
        // The second argument, 7, picks the booked exam. Both results are booked by personal
        // number, so the match must come from EVENTID, not from taking the first result.
        var result = TalExamMapper.Map(new GenericRestResponseDTOTALExamDTOTALBookingResult
        {
            Metadata = new GenericRestResponseDTOMetadataTALBookingResult
            {
                CustomResult = new TALBookingResult
                {
                    BookingResultCode = TALBookingResultCode.DoneBookedStudent,
                    OtherExamSuggestions = new List<TALExamDTO> { new() { EVENTID = 8, COURSECODE = "TATA25" } },
                    LimitingExams = new List<TALExamDTO> { new() { EVENTID = 9, COURSECODE = "TATA26" } }
                }
            },
            Results = new List<TALExamDTO> { new() { EVENTID = 6, IsPnrBooked = true }, new() { EVENTID = 7, IsPnrBooked = true, COURSECODE = "TATA24" } }
        }, 7);

        Assert.Equal("TATA24", result.BookedExam!.CourseCode);
        Assert.Equal("TATA25", result.OtherExamSuggestions.Single().CourseCode);
        Assert.Equal("TATA26", result.LimitingExams.Single().CourseCode);
    }

    [Fact]
    public void SavedCriteriaMarkSavedCoursesAndGroupsWithEachSubGroupOnItsOwnCriterion()
    {
        SBCourseEventDTO Course(string extId) => new() { ExtID = extId };
        // Both groups hold courses C1 and C2. Passing a parent id makes the group a sub group.
        SBStudentGroupWithCourseEventsDTO Group(int id, string extId, int? parent = null) => new()
        {
            GroupId = id, ExtId = extId, ParentGroupId = parent, IsSubGroup = parent != null, IsRegisteredOnProgram = false,
            CourseEvents = new List<SBCourseEventDTO> { Course("C1"), Course("C2") }
        };
        // A saved criterion pairs one group with one course.
        SBCriterionDTO GroupCriterion(string group, string course) => new()
        {
            IsGroupFirst = true,
            CriterionStudentGroups = new List<SBCriterionStudentGroupDTO> { new() { ExtId = group } },
            CriterionCourseEvents = new List<SBCriterionCourseEventDTO> { new() { ExtId = course } }
        };
        var mapper = new ScheduleMapper(Options.Create(new BackendApiConfig { BaseUrl = "http://127.0.0.1:5080" }), new FixedClock(DateTime.Now));

        var criteria = mapper.Map(new SBStudentGroupAndCourseEventsDTO
        {
            ScheduleUrlKey = "key",
            CourseEvents = new List<SBCourseEventWithGroupsDTO>(),
            StudentGroups = new List<SBStudentGroupWithCourseEventsDTO> { Group(1, "P"), Group(2, "S", parent: 1) },
            SavedCriteria = new List<SBCriterionDTO> { GroupCriterion("P", "C1"), GroupCriterion("S", "C2") }
        });

        // The sub group S is nested under P, not listed as a second top-level group.
        var parent = criteria.Groups.Single();
        var subGroup = parent.SubGroups.Single();
        Assert.Equal(new[] { true, false }, parent.Courses.Select(x => x.SavedInUserCriteria));
        // Saved marks stay per group: P marks only C1 and S marks only C2, even though both groups
        // hold the same courses.
        Assert.Equal(new[] { false, true }, subGroup.Courses.Select(x => x.SavedInUserCriteria));
        Assert.Equal(new[] { "P", "S" }, criteria.SelectedGroupsAndSubGroups.Select(x => x.ExtId));
        // The iCal URL is the backend base URL, then /api/scheduleproxy/v1/ical/, then the
        // ScheduleUrlKey.
        Assert.Equal("http://127.0.0.1:5080/api/scheduleproxy/v1/ical/key", criteria.ICalUrl);
    }

    [Fact]
    public void AScheduleEventResponseWithoutResultsMapsToNoEvents()
    {
        var mapper = new ScheduleMapper(Options.Create(new BackendApiConfig { BaseUrl = "http://127.0.0.1:5080" }), new FixedClock(DateTime.Now));

        // A response whose Results is unset must map to an empty collection.
        Assert.Empty(mapper.Map(new GenericRestResponseDTOScheduleEventObject()));
    }
}
