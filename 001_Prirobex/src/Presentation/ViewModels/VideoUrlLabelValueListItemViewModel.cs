using CommunityToolkit.Mvvm.Input;
using Prirobex.Presentation.Services;

namespace Prirobex.Presentation.ViewModels;

/// <summary>
/// A label/value row for a video meeting: the address opens in the browser, the password (if
/// any) is shown below it. A row without an address is empty.
/// </summary>
public partial class VideoUrlLabelValueListItemViewModel : LabelValueListItemViewModel
{
    public VideoUrlLabelValueListItemViewModel(string labelKey, string? url, string? password) : base(labelKey, url)
    {
        VideoUrl = url;
        Password = password;
    }

    public string? VideoUrl { get; }

    public string? Password { get; }

    public bool HasPassword => !string.IsNullOrEmpty(Password);

    public override bool IsEmpty => string.IsNullOrWhiteSpace(VideoUrl);

    [RelayCommand]
    private async Task OpenUrlAsync()
    {
        if (!string.IsNullOrWhiteSpace(VideoUrl))
        {
            await LauncherService.OpenUrlAsync(VideoUrl);
        }
    }
}
