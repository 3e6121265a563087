/*
 * Backs a demo of pressable controls. IsEnabled gates the command, Delay and ShowAlert shape each
 * press, and Count tallies presses. The command and the first related-content item both route
 * through HandleClick. The second item only opens a link.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Prirobex.I18n;

namespace Prirobex.Presentation.ViewModels;

public partial class DemoPressableViewModel : ObservableObject
{
  [ObservableProperty]
  [NotifyCanExecuteChangedFor(nameof(TestPressableCommand))]
  private bool _isEnabled = true;
  [ObservableProperty]
  private bool _showAlert;
  [ObservableProperty]
  private bool _delay;
  [ObservableProperty]
  private int _count;
  public RelatedContentListViewModel RelatedContent { get; }

  public DemoPressableViewModel()
  {
    RelatedContent = new([
      new RelatedContentListItemViewModel
      {
        Icon = EvdevanIcon.Search,
        Title = "HandleClick".FromSingleString(),
        SubTitle = "Open alert if ShowAlert == true".FromSingleString(),
        TargetAction = () => HandleClick("Components: RelatedContent")
      },
      new RelatedContentListItemViewModel
      {
        Icon = EvdevanIcon.ExternalLink,
        Title = "university.example".FromSingleString(),
        SubTitle = "Open university.example in browser".FromSingleString(),
        TargetHref = "https://university.example"
      },
    ]);
  }

  private bool CanExecuteTestPressable()
  {
    return IsEnabled;
  }

  [RelayCommand(CanExecute = nameof(CanExecuteTestPressable))]
  private async Task TestPressable(string commandParameter)
  {
    await HandleClick(commandParameter);
  }

  public async Task HandleClick(string parameter)
  {
    // The optional one-second wait happens before the count is raised.
    if (Delay)
      await Task.Delay(1000);

    Count++;
    // The alert uses Shell.Current and echoes the parameter it was given.
    if (ShowAlert)
      await Shell.Current.DisplayAlert("Pressable", "Parameter: " + parameter, "Close");
  }
}
