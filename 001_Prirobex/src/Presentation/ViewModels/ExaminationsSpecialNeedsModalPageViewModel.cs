/*
 * Lets the user pick special needs for an examination and save them. The constructor builds a flat
 * list of item view models from the examination's special needs and records their selection state
 * as a string snapshot. Save sends the selected ids to the service, broadcasts a message, and
 * closes the modal on success; otherwise it shows a localized error or warning. ConfirmAndClose
 * compares the current snapshot with the initial one and, if anything changed, asks whether to
 * save or discard before leaving.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Prirobex.Business;
using Prirobex.Business.Models;
using Prirobex.I18n;
using Prirobex.Presentation.Models;
using Prirobex.Presentation.Pages;

namespace Prirobex.Presentation.ViewModels;

public partial class ExaminationsSpecialNeedsModalPageViewModel : ObservableObject
{
    private readonly TalSpecialNeedService _talSpecialNeedService;
    private readonly ExaminationStartViewModel _examinationStartViewModel;

    /// <summary>
    /// Setting this refreshes SaveCommand's CanExecute, so the save button is disabled while a save
    /// is in progress.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(SaveCommand))]
    private bool _isLoading;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(ShowErrorMessage))]
    private LocalizedString? _errorMessage;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(ShowWarnMessage))]
    private LocalizedString? _warnMessage;

    /// <summary>
    /// Taken once in the constructor and never updated, so HasChanged always compares against the
    /// selection the modal opened with, even after a save that reported errors.
    /// </summary>
    private readonly string _itemsHash;

    public bool ShowErrorMessage => _errorMessage is not null;
    public bool ShowWarnMessage => _warnMessage is not null;
    public List<ExaminationSpecialNeedEditItemViewModel> Items { get; set; }

    public ExaminationsSpecialNeedsModalPageViewModel(
        TalSpecialNeedService talSpecialNeedService,
        ExaminationStartViewModel examinationStartViewModel)
    {
        _talSpecialNeedService = talSpecialNeedService;
        _examinationStartViewModel = examinationStartViewModel;

        // Items must exist before the snapshot is taken, because Hash reads their current
        // selection state.
        Items = CreateItems(examinationStartViewModel);
        _itemsHash = Hash(Items);
    }

    bool CanExecuteSave()
    {
        return !IsLoading;
    }

    [RelayCommand(CanExecute = nameof(CanExecuteSave))]
    public async Task Save()
    {
        // This check runs before the try block, so the exception reaches the caller and the
        // loading and message state stay unchanged.
        if (_examinationStartViewModel.EventId is null)
        {
            throw new InvalidOperationException("EventId cannot be null.");
        }

        IsLoading = true;
        WarnMessage = null;
        ErrorMessage = null;

        try
        {
            var eventId = _examinationStartViewModel.EventId.Value;

            // Parents and children sit side by side in the flat list, so a selected parent's id is
            // sent in the same way as a selected child's.
            var selectedIds = Items
                .Where(x => x.IsSelected)
                .Select(x => x.SpecialNeedStudentId)
                .ToList();

            var result = await _talSpecialNeedService.Save(
                eventId,
                selectedIds);

            // Sent for every result the service returns, errors included, but not when the service
            // call throws.
            WeakReferenceMessenger.Default.Send(new ExaminationUserSavedSpecialNeeds(eventId));

            if (result.ResultCode == ExaminationSaveSpecialNeedsResultCode.Saved)
            {
                await Close();
                return;
            }

            // The warning code maps to no error, so in that case only the warning below is shown.
            ErrorMessage = result.ResultCode switch
            {
                ExaminationSaveSpecialNeedsResultCode.WarnSpecialNeedNotValidForStudentAndExaminationSomeMightHaveBeenSaved => null,
                ExaminationSaveSpecialNeedsResultCode.ErrorExaminationIsClosedForBooking => I18N.Translate(
                    nameof(AppResources.Exams_SpecialNeedsEditModal_SaveResultTooLate)),
                ExaminationSaveSpecialNeedsResultCode.ErrorExaminationIsCancelled => I18N.Translate(
                    nameof(AppResources.Exams_SpecialNeedsEditModal_SaveResultErrorExamIsCancelled)),
                ExaminationSaveSpecialNeedsResultCode.ErrorNoBooking => I18N.Translate(
                    nameof(AppResources.Exams_SpecialNeedsEditModal_SaveResultErrorNotRegistered)),
                ExaminationSaveSpecialNeedsResultCode.ErrorNoSpecialNeedsTimePeriod => I18N.Translate(
                    nameof(AppResources.Exams_SpecialNeedsEditModal_SaveResultErrorNoSpecialNeedsTimePeriod)),
                ExaminationSaveSpecialNeedsResultCode.InternalError => I18N.Translate(
                    nameof(AppResources.Exams_SpecialNeedsEditModal_SaveResultErrorUnknownError)),
                _ => I18N.Translate(
                    nameof(AppResources.Exams_SpecialNeedsEditModal_SaveResultErrorUnknownError)),
            };

            WarnMessage = result.ResultCode == ExaminationSaveSpecialNeedsResultCode.WarnSpecialNeedNotValidForStudentAndExaminationSomeMightHaveBeenSaved ? 
                I18N.Translate(nameof(AppResources.Exams_SpecialNeedsEditModal_SaveResultWarnSomeSavedSomeNot)) : null;
        }
        catch
        {
            // Any exception from the service is shown as the generic unknown-error message.
            ErrorMessage = I18N.Translate(
                nameof(AppResources.Exams_SpecialNeedsEditModal_SaveResultErrorUnknownError));
        }
        finally
        {
            IsLoading = false;
        }
    }

    [RelayCommand]
    public async Task Close()
    {
        await Shell.Current.Navigation.PopModalAsync();
    }

    [RelayCommand]
    public async Task ConfirmAndClose()
    {
        if (HasChanged())
        {
            var decision = await Shell.Current.CurrentPage.DisplayAlert(
                I18N.Translate(nameof(AppResources.Exams_Detail_SpecialNeeds_ConfirmPopupTitle)).Text,
                I18N.Translate(nameof(AppResources.Exams_Detail_SpecialNeeds_ConfirmPopupMessage)).Text,
                I18N.Translate(nameof(AppResources.Common_Save)).Text,
                I18N.Translate(nameof(AppResources.Common_Discard)).Text);

            if (decision)
            {
                // Save closes the modal only on a Saved result; on any other result the modal
                // stays open and shows the message. Choosing Discard skips this branch and pops
                // the modal without saving.
                await SaveCommand.ExecuteAsync(null);
                return;
            }
        }

        await Shell.Current.Navigation.PopModalAsync();
    }

    private List<ExaminationSpecialNeedEditItemViewModel> CreateItems(ExaminationStartViewModel examinationStartItem)
    {
        var itemsWithChildren = new List<ExaminationSpecialNeedEditItemViewModel>();

        if (examinationStartItem.SpecialNeeds is null)
        {
            return itemsWithChildren;
        }
        
        foreach (var specialNeedItem in examinationStartItem.SpecialNeeds.Items)
        {
            // Top-level items get a null parent, and each child keeps a reference to its parent
            // view model.
            var parentViewModel = new ExaminationSpecialNeedEditItemViewModel(specialNeedItem, _examinationStartViewModel, null);
            var children = specialNeedItem.Children
                .Select(x => new ExaminationSpecialNeedEditItemViewModel(x, _examinationStartViewModel, parentViewModel))
                .ToList();

            // The parent is added before its children, so the flat list runs parent, children,
            // next parent, and so on.
            itemsWithChildren.Add(parentViewModel);

            parentViewModel.Children = children;
            itemsWithChildren.AddRange(children);
        }

        return itemsWithChildren;
    }

    private bool HasChanged()
    {
        return Hash(Items) != _itemsHash;
    }

    private string Hash(List<ExaminationSpecialNeedEditItemViewModel>? specialNeedsItems)
    {
        // Joins each item's id and selection state in list order. For example, item 3 selected and
        // item 4 unselected give "/3-True/4-False". Only ids and IsSelected are included, so other
        // property changes never count as a change. A null list gives an empty string.
        return specialNeedsItems?.Aggregate("", (current, specialNeed) => $"{current}/{specialNeed.SpecialNeedId}-{specialNeed.IsSelected}") ?? "";
    }
}
