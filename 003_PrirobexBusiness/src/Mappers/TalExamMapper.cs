/*
 * Converts backend exam DTOs and booking responses into the business exam models. Each Examination
 * takes its exam-level fields from one DTO and holds one ExaminationOccurrence per DTO it covers.
 * Suggested exams are merged by their shared related-id lists, while booked and pre-booked exams
 * map one DTO to one Examination. Booking, unbooking and computer-request responses are reduced to
 * a result code through TalExamResultCodesMapper. For registrations, the matching booked or
 * pre-booked row is also picked out of the results. The injected clock is read only to stamp
 * LastUpdated on MyExams.
 */
using Prirobex.Backend.BackendApiClient.Generated.Models;
using Prirobex.Business.Models;
using Prirobex.Commons;

namespace Prirobex.Business.Mappers;

public class TalExamMapper
{
    private readonly IClock _clock;

    public TalExamMapper(IClock clock)
    {
        _clock = clock;
    }

    /// <summary>
    /// Only suggested exams are grouped on related ids. A null DTO list on any of the three
    /// properties becomes an empty list.
    /// </summary>
    public MyExams Map(TALMyExamsV3DTO myDto)
    {
        var bookedExams = Map(myDto.BookedExams, false);
        var preBookedExams = Map(myDto.PreBookings, false);
        var suggestedExams = Map(myDto.SuggestedExams, true);

        return new MyExams
        {
            BookedExams = bookedExams,
            SuggestedExams = suggestedExams,
            PreBookings = preBookedExams,
            LastUpdated = _clock.UtcNow
        };
    }

    /// <summary>
    /// A null input gives an empty list rather than null, so callers can enumerate the result
    /// without checking.
    /// </summary>
    public static List<Examination> Map(IList<TALExamDTO>? exams, bool groupOnRelatedIds)
    {
        if (exams is null)
            return new List<Examination>();

        if (!groupOnRelatedIds)
            return MapWithoutGrouping(exams);

        return MapWithGrouping(exams);
    }

    /// <summary>
    /// registeredEventId picks which result row is reported as BookedExam. If the metadata is
    /// missing, the code is null, both exam lists are empty and BookedExam is null.
    /// </summary>
    public static ExaminationRegisterResult Map(GenericRestResponseDTOTALExamDTOTALBookingResult response, int registeredEventId)
    {
        var backendResultCode = response.Metadata?.CustomResult?.BookingResultCode;
        var isRegistered = response.Metadata?.CustomResult?.Registered ?? null;
        // Null limiting or suggestion lists are replaced with empty ones before mapping, so the
        // result always carries lists.
        var limitingExams = MapWithoutGrouping(response.Metadata?.CustomResult?.LimitingExams ?? new List<TALExamDTO>())!;
        var otherExamSuggestions = MapWithoutGrouping(response.Metadata?.CustomResult?.OtherExamSuggestions ?? new List<TALExamDTO>())!;
        var registeredExam = (TALExamDTO?)null;

        // Booked results match on IsPnrBooked and pre-booked results (of any pre-booking kind) on
        // IsPnrPreBooked, each for the requested event id. Any other result code leaves BookedExam null.
        if (backendResultCode == TALBookingResultCode.DoneBookedStudent || backendResultCode == TALBookingResultCode.ErrorAlreadyBooked)
            registeredExam = response.Results?.FirstOrDefault(x => x.IsPnrBooked == true && x.EVENTID == registeredEventId);

        if (backendResultCode == TALBookingResultCode.DonePreBookedStudent || backendResultCode == TALBookingResultCode.ErrorAlreadyPrebooked ||
            backendResultCode == TALBookingResultCode.DonePreBookedNotRegisteredStudent || backendResultCode == TALBookingResultCode.DonePreBookedMissingPrerequisitesStudent)
            registeredExam = response.Results?.FirstOrDefault(x => x.IsPnrPreBooked == true && x.EVENTID == registeredEventId);

        return new ExaminationRegisterResult
        {
            ExaminationRegisterResultCode = TalExamResultCodesMapper.Map(backendResultCode),
            BookedExam = MapOne(registeredExam),
            IsStudentRegisteredToCourse = isRegistered,
            OtherExamSuggestions = otherExamSuggestions,
            LimitingExams = limitingExams
        };
    }

    /// <summary>
    /// Only the unbooking result code is carried over, and the exam rows in the response are not
    /// read; the two computer-request mappings below work the same way.
    /// </summary>
    public static ExaminationUnregisterResult Map(GenericRestResponseDTOTALExamDTOTALUnbookingResult response)
    {
        var resultCode = response.Metadata?.CustomResult?.UnbookingResultCode;

        return new ExaminationUnregisterResult
        {
            ExaminationUnregisterResultCode = TalExamResultCodesMapper.Map(resultCode),
        };
    }

    public ExaminationComputerBookingResult Map(GenericRestResponseDTOTALExamDTOTALComputerBookingResult response)
    {
        var backendResultCode = response.Metadata?.CustomResult?.ComputerBookingResultCode;

        return new ExaminationComputerBookingResult
        {
            ExaminationComputerBookingResultCode = TalExamResultCodesMapper.Map(backendResultCode),
        };
    }

    public ExaminationComputerUnBookingResult Map(GenericRestResponseDTOTALExamDTOTALComputerUnbookingResult response)
    {
        var backendResultCode = response.Metadata?.CustomResult?.ComputerUnbookingResultCode;

        return new ExaminationComputerUnBookingResult
        {
            ExaminationComputerUnBookingResultCode = TalExamResultCodesMapper.Map(backendResultCode),
        };
    }

    /// <summary>
    /// The list must not be empty, because First throws on an empty sequence. Exam-level fields
    /// come from the first DTO, and each DTO adds one occurrence in list order.
    /// </summary>
    public static Examination? MapGrouping(IList<TALExamDTO> grouping)
    {
        return Map(grouping.First(), grouping.Select(MapOccurrence).ToList());
    }

    /// <summary>
    /// MapOne returns null only for a null entry, and OfType drops those nulls from the list.
    /// </summary>
    private static List<Examination> MapWithoutGrouping(IList<TALExamDTO> exams)
    {
        return exams.Select(MapOne)
            .OfType<Examination>()
            .ToList();
    }

    /// <summary>
    /// Grouped exams come first, followed by the ungrouped ones in input order. Example: DTOs 1 and
    /// 2 both carry related ids [1,2] and DTO 3 has none. This gives one group [1,2], so one
    /// Examination with two occurrences, then DTO 3 mapped alone.
    /// </summary>
    private static List<Examination> MapWithGrouping(IList<TALExamDTO> exams)
    {
        var newList = new List<Examination>();
        // Matched DTOs are removed from this copy, so a DTO whose id appears in two groups is
        // taken only by the first group and is never duplicated.
        var workingCopy = new List<TALExamDTO>(exams);

        // Members of a group each carry the same id list, so Distinct collapses them into one
        // group. Lists holding the same ids in a different order count as separate groups.
        var eventIdGroups = exams
            .Where(x => x.RelatedExamIds.Any())
            .Select(x => x.RelatedExamIds)
            .Distinct(new IntListEqualityComparer())
            .ToList();

        foreach (var eventIdGroup in eventIdGroups)
        {
            var groupedExams = workingCopy
                .Where(x => eventIdGroup.Contains(x.EVENTID))
                .ToList();

            // A group can match nothing when its ids were already taken by an earlier group or
            // belong to no DTO in this list.
            if (groupedExams.Count == 0)
                continue;

            groupedExams.ForEach(x => workingCopy.Remove(x));
            var grouping = MapGrouping(groupedExams)!;

            newList.Add(grouping);
        }

        // Resten
        var leftOvers = workingCopy
            .Select(MapOne)
            .OfType<Examination>();

        newList.AddRange(leftOvers);

        return newList;
    }

    /// <summary>
    /// Two lists are equal only when they have the same length and the same value at each position.
    /// Two null elements compare equal.
    /// </summary>
    private class IntListEqualityComparer : IEqualityComparer<IList<int?>>
    {
        public bool Equals(IList<int?>? list1, IList<int?>? list2)
        {
            if (ReferenceEquals(list1, null) && ReferenceEquals(list2, null)) return true;
            if (ReferenceEquals(list1, null) || ReferenceEquals(list2, null)) return false;
            if (list1.Count != list2.Count) return false;

            return !list1.Where((t, i) => t != list2[i]).Any();
        }

        public int GetHashCode(IList<int?> obj)
        {
            // XOR of element hashes ignores order, so [1,2] and [2,1] share a hash while Equals
            // still tells them apart. Pairs cancel out, so [5,5] hashes to 0.
            return obj.Aggregate(0, (current, item) => current ^ item.GetHashCode());
        }
    }

    private static Examination? MapOne(TALExamDTO? exam)
    {
        if (exam == null)
        {
            return null;
        }

        var items = new List<ExaminationOccurrence> { MapOccurrence(exam) };

        return Map(exam, items);
    }

    private static ExaminationOccurrence MapOccurrence(TALExamDTO exam)
    {
        // Room names are trimmed here because MapMyRoom matches them against the trimmed locale
        // name. Null AssignedRooms gives an empty list.
        var assignedRooms = exam.AssignedRooms?.Select(x => new ExaminationRoom
        {
            Name = x.Room!.Trim(),
            IsPremises = x.IsPremises,
            MapLink = x.RoomMapLink
        }).ToList() ?? new List<ExaminationRoom>();

        // The parsed date is used only when IsPnrBooked is true and parsing gives a value, and its
        // time of day is dropped.
        var bookedByMeDate = TalDateTimeMapper.MapDateTime(exam.PnrBookedDateTimeString);

        // ExtendedExamEndTime adds the extra minutes as hours to TIMETO, so 90 extra minutes adds
        // 1.5. A null TIMETO makes the sum null.
        return new ExaminationOccurrence
        {
            EventId = exam.EVENTID,
            LocationCity = exam.LOCALITY,
            LocationRooms = assignedRooms,
            LocationMyRoom = MapMyRoom(exam.LOCALE, exam.LOCALEMapLink, assignedRooms),
            ExamDate = TalDateTimeMapper.MapDateOnly(exam.DATUM),
            IsBookable = exam.IsBookable ?? false,
            IsBookableInFuture = exam.IsBookableInFuture ?? false,
            IsBookedByMe = exam.IsPnrBooked ?? false,
            IsFullyBooked = exam.IsFullyBooked ?? false,
            IsGroupedExam = (exam.GROUPNR ?? 0) > 0,
            IsMaxPlatsExam = (exam.MAXNUMBER ?? 0) > 0,
            IsMaxPlatsPreBookedByMe = exam is { IsPnrPreBooked: true, PreBookedType.IsMaxPlats: true },
            BookedByMeDate = exam.IsPnrBooked == true && bookedByMeDate.HasValue ? DateOnly.FromDateTime(bookedByMeDate.Value) : null,
            IsUnBookable = exam.IsUnbookable ?? false,
            IsCancelled = exam.IsCancelled ?? false,
            IsLast = (exam.ISFINAL ?? 0) == 3,
            IsSecondToLast = (exam.ISFINAL ?? 0) == 2,
            RegistrationPeriodStartDate = TalDateTimeMapper.MapDateOnly(exam.STARTDATE),
            RegistrationPeriodEndDate = TalDateTimeMapper.MapDateOnly(exam.ENDDATE),
            ExamStartTime = exam.TIMEFROM,
            ExamEndTime = exam.TIMETO,
            ExtendedExamEndTime = (double?)exam.TIMETO + (exam.PnrExtendedTimeInMinutes.HasValue ? exam.PnrExtendedTimeInMinutes.Value / 60.0 : 0d),
            ShowRequestComputer = exam.ShowRequestComputer ?? false,
            CanRequestComputer = exam.CanRequestComputer ?? false,
            IsComputerRequestedByMe = exam.IsPnrRequestingComputer ?? false
        };
    }

    /// <summary>
    /// Null, empty or whitespace-only names give null. The map link of an assigned room with the
    /// same trimmed name is preferred over the DTO's own link.
    /// </summary>
    private static ExaminationRoom? MapMyRoom(string? myRoomName, string? myRoomLink, List<ExaminationRoom> assignedRooms)
    {
        myRoomName = myRoomName?.Trim();

        if (string.IsNullOrEmpty(myRoomName?.Trim()))
        {
            return null;
        }

        var hit = assignedRooms.FirstOrDefault(x => x.Name == myRoomName);

        return new ExaminationRoom
        {
            Name = myRoomName,
            MapLink = hit?.MapLink ?? myRoomLink
        };
    }

    /// <summary>
    /// Only exam-level fields are set here, and the caller supplies the occurrence list.
    /// </summary>
    private static Examination? Map(TALExamDTO exam, List<ExaminationOccurrence> items)
    {
        if (exam is null)
        {
            return null;
        }

        return new Examination
        {
            ExaminationCode = exam.TESTCODE,
            ExaminationNameSv = exam.PROVBENAMNS,
            ExaminationNameEn = exam.PROVBENAMNE,
            CourseCode = exam.COURSECODE,
            CourseNameSv = exam.KURSBENAMNS,
            CourseNameEn = exam.KURSBENAMNE,
            Credits = exam.PROVPOANG,
            StudentInfo = exam.STUDENTINFO,
            Items = items,
        };
    }
}
