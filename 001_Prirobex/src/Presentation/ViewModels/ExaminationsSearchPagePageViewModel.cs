/*
 * Searches exams by free text and shows the matches as cards, one page at a time. The search
 * command asks Examinations for its first page, and Examinations calls Loader with an offset and a
 * limit. Loader queries the exam service with the current SearchQuery and turns each exam found
 * into a card through the mapper.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Prirobex.Business;
using Prirobex.Presentation.Mappers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Prirobex.Presentation.ViewModels
{
    public partial class ExaminationsSearchPagePageViewModel : ViewModelBase
    {
        private readonly TalExamService _talExamService;
        private readonly ExaminationViewModelsMapper _examinationViewModelsMapper;

        [ObservableProperty]
        private string _searchQuery = string.Empty;

        [ObservableProperty]
        private bool _showResultsHeader;

        public PagedCollectionLoader<ExaminationCardViewModel> Examinations { get; }

        public ExaminationsSearchPagePageViewModel(TalExamService talExamService, ExaminationViewModelsMapper examinationViewModelsMapper)
        {
            _talExamService = talExamService;
            _examinationViewModelsMapper = examinationViewModelsMapper;

            // Pages hold 20 results. The service pages exam sittings, while a card groups the related
            // sittings of one exam, so the next page starts after the sittings the cards so far hold.
            Examinations = new(20, (clear, loaded, limit, cancellationToken) =>
                Loader(clear ? 0 : loaded.Sum(card => card.EventIds.Count()), limit, cancellationToken));
        }

        [RelayCommand]
        private async Task SearchAsync()
        {
            await Examinations.LoadFirstPageAsync();
        }

        private async Task<(IEnumerable<ExaminationCardViewModel> Items, bool HasMore)> Loader(int offset, int limit,
            CancellationToken cancellationToken)
        {
            // The header shows as soon as any search runs. An empty or blank query still shows it,
            // with no cards and no further pages.
            ShowResultsHeader = true;
            if (string.IsNullOrWhiteSpace(SearchQuery))
                return (new List<ExaminationCardViewModel>(), false);
            var result = await _talExamService.SearchExaminationsAsync(SearchQuery, offset, limit, cancellationToken);
            // Whether more pages follow is left to the service's HasMore flag.
            return (result.Examinations.Select(exam => _examinationViewModelsMapper.MapCard(exam)), result.HasMore);
        }
    }
}
