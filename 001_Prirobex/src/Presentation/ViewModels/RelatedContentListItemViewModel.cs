using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Prirobex.I18n;
using Prirobex.Presentation.Services;

namespace Prirobex.Presentation.ViewModels;

/// <summary>
/// One link of a related-content card: it either runs TargetAction (an in-app target, shown with a
/// chevron) or opens TargetHref in the browser (shown with an external-link icon).
/// </summary>
public partial class RelatedContentListItemViewModel : ObservableObject
{
    public EvdevanIcon Icon { get; set; }
    public LocalizedString Title { get; set; } = null!;
    public LocalizedString? SubTitle { get; set; }
    public Func<Task>? TargetAction { get; set; }
    public string? TargetHref { get; set; }

    public EvdevanIcon RightIcon => TargetHref != null ? EvdevanIcon.ExternalLink : EvdevanIcon.ChevronRight16;

    [RelayCommand]
    private async Task GoToTargetAsync()
    {
        if (TargetAction != null)
        {
            await TargetAction();
        }
        else if (TargetHref != null)
        {
            await LauncherService.OpenUrlAsync(TargetHref);
        }
    }
}
