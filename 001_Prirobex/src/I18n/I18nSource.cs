using System.ComponentModel;

namespace Prirobex.I18n;

/// <summary>
/// Binding source for translations by key: a binding with Path "[Key]" shows the text of Key in
/// the current language and follows language changes.
/// </summary>
public class I18nSource : INotifyPropertyChanged
{
    private static I18nSource? _current;

    /// <summary>
    /// Created on first use, so LocalizationService.Current must be set by then.
    /// </summary>
    public static I18nSource Current => _current ??= new I18nSource(LocalizationService.Current);

    private readonly ILocalizationService _localizationService;

    public event PropertyChangedEventHandler? PropertyChanged;

    private I18nSource(ILocalizationService localizationService)
    {
        _localizationService = localizationService;
        _localizationService.CultureChanged += OnCultureChanged;
    }

    public string this[string key] => _localizationService.GetText(key);

    private void OnCultureChanged(object? sender, EventArgs e)
        => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Item[]"));
}
