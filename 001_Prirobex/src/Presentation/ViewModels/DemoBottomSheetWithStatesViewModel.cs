/*
 * Demonstrates a bottom sheet whose title, size, dismissibility and footer follow a named state.
 * The constructor creates the State container with Initial, Loading and SetPropertiesBasedOnState
 * as a callback. The three commands each ask that container to change to Initial, Loading or
 * Success.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Prirobex.Presentation.Models;

namespace Prirobex.Presentation.ViewModels;

public partial class DemoBottomSheetWithStatesViewModel : BottomSheetViewModelBase
{
  public DemoBottomSheetWithStatesViewModel(BottomSheetSizeConstants bottomSheetSizeConstants)
    : base(bottomSheetSizeConstants)
  {
    // The save and cancel buttons stay hidden in every state.
    ShowCancelButton = false;
    ShowSaveButton = false;
    State = new StateContainerViewModel(States.Initial, States.Loading, SetPropertiesBasedOnState);
  }

  public StateContainerViewModel State { get; }

  public struct States
  {
    public const string Initial = "Initial";
    public const string Loading = "Loading";
    public const string Success = "Success";
    public const string Error = "Error";
  }

  [ObservableProperty]
  private ObservableCollection<BookRoomBookingStartItemViewModel> _starts = [];

  [ObservableProperty]
  private ObservableCollection<BookRoomBookingEndItemViewModel> _ends = [];

  [RelayCommand]
  private async Task ToStartAsync()
  {
    await State.ChangeAsync(States.Initial);
  }

  [RelayCommand]
  private async Task ToLoadingAsync()
  {
    await State.ChangeAsync(States.Loading);
  }

  [RelayCommand]
  private async Task ToSuccessAsync()
  {
    await State.ChangeAsync(States.Success);
  }

  private void SetPropertiesBasedOnState(string state)
  {
    Title = state;
    // Initial uses the large size; Loading and Success both use the medium size.
    BottomSheetSize = state == States.Initial ? BottomSheetSizeConstants.Large : BottomSheetSizeConstants.Medium;
    // While Loading, the sheet cannot be dismissed.
    CanBeDismissed = state != States.Loading;
    // The footer shows only in Initial.
    ShowFooter = state == States.Initial;
  }
}
