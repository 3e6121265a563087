/*
 * Backs a modal course search page. The search command reloads the first page of a paged
 * collection, whose loader calls the schedule service with the current query and maps each
 * returned course to a card. The close command pops the modal.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Prirobex.Business;
using Prirobex.Business.Models;
using Prirobex.Extensions;
using Prirobex.Presentation.Mappers;
using Prirobex.Presentation.ViewModels.Base;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Prirobex.Presentation.ViewModels
{
    public partial class ScheduleSearchCoursePageViewModel : ViewModelBase
    {
        private readonly ScheduleService _scheduleService;
        private readonly ScheduleViewModelMapper _viewModelMapper;

        [ObservableProperty]
        private string _searchQuery = string.Empty;

        [ObservableProperty]
        private bool _showResultsHeader;

        public OffsetPagedCollectionLoader<ScheduleCourseCardViewModel> SearchResult { get; }

        public ScheduleSearchCoursePageViewModel(ScheduleService scheduleService, ScheduleViewModelMapper viewModelMapper)
        {
            _scheduleService = scheduleService;
            _viewModelMapper = viewModelMapper;

            // Pages of 20 items are requested through Loader below.
            SearchResult = new(20, Loader);
        }

        [RelayCommand]
        private static async Task CloseAsync()
        {
            await Shell.Current.Navigation.PopModalAsync();
        }

        [RelayCommand]
        private async Task SearchAsync()
        {
            await SearchResult.LoadFirstPageAsync();
        }

        private async Task<(IEnumerable<ScheduleCourseCardViewModel> Items, bool HasMore)> Loader(int offset, int limit,
            CancellationToken cancellationToken)
        {
            // The results header is switched on for any search attempt, blank ones included.
            ShowResultsHeader = true;
            // A blank or whitespace-only query returns an empty page without calling the service.
            if (string.IsNullOrWhiteSpace(SearchQuery))
                return (new List<ScheduleCourseCardViewModel>(), false);
            var result = await _scheduleService.SearchCourseAsync(SearchQuery, offset, limit, cancellationToken);
            // HasMore is false in every case, so the collection is told no further page follows
            // this one.
            return (result.Courses.Select(course => _viewModelMapper.MapForSearchCoursePage(course)), false);
        }
    }
}
