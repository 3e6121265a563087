/*
 * Drives the course details page. Assigning Course builds the detail view model and picks add or
 * edit mode from whether the course is already saved in the user's criteria. It also swaps in a
 * fresh group picker and listens for its selection events. Saving sends the course ExtId and the
 * picker's selected group ExtIds to the schedule service, broadcasts ScheduleUserCriteriaChanged,
 * stores the course color and closes the modal stack. Removing follows the same steps with the
 * remove call and color cleanup. IsLoading disables the three commands while a call runs, and a
 * failure shows a translated error instead of closing the page.
 */
using Prirobex.Business;
using Prirobex.Business.Models;
using Prirobex.I18n;
using Prirobex.Presentation.Mappers;
using Prirobex.Presentation.Models;
using Prirobex.Presentation.Services;
using Prirobex.Presentation.Tools;
using Prirobex.Presentation.ViewModels.Base;
using Prirobex.Util;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;

namespace Prirobex.Presentation.ViewModels;

public partial class ScheduleCourseDetailsPageViewModel : ViewModelBase
{
    private readonly ScheduleService _scheduleService;
    private readonly ScheduleViewModelMapper _scheduleViewModelMapper;
    private readonly ScheduleColorService _scheduleColorService;

    /// <summary>
    /// Set true at the start of a save or remove and false in its finally block. Each change
    /// re-evaluates all three commands' CanExecute, so a second tap cannot start a concurrent call.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(SaveAddCourseCommand))]
    [NotifyCanExecuteChangedFor(nameof(SaveEditCourseCommand))]
    [NotifyCanExecuteChangedFor(nameof(RemoveCourseCommand))]
    private bool _isLoading;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(ShowErrorMessage))]
    private LocalizedString? _errorMessage;

    [ObservableProperty]
    private ScheduleCourse? _course;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(CourseInfoItems))]
    private ScheduleCourseDetailViewModel? _courseViewModel;

    [ObservableProperty]
    private ScheduleCourseRadioButtonGroupViewModel? _groupPickerViewModel;

    /// <summary>
    /// Recomputed on each picker SelectionChanged. It gates SaveEditCourse, so an edit can only be
    /// saved once the selection differs from the one loaded.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(SaveEditCourseCommand))]
    private bool _groupPickerHasChanges;

    /// <summary>
    /// Set only in OnCourseChanged, from the course's SavedInUserCriteria flag.
    /// </summary>
    private bool IsEditMode { get; set; }
    public bool ShowAddButton => !IsEditMode;
    /// <summary>
    /// For example, edit mode with two groups shows Save and Delete, edit mode with one group shows
    /// only Remove, and add mode shows only Add.
    /// </summary>
    public bool ShowSaveAndDeleteButton => IsEditMode && (CourseViewModel?.HasMultipleGroups ?? false);
    public bool ShowRemoveButton => IsEditMode && !ShowSaveAndDeleteButton;
    public bool ShowErrorMessage => _errorMessage != null;

    /// <summary>
    /// A new list is built on each read, and its values are null while no course view model exists.
    /// Changes to CourseViewModel raise a change notification for this property.
    /// </summary>
    public IEnumerable<ILabelValueListItemViewModel> CourseInfoItems =>
        new List<LabelValueListItemViewModel>
        {
            new("Schedule_CourseInformation_Period", CourseViewModel?.Period),
            new("Schedule_CourseInformation_Campus", CourseViewModel?.Location),
            new("Schedule_CourseInformation_CourseTime", CourseViewModel?.CourseTime),
            new("Schedule_CourseInformation_TeachingForm", CourseViewModel?.TeachingForm),
        };

    public ScheduleCourseDetailsPageViewModel(
        ScheduleService scheduleService,
        ScheduleColorService scheduleColorService,
        ScheduleViewModelMapper scheduleViewModelMapper)
    {
        _scheduleService = scheduleService;
        _scheduleViewModelMapper = scheduleViewModelMapper;
        _scheduleColorService = scheduleColorService;
    }

    /// <summary>
    /// HasChanges compares the picker's current selection with the one captured when the picker was
    /// built.
    /// </summary>
    private void GroupPickerViewModelOnSelectionChanged(object? sender, EventArgs e)
    {
        GroupPickerHasChanges = GroupPickerViewModel?.HasChanges() ?? false;
    }

    private bool CanExecuteSaveAddCourse()
    {
        return !IsLoading;
    }

    [RelayCommand(CanExecute = nameof(CanExecuteSaveAddCourse))]
    private async Task SaveAddCourseAsync()
    {
        await SaveCourseAsync();
    }

    private bool CanExecuteSaveEditCourse()
    {
        return !IsLoading && GroupPickerHasChanges;
    }

    [RelayCommand(CanExecute = nameof(CanExecuteSaveEditCourse))]
    private async Task SaveEditCourseAsync()
    {
        await SaveCourseAsync();
    }

    /// <summary>
    /// Shared by the add and edit commands. The two guards throw before the try block, so those
    /// exceptions escape instead of becoming an error message.
    /// </summary>
    private async Task SaveCourseAsync()
    {
        if (Course?.ExtId == null)
        {
            throw new InvalidOperationException("ExtId cannot be null.");
        }

        if (CourseViewModel == null)
        {
            throw new InvalidOperationException("CourseViewModel cannot be null.");
        }

        try
        {
            IsLoading = true;
            // Clears any earlier error, which also hides it through ShowErrorMessage.
            ErrorMessage = null;

            var criterion = new SaveCourseCriterion
            {
                CourseExtId = Course.ExtId,
                GroupExtIds = GroupPickerViewModel?.GetSelectedGroupExtIds() ?? new List<string>()
            };

            await _scheduleService.SaveCourseCriterionAsync(criterion);

            // Listeners hear of the change only after the service call returned without throwing.
            WeakReferenceMessenger.Default.Send(new ScheduleUserCriteriaChanged());

            // The color is stored under the course code.
            _scheduleColorService.SaveColor(CourseViewModel.CourseCode, CourseViewModel.Color);

            await Shell.Current.PopAllPagesFromModalStack();
        }
        catch (Exception e)
        {
            // The exception is reported with page diagnostics, and the page stays open showing the
            // message.
            e.ReportException(GetDiagnosticsProperties());
            ErrorMessage = I18N.Translate("Schedule_CourseDetailsPage_UnknownError");
        }
        finally
        {
            IsLoading = false;
        }
    }

    private bool CanExecuteRemoveCourse()
    {
        return !IsLoading;
    }

    [RelayCommand(CanExecute = nameof(CanExecuteRemoveCourse))]
    private async Task RemoveCourseAsync()
    {
        if (Course?.ExtId == null)
        {
            throw new InvalidOperationException("ExtId cannot be null.");
        }

        if (CourseViewModel == null)
        {
            throw new InvalidOperationException("CourseViewModel cannot be null.");
        }

        try
        {
            IsLoading = true;
            ErrorMessage = null;

            // The service returns the user's criteria after removal, and these are passed to
            // CleanupSavedColors below.
            var myCriteria = await _scheduleService.RemoveCourseCriterionAsync(Course.ExtId);

            WeakReferenceMessenger.Default.Send(new ScheduleUserCriteriaChanged());

            _scheduleColorService.CleanupSavedColors(myCriteria);

            await Shell.Current.PopAllPagesFromModalStack();
        }
        catch
        {
            // This path only sets the translated message and makes no exception report.
            ErrorMessage = I18N.Translate("Schedule_CourseDetailsPage_UnknownError");
        }
        finally
        {
            IsLoading = false;
        }
    }

    /// <summary>
    /// Builds properties for exception reports. Missing values become empty strings and selected
    /// groups are joined with commas, for example "a,b".
    /// </summary>
    private Dictionary<string, string> GetDiagnosticsProperties()
    {
        return ReportUtil.CreateProperties("ScheduleCourseDetailsPage", ("ExtId", _course?.ExtId ?? ""),
            ("CourseCode", _course?.CourseCode ?? ""),
            ("Groups", string.Join(",", GroupPickerViewModel?.GetSelectedGroupExtIds() ?? new List<string>())));
    }

    /// <summary>
    /// Runs when Course is assigned. A null course clears the view model and picker and turns edit
    /// mode off.
    /// </summary>
    partial void OnCourseChanged(ScheduleCourse? value)
    {
        CourseViewModel = value == null ? null : _scheduleViewModelMapper.MapForCourseDetailsPage(value);
        IsEditMode = value?.SavedInUserCriteria ?? false;

        var currentGroupPickerViewModel = GroupPickerViewModel;
        var newGroupPickerViewModel = value == null ? null : new ScheduleCourseRadioButtonGroupViewModel(value);
        GroupPickerViewModel = newGroupPickerViewModel;

        // Unhooking the old picker stops its later selection events from updating
        // GroupPickerHasChanges.
        if (currentGroupPickerViewModel != null)
        {
            currentGroupPickerViewModel.SelectionChanged -= GroupPickerViewModelOnSelectionChanged;
        }

        if (newGroupPickerViewModel != null)
        {
            newGroupPickerViewModel.SelectionChanged += GroupPickerViewModelOnSelectionChanged;
        }
    }
}
