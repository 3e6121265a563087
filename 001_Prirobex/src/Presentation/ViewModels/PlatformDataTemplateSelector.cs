namespace Prirobex.Presentation.ViewModels;

/// <summary>
/// Picks IosTemplate on iOS and AndroidTemplate everywhere else.
/// </summary>
public class PlatformDataTemplateSelector : DataTemplateSelector
{
    public DataTemplate AndroidTemplate { get; set; } = null!;
    public DataTemplate IosTemplate { get; set; } = null!;

    protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        => DeviceInfo.Platform == DevicePlatform.iOS ? IosTemplate : AndroidTemplate;
}
