/*
 * Turns backend special-need records into a two-level tree of parent needs with children, marking
 * the ones the student has saved. It also maps a save response to a business result code. Records
 * lacking a need id or a need-student id are dropped first. Records without a master id become
 * parents, and the rest are attached under the parent whose id matches their master id. One
 * generic builder fills the node fields for both parents and children.
 */
using Prirobex.Backend.BackendApiClient.Generated.Models;
using Prirobex.Business.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Prirobex.Business.Mappers
{
    public static class TalExamSpecialNeedsMapper
    {
        public static List<ExaminationSpecialNeed> Map(IEnumerable<TALSpecialNeed> talSpecialNeeds, 
            IList<int?> pnrSavedSpecialNeedStudentIds)
        {
            // ToList materializes the filtered input once, so the parent and child queries below
            // don't rerun the filter on the source.
            talSpecialNeeds = talSpecialNeeds
                .Where(x => x.SPECIALNEEDID.HasValue && x.SPECIALNEEDSTUDENTID.HasValue)
                .ToList();
            var talSpecialNeedParents = talSpecialNeeds.Where(x => x.MASTERSPECIALNEEDID == null);
            var talSpecialNeedChildren = talSpecialNeeds.Where(x => x.MASTERSPECIALNEEDID != null);

            var result = talSpecialNeedParents
                .Select(item => MapParent(item, pnrSavedSpecialNeedStudentIds))
                .ToList();

            foreach (var item in talSpecialNeedChildren)
            {
                // A child whose master id matches no parent is dropped without error. If several
                // parents share that id, only the first one gets the child. Children keep their
                // input order.
                result
                    .FirstOrDefault(x => x.SpecialNeedId == item.MASTERSPECIALNEEDID)?
                    .Children
                    .Add(MapChild(item, pnrSavedSpecialNeedStudentIds));
            }

            return result;
        }

        private static ExaminationSpecialNeed MapParent(TALSpecialNeed item, ICollection<int?> pnrSavedSpecialNeedStudentIds)
        {
            return Map<ExaminationSpecialNeed>(item, pnrSavedSpecialNeedStudentIds);
        }

        private static ExaminationSpecialNeedChild MapChild(TALSpecialNeed item, ICollection<int?> pnrSavedSpecialNeedStudentIds)
        {
            return Map<ExaminationSpecialNeedChild>(item, pnrSavedSpecialNeedStudentIds);
        }

        private static T Map<T>(TALSpecialNeed item, ICollection<int?> pnrSavedSpecialNeedStudentIdResult)
            where T : ExaminationSpecialNeedBase, new()
        {
            // A need counts as saved when its need-student id is in the given list. A null list
            // means nothing is saved.
            var isSaved = pnrSavedSpecialNeedStudentIdResult?.Contains(item.SPECIALNEEDSTUDENTID) ?? false;

            return new T()
            {
                SavedForMe = isSaved,
                SpecialNeedId = item.SPECIALNEEDID!.Value,
                SpecialNeedStudentId = item.SPECIALNEEDSTUDENTID!.Value,
                EnText = item.ENTEXT,
                SvText = item.SVTEXT,
                HasExtraText = item.HASEXTRATEXT.GetValueOrDefault(),
                ExtraText = item.EXTRATEXT,
                IsExtendedTimeItem = item.GrantsExtendedTime.GetValueOrDefault(),
            };
        }

        public static ExaminationSaveSpecialNeedsResult Map(GenericRestResponseDTOTALExamDTOTALSaveExamSpecialNeedsResult result)
        {
            // Only the save result code in the response metadata is read, and the rest of the
            // response is ignored.
            var resultCode = TalExamResultCodesMapper.Map(result.Metadata.CustomResult.SaveExamSpecialNeedsResultCode);
            
            return new ExaminationSaveSpecialNeedsResult() 
            {
                ResultCode = resultCode,
            };
        }
    }
}
