using CommunityToolkit.Mvvm.Input;
using Prirobex.I18n;

namespace Prirobex.Presentation.ViewModels;

/// <summary>
/// A label/value row with a button under the value that runs ButtonAction.
/// </summary>
public partial class LabelValueWithButtonListItemViewModel : LabelValueListItemViewModel
{
    public LabelValueWithButtonListItemViewModel(string labelKey, LocalizedString? value) : base(labelKey, value)
    {
    }

    public LocalizedString ButtonLabel { get; set; } = null!;

    public Func<Task>? ButtonAction { get; set; }

    [RelayCommand]
    private Task ButtonActionAsync() => ButtonAction?.Invoke() ?? Task.CompletedTask;
}
