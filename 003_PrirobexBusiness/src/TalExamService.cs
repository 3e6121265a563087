/*
 * Provides the business layer's exam operations: loading the user's exams, searching, loading a
 * single exam, registering, unregistering and booking computers through the exam gateway, with
 * each reply mapped to a business model. The user's exams are cached in the repository for five
 * minutes. Every call here that changes bookings clears that cache, so the next read goes to the
 * backend. A static semaphore shared by all instances guards reading, refreshing and clearing the
 * cache. Special-need details come from TalSpecialNeedService and are attached to each exam
 * occurrence by event id.
 */
using Prirobex.Backend;
using Prirobex.Backend.BackendApiClient.Generated.Models;
using Prirobex.Backend.Mock;
using Prirobex.Business.Mappers;
using Prirobex.Business.Models;
using Prirobex.Commons;
using Prirobex.Data;

namespace Prirobex.Business;

public class TalExamService
{
    private IClock Clock { get; }
    private ITalExamGateway TalExamGateway { get; }
    private ExamRepository ExamRepository { get; }
    private TalExamMapper TalExamMapper { get; }
    private TalSpecialNeedService TalSpecialNeedService { get; }

    public TalExamService(IClock clock, ITalExamGateway talExamGateway, ExamRepository examRepository, TalExamMapper talExamMapper, TalSpecialNeedService talSpecialNeedService)
    {
        Clock = clock;
        TalExamGateway = talExamGateway;
        ExamRepository = examRepository;
        TalExamMapper = talExamMapper;
        TalSpecialNeedService = talSpecialNeedService;
    }

    /// <summary>
    /// Static, so every instance shares one gate; a count of one makes cache read-and-refresh and
    /// cache clearing mutually exclusive. SemaphoreSlim is not reentrant, so code that holds it
    /// must not call InvalidateMyExamsAsync.
    /// </summary>
    private static SemaphoreSlim GetMyExamsLock { get; } = new(1);

    public async Task<MyExams> GetMyExamsAsync(bool refresh = false, CancellationToken cancellationToken = default)
    {
        await GetMyExamsLock.WaitAsync(cancellationToken);
        try
        {
            MyExams? myExams = null;
            // With refresh set, the cache is skipped entirely; otherwise a cached value is used
            // only if it passes IsExpired below.
            if (!refresh && ExamRepository.HasMyExams()) myExams = await ExamRepository.GetMyExamsAsync();

            // Fetch and save both happen inside the lock, so concurrent callers wait and then read
            // the freshly saved value instead of each calling the backend.
            if (myExams == null || IsExpired(myExams))
            {
                myExams = await GetMyExamsFromBackendAsync(cancellationToken);
                await ExamRepository.SaveMyExamsAsync(myExams);
            }

            return myExams;
        }
        finally
        {
            GetMyExamsLock.Release();
        }
    }

    private async Task<MyExams> GetMyExamsFromBackendAsync(CancellationToken cancellationToken = default)
    {
        TALMyExamsV3DTO myExamDto = await TalExamGateway.GetMyExamsAsync(cancellationToken);
        MyExams mappedMyExams = TalExamMapper.Map(myExamDto);

        // Suggestions
        if (MockCommons.ShouldMockExamSuggestions)
        {
            // When the mock flag is set, suggestions come from a fixed search for course code
            // "770G03" limited to one result. A mapping failure is written to the console and
            // leaves SuggestedExams unset without failing the whole call.
            GenericRestResponseDTOTALExamDTOObject searchResult = await TalExamGateway.SearchExamByCourseCodeAsync("770G03", 0, 1, cancellationToken);

            try
            {
                mappedMyExams.SuggestedExams = TalExamMapper.Map(searchResult.Results, true);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
        }

        // Special needs
        List<TALExamDTO> registrations = myExamDto.BookedExams.Concat(myExamDto.PreBookings).ToList();
        // Special needs are fetched only when at least one booked or pre-booked DTO has saved
        // special-need ids, which avoids the extra backend call otherwise.
        bool haveSpecialNeedPossibilities = registrations.Any(x => x.PnrSavedSpecialNeedStudentIdResult?.Any() == true);
        if (haveSpecialNeedPossibilities)
        {
            List<ExaminationSpecialNeedForExam> specialNeedsForExams = await TalSpecialNeedService.GetMySpecialNeedsForExams(registrations, cancellationToken);
            // Matching is by event id, so each mapped booking and pre-booking receives the entry
            // built from the DTO with the same event id.
            foreach (Examination exam in mappedMyExams.BookedExams.Concat(mappedMyExams.PreBookings)) AddSpecialNeedsInfo(specialNeedsForExams, exam, cancellationToken);
        }

        return mappedMyExams;
    }

    private bool IsExpired(MyExams myExams)
    {
        // Expired when LastUpdated is more than five minutes before Clock.UtcNow. For example,
        // data updated at 10:00 is reused at 10:05 and refetched at 10:05:01.
        return myExams != null ? (Clock.UtcNow - myExams.LastUpdated).TotalMinutes > 5 : true;
    }

    public async Task<ExamSearchResult> SearchExaminationsAsync(string searchQuery, int offset, int limit, CancellationToken cancellationToken)
    {
        GenericRestResponseDTOTALExamDTOObject searchResponse = await TalExamGateway.SearchExamByCourseCodeAsync(searchQuery, offset, limit, cancellationToken);
        ExamSearchResult searchResult = new()
        {
            Examinations = TalExamMapper.Map(searchResponse.Results, true)
        };

        // HasMore is true only when both values exist and offset plus count is below the total.
        // For example, offset 20, count 10 and total 45 gives 30 < 45, so more pages remain; a
        // missing value gives false.
        long? totalNoOfResultSoFar = searchResponse.Metadata.Resultset.Offset + searchResponse.Metadata.Resultset.Count;
        long? totalNoOfResults = searchResponse.Metadata.Resultset.TotalResultCount;
        searchResult.HasMore = totalNoOfResultSoFar.GetValueOrDefault() < totalNoOfResults.GetValueOrDefault() && totalNoOfResultSoFar.HasValue && totalNoOfResults.HasValue;

        return searchResult;
    }

    public async Task<Examination> GetExaminationAsync(int eventId, CancellationToken cancellationToken = default)
    {
        GenericRestResponseDTOTALExamDTOObject response = await TalExamGateway.GetExamByIdAsync(eventId, cancellationToken);
        Examination examination = TalExamMapper.MapGrouping(response.Results);

        // Here the check uses the possible special-need ids, so needs are attached whenever the
        // student could choose any, not only when some are already saved.
        bool haveSpecialNeedPossibilities = response.Results.Any(x => x.PnrPossibleSpecialNeedStudentIdResult?.Any() == true);
        if (haveSpecialNeedPossibilities)
        {
            List<ExaminationSpecialNeedForExam> specialNeedsForExams = await TalSpecialNeedService.GetMySpecialNeedsForExams(response.Results, cancellationToken);
            AddSpecialNeedsInfo(specialNeedsForExams, examination, cancellationToken);
        }

        return examination;
    }

    public async Task<ExaminationRegisterResult> RegisterExamAsync(int eventId, string testCode, string courseCode, bool isPreRegister, CancellationToken cancellationToken = default)
    {
        GenericRestResponseDTOTALExamDTOTALBookingResult response;
        // The pre-register flag only picks the gateway call; both replies share one type and the
        // same mapping, which also receives the event id.
        if (isPreRegister)
            response = await TalExamGateway.PreRegisterExamAsync(eventId, testCode, courseCode, cancellationToken);
        else
            response = await TalExamGateway.RegisterExamAsync(eventId, testCode, courseCode, cancellationToken);

        // Invalidate cache
        await InvalidateMyExamsAsync(cancellationToken);

        return TalExamMapper.Map(response, eventId);
    }

    public async Task<ExaminationUnregisterResult> UnRegisterExamAsync(int eventId, CancellationToken cancellationToken = default)
    {
        GenericRestResponseDTOTALExamDTOTALUnbookingResult response = await TalExamGateway.UnRegisterExamAsync(eventId, cancellationToken);

        // Invalidate cache
        await InvalidateMyExamsAsync(cancellationToken);

        return TalExamMapper.Map(response);
    }

    public async Task<ExaminationComputerBookingResult> BookComputerForExamAsync(int eventId, CancellationToken cancellationToken = default)
    {
        GenericRestResponseDTOTALExamDTOTALComputerBookingResult response = await TalExamGateway.BookComputerForExamAsync(eventId, cancellationToken);

        // Invalidate cache
        await InvalidateMyExamsAsync(cancellationToken);

        return TalExamMapper.Map(response);
    }

    public async Task<ExaminationComputerUnBookingResult> UnbookComputerForExamAsync(int eventId, CancellationToken cancellationToken = default)
    {
        GenericRestResponseDTOTALExamDTOTALComputerUnbookingResult response = await TalExamGateway.UnbookComputerForExamAsync(eventId, cancellationToken);

        // Invalidate cache
        await InvalidateMyExamsAsync(cancellationToken);

        return TalExamMapper.Map(response);
    }

    private async Task InvalidateMyExamsAsync(CancellationToken cancellationToken = default)
    {
        // Taking the same lock as GetMyExamsAsync keeps the clear from landing between another
        // call's backend fetch and its save. Without it, the cache could be refilled with data
        // from before the change.
        await GetMyExamsLock.WaitAsync(cancellationToken);
        try
        {
            await ExamRepository.ClearMyExamsAsync();
        }
        finally
        {
            GetMyExamsLock.Release();
        }
    }

    #region -- Private Methods ---

    private void AddSpecialNeedsInfo(List<ExaminationSpecialNeedForExam> specialNeedsForExams, Examination examination, CancellationToken cancellationToken = default)
    {
        foreach (ExaminationOccurrence item in examination.Items)
        {
            // FirstOrDefault leaves SpecialNeeds null for occurrences with no matching event id
            // and replaces any value set earlier.
            item.SpecialNeeds = specialNeedsForExams.FirstOrDefault(x => x.EventId == item.EventId);
        }
    }

    #endregion
}
