using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Prirobex.Business.Models;
using Prirobex.I18n;
using Prirobex.Presentation.Services;

namespace Prirobex.Presentation.ViewModels;

/// <summary>
/// Content of a "coming soon" page standing in for a feature that the app does not have yet. The
/// feature name picks the texts: "Navigation_{feature}" as title and "ComingSoonPage_{feature}_..."
/// as text and link label. Without a feature the page shows the general coming soon text.
/// </summary>
public partial class ComingSoonPageViewModel : ObservableObject
{
    public const string StudyResults = nameof(StudyResults);
    public const string CampusBus = nameof(CampusBus);

    private readonly string? _feature;

    public LocalizedString Title { get; }
    public LocalizedString Text { get; }
    public LocalizedString LinkButtonText { get; }
    public EvdevanIcon Icon { get; }
    public Color IconColor { get; }

    /// <summary>
    /// Only the campus bus has a page to link to (the read-more address of the campus bus config).
    /// iOS shows its own text instead of a link.
    /// </summary>
    public bool HasLink => _feature == CampusBus && !IsIos;

    private static bool IsIos => DeviceInfo.Platform == DevicePlatform.iOS;

    public ComingSoonPageViewModel(string? feature = null)
    {
        _feature = feature;

        if (feature == null)
        {
            Title = I18N.FromSingleString("");
            Text = I18N.Translate("ComingSoonPage_Text");
            LinkButtonText = I18N.FromSingleString("");
        }
        else
        {
            Title = I18N.Translate($"Navigation_{feature}");
            Text = I18N.Translate(IsIos ? $"ComingSoonPage_{feature}_Text_ios" : $"ComingSoonPage_{feature}_Text");
            LinkButtonText = I18N.Translate($"ComingSoonPage_{feature}_ButtonLabel");
        }

        (Icon, IconColor) = feature switch
        {
            StudyResults => (EvdevanIcon.Award64, PrirobexColors.EvdevanOrange20),
            CampusBus => (EvdevanIcon.Bus64, PrirobexColors.EvdevanGreen20),
            _ => (EvdevanIcon.Placeholder64, PrirobexColors.EvdevanBlue20)
        };
    }

    [RelayCommand]
    private async Task GoToExternalLinkAsync()
    {
        if (!HasLink)
        {
            return;
        }

        // The page is built by the shell's template, so the config is looked up when the link is
        // used.
        var campusBusConfig = Shell.Current?.Handler?.MauiContext?.Services.GetService<CampusBusConfig>();
        var url = campusBusConfig == null
            ? null
            : I18N.Translate(campusBusConfig.CampusBusReadMoreSv ?? "", campusBusConfig.CampusBusReadMoreEn ?? "").Text;

        if (string.IsNullOrEmpty(url))
        {
            return;
        }

        await LauncherService.OpenUrlAsync(url);
    }
}
