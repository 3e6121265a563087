/*
 * Backs the details page for one schedule group. Setting Group maps it for display and switches to
 * edit mode when the group or any of its subgroups is already saved in the user criteria.
 * InitAsync reads Group to build the selection list (main group first, then subgroups) and a
 * colored course list with one entry per course code, capped at ten. The save and remove commands
 * send group ids to ScheduleService, broadcast ScheduleUserCriteriaChanged, update stored colors
 * and close the modal stack; on failure they report the error and show a localized message.
 * IsLoading disables all three commands while a request is running.
 */
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Prirobex.Business;
using Prirobex.Business.Models;
using Prirobex.Commons;
using Prirobex.Extensions;
using Prirobex.I18n;
using Prirobex.Presentation.Mappers;
using Prirobex.Presentation.Models;
using Prirobex.Presentation.Services;
using Prirobex.Presentation.Tools;
using Prirobex.Presentation.ViewModels.Base;
using Prirobex.Util;
using Microsoft.Extensions.DependencyInjection;

namespace Prirobex.Presentation.ViewModels;

public partial class ScheduleGroupDetailsPageViewModel : ViewModelBase
{
    [ObservableProperty] private bool _hasSubGroups;
    [ObservableProperty] private bool _hasCourses;
    [ObservableProperty] private bool _showHasMoreCourses;
    [ObservableProperty] private LocalizedString _hasMoreCoursesLabel;

    /// <summary>
    /// Each change of IsLoading re-evaluates CanExecute on the three commands, so they are disabled
    /// for the duration of a save or remove request.
    /// </summary>
    [ObservableProperty] [NotifyCanExecuteChangedFor(nameof(SaveAddGroupCommand))] [NotifyCanExecuteChangedFor(nameof(SaveEditGroupCommand))] [NotifyCanExecuteChangedFor(nameof(RemoveGroupCommand))]
    private bool _isLoading;

    [ObservableProperty] private ScheduleGroupDetailViewModel _groupViewModel;

    [ObservableProperty] [NotifyPropertyChangedFor(nameof(ShowErrorMessage))] private LocalizedString _errorMessage;

    [ObservableProperty] private ScheduleGroup _group;

    [ObservableProperty] private bool _isNotInitialized = true;

    /// <summary>
    /// Only OnGroupChanged sets this, and it raises no change notification itself or for the Show*
    /// properties derived from it.
    /// </summary>
    private bool IsEditMode { get; set; }

    public bool ShowAddButton => !IsEditMode;

    /// <summary>
    /// In edit mode exactly one of this and ShowRemoveButton is true, chosen by HasMultipleCourses;
    /// in add mode both are false and only ShowAddButton is true.
    /// </summary>
    public bool ShowSaveAndDeleteButton => IsEditMode && (GroupViewModel?.HasMultipleCourses ?? false);

    public bool ShowRemoveButton => IsEditMode && ShowSaveAndDeleteButton == false;

    /// <summary>
    /// A null message means no error, so clearing ErrorMessage hides the error view through the
    /// NotifyPropertyChangedFor on _errorMessage.
    /// </summary>
    public bool ShowErrorMessage => _errorMessage != null;

    public string Origin { set; get; }

    public ObservableCollection<ScheduleGroupDetailsPageCourseItemViewModel> Courses { get; } = new();

    public ObservableCollection<ScheduleGroupSelectionViewModelBase> GroupSelection { get; } = new();

    private const int MaxNumberOfCoursesToShow = 10;
    private readonly ScheduleService _scheduleService;
    private readonly ScheduleViewModelMapper _scheduleViewModelMapper;
    private readonly ScheduleColorService _scheduleColorService;

    public ScheduleGroupDetailsPageViewModel(ScheduleService scheduleService, ScheduleViewModelMapper scheduleViewModelMapper, ScheduleColorService scheduleColorService)
    {
        _scheduleService = scheduleService;
        _scheduleViewModelMapper = scheduleViewModelMapper;
        _scheduleColorService = scheduleColorService;
    }

    partial void OnGroupChanged(ScheduleGroup value)
    {
        // Example: a group with SavedInUserCriteria false but one subgroup with it true still
        // gives IsEditMode true; a null group gives a null view model and add mode.
        GroupViewModel = value == null ? null : _scheduleViewModelMapper.MapForGroupDetailsPage(value);
        IsEditMode = value?.SavedInUserCriteria == true || (value != null && value.SubGroups.Any(subGroup => subGroup.SavedInUserCriteria));
    }

    public async Task InitAsync()
    {
        // Add a small delay such that both stack-slide-reveal animations are playing at the same time so it looks nice.
        await Task.Delay(20);

        // Group is read once into a local so every step below works on the same instance.
        var group = this.Group;
        if (group is not null)
        {
            var mainGroupViewModel = new ScheduleMainGroupSelectionViewModel(group);

            var subGroupViewModels = group.SubGroups
                .Select(x => new ScheduleSubGroupSelectionViewModel(x))
                .ToArray();

            // Puts the main group selection first, followed by the subgroups in their original
            // order.
            var groupSelectionViewModels = new ScheduleGroupSelectionViewModelBase[] { mainGroupViewModel }
                .Union(subGroupViewModels)
                .ToArray();

            // We assign viewmodels cleaned up.
            GroupSelection.ClearAndAddItems(groupSelectionViewModels);

            // Call make sure the values are correct
            UpdateSelectAllSelectedValue();
        }

        // Setting these flags on either side of the short delay lets the subgroup and course
        // sections appear one after the other.
        HasSubGroups = group != null && group.SubGroups.Any();

        await Task.Delay(20);

        HasCourses = group != null && group.Courses.Any();

        // Course codes are ordered the same way as the list below, and null codes are dropped by
        // OfType<string>, so every key that the lookup below needs has a color.
        var distinctCourseCodes = group?.Courses.OrderCourses().Select(c => c.CourseCode).OfType<string>().Distinct().ToArray() ?? Array.Empty<string>();
        var colorForCourseCodes = _scheduleColorService.GetColorForCourseCodes(distinctCourseCodes, isEditMode: IsEditMode, isGenerated: false);
        // Grouping by code keeps one item per course code, using the first course in OrderCourses
        // order, which means repeated entries for the same course appear once.
        var mappedCourses = group == null ? Array.Empty<ScheduleGroupDetailsPageCourseItemViewModel>() : group.Courses
            .OrderCourses()
            .Where(c => c.CourseCode != null)
            .GroupBy(c => c.CourseCode!)
            .Select(x => Map(x.First(), color: colorForCourseCodes[x.First().CourseCode!]))
            .ToArray();

        var courses = mappedCourses;

        // Example: 13 distinct codes show the first 10, and the label is formatted with "3". With
        // ten or fewer, ShowHasMoreCourses and the label are left as they were.
        if (mappedCourses.Length > MaxNumberOfCoursesToShow)
        {
            courses = mappedCourses.Take(MaxNumberOfCoursesToShow).ToArray();
            ShowHasMoreCourses = true;
            var numberOfMoreCourses = mappedCourses.Length - MaxNumberOfCoursesToShow;
            HasMoreCoursesLabel = I18N.Translate(
                key: "Schedule_Format_HasMoreCoursesFormat",
                formatFunc: text => string.Format(text, numberOfMoreCourses.ToString()));
        }

        Courses.ClearAndAddItems(courses);

        // Cleared only after the course list is filled, so the page shows as initialized once all
        // data is in place.
        IsNotInitialized = false;
    }

    private ScheduleGroupDetailsPageCourseItemViewModel Map(ScheduleStudentGroupCourse course, ScheduleColor color)
    {
        return new ScheduleGroupDetailsPageCourseItemViewModel(course, color);
    }

    /// <summary>
    /// Keeps "select all" (the main group) and the subgroups mutually exclusive. Example: with
    /// subgroups A and B, selecting A sets the main group to false. Toggling the main group on
    /// clears A and B and leaves it true. With no subgroups, All over an empty set is true, so the
    /// main group is always selected.
    /// </summary>
    public void UpdateSelectAllSelectedValue(ScheduleGroupSelectionViewModelBase? toggledGroup = null)
    {
        if (GroupSelection.Any())
        {
            var mainGroup = GroupSelection.FirstOrDefault(g => g is ScheduleMainGroupSelectionViewModel);
            // "Select all" was toggled on - then we should deselect all of the sub group checks
            if (mainGroup != null && toggledGroup != null && mainGroup == toggledGroup && mainGroup.IsSelected)
            {
                foreach (var group in GroupSelection.Where(g => g is ScheduleSubGroupSelectionViewModel))
                {
                    group.IsSelected = false;
                }
            }

            var isSelected = GroupSelection.Where(g => g is ScheduleSubGroupSelectionViewModel)
                .All(x => !x.IsSelected);

            if (mainGroup != null)
            {
                mainGroup.IsSelected = isSelected;
            }
        }
    }

    private bool CanExecuteSaveAddGroup() => !IsLoading;

    [RelayCommand(CanExecute = nameof(CanExecuteSaveAddGroup))]
    private async Task SaveAddGroupAsync()
    {
        await SaveGroupAsync();
    }

    private bool CanExecuteSaveEditGroup() => !IsLoading;

    [RelayCommand(CanExecute = nameof(CanExecuteSaveEditGroup))]
    private async Task SaveEditGroupAsync()
    {
        await SaveGroupAsync();
    }

    /// <summary>
    /// Both checks throw before the try block, so those errors are neither reported nor shown, and
    /// IsLoading stays unchanged.
    /// </summary>
    private async Task SaveGroupAsync()
    {
        if (Group?.ExtId == null)
        {
            throw new InvalidOperationException("ExtId cannot be null.");
        }

        if (GroupViewModel == null) throw new InvalidOperationException("GroupViewModel cannot be null.");

        try
        {
            IsLoading = true;
            ErrorMessage = null;

            // Every entry in GroupSelection ends up in exactly one of the two lists, selected ones
            // to save and unselected ones to remove, each with an empty course list.
            var groupCriteria = GroupSelection
                .Where(g => g.IsSelected)
                .Select(g => new SaveGroupCriterion { GroupExtId = g.ExtId, CourseExtIds = new List<string>() })
                .ToList();

            var removedGroupCriteria = GroupSelection
                .Where(g => !g.IsSelected)
                .Select(g => new SaveGroupCriterion { GroupExtId = g.ExtId, CourseExtIds = new List<string>() })
                .ToList();

            await _scheduleService.SaveGroupCriterionAsync(groupCriteria, removedGroupCriteria, default);
            ReportUtil.ReportEvent("SaveGroup", GetEventProperties());
            WeakReferenceMessenger.Default.Send(new ScheduleUserCriteriaChanged());
            // Saves colors only for the items in Courses, which is capped at
            // MaxNumberOfCoursesToShow.
            _scheduleColorService.SaveColors(Courses.ToList());
            // Reached only when every step above succeeded; on an exception the page stays open
            // and shows ErrorMessage.
            await Microsoft.Maui.Controls.Shell.Current.PopAllPagesFromModalStack();
        }
        catch (Exception ex)
        {
            ReportUtil.ReportEvent("SaveGroup-Error", GetEventProperties());
            ReportUtil.ReportException(ex, GetDiagnosticsProperties(), Severity.Error);
            ErrorMessage = I18N.Translate("Schedule_GroupDetailsPage_UnknownError");
        }
        finally
        {
            IsLoading = false;
        }
    }

    private bool CanExecuteRemoveGroup() => !IsLoading;

    [RelayCommand(CanExecute = nameof(CanExecuteRemoveGroup))]
    private async Task RemoveGroupAsync()
    {
        if (Group?.ExtId == null)
        {
            throw new InvalidOperationException("ExtId cannot be null.");
        }

        try
        {
            IsLoading = true;
            ErrorMessage = null;

            // Sends every group id in the selection whatever its checkbox state; the criteria
            // returned are passed to CleanupSavedColors.
            var criteria = await _scheduleService.RemoveGroupCriterionAsync(GroupSelection.Select(g => g.ExtId).ToList(), default);
            ReportUtil.ReportEvent("RemoveGroup", GetEventProperties());
            _scheduleColorService.CleanupSavedColors(criteria);
            WeakReferenceMessenger.Default.Send(new ScheduleUserCriteriaChanged());

            await Microsoft.Maui.Controls.Shell.Current.PopAllPagesFromModalStack();
        }
        catch (Exception ex)
        {
            ReportUtil.ReportEvent("RemoveGroup-Error", GetEventProperties());
            ReportUtil.ReportException(ex, GetDiagnosticsProperties(), Severity.Error);
            ErrorMessage = I18N.Translate("Common_GenericErrorMessage");
        }
        finally
        {
            IsLoading = false;
        }
    }

    /// <summary>
    /// Example: with g1 and g2 selected, Selected is "[g1,g2]"; missing Origin or ExtId values are
    /// sent as empty strings.
    /// </summary>
    private Dictionary<string, string> GetEventProperties() => ReportUtil.CreateProperties("ScheduleGroupDetailsPage",
    ("Origin", Origin ?? ""),
    ("GroupExtId", Group?.ExtId ?? ""),
    ("Action", IsEditMode ? "Edit" : "Add"),
    ("Selected", "[" + string.Join(",", GroupSelection.Where(g => g.IsSelected).Select(g => g.ExtId)) + "]")
    );

    /// <summary>
    /// Reads the backing field _group directly and reports empty strings when there is no group.
    /// </summary>
    private Dictionary<string, string> GetDiagnosticsProperties() => ReportUtil.CreateProperties("ScheduleGroupDetailsPage",
        ("ExtId", _group?.ExtId ?? ""),
        ("GroupCode", _group?.GroupCode ?? ""));
}
