/*
 * Drives a bottom sheet where the user picks a campus from a supplied list and confirms it.
 * Confirming runs SelectCampusCommand, which hands the campus id to the overridable
 * OnConfirmSelectCampusId, shows a Success state for half a second unless SkipSuccessState is set,
 * then closes with the selected campus. With CloseOnSelect set, picking a campus alone confirms
 * and closes, skipping Success. A StateContainerViewModel holds the state name, which
 * SetPropertiesBasedOnState maps to sheet size, footer visibility and footer text, and failures
 * are reported and switch to Error.
 */
using CommunityToolkit.Maui.Core.Models;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Prirobex.Commons.Config;
using Prirobex.Extensions;
using Prirobex.I18n;
using Prirobex.Presentation.Models;
using Prirobex.Presentation.Services;
using Prirobex.Util;

namespace Prirobex.Presentation.ViewModels;

public partial class CampusSelectionContentViewModel : BottomSheetViewModelBase
{
    public StateContainerViewModel State { get; }

    public IEvdevanBottomSheetButtonFooterViewModel FooterViewModel { get; }

    /// <summary>
    /// Each change re-evaluates SelectCampusCommand's CanExecute, so the command is enabled only
    /// while a campus is chosen.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(SelectCampusCommand))]
    private EvdevanCampus? _selectedCampus;
    [ObservableProperty] private bool _showFallbackCloseButton;
    [ObservableProperty] private bool _skipSuccessState;
    [ObservableProperty] private bool _closeOnSelect;

    private bool CanExecuteSelectCampus()
    {
        return SelectedCampus is not null;
    }

    public IList<EvdevanCampus> Campuses { get; set; }

    protected CampusSelectionContentViewModel(BottomSheetSizeConstants bottomSheetSizeConstants, IList<EvdevanCampus> campuses) : base(bottomSheetSizeConstants)
    {
        ShowCancelButton = false;
        ShowSaveButton = false;
        CanBeDismissed = true;
        CanBeDismissed = true;
        ShowFallbackCloseButton = false;
        Title = "EvdevanMaps_SelectCampus_Title".Translate().Text;
        // The footer button runs SelectCampusCommand, so it follows that command's CanExecute
        // rule.
        FooterViewModel = new EvdevanBottomSheetButtonFooterViewModel("Common_Save".Translate(), SelectCampusCommand);
        Campuses = campuses;
        State = new StateContainerViewModel(
            States.Initial,
            States.None,
            SetPropertiesBasedOnState
        );
    }

    [RelayCommand(CanExecute = nameof(CanExecuteSelectCampus))]
    private async Task SelectCampusAsync()
    {
        try
        {
            
            // A null selection throws here so the catch below reports it and moves to the Error
            // state instead of confirming nothing.
            var campusId = SelectedCampus?.Id ?? throw new InvalidOperationException("campusId cannot be null.");
            OnConfirmSelectCampusId(campusId);
            

            if (!SkipSuccessState)
            {
                await State.ChangeAsync(States.Success);
                // Keeps the Success state on screen for 500 ms before the sheet closes.
                await Task.Delay(500);
            }
            
            ShowFallbackCloseButton = true;
            Close(SelectedCampus, false);
        }
        catch (Exception e)
        {
            e.ReportException();
            await State.ChangeAsync(States.Error);
        }
    }
    
    private async Task OnSelectedCampusChangedAsync(string campusId)
    {
        try
        {
            OnConfirmSelectCampusId(campusId);
            ShowFallbackCloseButton = true;
            Close(SelectedCampus, false);
        }
        catch (Exception e)
        {
            e.ReportException();
            await State.ChangeAsync(States.Error);
        }
    }

    /// <summary>
    /// Hook for subclasses to act on the confirmed id; the base does nothing, and an exception
    /// thrown here lands in the caller's catch and the Error state.
    /// </summary>
    protected virtual void OnConfirmSelectCampusId(string campusId)
    {
        
    }

    [RelayCommand]
    private void Close()
    {
        Close(SelectedCampus, false);
    }

    protected virtual void SetPropertiesBasedOnState(string state)
    {
        // Medium is used only when its content height exceeds 460; for example, a height of 400
        // selects Large.
        var size = BottomSheetSizeConstants.Medium.ContentSize.Height > 460 ? BottomSheetSizeConstants.Medium : BottomSheetSizeConstants.Large; 
        BottomSheetSize = state switch
        {
            States.Initial => size,
            States.Error => BottomSheetSizeConstants.Medium,
            States.Success => size,
            _ => size
        };
        
        ShowFooter = state switch
        {
            States.Initial => true,
            States.Error => true,
            States.Success => true,
            _ => false
        };
        
        FooterViewModel.Text = state switch
        {
            States.Initial => "Common_Save".Translate(),
            States.Error => "Common_Close".Translate(),
            States.Success => "Common_Close".Translate(),
            _ => "Common_Save".Translate(),
        };
    }
    
    public struct States
    {
        public const string Initial = "Initial";
        public const string Success = "Success";
        public const string Error = "Error";
        public const string None = "None";
    }

    /// <summary>
    /// With CloseOnSelect, a non-null selection that has an id confirms at once without the
    /// command; the task is not awaited, so its own catch handles errors.
    /// </summary>
    partial void OnSelectedCampusChanged(EvdevanCampus? value)
    {
        if (CloseOnSelect && value?.Id is not null)
        {
            OnSelectedCampusChangedAsync(value.Id).Forget();
        }
    }
}
