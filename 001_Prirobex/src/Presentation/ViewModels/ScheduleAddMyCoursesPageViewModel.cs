/*
 * Keeps MyCourses in step with Criteria. Each time the generated Criteria setter stores a
 * different value, the change hook asks the mapper for course items and refills the list with
 * them.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Prirobex.Business.Models;
using Prirobex.Extensions;
using Prirobex.Presentation.Mappers;
using Prirobex.Presentation.Services;
using Prirobex.Presentation.ViewModels.Base;
using System.Collections.ObjectModel;

namespace Prirobex.Presentation.ViewModels;

public partial class ScheduleAddMyCoursesPageViewModel : ViewModelBase
{
	private readonly ScheduleColorService _scheduleColorService;
	private readonly ScheduleViewModelMapper _viewModelMapper;

	/// <summary>
	/// Items are typed as object. ScheduleMyCoursesCardDataTemplateSelector picks a template only
	/// for ScheduleCourseCardViewModel items.
	/// </summary>
	public ObservableCollection<object> MyCourses { get; } = new();

	[ObservableProperty]
	private MyScheduleCriteria _criteria;

	public ScheduleAddMyCoursesPageViewModel
	(
		ScheduleColorService scheduleColorService,
		ScheduleViewModelMapper viewModelMapper
	)
	{
		_scheduleColorService = scheduleColorService;
		_viewModelMapper = viewModelMapper;
	}

	partial void OnCriteriaChanged(MyScheduleCriteria value)
	{
		// A null mapper result becomes an empty array, so ClearAndAddItems is never handed null.
		IEnumerable<object> courses = _viewModelMapper.MapCoursesForAddMyCoursesPage(value)
			?? Array.Empty<ScheduleCourseCardViewModel>();

		MyCourses.ClearAndAddItems(courses);
	}
}
