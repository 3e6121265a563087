/*
 * Backs a modal group search page. Its search command reloads the first page of a paged
 * collection, and the loader queries the schedule service with the current text, turning each
 * group into a card. Closing pops the modal.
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
    public partial class ScheduleSearchGroupPageViewModel : ViewModelBase
    {
        private readonly ScheduleService _scheduleService;
        private readonly ScheduleViewModelMapper _viewModelMapper;

        [ObservableProperty]
        private string _searchQuery = string.Empty;

        [ObservableProperty]
        private bool _showResultsHeader;

        public OffsetPagedCollectionLoader<ScheduleGroupCardViewModel> SearchResult { get; }

        public ScheduleSearchGroupPageViewModel(ScheduleService scheduleService, ScheduleViewModelMapper viewModelMapper)
        {
            _scheduleService = scheduleService;
            _viewModelMapper = viewModelMapper;

            // Requests results in pages of 20 through Loader.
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

        private async Task<(IEnumerable<ScheduleGroupCardViewModel> Items, bool HasMore)> Loader(int offset, int limit, CancellationToken cancellationToken)
        {
            // Shows the results header on every search, even an empty query.
            ShowResultsHeader = true;
            // Skips the service call for blank or whitespace text and yields no items.
            if (string.IsNullOrWhiteSpace(SearchQuery))
                return (new List<ScheduleGroupCardViewModel>(), false);
            var result = await _scheduleService.SearchGroupAsync(SearchQuery, offset, limit, cancellationToken);
            // Always reports HasMore as false, so only this page is offered to the collection.
            return (result.Groups.Select(group => _viewModelMapper.MapForSearchGroupPage(group)), false);
        }

    }
}
