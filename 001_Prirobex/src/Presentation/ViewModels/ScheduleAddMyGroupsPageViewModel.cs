/*
 * Feeds a page that lists the user's groups. The constructor sets one fixed related-content entry
 * that opens group search, and the group list is rebuilt whenever Criteria changes. On each
 * change, every mapped group and subgroup is marked by matching its ExtId against the criteria's
 * selected groups and subgroups.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Prirobex.Business.Models;
using Prirobex.Extensions;
using Prirobex.I18n;
using Prirobex.Presentation.Mappers;
using Prirobex.Presentation.Tools;
using Prirobex.Presentation.ViewModels.Base;
using System.Collections.ObjectModel;

namespace Prirobex.Presentation.ViewModels;

public partial class ScheduleAddMyGroupsPageViewModel : ViewModelBase
{
	private readonly ScheduleViewModelMapper _viewModelMapper;

	public ObservableCollection<ScheduleGroupCardViewModel> MyGroups { get; } = new();
	public RelatedContentListViewModel RelatedContent { get; } = new(); // NOTE: This isn't populated from API, but declared as a property here for data bindings

	[ObservableProperty]
	private MyScheduleCriteria _criteria;

	public ScheduleAddMyGroupsPageViewModel(ScheduleViewModelMapper viewModelMapper)
	{
		_viewModelMapper = viewModelMapper;
		SetRelatedContent();
	}

	private void SetRelatedContent()
	{
		var data = new List<RelatedContentListItemViewModel>
		{
			new()
			{
				Icon = EvdevanIcon.Search,
				Title = I18N.Translate("Schedule_ManagePage_Actions_SearchGroupTitle"),
				SubTitle = I18N.Translate("Schedule_ManagePage_Actions_SearchGroupSubTitle"),
				TargetAction = () => Shell.Current.GoToScheduleSearchGroupPage(),
			},
		};

		RelatedContent.Items.ClearAndAddItems(data);
	}

	partial void OnCriteriaChanged(MyScheduleCriteria value)
	{
		// A null mapper result becomes an empty list, so the loop is skipped.
		List<ScheduleGroupCardViewModel> viewModels = _viewModelMapper.MapGroupsForAddMyGroupsPage(value)
			?.ToList() ?? Array.Empty<ScheduleGroupCardViewModel>().ToList();

		foreach (ScheduleGroupCardViewModel group in viewModels)
		{
			// The == true turns a null criteria into false rather than null. With value null,
			// every group and subgroup ends up unsaved.
			group.SavedInUserCriteria = value?.SelectedGroupsAndSubGroups.Any(c => c.ExtId == group.ExtId) == true;

			foreach (ScheduleSubGroupSelectionViewModel subGroup in group.SubGroupViewModels)
			{
				subGroup.SavedInUserCriteria = value?.SelectedGroupsAndSubGroups.Any(c => c.ExtId == subGroup.ExtId) == true;
			}

			// Must run after the subgroup loop, because it reads the flags set there. A group that
			// is not saved itself but has one saved subgroup still counts here.
			group.GroupOrSubGroupSavedInUserCriteria = group.SavedInUserCriteria || group.SubGroupViewModels.Any(subGroup => subGroup.SavedInUserCriteria);
		}

		MyGroups.ClearAndAddItems(viewModels);
	}
}
