/*
 * Builds the per-exam special-need choices for the user and saves a selection. It fetches all the
 * user's special needs once, then for each exam DTO keeps those whose ids the exam lists as
 * possible, and the mapper marks the saved ones. Saving goes through the gateway and then clears
 * the cached exams.
 */
using Prirobex.Backend;
using Prirobex.Backend.BackendApiClient.Generated.Models;
using Prirobex.Business.Mappers;
using Prirobex.Business.Models;
using Prirobex.Data;

namespace Prirobex.Business;

public class TalSpecialNeedService
{
    private ITalExamGateway TalExamGateway { get; }
    private ExamRepository ExamRepository { get; }

    public TalSpecialNeedService(ITalExamGateway talExamGateway, ExamRepository examRepository)
    {
        TalExamGateway = talExamGateway;
        ExamRepository = examRepository;
    }

    public async Task<List<ExaminationSpecialNeedForExam>> GetMySpecialNeedsForExams(IList<TALExamDTO> talExamDtos, CancellationToken cancellationToken = default)
    {
        List<TALSpecialNeed> allMySpecialNeeds = await GetAllMySpecialNeeds(cancellationToken);

        List<ExaminationSpecialNeedForExam> result = new();

        foreach (TALExamDTO talExamDto in talExamDtos)
        {
            IList<int?>? possible = talExamDto.PnrPossibleSpecialNeedStudentIdResult;
            IList<int?>? saved = talExamDto.PnrSavedSpecialNeedStudentIdResult;

            // DTOs without an event id or a possible-id list are skipped. The result can therefore
            // be shorter than the input, and the caller's lookup by event id yields null for those
            // exams.
            if (talExamDto.EVENTID.HasValue && possible != null)
            {
                // For example, possible ids [3, 5] checked against needs with ids 3, 4 and 5 keep
                // 3 and 5.
                IEnumerable<TALSpecialNeed> specialNeedsForThisExamEvent = allMySpecialNeeds.Where(x => possible.Contains(x.SPECIALNEEDSTUDENTID));

                result.Add(new ExaminationSpecialNeedForExam
                {
                    EventId = talExamDto.EVENTID!.Value,
                    Items = TalExamSpecialNeedsMapper.Map(specialNeedsForThisExamEvent, saved),
                });
            }
        }

        return result;
    }

    private async Task<List<TALSpecialNeed>> GetAllMySpecialNeeds(CancellationToken cancellationToken = default)
    {
        GenericRestResponseDTOTALSpecialNeedTerminObject response = await TalExamGateway.GetMySpecialNeedsAsync(cancellationToken);

        // Each response result carries its own list of needs; SelectMany flattens them into one
        // list that is searched for every exam.
        return response.Results.SelectMany(x => x.SpecialNeeds).ToList();
    }

    public async Task<ExaminationSaveSpecialNeedsResult> Save(int eventId, IEnumerable<int> specialNeedStudentIds, CancellationToken cancellationToken = default)
    {
        GenericRestResponseDTOTALExamDTOTALSaveExamSpecialNeedsResult response = await TalExamGateway.SaveSpecialNeedsAsync(eventId, specialNeedStudentIds, cancellationToken);

        // Nullify cached exams
        await ExamRepository.ClearMyExamsAsync();

        return TalExamSpecialNeedsMapper.Map(response);
    }
}
