using Prirobex.I18n;

namespace Prirobex.Presentation.ViewModels;

/// <summary>
/// A room that can be shown on a map; Url may hold a "{language}" placeholder that the opener
/// fills in.
/// </summary>
public class LocationRoomMapLinkViewModel
{
    public LocationRoomMapLinkViewModel(LocalizedString title, string url)
    {
        Title = title;
        Url = url;
    }

    public LocationRoomMapLinkViewModel(string name, string url) : this(I18N.FromSingleString(name), url)
    {
    }

    public LocationRoomMapLinkViewModel(string nameSv, string nameEn, string url) : this(I18N.Translate(nameSv, nameEn), url)
    {
    }

    public LocalizedString Title { get; }

    public string Url { get; }
}
